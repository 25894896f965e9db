/*
 * Builds one display row that pairs an outbound (Syukko) and an inbound (Kiko) measurement for the
 * same member, plus a Common container for member and group data. The constructor creates all
 * three containers, and almost every property forwards to one of them, so the containers must
 * exist before any property is read. A few properties merge the two parts: car_no_str and the
 * alcohol-status colors choose between Syukko and Kiko, and CheckReqBld checks the global settings
 * and member master against the times of both measurements. Setting monitor_order pushes the same
 * value into both parts so the row and its parts stay aligned. AlcMeasureInOutObject adds nothing
 * to the base.
 */
using System;
using System.Collections.Generic;
using RecCore.Global;

namespace RecCore.Object
{
    /// <summary>
    /// 出庫・入庫1行
    /// </summary>
    public class AlcMeasureInOutObject_Base
    {
        /// <summary>
        /// 共通コンテナ
        /// </summary>
        public MeasureCommonObject Common;

        /// <summary>
        /// 出庫パートコンテナ
        /// </summary>
        public MeasurePartObject Syukko;

        /// <summary>
        /// 入庫パートコンテナ
        /// </summary>
        public MeasurePartObject Kiko;

        /// <summary>
        /// モニタ表示順プロパティ
        /// </summary>
        public virtual int monitor_order
        {
            get
            {
                return this._monitor_order;
            }
            set
            {
                // The row's value is stored first and then copied into both parts, so the parts
                // sort the same way as the row. Until this setter runs, the parts keep their own
                // order values and the row keeps its default of -1. Syukko and Kiko are public
                // fields, so if either has been set to null this throws after the row's own value
                // has already changed.
                this._monitor_order = value;
                this.Syukko.monitor_order = this._monitor_order;
                this.Kiko.monitor_order = this._monitor_order;
            }
        }

        /// <summary>
        /// モニタ表示順
        /// </summary>
        protected int _monitor_order = -1;

        /// <summary>
        /// 出庫パートのAlcMeasureObject参照を取得するプロパティ
        /// </summary>
        public virtual AlcMeasureObject SyukkoMeasureObject
        {
            get
            {
                // MeasureObject may be null. The color properties below test it to tell whether a
                // part holds a measurement at all.
                return this.Syukko.MeasureObject;
            }
        }

        /// <summary>
        /// 入庫パートのAlcMeasureObject参照を取得するプロパティ
        /// </summary>
        public virtual AlcMeasureObject KikoMeasureObject
        {
            get
            {
                return this.Kiko.MeasureObject;
            }
        }

        /// <summary>
        /// All three containers are created here because the forwarding properties dereference
        /// Common, Syukko and Kiko without null checks.
        /// </summary>
        public AlcMeasureInOutObject_Base()
        {
            this.Common = new MeasureCommonObject();
            this.Syukko = new MeasurePartObject();
            this.Kiko = new MeasurePartObject();
        }

        #region "プロパティ"

        #region "共通部品へのプロパティ"

        /// <summary>
        /// 共通部品protected字段_member_idへのアクセッサプロパティ
        /// </summary>
        public virtual string member_id
        {
            get
            {
                // The member and group properties read from Common only. Neither measurement part
                // is consulted, so they stay the same whichever of Syukko or Kiko is filled.
                return this.Common.member_id;
            }
        }

        /// <summary>
        /// 共通部品protected字段_member_id_spAddへのアクセッサプロパティ
        /// </summary>
        public virtual string member_id_spAdd
        {
            get
            {
                return this.Common.member_id_spAdd;
            }
        }

        /// <summary>
        /// 共通部品protected字段_member_nameへのアクセッサプロパティ
        /// </summary>
        public virtual string member_name
        {
            get
            {
                return this.Common.member_name;
            }
        }

        /// <summary>
        /// 共通部品protected字段_member_kanaへのアクセッサプロパティ
        /// </summary>
        public virtual string member_kana
        {
            get
            {
                return this.Common.member_kana;
            }
        }

        /// <summary>
        /// 共通部品protected字段_member_isMemberPresenceへのアクセッサプロパティ
        /// </summary>
        public virtual bool isMemberPresence
        {
            get
            {
                // Presence comes from the Common container only and does not depend on whether
                // either part holds a measurement.
                return this.Common.isMemberPresence;
            }
        }

