/*
 * Checks the command line, which must hold the id of a running process named "pcad" followed by a
 * file path, and shows the share window modally for that path. The application exits with code 0
 * once the window closes, whatever its result, or with 1, 2 or 3 for the first check that fails.
 */
using System.Diagnostics;
using System.Windows;

namespace ShowShareUi;

public partial class App : System.Windows.Application
{
    private class StartupError : System.Exception
    {
        public StartupError(int exitCode)
        {
            ExitCode = exitCode;
        }

        public int ExitCode { get; private set; }
    }

    private class Parameters
    {
        public Parameters()
        {
            FileToShare = "";
        }

        public string FileToShare { get; set; }
    }

    private Parameters ParseCommandLine(string[] args)
    {
        // Any arguments after the second are ignored.
        if (args.Length < 2)
            throw new StartupError(1);

        if (!int.TryParse(args[0], out var pid))
            throw new StartupError(2);

        Process proc;
        try
        {
            proc = Process.GetProcessById(pid);
        }
        catch (System.ArgumentException)
        {
            // Code 3 covers both an id with no running process and a process with a different
            // name.
            throw new StartupError(3);
        }
        if (proc == null || proc.ProcessName != "pcad")
            throw new StartupError(3);

        return new Parameters()
        {
            FileToShare = args[1]
        };
    }

    protected override void OnStartup(StartupEventArgs e)
    {
        try
        {
            var p = ParseCommandLine(e.Args);
            var win = new MainWindow(p.FileToShare);
            win.ShowDialog();
            Shutdown(0);
        }
        catch(StartupError error)
        {
            Shutdown(error.ExitCode);
        }
    }
}
