using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorviTro.code.mtkFlashTool;

namespace LorviTro.code.module
{
    public partial class ComPortConfig : Form
    {
        public MainForm MainForm;
        
        public ComPortConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler: fills only empty text boxes from the saved list, in the group box's
        /// control order, and stops once the saved entries run out.
        /// </summary>
        public void ComPortConfig_Load(object sender, EventArgs e)
        {
            this.MainForm = (MainForm)this.Owner;
            
            string[] arrPorts = DataAccess.Read(ActionData.Week).Split(new char[] { ',' });
            int idx = 0;
            foreach (Control control in this.groupPorts.Controls)
            {
                // Guards the index so a stored list shorter than the boxes never reads past the
                // array.
                if (idx > arrPorts.Length - 1)  break;
                
                if (control is TextBox)
                {
                    TextBox tb = control as TextBox;
                    if (string.IsNullOrEmpty(tb.Text))
                    {
                        tb.Text = arrPorts[idx];
                        idx++;
                    }
                }
            }
        }

        /// <summary>
        /// Collects every non-empty box, trims it, sorts, and saves the result as one string, so a
        /// reload returns the ports in sorted order rather than typed order.
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            List<string> arrPorts = new List<string>();
            foreach (Control control in this.groupPorts.Controls)
            {
                if (control is TextBox)
                {
                    TextBox tb = control as TextBox;
                    // A box holding only spaces passes this check and is saved as an empty entry
                    // after Trim.
                    if (!string.IsNullOrEmpty(tb.Text))
                    {
                        arrPorts.Add(tb.Text.Trim());
                    }
                }
            }
            arrPorts.Sort();
            string strPorts = string.Join(WebFiltersAsync.FlagsGet, arrPorts.ToArray());
            DataAccess.Save(ActionData.Week, strPorts);
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
