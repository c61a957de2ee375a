namespace IM27xxAppli
{
    partial class UserControlFreqShift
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlFreqShift));
            this.groupBoxFreqShift = new System.Windows.Forms.GroupBox();
            this.comboBoxFreqShift_CH2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFreqShift_CH1 = new System.Windows.Forms.ComboBox();
            this.toolTip_freqshift = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxFreqShift.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFreqShift
            // 
            this.groupBoxFreqShift.Controls.Add(this.comboBoxFreqShift_CH2);
            this.groupBoxFreqShift.Controls.Add(this.label4);
            this.groupBoxFreqShift.Controls.Add(this.label3);
            this.groupBoxFreqShift.Controls.Add(this.label2);
            this.groupBoxFreqShift.Controls.Add(this.label1);
            this.groupBoxFreqShift.Controls.Add(this.comboBoxFreqShift_CH1);
            resources.ApplyResources(this.groupBoxFreqShift, "groupBoxFreqShift");
            this.groupBoxFreqShift.Name = "groupBoxFreqShift";
            this.groupBoxFreqShift.TabStop = false;
            this.toolTip_freqshift.SetToolTip(this.groupBoxFreqShift, resources.GetString("groupBoxFreqShift.ToolTip"));
            // 
            // comboBoxFreqShift_CH2
            // 
            this.comboBoxFreqShift_CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFreqShift_CH2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxFreqShift_CH2, "comboBoxFreqShift_CH2");
            this.comboBoxFreqShift_CH2.Name = "comboBoxFreqShift_CH2";
            this.comboBoxFreqShift_CH2.SelectedIndexChanged += new System.EventHandler(this.comboBoxFreqShift_CH2_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxFreqShift_CH1
            // 
            this.comboBoxFreqShift_CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFreqShift_CH1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxFreqShift_CH1, "comboBoxFreqShift_CH1");
            this.comboBoxFreqShift_CH1.Name = "comboBoxFreqShift_CH1";
            this.comboBoxFreqShift_CH1.SelectedIndexChanged += new System.EventHandler(this.comboBoxFreqShift_CH1_SelectedIndexChanged);
            // 
            // UserControlFreqShift
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFreqShift);
            this.Name = "UserControlFreqShift";
            this.groupBoxFreqShift.ResumeLayout(false);
            this.groupBoxFreqShift.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFreqShift;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBoxFreqShift_CH2;
        public System.Windows.Forms.ComboBox comboBoxFreqShift_CH1;
        private System.Windows.Forms.ToolTip toolTip_freqshift;
    }
}
