/*
 * Converts latitude and longitude between decimal degrees and a dotted sexagesimal text
 * "deg.min.sec.fraction", where the fraction is five digits of a second. Failures are reported
 * through gpsErrCd (0 on success), with "0" or "0.0.0.00000" as the fallback result. The overloads
 * without the out parameter discard the code. Further helpers add hemisphere letters, test for a
 * zero value, and trim the fraction part.
 */
using System;

namespace TDUtil.Common
{
    /// <summary>
    /// Sexagesimal(60進数基本)とDecimal(小数基本)の変換と
    /// 緯度経度の判別をメインにしたクラス
    /// </summary>
    public static class LocationUtilClass
    {
        #region public methods

        public static string ConvertDecimal_IdoKeido(string sexagesimal_IdoKeido)
        {
            int gpsErrCd;
            return ConvertDecimal_IdoKeido(sexagesimal_IdoKeido, out gpsErrCd);
        }
        
        /// <summary>
        /// Example: "N35.39.29.12345" gives 35 + 39/60 + 29/3600 + 0.12345/3600, which is
        /// "35.65808985".
        /// </summary>
        public static string ConvertDecimal_IdoKeido(string sexagesimal_IdoKeido, out int gpsErrCd)
        {
            string[] splitedValue;
            char[] char_Ten = { '.' };
            int[] sexagesimalValueGroup = new int[4];
            
            if (sexagesimal_IdoKeido.Length == 0)
            {
                gpsErrCd = 39001012;
                return "0";
            }

            // Only N and E prefixes are stripped; an S or W prefix makes the parse check below
            // fail with 39001045.
            if (sexagesimal_IdoKeido.Substring(0, 1).Equals("N") || sexagesimal_IdoKeido.Substring(0, 1).Equals("E"))
                sexagesimal_IdoKeido = sexagesimal_IdoKeido.Substring(1, sexagesimal_IdoKeido.Length - 1);

            //strTargetを.ごとに区切って配列に代入
            splitedValue = sexagesimal_IdoKeido.Split(char_Ten);

            //数値に出来るかを確認する
            int checkParse;
            // Every part must parse as an int, so an empty part, as in "35..1", fails here.
            for (int i = 0; i < splitedValue.Length; i++)
            {
                if (!int.TryParse(splitedValue[i], out checkParse))
                {
                    gpsErrCd = 39001045;
                    return "0";
                }
            }

            //長さチェック
            if (splitedValue.Length == 3)
                splitedValue = new string[] { splitedValue[0], splitedValue[1], splitedValue[2], "00000" };
            
            else if (splitedValue.Length != 4)
            {
                // Three parts get a "00000" fraction; fewer than three or more than four parts are
                // rejected.
                gpsErrCd = 39001025;
                return "0";
            }

            for (int j = splitedValue[3].Length; j < 5; j++)
                splitedValue[3] += '0';
            

            //デバイス情報の値かどうかをチェック
            for (int i = 0; i < splitedValue.Length; i++)
            {
                if (int.TryParse(splitedValue[i], out sexagesimalValueGroup[i]))
                    switch (i)
                    {
                        case 0:
                            // Degrees run from −179 to 179; 180 is rejected.
                            if (-179 <= sexagesimalValueGroup[i] && sexagesimalValueGroup[i] <= 179)
                                /* 値は設定範囲内 */
                                break;
                            else
                            {
                                gpsErrCd = 39001035;
                                return "0";
                            }

                        case 1:
                        case 2:
                            // Minutes and seconds may be negative down to −59, and a negative part
                            // is subtracted in the sum.
                            if (-59 <= sexagesimalValueGroup[i] && sexagesimalValueGroup[i] <= 59)
                                break;
                            else
                            {
                                gpsErrCd = 39001035;
                                return "0";
                            }

                        case 3:
                            // A negative fraction such as "-5" (padded to "-5000") is rejected
                            // with 39001035.
                            if (0 <= sexagesimalValueGroup[i])
                            {
                                //長さを5桁にする↓
                                if (5 < splitedValue[i].Length)
                                    sexagesimalValueGroup[i] = sexagesimalValueGroup[i] / Convert.ToInt32(Math.Pow(10, splitedValue[i].Length - 5));

                                break;
                            }
                            else
                            {
                                gpsErrCd = 39001035;
                                return "0";
                            }
                    }
                else
                {
                    gpsErrCd = 39001045;
                    return "0";
                }
            }

            //逆算して10進数変換
            double DecimalValue = Convert.ToDouble(sexagesimalValueGroup[0]) +
                                  Convert.ToDouble(sexagesimalValueGroup[1]) / 60.0 +
                                  Convert.ToDouble(sexagesimalValueGroup[2]) / 3600.0 +
                                  (Convert.ToDouble(sexagesimalValueGroup[3]) / 100000.0) / 3600.0;

            //デフォルトの少数第8位まで想定↓
            gpsErrCd = 0;
            // ToString uses the current culture, so the decimal separator follows it.
            return DecimalValue.ToString("0.00000000");
        }

