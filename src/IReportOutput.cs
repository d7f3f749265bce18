using System.IO;

namespace EnvironmentDump
{
    /// <summary>
    /// Where a report writes its files.
    /// </summary>
    interface IReportOutput
    {
        StreamWriter CreateOutputFile(string filename);

        DirectoryInfo CreateOutputFolder(string name);

        string BuildOutputFilename(string filename);
    }
}
