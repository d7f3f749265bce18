using System.IO;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Copies one file into the general logs folder of the output.
    /// </summary>
    class SingleFileReport : IReport
    {
        private string mFilePath;

        public SingleFileReport(string filePath)
        {
            mFilePath = filePath;
        }

        public void Write(IReportOutput output)
        {
            DirectoryInfo outputFolder = output.CreateOutputFolder(Constants.genLogFolder);
            File.Copy(mFilePath, Path.Combine(outputFolder.FullName, Path.GetFileName(mFilePath)), true);
        }
    }
}
