// Stands in for System.Diagnostics.Process as the program uses it: Process.Start(path) opening a
// written Excel file with the desktop's program for it (the Windows shell's file association).
// Mono's own shell execute on this machine fails ("Access denied") before it runs the desktop's
// opener, so this hands the file on to xdg-open (Debian's xdg-utils). Compiled into the program
// like stubs/Jet; internal, so it shadows the framework's type only there (CS0436).
namespace System.Diagnostics
{
    internal static class Process
    {
        public static void Start(string fileName)
        {
            // The framework's own Process, which this class hides inside the program.
            var process = typeof(ProcessStartInfo).Assembly.GetType("System.Diagnostics.Process");
            var startInfo = new ProcessStartInfo("xdg-open", "\"" + fileName.Replace('\\', '/') + "\"") { UseShellExecute = false };
            process.GetMethod("Start", new[] { typeof(ProcessStartInfo) }).Invoke(null, new object[] { startInfo });
        }
    }
}
