namespace LorviTro.Properties
{
    /// <summary>
    /// The program's settings class. Its values live in the appSettings that DataAccess reads.
    /// </summary>
    public sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());
    }
}
