/*
 * Starts DXEnvReport.exe with the quoted output path for DXEnvironment.xml, then blocks until it
 * exits so the file exists before archiving.
 */
using System.Diagnostics;

namespace EnvironmentDump.Reports
{
    class DXEnvReport : IReport
    {
        private static string loggingExe = "DXEnvReport.exe";

        public void Write(IReportOutput output)
        {
            string Arguments = $"\"{output.BuildOutputFilename("DXEnvironment.xml")}\"";

            using (Process p = Process.Start(loggingExe, Arguments))
            {
                p.WaitForExit();
            }
        }
    }
}
