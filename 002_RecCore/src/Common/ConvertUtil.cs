/*
 * Static helpers that turn stored or received values into the forms the rest of the program uses.
 * They map a reading to a decision level, resolve photo and movie file names to existing absolute
 * paths, and rebuild the member and group master dictionaries and de-duplicated filter lists held
 * in GlobalData.Master. They also pad and clean strings, convert era-based and Western dates,
 * parse temperature text into a TemperatureMeasureObject, pack Patlite lamp and sound settings
 * into one control byte, and swap environment-variable tokens in paths.
 * ConvertToAllMemberMasterDataFilterList reads the dictionary that
 * ConvertAllMemberMasterDataDictionary builds, so the dictionary has to be built first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using RecCore.Global;
using RecCore.Object;
using VeltaRel.Global;

namespace RecCore.Common
{
    /// <remarks>
    /// 変換ユーティリティクラスです。
    /// </remarks>
    public static class ConvertUtil
    {
        /// <summary>
        /// 未定義の元号の表示文字列です。
        /// </summary>
        public const string SHINGENGO = "？？";

        /// <summary>
        /// Characters written into the binary strings that CreateOperationData parses in base 2.
        /// </summary>
        private const string BIT_ON = "1";
        private const string BIT_OFF = "0";
        /// <summary>
        /// Lamp state codes compared in CreateOperationData: 1 lights the lamp, 2 makes it blink,
        /// and any other value falls to the default branch, which leaves it off.
        /// </summary>
        private const short DISPLAY_OFF = 0;
        private const short DISPLAY_LIGHT = 1;
        private const short DISPLAY_BLINK = 2;
        /// <summary>
        /// Buzzer pattern codes: 1 and 2 each set one of the two sound bits, and any other value
        /// leaves both bits at zero.
        /// </summary>
        private const short SOUND_OFF = 0;
        private const short SOUND_PATTERN1 = 1;
        private const short SOUND_PATTERN2 = 2;

        #region 各プリントの判定結果印字時の､ブランク判定を行う判定レベルを取得する
        /// <summary>
        /// 各プリントの判定結果印字時における判定レベルを取得します。
        /// </summary>
        /// <param name="sokutei_result">測定結果</param>
        /// <returns>各プリントの判定レベル</returns>
        public static short ConvertSokutei_resultToHanteiLv(float sokutei_result)
        {
            // 判定レベルを初期化
            short hanteiLv = -1;

            // The receive-mail error codes (9, 11) are no reading and have no level, so they return -1.
            if (sokutei_result == GlobalConstClass.SokuteiResultSection.Sokutei_Result.RECVMAIL_COLMUN_ERROR
                || sokutei_result == GlobalConstClass.SokuteiResultSection.Sokutei_Result.RECVMAIL_FORMAT_ERROR)
            {
                // Returns -1 here, the same value as a reading below the first threshold.
                return hanteiLv;
            }

            // Reads the property once so the whole loop works on a single list, chosen by the
            // current alcohol unit setting.
            List<FloatObject> usingDecisionLvList = UsingDecisionLvList;

            // 判定レベルを求める
            for (short intCount = 0; intCount < usingDecisionLvList.Count; intCount++)
            {
                // With the thresholds in ascending order, the result is the index of the last
                // threshold the reading reaches, and the loop stops at the first one above it.
                // With thresholds [0.00, 0.10, 0.25] and a reading of 0.15, indexes 0 and 1 match,
                // index 2 breaks, and the result is 1. A reading below index 0, or an empty list,
                // gives -1.
                if (sokutei_result >= usingDecisionLvList[intCount].dataValue)
                {
                    hanteiLv = intCount;
                }
                else
                {
                    break;
                }
            }
            return hanteiLv;
        }

        /// <summary>
        /// 現在使用されている判定レベルの設定値リストを返却します。
        /// </summary>
        public static List<FloatObject> UsingDecisionLvList
        {
            get
            {
                // The BAC unit uses decisionBACLvList and every other unit status uses
                // decisionLvList; both come from GlobalData.SettingObj, while the unit status is
                // read from GlobalData.Setting.
                if (GlobalData.Setting.InternationalSection.alcoholUnitStatus == GlobalConstClass.AlcoholUnitStatus.BAC)
                {
                    return GlobalData.SettingObj.MonitorSection.decisionBACLvList;
                }
                else
                {
                    return GlobalData.SettingObj.MonitorSection.decisionLvList;
                }
            }
        }
        #endregion
        #region 測定結果画像パス取得

        /// <summary>
        /// 測定結果写真のファイル名から、絶対パスのファイル名を作成し返します。
        /// </summary>
        /// <param name="sokutei_picFileName">測定結果写真のファイル名</param>
        /// <returns>作成したファイル名（パス）</returns>
        public static string ConvertSerch_Sokutei_PicFile_FullPath(string sokutei_picFileName)
        {
            string ret = "";
            // An empty name returns an empty string without touching the file system. A null name
            // fails on the Equals call.
            if (!sokutei_picFileName.Equals(""))
            {
                // The sub-folder is "jpg" plus the first four characters of the name, so
                // "ABCDxyz.jpg" resolves to <applicationDataFolder>\jpgABCD\ABCDxyz.jpg. A name
                // shorter than four characters makes Substring throw ArgumentOutOfRangeException.
                ret = GlobalData.Setting.CommonSection.applicationDataFolder + "\\jpg" + sokutei_picFileName.Substring(0, 4) + "\\" + sokutei_picFileName;
                if (!File.Exists(ret))
                {
                    // If the file is not in that folder, the flat jpgProtect folder is tried next.
                    ret = GlobalData.Setting.CommonSection.applicationDataFolder + "\\jpgProtect\\" + sokutei_picFileName;
                    if (!File.Exists(ret))
                    {
                        // An empty result means the file is in neither folder; callers get ""
                        // rather than null or an exception.
                        ret = "";
                    }
                }
            }
            return ret;
        }

        #endregion
        #region 測定結果動画パス取得
        /// <summary>
        /// 測定結果動画のファイル名から、絶対パスのファイル名を作成し返します。
        /// </summary>
        /// <param name="sokutei_movieFileName">測定結果動画のファイル名</param>
        /// <returns>作成したファイル名（パス）</returns>
        public static string Convert_Sokutei_MovieFile_FullPath(string sokutei_movieFileName)
        {
            string ret = "";
            if (!sokutei_movieFileName.Equals(""))
            {
                // Uses the same scheme as the photo lookup, with a "mov" prefix under the camera
                // movie folder and no fallback folder; names shorter than four characters throw.
                ret = GlobalData.Setting.CameraSection.alcMovieSaveFolder + "\\mov" + sokutei_movieFileName.Substring(0, 4) + "\\" + sokutei_movieFileName;
                if (!File.Exists(ret))
                {
                    ret = "";
                }
            }
            return ret;
        }
        #endregion
        #region メンバー画像パス取得

        /// <summary>
        /// メンバー写真のファイル名から、絶対パスのファイル名を作成し返します。
        /// </summary>
        /// <param name="picFileName">メンバー写真のファイル名</param>
        /// <returns>作成したファイル名（パス）</returns>
        public static string ConvertSerchMemberPicFileFullPath(string picFileName)
        {
            string ret = "";
            if (picFileName != "")
            {
                // Member photos sit in one flat jpgMember folder; "" is returned when the name is
                // empty or the file is missing.
                ret = GlobalData.Setting.CommonSection.applicationDataFolder + "\\jpgMember\\" + picFileName;
                if (!File.Exists(ret))
                {
                    ret = "";
                }
            }
            return ret;
        }

        #endregion

        #region メンバー：検索用マスターリスト作成(重複削除)
        /// <summary>
        /// 検索用メンバーマスターリストと検索用メンバーマスターディクショナリを、
        /// 大容量メンバーマスターリストから生成し、設定する。
        /// </summary>
        public static void ConvertToAllMemberMasterDataFilterList()
        {
            // Walks each member ID's record list in dictionary order. Consecutive records with the
            // same name, group1_cd and group2_cd are merged into one row that keeps the earliest
            // start date. Every stored row is a clone, so the dictionary's objects are never
            // changed.
            List<MemberObject> newList = new List<MemberObject>();
            MemberObject MM = null;
            int recCount = 0;
            DateTime minusOneDay;

            foreach (KeyValuePair<string, List<MemberObject>> KVP in GlobalData.Master.AllMemberMasterDataDictionary)
            {
                // IDs rejected by IsAvailableMemberID add nothing to the result.
                if (RecCore.Global.AlcRecUtilityClass.IsAvailableMemberID(KVP.Key))
                {
                    recCount = KVP.Value.Count;

                    // 重複削除
                    for (int intCount = 0; intCount < recCount; intCount++)
                    {
                        MM = KVP.Value[intCount];

                        // The first record of each ID is always appended, so the comparison below
                        // only ever sees rows of the same ID.
                        if (intCount == 0)
                        {
                            newList.Add((MemberObject)MM.Clone());
                        }
                        else if (newList[newList.Count - 1].member_name.Equals(MM.member_name)
                            && newList[newList.Count - 1].group1_cd.Equals(MM.group1_cd)
                            && newList[newList.Count - 1].group2_cd.Equals(MM.group2_cd))
                        {
                            //　前データと同一のデータは格納する処理から外す
                            if (!MM.isMenber_life && intCount == recCount - 1)
                            {
                                // A record that matches the previous row but is not live and is
                                // the last one of its ID stays as a separate row instead of being
                                // merged.
                                newList.Add((MemberObject)MM.Clone());
                            }
                            else
                            {
                                //前グループの開始日の取得
                                minusOneDay = newList[newList.Count - 1].start_date;
                                //次の日を新グループの開始日とする
                                newList[newList.Count - 1] = (MemberObject)MM.Clone();
                                // The merged row is marked live whatever flag the source record
                                // had. For example, A(start s1) followed by A(start s2) becomes
                                // one live row with the second record's data and start s1.
                                newList[newList.Count - 1].isMenber_life = true;
                                newList[newList.Count - 1].start_date = minusOneDay;

                            }
                        }
                        else
                        {
                            newList.Add((MemberObject)MM.Clone());
                        }
                    }
                }
            }
            // 大容量検索用グループマスターリストを破棄する。
            GlobalData.Master.AllMemberMasterDataFilterList.Clear();

            // The old list object is emptied before the property is pointed at the new list, so
            // any code still holding the old reference sees an empty list.
            GlobalData.Master.AllMemberMasterDataFilterList = newList;
        }
        #endregion
        #region グループ：検索用マスターリスト作成(重複削除)
        /// <summary>
        /// 検索用グループマスターリスト（１および２）と検索用グループマスターディクショナリ（1および2）を、
        /// 大容量グループマスターリスト（１および２）から生成し、設定する。
        /// </summary>
        /// <param name="group_type">グループ種別</param>
        public static void ConvertToAllGroupMasterDataFilterList(int group_type)
        {
            // グループ種別が 1 の場合
            if (group_type == 1)
            {
                // Only group types 1 and 2 are handled; any other value leaves both filter lists
                // as they are.
                GlobalData.Master.AllGroup1MasterDataFilterList = ConvertToAllGroupMasterDataFilterList(GlobalData.Master.AllGroup1MasterDataList);
            }
            // グループ種別が 2 の場合
            else if (group_type == 2)
            {
                GlobalData.Master.AllGroup2MasterDataFilterList = ConvertToAllGroupMasterDataFilterList(GlobalData.Master.AllGroup2MasterDataList);
            }
        }

        /// <summary>
        /// 重複データを削除したグループマスターリストを作成して返却します。
        /// </summary>
        /// <param name="allMasterList">検索対象元の大容量グループマスターリスト</param>
        /// <returns>重複データを削除したリストデータ</returns>
        public static List<GroupObject> ConvertToAllGroupMasterDataFilterList(List<GroupObject> allMasterList)
        { 
            // Builds a new list of clones and leaves the source list unchanged; merging only looks
            // at the row added last, so only adjacent duplicates are combined.
            List<GroupObject> filterList = new List<GroupObject>();
            // 重複削除しながら検索用リストに格納する
            for (int masterListCount = 0; masterListCount < allMasterList.Count; masterListCount++)
            {
                // 1件目は判定なしで格納する
                if (filterList.Count == 0)
                {
                    // When filterList is empty (the first source row) the row is added without
                    // comparison.
                    filterList.Add((GroupObject)allMasterList[masterListCount].Clone());
                }
                // 2件目以降は重複チェックを実施する
                else if (
                    filterList[filterList.Count - 1].group_cd.Equals(allMasterList[masterListCount].group_cd)
                    && filterList[filterList.Count - 1].group_name.Equals(allMasterList[masterListCount].group_name)
                    )
                {
                    // 開始残存区分複合条件
                    if (allMasterList[masterListCount].isGroup_life
                        || (masterListCount < allMasterList.Count - 1 && allMasterList[masterListCount].group_cd.Equals(allMasterList[masterListCount + 1].group_cd)))
                    {
                        //前グループの開始日の取得
                        DateTime dt = new DateTime();
                        // This branch is reached when the row matches the previous one on group_cd
                        // and group_name and either is live or is followed by a row with the same
                        // group_cd. The last row is then replaced by a live clone of the current
                        // row that keeps the earlier start date.
                        dt = filterList[filterList.Count - 1].start_date;
                        //次の日を新グループの開始日とする
                        filterList[filterList.Count - 1] = (GroupObject)allMasterList[masterListCount].Clone();
                        filterList[filterList.Count - 1].isGroup_life = true;
                        filterList[filterList.Count - 1].start_date = dt;
                    }
                    else
                    {
                        // A matching row that is not live and ends its run of group_cd (the next
                        // row differs or none follows) is kept as its own row. For example, "G1 X
                        // s1" followed by a non-live "G1 X s2" and then "G2" gives two G1 rows.
                        filterList.Add((GroupObject)allMasterList[masterListCount].Clone());
                    }
                }
                else
                {
                    filterList.Add((GroupObject)allMasterList[masterListCount].Clone());
                }
            }
            return filterList;
        }
        #endregion

        #region メンバー：ConvertAllMemberMasterDataDictionary
        /// <summary>
        /// 大容量メンバーディクショナリの再生成を行います。<br/>
        /// </summary>
        /// <param name="listMember">メンバーマスターリスト</param>
        public static bool ConvertAllMemberMasterDataDictionary(List<MemberObject> listMember)
        {
            // These three values track the sort position of the previous row: its member_id_spAdd,
            // its start date and its live flag as 0 or 1. The first row of each new ID resets the
            // date to MinValue and the flag to 0 instead of taking its own values.
            string minIdStr = "";
            DateTime minDT = DateTime.MinValue;
            int minIsLife = -1;
            // メンバーコードをキーとする
            string key;
            // Logger used only for the fatal entries written when a row breaks the expected order.
            VeltaRel.FileIO.SystemLogClass logSys = new VeltaRel.FileIO.SystemLogClass();

            bool bRet = false;

            // ディクショナリを破棄する
            GlobalData.Master.AllMemberMasterDataDictionary = new Dictionary<string, List<MemberObject>>();

            for (int intCount = 0; intCount < listMember.Count; intCount++)
            {
                // A member_id_spAdd greater than the tracked one starts a new ID. The rows must
                // therefore arrive sorted ascending by member_id_spAdd under string CompareTo.
                if (minIdStr.CompareTo(listMember[intCount].member_id_spAdd) < 0)
                {
                    minIdStr = listMember[intCount].member_id_spAdd;
                    minDT = DateTime.MinValue;
                    minIsLife = 0;
                }
                else if (minIdStr.CompareTo(listMember[intCount].member_id_spAdd) == 0)
                {
                    // For the same ID, a later start date is accepted and its date and live flag
                    // become the new reference.
                    if (minDT.CompareTo(listMember[intCount].start_date) < 0)
                    {
                        minDT = listMember[intCount].start_date;
                        minIsLife = Convert.ToInt32(listMember[intCount].isMenber_life);
                    }
                    else if (minDT.CompareTo(listMember[intCount].start_date) == 0)
                    {
                        // With an equal start date, the row is accepted only if its live flag is
                        // higher than the tracked one (0 then 1). A repeated or falling flag is
                        // treated as a data error.
                        if (minIsLife.CompareTo(Convert.ToInt32(listMember[intCount].isMenber_life)) < 0)
                        {
                            minIsLife = Convert.ToInt32(listMember[intCount].isMenber_life);
                        }
                        else
                        {
                            // データエラー
                            logSys.FatalFormat(72447035, "_AllMemberMasterDataList member_id_spAdd:" + listMember[intCount].member_id_spAdd +
                                                                 " start_date:" + listMember[intCount].start_date +
                                                                 " isMenber_life:" + listMember[intCount].isMenber_life +
                                                                 " minIdStr:" + minIdStr +
                                                                 " minDT:" + minDT +
                                                                 " minIsLife:" + minIsLife);
                            bRet = true;
                            break;
                        }
                    }
                    else
                    {
                        // データエラー
                        logSys.FatalFormat(72447035, "_AllMemberMasterDataList member_id_spAdd:" + listMember[intCount].member_id_spAdd +
                                                             " start_date:" + listMember[intCount].start_date +
                                                             " minIdStr:" + minIdStr +
                                                             " minDT:" + minDT);
                        bRet = true;
                        break;
                    }
                }
                else
                {
                    // データエラー
                    logSys.FatalFormat(72447035, "_AllMemberMasterDataList member_id_spAdd:" + listMember[intCount].member_id_spAdd + " minIdStr:" + minIdStr);
                    bRet = true;
                    break;
                }


                // The dictionary is keyed by member_id, while the order check above uses
                // member_id_spAdd.
                key = listMember[intCount].member_id;

                // メンバーコードが有効な場合
                if (RecCore.Global.AlcRecUtilityClass.IsAvailableMemberID(key))
                {
                    // キーが存在しなかった場合
                    if (!GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(key))
                    {
                        // ディクショナリに追加
                        GlobalData.Master.AllMemberMasterDataDictionary.Add(key, new List<MemberObject>());
                    }
                    // 追加データをリストにセットする
                    GlobalData.Master.AllMemberMasterDataDictionary[key].Add(listMember[intCount]);
                }
            }
            // Returns false after any data error. The dictionary was replaced at the start, so in
            // that case it keeps only the rows stored before the failing one.
            return !bRet;
        }
        #endregion 

        #region グループ：ConvertAllGroupMasterDataDictionary
        /// <summary>
        /// 大容量グループマスター１及び２のレスポンスデータから辞書を作成します。<br/>
        /// </summary>
        /// <returns>処理結果</returns>
        public static bool ConvertAllGroupMasterDataDictionary()
        {
            // These locals refer to the same objects held in GlobalData, so the in-place Clear in
            // the overload changes the global dictionary before the assignments below run.
            Dictionary<string, List<GroupObject>> dicReturn1 = GlobalData.Master.AllGroup1MasterDataDictionary;
            List<GroupObject> dicBuff1 = GlobalData.Master.AllGroup1MasterDataList;

            // Group 2 is processed only if group 1 succeeds. The overload's only return statement
            // returns true, so both steps run.
            if (!ConvertAllGroupMasterDataDictionary(ref dicReturn1, ref dicBuff1))
            {
                return false;
            }
            GlobalData.Master.AllGroup1MasterDataDictionary = dicReturn1;
            GlobalData.Master.AllGroup1MasterDataList = dicBuff1;

            Dictionary<string, List<GroupObject>> dicReturn2 = GlobalData.Master.AllGroup2MasterDataDictionary;
            List<GroupObject> dicBuff2 = GlobalData.Master.AllGroup2MasterDataList;
            bool ret = ConvertAllGroupMasterDataDictionary(ref dicReturn2, ref dicBuff2);
            if (ret)
            {
                GlobalData.Master.AllGroup2MasterDataDictionary = dicReturn2;
                GlobalData.Master.AllGroup2MasterDataList = dicBuff2;
            }

            return ret;
        }

        /// <summary>
        /// マスターリストからディクショナリを作成します
        /// </summary>
        /// <param name="dictionary">作成したディクショナリ</param>
        /// <param name="masterDataList">元リスト</param>
        /// <returns>処理結果</returns>
        public static bool ConvertAllGroupMasterDataDictionary(ref Dictionary<string, List<GroupObject>> dictionary, ref List<GroupObject> masterDataList)
        {
            // Clears the passed dictionary in place; ref lets a caller receive a replacement, but
            // this overload never assigns one.
            dictionary.Clear();

            for (int count = 0; count < masterDataList.Count; count++)
            {
                // Rows that share a group_cd are collected in one list, in source order.
                string key = masterDataList[count].group_cd;

                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, new List<GroupObject>());
                }
                dictionary[key].Add(masterDataList[count]);
            }
            return true;
        }
        #endregion 

        #region 測定員＿ＩＤ頭スペース詰め
        /// <summary>
        /// Left-pads with spaces to 8 characters: "123" becomes "     123". Longer values are
        /// returned unchanged, and a null value throws on Length.
        /// </summary>
        public static string IDHeadSpAdd(string val)
        {
            for (int intCount = val.Length; intCount < 8; intCount++)
            {
                val = " " + val;
            }
            return val;
        }
        #endregion

        #region 投受検事業者番号頭スペース詰め
        /// <summary>
        /// Left-pads with spaces to 3 characters: "7" becomes "  7". Longer values are returned
        /// unchanged.
        /// </summary>
        public static string BldHeadSpAdd(string val)
        {
            for (int intCount = val.Length; intCount < 3; intCount++)
            {
                val = " " + val;
            }
            return val;
        }
        #endregion

        #region ＩＤ頭ゼロ埋め
        /// <summary>
        /// 8桁に満たないIDに頭ゼロ詰めを行う。
        /// </summary>
        /// <param name="val">対象文字列</param>
        /// <returns>文字列</returns>
        public static string IDHeadZeroAdd(string val)
        {
            // "123" becomes "00000123"; values of 8 or more characters are returned unchanged.
            for (int intCount = val.Length; intCount < 8; intCount++)
            {
                val = "0" + val;
            }
            return val;
        }
        #endregion 

        #region データフッタースペース
        /// <summary>
        /// データフッター後尾にスペース詰めを行う
        /// </summary>
        /// <param name="val">対象文字列</param>
        /// <param name="len">規定桁数</param>
        /// <returns>文字列</returns>
        public static string   DataFootSpAdd(string val, int len)
        {
            // Right-pads to len characters: ("AB", 5) gives "AB   ". If len is not greater than
            // the current length, the value is returned unchanged.
            for (int intCount = val.Length; intCount < len; intCount++)
            {
                val = val + " ";
            }

            return val;
        }
        #endregion

        #region サロゲートペア(文字化け)置換処理
        /// <summary>
        /// 検温印字時のサロゲートペア文字を置換処理します
        /// </summary>
        /// <param name="inputText">置換対象文字列</param>
        /// <param name="outputText">置換処理後の文字列</param>
        /// <returns>置換が発生したか</returns>
        public static bool isSurrogateConv(string inputText, out string outputText)
        {
            // The loop bound is re-read on every pass and stops one unit short of the end, because
            // a pair needs two UTF-16 units.
            bool isConv = false;
            // サロゲートペア対象文字探索
            for (int i = 0; i < (inputText.Length - 1); i++)
            {
                if (Char.IsSurrogatePair(inputText,i))
                {
                    // Replace swaps every occurrence of this pair in the whole string for one "●",
                    // so the text shrinks by one unit per replaced pair. A 4-unit string with a
                    // pair at units 1–2 comes out 3 units long.
                    inputText = inputText.Replace(inputText.Substring(i, 2), "●");
                    isConv = true;
                }
            }
            outputText = inputText;
            return isConv;
        }
        #endregion

        #region 文字列日付の西暦変換
        /// <summary>
        /// 文字列の日付データを西暦へ変換します。
        /// </summary>
        /// <param name="target">string</param>
        /// <returns>XXXXYYZZ文字列</returns>
        public static string ToChristianCalendar(this string target)
        {
            string result;

            // Null, empty or whitespace-only input returns an empty string.
            if (string.IsNullOrWhiteSpace(target))
                return string.Empty;

            DateTime newDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            try
            {
                //「令和元年」の様な「年」の箇所に「元」の文字が来た際にエラーになる為「元」を「01」にReplaceする処理を足す。
                target = target.Replace("元年", "01年");
                // Convert.ToDateTime parses with the current culture; on success the result is
                // "yyyyMMdd".
                newDate = Convert.ToDateTime(target);
                result = newDate.ToString("yyyyMMdd");
            }
            catch
            {
                //変換できない場合は登録された新元号で変換する
                result = target;

                //適用開始日の以前であれば変換出来る。
                int yy = 0;
                int gg = 0;
                int dd = 0;
                // The fallback expects more than 10 characters laid out as a two-character era
                // name, then the year at 2–3, the month at 5–6 and the day at 8–9. "XX05年03月04日"
                // gives yy=5, gg=3, dd=4.
                if (target.Length > 10 && int.TryParse(target.Substring(2, 2), out yy) && int.TryParse(target.Substring(5, 2), out gg) && int.TryParse(target.Substring(8, 2), out dd))
                {
                    try
                    {
                        // Picks the first registered new era whose name equals the first two
                        // characters; when none matches, the input is returned unchanged.
                        RegisterNewNengoObject registerNewNengoData = GlobalData.SettingObj.ICRSection.registerNewNengoList.Where(x => x.newNengoName == target.Substring(0, 2)).FirstOrDefault();
                        if (registerNewNengoData != null)
                        {
                            // The Western year is the era's start year plus the era year minus 1:
                            // an era starting in year S with yy=5 gives S+4. An invalid month or
                            // day throws, is caught, and returns the input unchanged.
                            newDate = new DateTime(yy + registerNewNengoData.newNengoStartDate.Year - 1, gg, dd);
                            result = newDate.ToString("yyyyMMdd");
                        }
                        else
                            result = target;

                    }
                    catch
                    {
                        result = target;
                    }
                }
            }

            // On every failure path the original text is returned, so a caller can only tell by
            // its format that no conversion took place.
            return result;
        }
        #endregion 

        #region 和暦作成
        /// <summary>
        /// 和暦を作成する
        /// </summary>
        /// <param name="defaultFormat">和暦ではない時の画面表示フォーマット</param>
        /// <param name="dateFormat">表示フォーマットの日付部分文字列</param>
        /// <param name="dt">現在の年日</param>
        /// <param name="cultureInfo">JapaneseCalendarになるCurrentCultureInfo</param>
        /// <returns>和暦文字列</returns>
        public static string CreateWareki(string defaultFormat, string dateFormat, DateTime dt, CultureInfo cultureInfo)
        {
            //本来のShortDateString(defaultFormat)との比較の為、最小日付
            DateTime resultDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            // result stays empty until a registered era applies; resultDate staying at MIN_DATE
            // marks that no era was found.
            string result = string.Empty;
            // Entries whose newNengoCd does not exceed the number of eras the calendar knows are
            // skipped. With 5 calendar eras, codes 1–5 are skipped and code 6 is considered.
            foreach (RegisterNewNengoObject rnno in GlobalData.SettingObj.ICRSection.registerNewNengoList)
            {
                //0,1,2,3は旧元号
                if (rnno.newNengoCd < cultureInfo.DateTimeFormat.Calendar.Eras.Length + 1)
                    continue;

                //現在の年日が新元号適用開始日以降かつ、resultDateよりも新元号開始日の方が大きい場合
                if (rnno.newNengoStartDate <= dt && rnno.newNengoStartDate > resultDate)
                {
                    // Keeps the latest era that started on or before dt; when two eras share a
                    // start date, the first one in the list is kept.
                    result = rnno.newNengoName;
                    resultDate = rnno.newNengoStartDate;
                }
            }
            //元号取得出来てない場合
            if (resultDate == TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                //カレンダー上の元号が未定義の場合
                if (dt.ToString("gg", cultureInfo).Equals(ConvertUtil.SHINGENGO))
                {
                    // The fallback is used only when the list holds exactly five entries. It
                    // checks index 4 without the code filter above, then formats the era year the
                    // same way as at the end of the method.
                    if (GlobalData.SettingObj.ICRSection.registerNewNengoList.Count == 5)
                    {
                        //新元号リストの一番下の項目が、現在入力されている年日よりも前（適用開始日）なら適用する
                        if (GlobalData.SettingObj.ICRSection.registerNewNengoList[4].newNengoStartDate <= dt && GlobalData.SettingObj.ICRSection.registerNewNengoList[4].newNengoStartDate > resultDate)
                        {
                            result = GlobalData.SettingObj.ICRSection.registerNewNengoList[4].newNengoName;
                            resultDate = GlobalData.SettingObj.ICRSection.registerNewNengoList[4].newNengoStartDate;
                        }
                        // AddYears shifts dt so that its year equals the era year. For an era
                        // starting in year S and dt in year S+4, cDt.Year is 5 and is written as
                        // "05" before dateFormat.
                        DateTime cDt = dt.AddYears((0 - resultDate.Year) + 1);
                        return dt.ToString(result + string.Format("{0:00}", cDt.Year) + dateFormat);
                    }
                    //試用運転開始前（開始前から新元号の適用が始まっていた為、ICR側のバグに対応する）
                    else
                    {
                        // Without a five-entry list, the era name is taken from the calendar at
                        // dtHeisei and years are counted from dtHeisei's year without
                        // zero-padding. A dt in dtHeisei.Year + 30 gives 31.
                        string japBefore = dtHeisei.ToString("gg", cultureInfo); // 明治,大正，昭和，平成

                        int nengo = dt.Year - dtHeisei.Year + 1;

                        return dt.ToString(japBefore + nengo.ToString() + dateFormat);
                    }

                }
                //元号取得出来てない場合は、通常の表示になるように戻す
                return dt.ToString(defaultFormat, cultureInfo);
            }

            // Normal case: the registered era name, the two-digit era year and the date part of
            // the format are used as one custom format string.
            DateTime cDateTime = dt.AddYears((0 - resultDate.Year) + 1);
            return dt.ToString(result + string.Format("{0:00}", cDateTime.Year) + dateFormat);
        }
        #endregion 

        /// <summary>
        /// 体温文字列から体温・平熱測定時間を作成します。
        /// </summary>
        /// <param name="alcMeaObj">測定データオブジェクト</param>
        /// <param name="bld_taion_Normal_text">体温＋平熱測定時間文字列</param>
        /// <param name="bld_taion_kisyu_text">機種</param>
        public static void ConvertTaionFrom_bld_taion_Normal(ref AlcMeasureObject alcMeaObj, string bld_taion_Normal_text,
                                                                    string bld_taion_kisyu_text)
        {
            // Null or empty text returns at once, so the unmeasured-result reset at the end is
            // skipped as well.
            if (bld_taion_Normal_text == null || bld_taion_Normal_text.Equals(string.Empty)) return;

            bool IS_TAION_FLAG = false;

            float TAION = 0f;
            float HEINETSU_SOKUTEIZI = 0f;

            // 体温項目(体温/測定時間)文字列
            Match matchTaionItem = temperatureItemRegex.Match(bld_taion_Normal_text);

            // The pattern splits "temperature(time)" text: "36.5(12)" gives "36.5" and "12", using
            // the first pair of parentheses.
            if (matchTaionItem.Success)
            {
                // 体温文字列
                string taionStr = matchTaionItem.Groups[1].Value;
                // 体温測定時間文字列
                string sokuteiziStr = matchTaionItem.Groups[2].Value;

                // "--.-" means no reading: no record is built and bld_taion is left as it is.
                if (!taionStr.Equals("--.-"))
                {
                    float taion;

                    // The value in parentheses goes through the same parser, so it is also limited
                    // to 0–99 and truncated to one decimal; if it fails to parse, it stays 0. An
                    // unparsable temperature sets bld_taion to -1 and builds no record.
                    if (TryGetTaion(taionStr, out taion))
                    {
                        IS_TAION_FLAG = true;
                        TAION = taion;
                        if (TryGetTaion(sokuteiziStr, out taion))
                            HEINETSU_SOKUTEIZI = taion;
                    }
                    else
                        alcMeaObj.bld_taion = -1;
                }
            }
            else if (!bld_taion_Normal_text.Equals("--.-"))
            {
                // Text without parentheses is parsed as the temperature alone; no time value is
                // set.
                float taion;

                if (TryGetTaion(bld_taion_Normal_text, out taion))
                {
                    IS_TAION_FLAG = true;
                    TAION = taion;
                }
                else
                    alcMeaObj.bld_taion = -1;
            }

            if (IS_TAION_FLAG == true)
            {
                // The temperature record copies the measurement's identity, place and time fields.
                // The alc_ fields keep the measurement's own time and receive date for linking the
                // two records.
                TemperatureMeasureObject tempObj = new TemperatureMeasureObject();
                tempObj.member_id = alcMeaObj.member_id;
                tempObj.company_cd = alcMeaObj.company_cd;
                tempObj.sokutei_dateTime = alcMeaObj.sokutei_dateTime;
                tempObj.sokutei_placeName = alcMeaObj.sokutei_placeName;

                tempObj.alc_sokutei_dateTime = alcMeaObj.sokutei_dateTime;
                tempObj.alc_bld_receive_date = alcMeaObj.receive_date;

                tempObj.receive_date = alcMeaObj.receive_date;
                tempObj.system_date = alcMeaObj.system_date;
                tempObj.sokutei_system_date = alcMeaObj.sokutei_system_date;
                tempObj.isUseGroup1 = alcMeaObj.isUseGroup1;
                tempObj.isUseGroup2 = alcMeaObj.isUseGroup2;
                tempObj.taion = TAION;
                tempObj.heinetsu_sokuteizi = HEINETSU_SOKUTEIZI;
                if (bld_taion_kisyu_text != null && !bld_taion_kisyu_text.Equals(string.Empty))
                {
                    // Device names longer than 25 characters are cut to 25; null or empty leaves
                    // kisyu unset.
                    if (bld_taion_kisyu_text.Length > 25)
                    {
                        bld_taion_kisyu_text = bld_taion_kisyu_text.Substring(0, 25);
                    }
                    tempObj.kisyu = bld_taion_kisyu_text;
                }

                tempObj.toriatsukai_type = GlobalConstClass.TemperatureSection.Toriatsukai_Type.SYSTEM_OK;

                tempObj.edit_datetime = DateTime.Now;

                alcMeaObj.TemperatureMeasure = tempObj;
                // bld_taion receives the truncated value stored on the record.
                alcMeaObj.bld_taion = tempObj.taion;
            }

            // Whatever the outcome of the temperature parse, an ALC_UNMEASURED result becomes -1
            // with end way 0.
            if (GlobalConstClass.SokuteiResultSection.Sokutei_Result.ALC_UNMEASURED == alcMeaObj.sokutei_result)
            {
                alcMeaObj.sokutei_result = -1;
                alcMeaObj.sokutei_endWay = 0;
            }
        }

        /// <summary>
        /// 体温値の文字列から「float」の体温値を返します。
        /// </summary>
        /// <param name="taionStr">体温値の文字列</param>
        /// <param name="taion">体温値（小数第1位未満は切り捨て）</param>
        /// <returns>体温変換可否</returns>
        /// <remarks>0～99の範囲外の値は変換不可となります。</remarks>
        private static bool TryGetTaion(string taionStr, out float taion)
        {
            taion = 0f;
            float dTaion;
            // Parses with the current culture's number format; the range check is inclusive, so 0
            // and 99 are both accepted.
            if (float.TryParse(taionStr, out dTaion))
            {
                // 範囲内かチェック
                if (dTaion >= 0 && dTaion <= 99)
                {
                    // 例）37.9　→　378（1/10付加）
                    dTaion = dTaion * 10f;
                    // The cast truncates toward zero instead of rounding: 36.57 becomes 365.7,
                    // then 365, then 36.5.
                    int iTaion = (int)dTaion;
                    // 例）378　→　378/10 =>37.8
                    taion = iTaion / 10f;

                    return true;
                }
            }

            return false;
        }
        #region パトライト出力データ作成
        /// <summary>
        /// パトライトUSB通信用 出力制御電文データを作成します。
        /// </summary>
        /// <returns>出力制御電文データ</returns>
        public static byte CreateOperationData(PatliteSetting_Object data)
        {
            // display0 holds the lit bits and display1 the blink bits, with index 0 for green, 1
            // for yellow and 2 for red. sound holds two bits. Because the leftmost character is
            // the highest bit, green maps to the top bit of each group.
            string display0 = "000";
            string sound = "00";
            string display1 = "000";

            Dictionary<int, short> patliteData = new Dictionary<int, short>();
            patliteData[0] = data.greenLamp;
            patliteData[1] = data.yellowLamp;
            patliteData[2] = data.redLamp;

            foreach (KeyValuePair<int, short> KVP in patliteData)
            {
                switch (KVP.Value)
                {
                    case DISPLAY_LIGHT:
                        // Remove followed by Insert replaces the single character at the lamp's
                        // index.
                        display0 = display0.Remove(KVP.Key, 1).Insert(KVP.Key, BIT_ON);
                        break;
                    case DISPLAY_BLINK:
                        display1 = display1.Remove(KVP.Key, 1).Insert(KVP.Key, BIT_ON);
                        break;
                    default:
                        // Any state other than lit or blink writes 0 into both strings.
                        display0 = display0.Remove(KVP.Key, 1).Insert(KVP.Key, BIT_OFF);
                        display1 = display1.Remove(KVP.Key, 1).Insert(KVP.Key, BIT_OFF);
                        break;
                }
            }

            switch (data.soundPattern)
            {
                case SOUND_PATTERN1:
                    // Pattern 1 sets the low sound bit and pattern 2 the high one; any other value
                    // clears both.
                    sound = sound.Remove(1, 1).Insert(1, BIT_ON);
                    break;
                case SOUND_PATTERN2:
                    sound = sound.Remove(0, 1).Insert(0, BIT_ON);
                    break;
                default:
                    sound = "00";
                    break;
            }

            // The bits are packed as display1 + sound + display0. Green lit, red blinking and
            // sound pattern 1 give "001" + "01" + "100" = "00101100" = 44.
            return Convert.ToByte(Convert.ToInt32(display1 + sound + display0, 2));
        }
        #endregion
        #region 設定パス項目用クリップボードコピー
        /// <summary>
        /// Replaces every occurrence of the token in the path with its expanded value. A null path
        /// returns an empty string, and a variable that is not defined expands to itself, leaving
        /// the path unchanged.
        /// </summary>
        public static string ConvertEnvToPath(string envVar, string dataPathEnvStr)
        {
            string ret = string.Empty;
            if (dataPathEnvStr != null)
            {
                if (0 <= dataPathEnvStr.IndexOf(envVar))
                    ret = dataPathEnvStr.Replace(envVar, System.Environment.ExpandEnvironmentVariables(envVar));
                else
                    ret = dataPathEnvStr;
            }
            return ret;
        }

        /// <summary>
        /// The reverse of ConvertEnvToPath: every occurrence of the expanded value is replaced by
        /// the token. A null path throws on IndexOf.
        /// </summary>
        public static string ConvertPathToEnv(string envVar, string dataPathEnvStr)
        {
            string ret = string.Empty;
            if (0 <= dataPathEnvStr.IndexOf(System.Environment.ExpandEnvironmentVariables(envVar)))
            {
                ret = dataPathEnvStr.Replace(System.Environment.ExpandEnvironmentVariables(envVar), envVar);
            }
            else
            {
                ret = dataPathEnvStr;
            }
            return ret;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Lazy groups capture the text before the first "(" and the text up to the next ")".
        /// </summary>
        private static readonly Regex temperatureItemRegex = new Regex(@"(.*?)[(](.*?)[)]");
        private static string[] NENGO = { "明治", "大正", "昭和", "平成" };
        /// <summary>
        /// Public and writable; CreateWareki reads it for the fallback era name and as the base
        /// year of its year count.
        /// </summary>
        public static DateTime dtHeisei = new DateTime(1989, 01, 08);

        #endregion

    }
}
