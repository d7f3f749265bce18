/*
 * Writes one "label: value" line per fact about the operating system, machine, user and runtime
 * into OSInfo.txt, each value read from System.Environment when Write runs.
 */
using System;
using System.IO;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Writes the operating system version and basic facts about the machine.
    /// </summary>
    class OSInfoReport : IReport
    {
        public void Write(IReportOutput output)
        {
            using (StreamWriter writer = output.CreateOutputFile("OSInfo.txt"))
            {
                writer.WriteLine("OS Version: {0}", Environment.OSVersion);
                writer.WriteLine("64-bit OS: {0}", Environment.Is64BitOperatingSystem);
                writer.WriteLine("Machine Name: {0}", Environment.MachineName);
                writer.WriteLine("User Name: {0}", Environment.UserName);
                writer.WriteLine("Processor Count: {0}", Environment.ProcessorCount);
                // Environment.Version is the version of the runtime this process runs on, not a
                // list of the frameworks installed on the machine.
                writer.WriteLine("CLR Version: {0}", Environment.Version);
            }
        }
    }
}
