using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PeltaTec.Tests
{
    /// <summary>
    /// The tests run in the test host's own domain (xunit.runner.json) with HOME, which is
    /// Documents under Mono, set to a test folder (test.runsettings).
    /// </summary>
    internal static class ProgramHarness
    {
        public static string UserFolder
        {
            get { return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), "Sylalix Inc", "PeltaTec" ); }
        }

        /// <summary>
        /// Does the installer's part (the shipped data files laid into the user's PeltaTec folder
        /// afresh), then what Program.Main does after its file checks and the activation check:
        /// the settings read from the ini, the licence left as the trial.
        /// </summary>
        public static AppSetting StartSettings()
        {
            string data = Path.Combine( Path.GetDirectoryName( typeof( ProgramHarness ).Assembly.Location ), "data" );
            foreach( string file in Directory.GetFiles( data, "*", SearchOption.AllDirectories ) )
            {
                string dest = Path.Combine( UserFolder, file.Substring( data.Length + 1 ) );
                Directory.CreateDirectory( Path.GetDirectoryName( dest ) );
                File.Copy( file, dest, true );
            }
            Program.G_appSetting = new AppSetting();
            Assert.True( Program.G_appSetting.ReadIni() );
            return Program.G_appSetting;
        }

        /// <summary>The main window as Program.Main runs it, shown.</summary>
        public static MainForm StartMainWindow()
        {
            StartSettings();
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Find<T>( Form dlg, string name ) where T : Control
        {
            return (T)dlg.Controls.Find( name, true ).Single();
        }

        public static DialogResult Press( Form dlg, string button )
        {
            Find<Button>( dlg, button ).PerformClick();
            return dlg.DialogResult;
        }
    }
}
