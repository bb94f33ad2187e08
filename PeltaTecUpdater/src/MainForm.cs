/*
 * Runs a one-window updater that unpacks an installer and a replacement executable, both embedded
 * in the assembly, into a fresh temporary folder and checks their headers. It then stops running
 * copies of the product, runs the installer through msiexec, overwrites the installed executable
 * using a backup it can restore from, and confirms the result by size and SHA-256.
 * BeginUpdateAsync drives every step in order once the form is shown. It pushes file and process
 * work onto Task.Run while status updates return to the UI thread. Failures surface as the private
 * UserFriendlyException, whose message is shown as-is, and other exceptions become generic
 * messages.
 */
using System.Diagnostics;
using System.Media;
using System.Reflection;
using System.Security.Cryptography;

namespace PeltaTecUpdater;

public sealed class MainForm : Form
{
    /// <summary>
    /// Used as the file name in both the temp and install folders and, without its extension, as
    /// the process name to stop.
    /// </summary>
    private const string ProductExeName = "PeltaTec.exe";
    private const string MsiFileName = "PeltaTec_Ver2070.msi";
    /// <summary>
    /// Must match the manifest resource name exactly; otherwise GetManifestResourceStream returns
    /// null and extraction reports the package as incomplete.
    /// </summary>
    private const string MsiResourceName = "PeltaTecUpdater.Payload.PeltaTec_Ver2070.msi";
    private const string ExeResourceName = "PeltaTecUpdater.Payload.PeltaTec.exe";

    private readonly Label _titleLabel;
    private readonly Label _statusLabel;
    private readonly ProgressBar _progressBar;
    private readonly Button _closeButton;
    /// <summary>
    /// Set only in the finally block of BeginUpdateAsync; until then FormClosing cancels every
    /// close attempt.
    /// </summary>
    private bool _updateFinished;
    /// <summary>
    /// True when msiexec returned 3010, which the code still treats as success; it only changes the
    /// final status text.
    /// </summary>
    private bool _rebootRequired;

    public MainForm()
    {
        Text = "PeltaTec";
        StartPosition = FormStartPosition.CenterScreen;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ClientSize = new Size(520, 220);
        Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);

