/*
 * Shows and drives the load adjustment for one channel. The user picks Z/PH or C/D, enters two
 * reference values, and the control checks them and hands them to the main form's
 * AdjustLoadExecution while a message dialog stays up until EndAdj. The main form fills the rest
 * of the control with device data through the Set methods, which write labels, a tooltip and the
 * on/off radio state. SetInit must run first, because it supplies the channel that every call back
 * into the main form uses. flag_SettingChange stops radio changes made by code from being sent
 * back as user changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class UserControlAdjustLoad : UserControl
    {
        /// <summary>
        /// Created on each accepted run in buttonEXEC_Click and disposed in EndAdj, so EndAdj is
        /// meant to follow a run.
        /// </summary>
        private Form_Message form_Message;
        /// <summary>
        /// Channel given by SetInit; passed to every main-form call this control makes.
        /// </summary>
        private CH adjustcH;
        private Form_Main mainForm;
        /// <summary>
        /// True by default; only SetState clears it, and only for the duration of its own radio
        /// updates.
        /// </summary>
        private bool flag_SettingChange = true;




        /// <summary>
        /// Keeps the owning main form, which performs all device work for this control.
        /// </summary>
        public UserControlAdjustLoad(Form_Main mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        /// <summary>
        /// アジャスト実行ボタン
        /// </summary>
        private void buttonEXEC_Click(object sender, EventArgs e)
        {
            // Indexed by comboBoxFormat.SelectedIndex: 0 sends "ZPH", 1 sends "CD".
            string[] format = new string[] { "ZPH", "CD" };
            double value1;
            double value2;
            bool ref1Parsed = double.TryParse(textBoxRef1.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value1);
            bool ref2Parsed = double.TryParse(textBoxRef2.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value2);
            // Both entries must parse before any range check; if either fails, the else branch
            // shows a format-specific error and nothing is sent.
            if (ref1Parsed && ref2Parsed)
            {
                // Z must be above zero and at most 9.99999E+9, and PH must lie in -180 to 180
                // inclusive. For example, Z = 0 is rejected and PH = 180 is accepted.
                if (comboBoxFormat.SelectedIndex == 0)//Z,P
                {
                    if (value1 <= 0 || 9.99999E+9 < value1)
                    {
                        MessageBox.Show("\"Z\"" + IM27xxAppli.Properties.Resources.OutOfRange + "\n0.00000 < Z <= 9.99999E+9", IM27xxAppli.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (-180 > value2 || 180 < value2)
                    {
                        MessageBox.Show("\"PH\"" + IM27xxAppli.Properties.Resources.OutOfRange + "\n-180.000 <= PH <= 180.000", IM27xxAppli.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (comboBoxFormat.SelectedIndex == 1)//Cs,D
                {
                    // C uses the same bounds as Z, while D must lie in -2 to 2 inclusive. For
                    // example, D = 2.5 is rejected.
                    if (value1 <= 0 || 9.99999E+9 < value1)
                    {
                        MessageBox.Show("\"C\"" + IM27xxAppli.Properties.Resources.OutOfRange + "\n0.00000 < C <= 9.99999E+9", IM27xxAppli.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (-2 > value2 || 2 < value2)
                    {
                        MessageBox.Show("\"D\"" + IM27xxAppli.Properties.Resources.OutOfRange + "\n-2.00000 <= D <= 2.00000", IM27xxAppli.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The button stays disabled until EndAdj, which blocks a second start while one is
                // running. The dialog is modeless with the main form as owner, and Refresh paints
                // its text at once.
                this.buttonEXEC.Enabled = false;
                form_Message = new Form_Message();
                form_Message.StartPosition = FormStartPosition.CenterParent;
                form_Message.labelMsg.Text = IM27xxAppli.Properties.Resources.AdjMsg;
                form_Message.Show(mainForm);
                form_Message.Refresh();
                // A comma is taken as the decimal separator, in the check above as in the value
                // sent on, which always uses a period, e.g. "1,5" becomes "1.5".
                string value1_str = textBoxRef1.Text.Replace(",", ".");
                string value2_str = textBoxRef2.Text.Replace(",", ".");
                // The cleaned text is sent rather than the parsed doubles, so the device gets the
                // digits exactly as typed.
                mainForm.AdjustLoadExecution(adjustcH, value1_str, value2_str, format[comboBoxFormat.SelectedIndex]);




            }
            else
            {
                // The error text follows the selected format. With no format selected, no message
                // appears.
                if (comboBoxFormat.SelectedIndex == 0)
                {
                    MessageBox.Show(IM27xxAppli.Properties.Resources.ErorrLoadZPH, IM27xxAppli.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (comboBoxFormat.SelectedIndex == 1)
                {
                    MessageBox.Show(IM27xxAppli.Properties.Resources.ErorrLoadCD, IM27xxAppli.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


        }

        /// <summary>
        /// Setting TopMost to true and then false brings the main form to the front without leaving
        /// it always on top.
        /// </summary>
        public void EndAdj()
        {
            form_Message.Dispose();
            this.buttonEXEC.Enabled = true;
            mainForm.TopMost = true;
            mainForm.TopMost = false;
        }





        /// <summary>
        /// 初期化時に表示を合わせる
        /// </summary>
        public void SetInit(CH cH)
        {
            // Selects C/D as the default format. The change handler relabels only when CanFocus is
            // true, so while the control is hidden the reference labels keep their resource text.
            this.adjustcH = cH;
            comboBoxFormat.SelectedIndex = 1;
        }

        public void SetModel(Communication.MODEL model)
        {
            // IM2704 hides the cable and frequency shift labels, and every other model shows them.
            // SetAdjustSetting likewise fills those labels only for models other than IM2704.
            if (model == Communication.MODEL.IM2704)
            {
                this.labelFreqShift.Visible = false;
                this.labelCable.Visible = false;

            }
            else
            {
                this.labelFreqShift.Visible = true;
                this.labelCable.Visible = true;
            }
        }
        /// <summary>
        /// flag_SettingChange is cleared while the radio buttons are set, so the CheckedChanged
        /// handler does not send the new state back to the device. It is set again afterwards.
        /// </summary>
        public void SetState(OFFON offon)
        {
            flag_SettingChange = false;
            if (offon == OFFON.OFF)
            {
                this.radioButtonOFF.Checked = true;
            }
            else
            {
                this.radioButtonON.Checked = true;
            }
            flag_SettingChange = true;
        }





        /// <summary>
        /// Returns false only if setting the label throws. The date text is shown as given.
        /// </summary>
        public bool SetAdjDate(string date)
        {
            bool flag = true;
            try
            {
                this.labelDate.Text = IM27xxAppli.Properties.Resources.ExecutionDate + date;
            }
            catch
            {
                flag = false;
            }
            return flag;

        }


        public bool SetAdjustValue(List<string> adjustListData)
        {
            bool flag = false;
            try
            {
                // A first entry of "+0.00000E+00" counts as no stored adjustment, and the first
                // four entries are shown as "-". The list needs at least four entries; with fewer,
                // the catch writes " Erorr" to all four labels, shows GetAdjErr and returns false.
                if (adjustListData[0] == "+0.00000E+00")
                {
                    for (int i = 0; i <= 3; ++i)
                    {
                        adjustListData[i] = "-";
                    }
                }
                labelRefData1.Text = IM27xxAppli.Properties.Resources.ReferenceValue1 + adjustListData[0];
                labelRefData2.Text = IM27xxAppli.Properties.Resources.ReferenceValue2 + adjustListData[1];
                labelAdjust_Z.Text = IM27xxAppli.Properties.Resources.AdjustZ + adjustListData[2];
                labelAdjust_PH.Text = IM27xxAppli.Properties.Resources.AdjustPH + adjustListData[3];
                flag = true;
            }
            catch
            {
                labelRefData1.Text = IM27xxAppli.Properties.Resources.ReferenceValue1 + " Erorr";
                labelRefData2.Text = IM27xxAppli.Properties.Resources.ReferenceValue2 + " Erorr";
                labelAdjust_Z.Text = IM27xxAppli.Properties.Resources.AdjustZ + " Erorr";
                labelAdjust_PH.Text = IM27xxAppli.Properties.Resources.AdjustPH + " Erorr";
            }

            if (!flag)
            {
                MessageBox.Show(IM27xxAppli.Properties.Resources.GetAdjErr);
            }
            return flag;
        }
        public bool SetAdjustSetting(List<string> adjustListSetting)
        {
            bool flag = false;
            int range_num = 0;
            int speedorwave = 0;
            string labelspeed = "Speed: ";
            try
            {
                // Every entry equal to "0" becomes "-". This runs before index 3 is parsed, so a
                // range of "0" reaches StringToValue as "-".
                for (int i = 0; i <= adjustListSetting.Count() - 1; ++i)
                {
                    if (adjustListSetting[i] == "0")
                    {
                        adjustListSetting[i] = "-";
                    }
                }
                // Index 3 holds a range number that selects text from the current model's
                // RANGE_STR table. Indexes 5 and 6 are read only for models other than IM2704, so
                // an IM2704 list needs just five entries.
                StringExtensions.TryParse.StringToValue(adjustListSetting[3], out range_num);

                if (Program.form_intf.GetIDModel() == Communication.MODEL.IM2704)
                {

                    adjustListSetting[3] = ComParamStrIM2704.RANGE_STR[range_num];
                }
                else
                {

                    adjustListSetting[3] = ComParamStrIM2706.RANGE_STR[range_num];
                    labelCable.Text = IM27xxAppli.Properties.Resources.Cable + ": " + adjustListSetting[6];
                    labelFreqShift.Text = IM27xxAppli.Properties.Resources.FreqShift + ": " + adjustListSetting[5];
                }

                // When StringToValue accepts the entry at index 2, it is labelled as Wave;
                // otherwise it is labelled as Speed.
                if (StringExtensions.TryParse.StringToValue(adjustListSetting[2], out speedorwave))
                {
                    labelspeed = IM27xxAppli.Properties.Resources.Wave + ": ";
                }
                else
                {
                    labelspeed = IM27xxAppli.Properties.Resources.Speed + ": ";
                }
                labelFreq.Text = IM27xxAppli.Properties.Resources.FREQ + ": " + adjustListSetting[0];
                labelLevel.Text = IM27xxAppli.Properties.Resources.LEVEL + ": " + adjustListSetting[1];
                labelRange.Text = IM27xxAppli.Properties.Resources.Range + ": " + adjustListSetting[3];
                labelSpeed.Text = labelspeed + adjustListSetting[2];
                labelCircuit.Text = IM27xxAppli.Properties.Resources.Circuit + ": " + adjustListSetting[4];
                flag = true;
            }
            catch
            {
                // After a failure the labels keep only their headings. labelspeed keeps its
                // "Speed: " start if the failure came before it was chosen.
                labelFreq.Text = IM27xxAppli.Properties.Resources.FREQ + ": ";
                labelLevel.Text = IM27xxAppli.Properties.Resources.LEVEL + ": ";
                labelRange.Text = IM27xxAppli.Properties.Resources.Range + ": ";
                labelSpeed.Text = labelspeed;
                labelCircuit.Text = IM27xxAppli.Properties.Resources.Circuit + ": ";
                labelCable.Text = IM27xxAppli.Properties.Resources.Cable + ": ";
                labelFreqShift.Text = IM27xxAppli.Properties.Resources.FreqShift + ": ";
            }

            if (!flag)
            {
                MessageBox.Show(IM27xxAppli.Properties.Resources.ErorrGetAdjLoadSetting);
            }
            return flag;
        }
        /// <summary>
        /// There are three outcomes: state OFF gives light gray "Invalid", state ON with valid OFF
        /// gives salmon "Invalid", and anything else gives deep sky blue "validity". The method
        /// always returns true.
        /// </summary>
        public bool SetAdjustValid(OFFON state, OFFON valid)
        {
            bool flag = true;
            if (state == OFFON.OFF)
            {
                labelValid.Text = IM27xxAppli.Properties.Resources.Invalid;
                labelValid.BackColor = Color.LightGray;
            }
            else if (valid == OFFON.OFF)
            {
                labelValid.Text = IM27xxAppli.Properties.Resources.Invalid;
                labelValid.BackColor = Color.Salmon;

            }
            else
            {
                labelValid.Text = IM27xxAppli.Properties.Resources.validity;
                labelValid.BackColor = Color.DeepSkyBlue;
            }

            return flag;
        }
        public bool SetAdjustOrigin(List<string> adjustListData)
        {
            string tip = "";
            bool flag = false;
            try
            {
                // Index 2 sets the tooltip form: "OFF" gives AdjNG, "ZPH" gives Z and PH values,
                // and any other text gives C and D values. A list shorter than three entries ends
                // in the GetAdjErr message and returns false.
                if (adjustListData[2] == "OFF")
                {
                    tip = IM27xxAppli.Properties.Resources.AdjNG;
                }
                else if (adjustListData[2] == "ZPH")
                {
                    tip = IM27xxAppli.Properties.Resources.AdjustOriginal + "\r\n Z:" + adjustListData[0] + "\r\nPH:" + adjustListData[1];
                }
                else
                {
                    tip = IM27xxAppli.Properties.Resources.AdjustOriginal + "\r\n C:" + adjustListData[0] + "\r\n D:" + adjustListData[1];
                }
                // The original values appear only as the tooltip of the data group box, not in its
                // labels.
                this.toolTip1.SetToolTip(this.groupBoxData, tip);
                flag = true;
            }
            catch
            {
            }

            if (!flag)
            {
                MessageBox.Show(IM27xxAppli.Properties.Resources.GetAdjErr);
            }

            return flag;
        }


        private void radioButtonON_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores the event while the control cannot take focus, as during setup or while
            // hidden.
            if (!CanFocus)            return;
            
            if (flag_SettingChange)
            {
                // Only radioButtonON is wired, but it raises CheckedChanged both when checked and
                // when unchecked because OFF was picked, so this one handler covers both choices:
                // 1 for ON, 0 for OFF.
                if (this.radioButtonON.Checked)
                {
                    mainForm.changeState_setting(1, adjustcH);
                }
                else
                {
                    mainForm.changeState_setting(0, adjustcH);
                }
                // After the state change is sent, the main form refreshes the validity display for
                // the same channel.
                mainForm.SyncLoadValid(adjustcH);
            }
        }

        private void comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CanFocus)            return;

            if (flag_SettingChange)
            {
                // Labels are fixed text, not resources: 0 shows Z and PH, 1 shows C and D.
                if (comboBoxFormat.SelectedIndex == 0)
                {
                    this.labelRef1.Text = "Z";
                    this.labelRef2.Text = "PH";
                }
                else if (comboBoxFormat.SelectedIndex == 1)
                {
                    this.labelRef1.Text = "C";
                    this.labelRef2.Text = "D";
                }
            }
        }

        private void buttonReloadCorrVal_Click(object sender, EventArgs e)
        {
            // Disabled only while ReadCorrectionValue runs, then enabled again.
            buttonReloadCorrVal.Enabled = false;   
            mainForm.ReadCorrectionValue(adjustcH);
            buttonReloadCorrVal.Enabled = true;
        }




    }


}
