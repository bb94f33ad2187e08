using System;
using System.Windows.Forms;
using ImageMagick;
using TalmeRia;

namespace PeltaTec
{
    /// <summary>
    /// "About Magick.NET" box of the TIFF generation dialog: the name and version of the
    /// Magick.NET library in use. MagickNET.Version is read from the managed assembly, so the
    /// box does not load the native ImageMagick library.
    /// </summary>
    public partial class MagickNetHelpForm : SuToolExForm
    {
        const string TITLE = "";

        public MagickNetHelpForm()
        {
            InitializeComponent();
            Init( TITLE );
            LblVersion.Text = MagickNET.Version;
        }

        private void MagickNetHelpForm_Load( object sender, EventArgs e )
        {
            ChangeCulture( "BTN_ABOUT_PDFDLL" );
        }
    }
}
