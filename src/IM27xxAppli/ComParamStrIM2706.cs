/*
 * Supplies the IM2706 command-parameter strings. Enums give each measurement frequency, frequency
 * shift and capacitance range a number, and matching string arrays map that number to the text
 * used with the instrument. The constructor stacks these arrays, together with shared tables from
 * ComParamStr, into SettingCommandPara. Setting and SettingSet index that table first by setting
 * and then by parameter number.
 */
namespace IM27xxAppli
{
	/// <summary>
	/// IM2706用の設定用文字列(設定コマンド、パラメータetc..)
	/// </summary>
	class ComParamStrIM2706 : ComParamStr
	{
		public enum FREQ
		{
			FREQ_1kHz = 0,
			FREQ_1MHz = 1,
		}

		public enum FREQSHIFT
		{
			FSHIFT_MINUS3 = 0,
			FSHIFT_MINUS2 = 1,
			FSHIFT_MINUS1 = 2,
			FSHIFT_0 = 3,
			FSHIFT_1 = 4,
			FSHIFT_2 = 5,
			FSHIFT_3 = 6,
		}

		public enum RANGE
		{
			RANGE_ERROR = 0,
			RANGE_0_22pF = 1,
			RANGE_0_47pF = 2,
			RANGE_1pF = 3,
			RANGE_2_2pF = 4,
			RANGE_4_7pF = 5,
			RANGE_10pF = 6,
			RANGE_22pF = 7,
			RANGE_47pF = 8,
			RANGE_100pF = 9,
			RANGE_220pF = 10,
			RANGE_470pF = 11,
			RANGE_1nF = 12,
			RANGE_2_2nF = 13,
			RANGE_4_7nF = 14,
			RANGE_10nF = 15,
			RANGE_22nF = 16,
			RANGE_47nF = 17,
			RANGE_100nF = 18,
			RANGE_220nF = 19,
			RANGE_470nF = 20,
			RANGE_1uF = 21,
			RANGE_2_2uF = 22,
			RANGE_4_7uF = 23,
			RANGE_10uF = 24,
			RANGE_MAX = 25,	// 範囲外
		}

		/// <summary>
		/// Indexed by RANGE value: entry 0 "-" stands for RANGE_ERROR and entries 1 to 24 follow
		/// the enum, e.g. RANGE_1nF = 12 gives "1nF". There is no entry for RANGE_MAX.
		/// </summary>
		public static string[] RANGE_STR =
		{
			"-",
			"0.22pF", "0.47pF", "1pF", "2.2pF", "4.7pF", "10pF",
			"22pF", "47pF", "100pF", "220pF", "470pF", "1nF",
			"2.2nF", "4.7nF", "10nF", "22nF", "47nF", "100nF",
			"220nF", "470nF", "1uF", "2.2uF", "4.7uF", "10uF",
		};

		public static string[] FREQ_STR =
		{
			"1000", "1000000",
		};

		public static string[] CABLE_STR =
		{
			"0", "1", "2", "3",
		};

		public static string[] FSHIFT_STR =
		{
			"-3", "-2", "-1", "+0", "+1", "+2", "+3",
		};

		public ComParamStrIM2706() : base()
		{
			// Row order must follow the numeric SETTING values, since rows are looked up as
			// SettingCommandPara[(int)setting]; each row holds the command strings indexed by the
			// parameter number.
			SettingCommandPara = new string[][]
			{
				FREQ_STR,
				CIRCUIT_STR,
				OFF_ON_STR,
				VOLT_STR,
				RANGE_STR,
				SPEED_STR,
				OFF_ON_STR,
				OFF_ON_STR,
				OFF_ON_STR,
				OFF_ON_STR,
				OFF_ON_STR,
				OFF_ON_STR,
				OFF_ON_STR,
				OFF_ON_STR,
				TRIGSOURCE_STR,
				PANELLOADTYPE_STR,
				OFF_ON_STR,
				TERM_STR,
				OFF_ON_STR,
				CABLE_STR,
				FSHIFT_STR,
				OFF_ON_STR,
				OFF_ON_STR,
			};
			// Index of the last row above (23 rows, 0 to 22). Setting.SettingSet with an int
			// refuses any setting whose value is greater.
			ParamEndNum = 22;
		}

		public override string GetStrFreq(int para)
		{
			return FREQ_STR[para];
		}
		public override string GetStrRange(int para)
		{
			// RANGE_MAX (25) and above give an empty string instead of reading past the 25
			// entries.
			if(para >= (int)RANGE.RANGE_MAX)
			{
				return "";
			}
			return RANGE_STR[para];
		}
	}
}
