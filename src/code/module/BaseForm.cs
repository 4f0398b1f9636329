using System.Windows.Forms;

namespace LorviTro.code.module
{
    /// <summary>
    /// Window base type whose StatusText string starts from ParallelPosition.Xml and is read and
    /// replaced through GetStatusText and SetStatusText.
    /// </summary>
    public class BaseForm : Form, mtkFlashTool.IStatusForm
    {
        public string StatusText = ParallelPosition.Xml;

        public string GetStatusText()
        {
            return this.StatusText;
        }

        public void SetStatusText(string text)
        {
            this.StatusText = text;
        }

        public virtual void UpdateView()
        {

        }
    }
}
