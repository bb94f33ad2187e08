/*
 * Lets the user edit the shared Program.G_appSetting object through a dialog. The constructor
 * limits the three number boxes to digits. SettingForm_Load copies each setting into its control.
 * BtnSettingOk_Click copies the controls back into the same object and closes the form with
 * DialogResult.OK. The folder and colour handlers change only the controls, so nothing reaches the
 * settings until OK is pressed; closing any other way leaves them untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalmeRia;
using PeltaTec.Properties;

namespace PeltaTec
{
    /// <summary>
    /// Tools > Setting. Shows the settings of Program.G_appSetting and writes them back on OK;
    /// the caller then stores them with AppSetting.SaveData.
    /// </summary>
    public partial class SettingForm : SuToolExForm
    {
        public SettingForm() :
            base()
        {
            InitializeComponent();

            // Only digits are accepted in the number boxes.
            char[] charPermit = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            NboxStartMaskID.PermitChar = charPermit;
            NboxStartDotcode.PermitChar = charPermit;
            NboxBackDotAlpha.PermitChar = charPermit;
            NboxStartMaskID.Format = "{0}";
            NboxStartDotcode.Format = "{0}";
            NboxBackDotAlpha.Format = "{0}";
        }

        private void SettingForm_Load( object sender, EventArgs e )
        {
            ChangeCulture( "TITLE_SETTING" );

            // This is the shared object itself, not a copy; the OK handler later writes its values
            // straight back into it.
            AppSetting app = Program.G_appSetting;

            // Index = AppSetting.Language (0 English, 1 Japanese).
            CmbLanguage.Items.Clear();
            CmbLanguage.Items.Add( Resources.MENU_ENGLISH );
            CmbLanguage.Items.Add( Resources.MENU_JAPANEASE );
            // Any value other than Ja selects English. For example, a stored Language of 2 shows
            // as index 0, and pressing OK then saves 0.
            CmbLanguage.SelectedIndex = ( app.Language == (int)Lang.LangID.Ja ? 1 : 0 );

            ChkAutoIncrement.Checked = app.AutoIncrement;
            ChkAutoAssign.Checked = app.AutoAssign;
            ChkCopyInherit.Checked = app.CopyMaskInheritCode;
            ChkExistDotcode.Checked = app.CheckExistDotcode;
            // Index = AppSetting.MaskingUnit (0 pixel, 1 mm), as MainForm shows it.
            CmbMaskingUnit.SelectedIndex = ( app.MaskingUnit == 1 ? 1 : 0 );

            TxtPrjLocationDef.Text = app.PrjLocationDef;
            TxtPrjOutPath.Text = app.PrjOutPath;
            TxtTiffNameFormat.Text = app.TiffNameFormat;
            TxtTiffLocationDef.Text = app.TiffLocationDef;

            NboxStartMaskID.SetValue( app.StartMaskID );
            NboxStartDotcode.SetValue( app.StartDotcode );
            // Exactly one of the two radio buttons ends up checked, whichever way
            // IsRelativeDotcode is set.
            RbRelative.Checked = app.IsRelativeDotcode;
            RbAbsolute.Checked = !app.IsRelativeDotcode;

            // Only R, G and B are copied, so the panel shows the colour opaque; the alpha is put
            // back when OK is pressed.
            PnlBackDotColor.BackColor = Color.FromArgb( app.BackDotColor.R, app.BackDotColor.G, app.BackDotColor.B );
            NboxBackDotAlpha.SetValue( app.BackDotAlpha );
        }

        private void BtnSettingOk_Click( object sender, EventArgs e )
        {
            AppSetting app = Program.G_appSetting;

            // Load always selects an item, so SelectedIndex is 0 or 1 here and never -1.
            app.Language = CmbLanguage.SelectedIndex;
            app.AutoIncrement = ChkAutoIncrement.Checked;
            app.AutoAssign = ChkAutoAssign.Checked;
            app.CopyMaskInheritCode = ChkCopyInherit.Checked;
            app.CheckExistDotcode = ChkExistDotcode.Checked;
            // Load sets index 0 or 1, so MaskingUnit is saved as 0 or 1, even if it held another
            // value before.
            app.MaskingUnit = CmbMaskingUnit.SelectedIndex;

            app.PrjLocationDef = TxtPrjLocationDef.Text;
            app.PrjOutPath = TxtPrjOutPath.Text;
            app.TiffNameFormat = TxtTiffNameFormat.Text;
            app.TiffLocationDef = TxtTiffLocationDef.Text;

            app.StartMaskID = (int)NboxStartMaskID.Value;
            app.StartDotcode = (long)NboxStartDotcode.Value;
            app.IsRelativeDotcode = RbRelative.Checked;

            // ReadIni gives the colour the fixed alpha 85, so the same is kept here.
            app.BackDotColor = Color.FromArgb( 85, PnlBackDotColor.BackColor );
            app.BackDotAlpha = (int)NboxBackDotAlpha.Value;

            // The caller reads OK as the signal to save the settings; any other way of closing
            // skips every assignment above.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// One handler serves all three folder buttons and picks the box by sender; any sender
        /// other than the two checked falls back to TxtTiffLocationDef.
        /// </summary>
        private void BtnFolder_Click( object sender, EventArgs e )
        {
            // Each "..." button sits right after its text box.
            TextBox box = TxtTiffLocationDef;
            if( sender == BtnPrjLocationDef )
            {
                box = TxtPrjLocationDef;
            }
            else if( sender == BtnPrjOutPath )
            {
                box = TxtPrjOutPath;
            }

            FolderBrowserDialog fdlg = new FolderBrowserDialog();
            fdlg.Description = Resources.MSG_SELECTFOLDER;
            // The dialog opens at the box's current path; if it is cancelled, the box keeps its
            // text.
            fdlg.SelectedPath = box.Text;
            fdlg.ShowNewFolderButton = true;
            if( fdlg.ShowDialog( this ) == DialogResult.OK )
            {
                box.Text = fdlg.SelectedPath;
            }
        }

        private void PnlBackDotColor_Click( object sender, EventArgs e )
        {
            // The dialog opens with the panel's current colour; the choice only recolours the
            // panel until OK copies it to BackDotColor.
            ColorDialog cdlg = new ColorDialog();
            cdlg.Color = PnlBackDotColor.BackColor;
            if( cdlg.ShowDialog( this ) == DialogResult.OK )
            {
                PnlBackDotColor.BackColor = cdlg.Color;
            }
        }
    }
}
