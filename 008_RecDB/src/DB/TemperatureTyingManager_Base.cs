/*
 * Reads breath-alcohol and blood-pressure result lists through separate read managers. When
 * temperature use is on in the global settings, it also fetches thermometer records and attaches
 * each one to its measurement by a four-part key. Each linked read follows the same order: create
 * the needed manager on first use, read the primary list, copy that manager's last message into
 * _lastDBMsgObj, read temperatures, overwrite the message, then join. GetLastMsgObj hands the
 * stored message out once and clears it. A per-member cache of today's normal-temperature results
 * is filled by SetTodayAverageTemperature, pruned by CheckAverageTemperature and emptied by
 * ClearAverageTemperature.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VeltaRel.Global;

using TDUtil;

using RecCore.Object;
using RecCore.Global;
using RecDB.Common;
using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// Nearly every member is virtual, and the managers and message field are protected, so a
    /// subclass can replace any step or assign its own read managers before the lazy checks run.
    /// </summary>
    public class TemperatureTyingManager_Base
    {
        /// <summary>
        /// 呼気結果読み取りマネージャ
        /// </summary>
        protected AlcMeasureReadManager _alcReadMngr;

        /// <summary>
        /// 血圧結果読み取りマネージャ
        /// </summary>
        protected BldMeasureReadManager _bldReadMngr;

        /// <summary>
        /// 体温結果読み取りマネージャ
        /// </summary>
        protected TemperatureDBReadManager _tmReadMngr;

        /// <summary>
        /// 今日の呼気測定結果リスト取得
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureReadToday(int monitor, ref List<AlcMeasureObject> alcList)
        {
            // A display mode of 1 selects the whole-day read. Any other value, including 0,
            // selects the count-limited read, with displayResultTotalRangeNum as the limit.
            short displayNum = GlobalData.Setting.MonitorSection.displayMode_ForEmailCd;
            if (displayNum == 1)
            {
                return this.AlcMeasureReadTodayIgnoreDisplayMode(monitor, ref alcList);
            }
            else
            {
                return this.AlcMeasureReadLimitIgnoreDisplayMode(monitor, ref alcList, GlobalData.Setting.MonitorSection.displayResultTotalRangeNum);
            }
        }

        /// <summary>
        /// 今日の呼気測定結果リスト取得
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureReadTodayIgnoreDisplayMode(int monitor, ref List<AlcMeasureObject> alcList)
        {
            // ret first holds the breath read result and is then replaced by the temperature read
            // result. A temperature failure therefore returns false even though alcList was
            // already filled.
            bool ret = true;

            // Starts empty, so the Any check further down stays false if the temperature read adds
            // nothing.
            List<TemperatureMeasureObject> temperaList = new List<TemperatureMeasureObject>();

            // 呼気結果読み取りマネージャ確認
            this.CheckExistAlcReadManager();

            // 呼気測定結果取得
            ret = _alcReadMngr.AlcMeasureReadTodayIgnoreDisplayMode(monitor, ref alcList);

            // 呼気測定結果のメッセージオブジェクトを設定
            this.SetAlcLastMsgObj();

            // This groups as (isUseTemperature & ret) && alcList.Any(), so Any runs only when the
            // setting is on and the breath read succeeded. An empty breath list skips the
            // temperature read entirely.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature & ret && alcList.Any())
            {
                // 体温計結果の読み取りマネージャ確認
                this.CheckExistTemperatureReadManager();

                // 取得した範囲で体温計結果を取得
                DateTime sokutei_dateTime_from = alcList.First().receive_date;
                // The window runs from the first element to the last, which gives an ascending
                // range only if the breath list comes back oldest first. The limited read below
                // takes the ends the other way round.
                DateTime sokutei_dateTime_to = alcList.Last().receive_date;
                // Only temperature rows flagged for breath linking inside the receive-date window
                // are requested. The message set right after this replaces the breath manager's
                // message, so GetLastMsgObj then reports the temperature read.
                ret = _tmReadMngr.ReadTyingReceiveRange(monitor, DBConst.TemperatureDBTyingFilter.TYING_ALC,
                    sokutei_dateTime_from, sokutei_dateTime_to, ref temperaList);

                // 体温計結果のメッセージオブジェクトを設定
                this.SetTemperaLastMsgObj();

                // With no temperature rows, alcList is returned as read, and each element keeps
                // whatever TemperatureMeasure it already had.
                if (ret && temperaList.Any())
                {
                    // データを紐づけして、測定オブジェクトに再設定
                    this.TyingWithALC(ref alcList, temperaList);
                }
            }

            return ret;
        }

        /// <summary>
        /// 今日の呼気測定結果リスト取得（件数絞込み）
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="alcList"></param>
        /// <param name="limit"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureReadLimitIgnoreDisplayMode(int monitor, ref List<AlcMeasureObject> alcList, int limit)
        {
            // Same flow as the whole-day read, and the temperature result likewise overrides the
            // breath result in ret.
            bool ret = true;

            List<TemperatureMeasureObject> temperaList = new List<TemperatureMeasureObject>();

            // 呼気結果読み取りマネージャ確認
            this.CheckExistAlcReadManager();

            // 呼気測定結果取得
            ret = _alcReadMngr.AlcMeasureReadLimitIgnoreDisplayMode(monitor, ref alcList, limit);

            // 呼気測定結果のメッセージオブジェクトを設定
            this.SetAlcLastMsgObj();

            // Same grouping as the day read: Any is evaluated only after the setting and the
            // breath result are both true.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature & ret && alcList.Any())
            {
                // 体温計結果の読み取りマネージャ確認
                this.CheckExistTemperatureReadManager();

                // 取得分で体温計結果を取得（必ずリミット内に入る）
                DateTime sokutei_dateTime_from = alcList.Last().receive_date;
                // Here the last element gives the start and the first gives the end, so this path
                // expects the limited list newest first. The temperature read itself takes no
                // count and is bounded only by this window.
                DateTime sokutei_dateTime_to = alcList.First().receive_date;
                ret = _tmReadMngr.ReadTyingReceiveRange(monitor, DBConst.TemperatureDBTyingFilter.TYING_ALC,
                    sokutei_dateTime_from, sokutei_dateTime_to, ref temperaList);

                // 体温計結果のメッセージオブジェクトを設定
                this.SetTemperaLastMsgObj();

                // Rows outside the limited breath list cannot match in the join, because the
                // window spans only the rows that were returned.
                if (ret && temperaList.Any())
                {
                    // 呼気測定結果と体温結果を紐づけ、測定オブジェクトに再設定
                    this.TyingWithALC(ref alcList, temperaList);
                }
            }

            return ret;
        }

        /// <summary>
        /// 選択した呼気測定結果リスト取得
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="ASO"></param>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureReadPast(int monitor, AlcMeasureSelectObject ASO, ref List<AlcMeasureObject> alcList)
        {
            // The breath read and the temperature read both take the same selection object ASO.
            bool ret = true;

            List<TemperatureMeasureObject> temperaList = new List<TemperatureMeasureObject>();

            // 呼気結果読み取りマネージャ確認
            this.CheckExistAlcReadManager();

            // 呼気結果取得
            ret = _alcReadMngr.AlcMeasureReadPast(monitor, ASO, ref alcList);

            // 呼気測定結果のメッセージオブジェクトを設定
            this.SetAlcLastMsgObj();

            // Past reads apply the same guard: the setting on, a successful breath read, and at
            // least one row.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature & ret && alcList.Any())
            {
                // 体温計結果の読み取りマネージャ確認
                this.CheckExistTemperatureReadManager();

                // 条件を指定して体温計結果取得
                ret = _tmReadMngr.ReadTyingPast(monitor, ASO, ref temperaList);

                // 体温計結果のメッセージオブジェクトを設定
                this.SetTemperaLastMsgObj();

                // The temperature query is built from ASO rather than from the dates in alcList,
                // so any temperature rows without a partner are simply dropped by the join.
                if (ret && temperaList.Any())
                {
                    // 呼気測定結果と体温結果を紐づけ、測定オブジェクトに再設定
                    this.TyingWithALC(ref alcList, temperaList);
                }
            }

            return ret;
        }

        /// <summary>
        /// 呼気測定結果リスト取得（ＴＣＰクライアント用）
        /// </summary>
        /// <param name="recieve_dateTime_from"></param>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureReadTCPClient(DateTime recieve_dateTime_from, ref List<AlcMeasureObject> alcList)
        {
            // This TCP client path never calls SetAlcLastMsgObj or SetTemperaLastMsgObj, so
            // _lastDBMsgObj keeps whatever an earlier call left there.
            bool ret = true;

            List<TemperatureMeasureObject> temperaList = new List<TemperatureMeasureObject>();

            // 呼気結果読み取りマネージャ確認
            this.CheckExistAlcReadManager();

            // 呼気結果取得
            ret = _alcReadMngr.AlcMeasureReadTCPClient(recieve_dateTime_from, ref alcList);

            // Unlike the other linked reads, no monitor number is involved. Both reads are bounded
            // only by recieve_dateTime_from.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature & ret && alcList.Any())
            {
                // 体温計結果の読み取りマネージャ確認
                this.CheckExistTemperatureReadManager();

                // 体温計結果取得（受信日時以後）
                ret = _tmReadMngr.ReadTyingTCPClient(DBConst.TemperatureDBTyingFilter.TYING_ALC,
                    recieve_dateTime_from, ref temperaList);

                // As in the other paths, a failed or empty temperature read leaves the breath
                // objects unlinked.
                if (ret && temperaList.Any())
                {
                    // 呼気結果リストと体温結果リストを紐づけ、呼気結果オブジェクトに設定
                    this.TyingWithALC(ref alcList, temperaList);
                }
            }

            return ret;
        }

        /// <summary>
        /// 呼気検査結果取得（メール受信用）
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="receive_date_start"></param>
        /// <param name="receive_date_end"></param>
        /// <param name="alcList"></param>
        /// <returns></returns>
        public virtual bool AlcMeasureReadReceiveMail(int monitor,
            DateTime receive_date_start, DateTime receive_date_end,
            ref List<AlcMeasureObject> alcList)
        {
            // The mail path reads breath results only. No temperature linking is done here even
            // when the setting is on.
            this.CheckExistAlcReadManager();

            bool ret = _alcReadMngr.AlcMeasureReadReceiveMail(monitor, receive_date_start, receive_date_end, ref alcList);

            // 呼気測定結果のメッセージオブジェクトを設定
            this.SetAlcLastMsgObj();

            return ret;
        }

        /// <summary>
        /// 呼気結果検査結果取得(条件チェック)
        /// </summary>
        /// <param name="ASO"></param>
        /// <returns></returns>
        public virtual int AlcMeasureReadCount(AlcMeasureSelectObject ASO)
        {
            // The count and pass-through reads below only create and use the breath manager. They
            // leave _lastDBMsgObj untouched.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureReadCount(ASO);
        }

        /// <summary>
        /// 指定した時間の呼気測定結果リスト取得
        /// </summary>
        public virtual int AlcMeasureReadOverlappingCount(AlcMeasureObject alcMaeObj)
        {
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureReadOverlappingCount(alcMaeObj);
        }

        /// <summary>
        /// 指定した時間の血圧測定結果リスト取得
        /// </summary>
        public virtual int BldMeasureReadOverlappingCount(BldMeasureObject bldMaeObj)
        {
            // The blood-pressure overlap count is taken from the breath read manager, so this
            // creates _alcReadMngr, not _bldReadMngr.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.BldMeasureReadOverlappingCount(bldMaeObj);
        }

        /// <summary>
        /// 日報の本日印刷分リスト取得件数
        /// </summary>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureReadDayOfPrintCount(ref int _listCount)
        {
            // _listCount is written by the manager through ref, and the bool is the manager's own
            // result.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureReadDayOfPrintCount(ref _listCount);
        }

        /// <summary>
        /// 呼気測定結果リスト取得
        /// </summary>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureProspectiveCheckListToday(ref List<AlcMeasureObject> alcList, string member_id = null)
        {
            // member_id is passed on unchanged, including the default null. No temperature linking
            // or message update happens in these checklist reads.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureProspectiveCheckListToday(ref alcList, member_id);
        }

        /// <summary>
        /// 呼気測定結果リスト取得
        /// </summary>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureProspectiveCheckListPast(ref List<AlcMeasureObject> alcList, string member_id = null)
        {
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureProspectiveCheckListPast(ref alcList, member_id);
        }

        /// <summary>
        /// 呼気測定結果リスト取得
        /// </summary>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureProspectiveCheckListToday(DateTime searchDate, ref List<AlcMeasureObject> alcList, string member_id = null)
        {
            // This overload differs from the one above only in passing searchDate on to the
            // manager.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureProspectiveCheckListToday(searchDate, ref alcList, member_id);
        }

        /// <summary>
        /// 呼気測定結果リスト取得
        /// </summary>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureProspectiveCheckListPast(DateTime searchDate, ref List<AlcMeasureObject> alcList, string member_id = null)
        {
            // This is the past-list counterpart of the searchDate overload above, passed straight
            // through.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureProspectiveCheckListPast(searchDate, ref alcList, member_id);
        }

        /// <summary>
        /// 呼気測定結果リスト取得
        /// </summary>
        /// <param name="alcList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool AlcMeasureReadBreak(ref List<AlcMeasureObject> alcList)
        {
            // A pure pass-through with no temperature linking.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureReadBreak(ref alcList);
        }

        /// <summary>
        /// 呼気測定結果受信日時から受信件数取得（ＴＣＰサーバー用）
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="DefDateTime"></param>
        /// <returns></returns>
        public virtual DateTime AlcMeasureReadTCPServer(string guid, DateTime DefDateTime)
        {
            // Returns the manager's DateTime directly. How guid and DefDateTime are used is
            // decided inside the manager.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureReadTCPServer(guid, DefDateTime);
        }

        /// <summary>
        /// 対象社員の当日呼気検査結果情報を複数取得し、測定の回数判定を行います
        /// </summary>
        /// <param name="memberId">被検者ID</param>
        /// <param name="alcList">呼気検査結果リスト</param>
        /// <returns>検索結果</returns>
        public virtual bool AlcMeasureReadTodaySokuteiCountJudge(String memberId, ref List<AlcMeasureObject> alcList)
        {
            // The count judgement for memberId is done entirely by the breath manager.
            this.CheckExistAlcReadManager();

            return _alcReadMngr.AlcMeasureReadTodaySokuteiCountJudge(memberId, ref alcList);
        }

        /// <summary>
        /// 抽出日(テーブルの更新時刻)の一日だけ、呼気測定結果リスト取得
        /// </summary> 
        public virtual bool AlcMeasureReadOutputCSV(DateTime outputTime, ref List<AlcMeasureObject> alcList)
        {
            // Selecting the single day given by outputTime happens inside the breath manager.
            CheckExistAlcReadManager();

            return this._alcReadMngr.AlcMeasureReadOutputCSV(outputTime, ref alcList);
        }

        /// <summary>
        /// 今日の血圧測定結果リスト取得（モニターを考慮しない）
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="bldList"></param>
        /// <returns></returns>
        public virtual bool BldMeasureReadTodayIgnoreDisplayMode(int monitor, ref List<BldMeasureObject> bldList)
        {
            // Follows the breath pattern, and likewise a temperature failure overrides a
            // successful blood-pressure read in ret.
            bool ret = true;

            List<TemperatureMeasureObject> temperaList = new List<TemperatureMeasureObject>();

            // 血圧結果読み取りマネージャ確認
            this.CheckExistBldReadManager();

            // 血圧測定結果取得
            ret = _bldReadMngr.BldMeasureReadTodayIgnoreDisplayMode(monitor, ref bldList);

            // 血圧測定結果のメッセージオブジェクトを設定
            this.SetBldLastMsgObj();

            // The guard groups as (setting & ret) && bldList.Any(), so an empty or failed
            // blood-pressure read skips temperatures.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature & ret && bldList.Any())
            {
                // 体温計結果の読み取りマネージャ確認
                this.CheckExistTemperatureReadManager();

                // 体温計結果取得
                ret = _tmReadMngr.ReadTyingToday(monitor, DBConst.TemperatureDBTyingFilter.TYING_BLD, ref temperaList);

                // 体温計結果のメッセージオブジェクトを設定
                this.SetTemperaLastMsgObj();

                // Temperature rows come from ReadTyingToday for the monitor with the
                // blood-pressure filter, not from a window built from bldList. The join therefore
                // discards rows that have no partner.
                if (ret && temperaList.Any())
                {
                    // データを紐づけして、測定オブジェクトに再設定
                    this.TyingWithBLD(ref bldList, temperaList);
                }
            }

            return ret;
        }

        /// <summary>
        /// 選択した血圧測定結果リスト取得
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="BSO"></param>
        /// <param name="bldList"></param>
        /// <returns></returns>
        public virtual bool BldMeasureReadPast(int monitor, BldMeasureSelectObject BSO, ref List<BldMeasureObject> bldList)
        {
            // Same order of steps as BldMeasureReadTodayIgnoreDisplayMode.
            bool ret = true;

            List<TemperatureMeasureObject> temperaList = new List<TemperatureMeasureObject>();

            // 血圧結果読み取りマネージャ確認
            this.CheckExistBldReadManager();

            // 血圧測定結果取得
            ret = _bldReadMngr.BldMeasureReadPast(monitor, BSO, ref bldList);

            // 血圧測定結果のメッセージオブジェクトを設定
            this.SetBldLastMsgObj();

            // The temperature query reuses BSO, mirroring the breath past read.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature & ret && bldList.Any())
            {
                // 体温計結果の読み取りマネージャ確認
                this.CheckExistTemperatureReadManager();

                // 体温計結果取得
                ret = _tmReadMngr.ReadTyingPast(monitor, BSO, ref temperaList);

                // 体温計結果のメッセージオブジェクトを設定
                this.SetTemperaLastMsgObj();

                // Matches are made in TyingWithBLD on bld_sokutei_dateTime.
                if (ret && temperaList.Any())
                {
                    // データを紐づけして、測定オブジェクトに再設定
                    this.TyingWithBLD(ref bldList, temperaList);
                }
            }

            return ret;
        }

        /// <summary>
        /// 血圧測定結果リスト取得（ＴＣＰクライアント用）
        /// </summary>
        /// <param name="recieve_dateTime_from"></param>
        /// <param name="bldList"></param>
        /// <returns></returns>
        public virtual bool BldMeasureReadTCPClient(DateTime recieve_dateTime_from, ref List<BldMeasureObject> bldList)
        {
            // Like the breath TCP path, this never updates _lastDBMsgObj.
            bool ret = true;

            List<TemperatureMeasureObject> temperaList = new List<TemperatureMeasureObject>();

            // 血圧結果読み取りマネージャ確認
            this.CheckExistBldReadManager();

            // 血圧測定結果取得
            ret = _bldReadMngr.BldMeasureReadTCPClient(recieve_dateTime_from, ref bldList);

            // The temperature rows are bounded only by recieve_dateTime_from, with the
            // blood-pressure linking filter and no monitor.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature & ret && bldList.Any())
            {
                // 体温計結果の読み取りマネージャ確認
                this.CheckExistTemperatureReadManager();

                // 体温計結果取得（受信日時以後）
                ret = _tmReadMngr.ReadTyingTCPClient(DBConst.TemperatureDBTyingFilter.TYING_BLD,
                    recieve_dateTime_from, ref temperaList);

                if (ret && temperaList.Any())
                {
                    // データを紐づけして、血圧結果オブジェクトに設定
                    this.TyingWithBLD(ref bldList, temperaList);
                }
            }

            return ret;
        }


        /// <summary>
        /// 血圧検査結果取得(条件チェック)
        /// </summary>
        /// <param name="BSO"></param>
        /// <returns></returns>
        public virtual int BldMeasureReadCount(BldMeasureSelectObject BSO)
        {
            // This count only creates and uses the blood-pressure manager.
            this.CheckExistBldReadManager();

            return _bldReadMngr.BldMeasureReadCount(BSO);
        }

        /// <summary>
        /// 血圧検査結果取得（メール受信用）
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="receive_date_start"></param>
        /// <param name="receive_date_end"></param>
        /// <param name="bldList"></param>
        /// <returns></returns>
        public virtual bool BldMeasureReadReceiveMail(int monitor,
            DateTime receive_date_start, DateTime receive_date_end, ref List<BldMeasureObject> bldList)
        {
            // Mail receipt for blood pressure sets the message but does no temperature linking.
            this.CheckExistBldReadManager();

            bool ret = _bldReadMngr.BldMeasureReadReceiveMail(monitor, receive_date_start, receive_date_end, ref bldList);

            // 血圧測定結果のメッセージオブジェクトを設定
            this.SetBldLastMsgObj();

            return ret;
        }

        /// <summary>
        /// 血圧測定結果受信日時から受信件数取得（ＴＣＰサーバー用）
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="DefDateTime"></param>
        /// <returns></returns>
        public virtual DateTime BldMeasureReadTCPServer(string guid, DateTime DefDateTime)
        {
            // Returns the manager's DateTime unchanged.
            this.CheckExistBldReadManager();

            return _bldReadMngr.BldMeasureReadTCPServer(guid, DefDateTime);
        }

        /// <summary>
        /// 血圧平均値の取得
        /// </summary>
        /// <param name="member_id"></param>
        /// <param name="bld_hi_per"></param>
        /// <param name="bld_low_per"></param>
        /// <param name="bld_pulse_per"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool BldMeasureGetAverage(string member_id, ref Int16 bld_hi_per, ref Int16 bld_low_per, ref Int16 bld_pulse_per)
        {
            // The three averages come back through the ref parameters, and the bool is the
            // manager's result.
            this.CheckExistBldReadManager();

            return _bldReadMngr.BldMeasureGetAverage(member_id, ref bld_hi_per, ref bld_low_per, ref bld_pulse_per);
        }

        /// <summary>
        /// 点呼の血圧測定結果リスト取得
        /// </summary>
        /// <param name="member_id"></param>
        /// <param name="sokutei_dateTime"></param>
        /// <param name="bldList"></param>
        /// <returns>結果(true成功。false失敗。)</returns>
        public virtual bool BldMeasureReadTenko(String member_id, DateTime sokutei_dateTime, ref List<BldMeasureObject> bldList)
        {
            // A pass-through to the blood-pressure manager, with no message update.
            this.CheckExistBldReadManager();

            return _bldReadMngr.BldMeasureReadTenko(member_id, sokutei_dateTime, ref  bldList);
        }

        /// <summary>
        /// 平熱判定取得
        /// </summary>
        /// <param name="tmObjList"></param>
        public virtual void CheckAverageTemperature(List<TemperatureMeasureObject> tmObjList)
        {
            // Applies the single-record eviction to each element in order. Only the cache changes,
            // and a null list throws when Count is read.
            TemperatureMeasureObject tmObj;

            for (int intCnt = 0; intCnt < tmObjList.Count; intCnt++)
            {
                tmObj = tmObjList[intCnt];

                this.CheckAverageTemperature(tmObj);
            }
        }

        /// <summary>
        /// 平熱判定取得
        /// </summary>
        /// <param name="tmObj"></param>
        public virtual void CheckAverageTemperature(TemperatureMeasureObject tmObj)
        {
            // 日付が変わったらキャッシュから外す
            if (tmObj.sokutei_system_date < AlcRecUtilityClass.GetSystemDate())
            {
                // Evicts the member's cached average when this record's system date is before
                // today's. The next SetTodayAverageTemperature for that member then reads it
                // fresh. For example, a record dated yesterday for member "A" removes A's entry,
                // while a record dated today leaves the cache alone. A null member_id throws from
                // the dictionary.
                if (_todayNmlFevDic.ContainsKey(tmObj.member_id))
                {
                    _todayNmlFevDic.Remove(tmObj.member_id);
                }
            }
        }

        /// <summary>
        /// 当日の体温測定結果を取得
        /// </summary>
        /// <param name="tmObj"></param>
        public virtual bool SetTodayAverageTemperature(ref TemperatureMeasureObject tmObj)
        {
            // ret stays false for records not dated today, so the caller can tell that no average
            // was applied.
            bool ret = false;

            // システム日付以外の場合は処理しない
            if (tmObj.sokutei_system_date != AlcRecUtilityClass.GetSystemDate())
            {
                // A record that is not for today never enters the cache, and its
                // heinetsu_sokuteizi is left untouched.
                return ret;
            }

            NormalFeverWorkObject nmlFevWorkObj = null;
            // 当日分を保持していたら流用する
            if (_todayNmlFevDic.ContainsKey(tmObj.member_id))
            {
                // On a cache hit there is no database read, and the stored heinetsu is reused for
                // every later measurement of this member today.
                nmlFevWorkObj = _todayNmlFevDic[tmObj.member_id];
                ret = true;
            }
            else
            {
                this.CheckExistTemperatureReadManager();

                DateTime start_date;
                // 異動日を取得
                ret = this.GetAverageStartDateTime(tmObj, out start_date);

                if (ret)
                {
                    // start_date is the lower bound found above, and the measurement time and
                    // system date come from tmObj.
                    ret = _tmReadMngr.ReadEachAvarage(2
                        , tmObj.member_id, tmObj.member_name, tmObj.kisyu
                        , tmObj.sokutei_system_date, start_date, tmObj.sokutei_dateTime, out nmlFevWorkObj);
                    if (ret)
                    {
                        // Only successful reads are cached, so a failure is retried on the next
                        // call. Add cannot collide because the key was checked as absent just
                        // above.
                        _todayNmlFevDic.Add(tmObj.member_id, nmlFevWorkObj);
                    }
                }
            }

            // heinetsu is copied whenever an object exists. A failed read that still yields a
            // non-null object would be copied while the method returns false.
            if (nmlFevWorkObj != null)
            {
                tmObj.heinetsu_sokuteizi = nmlFevWorkObj.heinetsu;
            }

            return ret;
        }

        /// <summary>
        /// 当日の体温測定結果を取得（モバイル用）
        /// </summary>
        /// <param name="tmObj"></param>
        public virtual bool SetTodayAverageTemperatureForMobile(ref TemperatureMeasureObject tmObj)
        {
            // The mobile variant has no system-date check and no cache, so every call reads from
            // the database, even for the same member.
            this.CheckExistTemperatureReadManager();

            DateTime start_date;
            // 異動日を取得
            if (this.GetAverageStartDateTime(tmObj, out start_date))
            {
                NormalFeverWorkObject nmlFevWorkObj;
                if (_tmReadMngr.ReadEachAvarage(2
                    , tmObj.member_id, tmObj.member_name, tmObj.kisyu
                    , tmObj.sokutei_system_date, start_date, tmObj.sokutei_dateTime, out nmlFevWorkObj))
                {
                    // The value is copied only after a successful read here.
                    tmObj.heinetsu_sokuteizi = nmlFevWorkObj.heinetsu;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 平均平熱判定用キャッシュクリア
        /// </summary>
        public virtual void ClearAverageTemperature()
        {
            // Empties the cache for all members at once.
            _todayNmlFevDic.Clear();
        }

        /// <summary>
        /// Returns the stored message and then clears it, so a second call with no read in between
        /// returns null.
        /// </summary>
        public virtual MsgObject GetLastMsgObj()
        {
            MsgObject lastMsg = _lastDBMsgObj;

            _lastDBMsgObj = null;

            return lastMsg;
        }

        /// <summary>
        /// 呼気測定結果のメッセージを設定する
        /// </summary>
        protected virtual void SetAlcLastMsgObj()
        {
            // Clearing first means that while the manager has not yet been created, no stale
            // message from an earlier read survives.
            _lastDBMsgObj = null;

            if (_alcReadMngr != null)
            {
                _lastDBMsgObj = _alcReadMngr.GetLastMsgObj();
            }
        }

        /// <summary>
        /// 血圧検査結果のメッセージを設定する
        /// </summary>
        protected virtual void SetBldLastMsgObj()
        {
            // Same pattern as SetAlcLastMsgObj, for the blood-pressure manager.
            _lastDBMsgObj = null;

            if (_bldReadMngr != null)
            {
                _lastDBMsgObj = _bldReadMngr.GetLastMsgObj();
            }
        }

        /// <summary>
        /// 体温検査結果のメッセージを設定する
        /// </summary>
        public virtual void SetTemperaLastMsgObj()
        {
            // This is public, unlike the breath and blood-pressure setters, so outside callers can
            // pull the temperature manager's message into _lastDBMsgObj.
            _lastDBMsgObj = null;

            if (_tmReadMngr != null)
            {
                _lastDBMsgObj = _tmReadMngr.GetLastMsgObj();
            }
        }

        /// <summary>
        /// 呼気測定結果リストと体温測定結果リストを照合する
        /// </summary>
        /// <param name="alcList"></param>
        /// <param name="temperaList"></param>
        /// <returns></returns>
        protected virtual void TyingWithALC(ref List<AlcMeasureObject> alcList, List<TemperatureMeasureObject> temperaList)
        {
            // An inner join on member_id, company_cd, measurement time and receive date, where the
            // anonymous-type keys compare all four parts by value. For example, a breath row ("A",
            // company 1, 08:00, 08:01) matches a temperature row whose alc_sokutei_dateTime is
            // 08:00 and alc_bld_receive_date is 08:01. A one-second difference in either time
            // gives no match.
            var joinList = alcList.Join(
                    temperaList
                    , alc => new { key1 = alc.member_id, key2 = alc.company_cd, key3 = alc.sokutei_dateTime, key4 = alc.receive_date }
                    , tm => new { key1 = tm.member_id, key2 = tm.company_cd, key3 = tm.alc_sokutei_dateTime, key4 = tm.alc_bld_receive_date }
                    , (alc, tm) => new { Key = alc, Values = tm });

            // Elements are changed in place, and unmatched ones keep their previous
            // TemperatureMeasure. Join keeps inner order within each outer element, so when
            // several temperature rows match one breath row, the last one in temperaList wins.
            foreach (var join in joinList)
            {
                join.Key.TemperatureMeasure = join.Values;
            }
        }

        /// <summary>
        /// 血圧測定結果リストと体温測定結果リストを照合する
        /// </summary>
        /// <param name="bldList"></param>
        /// <param name="temperaList"></param>
        /// <returns></returns>
        protected virtual void TyingWithBLD(ref List<BldMeasureObject> bldList, List<TemperatureMeasureObject> temperaList)
        {
            // The same join as TyingWithALC, keyed on bld_sokutei_dateTime. alc_bld_receive_date
            // serves as the receive key for both kinds of measurement.
            var joinList = bldList.Join(
                    temperaList
                    , bld => new { key1 = bld.member_id, key2 = bld.company_cd, key3 = bld.sokutei_dateTime, key4 = bld.receive_date }
                    , tm => new { key1 = tm.member_id, key2 = tm.company_cd, key3 = tm.bld_sokutei_dateTime, key4 = tm.alc_bld_receive_date }
                    , (bld, tm) => new { Key = bld, Values = tm });

            foreach (var join in joinList)
            {
                join.Key.TemperatureMeasure = join.Values;
            }
        }

        /// <summary>
        /// 呼気結果読み取りマネージャ確認
        /// </summary>
        protected virtual void CheckExistAlcReadManager()
        {
            // The manager is created only when absent. One set by a subclass or an earlier call is
            // kept, together with its state and last message.
            if (_alcReadMngr == null)
            {
                _alcReadMngr = new AlcMeasureReadManager();
            }
        }

        /// <summary>
        /// 血圧結果読み取りマネージャ確認
        /// </summary>
        protected virtual void CheckExistBldReadManager()
        {
            // Lazy creation, as in CheckExistAlcReadManager.
            if (_bldReadMngr == null)
            {
                _bldReadMngr = new BldMeasureReadManager();
            }
        }

        /// <summary>
        /// 体温結果読み取りマネージャ確認
        /// </summary>
        protected virtual void CheckExistTemperatureReadManager()
        {
            // Lazy creation, shared by the linked reads and the average-temperature methods.
            if (_tmReadMngr == null)
            {
                _tmReadMngr = new TemperatureDBReadManager();
            }
        }

        /// <summary>
        /// 異動日を取得する
        /// </summary>
        /// <param name="tmObj"></param>
        /// <param name="startDate"></param>
        /// <returns></returns>
        protected virtual bool GetAverageStartDateTime(TemperatureMeasureObject tmObj, out DateTime startDate)
        {
            // startDate stays MIN_DATE unless the member name changes between master entries up to
            // the measurement. In that case MIN_DATE is what the average read receives.
            startDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;

            // 社員情報マスタ取得
            if (!GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(tmObj.member_id))
            {
                // マスタに社員番号取得不可
                return false;
            }
            // The value is a list of master entries for this one member id.
            var memberMstLst = GlobalData.Master.AllMemberMasterDataDictionary[tmObj.member_id];

            // 情報の確定
            bool ret = false;
            MemberObject memberMst;
            DateTime tmpDt = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            // The loop expects entries in ascending start_date order. It stops at the first entry
            // after the measurement, or at the first entry earlier than the latest seen. Example,
            // with a measurement in 2023 and entries 2020 "A", 2022 "B", 2024 "B": at i=0, tmpDt
            // becomes 2020; at i=1 the name differs, so startDate becomes 2022 and tmpDt becomes
            // 2022; at i=2, 2024 is later than the measurement, so the loop breaks.
            for (int i = 0; i < memberMstLst.Count; i++)
            {
                memberMst = memberMstLst[i];

                // チェック日より異動日が一致している 又は それ以前か
                if (memberMst.start_date <= tmObj.sokutei_dateTime)
                {
                    // 前のリストと社員名が一致していない
                    if (i > 0)
                    {
                        // Compares each entry with the one before it. This runs before the order
                        // check below, so an entry that then ends the loop can still move
                        // startDate.
                        if (!memberMstLst[i - 1].member_name.Equals(memberMst.member_name))
                        {
                            // 異動日を精査する
                            startDate = memberMst.start_date;
                        }
                    }

                    // より最近の時間なら
                    if (memberMst.start_date >= tmpDt)
                    {
                        // 異動日と社員区分を設定
                        tmpDt = memberMst.start_date;
                        // The result is the isMenber_life flag of the latest entry at or before
                        // the measurement. An empty list, or a first entry later than the
                        // measurement, leaves it false.
                        ret = memberMst.isMenber_life;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// メッセージオブジェクト
        /// </summary>
        protected MsgObject _lastDBMsgObj = null;

        /// <summary>
        /// 当日平熱判定キャッシュ
        /// </summary>
        private Dictionary<string, NormalFeverWorkObject> _todayNmlFevDic = new Dictionary<string, NormalFeverWorkObject>();
    }
}
