/*
 * Runs the gpresult command with /H to write an HTML policy report into the output folder. No
 * window is shown, and the call blocks until the command finishes.
 */
using System.Diagnostics;

namespace EnvironmentDump.Reports
{
    class GroupPolicyReport : IReport
    {
        public void Write(IReportOutput output)
        {
            using (Process p = new Process())
            {
                p.StartInfo.FileName = "GPRESULT";
                p.StartInfo.Arguments = "/H \"" + output.BuildOutputFilename("GroupPolicyReport.html") + "\"";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
            }
        }
    }
}
