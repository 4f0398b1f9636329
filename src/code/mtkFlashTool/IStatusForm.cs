namespace LorviTro.code.mtkFlashTool
{
    /// <summary>
    /// A window whose text is read with GetStatusText, replaced with SetStatusText and shown by
    /// UpdateView.
    /// </summary>
    public interface IStatusForm
    {
        string GetStatusText();

        void SetStatusText(string text);

        void UpdateView();
    }
}
