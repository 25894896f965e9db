/*
 * Wraps one blood-pressure and pulse measurement for list, record and mail display, resolving the
 * member's name, licence labels and group from the global master data as of the measurement time.
 * Setting member_id runs Set_member and then Set_licKubun_str; setting sokutei_way reruns only
 * Set_member, and setting sokutei_dateTime reruns only Set_licKubun_str, so the cached display
 * fields follow whichever setter ran last. DataRefresh reruns both lookups. The judgement methods
 * score blood pressure and pulse against fixed limits (1) and per-member average ranges (10), and
 * those scores drive the cell colours, the remarks text and isNormalRange. Colour methods take a
 * row order and switch to stripe colours on odd rows when the striped-list setting is on, while
 * the mail helpers combine SMTP, group and address master settings.
 */
using System;
using System.Collections.Generic;
using RecCore.Global;

namespace RecCore.Object
{
    [Serializable]
    public class BldMeasureObject_Base : Object.BldMeasureObject_Property
    {
        #region 表示関連=============================

        /// <summary>
        /// 体温オブジェクト
        /// </summary>
        protected TemperatureMeasureObject _temperatureMeasure;

        /// <summary>
        /// 体温オブジェクト
        /// </summary>
        public virtual TemperatureMeasureObject TemperatureMeasure
        {
            get { return this._temperatureMeasure; }
            set { this._temperatureMeasure = value; }
        }

        /// <summary>
        /// オブジェクトの複製(体温オブジェクトは複製と共有する)
        /// </summary>
        public override object Clone()
        {
            // The base copy is made first, then pointed at this object's TemperatureMeasureObject
            // instance, so changes made through either object's TemperatureMeasure are seen by
            // both.
            BldMeasureObject_Base rtnObj = (BldMeasureObject_Base)base.Clone();
            rtnObj._temperatureMeasure = this._temperatureMeasure;
            return rtnObj;
        }

        protected bool _isMemberPresence;
        /// <summary>
        /// Recomputed on every read by scanning the member master, so it follows the current master
        /// data and the current measurement time.
        /// </summary>
        public bool isMemberPresence { get { return getMemberPresence(); } }

        /// <summary>
        /// m_idアクセサ(表示用-一時修正の為の時間付き)
        /// </summary>
        public virtual string member_id
        {
            get { return this._member_id; }
            set
            {
                // Trim is called on the incoming value, so a null ID throws here; trimming keeps
                // surrounding spaces from breaking the master lookups that use _member_id.
                this._member_id = value.Trim();

                //名前等をセット
                Set_member();

                // Licence labels 1 and 2 come from the licence master, separately from
                // licKubunAll_str, which Set_member takes from the member master.
                Set_licKubun_str();
            }
        }

        /// <summary>
        /// 測定方法
        /// </summary>
        public virtual short sokutei_way
        {
            get { return this._sokutei_way; }
            set
            {
                // Only Set_member is rerun here; licence labels 1 and 2 keep the values from the
                // last member_id or sokutei_dateTime assignment.
                this._sokutei_way = value;

                //名前等だけセット
                Set_member();
            }
        }

        /// <summary>
        /// Takes the first licence master entry whose member_id equals _member_id and whose
        /// isMenber_life is true, lays its licence flags out in the same order as kubunNameArray,
        /// and stores the labels for the two configured display codes. Positions 0, 1 and 3 are
        /// fixed false, so codes 0, 1 or 3 give an empty label.
        /// </summary>
        protected virtual void Set_licKubun_str()
        {
            int kubunCd;
            // An empty array stands for no live licence record; Match_licKubun_str returns an
            // empty string for it without indexing.
            bool[] kubun = new bool[] {};

            // Each entry is cast to TDUtil.Object.LicencePKObject to reach member_id; when Find
            // yields null the empty array is kept.
            LicenceObject obj = RecCore.Global.GlobalData.Master.LicenceMasterDataList.Find(o => ((TDUtil.Object.LicencePKObject)o).member_id.Equals(_member_id) && o.isMenber_life == true);
            if (obj != null)
            {
                // Index i of this array pairs with kubunNameArray[i]; for example index 5 holds
                // isLicKubun_futsu and is named "普通". Both arrays hold 19 entries and must keep
                // the same order.
                kubun = new bool[] {
                    false,
                    false,
                    obj.isLicKubun_hoka,
                    false,
                    obj.isLicKubun_dai,
                    obj.isLicKubun_futsu,
                    obj.isLicKubun_daitoku,
                    obj.isLicKubun_dainirin,
                    obj.isLicKubun_futsu2syu,
                    obj.isLicKubun_syotoku,
                    obj.isLicKubun_gentsuki,
                    obj.isLicKubun_kenin,
                    obj.isLicKubun_dai2syu,
                    obj.isLicKubun_daitoku2syu,
                    obj.isLicKubun_kenin2syu,
                    obj.isLicKubun_tyu,
                    obj.isLicKubun_tyu2syu,
                    obj.isLicKubun_futsunirin,
                    obj.isLicKubun_zyuntyu
                };
            }

            // Example: with displayLicenseTypeCd_1 set to 5 and isLicKubun_futsu true,
            // _licKubun1_str becomes "普通"; with the flag false, or with no live licence record, it
            // becomes empty.
            kubunCd = Convert.ToInt32(GlobalData.Setting.ICRSection.displayLicenseTypeCd_1);
            _licKubun1_str = Match_licKubun_str(kubunCd, kubun);
            kubunCd = Convert.ToInt32(GlobalData.Setting.ICRSection.displayLicenseTypeCd_2);
            _licKubun2_str = Match_licKubun_str(kubunCd, kubun);
        }

