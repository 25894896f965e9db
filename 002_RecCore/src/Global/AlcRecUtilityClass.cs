/*
 * Static helpers shared across the application, many of which read their switches from
 * GlobalData.Setting instead of taking them as parameters. The time helpers derive a business
 * "system date" from the clock and a daily cutoff hour, and the isMisokutei checks build on that
 * date. The ID helpers convert between integers and a string form whose last character stands for
 * the integer's last two digits. That form is used only when both isUseIncludingEnglishID and
 * isUseOtherSystemDataLink are on, and SetNumberToID and SetIDToNumber run in opposite directions
 * through two private lookup tables. The remaining members are input validators (member codes,
 * kana, licence numbers, ranges, forbidden characters, kanji) and a photo copy that gives up
 * quietly on I/O errors.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using RecCore.Object;

using VeltaRel;

using VeltaRel.Global;

namespace RecCore.Global
{
    /// <summary>
    /// 共通処理クラス
    /// </summary>
    public static class AlcRecUtilityClass
    {
        #region ConstStringDefine
        /// <summary> 無効な文字列を変換対象にしていた場合、返却する文字列 </summary>
        private const string CONVERT_FAIL_ID_STRING = "*";
        #endregion

        #region 使い方
        /// <summary>
        /// Every reading of the current local time in this class goes through this method, directly
        /// or through GetSystemDate, so all "now" comparisons share one clock.
        /// </summary>
        public static DateTime NowDateTime()
        {
            return DateTime.Now;
        }
        #endregion

        #region システム日付算出

        /// <summary>
        /// システム日付を算出する
        /// 現在日時から設定の日締時刻を考慮して算出
        /// </summary>
        /// <returns></returns>
        public static DateTime GetSystemDate()
        {
            // IsCancelMisokuteiReasonAvailable uses this overload to get the current system day it
            // compares records against.
            return GetSystemDate(NowDateTime());
        }

        /// <summary>
        /// The system day begins dailyLimitOclock hours after midnight, so times before the cutoff
        /// count as the previous date. The result always has a zero time part.
        /// </summary>
        public static DateTime GetSystemDate(DateTime targetDateTime)
        {
            // 最小日付に日締時刻を加えた日時より前の場合は最小日付を返す
            if (targetDateTime < TDUtilGlobalConstClass.CommonSection.MIN_DATE.AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock))
            {
                // Clamping here keeps the subtraction in the else branch from producing a date
                // earlier than MIN_DATE.
                return TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            }
            else
            {
                // Example with dailyLimitOclock = 4: 03:59 on day D minus 4 hours is 23:59 on D-1,
                // so the result is D-1. 04:00 on D becomes 00:00 on D, so the result is D.
                return targetDateTime.AddHours(-GlobalData.Setting.ManagerSection.dailyLimitOclock).Date;
            }
        }
        #endregion

        #region ID文字変換
        #region ユーザーID、センサーID

        /// <summary>
        /// 数値を文字列に変換する
        /// </summary>
        /// <param name="_intId">対象数値</param>
        /// <param name="isAllowLastNumberNoConvert">変換できない下2桁をそのまま出力するかどうか</param>
        /// <returns>変換文字列</returns>
        public static string SetNumberToID(int _intId, bool isAllowLastNumberNoConvert = false)
        {
            // In the combined English-ID mode the last two digits are replaced by one character
            // from _ChangeAscToYzk, and the leading digits are kept. Otherwise the plain decimal
            // string is returned. Examples: 12311 gives "123" + "A" = "123A", 1220 gives "12" +
            // "2" = "122", and 10 gives "" + "1" = "1". 12345 gives "123*", or "12345" when
            // isAllowLastNumberNoConvert is true.
            string retStr = "";
            if (GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                && GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink)
            {
                // Any value below 10, negatives included, becomes "0", which SetIDToNumber reads
                // back as 0 because "0" expands to "00".
                if (_intId < 10)
                {
                    retStr = "0";
                }
                else
                {
                    retStr = _intId.ToString();
                    // Values that reach this line are at least 10, so the string always has two
                    // characters to drop.
                    retStr = retStr.Substring(0, retStr.Length - 2);
                    // 下2桁を変換して先頭部分に加える
                    int last2Num = _intId % 100;
                    retStr += _ChangeAscToYzk(last2Num, isAllowLastNumberNoConvert);
                }
            }
            else
            {
                retStr = _intId.ToString();
            }

            return retStr;
        }

        /// <summary>
        /// 入力された文字列が変換可能なIDを表しているか判定するメソッド
        /// </summary>
        /// <param name="convString">判定文字列</param>
        /// <returns></returns>
        public static bool isCorrectID(string convString)
        {
            // 文字列がnullまたは空の場合はfalse
            if (convString == null || convString.Length <= 0) { return false; }
            else
            {
                // Accepts either a non-negative integer string or a non-negative integer followed
                // by one letter, such as "0", "123" or "123A". It does not read the ID-mode
                // settings. char.IsLetter also accepts lowercase and non-Latin letters.
                int checkInt;
                // 数値に変換できる場合は負数でなければtrue
                if (int.TryParse(convString, out checkInt))
                {
                    // A negative number such as "-5" is rejected here and never reaches the
                    // letter-suffix check.
                    if(checkInt < 0){ return false; }
                    else { return true; }
                }
                else
                {
                    // A single non-numeric character such as "A" has no numeric part, so it is
                    // rejected.
                    if(convString.Length < 2){ return false; }

                    else if (int.TryParse(convString.Substring(0, convString.Length - 1), out checkInt)
                        && checkInt >= 0)
                    {
                        // 最後の文字が英字でない場合はfalse
                        if (char.IsLetter(convString[(convString.Length - 1)]) == false) { return false; }
                        else { return true; }
                    }
                    else { return false; }
                }
            }
        }

        
        /// <summary>
        /// 文字列を数値に変換する
        /// </summary>
        /// <param name="_strVal">対象文字列</param>
        /// <returns>変換数値</returns>
        public static int SetIDToNumber(string _strVal)
        {
            // Reverses SetNumberToID. In English-ID mode the last character is expanded back to
            // two digits and appended to the head: "123A" becomes "123" + "11" = 12311, and "122"
            // becomes "12" + "20" = 1220. Any text that fails to parse, and an empty string,
            // yields 0.
            int convInt = 0;
            if (GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                && GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink)
            {
                if (_strVal.Length > 0)
                {
                    string head = _strVal.Substring(0, _strVal.Length - 1);
                    // A last character missing from ChangeYzkToAsc's table, such as lowercase "a"
                    // or the "*" fail marker, adds an empty string, so "123*" parses as just 123.
                    string last = _strVal.Substring(_strVal.Length - 1, 1);
                    // 変換できない場合は0になる
                    int.TryParse(head + ChangeYzkToAsc(last), out convInt);
                }
            }
            else
            {
                // 変換できない場合は0になる
                int.TryParse(_strVal, out convInt);
            }
            return convInt;

        }

        /// <summary>
        /// 変換する数値を文字列に変換する
        /// </summary>
        /// <param name="_intVal">対象変換数値</param>
        /// <param name="isAllowLastNumberNoConvert">変換できない数値をそのまま出力するかどうか</param>
        /// <returns>変換文字列</returns>
        private static string _ChangeAscToYzk(int _intVal, bool isAllowLastNumberNoConvert = false)
        {
            // Maps a two-digit remainder to one character. 0 becomes "0", and a multiple of ten
            // becomes its tens digit. 11–19, 21–29 and 31–38 become the letters A–Z in order, so
            // each letter stands for two digits with a non-zero last digit. Every other remainder,
            // such as 39, 45 or 99, gets CONVERT_FAIL_ID_STRING, or its own digits when
            // isAllowLastNumberNoConvert is true.
            string retStr = "";
            switch (_intVal)
            {
                #region 変換処理
                case 0:
                    retStr = "0";
                    break;
                case 10:
                case 20:
                case 30:
                case 40:
                case 50:
                case 60:
                case 70:
                case 80:
                case 90:
                    retStr = _intVal.ToString();
                    // Removing "0" turns 10..90 into "1".."9". Only the units digit is removed,
                    // because the tens digit of these cases is never 0.
                    retStr = retStr.Replace("0", "");
                    break;

                // 11-19 → A-I
                case 11:
                    retStr = "A";
                    break;
                case 12:
                    retStr = "B";
                    break;
                case 13:
                    retStr = "C";
                    break;
                case 14:
                    retStr = "D";
                    break;
                case 15:
                    retStr = "E";
                    break;
                case 16:
                    retStr = "F";
                    break;
                case 17:
                    retStr = "G";
                    break;
                case 18:
                    retStr = "H";
                    break;
                case 19:
                    retStr = "I";
                    break;

                // 21-29 → J-R
                case 21:
                    retStr = "J";
                    break;

                case 22:
                    retStr = "K";
                    break;
                case 23:
                    retStr = "L";
                    break;
                case 24:
                    retStr = "M";
                    break;
                case 25:
                    retStr = "N";
                    break;
                case 26:
                    retStr = "O";
                    break;
                case 27:
                    retStr = "P";
                    break;
                case 28:
                    retStr = "Q";
                    break;
                case 29:
                    retStr = "R";
                    break;

                // 31-38 → S-Z
                case 31:
                    retStr = "S";
                    break;
                case 32:
                    retStr = "T";
                    break;
                case 33:
                    retStr = "U";
                    break;
                case 34:
                    retStr = "V";
                    break;
                case 35:
                    retStr = "W";
                    break;
                case 36:
                    retStr = "X";
                    break;
                case 37:
                    retStr = "Y";
                    break;
                case 38:
                    retStr = "Z";
                    break;

                default:
                    // With the flag set, a remainder such as 45 is emitted as "45" instead of the
                    // fail marker.
                    if(isAllowLastNumberNoConvert)
                    {
                        retStr = _intVal.ToString();
                    }
                    else
                    { 
                        retStr = CONVERT_FAIL_ID_STRING;
                    }
                    break;
                    #endregion
            }

            return retStr;
        }

        /// <summary>
        /// 文字列を数値に変換する
        /// </summary>
        /// <param name="_strVal">対象文字列</param>
        /// <returns>変換数値</returns>
        private static string ChangeYzkToAsc(string _strVal)
        {
            // Lookup table opposite to _ChangeAscToYzk: a digit d becomes "d0", and each
            // upper-case letter becomes its two-digit code, for example "K" becomes "22". Matching
            // is case-sensitive, and there is no default case, so any other input falls through to
            // the empty string.
            string retStr = "";

            switch (_strVal)
            {
                #region 変換処理
                // 一桁数値は末尾に0を付ける
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    retStr = _strVal + "0";
                    break;

                //A-I は11-19に変換
                case "A":
                    retStr = "11";
                    break;
                case "B":
                    retStr = "12";
                    break;
                case "C":
                    retStr = "13";
                    break;
                case "D":
                    retStr = "14";
                    break;
                case "E":
                    retStr = "15";
                    break;
                case "F":
                    retStr = "16";
                    break;
                case "G":
                    retStr = "17";
                    break;
                case "H":
                    retStr = "18";
                    break;
                case "I":
                    retStr = "19";
                    break;

                case "J":
                    retStr = "21";
                    break;
                case "K":
                    retStr = "22";
                    break;
                case "L":
                    retStr = "23";
                    break;
                case "M":
                    retStr = "24";
                    break;
                case "N":
                    retStr = "25";
                    break;
                case "O":
                    retStr = "26";
                    break;
                case "P":
                    retStr = "27";
                    break;
                case "Q":
                    retStr = "28";
                    break;
                case "R":
                    retStr = "29";
                    break;

                case "S":
                    retStr = "31";
                    break;
                case "T":
                    retStr = "32";
                    break;
                case "U":
                    retStr = "33";
                    break;
                case "V":
                    retStr = "34";
                    break;
                case "W":
                    retStr = "35";
                    break;
                case "X":
                    retStr = "36";
                    break;
                case "Y":
                    retStr = "37";
                    break;
                case "Z":
                    retStr = "38";
                    break;
                    #endregion
            }

            return retStr;
        }
        #endregion
        #endregion

        #region 確認メソッド
        /// <summary>
        /// 不在対応で登録したデータかどうか判別するメソッド
        /// </summary>
        /// <param name="measureObject"></param>
        /// <returns></returns>
        public static bool isMisokutei(AlcMeasureObject measureObject)
        {
            // True only when a record exists, isUseUnmeasure is on, and sokutei_way is 51 or 52.
            // Any other combination gives false, including a null record, so callers may pass
            // null.
            if (measureObject == null                                                                             // 計測データなし
                || GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure == false                                      // 未計測機能使用OFF
                || !(measureObject.sokutei_way == 51
                     || measureObject.sokutei_way == 52))                  // 不在以外
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 処理開始可能か確認
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>0:変更可能 1:不在データでない 2:理由変更が出来ないデータ 3:仕様外データ</returns>
        public static int CheckChangeMisokuteiReasonAvailable(AlcMeasureObject obj)
        {
            // 判定が必要なのは不在のみ
            if (!isMisokutei(obj))
            {
                // Code 1 also covers a null obj and the unmeasured feature being off, because
                // isMisokutei returns false for both.
                return 1;
            }
            else
            {
                // 仕様上あり得ない時刻のデータの場合は変更不可とする
                if (obj.misokutei_create_datetime > NowDateTime())
                {
                    // A creation time later than the current clock returns 3 before any
                    // kinmu_kubun rule is checked.
                    return 3;
                }

                // Which kinmu_kubun values allow a change depends on two settings. With
                // isUseAttendanceLeaveing on and unmeasredListManageUsingLeaveingAttendance equal
                // to 1, only kinmu_kubun 0 may change. With it on and any other value, only a
                // non-zero kinmu_kubun may change. With it off, only 0 may change. Every rejected
                // case returns 2.
                if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
                {
                    if (GlobalData.Setting.UnmeasredManageSection.unmeasredListManageUsingLeaveingAttendance == 1)
                    {
                        if (obj.kinmu_kubun != 0)
                        {
                            // 画面は開けるが、理由変更を禁止する
                            return 2;
                        }
                    }
                    else
                    {
                        if (obj.kinmu_kubun == 0)
                        {
                            // 画面は開けるが、理由変更を禁止する
                            return 2;
                        }
                    }
                }
                else if (obj.kinmu_kubun != 0)
                {
                    // 画面は開けるが、理由変更を禁止する
                    return 2;
                }

                return 0;
            }
        }

        public static bool IsCancelMisokuteiReasonAvailable(AlcMeasureObject obj)
        {
            // True only when the change check returns 0 and sokutei_system_date falls within the
            // current system day, from its midnight up to but not including the next midnight. A
            // record dated D-1 or D+1 fails one of the two bounds. GetSystemDate is read once, so
            // both bounds use the same day.
            DateTime nowSysDate = GetSystemDate();
            if (CheckChangeMisokuteiReasonAvailable(obj) == 0
                && nowSysDate <= obj.sokutei_system_date
                && nowSysDate.AddDays(1) > obj.sokutei_system_date)
            {
                return true;
            }
            return false;
        }

        #region 詳細設定参照単体メソッド
        /// <summary>
        /// 詳細設定によりグループメール送信可能か確認するメソッド
        /// </summary>
        /// <param name="group_type">グループ種別</param>
        /// <returns>bool</returns>
        public static bool isUseGroupMail(int group_type)
        {
            // selectMailSendGroup 3 matches any group_type, while 1 and 2 match only an equal
            // group_type, and other setting values never match. With isUseTCPDataMarge on, a
            // matching type also needs selectBaseMachineOrExtensionMachine equal to 1 or
            // isUseExtensionMachineLimitedFunction set. Example: setting 1 with group_type 2 gives
            // false whatever the merge settings are.
            if(GlobalData.Setting.GroupSection.isUseGroupMail)
            {
                // 両方の種別を設定している時　又は
                // 設定種別とグループ種別が一致する時
                if (GlobalData.Setting.GroupSection.selectMailSendGroup == 3
                    || (GlobalData.Setting.GroupSection.selectMailSendGroup == 1 && group_type == 1)
                    || (GlobalData.Setting.GroupSection.selectMailSendGroup == 2 && group_type == 2))
                {
                    // データ統合を使用していない場合は送信可能
                    if(GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge == false)
                    {
                        return true;
                    }
                    else
                    {
                        if(GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 1
                            || GlobalData.Setting.TCPDataMargeSection.isUseExtensionMachineLimitedFunction == true)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// リストインデックス取得メソッド
        /// </summary>
        /// <param name="reasonTxt"></param>
        /// <returns>発見できない場合は-1</returns>
        public static int GetMisokutiResonIndex(string reasonTxt)
        {
            // Linear scan that returns the first position whose reason equals reasonTxt, using a
            // case-sensitive ordinal comparison. The list comes from GlobalData.SettingObj, not
            // GlobalData.Setting.
            for (int i = 0; i < GlobalData.SettingObj.UnmeasuredManageSection.unmeasuredReasonList.Count; i++)
            {
                if(GlobalData.SettingObj.UnmeasuredManageSection.unmeasuredReasonList[i].reason.Equals(reasonTxt))
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region 会員データ

        /// <summary>
        /// 会員コードとして有効かチェックする
        /// </summary>
        /// <param name="targetID">チェックする文字列</param>
        /// <returns>会員コードかどうか</returns>
        public static bool CheckMemberID(String targetID)
        {
            // A purely numeric code must be 1–99999999. In English-ID mode a code may instead be a
            // number from 2 to 9999999 followed by one ASCII letter. For example "1234567Z"
            // passes, while "1A" and "10000000Z" fail. Surrounding spaces are ignored because
            // every check runs on the trimmed text.
            int intTmp = 0;
            String trimStr = targetID.Trim();

            // 入力が全て半角スペースの場合は入力から外す
            if (trimStr.Length == 0)
                return false;

            // 数値に変換可能
            if (int.TryParse(trimStr, out intTmp))
            {
                // A numeric string that parses but is out of range, such as "0", never tries the
                // letter-suffix branch and ends as false.
                if (intTmp >= 1 && intTmp <= 99999999)
                {
                    return true;
                }
            }
            else
            {
                // 英字を含むIDを使用するかどうか
                if (GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                    && GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink)
                {
                    // 数値部分が変換できない場合はfalse
                    if (!int.TryParse(trimStr.Substring(0, trimStr.Length - 1), out intTmp))
                    {
                        return false;
                    }

                    // This lower bound is exclusive, so a numeric part of 1 is rejected here even
                    // though a plain "1" passes the numeric branch.
                    if (intTmp > 1 && intTmp <= 9999999)
                    {
                        // 最後の文字が英字かどうか正規表現でチェック
                        if (!System.Text.RegularExpressions.Regex.IsMatch(trimStr.Substring(trimStr.Length - 1, 1), "^[a-zA-Z]+$"))
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// カナ入力が全角カタカナかチェック
        /// 有効なのは、全角カタカナ・全角スペース・半角スペース
        /// </summary>
        /// <param name="targetMemKana">チェックする文字列</param>
        /// <returns>入力条件</returns>
        public static bool CheckMemberKana(String targetMemKana)
        {
            // 空の場合はエラーなしにする
            return String.IsNullOrEmpty(targetMemKana) || Regex.IsMatch(targetMemKana, "^[\\p{IsKatakana}\\u3000\\u0020]+$");
        }

        /// <summary>
        /// 免許番号チェック
        /// </summary>
        /// <param name="targetLic_no">チェックする文字列</param>
        /// <returns>入力条件</returns>
        public static bool CheckLicenseNo(String targetLic_no)
        {
            // 空文字の時はエラーでない
            return String.IsNullOrEmpty(targetLic_no) || (targetLic_no.Length == 12 && Regex.IsMatch(targetLic_no, "^[0-9]+$"));
        }

        /// <summary>
        /// 文字列を数値変換可能な文字列として、指定範囲に入っているかを判定する。変換できなかった場合も不正
        /// </summary>
        /// <param name="targetValue">判定文字列</param>
        /// <param name="startRenge">範囲開始</param>
        /// <param name="endRenge">範囲終了</param>
        /// <returns>入力条件</returns>
        public static Boolean CheckRengeFieldValue(String targetValue, int startRenge, int endRenge)
        {
            // Both bounds are inclusive. With 1..10, "1" and "10" pass, while "11", "abc", "" and
            // null fail. If startRenge exceeds endRenge, no value passes.
            int intValue = 0;
            if (int.TryParse(targetValue, out intValue))
            {
                if (intValue < startRenge || intValue > endRenge)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 数値として、指定範囲に入っているかを判定する
        /// </summary>
        /// <param name="targetValue">判定値</param>
        /// <param name="startRenge">範囲開始</param>
        /// <param name="endRenge">範囲終了</param>
        /// <returns>入力条件</returns>
        public static bool CheckRengeFieldValue(int targetValue, int startRenge, int endRenge)
        {
            // Same inclusive check as the string overload, without parsing.
            int intValue = targetValue;
            if (intValue < startRenge || intValue > endRenge)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 文字列として、指定値と一致するかを判定する。
        /// </summary>
        /// <param name="targetValue">判定文字列</param>
        /// <param name="checkValues">比較する値</param>
        /// <returns>いずれかと一致すればtrue</returns>
        public static bool CheckFieldValue(String targetValue, params String[] checkValues)
        {
            // The comparison is ordinal and case-sensitive. With no checkValues the loop is
            // skipped and the result is false.
            foreach (string checkValue in checkValues)
            {
                // 一致するかチェック
                if (targetValue == checkValue) { return true; }
            }
            return false;
        }

        /// <summary>
        /// 数値として、指定値と一致するかを判定する。
        /// </summary>
        /// <param name="targetValue">判定値</param>
        /// <param name="checkValues">比較する値</param>
        /// <returns>いずれかと一致すればtrue</returns>
        public static bool CheckFieldValue(int targetValue, params int[] checkValues)
        {
            // Called with no check values, this returns false.
            foreach (int checkValue in checkValues)
            {
                // 一致するかチェック
                if (targetValue == checkValue) { return true; }
            }
            return false;
        }

        /// <summary>
        /// 会員IDの有効性を確認するメソッド
        /// </summary>
        /// <param name="member_id"></param>
        /// <returns></returns>
        public static bool IsAvailableMemberID(string member_id)
        {
            // In English-ID mode only the length is checked: any string that is not exactly eight
            // characters long is accepted, even an empty one. Otherwise the whole string must
            // parse as an int, so "12A" fails and "123" passes.
            if (GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                && GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink)
            {
                // 8桁のIDはfalse
                if (member_id.Length == 8)
                {
                    return false;
                }
            }
            else
            {
                // 数値に変換できない値はfalse
                int checkInt;
                if (!int.TryParse(member_id, out checkInt))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 文字一致検査単体メソッド
        /// <summary>
        /// 記号判定メソッド
        /// </summary>
        /// <param name="_str">判定するテキスト</param>
        /// <returns>使用しているかどうか true:使用している・false:使用していない</returns>
        public static bool IsNotUseAscii(string _str)
        {
            // 使用している場合はtrue
            char[] fnameInvalidChar = {
                                            ',',
                                            '\"',
                                            '\\',
                                            '*',
                                            '/',
                                            ':',
                                            '<',
                                            '>',
                                            '?',
                                            '|',
                                            '\''
                                         };

            // Returns true as soon as any of the eleven listed characters appears. An empty string
            // contains none of them and gives false.
            if (_str.IndexOfAny(fnameInvalidChar) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 記号判定メソッド
        /// </summary>
        /// <param name="_str">判定するテキスト</param>
        /// <returns>使用しているかどうか true:使用している・false:使用していない</returns>
        public static bool CultureIsNotUseAscii(string _str)
        {
            // 使用している場合はtrue
            char[] fnameInvalidChar = {
                                            ',',
                                            '\"',
                                            '\\',
                                            '*',
                                            '/',
                                            ':',
                                            '<',
                                            '>',
                                            '?',
                                            '|',
                                            '\''
                                         };

            // Same eleven-character test as IsNotUseAscii(string).
            if (_str.IndexOfAny(fnameInvalidChar) == -1)
            {
                return false;
            }
            return true;
        }

        
        /// <summary>
        /// 記号判定メソッド
        /// </summary>
        /// <param name="_charArr">判定する文字の配列</param>
        /// <returns>使用しているかどうか true:使用している・false:使用していない</returns>
        public static bool IsNotUseAscii(char[] _charArr)
        {
            bool isNotUse = false;
            // 使用している場合はtrue
            List<char> fnameInvalidCharList = new List<char>()
                                            {
                                                    ',',
                                                    '\"',
                                                    '\\',
                                                    '*',
                                                    '/',
                                                    ':',
                                                    '<',
                                                    '>',
                                                    '?',
                                                    '|',
                                                    '\''
                                            };
            // Stops at the first listed character found. An empty array leaves the result false.
            foreach (char _c in _charArr)
            {
                if (fnameInvalidCharList.Contains(_c))
                {
                    isNotUse = true;
                    break;
                }
            }
            return isNotUse;
        }

        /// <summary>
        /// ファイル名で使用不可能な文字がないかを判定メソッド
        /// </summary>
        /// <param name="_str">判定するテキスト</param>
        /// <returns>使用しているかどうか true:使用している・false:使用していない</returns>
        public static bool CheckInvalidFilePath(string _str)
        {
            // 使用している場合はtrue
            char[] fnameInvalidChar = {
                                            ',',
                                            '\"',
                                            '*',
                                            '<',
                                            '>',
                                            '?',
                                            '|',
                                            '\''
                                         };

            // This set leaves out '\\', '/' and ':' from the eleven used by IsNotUseAscii, so
            // separators and a drive colon in a full path pass. A comma, quote or wildcard
            // anywhere in the path makes the result true.
            if (_str.IndexOfAny(fnameInvalidChar) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 漢字判定メソッド
        /// </summary>
        /// <param name="s"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool IsKanji(string s, int index)
        {
            if (s == null)
                throw new ArgumentNullException("s");
            if (s.Length <= index)
                throw new ArgumentException("index が s 内にない位置です。");

            char c = s[index];
            // A high surrogate is judged together with the next char. If it is the last char of s,
            // there is no pair and the result is false.
            if (Char.IsHighSurrogate(c))
            {
                if (s.Length - 1 <= index)

                    return false;
                char c2 = s[index + 1];

                // High D840–D868 with any low surrogate, or high D869 with low DC00–DEDF, covers
                // code points U+20000–U+2A6DF (CJK Extension B). Because && binds tighter than ||,
                // the two alternatives are tested separately.
                return 0xD840 <= c && c < 0xD869 && Char.IsLowSurrogate(c2) || c == 0xD869 && 0xDC00 <= c2 && c2 <= 0xDEDF;
            }

            // A BMP char counts when it lies in CJK Unified Ideographs U+4E00–U+9FCF,
            // Compatibility Ideographs U+F900–U+FAFF or Extension A U+3400–U+4DBF.
            return 0x4E00 <= c && c <= 0x9FCF || 0xF900 <= c && c <= 0xFAFF || 0x3400 <= c && c <= 0x4DBF;
        }
        #endregion

        #region フォーム生成メソッド
        
        /// <summary>
        /// 計測写真をコピー元フォルダからコピー先フォルダへコピーする
        /// </summary>
        /// <param name="picFileName">写真ファイル名</param>
        /// <param name="origPath">コピー元</param>
        /// <param name="destPath">コピー先</param>
        public static void SokuteiPicCopy(string picFileName, string origPath, string destPath)
        {
            // 写真文字列が空の場合は処理しない
            if (picFileName == string.Empty) { return; }

            // コピー元とコピー先が同じなら処理しない
            if (origPath == destPath) { return; }

            // Both paths place the file in a subfolder named "jpg" plus the file name's first four
            // characters. For example, "ABCD0001.jpg" goes to origPath\jpgABCD\ABCD0001.jpg.
            // picFileName therefore needs at least four characters, or Substring throws.
            string filePath1 = origPath + @"\" + "jpg" + picFileName.Substring(0, 4) + @"\" + picFileName; // コピー元
            string filePath2 = destPath + @"\" + "jpg" + picFileName.Substring(0, 4) + @"\" + picFileName; // コピー先

            // コピー先ディレクトリが存在しない場合は生成する
            if (!Directory.Exists(Path.GetDirectoryName(filePath2)))
            {
                // If the destination folder cannot be created, the method ends quietly, so the
                // caller gets no sign that nothing was copied.
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath2));
                }
                catch
                {
                    //何もできない
                    return;
                }
            }

            // コピー元にファイルが存在して、コピー先にファイルがない場合はコピーを行う
            if (File.Exists(filePath1) && !File.Exists(filePath2))
            {
                // An existing destination file is skipped beforehand and File.Copy is called
                // without overwrite, so this method never replaces a copied photo. Copy errors are
                // swallowed.
                try
                {
                    File.Copy(filePath1, filePath2);
                }
                catch
                {
                    //何もできない
                }
            }
        }
        #endregion
    }
}
