/*
 * Polls a receive folder on a timer for .rlog CSV files. For each file it validates one row, turns
 * it into an AlcMeasureObject and queues the file for deletion; rejected files are moved to a
 * warning folder or deleted. Each tick runs ReadRlog, which holds a lock while scanning, appends
 * results to a shared list and, when email sending is enabled, builds send files from that list.
 * Callers start polling with ReadRlogStart, take and clear the accumulated results through the
 * AlcMeaObjs getter, and react to RlogChangeValue while results are waiting. ReadRlogStop halts
 * the timer; a scan still running then raises RlogThreadStop when it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using RecCore.FileIO;
using RecCore.Global;
using RecCore.Object;
using RecFileIO.Object;
using TDUtil.Common;
using TDUtil.FileIO;
using TDUtil.Global;
using VeltaRel.FileIO;
using VeltaRel.Global;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// Keeps the polling state, validation and conversion as virtual members so a subclass can
    /// replace single steps; InPutRlogClass below uses them unchanged.
    /// </summary>
    public class InPutRlogClass_Base : IDisposable
    {
        #region 基本要素

        /// <summary>対象フォルダにレコード数が0以上の場合読み込みスレッドを再開させるRlogイベントハンドラ</summary>
        public event EventHandler RlogChangeValue;
        /// <summary>対象フォルダにレコード数が0以下の場合読み込みスレッドを停止するRlogイベントハンドラ</summary>
        public event EventHandler RlogThreadStop;

        /// <summary> Systemログ </summary>
        protected SystemLogClass _SLC = new SystemLogClass();
        /// <summary>送信ファイル作成を行うクラス</summary>
        protected SokuteiResultMailSendFileMake _SRMSendFileMake = new SokuteiResultMailSendFileMake();

        /// <summary>AlcMeasureObjectが格納されているリスト※本クラスで使用しているのは検知結果のみです。</summary>
        protected List<AlcMeasureObject> _AlcMeaObjs = new List<AlcMeasureObject>();
        /// <summary>_AlcMeaObjsと読み込み処理を保護するロックオブジェクト</summary>
        private readonly object _AlcMeaObjsLock = new object();
        /// <summary>Rlogファイルの読み込みを行うパス</summary>
        protected string _ReadRlogPath = GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\mailrcv\\mail\\";
        /// <summary>InPutPath下のファイルを削除するリスト文字列パス</summary>
        protected List<string> _DelFilelist = new List<string>();
        /// <summary>スレッド動作CD</summary>
        protected int _monitorCD = 1;

        /// <summary>Rlog受信ログ</summary>
        protected Log_RecvRlogClass RLogLog = new Log_RecvRlogClass();
        /// <summary>
        /// Rlog用の入力基底クラス
        /// </summary>
        public InPutRlogClass_Base()
        {
            // Creating the folder up front lets Directory.GetFiles in ReadRlog enumerate it on the
            // first tick instead of throwing for a missing directory.
            DirectoryUtils.DirCreate(_ReadRlogPath);

            // Once ReadRlogStart starts the timer, it calls ReadRlog every 5000 ms.
            // System.Timers.Timer raises Elapsed on thread-pool threads, so ticks can overlap, and
            // ReadRlog guards against that with _IsThreadProcStatus.
            this._Timer = new System.Timers.Timer();
            this._Timer.Elapsed += new ElapsedEventHandler(ReadRlog);
            this._Timer.Interval = 5000;
        }

        /// <summary>
        /// 例外発生時にログ出力を抑止するかどうか
        /// </summary>
        protected bool _IsExErrorFlg = false;
        /// <summary>Rlog機能を使用するか判定を指定します。はじめはfalseです。</summary> 
        protected bool _readAlcMea = false;
        /// <summary> 定期的にスレッド動作を行うタイマ</summary>
        protected System.Timers.Timer _Timer;
        /// <summary>スレッド動作停止状態</summary>
        protected bool _IsThreadEnableStatus;
        /// <summary>スレッド処理中</summary>
        protected bool _IsThreadProcStatus;

        /// <summary>読み込んだRlogを保持するリスト型検知結果。</summary>
        public virtual List<AlcMeasureObject> AlcMeaObjs
        {
            get
            {
                // Each read drains the results. Under the same lock that ReadRlog holds while
                // scanning, the current list is handed out and an empty one takes its place. Two
                // reads in a row therefore return the accumulated items and then an empty list.
                lock (_AlcMeaObjsLock)
                {
                    List<AlcMeasureObject> retAlcMeaObj = new List<AlcMeasureObject>();
                    //保持しているAlcMeasureObjectのリストをretに渡す。
                    retAlcMeaObj = _AlcMeaObjs;
                    //保持しているAlcMeasureObjectのリストを初期化
                    _AlcMeaObjs = new List<AlcMeasureObject>();
                    return retAlcMeaObj;
                }
            }
            protected set { this._AlcMeaObjs = value; }
        }
        /// <summary>読み込んだRlog件数</summary>
        public virtual int AlicMeaObjCount
        {
            // Reads the current count without draining the list, unlike the AlcMeaObjs getter.
            get { return this._AlcMeaObjs.Count; }
        }

        /// <summary>
        /// スレッドの動作間隔。秒指定。（既定値1）
        /// </summary>
        public virtual int MonitorCD
        {
            get { return this._monitorCD; }
            set { this._monitorCD = value; }
        }

        /// <summary>
        /// AlcMeaObjsに1以上の値があった場合イベントを起こす
        /// </summary>
        /// <param name="e">イベントに含む任意のパラメータ</param>
        protected virtual void RlogChangeValueHandler(EventArgs e)
        {
            // Raised from the finally block of ReadRlog, on the timer's thread, after any tick
            // that ends with at least one result not yet taken through AlcMeaObjs.
            if (RlogChangeValue != null)
                RlogChangeValue(this, e);
        }
        /// <summary>
        /// スレッドを停止するイベント
        /// </summary>
        /// <param name="e">イベントに含む任意のパラメータ</param>
        protected virtual void RlogThreadStopHandler(EventArgs e)
        {
            // Raised from ReadRlog's finally block when a tick ends after ReadRlogStop has cleared
            // _IsThreadEnableStatus. A caller that got false from ReadRlogStop learns this way
            // that the running scan has finished.
            if (RlogThreadStop != null)
                RlogThreadStop(this, e);
        }

        #endregion

        /// <summary>
        /// 読み込み処理を開始します。
        /// </summary>
        public virtual void ReadRlogStart()
        {
            _SLC.DebugFormat(65401041);

            this._Timer.Start();

            // ReadRlog checks this flag at the end of each tick; while it is true, no
            // RlogThreadStop event is raised.
            this._IsThreadEnableStatus = true;
        }

        /// <summary>
        /// スレッドの終了判定を行います。
        /// </summary>
        /// <returns>true：終了可能false：スレッド中</returns>
        public virtual bool ReadRlogStop()
        {

            // Stopping the timer prevents new ticks, but a tick already running carries on.
            // Clearing the flag next makes that tick raise RlogThreadStop when it finishes.
            this._Timer.Stop();

            this._IsThreadEnableStatus = false;

            // The result reports whether a scan is mid-run. False means the caller should wait for
            // RlogThreadStop; true means no scan is active at this moment.
            if (this._IsThreadProcStatus == true)
            {
                _SLC.DebugFormat(65401051,
                    this._IsThreadEnableStatus.ToString(),
                            this._IsThreadProcStatus.ToString());

                return false;
            }
            else
            {
                _SLC.DebugFormat(65401061,
                    this._IsThreadEnableStatus.ToString(),
                            this._IsThreadProcStatus.ToString());

                return true;
            }
        }

        /// <summary>
        /// 削除リスト文字列パスにあるファイルを削除する
        /// </summary>
        public virtual void DeleteRlog()
        {
            // Each file is deleted on its own, so a failure on one is logged and the loop moves on
            // to the rest.
            foreach (string _DelFile in this._DelFilelist)
            {
                try
                {
                    File.Delete(_DelFile);
                    _SLC.InfoFormat(65401031, _DelFile);
                }
                catch (Exception ex)
                {
                    _SLC.ErrorFormat(65404014, ex, _DelFile);
                }
            }
            // The list is cleared even for files whose delete failed, so such a file is no longer
            // skipped and is read again on a later tick.
            this._DelFilelist.Clear();
        }

        public virtual void Dispose()
        {
            // Only the timer is released; Dispose does not wait for a tick that is already
            // running.
            _Timer.Dispose();
        }

        /// <summary>
        /// Rlog読み込みを行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ReadRlog(object sender, EventArgs e)
        {
            MsgObject msgObj;
            // Files that fail validation, and the file being processed when an exception occurs,
            // are moved here under their own file name.
            string _Reasonfolder = GlobalData.Setting.CommonSection.applicationDataFolder + "\\warningData\\mailrcv\\";


            _SLC.DebugFormat(65401071,
                this._IsThreadEnableStatus.ToString(),
                    this._IsThreadProcStatus.ToString());

            // Timer ticks can overlap on thread-pool threads. This flag makes a tick that arrives
            // during a running scan return at once. The flag is checked and set under the lock,
            // so only one tick can pass it at a time.
            lock (_AlcMeaObjsLock)
            {
                if (this._IsThreadProcStatus == true)
                    return;
                _IsThreadProcStatus = true;
            }

            // Holds the file being processed so that the catch block knows which file to move
            // aside.
            string currentFile = string.Empty;
            try
            {
                // The scan holds the lock for its whole length. A caller reading AlcMeaObjs waits
                // until the scan has appended its results and built the send files.
                lock (_AlcMeaObjsLock)
                {
                    // Only files ending in .rlog are picked up, in the order Directory.GetFiles
                    // returns them.
                    foreach (string _FileName in Directory.GetFiles(_ReadRlogPath, "*.rlog"))
                    {
                        // Files already queued in _DelFilelist are skipped, so a file accepted
                        // earlier is not converted twice before DeleteRlog removes it.
                        if (!_DelFilelist.Contains(_FileName))
                        {
                            currentFile = _FileName;

                            // Fresh lists for each file keep one file's rows and parsed objects
                            // apart from the next.
                            List<RlogObject> rlogObjs = new List<RlogObject>();

                            List<string[]> lstCsvItem = new List<string[]>();

                            FileAccessClass _FileAccess = new FileAccessClass();
                            //ログファイル置場フォルダ読み込み
                            _FileAccess.InPutCsvFile(currentFile, lstCsvItem, true);
                            // The code left in MsgLogObj by the read picks the branch. One code
                            // leads to validation and another only logs the file name. With that
                            // second code, as with any other, the file is neither queued nor
                            // moved, so it stays in the folder and is read again on the next tick.
                            msgObj = _FileAccess.MsgLogObj;

                            //Rlogファイル読み込み判定
                            if (msgObj.cd == 14001031)
                            {
                                //Rlogファイル妥当性判定
                                if (CheckRlog(lstCsvItem, rlogObjs))
                                {
                                    //AlcMeasureObjectに格納
                                    SetAlcMeasureObject(rlogObjs, _AlcMeaObjs);

                                    // Logs the newest entry, which is the one SetAlcMeasureObject
                                    // just appended, because CheckRlog adds at most one row per
                                    // file.
                                    RLogLog.WriteRecvRlogLog(300, _AlcMeaObjs[_AlcMeaObjs.Count - 1]);
                                    if (!_DelFilelist.Contains(currentFile))
                                    {
                                        _DelFilelist.Add(currentFile);
                                    }
                                }
                                else
                                {
                                    // A failed validation is logged by file name, then the file is
                                    // moved to the warning folder. If a file of that name is
                                    // already there, the incoming file is deleted instead, so the
                                    // first copy is kept.
                                    RLogLog.WriteRecvRlogLog(310, Path.GetFileName(currentFile));

                                    if (!File.Exists(_Reasonfolder + Path.GetFileName(currentFile)))
                                    {
                                        File.Move(currentFile, _Reasonfolder + Path.GetFileName(currentFile));
                                    }
                                    else
                                    {
                                        File.Delete(currentFile);
                                    }
                                }
                            }
                            else if (msgObj.cd == 14001035)
                            {
                                //Rlogではないrlogをログ
                                RLogLog.WriteRecvRlogLog(310, Path.GetFileName(currentFile));
                            }


                        }
                    }

                    // Send files are built from the whole shared list, which also holds entries
                    // from earlier ticks that no caller has yet taken through AlcMeaObjs.
                    if (GlobalData.Setting.SMTPSection.isUseEmailSending == true)
                    {
                        //送信ファイル生成
                        _SRMSendFileMake.UnSendMailFileMake(_AlcMeaObjs);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception moves the current file aside the same way a failed validation does,
                // so the same file is not retried on every tick.
                if (!File.Exists(_Reasonfolder + Path.GetFileName(currentFile)))
                {
                    File.Move(currentFile, _Reasonfolder + Path.GetFileName(currentFile));
                }
                else
                {
                    File.Delete(currentFile);
                }

                // _IsExErrorFlg only suppresses the fatal log; the file is moved or deleted either
                // way.
                if (!this._IsExErrorFlg)
                {
                    _SLC.Fatal(65404014, ex);
                }
            }
            finally
            {
                // The event is raised on every tick while results are waiting, not only on the
                // tick that added them, until a caller drains the list.
                if (_AlcMeaObjs.Count > 0)
                {
                    _SLC.DebugFormat(65405011,
                        _AlcMeaObjs.Count.ToString()
                        , this._IsThreadEnableStatus.ToString()
                        , this._IsThreadProcStatus.ToString());

                    this.RlogChangeValueHandler(new EventArgs());
                }

                // When ReadRlogStop has cleared the flag, this tick ended after a stop request,
                // and RlogThreadStop tells the caller the scan is over.
                if (this._IsThreadEnableStatus == false)
                {
                    this._IsThreadEnableStatus = false;
                    _SLC.DebugFormat(65405021,
                        this._IsThreadEnableStatus.ToString(),
                        this._IsThreadProcStatus.ToString());

                    this.RlogThreadStopHandler(new EventArgs());
                }
                // Queued files are deleted only after the scan and the events, and then the busy
                // flag is released so the next tick can run. Being in finally, this also happens
                // after an exception.
                DeleteRlog();
                _IsThreadProcStatus = false;
            }
        }

        /// <summary>
        /// Rlog妥当性判定を行う
        /// </summary>
        /// <param name="lstCsvItem">csvの要素文字列</param>
        /// <returns>true：妥当性が確認できたRlogコンテンツ false：妥当性が確認できないRlogコンテンツ</returns>
        protected virtual bool CheckRlog(List<string[]> lstCsvItem, List<RlogObject> rlogObjs)
        {
            // Only the first row with at least 30 columns is validated, because the loop breaks
            // after it whether it passes or fails. The result is false when no row is long enough
            // or when that row fails a check.
            bool retBool = false;
            int rowIndex = 0;

            foreach (string[] csvItem in lstCsvItem)
            {
                // Every check below runs even after an earlier one fails, so each bad column gets
                // its own warning; this flag records whether any check failed.
                bool boolflg = false;

                FileAccessClass _FileAccess = new FileAccessClass();
                // rowIndex is 1-based for the warnings, so the first row is reported as row 1.
                rowIndex++;

                // A short row is logged and skipped rather than failing the file, and the next row
                // is tried.
                if (csvItem.Length < 30)
                {
                    _SLC.WarnFormat(65403043, rowIndex.ToString());
                    continue;
                }
                else
                {
                    int index = 0;



                    String regstr = @"^[0-9]+$";
                    int intNum = 8;
                    // Column 1 (index 0) must be present, pass DigitCheck with limit 8, and
                    // contain only digits.
                    if (!_FileAccess.RequiredCheck(csvItem[index], 1))
                    {
                        _SLC.WarnFormat(65403013, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }

                    if (!_FileAccess.DigitCheck(csvItem[index], intNum, 1))
                    {
                        _SLC.WarnFormat(65403023, intNum.ToString(), rowIndex.ToString(), IndexNumToColumnNum(index));
                        boolflg = true;
                    }

                    if (!_FileAccess.FormatCheck(csvItem[index], regstr))
                    {
                        _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }

                    index++;

                    //姓名のチェックは外部から送られたデータの為、省略する
                    index++;

                    // Column 3 (index 2) must be one digit, a dot and exactly three digits, such
                    // as 0.150; 0.15 or 1 fail the pattern.
                    regstr = @"^[0-9]\.[0-9]{3}$";

                    if (!_FileAccess.FormatCheck(csvItem[index], regstr))
                    {
                        _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }

                    index++;

                    // Column 4 (index 3) must be all digits. Only then is it parsed and held to
                    // the range 0 to 99999, so decimal.Parse never sees non-digit text.
                    regstr = @"^[0-9]+$";

                    if (!_FileAccess.FormatCheck(csvItem[index], regstr))
                    {
                        _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }
                    else if (!_FileAccess.NumberRangeCheck(decimal.Parse(csvItem[index]), 0, 99999))
                    {
                        _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }

                    index++;


                    // Column 5 (index 4) is a fraction: the pattern allows an optional leading
                    // digit, a dot and further digits, and a bare 0 is let through as well.
                    regstr = @"^[0-9]?\.[0-9]+$";

                    if (!_FileAccess.FormatCheck(csvItem[index], regstr) && !csvItem[index].Equals("0"))
                    {
                        _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }
                    else
                    {
                        string aclVal = null;
                        // A leading dot gets a 0 in front before parsing, so .5 becomes 0.5. The
                        // value must then be at least 0 and below 1, which rejects 1.5 even though
                        // it matches the pattern.
                        if (csvItem[index].IndexOf('.') == 0)
                            aclVal = "0" + csvItem[index];
                        else
                            aclVal = csvItem[index];

                        decimal value = decimal.Parse(aclVal);
                        if (value < (decimal)0 || value >= (decimal)1.0)
                        {
                            _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                            boolflg = true;
                        }
                    }


                    index++;


                    // Column 6 (index 5) is checked only by DigitCheck with limit 255.
                    intNum = 255;
                    if (!_FileAccess.DigitCheck(csvItem[index], intNum, 1))
                    {
                        _SLC.WarnFormat(65403023, intNum.ToString(), rowIndex.ToString(), IndexNumToColumnNum(index));
                        boolflg = true;
                    }

                    // Three steps move index from 5 to 8, so columns 7 and 8 are not checked.
                    index++;
                    index++;
                    index++;

                    // Column 9 (index 8) must be all digits, because SetAlcMeasureObject later
                    // parses it with int.Parse and also branches on its length.
                    regstr = @"^[0-9]+$";

                    if (!_FileAccess.FormatCheck(csvItem[index], regstr))
                    {
                        _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }
                    // Twenty-one steps move index from 8 to 29, so columns 10 through 29 are not
                    // checked.
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    index++;
                    // Column 30 (index 29) must be all digits and at least 4. A smaller value,
                    // such as 3, logs its own warning and fails the row.
                    regstr = @"^[0-9]+$";
                    if (!_FileAccess.FormatCheck(csvItem[index], regstr))
                    {
                        _SLC.WarnFormat(65403033, regstr, rowIndex.ToString(), IndexNumToColumnNum(index), csvItem[index]);
                        boolflg = true;
                    }
                    else if (Int32.Parse(csvItem[index]) < 4)
                    {
                        _SLC.WarnFormat(65403053);
                        boolflg = true;
                    }
                    index++;
                    index++;
                    index++;
                    index++;

                    if (boolflg)
                    {
                        break;
                    }
                    else
                    {
                        // Only a row that passed every check is copied into rlogObjs.
                        RlogObjectFromArray(rlogObjs, csvItem);
                        retBool = true;
                        break;
                    }
                }
            }
            return retBool;
        }

        /// <summary>
        /// CSV配列からRlogObjectクラスへ詰める。
        /// </summary>
        /// <param name="rlogObjs"></param>
        /// <param name="csvItem"></param>
        protected static void RlogObjectFromArray(List<RlogObject> rlogObjs, string[] csvItem)
        {

            // Columns map by position, index 0 through 33, so this reads 34 entries of the row.
            RlogObject rlogData = new RlogObject();
            rlogData.MemberID = csvItem[0];
            rlogData.Name = csvItem[1];
            rlogData.AlcDens = csvItem[2];
            rlogData.stDate = csvItem[3];
            rlogData.stTime = csvItem[4];
            rlogData.JpgFilePath = csvItem[5];
            rlogData.LicenseRest = csvItem[6];
            rlogData.LicNo = csvItem[7];
            rlogData.MeasureCount = csvItem[8];
            rlogData.ido = csvItem[9];
            rlogData.keido = csvItem[10];
            rlogData.strIdo = csvItem[11];
            rlogData.strKeido = csvItem[12];
            rlogData.Kenko = csvItem[13];
            rlogData.Menkyo = csvItem[14];
            rlogData.Fukuso = csvItem[15];
            rlogData.Keikouhin = csvItem[16];
            rlogData.Misokutei = csvItem[17];
            rlogData.LicName = csvItem[18];
            rlogData.TenkojpgFilePath = csvItem[19];
            rlogData.BusyoID = csvItem[20];
            rlogData.BusyoName = csvItem[21];
            rlogData.KinmuType = csvItem[22];
            rlogData.CompanyCode = csvItem[23];
            rlogData.CrpName = csvItem[24];
            rlogData.CarNum = csvItem[25];
            rlogData.JoubanID = csvItem[26];
            rlogData.Kouban = csvItem[27];
            rlogData.MobRedirect = csvItem[28];
            rlogData.RcvStatus = csvItem[29];
            rlogData.MailFromAddress = csvItem[30];
            rlogData.MobileSerialNo = csvItem[31];
            rlogData.LicStatus = csvItem[32];
            rlogData.BioMetStatus = csvItem[33];

            rlogObjs.Add(rlogData);
        }


        /// <summary>
        /// 検知結果に登録
        /// </summary>
        /// <param name="rlogObjs"></param>
        /// <param name="alcMeaObjs"></param>
        protected virtual void SetAlcMeasureObject(List<RlogObject> rlogObjs, List<AlcMeasureObject> alcMeaObjs)
        {
            // Each parsed row becomes one AlcMeasureObject appended to the given list; ReadRlog
            // passes its shared result list here.
            foreach (RlogObject rlogObj in rlogObjs)
            {
                // The start time below is rebuilt as an OLE Automation date. stTime keeps only the
                // digits after its first dot, so 0.5 gives 5 and a bare 0 stays 0. Then stDate, a
                // dot and those digits are parsed as one number, so day 45000 with 0.5 gives
                // 45000.5, noon of that day. stTime is changed in place on the RlogObject.
                AlcMeasureObject alcMeaObj = new AlcMeasureObject();

                //被検者番号
                string IDTmp = rlogObj.MemberID;
                // A member number that does not parse as an int leaves the ID at -1.
                alcMeaObj.member_id = "-1";
                int memberID = 0;
                if (int.TryParse(IDTmp, out memberID))
                {
                    alcMeaObj.member_id = AlcRecUtilityClass.SetNumberToID(memberID, true);
                }

                //小数点以下秒数変換
                rlogObj.stTime = rlogObj.stTime.Substring(rlogObj.stTime.IndexOf(".") + 1);

                //開始日時
                alcMeaObj.sokutei_dateTime = DateTime.FromOADate(Double.Parse(rlogObj.stDate + "." + rlogObj.stTime));
                //アルコール値
                alcMeaObj.sokutei_result = float.Parse(rlogObj.AlcDens);

                //画像ファイル名
                alcMeaObj.sokutei_picFileName = rlogObj.JpgFilePath;

                //検知種別
                if (rlogObj.MeasureCount.Length < 5)
                {
                    // A MeasureCount text shorter than five characters gives way 23, and five or
                    // more gives 25. For example, 3 gives 23 and 12345 gives 25.
                    alcMeaObj.sokutei_way = 23;
                }
                else
                {
                    alcMeaObj.sokutei_way = 25;
                }

                //測定終了方法 すべて1固定
                alcMeaObj.sokutei_endWay = 1;

                //アルコールチェック場所名称
                alcMeaObj.sokutei_placeName = string.Empty;


                //緯度取得
                if (rlogObj.strIdo.StartsWith("N"))
                {
                    // Latitude is converted only when the text starts with N. Otherwise the
                    // latitude stays empty and the raw text goes into the place name.
                    alcMeaObj.sokutei_placeIdo = TDUtil.Common.LocationUtilClass.ConvertSexagesimal_IdoKeido(rlogObj.strIdo);

                }
                else
                {
                    //送らない場合があるので初期化
                    alcMeaObj.sokutei_placeIdo = string.Empty;
                    alcMeaObj.sokutei_placeName = rlogObj.strIdo;
                }

                //経度取得
                if (rlogObj.strKeido.StartsWith("E"))
                {
                    // Longitude is converted only when the text starts with E. Otherwise the raw
                    // text is stored as the place address and the longitude is not set here.
                    alcMeaObj.sokutei_placeKeido = TDUtil.Common.LocationUtilClass.ConvertSexagesimal_IdoKeido(rlogObj.strKeido);
                }
                else
                {
                    alcMeaObj.sokutei_placeAddress = rlogObj.strKeido;
                }

                //測定回数
                alcMeaObj.sokutei_count = int.Parse(rlogObj.MeasureCount);

                //免許証有効期限
                short LicenseRest = -1;
                // A license value that is empty or does not fit a short is stored as -1.
                if (short.TryParse(rlogObj.LicenseRest, out LicenseRest))
                {
                    alcMeaObj.sokutei_licLimitDays = LicenseRest;
                }
                else
                {
                    alcMeaObj.sokutei_licLimitDays = -1;//未登録は-1とされている。
                }

                //受信日時
                alcMeaObj.receive_date = DateTime.Now;

                //測定開始日時
                alcMeaObj.sokutei_startDateTime = DateTime.FromOADate(Double.Parse(rlogObj.stDate + "." + rlogObj.stTime));

                //システム日付
                alcMeaObj.system_date = AlcRecUtilityClass.GetSystemDate();
                //検知日
                alcMeaObj.sokutei_system_date = AlcRecUtilityClass.GetSystemDate(alcMeaObj.sokutei_dateTime);

                // fw_count is set to 0 for every entry built from an rlog file.
                alcMeaObj.fw_count = 0;

                //センサーシリアル
                alcMeaObj.sensor_cerial = rlogObj.MobileSerialNo;


                //グループ①使用フラグをセットする。
                alcMeaObj.isUseGroup1 = RecCore.Global.GlobalData.Setting.GroupSection.isUseGroup1;

                //グループ②使用フラグをセットする。
                alcMeaObj.isUseGroup2 = RecCore.Global.GlobalData.Setting.GroupSection.isUseGroup2;

                alcMeaObjs.Add(alcMeaObj);
            }
        }

        /// <summary>
        /// 入力項目番号を指定するとCSVのヘッダ列名を返す
        /// </summary>
        /// <param name="indexNum">項目番号(0~32)</param>
        /// <returns>列名</returns>
        protected virtual string IndexNumToColumnNum(int indexNum)
        {
            // Turns the 0-based index into the 1-based column number used in warnings, so index 0
            // is reported as column 1.
            return (indexNum + 1).ToString();
        }

    }


    /// <summary>
    /// Adds nothing to the base class; its constructor only runs the base constructor, which
    /// creates the folder and the timer.
    /// </summary>
    public class InPutRlogClass : InPutRlogClass_Base
    {
        public InPutRlogClass() : base()
        { }
    }
}
