/*
 * Checks the mask model apart from the main window: four mask kinds kept through PageManager's XML
 * save and read, hit testing that follows each mask's shape, and SuPictureCtrl aligning and
 * distributing selected masks. Tests that read the page settings first put a new AppSetting into
 * Program.G_appSetting through NewAppSetting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using TalmeRia;
using Xunit;

// The page code works on the static Program.G_appSetting, whose licence also sets the
// static encryption key the encryption tests use.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace PeltaTec.Tests
{
    public class MaskTests
    {
        /// <summary>
        /// A six-point outline shared by the three point-based masks, compared point for point
        /// after reading.
        /// </summary>
        private static readonly Point[] Shape = { new Point( 100, 100 ), new Point( 200, 110 ), new Point( 220, 200 ), new Point( 150, 240 ), new Point( 90, 220 ), new Point( 80, 150 ) };

        // Program holds the settings the page code reads.
        private static void NewAppSetting()
        {
            Program.G_appSetting = new AppSetting();
        }

        [Fact]
        public void EachKindOfMaskKeepsAttributesAndShapeThroughSaveAndRead()
        {
            NewAppSetting();
            PageManager page = new PageManager();
            BaseMask[] masks = { new PolygonMask( Shape, 1.0 ), new BezieCurveMask( Shape, 1.0 ), new CurvetureMask( Shape, 1.0 ), new EllipseMask( 40, 50, 120, 80, 1.0 ) };
            // Each mask takes values derived from its index, so a swap between masks shows up;
            // only mask 0 has link fields, only mask 1 is locked and only mask 2 is hidden.
            for ( int i = 0; i < masks.Length; i++ )
            {
                BaseMask m = masks[i];
                m.ID = i + 1;
                m.Name = "mask" + i;
                m.CodeType = i;
                m.DotCode = 1000 + i;
                m.ZOrder = i;
                m.Lock = i == 1;
                m.NoDisp = i == 2;
                if ( i == 0 )
                {
                    m.PtpActionType = 9;
                    m.PtpExecFile = "a.mp4";
                    m.PtpSubFile.Add( "b.wav" );
                    m.PtpSubFile.Add( "c.wav" );
                }
                page.MaskInsert( i, m );
            }

            // Saved as ProjectManager saves a page, read back as it reads one.
            StringWriter text = new StringWriter();
            using ( XmlWriter xml = XmlWriter.Create( text ) )
            {
                Assert.True( page.Save( xml ) );
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( text.ToString() );
            PageManager read = new PageManager();
            Assert.True( read.Read( doc.DocumentElement.GetElementsByTagName( "MaskList" ) ) );
            // The read page gets view ratio 1.0, the ratio the masks were built with, before
            // bounds are compared.
            read.SetViewRatio( 1.0 );

            Assert.Equal( masks.Length, read.MaskCount() );
            foreach ( BaseMask m in masks )
            {
                BaseMask r = read.GetMask( m.ID );
                Assert.Equal( m.GetType(), r.GetType() );
                Assert.Equal( m.DrawType, r.DrawType );
                // All attributes are compared as one array, so a failure shows every field at
                // once.
                Assert.Equal( new object[] { m.Name, m.CodeType, m.DotCode, m.ZOrder, m.Lock, m.NoDisp, m.PtpActionType, m.PtpExecFile, m.PtpSubFile.Count },
                              new object[] { r.Name, r.CodeType, r.DotCode, r.ZOrder, r.Lock, r.NoDisp, r.PtpActionType, r.PtpExecFile, r.PtpSubFile.Count } );
                Assert.Equal( m.Bounds, r.Bounds );
            }
            Assert.Equal( new[] { "b.wav", "c.wav" }, new[] { (string)read.GetMask( 1 ).PtpSubFile[0], (string)read.GetMask( 1 ).PtpSubFile[1] } );
            Assert.Equal( Shape, ( (PolygonMask)read.GetMask( 1 ) ).Points );
            Assert.Equal( Shape, ( (BezieCurveMask)read.GetMask( 2 ) ).Points );
            Assert.Equal( Shape, ( (CurvetureMask)read.GetMask( 3 ) ).Points );
            Assert.Equal( new Rectangle( 40, 50, 120, 80 ), read.GetMask( 4 ).Bounds );
        }

        [Fact]
        public void HitTestFollowsTheShapeNotJustTheBounds()
        {
            PageManager page = new PageManager();
            BaseMask ellipse = new EllipseMask( 0, 0, 100, 100, 1.0 );
            ellipse.ID = 1;
            BaseMask polygon = new PolygonMask( new[] { new Point( 200, 0 ), new Point( 300, 0 ), new Point( 200, 100 ) }, 1.0 );
            polygon.ID = 2;
            page.MaskInsert( 0, ellipse );
            page.MaskInsert( 1, polygon );

            // GetHitMask returns the hit mask's ID, or 0 when none is hit. (5, 5) is about 63.6
            // from the circle's centre (50, 50), beyond radius 50; (290, 90) gives 290 + 90 = 380,
            // past the triangle's edge where x + y = 300.
            Assert.Equal( 1, page.GetHitMask( 50, 50 ) );
            Assert.Equal( 0, page.GetHitMask( 5, 5 ) );     // in the ellipse's bounds, outside the ellipse
            Assert.Equal( 2, page.GetHitMask( 220, 20 ) );
            Assert.Equal( 0, page.GetHitMask( 290, 90 ) );  // in the triangle's bounds, outside it
            Assert.Equal( 0, page.GetHitMask( 150, 50 ) );

            // A mask without a shape of its own hits on its bounds.
            BaseMask plain = new BaseMask( ellipse );
            Assert.True( plain.HitTest( new Point( 5, 5 ) ) );
            Assert.False( plain.HitTest( new Point( 150, 50 ) ) );
        }

        [Fact]
        public void AlignAndDistributeThreeSelectedMasks()
        {
            NewAppSetting();
            PageManager page = new PageManager();
            // Bounds are (10, 40, 20, 20), (50, 10, 40, 40) and, for the triangle, left 200, top
            // 30, 60 by 60.
            page.MaskInsert( 0, new EllipseMask( 10, 40, 20, 20, 1.0 ) { ID = 1 } );
            page.MaskInsert( 1, new EllipseMask( 50, 10, 40, 40, 1.0 ) { ID = 2 } );
            page.MaskInsert( 2, new PolygonMask( new[] { new Point( 200, 30 ), new Point( 260, 30 ), new Point( 230, 90 ) }, 1.0 ) { ID = 3 } );

            using ( SuPictureCtrl ctrl = new SuPictureCtrl() )
            {
                ctrl.PageMan = page;
                ctrl.EventRenewPanelControl += ( s, e ) => { };
                ctrl.ChangeMode( SuPictureCtrl.ModeType.EDIT );
                ctrl.ChangeOperation( SuPictureCtrl.OperationType.SELECT );
                for ( int id = 1; id <= 3; id++ )
                {
                    page.SelectAdd( page.GetMask( id ), BaseMask.StatusDef.SELECT );
                }
                Func<Func<Rectangle, int>, int[]> edges = f => Enumerable.Range( 1, 3 ).Select( id => f( page.GetMask( id ).Bounds ) ).ToArray();

                ctrl.AlignSelectingMasks( 0 );      // MainForm's btnAlign0: top
                Assert.Equal( new[] { 10, 10, 10 }, edges( b => b.Top ) );

                ctrl.AlignSelectingMasks( 5 );      // btnAlign5: right
                Assert.Equal( new[] { 260, 260, 260 }, edges( b => b.Right ) );

                ctrl.AlignSelectingMasks( 4 );      // btnAlign4: vertical centre of the selection
                // After the top align the selection spans tops 10 to 70 (the triangle is 60 tall),
                // so every mask is centred on 40.
                Assert.Equal( new[] { 40, 40, 40 }, edges( b => b.Top + b.Height / 2 ) );

                // Locked masks stay put; the other two are spread between the outer ones.
                page.GetMask( 2 ).Lock = true;
                ctrl.AlignSelectingMasks( 1 );      // btnAlign1: left
                // After the right align the lefts are 240, 220 and 200; aligning left to 200 moves
                // masks 1 and 3, while locked mask 2 keeps 220.
                Assert.Equal( new[] { 200, 220, 200 }, edges( b => b.Left ) );
                page.GetMask( 2 ).Lock = false;

                // MaskMove shifts mask 3 by (100, 0), so its left goes from 200 to 300.
                page.MaskMove( 3, new Point( 100, 0 ) );
                ctrl.DistributeSelectingMasks( 3 ); // btnDistribute3: left edges evenly spaced
                // The outer lefts 200 and 300 stay fixed and mask 2 moves from 220 to the
                // midpoint, 250.
                Assert.Equal( new[] { 200, 250, 300 }, edges( b => b.Left ) );
            }
        }
    }
}
