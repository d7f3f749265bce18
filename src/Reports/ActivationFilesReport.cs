/*
 * Points FolderReport at the *.dat files in a special folder plus a relative path, under the label
 * ActivationFiles.
 */
using System;
using System.IO;

namespace EnvironmentDump.Reports
{
    class ActivationFilesReport : FolderReport
    {
        public ActivationFilesReport(Environment.SpecialFolder specialFolder, string restOfPath)
            : base(Path.Combine(Environment.GetFolderPath(specialFolder), restOfPath), "*.dat", "ActivationFiles", false)
        {
        }
    }

}