        _titleLabel = new Label
        {
            AutoSize = false,
            Text = "PeltaTec",
            Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold, GraphicsUnit.Point),
            TextAlign = ContentAlignment.MiddleCenter,
            Location = new Point(24, 20),
            Size = new Size(472, 45)
        };

        _statusLabel = new Label
        {
            AutoSize = false,
            Text = "Preparing update...",
            TextAlign = ContentAlignment.MiddleLeft,
            Location = new Point(40, 82),
            Size = new Size(440, 28)
        };

        _progressBar = new ProgressBar
        {
            Style = ProgressBarStyle.Marquee,
            MarqueeAnimationSpeed = 30,
            Location = new Point(40, 118),
            Size = new Size(440, 22)
        };

        _closeButton = new Button
        {
            Text = "Close",
            Enabled = false,
            Location = new Point(390, 162),
            Size = new Size(90, 32),
            DialogResult = DialogResult.None
        };
        // The button is enabled only after the update run ends, whether it succeeded or failed.
        _closeButton.Click += (_, _) => Close();

        Controls.AddRange(new Control[] { _titleLabel, _statusLabel, _progressBar, _closeButton });
        // Enter triggers the Close button once it is enabled.
        AcceptButton = _closeButton;

        // Starting in Shown lets the window appear before work begins; awaited continuations
        // resume on the UI thread, so BeginUpdateAsync can set controls directly after each await.
        Shown += async (_, _) => await BeginUpdateAsync();
        FormClosing += MainForm_FormClosing;
    }

    private void MainForm_FormClosing(object? sender, FormClosingEventArgs e)
    {
        // While the update runs, closing from the title bar or keyboard is refused with a beep.
        if (!_updateFinished)
        {
            e.Cancel = true;
            SystemSounds.Beep.Play();
        }
    }

    private async Task BeginUpdateAsync()
    {
        string? tempDirectory = null;

        try
        {
            // A GUID in N format (32 hex digits, no hyphens) gives each run its own folder, so
            // leftovers from an earlier run cannot collide.
            tempDirectory = Path.Combine(Path.GetTempPath(), "PeltaTec_Update_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempDirectory);

            string msiPath = Path.Combine(tempDirectory, MsiFileName);
            string newExePath = Path.Combine(tempDirectory, ProductExeName);

            SetStatus("Preparing installer...");
            // Each payload is validated right after extraction, so a damaged package fails before
            // any running copy is stopped.
            await Task.Run(() => ExtractEmbeddedResource(MsiResourceName, msiPath));
            ValidateMsi(msiPath);

            SetStatus("Preparing latest application...");
            await Task.Run(() => ExtractEmbeddedResource(ExeResourceName, newExePath));
            ValidatePortableExecutable(newExePath);

            SetStatus("Closing PeltaTec...");
            // Running copies are stopped before msiexec starts, so no instance is running while
            // the installer works.
            await Task.Run(CloseRunningApplication);

            SetStatus("Installing PeltaTec...");
            int msiExitCode = await Task.Run(() => RunMsiAndWait(msiPath));

            // 0 and 3010 both count as success; any other code, such as 1603, throws with that
            // code in the message.
            if (msiExitCode != 0 && msiExitCode != 3010)
            {
                throw new UserFriendlyException(
                    $"PeltaTec installation failed. Windows Installer returned error code {msiExitCode}.\r\n\r\n" +
                    "Please restart Windows and try the updater again. If the problem continues, contact support.");
            }

            _rebootRequired = msiExitCode == 3010;

            SetStatus("Finding installation folder...");
            // Throws if the executable is absent from every candidate folder, so the copy below
            // never targets a guessed path.
            string installDirectory = FindInstallationDirectory();
            string installedExePath = Path.Combine(installDirectory, ProductExeName);

            SetStatus("Closing PeltaTec...");
            // Closes again so no instance started during installation holds the installed
            // executable while it is overwritten.
            await Task.Run(CloseRunningApplication);

            SetStatus("Replacing application...");
            await Task.Run(() => ReplaceWithBackupAndRollback(installedExePath, newExePath));

            SetStatus("Verifying update...");
            // Compares the temp copy with the installed file again before the finally block
            // deletes the temp folder.
            await Task.Run(() => VerifyFilesMatch(newExePath, installedExePath));

            // Leaving marquee mode is needed for Value to show as a filled bar.
            _progressBar.Style = ProgressBarStyle.Continuous;
            _progressBar.MarqueeAnimationSpeed = 0;
            _progressBar.Value = 100;
            _statusLabel.Text = _rebootRequired
                ? "Installation completed successfully. A Windows restart is recommended."
                : "Installation completed successfully.";
        }
        catch (UserFriendlyException ex)
        {
            ShowFailure(ex.Message);
        }
        catch (UnauthorizedAccessException)
        {
            // Reached when file access is denied, including the rethrow from
            // ReplaceWithBackupAndRollback after it attempts a restore.
            ShowFailure("The update could not access the PeltaTec installation files. Please approve the Administrator/UAC prompt and try again.");
        }
        catch (Exception)
        {
            // The exception's own detail is dropped; the user sees only this text.
            ShowFailure("The update could not be completed because an unexpected error occurred. Please restart Windows and try again. If the problem continues, contact support.");
        }
        finally
        {
            // Null only if building the temp path threw before a folder name was assigned.
            if (tempDirectory != null)
            {
                TryDeleteDirectory(tempDirectory);
            }

            // Runs after success or any failure, so the form can be closed once the run is over.
            _updateFinished = true;
            _closeButton.Enabled = true;
            _closeButton.Focus();
        }
    }

    private void SetStatus(string message)
    {
        // Calls from a worker thread are marshalled back synchronously; on the UI thread the label
        // is updated directly.
        if (InvokeRequired)
        {
            Invoke(new Action(() => SetStatus(message)));
            return;
        }

        _statusLabel.Text = message;
        // Refresh repaints immediately so the new text shows even if the message loop is busy.
        _statusLabel.Refresh();
    }

    private void ShowFailure(string message)
    {
        // Resets the bar to an empty continuous state before the modal error box blocks the form.
        _progressBar.Style = ProgressBarStyle.Continuous;
        _progressBar.MarqueeAnimationSpeed = 0;
        _progressBar.Value = 0;
        _statusLabel.Text = "Installation failed.";

        MessageBox.Show(
            this,
            message,
            "PeltaTec Installation",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
    }

    private static void ExtractEmbeddedResource(string resourceName, string destinationPath)
    {
        using Stream? stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        // A null stream means there is no resource of that name; the message names the destination
        // file, not the resource.
        if (stream == null)
        {
            throw new UserFriendlyException(
                "The updater package is incomplete because the embedded resource '" + Path.GetFileName(destinationPath) + "' is missing. " +
                "Please obtain a new copy of the updater.");
        }

        Directory.CreateDirectory(Path.GetDirectoryName(destinationPath)!);

        // FileMode.Create truncates any existing file; flushing to disk completes the write before
        // validation reads the file back.
        using var output = new FileStream(destinationPath, FileMode.Create, FileAccess.Write, FileShare.None);
        stream.CopyTo(output);
        output.Flush(flushToDisk: true);
    }

    private static void ValidateMsi(string path)
    {
        if (!File.Exists(path))
        {
            throw new UserFriendlyException("The installer could not be prepared because the embedded MSI file is missing.");
        }

        var info = new FileInfo(path);
        // A file shorter than the 8-byte signature cannot match, so it is rejected early with a
        // clearer message.
        if (info.Length < 8)
        {
            throw new UserFriendlyException("The embedded MSI file is empty or damaged.");
        }

        byte[] header = new byte[8];
        byte[] expected = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        using FileStream stream = File.OpenRead(path);
        // A short read or any byte that differs from the fixed eight-byte signature rejects the
        // file.
        if (stream.Read(header, 0, header.Length) != header.Length || !header.SequenceEqual(expected))
        {
            throw new UserFriendlyException("The embedded MSI installer is not valid or appears to be damaged.");
        }
    }

    private static void ValidatePortableExecutable(string path)
    {
        if (!File.Exists(path))
        {
            throw new UserFriendlyException("The latest PeltaTec application file is missing from the updater.");
        }

        var info = new FileInfo(path);
        // Files under 1024 bytes count as damaged before the header is even read.
        if (info.Length < 1024)
        {
            throw new UserFriendlyException("The latest PeltaTec application file is empty or appears to be damaged.");
        }

        using FileStream stream = File.OpenRead(path);
        int first = stream.ReadByte();
        int second = stream.ReadByte();
        // ReadByte returns an int (-1 at end of stream), compared here with the character codes of
        // 'M' and 'Z'.
        if (first != 'M' || second != 'Z')
        {
            throw new UserFriendlyException("The latest PeltaTec application file is not a valid Windows executable.");
        }
    }

    private static void CloseRunningApplication()
    {
        string processName = Path.GetFileNameWithoutExtension(ProductExeName);

        // Every process whose name matches the executable name without .exe is handled, and each
        // one is disposed after its attempt.
        foreach (var process in Process.GetProcessesByName(processName))
        {
            using (process)
            {
                try
                {
                    if (process.HasExited)
                    {
                        continue;
                    }

                    bool closed = false;
                    try
                    {
                        // Tries a graceful close first; false means there was no main window or
                        // the close message could not be sent.
                        closed = process.CloseMainWindow();
                    }
                    catch
                    {
                        // Fall through to forced close if needed.
                    }

                    // A graceful close gets up to 5 seconds before the code falls back to killing
                    // the process tree.
                    if (closed && process.WaitForExit(5000))
                    {
                        continue;
                    }

                    if (!process.HasExited)
                    {
                        process.Kill(entireProcessTree: true);
                        // A process still alive 5 seconds after Kill aborts the whole update.
                        if (!process.WaitForExit(5000))
                        {
                            throw new UserFriendlyException("PeltaTec is still running and could not be closed. Please close it manually and run the updater again.");
                        }
                    }
                }
                catch (UserFriendlyException)
                {
                    // Rethrown unchanged so its message survives; any other error, such as access
                    // denied on Kill, becomes the same could-not-close message.
                    throw;
                }
                catch
                {
                    throw new UserFriendlyException("PeltaTec is still running and could not be closed. Please close it manually and run the updater again.");
                }
            }
        }
    }

    private static int RunMsiAndWait(string msiPath)
    {
        if (!File.Exists(msiPath))
        {
            throw new UserFriendlyException("The MSI installer is missing and cannot be started.");
        }

        // Prefers msiexec from the Windows System32 folder and falls back to a bare name resolved
        // through the search path.
        string msiExecPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "System32", "msiexec.exe");
        if (!File.Exists(msiExecPath))
        {
            msiExecPath = "msiexec.exe";
        }

        // /passive shows only a progress UI and /norestart stops msiexec from rebooting; the MSI
        // path is quoted because it may contain spaces.
        var startInfo = new ProcessStartInfo
        {
            FileName = msiExecPath,
            Arguments = "/i \"" + msiPath + "\" /passive /norestart",
            UseShellExecute = false,
            CreateNoWindow = true,
            WorkingDirectory = Path.GetDirectoryName(msiPath)
        };

        try
        {
            using Process process = Process.Start(startInfo) ?? throw new UserFriendlyException("Windows Installer could not be started.");
            // Blocks the worker thread with no timeout until msiexec exits.
            process.WaitForExit();
            return process.ExitCode;
        }
        catch (UserFriendlyException)
        {
            throw;
        }
        catch
        {
            throw new UserFriendlyException("Windows Installer could not be started. Please restart Windows and try the updater again.");
        }
    }

    private static string FindInstallationDirectory()
    {
        var candidates = new List<string>();
        // Case-insensitive set, so the x86 and native Program Files roots collapse to one entry
        // when they resolve to the same folder.
        var installRoots = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        AddProgramFilesCandidate(Environment.SpecialFolder.ProgramFilesX86, installRoots);
        AddProgramFilesCandidate(Environment.SpecialFolder.ProgramFiles, installRoots);

        // HashSet order is not guaranteed, so either root may be checked first; the first root
        // containing the executable is returned.
        foreach (string root in installRoots)
        {
            string candidateExe = Path.Combine(root, ProductExeName);
            candidates.Add(root);

            if (File.Exists(candidateExe))
            {
                return root;
            }
        }

        // candidates then lists every root tried; the fixed fallback text appears only if both
        // special folders came back blank.
        string checkedLocations = candidates.Count > 0
            ? string.Join(Environment.NewLine, candidates.Select(p => "• " + p))
            : "• Program Files (x86)\\Sylalix Inc\\PeltaTec\r\n• Program Files\\Sylalix Inc\\PeltaTec";

        throw new UserFriendlyException(
            "PeltaTec was installed, but its application folder could not be found.\r\n\r\n" +
            "Locations checked:\r\n" + checkedLocations);
    }

    private static void AddProgramFilesCandidate(Environment.SpecialFolder specialFolder, HashSet<string> candidates)
    {
        string root = Environment.GetFolderPath(specialFolder);
        // A blank special-folder path adds no candidate.
        if (!string.IsNullOrWhiteSpace(root))
        {
            candidates.Add(Path.Combine(root, "Sylalix Inc", "PeltaTec"));
        }
    }

    private static void ReplaceWithBackupAndRollback(string installedExePath, string newExePath)
    {
        if (!File.Exists(installedExePath))
        {
            throw new UserFriendlyException("The installed PeltaTec.exe could not be found, so the update cannot replace it.");
        }

        if (!File.Exists(newExePath))
        {
            throw new UserFriendlyException("The new PeltaTec.exe is missing from the updater.");
        }

        // The backup sits beside the installed executable with .backup appended, overwriting any
        // backup left by an earlier run.
        string backupPath = installedExePath + ".backup";
        bool backupCreated = false;

        try
        {
            File.Copy(installedExePath, backupPath, overwrite: true);
            // Set only after the backup copy succeeds, so no restore is attempted without a
            // backup.
            backupCreated = true;

            File.Copy(newExePath, installedExePath, overwrite: true);
            // A size or SHA-256 mismatch throws IOException, which leads into the restore below.
            VerifyFilesMatch(newExePath, installedExePath);

            TryDeleteFile(backupPath);
        }
        catch (Exception ex)
        {
            if (backupCreated)
            {
                try
                {
                    // Removes the possibly partial new file, then copies the backup back and
                    // checks it is non-empty before deleting the backup.
                    TryDeleteFile(installedExePath);
                    File.Copy(backupPath, installedExePath, overwrite: true);
                    VerifyNonEmptyFile(installedExePath);
                    TryDeleteFile(backupPath);
                }
                catch
                {
                    // If the restore fails, this message replaces the original error and the
                    // backup file is left in place.
                    throw new UserFriendlyException(
                        "The new application could not be installed, and the previous PeltaTec.exe could not be restored automatically. " +
                        "Please contact support before starting PeltaTec.");
                }
            }

            // Access-denied errors are rethrown as they are, so BeginUpdateAsync shows its UAC
            // message.
            if (ex is UnauthorizedAccessException)
            {
                throw;
            }

            throw new UserFriendlyException(
                "The latest PeltaTec.exe could not be installed. The previous application has been restored. Please restart Windows and try again.");
        }
    }

    private static void VerifyFilesMatch(string expectedPath, string actualPath)
    {
        // Both files must exist and be non-empty; lengths are compared before hashing, so a size
        // difference fails without reading either file.
        VerifyNonEmptyFile(expectedPath);
        VerifyNonEmptyFile(actualPath);

        var expected = new FileInfo(expectedPath);
        var actual = new FileInfo(actualPath);

        if (expected.Length != actual.Length)
        {
            throw new IOException("File size verification failed.");
        }

        // Each file is read fully into memory and hashed with SHA-256.
        byte[] expectedHash = SHA256.HashData(File.ReadAllBytes(expectedPath));
        byte[] actualHash = SHA256.HashData(File.ReadAllBytes(actualPath));

        if (!CryptographicOperations.FixedTimeEquals(expectedHash, actualHash))
        {
            throw new IOException("File hash verification failed.");
        }
    }

    private static void VerifyNonEmptyFile(string path)
    {
        // Missing and zero-length files both fail with the same IOException.
        if (!File.Exists(path) || new FileInfo(path).Length <= 0)
        {
            throw new IOException("File verification failed.");
        }
    }

    private static void TryDeleteFile(string path)
    {
        try
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        catch
        {
            // Cleanup must not interrupt a successful update.
        }
    }

    private static void TryDeleteDirectory(string path)
    {
        try
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, recursive: true);
            }
        }
        catch
        {
            // Temporary cleanup must not interrupt a successful update.
        }
    }

    /// <summary>
    /// Marks errors whose message is shown to the user word for word; BeginUpdateAsync catches it
    /// before the generic handlers.
    /// </summary>
    private sealed class UserFriendlyException : Exception
    {
        public UserFriendlyException(string message)
            : base(message)
        {
        }
    }
}
