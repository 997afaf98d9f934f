namespace SignalRTest;

// On net48 no source generator makes this class; it does what the generated one does there.
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
