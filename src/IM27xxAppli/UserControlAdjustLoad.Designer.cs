namespace IM27xxAppli
{
    partial class UserControlAdjustLoad
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlAdjustLoad));
            this.radioButtonOFF = new System.Windows.Forms.RadioButton();
            this.radioButtonON = new System.Windows.Forms.RadioButton();
            this.groupBoxEXEC = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonEXEC = new System.Windows.Forms.Button();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.labelRef2 = new System.Windows.Forms.Label();
            this.labelRef1 = new System.Windows.Forms.Label();
            this.textBoxRef2 = new System.Windows.Forms.TextBox();
            this.textBoxRef1 = new System.Windows.Forms.TextBox();
            this.groupBoxLoadSetting = new System.Windows.Forms.GroupBox();
            this.labelCable = new System.Windows.Forms.Label();
            this.labelFreqShift = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelRange = new System.Windows.Forms.Label();
            this.labelLevel = new System.Windows.Forms.Label();
            this.labelCircuit = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelValid = new System.Windows.Forms.Label();
            this.groupBoxData = new System.Windows.Forms.GroupBox();
            this.labelAdjust_PH = new System.Windows.Forms.Label();
            this.labelAdjust_Z = new System.Windows.Forms.Label();
            this.labelRefData2 = new System.Windows.Forms.Label();
            this.labelRefData1 = new System.Windows.Forms.Label();
            this.buttonReloadCorrVal = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxEXEC.SuspendLayout();
            this.groupBoxLoadSetting.SuspendLayout();
            this.groupBoxData.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonOFF
            // 
            resources.ApplyResources(this.radioButtonOFF, "radioButtonOFF");
            this.radioButtonOFF.Name = "radioButtonOFF";
            this.radioButtonOFF.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButtonOFF, resources.GetString("radioButtonOFF.ToolTip"));
            this.radioButtonOFF.UseVisualStyleBackColor = true;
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
            // groupBoxEXEC
            // 
            this.groupBoxEXEC.Controls.Add(this.label3);
            this.groupBoxEXEC.Controls.Add(this.buttonEXEC);
            this.groupBoxEXEC.Controls.Add(this.comboBoxFormat);
            this.groupBoxEXEC.Controls.Add(this.labelRef2);
            this.groupBoxEXEC.Controls.Add(this.labelRef1);
            this.groupBoxEXEC.Controls.Add(this.textBoxRef2);
            this.groupBoxEXEC.Controls.Add(this.textBoxRef1);
            resources.ApplyResources(this.groupBoxEXEC, "groupBoxEXEC");
            this.groupBoxEXEC.Name = "groupBoxEXEC";
            this.groupBoxEXEC.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxEXEC, resources.GetString("groupBoxEXEC.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonEXEC
            // 
            resources.ApplyResources(this.buttonEXEC, "buttonEXEC");
            this.buttonEXEC.Name = "buttonEXEC";
            this.buttonEXEC.UseVisualStyleBackColor = true;
            this.buttonEXEC.Click += new System.EventHandler(this.buttonEXEC_Click);
            // 
            // comboBoxFormat
            // 
            this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormat.FormattingEnabled = true;
            this.comboBoxFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxFormat.Items"),
            resources.GetString("comboBoxFormat.Items1")});
            resources.ApplyResources(this.comboBoxFormat, "comboBoxFormat");
            this.comboBoxFormat.Name = "comboBoxFormat";
            this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
            // 
            // labelRef2
            // 
            resources.ApplyResources(this.labelRef2, "labelRef2");
            this.labelRef2.Name = "labelRef2";
            // 
            // labelRef1
            // 
            resources.ApplyResources(this.labelRef1, "labelRef1");
            this.labelRef1.Name = "labelRef1";
            // 
            // textBoxRef2
            // 
            resources.ApplyResources(this.textBoxRef2, "textBoxRef2");
            this.textBoxRef2.Name = "textBoxRef2";
            // 
            // textBoxRef1
            // 
            resources.ApplyResources(this.textBoxRef1, "textBoxRef1");
            this.textBoxRef1.Name = "textBoxRef1";
            // 
            // groupBoxLoadSetting
            // 
            this.groupBoxLoadSetting.Controls.Add(this.labelCable);
            this.groupBoxLoadSetting.Controls.Add(this.labelFreqShift);
            this.groupBoxLoadSetting.Controls.Add(this.labelSpeed);
            this.groupBoxLoadSetting.Controls.Add(this.labelRange);
            this.groupBoxLoadSetting.Controls.Add(this.labelLevel);
            this.groupBoxLoadSetting.Controls.Add(this.labelCircuit);
            this.groupBoxLoadSetting.Controls.Add(this.labelFreq);
            resources.ApplyResources(this.groupBoxLoadSetting, "groupBoxLoadSetting");
            this.groupBoxLoadSetting.Name = "groupBoxLoadSetting";
            this.groupBoxLoadSetting.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxLoadSetting, resources.GetString("groupBoxLoadSetting.ToolTip"));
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
            // labelSpeed
            // 
            resources.ApplyResources(this.labelSpeed, "labelSpeed");
            this.labelSpeed.Name = "labelSpeed";
            this.toolTip1.SetToolTip(this.labelSpeed, resources.GetString("labelSpeed.ToolTip"));
            // 
            // labelRange
            // 
            resources.ApplyResources(this.labelRange, "labelRange");
            this.labelRange.Name = "labelRange";
            this.toolTip1.SetToolTip(this.labelRange, resources.GetString("labelRange.ToolTip"));
            // 
            // labelLevel
            // 
            resources.ApplyResources(this.labelLevel, "labelLevel");
            this.labelLevel.Name = "labelLevel";
            this.toolTip1.SetToolTip(this.labelLevel, resources.GetString("labelLevel.ToolTip"));
            // 
            // labelCircuit
            // 
            resources.ApplyResources(this.labelCircuit, "labelCircuit");
            this.labelCircuit.Name = "labelCircuit";
            this.toolTip1.SetToolTip(this.labelCircuit, resources.GetString("labelCircuit.ToolTip"));
            // 
            // labelFreq
            // 
            resources.ApplyResources(this.labelFreq, "labelFreq");
            this.labelFreq.Name = "labelFreq";
            this.toolTip1.SetToolTip(this.labelFreq, resources.GetString("labelFreq.ToolTip"));
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            this.toolTip1.SetToolTip(this.labelDate, resources.GetString("labelDate.ToolTip"));
            // 
            // labelValid
            // 
            this.labelValid.BackColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.labelValid, "labelValid");
            this.labelValid.Name = "labelValid";
            // 
            // groupBoxData
            // 
            this.groupBoxData.Controls.Add(this.labelAdjust_PH);
            this.groupBoxData.Controls.Add(this.labelAdjust_Z);
            this.groupBoxData.Controls.Add(this.labelRefData2);
            this.groupBoxData.Controls.Add(this.labelRefData1);
            resources.ApplyResources(this.groupBoxData, "groupBoxData");
            this.groupBoxData.Name = "groupBoxData";
            this.groupBoxData.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxData, resources.GetString("groupBoxData.ToolTip"));
            // 
            // labelAdjust_PH
            // 
            resources.ApplyResources(this.labelAdjust_PH, "labelAdjust_PH");
            this.labelAdjust_PH.Name = "labelAdjust_PH";
            this.toolTip1.SetToolTip(this.labelAdjust_PH, resources.GetString("labelAdjust_PH.ToolTip"));
            // 
            // labelAdjust_Z
            // 
            resources.ApplyResources(this.labelAdjust_Z, "labelAdjust_Z");
            this.labelAdjust_Z.Name = "labelAdjust_Z";
            this.toolTip1.SetToolTip(this.labelAdjust_Z, resources.GetString("labelAdjust_Z.ToolTip"));
            // 
            // labelRefData2
            // 
            resources.ApplyResources(this.labelRefData2, "labelRefData2");
            this.labelRefData2.Name = "labelRefData2";
            this.toolTip1.SetToolTip(this.labelRefData2, resources.GetString("labelRefData2.ToolTip"));
            // 
            // labelRefData1
            // 
            resources.ApplyResources(this.labelRefData1, "labelRefData1");
            this.labelRefData1.Name = "labelRefData1";
            this.toolTip1.SetToolTip(this.labelRefData1, resources.GetString("labelRefData1.ToolTip"));
            // 
            // buttonReloadCorrVal
            // 
            resources.ApplyResources(this.buttonReloadCorrVal, "buttonReloadCorrVal");
            this.buttonReloadCorrVal.Name = "buttonReloadCorrVal";
            this.buttonReloadCorrVal.UseVisualStyleBackColor = true;
            this.buttonReloadCorrVal.Click += new System.EventHandler(this.buttonReloadCorrVal_Click);
            // 
            // UserControlAdjustLoad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonReloadCorrVal);
            this.Controls.Add(this.groupBoxData);
            this.Controls.Add(this.labelValid);
            this.Controls.Add(this.groupBoxLoadSetting);
            this.Controls.Add(this.groupBoxEXEC);
            this.Controls.Add(this.radioButtonOFF);
            this.Controls.Add(this.radioButtonON);
            this.Controls.Add(this.labelDate);
            this.Name = "UserControlAdjustLoad";
            this.groupBoxEXEC.ResumeLayout(false);
            this.groupBoxEXEC.PerformLayout();
            this.groupBoxLoadSetting.ResumeLayout(false);
            this.groupBoxLoadSetting.PerformLayout();
            this.groupBoxData.ResumeLayout(false);
            this.groupBoxData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonOFF;
        private System.Windows.Forms.RadioButton radioButtonON;
        private System.Windows.Forms.GroupBox groupBoxEXEC;
        private System.Windows.Forms.ComboBox comboBoxFormat;
        private System.Windows.Forms.Label labelRef2;
        private System.Windows.Forms.Label labelRef1;
        private System.Windows.Forms.TextBox textBoxRef2;
        private System.Windows.Forms.TextBox textBoxRef1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonEXEC;

        private System.Windows.Forms.GroupBox groupBoxLoadSetting;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.Label labelCircuit;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelValid;
        private System.Windows.Forms.GroupBox groupBoxData;
        private System.Windows.Forms.Label labelAdjust_PH;
        private System.Windows.Forms.Label labelAdjust_Z;
        private System.Windows.Forms.Label labelRefData2;
        private System.Windows.Forms.Label labelRefData1;
        private System.Windows.Forms.Label labelFreqShift;
        private System.Windows.Forms.Label labelCable;
        private System.Windows.Forms.Button buttonReloadCorrVal;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
