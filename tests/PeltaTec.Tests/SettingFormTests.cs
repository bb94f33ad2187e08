using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using TalmeRia;
using Xunit;

namespace PeltaTec.Tests
{
    /// <summary>
    /// AppSetting reads and writes Documents\Sylalix Inc\PeltaTec. Mono fixes $HOME when the
    /// process starts, so the tests cannot point it elsewhere: they keep the user's files there
    /// and put them back (or remove what they made) when done.
    /// </summary>
    internal sealed class AppFolder : IDisposable
    {
        public const string Name = "PeltaTec user folder";
        private const string INI = "[General Setting]\r\nLanguage = 0\r\nAutoIncrement = 1\r\nAutoAssign = 1\r\n"
            + "[Color]\r\nBackDotColor = \"#FFFFFF\"\r\nBackDotAlpha = 85\r\n[PAPER_SIZE]\r\nA4 = A4,210,297,1,0\r\n"
            + "[UNIT]\r\nMM = mm,mm,{0:0.0},1\r\n[VIEWRATIO]\r\nR100 = 100%,1.0,1\r\n[TIFF_DPI]\r\nD600 = 600,600,1\r\n"
            + "[TIFF_GENEPAGE]\r\nALL = ITEM_PAGE_ALL,0,1\r\n[CODETYPE]\r\nC1 = Active,1,1,,LBL_CTOUCHNO\r\n"
            + "[ACTION]\r\nA0 = Sound,0,1,Sound,LBL_CEXECFILE\r\n[PRODUCTS]\r\n[CONTENTSOUT]\r\n";

        private static readonly string Dir = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), "Sylalix Inc", "PeltaTec" );
        private readonly bool m_made = !Directory.Exists( Path.GetDirectoryName( Dir ) );
        private readonly Dictionary<string, byte[]> m_kept = new Dictionary<string, byte[]>();
        private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;

        static AppFolder()
        {
            // IniData names its files after the entry assembly, which the test host has none of.
            // Under Mono, ExecuteAssembly makes an empty program the entry assembly.
            string dir = Path.GetTempPath(), exe = "PeltaTecTestHost" + Guid.NewGuid().ToString( "N" ) + ".exe";
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly( new AssemblyName( Path.GetFileNameWithoutExtension( exe ) ), AssemblyBuilderAccess.Save, dir );
            TypeBuilder tb = ab.DefineDynamicModule( exe, exe ).DefineType( "Host" );
            MethodBuilder main = tb.DefineMethod( "Main", MethodAttributes.Public | MethodAttributes.Static, typeof( void ), Type.EmptyTypes );
            main.GetILGenerator().Emit( OpCodes.Ret );
            tb.CreateType();
            ab.SetEntryPoint( main );
            ab.Save( exe );
            AppDomain.CurrentDomain.ExecuteAssembly( Path.Combine( dir, exe ) );
            File.Delete( Path.Combine( dir, exe ) );
        }

        public AppFolder()
        {
            Directory.CreateDirectory( Dir );
            foreach ( string name in new[] { "PeltaTec.ini", "_Product.ini" } )
            {
                string path = Path.Combine( Dir, name );
                m_kept[path] = File.Exists( path ) ? File.ReadAllBytes( path ) : null;
                File.WriteAllText( path, INI );
            }
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = m_culture;
            if ( m_made )
            {
                Directory.Delete( Path.GetDirectoryName( Dir ), true );
                return;
            }
            foreach ( KeyValuePair<string, byte[]> kept in m_kept )
            {
                if ( kept.Value == null ) File.Delete( kept.Key );
                else File.WriteAllBytes( kept.Key, kept.Value );
            }
        }

        public static T Find<T>( Form dlg, string name ) where T : Control
        {
            return (T)dlg.Controls.Find( name, true ).Single();
        }

        // A message box shown meanwhile is closed by a timer, which ticks inside its own loop.
        public static DialogResult Press( Form dlg, string button )
        {
            using ( System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 } )
            {
                timer.Tick += ( s, e ) => Application.OpenForms.Cast<Form>().FirstOrDefault( f => f != dlg )?.Close();
                timer.Start();
                Find<Button>( dlg, button ).PerformClick();
            }
            return dlg.DialogResult;
        }
    }

    [CollectionDefinition( AppFolder.Name, DisableParallelization = true )]
    public class AppFolderCollection { }

    /// <summary>Tools > Setting. Needs a display (xvfb-run).</summary>
    [Collection( AppFolder.Name )]
    public class SettingFormTests
    {
        [Fact]
        public void SettingsChangedInTheFormAreWhatTheNextStartReads()
        {
            using ( AppFolder folder = new AppFolder() )
            using ( SettingForm dlg = new SettingForm() )
            {
                Program.G_appSetting = new AppSetting();
                Assert.True( Program.G_appSetting.ReadIni() );
                dlg.Show();
                AppFolder.Find<ComboBox>( dlg, "CmbLanguage" ).SelectedIndex = 1;
                AppFolder.Find<CheckBox>( dlg, "ChkAutoIncrement" ).Checked = false;
                AppFolder.Find<CheckBox>( dlg, "ChkAutoAssign" ).Checked = false;
                AppFolder.Find<CheckBox>( dlg, "ChkCopyInherit" ).Checked = false;
                AppFolder.Find<CheckBox>( dlg, "ChkExistDotcode" ).Checked = true;
                AppFolder.Find<TextBox>( dlg, "TxtPrjLocationDef" ).Text = "prj";
                AppFolder.Find<TextBox>( dlg, "TxtPrjOutPath" ).Text = "out";
                AppFolder.Find<TextBox>( dlg, "TxtTiffNameFormat" ).Text = "Pg#2_A";
                AppFolder.Find<SuNumberBox>( dlg, "NboxStartMaskID" ).SetValue( 7 );
                AppFolder.Find<SuNumberBox>( dlg, "NboxStartDotcode" ).SetValue( 1234 );
                AppFolder.Find<RadioButton>( dlg, "RbAbsolute" ).Checked = true;
                AppFolder.Find<Panel>( dlg, "PnlBackDotColor" ).BackColor = Color.FromArgb( 0x12, 0x34, 0x56 );
                AppFolder.Find<SuNumberBox>( dlg, "NboxBackDotAlpha" ).SetValue( 200 );
                Assert.Equal( DialogResult.OK, AppFolder.Press( dlg, "BtnSettingOk" ) );

                // What MainForm does after OK, then what the next start does.
                Assert.True( Program.G_appSetting.SaveData() );
                AppSetting next = new AppSetting();
                Assert.True( next.ReadIni() );
                Assert.Equal( 1, next.Language );
                Assert.False( next.AutoIncrement );
                Assert.False( next.AutoAssign );
                Assert.False( next.CopyMaskInheritCode );
                Assert.True( next.CheckExistDotcode );
                Assert.Equal( "prj", next.PrjLocationDef );
                Assert.Equal( "out", next.PrjOutPath );
                Assert.Equal( "Pg#2_A", next.TiffNameFormat );
                Assert.Equal( 7, next.StartMaskID );
                Assert.Equal( 1234L, next.StartDotcode );
                Assert.False( next.IsRelativeDotcode );
                Assert.Equal( Color.FromArgb( 85, 0x12, 0x34, 0x56 ), next.BackDotColor );
                Assert.Equal( 200, next.BackDotAlpha );
            }
        }
    }
}
