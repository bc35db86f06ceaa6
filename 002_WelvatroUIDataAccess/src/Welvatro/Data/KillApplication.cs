/*
 * Shows a modal error dialog, then ends every running process named "Welvatro.Graphics" and shuts
 * down the current WPF application.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace Welvatro.Data
{
    static class KillApplication
    {
        internal static void KillApplicationAndExit()
        {
            MessageBox.Show("Error in graphics module. Application will now close.", "ERROR",
                MessageBoxButton.OK, MessageBoxImage.Error);
            // Reached only after the user dismisses the dialog, because MessageBox.Show blocks.
            if (Process.GetProcessesByName("Welvatro.Graphics").Length > 0)
            {
                foreach (var process in Process.GetProcesses().Where(process => process.ProcessName == "Welvatro.Graphics"))
                {
                    process.Kill();
                }
            }
            // Shutdown comes last, after the graphics processes are killed.
            System.Windows.Application.Current.Shutdown();
        }
    }
}
