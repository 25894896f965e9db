/*
 * Turns alcohol-, blood-pressure- and attendance-measurement objects into CSV rows and writes them
 * as Shift_JIS files through FileAccessClass. It also drives a two-stage customised export:
 * CreateCustomizeCSV serialises each measurement to a UTF-8 XML ".tml" file in a per-format
 * temporary folder. It checks that each file can be renamed, then passes the list to
 * OutPutSokuteiCSV, which reads each file back, writes it through the matching FileFormat
 * definition and deletes it. Each public method replaces the shared _msgObj. The single-record
 * writers also refresh _stringBody, and _exportDate must be set before OutPutSokuteiCSV runs. Each
 * CreateHeader… builder reads the same settings as its CreateData… partner, so under one
 * configuration the header names and the data cells line up column for column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VeltaRel.FileIO;
using VeltaRel.Global;
using TDUtil.FileIO;
using TDUtil.Object;
using RecCore.Global;
using RecCore.Object;
using AlcRecLang.Common;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// 測定結果CSV出力クラス
    /// </summary>
    public class OutPutSokuteiResultCsvClass_Base
    {
        #region メンバー変数
        /// <summary>
        /// システムログクラス
        /// </summary>
        protected SystemLogClass SLC = new SystemLogClass();

        /// <summary>
        /// メッセージ情報クラス
        /// </summary>
        protected MsgObject _msgObj = new MsgObject();

        /// <summary>
        /// Writes an interface-log entry after each file write: entry 450 with the path after a
        /// success, and entry 460 with FileAccessClass.StringBody and the path after a failure.
        /// OutPutSokuteiCSV also uses entry 464 together with a reason text.
        /// </summary>
        protected Log_IFClass _LIC = new Log_IFClass();

        /// <summary>
        /// Holds FileAccessClass.StringBody from the last single-record write, on both success and
        /// failure. Only the single-object overloads reset and fill it. The list overloads leave it
        /// untouched, so after a list write it still shows the previous single write's text.
        /// </summary>
        protected string _stringBody = "";
        #endregion
        #region プロパティ
        /// <summary>
        /// Returns the message object set by the most recent public call. Every public method
        /// starts by replacing it, so it must be read after the call whose outcome it should
        /// describe.
        /// </summary>
        public virtual MsgObject msgObject
        {
            get { return this._msgObj; }
        }

        /// <summary>
        /// Exposes _stringBody so a caller can read what FileAccessClass reported, including the
        /// failure text after a single-record write returns false.
        /// </summary>
        public virtual string StringBody
        {
            get { return _stringBody; }
        }
        #endregion
        #region パス
        /// <summary>
        ///レコベジファイルの出力フォルダ
        /// </summary>
        private string _PathApplicationDataFolder = GlobalData.Setting.CommonSection.applicationDataFolder;
        /// <summary>
        /// Starts from the global application-data folder when the instance is built. The setter
        /// lets a caller point the temporary folder somewhere else, because PathCsvTemp is derived
        /// from this value on every read.
        /// </summary>
        public virtual string PathApplicationDataFolder
        {
            get { return _PathApplicationDataFolder; }
            set { _PathApplicationDataFolder = value; }
        }

        /// <summary>
        /// 途中経過ファイルのテンポラリフォルダ
        /// </summary>
        public virtual string PathCsvTemp
        {
            // Recomputed on each access, so changing PathApplicationDataFolder moves the temporary
            // folder at once; a data folder D gives D\temporarySokuteiCSV. CreateCustomizeCSV then
            // adds one subfolder per format code beneath it.
            get { return Path.Combine(PathApplicationDataFolder, CSV_TEMP_FOLDER_NAME); }
        }

        /// <summary>
        /// 出力フォーマットファイルのフォルダ
        /// </summary>
        public virtual string PathCsVFormat
        {
            // Resolved against the executable's startup folder, not the data folder. Format
            // definitions therefore travel with the installed program, while intermediate files
            // live under the overridable data folder.
            get { return Path.Combine(Application.StartupPath, CSV_FORMAT_FOLDER_NAME); }
        }
        #endregion
        #region 定数
        /// <summary>
        /// Folder under the startup path that holds the FileFormat_*.xml definitions read by
        /// OutPutSokuteiCSV and SetFileFormatObject.
        /// </summary>
        public const string CSV_FORMAT_FOLDER_NAME = "ActivateCsv";
        /// <summary>
        /// Folder under PathApplicationDataFolder that holds the intermediate .tml files between
        /// CreateCustomizeCSV and OutPutSokuteiCSV.
        /// </summary>
        public const string CSV_TEMP_FOLDER_NAME = "temporarySokuteiCSV";
        /// <summary>
        /// The {0} receives the format code, plus any optional code, passed to OutPutSokuteiCSV.
        /// For the "s" object type, "012" yields "FileFormat_s012.xml".
        /// </summary>
        protected const string PROVISION_CSV_FORMAT_FILE_NAME = "FileFormat_s{0}.xml";
        /// <summary>
        /// Same pattern as the "s" definition but used when the object code is "b"; "012" yields
        /// "FileFormat_b012.xml".
        /// </summary>
        protected const string PROVISION_CSV_FORMAT_FILE_NAME_BLD = "FileFormat_b{0}.xml";
        /// <summary>
        /// Every plain CSV written by this class goes through Encoding.GetEncoding with this name.
        /// Changing it changes the bytes of every exported file, while the intermediate XML files
        /// stay UTF-8.
        /// </summary>
        protected const string DEFAULT_CSV_ENCODING = "Shift_JIS";

        #endregion

        /// <summary>
        /// Set once in CreateCustomizeCSV after all intermediates are written, then copied into
        /// every CustamaizeItemEditClass that OutPutSokuteiCSV creates. If OutPutSokuteiCSV is
        /// called without that step, it uses whatever value was stored last, which is
        /// DateTime.MinValue on a fresh instance.
        /// </summary>
        protected DateTime _exportDate;
        #region 検知結果出力用メソッド
        /// <summary>
        /// 検知結果ファイル出力
        /// </summary>
        /// <remarks>
        /// 機能ID 17060102
        /// 改修履歴管理No 1706_cytavio_0084
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiResultCsv(AlcMeasureObject alcMeaObj, string fullPath)
        {
            // Resets the message so a code left by an earlier call cannot be reported for this
            // one.
            _msgObj = new MsgObject();
            // Clears the body text, so an empty StringBody after this call can only come from
            // FileAccessClass itself.
            _stringBody = "";

            #region 一件分のCSVファイル出力
            // Starts at false and becomes true only when OutPutCsv reports success.
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();
            // A fresh FileAccessClass per call, so its StringBody reflects only this write.
            var fileAccClass = new FileAccessClass();

            //レコードの作成
            csvDatas.Add(CreateDataRec(alcMeaObj));

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, true, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                // Copies the writer's text before logging, so StringBody is valid whichever branch
                // runs.
                _stringBody = fileAccClass.StringBody;
                // The same success code is set in every writer of this class, then logged at debug
                // level through SLC.
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                // Logs the success with entry 450 and the target path only; the failure branch
                // also passes the writer's text.
                _LIC.WriteIFLog(450, fullPath);
                isResult = true;
            }
            else
            {
                // Failure code, logged at error level. The caller sees false plus this code in
                // msgObject.
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _stringBody = fileAccClass.StringBody;
                // Entry 460 records both the writer's explanation and the target path, so a failed
                // path can be traced in the interface log.
                _LIC.WriteIFLog(460, _stringBody, fullPath);
                isResult = false;
            }
            #endregion
            // True only when OutPutCsv succeeded; no exception handling surrounds the write here.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力(複数　呼気)
        /// </summary>
        /// <remarks>
        /// 機能ID 17060102
        /// 改修履歴管理No 1706_cytavio_0084
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiResultCsv(List<AlcMeasureObject> alcMeaObjs, string fullPath)
        {
            // List variant: the message is reset, but _stringBody is not, so StringBody still
            // shows an earlier single-record write.
            _msgObj = new MsgObject();

            #region 一件分のCSVファイル出力
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();

            //CSVファイルにヘッダーを追加するか
            if (GlobalData.Setting.CSVSection.isAddHeadingToCSV)
            {
                // The header is inserted first, so it becomes row 0. CreateHeaderRec and
                // CreateDataRec test the same setting flags in the same order, so their column
                // counts match: 5 with every option off, 13 with every option on.
                csvDatas.Add(CreateHeaderRec());
            }

            // Rows keep the order of the input list. An empty list with headers enabled still
            // writes a file holding only the header row.
            foreach (var tmpObj in alcMeaObjs)
            {
                //レコードの作成
                csvDatas.Add(CreateDataRec(tmpObj));
            }

            var fileAccClass = new FileAccessClass();

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, false, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                isResult = true;
            }
            else
            {
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                // The failure text is read straight from the writer and not stored in _stringBody.
                _LIC.WriteIFLog(460, fileAccClass.StringBody, fullPath);
                isResult = false;
            }
            #endregion

            #region メッセージの設定
            if (isResult)
            {
                // Replaces the message with a new MsgObject built from the outcome. The code is
                // the same one the branch above set, so msgObject ends with the matching success
                // or failure code.
                _msgObj = new MsgObject(65101011);
            }
            else
            {
                _msgObj = new MsgObject(65104014);
            }
            #endregion

            // Returns the OutPutCsv result; the message object already agrees with it.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力(週間)
        /// </summary>
        /// <remarks>
        /// 機能ID 17080101
        /// 改修履歴管理No 1708_rennono_0153
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiResultWeekCsv(List<AlcMeasureWeeklyObject> alcMeaObjs, string fullPath)
        {
            // Weekly variant: one row per member, covering seven measurement slots.
            _msgObj = new MsgObject();

            #region 一件分のCSVファイル出力
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();

            //CSVファイルにヘッダーを追加するか
            if (GlobalData.Setting.CSVSection.isAddHeadingToCSV)
            {
                // The weekly header has 2 fixed columns plus 2 to 4 per day over seven days, so 16
                // to 30 columns, matching CreateDataRecWeek under the same settings.
                csvDatas.Add(CreateHeaderRecWeek());
            }

            // Each weekly object becomes exactly one row, in list order.
            foreach (var tmpObj in alcMeaObjs)
            {
                //レコードの作成
                csvDatas.Add(CreateDataRecWeek(tmpObj));
            }

            var fileAccClass = new FileAccessClass();

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, false, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                // Success path logs the path only. Unlike the multi-record breath writer, this
                // method does not rebuild _msgObj afterwards; the code set here is final.
                _LIC.WriteIFLog(450, fullPath);
                isResult = true;
            }
            else
            {
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _LIC.WriteIFLog(460, fileAccClass.StringBody, fullPath);
                // Failure path hands the writer's text straight to the log without storing it in
                // _stringBody.
                isResult = false;
            }
            #endregion

            // True only when OutPutCsv succeeded.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力(複数　呼気＋入退）
        /// </summary>
        /// <remarks>
        /// 機能ID 17080102
        /// 改修履歴管理No 1708_rennono_0154
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiResultAttendanceCsv(List<AlcMeasureInOutObject> alcMeaObjs, string fullPath)
        {
            // Attendance variant: each row pairs a start-of-duty (syukko) and an end-of-duty
            // (kiko) measurement for one member.
            _msgObj = new MsgObject();

            #region 一件分のCSVファイル出力
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();

            //CSVファイルにヘッダーを追加するか
            if (GlobalData.Setting.CSVSection.isAddHeadingToCSV)
            {
                // The attendance header tests the car-number flag on its own, without the
                // attendance-use flag that CreateHeaderRec also requires, and
                // CreateDataRecAttendance does the same.
                csvDatas.Add(CreateHeaderRecAttendance());
            }

            // One row per in/out object, keeping input order.
            foreach (var tmpObj in alcMeaObjs)
            {
                //レコードの作成
                csvDatas.Add(CreateDataRecAttendance(tmpObj));
            }

            var fileAccClass = new FileAccessClass();

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, false, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                // Sets the result that the method returns; the message code set just above is left
                // as the final one.
                isResult = true;
            }
            else
            {
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _LIC.WriteIFLog(460, fileAccClass.StringBody, fullPath);
                // Failure leaves the writer's text only in the log and in the FileAccessClass
                // instance, which is discarded.
                isResult = false;
            }
            #endregion

            // Returns the OutPutCsv result directly.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_NORVAREL_0346
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。BLD版
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiUseBldResultCsv(AlcMeasureObject alcMeaObj, string fullPath)
        {
            // Blood-pressure-extended single-record writer. The flow matches the plain
            // single-record overload, but rows come from CreateDataRecUseBld.
            _msgObj = new MsgObject();
            // Cleared for the same reason as in the plain single-record writer: StringBody then
            // reflects only this call.
            _stringBody = "";

            #region 一件分のCSVファイル出力
            // Becomes true only on a successful OutPutCsv.
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();
            // Fresh writer per call, so StringBody carries only this write's report.
            var fileAccClass = new FileAccessClass();

            //レコードの作成
            csvDatas.Add(CreateDataRecUseBld(alcMeaObj));

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, true, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                // Captured before logging so the caller can read it on either branch.
                _stringBody = fileAccClass.StringBody;
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                // Success result returned to the caller.
                isResult = true;
            }
            else
            {
                // Failure code, logged at error level.
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _stringBody = fileAccClass.StringBody;
                // Failure is logged with the writer's text and the target path.
                _LIC.WriteIFLog(460, _stringBody, fullPath);
                isResult = false;
            }
            #endregion
            // Returns the OutPutCsv result.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力(複数　呼気　)　BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_NORVAREL_0346
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiUseBldResultCsv(List<AlcMeasureObject> alcMeaObjs, string fullPath)
        {
            // Multi-record blood-pressure-extended writer; _stringBody is not reset.
            _msgObj = new MsgObject();

            #region 一件分のCSVファイル出力
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();

            //CSVファイルにヘッダーを追加するか
            if (GlobalData.Setting.CSVSection.isAddHeadingToCSV)
            {
                // With headers on, CreateHeaderRecUseBld adds one or two blood-pressure columns
                // and an optional pulse column before temperature, matching CreateDataRecUseBld.
                csvDatas.Add(CreateHeaderRecUseBld());
            }

            // Each breath record becomes one row in list order.
            foreach (var tmpObj in alcMeaObjs)
            {
                //レコードの作成
                csvDatas.Add(CreateDataRecUseBld(tmpObj));
            }

            // Created after the rows are built; only this instance is used for the write.
            var fileAccClass = new FileAccessClass();

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, false, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                // Success sets the returned flag; the code set above remains.
                isResult = true;
            }
            else
            {
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _LIC.WriteIFLog(460, fileAccClass.StringBody, fullPath);
                // Failure log entry with the writer's text and the path.
                isResult = false;
            }
            #endregion


            // Unlike the plain multi-record overload, _msgObj is not rebuilt here; the code from
            // the branch stays.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力(週間)　BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_NORVAREL_0346
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiUseBldResultWeekCsv(List<AlcMeasureWeeklyObject> alcMeaObjs, string fullPath)
        {
            // Weekly blood-pressure-extended writer.
            _msgObj = new MsgObject();

            #region 一件分のCSVファイル出力
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();

            //CSVファイルにヘッダーを追加するか
            if (GlobalData.Setting.CSVSection.isAddHeadingToCSV)
            {
                // The header adds a blood-pressure column per day when that setting is on, giving
                // up to 5 columns per day, so 2 + 7 × 5 = 37 columns at most.
                csvDatas.Add(CreateHeaderRecWeekUseBld());
            }

            // One row per weekly object.
            foreach (var tmpObj in alcMeaObjs)
            {
                //レコードの作成
                csvDatas.Add(CreateDataRecUseBldWeek(tmpObj));
            }

            // Writer instance used for this single write only.
            var fileAccClass = new FileAccessClass();

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, false, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                // Success result.
                isResult = true;
            }
            else
            {
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _LIC.WriteIFLog(460, fileAccClass.StringBody, fullPath);
                // Failure result, logged with the writer's text.
                isResult = false;
            }
            #endregion

            // Returns the OutPutCsv outcome.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力(複数　呼気＋入退）　BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_NORVAREL_0346
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiUseBldResultAttendanceCsv(List<AlcMeasureInOutObject> alcMeaObjs, string fullPath)
        {
            // In/out blood-pressure-extended writer.
            _msgObj = new MsgObject();

            #region 一件分のCSVファイル出力
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();

            //CSVファイルにヘッダーを追加するか
            if (GlobalData.Setting.CSVSection.isAddHeadingToCSV)
            {
                // The header inserts a blood-pressure column after the location column for both
                // the start and end halves, matching CreateDataRecUseBldAttendance.
                csvDatas.Add(CreateHeaderRecAttendanceUseBld());
            }

            // One row per in/out object in list order.
            foreach (var tmpObj in alcMeaObjs)
            {
                //レコードの作成
                csvDatas.Add(CreateDataRecUseBldAttendance(tmpObj));
            }

            // Fresh writer for this call.
            var fileAccClass = new FileAccessClass();

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, false, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                // Success result.
                isResult = true;
            }
            else
            {
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _LIC.WriteIFLog(460, fileAccClass.StringBody, fullPath);
                // Failure result.
                isResult = false;
            }
            #endregion

            // Returns the OutPutCsv outcome.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_NORVAREL_0346
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。BLD版
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiBldMeasureResultCsv(BldMeasureObject bldMeaObj, string fullPath)
        {
            // Single blood-pressure-measurement writer; rows come from CreateDataBldMeasure.
            _msgObj = new MsgObject();
            // Reset so StringBody reflects only this write.
            _stringBody = "";

            #region 一件分のCSVファイル出力
            // Stays false unless OutPutCsv succeeds.
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();
            // Fresh writer per call.
            var fileAccClass = new FileAccessClass();

            //レコードの作成
            csvDatas.Add(CreateDataBldMeasure(bldMeaObj));

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, true, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                // Writer text stored on success as well as failure.
                _stringBody = fileAccClass.StringBody;
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                // Success result.
                isResult = true;
            }
            else
            {
                // Failure code at error level.
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _stringBody = fileAccClass.StringBody;
                // Logged with the stored text and the path.
                _LIC.WriteIFLog(460, _stringBody, fullPath);
                isResult = false;
            }
            #endregion
            // Returns the OutPutCsv outcome.
            return isResult;
        }

        /// <summary>
        /// 検知結果ファイル出力(複数　呼气)　BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_NORVAREL_0346
        /// 指定ファイル名で検査結果を出力。重複ファイル対策、lockファイル対策実施。
        /// </remarks>
        /// <returns>ファイル出力状態</returns>
        public virtual bool OutPutSokuteiBldMeasureResultCsv(List<BldMeasureObject> bldMeaObj, string fullPath)
        {
            // List overload for blood-pressure measurements; the header and data builders use the
            // BldMeasureSection flags, not the CommonSection ones.
            _msgObj = new MsgObject();

            #region 一件分のCSVファイル出力
            bool isResult = false;
            //ｃｓｖ出力リスト
            List<List<string>> csvDatas = new List<List<string>>();

            //CSVファイルにヘッダーを追加するか
            if (GlobalData.Setting.CSVSection.isAddHeadingToCSV)
            {
                // The header always carries ID, name, systolic, diastolic and date: 5 columns, up
                // to 10 with pulse, place, licence and both group options.
                csvDatas.Add(CreateHeaderBldMeasure());
            }

            // One row per blood-pressure object in list order.
            foreach (var tmpObj in bldMeaObj)
            {
                //レコードの作成
                csvDatas.Add(CreateDataBldMeasure(tmpObj));
            }

            // Writer instance for this write only.
            var fileAccClass = new FileAccessClass();

            //CSVファイルの出力
            if (fileAccClass.OutPutCsv(fullPath, false, Encoding.GetEncoding(DEFAULT_CSV_ENCODING), csvDatas, 0))
            {
                _msgObj.cd = 65101011;
                SLC.Debug(_msgObj.cd);
                _LIC.WriteIFLog(450, fullPath);
                // Success result.
                isResult = true;
            }
            else
            {
                _msgObj.cd = 65104014;
                SLC.Error(_msgObj.cd);
                _LIC.WriteIFLog(460, fileAccClass.StringBody, fullPath);
                // Failure result.
                isResult = false;
            }
            #endregion

          
            // Returns the OutPutCsv outcome; _msgObj keeps the code set in the branch.
            return isResult;
        }
        #endregion

        #region カスタマイズCSV出力関連

        /// <summary>
        /// Stage one of the customised export. Each measurement is written to its own .tml XML
        /// file, then OutPutSokuteiCSV turns the whole folder into formatted output. Empty input
        /// leaves strFullPath empty, so the output step is skipped and the method returns false.
        /// </summary>
        public virtual bool CreateCustomizeCSV(List<AlcMeasureObject> _mesObj, string _resultCSVOutputPath, string _FormatCd, string _ObjectCd, string _OptionalCd)
        {
            // Per-call sequence number appended to the file name, so records with the same second
            // and member get distinct names. It is formatted as three digits and wraps back to 0
            // after 999.
            int intCounter = 0;
            // Rejects the call only when both codes are empty. _FormatCd must still parse as an
            // integer, because int.Parse runs on it for every record.
            if (_FormatCd == string.Empty && _ObjectCd == string.Empty)
            {
                return false;
            }

            bool isResult = false;
            //プロパティ変換クラス
            CustamaizeItemEditClass cusItemEditClass = new CustamaizeItemEditClass();

            //ファイル出力クラス
            FileAccessClass fileAccClass = new FileAccessClass();


            string strFileName = string.Empty;
            string strFullPath = string.Empty;

            foreach (var tmpObj in _mesObj)
            {
                AlcMeasureObject obj = (AlcMeasureObject)tmpObj;

                // A blank or whitespace-only member ID becomes "0" before it is used in the file
                // name and the serialised object.
                if (obj.member_id.Trim() == string.Empty)
                {
                    obj.member_id = "0";
                }

                //システム日付の設定
                obj.sokutei_system_date = AlcRecUtilityClass.GetSystemDate(obj.sokutei_dateTime);

                // Tests the configured global format code, not the _FormatCd argument. For any
                // code other than 132 or 146, the name is the measurement time to the second, "_",
                // member ID and counter: member "12" with counter 5 ends in "_12005.tml". For
                // those two codes, the name uses receive_date to the millisecond and has no
                // counter.
                if (!GlobalData.Setting.CSVSection.resultSokuteiCSVOutPutFormatCd.Equals("132")
                     && !GlobalData.Setting.CSVSection.resultSokuteiCSVOutPutFormatCd.Equals("146") )
                {
                    //ファイル名
                    strFileName = obj.sokutei_dateTime.ToString("yyyyMMddHHmmss") + "_" + obj.member_id + intCounter.ToString("000") + ".tml";
                }
                else
                {
                    //ファイル名
                    strFileName = obj.receive_date.ToString("yyyyMMddHHmmssfff") + "_" + obj.member_id + ".tml";
                }


                //途中経過ファイルの出力
                int tmpFormatCd = int.Parse(_FormatCd);
                // Creates the temporary folder and a subfolder named by the format code as three
                // digits: "12" parses to 12 and gives "012". A failure here is logged but does not
                // stop the loop, so the XML write is still attempted.
                try
                {
                    //テンポラリフォルダがなければ作る
                    if (!Directory.Exists(PathCsvTemp))
                    {
                        Directory.CreateDirectory(PathCsvTemp);
                    }

                    strFullPath = Path.Combine(PathCsvTemp, tmpFormatCd.ToString("000"));
                    if (!Directory.Exists(strFullPath))
                    {
                        Directory.CreateDirectory(strFullPath);
                    }
                }
                catch (Exception e)
                {
                    _msgObj = new MsgObject(85101111);
                    SLC.DebugExceptionFormat(this.msgObject.cd, e);
                }

                if (strFileName != null)
                {
                    // Serialises the whole object as UTF-8 XML into the per-format folder.
                    // OutPutSokuteiCSV later reads this file back with ReadXMLFile.
                    fileAccClass.WriteXMLFile(Path.Combine(strFullPath, strFileName), false, Encoding.UTF8, obj);
                }

                if (fileAccClass.MsgLogObj.cd == 14001031)
                {
                    isResult = true;
                }
                else
                {
                    isResult = false;
                }
                intCounter++;
                // Keeps the counter within three digits: after 999 the next record uses 000.
                if (intCounter > 999)
                {
                    intCounter = 0;
                }
            }

            // Taken once, after every intermediate is written, so all outputs of this call share
            // one export time through _exportDate.
            _exportDate = System.DateTime.Now;

            //出力
            if (Directory.Exists(strFullPath))
            {
                List<string> pList = new List<string>();
                try
                {
                    // Collects every .tml file in the format folder, including any left behind by
                    // an earlier call whose output stopped before deleting them.
                    var files = Directory.GetFiles(strFullPath, "*.tml");

                    pList = new List<string>(files);
                    // The rename round trip in CheckFileReadOnly must succeed for every file
                    // before any output starts; one failure returns false with no output.
                    isResult = CheckFileReadOnly(pList);
                    if (isResult)
                    {
                        // The format code and optional code are joined: "012" plus "" gives "012",
                        // which OutPutSokuteiCSV puts into the FileFormat file name. The object
                        // code picks the "s" or "b" definition.
                        isResult = OutPutSokuteiCSV(pList, _FormatCd + _OptionalCd, _ObjectCd, _resultCSVOutputPath);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from listing or exporting end the call at once with this message,
                    // and the outcome message below is not set.
                    _msgObj = new MsgObject(85101111);
                    SLC.DebugExceptionFormat(this.msgObject.cd, e);
                    return false;
                }
                
            }

            //出力状態の設定
            if (isResult)
            {
                // Final message: success or failure according to the last value of isResult.
                _msgObj = new MsgObject(65101011);
            }
            else
            {
                _msgObj = new MsgObject(65104014);
            }

            return isResult;

        }
        /// <summary>
        /// The file name joins object, format and optional codes in that order: "s", "012", ""
        /// gives "FileFormat_s012.xml".
        /// </summary>
        protected virtual TDUtil.Object.FileFormatObject SetFileFormatObject(string _FormatCd, string _ObjectCd, string _OptionalCd)
        {
            //出力クラスの取得
            FileAccessClass fileAccClass = new FileAccessClass();

            //ファイル名生成
            string strFileName = "FileFormat_" + _ObjectCd + _FormatCd + _OptionalCd;

            //ファイルパスの生成
            string strPath = Path.Combine(PathCsVFormat, strFileName + ".xml");

            //出力フォーマットファイルの取得
            return fileAccClass.SetFileDefine(strPath);
        }

        /// <summary>
        /// 拡張ファイルの出力
        /// </summary>
        /// <returns>0 :処理なし 1:蒸留とＤＢ取り込み成功 2:蒸留とＤＢとテキスト他出成功</returns>
        public virtual short OutPutEtcData(List<AlcMeasureObject> _allObj, string _resultCSVOutputPath, string _FormatCd, string _ObjectCd, string _OptionalCd)
        {
            // Tracks the most recent DB or text output. After both loops it holds the result of
            // the last file written, not of all of them.
            bool isResult = false;
            // 0 means nothing completed, 1 means every DB file succeeded, 2 means the DB stage
            // reached 1 and the last text output also succeeded.
            short retNo = 0;
            // Latches to false on the first failing DB file and never returns to true, so one
            // failure keeps retNo at 0.
            bool isDBResult = true;

            //出力フォーマットファイルの取得
            FileFormatObject fileFormat = SetFileFormatObject(_FormatCd, _ObjectCd, _OptionalCd);
            // Built from the global setting, not from the overridable PathApplicationDataFolder,
            // so redirecting that property does not move this folder.
            string tmpPath = Path.Combine(GlobalData.Setting.CommonSection.applicationDataFolder, @"database\");

            // Only the first entry of files is used. An empty format gives retNo 0 and the failure
            // message.
            if (fileFormat.files.Count > 0)
            {
                #region DB出力
                //DB出力
                try
                {
                    // The DB stage runs only with a non-null measurement list and at least one DB
                    // definition; otherwise retNo stays 0 and the text stage can never raise it to
                    // 2.
                    if (_allObj != null && fileFormat.files[0].OutputTDBFile.Count > 0)
                    {
                        // Each DB definition gets its own writer filled with the measurements and
                        // the current group and member master lists. The file is written to the
                        // database folder, then copied to the result folder.
                        fileFormat.files[0].OutputTDBFile.ForEach(x =>
                        {
                            OutputTDBFileClass tmpClass = new OutputTDBFileClass();
                            tmpClass.OutputAlcMeasureObjList = _allObj;
                            tmpClass.OutputGroupObjList = GlobalData.Master.CurrentGroup1MasterDataList;
                            tmpClass.OutputMeiboObjList = GlobalData.Master.CurrentMemberMasterDataList;
                            tmpClass.OutputFileName = x.OutputFileName;
                            tmpClass.OutputFolder = tmpPath;
                            //ここ切り替えたら、並び順も要調整
                            isResult = tmpClass.OutputTDBFile((short)x.OutputFileType, x.OutputCustomerCd);

                            // Latch: once a DB write has failed, later successes cannot clear the
                            // failure.
                            if (isDBResult)
                            {
                                isDBResult = isResult;
                            }

                            if (isResult)
                            {
                                // Copies only successful files and overwrites an existing file of
                                // the same name. An exception here leaves the ForEach, skips the
                                // remaining definitions and is handled by the catch below.
                                File.Copy(Path.Combine(tmpPath, x.OutputFileName), Path.Combine(_resultCSVOutputPath, x.OutputFileName), true);
                            }


                        });
                        // retNo becomes 1 only when every DB definition wrote successfully.
                        if (isDBResult)
                        {
                            retNo = 1;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the DB stage sets this message and clears isResult, but
                    // the text stage still runs.
                    _msgObj = new MsgObject(85104024);
                    SLC.DebugExceptionFormat(this.msgObject.cd, e);
                    isResult = false;
                }
                #endregion

                #region テキスト等出力
                //テキスト等出力
                try
                {
                    // Text outputs are written straight into the result folder, with no
                    // intermediate copy.
                    if (fileFormat.files[0].OutputTextFile.Count > 0)
                    {
                        //ログの追加とメッセージの設定以外ここで行わないように
                        fileFormat.files[0].OutputTextFile.ForEach(x =>
                        {
                            OutputTextFileClass tmpClass = new OutputTextFileClass();
                            tmpClass.OutputFolder = _resultCSVOutputPath;
                            tmpClass.OutputFileName = x.OutputTextFileName;
                               //ここ切り替えたら、並び順も要調整
                            isResult = tmpClass.OutputTextFile(x.OutputTextFileTypeCd);
                        });
                    }

                    // Promotes to 2 only on top of a full DB success. For example, two DB files
                    // succeed and the last text file succeeds, giving 2.
                    if (isResult && retNo == 1)
                    {
                        retNo = 2;
                    }
                }
                catch (Exception e)
                {
                    // A text-stage exception clears isResult, so the final message is the failure
                    // code even when retNo is 1.
                    _msgObj = new MsgObject(85104024);
                    SLC.DebugExceptionFormat(this.msgObject.cd, e);
                    isResult = false;
                }
                #endregion
            }
            #region メッセージ
            // Success needs both a true last result and a nonzero retNo. Two good DB files
            // followed by a failed text file return 1 with the failure message.
            if (isResult && retNo > 0)
            {
                _msgObj = new MsgObject(65101011);
            }
            else
            {
                _msgObj = new MsgObject(65104014);
            }

            #endregion

            // Returns the stage level; the caller reads msgObject for the message.
            return retNo;
        }

        /// <summary>
        /// カスタマイズCSVの出力
        /// </summary>
        /// <returns> 正常：true 以上：false </returns>
        /// <remarks>
        /// 蒸留とRDB函数の、リフレクション利用の型があわなすぎて利用不可
        /// </remarks>
        public virtual bool CreateCustomizeCSV_Bld(List<BldMeasureObject> _mesObj, string _resultCSVOutputPath)
        {
            string _FormatCd = "s";
            string _ObjectCd = "012";


            return false;
           
        }

        /// <summary>
        /// 検査結果CSVファイルの出力
        /// </summary>
        /// <remarks>
        /// 機能ID 17060101
        /// 改修履歴管理No 1706_cytavio_0083
        /// 指定フォーマットでCSVを出力する、カスタマイズＣＳＶファイル出力.
        /// </remarks>
        /// <param name="filePaths">ＸＭＬファイルのパス一覧</param>
        /// <returns>出力状況</returns>
        public virtual bool OutPutSokuteiCSV(List<string> filePaths, string _fileFormatCD, string _objectCD, string WorkPath = "")
        {
            // Starts as success; only a cleared ishasProvisionIDFile turns it false at the end.
            bool isResult = true;
            VeltaRel.Global.MsgObject msgObj = new MsgObject();
            // One FileAccessClass serves every file in the list, so its output-name list, header
            // flag and system date apply to the whole batch.
            var fileAccClass = new FileAccessClass();

            //現在日付の再取得
            fileAccClass.CurrentSystemDate = AlcRecUtilityClass.GetSystemDate();

            //CSVのヘッダを出力するか
            fileAccClass.OutputHeader = GlobalData.Setting.CSVSection.isAddHeadingToCSV;

            //ファイルの出力ファイル名の初期化
            fileAccClass.OutputFileNameList.Clear();
            // Cleared by any read stop, missing definition or failed write; the loop then breaks,
            // and the current and remaining intermediates are not deleted.
            bool ishasProvisionIDFile = true;
            // These two objects are passed to ReadXMLFile as templates and replaced by what it
            // returns for each file.
            AlcMeasureObject tmpAlcMeaObj = new AlcMeasureObject();
            BldMeasureObject tmpBldMeaObj = new BldMeasureObject();
            // Files are processed in the order given. Each one is read, formatted, written, and
            // deleted only if nothing failed.
            foreach (var tmpfilePath in filePaths)
            {
                //fileFormat_s012.xmlの入力ファイル
                if (_objectCD == "s")
                {
                    tmpAlcMeaObj = (AlcMeasureObject)fileAccClass.ReadXMLFile(tmpfilePath, tmpAlcMeaObj);
                }
                else if (_objectCD == "b")
                {
                    tmpBldMeaObj = (BldMeasureObject)fileAccClass.ReadXMLFile(tmpfilePath, tmpBldMeaObj);
                }
                //途中経過の取得
                if (fileAccClass.MsgLogObj.cd == 14001025)
                {
                    ishasProvisionIDFile = false;
                    break;
                }

                if (_objectCD == "s")
                {
                    //カスタマイズファイルの出力
                    string customizeFileName = PROVISION_CSV_FORMAT_FILE_NAME;       //ファイル名の取得
                    // The format code fills the definition name: "012" gives FileFormat_s012.xml
                    // in the startup-relative format folder.
                    string filePath = Path.Combine(PathCsVFormat, string.Format(customizeFileName, _fileFormatCD));     //出力フォーマットファイルパス

                    // A missing definition logs entry 464 with the reason text and stops the
                    // batch.
                    if (File.Exists(filePath))        //※ファイル存在チェック
                    {
                        List<object> tmpsList = new List<object>();
                        tmpsList.Add(tmpAlcMeaObj);
                        var cusItemEditClass = new CustamaizeItemEditClass();          //プロパティ変換クラス
                        cusItemEditClass.ExportFolder = WorkPath;
                        cusItemEditClass.ExportDate = _exportDate;

                        //書き込みファイルの設定
                        if (fileAccClass.CheckTargetData(tmpAlcMeaObj, filePath) && fileAccClass.CheckTargetDataCompareFile(tmpAlcMeaObj, filePath, WorkPath, cusItemEditClass))
                        {
                            // Writes a one-element list through the definition. Success logs entry
                            // 450 with the writer's body and full path; failure stops the batch.
                            if (fileAccClass.FileOutPut(tmpsList, WorkPath, cusItemEditClass, filePath))
                            {
                                _LIC.WriteIFLog(450, fileAccClass.StringBody, fileAccClass.FileFullPath);
                            }
                            else
                            {
                                ishasProvisionIDFile = false;
                                _LIC.WriteIFLog(460, fileAccClass.StringBody, fileAccClass.FileFullPath);
                                break;
                            }
                        }
                    }
                    else
                    {
                        ishasProvisionIDFile = false;
                        AlcRecLang.FileIO.OutPutSokuteiEveryCsvClass_LogConst tmpConst = new AlcRecLang.FileIO.OutPutSokuteiEveryCsvClass_LogConst();
                        // The reason text is looked up from the message dictionary under 85104044
                        // and logged with the definition path.
                        _LIC.WriteIFLogReason(464, filePath, tmpConst.msgDic[85104044].msg);
                        break;
                    }
                }

                if (_objectCD == "b")
                {
                    //カスタマイズファイルの出力
                    string customizeFileName = PROVISION_CSV_FORMAT_FILE_NAME_BLD;       //ファイル名の取得
                    // The "b" definition name is built the same way as the "s" one, from
                    // PROVISION_CSV_FORMAT_FILE_NAME_BLD.
                    string filePath = Path.Combine(PathCsVFormat, string.Format(customizeFileName, _fileFormatCD));     //出力フォーマットファイルパス

                    // A missing "b" definition ends the batch the same way as a missing "s"
                    // definition.
                    if (File.Exists(filePath))        //※ファイル存在チェック
                    {
                        List<object> tmpsList = new List<object>();
                        tmpsList.Add(tmpBldMeaObj);
                        var cusItemEditClass = new CustamaizeItemEditClass();          //プロパティ変換クラス
                        cusItemEditClass.ExportFolder = WorkPath;
                        cusItemEditClass.ExportDate = _exportDate;

                        //書き込みファイルの設定
                        if (fileAccClass.CheckTargetData(tmpBldMeaObj, filePath) && fileAccClass.CheckTargetDataCompareFile(tmpAlcMeaObj, filePath, WorkPath, cusItemEditClass))
                        {
                            // Writes the blood-pressure object through the "b" definition; a
                            // failure stops the batch.
                            if (fileAccClass.FileOutPut(tmpsList, WorkPath, cusItemEditClass, filePath))
                            {
                                _LIC.WriteIFLog(450, fileAccClass.StringBody, fileAccClass.FileFullPath);
                            }
                            else
                            {
                                ishasProvisionIDFile = false;
                                _LIC.WriteIFLog(460, fileAccClass.StringBody, fileAccClass.FileFullPath);
                                break;
                            }
                        }
                    }
                    else
                    {
                        ishasProvisionIDFile = false;
                        AlcRecLang.FileIO.OutPutSokuteiEveryCsvClass_LogConst tmpConst = new AlcRecLang.FileIO.OutPutSokuteiEveryCsvClass_LogConst();
                        // Logs the same reason text with the "b" definition path.
                        _LIC.WriteIFLogReason(464, filePath, tmpConst.msgDic[85104044].msg);
                        break;
                    }
                }

                //ファイル出力にエラーが起こった場合
                //forの保持のためのif分
                if (ishasProvisionIDFile)
                {
                    //ファイル削除
                    File.Delete(tmpfilePath);
                }
            }

            //出力状態
            if (!ishasProvisionIDFile)
            {
                isResult = false;
            }

            return isResult;
        }
        #endregion


        #region private メソッド
        /// <summary>
        /// ファイルの読み取り専用属性チェック
        /// </summary>
        /// <param name="filePaths">対象ファイルのファイルパス群</param>
        /// <returns>チェック結果（true:成功 false:失敗）</returns>
        protected virtual bool CheckFileReadOnly(List<string> filePaths)
        {
            // Renames each file to a ".tmp" name and back. For "…\012\a_1.tml", the last three
            // characters are replaced, giving "…\012\a_1.tmp". The method expects a three-letter
            // extension, which the "*.tml" scan provides.
            try
            {
                foreach (var tmpfilePath in filePaths)
                {
                    string tmpFilePath = tmpfilePath.Remove(tmpfilePath.Length - 3) + "tmp";
                    // If the file is open elsewhere or cannot be renamed, File.Move throws and the
                    // catch returns false before any output starts.
                    File.Move(tmpfilePath, tmpFilePath);

                    // Restores the original name so the file matches "*.tml" again. If this move
                    // throws, the file is left with its ".tmp" name.
                    File.Move(tmpFilePath, tmpfilePath);
                }
            }
            catch (Exception e)
            {
                // Any exception from either move sets this message and returns false; files
                // earlier in the list have already been restored.
                _msgObj = new MsgObject(85101111);
                SLC.DebugExceptionFormat(this.msgObject.cd, e);
                return false;
            }
            return true;
        }
        #endregion

        #region CSVインポート/エクスポート

        /// <summary>
        /// CSVヘッダー行生成
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのヘッダー行を作成。
        /// </remarks>
        /// <returns>ヘッダー行</returns>
        protected virtual List<string> CreateHeaderRec()
        {
            //ヘッダを格納するリスト
            List<string> _headrList = new List<string>();

            //IDヘッダを設定
            _headrList.Add(" ID");           //※空白文字挿入
                                             //名前ヘッダを設定
            _headrList.Add(Common_Lang.SOKUTEI_RESULT.SHIMEI);

            //数値ヘッダを設定
            _headrList.Add("数値");

            //判定ヘッダを設定
            _headrList.Add("判定");

            //日時ヘッダを設定
            _headrList.Add("日時");

            //測定場所を使用？
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _headrList.Add("測定場所");
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _headrList.Add("免許期限");
            }

            //未測定理由をCSVに出力する
            if (GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure)
            {
                //未測定理由をCSVに出力する
                _headrList.Add("未測定理由");
            }

            //出（入・始）勤をCSVに出力上書き
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                // attendanceLeavingItemName is used as an index into inOutNameArray, so it must be
                // within that array's bounds or the header build throws.
                string strName = AlcMeasureObject.inOutNameArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName];
                //ヘッダを設定
                _headrList.Add(strName);
            }

            //グループ１使用する（班）
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                //グループ１の表示名
                _headrList.Add(GlobalData.Setting.GroupSection.Group1Name);
            }

            //グループ２使用する（職場）
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                //グループ２の表示名
                _headrList.Add(GlobalData.Setting.GroupSection.Group2Name);
            }

            //出（入・始）勤使用ならば
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing
                 && GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番ヘッダを設定
                _headrList.Add("車番");
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _headrList.Add("体温");
            }

            // With every option off the header has 5 columns: ID, name, value, judgement and
            // date-time. Each enabled option adds one, in the same order CreateDataRec adds its
            // cells.
            return _headrList;
        }

        /// <summary>
        /// CSVヘッダー行生成(週間)
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのヘッダー行を作成。
        /// </remarks>
        /// <returns>ヘッダー行</returns>
        protected virtual List<string> CreateHeaderRecWeek()
        {
            //ヘッダを格納するリスト
            List<string> _headrList = new List<string>();

            //IDヘッダを設定
            _headrList.Add(" ID");           //※空白文字挿入
                                             //名前ヘッダを設定
            _headrList.Add(Common_Lang.SOKUTEI_RESULT.SHIMEI);
            // Read once so all seven day blocks use the same attendance setting.
            bool isUseAtten = GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing;

            // Seven day blocks numbered 1 to 7. With attendance on and temperature off, each block
            // has 3 columns, giving 2 + 21 = 23 columns.
            for (int i = 1; i <= 7; i++)
            {
                //測定日時ヘッダを設定
                _headrList.Add("測定日時" + i.ToString());

                //数値ヘッダを設定
                _headrList.Add("数値" + i.ToString());

                //出（入・始）勤使用ならば
                if (isUseAtten)
                {
                    //選択した名称を再付与
                    string strName = AlcMeasureObject.inOutNameArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName];

                    //出（入・始）勤ヘッダを設定
                    _headrList.Add(strName + i.ToString());
                }

                //体温
                if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
                {
                    //体温ヘッダを設定
                    _headrList.Add("体温" + i.ToString());
                }

            }

            // Must line up with CreateDataRecWeek, which writes the _01 to _07 properties in this
            // same per-day order.
            return _headrList;
        }

        /// <summary>
        /// CSVヘッダー行生成(複数　呼気＋出勤）
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのヘッダー行を作成。
        /// </remarks>
        /// <returns>ヘッダー行</returns>
        protected virtual List<string> CreateHeaderRecAttendance()
        {
            //ヘッダを格納するリスト
            List<string> _headrList = new List<string>();
            // Full-width brackets around the label from syukkoArray or kikoArray. Label X gives
            // "数値（X）", so the start and end columns have different names.
            string _format = "（{0}）";

            //IDヘッダを設定
            _headrList.Add(" ID");           //※空白文字挿入
                                             //名前ヘッダを設定
            _headrList.Add(Common_Lang.SOKUTEI_RESULT.SHIMEI);

            //出（入・始）勤使用ならば
            if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番ヘッダを設定
                _headrList.Add("車番");
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _headrList.Add("免許期限" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }

            //数値ヘッダを設定
            _headrList.Add("数値" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //判定ヘッダを設定
            _headrList.Add("判定" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //日時ヘッダを設定
            _headrList.Add("日時" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _headrList.Add("測定場所" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _headrList.Add("体温" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }

            //数値ヘッダを設定
            _headrList.Add("数値" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //判定ヘッダを設定
            _headrList.Add("判定" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //日時ヘッダを設定
            _headrList.Add("日時" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _headrList.Add("測定場所" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _headrList.Add("体温" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }


            // The start and end blocks each have 3 fixed columns plus optional location and
            // temperature; car number and licence appear once, before both blocks.
            return _headrList;
        }
        /// <summary>
        /// CSVヘッダー行生成 BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのヘッダー行を作成。
        /// </remarks>
        /// <returns>ヘッダー行</returns>
        protected virtual List<string> CreateHeaderRecUseBld()
        {
            //ヘッダを格納するリスト
            List<string> _headrList = new List<string>();

            //IDヘッダを設定
            _headrList.Add(" ID");           //※空白文字挿入
                                             //名前ヘッダを設定
            _headrList.Add(Common_Lang.SOKUTEI_RESULT.SHIMEI);

            //数値ヘッダを設定
            _headrList.Add("数値");

            //判定ヘッダを設定
            _headrList.Add("判定");

            //日時ヘッダを設定
            _headrList.Add("日時");

            //測定場所を使用？
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _headrList.Add("測定場所");
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _headrList.Add("免許期限");
            }

            //未測定理由をCSVに出力する
            if (GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure)
            {
                //未測定理由をCSVに出力する
                _headrList.Add("未測定理由");
            }

            //出（入・始）勤をCSVに出力上書き
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                // Same index rule as in CreateHeaderRec: the setting must be a valid index into
                // inOutNameArray.
                string strName = AlcMeasureObject.inOutNameArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName];
                //ヘッダを設定
                _headrList.Add(strName);
            }

            //グループ１使用する（班）
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                //グループ１の表示名
                _headrList.Add(GlobalData.Setting.GroupSection.Group1Name);
            }

            //グループ２使用する（職場）
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                //グループ２の表示名
                _headrList.Add(GlobalData.Setting.GroupSection.Group2Name);
            }

            //出（入・始）勤使用ならば
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing
                 && GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番ヘッダを設定
                _headrList.Add("車番");
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                // Display format 1 splits blood pressure into systolic and diastolic columns; any
                // other value gives one combined column. CreateDataRecUseBld follows the same
                // split.
                if (GlobalData.Setting.CommonSection.displayBldFormat == 1)
                {
                    //血圧（高）ヘッダを設定
                    _headrList.Add("最高血圧");
                    //血圧（低）ヘッダを設定
                    _headrList.Add("最低血圧");
                }
                else
                {
                    //数値ヘッダを設定
                    _headrList.Add("血圧");
                }

                //脈使用
                if (GlobalData.Setting.CommonSection.isUsingPulseData)
                {
                    //脈ヘッダを設定
                    _headrList.Add("脈拍");
                }
            }


            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _headrList.Add("体温");
            }

            // Blood-pressure and pulse columns sit between the car-number and temperature columns;
            // the data row keeps that position.
            return _headrList;
        }

        /// <summary>
        /// CSVヘッダー行生成(週間)
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのヘッダー行を作成。
        /// </remarks>
        /// <returns>ヘッダー行</returns>
        protected virtual List<string> CreateHeaderRecWeekUseBld()
        {
            //ヘッダを格納するリスト
            List<string> _headrList = new List<string>();

            //IDヘッダを設定
            _headrList.Add(" ID");           //※空白文字挿入
                                             //名前ヘッダを設定
            _headrList.Add(Common_Lang.SOKUTEI_RESULT.SHIMEI);
            // Read once for all seven day blocks.
            bool isUseAtten = GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing;

            // Each day block is date-time, value, then optional attendance, blood pressure and
            // temperature, matching CreateDataRecUseBldWeek.
            for (int i = 1; i <= 7; i++)
            {
                //測定日時ヘッダを設定
                _headrList.Add("測定日時" + i.ToString());

                //数値ヘッダを設定
                _headrList.Add("数値" + i.ToString());

                //出（入・始）勤使用ならば
                if (isUseAtten)
                {
                    //選択した名称を再付与
                    string strName = AlcMeasureObject.inOutNameArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName];

                    //出（入・始）勤ヘッダを設定
                    _headrList.Add(strName + i.ToString());
                }

                //血圧
                if (GlobalData.Setting.CommonSection.isUseingBldData)
                {
                    //血圧ヘッダを設定
                    _headrList.Add("血圧" + i.ToString());
                }

                //体温
                if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
                {
                    //体温ヘッダを設定
                    _headrList.Add("体温" + i.ToString());
                }

            }

            // Between 16 and 37 columns, depending on which of the three optional per-day columns
            // are on.
            return _headrList;
        }

        /// <summary>
        /// CSVヘッダー行生成(複数　呼気＋出勤）BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのヘッダー行を作成。
        /// </remarks>
        /// <returns>ヘッダー行</returns>
        protected virtual List<string> CreateHeaderRecAttendanceUseBld()
        {
            //ヘッダを格納するリスト
            List<string> _headrList = new List<string>();

            //フォーマットの設定
            string _format = "（{0}）";

            //IDヘッダを設定
            _headrList.Add(" ID");           //※空白文字挿入
                                             //名前ヘッダを設定
            _headrList.Add(Common_Lang.SOKUTEI_RESULT.SHIMEI);

            //出（入・始）勤使用ならば
            if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番ヘッダを設定
                _headrList.Add("車番");
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _headrList.Add("免許期限" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }

            //数値ヘッダを設定
            _headrList.Add("数値" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //判定ヘッダを設定
            _headrList.Add("判定" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //日時ヘッダを設定
            _headrList.Add("日時" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _headrList.Add("測定場所" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }
            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _headrList.Add("血圧" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _headrList.Add("体温" + string.Format(_format, AlcMeasureObject.syukkoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }

            //数値ヘッダを設定
            _headrList.Add("数値" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //判定ヘッダを設定
            _headrList.Add("判定" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //日時ヘッダを設定
            _headrList.Add("日時" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _headrList.Add("測定場所" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }
            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _headrList.Add("血圧" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _headrList.Add("体温" + string.Format(_format, AlcMeasureObject.kikoArray[GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingItemName]));
            }


            // The blood-pressure column appears in both halves when enabled, after location and
            // before temperature.
            return _headrList;
        }

        /// <summary>
        /// CSVヘッダー行生成BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 20180622
        /// 改修履歴管理No 1806_SOLROTIX_0359
        /// 測定結果CSV出力で利用されるＣＳＶのヘッダー行を作成。
        /// </remarks>
        /// <returns>ヘッダー行</returns>
        protected virtual List<string> CreateHeaderBldMeasure()
        {
            //ヘッダを格納するリスト
            List<string> _headrList = new List<string>();

            //IDヘッダを設定
            _headrList.Add(" ID");           //※空白文字挿入
                                             //名前ヘッダを設定
            _headrList.Add(Common_Lang.SOKUTEI_RESULT.SHIMEI);

            // Systolic and diastolic columns are always present in this layout, with no setting
            // check.
            _headrList.Add("最高血圧");

            _headrList.Add("最低血圧");

            //脈出力を使用
            if (GlobalData.Setting.BldMeasureSection.isUsePulseInBldList)
            {
                // Pulse is controlled by BldMeasureSection, not by the CommonSection pulse flag
                // used in CreateHeaderRecUseBld.
                _headrList.Add("脈拍");
            }

            //日時ヘッダを設定
            _headrList.Add("日時");

            //測定場所を使用？
            if (GlobalData.Setting.BldMeasureSection.isUseBldMeasurePlace)
            {
                //測定場所ヘッダを設定
                _headrList.Add("測定場所");
            }

            //免許期限を使用
            if (GlobalData.Setting.BldMeasureSection.isUseBldUseLicInfo)
            {
                //免許期限
                _headrList.Add("免許期限");
            }


            //グループ１使用する（班）
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                //グループ１の表示名
                _headrList.Add(GlobalData.Setting.GroupSection.Group1Name);
            }

            //グループ２使用する（職場）
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                //グループ２の表示名
                _headrList.Add(GlobalData.Setting.GroupSection.Group2Name);
            }

            // Between 5 and 10 columns, matching CreateDataBldMeasure.
            return _headrList;
        }

        /// <summary>
        /// 改行コードの削除
        /// </summary>
        /// <returns></returns>
        protected List<string> _removeNewlineCharacters(List<string> pList)
        {
            // Returns a new list and leaves the input list unchanged.
            var tmpList = new List<string>();

            for (int i = 0; i < pList.Count; i++)
            {
                // Replaces Environment.NewLine ("\r\n" on Windows) with a space, so "a\r\nb"
                // becomes "a b". A lone "\r" or "\n" is left as it is.
                tmpList.Add(pList[i].Replace(System.Environment.NewLine, " "));
            }

            // Same element count and order as the input.
            return tmpList;

        }

        /// <summary>
        /// CSVデータ行生成
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのデータ行を作成。
        /// </remarks>
        /// <param name="alcMeaObj">測定結果情報</param>
        /// <returns>データ行</returns>
        protected virtual List<string> CreateDataRec(AlcMeasureObject alcMeaObj)
        {
            //ヘッダを格納するリスト
            List<string> _dataList = new List<string>();

            //IDデータを設定
            _dataList.Add(alcMeaObj.member_id);

            //名前データを設定
            _dataList.Add(alcMeaObj.member_name);

            // For ways 51 and 52 the value cell is empty, and the reason goes in the reason column
            // below. Way 26 prints the raw number to three decimals: 0.15 gives "0.150". Every
            // other way uses the prepared string.
            if (alcMeaObj.sokutei_way == 51 || alcMeaObj.sokutei_way == 52)
            {
                _dataList.Add(string.Empty);
            }
            else if (alcMeaObj.sokutei_way == 26)
            {
                _dataList.Add(alcMeaObj.sokutei_result.ToString("0.000"));
            }
            else
            {

                //数値
                _dataList.Add(alcMeaObj.sokutei_result_str);
            }

            //判定
            _dataList.Add(alcMeaObj.sokutei_hanteiLv_str);

            //日時
            _dataList.Add(alcMeaObj.sokutei_dateTime_str);

            //測定場所を使用？
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //場所
                _dataList.Add(alcMeaObj.sokutei_place_csv_str);
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _dataList.Add(alcMeaObj.sokutei_licLimitDays_str);
            }

            //未測定理由をCSVに出力する
            if (GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure)
            {
                //未測定理由判定フラグが立っている場合は
                if (alcMeaObj.sokutei_way == 51 || alcMeaObj.sokutei_way == 52)
                {
                    //設定されていない場合は標準文字列を設定
                    if (string.IsNullOrWhiteSpace(alcMeaObj.misokutei_txt))
                    {
                        // For ways 51 and 52 with a blank reason text, the prepared result string
                        // fills the reason column instead.
                        _dataList.Add(alcMeaObj.sokutei_result_str);
                    }
                    else
                    {
                        // For ways 51 and 52 a non-blank reason is written as it is.
                        _dataList.Add(alcMeaObj.misokutei_txt);
                    }
                }
                else
                {
                    //未測定理由をCSVに出力する
                    _dataList.Add(string.Empty);
                }
            }

            //出（入・始）勤を表示する
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                //測定場所を使用
                _dataList.Add(alcMeaObj.kinmu_kubun_str);
            }

            //グループ１使用する（班）
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                //グループ１
                _dataList.Add(alcMeaObj.group1_cd_Name);
            }

            //グループ２使用する（職場）
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                //グループ２
                _dataList.Add(alcMeaObj.group2_cd_Name);
            }

            //出（入・始）勤使用ならば
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing
                 && GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番をCSVに出力する
                _dataList.Add(alcMeaObj.car_no_str);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //表示形式（０：℃のみ １：℃とF、（単了一つなら℃のみだけど、２つのときはCSVでは指定に関わらず両方））
                if (GlobalData.Setting.TemperatureSection.displayTemperatureFormat == 0)
                {
                    // Format 0 takes the plain temperature string; any other value takes the
                    // CSV-specific string.
                    _dataList.Add(alcMeaObj.bld_taion_str);
                }
                else
                {
                    // Used for every display format other than 0.
                    _dataList.Add(alcMeaObj.bld_taion_csv_str);
                }
            }
            // Cell order must stay in step with CreateHeaderRec; adding a cell here without the
            // matching header shifts every later column.
            return _dataList;
        }

        /// <summary>
        /// CSVデータ行生成(週間)
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのデータ行を作成。(週間)
        /// </remarks>
        /// <param name="alcMeaObj">測定結果情報</param>
        /// <returns>データ行</returns>
        protected virtual List<string> CreateDataRecWeek(AlcMeasureWeeklyObject alcMeaObj)
        {
            //ヘッダを格納するリスト
            List<string> _dataList = new List<string>();
            // Read once so all seven slots use the same attendance decision as
            // CreateHeaderRecWeek.
            bool isUseAtten = GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing;

            //IDデータを設定
            _dataList.Add(alcMeaObj.member_id);

            //名前データを設定
            _dataList.Add(alcMeaObj.member_name);

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_01);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_01);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_01);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_01);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_02);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_02);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_02);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_02);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_03);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_03);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_03);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_03);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_04);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_04);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_04);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_04);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_05);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_05);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_05);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_05);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_06);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_06);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_06);
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_06);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_07);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_07);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_07);
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_07);
            }
            // Always 2 cells plus 7 slots of 2 to 4 cells, in the header's order.
            return _dataList;
        }

        /// <summary>
        /// CSVデータ行生成(複数　呼気＋入退）
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのデータ行を作成。
        /// </remarks>
        /// <param name="alcMeaObj">測定結果情報</param>
        /// <returns>データ行</returns>
        protected virtual List<string> CreateDataRecAttendance(AlcMeasureInOutObject alcMeaObj)
        {
            //ヘッダを格納するリスト
            List<string> _dataList = new List<string>();

            //IDデータを設定
            _dataList.Add(alcMeaObj.member_id);

            //名前データを設定
            _dataList.Add(alcMeaObj.member_name);



            //車番をCSVに出力する
            if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番をCSVに出力する
                _dataList.Add(alcMeaObj.car_no_str);
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _dataList.Add(alcMeaObj.sokutei_licLimitDays_str);
            }

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.syukko_sokutei_result_str);

            //判定ヘッダを設定
            _dataList.Add(alcMeaObj.syukko_sokutei_hanteiLv_str);

            //日時ヘッダを設定
            _dataList.Add(alcMeaObj.syukko_sokutei_dateTime_str);

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _dataList.Add(alcMeaObj.syukko_sokutei_place_str);
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                //表示形式（０：℃のみ １：℃とF、（単了一つなら℃のみだけど、２つのときはCSVでは指定に関わらず両方））
                if (GlobalData.Setting.TemperatureSection.displayTemperatureFormat == 0)
                {
                    // Start-of-duty temperature, plain string for format 0.
                    _dataList.Add(alcMeaObj.syukko_bld_taion_str);
                }
                else
                {
                    // Start-of-duty temperature, CSV string for any other format.
                    _dataList.Add(alcMeaObj.syukko_bld_taion_csv_str);
                }
            }

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.kiko_sokutei_result_str);

            //判定ヘッダを設定
            _dataList.Add(alcMeaObj.kiko_sokutei_hanteiLv_str);

            //日時ヘッダを設定
            _dataList.Add(alcMeaObj.kiko_sokutei_dateTime_str);

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _dataList.Add(alcMeaObj.kiko_sokutei_place_str);
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                //表示形式（０：℃のみ １：℃とF、（単了一つなら℃のみだけど、２つのときはCSVでは指定に関わらず両方））
                if (GlobalData.Setting.TemperatureSection.displayTemperatureFormat == 0)
                {
                    // End-of-duty temperature, plain string for format 0.
                    _dataList.Add(alcMeaObj.kiko_bld_taion_str);
                }
                else
                {
                    // End-of-duty temperature, CSV string for any other format.
                    _dataList.Add(alcMeaObj.kiko_bld_taion_csv_str);
                }
            }

            // Start values come before end values, as in CreateHeaderRecAttendance.
            return _dataList;
        }
        /// <summary>
        /// CSVデータ行生成
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのデータ行を作成。BLD版。
        /// </remarks>
        /// <param name="alcMeaObj">測定結果情報</param>
        /// <returns>データ行</returns>
        protected virtual List<string> CreateDataRecUseBld(AlcMeasureObject alcMeaObj)
        {
            //ヘッダを格納するリスト
            List<string> _dataList = new List<string>();

            //IDデータを設定
            _dataList.Add(alcMeaObj.member_id);

            //名前データを設定
            _dataList.Add(alcMeaObj.member_name);

            // Same value-cell rule as CreateDataRec: empty for ways 51 and 52, three decimals for
            // way 26, the prepared string otherwise.
            if (alcMeaObj.sokutei_way == 51 || alcMeaObj.sokutei_way == 52)
            {
                _dataList.Add(string.Empty);
            }
            else if (alcMeaObj.sokutei_way == 26)
            {
                _dataList.Add(alcMeaObj.sokutei_result.ToString("0.000"));
            }
            else
            {

                //数値
                _dataList.Add(alcMeaObj.sokutei_result_str);
            }

            //判定
            _dataList.Add(alcMeaObj.sokutei_hanteiLv_str);

            //日時
            _dataList.Add(alcMeaObj.sokutei_dateTime_str);

            //測定場所を使用？
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //場所
                _dataList.Add(alcMeaObj.sokutei_place_csv_str);
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _dataList.Add(alcMeaObj.sokutei_licLimitDays_str);
            }

            //未測定理由をCSVに出力する
            if (GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure)
            {
                //未測定理由判定フラグが立っている場合は
                if (alcMeaObj.sokutei_way == 51 || alcMeaObj.sokutei_way == 52)
                {
                    //設定されていない場合は標準文字列を設定
                    if (string.IsNullOrWhiteSpace(alcMeaObj.misokutei_txt))
                    {
                        // Blank reason for ways 51 and 52 falls back to the result string.
                        _dataList.Add(alcMeaObj.sokutei_result_str);
                    }
                    else
                    {
                        // Non-blank reason written as it is.
                        _dataList.Add(alcMeaObj.misokutei_txt);
                    }
                }
                else
                {
                    //未測定理由をCSVに出力する
                    _dataList.Add(string.Empty);
                }
            }

            //出（入・始）勤を表示する
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                //測定場所を使用
                _dataList.Add(alcMeaObj.kinmu_kubun_str);
            }

            //グループ１使用する（班）
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                //グループ１
                _dataList.Add(alcMeaObj.group1_cd_Name);
            }

            //グループ２使用する（職場）
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                //グループ２
                _dataList.Add(alcMeaObj.group2_cd_Name);
            }

            //出（入・始）勤使用ならば
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing
                 && GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番をCSVに出力する
                _dataList.Add(alcMeaObj.car_no_str);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //表示形式
                if (GlobalData.Setting.CommonSection.displayBldFormat == 1)
                {
                    // Systolic and diastolic written with ToString, which uses the current
                    // culture's number format.
                    _dataList.Add(alcMeaObj.bld_hi.ToString());
                    _dataList.Add(alcMeaObj.bld_low.ToString());
                }
                else
                {
                    // One combined blood-pressure cell when the display format is not 1.
                    _dataList.Add(alcMeaObj.bld_csv_str);
                }

                //脈拍
                if (GlobalData.Setting.CommonSection.isUsingPulseData)
                {
                    // Pulse appears only inside the blood-pressure block, matching the nesting in
                    // the header.
                    _dataList.Add(alcMeaObj.bld_pulse.ToString());
                }
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //表示形式（０：℃のみ １：℃とF、（単了一つなら℃のみだけど、２つのときはCSVでは指定に関わらず両方））
                if (GlobalData.Setting.TemperatureSection.displayTemperatureFormat == 0)
                {
                    // Temperature for format 0.
                    _dataList.Add(alcMeaObj.bld_taion_str);
                }
                else
                {
                    // Temperature for any other format.
                    _dataList.Add(alcMeaObj.bld_taion_csv_str);
                }
            }
            // Same order as CreateHeaderRecUseBld: blood pressure and pulse come before
            // temperature.
            return _dataList;
        }

        /// <summary>
        /// CSVデータ行生成
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_SOLROTIX_0358
        /// 測定結果CSV出力で利用されるＣＳＶのデータ行を作成。BLD版。、
        /// </remarks>
        /// <param name="alcMeaObj">測定結果情報</param>
        /// <returns>データ行</returns>
        protected virtual List<string> CreateDataRecUseBldWeek(AlcMeasureWeeklyObject alcMeaObj)
        {
            //ヘッダを格納するリスト
            List<string> _dataList = new List<string>();
            // Read once for all seven slots.
            bool isUseAtten = GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing;

            //IDデータを設定
            _dataList.Add(alcMeaObj.member_id);

            //名前データを設定
            _dataList.Add(alcMeaObj.member_name);

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_01);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_01);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_01);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.alcBld_column_01);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_01);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_02);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_02);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_02);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.alcBld_column_02);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_02);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_03);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_03);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_03);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.alcBld_column_03);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_03);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_04);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_04);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_04);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.alcBld_column_04);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_04);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_05);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_05);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_05);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.alcBld_column_05);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_05);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_06);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_06);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_06);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.alcBld_column_06);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_06);
            }

            //測定日時ヘッダを設定
            _dataList.Add(alcMeaObj.sokutei_dateTime_str_07);

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.sokuteiti_str_07);

            //出（入・始）勤使用ならば
            if (isUseAtten)
            {
                //出（入・始）勤ヘッダを設定
                _dataList.Add(alcMeaObj.kinmu_kubun_column_07);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.alcBld_column_07);
            }

            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //体温ヘッダを設定
                _dataList.Add(alcMeaObj.alcTaion_column_07);
            }
            // Up to 5 cells per slot plus ID and name, matching CreateHeaderRecWeekUseBld.
            return _dataList;
        }

        /// <summary>
        /// CSVデータ行生成(複数　呼気＋出勤）
        /// </summary>
        /// <remarks>
        /// 機能ID 18020612
        /// 改修履歴管理No 1802_SOLROTIX_0066
        /// 測定結果CSV出力で利用されるＣＳＶのデータ行を作成。BLD版。
        /// </remarks>
        /// <param name="alcMeaObj">測定結果情報</param>
        /// <returns>データ行</returns>
        protected virtual List<string> CreateDataRecUseBldAttendance(AlcMeasureInOutObject alcMeaObj)
        {
            //ヘッダを格納するリスト
            List<string> _dataList = new List<string>();

            //IDデータを設定
            _dataList.Add(alcMeaObj.member_id);

            //名前データを設定
            _dataList.Add(alcMeaObj.member_name);

            //車番をCSVに出力する
            if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
            {
                //車番をCSVに出力する
                _dataList.Add(alcMeaObj.car_no_str);
            }

            //免許期限を使用
            if (GlobalData.Setting.CommonSection.isUseLicInfo)
            {
                //免許期限
                _dataList.Add(alcMeaObj.sokutei_licLimitDays_str);
            }

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.syukko_sokutei_result_str);

            //判定ヘッダを設定
            _dataList.Add(alcMeaObj.syukko_sokutei_hanteiLv_str);

            //日時ヘッダを設定
            _dataList.Add(alcMeaObj.syukko_sokutei_dateTime_str);

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _dataList.Add(alcMeaObj.syukko_sokutei_place_str);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.syukko_bld_str);
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //表示形式（０：℃のみ １：℃とF、（単了一つなら℃のみだけど、２つのときはCSVでは指定に関わらず両方））
                if (GlobalData.Setting.TemperatureSection.displayTemperatureFormat == 0)
                {
                    // Start-of-duty temperature, format 0.
                    _dataList.Add(alcMeaObj.syukko_bld_taion_str);
                }
                else
                {
                    // Start-of-duty temperature, other formats.
                    _dataList.Add(alcMeaObj.syukko_bld_taion_csv_str);
                }
            }

            //数値ヘッダを設定
            _dataList.Add(alcMeaObj.kiko_sokutei_result_str);

            //判定ヘッダを設定
            _dataList.Add(alcMeaObj.kiko_sokutei_hanteiLv_str);

            //日時ヘッダを設定
            _dataList.Add(alcMeaObj.kiko_sokutei_dateTime_str);

            //測定場所を使用
            if (GlobalData.Setting.CommonSection.isUseingLocationData)
            {
                //測定場所ヘッダを設定
                _dataList.Add(alcMeaObj.kiko_sokutei_place_str);
            }

            //血圧
            if (GlobalData.Setting.CommonSection.isUseingBldData)
            {
                //血圧ヘッダを設定
                _dataList.Add(alcMeaObj.kiko_bld_str);
            }
            //体温
            if (GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //表示形式（０：℃のみ １：℃とF、（単了一つなら℃のみだけど、２つのときはCSVでは指定に関わらず両方））
                if (GlobalData.Setting.TemperatureSection.displayTemperatureFormat == 0)
                {
                    // End-of-duty temperature, format 0.
                    _dataList.Add(alcMeaObj.kiko_bld_taion_str);
                }
                else
                {
                    // End-of-duty temperature, other formats.
                    _dataList.Add(alcMeaObj.kiko_bld_taion_csv_str);
                }
            }

            // Blood pressure sits between location and temperature in both halves, as in
            // CreateHeaderRecAttendanceUseBld.
            return _dataList;
        }
        /// <summary>
        /// CSVデータ行生成BLD版
        /// </summary>
        /// <remarks>
        /// 機能ID 20180601
        /// 改修履歴管理No 1806_SOLROTIX_0359
        /// 測定結果CSV出力で利用されるＣＳＶのデータ行を作成。
        /// </remarks>
        /// <param name="bldMeaObj">測定結果情報</param>
        /// <returns>データ行</returns>
        protected virtual List<string> CreateDataBldMeasure(BldMeasureObject bldMeaObj)
        {
            //ヘッダを格納するリスト
            List<string> _dataList = new List<string>();

            //IDデータを設定
            _dataList.Add(bldMeaObj.member_id);

            //名前データを設定
            _dataList.Add(bldMeaObj.member_name);

            //最高血圧ヘッダを設定
            _dataList.Add(bldMeaObj.bld_hi.ToString());

            //最低血圧ヘッダを設定
            _dataList.Add(bldMeaObj.bld_low.ToString());

            //脈出力を使用
            if (GlobalData.Setting.BldMeasureSection.isUsePulseInBldList)
            {
                // Pulse written with ToString when the BldMeasureSection pulse option is on.
                _dataList.Add(bldMeaObj.bld_pulse.ToString());
            }

            //日時ヘッダを設定
            _dataList.Add(bldMeaObj.sokutei_dateTime_str);

            //測定場所を使用？
            if (GlobalData.Setting.BldMeasureSection.isUseBldMeasurePlace)
            {
                //測定場所ヘッダを設定
                _dataList.Add(bldMeaObj.sokutei_place_str);
            }

            //免許期限を使用
            if (GlobalData.Setting.BldMeasureSection.isUseBldUseLicInfo)
            {
                //免許期限
                _dataList.Add(bldMeaObj.sokutei_licLimitDays_str);
            }


            //グループ１使用する（班）
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                //グループ１の表示名
                _dataList.Add(bldMeaObj.group1_Name);
            }

            //グループ２使用する（職場）
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                //グループ２の表示名
                _dataList.Add(bldMeaObj.group2_Name);
            }

            // Between 5 and 10 cells in the order of CreateHeaderBldMeasure.
            return _dataList;
        }



        #endregion
    }
}
