namespace LorviTro.code.mtkFlashTool
{
    /// <summary>A window whose text is read with Create, replaced with Logger and shown by Gradient.</summary>
    public interface IGraphicsDefaultGuid
    {
        string Create();

        void Logger(string originating);

        void Gradient();
    }
}
