namespace IM27xxAppli
{
    partial class UserControlContactCheck
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlContactCheck));
            this.groupBoxCCHeck = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxThreshold = new System.Windows.Forms.ComboBox();
            this.radioButtonCCHeckOFF = new System.Windows.Forms.RadioButton();
            this.radioButtonCCHeckON = new System.Windows.Forms.RadioButton();
            this.toolTip_cc = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxCCHeck.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCCHeck
            // 
            this.groupBoxCCHeck.Controls.Add(this.groupBox4);
            this.groupBoxCCHeck.Controls.Add(this.radioButtonCCHeckOFF);
            this.groupBoxCCHeck.Controls.Add(this.radioButtonCCHeckON);
            resources.ApplyResources(this.groupBoxCCHeck, "groupBoxCCHeck");
            this.groupBoxCCHeck.Name = "groupBoxCCHeck";
            this.groupBoxCCHeck.TabStop = false;
            this.toolTip_cc.SetToolTip(this.groupBoxCCHeck, resources.GetString("groupBoxCCHeck.ToolTip"));
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxThreshold);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip_cc.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // comboBoxThreshold
            // 
            this.comboBoxThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThreshold.FormattingEnabled = true;
            this.comboBoxThreshold.Items.AddRange(new object[] {
            resources.GetString("comboBoxThreshold.Items"),
            resources.GetString("comboBoxThreshold.Items1"),
            resources.GetString("comboBoxThreshold.Items2"),
            resources.GetString("comboBoxThreshold.Items3"),
            resources.GetString("comboBoxThreshold.Items4"),
            resources.GetString("comboBoxThreshold.Items5"),
            resources.GetString("comboBoxThreshold.Items6"),
            resources.GetString("comboBoxThreshold.Items7"),
            resources.GetString("comboBoxThreshold.Items8"),
            resources.GetString("comboBoxThreshold.Items9")});
            resources.ApplyResources(this.comboBoxThreshold, "comboBoxThreshold");
            this.comboBoxThreshold.Name = "comboBoxThreshold";
            this.comboBoxThreshold.SelectedIndexChanged += new System.EventHandler(this.comboBoxThreshold_SelectedIndexChanged);
            // 
            // radioButtonCCHeckOFF
            // 
            resources.ApplyResources(this.radioButtonCCHeckOFF, "radioButtonCCHeckOFF");
            this.radioButtonCCHeckOFF.Checked = true;
            this.radioButtonCCHeckOFF.Name = "radioButtonCCHeckOFF";
            this.radioButtonCCHeckOFF.TabStop = true;
            this.radioButtonCCHeckOFF.UseVisualStyleBackColor = true;
            // 
            // radioButtonCCHeckON
            // 
            resources.ApplyResources(this.radioButtonCCHeckON, "radioButtonCCHeckON");
            this.radioButtonCCHeckON.Name = "radioButtonCCHeckON";
            this.radioButtonCCHeckON.UseVisualStyleBackColor = true;
            this.radioButtonCCHeckON.CheckedChanged += new System.EventHandler(this.radioButtonCCHeckON_CheckedChanged);
            // 
            // UserControlContactCheck
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCCHeck);
            this.Name = "UserControlContactCheck";
            this.groupBoxCCHeck.ResumeLayout(false);
            this.groupBoxCCHeck.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCCHeck;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBoxThreshold;
        private System.Windows.Forms.RadioButton radioButtonCCHeckOFF;
        public System.Windows.Forms.RadioButton radioButtonCCHeckON;
        private System.Windows.Forms.ToolTip toolTip_cc;
    }
}
