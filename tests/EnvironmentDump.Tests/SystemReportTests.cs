/*
 * Runs the reports that read the machine itself and checks one fact in each against the live value
 * from Environment or Screen, so expected text is computed on the test machine, not fixed. Reports
 * that run external Windows programs are checked only for leaving their files, and the crash dump
 * report must note that crashreporter.exe is missing.
 */
using EnvironmentDump.Reports;
using System;
using System.IO;
using Xunit;

namespace EnvironmentDump.Tests
{
    public class SystemReportTests
    {
        [Fact]
        public void SystemEnvironmentReportListsAVariable()
        {
            // Set for this process only, which is the block GetEnvironmentVariables reads.
            Environment.SetEnvironmentVariable("ENVIRONMENTDUMP_TEST", "set by test");
            using (TempOutput temp = new TempOutput())
            {
                new SystemEnvironmentReport().Write(temp.Output);

                Assert.Contains("ENVIRONMENTDUMP_TEST=set by test", temp.Read("EnvironmentVariables.txt"));
            }
        }

        [Fact]
        public void ScreensReportListsTheScreenWithItsBounds()
        {
            using (TempOutput temp = new TempOutput())
            {
                new ScreensReport().Write(temp.Output);

                // Bounds is printed through Rectangle.ToString, so the expected text is built the
                // same way.
                Assert.Contains("Bounds: " + System.Windows.Forms.Screen.PrimaryScreen.Bounds, temp.Read("Screens.txt"));
            }
        }

        [Fact]
        public void OSInfoAndSpecialFoldersNameThisMachine()
        {
            using (TempOutput temp = new TempOutput())
            {
                new OSInfoReport().Write(temp.Output);
                new ResolvedLocationsForSpecialFoldersReport().Write(temp.Output);

                Assert.Contains("Machine Name: " + Environment.MachineName, temp.Read("OSInfo.txt"));
                // Desktop is an enumeration name, so the report's line for it must carry the
                // resolved path.
                Assert.Contains("Desktop: " + Environment.GetFolderPath(Environment.SpecialFolder.Desktop), temp.Read("SpecialFolders.txt"));
            }
        }

        [Fact]
        public void WindowsProgramReportsWriteTheirFiles()
        {
            using (TempOutput temp = new TempOutput())
            {
                new GroupPolicyReport().Write(temp.Output);
                new WindowsUpdatesReport().Write(temp.Output);
                new DXEnvReport().Write(temp.Output);

                Assert.True(File.Exists(Path.Combine(temp.Folder, "GroupPolicyReport.html")));
                Assert.True(File.Exists(Path.Combine(temp.Folder, "WindowsUpdates.txt")));
                Assert.True(File.Exists(Path.Combine(temp.Folder, "DXEnvironment.xml")));
            }
        }

        [Fact]
        public void CrashDumpReportNotesAMissingCrashReporter()
        {
            using (TempOutput temp = new TempOutput())
            {
                new CrashDumpReport().Write(temp.Output);

                // Trim allows for a trailing line break.
                Assert.Equal("crashreporter.exe not found.", temp.Read("crashids.txt").Trim());
            }
        }
    }
}
