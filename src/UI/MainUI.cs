/*
 * Dialog form for choosing a destination folder and running every diagnostic report in the
 * background. Generate starts a BackgroundWorker that runs the reports from BuildReports, in list
 * order, into a timestamped temp folder. It logs each report's exception instead of stopping, zips
 * the folder into the destination, and deletes the temp copy. When the worker completes, Explorer
 * opens with the archive selected. The worker thread hands the step text to the UI thread through
 * the locked ProgressLabel property. Stop only requests cancellation, which is checked between
 * reports.
 */
using EnvironmentDump.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.ComponentModel;
using Microsoft.Win32;

namespace EnvironmentDump.UI
{
    public partial class MainUI : Form
    {
        /// <summary>
        /// Written on the worker thread and read on the UI thread; all access goes through
        /// ProgressLabel's lock.
        /// </summary>
        string _progressLabel;

        public MainUI()
        {
            InitializeComponent();
            // Replaces the designer placeholder text with the user's desktop path as the default
            // destination.
            ReportLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        private void MainUI_Load(object sender, EventArgs e)
        {
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.RootFolder = Environment.SpecialFolder.Desktop;
            // Preselects the current text only when it names an existing folder.
            if (Directory.Exists(ReportLocation))
            {
                fd.SelectedPath = ReportLocation;
            }
            fd.ShowDialog();
            // ShowDialog's result is not checked. Only an empty SelectedPath leaves ReportLocation
            // unchanged; cancelling with a preselected path just reassigns the same value.
            if (fd.SelectedPath == "")
            {
                return;
            }

            ReportLocation = fd.SelectedPath;

        }

        private void RunButton_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is already running,
            // so a second click is ignored.
            if (!mReportWorker.IsBusy)
            {
                // The path is read here on the UI thread and passed as e.Argument, because DoWork
                // runs on another thread and must not touch controls.
                mReportWorker.RunWorkerAsync(ReportLocation);
                // These stay disabled until RunWorkerCompleted re-enables them.
                mRunButton.Enabled = false;
                mBrowseButton.Enabled = false;
                mReportLocation.Enabled = false;
            }
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            // This only sets CancellationPending. The current report runs to the end, the loop
            // stops before the next one, and the partial results are still zipped.
            mReportWorker.CancelAsync();
        }

        private string ReportLocation
        {
            get { return mReportLocation.Text; }
            set { mReportLocation.Text = value; }
        }

        private string ProgressLabel
        {
            // lock(this) keeps reads from ProgressChanged and writes from DoWork from overlapping.
            get { lock (this) { return _progressLabel; } }
            set { lock (this) { _progressLabel = value; } }
        }

        private void ReportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            // Uses dots instead of colons, which file names cannot contain. The same name is used
            // for the temp folder and the zip, at one-second resolution, so two runs in the same
            // second share a name.
            string archiveFilename = "Environment Dump - " + DateTime.Now.ToString("yyyy.MM.dd HH.mm.ss");
            string tempPath = Path.Combine(Path.GetTempPath(), archiveFilename);
            // The constructor creates the temp folder, so a failure here reaches
            // RunWorkerCompleted as e.Error.
            IReportOutput output = new ReportOutput(tempPath);
            IEnumerable<IReport> reports = BuildReports();
            int reportCounter = 0;

            List<string> errors = new List<string>();

            foreach (IReport report in reports)
            {
                if (worker.CancellationPending)
                {
                    break;
                }

                // The percentage is computed before the counter is incremented. With 40 reports,
                // the third report gives (int)(100.0*2/40) = 5, and the last gives 97; 100 is sent
                // only after the loop.
                worker.ReportProgress((int)(100.0 * (reportCounter++) / reports.Count()));
                // ToString defaults to the full type name, so EnvironmentDump.Reports.DXEnvReport
                // becomes DXEnvReport.
                string reportName = report.ToString();
                int lastIndex = reportName.LastIndexOf('.');
                if (lastIndex >= 0)
                {
                    reportName = reportName.Substring(lastIndex + 1);
                }
                // The step number is 1-based here because the counter has already been
                // incremented.
                ProgressLabel = string.Format("Step {0}/{1} ({2})", reportCounter, reports.Count(), reportName);

                try
                {
                    // A failing report only adds its message to errors, and the loop moves on to
                    // the next report.
                    report.Write(output);
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                }
            }

            // Written on every run, empty when nothing failed. It sits inside the temp folder, so
            // it goes into the archive.
            using (StreamWriter writer = output.CreateOutputFile("EnvironmentDumpErrors.log"))
            {
                foreach (string error in errors)
                {
                    writer.WriteLine(error);
                }
            }

