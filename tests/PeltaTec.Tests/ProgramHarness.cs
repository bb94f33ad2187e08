using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalmeRia;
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

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Calls o's method name with args, on the overload whose parameters take them.</summary>
        public static object Call( object o, string name, params object[] args )
        {
            foreach ( MethodInfo m in o.GetType().GetMethods( Members ) )
                if ( m.Name == name && m.GetParameters().Length == args.Length )
                    try { return m.Invoke( o, args ); } catch ( ArgumentException ) { }
            throw new MissingMethodException( name );
        }

        public static T Field<T>( object o, string name )
        {
            return (T)o.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( o );
        }

        /// <summary>
        /// Runs fill on the first open form of type T once it is shown: a modal dialog blocks the
        /// caller, and the timer ticks inside its loop.
        /// </summary>
        public static void WhenShown<T>( Action<T> fill ) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += ( s, e ) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault( f => f.Visible );
                if ( dlg == null ) return;
                timer.Stop();
                timer.Dispose();
                fill( dlg );
            };
            timer.Start();
        }

        /// <summary>Runs a job; each window it opens goes, in turn, to the next step.</summary>
        public static void Answer( Action job, params Action<Form>[] steps )
        {
            HashSet<Form> seen = new HashSet<Form>( Application.OpenForms.Cast<Form>() );
            int next = 0;
            string fail = null, log = "";
            DateTime end = DateTime.Now.AddSeconds( 30 );
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += ( s, e ) =>
            {
                foreach ( Form f in Application.OpenForms.Cast<Form>().Where( f => f.Visible && !seen.Contains( f ) ).ToList() )
                {
                    seen.Add( f );
                    string what = f.GetType().Name + " '" + f.Text + "' " + MessageText( f );
                    log += what + "; ";
                    Action<Form> step = next < steps.Length ? steps[next++] : x => throw new Exception( "unexpected" );
                    // Run after the tick, so that a window the step opens is seen by later ticks.
                    f.BeginInvoke( () =>
                    {
                        try
                        {
                            step( f );
                        }
                        catch ( Exception x )
                        {
                            fail = fail ?? ( x.Message + ": " + what );
                            f.Close();
                        }
                    } );
                }
                if ( DateTime.Now > end )
                {
                    fail = fail ?? "timeout";
                    seen.Where( f => f.Visible && f.Modal ).ToList().ForEach( f => f.Close() );
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.True( fail == null && steps.Length == next, fail + " " + log );
        }

        public static Action<Form> Reply( DialogResult result )
        {
            return f => f.DialogResult = result;
        }

        // The text of Mono's message box window; null for any other window.
        private static object MessageText( Form f ) => f.GetType().GetField( "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance )?.GetValue( f );

        /// <summary>Checks that the window is a message box with text, and presses OK.</summary>
        public static Action<Form> Message( string text )
        {
            return f =>
            {
                Assert.Equal( text, MessageText( f ) );
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Types the path into the file dialog's name box and presses Open / Save.</summary>
        public static Action<Form> Pick( string path )
        {
            return f =>
            {
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany( k => new[] { k }.Concat( all( k ) ) );
                all( f ).OfType<ComboBox>().Single( c => c.GetType() == typeof( ComboBox ) && c.DropDownStyle == ComboBoxStyle.DropDown ).Text = path;
                ( (Button)f.AcceptButton ).PerformClick();
            };
        }

        /// <summary>A mouse event on the artboard, as the mouse gives it.</summary>
        public static void Mouse( SuPictureCtrl ctrl, string what, Point p, MouseButtons button = MouseButtons.Left ) =>
            typeof( SuPictureCtrl ).GetMethod( "OnMouse" + what, Members ).Invoke( ctrl, new object[] { new MouseEventArgs( button, 1, p.X, p.Y, 0 ) } );

        public static void Drag( SuPictureCtrl ctrl, Point from, Point to )
        {
            Mouse( ctrl, "Down", from );
            Mouse( ctrl, "Move", to );
            Mouse( ctrl, "Up", to );
        }

        /// <summary>A left-button drag of a docking panel's caption (its handle) to a screen point.</summary>
        public static void DragCaption( Control handle, Point to )
        {
            Point from = handle.PointToScreen( new Point( 5, 5 ) );
            foreach ( string name in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" } )
            {
                Point p = handle.PointToClient( name == "OnMouseDown" ? from : to );
                typeof( Control ).GetMethod( name, Members ).Invoke( handle, new object[] { new MouseEventArgs( MouseButtons.Left, 1, p.X, p.Y, 0 ) } );
            }
        }

        /// <summary>
        /// The product licence the jobs on a project ask for (the trial lists no product): by default
        /// products 1, 3 and 4, as a licence file's "Products=1011" gives them (a flag per product ID from 1).
        /// </summary>
        public static void ProductLicense( string products = "1011" )
        {
            License lic = Program.G_appSetting.UserLicense;
            lic.Version = License.VERSION_PRODUCT;
            foreach ( char flag in products ) lic.Products.Add( ( lic.Products.Count + 1 ).ToString(), flag == '1' );
            lic.FreecodePattern = AppSetting.PATTERNCODE_DEFAULT;
            lic.FreeDotcodeLics.Add( "1", new DotcodeLicense { ID = 1, Min = 0, Max = 1000, TruthMin = 0, TruthMax = 1000 } );
        }

        /// <summary>
        /// Project "book" under root opened in the main window as NewProject does once its dialog
        /// is confirmed (the trial notice before that dialog is a message box).
        /// </summary>
        public static ProjectManager OpenProject( MainForm form, string root, int product, double wmm, double hmm )
        {
            ProjectManager prj = form.ProjectMan;
            prj.Name = "book";
            prj.Path = root;
            prj.ProductNo = product;
            prj.PageWmm = wmm;
            prj.PageHmm = hmm;
            Call( form, "SetCtrlEnable", MainForm.PRJ_STATUS_EDIT );
            Call( form, "SetMode", MainForm.PRJ_STATUS_EDIT );
            Call( form, "SetModeOnProduct", product );
            return prj;
        }
    }
}
