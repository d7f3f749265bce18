using System.IO;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Copies the files of a folder that match a search pattern into a folder of the output.
    /// </summary>
    class FolderReport : IReport
    {
        private string mFolderPath;
        private string mSearchPattern;
        private string mOutputFolderName;
        private bool mRecursive;

        public FolderReport(string folderPath, string searchPattern, string outputFolderName, bool recursive)
        {
            mFolderPath = folderPath;
            mSearchPattern = searchPattern;
            mOutputFolderName = outputFolderName;
            mRecursive = recursive;
        }

        public void Write(IReportOutput output)
        {
            // The files are listed first, so a missing source folder throws before an empty output
            // folder is made.
            string[] files = Directory.GetFiles(mFolderPath, mSearchPattern,
                mRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            DirectoryInfo outputFolder = output.CreateOutputFolder(mOutputFolderName);
            foreach (string file in files)
            {
                File.Copy(file, Path.Combine(outputFolder.FullName, Path.GetFileName(file)), true);
            }
        }
    }
}
