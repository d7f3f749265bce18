/*
 * Walks the local machine's .NET Framework setup key depth-first and writes one line for each
 * subkey that has a Version value. Write opens the key and the output file, then WriteVersions
 * recurses, passing each level its path plus a backslash as a prefix.
 */
using Microsoft.Win32;
using System.IO;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Lists the installed .NET Framework versions, with their release numbers where known.
    /// </summary>
    class NetVersionReport : IReport
    {
        public void Write(IReportOutput output)
        {
            using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP"))
            using (StreamWriter writer = output.CreateOutputFile("NetVersions.txt"))
            {
                WriteVersions(ndp, "", writer);
            }
        }

        /// <summary>
        /// Writes each subkey, at any depth, that has a Version value.
        /// </summary>
        private static void WriteVersions(RegistryKey key, string path, StreamWriter writer)
        {
            foreach (string subKeyName in key.GetSubKeyNames())
            {
                string subKeyPath = path + subKeyName;
                using (RegistryKey subKey = key.OpenSubKey(subKeyName))
                {
                    object version = subKey.GetValue("Version");
                    if (version != null)
                    {
                        object release = subKey.GetValue("Release");
                        writer.WriteLine(release == null ? "{0}: {1}" : "{0}: {1} (Release {2})", subKeyPath, version, release);
                    }
                    // Recursing after the write puts a parent's line before its children's, and
                    // the trailing backslash makes child paths read like "v4\Full".
                    WriteVersions(subKey, subKeyPath + @"\", writer);
                }
            }
        }
    }
}
