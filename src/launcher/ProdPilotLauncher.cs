/*
 * Starts a local web app by running a PowerShell script that sits next to the executable in a
 * hidden window, then opens the default browser at localhost port 4173. If the script is missing,
 * or either start throws, it shows a message box and exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

internal static class ProdPilotLauncher
{
    [STAThread]
    private static void Main()
    {
        // Resolves the script relative to the launcher's own folder, not the current working
        // directory.
        var appDirectory = AppDomain.CurrentDomain.BaseDirectory;
        var hiddenStarter = Path.Combine(appDirectory, "start-prodpilot-hidden.ps1");

        if (!File.Exists(hiddenStarter))
        {
            MessageBox.Show(
                "start-prodpilot-hidden.ps1 is niet gevonden. Pak de volledige ProdPilot map opnieuw uit.",
                "ProdPilot"
            );
            return;
        }

        try
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = "powershell.exe",
                Arguments = "-NoProfile -ExecutionPolicy Bypass -WindowStyle Hidden -File \"" + hiddenStarter + "\"",
                WorkingDirectory = appDirectory,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            Process.Start(startInfo);
            // Waits a fixed 1.2 seconds for the script's server to come up; nothing checks that it
            // is listening.
            Thread.Sleep(1200);

            // UseShellExecute lets Windows open the URL in the default browser.
            var browserInfo = new ProcessStartInfo
            {
                FileName = "http://localhost:4173",
                UseShellExecute = true
            };

            Process.Start(browserInfo);
        }
        catch (Exception ex)
        {
            MessageBox.Show(
                "ProdPilot kon niet starten: " + ex.Message,
                "ProdPilot"
            );
        }
    }
}
