using System.Drawing;
using System.Windows.Forms;

namespace IM27xxAppli
{
    /// <summary>
    /// Modeless message shown while a connection or an adjustment runs; the caller sets labelMsg.Text
    /// and disposes the form when the work ends.
    /// </summary>
    public class Form_Message : Form
    {
        public Label labelMsg;

        public Form_Message()
        {
            this.labelMsg = new Label();
            this.labelMsg.Dock = DockStyle.Fill;
            this.labelMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.labelMsg.Name = "labelMsg";
            this.ClientSize = new Size(260, 80);
            this.Controls.Add(this.labelMsg);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.Name = "Form_Message";
            this.Text = Application.ProductName;
        }
    }
}
