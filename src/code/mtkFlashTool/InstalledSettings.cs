using System.IO;
using LorviTro.code.module;

namespace LorviTro.code.mtkFlashTool
{
    /// <summary>The installer's work on the settings file in the folder the program is installed in.</summary>
    public class InstalledSettings
    {
        /// <summary>
        /// Puts the settings file that ships beside the program into folder when it has none, so a
        /// saved COM port list survives a reinstall.
        /// </summary>
        public void Copy(string folder)
        {
            string target = Target(folder);
            if (!File.Exists(target))
            {
                File.Copy(DataAccess.SettingsFile, target);
            }
        }

        /// <summary>Sets or clears the read-only attribute of the settings file in folder.</summary>
        public void SetReadOnly(string folder, bool readOnly)
        {
            string target = Target(folder);
            FileAttributes attributes = File.GetAttributes(target);
            File.SetAttributes(target, readOnly ? attributes | FileAttributes.ReadOnly : attributes & ~FileAttributes.ReadOnly);
        }

        private static string Target(string folder)
        {
            return Path.Combine(folder, Path.GetFileName(DataAccess.SettingsFile));
        }
    }
}
