using System;
using System.Windows.Forms;
using ImageMagick;
using TalmeRia;

namespace PeltaTec
{
    /// <summary>
    /// "About Magick.NET" box of the TIFF generation dialog: the name and version of the
    /// Magick.NET library in use and of the ImageMagick it wraps.
    /// </summary>
    public partial class MagickNetHelpForm : SuToolExForm
    {
        const string TITLE = "";

        public MagickNetHelpForm()
        {
            InitializeComponent();
            Init( TITLE );
            LblVersion.Text = MagickNET.Version + Environment.NewLine + MagickNET.ImageMagickVersion;
        }

        private void MagickNetHelpForm_Load( object sender, EventArgs e )
        {
            ChangeCulture( "BTN_ABOUT_PDFDLL" );
        }
    }
}
