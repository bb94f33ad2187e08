using System.Windows.Forms;
using PeltaTec.Properties;

namespace PeltaTec
{
    /// <summary>
    /// Borderless window shown while the main window starts, with the program's icon, title and
    /// version and a line of progress text.
    /// </summary>
    public partial class SplashForm : Form
    {
        public string ProgressMsg
        {
            set { LblProgress.Text = value; }
        }

        public SplashForm()
        {
            InitializeComponent();
            PictureLogo.Image = Resources._00_appIcon;
            LblTitle.Text = Resources.TITLE_MAIN + " " + Program.G_appSetting.VerStr;
        }
    }
}
