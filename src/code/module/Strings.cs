using System;

namespace LorviTro.code.module
{
    /// <summary>
    /// readonly rather than const because Environment.NewLine is known only at run time.
    /// </summary>
    public static class Methods { public static readonly string Accelerations = Environment.NewLine; }
    public static class ParallelPosition { public const string Xml = ""; }

    public static class MatchData { public const string BindingTimeout = "txtPort1"; }
    public static class StreamPreview { public const string Finally = "txtPort2"; }
    public static class DialogHeadersMessage { public const string Smim = "lblPort3"; }
    public static class LocalCancelModifier { public const string ReadEvt = "lblPort7"; }
    public static class Initialize { public const string Account = "COM"; }
    public static class EnumeratorComponent { public const string Invocation = "Save"; }
    /// <summary>
    /// The appSettings key under which the COM port list is saved.
    /// </summary>
    public static class ActionData { public const string Week = "ComPorts"; }
    /// <summary>
    /// Separates the ports in the saved list, as in "COM3,COM4".
    /// </summary>
    public static class WebFiltersAsync { public const string FlagsGet = ","; }
}
