namespace LorviTro.Properties
{
    /// <summary>
    /// The program's settings class. Its values live in the appSettings that DataAccess reads.
    /// </summary>
    public sealed class UnloadedPaint : System.Configuration.ApplicationSettingsBase
    {
        public static UnloadedPaint Default { get; } = (UnloadedPaint)Synchronized(new UnloadedPaint());
    }
}
