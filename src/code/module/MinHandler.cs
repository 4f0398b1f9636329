using System.Windows.Forms;

namespace LorviTro.code.module
{
    /// <summary>
    /// Window base type whose Dtm string starts from ParallelPosition.Xml and is read and replaced
    /// through Create and Logger.
    /// </summary>
    public class MinHandler : Form, mtkFlashTool.IGraphicsDefaultGuid
    {
        public string Dtm = ParallelPosition.Xml;

        public string Create()
        {
            return this.Dtm;
        }

        public void Logger(string originating)
        {
            this.Dtm = originating;
        }

        public virtual void Gradient()
        {

        }
    }
}