        /// <summary>
        /// Display names indexed by licence type code 0 to 18, parallel to the flag array built in
        /// Set_licKubun_str.
        /// </summary>
        protected string[] kubunNameArray = new string[] { "なし", "二・小・原", "他", "二種", "大型", "普通", "大特", "大自二", "普自二", "小特", "原付", "け引", "大二", "大特二", "け引二", "中型", "中二", "普二", "準中" };

        /// <summary>
        /// Returns the name for kubunCd when its flag is set, otherwise an empty string. When the
        /// array is filled, kubunCd must be between 0 and 18 because it indexes both arrays
        /// directly.
        /// </summary>
        protected virtual string Match_licKubun_str(int kubunCd, bool[] isKubunArray)
        {
            // An empty array means no live licence record was found, so kubunCd is never used as
            // an index in that case.
            if(isKubunArray.Length == 0)
            {
              return "";
            }

            int sw = Convert.ToInt32( GlobalData.Setting.ICRSection.displayLicenseTypeCd_1);
            if (isKubunArray[kubunCd])
            {
                return kubunNameArray[kubunCd];
            }
            return "";
        }

        /// <summary>
        /// 組合員情報をセットします
        /// </summary>
        protected virtual void Set_member()
        {
            // These defaults remain when the ID is a placeholder, is unsupported, or has no live
            // master record in effect at the measurement time.
            _member_name = "登録なし";
            _member_kana = string.Empty;

            // startDateTemp holds the start date of the last record applied; starting at MIN_DATE
            // lets the first applicable record pass the ordering check below.
            DateTime startDateTemp = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

            int mId = -1;
            // An ID that parses to -1 means no member and keeps the defaults; non-numeric IDs fall
            // through to the format checks.
            if (int.TryParse(_member_id, out mId) && mId == -1)
            {
                return;
            }

            // 組合IDに半角英数字対応しているか確認する
            if (GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink && GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID)
            {
                # region 半角英数字も使える場合
                // 半角英数字が含まれてる場合には「非対応ＩＤ」と表示
                if (_member_id.Length >= 8)
                {
                    // With other-system linking and alphanumeric IDs both enabled, any ID of 8 or
                    // more characters is rejected regardless of content, and shorter IDs of any
                    // characters go on to the lookup.
                    _member_name = "非対応ＩＤ";
                    return;
                }
                # endregion
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(_member_id, @"^[0-9]+$"))
            {
                // 組合IDに記号等が使われてた場合には「非対応ＩＤ」にする
                _member_name = "非対応ＩＤ";
                // Without that combination, only IDs made entirely of digits 0-9 are accepted; an
                // empty ID also fails the pattern and is labelled "非対応ＩＤ".
                return;
            }
            
            // Records for one ID are scanned in list order. The last record starting on or before
            // the measurement time wins, provided those records appear in ascending start-date
            // order.
            if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(_member_id))
            {
                var datas = GlobalData.Master.AllMemberMasterDataDictionary[_member_id];
                for (int i = 0; i < datas.Count; i++)
                {
                    // Records starting after the measurement are skipped, but they do not end the
                    // loop.
                    if (datas[i].start_date <= this._sokutei_dateTime)
                    {
                        // An applicable record that starts earlier than one already applied ends
                        // the scan and keeps the later record's data. Example: with records dated
                        // April then January and a May measurement, April is applied and January
                        // breaks the loop.
                        if (datas[i].start_date < startDateTemp)
                        {
                            break;
                        }

                        // Example: records Jan (live), Apr (not live) and Jul (live) with a May
                        // measurement. Jan sets the name, Apr resets it to "登録なし", and Jul is
                        // skipped, so the result is "登録なし".
                        if (datas[i].isMenber_life)
                        {
                            startDateTemp = datas[i].start_date;
                            _member_name = datas[i].member_name;
                            _member_kana = datas[i].member_kana;

                            // 一覧の免許欄は常に固定
                            MemberObjectSetting.licKubun_strMaxNum = 10;
                            MemberObjectSetting.licKubunConditionsStrLen = 0;
                            this._licKubunAll_str = datas[i].licKubunConditions_str;
                            // The picture file name is set only for live records; the not-live
                            // branch below leaves it unchanged.
                            this._member_picFileName = datas[i].member_picFileName;
                        }
                        else
                        {
                            // A not-live record still advances startDateTemp, so it overrides
                            // earlier live records and clears the name, kana and combined licence
                            // text.
                            startDateTemp = datas[i].start_date;
                            this._member_name = "登録なし";
                            this._member_kana = string.Empty;
                            this._licKubunAll_str = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// m_idアクセサ(前ゼロ表示用)
        /// </summary>
        public virtual string member_id_spAdd
        {
            get { return RecCore.Common.ConvertUtil.IDHeadSpAdd(this._member_id); }
        }

        /// <summary>
        /// k_id表示用 従来測定結果一覧以外では使用しない
        /// </summary>
        public virtual string company_cd
        {
            get { return this._company_cd; }
            // The setter discards assignments; the value shown is whatever is held in _company_cd.
            set { }
        }

        /// <summary>
        /// k_idアクセサ(前ゼロ表示用)
        /// </summary>
        public virtual string company_cd_spAdd
        {
            get { return RecCore.Common.ConvertUtil.IDHeadSpAdd(this._company_cd); }
        }

        /// <summary>
        /// 運転者の所属営業所_表示用
        /// </summary>
        public virtual string member_officeCd
        {
            get { return this._member_officeCd; }
            // The setter discards assignments; the value shown is whatever is held in
            // _member_officeCd.
            set { }
        }

        /// <summary>
        /// 運転者の所属営業所コードアクセサ(前ゼロ表示用)
        /// </summary>
        public virtual string member_officeCd_spAdd
        {
            get { return RecCore.Common.ConvertUtil.IDHeadSpAdd(this._member_officeCd); }
        }

        /// <summary>
        /// 測定営業所コードアクセサ(前ゼロ表示用)
        /// </summary>
        public virtual string sokutei_officeCd_spAdd
        {
            get { return RecCore.Common.ConvertUtil.IDHeadSpAdd(this._sokutei_officeCd); }
        }

        /// <summary>
        /// 測定日時のセットを行う時は以下を実行する
        /// </summary>
        public virtual DateTime sokutei_dateTime
        {
            get { return this._sokutei_dateTime; }
            set
            {
                this._sokutei_dateTime = value;

                // Only the licence labels are refreshed here; the member name, kana and picture
                // from Set_member keep their previous values until member_id, sokutei_way or
                // DataRefresh runs again.
                Set_licKubun_str();
            }
        }

        /// <summary>
        /// 測定日時アクセサ用(測定日表示用は"yyyy/MM/dd hh:mm:ss"で表示)
        /// </summary>
        public virtual string sokutei_dateTime_str
        {
            // HH uses the 24-hour clock, so 2:05 pm appears as 14:05:00.
            get { return this._sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss"); }
        }

        /// <summary>
        /// 測定日時アクセサ用(測定日表示用は"yyyy/MM/dd hh:mm:ss"で表示)
        /// </summary>
        public virtual string sokutei_dateTime_enter
        {
            // The newline splits the value into a date line and a time line.
            get { return this._sokutei_dateTime.ToString("yyyy/MM/dd") + "\n" + this._sokutei_dateTime.ToString("HH:mm:ss"); }
        }

        /// <summary>
        /// 測定日アクセサ用(測定日表示用は"yyyy/MM/dd"で表示)
        /// </summary>
        public virtual string sokutei_date_str
        {
            get { return this._sokutei_dateTime.ToString("yyyy/MM/dd"); }
        }

        /// <summary>
        /// 測定時アクセサ用(測定時表示用は"hh:mm:ss"で表示)
        /// </summary>
        public virtual string sokutei_time_str
        {
            get { return this._sokutei_dateTime.ToString("HH:mm:ss"); }
        }

        /// <summary>
        /// 通常のあみかけ色
        /// </summary>
        protected static System.Drawing.Color DEFAULT_AMIKAKE_BACK = GlobalConstClass_Base.ColorSection.WHITE;
        /// <summary>
        /// The stripe colour is used for odd monitor_order rows when the striped-list setting is
        /// on; DEFAULT_AMIKAKE_BACK is used otherwise.
        /// </summary>
        protected static System.Drawing.Color DEFAULT_AMIKAKE_BACK_STRIPE = GlobalConstClass_Base.ColorSection.GRAY_200;

        /// <summary>
        /// 記録簿用のあみかけ色
        /// </summary>
        public virtual System.Drawing.Color amikake_fore_def(System.Drawing.Color defColor)
        {
            // When _sokutei_way is 111, the configured fontColorOfPRO2Email is returned; every
            // other value returns defColor unchanged.
            short sw = this._sokutei_way;
            // ＰＲＯ２メール設定条件にあっていたら設定のフォント色を返す
            if (sw == 111)
            {
                return GlobalData.Setting.MonitorSection.fontColorOfPRO2Email;
            }

            return defColor;
        }
        public static System.Drawing.Color amikake_fore(int monitor_order)
        {
            // Ignores monitor_order and returns black for every row.
            return GlobalConstClass_Base.ColorSection.BLACK;
        }

        /// <summary>
        /// 測定日時セル用検査結果あみかけ
        /// </summary>
        public virtual System.Drawing.Color amikake_back(int monitor_order)
        {
            // Example: with striping on, rows 1 and 3 get the gray stripe and rows 0 and 2 get
            // white. A negative odd order also leaves a nonzero remainder in C# (-1 % 2 is -1), so
            // it is striped too.
            if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
            {
                return DEFAULT_AMIKAKE_BACK_STRIPE;
            }
            return DEFAULT_AMIKAKE_BACK;
        }

        /// <summary>
        /// 測定場所欄アクセサ用
        /// </summary>
        public virtual string sokutei_place_str
        {
            get { 
                var name = Get_sokutei_place_str(this);
                // A _linkInfoCD of 1 prefixes the list text with "【顔認証】"; sokutei_place_csv_str
                // returns the text without the prefix.
                if (this._linkInfoCD == 1 ) { 
                    name = "【顔認証】" + name;
                }
                return name; 
            }
        }

        /// <summary>
        /// 測定場所欄アクセサ用
        /// </summary>
        public virtual string sokutei_place_csv_str
        {
            get { return Get_sokutei_place_str(this); }
        }

        /// <summary>
        /// 情報出力用の測定場所
        /// </summary>
        protected static string Get_sokutei_place_str(BldMeasureObject_Base obj)
        {
            // Examples: way 111 with place "A" gives "A 測定", and with an empty place gives "なし
            // 測定"; way 121 gives the place name unchanged. Any other way uses the print settings:
            // name "B" with code "01" gives "B-01", an empty name with code "01" gives "なし-01",
            // and both empty give "なし".
            string rtn_str = string.Empty;

            switch (obj.sokutei_way)
            {
                case 111:
                    if (obj.sokutei_placeName.Equals(""))
                    {
                        rtn_str = "なし 測定";
                    }
                    else
                    {
                        rtn_str = obj.sokutei_placeName + " 測定";
                    }
                    break;
                case 121:
                    rtn_str = obj.sokutei_placeName;
                    break;
                default:
                    if (GlobalData.Setting.PrintSerction.officeName.Equals(""))
                    {
                        if (GlobalData.Setting.PrintSerction.officeCode.Equals(string.Empty))
                        {
                            rtn_str = "なし";
                        }
                        else
                        {
                            rtn_str = "なし-" + GlobalData.Setting.PrintSerction.officeCode;
                        }
                    }
                    else
                    {
                        if (GlobalData.Setting.PrintSerction.officeCode.Equals(string.Empty))
                        {
                            rtn_str = GlobalData.Setting.PrintSerction.officeName;
                        }
                        else
                        {
                            rtn_str = GlobalData.Setting.PrintSerction.officeName + "-" + GlobalData.Setting.PrintSerction.officeCode;
                        }
                    }
                    break;
            }

            return rtn_str;
        }

        /// <summary>
        /// メール送信する際の送信タイトル用測定場所
        /// </summary>
        public virtual string sokutei_place_elnoria_sendMail
        {
            get
            {
                // Follows the same rules as Get_sokutei_place_str for 111 and 121, but the default
                // case leaves out the office code and returns only the office name or "なし".
                switch (_sokutei_way)
                {
                    case 111:
                        if (_sokutei_placeName.Equals(""))
                        {
                            return "なし 測定";
                        }
                        else
                        {
                            return this._sokutei_placeName + " 測定";
                        }
                    case 121:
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

        /// <summary>
        /// 測定場所欄フォントカラー
        /// </summary>
        public virtual System.Drawing.Color sokutei_place_fontColor
        {
            get
            {
                // Mirrors amikake_fore_def, with black as the fallback instead of a
                // caller-supplied colour.
                short sw = this._sokutei_way;
                // ＰＲＯ２メール設定条件にあっていたら
                if (sw == 111)
                {
                    return GlobalData.Setting.MonitorSection.fontColorOfPRO2Email;
                }
                return GlobalConstClass_Base.ColorSection.BLACK;
            }
        }

        /// <summary>
        /// ID表示時に予め複数IDに対応できるようによびだしmethodを作っておく
        /// </summary>
        public virtual void DataRefresh()
        {
            // Assigning the field back through the setter reruns trimming, Set_member and
            // Set_licKubun_str against the current master data and measurement time.
            this.member_id = this._member_id;
        }

        /// <summary>
        /// 所属コード
        /// </summary>
        public virtual string group1_cd
        {
            // When _isUseGroup1 is false the code is empty and no master search runs; group2_cd
            // follows the same rule with _isUseGroup2.
            get { return (_isUseGroup1 == false ? string.Empty : _GetGroupCode(1)); }
        }

        /// <summary>
        /// 課
        /// </summary>
        public virtual string group2_cd
        {
            get { return (_isUseGroup2 == false ? string.Empty : _GetGroupCode(2)); }
        }

        /// <summary>
        /// 所属名
        /// </summary>
        public virtual string group1_Name
        {
            get { return (_isUseGroup1 == false ? string.Empty : _GetGroupName(1)); }
        }

        /// <summary>
        /// 課
        /// </summary>
        public virtual string group2_Name
        {
            get { return (_isUseGroup2 == false ? string.Empty : _GetGroupName(2)); }
        }


        /// <summary>
        /// Walks the member's master records in list order. Each record is valid from its
        /// start_date up to and including the next record's start_date, and the last record is
        /// valid from its start_date onward. _sw 1 returns group1_cd, 2 returns group2_cd, and any
        /// other value returns an empty string.
        /// </summary>
        protected virtual string _GetGroupCode(int _sw)
        {
            var rtn = "";
            // A member ID with no master records gives an empty code.
            if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(member_id))
            {
                List<MemberObject> list = new List<MemberObject>();
                list = GlobalData.Master.AllMemberMasterDataDictionary[member_id];

                for (var i = 0; i < list.Count; i++)
                {
                    var startDate = list[i].start_date;
                    if (i == list.Count - 1)
                    {
                        //有効期間のチェック
                        if (startDate <= this.sokutei_dateTime && list[i].isMenber_life == true)
                        {
                            // The last record also needs isMenber_life to be true; otherwise rtn
                            // stays empty, because any earlier matching window would already have
                            // broken out of the loop.
                            rtn = _sw == 2 ? list[i].group2_cd : _sw == 1 ? list[i].group1_cd : "";
                        }
                    }
                    else
                    {
                        //次データの開始日時を取得
                        var nexStartDate = list[i + 1].start_date;
                        //有効期間のチェック
                        if (startDate <= this.sokutei_dateTime && nexStartDate >= this.sokutei_dateTime)
                        {
                            // A matching window on a record that is not live stops the search with
                            // an empty code and does not try later records. Example: with records
                            // starting Jun 1 and Dec 1 and a measurement exactly on Jun 1, the
                            // first record's window already includes Jun 1 because both bounds are
                            // inclusive, so its code is returned.
                            if (list[i].isMenber_life == false) break;
                            rtn = _sw == 2 ? list[i].group2_cd : _sw == 1 ? list[i].group1_cd : "";
                            break;
                        }
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Looks up the group master list by the current group code and returns the last entry, in
        /// list order, that satisfies start_date &lt;= sokutei_dateTime &lt; end_date with
        /// isGroup_life true. Returns null when _sw is not 1 or 2, when the code has no master
        /// list, or when no entry qualifies.
        /// </summary>
        public virtual GroupObject GetGroup(int _sw){
            GroupObject rtn = null;

            List<GroupObject> list = null;
            switch(_sw){
                case 1:
                    if (GlobalData.Master.AllGroup1MasterDataDictionary.ContainsKey(group1_cd))
                    {
                        list = new List<GroupObject>();
                        list = GlobalData.Master.AllGroup1MasterDataDictionary[group1_cd];
                    }
                    break;
                case 2:
                    if (GlobalData.Master.AllGroup2MasterDataDictionary.ContainsKey(group2_cd))
                    {
                        list = new List<GroupObject>();
                        list = GlobalData.Master.AllGroup2MasterDataDictionary[group2_cd];
                    }
                    break;
            }

            if (list != null)
            {
                for (var i = 0; i < list.Count; i++)
                {
                    // Unlike _GetGroupCode, the end bound here is exclusive and the loop does not
                    // break, so a later qualifying entry replaces an earlier one.
                    if (list[i].start_date <= this.sokutei_dateTime && this.sokutei_dateTime < list[i].end_date && list[i].isGroup_life == true)
                    {
                        rtn = list[i];
                    }
                }
            }

            return rtn;
        }
        protected virtual string _GetGroupName(int _sw)
        {
            GroupObject group = GetGroup(_sw);
            if (group == null) { return string.Empty; }
            // Group code "0" is displayed as "なし" instead of its master name.
            if (group.group_cd == "0") { return "なし"; }
            return group.group_name;
        }

        #region BLD

        /// <summary>
        /// アクセサ(血圧)
        /// </summary>
        public virtual string bld_str
        {
            get
            {
                string rtn = string.Empty;
                // Both values must be nonzero: 130 and 85 give "130/85", while 130 with 0 gives an
                // empty string. The single & evaluates both comparisons but gives the same result
                // as &&.
                if (this._bld_hi != 0 & this._bld_low != 0)
                {
                    rtn = this._bld_hi.ToString() + "/" + this._bld_low.ToString();
                }
                return rtn;
            }
        }

        /// <summary>
        /// アクセサ(脈拍)
        /// </summary>
        public virtual string bld_pulse_str
        {
            get
            {
                // A pulse of 0 is shown blank; any other value is formatted through
                // ConvertUtil.BldHeadSpAdd.
                if (this._bld_pulse == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return Common.ConvertUtil.BldHeadSpAdd(this._bld_pulse.ToString());
                }
            }
        }

        /// <summary>
        /// 血圧検査結果あみかけ
        /// </summary>
        public virtual System.Drawing.Color bld_amikake_back(int monitor_order = 0, bool isResultDetail = false)
        {
            // NGの時
            if (_judgeBldValue() > 0)
            {
                // Any nonzero judgement (1, 10 or 11) uses the brown NG colours, whether or not
                // isResultDetail is set.
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.BROWN_100;
                }
                return GlobalConstClass_Base.ColorSection.BROWN_75;
            }
            else if (!isResultDetail)
            {
                // 測定結果詳細以外はそのまま表示をＯＫとする
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return DEFAULT_AMIKAKE_BACK_STRIPE;
                }
                return DEFAULT_AMIKAKE_BACK;
            }
            else
            {
                // Only the result-detail view colours an in-range value, using the RedGray pair.
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.RedGray_100;
                }
                return GlobalConstClass_Base.ColorSection.RedGray_50;
            }
        }

        /// <summary>
        /// 脈拍検査結果あみかけ
        /// </summary>
        public virtual System.Drawing.Color pulse_amikake_back(int monitor_order = 0, bool isResultDetail = false)
        {
            // NGの時
            if (_judgePulseValue() > 0)
            {
                // Same colour rules as bld_amikake_back, but driven by _judgePulseValue.
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.BROWN_100;
                }
                return GlobalConstClass_Base.ColorSection.BROWN_75;
            }
            else if (!isResultDetail)
            {
                // 測定結果詳細以外はそのまま表示をＯＫとする
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return DEFAULT_AMIKAKE_BACK_STRIPE;
                }
                return DEFAULT_AMIKAKE_BACK;
            }
            else
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.RedGray_100;
                }
                return GlobalConstClass_Base.ColorSection.RedGray_50;
            }
        }

        /// <summary>
        /// 血圧判定基準値内判定
        /// </summary>
        public virtual bool isNormalRange
        {
            get
            {
                // Both judgement values are 0 or positive, so their sum is 0 only when blood
                // pressure and pulse both pass.
                if ((_judgeBldValue() + _judgePulseValue()) == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 簡易比較
        /// </summary>
        /// <param name="obj">比較対象AlcMeasureObject</param>
        /// <returns>比較時刻,組合員番号が一致しているか</returns>
        public virtual bool EasyCompare(Object.AlcMeasureObject obj)
        {
            // Requires exact DateTime equality and an ordinal match of the member ID strings.
            return this._sokutei_dateTime == obj.sokutei_dateTime && this._member_id.Equals(obj.member_id);
        }

        /// <summary>
        /// 測定免許期限基準日からの日数アクセサ用(表示用は単位お付けて返す)
        /// </summary>
        public virtual string sokutei_licLimitDays_str
        {
            get
            {
                // Non-negative counts get the "日" suffix, so 12 becomes "12日"; -1 and -2 map to
                // fixed labels, and any value below -2 is shown blank.
                if(this._sokutei_licLimitDays > -1){
                    return this._sokutei_licLimitDays.ToString() + "日";
                }
                else if (this._sokutei_licLimitDays == -1)
                {
                    return "手動測定";
                }
                else if (this._sokutei_licLimitDays == -2)
                {
                    return "有効期限切れ測定";
                }
                else{
                    return "";
                }
            }
        }

        /// <summary>
        /// 免許の種類の要素アクセサ
        /// </summary>
        public virtual string licKubun1_str
        {
            // Each read runs getMemberPresence, so the label is blank when the member has no live
            // record at the measurement time or when licence display is switched off.
            get { return (isMemberPresence== false || GlobalData.Setting.CommonSection.isUseLicInfo == false ? "" : _licKubun1_str); }
        }

        /// <summary>
        /// 免許の種類の要素アクセサ
        /// </summary>
        public virtual string licKubun2_str
        {
            get { return (isMemberPresence == false || GlobalData.Setting.CommonSection.isUseLicInfo == false ? "" : _licKubun2_str); }
        }

        /// <summary>
        /// 免許の種類の要素アクセサ
        /// </summary>
        public virtual string licKubunAll_str
        {
            get { return (isMemberPresence == false || GlobalData.Setting.CommonSection.isUseLicInfo == false ? "" : _licKubunAll_str); }
        }

        /// <summary>
        /// 備考欄の表示を作成する
        /// </summary>
        public virtual string biko_str
        {
            get
            {
                string biko_str = string.Empty;
                // _judgeBldValue returns 0, 1, 10 or 11, and 0 adds nothing. Example: blood
                // pressure 11 with pulse 1 produces "血圧 - 基準・平均範囲外" and "脈拍 - 基準範囲外" as two lines
                // joined by CRLF.
                int sw = this._judgeBldValue();

                switch (sw)
                {
                    case 1:
                        biko_str = "血圧 - 基準範囲外";
                        break;
                    case 10:
                        biko_str = "血圧 - 平均範囲外";
                        break;
                    case 11:
                        biko_str = "血圧 - 基準・平均範囲外";
                        break;
                }


                sw = this._judgePulseValue();
                if (sw > 0)
                {
                    // The CRLF separator is added only when a blood-pressure line already exists,
                    // so a pulse-only remark has no leading blank line.
                    if (biko_str != string.Empty)
                    {
                        biko_str += "\r\n";
                    }
                    switch (sw)
                    {
                        case 1:
                            biko_str += "脈拍 - 基準範囲外";
                            break;
                        case 10:
                            biko_str += "脈拍 - 平均範囲外";
                            break;
                        case 11:
                            biko_str += "脈拍 - 基準・平均範囲外";
                            break;
                    }
                }

                return biko_str;
            }
        }

        /// <summary>
        /// 血圧の上の値の判定値
        /// </summary>
        protected virtual int _judgeBldHiValue()
        {
            // The score is 1 for reaching the fixed limit plus 10 for falling outside the average
            // range, giving 0, 1, 10 or 11. Example: with limit 140 and range 110 to 140, a
            // reading of 150 scores 11; with range 110 to 150, a reading of 145 scores 1.
            int rtn = 0;
            // A measurement time equal to MAX_DATE skips both checks and scores 0.
            if (this.sokutei_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                // The fixed check uses >=, so a reading exactly equal to bldHighValueDecision
                // already counts.
                if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision && bld_hi >= GlobalData.Setting.BldMeasureSection.bldHighValueDecision) { rtn = 1; }

                // The average check needs both range bounds above 0; a bound of 0 or below
                // disables it.
                if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision && this.bld_hi_per_hi > 0 && this.bld_hi_per_low > 0)
                {
                    if (this.bld_hi < this.bld_hi_per_low || this.bld_hi_per_hi < this.bld_hi)
                    {
                        rtn += 10;
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// 血圧の上の値の判定値
        /// </summary>
        public virtual int JudgeBldHiValue
        {
            get
            {
                return _judgeBldHiValue();
            }
        }

        /// <summary>
        /// 血圧の下の値の判定値
        /// </summary>
        protected virtual int _judgeBldLowValue()
        {
            int rtn = 0;
            if (this.sokutei_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                // Same scoring as _judgeBldHiValue, applied to the low value with
                // bldLowValueDecision and the low-value average range.
                if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision && bld_low >= GlobalData.Setting.BldMeasureSection.bldLowValueDecision) { rtn = 1; }

                if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision && this.bld_low_per_hi > 0 && this.bld_low_per_low > 0)
                {
                    if (this.bld_low < this.bld_low_per_low || this.bld_low_per_hi < this.bld_low)
                    {
                        rtn += 10;
                    }
                }
            }

            return rtn;
        }
        /// <summary>
        /// 血圧の下の値の判定値
        /// </summary>
        public virtual int JudgeBldLowValue
        {
            get
            {
                return _judgeBldLowValue();
            }
        }


        /// <summary>
        /// 血圧の判定値
        /// </summary>
        protected virtual int _judgeBldValue()
        {
            int rtn = 0;
            // データがある端末のみ判定する
            if (this._sokutei_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                // Either value reaching its limit scores 1. Example: 120/90 with limits 140 and 90
                // scores 1 because 90 >= 90.
                if (GlobalData.Setting.BldMeasureSection.isUseBldValuDecision && (this._bld_hi >= GlobalData.Setting.BldMeasureSection.bldHighValueDecision || this._bld_low >= GlobalData.Setting.BldMeasureSection.bldLowValueDecision)) { rtn = 1; }

                // This check is gated on the stored averages _bld_hi_per and _bld_low_per being
                // neither -1 nor 0, not on the range bounds that _judgeBldHiValue and
                // _judgeBldLowValue test.
                if (GlobalData.Setting.BldMeasureSection.isUseBldAverageDecision && this._bld_hi_per != -1 && this._bld_low_per != -1 && this._bld_hi_per != 0 && this._bld_low_per != 0)
                {
                    // Crossing any of the four bounds adds 10 once, not once per value.
                    if (this._bld_hi < this.bld_hi_per_low || this.bld_hi_per_hi < this._bld_hi || this._bld_low < this.bld_low_per_low || this.bld_low_per_hi < this._bld_low)
                    {
                        rtn += 10;
                    }
                }
            }

            return rtn;
        }
        /// <summary>
        /// 血圧の判定値
        /// </summary>
        public virtual int JudgeBldValue
        {
            get
            {
                return _judgeBldValue();
            }
        }

        /// <summary>
        /// 脈拍の判定値
        /// </summary>
        protected virtual int _judgePulseValue()
        {
            int rtn = 0;
            // データがある端末のみ判定する
            if (this._sokutei_dateTime != GlobalConstClass_Base.CommonSection.MAX_DATE)
            {
                // The pulse fails the fixed check only when it is strictly above
                // pulseValueDecisionHigh or below pulseValueDecisionLow. With limits 50 and 100, a
                // pulse of 100 passes and 101 scores 1.
                if (GlobalData.Setting.BldMeasureSection.isUsePulseDecision && (this._bld_pulse > GlobalData.Setting.BldMeasureSection.pulseValueDecisionHigh || this._bld_pulse < GlobalData.Setting.BldMeasureSection.pulseValueDecisionLow)) { rtn = 1; }

                // The average check runs only when _bld_pulse_per is neither -1 nor 0.
                if (GlobalData.Setting.BldMeasureSection.isUsePulseAverageDecision && this._bld_pulse_per != -1 && this._bld_pulse_per != 0)
                {
                    if (this._bld_pulse < this.bld_pulse_per_low || this.bld_pulse_per_hi < this._bld_pulse)
                    {
                        rtn += 10;
                    }
                }
            }

            return rtn;
        }
        /// <summary>
        /// 脈拍の判定値
        /// </summary>
        public virtual int JudgePulseValue
        {
            get
            {
                return _judgePulseValue();
            }
        }

        /// <summary>
        /// 対象測定者が存在しているかチェック
        /// </summary>
        public virtual bool getMemberPresence()
        {
            // Uses the same scan and early break as Set_member, returning the isMenber_life flag
            // of the record that scan settles on. Returns false when the ID has no master records
            // or no record starts by the measurement time.
            bool rtn = false;

            DateTime startDateTemp = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(_member_id))
            {
                var datas = GlobalData.Master.AllMemberMasterDataDictionary[_member_id];
                for (int i = 0; i < datas.Count; i++)
                {
                    if (datas[i].start_date <= this._sokutei_dateTime)
                    {
                        if (datas[i].start_date < startDateTemp)
                        {
                            break;
                        }

                        if (datas[i].isMenber_life)
                        {
                            startDateTemp = datas[i].start_date;

                            rtn = true;
                        }
                        else
                        {
                            startDateTemp = datas[i].start_date;

                            rtn = false;
                        }
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// 測定期限アクセサ用色表示
        /// </summary>
        public virtual System.Drawing.Color sokutei_licLimitDays_amikake(int monitor_order = 0,bool _isResultDetail = false)
        {
            // 手動測定、期限切れ欄はシステム設定を優先
            if (this._sokutei_licLimitDays < 0)
            {
                // Any negative day count skips the day thresholds and uses the neutral or RedGray
                // colours.
                if (!_isResultDetail)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                    {
                        return DEFAULT_AMIKAKE_BACK_STRIPE;
                    }
                    return DEFAULT_AMIKAKE_BACK;
                }
                else
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                    {
                        return GlobalConstClass_Base.ColorSection.RedGray_100;
                    }
                    return GlobalConstClass_Base.ColorSection.RedGray_50;
                }
            }

            // The warning threshold is tested before the caution threshold, so a count meeting
            // both is pink. Example: with warning 30 and caution 60, 20 days is pink, 45 is orange
            // and 90 is neutral.
            if (this._sokutei_licLimitDays <= GlobalData.Setting.MonitorSection.warningLicensePeriodDay)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.PINK_200;
                }
                return GlobalConstClass_Base.ColorSection.PINK_150;
            }
            if (this._sokutei_licLimitDays <= GlobalData.Setting.MonitorSection.cautionLicensePeriodDay)
            {
                if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                {
                    return GlobalConstClass_Base.ColorSection.ORANGE_300;
                }
                return GlobalConstClass_Base.ColorSection.ORANGE_250;
            }
            else
            {
                if (!_isResultDetail)
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                    {
                        return DEFAULT_AMIKAKE_BACK_STRIPE;
                    }
                    return DEFAULT_AMIKAKE_BACK;
                }
                else
                {
                    if (GlobalData.Setting.MonitorSection.isUsingStripeList && monitor_order % 2 != 0)
                    {
                        return GlobalConstClass_Base.ColorSection.RedGray_100;
                    }
                    return GlobalConstClass_Base.ColorSection.RedGray_50;
                }
            }
        }
        #endregion

        /// <summary>
        /// メールを送信するべきか判定する
        /// </summary>
        public bool isSendMail {
            get
            {
                // When email sending is off in the SMTP settings, the result is false without
                // checking anything else.
                if (GlobalData.Setting.SMTPSection.isUseEmailSending == false) { return false; }

                bool group1Mail = isUseGroupMail(1);
                bool group2Mail = isUseGroupMail(2);

                // True if at least one blood send or transfer address exists, or if either group's
                // mail qualifies; both group checks run before the address list is built.
                if (GetSendMailAddress().Count > 0 || group1Mail || group2Mail)
                {
                    return true;
                }
                return false;
            
            }
        }

        /// <summary>管理者・所属メール送信が有効であるか取得</summary>
        /// <param name="group_type">所属区分</param>
        protected bool isUseGroupMail(int group_type)
        {
            // The utility-level group mail switch is checked first; after that the group must be
            // in use and have a mail address.
            if (AlcRecUtilityClass.isUseGroupMail(group_type) == false)
            {
                return false;
            }

            // 所属の管理項目が存在しなければ終了
            if (group_type == 1 ? !GlobalData.Setting.GroupSection.isUseGroup1 : !GlobalData.Setting.GroupSection.isUseGroup2)
            {
                // Any group_type other than 1 is checked against isUseGroup2.
                return false;
            }

            // 測定した所属のメールを取得する
            GroupObject groupObj2 = GetGroup(group_type);
            string mailAddress = groupObj2 == null ? string.Empty : groupObj2.mail_address;

            // 送信先アドレスがなければfalseを返す
            if (string.IsNullOrEmpty(mailAddress) || mailAddress.Equals(GlobalData.Setting.SMTPSection.smtpServerAddress))
            {
                // An address equal to the configured SMTP server address counts as no address.
                return false;
            }
            return true;
        }

        /// <summary>送信先アドレス一覧取得</summary>
        protected List<SendMailAddressObject> GetSendMailAddress()
        {
            // Collects every master entry flagged for blood-pressure sending or transfer, adding
            // the result of each entry's Clone() to the list.
            var rtnList = new List<SendMailAddressObject>();
            for (int i = 0; i < GlobalData.Master.SendMailAddressMasterDataList.Count; i++)
            {
                var obj = GlobalData.Master.SendMailAddressMasterDataList[i];
                if (obj.isSendMail_blood || obj.isTensoMail_blood)
                {
                    rtnList.Add((Object.SendMailAddressObject)obj.Clone());
                }
            }
            return rtnList;
        }

        #endregion
    }
}
