using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalmeRia;
using PeltaTec.Properties;

namespace PeltaTec
{
    /// <summary>
    /// Tools > Contents out. Writes the project's contents for its product: the G-Talk list
    /// (format 1) or the G-Talk3 list (format 2) with the sound files, or for the paper touch
    /// panel the link list with the linked files, and with format 2 the player files too.
    /// </summary>
    public partial class ContentsOutForm : SuToolExForm
    {
        // Files the paper touch panel player is made of: resource name, extension.
        private static readonly string[,] PTP_FILES = {
            { "TouchPanel2", "exe" }, { "TouchPanelGmap", "exe" }, { "TouchPanelMusic", "exe" },
            { "ESPenTouchPanel", "dll" }, { "ESCamLib", "dll" }, { "DotEngineDLL", "dll" },
            { "TouchPanelConfig", "ini" } };

        private ProjectManager m_prjMan;
        private Product m_product;

        /// <summary>
        /// The book code as entered: relative or true, as AppSetting.IsRelativeDotcode says.
        /// </summary>
        public long Bookcode
        {
            get { return (long)NboxBookcode.Value; }
        }

        public ContentsOutForm() :
            base()
        {
            InitializeComponent();

            m_common = new Common();

            char[] charPermit = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            NboxBookcode.PermitChar = charPermit;
            NboxBookcode.Format = "{0}";
        }

        /// <summary>
        /// Fills the dialog from prj. False when its product is unknown, allows no output
        /// format, or the project has no mask.
        /// </summary>
        public bool Setting( ProjectManager prj )
        {
            m_prjMan = prj;
            m_product = Program.G_appSetting.GetProduct( prj.ProductNo );
            if( m_product == null || ( !m_product.ContentsOut.Format1 && !m_product.ContentsOut.Format2 ) )
            {
                return false;
            }
            int maskNum = 0;
            for( int i = 0; i < prj.GetPageNum(); i++ )
            {
                PageManager pm = prj.GetPageMan( i );
                if( pm != null )
                {
                    maskNum += pm.MaskCount();
                }
            }
            if( maskNum <= 0 )
            {
                return false;
            }

            TxtOutProduct.Text = m_product.Name;
            TxtOutPath.Text = Program.G_appSetting.PrjOutPath;
            // Shown as NewPrjForm shows it; the caller converts it back.
            if( Program.G_appSetting.IsRelativeDotcode )
            {
                NboxBookcode.SetValue( prj.BookCode );
            }
            else
            {
                NboxBookcode.SetValue( Program.G_appSetting.UserLicense.GetTruthDotCode( 1, prj.BookCode ) );
            }

            bool ptp = ( prj.ProductNo == AppSetting.PRODUCT_PAPERTOUCHPANEL );
            RbFormat1.Tag = ( ptp ? "RB_OUTCONTENTSFORMAT1_PTP" : "RB_OUTCONTENTSFORMAT1" );
            RbFormat2.Tag = ( ptp ? "RB_OUTCONTENTSFORMAT2_PTP" : "RB_OUTCONTENTSFORMAT2" );

            // The product's [CONTENTSOUT] flags say which choices it has.
            ContentsOut co = m_product.ContentsOut;
            RbFormat1.Enabled = co.Format1;
            RbFormat2.Enabled = co.Format2;
            RbFormat1.Checked = co.Format1;
            RbFormat2.Checked = !co.Format1;
            RbMedium1.Enabled = co.Medium1;
            RbMedium2.Enabled = co.Medium2;
            RbMedium1.Checked = co.Medium1;
            RbMedium2.Checked = !co.Medium1 && co.Medium2;

            CmbDpi.Items.Clear();
            for( int i = 0; i < Program.G_appSetting.TiffDpiCol.Count; i++ )
            {
                TiffDpi td = (TiffDpi)Program.G_appSetting.TiffDpiCol[i];
                string strLang = Program.G_appSetting.GetResourceStr( td.Caption );
                CmbDpi.Items.Add( strLang == null ? td.Caption : strLang );
                if( td.Default == 1 || i == 0 )
                {
                    CmbDpi.SelectedIndex = i;
                }
            }
            CmbDpi.Enabled = co.Dpi;
            return true;
        }