        /// <summary>
        /// 車番：出庫前半か入庫後半にセットされている、共通なプロパティ
        /// 車番→出庫従→入庫従
        /// </summary>
        public virtual string car_no_str
        {
            get
            {
                // The value returned comes from the parts. It is Syukko's car number if that is
                // not empty, otherwise Kiko's, otherwise String.Empty. For example, Syukko "" and
                // Kiko "12" gives "12". A null in a part does not equal String.Empty, so it would
                // be returned as it is.
                string _rtn_ = this.Common.car_no_str;
                if (this.Syukko.car_no_str != String.Empty)
                {
                    _rtn_ = this.Syukko.car_no_str;
                }
                else if (this.Kiko.car_no_str != String.Empty)
                {
                    _rtn_ = this.Kiko.car_no_str;
                }
                else
                {
                    _rtn_ = String.Empty;
                }
                return _rtn_;
            }
        }

        /// <summary>
        /// 可能（試験日）：一部の項目のみ表示、出庫に共通なプロパティ
        /// </summary>
        public virtual string sokutei_licLimitDays_str
        {
            get
            {
                // Only the outbound part supplies this value. Kiko's value is never read, and an
                // empty Syukko value gives String.Empty.
                string _rtn_ = String.Empty;
                if (this.Syukko.sokutei_licLimitDays_str != String.Empty)
                {
                    _rtn_ = this.Syukko.sokutei_licLimitDays_str;
                }
                return _rtn_;
            }
        }
        /// <summary>
        /// 組１コード：一部の項目のみ表示、組共通なプロパティ
        /// </summary>
        public virtual string group1_cd
        {
            get
            {
                // The group codes and names are read straight from Common, with no fallback to
                // either part.
                return this.Common.group1_cd;
            }
        }

        /// <summary>
        /// 組１コード：一部の項目のみ表示、組共通なプロパティ
        /// </summary>
        public virtual string group1_cd_Name
        {
            get
            {
                return this.Common.group1_cd_Name;
            }
        }

        /// <summary>
        /// 組２コード：一部の項目のみ表示、組共通なプロパティ
        /// </summary>
        public virtual string group2_cd
        {
            get
            {
                return this.Common.group2_cd;
            }
        }

        /// <summary>
        /// 組２コード：一部の項目のみ表示、組共通なプロパティ
        /// </summary>
        public virtual string group2_cd_Name
        {
            get
            {
                return this.Common.group2_cd_Name;
            }
        }

        /// <summary>
        /// 飲酒状況欄の背景色プロパティ、規定値を取得
        /// </summary>
        public virtual System.Drawing.Color hanteiLv_amikake_back
        {
            get
            {
                // When both parts hold a measurement, the higher sokutei_hanteiLv decides whose
                // background is used, and a tie goes to Syukko. For example, Syukko level 1 and
                // Kiko level 2 returns Kiko's color. This branch returns the chosen color even
                // when it is WHITE.
                if (this.Syukko.MeasureObject != null && this.Kiko.MeasureObject != null)
                {
                    //Syukko、Kiko部品に共通のプロパティ 【規定値】
                    if (this.Syukko.MeasureObject.sokutei_hanteiLv == this.Kiko.MeasureObject.sokutei_hanteiLv)
                    {
                        return this.Syukko.hanteiLv_amikake_back;
                    }
                    else if (this.Syukko.MeasureObject.sokutei_hanteiLv > this.Kiko.MeasureObject.sokutei_hanteiLv)
                    {
                        return this.Syukko.hanteiLv_amikake_back;
                    }
                    else
                    {
                        return this.Kiko.hanteiLv_amikake_back;
                    }
                }
                else
                {
                    // With at most one measurement present, each present part is checked with
                    // Syukko first, and the first background that differs from WHITE is returned.
                    // For example, if only Kiko is present and its color is not white, Kiko's
                    // color is returned.
                    if (this.Syukko.MeasureObject != null)
                    {
                        if (this.Syukko.hanteiLv_amikake_back != GlobalConstClass_Base.ColorSection.WHITE)
                        {
                            return this.Syukko.hanteiLv_amikake_back;
                        }
                    }
                    if (this.Kiko.MeasureObject != null)
                    {
                        if (this.Kiko.hanteiLv_amikake_back != GlobalConstClass_Base.ColorSection.WHITE)
                        {
                            return this.Kiko.hanteiLv_amikake_back;
                        }
                    }
                }
                // Reached when no present part has a non-white background, including the case
                // where neither part holds a measurement.
                return GlobalConstClass_Base.ColorSection.WHITE;
            }
        }

