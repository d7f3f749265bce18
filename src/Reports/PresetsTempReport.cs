using System.IO;

namespace EnvironmentDump.Reports
{
    class PresetsTempReport : FolderReport
    {
        /// <summary>
        /// Collects the Notebook presets from the temp folder into a "NotebookPresets" folder.
        /// </summary>
        public PresetsTempReport()
            : base(Path.Combine(Path.GetTempPath(), @"DaltaTor\SMART Notebook\Presets"), "*.*", "NotebookPresets", false)
        {
        }
    }
}
