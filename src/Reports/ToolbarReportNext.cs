using System;
using System.IO;

namespace EnvironmentDump.Reports
{
    class ToolbarReportNext : FolderReport
    {
        /// <summary>
        /// Collects the next Notebook toolbar files of the current user into a "ToolbarNext" folder.
        /// </summary>
        public ToolbarReportNext()
            : base(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"DaltaTor\SMART Notebook\ToolbarNext"), "*.*", "ToolbarNext", false)
        {
        }
    }
}
