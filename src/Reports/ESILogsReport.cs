using System.IO;

namespace EnvironmentDump.Reports
{
    class ESILogsReport : FolderReport
    {
        /// <summary>
        /// Collects the matching files of folderPath, or of the temp folder when none is given,
        /// into the ESI logs folder.
        /// </summary>
        public ESILogsReport(string searchPattern, string folderPath = null)
            : base(folderPath ?? Path.GetTempPath(), searchPattern, Constants.esiLogFolder, false)
        {
        }
    }
}
