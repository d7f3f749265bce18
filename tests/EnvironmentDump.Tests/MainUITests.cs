/*
 * Drives the main window end to end through reflection on its private controls: a run is started,
 * optionally stopped at once, and awaited by pumping the message loop until the Generate button is
 * enabled again. The single zip left in the chosen folder is then checked for its name, its
 * entries and that no temp folder of the same name remains.
 */
using EnvironmentDump.UI;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EnvironmentDump.Tests
{
    public class MainUITests
    {
        /// <summary>
        /// Reads a private instance field of MainUI by name; if the field is renamed, GetField
        /// returns null and the call throws.
        /// </summary>
        private static T Field<T>(MainUI ui, string name) =>
            (T)typeof(MainUI).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);

        /// <summary>
        /// Shows the window with the folder as its location, clicks Generate (and Stop at once when
        /// asked), pumps events until the run has ended, and returns the progress label's text.
        /// </summary>
        private static string Generate(string folder, bool stop)
        {
            // As Application.Run does, so that the worker reports back to this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (MainUI ui = new MainUI())
            {
                ui.Show();
                Field<TextBox>(ui, "mReportLocation").Text = folder;
                Button run = Field<Button>(ui, "mRunButton");
                run.PerformClick();
                if (stop)
                {
                    Field<Button>(ui, "mStopButton").PerformClick();
                }
                // The loop ends once the run re-enables the button or after two minutes; the
                // assert below then fails a run that never finished.
                DateTime end = DateTime.Now.AddMinutes(2);
                while (!run.Enabled && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.True(run.Enabled);
                return Field<Label>(ui, "mProgressLabel").Text;
            }
        }

        private static string[] ZipEntries(string folder)
        {
            string zip = Directory.GetFiles(folder).Single();
            string name = Path.GetFileNameWithoutExtension(zip);
            // The name must be "Environment Dump - " then a timestamp with a four-digit year and
            // two-digit fields, dot-separated with one space between date and time.
            Assert.Matches(@"^Environment Dump - \d{4}\.\d\d\.\d\d \d\d\.\d\d\.\d\d$", name);
            Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), name)));
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                // Entries may sit under a folder named like the zip; that prefix is removed so
                // they compare as bare file names.
                return archive.Entries.Select(entry => entry.FullName.Replace(name + "/", "")).ToArray();
            }
        }

        [Fact]
        public void GenerateZipsTheReportsIntoTheChosenFolder()
        {
            using (TempOutput temp = new TempOutput())
            {
                Assert.Equal("Finished", Generate(temp.Folder, false));
                Assert.Subset(ZipEntries(temp.Folder).ToHashSet(), new[] { "EnvironmentDumpErrors.log", "OSInfo.txt", "GroupPolicyReport.html" }.ToHashSet());
            }
        }

        [Fact]
        public void StopStillZipsTheErrorLog()
        {
            using (TempOutput temp = new TempOutput())
            {
                Assert.NotEqual("Finished", Generate(temp.Folder, true));
                Assert.Contains("EnvironmentDumpErrors.log", ZipEntries(temp.Folder));
            }
        }
    }
}
