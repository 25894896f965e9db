/*
 * Reads measurement results through BldMeasureDBRead. Each public method creates a fresh
 * BldMeasureDBRead that uses the engine set through DBEngine, then builds a BldMeasureSelectObject
 * for its own case: a mail receive window, the current statistics day, a caller's filter, a TCP
 * start time, one office's latest record, or a member's readings. Most of them exclude records
 * whose measure way is ModeSokuteiTypeEnum.ERROR. Several methods turn the outcome into a
 * MsgObject kept in _lastMsgObj, which GetLastMsgObj hands out once. BldMeasureGetAverage also
 * drops the extreme values of recent readings before averaging them through CalcAverage and
 * CalcBldAverageDelCnt.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using VeltaRel.Global;
using VeltaRel.FileIO;

using static TDUtil.DB.DBCommon;
using RecDB.DB;
using RecDB.Object;

using RecCore.Global;
using RecCore.Object;


namespace RecDB.DB
{
    /// <summary>
    /// 測定結果読込DB処理管理ｸﾗｽ：ベース
    /// </summary>
    public class BldMeasureReadManager_Base
    {

        #region "Property"

        /// <summary>
        /// DBエンジンタイプ
        /// </summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngine
        {
            // This property is write-only. Every method copies _db_engine into the
            // BldMeasureDBRead it creates, so set it before calling any of them; until then the
            // Access MDB engine from the field initializer is used.
            set { _db_engine = value; }
        }

        #endregion


        #region "Field"

        /// <summary>最後に作られたｴﾗｰﾒｯｾｰｼﾞを保持します</summary>
        protected MsgObject _lastMsgObj = null;

        /// <summary>システムログファイル操作クラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();

        /// <summary>DBエンジンタイプ</summary>
        protected TDUtil.DB.DBCommon.DBEngineType _db_engine = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;

        #endregion

        #region "Method"

        #region "バージョン情報"

        /// <summary>
        /// Data部DBバージョン情報の取得
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="dbMode">本番or過去</param>
        /// <param name="version">Data部DBバージョン情報</param>
        /// <returns>取得結果　成/否</returns>
        public virtual bool Version_Data1(int monitor, int dbMode, ref int version)
        {
            bool isRet = false;

            // A new reader is made per call, so no reader state carries over between calls.
            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            DBErrorObject errorStatus = new DBErrorObject();

            // 検索
            isRet = bldDbRead.GetDBVersion_Data1(dbMode, ref version, ref errorStatus);

            MsgObject msgObj = new MsgObject();
            // Success gets its own code. A failure with no error number from the DB layer gets a
            // fixed fallback code, and any other failure passes the DB error number through as the
            // message code.
            if (isRet)
            {
                //◆DBバージョン取得成功
                msgObj.cd = (int)MsgRecDB.R0003010182;
            }
            else if (errorStatus.err_No == 0)
            {
                //◆選択測定結果取得失敗(理由なし)
                msgObj.cd = (int)MsgRecDB.R0003010167;
            }
            else
            {
                msgObj.cd = errorStatus.err_No;
            }

            // エラー時にモニター通知する場合
            if (isRet == false && monitor != 0)
            {
                // Only failures are posted, and only when a monitor id other than 0 is given. On
                // success the message is still kept in _lastMsgObj.
                MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
            }

            // メッセージの保持する
            _lastMsgObj = msgObj;

            return isRet;
        }


        #endregion

        #region "件数取得"

        /// <summary>
        /// 指定された条件でのＤB登録件数を取得し、返します。
        /// </summary>
        /// <param name="BSO">検索用パラメータ</param>
        public virtual int BldMeasureReadCount(BldMeasureSelectObject BSO)
        {
            // No message is built here and the read's success flag is ignored. On failure the
            // count is whatever BldMeasureCount left in intCnt, which starts at 0.
            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            DBErrorObject errorStatus = new DBErrorObject();
            //戻り値の初期化
            int retCnt = 0;
            int intCnt = 0;

            //通信エラー除外
            BSO.not_sokutei_way_list = new List<int>() { (int)ModeSokuteiTypeEnum.ERROR };

            //測定結果の数を取得する
            bldDbRead.BldMeasureCount(1, BSO, ref intCnt, ref errorStatus);
            //データの抜けがないように「＞」「＜」で取得しているため、「＝」の現在読み込んだデータ数も追加する。
            retCnt += intCnt;

            // retCnt is just intCnt, because it starts at 0 and is added once.
            return retCnt;
        }


        #endregion

        #region "測定結果読込"

        #region "遠隔参照処理"

        /// <summary>
        /// 測定結果(ﾒｰﾙ)をDBから読み込みます。
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="receive_date_start">ﾒｰﾙ受信日時【ＦＲＯＭ】</param>
        /// <param name="receive_date_end">ﾒｰﾙ受信日時【ＴＯ】</param>
        /// <param name="bldList">読み込んだ測定結果情報</param>
        /// <returns>True=成功</returns>
        public virtual bool BldMeasureReadReceiveMail(int monitor, DateTime receive_date_start, DateTime receive_date_end, ref List<BldMeasureObject> bldList)
        {
            bool isRet = false;

            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            DBErrorObject errorStatus = new DBErrorObject();

            // 検索条件
            BldMeasureSelectObject BSO = new BldMeasureSelectObject();
            // The mail read is limited to mail-mode records whose POP receive time falls between
            // the two given times; communication-error records are excluded.
            BSO.not_sokutei_way_list = new List<int>() { (int)ModeSokuteiTypeEnum.ERROR };
            BSO.isMode_mail_sokutei = true;
            BSO.recv_popRecvDatetime_from = receive_date_start;
            BSO.recv_popRecvDatetime_to = receive_date_end;

            isRet = bldDbRead.BldMeasureRead(BSO, ref bldList, ref errorStatus);

            MsgObject msgObj = new MsgObject();
            // On success the message is stored directly. On failure SetDBErrResultMessage builds,
            // posts and stores the error message instead.
            if (isRet)
            {
                msgObj.cd = (int)MsgRecDB.R0000010021;
                _lastMsgObj = msgObj;
            }
            else
            {
                SetDBErrResultMessage(errorStatus, monitor);
            }

            return isRet;
        }


        #endregion

        #region "一般結果取得処理"

        /// <summary>
        /// 当日分測定結果情報を受信日時で抽出します。(表示モード無関係)
        /// </summary>
        /// <param name="monitor">エラー時の通知先</param>
        /// <param name="bldList">読み込んだ測定結果情報</param>
        /// <returns>取得結果　成/否</returns>
        public virtual bool BldMeasureReadTodayIgnoreDisplayMode(int monitor, ref List<BldMeasureObject> bldList)
        {
            // 戻り値の初期化
            bool isRet = false;
            MsgObject msgObj = new MsgObject();

            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            DBErrorObject errorStatus = new DBErrorObject();

            // 測定結果１件分パラメータ
            BldMeasureSelectObject BSO = new BldMeasureSelectObject();

            // Results are sorted by receive date.
            BSO.isSort_receive_date = true;
            // 通信エラー除外
            BSO.not_sokutei_way_list = new List<int>() { (int)ModeSokuteiTypeEnum.ERROR };

            // １件目のアルコール測定結果情報表示時は、最後に測定したデータの表示のみを行う
            DateTime baseTime = AlcRecUtilityClass.NowDateTime();       // 現在日時
            // The statistics day starts at the system date plus dailyLimitOclock hours. For
            // example, with a limit of 4 the day starts at 04:00 of the system date.
            DateTime baseDate = AlcRecUtilityClass.GetSystemDate().AddHours(((ManagerSectionObject_Base)(GlobalData.Setting.ManagerSection)).dailyLimitOclock);    // 統計処理日
            DateTime displayDate = baseDate;
            // 開始時間を更新する
            if (baseTime >= baseDate
                && baseTime < baseDate.AddMinutes(((MonitorSectionObject_Base)(GlobalData.Setting.MonitorSection)).displayResultShiftTime_findOut))
            {
                // Right after the day boundary, the start moves back by
                // displayResultShiftTime_findOut minutes, so results from just before the boundary
                // still show. With a 04:00 boundary and a 30-minute shift, a call at 04:10 reads
                // from 03:30; a call at 05:00 reads from 04:00.
                displayDate = displayDate.AddMinutes(
                                    0 - ((MonitorSectionObject_Base)(GlobalData.Setting.MonitorSection)).displayResultShiftTime_findOut);
            }

            BSO.receive_date_from = displayDate;    // 統計処理当日から
            DateTime baseDate_next = AlcRecUtilityClass.GetSystemDate().AddHours(((ManagerSectionObject_Base)(GlobalData.Setting.ManagerSection)).dailyLimitOclock);
            // The end is the same boundary one day later, e.g. 04:00 of the next day. It is
            // computed from a second GetSystemDate call rather than reusing baseDate.
            BSO.receive_date_to = baseDate_next.AddDays(1);                                 // 次の日の開始時間まで

            isRet = bldDbRead.BldMeasureRead(BSO, ref bldList, ref errorStatus);

            // The display mode is not part of the filter; only the receive-time window and the
            // error exclusion apply.
            if (isRet)
            {
                msgObj.cd = (int)MsgRecDB.R0000010021;
                _lastMsgObj = msgObj;
            }
            else
            {
                SetDBErrResultMessage(errorStatus, monitor);
            }

            return isRet;
        }


        #endregion
        #region "管理設定: 過去参照処理"

        /// <summary>
        /// 測定結果をDBから読み込みます。
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="BSO">検索用パラメータ</param>
        /// <param name="bldList">読み込んだ測定結果情報</param>
        /// <returns>True=成功</returns>
        public virtual bool BldMeasureReadPast(int monitor, BldMeasureSelectObject BSO, ref List<BldMeasureObject> bldList)
        {
            bool isRet = false;

            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            DBErrorObject errorStatus = new DBErrorObject();

            //通信エラー除外
            BSO.not_sokutei_way_list = new List<int>() { (int)ModeSokuteiTypeEnum.ERROR };

            // Apart from the forced exclusion of error records, the caller's BSO is used as given,
            // including its sorting and date limits.
            isRet = bldDbRead.BldMeasureRead(BSO, ref bldList, ref errorStatus);

            MsgObject msgObj = new MsgObject();
            if (isRet)
            {
                msgObj.cd = (int)MsgRecDB.R0000010021;
                _lastMsgObj = msgObj;
            }
            else
            {
                SetDBErrResultMessage(errorStatus, monitor);
            }

            return isRet;
        }

        #endregion

        #region "ＴＣＰ処理取得測定結果"

        /// <summary>
        /// TCP/IP通信受信時間で測定結果情報を読み込みます。
        /// (取得する件数は、DB上にある件数。)
        /// </summary>
        /// <param name="recieve_dateTime_from">取得開始日時</param>
        /// <param name="bldList">読み込んだ測定結果情報</param>
        /// <returns>取得結果　成/否</returns>
        public virtual bool BldMeasureReadTCPClient(
                DateTime recieve_dateTime_from, ref List<BldMeasureObject> bldList)
        {
            // This reader builds no message and leaves _lastMsgObj unchanged, so failure shows
            // only in the return value and in bldList.
            bool isRet = false;

            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            BldMeasureSelectObject BSO = new BldMeasureSelectObject();
            DBErrorObject errorStatus = new DBErrorObject();

            BSO.not_sokutei_way_list = new List<int>() { (int)ModeSokuteiTypeEnum.ERROR };
            BSO.isSort_sokutei_date = true;

            // Only a lower bound is set, so every record received at or after this time is read,
            // sorted by measurement date.
            BSO.receive_date_from = recieve_dateTime_from;

            isRet = bldDbRead.BldMeasureRead(BSO, ref bldList, ref errorStatus);

            return isRet;
        }


        #endregion

        #region "ＴＣＰ処理取得機器情報"

        /// <summary>
        /// TCP/IP通信受信時間を取得します。
        /// </summary>
        /// <param name="guid">取得対象機器ＩＤ</param>
        /// <param name="DefDateTime">返却データ未存在時の日付</param>
        /// <returns>送受信日時</returns>
        public virtual DateTime BldMeasureReadTCPServer(string guid, DateTime DefDateTime)
        {
            // The read result isRet is not checked. A failed read leaves bldList empty, so the
            // default date is returned just as when nothing matches.
            bool isRet = false;

            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            BldMeasureSelectObject BSO = new BldMeasureSelectObject();
            DBErrorObject errorStatus = new DBErrorObject();
            List<BldMeasureObject> bldList = new List<BldMeasureObject>();

            // デフォルトで設定したい日付
            DateTime sendReceiveDate = DefDateTime;

            BSO.not_sokutei_way_list = new List<int>() { (int)ModeSokuteiTypeEnum.ERROR };
            BSO.sokutei_officeCd = guid;
            // Descending sender/receive date with Limit 1 makes the single returned row the latest
            // one for this office code.
            BSO.isSort_sender_recieve_date_desc = true;
            BSO.Limit = 1;
            // MIN_DATE as the lower bound sets a measurement-date condition while keeping every
            // date.
            BSO.sokutei_dateTime_from = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

            isRet = bldDbRead.BldMeasureRead(BSO, ref bldList, ref errorStatus);

            if (bldList.Count > 0)
            {
                // The newest record's sender_receive_date replaces DefDateTime only when a row
                // came back.
                sendReceiveDate = bldList[0].sender_receive_date;
            }
            return sendReceiveDate;
        }


        #endregion

        #region "アルコール検知読込"

        #region "平均値計算"
        /// <summary>
        /// 本体測定結果の平均値を計算し、返します
        /// </summary>
        /// <param name="member_id">測定対象者ID</param>
        /// <param name="bld_hi_per">血圧高（％）</param>
        /// <param name="bld_low_per">血圧低（％）</param>
        /// <param name="bld_pulse_per">脈拍（％）</param>
        /// <returns>True=件数あり　
        /// false=件数なし</returns>
        public virtual bool BldMeasureGetAverage(string member_id, ref Int16 bld_hi_per, ref Int16 bld_low_per, ref Int16 bld_pulse_per)
        {
            bool isRet = false;

            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            BldMeasureSelectObject BSO = new BldMeasureSelectObject();
            DataTable  loadDataTbl = null;
            DataTable calcDataTbl = new DataTable();
            DBErrorObject errorStatus = new DBErrorObject();

            // The outputs are zeroed first, so a failed DB read returns false with all three
            // values at 0.
            bld_hi_per = 0;
            bld_low_per = 0;
            bld_pulse_per = 0;

            BSO.member_id = member_id;

            // 検索条件（測定日時）
            // システム日付より昨日～
            BSO.sokutei_system_date_from = (AlcRecUtilityClass.GetSystemDate(DateTime.Now)).AddDays(-1);
            // This appends to the list the select object already holds instead of replacing it.
            BSO.not_sokutei_way_list.Add((int)ModeSokuteiTypeEnum.ERROR);
            // In the RECV_ONLY_USE mode, records of the AVERAGE measure way are also left out of
            // the average.
            if (((BldMeasureSectionObject_Base)(GlobalData.Setting.BldMeasureSection)).selectDataUseAveraging == (int)BldMeasureSelectDataUseEnum.RECV_ONLY_USE)
            {
                // 測定結果情報(平均値計算)抽出条件が
                // -受信データのみを使用する「=1」
                // の場合のみ : 平均血圧測定を除外する
                BSO.not_sokutei_way_list.Add((int)ModeSokuteiTypeEnum.AVERAGE);
            }

            // 測定結果(平均算出用)を取得する
            isRet = bldDbRead.BldMeasureReadAverage(BSO, ref loadDataTbl, ref errorStatus);

            // If the read fails, false is returned with the zeroed outputs and no message is
            // stored.
            if (!isRet)
            {
                // DB抽出失敗時はNGを返す
                return isRet;
            }

            // 構造だけコピー
            calcDataTbl = loadDataTbl.Clone();

            // 本体測定結果の血圧(High/Low)、脈拍の平均値を計算
            // 同じ測定日時の場合は最初の１件を使用する
            string work_sokutei_date = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE.ToString();
            // A row is kept only when its sokutei_system_date differs from the previous kept row.
            // Duplicates are therefore dropped only when they are adjacent in the order the DB
            // layer returned them. Clone above copied just the columns, so calcDataTbl starts
            // empty.
            foreach (DataRow datRow in loadDataTbl.Rows)
            {
                if (work_sokutei_date != datRow["sokutei_system_date"].ToString())
                {
                    // 平均算出用に保持
                    calcDataTbl.LoadDataRow(datRow.ItemArray, true);
                    work_sokutei_date = datRow["sokutei_system_date"].ToString();

                    // Collection stops once bldAverageTerm distinct dates are held. A term of 0
                    // can never equal the count after a row is added, so then every distinct row
                    // is used.
                    if (calcDataTbl.Rows.Count == ((BldMeasureSectionObject_Base)(GlobalData.Setting.BldMeasureSection)).bldAverageTerm)
                    {
                        // 参照日数件数取得で、対象データをメンバに移して終了
                        break;
                    }
                }
            }

            // 平均計算
            bld_hi_per = this.CalcAverage(calcDataTbl, DBTargetItemNameBldMeasure.bld_hi.ToString());
            bld_low_per = this.CalcAverage(calcDataTbl, DBTargetItemNameBldMeasure.bld_low.ToString());
            bld_pulse_per = this.CalcAverage(calcDataTbl, DBTargetItemNameBldMeasure.bld_pulse.ToString());
            // True is returned even when too few rows exist; CalcAverage then yields 0 for each
            // value.
            isRet = true;

            return isRet;
        }

        /// <summary>
        /// 指定された結果の生体反映用測定値（％）を平均化し、返します。
        /// </summary>
        /// <param name="dataTbl">計算対象のデータテーブル</param>
        /// <param name="itemName">処理対象項目名</param>
        /// <returns>平均値</returns>
        private Int16 CalcAverage(DataTable dataTbl, string itemName)
        {
            // This is a trimmed mean: CalcBldAverageDelCnt decides how many values to cut from
            // each end, and the rest are averaged with truncation.
            Int16 ret_val = 0;
            Int16 sum_val = 0;

            Int16 del_cnt = 0;


            List<Int16> calc_list = new List<short>();

            // リストにアイテムの値を入れる
            foreach (DataRow row in dataTbl.Rows)
            {
                // Field<Int16> reads the column as a short; the three callers pass bld_hi, bld_low
                // and bld_pulse.
                calc_list.Add(row.Field<Int16>(itemName));
            }

            // 検索件数分の削除件数を求める
            del_cnt = CalcBldAverageDelCnt((Int16)calc_list.Count);

            // 検索件数が3件未満の場合（削除件数が0の場合）
            // 平均を取らず０を返す
            if (del_cnt == 0)
            {
                // 戻り値の初期化
                return ret_val;
            }

            // 検索件数が安全データのみの履歴データは除外しないため
            // 計算の必要はなし。
            if (calc_list.Count <= del_cnt * 2)
            {
                // 戻り値の初期化
                return ret_val;
            }

            // 昇順に並び替え
            calc_list.Sort();

            // 上位削除件数分を削除
            calc_list.RemoveRange(0, del_cnt);

            // 降順に並び替え
            calc_list.Reverse();

            // 下位削除件数分を削除
            calc_list.RemoveRange(0, del_cnt);

            // 残っている値を取得して合計
            foreach (Int16 val in calc_list)
            {
                // The sum is kept in an Int16, the same type as the values.
                sum_val += val;
            }

            // 平均値を切り捨てて取得
            ret_val = (Int16)(sum_val / calc_list.Count);

            // Integer division truncates the result. In the example, 300 / 3 gives 100, and a sum
            // of 301 would also give 100.
            return ret_val;
        }


        /// <summary>
        /// 生体反映用測定値（％）取得時の削除件数を求め、返します。
        /// </summary>
        /// <param name="dataCnt">検索件数</param>
        /// <returns>削除件数</returns>
        private Int16 CalcBldAverageDelCnt(Int16 dataCnt)
        {
            // The cut count per end grows with the row count: 0 below 3, 1 for 3–13, 2 for 14–20,
            // 3 for 21–27 and 4 for 28–34.
            Int16 retCnt = 0;

            //検索件数が3件未満の場合は、0件
            if (3 <= dataCnt && dataCnt <= 13)
            {
                retCnt = 1;
            }
            else if (14 <= dataCnt && dataCnt <= 20)
            {
                retCnt = 2;
            }
            else if (21 <= dataCnt && dataCnt <= 27)
            {
                retCnt = 3;
            }
            else if (28 <= dataCnt && dataCnt <= 34)
            {
                retCnt = 4;
            }
            else if (35 <= dataCnt)
            {
                // 検索件数が35件以上の場合は、検索件数に応じて
                // 7件毎に1件ずつ削除件数が増える。
                Int16 calcCnt = (Int16)(dataCnt - 35);          // 35件以降の件数のみ算出
                // From 35 rows up, one more value is cut for each full 7 rows. For example, 35–41
                // rows give 5, 42 gives 6 and 49 gives 7.
                Int16 calcChk = (Int16)(calcCnt / 7);
                retCnt = (Int16)(5 + calcChk);                  // 5件からスタート
            }

            // 削除件数を返す
            return retCnt;
        }

        #endregion
        #region "試飲反映用読込"

        /// <summary>
        /// 検知測定時刻前後の測定結果取得
        /// </summary>
        /// <param name="member_id">測定対象者ID</param>
        /// <param name="sokutei_dateTime">アルコール測定日時</param>
        /// <param name="bldList">読み込んだ測定結果情報</param>
        /// <returns>取得結果　成/否</returns>
        public virtual bool BldMeasureReadTenko(
                string member_id, DateTime sokutei_dateTime, ref List<BldMeasureObject> bldList)
        {
            // This reader stores no message; its result shows only in the return value and
            // bldList.
            bool isRet = false;

            BldMeasureDBRead bldDbRead = new BldMeasureDBRead() { DBEngine = _db_engine };
            BldMeasureSelectObject BSO = new BldMeasureSelectObject();
            DBErrorObject errorStatus = new DBErrorObject();

            // 検索条件をセットする
            BSO.member_id = member_id;

            // 連動条件により検索条件を変更する
            // 0=相互:検知時間前後
            // 1=起動●:検知時間以前
            // 2＝起動○:起動時間以降
            switch (((BldMeasureSectionObject_Base)(GlobalData.Setting.BldMeasureSection)).selectAlcBldLinkingType)
            {
                // MUTUAL reads within alcBldLinkingSpan minutes on both sides of the alcohol
                // measurement time. With a 30-minute span and 08:00, that is 07:30 to 08:30.
                case (int)BldMeasureSelectAlcBldLinkingEnum.MUTUAL:
                    BSO.sokutei_dateTime_from = sokutei_dateTime.AddMinutes(0 - ((BldMeasureSectionObject_Base)(GlobalData.Setting.BldMeasureSection)).alcBldLinkingSpan);
                    BSO.sokutei_dateTime_to = sokutei_dateTime.AddMinutes(((BldMeasureSectionObject_Base)(GlobalData.Setting.BldMeasureSection)).alcBldLinkingSpan);
                    break;
                // BLD_LOW reads only before the alcohol measurement, from span minutes earlier up
                // to that time.
                case (int)BldMeasureSelectAlcBldLinkingEnum.BLD_LOW:
                    BSO.sokutei_dateTime_from = sokutei_dateTime.AddMinutes(0 - ((BldMeasureSectionObject_Base)(GlobalData.Setting.BldMeasureSection)).alcBldLinkingSpan);
                    BSO.sokutei_dateTime_to = sokutei_dateTime;
                    break;
                // BLD_ONLY ignores sokutei_dateTime and takes the whole statistics day, from
                // system date plus dailyLimitOclock hours to one second before the same hour next
                // day, e.g. 04:00:00 to 03:59:59.
                case (int)BldMeasureSelectAlcBldLinkingEnum.BLD_ONLY:
                    BSO.sokutei_dateTime_from = AlcRecUtilityClass.GetSystemDate().AddHours(((ManagerSectionObject_Base)(GlobalData.Setting.ManagerSection)).dailyLimitOclock);
                    BSO.sokutei_dateTime_to = AlcRecUtilityClass.GetSystemDate().AddDays(1).AddHours(((ManagerSectionObject_Base)(GlobalData.Setting.ManagerSection)).dailyLimitOclock).AddSeconds(-1);
                    // Any other setting value leaves the measurement time unbounded, so all of the
                    // member's records are read.
                    break;
            }

            // This method calls BldMeasureReadTenko on the DB layer and sets no ERROR exclusion,
            // unlike the other readers here.
            isRet = bldDbRead.BldMeasureReadTenko(BSO, ref bldList, ref errorStatus);

            return isRet;
        }


        #endregion

        #endregion

        #endregion

        #region "private"

        #region "DBエラー時のメッセージ統合処理"
        /// <summary>
        /// DBエラー時のメッセージ統合処理
        /// </summary>
        /// <param name="DBErr">エラー情報メッセージ</param>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        protected virtual void SetDBErrResultMessage(DBErrorObject DBErr, int monitor)
        {
            MsgObject msgObj = new MsgObject();
            // Both branches use the same word "結果読込" for the message text. Only the code differs:
            // a fixed global code when the DB layer gave no error number, otherwise that number.
            if (DBErr.err_No == 0)
            {
                //◆DBエラー(結果読込失敗)
                msgObj.cd = (int)MsgGlobal.R0099999999;
                msgObj.word = new string[] {"結果読込"};
            }
            else
            {
                msgObj.cd = DBErr.err_No;
                msgObj.word = new string[] { "結果読込" };
            }

            // エラー時にモニター通知する場合
            if (monitor != 0)
            {
                // A monitor id of 0 means the message is only stored, not posted.
                MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
            }

            // メッセージの保持する
            _lastMsgObj = msgObj;
        }
        #endregion

        #endregion

        #region "Public"

        /// <summary>
        /// 最後に作られたエラーメッセージを返します。
        /// </summary>
        public virtual MsgObject GetLastMsgObj()
        {
            // With no pending message, null is returned.
            if (this._lastMsgObj == null) return null;

            // 保持しているメッセージの値を渡す.その後クリアする
            MsgObject msgObj = (MsgObject)_lastMsgObj.Clone();
            // The stored message is cleared after a copy is taken, so a second call returns null
            // until another method stores a new message. Methods that never set _lastMsgObj leave
            // the previous message pending.
            this._lastMsgObj = null;

            return msgObj;
        }

        #endregion

        #endregion

    }
}
