/*
 * Runs alcohol- and breath-measurement reads against the database for display lists, monitor
 * screens, printing, TCP exchange and CSV output. Each public reader builds a fresh
 * AlcMeasureSelectObject (or fills one the caller passes in) and sets date windows, measuring-way
 * group flags and end-way lists. Most of them then hand the criteria to a new AlcMeasureDBRead
 * that uses the engine stored in _db_engine. Display readers route criteria through
 * SwitchSelectObjectFromSetting so global settings shape the filter, then post-process rows with
 * AlcMeasureExtra. Outcomes are recorded as a MsgObject in _lastMsgObj, which GetLastMsgObj hands
 * out once and then clears.
 */
using RecCore.Global;
using RecCore.Object;
using RecDB.Object;
using System;
using System.Collections.Generic;
using VeltaRel.FileIO;
using VeltaRel.Global;
using static TDUtil.DB.DBCommon;

namespace RecDB.DB
{
    /// <summary>
    /// Base reader whose members are all virtual so a derived manager can override single queries;
    /// it holds only the engine choice and the last result message between calls.
    /// </summary>
    public class AlcMeasureReadManager_Base
    {
        /// <summary>
        /// Write-only: every reader copies the stored value into the AlcMeasureDBRead or
        /// BldMeasureDBRead it creates, so it must be set before the read it should affect.
        /// </summary>
        public virtual DBEngineType DBEngine
        {
            set
            {
                this._db_engine = value;
            }
        }

        /// <summary>
        /// Last outcome message, overwritten by each reader that reports one; it stays null until
        /// then and is reset to null by GetLastMsgObj.
        /// </summary>
        protected MsgObject _lastMsgObj = null;
        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>
        /// Engine used when DBEngine is never assigned.
        /// </summary>
        protected DBEngineType _db_engine = DBEngineType.DB_ENGINE_ACCESS_MDB;

        /// <summary>
        /// Reads the data version into version. A success code is only stored; a failure code is
        /// also posted to the monitor queue when monitor is nonzero.
        /// </summary>
        public virtual Boolean Version_Data1(int monitor, int dbMode, ref int version)
        {

            Boolean rc = false;
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            rc = obj.GetDBVersion_Data1(dbMode, ref version, ref DBErr);

            MsgObject msg = new MsgObject();
            if (rc == true) {
                msg.cd = 82220021;
            } else {
                // An error number of zero means the reader failed without reporting a code, so a
                // fixed fallback code is used instead.
                if (DBErr.err_No == 0) {
                    msg.cd = 82220011;
                } else {
                    msg.cd = DBErr.err_No;
                }
                if (monitor != 0) {
                    MonitorMsgManageClass.AddMonitorMsg(msg, monitor);
                }
            }
            this._lastMsgObj = (msg);
            return rc;
        }


