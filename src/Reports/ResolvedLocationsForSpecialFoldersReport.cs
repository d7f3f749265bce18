/*
 * Writes one "name: path" line for each name of the Environment.SpecialFolder enumeration into
 * SpecialFolders.txt.
 */
using System;
using System.IO;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Writes where each special folder resolves on this machine.
    /// </summary>
    class ResolvedLocationsForSpecialFoldersReport : IReport
    {
        public void Write(IReportOutput output)
        {
            using (StreamWriter writer = output.CreateOutputFile("SpecialFolders.txt"))
            {
                // Names are walked instead of values because some names share one value; parsing
                // each name back gives that value, so every alias gets its own line.
                foreach (string name in Enum.GetNames(typeof(Environment.SpecialFolder)))
                {
                    Environment.SpecialFolder folder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), name);
                    writer.WriteLine("{0}: {1}", name, Environment.GetFolderPath(folder));
                }
            }
        }
    }
}
