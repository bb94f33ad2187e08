/*
 * Opens the move, scale and mask-parameter dialogs without an owner and fills them as a user
 * would: focus is set on a box before its text is typed, and moves to OK before the click. Each
 * dialog's properties are then compared with what was typed.
 */
using System.Linq;
using System.Windows.Forms;
using TalmeRia;
using Xunit;

namespace PeltaTec.Tests
{
    /// <summary>
    /// The artboard's dialogs, used as a user does: typed into (a number box takes its value when
    /// focus leaves it) and closed with OK. Needs a display (xvfb-run).
    /// </summary>
    public class ToolDialogTests
    {
        private static void Type( Form dlg, string name, string text )
        {
            // Searches only the dialog's direct controls.
            Control box = dlg.Controls.Find( name, false ).Single();
            box.Focus();
            box.Text = text;
        }

        // Focus moves to OK first, as a click does.
        private static DialogResult PressOk( Form dlg )
        {
            Button ok = (Button)dlg.Controls.Find( "BtnOk", false ).Single();
            // Focusing OK takes focus off the last number box, so that box takes its value before
            // the click is handled.
            ok.Focus();
            ok.PerformClick();
            return dlg.DialogResult;
        }

        [Fact]
        public void MoveToolReturnsTheOffsetsEntered()
        {
            using ( _MoveTool dlg = new _MoveTool( 1 ) )
            {
                dlg.Show();
                Type( dlg, "NbOffX", "12.5" );
                Type( dlg, "NbOffY", "-3.25" );
                Assert.Equal( DialogResult.OK, PressOk( dlg ) );
                Assert.Equal( 12.5f, dlg.OffX );
                Assert.Equal( -3.25f, dlg.OffY );
            }
        }

        [Fact]
        public void ScaleToolTurnsPercentIntoFactors()
        {
            using ( _ScaleTool dlg = new _ScaleTool() )
            {
                dlg.Show();
                Type( dlg, "NbScaleW", "150" );
                Type( dlg, "NbScaleH", "50" );
                Assert.Equal( DialogResult.OK, PressOk( dlg ) );
                // 150% and 50% become factors of 1.5 and 0.5.
                Assert.Equal( new System.Drawing.SizeF( 1.5f, 0.5f ), dlg.ScaleValue );
            }
        }

        // Code type 1 needs a licence range, which a fresh AppSetting has not; type 0 needs none.
        private static _MaskParam ShowMaskParam()
        {
            AppSetting setting = new AppSetting();
            // The keys are added "1" then "0", so in the combo, index 0 is Active and index 1 is
            // None.
            setting.CodeTypeCol.Add( "1", new CodeType { Name = "Active", Value = CodeType.ACTIVE_CODE } );
            setting.CodeTypeCol.Add( "0", new CodeType { Name = "None", Value = CodeType.NONE } );
            Program.G_appSetting = setting;
            ExCollection ids = new ExCollection();
            ids.Add( "5" );
            // The mask ID list holds 5, and the test enters 7.
            _MaskParam dlg = new _MaskParam { Product = 1, MaskIDCol = ids };
            dlg.SetData( 3, 10, "Mask_3", 1 );
            dlg.Show();
            return dlg;
        }

        [Fact]
        public void MaskParamReturnsWhatWasEntered()
        {
            using ( _MaskParam dlg = ShowMaskParam() )
            {
                Type( dlg, "NbMaskID", "7" );
                Type( dlg, "TxtMaskName", "Door" );
                ( (ComboBox)dlg.Controls.Find( "CmbCodeType", false ).Single() ).SelectedIndex = 1;
                Type( dlg, "NbDotcode", "123" );
                Assert.Equal( DialogResult.OK, PressOk( dlg ) );
                Assert.Equal( 7, dlg.MaskID );
                Assert.Equal( "Door", dlg.MaskName );
                Assert.Equal( 0, dlg.CodeTypeValue );
                Assert.Equal( 123L, dlg.Dotcode );
            }
        }
    }
}
