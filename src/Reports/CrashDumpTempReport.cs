using System;
using System.IO;

namespace EnvironmentDump.Reports
{
    class CrashDumpTempReport : FolderReport
    {
        /// <summary>
        /// Resolves the special folder when the report is constructed and collects all files into
        /// the crash dump folder.
        /// </summary>
        public CrashDumpTempReport(Environment.SpecialFolder specialFolder, string restOfPath)
            : base(Path.Combine(Environment.GetFolderPath(specialFolder), restOfPath), "*.*", Constants.dumpFolder, false)
        {
        }
    }
}
