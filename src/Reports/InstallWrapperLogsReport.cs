using System.IO;

namespace EnvironmentDump.Reports
{
    class InstallWrapperLogsReport : FolderReport
    {
        /// <summary>
        /// Collects the *.log files that the installer wrapper leaves in its temp folder.
        /// </summary>
        public InstallWrapperLogsReport()
            : base(Path.Combine(Path.GetTempPath(), @"DaltaTor\" + Constants.esiProductName), "*.log", Constants.esiLogFolder, false)
        {
        }
    }
}
