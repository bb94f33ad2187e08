/*
 * Drives the project, page and page-image jobs through the main window and checks what each leaves
 * in the ProjectManager, the page list and the files on disk. Each test builds a fresh folder,
 * opens a project with NewProject, and runs its jobs through Answer, whose steps take the windows
 * a job opens in the order they appear. A step that presses a button which opens a message box
 * blocks inside that box's modal loop, so the box becomes the next step's window. Every test ends
 * with Quit in a finally block, so a failed assert still closes the window before the next test
 * starts its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalmeRia;
using Xunit;
using static PeltaTec.Tests.ProgramHarness;

namespace PeltaTec.Tests
{
    /// <summary>
    /// The project, page and page image jobs, started from the main window's menu items and
    /// buttons as a user does, with the trial licence. The dialogs the job opens (the trial
    /// notice, NewPrjForm, the file dialogs, message boxes) are answered in turn by Answer.
    /// </summary>
    public class ProjectJobTests
    {
        private static void Click( MainForm main, string name )
        {
            // Field reads a non-public instance field by name, so the name must match the main
            // window's control field exactly, or GetField gives null and the call throws.
            object item = Field<object>( main, name );
            if ( item is Button )
            {
                // as a click on it, also while its docked panel is hidden
                typeof( Control ).GetMethod( "OnClick", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( item, new object[] { EventArgs.Empty } );
            }
            else
            {
                ( (ToolStripItem)item ).PerformClick();
            }
        }

        private class Near : IEqualityComparer<int>
        {
            // The mask is kept in mm in the file: read back, a pixel may round off by one.
            public bool Equals( int a, int b ) => Math.Abs( a - b ) <= 1;
            /// <summary>
            /// A constant hash puts every value in one bucket, so any hash-based comparison falls
            /// through to Equals. Two values within one pixel of each other then never differ by
            /// hash.
            /// </summary>
            public int GetHashCode( int a ) => 0;
        }

        /// <summary>
        /// Deletes and recreates the folder under the user's PeltaTec folder, so a project left by
        /// an earlier run cannot be found or opened again.
        /// </summary>
        private static string Folder( string name )
        {
            string dir = Path.Combine( UserFolder, "jobs", name );
            if ( Directory.Exists( dir ) )
            {
                Directory.Delete( dir, true );
            }
            Directory.CreateDirectory( dir );
            return dir;
        }

        /// <summary>
        /// Starts the main window and adds product 1 and a code range from 0 to 1000 to the
        /// licence. It then answers the trial notice and fills the NewPrjForm. Steps in first
        /// follow those two, so they take the windows the form opens.
        /// </summary>
        private static MainForm NewProject( string name, string dir, params Action<Form>[] first )
        {
            MainForm main = StartMainWindow();
            // The trial licence lists no product and no code range; New project asks for both.
            Program.G_appSetting.UserLicense.Products.Add( "1", true );
            Program.G_appSetting.UserLicense.FreeDotcodeLics.Add( "1", new DotcodeLicense { ID = 1, Min = 0, Max = 1000, TruthMin = 0, TruthMax = 1000 } );
            Answer( () => Click( main, "MenuNewProject" ), new Action<Form>[]
            {
                Reply( DialogResult.OK ),       // the trial notice
                f =>
                {
                    Find<TextBox>( f, "TxtPrjName" ).Text = name;
                    // first: what the dialog answers OK with no location
                    Find<TextBox>( f, "TxtPrjLocation" ).Text = "";
                    // With a first step given, OK is pressed with an empty location; Press blocks
                    // in the message box this opens until the first step answers it. The form then
                    // stays open and gets a real location.
                    if ( first.Length > 0 ) Press( f, "BtnNewPrjOk" );
                    Find<TextBox>( f, "TxtPrjLocation" ).Text = dir;
                    Find<ComboBox>( f, "CmbPageSize" ).SelectedIndex = 1;   // A3
                    Find<RadioButton>( f, "RbLandscape" ).Checked = true;
                    // The project is named by the step above and made at dir with A3 landscape,
                    // which the tests read back as 420 × 297 mm.
                    Press( f, "BtnNewPrjOk" );
                }
            }.Concat( first ).ToArray() );
            return main;
        }

        /// <summary>
        /// Clears the edit flag before Close, so closing runs as for a project with nothing
        /// pending. Dispose frees the window, which no test uses again.
        /// </summary>
        private static void Quit( MainForm main )
        {
            Program.G_appSetting.IsEdit = false;
            main.Close();
            main.Dispose();
        }

        [Fact]
        public void NewProjectOpensWithItsFirstPageAndIsSaved()
        {
            string dir = Folder( "new" );
            // The one extra step takes the message box that the OK with no location brings up.
            MainForm main = NewProject( "Book", dir, Message( "No project path" ) );
            try
            {
                ProjectManager prj = main.ProjectMan;
                // A3 landscape gives a page 420 mm wide and 297 mm high. PageDirection 2 is the
                // value the landscape choice is expected to give.
                Assert.Equal( new object[] { "Book", dir, 1, 420.0, 297.0, 2 }, new object[] { prj.Name, prj.Path, prj.GetPageNum(), prj.GetPageMan().PageWmm, prj.GetPageMan().PageHmm, prj.PageDirection } );
                Assert.Equal( "Page1", Field<ListView>( main, "LstPage" ).Items[0].SubItems[1].Text );
                // Making the project writes Book.GMA and an img folder under dir/Book before any
                // Save.
                Assert.True( File.Exists( Path.Combine( dir, "Book", "Book.GMA" ) ) );
                Assert.True( Directory.Exists( Path.Combine( dir, "Book", "img" ) ) );
                Assert.Contains( "-Book-", main.Text );
            }
            finally
            {
                Quit( main );
            }

            // A licence without the ini's default product (G-Talk) offers and makes its own.
            main = StartMainWindow();
            try
            {
                // Flags "0001" mark only product 4 and set the licence version to the product
                // version. Answer gets just one step, and a trial notice would take it, so this
                // start shows no trial notice.
                ProductLicense( "0001" );
                Answer( () => Click( main, "MenuNewProject" ), f =>
                {
                    Assert.Equal( "Paper Touch Panel", Find<ComboBox>( f, "CmbProducts" ).Text );
                    Find<TextBox>( f, "TxtPrjName" ).Text = "Panel";
                    Find<TextBox>( f, "TxtPrjLocation" ).Text = dir;
                    Press( f, "BtnNewPrjOk" );
                } );
                // The product offered first, Paper Touch Panel, is product 4, and the new project
                // takes it.
                Assert.Equal( 4, main.ProjectMan.ProductNo );
            }
            finally
            {
                Quit( main );
            }
        }

        [Fact]
        public void SavedClosedAndOpenedProjectHasItsPagesAndMasks()
        {
            string dir = Folder( "open" );
            MainForm main = NewProject( "Book", dir );
            try
            {
                Click( main, "BtnPageAdd" );
                // NextMaskID is set so the mask added next is found again as ID 7 after the
                // project is reopened.
                Program.G_appSetting.NextMaskID = 7;
                main.ProjectMan.GetPageMan( 1 ).MaskAdd( new EllipseMask( 10, 20, 100, 80, 1.0 ), 130, 1 );
                Click( main, "MenuSave" );
                Click( main, "MenuClose" );
                // Close empties the project, leaving no pages until Open reads them back.
                Assert.Equal( 0, main.ProjectMan.GetPageNum() );
                // The default location points the open dialog at the project folder, so its list
                // shows Book.GMA.
                Program.G_appSetting.PrjLocationDef = Path.Combine( dir, "Book" );
                Answer( () => Click( main, "MenuOpen" ), f =>
                {
                    // the dialog lists the project file, which is written as .GMA
                    Assert.Contains( "Book.GMA", f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select( i => i.Text ) );
                    Pick( Path.Combine( dir, "Book", "Book.GMA" ) )( f );
                } );
                ProjectManager prj = main.ProjectMan;
                // Two pages are read back: page 0 with no mask, page 1 with the ellipse, and each
                // page keeps the 420 mm width.
                Assert.Equal( new object[] { "Book", dir, 2, 0, 1, 420.0 }, new object[] { prj.Name, prj.Path, prj.GetPageNum(), prj.GetPageMan( 0 ).MaskCount(), prj.GetPageMan( 1 ).MaskCount(), prj.GetPageMan( 1 ).PageWmm } );
                Rectangle b = prj.GetPageMan( 1 ).GetMask( 7 ).Bounds;
                // The ellipse at 10, 20 sized 100 × 80 comes back within a pixel, through Near.
                Assert.Equal( new[] { 10, 20, 100, 80 }, new[] { b.X, b.Y, b.Width, b.Height }, new Near() );
                Assert.Equal( 2, Field<ListView>( main, "LstPage" ).Items.Count );

                // Save As writes the project again in a folder of the new name and opens it; a
                // later Save writes the same file.
                Answer( () => Click( main, "MenuSaveAs" ), Pick( Path.Combine( dir, "Copy" ) ) );
                Assert.Equal( new object[] { "Copy", 2, 1 }, new object[] { main.ProjectMan.Name, main.ProjectMan.GetPageNum(), main.ProjectMan.GetPageMan( 1 ).MaskCount() } );
                Click( main, "BtnPageAdd" );
                Click( main, "MenuSave" );
                // Save after Save As writes to Copy.GMA, and the Copy folder holds no other file.
                Assert.Equal( new[] { "Copy.GMA" }, Directory.GetFiles( Path.Combine( dir, "Copy" ) ).Select( Path.GetFileName ) );
                ProjectManager copy = new ProjectManager();
                // A separate ProjectManager reads the saved file and finds 3 pages, so the page
                // added after Save As reached disk.
                Assert.True( copy.ReadProject( Path.Combine( dir, "Copy", "Copy.GMA" ) ) );
                Assert.Equal( 3, copy.GetPageNum() );
            }
            finally
            {
                Quit( main );
            }
        }

        [Fact]
        public void ProjectPropertySetsThePaperOfEveryPage()
        {
            MainForm main = NewProject( "Book", Folder( "property" ) );
            try
            {
                Click( main, "BtnPageAdd" );
                // The property dialog reuses the NewPrjForm controls with the name locked, and its
                // paper applies to every page, including the page added just before it.
                Answer( () => Click( main, "MenuProperty" ), f =>
                {
                    Assert.True( Find<TextBox>( f, "TxtPrjName" ).ReadOnly );
                    Find<ComboBox>( f, "CmbPageSize" ).SelectedIndex = 0;   // A4
                    Find<RadioButton>( f, "RbPortrait" ).Checked = true;
                    Press( f, "BtnNewPrjOk" );
                } );
                // A4 portrait gives 210 × 297 mm on both pages.
                Assert.All( new[] { 0, 1 }.Select( i => main.ProjectMan.GetPageMan( i ) ), p => Assert.Equal( new[] { 210.0, 297.0 }, new[] { p.PageWmm, p.PageHmm } ) );
            }
            finally
            {
                Quit( main );
            }
        }

        [Fact]
        public void PagesAreAddedRenamedAndDeletedWithTheList()
        {
            MainForm main = NewProject( "Book", Folder( "pages" ) );
            try
            {
                ListView list = Field<ListView>( main, "LstPage" );
                // Window > the page list
                ToolStripItem item = Field<ToolStripMenuItem>( main, "MenuWindow" ).DropDownItems.Cast<ToolStripItem>().Single( i => i.Tag is TalmeRia.Docking.FloatBox box && box.DockState.Container.Contains( list ) );
                // The handler is called with the Window menu entry whose FloatBox holds the page
                // list, which brings up the page list panel.
                typeof( MainForm ).GetMethod( "item_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( main, new object[] { item, null } );
                Click( main, "BtnPageAdd" );
                Click( main, "BtnPageAdd" );
                // New pages are named Page plus their number, in list order.
                Assert.Equal( new[] { "Page1", "Page2", "Page3" }, list.Items.Cast<ListViewItem>().Select( i => i.SubItems[1].Text ) );

                list.Items[1].Selected = true;
                // The first OK asks for an existing name, and Press blocks in the message box that
                // the second step answers. The second OK renames the page to Cover.
                Answer( () => Click( main, "BtnPageListEdit" ), f =>
                {
                    Find<TextBox>( f, "TxtPageName" ).Text = "Page1";
                    Press( f, "BtnOK" );
                    Find<TextBox>( f, "TxtPageName" ).Text = "Cover";
                    Press( f, "BtnOK" );
                }, Message( "It already exists." ) );
                Assert.Equal( "Cover", main.ProjectMan.GetPageMan( 1 ).PageName );
                Assert.Equal( "Cover", list.Items[1].SubItems[1].Text );

                list.Items[0].Selected = true;
                // Deleting the first page after Yes renumbers the others from 1, so Cover and
                // Page3 become pages 1 and 2.
                Answer( () => Click( main, "BtnPageDel" ), Reply( DialogResult.Yes ) );
                Assert.Equal( new[] { "Cover", "Page3" }, list.Items.Cast<ListViewItem>().Select( i => i.SubItems[1].Text ) );
                Assert.Equal( new[] { 1, 2 }, new[] { main.ProjectMan.GetPageMan( 0 ).PageNo, main.ProjectMan.GetPageMan( 1 ).PageNo } );

                // A page of a project in inches (A3 landscape) is shown in inches and turned upright.
                Answer( () => Click( main, "MenuProperty" ), f =>
                {
                    // Index 1 of the unit box is inches.
                    Find<ComboBox>( f, "CmbPageUnit" ).SelectedIndex = 1;
                    Press( f, "BtnNewPrjOk" );
                } );
                Click( main, "BtnPageAdd" );
                // Index 2 is the page added after the unit change, so it opens in inches.
                list.Items[2].Selected = true;
                Answer( () => Click( main, "BtnPageListEdit" ), f =>
                {
                    // 420 mm / 25.4 = 16.535, shown as 16.54 inches to two places.
                    Assert.Equal( 16.54, Find<SuNumberBox>( f, "NboxPageW" ).Value, 2 );
                    Find<RadioButton>( f, "RbPortrait" ).Checked = true;
                    Press( f, "BtnOK" );
                } );
                PageManager page = main.ProjectMan.GetPageMan( 2 );
                // Portrait swaps the A3 sides, so after rounding the page is 297 mm wide and 420
                // mm high.
                Assert.Equal( new[] { 297, 420 }, new[] { ( int )Math.Round( page.PageWmm ), ( int )Math.Round( page.PageHmm ) } );
            }
            finally
            {
                Quit( main );
            }
        }

        [Fact]
        public void ImportedImageBecomesThePageImage()
        {
            string dir = Folder( "image" );
            string bmp = Path.Combine( dir, "scan.bmp" );
            using ( Bitmap b = new Bitmap( 80, 60 ) )
            {
                // An 80 × 60 bitmap is imported as page 0's image.
                b.Save( bmp, System.Drawing.Imaging.ImageFormat.Bmp );
            }
            // JPEGs that store no resolution (counted as 96 dpi) and 100 dpi
            string[] jpgs = { Path.Combine( dir, "plain.jpg" ), Path.Combine( dir, "dpi100.jpg" ) };
            for ( int i = 0; i < 2; i++ )
                using ( ImageMagick.MagickImage j = new ImageMagick.MagickImage( ImageMagick.MagickColors.White, 96, 48 ) )
                {
                    // Only the second JPEG gets a density, 100 pixels per inch.
                    if ( i == 1 ) j.Density = new ImageMagick.Density( 100, ImageMagick.DensityUnit.PixelsPerInch );
                    j.Write( jpgs[i] );
                }
            MainForm main = NewProject( "Book", dir );
            try
            {
                Answer( () => Click( main, "MenuImportImage" ), Pick( bmp ) );
                PageManager page = main.ProjectMan.GetPageMan( 0 );
                // The page keeps only the file name, and the import copies the file into the
                // project's img folder.
                Assert.Equal( "scan.bmp", page.RoughSketch );
                Assert.NotNull( page.RoughImage );
                Assert.True( File.Exists( Path.Combine( dir, "Book", "img", "scan.bmp" ) ) );
                foreach ( string jpg in jpgs )
                {
                    Click( main, "BtnPageAdd" );
                    Answer( () => Click( main, "MenuImportImage" ), Pick( jpg ) );
                }
                // Pages 1 and 2 hold the 96 × 48 JPEGs. At 96 dpi that is 1 × 0.5 inch, or 25.4 ×
                // 12.7 mm. At 100 dpi it is 0.96 × 0.48 inch, which rounds to 24.38 × 12.19 mm.
                Assert.Equal( new[] { 25.4, 12.7, 24.38, 12.19 }, new[] { 1, 2 }.Select( i => main.ProjectMan.GetPageMan( i ).RealRoughBound ).SelectMany( r => new[] { r.Width, r.Height } ).Select( f => Math.Round( f, 2 ) ) );
            }
            finally
            {
                Quit( main );
            }
        }

        [Fact]
        public void ViewRatioScalesTheArtboardAndTheWindowPlaceIsKept()
        {
            MainForm main = NewProject( "Book", Folder( "view" ) );
            Control board = Field<Control>( main, "SuPageCtrl" );
            int width = board.Width;
            Field<ToolStripComboBox>( main, "CmbViewRatio" ).SelectedIndex = 2;  // 200%
            // At 200% the artboard is about twice as wide, allowing 2 pixels for rounding.
            Assert.InRange( board.Width, width * 2 - 2, width * 2 + 2 );

            main.SetBounds( 30, 40, 900, 700 );
            Quit( main );
            // Closing writes the window size to local.ini, and the next start reads it back.
            string ini = File.ReadAllText( Path.Combine( UserFolder, "local", "local.ini" ) );
            Assert.Contains( "SizeWidth = 900", ini );
            main = StartMainWindow();
            Assert.Equal( new Size( 900, 700 ), main.Size );
            Quit( main );
        }

        [Fact]
        public void TwoPagePdfImportsAsTwoPageImages()
        {
            string dir = Folder( "pdf" );
            string pdf = Path.Combine( dir, "two.pdf" );
            using ( ImageMagick.MagickImageCollection pages = new ImageMagick.MagickImageCollection() )
            {
                pages.Add( new ImageMagick.MagickImage( ImageMagick.MagickColors.White, 60, 80 ) );
                pages.Add( new ImageMagick.MagickImage( ImageMagick.MagickColors.Red, 60, 80 ) );
                // The two images are written as the two pages of a PDF.
                pages.Write( pdf );
            }
            MainForm main = NewProject( "Book", dir );
            try
            {
                // After the file dialog, a PDF page list opens; checking every page imports both.
                Answer( () => Click( main, "MenuImportImage" ), Pick( pdf ), f =>
                {
                    Find<ListView>( f, "lView_ImportPdf" ).Items.Cast<ListViewItem>().ToList().ForEach( i => i.Checked = true );
                    Press( f, "btn_ImportPdf_Ok" );
                } );
                ProjectManager prj = main.ProjectMan;
                // Each PDF page becomes its own page image, named after the file with the page
                // number from 1.
                Assert.Equal( new[] { "two_1.jpg", "two_2.jpg" }, new[] { prj.GetPageMan( 0 ).RoughSketch, prj.GetPageMan( 1 ).RoughSketch } );
                Assert.True( new[] { "two_1.jpg", "two_2.pdf" }.All( n => File.Exists( Path.Combine( dir, "Book", "img", n ) ) ) );
            }
            finally
            {
                Quit( main );
            }
        }
    }
}
