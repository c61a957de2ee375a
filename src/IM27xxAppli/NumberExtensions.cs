/*
 * Turns instrument number strings of the form mantissa E exponent into display text. EXPtoUNIT and
 * EXPtoUNIT_old rescale the mantissa to the SI step at or below the exponent and hand the prefix
 * back separately. EXPtoEXP3 does the same scaling but writes the step back as a signed two-digit
 * exponent, with a plus on positive values. EXPtoDecimal writes plain decimal text. All of them
 * split on an uppercase E, parse both halves with TryParse.StringToValue, return false with a
 * placeholder on failure, and take the exponent steps from the class's private SI enum.
 */
using StringExtensions;
using System;

namespace IM27xxAppli
{
    // 数値操作拡張クラス
    internal static class NumberExtensions
    {
        // <summary>
        // 指数表示機能補助関数。
        // 文字：EEEEE	数値：E0を	単位：S
        // 範囲外のときは元の文字列
        // 変換した文字列を返す
        // </summary>
        public static bool EXPtoUNIT(string data, out string data_UNIT, out string unit)
        {
            // 初期値転送
            data_UNIT = "EEEEE";
            // The placeholder text stays in data_UNIT on every false return, so callers can show
            // it as is.
            unit = "";

            // Any exception in here returns false. For example, data with no uppercase E leaves
            // word with one element, and word[1] throws.
            try
            {
                // Only the first two pieces are read, so text after a second E is ignored.
                string[] word = data.Split('E');

                // 仮数値取得
                string Kari = word[0];
                // 指数取得
                string Sisuu = word[1];

                double kari;
                int sisuu;
                // int指数, double仮数に変換 変換できなかったらエラー
                if (TryParse.StringToValue(Kari, out kari) == false || TryParse.StringToValue(Sisuu, out sisuu) == false)
                {
                    return false;
                }
                // --------- ここから数値→現在数変換データ生成 ---------
                // 比較用SI単位文字列配列
                string[] compUnit = { "T", "G", "M", "k", "", "m", "μ", "n", "p", "f", "a", "z" };
                //ARRAYごとのしきい値

                SI[] SiThreshold = {
                                       SI.T,
                                       SI.G,
                                       SI.M,
                                       SI.K,
                                       0,
                                       SI.m,
                                       SI.u,
                                       SI.n,
                                       SI.p,
                                       SI.f,
                                       SI.a,
                                       SI.z };

                // 範囲外の場合は元の文字列をそのまま返す
                if (sisuu >= (int)SI.E || sisuu < (int)SI.z)
                {
                    // The check keeps exponents from -21 up to 17. Anything outside that range is
                    // still a success and returns the input text unchanged with no unit.
                    data_UNIT = data;
                    unit = "";
                }
                else
                {
                    // The thresholds run from 12 down to -21, so the first one at or below the
                    // exponent picks the prefix, and one always matches in range. For example,
                    // "-1.5E-7" skips T to u, matches n (-9), multiplies by 10^2 to get -150, and
                    // formats with F3 and unit "n".
                    for (int i = 0; i < compUnit.Length; i++)
                    {
                        // しきい値以下になったら指定した変換済み数値・単位を求める
                        if (sisuu >= (int)SiThreshold[i])
                        {
                            // 10の乗数値を求める。指数から基準1000に対し1000～999.99･･の数値を仮数にするための除数
                            double comp = Math.Pow(10, sisuu - (int)SiThreshold[i]);
                            // 仮数を求める
                            kari = kari * comp;
                            // 小数点以下桁数を求める
                            int comp2 = 5 - (sisuu - (int)SiThreshold[i]);

                            // comp2 が0より小さいとき(変換対象数値-1000以下なら小数点無し)--->"F0"
                            if (comp2 >= 0)
                            {
                                // The decimal count falls as the mantissa gains integer digits. A
                                // shift of 0, 1 or 2 gives F5, F4 or F3, so "1.234E4" becomes
                                // 12.34 formatted with F4 and unit "k". Exponents 12 to 17 all use
                                // T and can shift up to 5 places, down to F0.
                                data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                            }
                            // そうでないとき--->"G"
                            else
                            {
                                data_UNIT = kari.ValueToString("G");
                            }

                            // compUnit and SiThreshold share their index, so the prefix text
                            // always belongs to the threshold that was used. The prefix for
                            // threshold 0 is empty.
                            unit = compUnit[i];
                            break;
                        }
                    }
                }

                // 文字列変換完了。完了フラグセット。
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 指数表示機能補助関数。
        /// 文字：EEEEE	数値：E0を	単位：S
        /// 範囲外のときは元の文字列
        /// 変換した文字列を返す
        /// </summary>
        public static bool EXPtoUNIT_old(this String data, out string data_UNIT, out string unit)
        {
            // Does the same scaling as EXPtoUNIT with an explicit branch per prefix. It goes no
            // lower than femto, so exponents from -16 down return the input unchanged. It is an
            // extension method, so it can be called as text.EXPtoUNIT_old(...).
            string StrKari;	// 仮数取得
            string StrSisuu;	// 指数取得
            double kari;
            int sisuu;
            bool flag_kari = false;
            bool flag_sisuu = false;

            // Only the split and the indexing are guarded. A missing E or a null string lands in
            // the catch below.
            try
            {
                string[] word = data.Split('E');

                // 仮数値取得
                StrKari = word[0];
                // 指数取得
                StrSisuu = word[1];

            }
            catch
            {
                // This placeholder is also set on a parse failure, so both failure paths leave the
                // same text.
                data_UNIT = "EEEEE";
                unit = "";
                return false;
            }

            // int指数, double仮数に変換
            flag_kari = TryParse.StringToValue(StrKari, out kari);	// 541223.E1 は true
            flag_sisuu = TryParse.StringToValue(StrSisuu, out sisuu);

            // 変換できなかったらエラー
            if (flag_kari == false || flag_sisuu == false)
            {
                data_UNIT = "EEEEE";
                unit = "";
                return false;
            }

            // ここから数値→現在数変換データ生成

            // しきい値以下になったら指定した変換済み数値・単位を求める
            // 範囲外
            if (sisuu >= (int)SI.E)
            {
                // Only the upper limit is checked here. Exponents too small for any branch fall
                // through to the final else.
                data_UNIT = data;
                unit = "";
            }
            //tera
            else if (sisuu >= (int)SI.T)
            {
                // 10の乗数値を求める。指数から12に対し999.9999･･以下の数値を仮数にするための除数
                double comp = Math.Pow(10, sisuu - (int)SI.T);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.T);
                // comp2 が0より小さいとき(変換対象数値-1000以下なら小数点無し)--->"F0"
                if (comp2 >= 0)
                {
                    // For exponents 12 to 17 the shift is 0 to 5, so the decimal count ends
                    // between F5 and F0.
                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                }
                // そうでないとき--->"G"
                else
                {
                    data_UNIT = kari.ValueToString("G");
                }

                unit = "T";
            }
            //giga
            else if (sisuu >= (int)SI.G)
            {
                // 10の乗数値を求める。指数から9に対し999.9999･･以下の数値を仮数にするための除数
                double comp = Math.Pow(10, sisuu - (int)SI.G);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.G);
                // comp2 が0より小さいとき(変換対象数値-1000以下なら小数点無し)--->"F0"
                if (comp2 >= 0)
                {
                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                }
                // そうでないとき--->"G"
                else
                {
                    data_UNIT = kari.ValueToString("G");
                }

                unit = "G";
            }
            //mega
            else if (sisuu >= (int)SI.M)
            {
                // 10の乗数値を求める。指数から6に対し999.9999･･以下の数値を仮数にするための除数
                double comp = Math.Pow(10, sisuu - (int)SI.M);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.M);
                // comp2 が0より小さいとき(変換対象数値-1000以下なら小数点無し)--->"F0"
                if (comp2 >= 0)
                {
                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                }
                // そうでないとき--->"G"
                else
                {
                    data_UNIT = kari.ValueToString("G");
                }

                unit = "M";
            }
            //kira
            else if (sisuu >= (int)SI.K)
            {
                // 10の乗数値を求める。指数から3に対し999.9999･･以下の数値を仮数にするための除数
                double comp = Math.Pow(10, sisuu - (int)SI.K);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.K);
                // comp2 が0より小さいとき(変換対象数値-1000以下なら小数点無し)--->"F0"
                if (comp2 >= 0)
                {
                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                }
                // そうでないとき--->"G"
                else
                {
                    data_UNIT = kari.ValueToString("G");
                }

