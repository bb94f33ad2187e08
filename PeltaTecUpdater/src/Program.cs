/*
 * Initializes Windows Forms and runs the updater window until closed.
 */
namespace PeltaTecUpdater;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        ApplicationConfiguration.Initialize();
        Application.Run(new MainForm());
    }
}
