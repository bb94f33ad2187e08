/*
 * Shows two percent boxes that start at 100 and, on OK, turns them into a SizeF of factors that
 * the caller reads through ScaleValue once the dialog returns DialogResult.OK. Cancel never writes
 * m_scaleValue, so ScaleValue then keeps its default SizeF.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalmeRia
{
    /// <summary>
    /// Scale dialog of the artboard: width and height are entered in percent and returned as
    /// factors, so 150 % and 50 % give ScaleValue 1.5 x 0.5.
    /// </summary>
    public partial class _ScaleTool : SuToolExForm
    {
        const string TITLE = "";

        private SizeF m_scaleValue;

        public SizeF ScaleValue
        {
            get { return m_scaleValue; }
        }

        public _ScaleTool()
        {
            InitializeComponent();
            Init( TITLE );
            // No minus sign can be typed, and the designer also sets MinValue to 1 on both boxes.
            char[] permitChar = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.' };
            NbScaleW.PermitChar = permitChar;
            NbScaleH.PermitChar = permitChar;
            NbScaleW.Format = "{0}";
            NbScaleH.Format = "{0}";
            NbScaleW.SetValue( 100 );
            NbScaleH.SetValue( 100 );
        }

        private void _ScaleTool_Load( object sender, EventArgs e )
        {
            ChangeCulture( "TITLE_SCALE" );
        }

        private void BtnOk_Click( object sender, EventArgs e )
        {
            // Dividing by 100.0 turns percent into a factor: 150 and 50 give 1.5 and 0.5.
            m_scaleValue = new SizeF( (float)( NbScaleW.Value / 100.0 ), (float)( NbScaleH.Value / 100.0 ) );
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
