namespace LorviTro.code.mtkFlashTool
{
    /// <summary>Element type of ImageFile.Flags, a list that nothing fills or reads.</summary>
    public class ServicePaddingCalendar
    {
    }
}
