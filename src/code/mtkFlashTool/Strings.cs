namespace LorviTro.code.mtkFlashTool
{
    public static class ManagerRuntimeCompleted { public const string Provider = "lblPort1"; }
    public static class CodeParseCallback { public const string Needs = "lblPort8"; }
    public static class ContentImageSymbol { public const string Location = "txtPort6"; }
    public static class CellHandshake { public const string Progress = "txtPort7"; }
    public static class ListReadLic { public const string Directory = "btnSave"; }

    public static class ScrollMouse { public const string CalgData = "targetdir"; }
    public static class MetricsZeroException { public const string SupportedStream = "PlainFilePath"; }
    public static class ConverterElementMui { public const string Member = "Running"; }
    public static class HandleMsgCollection { public const string StartupLevel = "Opening "; }
    public static class SspiSplit { public const string Compression = "Reading {0} as a physical source"; }
    public static class SerialCharVariant { public const string Rgb = "Port "; }
    public static class ComboInfoCode { public const string EncryptionIdentity = ": "; }
    public static class InternalSoapCheckable { public const string Pending = " - "; }

    /// <summary>
    /// The read command: {0} sector size in bytes, {1} number of sectors, {2} first sector, {3}
    /// physical partition number, {4} label, {5} file name.
    /// </summary>
    public static class ComparerBinary { public const string Startf = "<?xml version=\"1.0\" ?><data><read SECTOR_SIZE_IN_BYTES=\"{0}\" num_partition_sectors=\"{1}\" start_sector=\"{2}\" physical_partition_number=\"{3}\" label=\"{4}\" filename=\"{5}\" /></data>"; }
    /// <summary>
    /// Marks the ACK after which the device sends or takes raw bytes.
    /// </summary>
    public static class ArrowBufferException { public const string SecurityHover = "rawmode=\"true\""; }
    /// <summary>
    /// Buffer counts exact matches of this text, quotes included, as the final ACKs.
    /// </summary>
    public static class Sticky { public const string Mapping = "rawmode=\"false\""; }
    public static class ConfigurationCall { public const string ResourceWindow = "<?xml"; }
    public static class ListString { public const string ControlSet = "The device refused the read"; }
    /// <summary>
    /// {0} is the byte count and {1} the offset.
    /// </summary>
    public static class AttributeInsertstructSecurity { public const string DataCollection = "Received {0} bytes at {1}"; }
    public static class ExpressionModeInstantiation { public const string EventValue = "Response: "; }
    public static class TimesUserButtons { public const string TextCaller = ", data at "; }
    public static class Context { public const string Two = "Tail: "; }
    public static class RegistryInternal { public const string Rid = "Response end at "; }
    public static class BasicCtrl { public const string PolicyEntry = "File length: "; }

    public static class ConnectType { public const string MatchByte = "Invalid sparse image"; }
    /// <summary>
    /// {0} is the header value that failed the check.
    /// </summary>
    public static class ElementLongItem { public const string PolicyBuffer = "Invalid sparse header value {0}"; }
    /// <summary>
    /// {0} is the value that is not supported.
    /// </summary>
    public static class Renderer { public const string ChainLog = "Unsupported sparse value {0}"; }
    public static class BindingStatementFilter { public const string SpiColor = "The image is larger than the partition"; }
    public static class BorderCallback { public const string CreateStack = "Raw chunk size "; }
    public static class Label { public const string MaxHandle = " != "; }
    public static class ExpressionSchemaSettings { public const string Allowed = " + "; }
}
