/*
 * Runs the main window's menu commands as a user would, then checks the files written, the
 * settings saved and the state of each panel. Each modal dialog is answered by a callback
 * registered with WhenShown before the menu item is clicked. xUnit builds a new instance of the
 * class for each test, so every test starts its own main window and disposes it afterwards.
 * Private members are reached by name through the harness's Field helper. Tests that create
 * projects work under a random temporary folder, which is deleted in a finally block even when an
 * assertion fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalmeRia;
using TalmeRia.Docking;
using Xunit;
using static PeltaTec.Tests.ProgramHarness;

namespace PeltaTec.Tests
{
    /// <summary>
    /// Tools > Contents out, Tools > Setting, the Window menu's panels and Help > License, each from
    /// the main window's menu as a user clicks it. Needs a display (xvfb-run).
    /// </summary>
    public class ToolsJobTests : IDisposable
    {
        /// <summary>
        /// Started in the field initializer, so each test gets a fresh window; Dispose closes it.
        /// </summary>
        private MainForm m_form = ProgramHarness.StartMainWindow();

        public void Dispose()
        {
            m_form.Dispose();
        }

        /// <summary>
        /// Reads a private field of the main window by name; Menu's cast throws
        /// InvalidCastException if that field is not a menu item.
        /// </summary>
        private object Field( string name )
        {
            return ProgramHarness.Field<object>( m_form, name );
        }

        private ToolStripMenuItem Menu( string name )
        {
            return ( ToolStripMenuItem )Field( name );
        }

        // File > New of project "book" under root for the product; m_offered is what the dialog offers.
        private string[] m_offered;

        /// <summary>
        /// The handler must be registered before the click, because PerformClick opens the modal
        /// dialog and only returns once it closes. The handler records the offered product names
        /// and picks the item whose ID equals product; Single throws if none or several match. It
        /// then fills in the name and location and presses OK, so the project lands in root/book.
        /// </summary>
        private void NewProject( string root, int product = 1 )
        {
            WhenShown<NewPrjForm>( dlg =>
            {
                ComboBox products = ProgramHarness.Find<ComboBox>( dlg, "CmbProducts" );
                // Display texts in list order, which the Contents Out test compares against the
                // three expected product names.
                m_offered = products.Items.Cast<SuCombBoxItem>().Select( i => i.ToString() ).ToArray();
                products.SelectedItem = products.Items.Cast<SuCombBoxItem>().Single( i => i.ID == product );
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjName" ).Text = "book";
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjLocation" ).Text = root;
                ProgramHarness.Press( dlg, "BtnNewPrjOk" );
            } );
            Menu( "MenuNewProject" ).PerformClick();
        }

        // The project's page has the background code 500 and a 10 mm square mask with code 130, linked to the
        // sound s.mp3 (copied, not converted: conversion runs lame.exe beside the program, which the test host
        // is not) and, as the Contents Link panel does, to movie.mp4. Each product's list and a file it writes.
        [Theory]
        [InlineData( 1, "book.csv", "1,130,s.mp3", "D231300000001/DS002.mp3" )] // G-Talk: format 1
        [InlineData( 3, "book.csv", "1,130,s.mp3", "B5A5A00000007/M00/D001/DS002.mp3" )] // G-Talk3: format 2, named by the book code
        [InlineData( 4, "book.txt", "Active Code=500|Point=4|Region Info=(0,0)(236,0)(236,236)(0,236)", "TouchPanel2.exe" )] // touch panel: link list, player
        public void ContentsOutWritesTheProductsListAndFiles( int product, string list, string lines, string file )
        {
            // A random folder name keeps runs from sharing files; the finally block removes it
            // whatever the outcome.
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            try
            {
                ProductLicense();
                NewProject( root, product );
                Assert.Equal( new[] { "G-Talk", "G-Talk3", "Paper Touch Panel" }, m_offered );
                ProjectManager prj = ( ProjectManager )Field( "projectMan" );
                using( ContentsOutForm empty = new ContentsOutForm() ) Assert.False( empty.Setting( prj ) ); // no mask: nothing to put out
                // The sound must already sit in the project's sound folder under root/book, the
                // name NewProject typed, before AddData links it below.
                File.WriteAllText( Path.Combine( root, "book", prj.PrjSoundDir, "s.mp3" ), "ID3" );
                prj.GetPageMan( 0 ).BackCodeType = 1;
                prj.GetPageMan( 0 ).BackDotcode = 500;
                PolygonMask mask = new PolygonMask { PtpExecFile = "movie.mp4" };
                // The four corners of the square, given in order from the origin.
                mask.SetRealPoints( new[] { new Point( 0, 0 ), new Point( 10, 0 ), new Point( 10, 10 ), new Point( 0, 10 ) } );
                prj.GetPageMan( 0 ).MaskAdd( mask, 130, 1 );
                // Carries the same project name, root and sound folder as the project created
                // above, so the link resolves to the file written earlier.
                DotCodeData dd = new DotCodeData( 1, 130 ) { PrjName = "book", PrjPath = root, PrjSoundDir = prj.PrjSoundDir };
                // Both calls return a bool, so a failed link shows up here rather than later as a
                // missing output file.
                Assert.True( dd.AddData( 1, "s.mp3" ) );
                Assert.True( prj.DotcodeMan.DotcodeAdd( dd ) );

                string outDir = Path.Combine( root, "out" );
                // Besides the format choice, the handler sets the output folder and book code 7
                // and presses Out. The BookCode assertion afterwards shows that the dialog writes
                // the code back to the project.
                WhenShown<ContentsOutForm>( dlg =>
                {
                    RadioButton format2 = ProgramHarness.Find<RadioButton>( dlg, "RbFormat2" );
                    format2.Checked = format2.Enabled; // where the product has it: G-Talk3's list, the touch panel's player files
                    ProgramHarness.Find<TextBox>( dlg, "TxtOutPath" ).Text = outDir;
                    ProgramHarness.Find<SuNumberBox>( dlg, "NboxBookcode" ).SetValue( 7 );
                    ProgramHarness.Press( dlg, "BtnOut" );
                } );
                Menu( "MenuContentsOut" ).PerformClick();

                // The list is read line by line and joined with "|", so the touch panel's
                // three-line list compares against one InlineData string.
                Assert.Equal( lines, string.Join( "|", File.ReadAllLines( Path.Combine( outDir, list ) ) ) );
                // The file name is passed as the message, so a failure names the file that was not
                // written.
                Assert.True( File.Exists( Path.Combine( outDir, file ) ), file );
                Assert.Equal( 7L, prj.BookCode );
            }
            finally
            {
                if( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }

        [Fact]
        public void SettingsAreUsedAtOnceAndAfterTheNextStart()
        {
            // Every control in the settings dialog is set before OK is pressed. The assertions
            // then check both the live window and what a new AppSetting reads back from the ini
            // file.
            WhenShown<SettingForm>( dlg =>
            {
                ProgramHarness.Find<ComboBox>( dlg, "CmbLanguage" ).SelectedIndex = 1;
                ProgramHarness.Find<ComboBox>( dlg, "CmbMaskingUnit" ).SelectedIndex = 1;
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxStartMaskID" ).SetValue( 7 );
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxStartDotcode" ).SetValue( 140 );
                ProgramHarness.Find<CheckBox>( dlg, "ChkAutoIncrement" ).Checked = false;
                ProgramHarness.Find<CheckBox>( dlg, "ChkAutoAssign" ).Checked = false;
                ProgramHarness.Find<CheckBox>( dlg, "ChkCopyInherit" ).Checked = false;
                ProgramHarness.Find<CheckBox>( dlg, "ChkExistDotcode" ).Checked = true;
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjLocationDef" ).Text = "prj";
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjOutPath" ).Text = "out";
                ProgramHarness.Find<TextBox>( dlg, "TxtTiffNameFormat" ).Text = "Pg#2_A";
                ProgramHarness.Find<RadioButton>( dlg, "RbAbsolute" ).Checked = true;
                ProgramHarness.Find<Panel>( dlg, "PnlBackDotColor" ).BackColor = Color.FromArgb( 0x12, 0x34, 0x56 );
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxBackDotAlpha" ).SetValue( 200 );
                ProgramHarness.Press( dlg, "BtnSettingOk" );
            } );
            Menu( "MenuSetting" ).PerformClick();

            // Language index 1 turns into the ja-JP UI culture, and masking unit index 1 relabels
            // the unit "mm", both without a restart.
            Assert.Equal( "ja-JP", Thread.CurrentThread.CurrentUICulture.Name );
            Assert.Equal( "mm", ( ( Label )Field( "LblUnitX" ) ).Text );
            // A new AppSetting reads the saved ini file the way the next start would; ReadIni
            // returns true when the read succeeds.
            AppSetting next = new AppSetting();
            Assert.True( next.ReadIni() );
            Assert.Equal( 1, next.Language );
            Assert.Equal( 7, next.NextMaskID );
            Assert.Equal( 140L, next.NextDotcode );
            Assert.False( next.AutoIncrement || next.AutoAssign || next.CopyMaskInheritCode );
            Assert.True( next.CheckExistDotcode );
            Assert.Equal( new[] { "prj", "out", "Pg#2_A" }, new[] { next.PrjLocationDef, next.PrjOutPath, next.TiffNameFormat } );
            Assert.False( next.IsRelativeDotcode );
            Assert.Equal( Color.FromArgb( 85, 0x12, 0x34, 0x56 ), next.BackDotColor );
            Assert.Equal( 200, next.BackDotAlpha );
            // Puts the test thread back to en-US so that the English texts other tests assert on
            // are not shown in Japanese.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo( "en-US" );
        }

        [Fact]
        public void EachPanelIsShownFloatedDockedAgainAndHiddenFromTheWindowMenu()
        {
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            try
            {
                ProductLicense();
                NewProject( root );
                // OnMouseUp is protected on ToolStripItem, so it is fetched by reflection.
                // Invoking it with a left-button MouseEventArgs toggles the panel the way a mouse
                // click on the menu item does.
                MethodInfo mouseUp = typeof( ToolStripItem ).GetMethod( "OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance );
                // Only Window items tagged with a FloatBox and currently Available are counted;
                // five of them remain for the default product 1.
                ToolStripMenuItem[] items = Menu( "MenuWindow" ).DropDownItems.OfType<ToolStripMenuItem>().Where( i => i.Tag is FloatBox && i.Available ).ToArray();
                Assert.Equal( 5, items.Length ); // Contents link is the paper touch panel's only
                foreach( ToolStripMenuItem item in items )
                {
                    FloatBox box = ( FloatBox )item.Tag;
                    Control panel = box.DockState.Container, handle = box.DockState.Handle;
                    // The first click shows the panel and checks its item.
                    mouseUp.Invoke( item, new object[] { new MouseEventArgs( MouseButtons.Left, 1, 1, 1, 0 ) } );
                    Assert.True( panel.Visible && item.Checked, box.Text );

                    // Dragging the caption to the screen point 2000,2000, away from the window,
                    // floats the panel inside its FloatBox. Dragging it to client point 300,300,
                    // converted to screen coordinates, docks it back into the main form and shows
                    // its splitter.
                    DragCaption( handle, new System.Drawing.Point( 2000, 2000 ) );
                    Assert.Same( box, panel.Parent );
                    DragCaption( handle, m_form.PointToScreen( new System.Drawing.Point( 300, 300 ) ) );
                    Assert.Same( m_form, panel.Parent );
                    Assert.True( panel.Visible && box.DockState.Splitter.Visible, box.Text );

                    // The second click hides the panel and clears the check, so each panel is left
                    // hidden before the next one is tried.
                    mouseUp.Invoke( item, new object[] { new MouseEventArgs( MouseButtons.Left, 1, 1, 1, 0 ) } );
                    Assert.False( panel.Visible || item.Checked, box.Text );
                }
            }
            finally
            {
                if( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }

        [Fact]
        public void LicenseShowsTheTrialTextAndKeepsTheAutoCheckChoice()
        {
            // The text is captured inside the handler because the dialog has closed by the time
            // PerformClick returns.
            string text = null;
            WhenShown<LicenseForm>( dlg =>
            {
                text = ProgramHarness.Find<TextBox>( dlg, "TxtMessage" ).Text;
                ProgramHarness.Find<CheckBox>( dlg, "ChkAuto" ).Checked = false;
                ProgramHarness.Press( dlg, "BtnOk" );
            } );
            Menu( "MenuLicense" ).PerformClick();

            Assert.StartsWith( "Trial version: no licence file is selected.", text );
            // Reading the global setting shows that pressing OK stored the cleared check box.
            Assert.False( Program.G_appSetting.UserLicense.AutoCheck );
        }
    }
}