        /// <summary>
        /// 飲酒状況欄の前景色プロパティ、規定値を取得
        /// </summary>
        public virtual System.Drawing.Color hanteiLv_amikake_fore
        {
            get
            {
                // The foreground uses the same level comparison as the background, so when both
                // measurements exist the two colors of a row come from the same part.
                if (this.Syukko.MeasureObject != null && this.Kiko.MeasureObject != null)
                {
                    //Syukko、Kiko部品に共通のプロパティ 【規定値】
                    if (this.Syukko.MeasureObject.sokutei_hanteiLv == this.Kiko.MeasureObject.sokutei_hanteiLv)
                    {
                        return this.Syukko.hanteiLv_amikake_fore;
                    }
                    else if (this.Syukko.MeasureObject.sokutei_hanteiLv > this.Kiko.MeasureObject.sokutei_hanteiLv)
                    {
                        return this.Syukko.hanteiLv_amikake_fore;
                    }
                    else
                    {
                        return this.Kiko.hanteiLv_amikake_fore;
                    }
                }
                else
                {
                    // The fallback here compares against BLACK, the default foreground, not WHITE.
                    if (this.Syukko.MeasureObject != null)
                    {
                        if (this.Syukko.hanteiLv_amikake_fore != GlobalConstClass_Base.ColorSection.BLACK)
                        {
                            return this.Syukko.hanteiLv_amikake_fore;
                        }
                    }
                    if (this.Kiko.MeasureObject != null)
                    {
                        if (this.Kiko.hanteiLv_amikake_fore != GlobalConstClass_Base.ColorSection.BLACK)
                        {
                            return this.Kiko.hanteiLv_amikake_fore;
                        }
                    }
                }
                return GlobalConstClass_Base.ColorSection.BLACK;
            }
        }

        /// <summary>
        /// 血圧情報入力要求プロパティ
        /// </summary>
        protected virtual bool _CheckReqBld()
        {
            // The result stays false unless bldRequiredCondition is 0. Any other setting value
            // skips the member master lookup entirely.
            bool _rtn_ = false;

            //[bldRequiredCondition = (int)アルコール・拍動計測ユーザー設定.血圧情報入力を必須とする対象者　規定値:＜0=「対象者は出庫者のみ」＞]
            if (GlobalData.Setting.BldMeasureSection.bldRequiredCondition == 0)
            {
                //計測担当者マスタ
                if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(this.member_id))
                {
                    List<MemberObject> _list_ = new List<MemberObject>();
                    // Every master entry for the member is visited in list order. An entry whose
                    // start_date to end_date range, both ends included, covers a measurement time
                    // sets the result to that entry's isBld_hissusya flag. Later matches overwrite
                    // earlier ones, and within one entry the Syukko check runs after the Kiko
                    // check, so Syukko wins. For example, entry A covering the Kiko time with the
                    // flag true, then entry B covering the Syukko time with the flag false, gives
                    // false. If no entry covers either time, the result stays false.
                    foreach (MemberObject _dObj_ in GlobalData.Master.AllMemberMasterDataDictionary[this.member_id])
                    {
                        // 入庫情報有
                        if (this.KikoMeasureObject != null && _dObj_.start_date <= this.KikoMeasureObject.sokutei_dateTime && this.KikoMeasureObject.sokutei_dateTime <= _dObj_.end_date)
                        {
                            // 血圧情報入力が必須ではない
                            if (_dObj_.isBld_hissusya == false)
                            {
                                _rtn_ = false;
                            }
                            else
                            {
                                _rtn_ = true;
                            }
                        }

                        // 出庫情報有
                        if (this.SyukkoMeasureObject != null && _dObj_.start_date <= this.SyukkoMeasureObject.sokutei_dateTime && this.SyukkoMeasureObject.sokutei_dateTime <= _dObj_.end_date)
                        {
                            // 血圧情報入力が必須ではない
                            if (_dObj_.isBld_hissusya == false)
                            {
                                _rtn_ = false;
                            }
                            else
                            {
                                _rtn_ = true;
                            }
                        }
                    }
                }
                else
                {
                    // A member ID that is missing from the master gives false.
                    _rtn_ = false;
                }
            }
            return _rtn_;
        }