            string path = (e.Argument as string) + "\\" + archiveFilename + ".zip";
            // If a zip with this name already exists, nothing is archived, the temp folder is
            // kept, and the existing path is still returned.
            if (!File.Exists(path))
            {
                try
                {
                    // includeBaseDirectory is true, so the archive holds one top folder named
                    // after the timestamp.
                    ZipFile.CreateFromDirectory(tempPath, path, CompressionLevel.Fastest, true);
                    // The temp folder is deleted only after the zip was written.
                    Directory.Delete(tempPath, true);
                }
                catch (Exception)
                {
                    // The reports stay in the temp folder. RunWorkerCompleted shows the error
                    // instead of opening Explorer.
                    throw;
                }
            }

            // Cancellation never sets e.Cancel, so RunWorkerCompleted treats a stopped run as a
            // normal one, and e.Result stays readable.
            if (!worker.CancellationPending)
            {
                ProgressLabel = "Finished";
                worker.ReportProgress(100);
            }
            // The result is set only when the zip was created or already existed.
            // RunWorkerCompleted opens Explorer on this path.
            e.Result = path;
        }

        /// <summary>
        /// List order is both execution order and progress-step order. The event log queries
        /// measure timediff in milliseconds: 86400000 is 24 hours and 172800000 is 48 hours. The
        /// &amp;lt; is the escaped form of &lt; that XML needs.
        /// </summary>
        private IEnumerable<IReport> BuildReports()
        {
            List<IReport> reports = new List<IReport>();

            // Registry settings
            reports.Add(new RegistryReport(RegistryHive.CurrentUser, RegistryView.Registry32, Constants.smartKey));
            // Current-user key for the crash reporter; the next two read the same machine key
            // through both the 32-bit and the 64-bit registry views.
            reports.Add(new RegistryReport(RegistryHive.CurrentUser, RegistryView.Registry32, Constants.crashReporter));
            reports.Add(new RegistryReport(RegistryHive.LocalMachine, RegistryView.Registry32, Constants.smartKey));
            reports.Add(new RegistryReport(RegistryHive.LocalMachine, RegistryView.Registry64, Constants.smartKey));

            // Install logs from the ESI wrapper that launches the msi installers
            reports.Add(new InstallWrapperLogsReport());
            reports.Add(new NetVersionReport());
            reports.Add(new ESIVersionReport(Constants.esiProductName));
            reports.Add(new ESILogsReport("MSI*.log"));
            reports.Add(new ESILogsReport("SMART*.log"));
            // Unlike the two calls above, this one also passes a folder to search.
            reports.Add(new ESILogsReport("cbs.log", System.Environment.GetEnvironmentVariable("windir") + "\\Logs\\cbs\\"));

            // Export the Event Viewer logs
            // Events in the Application log of Error or Critical severity, or that are logged by the MSI installer, within the last day
            reports.Add(new EventViewerReport("Application",
                "<QueryList><Query Id=\"0\" Path=\"Application\">" +
                "<Select Path=\"Application\">*[System[(Level=1  or Level=2) or Provider[@Name='MsiInstaller']]" +
                " and System[TimeCreated[timediff(@SystemTime) &lt;= 86400000]]]</Select></Query></QueryList>"));
            // Error and Critical events in the SDS log
            reports.Add(new EventViewerReport("SMART Product Drivers",
                "<QueryList><Query Id=\"0\" Path=\"SMART Product Drivers\"><Select Path=\"SMART Product Drivers\">*[System[(Level=1  or Level=2)]]</Select></Query></QueryList>"));
            // All events in the System log within the last two days, from any source
            reports.Add(new EventViewerReport("System",
                "<QueryList><Query Id=\"0\" Path=\"System\"><Select Path=\"System\">" +
                "*[System[(Level=1  or Level=2  or Level=3  or Level=4  or Level=0) and TimeCreated[timediff(@SystemTime) &lt;= 172800000]]]</Select></Query></QueryList>"));
            // All errors in the new custom log
            reports.Add(new EventViewerReport("DaltaTor",
                "<QueryList><Query Id=\"0\" Path=\"DaltaTor\"><Select Path=\"DaltaTor\">" +
                "*[System[(Level=1  or Level=2)]]</Select></Query></QueryList>"));
            // All events in the new custom log
            reports.Add(new EventViewerReport("DaltaTor Logs",
                "<QueryList><Query Id=\"0\" Path=\"DaltaTor Logs\"><Select Path=\"DaltaTor Logs\">" +
                "*[System[(Level=1  or Level=2  or Level=3  or Level=4  or Level=0)]]</Select></Query></QueryList>"));

            // GetValue returns the given default, null, when the key or value is missing, and ?.
            // keeps ToString from running on null.
            String installerPath = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\DaltaTor\SMART Board Drivers\Machine", "LogFile", null)?.ToString();

            // The installer log report is added only when the value is set and not empty.
            if (!String.IsNullOrEmpty(installerPath))
            {
                reports.Add(new SingleFileReport(installerPath));
            }

            // Windows Updates CBS log
            reports.Add(new SingleFileReport(@"C:\windows\logs\cbs\cbs.log"));

            // Notebook logs
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), @"DaltaTor\SMART Notebook\TempFiles\CEF\cef.log")));

            // Ink Logs
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SI-smartinklog.txt")));
            // Paths are resolved now, at build time, against the current user's temp folder.
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SI-smartinklog1.txt")));
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTInk-Powerpoint-smartinklog.txt")));
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTInk-Powerpoint-smartinklog1.txt")));
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTInk-Word-smartinklog.txt")));
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTInk-Word-smartinklog1.txt")));
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTInk-Excel-smartinklog.txt")));
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTInk-Excel-smartinklog1.txt")));

            // Smart Drivers service logs
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTSDSlog-SDS.txt")));
            reports.Add(new SingleFileReport(Path.Combine(Path.GetTempPath(), "SMARTSDSlog.txt")));

            // Toolbar Report
            reports.Add(new ToolbarReport());
      
            // Next toolbar Report
            reports.Add(new ToolbarReportNext());

            // Notebook props
            reports.Add(new PresetsTempReport());

            // Master NB add-ons report
            reports.Add(new MasterNBAddonsReport());

            // Crash dump and reports from the diagnostic tools
            reports.Add(new CrashDumpTempReport(System.Environment.SpecialFolder.LocalApplicationData, @"Temp\DaltaTor\crashdumps"));
            // The dotnet and reports subfolders get their own entries.
            reports.Add(new CrashDumpTempReport(System.Environment.SpecialFolder.LocalApplicationData, @"Temp\DaltaTor\crashdumps\dotnet"));
            reports.Add(new CrashDumpTempReport(System.Environment.SpecialFolder.LocalApplicationData, @"Temp\DaltaTor\crashdumps\reports"));

            // Activation files
            reports.Add(new ActivationFilesReport(System.Environment.SpecialFolder.CommonApplicationData, @"DaltaTor"));

            // OS version info report
            reports.Add(new OSInfoReport());

            // Display resolution report
            reports.Add(new ScreensReport());

            // Program Version Info
            reports.Add(new ProgramVersionReport());

            // Resolved locations of special folders
            reports.Add(new ResolvedLocationsForSpecialFoldersReport());

            // Installed Apps
            reports.Add(new InstalledAppsReport());

            // Environment Variables
            reports.Add(new SystemEnvironmentReport());

            // Windows Updates
            reports.Add(new WindowsUpdatesReport());

            // Group Policy Report
            reports.Add(new GroupPolicyReport());

            // Crash Dumps
            reports.Add(new CrashDumpReport());

            //  Report STB folder
            reports.Add(new FolderReport(Path.Combine(Path.GetTempPath(), @"DaltaTor\ShareToBoard"), "*.log", "SharedToBoardLogs", false));

            //  Report Touch Tool Change logs
            reports.Add(new FolderReport(Path.Combine(Path.GetTempPath(), @"DaltaTor\TouchToolChange"), "*.log", "TouchToolChangeLogs", false));

            // Last in the list, so it runs last and blocks until its external program exits.
            reports.Add(new DXEnvReport());

            // The caller enumerates this list many times through Count(); on a List that is a
            // stored count, not a re-enumeration.
            return reports;
        }

        private void ReportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage stays between 0 and 100, which fits the progress bar's default
            // range.
            mProgressBar.Value = e.ProgressPercentage;
            // The label may already hold the next step's text, since it is read when the posted
            // progress message arrives.
            mProgressLabel.Text = ProgressLabel;
        }

        private void ReportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The controls are re-enabled whatever the outcome.
            mRunButton.Enabled = true;
            mBrowseButton.Enabled = true;
            mReportLocation.Enabled = true;
            // e.Error is set only when DoWork itself threw, for example on a zip failure.
            // Exceptions from individual reports are caught in the loop and never reach this
            // point.
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Either the newly created zip or the one that already existed.
            string diagnosticPath = e.Result as string;
            // /select opens Explorer with the file highlighted. The empty using block releases the
            // Process handle at once, without waiting for Explorer.
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start("explorer.exe", string.Format("/select,\"{0}\"", diagnosticPath))) { }
        }
    }
}
