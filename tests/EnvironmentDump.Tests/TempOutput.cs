using System;
using System.IO;

namespace EnvironmentDump.Tests
{
    /// <summary>
    /// A new temp folder whose name has spaces, as the program's own output folder has, made by
    /// the program's ReportOutput and deleted when the test ends.
    /// </summary>
    class TempOutput : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "EnvironmentDump Tests " + Guid.NewGuid());

        public readonly ReportOutput Output;

        public TempOutput()
        {
            Output = new ReportOutput(Folder);
        }

        public string Read(string filename) => File.ReadAllText(Path.Combine(Folder, filename));

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
