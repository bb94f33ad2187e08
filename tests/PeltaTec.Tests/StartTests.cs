/*
 * Runs AppSetting's start-up file checks and ini read inside a child Mono process, and compares
 * the three lines it prints. RunStart lays the shipped data into a temporary HOME, links the build
 * output into a separate program folder, and deletes the chosen files from either place. Run then
 * starts this assembly under Mono and hands its output back as lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TalmeRia;
using Xunit;

namespace PeltaTec.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The start's checks look beside the running program (Application.StartupPath, the folder
        /// of the process's first argument) and IniData reads the entry assembly, which the test host
        /// lacks; so each case runs this assembly as the program, in a child Mono process started
        /// from a folder of links to the build output, with HOME (Documents under Mono) set to a
        /// temp folder holding the shipped data. Main prints what the checks and ReadIni give.
        /// </summary>
        public static void Main()
        {
            AppSetting setting = new AppSetting();
            ExCollection files = new ExCollection();
            bool found = setting.CheckRequiredFile( ref files );
            // The first line is the found flag, a colon, then the names of missing files, so it
            // ends at the colon when none is missing.
            Console.WriteLine( found + ":" + string.Join( ",", files.Select( f => ( string )f.Value ) ) );
            // The second line is empty when the DLLs are present and names the missing one
            // otherwise.
            Console.WriteLine( setting.CheckRequiredDllFile() );
            try
            {
                // The third line gives the ini result, the counts of eight collections, the TIFF
                // name format and the licence folder name.
                Console.WriteLine( setting.ReadIni() + " " + string.Join( " ", new[] { setting.PageSizeCol, setting.PageUnitCol, setting.ViewRatioCol,
                    setting.TiffDpiCol, setting.GenePageCol, setting.CodeTypeCol, setting.ActionTypeCol, setting.ProductCol }.Select( c => c.Count ) )
                    + " " + setting.TiffNameFormat + " " + setting.UserLicense.FolderName );
            }
            catch( Exception ex )
            {
                // A failing ReadIni still gives a third line, its exception type, and Main returns
                // normally, so the exit code stays 0.
                Console.WriteLine( ex.GetType().Name );
            }
        }

        private static string[] RunStart( string missingInHome, string missingBesideExe )
        {
            string output = Path.GetDirectoryName( typeof( StartTests ).Assembly.Location );
            // A unique temp root per run keeps cases apart, and the finally block deletes all of
            // it.
            string root = Path.Combine( Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString( "N" ) );
            string home = Path.Combine( root, "home" ), exeDir = Path.Combine( root, "exe" ), docs = Path.Combine( home, "Sylalix Inc", "PeltaTec" );
            try
            {
                foreach( string file in Directory.GetFiles( Path.Combine( output, "data" ), "*", SearchOption.AllDirectories ) )
                {
                    string dest = Path.Combine( docs, file.Substring( Path.Combine( output, "data" ).Length + 1 ) );
                    Directory.CreateDirectory( Path.GetDirectoryName( dest ) );
                    // Copies without overwrite, since the docs folder is new for each run.
                    File.Copy( file, dest );
                }
                Directory.CreateDirectory( exeDir );
                // Symbolic links make exeDir the program's StartupPath. Deleting a file there
                // removes only the link and leaves the build output intact.
                Run( "ln", "-s " + string.Join( " ", Directory.GetFiles( output ).Select( f => "\"" + f + "\"" ) ) + " \"" + exeDir + "\"", null );
                if( missingInHome != null ) File.Delete( Path.Combine( docs, missingInHome ) );
                if( missingBesideExe != null ) File.Delete( Path.Combine( exeDir, missingBesideExe ) );
                return Run( "mono", "\"" + Path.Combine( exeDir, Path.GetFileName( typeof( StartTests ).Assembly.Location ) ) + "\"", home )
                    .Split( '\n' );
            }
            finally
            {
                Directory.Delete( root, true );
            }
        }

        private static string Run( string program, string arguments, string home )
        {
            ProcessStartInfo info = new ProcessStartInfo( program, arguments ) { UseShellExecute = false, RedirectStandardOutput = true };
            if( home != null )
            {
                // HOME is set only for the Mono run, and ln is started with null here.
                info.EnvironmentVariables["HOME"] = home;
                info.EnvironmentVariables["MONO_IOMAP"] = "all";
            }
            using( Process process = Process.Start( info ) )
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // stall the child.
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal( 0, process.ExitCode );
                return text;
            }
        }

        [Fact]
        public void ShippedFilesPassTheChecksAndTheIniIsRead()
        {
            string[] lines = RunStart( null, null );
            Assert.Equal( "True:", lines[0] );
            Assert.Equal( "", lines[1] );
            Assert.Equal( "True 3 2 3 2 3 4 1 3 Page#3 _License", lines[2] );
        }

        [Fact]
        public void MissingFilesAreNamedAndTheStartCannotReadTheProducts()
        {
            // Without _Product.ini, the file check names it and ReadIni throws a
            // NullReferenceException. The missing DLL is named on its own line.
            string[] lines = RunStart( "_Product.ini", "GridBlockGeneratorAndGridTiffMaker3x3.dll" );
            Assert.Equal( "False:_Product.ini", lines[0] );
            Assert.Equal( "GridBlockGeneratorAndGridTiffMaker3x3.dll", lines[1] );
            Assert.Equal( "NullReferenceException", lines[2] );
        }
    }
}
