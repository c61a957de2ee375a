namespace IM27xxAppli
{
    partial class UserControlMeasDisplay
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlMeasDisplay));
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.labelPara1 = new System.Windows.Forms.Label();
            this.labelPara2 = new System.Windows.Forms.Label();
            this.labelVmoni = new System.Windows.Forms.Label();
            this.labelImoni = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelState = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // labelUnit2
            // 
            this.labelUnit2.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.labelUnit2, "labelUnit2");
            this.labelUnit2.Name = "labelUnit2";
            // 
            // labelUnit1
            // 
            this.labelUnit1.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.labelUnit1, "labelUnit1");
            this.labelUnit1.Name = "labelUnit1";
            // 
            // labelPara1
            // 
            this.labelPara1.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.labelPara1, "labelPara1");
            this.labelPara1.Name = "labelPara1";
            // 
            // labelPara2
            // 
            this.labelPara2.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.labelPara2, "labelPara2");
            this.labelPara2.Name = "labelPara2";
            // 
            // labelVmoni
            // 
            resources.ApplyResources(this.labelVmoni, "labelVmoni");
            this.labelVmoni.Name = "labelVmoni";
            // 
            // labelImoni
            // 
            resources.ApplyResources(this.labelImoni, "labelImoni");
            this.labelImoni.Name = "labelImoni";
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panelState
            // 
            resources.ApplyResources(this.panelState, "panelState");
            this.panelState.Name = "panelState";
            // 
            // UserControlMeasDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.panelState);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelImoni);
            this.Controls.Add(this.labelVmoni);
            this.Controls.Add(this.labelUnit2);
            this.Controls.Add(this.labelUnit1);
            this.Controls.Add(this.labelPara1);
            this.Controls.Add(this.labelPara2);
            this.Name = "UserControlMeasDisplay";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUnit2;
        private System.Windows.Forms.Label labelUnit1;
        private System.Windows.Forms.Label labelPara1;
        private System.Windows.Forms.Label labelPara2;
        private System.Windows.Forms.Label labelVmoni;
        private System.Windows.Forms.Label labelImoni;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelState;
    }
}
