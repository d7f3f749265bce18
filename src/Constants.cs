/*
 * Holds the fixed values the diagnostic reports share: registry key paths, a USB vendor ID string,
 * tables of products and browsers, markers for reading dxdiag text output, output subfolder names,
 * crash dump locations, and a table from numeric model IDs to display names. The nested
 * SmartProduct and Browser types are immutable records, and their tables are exposed as read-only
 * lists so callers can read them but not change them. Everything is static and set once when the
 * class is first used.
 */
using System.Collections.Generic;

namespace EnvironmentDump
{
    public static class Constants
    {
        /// <summary>
        /// Relative subkey path with no hive prefix. MainUI pairs it with a hive and a registry
        /// view when it builds each RegistryReport, and crashReporter is a child key under it.
        /// </summary>
        public readonly static string smartKey = @"Software\DaltaTor";
        public readonly static string crashReporter = @"Software\DaltaTor\Crash Reporter";

        /// <summary>
        /// Four hex digits with no 0x prefix, kept as a string rather than a number.
        /// </summary>
        public readonly static string smartUSBVid = "0B8C";
        /// <summary>
        /// Immutable record: each field is set once in the constructor and read only through its
        /// getter. When the caller omits prefix, it becomes the empty string.
        /// </summary>
        public class SmartProduct
        {
            private readonly string name;
            private readonly bool subPath;
            private readonly string regVersionName;
            private readonly string prefix;
            public SmartProduct(string name, bool subPath, string regVersionName, string prefix = "")
            {
                this.name = name;
                this.subPath = subPath;
                this.regVersionName = regVersionName;
                this.prefix = prefix;
            }

            public string Name { get { return name; }  }
            public bool SubPath { get { return subPath; }  }
            public string RegVersionName { get { return regVersionName; }  }
            public string Prefix { get { return prefix; }  }
        
        };

        /// <summary>
        /// AsReadOnly wraps the list, so calling Add or Remove through this IList throws
        /// NotSupportedException. All three entries pass false for SubPath and an empty Prefix.
        /// </summary>
        public readonly static IList<SmartProduct> smartProducts = new List<SmartProduct>
        {
            new SmartProduct("SMART Board Drivers", false, "Drivers Version", ""),
            new SmartProduct("SMART Ink", false, "Version", ""),
            new SmartProduct("Notebook Software", false, "Notebook Version", "")
        }.AsReadOnly();

        /// <summary>
        /// MainUI passes this name to ESIVersionReport as the product to look up.
        /// </summary>
        public readonly static string esiProductName = "SMART Education Software Installer";

        /// <summary>
        /// Full path with the hive name, the form Registry.GetValue takes. The trailing backslash
        /// means an executable name appended to it forms a subkey path, for example ...\App
        /// Paths\excel.exe.
        /// </summary>
        public readonly static string appPathReg = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";

        /// <summary>
        /// Immutable pair of an executable file name and a flag. In the browsers list below, only
        /// the first entry sets the flag to true.
        /// </summary>
        public class Browser
        {
            private readonly string browserExe;

            private readonly bool wdkSupport;
            public Browser(string browserExe, bool wdkSupport)
            {
                this.browserExe = browserExe;
                this.wdkSupport = wdkSupport;
            }

            public string BrowserExe { get { return browserExe; } }
            public bool WdkSupport { get { return wdkSupport; } }
        };

        public readonly static IList<Browser> browsers = new List<Browser>
        {
            new Browser("chrome.exe", true),
            new Browser("firefox.exe", false),
            new Browser("IEXPLORE.exe", false),
        }.AsReadOnly();

        /// <summary>
        /// Plain array: readonly only stops the field from being reassigned, so its elements can
        /// still be overwritten.
        /// </summary>
        public readonly static string[] officeExe = { "Winword.exe", "excel.exe", "powerpnt.exe"};

        /// <summary>
        /// File name and line markers for dxdiag text output. The section runs from the sectionName
        /// header to the nextSectionName header. Each prefix keeps its colon and trailing space, so
        /// a matching line's value starts right after the prefix.
        /// </summary>
        public readonly static string dxdiagFileName = @"DXDiag Complete Text Output.txt";
        public readonly static string sectionName = @"Display Devices";
        public readonly static string nextSectionName = @"Sound Devices";
        public readonly static string adapterNamePrefix = @"Card name: ";
        public readonly static string displayResPrefix = @"Current Mode: ";
        public readonly static string driverVersionPrefix = @"Driver Version: ";
        public readonly static string driverDatePrefix = @"Driver Date/Size: ";

