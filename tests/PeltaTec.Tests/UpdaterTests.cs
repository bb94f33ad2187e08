/*
 * Calls the updater's private static steps through reflection inside a fresh temporary folder for
 * each test. The steps cover extracting the embedded payloads, validating an installer and an
 * executable, and replacing the installed program behind a backup that is rolled back on failure.
 * Run reduces each step to null on success, or to the message of the exception it threw. The tests
 * therefore assert on the exact user-facing messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace PeltaTec.Tests
{
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// Written at the start of a 1024-byte file (8 + 1016 bytes) that
        /// ValidatePortableExecutable must reject on its content.
        /// </summary>
        private static readonly byte[] MsiSignature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };
        /// <summary>
        /// A GUID in "N" form (32 hex digits, no dashes) makes the folder unique. It is created in
        /// the initializer and deleted recursively in Dispose.
        /// </summary>
        private readonly string m_dir = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "UpdaterTests_" + Guid.NewGuid().ToString( "N" ) ) ).FullName;

        public void Dispose()
        {
            Directory.Delete( m_dir, true );
        }

        // Runs one of the updater's private static steps: null when it passes, else the message it fails with.
        private static string Run( string method, params object[] args )
        {
            try
            {
                // Invoke wraps an exception thrown by the step in TargetInvocationException. If
                // the name matches no method, GetMethod returns null and the
                // NullReferenceException escapes the catch, so the test fails instead of returning
                // a message.
                typeof( PeltaTecUpdater.MainForm ).GetMethod( method, BindingFlags.NonPublic | BindingFlags.Static ).Invoke( null, args );
                return null;
            }
            catch ( TargetInvocationException e )
            {
                return e.InnerException.Message;
            }
        }

        private string Write( string name, byte[] data )
        {
            string path = Path.Combine( m_dir, name );
            // WriteAllBytes overwrites an existing file, so writing "short" twice in one test is
            // allowed.
            File.WriteAllBytes( path, data );
            return path;
        }

        [Fact]
        public void EmbeddedPayloadExtractsAndPassesItsChecks()
        {
            string msi = Path.Combine( m_dir, "PeltaTec_Ver2070.msi" ), exe = Path.Combine( m_dir, "PeltaTec.exe" );
            // Resource names are namespace-qualified, and both extracted payloads must then pass
            // their checks.
            Assert.Null( Run( "ExtractEmbeddedResource", "PeltaTecUpdater.Payload.PeltaTec_Ver2070.msi", msi ) );
            Assert.Null( Run( "ExtractEmbeddedResource", "PeltaTecUpdater.Payload.PeltaTec.exe", exe ) );
            Assert.Null( Run( "ValidateMsi", msi ) );
            Assert.Null( Run( "ValidatePortableExecutable", exe ) );
        }

        [Fact]
        public void DamagedOrMissingPayloadFailsItsChecks()
        {
            // 'M','Z' plus 1022 zero bytes makes 1024 bytes. These files are long enough to get
            // past each size test and fail on their content, while 1023 bytes is already too short
            // for the executable check.
            string mz = Write( "mz", new byte[] { (byte)'M', (byte)'Z' }.Concat( new byte[1022] ).ToArray() );
            string msi = Write( "msi", MsiSignature.Concat( new byte[1016] ).ToArray() );
            string missing = Path.Combine( m_dir, "missing" );

            // Each check tells three cases apart: a file too short, content of the wrong kind, and
            // a missing file.
            Assert.Equal( "The embedded MSI file is empty or damaged.", Run( "ValidateMsi", Write( "short", new byte[7] ) ) );
            Assert.Equal( "The embedded MSI installer is not valid or appears to be damaged.", Run( "ValidateMsi", mz ) );
            Assert.Equal( "The installer could not be prepared because the embedded MSI file is missing.", Run( "ValidateMsi", missing ) );

            Assert.Equal( "The latest PeltaTec application file is empty or appears to be damaged.", Run( "ValidatePortableExecutable", Write( "short", new byte[1023] ) ) );
            Assert.Equal( "The latest PeltaTec application file is not a valid Windows executable.", Run( "ValidatePortableExecutable", msi ) );
            Assert.Equal( "The latest PeltaTec application file is missing from the updater.", Run( "ValidatePortableExecutable", missing ) );
        }

        [Fact]
        public void NewProgramReplacesTheInstalledOneAndTheBackupIsRemoved()
        {
            string installed = Write( "PeltaTec.exe", new byte[] { 1, 2, 3 } );
            string newExe = Write( "new.exe", new byte[] { 4, 5, 6 } );
            string old = Write( "old.exe", new byte[] { 1, 2, 3 } );

            // After the swap, the installed file holds new.exe's bytes. It no longer matches its
            // former content, kept in old.exe, so the hash check fails, and no .backup file is
            // left.
            Assert.Null( Run( "ReplaceWithBackupAndRollback", installed, newExe ) );
            Assert.Null( Run( "VerifyFilesMatch", newExe, installed ) );
            Assert.Equal( "File hash verification failed.", Run( "VerifyFilesMatch", old, installed ) );
            Assert.False( File.Exists( installed + ".backup" ) );
        }

        [Fact]
        public void FailedCopyRestoresTheInstalledProgramFromItsBackup()
        {
            string installed = Write( "PeltaTec.exe", new byte[] { 1, 2, 3 } );
            string newExe = Write( "new.exe", new byte[] { 4, 5, 6, 7 } );

            // Held open for reading only, as a running program holds it, the installed file refuses the copy (a sharing violation).
            using ( new FileStream( installed, FileMode.Open, FileAccess.Read, FileShare.Read ) )
            {
                Assert.Equal( "The latest PeltaTec.exe could not be installed. The previous application has been restored. Please restart Windows and try again.",
                    Run( "ReplaceWithBackupAndRollback", installed, newExe ) );
            }
            // Checked after the stream is disposed: the original three bytes are back and the
            // backup has been removed.
            Assert.Equal( new byte[] { 1, 2, 3 }, File.ReadAllBytes( installed ) );
            Assert.False( File.Exists( installed + ".backup" ) );
        }
    }
}