        /// <summary>
        /// Applies global settings to the criteria in place. Callers pass two date fields of the
        /// same select object as searchDatetime_from/to, so any widening below lands directly in
        /// the query range.
        /// </summary>
        protected virtual void SwitchSelectObjectFromSetting(
            ref AlcMeasureSelectObject selObj,
            ref DateTime searchDatetime_from,
            ref DateTime searchDatetime_to,
            Boolean bLinkingSpnaEnable = false)
        {
            // Starting value only; a non-negative sokutei_result below turns it off again.
            selObj.isIncludeMisokutei = GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure;

            // Non-tenko searches with abort display on get an empty end-way list and copy the
            // search range into the break-data range; with it off they are limited to end way 0
            // and NORMAL. Tenko searches only accept NORMAL.
            if (selObj.isTenko == false) {
                if (GlobalData.Setting.AbortMeasureManagementSection.isUseDisplayAbortMeasureData == true) {
                    selObj.sokutei_endWay = new List<Int32>();
                    selObj.breakData_sokutei_dateTime_from = searchDatetime_from;
                    selObj.breakData_sokutei_dateTime_to = searchDatetime_to;
                } else {
                    selObj.sokutei_endWay = new List<Int32>() { 0, (int)SokuteiEndWayNum.NORMAL };
                }
            } else {
                selObj.sokutei_endWay = new List<Int32>() { (int)SokuteiEndWayNum.NORMAL };
            }

            //結果ステータスでアルコール未測定は不採用(PRO2アルコール未測定は測定対象になるので使う)
            if (selObj.sokutei_result < 0) {
                // Results -1, -2 and -3 leave isIncludeMisokutei as set from the setting; only a
                // result of 0 or more forces it off.
                if (selObj.sokutei_result == -1) {
                    //未確認
                } else if (selObj.sokutei_result == -2 || selObj.sokutei_result == -3) {
                    //アルコール未測定、アルコール再測定要求は結果でしらべられてきても警含
                    //アルコール未測定は　0が入っているし、アルコール再測定もKinmu_code!=NULLで抽出できる
                }
            } else {
                selObj.isIncludeMisokutei = false;
            }


            //出勤のみ
            selObj.kinmu_kubun = 7;
            // Both the measured and unmeasured searches are fixed to work category 7 whatever the
            // caller set.
            selObj.misokutei_kinmu_kubun = 7;

            //出退勤
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing) {
                //不採用出退勤のみ警含フラグを使おうとしていて不採用出退勤登録を許可?
                if (!(GlobalData.Setting.AttendanceLeavingSection.isUseNoMeasureAttendanceLeavingData
                    && GlobalData.Setting.AttendanceLeavingSection.isUseRegistAlowNoMeasureMember)
                    || !GlobalData.Setting.AttendanceLeavingSection.isDisplayNoMeasureAttendanceLeavingData
                    ) {
                    //不採用出退勤のみ警含は使わない(PRO3Sシリーズは無条件で除外)
                    if (!GlobalData.Activation.Phase03MCustmoizeSection.isCalteniaCustomize) {
                        // Reached when the no-measure attendance data is not both enabled and
                        // allowed for registration, or is not displayed; for example, all three
                        // flags true skips this, so group 10 keeps its value.
                        selObj.isSokutei_way_group10 = false;
                    }
                }

                // Widening by the linking span: span 2 with a range of the 10th to the 12th
                // becomes the 8th to the 14th. This only happens when attendance/leaving is
                // enabled.
                if (bLinkingSpnaEnable) {
                    //日付查询でかつ、出退勤機能連携日数連携の場合
                    searchDatetime_from = searchDatetime_from.AddDays(-GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingLinkingSpan);
                    searchDatetime_to = searchDatetime_to.AddDays(GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingLinkingSpan);
                }
            }


        }