                unit = "k";
            }
            else if (sisuu > -1)
            {
                // 10の乗数値を求める。指数から基準に対し999.9999･･以下の数値を仮数にするための除数
                double comp = Math.Pow(10, sisuu);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - sisuu;
                // comp2 が0より小さいとき(変換対象数値-1000以下なら小数点無し)--->"F0"
                if (comp2 >= 0)
                {
                    // This branch handles exponents 0, 1 and 2 with no prefix. For example,
                    // "3.2E1" becomes 32 formatted with F4.
                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                }
                // そうでないとき--->"G"
                else
                {
                    data_UNIT = kari.ValueToString("G");
                }

                unit = "";
            }
            //mili
            else if (sisuu >= (int)SI.m)
            {
                // 10の乗数値を求める。指数から-3に対し
                double comp = Math.Pow(10, sisuu - (int)SI.m);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.m);
                // For the milli to nano branches the shift is 0 to 2, so the decimal count is
                // always F5 to F3. For example, "4.7E-5" uses micro, multiplies by 10 to get 47,
                // and formats with F4 and unit "μ".
                data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                unit = "m";
            }
            //μ
            else if (sisuu >= (int)SI.u)
            {
                // 10の乗数値を求める。指数から-6に対し
                double comp = Math.Pow(10, sisuu - (int)SI.u);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.u);
                data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                unit = "μ";
            }
            //nano
            else if (sisuu >= (int)SI.n)
            {
                // 10の乗数値を求める。指数から-9に対し
                double comp = Math.Pow(10, sisuu - (int)SI.n);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.n);
                data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                unit = "n";
            }
            //pico
            else if (sisuu >= (int)SI.p)
            {
                // 10の乗数値を求める。指数から-12に対し
                double comp = Math.Pow(10, sisuu - (int)SI.p);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.p);
                if (comp2 <= 5)
                {
                    // For example, "2.2E-11" uses pico, multiplies by 10 to get 22, and formats
                    // with F4 and unit "p".
                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                }
                else
                {
                    data_UNIT = kari.ValueToString("F" + 5.ValueToString("G"));
                }
                unit = "p";
            }
            //femto
            else if (sisuu >= (int)SI.f)
            {
                // 10の乗数値を求める。指数から-15に対し
                double comp = Math.Pow(10, sisuu - (int)SI.f);

                // 仮数を求める
                kari = kari * comp;
                // 小数点以下桁数を求める
                int comp2 = 5 - (sisuu - (int)SI.f);
                if (comp2 <= 5)
                {
                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                }
                else
                {
                    data_UNIT = kari.ValueToString("F" + 5.ValueToString("G"));
                }

                unit = "f";
            }
            //エラー処理
            else
            {
                // 10文字以上の表記にならない設定とする
                data_UNIT = data;
                // Reached for exponents from -16 downward. The result is the unchanged input with
                // no unit, and the method still returns true.
                unit = "";
            }

            // 文字列変換完了。完了フラグセット。
            return true;
        }

        /// <summary>
        /// 指数表示機能補助関数。
        /// 文字：EEEEE	数値：E0を	単位：S
        /// 小数点以下が5けた以上の場合は、5けたで表示
        /// 変換した文字列を返す
        /// </summary>
        public static bool EXPtoDecimal(string data, out string data_decimal)
        {
            // Writes the value as a plain decimal with no prefix. It multiplies the mantissa by
            // 10^exponent and picks 5 - exponent decimals, capped at 5.
            string StrKari;	// 仮数取得
            string StrSisuu;	// 指数取得
            double kari;
            int sisuu;
            bool flag_kari = false;
            bool flag_sisuu = false;

            try
            {
                string[] word = data.Split('E');

                // 仮数値取得
                StrKari = word[0];
                // 指数取得
                StrSisuu = word[1];

            }
            catch
            {
                // This placeholder has six E characters, one more than the EXPtoUNIT placeholders.
                data_decimal = "EEEEEE";
                return false;
            }

            // int指数, double仮数に変換
            flag_kari = TryParse.StringToValue(StrKari, out kari);	// 541223.E1 は true
            flag_sisuu = TryParse.StringToValue(StrSisuu, out sisuu);

            // 変換できなかったらエラー
            if (flag_kari == false || flag_sisuu == false)
            {
                data_decimal = "EEEEEE";
                return false;
            }

            // 10の乗数値を求める。指数から基準に対し999.9999･･以下の数値を仮数にするための除数
            double comp = Math.Pow(10, sisuu);

            // 仮数を求める
            kari = kari * comp;
            // 小数点以下桁数を求める
            int comp2 = 5 - sisuu;

            // Exponents of 0 or below would ask for 5 or more decimals and are capped at F5. For
            // example, "1.5E-3" gives 0.0015 formatted with F5, and "2.5E2" gives 250 with F3.
            if (comp2 >= 5)
            {
                data_decimal = kari.ValueToString("F" + 5.ValueToString("G"));
            }
            else if (comp2 >= 0)
            {
                data_decimal = kari.ValueToString("F" + comp2.ValueToString("G"));
            }
            else
            {
                // Exponents above 5 would ask for a negative decimal count, so G is used instead.
                // For example, "1E7" gives 10000000 formatted with G.
                data_decimal = kari.ValueToString("G");
            }

            return true;
        }


        /// <summary>
        /// +記号付き符号表示機能補助関数。
        /// 文字：数値、	数値：E0を	単位：S
        /// 範囲外のときは元の文字列
        /// 変換した文字列を返す
        /// </summary>
        public static bool EXPtoEXP3(this string data, out string data_UNIT)
        {
            // 初期値転送
            data_UNIT = "EEEEE";

            // Produces engineering notation. The mantissa is rescaled as in EXPtoUNIT, and the
            // chosen step is written back as E plus a signed two-digit exponent. For example,
            // "1.234E4" becomes "+" followed by 12.34 in F4, then "E+03".
            try
            {
                string[] word = data.Split('E');

                // 仮数値取得
                string Kari = word[0];
                // 指数取得
                string Sisuu = word[1];

                double kari;
                int sisuu;
                int iP;

                // int指数, double仮数に変換 変換できなかったらエラー
                if (TryParse.StringToValue(Kari, out kari) == false || TryParse.StringToValue(Sisuu, out sisuu) == false)
                {
                    return false;
                }

                // 数値符号取得

                if (kari > 0)
                {
                    // Only values above zero get a leading "+". Zero and negative values are
                    // written without one.
                    iP = 1;		// プラス
                }
                else
                {
                    iP = 0;		// マイナスと0
                }

                // --------- ここから数値→現在数変換データ生成 ---------
                // 比較用SI単位文字列配列
                string[] compUnit = { "+12", "+09", "+06", "+03", "+00", "-03", "-06", "-09", "-12", "-15", "-18", "-21" };
                // ARRAYごとのしきい値

                SI[] SiThreshold = {
                                       SI.T,
                                       SI.G,
                                       SI.M,
                                       SI.K,
                                       0,
                                       SI.m,
                                       SI.u,
                                       SI.n,
                                       SI.p,
                                       SI.f,
                                       SI.a,
                                       SI.z };

                // 範囲外の場合は元の文字列をそのまま返す
                if (sisuu < (int)SI.z || sisuu >= (int)SI.E)
                {
                    // An exponent outside -21 to 17 returns the input text unchanged with no
                    // suffix, and the method still returns true.
                    data_UNIT = data;
                }
                else
                {
                    // The thresholds and compUnit share their index, so the suffix always states
                    // the step that was divided out. For example, an exponent of -7 matches n and
                    // gives "E-09".
                    for (int i = 0; i < compUnit.Length; i++)
                    {
                        // しきい値以下になったら指定した変換済み数値・単位を求める
                        if (sisuu >= (int)SiThreshold[i])
                        {
                            // 10の乗数値を求める。指数から基準1000に対し1000～999.99･･の数値を仮数にするための除数
                            double comp = Math.Pow(10, sisuu - (int)SiThreshold[i]);
                            // 仮数を求める
                            kari = kari * comp;
                            // 小数点以下桁数を求める
                            int comp2 = 5 - (sisuu - (int)SiThreshold[i]);

                            // comp2 が0より小さいとき(変換対象数値-1000以下なら小数点無し)--->"F0"
                            if (comp2 >= 0)
                            {
                                if (iP == 1)
                                {// 正の数なら"+"を付け加える
                                    data_UNIT = "+" + kari.ValueToString("F" + comp2.ValueToString("G"));
                                }
                                else
                                {
                                    data_UNIT = kari.ValueToString("F" + comp2.ValueToString("G"));
                                }
                            }
                            // そうでないとき--->"G"
                            else
                            {
                                if (iP == 1)
                                {// 正の数なら"+"を付け加える
                                    data_UNIT = "+" + kari.ValueToString("G");
                                }
                                else
                                {
                                    data_UNIT = kari.ValueToString("G");
                                }
                            }
                            // The suffix is added after the sign and number, whichever format
                            // branch was taken.
                            data_UNIT = data_UNIT + "E" + compUnit[i];
                            break;
                        }
                    }
                }
                // 文字列変換完了。完了フラグセット。
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This nested enum hides the namespace-level SI inside this class and has the same values.
        /// Each member is the power of ten for its prefix.
        /// </summary>
        private enum SI
        {
            E = 18,			// E(エクサ)
            P = 15,			// P(ペタ)
            T = 12,			// T(テラ)
            G = 9,			// G(ギガ)
            M = 6,			// M(メガ)
            K = 3,			// k(キロ)
            m = -3,			// m(ミリ)
            u = -6,			// μ(マイクロ)
            n = -9,			// n(ナノ)
            p = -12,			// p(ピコ)
            f = -15,			// f(フェムト)
            a = -18,			// a(アト)
            z = -21,			// z(ゼプト)
        }
    }
}
