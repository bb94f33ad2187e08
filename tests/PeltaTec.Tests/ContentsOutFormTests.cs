using System.IO;
using System.Windows.Forms;
using TalmeRia;
using Xunit;

namespace PeltaTec.Tests
{
    /// <summary>Tools > Contents out. Needs a display (xvfb-run).</summary>
    public class ContentsOutFormTests
    {
        // Settings with product 1 as _Product.ini's "1 = 1,G-Talk,1/1/0/0,1,1,wav,," and
        // "[CONTENTSOUT] 1 = 1,0,1,0,0,0,0,wav" give it (list format 1, WAV copied as it is), and
        // a licence for active codes 0-1000; then a project "book" under root with one page whose
        // masks carry codes 130, 131, ..., each linked (mode 1) to its own WAV.
        private static ProjectManager Project( string root, int masks )
        {
            Program.G_appSetting = new AppSetting();
            Product product = new Product { ID = 1, Name = "G-Talk" };
            product.CodeTypeEnable[1] = true;
            product.ContentsOut.Format1 = true;
            product.ContentsOut.Extentions.Add( "wav" );
            Program.G_appSetting.ProductCol.Add( "1", product );
            License lic = Program.G_appSetting.UserLicense;
            lic.FreecodePattern = AppSetting.PATTERNCODE_DEFAULT;
            lic.FreeDotcodeLics.Add( "1", new DotcodeLicense { ID = 1, Min = 0, Max = 1000, TruthMin = 0, TruthMax = 1000 } );

            ProjectManager prj = new ProjectManager();
            prj.Name = "book";
            prj.Path = root;
            prj.ProductNo = 1;
            prj.PageAdd();
            string sound = Path.Combine( root, "book", ProjectManager.PRJ_SOUND_DIR );
            for ( int i = 0; i < masks; i++ )
            {
                Directory.CreateDirectory( sound );
                File.WriteAllText( Path.Combine( sound, "s" + i + ".wav" ), "RIFF" + i );
                Program.G_appSetting.NextMaskID = i;
                EllipseMask mask = new EllipseMask( 10, 10, 5, 5, 1.0 );
                mask.Name = "m" + i;
                prj.GetPageMan( 0 ).MaskAdd( mask, 130 + i, 1 );
                DotCodeData dd = new DotCodeData( 1, 130 + i );
                dd.PrjName = "book";
                dd.PrjPath = root;
                dd.PrjSoundDir = ProjectManager.PRJ_SOUND_DIR;
                Assert.True( dd.AddData( 1, "s" + i + ".wav" ) );
                Assert.True( prj.DotcodeMan.DotcodeAdd( dd ) );
            }
            return prj;
        }

        [Fact]
        public void GTalkOutWritesTheListAndTheSoundOfBothMasks()
        {
            string root = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            try
            {
                using ( ContentsOutForm dlg = new ContentsOutForm() )
                {
                    Assert.True( dlg.Setting( Project( root, 2 ) ) );
                    dlg.Show();
                    string outDir = Path.Combine( root, "out" );
                    ProgramHarness.Find<TextBox>( dlg, "TxtOutPath" ).Text = outDir;
                    Assert.Equal( DialogResult.OK, ProgramHarness.Press( dlg, "BtnOut" ) );

                    Assert.Equal( new[] { "1,130,s0.wav", "1,131,s1.wav" }, File.ReadAllLines( Path.Combine( outDir, "book.csv" ) ) );
                    // D + pattern code + book (130 / 128), then DS + serial (130 % 128).
                    string book = Path.Combine( outDir, "D231300000001" );
                    Assert.Equal( "RIFF0", File.ReadAllText( Path.Combine( book, "DS002.wav" ) ) );
                    Assert.Equal( "RIFF1", File.ReadAllText( Path.Combine( book, "DS003.wav" ) ) );
                }
            }
            finally
            {
                if ( Directory.Exists( root ) ) Directory.Delete( root, true );
            }
        }

        [Fact]
        public void AProjectWithoutMasksHasNothingToOutput()
        {
            using ( ContentsOutForm dlg = new ContentsOutForm() )
            {
                ProjectManager prj = Project( Path.GetTempPath(), 0 );
                Assert.False( dlg.Setting( prj ) );
            }
        }
    }
}