        /// <summary>
        /// Reads mail-received measurements whose POP receive time lies between the two dates. The
        /// success message is stored but not posted to the monitor.
        /// </summary>
        public virtual Boolean AlcMeasureReadReceiveMail(int monitor, DateTime receive_date_start, DateTime receive_date_end, ref List<AlcMeasureObject> alcList)
        {
            Boolean rc = false;
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();
            ASO.isMode_mail_sokutei = true;
            ASO.recv_popRecvDatetime_from = receive_date_start;
            ASO.recv_popRecvDatetime_to = receive_date_end;

            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            MsgObject msg = new MsgObject();
            if (rc == true) {
                msg.cd = 82210021;
                this._lastMsgObj = (msg);

                //公差アルコール値を足したアルコール値を取得する
                AlcMeasureExtra obj2 = new AlcMeasureExtra();
                // Adjusts the returned values to the configured setting; only runs on success, so
                // failed reads return the list untouched.
                obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);
            } else {
                SetDBErrResultMessage(DBErr, monitor);
            }
            return rc;
        }

        /// <summary>
        /// Reads the current business day by receive date: the day starts at the system date plus
        /// dailyLimitOclock hours and ends one day later.
        /// </summary>
        public virtual Boolean AlcMeasureReadTodayIgnoreDisplayMode(int monitor, ref List<AlcMeasureObject> alcList)
        {
            Boolean rc = false;

            MsgObject msg = new MsgObject();
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();

            ASO.isSort_receive_date = true;
            ASO.isSokutei_way_group7 = false;

            DateTime now = AlcRecUtilityClass.NowDateTime();
            DateTime sysDateStart = (AlcRecUtilityClass.GetSystemDate()).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);
            DateTime from = sysDateStart;

            // Just after the day boundary, the start moves back by displayResultShiftTime_findOut
            // minutes so results from the end of the previous day stay visible. Example: boundary
            // 04:00, shift 30; at 04:10 the search starts at 03:30, at 05:00 it starts at 04:00.
            if ((now >= sysDateStart)
                && now < sysDateStart.AddMinutes(GlobalData.Setting.MonitorSection.displayResultShiftTime_findOut)) {
                from = from.AddMinutes(0 - GlobalData.Setting.MonitorSection.displayResultShiftTime_findOut);
            }

            ASO.receive_date_from = from;
            DateTime sysDateEnd = (AlcRecUtilityClass.GetSystemDate()).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);
            ASO.receive_date_to = sysDateEnd.AddDays(1);

            ASO.misokutei_search_type = AlcMeasureSelectObject.SokuteiSearchType.RECIEVE_DATE;
            ASO.misokutei_search_dateTime_from = (AlcRecUtilityClass.GetSystemDate()).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);
            // Unmeasured rows use the unshifted business day, ending one second before the next
            // boundary, e.g. 04:00:00 to 03:59:59 next day.
            ASO.misokutei_search_dateTime_to = (AlcRecUtilityClass.GetSystemDate()).AddDays(1).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock).AddSeconds(-1);

            //汎用日付関数の部品化
            SwitchSelectObjectFromSetting(ref ASO, ref ASO.receive_date_from, ref ASO.receive_date_to);

            // No widening is requested above, so the receive range reaches the reader unchanged
            // apart from the settings-based flags.
            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            if (rc == true) {

                AlcMeasureExtra obj2 = new AlcMeasureExtra();
                // Extra data is attached before values are converted.
                obj2.ReadExtra(ref alcList);
                obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);

                msg.cd = 82210021;
                this._lastMsgObj = (msg);
            } else {
                SetDBErrResultMessage(DBErr, monitor);
            }

            return rc;
        }

        /// <summary>
        /// Reads the newest limit rows received up to now. The descending sort with Limit selects
        /// them, and the Reverse below turns them into oldest-first order.
        /// </summary>
        public virtual Boolean AlcMeasureReadLimitIgnoreDisplayMode(int monitor, ref List<AlcMeasureObject> alcList, int limit)
        {
            Boolean rc = false;

            MsgObject msg = new MsgObject();
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();
            ASO.isSort_receive_date_desc = true;
            ASO.Limit = limit;
            ASO.isSokutei_way_group7 = false;

            ASO.receive_date_from = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            ASO.receive_date_to = AlcRecUtilityClass.NowDateTime();

            // With the Bld setting on, the measurement time is bounded to now as well as the
            // receive time.
            if (GlobalData.Setting.BldMeasureSection.isUseBld) {
                ASO.sokutei_dateTime_from = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
                ASO.sokutei_dateTime_to = AlcRecUtilityClass.NowDateTime();
            }

            ASO.misokutei_search_type = AlcMeasureSelectObject.SokuteiSearchType.RECIEVE_DATE;
            ASO.misokutei_search_dateTime_from = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            // Unmeasured rows are cut off at the same moment as the receive range.
            ASO.misokutei_search_dateTime_to = ASO.receive_date_to;
            ASO.isResultSearch = true;

            SwitchSelectObjectFromSetting(ref ASO, ref ASO.receive_date_from, ref ASO.receive_date_to);

            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            // Runs even when the read failed, so whatever the list holds is reversed. For example,
            // with limit 3 and rows read as 12:00, 11:00, 10:00, the list becomes 10:00, 11:00,
            // 12:00.
            alcList.Reverse();

            if (rc == true) {

                AlcMeasureExtra obj2 = new AlcMeasureExtra();
                obj2.ReadExtra(ref alcList);
                obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);

                msg.cd = 82210021;
                this._lastMsgObj = (msg);
            } else {
                SetDBErrResultMessage(DBErr, monitor);
            }

            return rc;
        }

        /// <summary>
        /// Chooses the monitor list mode: setting 1 shows the current business day, and any other
        /// value shows the newest displayResultTotalRangeNum rows.
        /// </summary>
        public virtual Boolean AlcMeasureReadToday(int monitor, ref List<AlcMeasureObject> alcList)
        {
            var cd = GlobalData.Setting.MonitorSection.displayMode_ForEmailCd;

            switch (cd) {
                case 1:
                    return AlcMeasureReadTodayIgnoreDisplayMode(monitor, ref alcList);
                default:
                    return AlcMeasureReadLimitIgnoreDisplayMode(monitor, ref alcList, GlobalData.Setting.MonitorSection.displayResultTotalRangeNum);
            }

        }

        /// <summary>
        /// Counts display-list rows for the caller's criteria and changes that object: it sets the
        /// unmeasured search to measurement date, may widen its measurement range, and leaves
        /// isIncludeMisokutei false.
        /// </summary>
        public virtual Int32 AlcMeasureReadCount(AlcMeasureSelectObject ASO)
        {

            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            int ret = 0;
            int ret_del = 0;

            ASO.misokutei_search_type = AlcMeasureSelectObject.SokuteiSearchType.SOKUTEI_DATE;
            // Setting value 3 selects the date-linking mode, which widens the measurement range by
            // the attendance linking span.
            SwitchSelectObjectFromSetting(ref ASO, ref ASO.sokutei_dateTime_from, ref ASO.sokutei_dateTime_to, (GlobalData.Setting.MonitorSection.displayMode_ALCResultListCd == 3) ? true : false);

            // When unmeasured rows are allowed, they are counted in a separate pass with the flag
            // on. The pass after it counts with the flag off, and the two counts are added.
            if (ASO.isIncludeMisokutei == true) {

                obj.AlcMeasureCount((int)ListKubun.監視結果DisplayList, ASO, ref ret, ref DBErr);
                ret_del += ret;
            }

            ASO.isIncludeMisokutei = false;
            obj.AlcMeasureCount((int)ListKubun.監視結果DisplayList, ASO, ref ret, ref DBErr);
            ret_del += ret;

            // Error objects are not checked, so the sum is returned whatever the reader reported.
            return ret_del;
        }

        /// <summary>
        /// 測定情報同行者を含む印字画用重複チェック
        /// アンレポUPDANLになったとき、REPLACEしない前提ならこれら不要
        /// </summary>
        /// <returns></returns>
        //オーバーライド記法にしているためvirtual必須
        public virtual Int32 AlcMeasureReadOverlappingCount(AlcMeasureObject alcMaeObj)
        {

            // Counts rows in the display list that match the given measurement; the initial 0 is
            // returned if the reader does not set a count.
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            int ret = 0;

            obj.AlcMeasureOverlappingCount((int)ListKubun.監視結果DisplayList, alcMaeObj, ref ret, ref DBErr);

            return ret;
        }

        /// <summary>
        /// Bld重複数取得
        /// </summary>
        /// <returns></returns>
        //オーバーライド記法にしているためvirtual必須
        public virtual Int32 BldMeasureReadOverlappingCount(BldMeasureObject bldMaeObj)
        {

            // Same check for Bld measurements, through BldMeasureDBRead with the same engine.
            BldMeasureDBRead obj = new BldMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            int ret = 0;

            obj.BldMeasureOverlappingCount((int)ListKubun.監視結果DisplayList, bldMaeObj, ref ret, ref DBErr);

            return ret;
        }

        /// <summary>
        /// Reads past results for the caller's criteria, changing that object the same way as
        /// AlcMeasureReadCount. monitor is both the monitor target for errors and a ListKubun
        /// value.
        /// </summary>
        public virtual Boolean AlcMeasureReadPast(int monitor, AlcMeasureSelectObject ASO, ref List<AlcMeasureObject> alcList)
        {
            Boolean rc = false;

            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            //ref用
            ASO.misokutei_search_type = AlcMeasureSelectObject.SokuteiSearchType.SOKUTEI_DATE;
            SwitchSelectObjectFromSetting(ref ASO, ref ASO.sokutei_dateTime_from, ref ASO.sokutei_dateTime_to, (GlobalData.Setting.MonitorSection.displayMode_ALCResultListCd == 3) ? true : false);

            // Reissuing prints never includes unmeasured rows, whatever the settings decided.
            if (monitor == (int)ListKubun.印刷再発行) {
                ASO.isIncludeMisokutei = false;
            }

            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            MsgObject msg = new MsgObject();
            if (rc == true) {

                AlcMeasureExtra obj2 = new AlcMeasureExtra();
                obj2.ReadExtra(ref alcList);
                obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);

                msg.cd = 82210021;
                this._lastMsgObj = (msg);
            } else {
                // Because monitor here is a list kind, any nonzero value also posts the error
                // message to that monitor.
                SetDBErrResultMessage(DBErr, monitor);
            }

            return rc;
        }

        /// <summary>
        /// Counts the rows a day's mini-printer output would cover and returns the count through
        /// _listCount. The settings-based filter is not applied here; the groups and end ways are
        /// set directly.
        /// </summary>
        public virtual Boolean AlcMeasureReadDayOfPrintCount(ref int _listCount)
        {
            Boolean rc = false;
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();
            DBErrorObject DBErr = new DBErrorObject();

            ASO.isSort_receive_date = true;
            ASO.isSokutei_way_group1 = GlobalData.Setting.MiniPrinterSection.isPrintMeasureCompleted;  //アルコール測定完了データ     
            ASO.isSokutei_way_group3 = GlobalData.Setting.MiniPrinterSection.isPrintMeasureCompleted;  //アルコール測定無響応完了データ
            ASO.isSokutei_way_group4 = GlobalData.Setting.MiniPrinterSection.isPrintPRO2EmailReceived;  //アルコール測定PROⅡモバイル結果データ
            ASO.isSokutei_way_group5 = GlobalData.Setting.MiniPrinterSection.isPrintMobileEmailReceived;  //アルコール測定PROⅡメール送信結果受信データ
            // Remote data is included only when completed-print is on and TCP receive linking is
            // enabled.
            ASO.isSokutei_way_group9 = GlobalData.Setting.MiniPrinterSection.isPrintMeasureCompleted && GlobalData.Setting.TCPDataMargeSection.isUseTCPReceiveDataRelatedAction; //アルコール_遠隔
            ASO.isSokutei_way_group2 = false; //アルコール測定完了データ・アルコール未測定　非表示
            ASO.isSokutei_way_group6 = false; //アルコール測定完了データ・メール送信正常データ　非表示
            ASO.isSokutei_way_group7 = false; //アルコール測定強制終了→非表示
            ASO.isSokutei_way_group8 = false; //アルコール測定完了データ・新規データ　非表示
            ASO.isSokutei_way_group10 = false; //出退勤のみ
            ASO.sokutei_endWay = new List<Int32>() { 0, (int)SokuteiEndWayNum.NORMAL };
            ASO.isIncludeMisokutei = false;

            DateTime now = AlcRecUtilityClass.NowDateTime();
            DateTime sysDateStart = (AlcRecUtilityClass.GetSystemDate()).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);
            DateTime from = sysDateStart;

            // The window is the current business day by receive date, from the boundary hour to
            // the same hour the next day.
            ASO.receive_date_from = from;
            DateTime sysDateEnd = (AlcRecUtilityClass.GetSystemDate()).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);
            ASO.receive_date_to = sysDateEnd.AddDays(1);

            List<AlcMeasureObject> alcList = new List<AlcMeasureObject>();
            rc= obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);
            // The count is taken whether or not the read succeeded, and no message is stored.
            _listCount = alcList.Count;
            return rc;
        }

        //前乗り待機者一覧（アルコール）
        public virtual Boolean AlcMeasureProspectiveCheckListToday(ref List<AlcMeasureObject> alcList, String member_id = null)
        {
            // Today's list is keyed by receive date and uses the system date as the day.
            return AlcMeasureProspectiveCheckListToday(AlcRecUtilityClass.GetSystemDate(), ref alcList, member_id);
        }

        //前乗り待機者一覧（アルコール）
        public virtual Boolean AlcMeasureProspectiveCheckListPast(ref List<AlcMeasureObject> alcList, String member_id = null)
        {
            // The past list is keyed by measurement date and uses the current clock's calendar
            // date.
            return AlcMeasureProspectiveCheckListPast(AlcRecUtilityClass.NowDateTime().Date, ref alcList, member_id);
        }

        //前乗り待機者一覧（アルコール）今日
        public virtual Boolean AlcMeasureProspectiveCheckListToday(DateTime searchDate, ref List<AlcMeasureObject> alcList, String member_id = null)
        {
            return AlcMeasureProspectiveCheckListType(AlcMeasureSelectObject.SokuteiSearchType.RECIEVE_DATE, searchDate, ref alcList, member_id);
        }

        //前乗り待機者一覧（アルコール）過去
        public virtual Boolean AlcMeasureProspectiveCheckListPast(DateTime searchDate, ref List<AlcMeasureObject> alcList, String member_id = null)
        {
            return AlcMeasureProspectiveCheckListType(AlcMeasureSelectObject.SokuteiSearchType.SOKUTEI_DATE, searchDate, ref alcList, member_id);
        }

        //前乗り待機者一覧（アルコール）
        protected virtual Boolean AlcMeasureProspectiveCheckListType(AlcMeasureSelectObject.SokuteiSearchType searchType, DateTime searchDate, ref List<AlcMeasureObject> alcList, String member_id = null)
        {
            Boolean rc = false;

            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();

            if (!String.IsNullOrEmpty(member_id)) {
                ASO.member_id = member_id;
            }

            short attendanceLeavingLinkingSpan = GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingLinkingSpan;

            ASO.sokutei_search_type = searchType;

            // Example: searchDate the 10th at 00:00, span 1, boundary 4: from the 9th 04:00 to the
            // 12th 03:59:59.
            ASO.sokutei_dateTime_from = ((searchDate).AddDays(-1 * attendanceLeavingLinkingSpan)).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);
            ASO.sokutei_dateTime_to = (searchDate).AddDays(1).AddSeconds(-1).AddDays(attendanceLeavingLinkingSpan).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);

            ASO.misokutei_search_type = searchType;
            // The unmeasured range uses whole calendar days without the boundary hour, so the same
            // example gives the 9th 00:00 to the 11th 23:59:59.
            ASO.misokutei_search_dateTime_from = searchDate.Date.AddDays(-1 * attendanceLeavingLinkingSpan);
            ASO.misokutei_search_dateTime_to = searchDate.Date.AddDays(1).AddSeconds(-1).AddDays(attendanceLeavingLinkingSpan);
            ASO.kinmu_kubun = 7;
            ASO.misokutei_kinmu_kubun = 7;

            rc = obj.AlcMeasureReadProspectiveCheckList(ASO, ref alcList, ref DBErr);

            AlcMeasureExtra obj2 = new AlcMeasureExtra();
            // Conversion runs whether or not the read succeeded, and no message is stored.
            obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);

            return rc;
        }

        //おいかけ禁止一覧表
        public virtual Boolean AlcMeasureReadBreak(ref List<AlcMeasureObject> alcList)
        {
            Boolean rc = false;
            MsgObject msg = new MsgObject();
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            DBErrorObject DBErr = new DBErrorObject();
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();

            // The window is one business day by measurement time, from the boundary hour to the
            // same hour the next day.
            DateTime dt = (AlcRecUtilityClass.GetSystemDate()).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);

            ASO.sokutei_dateTime_from = dt;
            ASO.sokutei_dateTime_to = dt.AddDays(1);

            rc = obj.AlcMeasureReadPreventLeftCheckList(ASO, ref alcList, ref DBErr);

            AlcMeasureExtra obj2 = new AlcMeasureExtra();
            obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);

            return rc;
        }

        //TCP通信時の送信用データ取得メソッド
        public virtual Boolean AlcMeasureReadTCPClient(DateTime recieve_dateTime_from, ref List<AlcMeasureObject> alcList)
        {
            Boolean rc = false;
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();
            DBErrorObject DBErr = new DBErrorObject();

            ASO.isSokutei_way_group2 = false; //モード２受信データ
            ASO.isSokutei_way_group4 = false; //モード７送信データ
            ASO.isSokutei_way_group5 = false; //モード８受付テーブル登録データ
            ASO.isSokutei_way_group6 = false; //モードフィルタ待ちデータ
            ASO.isSokutei_way_group7 = false; //異常測定終了
            ASO.isSokutei_way_group8 = false; //モード２受信データ
            ASO.isSokutei_way_group10 = false; //出退勤のみ
            // Allowed end ways include timeouts and forced ends, not only normal completion.
            ASO.sokutei_endWay = new List<Int32>() { (int)SokuteiEndWayNum.NORMAL,    //正常終了
                                                     (int)SokuteiEndWayNum.TIMEOUT,   //途中放棄
                                                     (int)SokuteiEndWayNum.PRO2,      //PRO2
                                                     (int)SokuteiEndWayNum.SYSTEM,    //強制終了（機器エラー）
                                                     (int)SokuteiEndWayNum.INSPECTION,//強制終了（試薬交換）
                                                     (int)SokuteiEndWayNum.POWEROFF,  //強制終了（電源OFF)
                                                     (int)SokuteiEndWayNum.MANUAL     //強制終了（手動）
                                                     };

            ASO.isSort_sokutei_date = true;
            ASO.receive_date_from = recieve_dateTime_from;
            ASO.breakData_sokutei_dateTime_from = recieve_dateTime_from;

            // No extra or conversion step runs, so rows go out in the form the reader returns
            // them.
            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            return rc;
        }

        //TCPServer時の送受信済みデータ取得ロジック
        public virtual DateTime AlcMeasureReadTCPServer(String guid, DateTime DefDateTime)
        {
            Boolean rc = false;
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();
            DBErrorObject DBErr = new DBErrorObject();
            List<AlcMeasureObject> alcList = new List<AlcMeasureObject>();
            DateTime rtnDateTime = DefDateTime;

            //システムNoを指定して、遠隔受信データの最新の情報を取得
            ASO.isSokutei_way_group1 = false; //整合データ
            ASO.isSokutei_way_group2 = false; //モード２受信データ
            ASO.isSokutei_way_group3 = false; //無響応整合データ
            ASO.isSokutei_way_group4 = false; //モード７
            ASO.isSokutei_way_group5 = false; //モード８受付テーブル登録データ
            ASO.isSokutei_way_group6 = false; //モードフィルタ待ちデータ
            ASO.isSokutei_way_group7 = false; //異常測定データ
            ASO.isSokutei_way_group8 = false; //ＰＣ排除データ
            ASO.isSokutei_way_group9 = true;  //遠隔データ
            ASO.isSokutei_way_group10 = false; //出退勤のみ
            ASO.sokutei_officeCd = guid; //指定のシステムNo

            // Descending sort with Limit 1 keeps only the latest row.
            ASO.isSort_sender_recieve_date_desc = true;
            ASO.Limit = 1;

            ASO.sokutei_dateTime_from = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

            // rc is not checked; a failed read with an empty list falls back to DefDateTime.
            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            if (alcList.Count > 0) {
                rtnDateTime = alcList[0].sender_receive_date;
            }

            return rtnDateTime;
        }

        //出勤調査する場合のメソッド
        public virtual Boolean AlcMeasureReadTodaySokuteiCountJudge(String memberId, ref List<AlcMeasureObject> alcList)
        {
            Boolean rc = false;
            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();
            DBErrorObject DBErr = new DBErrorObject();

            ASO.isSokutei_way_group1 = true; //整合データ
            ASO.isSokutei_way_group2 = false; //モード２受信データ
            ASO.isSokutei_way_group3 = true; //無響応整合データ
            ASO.isSokutei_way_group4 = false; //モード７
            ASO.isSokutei_way_group5 = false; //モード８受付テーブル登録データ
            ASO.isSokutei_way_group6 = false; //モードフィルタ待ちデータ
            ASO.isSokutei_way_group7 = false; //異常測定データ
            ASO.isSokutei_way_group8 = false; //ＰＣ排除データ
            ASO.isSokutei_way_group9 = true;  //遠隔データ
            ASO.isSokutei_way_group10 = false; //出退勤のみ
            ASO.sokutei_endWay = new List<Int32>() {            (int)SokuteiEndWayNum.NORMAL };

            ASO.member_id = memberId; //会員ID指定

            DateTime dt = (AlcRecUtilityClass.GetSystemDate()).AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);
            DateTime dtend = dt.AddDays(1);

            ASO.sokutei_dateTime_from = dt;
            ASO.sokutei_dateTime_to = dtend;

            ASO.isSort_receive_date = true;

            // Flag passed to the reader to mark this as the today count-judge query.
            ASO.isTodaySokuteiCountJudge = true;

            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            AlcMeasureExtra obj2 = new AlcMeasureExtra();
            obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);

            return rc;
        }

        //CSV出力（遠隔取得用）
        public virtual Boolean AlcMeasureReadOutputCSV(DateTime outputTime, ref List<AlcMeasureObject> alcList)
        {
            Boolean rc = false;

            AlcMeasureDBRead obj = new AlcMeasureDBRead() { DBEngine = this._db_engine };
            AlcMeasureSelectObject ASO = new AlcMeasureSelectObject();
            DBErrorObject DBErr = new DBErrorObject();

            // Measurement start times are taken from the 24 hours before outputTime, ending one
            // second before it.
            ASO.sokutei_startDateTime_from = outputTime.AddDays(-1);
            ASO.sokutei_startDateTime_to = outputTime.AddSeconds(-1);
            ASO.misokutei_search_type = AlcMeasureSelectObject.SokuteiSearchType.SOKUTEI_DATE;
            // The unmeasured day depends on the boundary hour. With boundary 4, output at the 10th
            // 05:00 uses the 9th 00:00 to 23:59:59, and output at the 10th 03:00 uses the 10th
            // 00:00 to 23:59:59.
            if (outputTime.Hour >= GlobalData.Setting.ManagerSection.dailyLimitOclock) {
                ASO.misokutei_search_dateTime_from = outputTime.Date.AddDays(-1);
                ASO.misokutei_search_dateTime_to = outputTime.Date.AddSeconds(-1);
            } else {
                ASO.misokutei_search_dateTime_from = outputTime.Date;
                ASO.misokutei_search_dateTime_to = outputTime.Date.AddDays(1).AddSeconds(-1);
            }
            ASO.isSort_sokutei_date = true;
            ASO.isSokutei_way_group7 = false; //異常測定　非表示
            ASO.isResultSearch = true;

            rc = obj.AlcMeasureRead(ASO, ref alcList, ref DBErr);

            AlcMeasureExtra obj2 = new AlcMeasureExtra();
            obj2.ConvertAlcoholUnitMatchingSetting(ref alcList);

            return rc;
        }

        /// <summary>
        /// Stores a read-failure message with the same word argument in both cases. A zero error
        /// number gets a fixed fallback code, otherwise the database error number is used. It is
        /// posted only when monitor is nonzero.
        /// </summary>
        protected virtual void SetDBErrResultMessage(DBErrorObject DBErr, int monitor)
        {
            MsgObject msg = new MsgObject();
            if (DBErr.err_No == 0) {
                msg.cd = 22099135;
                msg.word = new String[] { "結果読込" };
            } else {
                msg.cd = DBErr.err_No;
                msg.word = new String[] { "結果読込" };
            }
            if (monitor != 0) {
                MonitorMsgManageClass.AddMonitorMsg(msg, monitor);
            }
            this._lastMsgObj = (msg);
        }

        /// <summary>
        /// Hands out a copy of the stored message and clears the field, so a second call without a
        /// new read returns null.
        /// </summary>
        public virtual MsgObject GetLastMsgObj()
        {
            if (this._lastMsgObj == null) return null;

            //DeepCloneをコピーに
            MsgObject msg = (MsgObject)this._lastMsgObj.Clone();
            this._lastMsgObj = null;

            return msg;
        }
    }
}
