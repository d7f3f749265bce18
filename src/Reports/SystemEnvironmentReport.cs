/*
 * Writes each environment variable of the current process as "name=value" into
 * EnvironmentVariables.txt, ordered by name.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Writes every environment variable, sorted by name.
    /// </summary>
    class SystemEnvironmentReport : IReport
    {
        public void Write(IReportOutput output)
        {
            using (StreamWriter writer = output.CreateOutputFile("EnvironmentVariables.txt"))
            {
                // GetEnvironmentVariables returns an untyped dictionary in no set order, so its
                // entries are cast to DictionaryEntry and sorted by their string keys.
                foreach (DictionaryEntry variable in Environment.GetEnvironmentVariables().Cast<DictionaryEntry>().OrderBy(entry => (string)entry.Key))
                {
                    writer.WriteLine("{0}={1}", variable.Key, variable.Value);
                }
            }
        }
    }
}
