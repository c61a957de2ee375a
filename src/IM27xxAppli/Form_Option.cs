using System;
using System.Drawing;
using System.Windows.Forms;

namespace IM27xxAppli
{
    /// <summary>
    /// Tool > Option: the saved settings read at start, the display language (Auto or a culture
    /// name) and the update check. OK saves them, Cancel leaves them as they were.
    /// </summary>
    public class Form_Option : Form
    {
        private Label labelLanguage;
        internal ComboBox comboBoxLanguage;
        internal CheckBox checkBoxVersionCheck;
        internal Button buttonOK;
        private Button buttonCancel;

        public Form_Option()
        {
            this.labelLanguage = new Label();
            this.comboBoxLanguage = new ComboBox();
            this.checkBoxVersionCheck = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.labelLanguage.Text = "Language";
            this.labelLanguage.Location = new Point(12, 15);
            this.labelLanguage.Size = new Size(90, 20);
            this.comboBoxLanguage.Items.AddRange(new object[] { "Auto", "en-US", "ja-JP" });
            this.comboBoxLanguage.Location = new Point(108, 12);
            this.comboBoxLanguage.Size = new Size(150, 21);
            this.checkBoxVersionCheck.Text = "Check for updates at start";
            this.checkBoxVersionCheck.Location = new Point(12, 45);
            this.checkBoxVersionCheck.Size = new Size(246, 20);
            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(102, 78);
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(183, 78);
            this.buttonCancel.Size = new Size(75, 25);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(270, 115);
            this.Controls.AddRange(new Control[] { this.labelLanguage, this.comboBoxLanguage, this.checkBoxVersionCheck, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Form_Option";
            this.Text = "Option";

            comboBoxLanguage.Text = Properties.Settings.Default.Language;
            checkBoxVersionCheck.Checked = Properties.Settings.Default.VersionCheck;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Language = comboBoxLanguage.Text.Trim() == "" ? "Auto" : comboBoxLanguage.Text.Trim();
            Properties.Settings.Default.VersionCheck = checkBoxVersionCheck.Checked;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
