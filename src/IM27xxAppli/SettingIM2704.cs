/*
 * Specialises Setting for the IM2704. The base constructor runs first and builds the shared
 * entries and data objects for the given model. This constructor then creates the Sync helper and
 * appends two model-specific entries stored under the generic PECULIAR1 and PECULIAR2 settings.
 * SettingDataClass reads the CH1 numeric record back into a single comma-separated key:value line.
 */
namespace IM27xxAppli
{
	#region IM2704
	class SettingIM2704 : Setting
	{
		#region IM2704_Setting
		protected SettingSet SettingSetCCHECK = null;                                // CCheck実行(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetCCHECKTHRESHOLD = null;                       // CCheck閾値(コマンド送信、設定内容の更新)

		#endregion  // IM2704_Setting
		#region IM2704_method
		public SettingIM2704(Form_Main mainForm, Communication.MODEL model) : base(mainForm, model)
		{
			// Assigned here because the base class never assigns it; SyncStart depends on it.
			sync = new Sync(this);

			// SETTING.CCHECK
			SettingSetCCHECK = new SettingSet(SETTING.PECULIAR1, paramStr, this, Command.CCheck,
														mainForm.changeCCheck, null, null);
			settingSets.Add(SettingSetCCHECK);

			// SETTING.CCHECKTHRESHOLD
			SettingSetCCHECKTHRESHOLD = new SettingSet(SETTING.PECULIAR2, paramStr, this, Command.CCheckThreshold,
														mainForm.changeCCheckThreshold, null, null);
			settingSets.Add(SettingSetCCHECKTHRESHOLD);
		}

		public override string SettingDataClass()
		{
			string ret = "";
			int freq = 0;
			int speed = 0;
			int volt = 0;
			decimal range = 0;
			int circuit = 0;
			int circuit_Auto = 0;
			decimal wav = 0;
			decimal trigdelay = 0;
			decimal trigsync = 0;
			int trigsyncAuto = 0;
			int trigsource = 0;
			int ccheck = 0;
			int threshold = 0;

			// Each local starts at 0 and is passed by ref, so a Get that leaves it untouched
			// prints 0; only CH1 is read.
			settingData.Get(SETTING.FREQ, ref freq);
			settingData.Get(SETTING.SPEED, ref speed);
			settingData.Get(SETTING.VOLT, ref volt);
			settingData.Get(SETTING.RANGE, ref range);
			settingData.Get(SETTING.CIRCUIT, ref circuit);
			settingData.Get(SETTING.CIRCUIT_AUTO, ref circuit_Auto);
			settingData.Get(SETTING.WAVE, ref wav);
			settingData.Get(SETTING.TRIGDELAY, ref trigdelay);
			settingData.Get(SETTING.TRIGSYNC, ref trigsync);
			settingData.Get(SETTING.TRIGSYNCAUTO, ref trigsyncAuto);
			settingData.Get(SETTING.TRIGSOURCE, ref trigsource);
			settingData.Get(SETTING.PECULIAR1, ref ccheck);
			settingData.Get(SETTING.PECULIAR2, ref threshold);
			// Values are the stored numbers, not their table strings, e.g. a FREQ index of 1
			// prints "Freq:1". MODEL prints as its enum name.
			ret = "MODEL:" + Communication.MODEL.IM2704 + ",Freq:" + freq + ",Level:" + volt + ",Speed:" + speed + ",Range:" + range + ",Circuit:" + circuit + ",Circuit_Auto:" + circuit_Auto + ",Wave:" + wav + ",Trigdelay:" + trigdelay + ",Trigsync:" + trigsync + ",TrigsyncAuto:" + trigsyncAuto + ",TrigSource:" + trigsource + ",CCheck:" + ccheck + ",Threshold:" + threshold;
			return ret;
		}
		#endregion  // IM2704_method
	}
		#endregion // IM2704
}