        public static string ConvertSexagesimal_IdoKeido(string decimal_IdoKeido)
        {
            int gpsErrCd;
            return ConvertSexagesimal_IdoKeido(decimal_IdoKeido, out gpsErrCd);
        }

        /// <summary>
        /// Example: "35.5" gives "35.30.0.00000" (floor 35, then 0.5×60 = 30 minutes, then 0
        /// seconds and a 0 fraction).
        /// </summary>
        public static string ConvertSexagesimal_IdoKeido(string decimal_IdoKeido, out int gpsErrCd)
        {
            char[] char_Ten = { '.' };
            Double decimalVal, wkVal;
            int wkVal2;
            String strVal = "0.0.0.00000";
            //decimal_IdoKeidoが0の文字数の場合は、処理を抜ける↓
            if (decimal_IdoKeido.Length == 0)
            {                
                gpsErrCd = 39001012;
                return strVal;
            }

            //NかEがアルファベットで付いていた場合、抜いて変換する↓
            if (decimal_IdoKeido.Substring(0,1).Equals("N")||decimal_IdoKeido.Substring(0,1).Equals("E"))
               decimal_IdoKeido = decimal_IdoKeido.Substring(1,decimal_IdoKeido.Length-1);

            // double.TryParse uses the current culture, so whether '.' or ',' is the decimal
            // separator depends on it.
            if (!double.TryParse(decimal_IdoKeido, out decimalVal))
            {
                gpsErrCd = 39001045;
                return strVal;
            }

            //緯度経度の範囲：0.00～180.00
            if (decimalVal < 0.0 || 180.0 < decimalVal)
            {
                gpsErrCd = 39001035;
                return strVal;
            }

            strVal = "";
            //度を取得（小数点以下切り捨て）    
            wkVal = Math.Floor(decimalVal);
            // wkVal holds a whole number after Math.Floor, so concatenation prints it without a
            // decimal part.
            strVal += wkVal + ".";
            //度以下
            decimalVal -= wkVal;
            //度を分に変換（60を乗算）
            decimalVal *= 60;
            //分の取得（小数点以下切り捨て）
            wkVal = Math.Floor(decimalVal);
            strVal += wkVal + ".";
            //分以下
            decimalVal -= wkVal;
            //分を秒に変換（60を乗算）
            decimalVal *= 60;
            //秒の取得（小数点以下切り捨て）
            wkVal = Math.Floor(decimalVal);
            strVal += wkVal + ".";
            //秒以下
            decimalVal -= wkVal;
            //小数点部分に対して100000を乗算
            decimalVal *= 100000;
            wkVal2 = Convert.ToInt32(Math.Floor(decimalVal));
            // D5 left-pads the fraction with zeros, so 120 becomes "00120".
            strVal += string.Format("{0:D5}", wkVal2);
            //gpsErrCdに正常を設定し、return値に値を設定し、呼び出し元に返す
            gpsErrCd = 0;
            return strVal;
        }

