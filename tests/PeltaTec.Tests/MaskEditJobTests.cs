/*
 * Drives the main window as a user would, through harness helpers that press buttons, send mouse
 * events to the artboard and call handlers by name. Afterwards it checks the page's masks,
 * selection, order and bounds. Each test opens a fresh window and project through Open and
 * disposes it at the end. Selected lists IDs in ascending order, and Order lists masks by index,
 * which runs from back to front, as the z-order test shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalmeRia;
using Xunit;
using static PeltaTec.Tests.ProgramHarness;

namespace PeltaTec.Tests
{
    /// <summary>
    /// Drawing and editing masks from the main window: toolbox buttons, the artboard's mouse
    /// handlers, its context menu (_MenuEn.ini), the keys and the transform panel.
    /// </summary>
    public class MaskEditJobTests
    {
        /// <summary>
        /// The main window with a new project open, set up as NewProject does once its dialog is
        /// confirmed (the trial notice before it is a MessageBox, which a test cannot close).
        /// </summary>
        private static MainForm Open( out SuPictureCtrl ctrl, out PageManager page )
        {
            MainForm form = StartMainWindow();
            ProjectManager prj = OpenProject( form, Path.Combine( UserFolder, "prj" ), Program.G_appSetting.DefaultProduct(), 210, 297 );
            // A page is added and made the target before SetPage, which the harness calls by name
            // and which must return true.
            prj.SetTargetPage( prj.PageAdd() );
            page = prj.GetPageMan();
            Assert.True( (bool)Call( form, "SetPage", page, page.PageWmm, page.PageHmm, 1.0, "" ) );
            // G_appSetting is static and shared by all tests, so the ID and dotcode counters go
            // back to their start values; each test's first mask then gets StartMaskID.
            Program.G_appSetting.NextMaskID = Program.G_appSetting.StartMaskID;
            Program.G_appSetting.NextCodeType = 1;
            Program.G_appSetting.NextDotcode = Program.G_appSetting.StartDotcode;
            prj.GetNextMaskID( false );
            prj.GetNextDotcode( false );
            // Single fails the test unless exactly one control has this name.
            ctrl = (SuPictureCtrl)form.Controls.Find( "SuPageCtrl", true ).Single();
            Press( form, "BtnSelect" );
            return form;
        }

        private static Point P( int x, int y ) => new Point( x, y );

        private static void Clicks( SuPictureCtrl ctrl, params Point[] points )
        {
            foreach ( Point p in points )
            {
                // A click is a down and an up at the same point, with no move between them.
                Mouse( ctrl, "Down", p );
                Mouse( ctrl, "Up", p );
            }
        }

        private static void Key( MainForm form, Keys keys ) =>
            Call( form, "MainForm_KeyDown", form, new KeyEventArgs( keys ) );

        /// <summary>Right-clicks the artboard and clicks the context menu item at path.</summary>
        private static void Menu( SuPictureCtrl ctrl, params string[] path )
        {
            // The right button opens m_popMenu; each level of path is then matched by text with
            // Single, so a missing or duplicated item fails.
            Mouse( ctrl, "Down", Point.Empty, MouseButtons.Right );
            Mouse( ctrl, "Up", Point.Empty, MouseButtons.Right );
            ContextMenuStrip menu = Field<ContextMenuStrip>( ctrl, "m_popMenu" );
            ToolStripItemCollection items = menu.Items;
            ToolStripMenuItem item = null;
            foreach ( string text in path )
            {
                item = items.OfType<ToolStripMenuItem>().Single( i => i.Text == text );
                items = item.DropDownItems;
            }
            menu.Close();
            // PerformClick on a disabled item would do nothing, so the check makes that case fail
            // loudly.
            Assert.True( item.Enabled );
            item.PerformClick();
        }

        private static int DrawRect( MainForm form, SuPictureCtrl ctrl, PageManager page, int x, int y, int w, int h )
        {
            Press( form, "BtnRect" );
            Drag( ctrl, new Point( x, y ), new Point( x + w, y + h ) );
            Press( form, "BtnSelect" );
            // New masks are appended, so the last index holds the rectangle just drawn.
            return page.GetMaskFromIndex( page.MaskCount() - 1 ).ID;
        }

        private static int[] Selected( PageManager page ) => Enumerable.Range( 0, page.SelectList.Count ).Select( i => (int)page.SelectList[i] ).OrderBy( id => id ).ToArray();

        private static int[] Order( PageManager page ) => Enumerable.Range( 0, page.MaskCount() ).Select( i => page.GetMaskFromIndex( i ).ID ).ToArray();

        private static Rectangle Bounds( PageManager page, int id ) => page.GetMask( id ).Bounds;

        [Fact]
        public void ToolboxToolsDrawEachKindOfMask()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                Press( form, "BtnRect" );
                // Dragged backwards from (120, 90) to (20, 30), the rectangle is still stored with
                // corners clockwise from the top-left.
                Drag( ctrl, P( 120, 90 ), P( 20, 30 ) );
                Press( form, "BtnEllipse" );
                Drag( ctrl, P( 200, 30 ), P( 260, 70 ) );
                Press( form, "BtnPolygon" );
                // The fourth click lands within two pixels of the first, which closes the shape
                // without adding a point, so three points remain.
                Clicks( ctrl, P( 300, 30 ), P( 400, 30 ), P( 350, 90 ), P( 302, 31 ) );
                Press( form, "BtnPen" );                 // a click, a dragged handle, a click, closed on the first
                Clicks( ctrl, P( 50, 150 ) );
                // The stored curve keeps an in-handle, the anchor and an out-handle per anchor. A
                // plain click gets handles one pixel to each side, as (50, 150) gets (51, 150).
                // The drag gives (170, 160) as the out-handle and its mirror (130, 140) as the
                // in-handle. Closing adds the first anchor's in-handle (49, 150).
                Drag( ctrl, P( 150, 150 ), P( 170, 160 ) );
                Clicks( ctrl, P( 100, 250 ), P( 52, 151 ) );
                Point[] spline = { P( 250, 150 ), P( 350, 150 ), P( 350, 250 ), P( 250, 250 ) };
                Press( form, "BtnCurveture" );
                Clicks( ctrl, spline );
                Clicks( ctrl, P( 253, 152 ) );

                Assert.Equal( 5, page.MaskCount() );
                Assert.Equal( new[] { P( 20, 30 ), P( 120, 30 ), P( 120, 90 ), P( 20, 90 ) }, ( (PolygonMask)page.GetMaskFromIndex( 0 ) ).Points );
                Assert.Equal( new Rectangle( 200, 30, 60, 40 ), Assert.IsType<EllipseMask>( page.GetMaskFromIndex( 1 ) ).Bounds );
                Assert.Equal( new[] { P( 300, 30 ), P( 400, 30 ), P( 350, 90 ) }, ( (PolygonMask)page.GetMaskFromIndex( 2 ) ).Points );
                Assert.Equal( new[] { P( 50, 150 ), P( 51, 150 ), P( 130, 140 ), P( 150, 150 ), P( 170, 160 ),
                                      P( 99, 250 ), P( 100, 250 ), P( 101, 250 ), P( 49, 150 ) },
                              ( (BezieCurveMask)page.GetMaskFromIndex( 3 ) ).Points );
                var curve = ( (BezieCurveMask)page.GetMaskFromIndex( 4 ) ).Points;   // a spline kept as a Bezier through the clicks
                // Every third point is an anchor, so indices 0, 3, 6 and 9 are the four clicks.
                Assert.Equal( spline, Enumerable.Range( 0, 4 ).Select( i => curve[i * 3] ) );
            }
        }

        [Fact]
        public void CtrlZTakesBackTheLastPointOfAPolygonBeingDrawn()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                Press( form, "BtnPolygon" );
                Clicks( ctrl, P( 10, 10 ), P( 100, 10 ), P( 300, 300 ) );
                // Ctrl+Z drops (300, 300) only, and drawing continues until (12, 13) closes the
                // shape near the first point.
                Key( form, Keys.Z | Keys.Control );
                Clicks( ctrl, P( 100, 100 ), P( 10, 100 ), P( 12, 13 ) );
                Assert.Equal( new[] { P( 10, 10 ), P( 100, 10 ), P( 100, 100 ), P( 10, 100 ) },
                              ( (PolygonMask)page.GetMaskFromIndex( 0 ) ).Points );
            }
        }

        [Fact]
        public void SelectPicksMasksAndDirectSelectMovesAnAnchor()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int a = DrawRect( form, ctrl, page, 20, 30, 100, 60 );
                int b = DrawRect( form, ctrl, page, 200, 30, 50, 50 );

                // (60, 60) is inside the first rectangle only, and TextX shows its left edge, 20.
                Clicks( ctrl, P( 60, 60 ) );
                Assert.Equal( new[] { Program.G_appSetting.StartMaskID }, Selected( page ) );   // the first mask, ID 0 would read as none
                Assert.Equal( "20", Find<TextBox>( form, "TextX" ).Text );
                Drag( ctrl, P( 10, 10 ), P( 230, 60 ) );  // the band touches both
                Assert.Equal( new[] { a, b }, Selected( page ) );

                Press( form, "BtnDirectSelect" );
                // The first click selects the mask, the second picks its corner anchor at (120,
                // 90), and the drag moves only that point by (20, 20).
                Clicks( ctrl, P( 60, 60 ), P( 120, 90 ) );
                Drag( ctrl, P( 120, 90 ), P( 140, 110 ) );
                Assert.Equal( new[] { P( 20, 30 ), P( 120, 30 ), P( 140, 110 ), P( 20, 90 ) },
                              ( (PolygonMask)page.GetMask( a ) ).Points );
            }
        }

        [Fact]
        public void MouseMovesAndScalesTheSelection()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int a = DrawRect( form, ctrl, page, 20, 30, 100, 60 );
                Clicks( ctrl, P( 60, 60 ) );
                // Dragging by (30, 20) moves the top-left from (20, 30) to (50, 50) and keeps the
                // size.
                Drag( ctrl, P( 60, 60 ), P( 90, 80 ) );
                Assert.Equal( new Rectangle( 50, 50, 100, 60 ), Bounds( page, a ) );

                Rectangle range = page.SelectRange;
                // Dragging the bottom-right corner of the selection range by (100, 60) keeps the
                // top-left fixed and turns 100 × 60 into 200 × 120.
                Drag( ctrl, new Point( range.Right, range.Bottom ), new Point( range.Right + 100, range.Bottom + 60 ) );
                Assert.Equal( new Rectangle( 50, 50, 200, 120 ), Bounds( page, a ) );
            }
        }

        [Fact]
        public void MoveAndScaleDialogsFromTheContextMenu()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int a = DrawRect( form, ctrl, page, 20, 30, 100, 60 );
                Clicks( ctrl, P( 60, 60 ) );

                // The callback is registered before the menu click because the dialog opens
                // modally; the callback fills it in and presses OK.
                WhenShown<_MoveTool>( dlg =>
                {
                    Find<SuNumberBox>( dlg, "NbOffX" ).SetValue( 15 );
                    Find<SuNumberBox>( dlg, "NbOffY" ).SetValue( -10 );     // up is positive
                    Press( dlg, "BtnOk" );
                } );
                Menu( ctrl, "Move..." );
                // X: 20 + 15 = 35. Y: the caller negates -10, so 30 + 10 = 40.
                Assert.Equal( new Rectangle( 35, 40, 100, 60 ), Bounds( page, a ) );

                WhenShown<_ScaleTool>( dlg =>
                {
                    Find<SuNumberBox>( dlg, "NbScaleW" ).SetValue( 150 );
                    Find<SuNumberBox>( dlg, "NbScaleH" ).SetValue( 50 );
                    Press( dlg, "BtnOk" );
                } );
                Menu( ctrl, "Scale..." );
                // 150 % of 100 is 150 and 50 % of 60 is 30, with the top-left left at (35, 40).
                Assert.Equal( new Rectangle( 35, 40, 150, 30 ), Bounds( page, a ) );
            }
        }

        [Fact]
        public void CutCopyPasteAndDeleteKeys()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int a = DrawRect( form, ctrl, page, 20, 30, 100, 60 );
                Clicks( ctrl, P( 60, 60 ) );
                Key( form, Keys.C | Keys.Control );
                Key( form, Keys.V | Keys.Control );
                Assert.Equal( 2, page.MaskCount() );
                BaseMask pasted = page.GetMaskFromIndex( 1 );
                Assert.NotEqual( a, pasted.ID );
                // The copy gets a new ID and is offset by (20, 20), from (20, 30) to (40, 50).
                Assert.Equal( new Rectangle( 40, 50, 100, 60 ), pasted.Bounds );

                // Pasting leaves the original selected, so Ctrl+X next removes the original.
                Assert.Equal( new[] { a }, Selected( page ) );
                Key( form, Keys.X | Keys.Control );
                Assert.Equal( 1, page.MaskCount() );
                Key( form, Keys.V | Keys.Control );
                // Pasting the cut mask gives the same (20, 20) offset.
                Assert.Equal( new Rectangle( 40, 50, 100, 60 ), page.GetMaskFromIndex( 1 ).Bounds );

                // (50, 60) lies in both pasted masks, which overlap exactly; only one is deleted,
                // so a click selects a single mask.
                Clicks( ctrl, P( 50, 60 ) );
                Key( form, Keys.Delete );
                Assert.Equal( 1, page.MaskCount() );
            }
        }

        [Fact]
        public void ZOrderFromTheContextMenu()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int[] ids = { DrawRect( form, ctrl, page, 20, 30, 100, 60 ), DrawRect( form, ctrl, page, 40, 50, 100, 60 ), DrawRect( form, ctrl, page, 60, 70, 100, 60 ) };

                // (25, 35) lies only in the first rectangle, so only ids[0] moves.
                Clicks( ctrl, P( 25, 35 ) );
                Menu( ctrl, "Order", "Bring to front" );
                Assert.Equal( new[] { ids[1], ids[2], ids[0] }, Order( page ) );
                // Starting from [1, 2, 0], one step back gives [1, 0, 2], send to back gives [0,
                // 1, 2], and bring forward gives [1, 0, 2] again.
                Menu( ctrl, "Order", "Send backward" );
                Assert.Equal( new[] { ids[1], ids[0], ids[2] }, Order( page ) );
                Menu( ctrl, "Order", "Send to back" );
                Assert.Equal( ids, Order( page ) );
                Menu( ctrl, "Order", "Bring forward" );
                Assert.Equal( new[] { ids[1], ids[0], ids[2] }, Order( page ) );
            }
        }

        [Fact]
        public void LockedMasksStayAndHiddenMasksAreNotDrawn()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int a = DrawRect( form, ctrl, page, 20, 30, 100, 60 );
                int b = DrawRect( form, ctrl, page, 200, 30, 50, 50 );
                Func<Color> middleOfB = () =>
                {
                    // Clicking empty space clears the selection first, so no selection frame is
                    // drawn; the pixel at (225, 55) is the middle of the second rectangle.
                    Clicks( ctrl, P( 400, 400 ) );
                    using ( Bitmap shot = new Bitmap( ctrl.Width, ctrl.Height ) )
                    {
                        ctrl.DrawToBitmap( shot, new Rectangle( Point.Empty, shot.Size ) );
                        return shot.GetPixel( 225, 55 );
                    }
                };
                Assert.NotEqual( Color.White.ToArgb(), middleOfB().ToArgb() );

                // The first rectangle is locked and the second hidden, each through the properties
                // panel's checkbox and its save button.
                foreach ( var set in new[] { Tuple.Create( P( 60, 60 ), "ChkLockMask" ), Tuple.Create( P( 220, 50 ), "ChkNoDisp" ) } )
                {
                    Clicks( ctrl, set.Item1 );
                    Menu( ctrl, "Properties" );
                    Find<CheckBox>( form, set.Item2 ).Checked = true;
                    Press( form, "BtnSaveMask" );
                }
                Assert.True( page.GetMask( a ).Lock );
                Assert.True( page.GetMask( b ).NoDisp );
                Assert.Equal( Color.White.ToArgb(), middleOfB().ToArgb() );

                Clicks( ctrl, P( 60, 60 ) );
                // The drag and the Delete key leave the locked mask where it was, and both masks
                // still exist.
                Drag( ctrl, P( 60, 60 ), P( 90, 80 ) );
                Key( form, Keys.Delete );
                Assert.Equal( new Rectangle( 20, 30, 100, 60 ), Bounds( page, a ) );
                Assert.Equal( 2, page.MaskCount() );
            }
        }

        [Fact]
        public void AlignButtonsAndDistributeMenu()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int[] ids = { DrawRect( form, ctrl, page, 20, 30, 40, 40 ), DrawRect( form, ctrl, page, 100, 60, 40, 40 ), DrawRect( form, ctrl, page, 300, 45, 40, 40 ) };
                // The band from (30, 5) to (320, 65) touches all three squares.
                Drag( ctrl, P( 30, 5 ), P( 320, 65 ) );

                Call( form, "lLabelAllign_LinkClicked", form, null );
                // The link shows the align buttons; btnAlign0 sets every top to the highest one,
                // 30.
                Press( form, "btnAlign0" );
                Assert.All( ids, id => Assert.Equal( 30, Bounds( page, id ).Top ) );
                Menu( ctrl, "Distribute", "Left" );
                // The outer lefts, 20 and 300, stay, and the middle square moves to 160 for equal
                // spacing.
                Assert.Equal( new[] { 20, 160, 300 }, ids.Select( id => Bounds( page, id ).Left ) );
            }
        }

        [Fact]
        public void TransformPanelMovesAndResizesTheSelection()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int a = DrawRect( form, ctrl, page, 20, 30, 100, 60 );
                Clicks( ctrl, P( 60, 60 ) );
                // Each box is given text and flagged Modified, and its Leave handler runs as if
                // the user had tabbed away; "40+10" is evaluated to 50.
                foreach ( var typed in new[] { Tuple.Create( "TextX", "200" ), Tuple.Create( "TextY", "40+10" ), Tuple.Create( "TextW", "50" ), Tuple.Create( "TextH", "120" ) } )
                {
                    TextBox box = Find<TextBox>( form, typed.Item1 );
                    box.Text = typed.Item2;
                    box.Modified = true;
                    Call( form, typed.Item1 + "_Leave", box, EventArgs.Empty );
                }
                Assert.Equal( new Rectangle( 200, 50, 50, 120 ), Bounds( page, a ) );
            }
        }

        [Fact]
        public void CurveIsConvertedToAPolygonThroughItsDialog()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                Press( form, "BtnCurveture" );
                // The fifth click, near the first, closes the curve.
                Clicks( ctrl, P( 50, 50 ), P( 150, 50 ), P( 150, 150 ), P( 50, 150 ), P( 52, 52 ) );
                Press( form, "BtnSelect" );
                BaseMask curve = page.GetMaskFromIndex( 0 );
                Clicks( ctrl, P( 100, 100 ) );

                // OK is pressed with the dialog's defaults.
                WhenShown<ConvertCurveToPolygonForm>( dlg => Press( dlg, "btn_ok" ) );
                Menu( ctrl, "Convert to polygon" );
                PolygonMask polygon = Assert.IsType<PolygonMask>( page.GetMaskFromIndex( 0 ) );
                // The polygon replaces the curve at the same index and keeps its ID, name and
                // dotcode; more than eight points means the curve was sampled, not just its
                // anchors kept.
                Assert.Equal( new object[] { curve.ID, curve.Name, curve.DotCode }, new object[] { polygon.ID, polygon.Name, polygon.DotCode } );
                Assert.True( polygon.Points.Count > 8 );
            }
        }

        [Fact]
        public void OrderMenuMovesTheSelectedMaskAfterAMaskIsDeletedOrCut()
        {
            using ( MainForm form = Open( out SuPictureCtrl ctrl, out PageManager page ) )
            {
                int[] ids = { DrawRect( form, ctrl, page, 20, 30, 100, 60 ), DrawRect( form, ctrl, page, 40, 50, 100, 60 ), DrawRect( form, ctrl, page, 60, 70, 100, 60 ) };
                Clicks( ctrl, P( 25, 35 ) );
                // Deleting ids[0] leaves [1, 2], and d is drawn after it.
                Key( form, Keys.Delete );
                int d = DrawRect( form, ctrl, page, 80, 90, 100, 60 );
                // (150, 75) lies only in ids[2]; sending it to back turns [1, 2, d] into [2, 1,
                // d].
                Clicks( ctrl, P( 150, 75 ) );      // the third mask only
                Menu( ctrl, "Order", "Send to back" );
                Assert.Equal( new[] { ids[2], ids[1], d }, Order( page ) );

                // (45, 55) lies only in ids[1], so cutting it leaves [2, d]; (170, 140) then
                // selects only d, and one step back gives [d, 2].
                Clicks( ctrl, P( 45, 55 ) );
                Key( form, Keys.X | Keys.Control );
                Clicks( ctrl, P( 170, 140 ) );
                Menu( ctrl, "Order", "Send backward" );
                Assert.Equal( new[] { d, ids[2] }, Order( page ) );
            }
        }
    }
}
