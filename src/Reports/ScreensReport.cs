/*
 * Writes a block with device name, primary flag, bounds, working area and color depth for each
 * entry of Screen.AllScreens into Screens.txt, ending each block with a blank line.
 */
using System.IO;
using System.Windows.Forms;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Writes the resolution and layout of every display.
    /// </summary>
    class ScreensReport : IReport
    {
        public void Write(IReportOutput output)
        {
            using (StreamWriter writer = output.CreateOutputFile("Screens.txt"))
            {
                foreach (Screen screen in Screen.AllScreens)
                {
                    writer.WriteLine("Device Name: {0}", screen.DeviceName);
                    writer.WriteLine("Primary: {0}", screen.Primary);
                    writer.WriteLine("Bounds: {0}", screen.Bounds);
                    // The working area is the bounds less the taskbar and docked toolbars.
                    writer.WriteLine("Working Area: {0}", screen.WorkingArea);
                    writer.WriteLine("Bits Per Pixel: {0}", screen.BitsPerPixel);
                    writer.WriteLine();
                }
            }
        }
    }
}
