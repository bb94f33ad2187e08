namespace PeltaTecUpdater;

/// <summary>
/// The start-up settings that Windows' modern .NET generates for a Windows Forms program.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
