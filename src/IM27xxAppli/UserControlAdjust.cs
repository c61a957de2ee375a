/*
 * A WinForms panel that shows one channel's correction data for one open/short mode and passes
 * user actions on to the main form. SetInit must run first: it stores the channel and mode and
 * builds the grid columns. InsertADJPoint then adds the rows and fixes their count in adjustNum,
 * which SetAdjustValue relies on when filling the value columns. The EXEC button opens a message
 * window and starts the adjustment through the main form, and EndAdj closes that window again.
 * SetState moves the radio buttons while flag_SettingChange is false, so only user clicks reach
 * the main form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class UserControlAdjust : UserControl
    {
        /// <summary>
        /// Column indices of the grid: frequency in column 0, G or R in column 1, B or X in column
        /// 2.
        /// </summary>
        public enum LINE_OpenShort
        {
            FREQ = 0,
            G = 1,
            B = 2,
        }

        public enum LINE_Load
        {
            TYPE = 0,
            C = 1,
            D = 2,
        }

        private Form_Message form_Message;
        private CH adjustcH;
        private ADJUSTMODE adjustMode;
        private Form_Main mainForm;
        private int adjustNum;
        private string[] adjustMode_str = new string[] { "OPEN ", "SHORT", "LOAD " };
        /// <summary>
        /// Kept false while SetState checks a radio button in code, so the CheckedChanged handlers
        /// return early and send nothing to the main form.
        /// </summary>
        private bool flag_SettingChange = true;
        public UserControlAdjust(Form_Main mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        private void UserControlAdjust_Load(object sender, EventArgs e)
        {


        }

        private void buttonEXEC_Click(object sender, EventArgs e)
        {
            buttonEXEC.Enabled = false;
            // A new message window is created on each click; EndAdj disposes it and re-enables the
            // button. Refresh paints it before AdjustExecution runs on the UI thread.
            form_Message = new Form_Message();
            form_Message.StartPosition = FormStartPosition.CenterParent;
            form_Message.labelMsg.Text = Properties.Resources.AdjMsg;
            form_Message.Show(mainForm);
            form_Message.Refresh();
            mainForm.AdjustExecution(adjustcH);
        }
        public void EndAdj()
        {
            form_Message.Dispose();
            buttonEXEC.Enabled = true;
            // Setting TopMost on and then off brings the main form to the front without leaving it
            // topmost.
            mainForm.TopMost = true;
            mainForm.TopMost = false;
        }
        /// <summary>
        /// Columns are added to those the grid already has. Only OPEN or SHORT adds columns 1 and
        /// 2, which the width and ReadOnly lines below index.
        /// </summary>
        private void initDataGridView(ADJUSTMODE aDJUSTMODE)
        {
            dataGridViewAdjust.AllowUserToResizeColumns = false;
            dataGridViewAdjust.AllowUserToResizeRows = false;
            dataGridViewAdjust.Columns.Add("columnFREQ", Properties.Resources.FREQ);
            dataGridViewAdjust.Columns[0].Width = 100;
            dataGridViewAdjust.Columns[0].ReadOnly = true;
            dataGridViewAdjust.Size = new System.Drawing.Size(326, 108);
            if (aDJUSTMODE == ADJUSTMODE.OPEN)
            {
                dataGridViewAdjust.Columns.Add("columnG", "G[S]");
                dataGridViewAdjust.Columns.Add("columnB", "B[S]");
            }
            else if (aDJUSTMODE == ADJUSTMODE.SHORT)
            {
                dataGridViewAdjust.Columns.Add("columnG", "R[Ω]");
                dataGridViewAdjust.Columns.Add("columnB", "X[Ω]");
            }

            dataGridViewAdjust.Columns[1].Width = 110;
            dataGridViewAdjust.Columns[2].Width = 110;
            dataGridViewAdjust.Columns[1].ReadOnly = true;
            dataGridViewAdjust.Columns[2].ReadOnly = true;
            foreach (DataGridViewColumn col in dataGridViewAdjust.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Adds one row per frequency and voltage pair but writes only the frequency: 3 frequencies
        /// and 2 voltages give 6 rows, each frequency on two rows in a row. On an exception it
        /// returns false, and adjustNum keeps its old value while the rows already added stay.
        /// </summary>
        public bool InsertADJPoint(string[] listADJ_Freq, string[] listADJ_Volt)
        {
            int num = 0;
            try
            {
                for (int i = 0; i < listADJ_Freq.Count(); i++)
                {
                    for (int j = 0; j < listADJ_Volt.Count(); j++)
                    {
                        dataGridViewAdjust.Rows.Add();
                        dataGridViewAdjust[(int)LINE_OpenShort.FREQ, num].Value = listADJ_Freq[i];
                        num++;
                    }
                }
            }
            catch
            {
                return false;
            }
            adjustNum = num;
            return true;
        }
        public void SetInit(CH cH, ADJUSTMODE aDJUSTMODE)
        {
            adjustcH = cH;
            adjustMode = aDJUSTMODE;
            initDataGridView(adjustMode);
        }

        /// <summary>
        /// The IM2704 model hides the settings group. The valid label is shown for every model.
        /// </summary>
        public void SetModel(Communication.MODEL model)
        {
            if (model == Communication.MODEL.IM2704)
            {
                groupBoxAdjSetting.Visible = false;
                labelValid.Visible = true;
            }
            else
            {
                groupBoxAdjSetting.Visible = true;
                labelValid.Visible = true;
            }
        }

        public void SetState(OFFON oFFON)
        {
            flag_SettingChange = false;
            if (oFFON == OFFON.OFF)
            {
                radioButtonOFF.Checked = true;
            }
            else
            {
                radioButtonON.Checked = true;
            }
            flag_SettingChange = true;
        }
        public bool SetAdjDate(string date)
        {
            bool ret = true;
            try
            {
                labelDate.Text = Properties.Resources.ExecutionDate + date;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public bool SetAdjustValue(List<string> adjustListData)
        {
            bool ret = false;
            try
            {
                // Values are expected interleaved, two per row: row i takes entry 2i as G/R and
                // 2i+1 as B/X. With adjustNum 6 that is 12 entries.
                if (adjustListData.Count() == adjustNum * 2)
                {
                    int num = 0;
                    for (int i = 0; i < adjustNum; i++)
                    {
                        dataGridViewAdjust[(int)LINE_OpenShort.G, i].Value = adjustListData[num];
                        num++;
                        dataGridViewAdjust[(int)LINE_OpenShort.B, i].Value = adjustListData[num];
                        num++;
                    }
                    ret = true;
                }
                else if (adjustListData.Count() == 28)
                {
                    for (int i = 0; i < adjustNum; i++)
                    {
                        dataGridViewAdjust[(int)LINE_OpenShort.G, i].Value = "(ALL補正有効)";
                        dataGridViewAdjust[(int)LINE_OpenShort.B, i].Value = "(ALL補正有効)";
                    }
                    ret = true;
                }

            }
            catch { }
            if (!ret)
            {
                MessageBox.Show(Properties.Resources.GetAdjErr);
            }
            return ret;
        }
        public bool SetAdjustSetting(List<string> adjustListSetting)
        {
            bool ret = false;
            try
            {
                // Changes the caller's list in place: each "0" or "OFF" becomes "-". Entry 0 is
                // the frequency shift and entry 1 the cable. A list with fewer than two entries
                // throws, and the labels are reset to their captions.
                for (int i = 0; i <= adjustListSetting.Count() - 1; i++)
                {
                    if (adjustListSetting[i] == "0" || adjustListSetting[i] == "OFF")
                    {
                        adjustListSetting[i] = "-";
                    }
                }
                labelFreqShift.Text = Properties.Resources.FreqShift + ": " + adjustListSetting[0];
                labelCable.Text = Properties.Resources.Cable + ": " + adjustListSetting[1];
                ret = true;

            }
            catch
            {
                labelFreqShift.Text = Properties.Resources.FreqShift + ": ";
                labelCable.Text = Properties.Resources.Cable + ": ";
            }
            if (!ret)
            {
                MessageBox.Show(Properties.Resources.ErorrGetAdjLoadSetting);
            }
            return ret;
        }

        /// <summary>
        /// A state of OFF shows the gray invalid label, whatever valid is. State ON with valid OFF
        /// shows salmon; both ON shows blue. It always returns true.
        /// </summary>
        public bool SetAdjustValid(OFFON state, OFFON valid)
        {
            bool ret = true;
            if (state == OFFON.OFF)
            {
                labelValid.Text = Properties.Resources.Invalid;
                labelValid.BackColor = System.Drawing.Color.LightGray;
            }
            else if (valid == OFFON.OFF)
            {
                labelValid.Text = Properties.Resources.Invalid;
                labelValid.BackColor = System.Drawing.Color.Salmon;
            }
            else
            {
                labelValid.Text = Properties.Resources.validity;
                labelValid.BackColor = System.Drawing.Color.DeepSkyBlue;
            }
            return ret;
        }
        private void radioButtonOFF_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button losing and the button gaining the check, so
            // only the newly checked one acts. Changes are also ignored while the control cannot
            // take focus or SetState is running. OFF sends 0 before the open/short validity is
            // synced.
            if (!CanFocus || !flag_SettingChange || !radioButtonOFF.Checked) return;
            mainForm.changeState_setting(0, adjustcH);
            mainForm.SyncOpenShortValid(adjustcH, adjustMode);
        }

        private void radioButtonON_CheckedChanged(object sender, EventArgs e)
        {
            if (!CanFocus || !flag_SettingChange || !radioButtonON.Checked) return;
            // ON sends 1, then the validity shown is synced as for OFF.
            mainForm.changeState_setting(1, adjustcH);
            mainForm.SyncOpenShortValid(adjustcH, adjustMode);
        }

        private void buttonReloadCorrVal_Click(object sender, EventArgs e)
        {
            // The button stays disabled while ReadCorrectionValue runs on the UI thread.
            buttonReloadCorrVal.Enabled = false;
            mainForm.ReadCorrectionValue(adjustcH);
            buttonReloadCorrVal.Enabled = true;
        }
    }
}
