using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace ZalneVan
{
    /// <summary>
    /// Reads the installed Office version and reads and writes Word's macro settings in the
    /// registry.
    /// </summary>
    static class Helper
    {
        public enum OfficeComponent
        {
            Word
        }

        // Executable names, indexed by OfficeComponent.
        private static readonly string[] executables = { "winword.exe" };

        /// <summary>
        /// The full file version of the component's executable, whose path Office setup registers
        /// under App Paths. null when the key or the file is missing.
        /// </summary>
        public static string GetVersion(OfficeComponent component)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + executables[(int)component]))
            {
                string path = key == null ? null : key.GetValue("") as string;
                if (path == null || !File.Exists(path))
                {
                    return null;
                }
                return FileVersionInfo.GetVersionInfo(path).FileVersion;
            }
        }

        /// <summary>
        /// The first part of a version (12 for "12.0.6425.1000"); 0 for null or an unreadable
        /// version.
        /// </summary>
        public static int GetMajorVersion(string version)
        {
            return GetVersionPart(version, 0);
        }

        /// <summary>
        /// The third part of a version (6425 for "12.0.6425.1000").
        /// </summary>
        public static int GetBuildVersion(string version)
        {
            return GetVersionPart(version, 2);
        }

        private static int GetVersionPart(string version, int index)
        {
            int part;
            string[] parts = (version ?? "").Split('.');
            if (parts.Length > index && int.TryParse(parts[index], out part))
            {
                return part;
            }
            return 0;
        }

        /// <summary>
        /// The year of the installed Word: "2002", "2003", "2007" or "2010"; null for any other
        /// version or no Word.
        /// </summary>
        public static string GetWordVersion()
        {
            switch (GetMajorVersion(GetVersion(OfficeComponent.Word)))
            {
                case 10: return "2002";
                case 11: return "2003";
                case 12: return "2007";
                case 14: return "2010";
                default: return null;
            }
        }

        private static string SecurityKey(int majorVersion)
        {
            return @"Software\Microsoft\Office\" + majorVersion + @".0\Word\Security";
        }

        /// <summary>
        /// Word's macro settings as they stand for the given major version; null when its security
        /// key does not exist.
        /// </summary>
        public static MacroObject GetMacroSettings(int majorVersion)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SecurityKey(majorVersion)))
            {
                if (key == null)
                {
                    return null;
                }
                MacroObject mo = new MacroObject();
                mo.AccessVBOM = key.GetValue("AccessVBOM");
                mo.VBAWarnings = key.GetValue("VBAWarnings");
                return mo;
            }
        }

        /// <summary>
        /// Writes AccessVBOM 1 and VBAWarnings 2 for the given major version. false when there is
        /// no Word version to write for.
        /// </summary>
        public static bool SetMacroSettings(int majorVersion)
        {
            if (majorVersion == 0)
            {
                return false;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SecurityKey(majorVersion)))
            {
                key.SetValue("AccessVBOM", 1, RegistryValueKind.DWord);
                key.SetValue("VBAWarnings", 2, RegistryValueKind.DWord);
            }
            return true;
        }
    }
}
