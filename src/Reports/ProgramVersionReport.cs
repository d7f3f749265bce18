using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Writes the versions of the products, browsers and Office programs that the software works
    /// with.
    /// </summary>
    class ProgramVersionReport : IReport
    {
        private static string notInstalled = "not installed";

        public void Write(IReportOutput output)
        {
            using (StreamWriter writer = output.CreateOutputFile("ProgramVersions.txt"))
            {
                foreach (Constants.SmartProduct product in Constants.smartProducts)
                {
                    object version = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + Constants.smartKey + @"\" + product.Name, product.RegVersionName, null);
                    writer.WriteLine("{0}: {1}", product.Name, version ?? notInstalled);
                }

                foreach (string exe in Constants.browsers.Select(browser => browser.BrowserExe).Concat(Constants.officeExe))
                {
                    // The default value of an App Paths entry is the full path of the program.
                    object path = Registry.GetValue(Constants.appPathReg + exe, "", null);
                    writer.WriteLine("{0}: {1}", exe, path == null ? notInstalled : FileVersionInfo.GetVersionInfo(path.ToString()).FileVersion);
                }
            }
        }
    }
}
