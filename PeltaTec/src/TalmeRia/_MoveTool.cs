using System;
using System.Windows.Forms;

namespace TalmeRia
{
    /// <summary>
    /// Move dialog of the artboard: a horizontal and a vertical offset in the masking unit
    /// (0 pixels, 1 mm). A positive vertical offset means up, so the caller negates OffY.
    /// </summary>
    public partial class _MoveTool : SuToolExForm
    {
        const string TITLE = "";

        private float m_offX;
        private float m_offY;

        public float OffX
        {
            get { return m_offX; }
        }
        public float OffY
        {
            get { return m_offY; }
        }

        /// <summary>
        /// Pixels are whole numbers; millimetres take a decimal point and show two decimals, as
        /// the transform panel does.
        /// </summary>
        public _MoveTool( int maskingUnit )
        {
            InitializeComponent();
            Init( TITLE );
            char[] permitChar = ( maskingUnit == 0 ) ?
                new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '-' } :
                new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '-', '.' };
            string format = ( maskingUnit == 0 ) ? "{0}" : "{0:0.00}";
            NbOffX.PermitChar = permitChar;
            NbOffY.PermitChar = permitChar;
            NbOffX.Format = format;
            NbOffY.Format = format;
            NbOffX.SetValue( 0 );
            NbOffY.SetValue( 0 );
            LblUnitX.Text = LblUnitY.Text = ( maskingUnit == 0 ) ? "pix" : "mm";
        }

        private void _MoveTool_Load( object sender, EventArgs e )
        {
            ChangeCulture( "TITLE_MOVE" );
        }

        private void BtnOk_Click( object sender, EventArgs e )
        {
            m_offX = (float)NbOffX.Value;
            m_offY = (float)NbOffY.Value;
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
