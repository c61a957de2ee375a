/*
 * A small Windows form that sends a typed command through Program.form_intf with a user-chosen
 * timeout and appends the reply, or an error line, to a read-only log. Each sent command is added
 * once to the combo box list as history. Closing the form by any path sends "*CLS".
 */
using System.Windows.Forms;

namespace IM27xxAppli
{
	public class Form_Command : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxTimeout;
		private System.Windows.Forms.RadioButton radioButtonTimeout_30s;
		private System.Windows.Forms.RadioButton radioButtonTimeout_10s;
		private System.Windows.Forms.RadioButton radioButtonTimeout_1s;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Button buttonClearComm;
		internal System.Windows.Forms.TextBox textBoxComLog;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Button buttonSend;
		internal System.Windows.Forms.ComboBox comboBoxCOMM;
		private System.Windows.Forms.Button buttonClose;

		public Form_Command()
		{
			InitializeComponent();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void Form_Command_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close path, including the window's own close box, not only
			// buttonClose; the reply is not read, and a failed send does not cancel the close.
			Program.form_intf.SendQueryMsg("*CLS", Communication.Communication.DEF_TIMEOUT, false, true, false);
		}

		private void buttonSend_Click(object sender, System.EventArgs e)
		{
			string queryStr = "";
			// The radio buttons map to 1000, 10000 or 30000; 1000 is kept if none is checked, and
			// the designer checks the 1s button at start.
			long timeout = 1000;

			if (radioButtonTimeout_1s.Checked)
				timeout = 1000;
			else if (radioButtonTimeout_10s.Checked)
				timeout = 10000;
			else if (radioButtonTimeout_30s.Checked)
				timeout = 30000;

			// The trimmed combo text is sent, and the reply is taken from form_intf.rcvMsg only
			// when the send returns true.
			if (Program.form_intf.SendQueryMsg(comboBoxCOMM.Text.Trim(), timeout, false, true, false) == true)
			{
				queryStr = Program.form_intf.rcvMsg;
			}
			else
			{
				queryStr = ("Timeout or Command Error");
			}

			// A successful but empty reply adds nothing to the log, while the failure text is
			// always logged.
			if (queryStr != "")
				textBoxComLog.AppendText(queryStr + "\r\n");

			// add as history
			if (comboBoxCOMM.Items.Contains(comboBoxCOMM.Text.Trim()) == false)
				comboBoxCOMM.Items.Add(comboBoxCOMM.Text.Trim());
		}

		private void buttonClearComm_Click(object sender, System.EventArgs e)
		{
			// Clears only the log; the command history in the combo box stays.
			textBoxComLog.Clear();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not when disposing is
			// false.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode fr die Designeruntersttzung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor gendert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Command));
			this.groupBoxTimeout = new System.Windows.Forms.GroupBox();
			this.radioButtonTimeout_30s = new System.Windows.Forms.RadioButton();
			this.radioButtonTimeout_10s = new System.Windows.Forms.RadioButton();
			this.radioButtonTimeout_1s = new System.Windows.Forms.RadioButton();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonClearComm = new System.Windows.Forms.Button();
			this.textBoxComLog = new System.Windows.Forms.TextBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonSend = new System.Windows.Forms.Button();
			this.comboBoxCOMM = new System.Windows.Forms.ComboBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxTimeout.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTimeout
			// 
			this.groupBoxTimeout.Controls.Add(this.radioButtonTimeout_30s);
			this.groupBoxTimeout.Controls.Add(this.radioButtonTimeout_10s);
			this.groupBoxTimeout.Controls.Add(this.radioButtonTimeout_1s);
			resources.ApplyResources(this.groupBoxTimeout, "groupBoxTimeout");
			this.groupBoxTimeout.Name = "groupBoxTimeout";
			this.groupBoxTimeout.TabStop = false;
			// 
			// radioButtonTimeout_30s
			// 
			resources.ApplyResources(this.radioButtonTimeout_30s, "radioButtonTimeout_30s");
			this.radioButtonTimeout_30s.Name = "radioButtonTimeout_30s";
			this.radioButtonTimeout_30s.UseVisualStyleBackColor = true;
			// 
			// radioButtonTimeout_10s
			// 
			resources.ApplyResources(this.radioButtonTimeout_10s, "radioButtonTimeout_10s");
			this.radioButtonTimeout_10s.Name = "radioButtonTimeout_10s";
			this.radioButtonTimeout_10s.UseVisualStyleBackColor = true;
			// 
			// radioButtonTimeout_1s
			// 
			resources.ApplyResources(this.radioButtonTimeout_1s, "radioButtonTimeout_1s");
			this.radioButtonTimeout_1s.Checked = true;
			this.radioButtonTimeout_1s.Name = "radioButtonTimeout_1s";
			this.radioButtonTimeout_1s.TabStop = true;
			this.radioButtonTimeout_1s.UseVisualStyleBackColor = true;
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.buttonClearComm);
			this.GroupBox2.Controls.Add(this.textBoxComLog);
			resources.ApplyResources(this.GroupBox2, "GroupBox2");
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.TabStop = false;
			// 
			// buttonClearComm
			// 
			resources.ApplyResources(this.buttonClearComm, "buttonClearComm");
			this.buttonClearComm.Name = "buttonClearComm";
			this.buttonClearComm.UseVisualStyleBackColor = true;
			this.buttonClearComm.Click += new System.EventHandler(this.buttonClearComm_Click);
			// 
			// textBoxComLog
			// 
			resources.ApplyResources(this.textBoxComLog, "textBoxComLog");
			this.textBoxComLog.Name = "textBoxComLog";
			this.textBoxComLog.ReadOnly = true;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.buttonSend);
			this.GroupBox1.Controls.Add(this.comboBoxCOMM);
			resources.ApplyResources(this.GroupBox1, "GroupBox1");
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.TabStop = false;
			// 
			// buttonSend
			// 
			resources.ApplyResources(this.buttonSend, "buttonSend");
			this.buttonSend.Name = "buttonSend";
			this.buttonSend.UseVisualStyleBackColor = true;
			this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
			// 
			// comboBoxCOMM
			// 
			resources.ApplyResources(this.comboBoxCOMM, "comboBoxCOMM");
			this.comboBoxCOMM.FormattingEnabled = true;
			this.comboBoxCOMM.Name = "comboBoxCOMM";
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// Form_Command
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxTimeout);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form_Command";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Command_FormClosing);
			this.groupBoxTimeout.ResumeLayout(false);
			this.groupBoxTimeout.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
