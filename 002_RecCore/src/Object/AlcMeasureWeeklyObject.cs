/*
 * Holds one person's row for a seven-day grid: seven record slots and a parallel list of monitor
 * orders, both filled with placeholders (null and -1) by SettingWeeklyRange from each constructor
 * so that index writes work. SetAlcMeasureColumn stores a clone per day stamped with the row's
 * monitor order, and SetAlcMeasureColumnIndex re-stamps the stored records after that order
 * changes. Column index i stands for _searchFinalDate minus (6 − i) days, so index 6 is the final
 * date. Formatting and color methods read a slot by index and give empty text or base-class colors
 * for a null slot, while the _01 to _07 properties forward the fixed indexes 0 to 6.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RecCore.Global;

namespace RecCore.Object
{
    /// <summary>
    /// 飲酒測定週間表示用(１週間分)グリッドデータクラス
    /// </summary>
    public class AlcMeasureWeeklyObject
    {
        #region メンバー変数

        /// <summary>
        /// Last date of the week: column 6 stands for this date and column 0 for six days earlier.
        /// The default keeps the time of construction, which isToday drops by comparing dates only.
        /// </summary>
        private DateTime _searchFinalDate = DateTime.Now;
        /// <summary>
        /// Seven day slots in column order, where null means no record for that day; slots hold the
        /// objects returned by Clone in SetAlcMeasureColumn, not the instances passed in.
        /// </summary>
        private List<AlcMeasureObject> _alcMeasureObjectDayList = new List<AlcMeasureObject>();
        /// <summary>
        /// Parallel to the day slots: the monitor_order each source record had when it was set, or
        /// -1 for a slot never set; read back through alcMeasure_index_column.
        /// </summary>
        private List<int> _meaIndexDayList = new List<int>();
        /// <summary>
        /// Raw member id as assigned; member_id returns it trimmed, while member_id_spAdd returns
        /// it unchanged.
        /// </summary>
        protected string _member_id_spAdd = string.Empty;
        protected string _member_name = string.Empty;
        protected string _member_kana = string.Empty;
        protected string _member_startDate_str = string.Empty;
        /// <summary>
        /// The row's monitor order, written into each stored record and used to pick background
        /// colors for empty slots.
        /// </summary>
        protected int _monitor_order;
        /// <summary>
        /// Only read and written through sokutei_onedayCount; no method in this class uses it.
        /// </summary>
        protected int _sokutei_count;
        #endregion

        #region プロパティ

        /// <summary>
        /// Returns the internal list itself, so a caller writing a slot bypasses
        /// SetAlcMeasureColumn and its monitor-order stamping.
        /// </summary>
        public virtual List<AlcMeasureObject> MeasureObjectDayList { get { return _alcMeasureObjectDayList; } }
        #endregion

        #region public メソッド

        /// <summary>
        /// Leaves _searchFinalDate at the construction time, so column 6 is the day the object was
        /// created.
        /// </summary>
        public AlcMeasureWeeklyObject()
        {
            // Must run before any index access: without the seven placeholders both lists are
            // empty and every indexer call throws ArgumentOutOfRangeException.
            SettingWeeklyRange();
        }

        /// <summary>
        /// Column 6 becomes the date of searchFinalDate; its time part is ignored by isToday.
        /// </summary>
        public AlcMeasureWeeklyObject(DateTime searchFinalDate)
        {
            _searchFinalDate = searchFinalDate;
            SettingWeeklyRange();
        }

        /// <summary>
        /// 飲酒測定週間表示用(１週間分)に測定データを設定
        /// </summary>
        /// <param name="msaObj"></param>
        /// <param name="sokutei_system_date_Idx"></param>
        /// <returns></returns>
        public virtual bool SetAlcMeasureColumn(AlcMeasureObject msaObj, int sokutei_system_date_Idx)
        {
            // Only the upper bound is checked: an index of 7 or more returns false and changes
            // nothing, a negative index throws ArgumentOutOfRangeException from the list indexer,
            // and a null msaObj throws at Clone.
            if (sokutei_system_date_Idx < 7)
            {
                this._alcMeasureObjectDayList[sokutei_system_date_Idx] = (AlcMeasureObject)msaObj.Clone();
                // Saved before the next line overwrites the clone's order, so this list keeps the
                // source's value; for example, a source order of 3 with a row order of 5 stores 3
                // here and 5 in the clone.
                this._meaIndexDayList[sokutei_system_date_Idx] = msaObj.monitor_order;
                this._alcMeasureObjectDayList[sokutei_system_date_Idx].monitor_order = this._monitor_order;

                return true;
            }

            return false;
        }

        /// <summary>
        /// オブジェクトのモニタオーダーに、このオブジェクトのモニタオーダーをセットする
        /// </summary>
        public virtual void SetAlcMeasureColumnIndex()
        {
            // Needed after monitor_order changes, since stored records keep the order stamped when
            // they were set; null slots are skipped.
            foreach (AlcMeasureObject ams in this._alcMeasureObjectDayList)
            {
                if (ams != null)
                {
                    ams.monitor_order = this._monitor_order;
                }
            }
        }

        /// <summary>
        /// 測定時刻を48時間表記の文字列に変換する
        /// </summary>
        /// <param name="sokutei_dateTime"></param>
        /// <returns></returns>
        protected virtual string Convert48HourDisplay(DateTime sokutei_dateTime)
        {
            // The default form is plain 24-hour time taken from the measurement itself.
            string res = sokutei_dateTime.ToString("HH:mm");

            // A calendar date later than the system date that GetSystemDate assigns puts the
            // measurement on the previous system day, so its hour is pushed past 24; for example,
            // 01:30 becomes "25:30".
            if (sokutei_dateTime.Date > AlcRecUtilityClass.GetSystemDate(sokutei_dateTime).Date)
            {
                // Hours 0 to 23 become 24 to 47, and minutes are padded to two digits to match the
                // HH:mm form.
                res = (24 + sokutei_dateTime.Hour).ToString("00") + ":" + sokutei_dateTime.Minute.ToString("00");
            }

            return res;
        }

        /// <summary>
        /// １週間分の表示枠を初期化する
        /// </summary>
        protected virtual void SettingWeeklyRange()
        {
            // Appends rather than resets, so each further call on a filled instance adds seven
            // more slots; the constructors call it once.
            for (int i = 0; i < 7; i++)
            {
                this._alcMeasureObjectDayList.Add(null);
                this._meaIndexDayList.Add(-1);
            }
        }

        /// <summary>
        /// 指定列が当日かどうか
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public virtual bool isToday(int columnIndex)
        {
            // Maps a column to a date: with a final date of the 10th, column 0 is the 4th and
            // column 4 is the 8th. No bounds check is needed because no list is read.
            DateTime columnDate = _searchFinalDate.AddDays(-6 + columnIndex);
            columnDate = columnDate.Date;

            // Compares against the date of AlcRecUtilityClass.NowDateTime, not against the
            // measurement's system date.
            return columnDate.Equals(AlcRecUtilityClass.NowDateTime().Date);
        }

        /// <summary>
        /// 飲酒測定週間表示用, データ取得メソッド
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual AlcMeasureObject alcMeasureObject(int index)
        {
            // Returns null for an empty slot; an index outside 0 to 6 throws.
            return this._alcMeasureObjectDayList[index];
        }

        /// <summary>
        /// Gives "time (result)", for example "25:10 (R)" for result text R; for a record flagged
        /// isMisokutei the time is dropped, leaving " (R)" with a leading space.
        /// </summary>
        public virtual string alcMeasure_result(int index)
        {
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return string.Empty;
            }

            return (this._alcMeasureObjectDayList[index].isMisokutei ? string.Empty : Convert48HourDisplay(this._alcMeasureObjectDayList[index].sokutei_dateTime)) +
            " (" + this._alcMeasureObjectDayList[index].sokutei_result_str + ")";
        }

        public virtual string alcMeasure_kinmu_kubun(int index)
        {
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return string.Empty;
            }

            // Casts kinmu_kubun to int and lets the base class produce the name.
            return AlcMeasureObject_Base.KinmuKubunName((int)this._alcMeasureObjectDayList[index].kinmu_kubun, 1);
        }

        public virtual string alcMeasure_bldResult(int index)
        {
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return string.Empty;
            }

            // Computed first and appended right after the closing parenthesis with no separator,
            // for example "08:15 (R)済".
            string bld_str = bldToString(index);

            // Unlike alcMeasure_result, the time is shown even for a record flagged isMisokutei.
            return Convert48HourDisplay(this._alcMeasureObjectDayList[index].sokutei_dateTime) +
            " (" + this._alcMeasureObjectDayList[index].sokutei_result_str + ")" + bld_str;
        }

        protected virtual string bldToString(int index)
        {
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return string.Empty;
            }

            // Stays empty when a record with a blood time ended with TERMINATE_CANCEL, when a
            // non-required member has no blood time, or when the member is not found.
            string res = string.Empty;

            // In "all" mode (1) every member is treated as requiring a blood test, and the member
            // master is not consulted.
            if (GlobalData.Setting.BldMeasureSection.bldRequiredCondition == (int)MemberPKObject.eBld_require.all)
            {
                // When bld_dateTime equals MAX_DATE, the stored CSV text is shown instead of a
                // completion mark; any other value leads to "済" unless the record ended with
                // TERMINATE_CANCEL.
                if (_alcMeasureObjectDayList[index].bld_dateTime == GlobalConstClass.CommonSection.MAX_DATE)
                {
                    res = _alcMeasureObjectDayList[index].bld_csv_str;
                }
                else
                {
                    //血中終了時
                    if (_alcMeasureObjectDayList[index].sokutei_endWay != (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.TERMINATE_CANCEL)// エラー
                    {
                        res = "済";
                    }
                }
            }
            else
            {
                // An empty default lets a member id missing from the master reach the Count check
                // below and yield an empty string instead of failing on lookup.
                List<MemberObject> memberList = new List<MemberObject>();
                if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(_alcMeasureObjectDayList[index].member_id))
                {
                    memberList = GlobalData.Master.AllMemberMasterDataDictionary[_alcMeasureObjectDayList[index].member_id];
                }

                if(memberList.Count > 0)
                {
                    //血中飲酒必須で頒布されているか
                    if (memberList[memberList.Count - 1].isBld_hissusya)
                    {
                        if (_alcMeasureObjectDayList[index].bld_dateTime == GlobalConstClass.CommonSection.MAX_DATE)
                        {
                            res = _alcMeasureObjectDayList[index].bld_csv_str;
                        }
                        else
                        {
                            //血中終了時
                            if (_alcMeasureObjectDayList[index].sokutei_endWay != (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.TERMINATE_CANCEL)// エラー
                            {
                                res = "済";
                            }
                        }
                    }
                    else
                    {
                        // A non-required member shows nothing until a blood time other than
                        // MAX_DATE exists.
                        if (_alcMeasureObjectDayList[index].bld_dateTime == GlobalConstClass.CommonSection.MAX_DATE)
                        {
                            res = string.Empty;
                        }
                        else
                        {
                            //血中終了時
                            if (_alcMeasureObjectDayList[index].sokutei_endWay != (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.TERMINATE_CANCEL)// エラー
                            {
                                res = "済";
                            }
                        }
                    }
                }
                else
                {
                    res = string.Empty;
                }
            }

            return res;
        }

        /// <summary>
        /// 飲酒測定週間表示用の背景色を取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual Color alcMeasure_backColor(int index, bool isJudge = true)
        {
            // The today branch applies only when the column is the current date and isJudge is
            // true; every _0n property passes false, so those properties always use the non-today
            // colors.
            if (isToday(index))
            {
                if (isJudge)
                {
                    if (this._alcMeasureObjectDayList[index] == null)
                    {
                        // For an empty today slot, the base class picks the color from the row's
                        // monitor order.
                        return AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(this._monitor_order);
                    }

                    return this._alcMeasureObjectDayList[index].hanteiLv_amikake_back_today;
                }
            }

            if (this._alcMeasureObjectDayList[index] == null)
            {
                // Reads through the virtual monitor_order property, so an override of it takes
                // effect here.
                return AlcMeasureObject_Base.amikake_back(this.monitor_order);
            }

            return this._alcMeasureObjectDayList[index].hanteiLv_amikake_back;
        }

        /// <summary>
        /// 血中週間の背景色を取得。当日とそれ以外を分岐して対応
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isJudge"></param>
        /// <returns></returns>
        public virtual Color alcBldMeasure_BackColor(int index, bool isJudge = true)
        {
            // Same branching as alcMeasure_backColor, but a stored record supplies its blood
            // colors; an empty slot gets the same colors as there.
            if (isToday(index))
            {
                if (isJudge)
                {
                    if (this._alcMeasureObjectDayList[index] == null)
                    {
                        return AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(this._monitor_order);
                    }
                    return this._alcMeasureObjectDayList[index].bld_amikake_back_today;
                }
            }

            if (this._alcMeasureObjectDayList[index] == null)
            {
                return AlcMeasureObject_Base.amikake_back(this.monitor_order);
            }

            return this._alcMeasureObjectDayList[index].bld_amikake_back;
        }

        /// <summary>
        /// 飲酒測定週間表示用の前景色を取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual Color alcMeasure_foreColor(int index)
        {
            // An empty slot is Color.Black, whereas the blood variant below uses
            // GlobalConstClass.ColorSection.BLACK.
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return Color.Black;
            }

            return this._alcMeasureObjectDayList[index].hanteiLv_amikake_fore;
        }

        /// <summary>
        /// 血中週間の前景色を取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual Color alcBldMeasure_ForeColor(int index)
        {
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return GlobalConstClass.ColorSection.BLACK;
            }
            return this._alcMeasureObjectDayList[index].bld_place_fontColor;
        }

        /// <summary>
        /// Returns the record's result text, or misokutei_txt instead when sokutei_way is NOTYPE
        /// and that text holds a non-whitespace character.
        /// </summary>
        protected virtual string alcMeasure_sokuteiti(int index)
        {
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return string.Empty;
            }

            if (_alcMeasureObjectDayList[index].sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.NOTYPE &&
                    !string.IsNullOrWhiteSpace(_alcMeasureObjectDayList[index].misokutei_txt))
            {
                return _alcMeasureObjectDayList[index].misokutei_txt;
            }
            return this._alcMeasureObjectDayList[index].sokutei_result_str;
        }
        /// <summary>
        /// 個人台帳表示用飲酒測定週間表示用の血中は迷彩色切り替え対応用
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isJudge"></param>
        /// <returns></returns>
        public virtual Color alcTaionMeasure_BackColor(int index, bool isJudge = true)
        {
            // Same branching as the other color getters; a stored record's colors come from
            // bld_taion_amikake_back_today and bld_taion_amikake_back, each given the row's
            // monitor order.
            if (isToday(index))
            {
                if (isJudge)
                {
                    if (this._alcMeasureObjectDayList[index] == null)
                    {
                        return AlcMeasureObject_Base.hanteiLv_amikake_back_today_base(this._monitor_order);
                    }
                    return this._alcMeasureObjectDayList[index].bld_taion_amikake_back_today(_monitor_order);
                }
            }

            if (this._alcMeasureObjectDayList[index] == null)
            {
                return AlcMeasureObject_Base.amikake_back(this.monitor_order);
            }

            return this._alcMeasureObjectDayList[index].bld_taion_amikake_back(this._monitor_order,false,true);
        }
        /// <summary>
        /// 飲酒測定週間表示用, 体温可否文字列変換
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
       protected virtual string taionToString(int index) 
        {
            // Maps bld_taion to a status: 0 or ERROR gives empty, "未" or "－" depending on how the
            // record ended; -1 gives "エラー"; any other value gives "済".
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return string.Empty;
            }
            if (this._alcMeasureObjectDayList[index].bld_taion == 0 || this._alcMeasureObjectDayList[index].bld_taion == GlobalConstClass_Base.TemperatureSection.SokuteiResult.ERROR)
            {
                //未測定未送信一度でも送信がある場合、未測定で送信済みがなし場合は該当なしとする
                if (this._alcMeasureObjectDayList[index].sokutei_endWay == (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.TERMINATE_NORMAL)
                {
                    int way = _alcMeasureObjectDayList[index].sokutei_way;
                    if (way == 51 || way == 52 || way == 99 || way == 4
                        || way == 3 || way == 22 || way == 24 || way == 26
                        || way == 23 || way == 25 || way == 61 || way == 42
                        || way == 43 || way == 41)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return "未";
                    }
                }
                return "－";
            }
            else if (this._alcMeasureObjectDayList[index].bld_taion == -1f)
            {
                return "エラー";
            }
            return "済";
        }
        /// <summary>
        /// 飲酒測定週間表示用, 測定日時取得メソッド のみを取り出す。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual DateTime alcMeasure_sokutei_dateTime(int index)
        {
            // DateTime.MaxValue marks an empty slot for callers that need a DateTime rather than
            // null.
            if (this._alcMeasureObjectDayList[index] == null)
            {
                return DateTime.MaxValue;
            }

            return this._alcMeasureObjectDayList[index].sokutei_dateTime;
        }

        protected virtual string alcMeasure_sokutei_dateTime_string(int index)
        {
            // A stored record whose time is DateTime.MaxValue also shows as empty, since it cannot
            // be told apart from an empty slot.
            if (this.alcMeasure_sokutei_dateTime(index) == DateTime.MaxValue)
            {
                return string.Empty;
            }

            // Month/day plus 24-hour time, without the 48-hour shift of Convert48HourDisplay; "/"
            // and ":" follow the current culture's separators.
            return this.alcMeasure_sokutei_dateTime(index).ToString("MM/dd HH:mm");
        }

        /// <summary>
        /// 飲酒測定週間表示用, モニタオーダー取得メソッド
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual int alcMeasure_index_column(int index)
        {
            // The source record's monitor order saved by SetAlcMeasureColumn, or -1 if the slot
            // was never set.
            return this._meaIndexDayList[index];
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// Setting this does not touch records already stored; call SetAlcMeasureColumnIndex
        /// afterwards to re-stamp them.
        /// </summary>
        public virtual int monitor_order
        {
            get { return _monitor_order; }
            set { _monitor_order = value; }

        }

        /// <summary>
        /// 個人表示管理台帳のメンバーIDを取得
        /// </summary>
        public virtual string member_id
        {
            // Trim removes leading and trailing whitespace from the raw id; a null raw id throws
            // here.
            get { return this._member_id_spAdd.Trim(); }
        }

        public virtual string member_id_spAdd
        {
            get { return this._member_id_spAdd; }
            set { this._member_id_spAdd = value; }
        }

        public virtual string member_name
        {
            get { return this._member_name; }
            set { this._member_name = value; }

        }
        public virtual string member_kana
        {
            get { return this._member_kana; }
            set { this._member_kana = value; }
        }

        public virtual string member_startDate_str
        {
            get { return this._member_startDate_str; }
            set { this._member_startDate_str = value; }

        }

        /// <summary>
        /// Backed by _sokutei_count with no other logic.
        /// </summary>
        public virtual int sokutei_onedayCount
        {
            get { return this._sokutei_count; }
            set { this._sokutei_count = value; }
        }
        #endregion

        #region 列情報取得プロパティ

        #region columnIndex = 0

        /// <summary>
        /// Columns _01 to _07 forward the fixed indexes 0 to 6, that is, from six days before the
        /// final date through the final date.
        /// </summary>
        public virtual string kinmu_kubun_column_01
        {
            get { return alcMeasure_kinmu_kubun(0); }
        }
        public virtual string alcMeasure_column_01
        {
            get { return alcMeasure_result(0); }
        }
        public virtual Color alcMeasure_backColor_01
        {
            // Passing isJudge false means today highlighting never applies through these
            // properties.
            get { return alcMeasure_backColor(0,false); }
        }
        public virtual Color alcMeasure_foreColor_01
        {
            get { return alcMeasure_foreColor(0); }
        }

        public virtual string sokutei_dateTime_str_01
        {
            // Empty for an empty slot, otherwise "MM/dd HH:mm".
            get { return alcMeasure_sokutei_dateTime_string(0); }
        }
        public virtual string sokuteiti_str_01 
        {
            get { return alcMeasure_sokuteiti(0); }
        }

        //血中週間リスト取得用列追加
        public virtual string alcBldMeasure_column_01
        {
            // Measurement text with the blood status appended.
            get { return alcMeasure_bldResult(0); }
        }

        public virtual string alcBld_column_01
        {
            // The blood status alone, without time or result.
            get { return bldToString(0); }
        }
        public virtual Color alcBldMeasure_BackColor_01
        {
            get { return alcBldMeasure_BackColor(0,false); }
        }
        public virtual Color alcBldMeasure_ForeColor_01
        {
            get { return alcBldMeasure_ForeColor(0); }
        }

        //個人台帳飲酒測定週間表示用の血中体温列追加
        public virtual string alcTaion_column_01
        {
            // Temperature status text as mapped by taionToString.
            get { return taionToString(0); }
        }
        public virtual Color alcTaion_backColor_01
        {
            get { return alcTaionMeasure_BackColor(0,false); }
        }

        #endregion
        #region columnIndex = 1

        /// <summary>
        /// Index 1 is five days before the final date.
        /// </summary>
        public virtual string kinmu_kubun_column_02
        {
            get { return alcMeasure_kinmu_kubun(1); }
        }

        public virtual string alcMeasure_column_02
        {
            get { return alcMeasure_result(1); }
        }
        public virtual Color alcMeasure_backColor_02
        {
            get { return alcMeasure_backColor(1,false); }
        }
        public virtual Color alcMeasure_foreColor_02
        {
            get { return alcMeasure_foreColor(1); }
        }

        public virtual string sokutei_dateTime_str_02
        {
            get { return alcMeasure_sokutei_dateTime_string(1); }
        }
        public virtual string sokuteiti_str_02 
        {
            get { return alcMeasure_sokuteiti(1); }
        }

        //血中週間リスト取得用列追加
        public virtual string alcBldMeasure_column_02
        {
            get { return alcMeasure_bldResult(1); }
        }
        public virtual string alcBld_column_02
        {
            get { return bldToString(1); }
        }
        public virtual Color alcBldMeasure_BackColor_02
        {
            get { return alcBldMeasure_BackColor(1,false); }
        }
        public virtual Color alcBldMeasure_ForeColor_02
        {
            get { return alcBldMeasure_ForeColor(1); }
        }

        //個人台帳飲酒測定週間表示用の血中体温列追加
        public virtual string alcTaion_column_02
        {
            get { return taionToString(1); }
        }
        public virtual Color alcTaion_backColor_02
        {
            get { return alcTaionMeasure_BackColor(1, false); }
        }

        #endregion
        #region columnIndex = 2

        /// <summary>
        /// Index 2 is four days before the final date.
        /// </summary>
        public virtual string kinmu_kubun_column_03
        {
            get { return alcMeasure_kinmu_kubun(2); }
        }

        public virtual string alcMeasure_column_03
        {
            get { return alcMeasure_result(2); }
        }
        public virtual Color alcMeasure_backColor_03
        {
            get { return alcMeasure_backColor(2,false); }
        }
        public virtual Color alcMeasure_foreColor_03
        {
            get { return alcMeasure_foreColor(2); }
        }

        public virtual string sokutei_dateTime_str_03
        {
            get { return alcMeasure_sokutei_dateTime_string(2); }
        }
        public virtual string sokuteiti_str_03 
        {
            get { return alcMeasure_sokuteiti(2); }
        }

        //血中週間リスト取得用列追加
        public virtual string alcBldMeasure_column_03
        {
            get { return alcMeasure_bldResult(2); }
        }
        public virtual string alcBld_column_03
        {
            get { return bldToString(2); }
        }
        public virtual Color alcBldMeasure_BackColor_03
        {
            get { return alcBldMeasure_BackColor(2,false); }
        }
        public virtual Color alcBldMeasure_ForeColor_03
        {
            get { return alcBldMeasure_ForeColor(2); }
        }

        //個人台帳飲酒測定週間表示用の血中体温列追加
        public virtual string alcTaion_column_03
        {
            get { return taionToString(2); }
        }
        public virtual Color alcTaion_backColor_03
        {
            get { return alcTaionMeasure_BackColor(2, false); }
        }
        #endregion
        #region columnIndex = 3

        /// <summary>
        /// Index 3 is three days before the final date.
        /// </summary>
        public virtual string kinmu_kubun_column_04
        {
            get { return alcMeasure_kinmu_kubun(3); }
        }

        public virtual string alcMeasure_column_04
        {
            get { return alcMeasure_result(3); }
        }
        public virtual Color alcMeasure_backColor_04
        {
            get { return alcMeasure_backColor(3,false); }
        }
        public virtual Color alcMeasure_foreColor_04
        {
            get { return alcMeasure_foreColor(3); }
        }

        public virtual string sokutei_dateTime_str_04
        {
            get { return alcMeasure_sokutei_dateTime_string(3); }
        }
        public virtual string sokuteiti_str_04 
        {
            get { return alcMeasure_sokuteiti(3); }
        }

        //血中週間リスト取得用列追加
        public virtual string alcBldMeasure_column_04
        {
            get { return alcMeasure_bldResult(3); }
        }
        public virtual string alcBld_column_04
        {
            get { return bldToString(3); }
        }
        public virtual Color alcBldMeasure_BackColor_04
        {
            get { return alcBldMeasure_BackColor(3,false); }
        }
        public virtual Color alcBldMeasure_ForeColor_04
        {
            get { return alcBldMeasure_ForeColor(3); }
        }

        //個人台帳飲酒測定週間表示用の血中体温列追加
        public virtual string alcTaion_column_04
        {
            get { return taionToString(3); }
        }
        public virtual Color alcTaion_backColor_04
        {
            get { return alcTaionMeasure_BackColor(3, false); }
        }
        #endregion
        #region columnIndex = 4

        /// <summary>
        /// Index 4 is two days before the final date.
        /// </summary>
        public virtual string kinmu_kubun_column_05
        {
            get { return alcMeasure_kinmu_kubun(4); }
        }

        public virtual string alcMeasure_column_05
        {
            get { return alcMeasure_result(4); }
        }
        public virtual Color alcMeasure_backColor_05
        {
            get { return alcMeasure_backColor(4,false); }
        }
        public virtual Color alcMeasure_foreColor_05
        {
            get { return alcMeasure_foreColor(4); }
        }

        public virtual string sokutei_dateTime_str_05
        {
            get { return alcMeasure_sokutei_dateTime_string(4); }
        }
        public virtual string sokuteiti_str_05 
        {
            get { return alcMeasure_sokuteiti(4); }
        }

        //血中週間リスト取得用列追加
        public virtual string alcBldMeasure_column_05
        {
            get { return alcMeasure_bldResult(4); }
        }
        public virtual string alcBld_column_05
        {
            get { return bldToString(4); }
        }
        public virtual Color alcBldMeasure_BackColor_05
        {
            get { return alcBldMeasure_BackColor(4,false); }
        }
        public virtual Color alcBldMeasure_ForeColor_05
        {
            get { return alcBldMeasure_ForeColor(4); }
        }

        //個人台帳飲酒測定週間表示用の血中体温列追加
        public virtual string alcTaion_column_05
        {
            get { return taionToString(4); }
        }
        public virtual Color alcTaion_backColor_05
        {
            get { return alcTaionMeasure_BackColor(4, false); }
        }
        #endregion
        #region columnIndex = 5

        /// <summary>
        /// Index 5 is the day before the final date.
        /// </summary>
        public virtual string kinmu_kubun_column_06
        {
            get { return alcMeasure_kinmu_kubun(5); }
        }

        public virtual string alcMeasure_column_06
        {
            get { return alcMeasure_result(5); }
        }
        public virtual Color alcMeasure_backColor_06
        {
            get { return alcMeasure_backColor(5,false); }
        }
        public virtual Color alcMeasure_foreColor_06
        {
            get { return alcMeasure_foreColor(5); }
        }

        public virtual string sokutei_dateTime_str_06
        {
            get { return alcMeasure_sokutei_dateTime_string(5); }
        }
        public virtual string sokuteiti_str_06 
        {
            get { return alcMeasure_sokuteiti(5); }
        }

        //血中週間リスト取得用列追加
        public virtual string alcBldMeasure_column_06
        {
            get { return alcMeasure_bldResult(5); }
        }
        public virtual string alcBld_column_06
        {
            get { return bldToString(5); }
        }

        public virtual Color alcBldMeasure_BackColor_06
        {
            get { return alcBldMeasure_BackColor(5,false); }
        }
        public virtual Color alcBldMeasure_ForeColor_06
        {
            get { return alcBldMeasure_ForeColor(5); }
        }

        //個人台帳飲酒測定週間表示用の血中体温列追加
        public virtual string alcTaion_column_06
        {
            get { return taionToString(5); }
        }
        public virtual Color alcTaion_backColor_06
        {
            get { return alcTaionMeasure_BackColor(5, false); }
        }
        #endregion
        #region columnIndex = 6

        /// <summary>
        /// Index 6 is the final date itself, _searchFinalDate.
        /// </summary>
        public virtual string kinmu_kubun_column_07
        {
            get { return alcMeasure_kinmu_kubun(6); }
        }

        public virtual string alcMeasure_column_07
        {
            get { return alcMeasure_result(6); }
        }
        public virtual Color alcMeasure_backColor_07
        {
            get { return alcMeasure_backColor(6,false); }
        }
        public virtual Color alcMeasure_foreColor_07
        {
            get { return alcMeasure_foreColor(6); }
        }

        public virtual string sokutei_dateTime_str_07
        {
            get { return alcMeasure_sokutei_dateTime_string(6); }
        }
        public virtual string sokuteiti_str_07 
        {
            get { return alcMeasure_sokuteiti(6); }
        }

        //血中週間リスト取得用列追加
        public virtual string alcBldMeasure_column_07
        {
            get { return alcMeasure_bldResult(6); }
        }
        public virtual string alcBld_column_07
        {
            get { return bldToString(6); }
        }
        public virtual Color alcBldMeasure_BackColor_07
        {
            get { return alcBldMeasure_BackColor(6,false); }
        }
        public virtual Color alcBldMeasure_ForeColor_07
        {
            get { return alcBldMeasure_ForeColor(6); }
        }

        //個人台帳飲酒測定週間表示用の血中体温列追加
        public virtual string alcTaion_column_07
        {
            get { return taionToString(6); }
        }
        public virtual Color alcTaion_backColor_07
        {
            get { return alcTaionMeasure_BackColor(6, false); }
        }
        #endregion

        #endregion
    }
}
