/*
 * Extends AlcMeasureObject_Property with the derived values that screens, printouts, CSV export
 * and mail logic read from one measurement record. Assigning member_id, sokutei_dateTime or
 * sokutei_way re-runs Set_member, which resolves the name, kana, start date, picture and licence
 * text from the per-ID history in GlobalData.Master for the record's time. Assigning member_id
 * also rebuilds the two single licence-kind strings. Almost every other string and Color property
 * is recomputed on each read from base-class fields and GlobalData.Setting, with alternate rows
 * striped by the parity of monitor_order. The bld_* members repeat the member lookup against
 * bld_dateTime and hide their values unless both lookups resolved the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using VeltaRel.Global;
using RecCore.Global;
using TDUtil.Object;

using RecCore.Common;

using GlobalData_REC = RecCore.Global.GlobalData;

namespace RecCore.Object
{
    /// <summary>
    /// Serializable record base whose members either store a value or derive display text and cell
    /// colours from stored fields, the GlobalData master lists and the current settings. The
    /// derived values are not cached, so a settings change shows up on the next read. Member fields
    /// are the exception: they are computed only when member_id, sokutei_dateTime or sokutei_way is
    /// assigned, or when DataRefresh is called.
    /// </summary>
    [Serializable]
    public class AlcMeasureObject_Base : AlcMeasureObject_Property
    {
        public AlcMeasureObject_Base()
            : base()
        {
        }


        /// <summary>
        /// Display names indexed by licence-kind code. The position of each name must match the
        /// same position in the bool array built in Set_licKubun_str. Both have 19 entries, so
        /// valid codes are 0 to 18. Codes 0, 1 and 3 always map to false in that array, so they
        /// never produce text.
        /// </summary>
        protected static string[] kubunNameArray = { "なし", "二・小・原", "他", "二種", "大型", "普通", "大特",
            "大自二","普自二","小特","原付","け引","大二","大特二","け引二","中型","中二","普二","準中"};


        /// <summary>
        /// Five parallel lookup tables indexed by the
        /// AttendanceLeavingSection.attendanceLeavingItemName setting, so valid indexes are 0 to 4.
        /// Index 0 is empty in every table, so setting 0 yields blank text. The syukko and kiko
        /// tables hold the full labels for kubun 1 and kubun 2. The S tables hold the one-character
        /// forms of the same labels.
        /// </summary>
        protected static string[] _inOutNameArray = new string[] { string.Empty, "乗務", "出帰庫", "出退勤", "始業終業" };
        protected static string[] _syukkoArray = new string[] { string.Empty, "乗務前", "出庫", "出勤", "始業" };
        protected static string[] _kikoArray = new string[] { string.Empty, "乗務後", "帰庫", "退勤", "終業" };
        protected static string[] _syukkoSArray = new string[] { string.Empty, "前", "出", "出", "始" };
        protected static string[] _kikoSArray = new string[] { string.Empty, "後", "帰", "退", "終" };

        /// <summary>
        /// These accessors return the static arrays themselves, not copies. Writing into a returned
        /// array therefore changes every later KinmuKubunName and KinmuKubun result for the whole
        /// process.
        /// </summary>
        public static string[] inOutNameArray { get { return _inOutNameArray; } }
        public static string[] syukkoArray { get { return _syukkoArray; } }
        public static string[] kikoArray { get { return _kikoArray; } }
        public static string[] syukkoSArray { get { return _syukkoSArray; } }
        public static string[] kikoSArray { get { return _kikoSArray; } }


        /// <summary>
        /// Maps a kinmu kubun code to its label for the configured naming set. Kubun 1 reads
        /// syukkoArray, kubun 2 reads kikoArray, and any other code returns empty. Example: with
        /// the setting at 2 and kubun 2, the result is kikoArray[2], which is "帰庫". Because this
        /// overload has no optional parameter, a call with a single argument binds here rather than
        /// to the two-argument overload.
        /// </summary>
        public static string KinmuKubunName(int kubun)
        {
            // Only values above 4 are screened. A negative setting would reach the array index and
            // throw IndexOutOfRangeException.
            int idx = GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName;
            if (idx > 4)
            {
                return string.Empty;
            }

            if (kubun == 1)
            {
                return syukkoArray[idx];
            }
            else if (kubun == 2)
            {
                return kikoArray[idx];
            }
            return string.Empty;
        }

        /// <summary>
        /// Same lookup as the one-argument overload, but a non-zero type selects the one-character
        /// tables. Example: with the setting at 4, kubun 1 and type 1, the result is
        /// syukkoSArray[4], which is "始". With type 0 the result is "始業". Any type other than 0
        /// counts as short.
        /// </summary>
        public static string KinmuKubunName(int kubun, int type = 0)
        {
            int idx = GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName;
            if (idx > 4)
            {
                return string.Empty;
            }

            if (kubun == 1)
            {
                if (type == 0)
                {
                    return syukkoArray[idx];
                }
                else
                {
                    return syukkoSArray[idx];
                }

            }
            else if (kubun == 2)
            {
                if (type == 0)
                {
                    return kikoArray[idx];
                }
                else
                {
                    return kikoSArray[idx];
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reverse of KinmuKubunName. The name is searched across every column of the full-label
        /// tables, so the result does not depend on the current naming setting. syukkoArray is
        /// searched first, so a label found in both tables returns 1. Short labels such as "出" are
        /// not in the searched tables, so they return 0.
        /// </summary>
        public static short KinmuKubun(string kubunName)
        {
            if (Array.IndexOf(syukkoArray, kubunName) >= 0)
            {
                return 1;
            }
            else if (Array.IndexOf(kikoArray, kubunName) >= 0)
            {
                return 2;
            }

            return 0;
        }






        /// <summary>
        /// Assigning the ID drives member resolution. The value is trimmed first because Set_member
        /// and Set_licKubun_str both read _member_id. Set_member runs before Set_licKubun_str. A
        /// null value throws at Trim before any field is changed. The getter returns the stored,
        /// trimmed ID.
        /// </summary>
        public virtual string member_id
        {
            set
            {
                _member_id = value.Trim();
                this.Set_member();

                this.Set_licKubun_str();
            }
            get
            {
                return _member_id;
            }
        }

        /// <summary>
        /// 免許区分の状態のチェック
        /// </summary>
        protected virtual void Set_licKubun_str()
        {
            ///免許区分

            int order;
            // Starting from an empty array makes Match_licKubun_str return empty for both slots
            // when the member has no live licence record.
            bool[] kubunArray = new bool[] { };

            // List.Find returns the first record with this ID whose isMenber_life is set, or null
            // if there is none. The record's dates are not compared with sokutei_dateTime here.
            LicenceObject currLicObject = GlobalData.Master.LicenceMasterDataList.Find(delegate (LicenceObject o) { return o.member_id.Equals(this._member_id) && o.isMenber_life; });

            if (currLicObject != null)
            {
                // Element i is true when the member holds licence kind i as named in
                // kubunNameArray. The three constant false entries keep later flags at the
                // positions their names occupy in that table.
                kubunArray = new bool[] { 
                    false
                    , false                 //なし
                    , currLicObject.isLicKubun_hoka
                    , false                 //二
                    , currLicObject.isLicKubun_dai
                    , currLicObject.isLicKubun_futsu
                    , currLicObject.isLicKubun_daitoku
                    , currLicObject.isLicKubun_dainirin
                    , currLicObject.isLicKubun_futsu2syu
                    , currLicObject.isLicKubun_syotoku
                    , currLicObject.isLicKubun_gentsuki
                    , currLicObject.isLicKubun_kenin
                    , currLicObject.isLicKubun_dai2syu
                    , currLicObject.isLicKubun_daitoku2syu
                    , currLicObject.isLicKubun_kenin2syu
                    , currLicObject.isLicKubun_tyu
                    , currLicObject.isLicKubun_tyu2syu
                    , currLicObject.isLicKubun_futsunirin
                    , currLicObject.isLicKubun_zyuntyu
                };
            }

            // Each slot shows one configured licence kind. Example: if displayLicenseTypeCd_1
            // converts to 5 and isLicKubun_futsu is true, slot 1 becomes kubunNameArray[5], which
            // is "普通". If the flag is false, the slot is empty.
            order = Convert.ToInt32( GlobalData.Setting.ICRSection.displayLicenseTypeCd_1);
            _licKubun1_str = Match_licKubun_str(order, kubunArray);

            order = Convert.ToInt32(GlobalData.Setting.ICRSection.displayLicenseTypeCd_2);
            _licKubun2_str = Match_licKubun_str(order, kubunArray);

        }







        /// <summary>
        /// Resolves the member fields for the current _member_id, _sokutei_dateTime and the test or
        /// mobile flags. The three defaults are written first, so every early return leaves the
        /// record marked as not found. Start date, picture name and _licKubunAll_str are assigned
        /// only on the special-ID branches or on a matching history entry. On any other path they
        /// keep their previous values.
        /// </summary>
        protected virtual void Set_member()
        {
            _member_name = "登録なし";
            _member_kana = "";
            isMemberPresence = false;

            // Holds the start date of the most recently accepted history entry. The walk below
            // uses it to stop once entries begin going back in time.
            DateTime beforeStartDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

            int tryIDValue;
            // Numeric IDs 0 and -1 are handled before the format checks. An ID of 0 that is
            // neither a test nor a mobile record falls through to the normal lookup. Non-numeric
            // IDs skip this block.
            if (int.TryParse(this._member_id, out tryIDValue))
            {
                if (tryIDValue == 0)
                {
                    // isTest is checked before isMobile, so a record with both flags gets the test
                    // name.
                    if (isTest)
                    {
                        _member_name = "テスト測定";
                        _member_kana = string.Empty;

                        _member_startDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
                        return;
                    }
                    else if (isMobile)
                    {
                        _member_name = "ＩＤ省略";
                        _member_kana = string.Empty;
                        _member_startDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
                        return;
                    }


                }
                else if (tryIDValue == -1)
                {
                    // An ID of -1 returns with the not-found defaults and no lookup.
                    return;
                }

            }

            // Unless both other-system link settings are on, the ID must be one or more ASCII
            // digits. With both settings on, letters are accepted but IDs of 8 or more characters
            // are rejected. Example: "A123" is rejected when either setting is off and passes on
            // to the lookup when both are on.
            if (!GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink
                || !GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                )
            {
                if (Regex.IsMatch(this._member_id, "^[0-9]+$") == false)
                {
                    _member_name = "非対応ＩＤ";
                    return;
                }
            }
            else if (this._member_id.Length >= 8)
            {
                _member_name = "非対応ＩＤ";
                return;
            }

            // Each history entry with start_date at or before the measurement time overwrites the
            // result. The walk stops at the first accepted-time entry that starts earlier than the
            // last accepted one. So for a list in either ascending or descending start order, the
            // newest entry not after the measurement decides. Example: starts T1 (live), T2 (not
            // live) and T3 after the measurement resolve to the T2 entry, so the record becomes
            // not found.
            if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(this._member_id))
            {
                List<MemberObject> list = GlobalData.Master.AllMemberMasterDataDictionary[this._member_id];

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].start_date <= this._sokutei_dateTime)
                    {
                        if (list[i].start_date < beforeStartDate)
                        {
                            break;
                        }

                        if (list[i].isMenber_life)
                        {
                            beforeStartDate = list[i].start_date;

                            _member_startDate = list[i].start_date;
                            _member_name = list[i].member_name;
                            _member_kana = list[i].member_kana;

                            //運転者の顔写真ファイル追加
                            _member_picFileName = list[i].member_picFileName;

                            //免許区分複数表示
                            MemberObjectSetting.licKubun_strMaxNum = 10;
                            MemberObjectSetting.licKubunConditionsStrLen = 0;
                            _licKubunAll_str = list[i].licKubunConditions_str;

                            isMemberPresence = true;
                        }
                        else
                        {
                            // A non-live entry also advances beforeStartDate. A later deactivation
                            // therefore replaces an earlier live entry instead of being skipped.
                            beforeStartDate = list[i].start_date;

                            _member_startDate = list[i].start_date;
                            _member_name = "登録なし";
                            _member_kana = string.Empty;
                            _member_picFileName = string.Empty;
                            isMemberPresence = false;

                            _licKubunAll_str = string.Empty;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns the name of licence kind kubunCd when the member's flag at that index is set.
        /// Otherwise it returns empty. An empty flag array means no live licence record was found.
        /// kubunCd must be within 0 to 18, or the array index throws.
        /// </summary>
        protected virtual string Match_licKubun_str(int kubunCd, bool[] isKubunArray)
        {
            if (isKubunArray.Length == 0)
            {
                return string.Empty;
            }

            int __index = Convert.ToInt32(GlobalData.Setting.ICRSection.displayLicenseTypeCd_1);

            if (isKubunArray[kubunCd])
            {
                return kubunNameArray[kubunCd];
            }

            return string.Empty;

        }



        public virtual string member_id_spAdd
        {
            get
            {
                return ConvertUtil.IDHeadSpAdd(_member_id);
            }
        }

        public virtual string member_name
        {
            get
            {
                return _member_name;
            }
        }

        public virtual string member_kana
        {
            get
            {
                return _member_kana;
            }
        }      

        public virtual string member_picFileName
        {
            get
            {
                return _member_picFileName;
            }
        }

        /// <summary>
        /// Uses a fixed pattern with 24-hour time. The value is whatever Set_member last stored, or
        /// MIN_DATE on the test and ID-omitted paths.
        /// </summary>
        public virtual string member_startDate_str
        {
            get
            {
                return _member_startDate.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }




        /// <summary>
        /// The member history is time-dependent, so changing the time re-resolves the member
        /// fields. The licence-kind strings are not rebuilt here, since their lookup does not use
        /// the time.
        /// </summary>
        public virtual DateTime sokutei_dateTime
        {
            set
            {
                _sokutei_dateTime = value;
                this.Set_member();
            }
            get
            {
                return _sokutei_dateTime;
            }
        }

        /// <summary>
        /// For a misokutei record, the system date is shown without a time. When that date is still
        /// MIN_DATE, the result is blank. Other records show the full date and time of the
        /// measurement.
        /// </summary>
        public virtual string sokutei_dateTime_str
        {
            get
            {
                if (this.isMisokutei == true)
                {
                    if (_sokutei_system_date == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                    {
                        return string.Empty;
                    }
                    return _sokutei_system_date.ToString("yyyy/MM/dd");
                }
                return _sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Date and time are split by a newline for two-line cells.
        /// </summary>
        public virtual string sokutei_dateTime_enter
        {
            get
            {
                return _sokutei_dateTime.ToString("yyyy/MM/dd") + "\n" + _sokutei_dateTime.ToString("HH:mm:ss");
            }
        }

        public virtual string sokutei_date_str
        {
            get
            {
                return _sokutei_dateTime.ToString("yyyy/MM/dd");
            }
        }

        public virtual string sokutei_time_str
        {
            get
            {
                return _sokutei_dateTime.ToString("HH:mm:ss");
            }
        }







        /// <summary>
        /// Assigning the result also recomputes _sokutei_hanteiLv through ConvertUtil. Keep the
        /// level in step by always going through this setter, as DataRefresh does.
        /// </summary>
        public virtual float sokutei_result
        {
            set
            {
                _sokutei_result = value;

                _sokutei_hanteiLv = ConvertUtil.ConvertSokutei_resultToHanteiLv(_sokutei_result);
            }
            get
            {
                return _sokutei_result;
            }
        }

        /// <summary>
        /// The order of the checks decides which label wins. Interruption comes first, then
        /// misokutei, then no-measure, then the fixed result values. Only the remaining results are
        /// formatted as numbers. The -1 case with endWay 0 must stay ahead of the plain -1 case.
        /// </summary>
        public virtual string sokutei_result_str
        {
            get
            {
                if (isInterruption == true)
                {
                    return "----";
                }
                else if (this.isMisokutei == true)
                {
                    // An empty misokutei text shows "未登録". sokutei_result_amikake_fore paints that
                    // same case red. The field is read directly, so "未処理" appears here even though
                    // the misokutei_txt getter hides it.
                    if (string.IsNullOrEmpty(_misokutei_txt) == true)
                    {
                        return "未登録";
                    }
                    return _misokutei_txt;
                }
                else if (this.isNoMeasure == true)
                {
                    return "なし";
                }
                else if (_sokutei_result == -1.0f && _sokutei_endWay == 0)
                {
                    return "体温";
                }
                else if (_sokutei_result == 11.0f)
                {
                    return "エラー";
                }
                else if (_sokutei_result == 9.0f)
                {
                    return string.Empty;
                }
                else if (_sokutei_result == -1.0f)
                {
                    return string.Empty;
                }
                else
                {
                    // Way code 26 uses two decimals and every other code uses three. Example: a
                    // result of 0.15 shows "0.15" for code 26 and "0.150" otherwise.
                    if (this.sokutei_way == 26)
                    {
                        return _sokutei_result.ToString("0.00");
                    }
                    else
                    {
                        return _sokutei_result.ToString("0.000");
                    }
                }
            }
        }

        public virtual short sokutei_hanteiLv
        {
            get
            {
                return _sokutei_hanteiLv;
            }
        }

        /// <summary>
        /// Returns the name of the decision level for display. Interruption shows "中断", and
        /// misokutei or a negative level shows blank. A level is accepted when it is below the
        /// ConvertUtil.UsingDecisionLvList count, but the name is read from
        /// SettingObj.MonitorSection.decisionLvList. Both lists need at least that many entries. A
        /// level at or beyond the count shows "エラー".
        /// </summary>
        public virtual string sokutei_hanteiLv_str
        {
            get
            {
                if (isInterruption == true)
                {
                    return "中断";
                }
                else if (this.isMisokutei == true)
                {
                    return string.Empty;
                }

                if (_sokutei_hanteiLv == -1)
                {
                    return string.Empty;
                }

                int hanteiLv = Convert.ToInt32(_sokutei_hanteiLv);

                if (hanteiLv < 0)
                {
                    return string.Empty;
                }
                else if (hanteiLv < ConvertUtil.UsingDecisionLvList.Count)
                {
                    return GlobalData.SettingObj.MonitorSection.decisionLvList[hanteiLv].name;
                }

                return "エラー";
            }
        }

        /// <summary>
        /// Gives a level name only for records that ended with endWay 1 and whose way code is in
        /// the list below. All other records return empty. Unlike sokutei_hanteiLv_str, the name
        /// here comes from ConvertUtil.UsingDecisionLvList itself, and interruption and misokutei
        /// are not checked.
        /// </summary>
        public virtual string sokutei_hanteiLv_if_str
        {
            get
            {
                if (_sokutei_endWay == 1)
                {
                    if ((sokutei_way == 1)
                        || (sokutei_way == 2)
                        || (sokutei_way == 3)
                        || (sokutei_way == 4)
                        || (sokutei_way == 11)
                        || (sokutei_way == 12)
                        || (sokutei_way == 16)
                        || (sokutei_way == 17)
                        || (sokutei_way == 21)
                        || (sokutei_way == 22)
                        || (sokutei_way == 23)
                        || (sokutei_way == 24)
                        || (sokutei_way == 26)
                        || (sokutei_way == 25)
                        || (sokutei_way == 31)
                        || (sokutei_way == 41)
                        || (sokutei_way == 42)
                        || (sokutei_way == 61)
                        )
                    {
                        int level = Convert.ToInt32(_sokutei_hanteiLv);
                        if (level > -1 && level < ConvertUtil.UsingDecisionLvList.Count)
                        {
                            return ConvertUtil.UsingDecisionLvList[level].name;
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }

                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Foreground of the level cell. A detected record gets white. Any other record gets the
        /// way-based colour from amikake_fore_def, or black.
        /// </summary>
        public virtual Color hanteiLv_amikake_fore
        {
            get
            {
                return this.hanteiLv_amikake_fore_def(GlobalConstClass_Base.ColorSection.WHITE);
            }
        }

        public virtual Color hanteiLv_amikake_fore_def(Color defColor)
        {
            if (this.isDetection == true)
            {
                return defColor;
            }

            return this.amikake_fore_def(GlobalConstClass_Base.ColorSection.BLACK);
        }

        /// <summary>
        /// Way codes 22 to 26 use the mobile-mail font colour, and codes 21 and 52 use the other
        /// mail font colour. Any other code returns the caller's default. sokutei_place_fontColor
        /// applies the same mapping with black as its fixed default.
        /// </summary>
        public virtual Color amikake_fore_def(Color defColor)
        {

            switch (this._sokutei_way)
            {
                case 22:
                case 24:
                case 26:
                    return GlobalData.Setting.MonitorSection.fontColorOfMobileEmail;
                case 23:
                case 25:
                    return GlobalData.Setting.MonitorSection.fontColorOfMobileEmail;
                case 21:
                case 52:
                    //受信メールにて登録したデータ
                    return GlobalData.Setting.MonitorSection.fontColorOfPRO2Email;
            }
            return defColor;
        }




        /// <summary>
        /// Every row gets black; the row number does not change the result.
        /// </summary>
        public static Color amikake_fore(int monitor_order)
        {
            return GlobalConstClass_Base.ColorSection.BLACK;


        }

        protected static Color DEFAULT_AMIKAKE_BACK = GlobalConstClass_Base.ColorSection.WHITE;
        protected static Color DEFAULT_AMIKAKE_BACK_STRIPE = GlobalConstClass_Base.ColorSection.GRAY_200;

        /// <summary>
        /// Plain row background. When striping is on, rows whose monitor_order is even get GRAY_200
        /// and odd rows get white. Example: rows 0, 2 and 4 are grey, and rows 1 and 3 are white.
        /// With striping off, every row is white.
        /// </summary>
        public static Color amikake_back(int monitor_order)
        {
            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true)
            {
                if (monitor_order % 2 == 0)
                {
                    return DEFAULT_AMIKAKE_BACK_STRIPE;
                }
            }
            return DEFAULT_AMIKAKE_BACK;
        }

        /// <summary>
        /// An interrupted record gets amber, using the object's own monitor_order for the stripe
        /// test. A record that is not interrupted gets the plain background for the monitor_order
        /// argument.
        /// </summary>
        public virtual Color amikake_interrupt_back(int monitor_order)
        {
            if (this.isInterruption == true)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && this.monitor_order % 2 == 0)
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_EX100;
                }
                else
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_50;
                }
            }
            else
            {
                return AlcMeasureObject_Base.amikake_back(monitor_order);
            }
        }

        public virtual Color hanteiLv_amikake_back
        {
            get
            {
                return this.hanteiLv_amikake_back_def(DEFAULT_AMIKAKE_BACK);
            }
        }

        /// <summary>
        /// Detection takes precedence over interruption here: a detected record is red even if it
        /// is also interrupted. The stripe shade is chosen from the object's monitor_order. When
        /// neither flag is set, the plain striped background is used.
        /// </summary>
        public virtual Color hanteiLv_amikake_back_def(Color defBack)
        {
            if (this.isDetection == true)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && this.monitor_order % 2 == 0)
                {
                    return GlobalConstClass_Base.ColorSection.RED_EX500;
                }
                else
                {
                    return GlobalConstClass_Base.ColorSection.RED_500;
                }
            }
            if (this.isInterruption == true)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && this.monitor_order % 2 == 0)
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_EX100;
                }
                else
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_50;
                }
            }
            else
            {
                return AlcMeasureObject_Base.amikake_back(monitor_order);
            }

        }

        /// <summary>
        /// Background for today's data. Here interruption is checked before detection, the reverse
        /// of hanteiLv_amikake_back_def, so an interrupted and detected row is orange rather than
        /// red. When neither flag is set, the deep orange today base colour is used.
        /// </summary>
        public virtual Color hanteiLv_amikake_back_today
        {
            get
            {
                if (this.isInterruption == true)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && this.monitor_order % 2 == 0)
                    {
                        return GlobalConstClass_Base.ColorSection.ORANGE_200;
                    }
                    else
                    {
                        return GlobalConstClass_Base.ColorSection.ORANGE_100;
                    }
                }
                if (this.isDetection == true)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && this.monitor_order % 2 == 0)
                    {
                        return GlobalConstClass_Base.ColorSection.RED_EX525;
                    }
                    else
                    {
                        return GlobalConstClass_Base.ColorSection.RED_510;
                    }
                }
                else
                {
                    return AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(this.monitor_order);
                }

            }

        }

        //本日のデータ
        public static Color hanteiLv_amikake_back_today_base(int monitor_order)
        {
            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
            {
                return GlobalConstClass_Base.ColorSection.DEEP_ORANGE_75;
            }
            else
            {
                return GlobalConstClass_Base.ColorSection.DEEP_ORANGE_60;
            }
        }


        /// <summary>
        /// Interruption forces AMBER_50 with no stripe variant. Otherwise the caller's colour is
        /// returned unchanged. bld_taion_amikake_back uses this to layer interruption onto a plain
        /// background.
        /// </summary>
        public virtual Color amikake_back_def(Color defColor)
        {
            if (isInterruption == true)
            {
                return GlobalConstClass_Base.ColorSection.AMBER_50;
            }
            return defColor;
        }




        /// <summary>
        /// Builds a remark from two independent parts: one chosen by the way code and one chosen by
        /// the end way. A CRLF is added only when both parts are non-empty. Example: code 11 with
        /// end way 2 gives "点呼中測定", CRLF, "キャンセル操作". Code 24 with serial "X1" and end way 1 gives
        /// "S/N:X1".
        /// </summary>
        public virtual string biko_str_detail
        {
            get
            {
                string measureStr = string.Empty;

                switch (this.sokutei_way)
                {
                    case 3:
                    case 4:
                    case 41:
                    case 42:
                    case 43:
                        measureStr = "テスト測定";
                        break;

                    case 11:
                    case 12:
                    case 16:
                    case 17:
                        measureStr = "点呼中測定";
                        break;
                    case 24:
                    case 26:
                        if (this._sensor_cerial != string.Empty)
                        {
                            measureStr = "S/N:" + this._sensor_cerial;
                        }
                        break;
                }

                string endWayStr = string.Empty;

                switch (this.sokutei_endWay)
                {
                    case 2:
                        endWayStr = "キャンセル操作";
                        break;
                    case 3:
                    case 4:
                        endWayStr = "測定異常終了";
                        break;
                    case 5:
                        endWayStr = "センサーエラー";
                        break;
                }

                return measureStr + ((string.IsNullOrEmpty(measureStr) == false && string.IsNullOrEmpty(endWayStr) == false) ? "\r\n" : "") + endWayStr;
            }
        }





        /// <summary>
        /// A misokutei record with no text is drawn red, matching the "未登録" text shown by
        /// sokutei_result_str. Every other case uses the level cell's foreground.
        /// </summary>
        public virtual Color sokutei_result_amikake_fore
        {
            get
            {
                if (this.isMisokutei == true && string.IsNullOrEmpty(_misokutei_txt) == true)
                {
                    return System.Drawing.Color.Red;
                }

                return this.hanteiLv_amikake_fore;
            }
        }

        /// <summary>
        /// Changing the way code re-runs Set_member so the member fields are recomputed after the
        /// change.
        /// </summary>
        public virtual short sokutei_way
        {
            set
            {
                _sokutei_way = value;
                this.Set_member();
            }
            get
            {
                return _sokutei_way;
            }
        }

        /// <summary>
        /// The display form adds a prefix when linkInfoCD is 1. The CSV form below returns the same
        /// text without the prefix.
        /// </summary>
        public virtual string sokutei_place_str
        {
            get
            {
                string perStr = Get_sokutei_place_strOrg(this);
                if (this.linkInfoCD == 1)
                {
                    perStr = "【顔認証】" + perStr;
                }
                return perStr;
            }
        }

        public virtual string sokutei_place_csv_str
        {
            get
            {
                return Get_sokutei_place_strOrg(this);
            }
        }

        /// <summary>
        /// First picks text by way code, such as the place name with a suffix, the office name or
        /// code, or the address. When that leaves the text empty, it falls back on
        /// displayMode_MeasurePointCd: 1 shows decimal latitude and longitude, 2 shows the
        /// orientation format, and 3 shows the address. Any other mode returns empty. Code 31
        /// always goes straight to the fallback.
        /// </summary>
        private static string Get_sokutei_place_strOrg(AlcMeasureObject_Base obj)
        {
            string rtnStr = string.Empty;

            switch (obj.sokutei_way)
            {
                //●測定点登録データの時
                //自分で登録
                case 21:
                    if (obj._sokutei_placeName.Equals(""))
                    {
                        rtnStr = "なし 測定";
                    }
                    else
                    {
                        rtnStr = obj._sokutei_placeName + " 測定";
                    }
                    break;
                case 22:
                case 24:
                case 26:
                    //●測定点なしのデータ=>測定方法22
                    //(測定点=>携帯で測定しメールをもらったデーター)
                    if (!obj._sokutei_placeName.Equals(string.Empty))
                    {
                        rtnStr = obj._sokutei_placeName + " 測定";
                    }
                    break;
                case 23:
                case 25:
                    // For codes 23 and 25, modes 1 and 2 show the place name when present. Mode 3
                    // shows the stored address. An empty result still reaches the fallback below.
                    int displayMode = GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd;


                    if (displayMode == 1
                        || displayMode == 2)
                    {
                        if (!obj._sokutei_placeName.Equals(string.Empty))
                        {
                            rtnStr = obj._sokutei_placeName + " 測定";
                        }
                    }
                    else if (displayMode == 3)
                    {
                        rtnStr = obj._sokutei_placeAddress;
                    }

                    break;

                //--------------------------------------------------


                //●測定点登録データの時
                //その他
                case 52:
                    //自分で登録
                    if (obj._sokutei_placeName.Equals(""))
                    {
                        rtnStr = "なし 登録";
                    }
                    else
                    {
                        rtnStr = obj._sokutei_placeName + " 登録";
                    }
                    break;
                //●測定方法61のとき=>遠隔点呼開始
                //当該データから遠隔点呼画面を表示
                case 61:
                    rtnStr = obj._sokutei_placeName;
                    break;
                case 27:
                case 28:
                case 29:
                case 30:
                default:

                    // Office name and code are joined with a hyphen when both are set. Example:
                    // name empty and code "12" gives "なし-12". Name "A" and code empty gives "A".
                    // Both empty gives "なし".
                    if (GlobalData.Setting.PrintSerction.officeName.Equals(""))
                    {
                        if (GlobalData.Setting.PrintSerction.officeCode.Equals(string.Empty) == true)
                        {
                            rtnStr = "なし";
                        }
                        else
                        {
                            rtnStr = "なし-" + GlobalData.Setting.PrintSerction.officeCode;
                        }
                    }
                    else
                    {
                        if (GlobalData.Setting.PrintSerction.officeCode.Equals(string.Empty))
                        {
                            rtnStr = GlobalData.Setting.PrintSerction.officeName;
                        }
                        else
                        {
                            rtnStr = GlobalData.Setting.PrintSerction.officeName + "-" + GlobalData.Setting.PrintSerction.officeCode;
                        }
                    }
                    break;

                case 31:
                    break;
            }


            // Fallback for records with no place text. Missing coordinates become "0", so mode 1
            // never yields an empty string.
            if (rtnStr == string.Empty)
            {
                //場所なしのとき

                int displayMode = GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd;

                switch (displayMode)
                {
                    case 1: //緯度経度で表示				
                        string ido1 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(obj._sokutei_placeIdo);
                        string keido1 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(obj._sokutei_placeKeido);

                        bool isSetIdoKeido = TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(ido1);
                        if (!isSetIdoKeido)
                        {
                            ido1 = "0";
                        }
                        if (!TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(keido1))
                        {
                            keido1 = "0";
                        }

                        rtnStr = ido1 + " " + keido1;
                        break;
                    case 2: //緯度経度で表示				


                        // Mode 2 checks the converted decimal value but passes the original stored
                        // string to the orientation converters. "0" is substituted only when the
                        // check fails.
                        string ido2 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(obj._sokutei_placeIdo);
                        string keido2 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(obj._sokutei_placeKeido);

                        if (!TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(ido2))
                        {
                            ido2 = "0";
                        }
                        else
                        {
                            ido2 = obj._sokutei_placeIdo;
                        }

                        if (!TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(keido2))
                        {
                            keido2 = "0";
                        }
                        else
                        {
                            keido2 = obj._sokutei_placeKeido;
                        }

                        rtnStr = TDUtil.Common.LocationUtilClass.ConvertOrientationIdo(ido2) + " " + TDUtil.Common.LocationUtilClass.ConvertOrientationKeido(keido2);

                        break;
                    case 3:

                        rtnStr = obj.sokutei_placeAddress;

                        break;
                }
            }

            return rtnStr;
        }

        /// <summary>
        /// Place text for sent mail. It differs from Get_sokutei_place_strOrg in three ways. Codes
        /// 22, 24, 26 and 31 ignore the place name and go straight to the coordinate and address
        /// modes. Codes 23 and 25 try the name or address first and then fall into those same
        /// modes. The default case uses the office name only, never the code.
        /// </summary>
        public virtual string sokutei_place_elnoria_sendMail
        {
            get
            {
                switch (this.sokutei_way)
                {
                    //自分で登録
                    case 21:
                        if (this._sokutei_placeName.Equals(""))
                        {
                            return "なし 測定";
                        }
                        else
                        {
                            return this._sokutei_placeName + " 測定";
                        }
                    case 22:
                    case 24:
                    case 26:
                    case 31:
                    case 23:
                    case 25:
                        if (this.sokutei_way == 23 || this.sokutei_way == 25)
                        {
                            int displayMode = GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd;
                            if (displayMode == 1
                                || displayMode == 2)
                            {
                                if (!this._sokutei_placeName.Equals(string.Empty))
                                {
                                    return this._sokutei_placeName + " 測定";
                                }

                            }
                            else if (displayMode == 3)
                            {
                                return this._sokutei_placeAddress;
                            }
                        }

                        //●測定点なしのデータ
                        //(測定点=>携帯で測定しメールをもらったデーター)
                        //●測定点登録データの時
                        int displayMode2 = GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd;
                        // Any display mode other than 1, 2 or 3 returns empty for these way codes.
                        switch (displayMode2)
                        {
                            case 1: //緯度経度で表示				
                                string ido1 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(this._sokutei_placeIdo);
                                string keido1 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(this._sokutei_placeKeido);

                                if (!TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(ido1))
                                {
                                    ido1 = "0";
                                }
                                if (!TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(keido1))
                                {
                                    keido1 = "0";
                                }

                                return ido1 + " " + keido1;
                            case 2: //緯度経度で表示				


                                string ido2 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(this._sokutei_placeIdo);
                                string keido2 = TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(this._sokutei_placeKeido);

                                if (!TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(ido2))
                                {
                                    ido2 = "0";
                                }
                                else
                                {
                                    ido2 = this._sokutei_placeIdo;
                                }

                                if (!TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(keido2))
                                {
                                    keido2 = "0";
                                }
                                else
                                {
                                    keido2 = this._sokutei_placeKeido;
                                }

                                return TDUtil.Common.LocationUtilClass.ConvertOrientationIdo(ido2) + " " + TDUtil.Common.LocationUtilClass.ConvertOrientationKeido(keido2);
                            case 3:

                                return this.sokutei_placeAddress;
                            default:
                                return string.Empty;
                        }

                    case 52:
                        if (this._sokutei_placeName.Equals(""))
                        {
                            return "なし 登録";
                        }
                        else
                        {
                            return this._sokutei_placeName + " 登録";
                        }

                    //●測定方法61のとき=>遠隔点呼開始
                    //当該データから遠隔点呼画面を表示
                    case 61:
                        return this._sokutei_placeName;


                    default:

                        if (GlobalData.Setting.PrintSerction.officeName.Equals(""))
                        {
                            return "なし";
                        }
                        else
                        {
                            return GlobalData.Setting.PrintSerction.officeName;
                        }
                }
            }
        }

        public virtual Color sokutei_place_fontColor
        {
            get
            {

                switch (this._sokutei_way)
                {
                    case 22:
                    case 24:
                    case 26:
                        return GlobalData.Setting.MonitorSection.fontColorOfMobileEmail;
                    case 23:
                    case 25:
                        return GlobalData.Setting.MonitorSection.fontColorOfMobileEmail;
                    case 21:
                    case 52:
                        //受信メールにて登録したデータ
                        return GlobalData.Setting.MonitorSection.fontColorOfPRO2Email;
                }

                return GlobalConstClass_Base.ColorSection.BLACK;
            }
        }

        /// <summary>
        /// An interrupted record takes hanteiLv_amikake_back. That property checks detection first,
        /// so a detected and interrupted record is red in this cell. Otherwise the cell uses the
        /// plain stripe.
        /// </summary>
        public virtual Color sokutei_place_backColor
        {
            get
            {
                if (this.isInterruption == true)
                {
                    return this.hanteiLv_amikake_back;
                }

                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                {
                    return DEFAULT_AMIKAKE_BACK_STRIPE;
                }
                else
                {
                    return DEFAULT_AMIKAKE_BACK;
                }

            }
        }

        /// <summary>
        /// The mobile check comes first, so a mobile record shows "Mobile測定" even when it is
        /// misokutei or a test. Zero or more days shows the count, for example 30 gives "30日". -1
        /// and -2 have fixed labels, and anything below -2 is blank.
        /// </summary>
        public virtual string sokutei_licLimitDays_str
        {
            get
            {
                if (this.isMobile == true && GlobalData.Setting.MonitorSection.isDisplayMode_DrowMobileLicLimitDays == false)
                {
                    return "Mobile測定";
                }

                if (this.isMisokutei == true || this.isTest == true)
                {
                    return string.Empty;
                }

                if (this._sokutei_licLimitDays > -1)
                {
                    return this._sokutei_licLimitDays.ToString() + "日";
                }
                else if (this._sokutei_licLimitDays == -1)
                {
                    return "手動測定";
                }
                else if (_sokutei_licLimitDays == -2)
                {
                    return "有効期限切れ測定";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Colours by days left, without striping. Negative values, test records and hidden mobile
        /// records keep the default. The warning threshold is tested before the caution threshold,
        /// so it must be the smaller of the two for the caution band to appear. Example: with
        /// warning 7 and caution 30, 5 days gives PINK_200, 20 gives ORANGE_300 and 45 gives the
        /// default.
        /// </summary>
        public virtual Color sokutei_licLimitDays_amikake
        {
            get
            {
                if (this.isTest == true)
                {
                    return DEFAULT_AMIKAKE_BACK;
                }
                else if (this.isMobile == true && GlobalData.Setting.MonitorSection.isDisplayMode_DrowMobileLicLimitDays == false)
                {
                    return DEFAULT_AMIKAKE_BACK;
                }
                else if (this._sokutei_licLimitDays < 0)
                {
                    return DEFAULT_AMIKAKE_BACK;
                }
                else if (this._sokutei_licLimitDays <= GlobalData.Setting.MonitorSection.warningLicensePeriodDay)
                {
                    return GlobalConstClass_Base.ColorSection.PINK_200;
                }
                else if (this._sokutei_licLimitDays <= GlobalData.Setting.MonitorSection.cautionLicensePeriodDay)
                {
                    return GlobalConstClass_Base.ColorSection.ORANGE_300;
                }
                else
                {
                    return DEFAULT_AMIKAKE_BACK;
                }
            }
        }


        public virtual Color licLimitDays_amikake
        {
            get
            {
                return this.licLimitDays_amikake_def(DEFAULT_AMIKAKE_BACK);
            }
        }

        /// <summary>
        /// Takes the striped licence colour first. Only when that is a plain background (the
        /// default, or the stripe grey when striping is on) does interruption or detection replace
        /// it through hanteiLv_amikake_back_def. A pink or orange warning therefore stays visible
        /// on an interrupted row.
        /// </summary>
        public virtual Color licLimitDays_amikake_def(Color defBack)
        {
            Color defColor = this.licLimitDays_amikake_def_without_isInterruptionCheck(defBack);
            if (defColor == defBack || (GlobalData.Setting.MonitorSection.isUsingStripeList == true && defColor == DEFAULT_AMIKAKE_BACK_STRIPE))
            {
                if (this.isInterruption == true)
                {
                    return this.hanteiLv_amikake_back_def(defBack);
                }
            }
            return defColor;
        }

        /// <summary>
        /// Same tiers as sokutei_licLimitDays_amikake, with a stripe shade for every tier. Even
        /// rows take the darker colour when striping is on: PINK_200 or ORANGE_300, against
        /// PINK_150 or ORANGE_250 otherwise. Plain cases return defBack or the stripe grey.
        /// </summary>
        public virtual Color licLimitDays_amikake_def_without_isInterruptionCheck(Color defBack)
        {
            if (this.isTest == true)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                {
                    return DEFAULT_AMIKAKE_BACK_STRIPE;
                }
                else
                {
                    return defBack;
                }
            }
            if (this.isMobile == true && GlobalData.Setting.MonitorSection.isDisplayMode_DrowMobileLicLimitDays == false)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                {
                    return DEFAULT_AMIKAKE_BACK_STRIPE;
                }
                else
                {
                    return defBack;
                }
            }
            if (this._sokutei_licLimitDays < 0)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                {
                    return DEFAULT_AMIKAKE_BACK_STRIPE;
                }
                else
                {
                    return defBack;
                }
            }
            if (this._sokutei_licLimitDays <= GlobalData.Setting.MonitorSection.warningLicensePeriodDay)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                {
                    return GlobalConstClass_Base.ColorSection.PINK_200;
                }
                else
                {
                    return GlobalConstClass_Base.ColorSection.PINK_150;
                }
            }
            if (this._sokutei_licLimitDays <= GlobalData.Setting.MonitorSection.cautionLicensePeriodDay)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                {
                    return GlobalConstClass_Base.ColorSection.ORANGE_300;
                }
                else
                {
                    return GlobalConstClass_Base.ColorSection.ORANGE_250;
                }
            }
            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
            {
                return DEFAULT_AMIKAKE_BACK_STRIPE;
            }
            else
            {
                return defBack;
            }
        }

        /// <summary>
        /// The licence strings are computed even for missing members. They are shown only when the
        /// member was found and licence info is enabled in the settings.
        /// </summary>
        public virtual string licKubun1_str
        {
            get
            {
                if (isMemberPresence == true && GlobalData.Setting.CommonSection.isUseLicInfo == true)
                {
                    return this._licKubun1_str;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public virtual string licKubun2_str
        {
            get
            {
                if (isMemberPresence == true && GlobalData.Setting.CommonSection.isUseLicInfo == true)
                {
                    return _licKubun2_str;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        //免許区分複数表示
        public virtual string licKubunAll_str
        {
            get
            {
                if (isMemberPresence == true && GlobalData.Setting.CommonSection.isUseLicInfo == true)
                {
                    return this._licKubunAll_str;
                }
                else
                {
                    return string.Empty;
                }
            }
        }














        /// <summary>
        /// Re-assigns each property to itself so their setters run again. This re-trims the ID,
        /// re-resolves the member and licence fields from the current master data, and recomputes
        /// the decision level from the current result. It does not re-run Set_member_bld. A null
        /// member_id throws here.
        /// </summary>
        public virtual void DataRefresh()
        {
            this.member_id = this.member_id;
            this.sokutei_result = this.sokutei_result;
        }



        /// <summary>
        /// Returns "点呼" when the record can be used for the action button, and empty otherwise. The
        /// rules are checked in sequence: the application setting, blocked way codes for certain
        /// setting combinations, member presence, test and code-99 records, abnormal end,
        /// mail-based codes when the related mail settings are off, and finally an unset level.
        /// </summary>
        public virtual string acthionBtnName
        {
            get
            {
                if (GlobalData.Setting.TenkoSection.useTenkoApplicationCd == 0)
                {
                    return string.Empty;
                }

                // For these three setting combinations, on-site codes 1, 2, 11, 12, 16 and 17 get
                // no button. Example: application 2 with facing setting 2 hides the button for a
                // code 1 record.
                if ((GlobalData.Setting.TenkoSection.useTenkoApplicationCd == 1
                    && GlobalData.Setting.TenkoSection.measureInFacingTenkoCd == 2
                    && GlobalData.Setting.TenkoSection.itTenkolTimingCd == 2)
                    || (GlobalData.Setting.TenkoSection.useTenkoApplicationCd == 2
                    && GlobalData.Setting.TenkoSection.measureInFacingTenkoCd == 2)
                    || (GlobalData.Setting.TenkoSection.useTenkoApplicationCd == 3
                    && GlobalData.Setting.TenkoSection.itTenkolTimingCd == 2))
                {
                    if (this._sokutei_way == 1
                        || this._sokutei_way == 2
                        || this._sokutei_way == 11
                        || this._sokutei_way == 12
                        || this._sokutei_way == 16
                        || this._sokutei_way == 17
                        )
                    {
                        return string.Empty;
                    }
                }

                if (this.isMemberPresence == false)
                {
                    return string.Empty;
                }

                if (this._sokutei_way == 3)
                {
                    return string.Empty;
                }
                else if (this._sokutei_way == 4)
                {
                    return string.Empty;
                }
                else if (this._sokutei_way == 99)
                {
                    return string.Empty;
                }
                else if (this.sokutei_endWay != 1)
                {
                    return string.Empty;
                }

                // Codes 22 to 26 are hidden when the application setting is 3 or mobile
                // measurement mail is off.
                if (GlobalData.Setting.TenkoSection.useTenkoApplicationCd == 3
                    || GlobalData.Setting.ManagerSection.isMobileMeasureMail == false)
                {
                    if (this._sokutei_way == 22)
                    {
                        return string.Empty;
                    }
                    if (this._sokutei_way == 24)
                    {
                        return string.Empty;
                    }
                    if (this._sokutei_way == 26)
                    {
                        return string.Empty;
                    }
                    if (this._sokutei_way == 23)
                    {
                        return string.Empty;
                    }
                    if (this._sokutei_way == 25)
                    {
                        return string.Empty;
                    }
                }

                // Codes 21 and 61 are hidden when the application setting is 3, the facing setting
                // is 2, or other-branch mail is off. Example: application 1, facing 1,
                // other-branch mail on, code 21, a found member, end way 1 and level 0 give "点呼".
                if (GlobalData.Setting.TenkoSection.useTenkoApplicationCd == 3
                    || (GlobalData.Setting.TenkoSection.measureInFacingTenkoCd == 2)
                    || GlobalData.Setting.ManagerSection.isOtherBranchMeasureMail == false)
                {
                    if (this._sokutei_way == 21)
                    {
                        return string.Empty;
                    }
                    if (this._sokutei_way == 61)//遠隔点呼のとき
                    {
                        return string.Empty;
                    }

                }



                if (this._sokutei_hanteiLv == -1)
                {
                    return string.Empty;
                }
                else
                {
                    return "点呼";
                }
            }


        }



        /// <summary>
        /// Check number for mail. Take the digits of the ID as one number, skipping other
        /// characters, and multiply by 7. Add the result times 1000, rounded. Add (year+month+day)
        /// times (hour+minute+second), then add the days left, and take the remainder of 10000.
        /// Example: ID "12", result 0.15, date sum 2040, time sum 30 and 10 days give
        /// 84+150+61200+10 = 61444, so the code is 1444.
        /// </summary>
        public virtual short mailCheckCode
        {
            get
            {
                int ret = 0;

                //memberID*7+result*1000
                int subRetNum = 0;

                for (int i = 0; i < this._member_id.Length; i++)
                {
                    if (int.TryParse(this._member_id.Substring(i, 1), out subRetNum) == true)
                    {
                        ret = ret * 10;
                        ret = ret + subRetNum;
                    }
                }

                ret = ret * 7;
                ret = ret + Convert.ToInt32(this._sokutei_result * 1000);

                //(年月日*秒分時数)によるチェック
                int day = 0;
                int time = 0;

                day = day + this._sokutei_dateTime.Year;
                day = day + this._sokutei_dateTime.Month;
                day = day + this._sokutei_dateTime.Day;

                time = time + this._sokutei_dateTime.Hour;
                time = time + this._sokutei_dateTime.Minute;
                time = time + this._sokutei_dateTime.Second;

                ret = ret + (day * time);

                ret = ret + this._sokutei_licLimitDays;

                // C# keeps the sign of the left operand, so the value lies between -9999 and 9999
                // and always fits in a short.
                ret = ret % 10000;

                return Convert.ToInt16(ret);


            }
        }

        /// <summary>
        /// A car number of 0 means none and shows blank.
        /// </summary>
        public virtual string car_no_str
        {
            get
            {
                if (this._car_no == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return this._car_no.ToString();
                }
            }
        }
        public virtual string car_no_spAdd
        {
            get
            {
                if (this._car_no == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return ConvertUtil.IDHeadSpAdd(this._car_no.ToString());
                }
            }
        }

        /// <summary>
        /// With one argument this binds to the KinmuKubunName overload without the optional type
        /// parameter, so the full label is returned.
        /// </summary>
        public virtual string kinmu_kubun_str
        {
            get
            {
                return AlcMeasureObject_Base.KinmuKubunName(this.kinmu_kubun);
            }
        }

        /// <summary>
        /// Kubun 1 becomes "10" and kubun 2 becomes "20". Any other value, including 0, is blank.
        /// </summary>
        public virtual string kinmu_kubun_tnk
        {
            get
            {
                if (this.kinmu_kubun == 1)
                {
                    return "10";
                }

                if (this.kinmu_kubun == 2)
                {
                    return "20";
                }

                return string.Empty;
            }
        }






        /// <summary>
        /// Group codes and names are blank while the matching group flag is off, so the master
        /// lookup is skipped.
        /// </summary>
        public virtual string group1_cd
        {
            get
            {
                if (!_isUseGroup1) return string.Empty;
                return this._GetGroupCode(1);
            }
        }
        public virtual string group2_cd
        {
            get
            {
                if (!_isUseGroup2) return string.Empty;
                return this._GetGroupCode(2);
            }
        }

        public virtual string group1_cd_Name
        {
            get
            {
                if (!_isUseGroup1) return string.Empty;
                return this._GetGroupName(1);
            }
        }
        public virtual string group2_cd_Name
        {
            get
            {
                if (!_isUseGroup2) return string.Empty;
                return this._GetGroupName(2);
            }
        }
        /// <summary>
        /// Written by Set_member only when a history entry matches. The ID 0 and ID -1 paths leave
        /// it at its previous value.
        /// </summary>
        protected string _member_picFileName = string.Empty;



        /// <summary>
        /// The getter hides the "未処理" marker as blank. The field itself keeps it, and other members
        /// read the field directly.
        /// </summary>
        public virtual string misokutei_txt
        {
            set
            {
                _misokutei_txt = value;
            }
            get
            {

                if (this._misokutei_txt == "未処理")
                {
                    return string.Empty;
                }
                return _misokutei_txt;
            }
        }
        #region グループ
        /// <summary>
        /// Finds the history entry whose period contains the measurement time and returns its group
        /// 1 or group 2 code. A period runs from an entry's start to the next entry's start,
        /// inclusive at both ends, and the last entry is open-ended. This relies on the list being
        /// in ascending start order. A time exactly at the second start falls in the first period.
        /// A matching non-live entry yields blank, and any _sw other than 1 or 2 also yields blank.
        /// </summary>
        protected virtual string _GetGroupCode(int _sw)
        {
            string _retVal = "";
            //IDに該当する伝送データがあったら
            if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(this.member_id))
            {
                List<MemberObject> list = new List<MemberObject>();
                list = GlobalData.Master.AllMemberMasterDataDictionary[this.member_id];

                for (int i = 0; i < list.Count; i++)
                {
                    DateTime _stDt = list[i].start_date;
                    if (i == list.Count - 1)
                    {
                        if (_stDt <= this.sokutei_dateTime)
                        {
                            if (list[i].isMenber_life == true)
                            {
                                _retVal = _sw == 1 ? list[i].group1_cd : (_sw == 2 ? list[i].group2_cd : "");
                            }
                        }
                    }
                    else
                    {
                        DateTime _edDt = list[i + 1].start_date;
                        if (_stDt <= this.sokutei_dateTime && _edDt >= this.sokutei_dateTime)
                        {
                            if (list[i].isMenber_life == true)
                            {
                                _retVal = _sw == 1 ? list[i].group1_cd : (_sw == 2 ? list[i].group2_cd : "");
                            }
                            // The walk stops at the first containing period, whether or not that
                            // entry is live.
                            break;
                        }
                    }
                }
            }
            return _retVal;
        }
        /// <summary>
        /// グループグループコンポーネントオブジェクトを返す
        /// </summary>
        /// <returns></returns>
        public virtual GroupObject GetGroup(int _sw)
        {
            GroupObject _retVal = null;
            List<GroupObject> list = null;
            switch (_sw)
            {
                case 1:
                    if (GlobalData.Master.AllGroup1MasterDataDictionary.ContainsKey(this.group1_cd))
                    {
                        list = new List<GroupObject>();
                        list = GlobalData.Master.AllGroup1MasterDataDictionary[this.group1_cd];
                    }
                    break;
                case 2:
                    if (GlobalData.Master.AllGroup2MasterDataDictionary.ContainsKey(this.group2_cd))
                    {
                        list = new List<GroupObject>();
                        list = GlobalData.Master.AllGroup2MasterDataDictionary[this.group2_cd];
                    }
                    break;
            }
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].start_date <= this.sokutei_dateTime && this.sokutei_dateTime < list[i].end_date)
                    {
                        if (list[i].isGroup_life == true)
                        {
                            _retVal = list[i];
                        }
                    }
                }
            }
            return _retVal;
        }

        /// <summary>
        /// A missing group gives blank. Code "0" gives "なし". Otherwise the group's name is
        /// returned.
        /// </summary>
        protected virtual string _GetGroupName(int _sw)
        {
            GroupObject groupObject = GetGroup(_sw);
            if (groupObject == null)
            {
                return string.Empty;
            }
            if (groupObject.group_cd == "0")
            {
                return "なし";
            }
            return groupObject.group_name;
        }
        #endregion

        #region メンバーオブジェクト

        /// <summary>
        /// The getter returns the stored value only when the member resolved for the measurement
        /// time matches the member resolved for the bld time. Otherwise it returns 0. Several other
        /// values below use the same gate.
        /// </summary>
        public virtual Int16 bld_hi
        {
            set
            {
                _bld_hi = value;

            }
            get
            {

                if (this.member_name == _member_name_bld)
                {
                    return _bld_hi;
                }
                else
                {
                    return 0;
                }

            }
        }

        public virtual Int16 bld_low
        {
            set
            {
                _bld_low = value;

            }
            get
            {

                if (this.member_name == _member_name_bld)
                {
                    return _bld_low;
                }
                else
                {
                    return 0;
                }

            }
        }

        public virtual Int16 bld_pulse
        {
            set
            {
                _bld_pulse = value;

            }
            get
            {

                if (this.member_name == _member_name_bld)
                {
                    return _bld_pulse;
                }
                else
                {
                    return 0;
                }

            }
        }

        /// <summary>
        /// Assigning the bld time re-runs Set_member_bld. Neither the member_id setter nor
        /// DataRefresh runs it, so assign bld_dateTime after member_id. The getter returns MAX_DATE
        /// when the two names differ, and MAX_DATE is what the bld checks below treat as no bld
        /// measurement.
        /// </summary>
        public virtual DateTime bld_dateTime
        {
            set
            {
                _bld_dateTime = value;
                this.Set_member_bld();
            }
            get
            {
                if (this.member_name == _member_name_bld)
                {
                    return _bld_dateTime;
                }
                else
                {
                    return VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE;
                }

            }
        }

        public virtual Int16 bld_way
        {
            set
            {
                _bld_way = value;

            }
            get
            {
                if (this.member_name == _member_name_bld)
                {
                    return _bld_way;
                }
                else
                {
                    return 0;
                }

            }
        }

        public virtual string bld_placeName
        {
            set
            {
                _bld_placeName = value;
            }
            get
            {
                return _bld_placeName;
            }
        }

        public virtual string bld_recv_maildataFileName
        {
            set
            {
                _bld_recv_maildataFileName = value;
            }
            get
            {
                return _bld_recv_maildataFileName;
            }
        }

        /// <summary>
        /// 血圧値獲得レンジ（最高）
        /// </summary>
        public virtual Int16 bld_hi_per
        {
            set
            {
                _bld_hi_per = value;
            }
            get
            {
                if (member_name == _member_name_bld)
                {
                    return _bld_hi_per;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 血圧値獲得レンジ（最高）
        /// </summary>
        public virtual string bld_hi_per_str
        {
            // Only positive averages are shown. Zero and sentinel values show "－".
            get
            {
                if (this.bld_hi_per > 0)
                {
                    return this.bld_hi_per.ToString();
                }

                return "－";

            }
        }

        /// <summary>
        /// 血圧値獲得レンジ（最低）
        /// </summary>
        public virtual Int16 bld_low_per
        {
            set
            {
                _bld_low_per = value;
            }
            get
            {
                if (member_name == _member_name_bld)
                {
                    return _bld_low_per;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 血圧値獲得レンジ（最低）
        /// </summary>
        public virtual string bld_low_per_str
        {
            get
            {
                if (this.bld_low_per > 0)
                {
                    return this.bld_low_per.ToString();
                }

                return "－";

            }
        }


        /// <summary>
        /// 脈拍値獲得レンジ（最高）
        /// </summary>
        public virtual Int16 bld_pulse_per
        {
            set
            {
                _bld_pulse_per = value;
            }
            get
            {
                if (member_name == _member_name_bld)
                {
                    return _bld_pulse_per;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 脈拍値獲得レンジ（最高）
        /// </summary>
        public virtual string bld_pulse_per_str
        {
            get
            {
                if (this.bld_pulse_per > 0)
                {
                    return this.bld_pulse_per.ToString();
                }

                return "－";

            }
        }


        /// <summary>
        /// 運転者情報の更新
        /// </summary>
        protected virtual void Set_member_bld()
        {
            _member_name_bld = string.Empty;

            int tryIDValue;

            DateTime beforeStartDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;


            if (int.TryParse(this._member_id, out tryIDValue))
            {
                if (tryIDValue == 0)
                {
                    if (isTest)
                    {
                        _member_name_bld = "テスト測定";
                        return;
                    }
                    else if (isMobile)
                    {
                        _member_name_bld = "ＩＤ省略";
                        return;
                    }
                }
                else if (tryIDValue == -1)
                {
                    return;
                }
            }

            if (!GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink
                || !GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                )
            {
                if (Regex.IsMatch(this._member_id, "^[0-9]+$") == false)
                {
                    _member_name_bld = "非対応ＩＤ";
                    return;
                }

            }
            else if (this._member_id.Length >= 8)
            {
                _member_name_bld = "非対応ＩＤ";
                return;
            }

            if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(this._member_id))
            {
                List<MemberObject> list = GlobalData.Master.AllMemberMasterDataDictionary[this._member_id];

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].start_date <= this.bld_dateTime)
                    {
                        if (list[i].start_date < beforeStartDate)
                        {
                            break;
                        }

                        if (list[i].isMenber_life)
                        {
                            beforeStartDate = list[i].start_date;

                            _member_name_bld = list[i].member_name;
                        }
                        else
                        {
                            _member_name_bld = "登録なし";
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Code 111 uses the place name with a suffix, or "なし 測定" when the name is empty. Code 121
        /// uses the raw place name. Any other code uses the office name, or "なし" when that is
        /// empty. Unlike the alcohol place text, the office code is never added.
        /// </summary>
        public virtual string bld_placeName_Str
        {
            get
            {
                string rtnStr = string.Empty;

                switch (bld_way)
                {
                    case 111:
                        //自分で登録
                        if (this.bld_placeName.Equals(""))
                        {
                            rtnStr = "なし 測定";
                        }
                        else
                        {
                            rtnStr = this.bld_placeName + " 測定";
                        }
                        break;
                    //●測定方法121のとき
                    case 121:                    
                        rtnStr = this.bld_placeName;
                        break;                 

                    default:

                        if (GlobalData.Setting.PrintSerction.officeName.Equals(""))
                        {
                            rtnStr = "なし";
                        }
                        else
                        {
                            rtnStr = GlobalData.Setting.PrintSerction.officeName;
                        }
                        break;
                }


                return rtnStr;
            }
        }

        /// <summary>
        /// The screen and printer forms share _BldStr and differ only in which format setting they
        /// pass.
        /// </summary>
        public virtual string bld_str
        {
            get
            {
                return _BldStr(GlobalData.Setting.CommonSection.displayBldFormat);
            }
        }

        public virtual string bld_str_print
        {
            get
            {
                return _BldStr(GlobalData.Setting.MiniPrinterSection.thermalPrinterBldFormat);
            }

        }

        /// <summary>
        /// CSV status of the bld measurement. Excluded way codes, which here also include 71 and
        /// 72, give blank. For a record ending with end way 1, a missing bld measurement gives "未"
        /// when one is required and blank when it is not, and a present one gives "済". Any other
        /// end way gives "－".
        /// </summary>
        public virtual string bld_csv_str
        {
            get
            {
                string rtnStr = string.Empty;
                if (sokutei_way == 51
                    || sokutei_way == 52
                    || sokutei_way == 99
                    || sokutei_way == 72
                    || sokutei_way == 71
                    || sokutei_way == 4
                    || sokutei_way == 3
                    || sokutei_way == 42
                    || sokutei_way == 43
                    || sokutei_way == 41)
                {
                    rtnStr = string.Empty;
                }
                else
                    if (_sokutei_endWay == 1)
                {
                    bool bld_Req = _CheckReqBld();

                    if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                    {
                        if (bld_Req)
                            rtnStr = "未";
                        else
                            rtnStr = string.Empty;
                    }
                    else
                        rtnStr = "済";
                }
                else
                {
                    rtnStr = "－";
                }

                return rtnStr;
            }
        }


        /// <summary>
        /// Same rules as bld_csv_str, except that a present measurement shows the pulse value, and
        /// codes 71 and 72 are not excluded.
        /// </summary>
        public virtual string bld_pulse_str
        {
            get
            {
                string rtnStr = string.Empty;
                if (sokutei_way == 51
                    || sokutei_way == 52
                    || sokutei_way == 99
                    || sokutei_way == 4
                    || sokutei_way == 3
                    || sokutei_way == 42
                    || sokutei_way == 43
                    || sokutei_way == 41)
                {
                    rtnStr = string.Empty;
                }
                else if (_sokutei_endWay == 1)
                {
                    bool bld_Req = _CheckReqBld();

                    if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                    {
                        if (bld_Req)
                            rtnStr = "未";
                        else
                            rtnStr = string.Empty;
                    }
                    else
                        rtnStr = bld_pulse.ToString();
                }
                else
                {
                    rtnStr = "－";
                }

                return rtnStr;
            }
        }

        /// <summary>
        /// Cell colour for blood pressure, in order of precedence. A required but missing
        /// measurement is red. A value at or above a fixed threshold is brown. A value outside the
        /// average band is brown. Otherwise interruption gives amber, and the plain stripe is the
        /// last resort. A measurement that is missing but not required returns the plain stripe at
        /// once, before the interruption check.
        /// </summary>
        public virtual Color bld_amikake_back
        {
            get
            {
                if (_sokutei_endWay == 1)
                {
                    if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                    {
                        if (_CheckReqBld())
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.RED_150;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.RED_100;
                            }
                        }
                        else
                        {
                            return AlcMeasureObject_Base.amikake_back(monitor_order);
                        }
                    }
                    else if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision == true)
                    {
                        if (bld_hi >= GlobalData.Setting.BldMeasureSection.bldHighValueDecision
                            || bld_low >= GlobalData.Setting.BldMeasureSection.bldLowValueDecision)
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_100;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_75;
                            }
                        }
                    }
                    // The band test runs only when all four bounds are positive. Example: with
                    // bldAverageRange 25 and averages 120/80, the bounds are 90 to 150 and 60 to
                    // 100. A reading of 155/85 is brown.
                    if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision == true
                        && bld_hi_per_hi() > 0
                        && bld_hi_per_low() > 0
                        && bld_low_per_hi() > 0
                        && bld_low_per_low() > 0)
                    {
                        if (bld_hi < bld_hi_per_low()
                            || bld_hi_per_hi() < bld_hi
                            || bld_low < bld_low_per_low()
                            || bld_low_per_hi() < bld_low)
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_100;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_75;
                            }
                        }
                    }
                }
                if (this.isInterruption == true)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                    {
                        return GlobalConstClass_Base.ColorSection.AMBER_EX100;
                    }
                    else
                    {
                        return GlobalConstClass_Base.ColorSection.AMBER_50;
                    }
                }
                else
                {
                    return AlcMeasureObject_Base.amikake_back(monitor_order);
                }
            }
        }



        /// <summary>
        /// Today's variant of bld_amikake_back, using the EX colour shades. The fixed-threshold
        /// test reads the raw _bld_hi and _bld_low fields rather than the gated getters. Every
        /// fallback goes through hanteiLv_amikake_back_today, which handles interruption and
        /// detection.
        /// </summary>
        public virtual Color bld_amikake_back_today
        {
            get
            {
                if (_sokutei_endWay == 1)
                {
                    if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                    {
                        if (_CheckReqBld())
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.RED_EX150;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.RED_EX100;
                            }
                        }
                        else
                        {
                            return this.hanteiLv_amikake_back_today;
                        }
                    }
                    else if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision == true)
                    {
                        if (_bld_hi >= GlobalData.Setting.BldMeasureSection.bldHighValueDecision
                            || _bld_low >= GlobalData.Setting.BldMeasureSection.bldLowValueDecision)
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_EX100;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_EX75;
                            }
                        }
                    }
                    if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision == true
                        && bld_hi_per_hi() > 0
                        && bld_hi_per_low() > 0
                        && bld_low_per_hi() > 0
                        && bld_low_per_low() > 0)
                    {
                        if (bld_hi < bld_hi_per_low()
                            || bld_hi_per_hi() < bld_hi
                            || bld_low < bld_low_per_low()
                            || bld_low_per_hi() < bld_low)
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_EX100;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_EX75;
                            }
                        }
                    }
                }
                return this.hanteiLv_amikake_back_today;
            }
        }

        /// <summary>
        /// Detail-list variant of bld_amikake_back. The stripe shade is chosen when pIndex is odd,
        /// the opposite parity from the monitor_order variants. The plain fallback still uses
        /// amikake_back with monitor_order.
        /// </summary>
        public virtual Color bld_amikake_back_detail(int pIndex)
        {
            if (_sokutei_endWay == 1)
            {
                if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                {
                    if (_CheckReqBld())
                    {
                        if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                        {
                            return GlobalConstClass_Base.ColorSection.RED_150;
                        }
                        else
                        {
                            return GlobalConstClass_Base.ColorSection.RED_100;
                        }
                    }
                    else
                    {
                        return amikake_back(monitor_order);
                    }
                }
                else if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision == true)
                {
                    if (bld_hi >= GlobalData.Setting.BldMeasureSection.bldHighValueDecision
                        || bld_low >= GlobalData.Setting.BldMeasureSection.bldLowValueDecision)
                    {
                        if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_100;
                        }
                        else
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_75;
                        }
                    }
                }
                if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision == true
                    && bld_hi_per_hi() > 0
                    && bld_hi_per_low() > 0
                    && bld_low_per_hi() > 0
                    && bld_low_per_low() > 0)
                {
                    if (bld_hi < bld_hi_per_low()
                        || bld_hi_per_hi() < bld_hi
                        || bld_low < bld_low_per_low()
                            || bld_low_per_hi() < bld_low)
                    {
                        if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_100;
                        }
                        else
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_75;
                        }
                    }
                }
            }
            if (this.isInterruption == true)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_EX100;
                }
                else
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_50;
                }
            }
            else
            {
                return amikake_back(monitor_order);
            }

        }


        //脈拍
        public virtual Color pulse_amikake_back
        {
            get
            {
                if (_sokutei_endWay == 1)
                {
                    if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                    {
                        if (_CheckReqBld())
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.RED_150;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.RED_100;
                            }
                        }
                        else
                        {
                            return amikake_back(monitor_order);
                        }
                    }
                    else if (GlobalData.Setting.BldMeasureSection.isUsePulseDecision == true)
                    {
                        if (bld_pulse > GlobalData.Setting.BldMeasureSection.pulseValueDecisionHigh
                            || bld_pulse < GlobalData.Setting.BldMeasureSection.pulseValueDecisionLow)
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_100;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_75;
                            }
                        }
                    }
                    if (GlobalData.Setting.BldMeasureSection.isUsePulseAverageDecision == true
                        && this._BldPulsePerLow() > 0
                        && this._BldPulsePerHi() > 0)
                    {

                        if (bld_pulse < _BldPulsePerLow()
                            || _BldPulsePerHi() < bld_pulse)
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_100;
                            }
                            else
                            {
                                return GlobalConstClass_Base.ColorSection.BROWN_75;
                            }
                        }
                    }
                }
                if (this.isInterruption == true)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                    {
                        return GlobalConstClass_Base.ColorSection.AMBER_EX100;
                    }
                    else
                    {
                        return GlobalConstClass_Base.ColorSection.AMBER_50;
                    }
                }
                else
                {
                    return amikake_back(monitor_order);
                }
            }
        }

        /// <summary>
        /// Detail-list form of pulse_amikake_back, with the stripe on odd pIndex.
        /// </summary>
        public virtual Color pulse_amikake_back_detail(int pIndex)
        {
            if (_sokutei_endWay == 1)
            {
                if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                {
                    if (_CheckReqBld())
                    {
                        if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                        {
                            return GlobalConstClass_Base.ColorSection.RED_150;
                        }
                        else
                        {
                            return GlobalConstClass_Base.ColorSection.RED_100;
                        }
                    }
                    else
                    {
                        return amikake_back(monitor_order);
                    }
                }
                else if (GlobalData.Setting.BldMeasureSection.isUsePulseDecision == true)
                {
                    if (bld_pulse > GlobalData.Setting.BldMeasureSection.pulseValueDecisionHigh
                        || bld_pulse < GlobalData.Setting.BldMeasureSection.pulseValueDecisionLow)
                    {
                        if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_100;
                        }
                        else
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_75;
                        }
                    }
                }
                if (GlobalData.Setting.BldMeasureSection.isUsePulseAverageDecision == true
                    && this._BldPulsePerLow() > 0
                    && this._BldPulsePerHi() > 0)
                {

                    if (bld_pulse < _BldPulsePerLow()
                        || _BldPulsePerHi() < bld_pulse)
                    {
                        if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_100;
                        }
                        else
                        {
                            return GlobalConstClass_Base.ColorSection.BROWN_75;
                        }
                    }
                }
            }
            if (this.isInterruption == true)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && pIndex % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_EX100;
                }
                else
                {
                    return GlobalConstClass_Base.ColorSection.AMBER_50;
                }
            }
            else
            {
                return amikake_back(monitor_order);
            }
        }








        public virtual Color bld_place_fontColor
        {
            get
            {
                switch (this.bld_way)
                {
                    //自分で登録
                    case 111:
                        return GlobalData.Setting.MonitorSection.fontColorOfPRO2Email;
                    default:
                        return GlobalConstClass_Base.ColorSection.BLACK;
                }
            }
        }

        /// <summary>
        /// Formats the raw field regardless of the name gate, so it shows MAX_DATE when no bld
        /// measurement was stored.
        /// </summary>
        public virtual string bld_dateTime_str
        {
            get
            {

                return _bld_dateTime.ToString("yyyy/MM/dd HH:mm:ss");
                
            }
        }
        
        /// <summary>
        /// 点呼画面向け
        /// </summary>
        public virtual string bld_dateTime_prtStr
        {
            get
            {
                if (bld_dateTime == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE)
                {
                    return string.Empty;
                }
                else
                    return _bld_dateTime.ToString("d日HH:mm:ss");
            }
        }

        /// <summary>
        /// Builds a fixed-width code: the value as three digits, then the CheckReqBld flag, then an
        /// average-band flag and a fixed-threshold flag. No bld measurement gives "00" for the last
        /// two. Example: 135 required, with a band of 90 to 150 and a threshold of 140, gives
        /// "135100". The string is empty when blood pressure use is off.
        /// </summary>
        public virtual string bld_hi_tenko_str
        {
            get
            {
                string str = string.Empty;
                if (GlobalData.Setting.BldMeasureSection.isUseBld)
                {
                    str = this.bld_hi.ToString("D3");
                    // This uses the CheckReqBld property, not _CheckReqBld. It ignores kinmu kubun
                    // and way code, so the flag can differ from the "未" decisions elsewhere.
                    if (this.CheckReqBld)
                    {
                        str += "1";
                    }
                    else
                    {
                        str += "0";
                    }

                    if (_bld_dateTime == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE)
                    {
                        str += "00";
                    }
                    else
                    {
                        //血圧の上限値・下限値チェック
                        if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision)
                        {
                            // The band flag is 0 when all four bounds are non-positive. Otherwise
                            // only the systolic bounds are compared with bld_hi, inclusively.
                            if (bld_hi_per_hi() <= 0
                                && bld_hi_per_low() <= 0
                                && bld_low_per_hi() <= 0
                                && bld_low_per_low() <= 0
                                )
                            {
                                //未測定
                                str += "0";
                            }
                            else if (bld_hi_per_low() <= bld_hi
                                && bld_hi <= bld_hi_per_hi()
                                )
                            {
                                //基準以内
                                str += "0";
                            }
                            else
                            {
                                //基準外
                                str += "1";
                            }
                        }
                        else
                        {
                            str += "0";
                        }

                        //不可値チェック
                        if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision)
                        {
                            if (GlobalData.Setting.BldMeasureSection.bldHighValueDecision <= bld_hi)
                            {
                                str += "1";
                            }
                            else
                            {
                                str += "0";
                            }
                        }
                        else
                        {
                            str += "0";
                        }
                    }
                }
                return str;

            }
        }

        public virtual string bld_low_tenko_str
        {
            get
            {
                string str = string.Empty;

                if (GlobalData.Setting.BldMeasureSection.isUseBld)
                {

                    str = this.bld_low.ToString("D3");
                    if (this.CheckReqBld)
                    {
                        str += "1";
                    }
                    else
                    {
                        str += "0";
                    }

                    if (_bld_dateTime == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE)
                    {
                        str += "00";
                    }
                    else
                    {
                        //血圧の上限値・下限値チェック
                        if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision)
                        {
                            // The band flag here is 0 when bld_low is 0. Otherwise bld_low is
                            // compared with whatever the low bounds return, including 0 or -1 when
                            // no average is stored.
                            if (bld_low == 0)
                            {
                                //未測定
                                str += "0";
                            }
                            else if (bld_low_per_low() <= bld_low
                                && bld_low <= bld_low_per_hi()
                                )
                            {
                                //基準以内
                                str += "0";
                            }
                            else
                            {
                                //基準外
                                str += "1";
                            }
                        }
                        else
                        {
                            str += "0";
                        }

                        //不可値チェック
                        if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision)
                        {
                            if (GlobalData.Setting.BldMeasureSection.bldLowValueDecision <= bld_low)
                            {
                                str += "1";
                            }
                            else
                            {
                                str += "0";
                            }
                        }
                        else
                        {
                            str += "0";
                        }
                    }
                }
                return str;


            }
        }

        /// <summary>
        /// Same layout as the pressure codes, but the third character is always "0". The last
        /// character flags a pulse outside the inclusive low to high limits when that check is on.
        /// </summary>
        public virtual string bld_pulse_tenko_str
        {
            get
            {
                string str = string.Empty;

                if (GlobalData.Setting.BldMeasureSection.isUseBld)
                {

                    str = this.bld_pulse.ToString("D3");
                    if (this.CheckReqBld)
                    {
                        str += "1";
                    }
                    else
                    {
                        str += "0";
                    }

                    if (_bld_dateTime == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE)
                    {
                        str += "00";
                    }
                    else
                    {
                        str += "0";
                        //脈拍
                        if (GlobalData.Setting.BldMeasureSection.isUsePulseDecision)
                        {
                            if (GlobalData.Setting.BldMeasureSection.pulseValueDecisionLow <= _bld_pulse
                                && bld_pulse <= GlobalData.Setting.BldMeasureSection.pulseValueDecisionHigh)
                            {
                                //基準以内
                                str += "0";
                            }
                            else
                            {
                                //基準外
                                str += "1";
                            }
                        }
                        else
                        {
                            str += "0";
                        }
                    }



                }

                return str;


            }
        }

        /// <summary>
        /// 血圧計測対象
        /// </summary>
        /// <returns></returns>
        protected virtual bool _CheckReqBld()
        {
            if (GlobalData.Setting.BldMeasureSection.bldRequiredCondition == 0)
            {
                if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(_member_id))
                {
                    List<MemberObject> _memberList = new List<MemberObject>();

                    // If no entry covers the time, the loop ends without returning and the later
                    // stages still decide.
                    foreach (MemberObject _memberObject in GlobalData.Master.AllMemberMasterDataDictionary[_member_id])
                    {
                        if (_memberObject.start_date <= this._sokutei_dateTime &&
                            this._sokutei_dateTime <= _memberObject.end_date)
                        {
                            if (_memberObject.isBld_hissusya)
                            {
                                //計測対象
                                break;
                            }
                            else
                            {
                                //運転者ＩＤの計測対象ＯＦＦの場合
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    //運転者ＩＤの登録がない場合
                    return false;
                }
            }

            // With attendance in use, kubun 0 never requires a measurement. Timing 0 requires
            // kubun 1, timing 2 requires kubun 2, and any other timing accepts both. Without
            // attendance in use, only kubun 0 qualifies.
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing == true)
            {
                if (kinmu_kubun == 0)
                {
                    return false;
                }
                else if (GlobalData.Setting.BldMeasureSection.bldTimingUsingAttendanceLeaveing == 0 &&
                    kinmu_kubun != 1)
                {
                    //血圧計測タイミング= 乗務開始時検査のみの場合
                    //始業または出勤または出庫以外の場合
                    return false;
                }
                else if (GlobalData.Setting.BldMeasureSection.bldTimingUsingAttendanceLeaveing == 2 &&
                    kinmu_kubun != 2)
                {
                    //血圧計測タイミング= 乗務終了時検査のみの場合
                    //帰庫もしくは退勤もしくは終業以外の場合
                    return false;
                }
            }
            else
            {
                if (kinmu_kubun != 0)
                {
                    return false;
                }
            }


            switch (_sokutei_way)
            {
                //測定点なしのデータ
                //（測定点=>携帯で測定しメールをもらったデーター）
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:

                case 31:
                    return false;
                case 1:
                case 2:
                case 11:
                case 12:
                case 16:
                case 17:
                case 21:
                case 61:
                case 71:
                case 72:
                    if (_sokutei_endWay == 1)
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// 登録血圧計測対象にするかどうかを取得する。
        /// </summary>
        public virtual bool CheckReqBld
        {
            get
            {
                bool bld_Req = false;
                if (GlobalData.Setting.BldMeasureSection.bldRequiredCondition == 0)
                {
                    if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(_member_id))
                    {
                        List<MemberObject> _memberList = new List<MemberObject>();

                        foreach (MemberObject _memberObject in GlobalData.Master.AllMemberMasterDataDictionary[_member_id])
                        {
                            if (_memberObject.start_date <= this._sokutei_dateTime &&
                                this._sokutei_dateTime <= _memberObject.end_date)
                            {
                                if (_memberObject.isBld_hissusya)
                                {
                                    //計測対象
                                    bld_Req = true;
                                }
                                else
                                {
                                    bld_Req = false;
                                }

                            }
                        }
                    }
                    else
                    {
                        //運転者ＩＤの登録がない場合
                        bld_Req = false;
                    }
                }
                else if (GlobalData.Setting.BldMeasureSection.bldRequiredCondition == 1)
                {
                    bld_Req = true;
                }

                return bld_Req;
            }

        }

        /// <summary>
        /// 血圧値獲得レンジ（最高）
        /// </summary>
        protected virtual Int16 bld_hi_per_hi()
        {
            if (this.bld_hi_per == -1
                || this.bld_hi_per == 0)
            {
                return this.bld_hi_per;
            }

            return (Int16)(((float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100) + 1) * this.bld_hi_per);

        }

        /// <summary>
        /// 血圧値獲得レンジ（最高）
        /// </summary>
        protected virtual Int16 bld_hi_per_low()
        {
            if (this.bld_hi_per == -1 || this.bld_hi_per == 0)
            {
                return this.bld_hi_per;
            }

            return (Int16)(((1 - (float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100)) * this.bld_hi_per));
        }

        /// <summary>
        /// 血圧値獲得レンジ（最低）
        /// </summary>
        protected virtual Int16 bld_low_per_hi()
        {
            if (this.bld_low_per == -1 || this.bld_low_per == 0)
            {
                return this.bld_low_per;
            }

            return (Int16)(((float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100) + 1) * this.bld_low_per);
        }

        /// <summary>
        /// 血圧値獲得レンジ（最低）
        /// </summary>
        protected virtual Int16 bld_low_per_low()
        {
            if (this.bld_low_per == -1 || this.bld_low_per == 0)
            {
                return this.bld_low_per;
            }

            return (Int16)(((1 - (float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100)) * this.bld_low_per));
        }

        /// <summary>
        /// True only when both the pressure and the pulse judgements are 0. The codes are never
        /// negative, so a zero sum means neither check fired.
        /// </summary>
        public virtual bool isBldNormalRange
        {
            get
            {
                if ((this._judgeBldValue() + this._judgePulseValue()) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 脈獲得レンジ（最高）
        /// </summary>
        protected virtual Int16 _BldPulsePerHi()
        {
            if (this.bld_pulse_per == -1
                || this.bld_pulse_per == 0)
            {
                return this.bld_pulse_per;
            }

            return (Int16)(((float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100) + 1) * this.bld_pulse_per);

        }
        /// <summary>
        /// 脈獲得レンジ（最低）
        /// </summary>
        protected virtual Int16 _BldPulsePerLow()
        {
            if (this.bld_pulse_per == -1 || this.bld_pulse_per == 0)
            {
                return 0;
            }

            return (Int16)(((1 - (float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100)) * this.bld_pulse_per));
        }


        /// <summary>
        /// Returns 0, 1, 10 or 11. Add 1 when the systolic value reaches the fixed threshold, and
        /// add 10 when it lies outside a positive average band. This one is gated on
        /// sokutei_dateTime rather than bld_dateTime.
        /// </summary>
        protected virtual int _judgeBldHiValue()
        {
            int bNormal = 0;
            if (this.sokutei_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision)
                {
                    if (this.bld_hi >= GlobalData.Setting.BldMeasureSection.bldHighValueDecision)
                    {
                        bNormal = 1;
                    }
                }
                if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision == true
                    && this.bld_hi_per_hi() > 0
                    && this.bld_hi_per_low() > 0)
                {
                    if (this.bld_hi < this.bld_hi_per_low()
                        || bld_hi_per_hi() < this.bld_hi)
                    {
                        bNormal = bNormal + 10;
                    }
                }
            }
            return bNormal;

        }
        public virtual int JudgeBldHiValue
        {
            get
            {
                return this._judgeBldHiValue();
            }
        }
        /// <summary>
        /// Diastolic counterpart of _judgeBldHiValue, with the same 1 and 10 encoding.
        /// </summary>
        protected virtual int _judgeBldLowValue()
        {
            int bNormal = 0;
            if (this.sokutei_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision)
                {
                    if (this.bld_low >= GlobalData.Setting.BldMeasureSection.bldLowValueDecision)
                    {
                        bNormal = 1;
                    }
                }
                if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision == true
                    && this.bld_low_per_hi() > 0
                    && this.bld_low_per_low() > 0)
                {
                    if (this.bld_low < this.bld_low_per_low()
                        || bld_low_per_hi() < this.bld_low)
                    {
                        bNormal = bNormal + 10;
                    }
                }
            }
            return bNormal;

        }
        public virtual int JudgeBldLowValue
        {
            get
            {
                return this._judgeBldLowValue();
            }
        }

        /// <summary>
        /// Combined pressure judgement. 1 means either value reached its threshold, and 10 means
        /// either value is outside its band, which needs all four bounds positive. bld_biko_str
        /// turns 1, 10 and 11 into remark text.
        /// </summary>
        protected virtual int _judgeBldValue()
        {
            int bNormal = 0;
            if (this.sokutei_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision)
                {
                    if (this.bld_hi >= GlobalData.Setting.BldMeasureSection.bldHighValueDecision
                        || this.bld_low >= GlobalData.Setting.BldMeasureSection.bldLowValueDecision)
                    {
                        bNormal = 1;
                    }
                }
                if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision == true
                    && this.bld_hi_per_hi() > 0
                    && this.bld_hi_per_low() > 0
                    && this.bld_low_per_hi() > 0
                    && this.bld_low_per_low() > 0
                    )
                {
                    if (this.bld_hi < this.bld_hi_per_low()
                        || bld_hi_per_hi() < this.bld_hi
                        || this.bld_low < this.bld_low_per_low()
                        || bld_low_per_hi() < this.bld_low)
                    {
                        bNormal = bNormal + 10;
                    }
                }
            }
            return bNormal;

        }
        public virtual int JudgeBldValue
        {
            get
            {
                return this._judgeBldValue();
            }
        }


        /// <summary>
        /// Pulse judgement with the same 1 and 10 encoding, gated on the bld time. The band check
        /// is on whenever the stored average is not -1 or 0. It uses bld_pulse_per_low and
        /// bld_pulse_per_hi.
        /// </summary>
        protected virtual int _judgePulseValue()
        {
            int bNormal = 0;
            if (this.bld_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                if (GlobalData.Setting.BldMeasureSection.isUsePulseDecision)
                {
                    if (this.bld_pulse > GlobalData.Setting.BldMeasureSection.pulseValueDecisionHigh
                        || this.bld_pulse < GlobalData.Setting.BldMeasureSection.pulseValueDecisionLow)
                    {
                        bNormal = 1;
                    }
                }
                if (GlobalData.Setting.BldMeasureSection.isUsePulseAverageDecision == true
                    && this.bld_pulse_per != -1
                    && this.bld_pulse_per != 0)
                {
                    if (this.bld_pulse < this.bld_pulse_per_low()
                        || this.bld_pulse_per_hi() < this.bld_pulse
                        )
                    {
                        bNormal = bNormal + 10;
                    }
                }
            }
            return bNormal;
        }
        public virtual int JudgePulseValue
        {
            get
            {
                return this._judgePulseValue();
            }
        }


        /// <summary>
        /// 脈拍値獲得レンジ（最高）
        /// </summary>
        protected virtual Int16 bld_pulse_per_hi()
        {
            if (this.bld_pulse_per == -1
                || this.bld_pulse_per == 0)
            {
                return this.bld_pulse_per;
            }

            return (Int16)(((float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100) + 1) * this.bld_pulse_per);

        }

        /// <summary>
        /// Pressure and pulse remarks are joined with a CRLF only when both are present. Example:
        /// pressure 11 and pulse 1 give "血圧 - 基準・平均範囲外", CRLF, "脈拍 - 基準範囲外". A pressure code of 0
        /// adds nothing.
        /// </summary>
        public virtual string bld_biko_str
        {
            get
            {
                string ret = string.Empty;

                int subRet = 0;

                //血圧
                subRet = _judgeBldValue();

                switch (subRet)
                {
                    case 1:
                        ret = "血圧 - 基準範囲外";
                        break;
                    case 10:
                        ret = "血圧 - 平均範囲外";
                        break;
                    case 11:
                        ret = "血圧 - 基準・平均範囲外";
                        break;
                }

                //脈拍
                subRet = _judgePulseValue();
                if (subRet > 0)
                {
                    if (ret != string.Empty)
                    {
                        ret = ret + "\r\n";
                    }

                    switch (subRet)
                    {
                        case 1:
                            ret = ret + "脈拍 - 基準範囲外";
                            break;
                        case 10:
                            ret = ret + "脈拍 - 平均範囲外";
                            break;
                        case 11:
                            ret = ret + "脈拍 - 基準・平均範囲外";
                            break;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// 脈拍値獲得レンジ（最低）
        /// </summary>
        protected virtual Int16 bld_pulse_per_low()
        {
            if (this.bld_pulse_per == -1 || this.bld_pulse_per == 0)
            {
                return this.bld_pulse_per;
            }

            return (Int16)(((1 - (float)((float)GlobalData.Setting.BldMeasureSection.bldAverageRange / 100)) * this.bld_pulse_per));
        }


        /// <summary>
        /// Format 0 shows only "済" for a taken measurement. Any other format shows "hi/low", for
        /// example "135/85". The missing and excluded cases match bld_csv_str, except that codes 71
        /// and 72 are not excluded here.
        /// </summary>
        protected virtual string _BldStr(Int16 _bldformat)
        {
            string rtnStr = string.Empty;

            if (sokutei_way == 51
                || sokutei_way == 52
                || sokutei_way == 99
                || sokutei_way == 4
                || sokutei_way == 3
                || sokutei_way == 42
                || sokutei_way == 43
                || sokutei_way == 41)

            {
                rtnStr = string.Empty;
            }
            else
                if (_sokutei_endWay == 1)
            {
                bool bld_Req = _CheckReqBld();

                if (bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
                {
                    if (bld_Req)
                        rtnStr = "未";
                    else
                        rtnStr = string.Empty;
                }
                else if (_bldformat == 0)
                {
                    rtnStr = "済";
                }
                else
                {
                    rtnStr = bld_hi.ToString() + "/" + bld_low.ToString();
                }
            }
            else
            {
                rtnStr = "－";
            }

            return rtnStr;
        }


        public virtual Int16 bld_licLimitDays
        {
            set
            {
                _bld_licLimitDays = value;
            }
            get
            {
                return _bld_licLimitDays;
            }
        }

        /// <summary>
        /// Same labels as sokutei_licLimitDays_str, without the mobile, misokutei and test
        /// overrides.
        /// </summary>
        public virtual string bld_licLimitDays_str
        {
            get
            {
                if (this._bld_licLimitDays > -1)
                {
                    return this._bld_licLimitDays.ToString() + "日";
                }
                else if (this._bld_licLimitDays == -1)
                {
                    return "手動測定";
                }
                else if (_bld_licLimitDays == -2)
                {
                    return "有効期限切れ測定";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public virtual Color bld_licLimitDays_amikake(int _index)
        {
            return this.bld_licLimitDays_amikake_def(DEFAULT_AMIKAKE_BACK, _index);
        }

        /// <summary>
        /// The stripe follows odd pIndex whether or not striping is enabled. Negative values and
        /// values beyond the caution threshold share the RedGray colours. The warning and caution
        /// bands use pink and orange.
        /// </summary>
        public virtual Color bld_licLimitDays_amikake_def(Color defBack, int pIndex)
        {
            //INVALID DATA
            if (this._bld_licLimitDays < 0)
            {
                if (pIndex % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.RedGray_100;
                }
                return GlobalConstClass_Base.ColorSection.RedGray_50;
            }
            else if (this._bld_licLimitDays <= GlobalData.Setting.MonitorSection.warningLicensePeriodDay)
            {
                if (pIndex % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.PINK_200;
                }
                return GlobalConstClass_Base.ColorSection.PINK_150;
            }
            else if (this._bld_licLimitDays <= GlobalData.Setting.MonitorSection.cautionLicensePeriodDay)
            {
                if (pIndex % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.ORANGE_300;
                }
                return GlobalConstClass_Base.ColorSection.ORANGE_250;
            }
            else
            {
                if (pIndex % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.RedGray_100;
                }
                return GlobalConstClass_Base.ColorSection.RedGray_50;
            }
        }

        #endregion


        #region AlcMeasureObject

        /// <summary>
        /// Storing -2 while a temperature object is attached replaces it with that object's
        /// reading. TemperatureMeasure's setter does the same, so the -2 is resolved in whichever
        /// order the two are assigned.
        /// </summary>
        public override float bld_taion
        {
            set
            {
                _bld_taion = value;
                if (this._temperatureMeasure != null)
                {
                    if (this.bld_taion == -2)
                    {
                        this._bld_taion = this._temperatureMeasure.taion;
                    }
                }

            }
            get
            {
                return _bld_taion;
            }
        }
        protected TemperatureMeasureObject _temperatureMeasure;

        /// <summary>
        /// Attaching a measurement fills in a pending -2 temperature. Attaching null leaves the
        /// value as it is.
        /// </summary>
        public virtual TemperatureMeasureObject TemperatureMeasure
        {
            set
            {
                _temperatureMeasure = value;
                if (this._temperatureMeasure != null)
                {
                    if (_bld_taion == -2)
                    {
                        this._bld_taion = this._temperatureMeasure.taion;
                    }
                }
            }


            get
            {
                return _temperatureMeasure;
            }
        }


        /// <summary>
        /// Values below 1 show "--.-". The attached object's text is appended in parentheses, or
        /// "--.-" when none is attached. Example: 36.5 with no object gives "36.5(--.-)".
        /// </summary>
        public virtual string bld_taion_Normal
        {
            get
            {
                string retStr = string.Empty;

                string temperatureHeinetsu = string.Empty;

                if (this._bld_taion < 1)
                {
                    retStr = "--.-";
                }
                else
                {
                    retStr = this.bld_taion.ToString("0.0");
                }

                if (this._temperatureMeasure != null)
                {
                    temperatureHeinetsu = this._temperatureMeasure.heinetsu_sokuteizi_str;
                }
                else
                {
                    temperatureHeinetsu = "--.-";
                }

                return retStr + "(" + temperatureHeinetsu + ")";
            }
        }

        public virtual string bld_taion_kisyu
        {
            get
            {
                if (this._temperatureMeasure != null)
                {
                    return this._temperatureMeasure.kisyu;
                }
                else
                {
                    return string.Empty;
                }
            }

        }



        /// <summary>
        /// Only positive values are printed, with one decimal. Zero and the sentinels become "0".
        /// </summary>
        public virtual string bld_taion_csv_str
        {
            get
            {
                if (this._bld_taion > 0f)
                {
                    return this._bld_taion.ToString("0.0");
                }
                else
                {
                    return "0";
                }
            }
        }


        /// <summary>
        /// 体温値
        /// </summary>
        public virtual Color bld_taion_amikake
        {
            get
            {
                return this.bld_taion_amikake_back(this.monitor_order, false);
            }
        }

        /// <summary>
        /// Today's colour with the format lock set, so a missing temperature is flagged red even
        /// when the display format is not 0.
        /// </summary>
        public virtual Color bld_taion_amikake_back_today(int idx)
        {
            return this.bld_taion_amikake_back(idx, true, true);
        }
        /// <summary>
        /// Temperature cell colour. A value of 0 or -2 means no reading. It is red only for end way
        /// 1, format 0 or the lock, and a way code outside the excluded list. Readings above the
        /// high warning value are pink, and readings below the low value are blue. -1, a reading in
        /// range, and every other path fall to the plain colour. Example: limits 35.0 to 37.5 with
        /// 38.0 give pink.
        /// </summary>
        public virtual Color bld_taion_amikake_back(int index, bool isTodayColor, bool isDisplayFormatLock_MiSumi = false)
        {
            if (_bld_taion == 0 || _bld_taion == -2)
            {
                if (_sokutei_endWay == 1)
                {
                    if (GlobalData.Setting.TemperatureSection.displayTemperatureFormat == 0 || isDisplayFormatLock_MiSumi)
                    {
                        if (_sokutei_way != 51
                            && _sokutei_way != 52
                            && _sokutei_way != 99
                            && _sokutei_way != 4
                            && _sokutei_way != 3
                            && sokutei_way != 22
                            && sokutei_way != 24
                            && sokutei_way != 26
                            && sokutei_way != 23
                            && sokutei_way != 25
                            && sokutei_way != 61
                            && _sokutei_way != 42
                            && _sokutei_way != 43
                            && _sokutei_way != 41)
                        {
                            if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && index % 2 == 0)
                            {
                                if (isTodayColor)
                                {
                                    return GlobalConstClass_Base.ColorSection.RED_EX150;
                                }
                                return GlobalConstClass_Base.ColorSection.RED_150;
                            }
                            if (isTodayColor)
                            {
                                return GlobalConstClass_Base.ColorSection.RED_EX100;
                            }
                            return GlobalConstClass_Base.ColorSection.RED_100;
                        }
                    }
                    else
                    {

                        // A non-zero display format shows the missing reading without red, because
                        // the text is blank in that format too.
                        if (isTodayColor)
                        {
                            return this.amikake_back_def_list_suspended(index, AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(index), true);
                        }
                        else
                        {
                            return this.amikake_back_def_list_suspended(
                                    index,
                                    this.amikake_back_def(amikake_back(index)),
                                    false);
                        }
                    }

                }
                else
                {
                    if (isTodayColor)
                    {
                        return this.amikake_back_def_list_suspended(
                            index,
                            AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(index),
                            true);
                    }
                    else
                    {
                        return this.amikake_back_def_list_suspended(
                                index,
                                this.amikake_back_def(amikake_back(index)),
                                false);
                    }
                }
            }
            else
            {
                if (this._bld_taion == -1)
                {
                    if (isTodayColor)
                    {
                        return this.amikake_back_def_list_suspended(
                                index,
                                AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(index),
                                true);
                    }
                    else
                    {
                        return this.amikake_back_def_list_suspended(
                                index,
                                this.amikake_back_def(amikake_back(index)),
                                false);
                    }
                }
                else if (bld_taion > GlobalData.Setting.TemperatureSection.temperatureDataWarningValue_High)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && index % 2 == 0)
                    {
                        if (isTodayColor)
                        {
                            return GlobalConstClass_Base.ColorSection.PINK_EX200;
                        }
                        return GlobalConstClass_Base.ColorSection.PINK_200;
                    }
                    if (isTodayColor)
                    {
                        return GlobalConstClass_Base.ColorSection.PINK_EX100;
                    }
                    return GlobalConstClass_Base.ColorSection.PINK_100;
                }
                else if (bld_taion < GlobalData.Setting.TemperatureSection.temperatureDataWarningValue_Low)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && index % 2 == 0)
                    {
                        if (isTodayColor)
                        {
                            return GlobalConstClass_Base.ColorSection.BLUE_EX300;
                        }
                        return GlobalConstClass_Base.ColorSection.BLUE_300;
                    }
                    if (isTodayColor)
                    {
                        return GlobalConstClass_Base.ColorSection.BLUE_EX075;
                    }
                    return GlobalConstClass_Base.ColorSection.BLUE_075;
                }
            }

            if (isTodayColor)
            {
                return this.amikake_back_def_list_suspended(
                        index,
                        AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(index),
                        true);
            }
            else
            {
                return this.amikake_back_def_list_suspended(
                        index,
                        this.amikake_back_def(amikake_back(index)),
                        false);
            }
        }

        /// <summary>
        /// 中断色を組み合わせた結果の色を返す
        /// 本日データの色相当人は引数isTodayColorを付与する
        /// </summary>
        /// <param name="index"></param>
        /// <param name="defColor"></param>
        /// <param name="isTodayColor"></param>
        /// <returns></returns>
        public virtual Color amikake_back_def_list_suspended(int index, Color defColor, bool isTodayColor)
        {
            //中断クラスまで継承できないので、個別で作成
            if (isInterruption == true)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList == true && monitor_order % 2 == 0)
                {
                    if (isTodayColor)
                    {
                        return GlobalConstClass_Base.ColorSection.ORANGE_200;
                    }
                    return GlobalConstClass_Base.ColorSection.AMBER_EX100;
                }
                else
                {
                    if (isTodayColor)
                    {
                        return GlobalConstClass_Base.ColorSection.ORANGE_100;
                    }
                    return GlobalConstClass_Base.ColorSection.AMBER_50;
                }
            }
            return defColor;

        }

        public virtual string bld_taion_str
        {
            get
            {
                return _TaionStr(GlobalData.Setting.TemperatureSection.displayTemperatureFormat);
            }
        }

        public virtual string bld_taion_str_print
        {
            get
            {
                return _TaionStr(GlobalData.Setting.MiniPrinterSection.thermalPrinterTemperatureFormat);
            }
        }

        /// <summary>
        /// The text follows the same tree as bld_taion_amikake_back, so "未" appears where that
        /// method paints red. For end way 1, format 0 and a way code outside the list, a missing
        /// reading shows "未". Another format shows blank. Another end way shows "－", except codes
        /// 51 and 52, which show blank. -1 shows "エラー". A reading shows "済" in format 0, or one
        /// decimal otherwise.
        /// </summary>
        protected virtual string _TaionStr(Int16 _taionformat)
        {
            if (_bld_taion == 0 || _bld_taion == -2)
            {
                if (_sokutei_endWay == 1)
                {
                    if (_taionformat == 0)
                    {

                        if (_sokutei_way == 51 || _sokutei_way == 52
                            || _sokutei_way == 99 || sokutei_way == 22 || sokutei_way == 24
                            || sokutei_way == 26 || sokutei_way == 23 || sokutei_way == 25 || sokutei_way == 61 ||
                            _sokutei_way == 4
                            || _sokutei_way == 3
                            || _sokutei_way == 42
                            || _sokutei_way == 43
                            || _sokutei_way == 41)
                        {
                            return string.Empty;
                        }
                        else
                        {

                            return "未";
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    if (_sokutei_way == 51 || _sokutei_way == 52)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return "－";
                    }
                }
            }
            else if (_bld_taion == -1)
            {
                return "エラー";
            }
            else
            {
                if (_taionformat == 0)
                {
                    return "済";
                }
                else
                {

                    return _bld_taion.ToString("0.0");


                }
            }
        }


        #endregion

        /// <summary>
        /// The copy is built by assigning backing fields directly, so no setter side effects run.
        /// Member, licence and level values are copied rather than recomputed. The temperature
        /// object is a reference, so the copy and the source share the same instance. Fields not
        /// named in the initializer keep the new object's defaults.
        /// </summary>
        public virtual object Clone()
        {
            return new AlcMeasureObject
            {
                _member_id = this._member_id,
                _member_name = this._member_name,
                _member_kana = this._member_kana,
                _member_startDate = this._member_startDate,
                _sokutei_dateTime = this._sokutei_dateTime,
                _sokutei_result = this._sokutei_result,
                _sokutei_hanteiLv = this._sokutei_hanteiLv,
                _sokutei_picFileName = this._sokutei_picFileName,
                _sokutei_picCheckCd = this._sokutei_picCheckCd,
                _isSokutei_picCheckResult = this._isSokutei_picCheckResult,
                _isSokutei_picProtect = this._isSokutei_picProtect,
                _sokutei_movieFileName = this._sokutei_movieFileName,
                _sokutei_way = this._sokutei_way,
                _sokutei_endWay = this._sokutei_endWay,
                _sokutei_placeName = this._sokutei_placeName,
                _sokutei_placeIdo = this._sokutei_placeIdo,
                _sokutei_placeKeido = this._sokutei_placeKeido,
                _sokutei_placeAddress = this._sokutei_placeAddress,
                _sokutei_count = this._sokutei_count,
                _sokutei_licLimitDays = this._sokutei_licLimitDays,
                _biko_str = this._biko_str,
                _receive_date = this._receive_date,
                _system_date = this._system_date,
                _sokutei_system_date = this._sokutei_system_date,
                _fw_count = this._fw_count,
                _licKubun1_str = this._licKubun1_str,
                _licKubun2_str = this._licKubun2_str,
                _licKubunAll_str = this._licKubunAll_str,
                _recv_popAccount = this._recv_popAccount,
                _recv_popUID = this._recv_popUID,
                _recv_popRecvDatetime = this._recv_popRecvDatetime,
                _monitor_idx = this._monitor_idx,
                _edit_datetime = this.edit_datetime,
                _company_cd = this._company_cd,
                _isSokutei_picCheckOK = this._isSokutei_picCheckOK,

                _sensor_cerial = this._sensor_cerial,
                _car_no = this._car_no,
                _car_no_mirror = this._car_no_mirror,
                _kinmu_kubun = this._kinmu_kubun,

                _member_officeCd = this._member_officeCd,
                _sokutei_officeCd = this._sokutei_officeCd,

                _bld_hi = this._bld_hi,
                _bld_low = this._bld_low,
                _bld_pulse = this._bld_pulse,
                _bld_taion = this._bld_taion,
                _is_facial_recognition = this._is_facial_recognition,
                _tsp_queue_id_mirror = this._tsp_queue_id_mirror,
                _misokutei_cd = this._misokutei_cd,
                _misokutei_txt = this._misokutei_txt,
                _isSokutei_valCheckOK = this._isSokutei_valCheckOK,
                _monitor_order = this._monitor_order,
                isMemberPresence = this.isMemberPresence,

                _member_picFileName = this._member_picFileName,

                power_reason = _power_reason,
                broken_reason = _broken_reason,
                misokutei_generation = this.misokutei_generation,
                misokutei_create_datetime = this.misokutei_create_datetime,

                daily_time = _daily_time,
                isMisokutei_Available = _isMisokutei_Available,

                isUseGroup1 = this._isUseGroup1,
                isUseGroup2 = this._isUseGroup2,

                _sender_receive_date = this._sender_receive_date,

                _recv_maildataFileName = this.recv_maildataFileName,

                _bld_dateTime = this._bld_dateTime,
                _bld_way = this._bld_way,
                _bld_placeName = this._bld_placeName,
                _bld_recv_maildataFileName = this._bld_recv_maildataFileName,
                _bld_hi_per = this._bld_hi_per,
                _bld_low_per = this._bld_low_per,
                _bld_pulse_per = this._bld_pulse_per,
                _sokutei_startDateTime = this._sokutei_startDateTime,
                _icCardNumber = this._icCardNumber,

                _member_name_bld = this._member_name_bld,
                _bld_licLimitDays = this._bld_licLimitDays,

                _linkInfoCD = this._linkInfoCD,

                _temperatureMeasure = this._temperatureMeasure,
            };
        }

        /// <summary>
        /// Treats two records as the same when both measurement time and ID are equal, with no
        /// other fields compared. A null argument throws.
        /// </summary>
        public virtual bool EasyCompare(AlcMeasureObject obj)
        {
            if (this.sokutei_dateTime.Equals(obj.sokutei_dateTime) && this.member_id.Equals(obj.member_id))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// モニター順番
        /// </summary>
        public static void SetMonitorOrder(ref List<AlcMeasureObject> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i].monitor_order = i;
            }
        }

        #region メール送信
        /// <summary>
        /// 指定されたグループにメールアドレスが登録されているかどうかを調べる。
        /// </summary>
        /// <param name="group_type"></param>
        /// <returns></returns>
        public static bool isUseGroupMail(AlcMeasureObject obj, int group_type)
        {
            bool enable = false;
            if (obj != null)
            {
                if (AlcRecUtilityClass.isUseGroupMail(group_type))
                {
                    bool isUseGroup = group_type == 1 ? GlobalData.Setting.GroupSection.isUseGroup1 : GlobalData.Setting.GroupSection.isUseGroup2;
                    if (isUseGroup)
                    {
                        GroupObject groupObject = obj.GetGroup(group_type);
                        string mailAddress = groupObject == null ? string.Empty : groupObject.mail_address;
                        if (!string.IsNullOrEmpty(mailAddress))
                        {
                            if (!mailAddress.Equals(GlobalData.Setting.SMTPSection.smtpServerAddress))
                            {
                                enable = true;
                            }
                        }
                    }
                }
            }
            return enable;
        }
        /// <summary>
        /// Checked in order: mail sending on; not a test (way code 3 or ID "0"); way codes 41 to
        /// 43, 71 and 72 excluded; not interrupted; and misokutei only with text. Then at least one
        /// configured address or group address must apply. Any failed check returns false.
        /// </summary>
        public bool isSendMail
        {
            get
            {
                if (GlobalData.Setting.SMTPSection.isUseEmailSending == false)
                {
                    return false;
                }
                //テスト測定
                if (_sokutei_way == 3 || this.member_id.Equals("0"))
                {
                    return false;
                }

                switch (this._sokutei_way)
                {
                    case 41:
                    case 42:
                    case 43:
                    case 71:
                    case 72:
                        return false;
                }

                if (this.isInterruption == true)
                {
                    return false;
                }

                if (this.isMisokutei == true && string.IsNullOrEmpty(this._misokutei_txt) == true)
                {
                    return false;
                }

                bool isOutGroup1Mail = this.isUseGroupMail(1);
                bool isOutGroup2Mail = this.isUseGroupMail(2);

                if (GetSendMailAddress().Count == 0 && isOutGroup1Mail == false && isOutGroup2Mail == false)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Instance form of the static isUseGroupMail, applied to this record.
        /// </summary>
        protected bool isUseGroupMail(int group_type)
        {

            bool enable = false;
            if (AlcRecUtilityClass.isUseGroupMail(group_type))
            {
                bool isUseGroup = group_type == 1 ? GlobalData.Setting.GroupSection.isUseGroup1 : GlobalData.Setting.GroupSection.isUseGroup2;
                if (isUseGroup)
                {
                    GroupObject groupObject = GetGroup(group_type);
                    string mailAddress = groupObject == null ? string.Empty : groupObject.mail_address;
                    if (!string.IsNullOrEmpty(mailAddress))
                    {
                        if (!mailAddress.Equals(GlobalData.Setting.SMTPSection.smtpServerAddress))
                        {
                            enable = true;
                        }
                    }
                }
            }

            return enable;
        }

        /// <summary>
        /// Collects clones of the addresses that apply to this record, so callers can change them
        /// without touching the master list. A record with a measurement uses the normal or forward
        /// flags, and a misokutei record uses its own flags. Addresses that fail those checks are
        /// still taken for their blood flags when blood pressure is enabled.
        /// </summary>
        protected List<SendMailAddressObject> GetSendMailAddress()
        {
            var rtn = new List<SendMailAddressObject>();

            for (int i = 0; i < GlobalData.Master.SendMailAddressMasterDataList.Count; i++)
            {
                SendMailAddressObject swapData = GlobalData.Master.SendMailAddressMasterDataList[i];
                if ((this.isMisokutei == false
                        && (swapData.isUsed_address || swapData.isSendMail_tenso))
                    || (this.isMisokutei == true
                        && (swapData.isSendMail_misokutei || swapData.isTensoMail_misokutei)))
                {
                    rtn.Add((SendMailAddressObject)swapData.Clone());
                }
                else if (GlobalData.Setting.BldMeasureSection.isUseBld == true)
                {
                    if (swapData.isSendMail_blood
                        || swapData.isTensoMail_blood)
                    {
                        rtn.Add((SendMailAddressObject)swapData.Clone());
                    }
                }
            }


            //血圧計測なしの場合
            if (this.bld_dateTime == GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                List<SendMailAddressObject> intakeMailTypeList = rtn.FindAll(o => (o.mail_type == "血"));
                if (intakeMailTypeList.Count > 0)
                {
                    for (int j = 0; j < intakeMailTypeList.Count; j++)
                    {
                        for (int k = 0; k < rtn.Count; k++)
                        {
                            if (intakeMailTypeList[j] == rtn[k])
                            {
                                rtn.RemoveAt(k);
                            }
                        }
                    }
                }


            }

            return rtn;
        }
        #endregion


        #region 自由項目
        /// <summary>
        /// Free-text and numeric slots with plain storage. Assigning them triggers no
        /// recomputation.
        /// </summary>
        public virtual string txt_1
        {
            set
            {
                _txt_1 = value;
            }
            get
            {
                return _txt_1;
            }
        }


        public virtual string txt_2
        {
            set
            {
                _txt_2 = value;
            }
            get
            {
                return _txt_2;
            }
        }

        public virtual string txt_3
        {
            set
            {
                _txt_3 = value;
            }
            get
            {
                return _txt_3;
            }
        }

        public virtual string txt_4
        {
            set
            {
                _txt_4 = value;
            }
            get
            {
                return _txt_4;
            }
        }

        public virtual string txt_5
        {
            set
            {
                _txt_5 = value;
            }
            get
            {
                return _txt_5;
            }
        }

        public virtual int val_1
        {
            set
            {
                _val_1 = value;
            }
            get
            {
                return _val_1;
            }
        }

        public virtual int val_2
        {
            set
            {
                _val_2 = value;
            }
            get
            {
                return _val_2;
            }
        }
        public virtual int val_3
        {
            set
            {
                _val_3 = value;
            }
            get
            {
                return _val_3;
            }
        }
        public virtual int val_4
        {
            set
            {
                _val_4 = value;
            }
            get
            {
                return _val_4;
            }
        }
        public virtual int val_5
        {
            set
            {
                _val_5 = value;
            }
            get
            {
                return _val_5;
            }
        }


        #endregion



    }

}