        /// <summary>
        /// 文字列が数値として0の場合 false それ以外の場合 true
        /// </summary>
        /// <param name="idokeido"></param>
        /// <returns></returns>
        public static bool CheckWithOrWithOut_IdoKeido(String idokeido)
        {
            // Any string that does not parse as a decimal, such as "N35.1.2", counts as present
            // and returns true; "0.00" returns false.
            bool ret = true;

            decimal dval;
            if (decimal.TryParse(idokeido, out dval))
            {
                if (dval == 0)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 緯度に記されている文字（NまたはS）を除去して、符号付き文字列を取得する
        /// </summary>
        /// <param name="target">緯度文字列</param>
        /// <returns></returns>
        public static string ConvertOrientationIdo(this string target)
        {
            // Produces a hemisphere letter plus absolute parts, e.g. "-35.40.12" gives "S35.40.12"
            // and "+35.40" gives "N35.40". Leading zeros are dropped per part except the fourth
            // (seconds fraction) part, so "N35.05" gives "N35.5".
            string[] parsed;
            char[] dot = { '.' };

            //空白がある可能性を洗う→何もないなら即時Return
            if (target.Length <= 0)
                return string.Empty;

            //符号の存在チェック→あるなら頭の文字抜く
            //NorS/ある or +/ない or -/ある
            int chk = 0;
            string signWk, decimalWk;
            if (target.Substring(0, 1).Equals("N") || target.Substring(0, 1).Equals("S"))
            {
                signWk = target.Substring(0, 1);
                decimalWk = target.Substring(1, target.Length - 1);
            }
            else if (target.Substring(0, 1).Equals("-"))
            {
                // The '-' stays in decimalWk and is removed by Math.Abs per part, so "-35.40"
                // gives "S35.40".
                signWk = "S";
                decimalWk = target;
            }
            else
            {
                signWk = "N";
                decimalWk = target;
            }

            //Stringを.を基準に分割
            parsed = decimalWk.Split(dot);
            
            for (int i = 0; i < parsed.Length; i++)
            {
                //数値に変換、変換できなかったら「0」 + 符号 で抜ける
                if (!int.TryParse(parsed[i], out chk))
                    return signWk + "0";

                //絶対値に変換し、符号へ付加
                parsed[i] = i == 3 ? Math.Abs(chk).ToString("D" + parsed[i].TrimStart('-', '+').Length) : Math.Abs(chk).ToString();
                // A part that fails to parse ends the method with the letter plus "0", for example
                // "N35.4x" or just "N" gives "N0".
                signWk += parsed[i];
                //改めて.を付け直す
                if (parsed.Length - 1 > i)
                    signWk += ".";
            }

            //符号付きの文字列を返す
            return signWk;
        }

        /// <summary>
        /// 経度に記されている文字（EまたはW）を除去して、符号付き文字列を取得する
        /// </summary>
        /// <param name="target">経度文字列</param>
        /// <returns></returns>
        public static string ConvertOrientationKeido(this string target)
        {
            string[] parsed;
            char[] dot = { '.' };

            //空白がある可能性を洗う→何もないなら即時Return
            if (target.Length <= 0)
                return string.Empty;

            //符号の存在チェック→あるなら頭の文字抜く
            //EorW/ある or +/ない or -/ある
            int chk = 0;
            string signWk, decimalWk;
            if (target.Substring(0, 1).Equals("E") || target.Substring(0, 1).Equals("W"))
            {
                signWk = target.Substring(0, 1);
                decimalWk = target.Substring(1, target.Length - 1);
            }
            else if (target.Substring(0, 1).Equals("-"))
            {
                // Mirrors the latitude case: "-139.45" gives "W139.45", and an unsigned value gets
                // "E".
                signWk = "W";
                decimalWk = target;
            }
            else
            {
                signWk = "E";
                decimalWk = target;
            }

            //Stringを.を基準に分割
            parsed = decimalWk.Split(dot);

            for (int i = 0; i < parsed.Length; i++)
            {
                //数値に変換、変換できなかったら「0」 + 符号 で抜ける
                if (!int.TryParse(parsed[i], out chk))
                    return signWk + "0";

                //絶対値に変換し、符号へ付加
                parsed[i] = i == 3 ? Math.Abs(chk).ToString("D" + parsed[i].TrimStart('-', '+').Length) : Math.Abs(chk).ToString();                
                // The fourth part keeps its original digit count, so "E139.45.3.00120" keeps
                // "00120".
                signWk += parsed[i];
                //改めて.を付け直す
                if (parsed.Length - 1 > i)
                    signWk += ".";
            }

            //符号付きの文字列を返す
            return signWk;
        }

        /// <summary>
        /// 60進数のLat:Lonに対し、小数第3位が10^-5の桁で終わるように小数を丸める
        /// </summary>
        /// <param name="target">緯度・経度文字列(ex:-1.-1.-1.1234)</param>
        /// <param name="digit">ミリ秒までで計算するのか、秒までで計算するのかの指定</param>
        /// <returns></returns>
        public static string TrimSexagesimalToMillisecond(string target, short digit)
        {
            // Only a four-part string is reshaped. The first part is copied as text with its sign,
            // and parts two and three are made absolute.
            String[] parsed = target.Split('.');

            //parse後の長さが4であることが条件(timaの基準値)
            if(parsed.Length == 4)
            {
                //一度型変換して符号の判定を行う
                String retVal = parsed[0] + ".";
                int parseToInt = 0;

                // A failed TryParse sets parseToInt to 0, so a non-numeric part becomes "0".
                int.TryParse(parsed[1], out parseToInt);
                retVal += Math.Abs(parseToInt) + ".";

                int.TryParse(parsed[2], out parseToInt);
                retVal += Math.Abs(parseToInt) + ".";

                //小数点部分(60分割された秒数の少数以下の部分を切り詰める(digitの指定で桁数を指定)
                //指定のdigitまで切り詰める
                if (parsed[3].Length > digit)
                    int.TryParse(parsed[3].Substring(0, digit), out parseToInt);
                else
                    int.TryParse(parsed[3], out parseToInt);

                //結合して返す
                retVal += Math.Abs(parseToInt).ToString("D" + Math.Min(parsed[3].Length, (int)digit));
                return retVal;
            }
            else
            {
                //条件に沿わないなら元値を返す
                return target;
            }
        }

        #endregion
    }
}
