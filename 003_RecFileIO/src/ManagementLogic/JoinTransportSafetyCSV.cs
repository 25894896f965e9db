/*
 * Exchanges small CSV files with a transport-safety link, writing outbound records and polling for
 * inbound start requests. TenkoStart builds one row (caller ID, licence-limit days, a 17-digit
 * creation timestamp) and WriteCsv saves it as "rec_<timestamp>.csv" in the sixth configured
 * completed-measurement output folder. Start checks the input folder and arms a 1000 ms timer, and
 * each tick picks the newest valid "tsp_*.csv", validates its first row, raises RecvSokuteiStart
 * with a SokuteiStartObject, and deletes the file. The timer handler, Start and Stop share the
 * tick-busy flag, the one-shot folder-warning flag, _csvDir and reqStop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using RecCore.Object;

namespace RecFileIO.ManagementLogic
{
    /// <summary>
    /// 運輸安全クラスのcsvデータを扱うクラス
    /// </summary>
    public class JoinTransportSafetyCSV
    {
        /// <summary>
        /// Timer
        /// </summary>
        protected System.Timers.Timer timer;
        /// <summary>
        /// Trueの時、タイマ処理中
        /// </summary>
        private bool isCheckTimerWorking = false;
        /// <summary>
        /// タイマーの更新時間(ms)
        /// </summary>
        private const int TIMER_INTERVAL = 1000;
        /// <summary>
        /// システムログ用
        /// </summary>
        protected VeltaRel.FileIO.SystemLogClass _SLC = new VeltaRel.FileIO.SystemLogClass();
        /// <summary>
        /// インプットフォルダパス
        /// </summary>
        private string _inputFolder = @"C:\CalnoZo Inc\AlcUploader\csv";
        /// <summary>
        /// ディレクトリが参照できない時
        /// </summary>
        private bool _isCanAccessDir = true;
        /// <summary>
        /// ファイル参照用のDirectoryInfoクラス
        /// </summary>
        private DirectoryInfo _csvDir;
        /// <summary>
        /// 記録交換読み書き用のクラス
        /// </summary>
        protected TDUtil.FileIO.FileAccessClass _fileAccessClass = new TDUtil.FileIO.FileAccessClass();
        /// <summary>
        /// IFログ用（記録交換のログだからlog.if）
        /// </summary>
        protected RecFileIO.FileIO.Log_IFClass _logIF = new RecFileIO.FileIO.Log_IFClass();
        /// <summary>
        /// 測定開始処理（測定結果送信削除）するならTrue
        /// </summary>
        private bool reqStop = false;
        /// <summary>
        /// 測定開始発生時イベント
        /// </summary>
        public event EventHandler<SokuteiStartEventArgs> RecvSokuteiStart;

        #region パブリック関数

        /// <summary>
        /// 実施前情報を取得して書き込む
        /// </summary>
        /// <param name="startMesObj">実施前情報</param>
        /// <returns>成功時：true，失敗時：false</returns>
        public bool TenkoStart(AlcMeasureObject startMesObj)
        {
            // 呼出者IDが空ならば、"0"とする
            if (startMesObj.member_id.Equals(string.Empty))
            {
                // An empty caller ID is sent as "0" rather than rejected.
                startMesObj.member_id = "0";
            }
            // The parsed ID, not the raw text, is what gets written, so leading zeros in the input
            // are dropped.
            int id;
            // 数字ではないときメッセージを出して失敗とする
            if (!int.TryParse(startMesObj.member_id, out id))
            {
                // A non-numeric caller ID raises a monitor warning and writes no file.
                RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(new VeltaRel.Global.MsgObject((int)MsgId.kbnMismatchWarn, new string[] { "点呼" }), LevelFlagNum._WARN);
                return false;
            }

            if (id < 1 && id > 99999999)
            {
                id = -1;
            }

            // The licence-limit days are copied unchanged from the measurement object into the
            // second CSV field.
            int licLimitDays = startMesObj.sokutei_licLimitDays;
            // csv用のデータを取得して、ファイルに書き込む
            return TenkoStart(id.ToString(), licLimitDays);
        }

        /// <summary>
        /// 点呼実施登録　CSVファイルの授受
        /// </summary>
        /// <param name="id">呼出者コード</param>
        /// <param name="licLimitDays">免許証期限情報</param>
        public bool TenkoStart(string id, int licLimitDays)
        {
            // The row is always three fields, in the order caller ID, licence-limit days, creation
            // timestamp.
            List<string> body = new List<string>();
            body.Add(id);// 呼出者ID
            body.Add(licLimitDays.ToString());// 免許証期間情報
            // This millisecond timestamp also becomes the output file name in WriteCsv, so two
            // calls in the same millisecond produce the same name.
            body.Add(System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));// 作成日時
            List<List<string>> writeCsvData = new List<List<string>>();
            writeCsvData.Add(body);

            // WriteCsv takes a list of rows, so the single row is wrapped in an outer list.
            return WriteCsv(writeCsvData);
        }

        /// <summary>
        /// 開始処理
        /// </summary>
        public void Start()
        {
            // The flag is re-armed before the folder check, so a missing folder raises a fresh
            // warning on every Start.
            _isCanAccessDir = true;
            EnabledWatchCsv();
            reqStop = false;
            // The timer and its Elapsed handler are created only once, so calling Start repeatedly
            // does not subscribe the handler twice.
            if (timer == null)
            {
                timer = new System.Timers.Timer(TIMER_INTERVAL);
                timer.Elapsed += new System.Timers.ElapsedEventHandler(_CheckTimerElapsed);
            }
            timer.Enabled = true;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Stop()
        {
            if (timer != null)
            {
                timer.Enabled = false;
            }
            // Elapsed runs on a pool thread and a tick may already be in progress, so this flag
            // also keeps that tick from raising RecvSokuteiStart.
            reqStop = true;
        }
        #endregion

        #region プライベート関数

        /// <summary>
        /// ファイルを取得できるか
        /// </summary>
        /// <returns>渡されたパスに有効なディレクトリが在るか</returns>
        private bool EnabledWatchCsv()
        {
            // This check runs on every tick, and it re-points _csvDir at the input folder after
            // WriteCsv has pointed it at the output folder.
            if (string.IsNullOrEmpty(_inputFolder))
            {
                AccessDirError();
                return false;
            }

            _csvDir = new System.IO.DirectoryInfo(_inputFolder);
            if (!_csvDir.Exists)
            {
                AccessDirError();
                return false;
            }

            return true;
        }

        /// <summary>
        /// チェックタイマー経過時イベント登録ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void _CheckTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Holds the file with the greatest name seen so far, which is the newest timestamp.
            FileInfo lastFile = null;

            // タイマ処理中なら処理をしない
            if (isCheckTimerWorking == true)
            {
                // A tick that arrives while the previous one is still running is skipped rather
                // than queued.
                return;
            }
            isCheckTimerWorking = true;


            // ディレクトリを取得できなかったら処理無し
            if (!EnabledWatchCsv())
            {
                // This return is outside the try, so the busy flag must be cleared here by hand.
                isCheckTimerWorking = false;
                return;
            }

            try
            {

                foreach (FileInfo file in _csvDir.EnumerateFiles("tsp_*.csv", SearchOption.TopDirectoryOnly))
                {
                    // A successful enumeration re-arms the folder warning, so a later access
                    // failure is reported again.
                    _isCanAccessDir = true;
                    // CheckFileName deletes expired files itself, and it skips badly named files
                    // while leaving them in the folder.
                    if (CheckFileName(file))
                    {
                        // Names share the "tsp_" prefix and a fixed-length digit timestamp, so
                        // name order follows time order; every older valid file is logged and
                        // deleted, leaving one survivor.
                        if (lastFile == null)
                        {
                            lastFile = file;
                        }
                        else if (lastFile.Name.CompareTo(file.Name) > 0)
                        {
                            // The incoming file sorts before the current newest, so the incoming
                            // file is the one discarded.
                            _SLC.ErrorFormat((int)SyslogId.failedFileHandling, "運輸安全連携", file.Name);

                            DeleteFile(file);
                        }
                        else
                        {
                            // The current newest is older than the incoming file, so it is
                            // discarded and replaced.
                            _SLC.ErrorFormat((int)SyslogId.failedFileHandling, "運輸安全連携", lastFile.Name);

                            DeleteFile(lastFile);
                            lastFile = file;
                        }
                    }
                }
                // ファイルがあるか
                if (lastFile != null)
                {
                    // The "tsp_" file count does not matter: at most one file is processed per
                    // tick.
                    _SLC.InfoFormat((int)SyslogId.startFileHandling, lastFile.FullName);

                    // 受け取ったファイルの情報を読み込む
                    string[] startData = ReadCsv(lastFile);

                    // ファイルを読み取れなかった
                    if (startData == null)
                    {
                        // モニタ警告
                        RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(new VeltaRel.Global.MsgObject((int)MsgId.readCsvFormatWarn, new string[] { "運輸安全連携" }), LevelFlagNum._WARN);
                        // An unreadable or empty file is deleted, so it cannot trigger the same
                        // warning on every tick; the finally block still clears the busy flag.
                        _SLC.ErrorFormat((int)SyslogId.readExchangeFileError, "運輸安全連携");
                        // 読み取れなかったファイルを削除
                        DeleteFile(lastFile);
                        return;
                    }
                    // 渡されたファイルの書式不正
                    if (!CheckData(startData))
                    {
                        // モニタ警告
                        RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(new VeltaRel.Global.MsgObject((int)MsgId.readCsvFormatWarn, new string[] { "運輸安全連携" }), LevelFlagNum._WARN);

                        // A file that fails validation is also deleted, with the same warning as
                        // an unreadable one.
                        _SLC.ErrorFormat((int)SyslogId.readExchangeFileError, "運輸安全連携");
                        // 書式不正ファイルを削除
                        DeleteFile(lastFile);
                        return;
                    }

                    // 受信した値を設定
                    timer.Enabled = false;

                    // The timer has just been disabled, so after an accepted file no further files
                    // are picked up until Start is called again.
                    SokuteiStartObject setObj = SetSokuteiStartObject(startData);

                    // After Stop, the accepted file is still deleted but no event is raised.
                    if (!reqStop)
                    {
                        SokuteiStartEventArgs sce = new SokuteiStartEventArgs();

                        sce.startObject = setObj;

                        // Handlers run synchronously on the timer thread, so the file is deleted
                        // only after every handler returns.
                        RecvSokuteiStart?.Invoke(this, sce);
                    }

                    // 読み込んだファイルを削除
                    DeleteFile(lastFile);

                    // The end-of-handling log is written even when Stop suppressed the event.
                    _SLC.InfoFormat((int)SyslogId.endFileHandling, lastFile.FullName);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // ディレクトリがアクセス権限無し
                AccessDirError();
            }
            finally
            {
                // Runs on every exit from the try, including the early returns for unreadable or
                // invalid files.
                isCheckTimerWorking = false;
            }
        }

        /// <summary>
        /// 読み取ったcsvデータから、設定オブジェクトを作る
        /// </summary>
        /// <param name="sData"></param>
        /// <returns></returns>
        protected SokuteiStartObject SetSokuteiStartObject(string[] sData)
        {
            // Field layout: 0 start timing, 1 face-authentication flag, 2 caller code, 3 work
            // division, 4 vehicle number, 5 licence-limit days, 6 queue ID, 7 creation timestamp;
            // CheckData must pass first, because these conversions assume validated values.
            SokuteiStartObject setObj = new SokuteiStartObject();

            // 呼出者コードに"0"が含まれていたら削除
            setObj.member_id = sData[2].TrimStart('0');
            // 勤務区分
            setObj.kinmu_kubun = Convert.ToInt16(sData[3]);
            // 車両番号("0"の時もある)
            setObj.car_no_mirror = sData[4];
            // 車両番号として正常な時はそれを入力する
            int car_no;
            // Field 4 is not validated by CheckData, so car_no is set only for values 1 to
            // 99999999, while car_no_mirror keeps the raw text such as "0".
            if (int.TryParse(sData[4], out car_no) && car_no > 0 && car_no < 100000000)
            {
                setObj.car_no = car_no;
            }
            // 免許証期限情報
            setObj.sokutei_licLimitDays = Convert.ToInt16(sData[5]);
            // 交換を開始する時の測定タイミング
            setObj.sokutei_kaishiSyubetsu = Convert.ToInt16(sData[0]);
            // 0の時は本人認証なし、1の時は本人認証あり
            if (sData[1] == "1")
            {
                setObj.isComp_kaoninsyo = true;
            }
            else
            {
                setObj.isComp_kaoninsyo = false;
            }
            // CheckData requires at least 8 fields, so index 6 exists, though its content is not
            // checked.
            setObj.queue_id = sData[6];

            return setObj;
        }

        /// <summary>
        /// csvから読み込んだ値が規定に沿ってるかチェック
        /// </summary>
        /// <param name="cData"></param>
        /// <returns>true：問題なし　false：問題あり</returns>
        protected bool CheckData(string[] cData)
        {
            // 配列の数が足りない
            if (cData.Length < 8)
            {
                // Eight fields are required even though only indexes 0–5 are inspected here,
                // because SetSokuteiStartObject reads index 6.
                return false;
            }
            // 交換を開始する時の測定タイミングが規定の範囲外
            if (!(cData[0].Equals("0")) && !(cData[0].Equals("1")))
            {
                return false;
            }
            // 0の時は本人認証なし、1の時は本人認証あり
            if (!(cData[1].Equals("0")) && !(cData[1].Equals("1")))
            {
                return false;
            }
            // 呼出者コードが数字で無い
            int tryParseValue;
            if (!int.TryParse(cData[2], out tryParseValue))
            {
                return false;
            }
            // 呼出者コードが1未満か1億超
            if (tryParseValue < 1 || tryParseValue > 100000000)
            {
                // Text such as "00012" parses to 12 and passes; SetSokuteiStartObject later trims
                // it to "12".
                return false;
            }
            // 勤務区分が規定の範囲外
            if (!(cData[3].Equals("0")) && !(cData[3].Equals("1")) && !(cData[3].Equals("2")))
            {
                return false;
            }
            // 免許証期限情報
            if (!int.TryParse(cData[5], out tryParseValue))
            {
                return false;
            }
            // 免許証期限情報が規定の範囲外
            if (tryParseValue < -3
                || tryParseValue > 9999)
            {
                // The allowed range is -3 through 9999, both ends included.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 古すぎるデータかをチェック
        /// </summary>
        /// <param name="cData"></param>
        /// <returns>true：古くない　false：古い</returns>
        protected bool CheckInvalidData(string[] cData)
        {
            // The configured permission time is in seconds; zero or negative turns off the age
            // check below.
            int startPermissionTime = RecCore.Global.GlobalData.Setting.LinkedCloudSystemSection.cloudSystemMeasureStartPermissionTime;
            // For example, with 60 the cutoff is now minus 60 seconds, and any older timestamp is
            // rejected.
            System.DateTime deadDateTime = System.DateTime.Now.AddSeconds(startPermissionTime * -1);
            DateTime sendDateTime;
            try
            {
                // 作成された時間
                sendDateTime = DateTime.ParseExact(cData[7], "yyyyMMddHHmmssfff", null);
            }
            catch
            {
                // 時刻データが書式不正で読めず
                return false;
            }
            // 有効秒数を超えて古いか
            if (startPermissionTime > 0 && deadDateTime > sendDateTime)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 古すぎるファイル名かどうかをチェック
        /// </summary>
        /// <param name="cfile"></param>
        /// <returns></returns>
        private bool CheckFileName(FileInfo cfile)
        {
            // ファイルが作られた時間を規定
            int startPermissionTime = RecCore.Global.GlobalData.Setting.LinkedCloudSystemSection.cloudSystemMeasureStartPermissionTime;
            // Uses the same cutoff as CheckInvalidData, but applied to the time embedded in the
            // file name.
            System.DateTime deadDateTime = System.DateTime.Now.AddSeconds(startPermissionTime * -1);

            // 25 characters is "tsp_" (4) plus 17 timestamp digits plus ".csv" (4), which is why
            // Substring(4, 17) extracts the timestamp.
            if (cfile.Name.Length == 25)
            {
                DateTime fileCreateTime;
                try
                {
                    fileCreateTime = DateTime.ParseExact(cfile.Name.Substring(4, 17), "yyyyMMddHHmmssfff", null);
                }
                catch (Exception)
                {
                    return false;
                }
                // 有効秒数を超えて古いか
                if (startPermissionTime > 0 && deadDateTime > fileCreateTime)
                {
                    // An expired file is removed here, so the tick loop never sees it as a
                    // candidate.
                    DeleteFile(cfile);

                    _SLC.ErrorFormat((int)SyslogId.fuseiFileHandling, "運輸安全連携:" + cfile.Name);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ディレクトリを参照出来ない時のメッセージ
        /// </summary>
        protected void AccessDirError()
        {
            // The warning is raised once and then suppressed until Start or a successful
            // enumeration sets the flag back to true.
            if (!_isCanAccessDir)
            {
                return;
            }
            RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(new VeltaRel.Global.MsgObject((int)MsgId.lockFolderError, new string[] { "運輸安全連携" }), LevelFlagNum._WARN);
            _isCanAccessDir = false;
        }

        /// <summary>
        /// csvファイルを削除する
        /// </summary>
        /// <param name="file"></param>
        protected void DeleteFile(FileInfo file)
        {
            try
            {
                // If deletion fails, the failure is only logged, so the same file will be found
                // again on the next tick.
                file.Delete();
            }
            catch (Exception ie)
            {
                _SLC.WarnExceptionFormat((int)SyslogId.csvDeleteError, ie, file.FullName);
            }
        }

        /// <summary>
        /// ファイルに書かれているデータを戻す
        /// </summary>
        /// <param name="inputFile"></param>
        /// <returns>読み込んだデータ　読み込み失敗はnull</returns>
        private string[] ReadCsv(FileInfo inputFile)
        {
            List<string[]> reads = new List<string[]>();
            if (!_fileAccessClass.InPutCsvFile(
                inputFile.FullName,
                reads,
                true))// 正常に読み込めなかった
            {
                // Log code 411 marks a failed read and 401 a successful one; whatever rows were
                // read are still logged.
                _logIF.WriteIFLog(411, GetCsvLog(reads), inputFile.FullName);
                return null;
            }

            _logIF.WriteIFLog(401, GetCsvLog(reads), inputFile.FullName);

            if (reads.Count == 0)
            {
                // Only the first row is used; later rows are ignored.
                return null;
            }
            return reads[0];

        }

        /// <summary>
        /// 記録交換のcsvデータをファイルに書き込む
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private bool WriteCsv(List<List<string>> body)
        {
            // Field 2 of the first row is the creation timestamp, giving names like "rec_" plus 17
            // digits plus ".csv".
            string fileName = "rec_" + body[0][2] + ".csv";
            string writeFilePath = Path.Combine(RecCore.Global.GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList[5].measerCompletedCSVFolder, fileName);
            bool result = true;

            // This reassigns the same _csvDir field used for polling; the next tick resets it
            // through EnabledWatchCsv.
            _csvDir = new System.IO.DirectoryInfo(RecCore.Global.GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList[5].measerCompletedCSVFolder);

            if (!_csvDir.Exists)
            {
                RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(new VeltaRel.Global.MsgObject((int)MsgId.lockFolderError, new string[] { "運輸安全連携" }), LevelFlagNum._WARN);

                // Log code 460 marks a failed write and 450 a successful one, in both the
                // missing-folder and write-failure branches.
                _logIF.WriteIFLog(460, GetCsvLog(body), writeFilePath);

                return false;
            }

            // The file is written in Shift_JIS encoding.
            result = _fileAccessClass.OutPutCsv(
                writeFilePath,
                false, Encoding.GetEncoding("shift_jis"),
                body,
                0);

            if (result)
            {
                _logIF.WriteIFLog(450, GetCsvLog(body), writeFilePath);
            }
            else
            {
                _logIF.WriteIFLog(460, GetCsvLog(body), writeFilePath);
                RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(new VeltaRel.Global.MsgObject((int)MsgId.csvFileWriteFailErrMsg), LevelFlagNum._WARN);
            }
            return result;
        }

        /// <summary>
        /// 書き込んだ記録交換用データをログに記録するデータにする
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetCsvLog(List<string[]> data)
        {
            if (data.Count == 0)
            {
                // Empty input logs as an empty string; otherwise only the first row is logged,
                // comma-joined.
                return "";
            }
            return string.Join(",", data[0]);
        }

        /// <summary>
        /// 書き込んだ記録交換用データをログに記録するデータにする
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetCsvLog(List<List<string>> data)
        {
            if (data.Count == 0)
            {
                return "";
            }
            // Same as the array overload, for rows built as lists on the write side.
            return string.Join(",", data[0].ToArray());
        }
        #endregion
    }
    #region SokuteiStartEventArgsクラス
    /// <summary>
    /// 測定開始イベント引数
    /// </summary>
    public class SokuteiStartEventArgs : EventArgs
    {
        /// <summary>
        /// 開始情報
        /// </summary>
        public SokuteiStartObject startObject;
    }
    #endregion
}
