/*
 * Gives every report one root folder to write into. The constructor creates that folder, and each
 * method resolves a name against it with Path.Combine.
 */
using System.IO;

namespace EnvironmentDump
{
    class ReportOutput : IReportOutput
    {
        private string mOutputFolder;

        public ReportOutput(string outputFolder)
        {
            mOutputFolder = outputFolder;

            Directory.CreateDirectory(mOutputFolder);
        }

        public StreamWriter CreateOutputFile(string filename)
        {
            // The caller owns the writer and must dispose it. An existing file with the same name
            // is overwritten.
            return new StreamWriter(BuildOutputFilename(filename));
        }

        public DirectoryInfo CreateOutputFolder(string name)
        {
            return Directory.CreateDirectory(BuildOutputFilename(name));
        }

        public string BuildOutputFilename(string filename)
        {
            // If filename is an absolute path, Path.Combine returns it alone and the root folder
            // is ignored.
            return Path.Combine(mOutputFolder, filename);
        }
    }
}
