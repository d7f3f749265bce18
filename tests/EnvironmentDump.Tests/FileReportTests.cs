/*
 * Checks the file-copying reports against real temp folders: a FolderReport subclass copies only
 * files matching its pattern and fails on a missing source, and SingleFileReport copies one file
 * into the general logs folder.
 */
using EnvironmentDump.Reports;
using System.IO;
using System.Linq;
using Xunit;

namespace EnvironmentDump.Tests
{
    public class FileReportTests
    {
        [Fact]
        public void FolderReportCopiesTheMatchingFilesAndThrowsForAMissingFolder()
        {
            using (TempOutput source = new TempOutput())
            using (TempOutput temp = new TempOutput())
            {
                foreach (string name in new[] { "a.log", "b.log", "c.txt" })
                {
                    File.WriteAllText(Path.Combine(source.Folder, name), name);
                }

                // With "*.log", c.txt is left behind, so the ESI logs folder must hold exactly
                // a.log and b.log.
                new ESILogsReport("*.log", source.Folder).Write(temp.Output);

                Assert.Equal(new[] { "a.log", "b.log" }, Directory.GetFiles(Path.Combine(temp.Folder, Constants.esiLogFolder)).Select(Path.GetFileName).OrderBy(name => name));
                // FolderReport lists the source before making its output folder, so the missing
                // folder surfaces as DirectoryNotFoundException from Directory.GetFiles.
                Assert.Throws<DirectoryNotFoundException>(() => new ESILogsReport("*.log", Path.Combine(source.Folder, "missing")).Write(temp.Output));
            }
        }

        [Fact]
        public void SingleFileReportCopiesTheFileIntoGeneralLogs()
        {
            using (TempOutput source = new TempOutput())
            using (TempOutput temp = new TempOutput())
            {
                string file = Path.Combine(source.Folder, "cef.log");
                File.WriteAllText(file, "log text");

                new SingleFileReport(file).Write(temp.Output);

                Assert.Equal("log text", temp.Read(Path.Combine(Constants.genLogFolder, "cef.log")));
            }
        }
    }
}