        private void ContentsOutForm_Load( object sender, EventArgs e )
        {
            ChangeCulture( "TITLE_CONTENTSOUT" );
        }

        private void BtnOutSele_Click( object sender, EventArgs e )
        {
            FolderBrowserDialog fdlg = new FolderBrowserDialog();
            fdlg.Description = Resources.MSG_SELECTFOLDER;
            fdlg.SelectedPath = TxtOutPath.Text;
            fdlg.ShowNewFolderButton = true;
            if( fdlg.ShowDialog( this ) == DialogResult.OK )
            {
                TxtOutPath.Text = fdlg.SelectedPath;
            }
        }

        private void BtnOut_Click( object sender, EventArgs e )
        {
            string folder = TxtOutPath.Text;
            if( folder.Length <= 0 )
            {
                Program.G_appSetting.Msg_Infomation( Text, Resources.MSG_SELECTFOLDER );
                return;
            }
            m_common.ExitsFolderFromFolder( folder, true );

            // The G-Talk3 names are made from the project's book code, kept relative.
            long oldCode = m_prjMan.BookCode;
            m_prjMan.BookCode = ( Program.G_appSetting.IsRelativeDotcode ? Bookcode : Program.G_appSetting.UserLicense.GetRelativeDotCode( 1, Bookcode ) );

            Program.G_appSetting.ErrStrings.Clear();
            bool listOk;
            bool copyOk = false;
            if( m_prjMan.ProductNo == AppSetting.PRODUCT_PAPERTOUCHPANEL )
            {
                int dpi = ( CmbDpi.SelectedIndex < 0 ? 0 : ( (TiffDpi)Program.G_appSetting.TiffDpiCol[CmbDpi.SelectedIndex] ).Value );
                listOk = m_prjMan.PtpOutput( folder + "\\" + m_prjMan.Name + ".txt", dpi, PbOut, LblProgress );
                if( listOk )
                {
                    copyOk = m_prjMan.PtpContentsCopy( folder, PbOut, LblProgress );
                }
                for( int i = 0; copyOk && RbFormat2.Checked && i < PTP_FILES.GetLength( 0 ); i++ )
                {
                    if( !Program.G_appSetting.GetResourceFile( PTP_FILES[i, 0], PTP_FILES[i, 1], folder ) )
                    {
                        Program.G_appSetting.Msg_Error( Text, Resources.ERR_NOTCOPY + ":" + PTP_FILES[i, 0] );
                        copyOk = false;
                    }
                }
            }
            else
            {
                ExCollection contentsCol = null;
                string listFile = folder + "\\" + m_prjMan.Name + ".csv";
                if( RbFormat1.Checked )
                {
                    listOk = m_prjMan.GTalkOutput( ref contentsCol, listFile, PbOut, LblProgress );
                }
                else
                {
                    listOk = m_prjMan.GTalk3Output( ref contentsCol, listFile, PbOut, LblProgress );
                }
                if( listOk )
                {
                    // WAV sources become MP3 (medium 1) or WMA (medium 2) where the product has them.
                    List<bool> convert = new List<bool>();
                    convert.Add( RbMedium1.Enabled && RbMedium1.Checked );
                    convert.Add( RbMedium2.Enabled && RbMedium2.Checked );
                    copyOk = m_prjMan.GTalkContentsCopy( contentsCol, folder, convert, PbOut, LblProgress );
                }
            }

            // The list methods leave their reasons in ErrStrings; the copy methods show their own.
            string errMsg = Program.G_appSetting.Error_ContentsOutMsg();
            if( !listOk )
            {
                Program.G_appSetting.Msg_Error( Text, Resources.MSG_OUTPUT_FAILED + errMsg );
            }
            if( !copyOk )
            {
                m_prjMan.BookCode = oldCode;
                return;
            }
            if( errMsg.Length > 0 )
            {
                Program.G_appSetting.Msg_Warning( Text, errMsg );
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
