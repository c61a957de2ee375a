using StringExtensions;


namespace IM27xxAppli
{
	/// <summary>
	/// Binds one SETTING to its command sender and its screen callback, and records the value in
	/// the owning Setting only after the callback accepts it.
	/// </summary>
	class SettingSet
	{
		// コールバック(設定変更)
		protected ChangeFunc_int func_int;
		protected ChangeFunc_decimal func_decimal;
		protected ChangeFunc_string func_string;

		protected ComParamStr comParamStr;	// 文字列引数リスト
		protected Setting cSetting;			// ラップした値
		protected SETTING eSetting;			// 内容

		protected CommandSetGet cCommandSetGet;	// コマンド送信

		/// <summary>
		/// 設定を返す
		/// </summary>
		/// <returns></returns>
		public SETTING GetSetting()
		{
			return eSetting;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_eSetting">設定の中身</param>
		/// <param name="_comParamStr">文字列引数リスト</param>
		/// <param name="_cSetting">ラップした値</param>
		/// <param name="_cCommandSetGet">コマンド送信クラス</param>
		/// <param name="_func_int">設定の更新変更用コールバック(int)、無い時はnull</param>
		/// <param name="_func_decimal">設定の更新変更用コールバック(decimal)、無い時はnull</param>
		/// <param name="_func_string">設定の更新変更用コールバック(string)、無い時はnull</param>
		public SettingSet(SETTING _eSetting, ComParamStr _comParamStr, Setting _cSetting, CommandSetGet _cCommandSetGet, ChangeFunc_int _func_int = null,
										ChangeFunc_decimal _func_decimal = null, ChangeFunc_string _func_string = null)
		{
			func_int = _func_int;
			func_decimal = _func_decimal;
			func_string = _func_string;

			comParamStr = _comParamStr;
			cSetting = _cSetting;
			eSetting = _eSetting;

			cCommandSetGet = _cCommandSetGet;
		}

		public bool Change(SETTING setting, int para, CH cH)
		{
			bool ret = false;

			if(cCommandSetGet != null)
			{
				// The int parameter is turned into the command string through the row for this
				// setting, so para must be a valid index into that row.
				if (cCommandSetGet.Set(comParamStr.SettingCommandPara[(int)setting][para], cH))
				{
					// The stored value and screen are updated only after the instrument accepted
					// the command; a failed send leaves both unchanged.
					ret = Set(SET.DATA, para, cH);
				}
			}
			return ret;
		}


		public bool Change(SETTING setting, decimal val, CH cH)
		{
			bool ret = false;

			if(cCommandSetGet != null)
			{
				if(cCommandSetGet.Set(val.ValueToString("G"), cH))
				{
					ret = Set(SET.DATA, val, cH);
				}

			}
			return ret;
		}


		public bool Change(SETTING setting, string str, CH cH)
		{
			bool ret = false;

			if(cCommandSetGet != null)
			{
				if (cCommandSetGet.Set(str, cH))
				{
					ret = Set(SET.DATA, str, cH);
				}
			}
			return ret;
		}

		///-------------------------------///
		///データセット
		///引数		: SET set		: SET.FORM_AND_DATA(画面更新と実データ)
		///						: SET.DATA(実データのみ)
		///			: int para		: パラメータ
		///			: CH cH			: CH
		///-------------------------------///
		public bool Set(SET set, int para, CH ch)
		{
			bool ret = false;
			// With no int callback even a DATA set fails here, unlike the decimal and string
			// overloads, which succeed on DATA without a callback.
			if (func_int == null)
			{
				return ret;
			}
			if (set == SET.FORM_AND_DATA)
			{
				if (func_int == null)
				{
					return ret;
				}
				ret = func_int(para, ch);
			}
			else    // DATAの時
			{
				// DATA stores para without asking the screen, which already shows the value.
				ret = true;
			}
			if (ret)
			{
				cSetting.SettingDataSet(eSetting, para, ch);
			}
			return ret;
		}

		public bool Set(SET set, decimal para, CH ch)
		{
			bool ret = false;
			if (set == SET.FORM_AND_DATA)
			{
				if (func_decimal == null)
				{
					return ret;
				}
				ret = func_decimal(para, ch);
			}
			else    // DATAの時
			{
				ret = true;
			}
			if (ret)
			{
				cSetting.SettingDataSet(eSetting, para, ch);
			}
			return ret;
		}

		public bool Set(SET set, string para, CH ch)
		{
			bool ret = false;
			if (set == SET.FORM_AND_DATA)
			{
				if (func_string == null)
				{
					return ret;
				}
				ret = func_string(para, ch);
			}
			else    // DATAの時
			{
				ret = true;
			}
			if (ret)
			{
				cSetting.SettingDataSet(eSetting, para, ch);
			}
			return ret;
		}
	}
}