        /// <summary>
        /// 血圧情報入力要求プロパティ
        /// </summary>
        public virtual bool CheckReqBld
        {
            get
            {
                // Recomputed on every read from the live global settings and master data. The
                // answer follows any change to them, and each read costs a dictionary lookup plus
                // a scan of the member's entries.
                return this._CheckReqBld();
            }
        }

        #endregion

        #region "出庫部品へのプロパティ"

        /// <summary>
        /// Syukko部品protected字段_sokutei_dateTimeへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual System.DateTime syukko_sokutei_dateTime
        {
            get
            {
                // The syukko_* properties forward straight to the Syukko part. They do not merge
                // with Kiko and add no null handling beyond what that part does.
                return this.Syukko.sokutei_dateTime;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_sokutei_dateTime_strへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_sokutei_dateTime_str
        {
            get
            {
                // The string and color forms are produced by the part, so formatting rules live in
                // MeasurePartObject, not here.
                return this.Syukko.sokutei_dateTime_str;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_sokutei_result_strへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_sokutei_result_str
        {
            get
            {
                return this.Syukko.sokutei_result_str;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_sokutei_hanteiLv_strへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_sokutei_hanteiLv_str
        {
            get
            {
                return this.Syukko.sokutei_hanteiLv_str;
            }
        }

        /// <summary>
        /// 飲酒状況欄の背景色プロパティ、出庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color syukko_hanteiLv_amikake_back
        {
            get
            {
                // Unlike hanteiLv_amikake_back, this ignores Kiko and the judgment levels, so it
                // can differ from the merged row color.
                return this.Syukko.hanteiLv_amikake_back;
            }
        }

        /// <summary>
        /// 飲酒状況欄の前景色プロパティ、出庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color syukko_hanteiLv_amikake_fore
        {
            get
            {
                return this.Syukko.hanteiLv_amikake_fore;
            }
        }

        /// <summary>
        /// 判定結果欄の前景色プロパティ、出庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color syukko_sokutei_result_amikake_fore
        {
            get
            {
                return this.Syukko.sokutei_result_amikake_fore;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_sokutei_place_strへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_sokutei_place_str
        {
            get
            {
                return this.Syukko.sokutei_place_str;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_sokutei_place_fontColorへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual System.Drawing.Color syukko_sokutei_place_fontColor
        {
            get
            {
                // The place font color is the part's own value. This property does not pick
                // between the parts the way the merged row colors do.
                return this.Syukko.sokutei_place_fontColor;
            }
        }

        #region "BLD系のプロパティ(出庫)"

        /// <summary>
        /// Syukko部品protected字段_bld_strへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_bld_str
        {
            get
            {
                // The blood-pressure, pulse and temperature values here come only from the
                // outbound part. Whether such input is required is decided by CheckReqBld, not by
                // these accessors.
                return this.Syukko.bld_str;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_bld_str_CSVへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_bld_csv_str
        {
            get
            {
                return this.Syukko.bld_csv_str;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_pulse_strへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_pulse_str
        {
            get
            {
                return this.Syukko.pulse_str;
            }
        }

        /// <summary>
        /// 血圧出力二行用プロパティ、出庫のみ(通常用基準値背景色)
        /// </summary>
        public virtual System.Drawing.Color syukko_bld_amikake_back
        {
            get
            {
                return this.Syukko.bld_amikake_back;
            }
        }

        /// <summary>
        /// 脈拍基案値背景色用プロパティ、出庫のみ(設定値内/外背景色)
        /// </summary>
        public virtual System.Drawing.Color syukko_pulse_amikake_back
        {
            get
            {
                return this.Syukko.pulse_amikake_back;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_bld_taionへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_bld_taion_str
        {
            get
            {
                return this.Syukko.bld_taion_str;
            }
        }

        /// <summary>
        /// Syukko部品protected字段_bld_taion_Normalへのアクセッサプロパティ(出庫)
        /// </summary>
        public virtual string syukko_bld_taion_Normal
        {
            get
            {
                // Both the plain temperature string and this normal-range form are passed through
                // unchanged from Syukko.
                return this.Syukko.bld_taion_Normal;
            }
        }

        /// <summary>
        /// 体温出力CSV用プロパティ、出庫のみ
        /// </summary>
        public virtual string syukko_bld_taion_csv_str
        {
            get
            {
                return this.Syukko.bld_taion_csv_str;
            }
        }

        /// <summary>
        /// 体温欄の背景色プロパティ、出庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color syukko_bld_taion_amikake
        {
            get
            {
                return this.Syukko.bld_taion_amikake;
            }
        }

        #endregion

        #endregion

        #region "入庫部品へのプロパティ"

        /// <summary>
        /// Kiko部品protected字段_sokutei_dateTimeへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual System.DateTime kiko_sokutei_dateTime
        {
            get
            {
                // The kiko_* properties mirror the syukko_* ones against the Kiko part, again with
                // no merging.
                return this.Kiko.sokutei_dateTime;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_sokutei_dateTime_strへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_sokutei_dateTime_str
        {
            get
            {
                return this.Kiko.sokutei_dateTime_str;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_sokutei_result_strへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_sokutei_result_str
        {
            get
            {
                return this.Kiko.sokutei_result_str;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_sokutei_hanteiLv_strへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_sokutei_hanteiLv_str
        {
            get
            {
                return this.Kiko.sokutei_hanteiLv_str;
            }
        }

        /// <summary>
        /// 飲酒状況欄の背景色プロパティ、入庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color kiko_hanteiLv_amikake_back
        {
            get
            {
                // Kiko's own background, without the level comparison used by
                // hanteiLv_amikake_back.
                return this.Kiko.hanteiLv_amikake_back;
            }
        }

        /// <summary>
        /// 飲酒状況欄の前景色プロパティ、入庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color kiko_hanteiLv_amikake_fore
        {
            get
            {
                return this.Kiko.hanteiLv_amikake_fore;
            }
        }

        /// <summary>
        /// 判定結果欄の前景色プロパティ、入庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color kiko_sokutei_result_amikake_fore
        {
            get
            {
                return this.Kiko.sokutei_result_amikake_fore;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_sokutei_place_strへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_sokutei_place_str
        {
            get
            {
                return this.Kiko.sokutei_place_str;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_sokutei_place_fontColorへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual System.Drawing.Color kiko_sokutei_place_fontColor
        {
            get
            {
                return this.Kiko.sokutei_place_fontColor;
            }
        }

        #region "BLD系のプロパティ(入庫)"

        /// <summary>
        /// Kiko部品protected字段_bld_strへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_bld_str
        {
            get
            {
                // Inbound blood-pressure text is read from Kiko alone, so a row with only an
                // outbound measurement shows whatever the empty Kiko part holds.
                return this.Kiko.bld_str;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_bld_str_CSVへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_bld_csv_str
        {
            get
            {
                return this.Kiko.bld_csv_str;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_pulse_strへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_pulse_str
        {
            get
            {
                return this.Kiko.pulse_str;
            }
        }

        /// <summary>
        /// 血圧出力二行用プロパティ、入庫のみ(通常用基準値背景色)
        /// </summary>
        public virtual System.Drawing.Color kiko_bld_amikake_back
        {
            get
            {
                return this.Kiko.bld_amikake_back;
            }
        }

        /// <summary>
        /// 脈拍基案値背景色用プロパティ、入庫のみ(設定値内/外背景色)
        /// </summary>
        public virtual System.Drawing.Color kiko_pulse_amikake_back
        {
            get
            {
                return this.Kiko.pulse_amikake_back;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_bld_taionへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_bld_taion_str
        {
            get
            {
                return this.Kiko.bld_taion_str;
            }
        }

        /// <summary>
        /// Kiko部品protected字段_bld_taion_Normalへのアクセッサプロパティ(入庫)
        /// </summary>
        public virtual string kiko_bld_taion_Normal
        {
            get
            {
                return this.Kiko.bld_taion_Normal;
            }
        }

        /// <summary>
        /// 体温出力CSV用プロパティ、入庫のみ
        /// </summary>
        public virtual string kiko_bld_taion_csv_str
        {
            get
            {
                return this.Kiko.bld_taion_csv_str;
            }
        }

        /// <summary>
        /// 体温欄の背景色プロパティ、入庫のみに使われているプロパティ
        /// </summary>
        public virtual System.Drawing.Color kiko_bld_taion_amikake
        {
            get
            {
                // Like every other forwarder, this reads the part on each call and caches nothing,
                // so replacing Kiko changes the result at once.
                return this.Kiko.bld_taion_amikake;
            }
        }

        #endregion

        #endregion

        #endregion
    }

    /// <summary>
    /// 出庫・入庫1行
    /// </summary>
    public class AlcMeasureInOutObject : AlcMeasureInOutObject_Base
    {

    }
}
