using System.Configuration;

namespace LorviTro.code.module
{
    /// <summary>
    /// The program's settings: the appSettings of the settings file that ships beside the program.
    /// </summary>
    public static class DataAccess
    {
        public static readonly string SettingsFile = typeof(DataAccess).Assembly.Location + ".config";

        /// <summary>The value saved under key, or the empty string when there is none.</summary>
        public static string Read(string key)
        {
            KeyValueConfigurationElement setting = Open().AppSettings.Settings[key];
            return setting == null ? string.Empty : setting.Value;
        }

        public static void Save(string key, string value)
        {
            Configuration configuration = Open();
            configuration.AppSettings.Settings.Remove(key);
            configuration.AppSettings.Settings.Add(key, value);
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        private static Configuration Open()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = SettingsFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
    }
}
