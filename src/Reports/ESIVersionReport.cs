/*
 * Looks up one product among the uninstall entries that InstalledAppsReport enumerates and writes
 * its version to ESIVersion.txt, or "not found" when no entry's DisplayName matches.
 */
using System.IO;
using System.Linq;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Writes the installed version of one product, as its uninstall entry gives it.
    /// </summary>
    class ESIVersionReport : IReport
    {
        private string mProductName;

        public ESIVersionReport(string productName)
        {
            mProductName = productName;
        }

        public void Write(IReportOutput output)
        {
            // Equals is called on the product name, so an entry without a DisplayName fails to
            // match; the first match wins, and its version stays null if it lacks DisplayVersion.
            string version = InstalledAppsReport.UninstallEntries()
                .Where(entry => mProductName.Equals(entry.GetValue("DisplayName")))
                .Select(entry => entry.GetValue("DisplayVersion")?.ToString())
                .FirstOrDefault();
            using (StreamWriter writer = output.CreateOutputFile("ESIVersion.txt"))
            {
                writer.WriteLine("{0}: {1}", mProductName, version ?? "not found");
            }
        }
    }
}
