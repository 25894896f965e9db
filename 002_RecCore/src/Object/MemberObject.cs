/*
 * Adds licence, group and display logic to the member record. Assigning member_id finds the
 * member's first row in LicenceMasterDataList and caches the formatted licence dates, number,
 * categories and conditions in protected fields. The licence getters then call CheckLicMember,
 * which clears that cache when a newer in-use record of the same member follows this one in
 * AllMemberMasterDataFilterList. The group names and the end date are found by locating this
 * generation, by start date and in-use flag, in the per-id generation lists of the master
 * dictionaries, and taking the next generation's start as its end. Every lookup reads
 * GlobalData.Master and GlobalData.Setting at call time.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

using VeltaRel.Global;
using TDUtil;
using TDUtil.Object;
using TDUtil.Global;

using RecCore;
using RecCore.Global;
using RecCore.Common;

namespace RecCore.Object {
    public abstract class MemberObject_Base : MemberObject_Property {

        protected List<string> _licKubun_strList = new List<string>();
        protected string _lic_conditionsStr = "";

        /// <summary>
        /// This property has the same name as MemberPKObject.member_id and hides it rather than
        /// overriding it. The licence lookup therefore runs only when the assignment goes through a
        /// MemberObject_Base or MemberObject reference; through a MemberPKObject reference the
        /// assignment reaches the plain trimming setter.
        /// </summary>
        public virtual string member_id {
            set {
                CultureInfo cul_j = new CultureInfo("ja-JP"
                    , false);//falseは和暦表示
                // Assigning JapaneseCalendar makes this culture count years by era, and the
                // culture is passed to each CreateWareki call below.
                cul_j.DateTimeFormat.Calendar = new JapaneseCalendar();

                _member_id = value.Trim();
                // An empty id returns before ClearLicProperty, so licence values cached for an
                // earlier id stay in place.
                if (member_id.Equals( string.Empty)) { return; }
                ClearLicProperty();
                // Only the first licence row with this id is used. If that row is not in use, the
                // loop stops and the fields stay cleared; otherwise its dates, number, lic_pin1
                // presence and categories are cached.
                for (int i = 0; i < GlobalData.Master.LicenceMasterDataList.Count; i++) {
                    if (((TDUtil.Object.LicencePKObject)GlobalData.Master.LicenceMasterDataList[i]).member_id.Equals(
                        _member_id)) {
                            if (!GlobalData.Master.LicenceMasterDataList[i].isMenber_life) { break; }
                            // An acquisition or limit date at MIN_DATE is cached as an empty
                            // string, while the raw date is still copied below.
                            if (GlobalData.Master.LicenceMasterDataList[i].lic_getDate
                                != GlobalConstClass_Base.CommonSection.MIN_DATE) {
                                _lic_getDate_str = ConvertUtil.CreateWareki(
                                    "gyy年MM月dd日", "年MM月dd日"
                                    , GlobalData.Master.LicenceMasterDataList[i].lic_getDate
                                    , cul_j);
                            } else {
                                _lic_getDate_str = "";
                            }
                            if (GlobalData.Master.LicenceMasterDataList[i].lic_limDate
                                != GlobalConstClass_Base.CommonSection.MIN_DATE) {
                                _lic_limDate_str = ConvertUtil.CreateWareki(
                                    "gyy年MM月dd日", "年MM月dd日"
                                    , GlobalData.Master.LicenceMasterDataList[i].lic_limDate
                                    , cul_j);
                            } else {
                                _lic_limDate_str = "";
                            }
                            _lic_getDate = GlobalData.Master.LicenceMasterDataList[i].lic_getDate;
                            _lic_limDate = GlobalData.Master.LicenceMasterDataList[i].lic_limDate;
                            _lic_no_str = GlobalData.Master.LicenceMasterDataList[i].lic_no;
                            // Only whether lic_pin1 is empty is kept, as "無" or "有"; the value
                            // itself is not stored.
                            if (GlobalData.Master.LicenceMasterDataList[i].lic_pin1.Equals("")) {
                                _lic_pin1_str = "無";
                            } else {
                                _lic_pin1_str = "有";
                            }
                            SetLicKubunConditions_strSource(
                                GlobalData.Master.LicenceMasterDataList[i]);
                            break;
                        }
                    
                    
                }
            }
            get {
                return _member_id;
            }
        }

        #region　免許
        protected virtual void ClearLicProperty() {
            // Resets each licence value cached by the member_id setter; _lic_conditions_str and
            // _isLic_freeTyofuku are left untouched.
            _lic_getDate_str = "";
            _lic_getDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            _lic_limDate_str = "";
            _lic_limDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            _lic_no_str = "";
            _lic_pin1_str = "";
            _licKubun_strList
                = new List<string>();
            _lic_conditionsStr = string.Empty;
        }
        //免許情報を最新にする（世代管理している場合）
        //  非表示にしている場合は表示が消えることに注意
        protected virtual void CheckLicMember() {

            string fIndex_member_id = "";

            // A limit date at MIN_DATE means nothing is cached, or the cache was already cleared,
            // so there is nothing to hide.
            if (_lic_limDate == TDUtilGlobalConstClass.CommonSection.MIN_DATE) { return; }

            if (GlobalData.Master.AllMemberMasterDataFilterList.Count == 0) { return; }

            // The list is scanned from its end. fIndex_member_id holds the id of the nearest
            // in-use record met so far that is not this generation, which is the next in-use
            // record after it in list order. On reaching this generation (same id, registration
            // time and in-use flag), the cache is cleared only if that next in-use record has the
            // same id. With [A registered T1 (this), A registered T2 in use], the first step sets
            // fIndex_member_id to A and the second step clears. If no record matches, nothing
            // changes.
            for (int i = GlobalData.Master.AllMemberMasterDataFilterList.Count - 1; i > -1; i--) {
                if (_member_id.Equals(GlobalData.Master.AllMemberMasterDataFilterList[i].member_id)
                    && _user_registDateTime == GlobalData.Master.AllMemberMasterDataFilterList[i].user_registDateTime
                    && _isMenber_life == GlobalData.Master.AllMemberMasterDataFilterList[i].isMenber_life) {

                    if (!_member_id.Equals(fIndex_member_id)) { break; }//代世管理していない場合はクリアしない
                    // Clearing sets _lic_limDate to MIN_DATE, so later calls return at the first
                    // check. The values come back only when member_id is assigned again, as
                    // DataRefresh does.
                    ClearLicProperty();
                    return;
                } else {
                    if (GlobalData.Master.AllMemberMasterDataFilterList[i].isMenber_life) {
                        fIndex_member_id = GlobalData.Master.AllMemberMasterDataFilterList[i].member_id;
                    }
                }
            }
        }
        protected virtual void SetLicKubunConditions_strSource(
            LicenceObject licObj) {
            // Both outputs are rebuilt from scratch, so a second call does not duplicate
            // categories.
            _licKubun_strList = new List<string>();
            _lic_conditionsStr = string.Empty;

            //免許区分
            if (licObj.isLicKubun_dai2syu) { _licKubun_strList.Add("大二"); }
            if (licObj.isLicKubun_tyu2syu) { _licKubun_strList.Add("中二"); }
            if (licObj.isLicKubun_futsu2syu) { _licKubun_strList.Add("普二"); }
            if (licObj.isLicKubun_dai) { _licKubun_strList.Add("大型"); }
            if (licObj.isLicKubun_tyu) { _licKubun_strList.Add("中型"); }
            if (licObj.isLicKubun_zyuntyu) { _licKubun_strList.Add("準中"); }
            if (licObj.isLicKubun_kenin) { _licKubun_strList.Add("け引"); }
            if (licObj.isLicKubun_futsu) { _licKubun_strList.Add("普通"); }
            if (licObj.isLicKubun_daitoku) { _licKubun_strList.Add("大特"); }
            if (licObj.isLicKubun_syotoku) { _licKubun_strList.Add("小特"); }
            if (licObj.isLicKubun_daitoku2syu) { _licKubun_strList.Add("大特二"); }
            if (licObj.isLicKubun_kenin2syu) { _licKubun_strList.Add("け引二"); }
            if (licObj.isLicKubun_hoka) { _licKubun_strList.Add("他"); }
            if (licObj.isLicKubun_dainirin) { _licKubun_strList.Add("大自二"); }
            if (licObj.isLicKubun_futsunirin) { _licKubun_strList.Add("普自二"); }
            if (licObj.isLicKubun_gentsuki) { _licKubun_strList.Add("原付"); }

            // lic_conditions1 starts the text, lic_conditions2 is joined with "・", and 3 and 4 are
            // appended with no separator, so "A", "B", "C", "" gives "A・BC".
            _lic_conditionsStr += licObj.lic_conditions1;
            if (!licObj.lic_conditions2.Equals( string.Empty)) {
                _lic_conditionsStr += "・" + licObj.lic_conditions2;
            }
            if (!licObj.lic_conditions3.Equals( string.Empty)) {
                _lic_conditionsStr += licObj.lic_conditions3;
            }
            if (!licObj.lic_conditions4.Equals( string.Empty)) {
                _lic_conditionsStr += licObj.lic_conditions4;
            }
        }

        #region 表示切替え用プロパティ


        /// <summary>
        /// 運行開始日
        /// </summary>
        public virtual string start_date_str {
            get {
                // An empty id gives an empty cell; the rest mirrors start_dateTime_str in
                // GroupObject_Base.
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                if (_start_date == TDUtilGlobalConstClass.CommonSection.MIN_DATE) {
                    return "運用開始から";
                } else {
                    return _start_date.ToString("yyyy/MM/dd");
                }
            }
        }
        public virtual string member_picFileName_str {
            get {
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                if (_member_picFileName.Equals("")) {
                    return "無";
                } else {
                    return "有";
                }
            }
        }
        public virtual string isUseingMemberStr {
            get {
                string res = string.Empty;
                if (member_id.Equals( string.Empty)) { return string.Empty; }

                // "○" appears only when the current member list has a record with both this id and
                // this name, so a generation whose name differs from the current record shows
                // empty.
                for (int i = 0; i < GlobalData.Master.CurrentMemberMasterDataList.Count; i++) {
                    if (GlobalData.Master.CurrentMemberMasterDataList[i].member_id.Equals(_member_id)
                        && GlobalData.Master.CurrentMemberMasterDataList[i].member_name.Equals(_member_name)) {
                        res = "○";
                        break;
                    }
                }
                return res;
            }
        }
        /// <summary> 免許　日数セルテキスト</summary>
        public virtual int lic_LimitDays {
            get {
                // -1 marks "no value": an empty id, the default id "-1", or no limit date once
                // CheckLicMember has run. Otherwise the result is the whole days from today to the
                // limit, with a passed limit clamped to 0. A limit ten days ahead gives 10, and a
                // passed limit gives 0.
                if (member_id.Equals( string.Empty) || member_id.Equals("-1")) { return -1; }
                CheckLicMember();

                if (_lic_limDate
                    == TDUtilGlobalConstClass.CommonSection.MIN_DATE) { return -1; }

                TimeSpan ts = _lic_limDate - System.DateTime.Now.Date;
                if (ts.Days >= 0) {
                    return ts.Days;
                } else {
                    return 0;
                }
            }
        }
        public virtual string lic_LimitDays_str {
            get {
                if (member_id.Equals( string.Empty) || member_id.Equals("-1")) { return string.Empty; }
                CheckLicMember();

                if (_lic_limDate
                    == TDUtilGlobalConstClass.CommonSection.MIN_DATE) { return string.Empty; }

                // Same computation as lic_LimitDays, but as text: a limit of today gives "0日", and
                // a passed limit gives "期限切れ" instead of 0.
                TimeSpan ts = _lic_limDate - System.DateTime.Now.Date;
                if (ts.Days >= 0) {
                    return ts.Days.ToString() + "日";
                } else {
                    return "期限切れ";
                }
            }
        }
        /// <summary>　印刷系で列の色</summary>
        public virtual Color lic_LimitDays_amikake {
            get {
                // The cell stays white unless a limit date exists. Days left at or under the
                // caution setting give ORANGE_300. The warning check runs second, so it wins when
                // both hold: with caution 30 and warning 7, 20 days gives orange, 5 days or a
                // passed limit gives pink, and 40 gives white. No member_id check is made here.
                Color c = Color.White;
                CheckLicMember();

                if (_lic_limDate
                    != TDUtilGlobalConstClass.CommonSection.MIN_DATE) {

                    TimeSpan ts = _lic_limDate - System.DateTime.Now.Date;
                    if (ts.Days <= GlobalData.Setting.MonitorSection.cautionLicensePeriodDay) {
                        //黄色　注意
                        c = GlobalConstClass_Base.ColorSection.ORANGE_300;
                    }

                    //赤色 警告
                    if (ts.Days <= GlobalData.Setting.MonitorSection.warningLicensePeriodDay) {
                        c = GlobalConstClass_Base.ColorSection.PINK_200;
                    }
                }
                return c;
            }
        }
        public virtual string licKubunConditions_str {
            get {
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                CheckLicMember();

                // The first setting caps how many categories are shown; the second caps the total
                // length of the cell, conditions included.
                int maxKubunNum = MemberObjectSetting.licKubun_strMaxNum;
                int maxKubunCondNum = MemberObjectSetting.licKubunConditionsStrLen;

                string setStr = "";
                // Categories are joined with "・", and once the cap is reached a single "…" stands
                // for the rest.
                for (int i = 0; i < _licKubun_strList.Count; i++) {
                    if (i >= maxKubunNum) {//免許が入っていてMAXなら
                        setStr += "…";
                        break;
                    } else {
                        if (i > 0) {
                            setStr += "・";
                        }
                        setStr += _licKubun_strList[i];
                    }
                }
                if (maxKubunCondNum > 0) {
                    setStr += "　";

                    int last = maxKubunCondNum - setStr.Length;
                    if (last > 0) {
                        if (_lic_conditionsStr.Length <= last) {
                            setStr += _lic_conditionsStr;
                        } else {
                            setStr += _lic_conditionsStr.Substring(0, last - 1);//最後の一つ戻る
                            setStr += "…";
                        }
                    } else {
                        if (_lic_conditionsStr.Length > 0) {
                            setStr += "…";
                        } else {
                            setStr = setStr.Substring(0, setStr.Length - 1);
                        }
                    }
                }
                return setStr;
            }

        }
        /// <summary>
        /// 交付日
        /// </summary>
        public 
        virtual DateTime lic_getDate {
            // This getter hides the base getter so that CheckLicMember runs first; a superseded
            // generation therefore reads MIN_DATE.
            get {
                CheckLicMember();
                return _lic_getDate;
            }
        }
        public virtual string lic_getDate_str {
            get {
                // Like the other string licence getters, this returns empty for an empty id and
                // otherwise runs CheckLicMember before reading the cache.
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                CheckLicMember();
                return _lic_getDate_str;
            }
        }
        public virtual DateTime lic_limDate {
            get {
                CheckLicMember();
                return _lic_limDate;
            }
        }
        public virtual string lic_limDate_str {
            get {
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                CheckLicMember();
                return _lic_limDate_str;
            }
        }
        public virtual string lic_no_str {
            get {
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                CheckLicMember();
                return _lic_no_str;
            }
        }
        public virtual string lic_conditions_str {
            get {
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                CheckLicMember();
                // Returns the stored _lic_conditions_str, not the _lic_conditionsStr text that
                // SetLicKubunConditions_strSource builds.
                return _lic_conditions_str;
            }
            set {
                _lic_conditions_str = value;
            }
        }
        public virtual string lic_pin1_str {
            get {
                if (member_id.Equals( string.Empty)) { return string.Empty; }
                CheckLicMember();
                return _lic_pin1_str;
            }
        }

        public virtual bool isLic_freeTyofuku {
            get {
                CheckLicMember();
                return _isLic_freeTyofuku;
            }
            set {
                _isLic_freeTyofuku = value;
            }
        }
        #endregion 免許

        #region グループ section
        public virtual string group1_Name {
            get {
                // Both names go through _GetGroupName, which finds the group in effect for this
                // member generation.
                return  _GetGroupName(1);
            }
        }
        public virtual string group2_Name {
            get {
                return _GetGroupName(2);
            }
        }
        #endregion グループ section

        #region measure_Type_Str section(測定必須区分)
        /// <summary> 測定必須区分（measure_type）。必須=0,2 任意=1,3</summary>
        public enum MeasureType { normalHissu = 0, normalNynTi = 1, okyakusamaHissu = 2, okyakusamaNynTi = 3 }
        /// <summary> 測定必須区分</summary>
        public virtual string measure_Type_Str {
            get {
                string res;
                // The two switches split the four codes differently. Measurement is required for 0
                // and 2, and management applies to 0 and 3. Any other value shows empty in both.
                switch (_measure_type) {
                    case 0:
                    case 2://測定必須
                        res = "必須";
                        break;
                    case 1:
                    case 3:
                        res = string.Empty;
                        break;
                    default:
                        res = string.Empty;
                        break;
                }
                return res;
            }
        }
        public virtual string manage_Type_Str {
            get {
                string res;
                switch (_measure_type) {
                    case 0:
                    case 3:    //管理対象
                        res = "○";
                        break;
                    case 1:
                    case 2://管理対象外
                        res = "×";
                        break;
                    default:
                        res = string.Empty;
                        break;
                }
                return res;
            }
        }
        /// <summary>
        /// 血中アルコール必須にするかどうか
        /// </summary>
        public virtual string isBld_hissusya_Str {
            get {
                string res = string.Empty;
                if (_isBld_hissusya) {
                    res = "必須";
                }
                return res;
            }
        }

        public virtual string isSyokujiTeate_Str {
            get {
                string res = string.Empty;
                // "○" appears only when val1 is exactly 1.
                if (_val1 == 1) {
                    res = "○";
                }
                return res;
            }
        }

        /// <summary>
        /// 退所時アルコール必須にするかどうか。ディフォルトはtrue。falseのときだけ表示
        /// </summary>
        public virtual string isTaion_alcBld_hissusya_str {
            get {
                // The flag defaults to true, which shows "×"; only false shows "○".
                string res = "×";
                if (!_isTaion_alcBld_hissusya) {
                    res = "○";
                }
                return res;
            }
        }
        #endregion measure_Type_Str section

        /// <summary>
        /// 蘇生者かどうか
        /// </summary>
        public virtual bool isRevival { get; set;}

        #region end_date section
        public virtual DateTime end_date {
            get {
                // member_id must be a key of AllMemberMasterDataDictionary, since the indexer
                // throws KeyNotFoundException otherwise.
                List<MemberObject> o = new List<MemberObject>();
                DateTime result = GlobalConstClass_Base.CommonSection.MAX_DATE;

                o = GlobalData.Master.AllMemberMasterDataDictionary[member_id];
                // Unlike GroupObject_Base.end_date, nothing is cached here. The next generation's
                // start date is returned, or MAX_DATE when this generation is the last or is not
                // found.
                if (o.Count >= 2) {
                    for (int i = 0; i < o.Count - 1; i++) {
                        if (o[i].start_date == start_date 
                            && o[i].isMenber_life == isMenber_life) {
                            result = o[i + 1].start_date;
                            break;
                        }
                    }
                }

                return result;
            }
        }
        #endregion end_date section

        /// <summary> 
        /// 半永久機能につかうメソッド。使用中社員を再読込する。主にテスト確認のため
        /// </summary>
        public virtual void DataRefresh() {
            // Assigning the same id again reruns the setter's licence lookup. This restores values
            // that CheckLicMember cleared and picks up changes in the licence master.
            member_id = member_id;
        }
        #endregion 表示切替え用プロパティ
        
        public override object Clone() {
            // The cast always holds, because the base Clone builds a MemberObject.
            return (MemberObject)base.Clone();
        }
        
        /// <summary>
        /// 独自オブジェクトの GroupObject の　getype 毎　に該当する運行開始日
        /// TrackObject　の　start_date  に対応した開始日の　グループ　
        /// を 取得して返す
        /// </summary>
        protected virtual string _GetGroupName(int _sw) {
            string result = "";
            DateTime groupEndDate = GlobalConstClass_Base.CommonSection.MAX_DATE;
            List<GroupObject> container = null;

            //条件の設定
            switch (_sw) {
                case 1:
                    if (GlobalData.Master.AllGroup1MasterDataDictionary.ContainsKey(_group1_cd)) {
                        container = new List<GroupObject>();
                        container = GlobalData.Master.AllGroup1MasterDataDictionary[_group1_cd];
                    }
                    break;
                case 2:
                    if (GlobalData.Master.AllGroup2MasterDataDictionary.ContainsKey(_group2_cd)) {
                        container = new List<GroupObject>();
                        container = GlobalData.Master.AllGroup2MasterDataDictionary[_group2_cd];
                    }
                    break;
            }

            //取得
            if (container != null) {
                if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(member_id)) {
                    List<MemberObject> subContainer = new List<MemberObject>();
                    subContainer = GlobalData.Master.AllMemberMasterDataDictionary[member_id];
                    int index = 0;

                    // index is incremented before the test, so subContainer[index] is the
                    // generation after the match, and its start date becomes groupEndDate. A match
                    // on the last generation, or no match, leaves MAX_DATE.
                    foreach (MemberObject mb in subContainer) {
                        index++;
                        if (mb.start_date == start_date && mb.isMenber_life == isMenber_life) {
                            if (index < subContainer.Count) {
                                groupEndDate = subContainer[index].start_date;
                                break;
                            }
                        }
                    }

                    int count = container.Count - 1;
                    // With no next generation, the newest group generation decides, and only if it
                    // is in use. Otherwise the newest group generation whose span contains
                    // groupEndDate is taken, with the start excluded and end_date included. If
                    // that generation is not in use, the result is empty. For example, member
                    // generations starting at S0 and S1 give this S0 generation a groupEndDate of
                    // S1. With group generations G0 ending at S1 and G1 starting at S1, G1 fails
                    // because S1 is not after S1, and G0 passes, so G0's name is returned.
                    if (groupEndDate == GlobalConstClass_Base.CommonSection.MAX_DATE) {
                        if (container[count].isGroup_life) {
                            result = container[count].group_name;
                        }
                    } else {
                        for (int i = count; i >= 0; i--) {
                            if (
                                (container[i].start_date < groupEndDate
                                && groupEndDate <= container[i].end_date)

                                ) {
                                if (!container[i].isGroup_life) { break; }
                                result = container[i].group_name;
                                break;
                            }
                        }
                    }

                }
            }
            return result;
        }
    }
 
    public class MemberObject : MemberObject_Base {
    }
}
