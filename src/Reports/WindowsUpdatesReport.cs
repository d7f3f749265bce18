/*
 * Runs the wmic tool to list every installed update (its qfe alias) in full, writing straight to
 * WindowsUpdates.txt, and waits for it to exit.
 */
using System.Diagnostics;

namespace EnvironmentDump.Reports
{
    class WindowsUpdatesReport : IReport
    {
        public void Write(IReportOutput output)
        {
            using (Process p = new Process())
            {
                p.StartInfo.FileName = "wmic";
                // The path is quoted because the output folder's name may contain spaces.
                p.StartInfo.Arguments = "/output:\"" + output.BuildOutputFilename("WindowsUpdates.txt") + "\" qfe list full";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
            }
        }
    }
}
