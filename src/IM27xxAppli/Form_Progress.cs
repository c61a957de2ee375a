using System;
using System.Drawing;
using System.Windows.Forms;

namespace IM27xxAppli
{
    /// <summary>
    /// Progress of the update download: Label is the text, Value the percentage, and Cancel turns
    /// true once the user pressed the cancel button.
    /// </summary>
    public class Form_Progress : Form
    {
        private Label labelProgress;
        private ProgressBar progressBar;
        private Button buttonCancel;

        public bool Cancel { get; private set; }
        public string Label { get { return labelProgress.Text; } set { labelProgress.Text = value; } }
        public int Value { get { return progressBar.Value; } set { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)); } }

        public Form_Progress()
        {
            this.labelProgress = new Label();
            this.progressBar = new ProgressBar();
            this.buttonCancel = new Button();
            this.labelProgress.Location = new Point(12, 12);
            this.labelProgress.Size = new Size(296, 20);
            this.progressBar.Location = new Point(12, 38);
            this.progressBar.Size = new Size(296, 20);
            this.buttonCancel.Location = new Point(233, 68);
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.ClientSize = new Size(320, 105);
            this.Controls.AddRange(new Control[] { this.labelProgress, this.progressBar, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Progress";
            this.Text = Application.ProductName;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Cancel = true;
            buttonCancel.Enabled = false;
        }
    }
}
