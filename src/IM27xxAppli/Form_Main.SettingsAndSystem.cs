/*
 * Pushes instrument values into the form's controls and handles the buttons and selectors for
 * measuring, LAN, reset and clock settings. The public change methods each take one value, often a
 * comma-separated list that is split into a List<string>, and route it to the CH1 or CH2 control.
 * They return true when the control was updated and false on an unsupported channel or any
 * exception, which they swallow. The Valid methods combine the caller's value with a state read
 * from the channel's setting store. The event handlers share flag_SettingChange,
 * flag_MeasValueUpdate, trig and EnableCH with the rest of the form, and several of them close the
 * form once the instrument has been reset or reconfigured.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

using Communication;
using StringExtensions;

namespace IM27xxAppli
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Auto Circuit Change
        /// </summary>
        public bool changeCircuit_AUTO(int mode, CH cH = CH.CH1)
        {
            // Any mode other than 0 or 1 skips both branches and returns false with the check box
            // untouched.
            bool ret = false;
            try
            {
                //auto setting off 
                if (mode == 0)
                {
                    // If the box is already unchecked and flag_SettingChange is false, the box is
                    // left alone and the flag is set back to true. A repeated "off" therefore does
                    // not raise CheckedChanged again.
                    if (!this.checkBoxCIRCUIT_AUTO.Checked && !flag_SettingChange)
                    {
                        this.flag_SettingChange = true;
                        return true;
                    }
                    // When flag_SettingChange was true and the box is already unchecked, this
                    // assignment raises no CheckedChanged event, because WinForms fires it only
                    // when the value actually changes.
                    this.checkBoxCIRCUIT_AUTO.Checked = false;
                    ret = true;
                }
                //auto setting on
                else if (mode == 1)
                {
                    // Same rule for "on": when the box is already checked and flag_SettingChange is
                    // false, only the flag is restored to true.
                    if (this.checkBoxCIRCUIT_AUTO.Checked && !flag_SettingChange)
                    {
                        this.flag_SettingChange = true;
                        return true;
                    }
                    this.checkBoxCIRCUIT_AUTO.Checked = true;
                    ret = true;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Only CH1 is accepted and anything else returns false. The single cable combo box is
        /// shared by both channels, so its text is written to the cable label of both AC controls.
        /// </summary>
        public bool changeCable(int mode, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (cH == CH.CH1)
                {
                    // An index beyond the item count throws and is caught below. An index of -1
                    // clears the selection, so SelectedItem is null, the ToString call throws, and
                    // the method returns false.
                    this.comboBoxCable.SelectedIndex = mode;
                    this.ctrl_AC_CH1.CableLabelUpdate(this.comboBoxCable.SelectedItem.ToString());
                    this.ctrl_AC_CH2.CableLabelUpdate(this.comboBoxCable.SelectedItem.ToString());
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The int is cast to OFFON without a range check, and an enum cast accepts any integer.
        /// CH1 and CH2 each have their own open control, while BOTH and other values return false.
        /// </summary>
        public bool changeOpenState(int offon, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (cH == CH.CH1)
                {
                    this.ctrl_OPEN_CH1.SetState((OFFON)offon);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_OPEN_CH2.SetState((OFFON)offon);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This follows the same pattern as changeOpenState, applied to the short controls.
        /// </summary>
        public bool changeShortState(int offon, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (cH == CH.CH1)
                {
                    this.ctrl_SHORT_CH1.SetState((OFFON)offon);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_SHORT_CH2.SetState((OFFON)offon);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This follows the same pattern as changeOpenState, applied to the load controls.
        /// </summary>
        public bool changeLoadState(int offon, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (cH == CH.CH1)
                {
                    this.ctrl_LOAD_CH1.SetState((OFFON)offon);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_LOAD_CH2.SetState((OFFON)offon);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Each comma-separated field becomes one list item, in order and with spaces kept, so
        /// "1,2,3" gives three items and an empty string gives one empty item. A null value throws
        /// at Split and the method returns false.
        /// </summary>
        public bool changeOpenvalue(string value, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                string[] val_split = value.Split(',');
                List<string> Values = new List<string>();
                Values.AddRange(val_split);
                if (cH == CH.CH1)
                {
                    this.ctrl_OPEN_CH1.SetAdjustValue(Values);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_OPEN_CH2.SetAdjustValue(Values);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This splits the value as changeOpenvalue does, and the fields go to the short control of
        /// the chosen channel.
        /// </summary>
        public bool changeShortValue(string value, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                string[] val_split = value.Split(',');
                List<string> Values = new List<string>();
                Values.AddRange(val_split);
                if (cH == CH.CH1)
                {
                    this.ctrl_SHORT_CH1.SetAdjustValue(Values);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_SHORT_CH2.SetAdjustValue(Values);
                }
                else
                {
                    return false;
                }

                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This splits the value as changeOpenvalue does, and the fields go to the load control of
        /// the chosen channel.
        /// </summary>
        public bool changeLoadValue(string value, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                string[] val_split = value.Split(',');
                List<string> Values = new List<string>();
                Values.AddRange(val_split);
                if (cH == CH.CH1)
                {
                    this.ctrl_LOAD_CH1.SetAdjustValue(Values);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_LOAD_CH2.SetAdjustValue(Values);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The fields are rewritten into display text before being passed on. For example,
        /// "1000,1.0,a,b,c,10,20" on a model other than IM2704 becomes "1 kHz", "1 V", a, b, c, "10
        /// %", "20 m".
        /// </summary>
        public bool changeLoadSetting(string value, CH cH = CH.CH1)
        {
            bool ret = false;
            // addUnits decides whether units are added to fields 5 and 6. It is overwritten by the
            // voltage conversion below, so the frequency match does not affect it.
            bool addUnits = true;
            try
            {
                // A value with fewer than two fields throws at Values[1], which is caught, and the
                // method returns false.
                string[] val_split = value.Split(',');
                List<string> Values = new List<string>();
                Values.AddRange(val_split);
                // Field 0 is matched exactly against three strings and replaced with text that
                // carries a unit. Any other frequency string, such as "1e3", is passed on
                // unchanged.
                if (Values[0] == "1000")
                {
                    Values[0] = "1 kHz";
                }
                else if (Values[0] == "120")
                {
                    Values[0] = "120 Hz";
                }
                else if (Values[0] == "1000000")
                {
                    Values[0] = "1 MHz";
                }
                else
                {
                    addUnits = false;
                }

                string temp = Values[1];
                // Field 1 is the level. "1.0" becomes "1 V" and "0.5" becomes "500 mV"; any other
                // value leaves addUnits false and the text unchanged.
                addUnits = this.convertStrVolt(ref temp);
                Values[1] = temp;

                // On models other than IM2704, the list must hold at least seven fields or
                // Values[6] throws, making the method return false. On IM2704, fields 5 and 6 are
                // passed on without units, even if they are missing.
                if (Program.form_intf.GetIDModel() != MODEL.IM2704)
                {
                    if (addUnits)
                    {
                        Values[6] = Values[6] + " m";//osc level
                    }
                    if (addUnits)
                    {
                        Values[5] = Values[5] + " %";//level diff
                    }
                }

                if (cH == CH.CH1)
                {
                    this.ctrl_LOAD_CH1.SetAdjustSetting(Values);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_LOAD_CH2.SetAdjustSetting(Values);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The control and the label get two inputs: the ADJ_LOAD_STATE stored for the channel and
        /// the caller's para. CH1 reads settingData and CH2 reads settingData_CH2.
        /// </summary>
        public bool changeLoadValid(int para, CH cH = CH.CH1)
        {
            bool ret = false;
            int ADJ_LOAD_STATE = 0;
            try
            {
                if (cH == CH.CH1)
                {
                    // The stored state is read fresh on every call, so a change to ADJ_LOAD_STATE
                    // made elsewhere shows up the next time this runs.
                    this.setting.settingData.Get(SETTING.ADJ_LOAD_STATE, ref ADJ_LOAD_STATE);
                    this.ctrl_LOAD_CH1.SetAdjustValid((OFFON)ADJ_LOAD_STATE, (OFFON)para);
                    this.ctrl_AC_CH1.LoadLabelUpdate((OFFON)ADJ_LOAD_STATE, (OFFON)para);
                }
                else if (cH == CH.CH2)
                {
                    this.setting.settingData_CH2.Get(SETTING.ADJ_LOAD_STATE, ref ADJ_LOAD_STATE);
                    this.ctrl_LOAD_CH2.SetAdjustValid((OFFON)ADJ_LOAD_STATE, (OFFON)para);
                    this.ctrl_AC_CH2.LoadLabelUpdate((OFFON)ADJ_LOAD_STATE, (OFFON)para);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The split fields are passed on as they are, with no unit text added, unlike in
        /// changeLoadSetting.
        /// </summary>
        public bool changeLoadOrigin(string value, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                string[] val_split = value.Split(',');
                List<string> Values = new List<string>();
                Values.AddRange(val_split);
                if (cH == CH.CH1)
                {
                    this.ctrl_LOAD_CH1.SetAdjustOrigin(Values);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_LOAD_CH2.SetAdjustOrigin(Values);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public bool changeOpenSetting(string value, CH cH = CH.CH1)
        {
            bool ret = false;
            bool enable = true;
            try
            {
                string[] val_split = value.Split(',');
                List<string> Values = new List<string>();
                Values.AddRange(val_split);
                // Field 0 equal to "0" or "OFF" disables the setting and leaves every field as
                // sent. The comparison is case-sensitive, so "off" counts as enabled. When
                // enabled, "5,10" becomes "5 %" and "10 m", and a single-field value throws at
                // Values[1] and returns false.
                enable = (Values[0]=="0" || Values[0]=="OFF" ? false : true);
                if(enable)
                {
                    Values[0] = Values[0] + " %";
                    Values[1] = Values[1] + " m";
                }

                if (cH == CH.CH1)
                {
                    this.ctrl_OPEN_CH1.SetAdjustSetting(Values);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_OPEN_CH2.SetAdjustSetting(Values);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This mirrors changeLoadValid, using ADJ_OPEN_STATE and the open controls and label.
        /// </summary>
        public bool changeOpenValid(int para, CH cH = CH.CH1)
        {
            bool ret = false;
            int ADJ_OPEN_STATE = 0;
            try
            {
                if (cH == CH.CH1)
                {
                    this.setting.settingData.Get(SETTING.ADJ_OPEN_STATE, ref ADJ_OPEN_STATE);
                    this.ctrl_OPEN_CH1.SetAdjustValid((OFFON)ADJ_OPEN_STATE, (OFFON)para);
                    this.ctrl_AC_CH1.OpenLabelUpdate((OFFON)ADJ_OPEN_STATE, (OFFON)para);
                }
                else if (cH == CH.CH2)
                {
                    this.setting.settingData_CH2.Get(SETTING.ADJ_OPEN_STATE, ref ADJ_OPEN_STATE);
                    this.ctrl_OPEN_CH2.SetAdjustValid((OFFON)ADJ_OPEN_STATE, (OFFON)para);
                    this.ctrl_AC_CH2.OpenLabelUpdate((OFFON)ADJ_OPEN_STATE, (OFFON)para);
                }
                else
                {
                    return false;
                }

                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This mirrors changeOpenSetting for the short controls, with the same "0"/"OFF" rule and
        /// the same units on fields 0 and 1.
        /// </summary>
        public bool changeShortSetting(string value, CH cH = CH.CH1)
        {
            bool ret = false;
            bool enable = true;
            try
            {
                string[] val_split = value.Split(',');
                List<string> Values = new List<string>();
                Values.AddRange(val_split);
                enable = (Values[0] == "0" || Values[0] == "OFF" ? false : true);
                if (enable)
                {
                    Values[0] = Values[0] + " %";
                    Values[1] = Values[1] + " m";
                }

                if (cH == CH.CH1)
                {
                    this.ctrl_SHORT_CH1.SetAdjustSetting(Values);
                }
                else if (cH == CH.CH2)
                {
                    this.ctrl_SHORT_CH2.SetAdjustSetting(Values);
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This mirrors changeLoadValid, using ADJ_SHORT_STATE and the short controls and label.
        /// </summary>
        public bool changeShortValid(int para, CH cH = CH.CH1)
        {
            bool ret = false;
            int ADJ_SHORT_STATE = 0;
            try
            {
                if (cH == CH.CH1)
                {
                    this.setting.settingData.Get(SETTING.ADJ_SHORT_STATE, ref ADJ_SHORT_STATE);
                    this.ctrl_SHORT_CH1.SetAdjustValid((OFFON)ADJ_SHORT_STATE, (OFFON)para);
                    this.ctrl_AC_CH1.ShortLabelUpdate((OFFON)ADJ_SHORT_STATE, (OFFON)para);
                }
                else if (cH == CH.CH2)
                {
                    this.setting.settingData_CH2.Get(SETTING.ADJ_SHORT_STATE, ref ADJ_SHORT_STATE);
                    this.ctrl_SHORT_CH2.SetAdjustValid((OFFON)ADJ_SHORT_STATE, (OFFON)para);
                    this.ctrl_AC_CH2.ShortLabelUpdate((OFFON)ADJ_SHORT_STATE, (OFFON)para);
                }
                else
                {
                    return false;
                }

                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// The match is on the exact string, so "1", "1.00" or "0.50" return false and str is left
        /// unchanged.
        /// </summary>
        bool convertStrVolt(ref string str)
        {
            if (str == "1.0")
            {
                str = "1 V";
            }
            else if (str == "0.5")
            {
                str = "500 mV";
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adjust Point Setting
        /// </summary>
        /// <remarks>未使用の機能</remarks>
        public bool changeAdjustPoint(string value, CH cH = CH.CH1)
        {
            // This returns false whatever the arguments, without reading value or cH.
            bool ret = false;
            return ret;
        }
        /// <summary>
        /// Only CH1 is accepted. An out-of-range index makes the assignment throw, and the method
        /// returns false.
        /// </summary>
        public bool changeTrigSource(int para, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (cH == CH.CH1)
                {
                    this.comboBoxTrigSource.SelectedIndex = para;
                }
                else
                {
                    return false;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Each entry must hold six comma-separated fields, which become "a/b/c d:e:f" and are
        /// shown in column 1 of grid row i. The list is rewritten in place, so the caller sees the
        /// formatted strings.
        /// </summary>
        public bool changePanelTime(List<string> list, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // The all-zero entry shows NoData_str on any channel. A non-zero entry on a
                    // channel other than CH1 returns false partway through, with earlier rows
                    // already written. More entries than grid rows, or fewer than six fields,
                    // throw and return false the same way.
                    if (list[i] != "00,00,00,00,00,00")
                    {
                        if (cH == CH.CH1)
                        {
                            string[] letters = list[i].Split(',');
                            list[i] = letters[0] + "/" + letters[1] + "/" + letters[2]
                                + " " + letters[3] + ":" + letters[4] + ":" + letters[5];
                            this.dataGridViewPanel.Rows[i].Cells[1].Value = list[i].ToString();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        this.dataGridViewPanel.Rows[i].Cells[1].Value = NoData_str;
                    }

                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Only CH1 is accepted. An out-of-range index throws and the method returns false.
        /// </summary>
        public bool changePanelLoadType(int para, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (cH == CH.CH1)
                {
                    this.comboBoxPanelLoadType.SelectedIndex = para;
                }
                else
                {
                    return false;
                }

                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Only 1 selects ON, so 0, 2 or a negative value all select OFF. cH is ignored.
        /// </summary>
        public bool changeBackup(int mode, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (1 == mode)
                {
                    this.radioButtonBackupON.Checked = true;

                }
                else
                {
                    this.radioButtonBackupOFF.Checked = true;
                }
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The raw mode, including values other than 0 and 1, goes to the check-mode label of both
        /// AC controls, even though the radio buttons treat everything but 1 as OFF.
        /// </summary>
        public bool changeOutput(int mode, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                if (1 == mode)
                {
                    this.radioButtonOutputON.Checked = true;
                }
                else
                {
                    this.radioButtonOutputOFF.Checked = true;
                }
                ctrl_AC_CH1.CheckModeLabelUpdate(mode);
                ctrl_AC_CH2.CheckModeLabelUpdate(mode);
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The text is written as given, without any format check. cH is ignored, and the same
        /// holds for the mask, gateway, port and MAC setters below.
        /// </summary>
        public bool changeIPAddress(string val, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                this.textBoxIPaddress.Text = val;
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public bool changeMask(string val, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                this.textBoxSubnetmask.Text = val;
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public bool changeGateway(string val, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                this.textBoxGateway.Text = val;
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public bool changePort(decimal val, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                // NumericUpDown throws ArgumentOutOfRangeException when val is outside its
                // Minimum..Maximum range, so such a port returns false and leaves the box
                // unchanged.
                this.numericUpDownPort.Value = val;
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        public bool changeMAC(string val, CH cH = CH.CH1)
        {
            bool ret = false;
            try
            {
                this.labelMAC.Text = val;
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The number and unit are joined without a space, so a delay that converts to 123 ms shows
        /// as "123ms". The return value is whatever TrigDelayToTime reports.
        /// </summary>
        public bool changeTrigDelayTime(decimal TrigSyncDelayVal)
        {
            bool ret = false;
            string val = "";
            string unit ="";
            try
            {
                ret = TrigDelayToTime(TrigSyncDelayVal, out val, out unit);
                labelTrigDelayTime.Text = val + unit;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// This is the same conversion as changeTrigDelayTime, written to the total-delay label.
        /// </summary>
        public bool changeTrigDelayTimeTotal(decimal TrigSyncDelayVal)
        {
            bool ret = false;
            string val = "";
            string unit = "";
            try
            {
                ret = TrigDelayToTime(TrigSyncDelayVal, out val, out unit);
                labelTotalTrigDelayTime_s.Text = val + unit;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The raw count is divided by 36 on IM2704 and by 100 otherwise, giving a quotient in ms.
        /// The quotient is rounded to three significant figures and then shown as ms or us,
        /// depending on its decimal exponent. For example, 12300 on a non-IM2704 model gives 123,
        /// "1.23E2", and "123" with "ms".
        /// </summary>
        private bool TrigDelayToTime(decimal TrigSyncDelayVal, out string val, out string unit)
        {
            val = "";
            unit = "";
            decimal decVal = 0;
            string str = "";
            string ret = "";
            string retunit = "";
            string _8cPattern = "";
            bool result = false;
            char[] splitChar = { 'E' };
            try
            {
                if (Program.form_intf.GetIDModel() == MODEL.IM2704)
                {
                    decVal = TrigSyncDelayVal / 36.0M;
                }
                else
                {
                    decVal = TrigSyncDelayVal / 100.0M;
                }
                // The switch below reads the exponent after 'E' as plain text such as "2" or "-1",
                // which is the form the .NET pattern "0.00E0" produces, with no plus sign or
                // padding.
                str = decVal.ValueToString("0.00E0");
                string[] _substr = str.Split(splitChar);
                _substr[0].StringToValue(out decVal);
                _8cPattern = _substr[1];

                // Here is a trace of each case. 2500/100 = 25 gives "2.50E1" and "25.0 ms". 25/100
                // = 0.25 gives "2.50E-1" and "250 us". 2.5/100 = 0.025 gives "2.50E-2" and "25.0
                // us". A zero count gives exponent "0" and is shown in ms.
                switch (_8cPattern)
                {
                    case "2":
                        decVal = decVal * 100.0M;
                        ret = decVal.ValueToString("0");
                        retunit = "ms";
                        break;
                    case "1":
                        decVal = decVal * 10.0M;
                        retunit = "ms";
                        ret = decVal.ValueToString("0.0");
                        break;
                    case "0":
                        retunit = "ms";
                        ret = decVal.ValueToString("G");
                        break;
                    case "-1":
                        decVal = decVal * 100.0M;
                        retunit = "us";
                        ret = decVal.ValueToString("0");
                        break;
                    case "-2":
                        decVal = decVal * 10.0M;
                        retunit = "us";
                        ret = decVal.ValueToString("0.0");
                        break;
                    // An exponent outside -2..2 matches no case, so val and unit stay empty, the
                    // method still returns true, and the label is blank.
                    default:
                        break;
                }
                val = ret;
                unit = retunit;

                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The button stays disabled for the whole synchronous run, so a second click cannot start
        /// an overlapping read.
        /// </summary>
        private void buttonTrigger_Click(object sender, EventArgs e)
        {
            Stopwatch sw = new Stopwatch();
            this.buttonTrigger.Enabled = false;

            // With the internal trigger, this clears Output ON before measuring. As a result, the
            // sync start at the end can only happen with other trigger types.
            this.Uncheck_radioButtonOutputOn();

            // The stopwatch covers Read, moni and contactRes only. Drawing and the trace
            // afterwards are not included in the time shown.
            sw.Restart();

            //read data.
            if (false == this.Read(EnableCH))
            {
                // A failed read only shows a message. The moni and contactRes steps, and the
                // drawing, still run afterwards.
                MessageBox.Show(Properties.Resources.ResErr + "\n" + Properties.Resources.ResErr2);
            }

            //moni paramater out
            this.moni(EnableCH);

            //contact resistance paramater out
            this.contactRes(EnableCH);

            sw.Stop();
            TimeDrawing(sw.ElapsedMilliseconds);

            MeasurementDrawing();
            FactTrace();

            //if Output == ON, sync start.
            if (this.radioButtonOutputON.Checked)
            {
                // This is reached only if Output ON is still checked after
                // Uncheck_radioButtonOutputOn ran above.
                this.setting.SyncStart(SYNCTYPE.OUTPUT);
            }

            this.buttonTrigger.Enabled = true;
        }


        /// <summary>
        /// Each click toggles between two widths: a narrow form just wide enough for the
        /// measurement group plus a 15-pixel margin, and the full mainFormWidth. flag_Full records
        /// which width is current.
        /// </summary>
        private void buttonChangeFormSize_Click(object sender, EventArgs e)
        {
            if (this.flag_Full == true)
            {
                Width = groupBoxMeasDispWidth + 15;
                flag_Full = false;
            }
            else
            {
                Width = mainFormWidth;
                flag_Full = true;
            }
        }

        /// <summary>
        /// Only the send-log text box is cleared. No instrument command is sent.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            this.richTextBoxSendLog.Clear();
        }

        /// <summary>
        /// CheckedChanged fires when this button is checked and when it is unchecked, so one
        /// handler starts and stops periodic measurement.
        /// </summary>
        private void radioButtonDisplayUpdate_ON_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonDisplayUpdate_ON.Checked == true)
            {
                // While periodic updates run, most setting controls are disabled so the user
                // cannot send commands between timer cycles.
                this.DispUpdatingEnableChange(false, EnableCH);

                this.flag_MeasValueUpdate = true;
                this.Uncheck_radioButtonOutputOn();

                // The timer uses the interval box value, cast to int, and the current trigger
                // mode. Both are read only at start, and the interval box is disabled until
                // updating stops.
                this.timer.MeasTimer_Start((int)this.numericUpDownInterval.Value, this.trig);
            }
            else
            {
                // The ON button is disabled until the wait loop below ends, so updating cannot be
                // restarted while a cycle may still be running.
                this.radioButtonDisplayUpdate_ON.Enabled = false;
                this.DispUpdatingEnableChange(true, EnableCH);

                this.timer.MeasTimer_Stop();

                // With the external trigger source and immediate triggering, the instrument may be
                // waiting on a measurement, so it is sent an abort.
                if (this.comboBoxTrigSource.SelectedIndex == (int)TRIGSOURCE.EXT && this.trig == TRIG.INT)
                {
                    Command.CmdAbort.Exe(CH.CH1);
                }
                // Application.DoEvents keeps the form pumping messages until flag_MeasValueUpdate
                // turns false. Other event handlers can run during this loop.
                while (this.flag_MeasValueUpdate)
                {
                    Application.DoEvents();
                }
                this.radioButtonDisplayUpdate_ON.Enabled = true;
            }
        }

        /// <summary>
        /// The adjustment and setting groups change only for BOTH and CH1. Any other channel leaves
        /// them as they are. The setting group also stays unchanged while
        /// flag_DuringMeasChangeSetting is true. Every other control listed is always set.
        /// </summary>
        private void DispUpdatingEnableChange(bool enabled, CH cH = CH.CH1)
        {
            if (cH == CH.BOTH)
            {
                this.groupBoxAdj.Enabled = enabled;
                if (!flag_DuringMeasChangeSetting)
                {
                    this.groupBoxSetting.Enabled = enabled;
                }
            }
            else if (cH == CH.CH1)
            {
                this.groupBoxAdj.Enabled = enabled;
                if (!flag_DuringMeasChangeSetting)
                {
                    this.groupBoxSetting.Enabled = enabled;
                }
            }

            this.groupBoxCable.Enabled = enabled;
            this.groupBoxLan.Enabled = enabled;
            this.groupBoxTime.Enabled = enabled;
            this.groupBoxReset.Enabled = enabled;
            this.groupBoxOutput.Enabled = enabled;

            this.comboBoxTriggertype.Enabled = enabled;
            this.numericUpDownInterval.Enabled = enabled;

            this.groupBoxBackup.Enabled = enabled;

            this.buttonSend.Enabled = enabled;
            this.toolToolStripMenuItem.Enabled = enabled;
            this.buttonSave.Enabled = enabled;
            this.buttonLoad.Enabled = enabled;

            this.buttonPanelClear.Enabled = enabled;
            this.buttonGetError.Enabled = enabled;
            // The debug form may not be open, so it is touched only when the reference is set.
            if (debugForm != null) debugForm.button_facttrace_clear_Enable(enabled);
        }
        /// <summary>
        /// This acts only when Output ON is checked and the trigger is internal. In every other
        /// case, the radio buttons and flag_SettingChange are left alone.
        /// </summary>
        private void Uncheck_radioButtonOutputOn()
        {
            //Output ON Trigger時に、ON/OFFの不整合を解消する
            if (this.radioButtonOutputON.Checked && this.trig == TRIG.INT)
            {
                // flag_SettingChange is cleared before unchecking, presumably so the check-changed
                // handling does not treat this as a user change and send a command.
                this.flag_SettingChange = false;
                this.radioButtonOutputON.Checked = false;
                this.radioButtonOutputOFF.Checked = true;
            }
        }
        private void comboBoxTriggertype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The trigger mode is taken directly from the combo index, so the order of the combo
            // items must match the numeric order of TRIG.
            this.trig = (TRIG)this.comboBoxTriggertype.SelectedIndex;
        }
        /// <summary>
        /// Over a LAN connection, a confirmation is asked first, and No is the default. No ends the
        /// handler before any setting is touched.
        /// </summary>
        private void buttonChangeAndSet_Click_1(object sender, EventArgs e)
        {
            if (Program.form_intf.GetCommtype() == COMMTYPE.LAN)
            {
                DialogResult result = MessageBox.Show(
                    Properties.Resources.CommunicationCofirmation,
                    Properties.Resources.Confirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            string val_str;
            decimal val_dec;
            bool setting_change_enable = true;
            //IP
            val_str = "";
            // All four settings are tried, even after one fails. Each failure shows a message,
            // reloads the stored value into its control, and blocks the SetLAN command below.
            if (false == this.setting.SettingChange(SETTING.IPADDRESS, this.textBoxIPaddress.Text, CH.CH1))
            {
                setting_change_enable = false;
                MessageBox.Show("IP Address:\r\n" + Properties.Resources.ChangeErr);
                this.setting.SettingDataGet(SETTING.IPADDRESS, ref val_str, CH.CH1);
                this.changeIPAddress(val_str, CH.CH1);
            }
            //Mask
            if (false == this.setting.SettingChange(SETTING.SUBNETMASK, this.textBoxSubnetmask.Text, CH.CH1))
            {
                setting_change_enable = false;
                MessageBox.Show("Subnet Mask:\r\n" + Properties.Resources.ChangeErr);
                this.setting.SettingDataGet(SETTING.SUBNETMASK, ref val_str, CH.CH1);
                this.changeMask(val_str, CH.CH1);
            }
            //Gateway
            if (false == this.setting.SettingChange(SETTING.GATWAY, this.textBoxGateway.Text, CH.CH1))
            {
                setting_change_enable = false;
                MessageBox.Show("Gateway:\r\n" + Properties.Resources.ChangeErr);
                this.setting.SettingDataGet(SETTING.GATWAY, ref val_str, CH.CH1);
                this.changeGateway(val_str, CH.CH1);
            }
            //Port
            val_dec = 0;
            if (false == this.setting.SettingChange(SETTING.PORT, this.numericUpDownPort.Value, CH.CH1))
            {
                setting_change_enable = false;
                MessageBox.Show("Port:\r\n" + Properties.Resources.ChangeErr);
                this.setting.SettingDataGet(SETTING.PORT, ref val_dec, CH.CH1);
                this.changePort(val_dec, CH.CH1);
            }

            // Only when all four values were accepted are they sent with SetLAN. If the send
            // fails, SyncStart(SYNCTYPE.LAN) is called.
            if (setting_change_enable)
            {
                if (!Command.SetLAN.Exe())
                {
                    MessageBox.Show(Properties.Resources.ChangeErr + "\r\n" +
                        Properties.Resources.SyncLANErr, Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.setting.SyncStart(SYNCTYPE.LAN);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.LANSettingChangeEnd);
                    if (Program.form_intf.GetCommtype() == COMMTYPE.LAN)
                    {
                        DialogResult result = MessageBox.Show(
                            Properties.Resources.Reconnect,
                            Properties.Resources.Confirmation, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        // Yes stores the port and IP from the setting stores for a new connection,
                        // with the port read from settingData and the IP from settingDataString.
                        // No clears them, using -1 and an empty string. Either way the form
                        // closes.
                        if (result == DialogResult.Yes)
                        {
                            Program.form_intf.flag_connectAgain = true;
                            Decimal Port = 0;
                            string IPAddress = "";
                            this.setting.settingData.Get(SETTING.PORT, ref Port);
                            this.setting.settingDataString.Get(SETTING.IPADDRESS, ref IPAddress);
                            Program.form_intf.Port = Port;
                            Program.form_intf.Ip = IPAddress;
                        }
                        else
                        {
                            Program.form_intf.Port = -1;
                            Program.form_intf.Ip = "";
                        }
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Like every reset below, this asks for confirmation with No as the default, so pressing
        /// Enter does not reset.
        /// </summary>
        private void buttonResetNormal_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Properties.Resources.ResetConfirmation + "\r\n" +
                    Properties.Resources.ResetContentsPreset,
                    Properties.Resources.Confirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                Command.PReset.Exe();
                // The reset changes the instrument's state, so settings are backed up and the form
                // closes. flag_connectAgain asks for a new connection afterwards.
                this.setting.backup(EnableCH);
                Program.form_intf.flag_connectAgain = true;
                this.Close();
            }
        }

        private void buttonResetSystem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Properties.Resources.ResetConfirmation + "\r\n" +
                    Properties.Resources.ResetContents,
                    Properties.Resources.Confirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                // This follows the same sequence as the preset reset, using Command.Reset.
                Command.Reset.Exe();
                this.setting.backup(EnableCH);
                Program.form_intf.flag_connectAgain = true;
                this.Close();
            }
        }

        private void buttonSysReset_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Properties.Resources.ResetConfirmation + "\r\n" +
                    Properties.Resources.ResetContentsSystem,
                    Properties.Resources.Confirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                // This follows the same sequence as the preset reset, using Command.SystemReset.
                Command.SystemReset.Exe();
                this.setting.backup(EnableCH);
                Program.form_intf.flag_connectAgain = true;
                this.Close();
            }
        }

        private void buttonFull_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Properties.Resources.ResetConfirmation + "\r\n" +
                    Properties.Resources.ResetContentsFull,
                    Properties.Resources.Confirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                // Unlike the other resets, this one does not set flag_connectAgain.
                Command.SpecialReset.Exe();
                this.setting.backup(EnableCH);
                this.Close();
            }
        }

        /// <summary>
        /// Manual mode parses the text boxes, and Now mode sends the PC clock. If neither radio
        /// button is checked, nothing is sent, yet the success message is still shown.
        /// </summary>
        private void buttonTimeWrite_Click(object sender, EventArgs e)
        {
            if (this.radioButtonTimeSelf.Checked)
            {
                // Both ASCII spaces and ideographic spaces are removed, so input such as "a / b /
                // c" splits cleanly into three parts.
                string datetext = this.textBoxDate.Text.Replace(" ", "").Replace("　", "");
                string timetext = this.textBoxTimeSet.Text.Replace(" ", "").Replace("　", "");

                //date
                string[] dates = datetext.Split('/');
                string[] times = timetext.Split(':');

                if (dates.Length != 3)
                {
                    MessageBox.Show(Properties.Resources.DataInvalid + "\n" + Properties.Resources.DataFormat);
                    return;
                }
                if (times.Length != 3)
                {
                    MessageBox.Show(Properties.Resources.TimeInvalid + "\n" + Properties.Resources.TimeFormat);
                    return;
                }
                // Spaces are stripped before this check, so a part made only of spaces is empty.
                if (dates[0] == "" || dates[1] == "" || dates[2] == "")
                {
                    MessageBox.Show(Properties.Resources.DataInvalid + "\n" + Properties.Resources.DataFormat);
                    return;
                }
                if (times[0] == "" || times[1] == "" || times[2] == "")
                {
                    MessageBox.Show(Properties.Resources.TimeInvalid + "\n" + Properties.Resources.TimeFormat);
                    return;
                }

                for (int i = 0; i <= 2; i++)
                {
                    dates[i] = dates[i].Replace(" ", "").Replace("　", "");
                    times[i] = times[i].Replace(" ", "").Replace("　", "");
                }

                //time
                if (Command.SetTime(times[0], times[1], times[2]) == false)
                {
                    MessageBox.Show(Properties.Resources.TimeInvalid + "\n" + Properties.Resources.TimeFormat);
                    return;
                }

                //date
                if (Command.SetDate(dates[0], dates[1], dates[2]) == false)
                {
                    MessageBox.Show(Properties.Resources.DataInvalid + "\n" + Properties.Resources.DataFormat);
                    return;
                }
            }
            else if (this.radioButtonTimeNow.Checked)
            {
                DateTime dt_now = DateTime.Now;
                // Only the last two digits of the year are sent. A four-digit year gives year_len
                // 2, and Substring(2) keeps its final two digits.
                int year_len = dt_now.Year.ValueToString().Length - 2;
                //time
                if (Command.SetTime(dt_now.Hour.ValueToString(),
                                dt_now.Minute.ValueToString(),
                                dt_now.Second.ValueToString()) == false)
                {
                    MessageBox.Show("Time:\r\n" + Properties.Resources.ChangeErr);
                    return;
                }
                //date
                if (Command.SetDate(dt_now.Year.ValueToString().Substring(year_len),
                                dt_now.Month.ValueToString(),
                                dt_now.Day.ValueToString()) == false)
                {
                    MessageBox.Show("Day:\r\n" + Properties.Resources.ChangeErr);
                    return;
                }
            }

            //success message
            MessageBox.Show(Properties.Resources.SettingSuccess);
        }

        /// <summary>
        /// This disables both text boxes. CheckedChanged fires on both check and uncheck, and this
        /// handler does not look at the new state.
        /// </summary>
        private void radioButtonTimeNow_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxDate.Enabled = this.textBoxTimeSet.Enabled = false;
        }

        /// <summary>
        /// This enables both text boxes so manual date and time can be typed. It also runs on
        /// uncheck, without looking at the new state.
        /// </summary>
        private void radioButtonTimeSelf_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxDate.Enabled = this.textBoxTimeSet.Enabled = true;
        }

        /// <summary>
        /// The instrument replies with comma-separated fields. The date fields are joined with '/'
        /// and the time fields with ':', then the two are shown with a space between. The return
        /// values of GetDate and GetTime are not checked.
        /// </summary>
        private void buttonTimeRead_Click(object sender, EventArgs e)
        {
            string val_str_dt;
            string val_str_tm;

            //time
            Command.GetDate(out val_str_dt);
            Command.GetTime(out val_str_tm);

            val_str_dt = val_str_dt.Replace(',', '/');
            val_str_tm = val_str_tm.Replace(',', ':');

            this.textBoxTime.Text = val_str_dt + " " + val_str_tm;
        }
        private void comboBoxMeasFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CanFocus is false while the form is hidden or disabled, so format changes made then
            // do not trigger a redraw.
            if (!this.CanFocus)
            {
                return;
            }
            this.MeasurementDrawing();
        }

    }
}
