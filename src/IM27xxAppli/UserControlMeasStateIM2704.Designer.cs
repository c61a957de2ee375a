namespace IM27xxAppli
{
    partial class UserControlMeasStateIM2704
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
            this.labelVolt = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.labelRange = new System.Windows.Forms.Label();
            this.labelLoad = new System.Windows.Forms.Label();
            this.labelContactL = new System.Windows.Forms.Label();
            this.labelContactH = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelCircuit = new System.Windows.Forms.Label();
            this.labelCheckMode = new System.Windows.Forms.Label();
            this.labelShort = new System.Windows.Forms.Label();
            this.labelOpen = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelVolt
            // 
            this.labelVolt.AutoSize = true;
            this.labelVolt.BackColor = System.Drawing.SystemColors.Info;
            this.labelVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVolt.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVolt.Location = new System.Drawing.Point(146, 23);
            this.labelVolt.MaximumSize = new System.Drawing.Size(36, 13);
            this.labelVolt.MinimumSize = new System.Drawing.Size(36, 13);
            this.labelVolt.Name = "labelVolt";
            this.labelVolt.Size = new System.Drawing.Size(36, 13);
            this.labelVolt.TabIndex = 50;
            this.labelVolt.Text = "1V";
            this.labelVolt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFreq
            // 
            this.labelFreq.AutoSize = true;
            this.labelFreq.BackColor = System.Drawing.SystemColors.Info;
            this.labelFreq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFreq.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFreq.Location = new System.Drawing.Point(112, 23);
            this.labelFreq.MaximumSize = new System.Drawing.Size(33, 13);
            this.labelFreq.MinimumSize = new System.Drawing.Size(33, 13);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(33, 13);
            this.labelFreq.TabIndex = 49;
            this.labelFreq.Text = "1kHz";
            this.labelFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRange
            // 
            this.labelRange.AutoSize = true;
            this.labelRange.BackColor = System.Drawing.SystemColors.Info;
            this.labelRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRange.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRange.Location = new System.Drawing.Point(183, 23);
            this.labelRange.MaximumSize = new System.Drawing.Size(33, 13);
            this.labelRange.MinimumSize = new System.Drawing.Size(33, 13);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(33, 13);
            this.labelRange.TabIndex = 48;
            this.labelRange.Text = "1pF";
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLoad
            // 
            this.labelLoad.AutoSize = true;
            this.labelLoad.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLoad.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLoad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLoad.Location = new System.Drawing.Point(75, 23);
            this.labelLoad.MaximumSize = new System.Drawing.Size(36, 13);
            this.labelLoad.MinimumSize = new System.Drawing.Size(36, 13);
            this.labelLoad.Name = "labelLoad";
            this.labelLoad.Size = new System.Drawing.Size(36, 13);
            this.labelLoad.TabIndex = 47;
            this.labelLoad.Text = "LOAD";
            this.labelLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelContactL
            // 
            this.labelContactL.AutoSize = true;
            this.labelContactL.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelContactL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelContactL.Location = new System.Drawing.Point(207, 3);
            this.labelContactL.Name = "labelContactL";
            this.labelContactL.Size = new System.Drawing.Size(31, 15);
            this.labelContactL.TabIndex = 44;
            this.labelContactL.Text = "5000";
            // 
            // labelContactH
            // 
            this.labelContactH.AutoSize = true;
            this.labelContactH.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelContactH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelContactH.Location = new System.Drawing.Point(72, 3);
            this.labelContactH.Name = "labelContactH";
            this.labelContactH.Size = new System.Drawing.Size(31, 15);
            this.labelContactH.TabIndex = 43;
            this.labelContactH.Text = "5000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(143, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 15);
            this.label3.TabIndex = 42;
            this.label3.Text = "Contact-L:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(5, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 41;
            this.label2.Text = "Contact-H:";
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.BackColor = System.Drawing.SystemColors.Info;
            this.labelSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSpeed.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSpeed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSpeed.Location = new System.Drawing.Point(217, 23);
            this.labelSpeed.MaximumSize = new System.Drawing.Size(33, 13);
            this.labelSpeed.MinimumSize = new System.Drawing.Size(33, 13);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(33, 13);
            this.labelSpeed.TabIndex = 51;
            this.labelSpeed.Text = "FAST";
            this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCircuit
            // 
            this.labelCircuit.AutoSize = true;
            this.labelCircuit.BackColor = System.Drawing.SystemColors.Info;
            this.labelCircuit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCircuit.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCircuit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCircuit.Location = new System.Drawing.Point(251, 23);
            this.labelCircuit.MaximumSize = new System.Drawing.Size(33, 13);
            this.labelCircuit.MinimumSize = new System.Drawing.Size(33, 13);
            this.labelCircuit.Name = "labelCircuit";
            this.labelCircuit.Size = new System.Drawing.Size(33, 13);
            this.labelCircuit.TabIndex = 52;
            this.labelCircuit.Text = "Cp";
            this.labelCircuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCheckMode
            // 
            this.labelCheckMode.BackColor = System.Drawing.Color.Chartreuse;
            this.labelCheckMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCheckMode.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCheckMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCheckMode.Location = new System.Drawing.Point(251, 5);
            this.labelCheckMode.MaximumSize = new System.Drawing.Size(33, 13);
            this.labelCheckMode.MinimumSize = new System.Drawing.Size(33, 13);
            this.labelCheckMode.Name = "labelCheckMode";
            this.labelCheckMode.Size = new System.Drawing.Size(33, 13);
            this.labelCheckMode.TabIndex = 68;
            this.labelCheckMode.Text = "TEST";
            this.labelCheckMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelShort
            // 
            this.labelShort.AutoSize = true;
            this.labelShort.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelShort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelShort.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelShort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelShort.Location = new System.Drawing.Point(37, 23);
            this.labelShort.MaximumSize = new System.Drawing.Size(37, 13);
            this.labelShort.MinimumSize = new System.Drawing.Size(37, 13);
            this.labelShort.Name = "labelShort";
            this.labelShort.Size = new System.Drawing.Size(37, 13);
            this.labelShort.TabIndex = 69;
            this.labelShort.Text = "SHORT";
            this.labelShort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOpen
            // 
            this.labelOpen.AutoSize = true;
            this.labelOpen.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOpen.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOpen.Location = new System.Drawing.Point(1, 23);
            this.labelOpen.MaximumSize = new System.Drawing.Size(35, 13);
            this.labelOpen.MinimumSize = new System.Drawing.Size(35, 13);
            this.labelOpen.Name = "labelOpen";
            this.labelOpen.Size = new System.Drawing.Size(35, 13);
            this.labelOpen.TabIndex = 70;
            this.labelOpen.Text = "OPEN";
            this.labelOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControlMeasStateIM2704
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelOpen);
            this.Controls.Add(this.labelShort);
            this.Controls.Add(this.labelCheckMode);
            this.Controls.Add(this.labelCircuit);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.labelVolt);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.labelRange);
            this.Controls.Add(this.labelLoad);
            this.Controls.Add(this.labelContactL);
            this.Controls.Add(this.labelContactH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Name = "UserControlMeasStateIM2704";
            this.Size = new System.Drawing.Size(285, 37);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelVolt;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelLoad;
        private System.Windows.Forms.Label labelContactL;
        private System.Windows.Forms.Label labelContactH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelCircuit;
        private System.Windows.Forms.Label labelCheckMode;
        private System.Windows.Forms.Label labelShort;
        private System.Windows.Forms.Label labelOpen;
    }
}
