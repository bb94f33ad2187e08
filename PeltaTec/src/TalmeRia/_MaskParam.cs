using System;
using System.Windows.Forms;
using PeltaTec;

namespace TalmeRia
{
    /// <summary>
    /// Mask parameter dialog shown for a new mask when automatic assignment is off: mask ID, name,
    /// code type and dot code, checked like the other dot code dialogs before OK is accepted.
    /// </summary>
    public partial class _MaskParam : SuToolExForm
    {
        const string TITLE = "";

        private int m_product;
        private ExCollection m_maskIDCol;
        private int m_maskId;
        private long m_dotcode;
        private string m_maskName;
        private int m_codeType;

        public int Product
        {
            set { m_product = value; }
        }
        /// <summary>
        /// IDs of the masks already on the page, as strings; none of them is accepted.
        /// </summary>
        public ExCollection MaskIDCol
        {
            set { m_maskIDCol = value; }
        }
        public int MaskID
        {
            get { return m_maskId; }
        }
        /// <summary>
        /// Always the relative dot code, as masks store it.
        /// </summary>
        public long Dotcode
        {
            get { return m_dotcode; }
        }
        public string MaskName
        {
            get { return m_maskName; }
        }
        public int CodeTypeValue
        {
            get { return m_codeType; }
        }

        public _MaskParam()
        {
            InitializeComponent();
            Init( TITLE );
            char[] permitChar = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            NbMaskID.PermitChar = permitChar;
            NbMaskID.Format = "{0}";
            NbDotcode.PermitChar = permitChar;
            NbDotcode.Format = "{0}";
        }

        private void _MaskParam_Load( object sender, EventArgs e )
        {
            ChangeCulture( "TITLE_MASKPARAM" );
        }

        /// <summary>
        /// Call once before showing the dialog. The dot code is shown as given (the caller passes
        /// the absolute code when the settings show absolute codes); the combo lists the enabled
        /// code types and selects codeType, or the first item when none matches.
        /// </summary>
        public void SetData( int maskId, long dotcode, string maskName, int codeType )
        {
            NbMaskID.SetValue( maskId );
            NbDotcode.SetValue( dotcode );
            TxtMaskName.Text = maskName;
            int index = 0;
            for ( int i = 0; i < Program.G_appSetting.CodeTypeCol.Count; i++ )
            {
                CodeType type = (CodeType)Program.G_appSetting.CodeTypeCol[i];
                if ( type.Enable )
                {
                    if ( type.Value == codeType )
                    {
                        index = CmbCodeType.Items.Count;
                    }
                    CmbCodeType.Items.Add( new SuCombBoxItem( type.Value, type.Name, type.Default, 0, "" ) );
                }
            }
            if ( CmbCodeType.Items.Count > 0 )
            {
                CmbCodeType.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The dialog stays open when no code type is selected, the mask ID is already used on the
        /// page, or the licence does not cover the dot code for this product.
        /// </summary>
        private void BtnOk_Click( object sender, EventArgs e )
        {
            if ( CmbCodeType.SelectedItem == null )
                return;
            int codeType = (int)( (SuCombBoxItem)CmbCodeType.SelectedItem ).ID;
            int maskId = (int)NbMaskID.Value;
            for ( int i = 0; i < m_maskIDCol.Count; i++ )
            {
                if ( maskId.ToString().Equals( m_maskIDCol[i] ) )
                {
                    Program.G_appSetting.Msg_Error( PeltaTec.Properties.Resources.MSG_ERROR, PeltaTec.Properties.Resources.MSG_REGISTERED_MASKID );
                    return;
                }
            }
            long dotcode = (long)NbDotcode.Value;
            if ( !Program.G_appSetting.IsRelativeDotcode )
            {
                dotcode = Program.G_appSetting.UserLicense.GetRelativeDotCode( codeType, dotcode );
            }
            if ( !Program.G_appSetting.CheckDotcode( codeType, dotcode, m_product ) )
            {
                Program.G_appSetting.Msg_NotLicense( "", "" );
                return;
            }
            m_maskId = maskId;
            m_dotcode = dotcode;
            m_maskName = TxtMaskName.Text;
            m_codeType = codeType;
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
