using System;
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
        private MainForm m_form = ProgramHarness.StartMainWindow();

        public void Dispose()
        {
            m_form.Dispose();
        }

        private object Field( string name )
        {
            return ProgramHarness.Field<object>( m_form, name );
        }

        private ToolStripMenuItem Menu( string name )
        {
            return ( ToolStripMenuItem )Field( name );
        }

        private void NewProject( string root )
        {
            WhenShown<NewPrjForm>( dlg =>
            {
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjName" ).Text = "book";
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjLocation" ).Text = root;
                ProgramHarness.Press( dlg, "BtnNewPrjOk" );
            } );
            Menu( "MenuNewProject" ).PerformClick();
        }

        [Fact]
        public void ContentsOutWritesTheListAndTheSoundOfTheProjectsMask()
        {
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            try
            {
                ProductLicense();
                NewProject( root );
                ProjectManager prj = ( ProjectManager )Field( "projectMan" );
                // WAVs are copied as they are: the MP3 conversion runs lame.exe beside the program,
                // and the test host is not there.
                Program.G_appSetting.GetProduct( 1 ).ContentsOut.Medium1 = false;
                File.WriteAllText( Path.Combine( root, "book", prj.PrjSoundDir, "s.wav" ), "RIFF" );
                prj.GetPageMan( 0 ).MaskAdd( new EllipseMask( 10, 10, 5, 5, 1.0 ), 130, 1 );
                DotCodeData dd = new DotCodeData( 1, 130 ) { PrjName = "book", PrjPath = root, PrjSoundDir = prj.PrjSoundDir };
                Assert.True( dd.AddData( 1, "s.wav" ) );
                Assert.True( prj.DotcodeMan.DotcodeAdd( dd ) );

                string outDir = Path.Combine( root, "out" );
                WhenShown<ContentsOutForm>( dlg =>
                {
                    ProgramHarness.Find<TextBox>( dlg, "TxtOutPath" ).Text = outDir;
                    ProgramHarness.Find<SuNumberBox>( dlg, "NboxBookcode" ).SetValue( 7 );
                    ProgramHarness.Press( dlg, "BtnOut" );
                } );
                Menu( "MenuContentsOut" ).PerformClick();

                Assert.Equal( new[] { "1,130,s.wav" }, File.ReadAllLines( Path.Combine( outDir, "book.csv" ) ) );
                Assert.Equal( "RIFF", File.ReadAllText( Directory.GetFiles( outDir, "*.wav", SearchOption.AllDirectories ).Single() ) );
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
            WhenShown<SettingForm>( dlg =>
            {
                ProgramHarness.Find<ComboBox>( dlg, "CmbLanguage" ).SelectedIndex = 1;
                ProgramHarness.Find<ComboBox>( dlg, "CmbMaskingUnit" ).SelectedIndex = 1;
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxStartMaskID" ).SetValue( 7 );
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxStartDotcode" ).SetValue( 140 );
                ProgramHarness.Press( dlg, "BtnSettingOk" );
            } );
            Menu( "MenuSetting" ).PerformClick();

            Assert.Equal( "ja-JP", Thread.CurrentThread.CurrentUICulture.Name );
            Assert.Equal( "mm", ( ( Label )Field( "LblUnitX" ) ).Text );
            AppSetting next = new AppSetting();
            Assert.True( next.ReadIni() );
            Assert.Equal( 1, next.Language );
            Assert.Equal( 7, next.NextMaskID );
            Assert.Equal( 140L, next.NextDotcode );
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
                MethodInfo mouseUp = typeof( ToolStripItem ).GetMethod( "OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance );
                ToolStripMenuItem[] items = Menu( "MenuWindow" ).DropDownItems.OfType<ToolStripMenuItem>().Where( i => i.Tag is FloatBox && i.Available ).ToArray();
                Assert.Equal( 5, items.Length ); // Contents link is the paper touch panel's only
                foreach( ToolStripMenuItem item in items )
                {
                    FloatBox box = ( FloatBox )item.Tag;
                    Control panel = box.DockState.Container, handle = box.DockState.Handle;
                    mouseUp.Invoke( item, new object[] { new MouseEventArgs( MouseButtons.Left, 1, 1, 1, 0 ) } );
                    Assert.True( panel.Visible && item.Checked, box.Text );

                    DragCaption( handle, new System.Drawing.Point( 2000, 2000 ) );
                    Assert.Same( box, panel.Parent );
                    DragCaption( handle, m_form.PointToScreen( new System.Drawing.Point( 300, 300 ) ) );
                    Assert.Same( m_form, panel.Parent );
                    Assert.True( panel.Visible && box.DockState.Splitter.Visible, box.Text );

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
            string text = null;
            WhenShown<LicenseForm>( dlg =>
            {
                text = ProgramHarness.Find<TextBox>( dlg, "TxtMessage" ).Text;
                ProgramHarness.Find<CheckBox>( dlg, "ChkAuto" ).Checked = false;
                ProgramHarness.Press( dlg, "BtnOk" );
            } );
            Menu( "MenuLicense" ).PerformClick();

            Assert.StartsWith( "Trial version: no licence file is selected.", text );
            Assert.False( Program.G_appSetting.UserLicense.AutoCheck );
        }
    }
}
