namespace IM27xxAppli
{
    partial class UserControlMeasStateIM2706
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
            this.labelVolt = new System.Windows.Forms.Label();
            this.labelFreqShift = new System.Windows.Forms.Label();
            this.labelCable = new System.Windows.Forms.Label();
            this.labelLoad = new System.Windows.Forms.Label();
            this.labelShort = new System.Windows.Forms.Label();
            this.labelOpen = new System.Windows.Forms.Label();
            this.labelEmoni = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.labelRange = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelCircuit = new System.Windows.Forms.Label();
            this.labelEmoni2 = new System.Windows.Forms.Label();
            this.labelCheckMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelVolt
            // 
            this.labelVolt.AutoSize = true;
            this.labelVolt.BackColor = System.Drawing.SystemColors.Info;
            this.labelVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVolt.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVolt.Location = new System.Drawing.Point(85, 5);
            this.labelVolt.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelVolt.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelVolt.Name = "labelVolt";
            this.labelVolt.Size = new System.Drawing.Size(38, 13);
            this.labelVolt.TabIndex = 60;
            this.labelVolt.Text = "1V";
            this.labelVolt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFreqShift
            // 
            this.labelFreqShift.AutoSize = true;
            this.labelFreqShift.BackColor = System.Drawing.SystemColors.Info;
            this.labelFreqShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFreqShift.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFreqShift.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFreqShift.Location = new System.Drawing.Point(45, 5);
            this.labelFreqShift.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelFreqShift.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelFreqShift.Name = "labelFreqShift";
            this.labelFreqShift.Size = new System.Drawing.Size(38, 13);
            this.labelFreqShift.TabIndex = 59;
            this.labelFreqShift.Text = "+1%";
            this.labelFreqShift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCable
            // 
            this.labelCable.AutoSize = true;
            this.labelCable.BackColor = System.Drawing.SystemColors.Info;
            this.labelCable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCable.Font = new System.Drawing.Font("Yu Gothic UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCable.Location = new System.Drawing.Point(125, 23);
            this.labelCable.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelCable.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelCable.Name = "labelCable";
            this.labelCable.Size = new System.Drawing.Size(38, 13);
            this.labelCable.TabIndex = 58;
            this.labelCable.Text = "0m";
            this.labelCable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLoad
            // 
            this.labelLoad.AutoSize = true;
            this.labelLoad.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLoad.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLoad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLoad.Location = new System.Drawing.Point(85, 23);
            this.labelLoad.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelLoad.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelLoad.Name = "labelLoad";
            this.labelLoad.Size = new System.Drawing.Size(38, 13);
            this.labelLoad.TabIndex = 57;
            this.labelLoad.Text = "LOAD";
            this.labelLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelShort
            // 
            this.labelShort.AutoSize = true;
            this.labelShort.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelShort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelShort.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelShort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelShort.Location = new System.Drawing.Point(45, 23);
            this.labelShort.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelShort.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelShort.Name = "labelShort";
            this.labelShort.Size = new System.Drawing.Size(38, 13);
            this.labelShort.TabIndex = 56;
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
            this.labelOpen.Location = new System.Drawing.Point(5, 23);
            this.labelOpen.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelOpen.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelOpen.Name = "labelOpen";
            this.labelOpen.Size = new System.Drawing.Size(38, 13);
            this.labelOpen.TabIndex = 55;
            this.labelOpen.Text = "OPEN";
            this.labelOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEmoni
            // 
            this.labelEmoni.AutoSize = true;
            this.labelEmoni.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmoni.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelEmoni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEmoni.Location = new System.Drawing.Point(165, 17);
            this.labelEmoni.Name = "labelEmoni";
            this.labelEmoni.Size = new System.Drawing.Size(49, 13);
            this.labelEmoni.TabIndex = 51;
            this.labelEmoni.Text = "E moni:";
            // 
            // labelFreq
            // 
            this.labelFreq.AutoSize = true;
            this.labelFreq.BackColor = System.Drawing.SystemColors.Info;
            this.labelFreq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFreq.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFreq.Location = new System.Drawing.Point(5, 5);
            this.labelFreq.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelFreq.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(38, 13);
            this.labelFreq.TabIndex = 61;
            this.labelFreq.Text = "1MHz";
            this.labelFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRange
            // 
            this.labelRange.AutoSize = true;
            this.labelRange.BackColor = System.Drawing.SystemColors.Info;
            this.labelRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRange.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRange.Location = new System.Drawing.Point(125, 5);
            this.labelRange.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelRange.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(38, 13);
            this.labelRange.TabIndex = 62;
            this.labelRange.Text = "1pF";
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.BackColor = System.Drawing.SystemColors.Info;
            this.labelSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSpeed.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSpeed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSpeed.Location = new System.Drawing.Point(165, 5);
            this.labelSpeed.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelSpeed.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(38, 13);
            this.labelSpeed.TabIndex = 63;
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
            this.labelCircuit.Location = new System.Drawing.Point(205, 5);
            this.labelCircuit.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelCircuit.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelCircuit.Name = "labelCircuit";
            this.labelCircuit.Size = new System.Drawing.Size(38, 13);
            this.labelCircuit.TabIndex = 64;
            this.labelCircuit.Text = "Cp";
            this.labelCircuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEmoni2
            // 
            this.labelEmoni2.AutoSize = true;
            this.labelEmoni2.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmoni2.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelEmoni2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEmoni2.Location = new System.Drawing.Point(165, 27);
            this.labelEmoni2.Name = "labelEmoni2";
            this.labelEmoni2.Size = new System.Drawing.Size(49, 13);
            this.labelEmoni2.TabIndex = 65;
            this.labelEmoni2.Text = "E moni:";
            // 
            // labelCheckMode
            // 
            this.labelCheckMode.BackColor = System.Drawing.Color.Chartreuse;
            this.labelCheckMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCheckMode.Font = new System.Drawing.Font("Yu Gothic UI Semibold", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCheckMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCheckMode.Location = new System.Drawing.Point(245, 5);
            this.labelCheckMode.MaximumSize = new System.Drawing.Size(38, 13);
            this.labelCheckMode.MinimumSize = new System.Drawing.Size(38, 13);
            this.labelCheckMode.Name = "labelCheckMode";
            this.labelCheckMode.Size = new System.Drawing.Size(38, 13);
            this.labelCheckMode.TabIndex = 67;
            this.labelCheckMode.Text = "TEST";
            this.labelCheckMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControlMeasStateIM2706
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCheckMode);
            this.Controls.Add(this.labelEmoni2);
            this.Controls.Add(this.labelCircuit);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.labelRange);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.labelVolt);
            this.Controls.Add(this.labelFreqShift);
            this.Controls.Add(this.labelCable);
            this.Controls.Add(this.labelLoad);
            this.Controls.Add(this.labelShort);
            this.Controls.Add(this.labelOpen);
            this.Controls.Add(this.labelEmoni);
            this.Name = "UserControlMeasStateIM2706";
            this.Size = new System.Drawing.Size(285, 37);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelVolt;
        private System.Windows.Forms.Label labelFreqShift;
        private System.Windows.Forms.Label labelCable;
        private System.Windows.Forms.Label labelLoad;
        private System.Windows.Forms.Label labelShort;
        private System.Windows.Forms.Label labelOpen;
        private System.Windows.Forms.Label labelEmoni;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelCircuit;
        private System.Windows.Forms.Label labelEmoni2;
        private System.Windows.Forms.Label labelCheckMode;
    }
}
