using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

namespace PeltaTec.Tests
{
    /// <summary>
    /// Magick.NET's native library after System.Drawing in one Mono process, as in the program:
    /// the test host must run with LD_PRELOAD set to libMagickLoad.so (see PeltaTec/MagickLoad.c),
    /// with Ghostscript and a display (xvfb-run).
    /// </summary>
    public class ImportPdfTests
    {
        [Fact]
        public void ImportPdfFormListsAndPreviewsThePages()
        {
            string dir = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            Directory.CreateDirectory( dir );
            string pdf = Path.Combine( dir, "two.pdf" );
            using ( ImportPdfForm dlg = new ImportPdfForm( pdf, dir, 0, true ) )
            {
                using ( MagickImageCollection pages = new MagickImageCollection() )
                {
                    pages.Add( new MagickImage( MagickColors.White, 60, 80 ) );
                    pages.Add( new MagickImage( MagickColors.Red, 60, 80 ) );
                    pages.Write( pdf );
                }
                dlg.Show();
                Assert.Equal( 2, ( (ListView)dlg.Controls.Find( "lView_ImportPdf", true ).Single() ).Items.Count );
                Assert.NotNull( ( (PictureBox)dlg.Controls.Find( "picBox_ImportPdf", true ).Single() ).Image );
            }
        }

        [Fact]
        public void APageNumberTypedAfterAFailedLoadLeavesThePreviewEmpty()
        {
            string dir = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            Directory.CreateDirectory( dir );
            string pdf = Path.Combine( dir, "broken.pdf" );
            File.WriteAllText( pdf, "no pdf" );
            using ( ImportPdfForm dlg = new ImportPdfForm( pdf, dir, 0, true ) )
            {
                dlg.Show();
                Assert.False( ProgramHarness.Find<Button>( dlg, "btn_ImportPdf_Ok" ).Enabled );
                MaskedTextBox box = ProgramHarness.Find<MaskedTextBox>( dlg, "mTxtBox_ImportPdf" );
                box.Text = "2"; // and leaves the box
                ProgramHarness.Call( dlg, "mTxtBox_ImportPdf_TypeValidationCompleted", box, new TypeValidationEventArgs( typeof( int ), true, 2, "" ) );
                box.Text = "1"; // then Enter
                ProgramHarness.Call( dlg, "mTxtBox_ImportPdf_KeyDown", box, new KeyEventArgs( Keys.Enter ) );
                Assert.Null( ProgramHarness.Find<PictureBox>( dlg, "picBox_ImportPdf" ).Image );
            }
        }
    }
}
