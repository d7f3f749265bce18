using System;
using System.IO;

namespace EnvironmentDump.Reports
{
    class ToolbarReport : FolderReport
    {
        /// <summary>
        /// Collects the Notebook toolbar files of the current user into a "Toolbar" folder.
        /// </summary>
        public ToolbarReport()
            : base(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"DaltaTor\SMART Notebook\Toolbar"), "*.*", "Toolbar", false)
        {
        }
    }
}
