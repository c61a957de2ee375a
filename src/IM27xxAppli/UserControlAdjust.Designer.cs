namespace IM27xxAppli
{
    partial class UserControlAdjust
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlAdjust));
            this.radioButtonON = new System.Windows.Forms.RadioButton();
            this.radioButtonOFF = new System.Windows.Forms.RadioButton();
            this.buttonEXEC = new System.Windows.Forms.Button();
            this.dataGridViewAdjust = new System.Windows.Forms.DataGridView();
            this.labelDate = new System.Windows.Forms.Label();
            this.groupBoxAdjSetting = new System.Windows.Forms.GroupBox();
            this.labelCable = new System.Windows.Forms.Label();
            this.labelFreqShift = new System.Windows.Forms.Label();
            this.labelValid = new System.Windows.Forms.Label();
            this.buttonReloadCorrVal = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdjust)).BeginInit();
            this.groupBoxAdjSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonON
            // 
            resources.ApplyResources(this.radioButtonON, "radioButtonON");
            this.radioButtonON.Name = "radioButtonON";
            this.radioButtonON.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButtonON, resources.GetString("radioButtonON.ToolTip"));
            this.radioButtonON.UseVisualStyleBackColor = true;
            this.radioButtonON.CheckedChanged += new System.EventHandler(this.radioButtonON_CheckedChanged);
            // 
            // radioButtonOFF
            // 
            resources.ApplyResources(this.radioButtonOFF, "radioButtonOFF");
            this.radioButtonOFF.Name = "radioButtonOFF";
            this.radioButtonOFF.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButtonOFF, resources.GetString("radioButtonOFF.ToolTip"));
            this.radioButtonOFF.UseVisualStyleBackColor = true;
            this.radioButtonOFF.CheckedChanged += new System.EventHandler(this.radioButtonOFF_CheckedChanged);
            // 
            // buttonEXEC
            // 
            resources.ApplyResources(this.buttonEXEC, "buttonEXEC");
            this.buttonEXEC.Name = "buttonEXEC";
            this.buttonEXEC.UseVisualStyleBackColor = true;
            this.buttonEXEC.Click += new System.EventHandler(this.buttonEXEC_Click);
            // 
            // dataGridViewAdjust
            // 
            this.dataGridViewAdjust.AllowUserToAddRows = false;
            this.dataGridViewAdjust.AllowUserToDeleteRows = false;
            this.dataGridViewAdjust.AllowUserToResizeColumns = false;
            this.dataGridViewAdjust.AllowUserToResizeRows = false;
            this.dataGridViewAdjust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewAdjust, "dataGridViewAdjust");
            this.dataGridViewAdjust.Name = "dataGridViewAdjust";
            this.dataGridViewAdjust.RowHeadersVisible = false;
            this.dataGridViewAdjust.RowTemplate.Height = 21;
            this.toolTip1.SetToolTip(this.dataGridViewAdjust, resources.GetString("dataGridViewAdjust.ToolTip"));
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            this.toolTip1.SetToolTip(this.labelDate, resources.GetString("labelDate.ToolTip"));
            // 
            // groupBoxAdjSetting
            // 
            this.groupBoxAdjSetting.Controls.Add(this.labelCable);
            this.groupBoxAdjSetting.Controls.Add(this.labelFreqShift);
            resources.ApplyResources(this.groupBoxAdjSetting, "groupBoxAdjSetting");
            this.groupBoxAdjSetting.Name = "groupBoxAdjSetting";
            this.groupBoxAdjSetting.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxAdjSetting, resources.GetString("groupBoxAdjSetting.ToolTip"));
            // 
            // labelCable
            // 
            resources.ApplyResources(this.labelCable, "labelCable");
            this.labelCable.Name = "labelCable";
            this.toolTip1.SetToolTip(this.labelCable, resources.GetString("labelCable.ToolTip"));
            // 
            // labelFreqShift
            // 
            resources.ApplyResources(this.labelFreqShift, "labelFreqShift");
            this.labelFreqShift.Name = "labelFreqShift";
            this.toolTip1.SetToolTip(this.labelFreqShift, resources.GetString("labelFreqShift.ToolTip"));
            // 
            // labelValid
            // 
            this.labelValid.BackColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.labelValid, "labelValid");
            this.labelValid.Name = "labelValid";
            // 
            // buttonReloadCorrVal
            // 
            resources.ApplyResources(this.buttonReloadCorrVal, "buttonReloadCorrVal");
            this.buttonReloadCorrVal.Name = "buttonReloadCorrVal";
            this.buttonReloadCorrVal.UseVisualStyleBackColor = true;
            this.buttonReloadCorrVal.Click += new System.EventHandler(this.buttonReloadCorrVal_Click);
            // 
            // UserControlAdjust
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonReloadCorrVal);
            this.Controls.Add(this.labelValid);
            this.Controls.Add(this.groupBoxAdjSetting);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.dataGridViewAdjust);
            this.Controls.Add(this.buttonEXEC);
            this.Controls.Add(this.radioButtonOFF);
            this.Controls.Add(this.radioButtonON);
            this.Name = "UserControlAdjust";
            this.Load += new System.EventHandler(this.UserControlAdjust_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdjust)).EndInit();
            this.groupBoxAdjSetting.ResumeLayout(false);
            this.groupBoxAdjSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioButtonON;
        private System.Windows.Forms.RadioButton radioButtonOFF;
        private System.Windows.Forms.Button buttonEXEC;
        private System.Windows.Forms.DataGridView dataGridViewAdjust;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.GroupBox groupBoxAdjSetting;
        private System.Windows.Forms.Label labelCable;
        private System.Windows.Forms.Label labelFreqShift;
        private System.Windows.Forms.Label labelValid;
        private System.Windows.Forms.Button buttonReloadCorrVal;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
