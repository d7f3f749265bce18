/*
 * Dumps one registry key of a chosen hive and view into a text file: Write opens the key and names
 * the file, and WriteKey prints the key's name in brackets, its values as quoted name/value pairs
 * and a blank line, then recurses depth first into each subkey, disposing each before opening the
 * next.
 */
using Microsoft.Win32;
using System.IO;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Exports a registry key and all its subkeys, with their values, into one text file.
    /// </summary>
    class RegistryReport : IReport
    {
        private RegistryHive mHive;
        private RegistryView mView;
        private string mKeyPath;

        public RegistryReport(RegistryHive hive, RegistryView view, string keyPath)
        {
            mHive = hive;
            mView = view;
            mKeyPath = keyPath;
        }

        public void Write(IReportOutput output)
        {
            // Example: hive CurrentUser, view Registry32 and key path Software\X give
            // "<stRegFileName> - CurrentUser Registry32 X.txt"; only the last segment of the path
            // is used.
            string filename = string.Format("{0} - {1} {2} {3}.txt", Constants.stRegFileName, mHive, mView, Path.GetFileName(mKeyPath));
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(mHive, mView))
            using (RegistryKey key = baseKey.OpenSubKey(mKeyPath))
            using (StreamWriter writer = output.CreateOutputFile(filename))
            {
                WriteKey(key, writer);
            }
        }

        private static void WriteKey(RegistryKey key, StreamWriter writer)
        {
            writer.WriteLine("[{0}]", key.Name);
            foreach (string name in key.GetValueNames())
            {
                writer.WriteLine("\"{0}\"=\"{1}\"", name, key.GetValue(name));
            }
            writer.WriteLine();

            foreach (string subKeyName in key.GetSubKeyNames())
            {
                using (RegistryKey subKey = key.OpenSubKey(subKeyName))
                {
                    WriteKey(subKey, writer);
                }
            }
        }
    }
}
