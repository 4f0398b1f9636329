namespace LorviTro.Properties
{
    public static class MngdFlags { public const string PathCrlf = "groupPorts"; }
    public static class PrintPointDescriptor { public const string DataMenu = "COM ports"; }
    public static class GridProcess { public const string Cxminspacing = "txtPort3"; }
    public static class ManifestTransmitAttribute { public const string Microsoft = "txtPort4"; }
    public static class EventFilter { public const string Click = "txtPort5"; }
    public static class WriteObject { public const string Header = "lblPort6"; }
    public static class CodeMessage { public const string RegistryType = "lblPort4"; }
    public static class Event { public const string Mail = "lblPort5"; }
    public static class WeakClrResult { public const string Cannot = "txtPort8"; }
    public static class SignerEventLoop { public const string Form = "lblPort2"; }

    public static class UnknownElements { public const string ValueName = "response"; }
    public static class ItemWinhttpData { public const string Lwa = "</data>"; }
    public static class Cookie { public const string Visual = "Response header at "; }
    /// <summary>
    /// {0} is the byte count and {1} the offset; string.Format callers must keep that order.
    /// </summary>
    public static class Wait { public const string UsageRows = "Writing {0} bytes at {1}"; }
    public static class MethodSecurity { public const string Creating = "Cannot write the file: "; }
    /// <summary>
    /// The program command: {0} sector size in bytes, {1} number of sectors, {2} first sector, {3}
    /// physical partition number, {4} label.
    /// </summary>
    public static class HttpResolve { public const string NameFile = "<?xml version=\"1.0\" ?><data><program SECTOR_SIZE_IN_BYTES=\"{0}\" num_partition_sectors=\"{1}\" start_sector=\"{2}\" physical_partition_number=\"{3}\" label=\"{4}\" /></data>"; }
    public static class StateWebMode { public const string QueryRange = "Unsupported sparse image version"; }
    /// <summary>
    /// {0} is the sectors the image needs and {1} the sectors the partition has.
    /// </summary>
    public static class MessageObject { public const string Border = "The image needs {0} sectors, the partition has {1}"; }
    public static class GraphicsGroupMode { public const string CalledWrite = "Skip chunk size "; }
}
