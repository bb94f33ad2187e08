using System.Drawing;
using System.Windows.Forms;
using TalmeRia;
using Xunit;

namespace PeltaTec.Tests
{
    /// <summary>Tools > Setting. Needs a display (xvfb-run).</summary>
    public class SettingFormTests
    {
        [Fact]
        public void SettingsChangedInTheFormAreWhatTheNextStartReads()
        {
            ProgramHarness.StartSettings();
            using ( SettingForm dlg = new SettingForm() )
            {
                dlg.Show();
                ProgramHarness.Find<ComboBox>( dlg, "CmbLanguage" ).SelectedIndex = 1;
                ProgramHarness.Find<CheckBox>( dlg, "ChkAutoIncrement" ).Checked = false;
                ProgramHarness.Find<CheckBox>( dlg, "ChkAutoAssign" ).Checked = false;
                ProgramHarness.Find<CheckBox>( dlg, "ChkCopyInherit" ).Checked = false;
                ProgramHarness.Find<CheckBox>( dlg, "ChkExistDotcode" ).Checked = true;
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjLocationDef" ).Text = "prj";
                ProgramHarness.Find<TextBox>( dlg, "TxtPrjOutPath" ).Text = "out";
                ProgramHarness.Find<TextBox>( dlg, "TxtTiffNameFormat" ).Text = "Pg#2_A";
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxStartMaskID" ).SetValue( 7 );
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxStartDotcode" ).SetValue( 1234 );
                ProgramHarness.Find<RadioButton>( dlg, "RbAbsolute" ).Checked = true;
                ProgramHarness.Find<Panel>( dlg, "PnlBackDotColor" ).BackColor = Color.FromArgb( 0x12, 0x34, 0x56 );
                ProgramHarness.Find<SuNumberBox>( dlg, "NboxBackDotAlpha" ).SetValue( 200 );
                Assert.Equal( DialogResult.OK, ProgramHarness.Press( dlg, "BtnSettingOk" ) );

                // What MainForm does after OK, then what the next start does.
                Assert.True( Program.G_appSetting.SaveData() );
                AppSetting next = new AppSetting();
                Assert.True( next.ReadIni() );
                Assert.Equal( 1, next.Language );
                Assert.False( next.AutoIncrement );
                Assert.False( next.AutoAssign );
                Assert.False( next.CopyMaskInheritCode );
                Assert.True( next.CheckExistDotcode );
                Assert.Equal( "prj", next.PrjLocationDef );
                Assert.Equal( "out", next.PrjOutPath );
                Assert.Equal( "Pg#2_A", next.TiffNameFormat );
                Assert.Equal( 7, next.StartMaskID );
                Assert.Equal( 1234L, next.StartDotcode );
                Assert.False( next.IsRelativeDotcode );
                Assert.Equal( Color.FromArgb( 85, 0x12, 0x34, 0x56 ), next.BackDotColor );
                Assert.Equal( 200, next.BackDotAlpha );
            }
        }
    }
}
