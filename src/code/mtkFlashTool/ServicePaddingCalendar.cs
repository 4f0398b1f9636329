namespace LorviTro.code.mtkFlashTool
{
    /// <summary>Element type of MuiAsync.Flags, a list that nothing fills or reads.</summary>
    public class ServicePaddingCalendar
    {
    }
}
