using System.Drawing;
using System.Windows.Forms;

namespace IM27xxAppli
{
    /// <summary>
    /// Help > Version: the program's name and version beside the logo.
    /// </summary>
    public class Form_Version : Form
    {
        private PictureBox pictureBox_logo;
        private Label labelName;
        private Label labelVersion;
        private Button buttonOK;

        public Form_Version()
        {
            this.pictureBox_logo = new PictureBox();
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.buttonOK = new Button();
            this.pictureBox_logo.Image = global::IM27xxAppli.Properties.Resources.BRILAVEL_logo_bl_n_cut;
            this.pictureBox_logo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_logo.Location = new Point(12, 12);
            this.pictureBox_logo.Size = new Size(296, 40);
            this.labelName.Text = Application.ProductName;
            this.labelName.Location = new Point(12, 62);
            this.labelName.Size = new Size(296, 20);
            this.labelVersion.Text = "Version " + Application.ProductVersion;
            this.labelVersion.Location = new Point(12, 86);
            this.labelVersion.Size = new Size(296, 20);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(233, 114);
            this.buttonOK.Size = new Size(75, 25);
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new Size(320, 150);
            this.Controls.AddRange(new Control[] { this.pictureBox_logo, this.labelName, this.labelVersion, this.buttonOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Form_Version";
            this.Text = "Version";
        }
    }
}
