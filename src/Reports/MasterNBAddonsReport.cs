using System;
using System.IO;

namespace EnvironmentDump.Reports
{
    class MasterNBAddonsReport : FolderReport
    {
        /// <summary>
        /// Collects the Notebook add-ons shared by all users into a "NotebookAddons" folder.
        /// </summary>
        public MasterNBAddonsReport()
            : base(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"DaltaTor\SMART Notebook\Addons"), "*.*", "NotebookAddons", false)
        {
        }
    }
}
