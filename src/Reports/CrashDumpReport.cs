/*
 * Runs the crash reporter tool with --list and a target path so the tool writes crashids.txt
 * itself. When the executable is absent, the report writes a one-line note to that same file
 * instead. The call blocks until the tool exits.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace EnvironmentDump.Reports
{
    class CrashDumpReport : IReport
    {
        public void Write(IReportOutput output)
        {

            string crashReporterPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86)
                                       + @"\DaltaTor\SMART Crash Reporter 1.2\crashreporter.exe";
            if (!System.IO.File.Exists(crashReporterPath))
            {
                using (StreamWriter writer = output.CreateOutputFile("crashids.txt"))
                {
                    writer.WriteLine("crashreporter.exe not found.");
                }
            }
            else
            {
                string outputFile = output.BuildOutputFilename("crashids.txt");
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = crashReporterPath;
                    // The path is quoted because the output folder name built in MainUI contains
                    // spaces.
                    p.StartInfo.Arguments = String.Format("--list \"{0}\"", outputFile);
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                    // Waiting keeps the file complete before MainUI zips the folder.
                    p.WaitForExit();
                }
            }
        }
    }
}