        /// <summary>
        /// Subfolder names used inside the report output folder.
        /// </summary>
        public readonly static string genLogFolder = "General Logs";
        public readonly static string inkLogFolder = "Ink Logs";
        public readonly static string esiLogFolder = "ESI Logs";
        public readonly static string dumpFolder = "Crash Dump Files";

        /// <summary>
        /// Registry paths include the hive name. The matching defaults hold unexpanded %VAR%
        /// references, so they need Environment.ExpandEnvironmentVariables before they can be used
        /// as file system paths.
        /// </summary>
        public readonly static string localDumpReg = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\Windows Error Reporting\LocalDumps";
        public readonly static string localDumpDefault = @"%LOCALAPPDATA%\CrashDumps";

        public readonly static string systemDumpReg = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\CrashControl";
        public readonly static string systemDumpDefault = @"%SystemRoot%\MEMORY.DMP";

        public readonly static string stRegFileName = "DaltaTor Registry";

        /// <summary>
        /// Maps numeric model IDs to display names. readonly only fixes the reference, so entries
        /// can still be added or replaced. The keys are not contiguous: 141 is absent, so
        /// modelDict[141] throws KeyNotFoundException, while TryGetValue(141, out _) returns false.
        /// </summary>
        public readonly static Dictionary<int, string> modelDict = new Dictionary<int, string>
        {
            { 64, "SmartSlateWS100" },
            { 65, "SympodiumID250" },
            { 66, "SympodiumID350" },
            { 67, "SympodiumID370" },
            { 68, "SMART Table" },
            { 69, "SympodiumID420" },
            { 70, "SmartSlateWS200" },
            { 96, "CAM301 - Wall Street Camera" },
            { 97, "Mic500 - Wall Street Yamaha SMART Audio System" },
            { 98, "Wall Street Console" },
            { 128, "SC4 (byte 4)" },
            { 129, "SC5 (byte 4)" },
            { 130, "SC6 (byte 4)" },
            { 131, "SC4 Plasma (byte 4)" },
            { 132, "SC6 8N1 (byte 4)" },
            { 133, "SC7 (byte 4)" },
            { 134, "Crane (byte 4)" },
            { 135, "Sympodium (byte 4)" },
            { 136, "Room Control (byte 4)" },
            { 137, "XPort 30 (byte 4)" },
            { 138, "Wonderbar (byte 4)" },
            { 139, "SC8 (DViT) (byte 4)" },
            { 140, "Soft serial switch (byte 4)" },
            { 142, "DT770" },
            { 143, "SB600" },
            { 144, "Interactive Display Frame" },
            { 145, "compass" },
            { 146, "cobra" },
            { 147, "CS-Nahanni" },
            { 148, "CS-Erie" },
            { 149, "CS-Fraser" },
            { 150, "VIPER" },
            { 151, "beetle" },
            { 152, "SBD600 (SC9)" },
            { 153, "SBX800" },
            { 154, "SBD600 (SC12)" },
            { 155, "6052i interactive display" },
            { 156, "SBX800 extender" },
            { 157, "8070i interactive flat panel" },
            { 158, "SBX800 wireless module" },
            { 159, "SB480" },
            { 160, "Podium 18" },
            { 161, "Podium 24" },
            { 162, "NextWindow 2700 overlay" },
            { 163, "Podium 18\" phase 2" },
            { 164, "Podium 24\" phase 2" },
            { 165, "8055i interactive flat panel" },
            { 166, "SPIKE interactive projector" },
            { 167, "60wi interactive projector" },
            { 168, "8070i" },
            { 169, "Table 442i" },
            { 170, "Table 442i System" },
            { 171, "SBM600" },
            { 172, "8084i interactive flat panel" },
            { 173, "4070i interactive flat panel from M2L" },
            { 174, "Interactive Sharing Cable for Wall Street" },
            { 175, "Gen 5 (P65/E65/P55/E55)" },
            { 176, "4065i interactive flat panel from M2L" },
            { 177, "4055i interactive flat panel from M2L" },
            { 178, "SoC connection to a remote laptop" }
        };
    }
}
