/*
 * Drives the main window end to end. Each test goes through WithProject, which builds a licensed
 * project of 50 x 40 mm pages with one ellipse mask each in a fresh temporary folder, runs the
 * test body, then disposes the window and deletes the folder. Dialogs are answered by the actions
 * given to WhenShown, which are set up before the click that opens them. Generate pumps messages
 * until the progress bar is full and returns the progress label's text, which every generate test
 * compares with the completion message before it opens the output with System.Drawing or
 * iTextSharp.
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
    /// <summary>Dot codes, Tools > Generate, Print and Dot checker from the main window. Needs a display (xvfb-run).</summary>
    public class OutputJobTests
    {
        // The main window with a product licence (as a 4x4 licence file for product 1 and active codes 0-1000
        // fills License) and, in its project "book" under root, pages of 50 x 40 mm, each with one mask.
        private static MainForm Start( string root, int pages, int product )
        {
            // The window is started before the licence is set up, and BlockType is written onto
            // the licence object that ProductLicense leaves in place.
            MainForm main = StartMainWindow();
            ProductLicense();
            Program.G_appSetting.UserLicense.BlockType = "4x4";
            ProjectManager prj = OpenProject( main, root, product, 50, 40 );
            for ( int i = 0; i < pages; i++ )
            {
                prj.PageAdd();
                Program.G_appSetting.NextMaskID = i;
                // The second argument, 130 + i, gives the mask on page 0 the value 130, which the
                // dot code list test later enters in its dialog and then changes to 140.
                prj.GetPageMan( i ).MaskAdd( new EllipseMask( 10, 10, 100, 100, 1.0 ), 130 + i, 1 );
            }
            // Page 0 is made the target and DisplayPageInfo is invoked, so the window shows the
            // first page before any test acts.
            prj.SetTargetPage( 0 );
            Call( main, "DisplayPageInfo" );
            Directory.CreateDirectory( Path.Combine( root, "book" ) );
            // Start fails the test at this point if the temporary work folder cannot be made.
            Assert.True( main.MakeTempDir() );
            return main;
        }

        private static void Click( MainForm main, string item )
        {
            Field<ToolStripMenuItem>( main, item ).PerformClick();
        }

        // Tools > Generate with the dialog's target (0 dots, 1 dots and background image, 2 outline) and extension;
        // returns the text the progress panel ends with.
        private static string Generate( MainForm main, string outDir, int target, string extension )
        {
            Directory.CreateDirectory( outDir );
            // These dialog actions are set up before the menu click below, because that click is
            // what opens the dialog.
            WhenShown<GenerateTiffForm>( dlg =>
            {
                Find<ComboBox>( dlg, "CmbTargetTiff" ).SelectedIndex = target;
                ComboBox ext = Find<ComboBox>( dlg, "CmbExtensionTiff" );
                // IndexOf gives -1 for an extension that is not listed, and setting SelectedIndex
                // to -1 clears the selection instead of throwing.
                ext.SelectedIndex = ext.Items.IndexOf( extension );
                Find<TextBox>( dlg, "TxtTiffLocation" ).Text = outDir;
                Press( dlg, "BtnGenerateTiffOK" );
            } );
            Click( main, "MenuGenerateTiff" );
            ProgressBar bar = Field<ProgressBar>( main, "ProgressProgress" );
            // DoEvents pumps window messages until the bar reaches 100 or 60 seconds pass. On
            // timeout the label text is returned anyway, so the caller's message assert fails
            // instead of the test hanging.
            for ( DateTime end = DateTime.Now.AddSeconds( 60 ); bar.Value != 100 && DateTime.Now < end; ) Application.DoEvents();
            return Field<Label>( main, "LabelProgressText" ).Text;
        }

        // Runs job on the main window of a project under a fresh folder, then closes both.
        private static void WithProject( int pages, Action<MainForm, string> job, int product = 1 )
        {
            // A random folder name gives each run its own root, so tests never share project
            // files.
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            MainForm main = Start( root, pages, product );
            try
            {
                job( main, root );
            }
            finally
            {
                main.Dispose();
                if ( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }

        // A page image (bg.jpg, 200 x 100 px unless given, at 100 dpi) put on each page, as the page property dialog does.
        private static void PutPageImage( MainForm main, string root, int width = 200, int height = 100 )
        {
            // The image folder goes under the book folder that Start has already created.
            Directory.CreateDirectory( Path.Combine( root, "book", ProjectManager.PRJ_IMAGE_DIR ) );
            using ( Bitmap bmp = new Bitmap( width, height ) )
            {
                bmp.SetResolution( 100, 100 );
                using ( Graphics g = Graphics.FromImage( bmp ) ) g.Clear( Color.SkyBlue );
                bmp.Save( Path.Combine( root, "book", ProjectManager.PRJ_IMAGE_DIR, "bg.jpg" ), System.Drawing.Imaging.ImageFormat.Jpeg );
            }
            // Mono writes no density: JFIF units 1 (dpi) and 100 x 100
            byte[] jpeg = File.ReadAllBytes( Path.Combine( root, "book", ProjectManager.PRJ_IMAGE_DIR, "bg.jpg" ) );
            jpeg[13] = 1; jpeg[15] = 100; jpeg[17] = 100;
            File.WriteAllBytes( Path.Combine( root, "book", ProjectManager.PRJ_IMAGE_DIR, "bg.jpg" ), jpeg );
            // SetPageRough is given only the file name, once for each page, and every call must
            // report success.
            for ( int i = 0; i < main.ProjectMan.GetPageNum(); i++ ) Assert.True( (bool)Call( main, "SetPageRough", main.ProjectMan.GetPageMan( i ), "bg.jpg" ) );
        }

        [Theory]
        [InlineData( 1 )]
        [InlineData( 4 )] // a touch panel page: its background code is one mask over the whole page
        public void GenerateWritesATiffPerPageAtThePageSizeAndDpi( int product )
        {
            WithProject( 2, ( main, root ) =>
            {
                // The loop runs only for product 4. For product 1 its condition is false from the
                // start, and the pages keep no background code.
                for ( int page = 0; product == 4 && page < 2; page++ )
                {
                    main.ProjectMan.SetTargetPage( page );
                    Call( main, "DisplayPageInfo" );
                    WhenShown<BackDotcodeForm>( dlg =>
                    {
                        Find<ComboBox>( dlg, "CmbCodeType" ).SelectedIndex = 1; // Active
                        Find<SuNumberBox>( dlg, "NbDotcode" ).SetValue( 500 );
                        Press( dlg, "BtnOk" );
                    } );
                    Click( main, "MenuBackgroundDot" ); // Tools > Background Dot Code
                    // The dialog's value must reach the page itself as BackDotcode before Generate
                    // runs.
                    Assert.Equal( 500, main.ProjectMan.GetPageMan( page ).BackDotcode );
                }
                string outDir = Path.Combine( root, "out" );
                // Target 0 writes only the dots, one TIFF per project page, named Page001 and
                // Page002.
                Assert.Equal( PeltaTec.Properties.Resources.MSG_GENERATE_COMPLATE, Generate( main, outDir, 0, ".tiff" ) );
                foreach ( string name in new[] { "Page001.tiff", "Page002.tiff" } )
                {
                    // The corner check below scans x 1100 to 1159 and y 880 to 939, inside the
                    // 1181 x 945 image, for any pixel whose red is 0. Only the product 4
                    // background code is expected to put dots there.
                    using ( Bitmap tiff = new Bitmap( Path.Combine( outDir, name ) ) )
                    {
                        Assert.Equal( new Size( 1181, 945 ), tiff.Size ); // 50 x 40 mm at 600 dpi
                        Assert.Equal( 600f, tiff.HorizontalResolution );
                        // dots in the corner, away from the page's mask
                        Assert.Equal( product == 4, Enumerable.Range( 1100, 60 ).Any( x => Enumerable.Range( 880, 60 ).Any( y => tiff.GetPixel( x, y ).R == 0 ) ) );
                    }
                }
            }, product );
        }

        [Fact]
        public void GenerateWritesAPdfOfTheDotsOnThePageImages()
        {
            WithProject( 2, ( main, root ) =>
            {
                PutPageImage( main, root );
                string outDir = Path.Combine( root, "out" );
                Assert.Equal( PeltaTec.Properties.Resources.MSG_GENERATE_COMPLATE, Generate( main, outDir, 1, ".pdf" ) );
                iTextSharp.text.pdf.PdfReader pdf = new iTextSharp.text.pdf.PdfReader( Path.Combine( outDir, "Page001.pdf" ) );
                // Two project pages give Page001.pdf two pages.
                Assert.Equal( 2, pdf.NumberOfPages );
                // each page: the dots, and the page image without its K when Magick.NET's native library
                // loads beside System.Drawing (when it does not, RemoveK fails and the page has no image)
                bool magick = true;
                // Building and disposing an empty MagickImage probes whether the native library
                // loads. A TypeInitializationException means it did not, and the expected XObject
                // count on page 2 drops from 2 to 1.
                try { new ImageMagick.MagickImage().Dispose(); }
                catch ( TypeInitializationException ) { magick = false; }
                Assert.Equal( magick ? 2 : 1, pdf.GetPageN( 2 ).GetAsDict( iTextSharp.text.pdf.PdfName.Resources ).GetAsDict( iTextSharp.text.pdf.PdfName.Xobject ).Size );
                // the dot image is drawn at the page's size (w 0 0 h x y cm before its Do)
                iTextSharp.text.Rectangle page = pdf.GetPageSize( 1 );
                string content = System.Text.Encoding.ASCII.GetString( pdf.GetPageContent( 1 ) );
                // The pattern matches each image placement of the form w 0 0 h x y cm followed by
                // a Do. At least one must equal page 1's width and height to within one point,
                // parsed with the invariant culture because PDF numbers use dots.
                Assert.Contains( System.Text.RegularExpressions.Regex.Matches( content, @"([\d.]+) 0 0 ([\d.]+) [\d.]+ [\d.]+ cm /\w+ Do" ).Cast<System.Text.RegularExpressions.Match>(),
                    m => Math.Abs( double.Parse( m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture ) - page.Width ) < 1 && Math.Abs( double.Parse( m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture ) - page.Height ) < 1 );
            } );
        }

        [Fact]
        public void GenerateWritesAPdfOfTwoDotPagesAfterEachPageImageForSeveralDotCodes()
        {
            WithProject( 2, ( main, root ) =>
            {
                // Several dot codes are switched on in the licence and in the project before the
                // page image is placed.
                Program.G_appSetting.UserLicense.MultipleDotcode = true;
                main.ProjectMan.PageMultipleDotcode = true;
                main.ProjectMan.PageMultiTurnRight = "1111111111111111";
                main.ProjectMan.PageMultiTable = "0100000000000000";
                PutPageImage( main, root, 1, 1 ); // a page image under half a millimetre: its size goes as 0 x 0 mm
                string outDir = Path.Combine( root, "out" );
                Assert.Equal( PeltaTec.Properties.Resources.MSG_GENERATE_COMPLATE, Generate( main, outDir, 1, ".pdf" ) );
                // Six pages are three for each of the two project pages: the page image, then one
                // dot page for each of the two dot codes.
                Assert.Equal( 6, new iTextSharp.text.pdf.PdfReader( Path.Combine( outDir, "Page001.pdf" ) ).NumberOfPages );
            } );
        }

        [Fact]
        public void GenerateWritesThePageOutlineAndItsImage()
        {
            WithProject( 1, ( main, root ) =>
            {
                PutPageImage( main, root );
                string outDir = Path.Combine( root, "out" );
                // Target 2 writes the outline as a TIFF plus a JPEG of the same name, both
                // expected at the page's 1181 x 945.
                Assert.Equal( PeltaTec.Properties.Resources.MSG_GENERATE_COMPLATE, Generate( main, outDir, 2, ".tiff" ) );
                using ( Image outline = Image.FromFile( Path.Combine( outDir, "Page001.tiff" ) ) ) Assert.Equal( new Size( 1181, 945 ), outline.Size );
                using ( Image jpeg = Image.FromFile( Path.Combine( outDir, "Page001.jpg" ) ) ) Assert.Equal( new Size( 1181, 945 ), jpeg.Size );
            } );
        }
    
        [Fact]
        public void ADotCodeAddedToTheListAndEditedCarriesItsMasksAlong()
        {
            WithProject( 1, ( main, root ) =>
            {
                // The add button opens this dialog, and 130 matches the code that the mask on page
                // 0 already carries from Start.
                WhenShown<DotcodeForm>( dlg =>
                {
                    Find<SuNumberBox>( dlg, "NbDD" ).SetValue( 130 );
                    Press( dlg, "BtnOk" );
                } );
                Field<TalmeRia.Docking.DockManager>( main, "dockMan" ).Show( Field<Panel>( main, "PanelDotList" ) ); // Window > dot code list
                Call( main, "BtnDotListAdd_Click", null, EventArgs.Empty );
                ListView list = Field<ListView>( main, "LstDotcode" );
                Assert.Single( list.Items );
                // The edit button works on the selected item, so it is selected first.
                list.Items[0].Selected = true;
                WhenShown<DotcodeForm>( dlg =>
                {
                    Find<SuNumberBox>( dlg, "NbDD" ).SetValue( 140 );
                    Press( dlg, "BtnOk" );
                } );
                // Editing the listed code to 140 must change both the list entry and the mask that
                // used 130.
                Call( main, "BtnDotcodeEditList_Click", null, EventArgs.Empty );
                Assert.Equal( 140, main.ProjectMan.DotcodeMan.GetDotcode( 0 ).DotCode );
                Assert.Equal( 140, main.ProjectMan.GetPageMan( 0 ).GetMaskFromIndex( 0 ).DotCode );
            } );
        }

        [Fact]
        public void TheConversionPanelTurnsAbsoluteCodesIntoRelativeOnesAndBack()
        {
            WithProject( 1, ( main, root ) =>
            {
                // the licence's active codes 5000-6000 are the relative codes 0-1000
                License lic = Program.G_appSetting.UserLicense;
                // Clearing the free ranges leaves only the one added below, so every conversion
                // goes through that single mapping.
                lic.FreeDotcodeLics.Clear();
                lic.FreeDotcodeLics.Add( "1", new DotcodeLicense { ID = 1, Min = 0, Max = 1000, TruthMin = 5000, TruthMax = 6000 } );
                SuNumberBox absolute = Field<SuNumberBox>( main, "NboxAbsolute" ), relative = Field<SuNumberBox>( main, "NboxRelative" );
                absolute.SetValue( 5007 );
                // A carriage return triggers the conversion. Here 5007 minus TruthMin 5000 plus
                // Min 0 gives 7.
                Call( main, "NboxAbsolute_KeyPress", absolute, new KeyPressEventArgs( '\r' ) );
                Assert.Equal( 7, relative.Value );
                relative.SetValue( 9 );
                // Back the other way, 9 minus Min 0 plus TruthMin 5000 gives 5009.
                Call( main, "NboxRelative_KeyPress", relative, new KeyPressEventArgs( '\r' ) );
                Assert.Equal( 5009, absolute.Value );
            } );
        }

        [Fact]
        public void PrintCopiesTheChosenFileIntoThePrintFolderOfItsDpi()
        {
            WithProject( 1, ( main, root ) =>
            {
                string file = Path.Combine( root, "p.tiff" );
                // The file holds plain text, so the test checks only that the same content
                // arrives, not that it is a valid TIFF.
                File.WriteAllText( file, "tiff" );
                WhenShown<PrintOutForm>( dlg =>
                {
                    Find<TextBox>( dlg, "Txtbox_File_Print" ).Text = file;
                    // The second radio button selects the 800 dpi print folder, as the expected
                    // path below shows.
                    Find<RadioButton>( dlg, "rBtn2_Print" ).Checked = true;
                    Press( dlg, "Btn_Ok_Print" );
                } );
                Click( main, "MenuPrint" );
                // The copy keeps its file name, p.tiff, under the print folder of UserFolder.
                Assert.Equal( "tiff", File.ReadAllText( Path.Combine( UserFolder, "print", "800dpi", "p.tiff" ) ) );
            } );
        }
    
        [Fact]
        public void TheNewProjectsSeveralDotCodesAreSetInTheirDialog()
        {
            WithProject( 1, ( main, root ) =>
            {
                License lic = Program.G_appSetting.UserLicense; // a licence for several dot codes
                lic.MultiTurnRight = "1111111111111111";
                lic.MultiTable = "0000000000000000";
                lic.MultipleDotcode = true;
                using ( NewPrjForm prj = new NewPrjForm() ) // as File > New opens it, with a new project
                {
                    prj.EventOn();
                    prj.SetDataFromProject( new ProjectManager { ProductNo = Program.G_appSetting.DefaultProduct() }, true );
                    prj.Show();
                    WhenShown<MultipleDotForm>( dlg =>
                    {
                        Find<CheckBox>( dlg, "cBoxMulti" ).Checked = true;
                        Call( dlg, "picBoxMulti2_Click", null, EventArgs.Empty ); // the second cell: ink B, three quarter turns
                        Find<RadioButton>( dlg, "rBtnMultiB" ).Checked = true;
                        Find<RadioButton>( dlg, "rBtnMulti3" ).Checked = true;
                        Press( dlg, "btnOkMulti" );
                    } );
                    // This button opens MultipleDotForm, whose actions were set up just before.
                    Press( prj, "BtnNewPrjMulti" );
                    // Against the licence values set above, only the second character of each
                    // string changes: ink goes from 0 to 1 for ink B, and turns go from 1 to 3 for
                    // three quarter turns.
                    Assert.True( Find<CheckBox>( prj, "CboxPrjMulti" ).Checked );
                    Assert.Equal( "0100000000000000", Find<TextBox>( prj, "TxtPrjMulti1" ).Text ); // ink per cell
                    Assert.Equal( "1311111111111111", Find<TextBox>( prj, "TxtPrjMulti2" ).Text ); // turns per cell
                }
            } );
        }
    }
}
