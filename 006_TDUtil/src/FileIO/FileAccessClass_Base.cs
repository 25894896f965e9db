/*
 * Builds output files from objects according to an XML definition file, and also reads XML, CSV
 * and fixed-width files, checks values and reads members by reflection. SetFileDefine loads a
 * definition and leaves 14001011 in the shared message object's cd only on success. The output,
 * condition-check and daily-process entry points test that number before using files[0]. Output
 * runs per file definition: SetFileName and _MakeFile turn each object's properties into bytes
 * through SetReferenceString, SetReplace, SetFormatString and AdjustmentLength, then SetFileOutPut
 * opens the stream and WriteFile adds header, body and footer. State held by one instance carries
 * from call to call: OutputFileNameList and _tempOutputHeader limit the header to the first write
 * of each name, and StringBody collects the text written, while failures are caught, logged with a
 * number and reported through bool results or unchanged return objects.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using TDUtil.Object;

namespace TDUtil.FileIO
{
    /// <summary>
    /// All logic lives here and works on instance fields, so anything one call leaves in the
    /// message object, the header flag or the file-name list is seen by the next call on the same
    /// instance.
    /// </summary>
    public abstract class FileAccessClass_Base
    {
        /// <summary>
        /// ログ出力用クラス
        /// </summary>
        private VeltaRel.FileIO.SystemLogClass _SLC = new VeltaRel.FileIO.SystemLogClass();
        /// <summary>
        /// Log出力用メッセージオブジェクト
        /// </summary>
        private VeltaRel.Global.MsgObject _MsgLogObj = new VeltaRel.Global.MsgObject();
        #region property
        /// <summary>
        /// 現在時刻（バッチ現在を設定する必要あり）
        /// </summary>
        public DateTime CurrentSystemDate
        {
            // Only writable from outside; ComparisonResult reads the backing field when a
            // condition's value is the literal CurrentSystemDate, so set it before running such
            // checks.
            set { _currentSystemDate = value; }
        }
        /// <summary>
        /// Starts at the library's minimum date, so an unset value still gives a string to compare
        /// against rather than failing.
        /// </summary>
        private DateTime _currentSystemDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// システム時刻
        /// </summary>
        public DateTime SysDate 
        {
            // Both FileOutPut paths overwrite this with DateTime.Now before each file definition,
            // so a value set from outside is replaced before DATE fixed items in names and bodies
            // are formatted.
            get { return _SysDate; }
            set { _SysDate = value; }
        }
        /// <summary>
        /// システム時刻
        /// </summary>
        private DateTime _SysDate = DateTime.Now;

        /// <summary>
        /// 毎回更新するかどうか
        /// </summary>
        public bool IsUpdatedEveryTime 
        {
            // Plain flag with a getter and setter and a default of true.
            get { return _isUpdatedEveryTime; }
            set { _isUpdatedEveryTime = value; }
        }
        /// <summary>
        /// 毎回更新するかどうか
        /// </summary>
        private bool _isUpdatedEveryTime = true;

        /// <summary>
        /// ファイル名のエンコーディング
        /// </summary>
        public string FileNameEncoding
        {
            // Used by SetFileName to encode and decode name parts and by ComparisonUnique to
            // decode the candidate value; it must be a name Encoding.GetEncoding accepts, or those
            // calls throw.
            get { return _FileNameEncoding; }
            set { _FileNameEncoding = value; }
        }
        /// <summary>
        /// ファイル名のエンコーディング
        /// </summary>
        private string _FileNameEncoding = "utf-8";

        /// <summary>
        /// ログ出力用メッセージオブジェクト
        /// </summary>
        public VeltaRel.Global.MsgObject MsgLogObj
        {
            // Each method writes a number into this shared object's cd before logging, and the
            // callers of SetFileDefine read it back, so it only ever reflects the last operation
            // run on this instance.
            get { return _MsgLogObj; }
            private set { _MsgLogObj = value; }
        }

        /// <summary>
        /// ファイル内容（テストはこれを比較する　本番ではファイルのフルパスInfoを使う）
        /// </summary>
        public string StringBody
        {
            // Cleared at the start of each FileOutPut call and appended to by FileOutPut and
            // OutPutText; it holds body text only, never header or footer bytes.
            get { return _stringBody; }
        }
        /// <summary>
        /// ファイル内容（テストはこれを比較する　本番ではファイルのフルパスInfoを使う）
        /// </summary>
        private string _stringBody = "";

        /// <summary>
        /// 出力したファイルのフルパス
        /// </summary>
        public string FileFullPath
        {
            // Set by SetFileOutPut, so after a renamed write it shows the numbered path actually
            // opened rather than the requested one.
            get { return _fileFullPath; }
        }
        /// <summary>
        ///  出力したファイルのフルパス
        /// </summary>
        private string _fileFullPath = string.Empty;

        /// <summary>
        /// ヘッダ行を出力するかどうか
        /// </summary>
        public bool OutputHeader 
        {
            // Copied into _tempOutputHeader only when a file name is first registered in
            // OutputFileNameList, so a later change has no effect on names this instance has
            // already seen.
            set { _outputHeader = value; }
        }

        /// <summary>
        /// ヘッダ行を出力するかどうか
        /// </summary>
        private bool _outputHeader = true;

        /// <summary>
        /// 一時ヘッダ行を出力するかどうか（上書きのみ）
        /// </summary>
        private bool _tempOutputHeader = true;

        /// <summary>
        /// 出力したファイル一覧
        /// key：ファイル名
        /// value：true=出力済み
        /// </summary>
        public Dictionary<string, bool> OutputFileNameList
        {
            get
            {
                // The live dictionary is returned, so a caller that clears or edits it changes
                // which names get the one-time header and AppendNew truncation on the next output.
                return _outPutfileNameList;
            }
        }

        /// <summary>
        /// 出力したファイル一覧
        /// key：ファイル名
        /// value：true=出力済み
        /// </summary>
        private Dictionary<string, bool> _outPutfileNameList = new Dictionary<string, bool>();

        /// <summary>
        /// Csvインポート時のエンコード
        /// </summary>
        public string ImportCSVEncoding
        {
            set
            {
                // Read at call time by InPutCsvFile and InPutOtherSystemCsvFile, and therefore
                // also by ComparisonUnique when it reads back an output file.
                _importCSVEncoding = value;
            }

        }

        /// <summary>
        /// Csvインポート時のエンコード
        /// </summary>
        private string _importCSVEncoding = "Shift-jis";
        #endregion

        #region public function
        #region 一時出力用ファイル出力系
        /// <summary>
        /// 一時出力用ファイル出力（チェック用）
        /// </summary>
        /// <param name="inputObj">POCOオブジェクト</param>
        /// <param name="defineFormatFilePath">出力定義ファイルのフルパス文字列</param>
        /// <returns>true:出力対象　false：出力対象外</returns>
        public bool CheckTargetData(object inputObj, string defineFormatFilePath)
        {
            // Starts true, so a definition without conditions, or one that failed to load and
            // skips every check, lets the object through.
            bool result = true;
            FileFormatObject objFileFormat = SetFileDefine(defineFormatFilePath);
            // Any number other than 14001011 means SetFileDefine could not read the definition;
            // the object is then treated as a target.
            if (_MsgLogObj.cd == 14001011)
            {
                // 出力条件設定がある場合はチェックを実施する
                if (objFileFormat.files[0].OutputCondition.Count > 0)
                {
                    // Groups are ANDed and the details inside a group ORed: with group A {x == 1,
                    // y == 2} and group B {z > 5}, an object passes only if x or y matches and z
                    // is above 5. Only files[0] is consulted.
                    foreach (OutputCondition outCond in objFileFormat.files[0].OutputCondition)
                    {
                        // AND条件のチェック
                        bool isOr = false;
                        //同一グループの場合どれかがTrueならそれでいいためのフラグ
                        if (outCond.OutputConditionDetails.Count > 0)
                        {
                            // Stops at the first detail that holds; a detail with an empty
                            // property, value or operator counts as holding.
                            foreach (OutputConditionDetail outCondDet in outCond.OutputConditionDetails)
                            {
                                if (ComparisonResult(outCondDet, inputObj)) isOr = true;
                                if (isOr) break;
                            }
                            // A group with no details is skipped rather than failing, while a
                            // group where no detail held fails the whole check at once.
                            if (!isOr)
                            {
                                // 条件と一致する内容がなった場合はその時点でチェック終了
                                result = false;
                                break;
                            }
                        }

                    }
                }
                else
                {
                    result = true;
                }

            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 一時出力用ファイルチェック（出力先ファイル比較チェック用）
        /// </summary>
        /// <param name="inputObj">POCOオブジェクト</param>
        /// <param name="defineFormatFilePath">出力定義ファイルのフルパス文字列</param>
        /// <param name="targetOutPath">出力先ファイルフルパス</param>
        /// <param name="custamClass">ファイル出力用クラス名</param>
        /// <returns>true:出力対象　false：出力対象外</returns>
        public bool CheckTargetDataCompareFile(object inputObj, string defineFormatFilePath, string targetOutPath, object custamClass)
        {
            // Returns false as soon as any unique condition finds the object's value already in
            // the output file, and true otherwise, including when the definition fails to load.
            bool result = true;
            FileFormatObject objFileFormat = SetFileDefine(defineFormatFilePath);
            if (_MsgLogObj.cd == 14001011)
            {
                // 出力条件設定がある場合はチェックを実施する
                if (objFileFormat.files[0].OutputCondition.Count > 0)
                {
                    foreach (OutputCondition outCond in objFileFormat.files[0].OutputCondition)
                    {
                        // AND条件のチェック
                        if (outCond.OutputConditionUnique.Count > 0)
                        {
                            // The target file name is rebuilt from files[0]'s FileNameDefines by
                            // the same SetFileName rules FileOutPut uses, so the lookup reads the
                            // file this object would be written to.
                            foreach (OutputConditionUnique outCondDet in outCond.OutputConditionUnique)
                            {
                                string targetFileName = SetFileName(inputObj, objFileFormat.files[0].FileNameDefines, custamClass);
                                string outPutFilePath = Path.Combine(targetOutPath, targetFileName);
                                // ComparisonUnique returns true for a duplicate, which flips the
                                // result to false and ends both loops.
                                if (ComparisonUnique(outCondDet, inputObj, outPutFilePath, custamClass))
                                {
                                    result = false;
                                    break;
                                }
                            }
                            if (!result)
                            {
                                break;
                            }
                        }
                        else
                        {
                            //条件未設定のため、非重複扱いとして出力する
                            result = true;
                        }
                    }
                }
                else
                {
                    result = true;
                }

            }
            else
            {
                result = true;
            }

            return result;
        }
        #endregion 一時出力用ファイル出力系

        /// <summary>
        /// ファイル出力用メソッド
        /// </summary>
        /// <param name="inputObjs">POCOオブジェクト</param>
        /// <param name="targetOutPath">出力先フォルダフルパス</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合は出力定義ファイルから</param>
        /// <param name="defineFormatFilePath">出力定義ファイルのフルパス文字列</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool FileOutPut(List<object> inputObjs, string targetOutPath, object custamClass, string defineFormatFilePath)
        {
            // Loads the definition and delegates to the FileFormatObject overload; a four-argument
            // call binds here rather than to the overload with the optional fileName, since C#
            // prefers the candidate that needs no defaulted argument.
            FileFormatObject objFileFormat = SetFileDefine(defineFormatFilePath);
            if (_MsgLogObj.cd == 14001011)
            {
                // A failed write has already been logged inside the overload, so only false is
                // passed up.
                if (!FileOutPut(inputObjs, targetOutPath, custamClass, objFileFormat)) return false;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル出力用メソッド
        /// </summary>
        /// <param name="inputObjs">POCOオブジェクト</param>
        /// <param name="targetOutPath">出力先フォルダフルパス</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合は出力定義ファイルから</param>
        /// <param name="objFileFormat">出力定義ファイルオブジェクト</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool FileOutPut(List<object> inputObjs, string targetOutPath, object custamClass, FileFormatObject objFileFormat)
        {
            // ロジック上１ファイルにしか対応していない。
            try
            {
                // Cleared per call, so StringBody shows only what this call produced, decoded with
                // each definition's File_CharCode.
                _stringBody = "";
                foreach (FileDefineObject fileDef in objFileFormat.files)
                {
                    // Refreshed once per definition, so DATE fixed items in that definition's name
                    // and body share one timestamp.
                    SysDate = DateTime.Now;
                    // Every definition takes its name from the first input object; an empty list
                    // throws here and the catch returns false.
                    string targetFileName = SetFileName(inputObjs[0], fileDef.FileNameDefines, custamClass);
                    // The first time this instance sees a name it registers it as not yet written
                    // and arms the header flag from OutputHeader; later calls with the same name
                    // skip this and write no header.
                    if (!OutputFileNameList.Keys.Contains(targetFileName))
                    {
                        // ファイル名が未登録の場合は登録する
                        _tempOutputHeader = _outputHeader;

                        OutputFileNameList.Add(targetFileName, false);
                    }
                    // ヘッダ、ボディ、フッタの中身をnewFileBodyに格納する
                    byte[] newFileBody = _MakeFile(fileDef, custamClass, inputObjs);
                    // Bytes are built once, decoded for StringBody and then written unchanged, so
                    // the text view and the file body come from the same data.
                    _stringBody += Encoding.GetEncoding(fileDef.File_CharCode).GetString(newFileBody);
                    // 上書きモード対応のためWrite前に初回のみ削除しておく
                    if (!OutputFileNameList[targetFileName])
                    {
                        // For AppendNew an existing file is emptied the first time this instance
                        // writes it, after which SetFileMode maps AppendNew to Append so later
                        // definitions and calls add to it.
                        if (fileDef.File_FileMode == "AppendNew")
                        {
                            FileInfo fileInfo = new FileInfo(Path.Combine(targetOutPath, targetFileName));
                            if (fileInfo.Exists)
                            {   //先頭に最大バイト数の'\0'が入るため一旦全削除
                                // Opening with FileMode.Truncate and disposing at once is what
                                // clears the contents.
                                using (FileStream fileStreamOp = fileInfo.Open(FileMode.Truncate, FileAccess.Write, FileShare.Read))
                                {
                                }
                            }
                        }
                        // Set to true only after the truncation, so a file is emptied at most once
                        // per name for the life of this instance.
                        OutputFileNameList[targetFileName] = true;
                    }
                    // The writer is disposed after each definition, so the file is closed before
                    // the next definition opens it.
                    using (BinaryWriter bw = SetFileOutPut(targetOutPath, targetFileName, SetFileMode(fileDef.File_FileMode), fileDef.File_ReName))
                    {
                        // Fileの書き込みを実施する
                        WriteFile(bw, fileDef, newFileBody);
                    }
                }
                // The success number and INFO log come once after all definitions; an exception in
                // naming, building, truncating or writing ends the loop early and leaves files of
                // earlier definitions already written.
                _MsgLogObj.cd = 14001031;    //INFOログ
                _SLC.Info(_MsgLogObj.cd);
                return true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14001035;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
                return false;
            }
        }

        /// <summary>
        /// 日次チェック時に必要な処理を実施する
        /// 日次再送の方がリトライ数と時間の関係性が分からないため
        /// リトライ処理はここでする必要あり。
        /// リトライ数
        ///  0：何もしない
        ///  正の整数：指定回数だけリトライする
        ///  負の整数：永遠にリトライする
        ///  </summary>
        /// <param name="defineFormatFilePath">定義ファイルパス</param>
        /// <param name="targetOutPath">出力先フォルダフルパス</param>
        /// <param name="retryCount">リトライ数</param>
        /// <returns>true:全処理が完了（リトライは未考慮）false:1つでも失敗した処理がある</returns>
        public bool CheckDailyCheckProcess(string defineFormatFilePath, string targetOutPath, short retryCount)
        {
            // Stays true when the definition fails to load or lists no daily processes, since
            // nothing was attempted.
            bool fullCompletion = true;
            FileFormatObject objFileFormat = SetFileDefine(defineFormatFilePath);
            if (_MsgLogObj.cd == 14001011 && objFileFormat.files[0].DailyCheckProcess.Count > 0)
            {
                // Processes run in ascending ProcIndex order; OrderBy is stable, so equal indexes
                // keep their order from the definition.
                List<DailyCheckProcess> sortDailyProcObjs = objFileFormat.files[0].DailyCheckProcess.OrderBy(x => x.ProcIndex).ToList();

                foreach (DailyCheckProcess dailyProc in sortDailyProcObjs)
                {
                    // Every process is attempted even after one fails; fullCompletion only records
                    // that at least one failed.
                    if (!DayliTransaction(dailyProc, targetOutPath))
                    {
                        fullCompletion = false;
                    }
                }
                // Retries run on a background task that this method does not wait for: the
                // returned value describes the first pass only, and later outcomes show only in
                // the logs.
                if (!fullCompletion && retryCount != 0)
                {
                    bool isSuccess = true;
                    // A negative count repeats the whole ordered list every 10 seconds until one
                    // pass has no failure; processes that worked before run again on each pass.
                    if (retryCount < 0)
                    {
                        // 無限ループ
                        Task.Run(() =>
                        {
                            // DayliTransaction counts a missing target file as success, so a
                            // DELETE that already worked does not hold back a later pass.
                            do
                            {
                                System.Threading.Thread.Sleep(10000);
                                isSuccess = true;
                                foreach (DailyCheckProcess dailyProc in sortDailyProcObjs)
                                {
                                    if (!DayliTransaction(dailyProc, targetOutPath))
                                    {
                                        isSuccess = false;
                                    }
                                }
                            } while (!isSuccess);
                        });
                    }
                    else
                    {
                        // A positive count allows at most retryCount more passes, each after a 10
                        // second wait; with 3, the last pass starts about 30 seconds after the
                        // first, and the task stops at the first clean pass.
                        Task.Run(() =>
                        {
                            for (int i = 0; i < retryCount; i++)
                            {
                                System.Threading.Thread.Sleep(10000);
                                isSuccess = true;
                                foreach (DailyCheckProcess dailyProc in sortDailyProcObjs)
                                {
                                    if (!DayliTransaction(dailyProc, targetOutPath))
                                    {
                                        isSuccess = false;
                                    }
                                }
                                if (isSuccess)
                                {
                                    // 成功したら抜ける
                                    break;
                                }
                            }
                        });
                    }
                }
            }

            return fullCompletion;
        }

        /// <summary>
        /// 日次チェック処理
        /// </summary>
        /// <param name="DailyProc">日次処理定義オブジェクト</param>
        /// <param name="targetOutPath">検索対象のフォルダ</param>
        /// <returns></returns>
        protected bool DayliTransaction(DailyCheckProcess DailyProc, string targetOutPath)
        {
            try
            {
                // TargetFileName is resolved inside targetOutPath; a missing file is reported as
                // success without logging.
                FileInfo beforeFi = new FileInfo(Path.Combine(targetOutPath, DailyProc.TargetFileName));
                if (!beforeFi.Exists)
                {
                    return true;
                }
                // The process type is stored in the shared message object's word array before the
                // INFO or ERROR log is written, replacing whatever words an earlier call left
                // there.
                _MsgLogObj.word = new string[] { DailyProc.ProcType };
                // コピー、削除、切り詰めを行う
                switch (DailyProc.ProcType)
                {
                    // COPY writes CreateFileName into the same folder and overwrites it if it
                    // already exists.
                    case "COPY":
                        beforeFi.CopyTo(Path.Combine(targetOutPath, DailyProc.CreateFileName), true);
                        break;
                    case "DELETE":
                        beforeFi.Delete();
                        break;

                    // TRUNCATE empties the file in place by opening it with FileMode.Truncate and
                    // closing it at once.
                    case "TRUNCATE":
                        using (beforeFi.Open(FileMode.Truncate, FileAccess.Write, FileShare.Read))
                        {
                        }
                        break;

                    // An unknown ProcType does nothing, yet still logs success and returns true.
                    default:
                        break;
                }
                _MsgLogObj.cd = 14001051;    //INFOログ
                _SLC.Info(_MsgLogObj.cd);
                return true;

            }
            catch (Exception ex)
            {
                // Any IO or permission failure is logged and reported as false, which
                // CheckDailyCheckProcess counts toward a retry.
                _MsgLogObj.cd = 14001055;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
                return false;

            }
        }

        /// <summary>
        /// ファイル出力用メソッド
        /// </summary>
        /// <param name="inputObjs">POCOオブジェクトリスト</param>
        /// <param name="targetOutPath">出力先フォルダフルパス</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合は出力定義ファイルから</param>
        /// <param name="defineFormatFilePath">出力定義ファイルのフルパス文字列</param>
        /// <param name="fileName">出力ファイル名が値が入っていればこちらを優先する</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool FileOutPut(List<object> inputObjs, string targetOutPath, object custamClass, string defineFormatFilePath, string fileName = "")
        {
            // Reached only when a fifth argument is passed; loads the definition and defers to the
            // private overload.
            FileFormatObject objFileFormat = SetFileDefine(defineFormatFilePath);
            if (_MsgLogObj.cd == 14001011)
            {
                if (!FileOutPut(inputObjs, targetOutPath, custamClass, objFileFormat, fileName)) return false;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル出力用メソッド
        /// </summary>
        /// <param name="inputObjs">POCOオブジェクトリスト</param>
        /// <param name="targetOutPath">出力先フォルダフルパス</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合は出力定義ファイルから</param>
        /// <param name="objFileFormat">出力定義ファイルオブジェクト</param>
        /// <param name="fileName">出力ファイル名が値が入っていればこちらを優先する</param>
        /// <returns>true:成功　false:失敗</returns>
        private bool FileOutPut(List<object> inputObjs, string targetOutPath, object custamClass, FileFormatObject objFileFormat, string fileName)
        {
            // 出力ファイル名が設定されているものに関してはマージして一つのファイルを作成する
            // ファイル操作
            try
            {
                // Unlike the public FileFormatObject overload, this path makes no
                // OutputFileNameList entry and does no AppendNew truncation; the header is written
                // only if _tempOutputHeader is still true from construction or an earlier
                // registration.
                _stringBody = "";
                foreach (FileDefineObject fileDef in objFileFormat.files)
                {
                    SysDate = DateTime.Now;
                    string targetFileName;
                    // A blank or whitespace fileName falls back to the name built from the first
                    // input object; a given name is used for every definition, so several
                    // definitions write into the same file.
                    if (string.IsNullOrWhiteSpace(fileName))
                    {
                        targetFileName = SetFileName(inputObjs[0], fileDef.FileNameDefines, custamClass);
                    }
                    else
                    {
                        targetFileName = fileName;
                    }

                    // ヘッダ、ボディ、フッタの中身をnewFileBodyに格納する
                    byte[] newFileBody = _MakeFile(fileDef, custamClass, inputObjs);

                    _stringBody += Encoding.GetEncoding(fileDef.File_CharCode).GetString(newFileBody);

                    // SetFileMode decides whether this appends or creates; with File_ReName under
                    // CreateNew a taken name gets a numbered suffix instead of failing.
                    using (BinaryWriter bw = SetFileOutPut(targetOutPath, targetFileName, SetFileMode(fileDef.File_FileMode), fileDef.File_ReName))
                    {
                        WriteFile(bw, fileDef, newFileBody);
                    }
                }
                _MsgLogObj.cd = 14001031;    //INFOログ
                _SLC.Info(_MsgLogObj.cd);
                return true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14001035;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
                return false;
            }
        }
        #region 定義ファイル読み書き
        /// <summary>
        /// 定義ファイル読込み
        /// </summary>
        /// <param name="targetFileFullPath">定義ファイルのフルパス文字列</param>
        /// <returns>ファイル定義オブジェクト</returns>
        public FileFormatObject SetFileDefine(string targetFileFullPath)
        {
            // A fresh empty object is returned when loading fails, so callers check cd for
            // 14001011 before reading files[0].
            FileFormatObject obj = new FileFormatObject();
            try
            {
                using (FileStream fs = new FileStream(targetFileFullPath, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader r = new XmlTextReader(fs))
                    {
                        // Clearing the resolver stops the reader from fetching external DTDs or
                        // entities named in the definition file.
                        r.XmlResolver = null;
                        XmlSerializer xmls_File = new XmlSerializer(typeof(FileFormatObject));
                        obj = (FileFormatObject)xmls_File.Deserialize(r);
                    }
                }
                _MsgLogObj.cd = 14001011;    //INFOログ
                _SLC.Info(_MsgLogObj.cd);
            }
            catch (Exception ex)
            {
                // A missing file or XML that does not fit FileFormatObject is logged with 14001015
                // and leaves the empty object to be returned.
                _MsgLogObj.cd = 14001015;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
            }
            return obj;
        }


        #endregion 定義ファイル読み込み
        #region XML・CSV読み書き

        #region 汎用XML関連
        /// <summary>
        /// XML全般読込み
        /// </summary>
        /// <param name="xmlDoc">読込んだとき返却するXMLドキュメントオブジェクト</param>
        /// <param name="xmlInFilePath">ファイル定義オブジェクトのフルパス文字列</param>
        /// <returns>true:正常　false:異常系</returns>
        public bool ReadXMLFile(XmlDocument xmlDoc, string xmlInFilePath)
        {
            bool result;
            try
            {
                // The caller's XmlDocument is filled in place; PreserveWhitespace is set before
                // Load because it only affects documents loaded afterwards, and it keeps the
                // original spacing for a later save.
                if (File.Exists(xmlInFilePath))
                {
                    // XMLファイルを読み込む
                    xmlDoc.PreserveWhitespace = true;
                    xmlDoc.Load(xmlInFilePath);
                    _MsgLogObj.cd = 14001021;      //INFOログ
                    result = true;
                }
                else
                {
                    _MsgLogObj.cd = 14001013;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14001025;      //EROORログ
                _SLC.Error(_MsgLogObj.cd, ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// XML延全般読込み 他システムが触る可能性がある場合はこの関数で読み込みを行う。
        /// </summary>
        /// <param name="xmlInFilePath">XMLファイルのフルパス文字列</param>
        /// <param name="obj">読込んだとき返却するpocoオブジェクト</param>
        /// <returns>性能値オブジェクト</returns>
        public object ReadXMLFile(string xmlInFilePath, object obj)
        {
            // obj is both the type template and the fallback: on timeout or on an error that is
            // not retried, the object passed in is returned unchanged.
            bool isRetry = true;
            int timeoutMlSec = 5000;
            DateTime nowDt = DateTime.Now;

            while (isRetry)
            {
                try
                {
                    //読込待ち時間設定 5 Secを超えたらタイムアウト
                    if ((DateTime.Now - nowDt).TotalMilliseconds >= timeoutMlSec)
                    {
                        break;
                    }

                    // The serializer is built from obj's runtime type, so obj must not be null and
                    // must be a type XmlSerializer can handle.
                    XmlSerializer xs = new XmlSerializer(obj.GetType());
                    // FileShare.Delete lets others delete or rename the file while it is open, but
                    // a process holding it open for writing still makes this open fail with
                    // IOException.
                    using (FileStream fs = new FileStream(xmlInFilePath, FileMode.Open, FileAccess.Read, FileShare.Delete))
                    {
                        // デシリアライズ
                        obj = xs.Deserialize(fs);
                        fs.Close();
                    }
                    _MsgLogObj.cd = 14001021;      //INFOログ
                    isRetry = false;
                }
                catch (ArgumentNullException ax)
                {
                    // ArgumentNullException and ArgumentOutOfRangeException derive from
                    // ArgumentException, so they are caught here before the general
                    // ArgumentException catch further down.
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (ArgumentOutOfRangeException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (DirectoryNotFoundException ax)
                {
                    // DirectoryNotFoundException, PathTooLongException and FileNotFoundException
                    // derive from IOException; because they are caught first, a missing file or
                    // folder ends the loop instead of being retried.
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (PathTooLongException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (FileNotFoundException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (System.Security.SecurityException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (UnauthorizedAccessException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (NotSupportedException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                catch (ArgumentException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                }
                //IOExceptionはリトライ
                catch (IOException ax)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = true;
                }
                catch (Exception ex)
                {
                    _MsgLogObj.cd = 14001025;      //EROORログ
                    _SLC.Error(_MsgLogObj.cd, ex);
                    isRetry = false;
                }
            }
            return obj;
        }

        /// <summary>
        /// 汎用XML全般書き込み
        /// </summary>
        /// <param name="fullPath">XMLファイルのフルパス文字列</param>
        /// <param name="isAppend">追記フラグ</param>
        /// <param name="charCode">書き込み文字コード</param>
        /// <param name="objs">書き込むしたいオブジェクト</param>
        /// <returns>性能値オブジェクト</returns>
        public bool WriteXMLFile(string fullPath, bool isAppend, Encoding charCode, object objs)
        {
            bool result;
            try
            {
                // FileMode.Create replaces any existing file and FileShare.None blocks other
                // readers while writing; the folder must already exist, unlike the XmlDocument
                // overload.
                using (FileStream fs = new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (StreamWriter sw = new StreamWriter(fs, charCode))
                    {
                        // Serialized with the runtime type of objs through the StreamWriter, so
                        // the text is encoded with charCode.
                        XmlSerializer xs = new XmlSerializer(objs.GetType());
                        xs.Serialize(sw, objs);
                        sw.Close();
                    }
                }
                // Only cd changes on success; no INFO log is written here.
                _MsgLogObj.cd = 14001031;      //INFOログ
                result = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14001035;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// XML全般書込み
        /// </summary>
        /// <param name="fullPath">XMLファイルのフルパス文字列</param>
        /// <param name="charCode">書き込み文字コード</param>
        /// <param name="xmlDoc">保存元のXMLデータ</param>
        /// <returns>性能値オブジェクト</returns>
        public bool WriteXMLFile(string fullPath, Encoding charCode, XmlDocument xmlDoc)
        {
            bool result;
            try
            {
                // Missing parent folders are created first so the FileStream can open the path.
                if (!Directory.Exists(Path.GetDirectoryName(fullPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                }
                using (FileStream fs = new FileStream(fullPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (XmlTextWriter xtm = new XmlTextWriter(fs, charCode))
                    {
                        // Indented formatting puts each element on its own line in the saved file.
                        xtm.Formatting = Formatting.Indented;
                        xmlDoc.Save(xtm);
                    }
                }
                _MsgLogObj.cd = 14001031;      //INFOログ
                // Success is logged at debug level here, not as INFO.
                _SLC.Debug(_MsgLogObj.cd);
                result = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14001035;
                _SLC.Error(_MsgLogObj.cd, ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// XML全般MemoryStream経由でxmlDoc作成
        /// </summary>
        /// <param name="objs">変換したいオブジェクト</param>
        /// <returns>変換したpocoオブジェクト</returns>
        public XmlDocument ConvertObjectToXmlDoc(object objs)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer xs = new XmlSerializer(objs.GetType());

                    // MemoryStreamに書き込む
                    xs.Serialize(stream, objs);

                    // ストリーム位置を先頭に戻す
                    stream.Seek(0, SeekOrigin.Begin);

                    // Load reads from the stream's current position, so the Seek back to the start
                    // is what lets it see the serialized text.
                    xmlDoc.Load(stream);
                }
                _MsgLogObj.cd = 14001041;      //DEBUGログ
            }
            catch (Exception ex)
            {
                // On failure the empty XmlDocument is returned, so a caller can only tell by its
                // DocumentElement being null.
                _MsgLogObj.cd = 14010045;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
            }
            return xmlDoc;
        }

        /// <summary>
        /// XmlドキュメントをPocoオブジェクトに変換する
        /// </summary>
        /// <param name="xmlDoc">変換したいXmlドキュメントオブジェクト</param>
        /// <param name="objs">性能値オブジェクト</param>
        /// <returns>変換したpocoオブジェクト</returns>	
        public object ConvertXmlDocToObject(XmlDocument xmlDoc, object objs)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // The document is saved to memory, rewound and deserialized into a new object
                    // of the runtime type of objs; on any error the objs passed in is returned
                    // untouched.
                    xmlDoc.Save(stream);
                    stream.Seek(0, SeekOrigin.Begin);

                    XmlTextReader xl = new XmlTextReader(stream);
                    XmlSerializer xs = new XmlSerializer(objs.GetType());
                    objs = xs.Deserialize(xl);
                    _MsgLogObj.cd = 14001041;            //DEBUGログ
                }
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14010045;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
            }
            return objs;
        }
        #endregion

        #region CSV関連
        /// <summary>
        /// 作成したCSVファイルを出力するメソッドテキスト呼出しメソッド
        /// </summary>
        /// <param name="fullPath">CSVファイルのフルパス文字列</param>
        /// <param name="isAppend">追記フラグ</param>
        /// <param name="charCode">書き込み文字コード</param>
        /// <param name="inputDatas">
        /// CSVへ出力したいデータ
        /// 
        /// 例）
        /// List<List<string>>
        ///    List[1]
        ///       list[a,1111]
        ///    List[2]
        ///       list[c,2222]
        /// </param>
        /// <param name="doubleQuot">
        /// 引数の内容でダブルクォーテーションで囲むかどうかを指定する
        ///     0：囲まない
        ///     1:囲む必要がある時は囲む
        ///     2:囲む
        /// </param>
        /// <returns>true:正常　false:異常</returns>
        public bool OutPutCsv(string fullPath, bool isAppend, Encoding charCode, List<List<string>> inputDatas, short doubleQuot = 0)
        {
            // Quoting and joining happen in SetCsvData before anything is written; a doubleQuot
            // outside 0 to 2 throws FormatException from there, which this method does not catch.
            return OutPutText(fullPath, isAppend, charCode, SetCsvData(inputDatas, doubleQuot));
        }

        /// <summary>
        /// CSVファイル用データ加工
        /// </summary>
        /// <param name="inputDatas">
        ///   List<List<string>>
        ///     List[1]
        ///       list[a,1111]
        ///     List[2]
        ///       list[c,2222]
        ///   出力形式
        ///   a 1111
        ///   c 2222
        /// </param>
        /// <param name="doubleQuot">ダブルクォーテーションで囲むかどうか,0：囲まない 1:囲む必要がある時は囲む 2:囲む</param>
        /// <returns>CSVファイル作成用データ</returns>
        public List<string> SetCsvData(List<List<string>> inputDatas, short doubleQuot)
        {
            // Each inner list becomes one line with cells joined by commas and no trailing comma,
            // and an empty inner list gives an empty line; with doubleQuot 1 the cells a and 1,1
            // become a,"1,1", while doubleQuot 2 quotes both cells.
            List<string> lineDatas = new List<string>();
            foreach (var lineDataList in inputDatas)
            {
                var lineData = new StringBuilder();
                int count = 0;
                foreach (var cell in lineDataList)
                {
                    // count is 1-based, so a comma follows every cell except the one where count
                    // reaches the list's Count.
                    count += 1;
                    // ダブルクォートの指定に応じて出力
                    if (doubleQuot == 0)
                    {
                        lineData.Append(cell);
                    }
                    else if (doubleQuot == 1)
                    {
                        // Mode 1 quotes only cells that NeedEncloseDoubleQuotes flags: those with
                        // quotes, commas, line breaks, or spaces or tabs at either end.
                        if (NeedEncloseDoubleQuotes(cell))
                        {
                            lineData.Append(EncloseDoubleQuotes(cell));
                        }
                        else
                        {
                            lineData.Append(cell);
                        }

                    }
                    else if (doubleQuot == 2)
                    {
                        lineData.Append(EncloseDoubleQuotes(cell));
                    }
                    else
                    {
                        // Thrown before the current line is added, so the caller gets no partial
                        // result.
                        throw new FormatException("想定外のパラメータです。");

                    }
                    // Cell区切りのコンマ出力
                    if (count < lineDataList.Count)
                    {
                        lineData.Append(",");
                    }

                }
                lineDatas.Add(lineData.ToString());
            }
            return lineDatas;
        }

        #endregion CSV関連
        #region 改行コード変換
        /// <summary>
        /// ダブルクォートで括る
        /// </summary>
        /// <param name="field">値</param>
        /// <returns>出力したい値を返す</returns>
        public string EncloseDoubleQuotes(string field)
        {
            // Embedded quotes are doubled before wrapping, so the value a"b becomes "a""b"; a null
            // field throws.
            if (field.IndexOf('"') > -1)
            {
                field = field.Replace("\"", "\"\"");
            }
            return "\"" + field + "\"";
        }
        #endregion 改行コード変換
        #endregion XML・CSV読み書き
        #region ファイル作成
        /// <summary>
        /// 作成したCSVファイルを出力するメソッドテキスト呼出しメソッド
        /// </summary>
        /// <param name="fullPath">CSVファイルのフルパス文字列</param>
        /// <param name="isAppend">追記フラグ</param>
        /// <param name="charCode">書き込み文字コード</param>
        /// <param name="inputString">CSVへ出力したい文字列</param>
        /// <returns>true:正常　false:異常</returns>
        public bool OutPutText(string fullPath, bool isAppend, Encoding charCode, string inputString)
        {
            // Wraps a single string as a one-line list; the string may itself contain line breaks,
            // which are written as they are.
            List<string> inputDatas = new List<string>();
            inputDatas.Add(inputString);
            return OutPutText(fullPath, isAppend, charCode, inputDatas);
        }

        /// <summary>
        /// 作成したCSVファイルを出力するメソッドテキスト呼出しメソッド
        /// </summary>
        /// <param name="fullPath">CSVファイルのフルパス文字列</param>
        /// <param name="isAppend">追記フラグ</param>
        /// <param name="charCode">書き込み文字コード</param>
        /// <param name="inputDatas">CSVへ出力したい文字列配列</param>
        /// <returns>true:正常　false:異常</returns>
        public bool OutPutText(string fullPath, bool isAppend, Encoding charCode, string[] inputDatas)
        {
            // Copies the array into a list and uses the list overload, so the same retry and
            // StringBody rules apply.
            List<string> inputList = new List<string>(inputDatas);
            return OutPutText(fullPath, isAppend, charCode, inputList);
        }

        /// <summary>
        /// 作成したCSVファイルを出力するメソッド
        /// </summary>
        /// <param name="fullPath">CSVファイルのフルパス文字列</param>
        /// <param name="isAppend">追記フラグ</param>
        /// <param name="charCode">書き込み文字コード</param>
        /// <param name="inputDatas">CSVへ出力したい文字列配列リスト</param>
        /// <returns>true:正常　false:異常</returns>
        public bool OutPutText(string fullPath, bool isAppend, Encoding charCode, List<string> inputDatas)
        {
            // Each string is written as its own line with WriteLine, appending when isAppend is
            // true and creating or overwriting otherwise; IOException is retried until 5 seconds
            // from entry have passed.
            bool isRetry = true;
            bool result = false;
            int timeoutMlSec = 5000;
            DateTime nowDt = DateTime.Now;

            while (isRetry)
            {
                try
                {
                    //書込待ち時間設定 5 Secを超えたらタイムアウト
                    TimeSpan span = DateTime.Now - nowDt;
                    // Checked before each attempt, so a file that stays locked is retried without
                    // pause until the window closes and the method then returns false.
                    if (span.TotalMilliseconds >= timeoutMlSec)
                    {
                        result = false;
                        break;
                    }
                    // A new StreamWriter is opened on every attempt, so each retry starts again
                    // from the first line.
                    using (StreamWriter sw = new StreamWriter(fullPath, isAppend, charCode))
                    {
                        // CSVファイルに出力
                        foreach (string lineString in inputDatas)
                        {
                            sw.WriteLine(lineString);
                        }
                        sw.Close();
                    }
                    isRetry = false;
                    result = true;
                }
                catch (ArgumentNullException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    // Argument, path and permission errors end the loop at once; only IOException
                    // leads to another attempt.
                    isRetry = false;
                    result = false;
                }
                catch (ArgumentOutOfRangeException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    result = false;
                }
                catch (DirectoryNotFoundException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    result = false;
                }
                catch (PathTooLongException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    result = false;
                }
                catch (System.Security.SecurityException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    result = false;
                }
                catch (UnauthorizedAccessException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    result = false;
                }
                catch (NotSupportedException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    result = false;
                }
                catch (ArgumentException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    result = false;
                }
                catch (IOException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = true;
                    result = true;
                }
                catch (Exception ex)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ex);
                    isRetry = false;
                    result = false;
                }
            }
            // 引数条件でString連結するか決める入り口を統一するため
            foreach (string lineString in inputDatas)
            {
                // Runs whatever the outcome and appends lines with no separators, so StringBody
                // holds the joined lines even when writing failed.
                _stringBody += lineString;
            }

            return result;
        }
        #endregion
        #region CSV関連（インポート）

        /// <summary>
        /// CSVファイルを1行ずつ取得する
        /// </summary>
        /// <param name="fullPath">CSVファイルのフルパス文字列</param>
        /// <param name="listCsvItem">CSVの1項目ずつの配列（必ずNewした配列を入力すること）</param>
        /// <param name="isTrimWhiteSpace">ホワイトスペースもしくはタブ文字が頭もしくは末尾に存在した場合取り除くか</param>
        /// <returns>true：正常　false：異常</returns>
        public bool InPutCsvFile(string fullPath, List<string[]> listCsvItem, bool isTrimWhiteSpace)
        {
            bool result;
            try
            {
                // Rows are appended to the caller's list, which must already exist; on a parse
                // failure the rows read so far stay in it and false is returned.
                TextFieldParser csvInData = new TextFieldParser(fullPath, Encoding.GetEncoding(_importCSVEncoding));

                csvInData.TextFieldType = FieldType.Delimited;
                csvInData.Delimiters = new string[] { "," };
                // Quoted fields are honoured, so "a,b" reads as one field and doubled quotes
                // inside it become one quote.
                csvInData.HasFieldsEnclosedInQuotes = true;
                // ホワイトスペースを取り除くかどうか
                csvInData.TrimWhiteSpace = isTrimWhiteSpace;

                while (!csvInData.EndOfData)
                {
                    // ReadFields skips blank lines and throws on a malformed quoted line, which
                    // the catch below turns into false.
                    string[] currentLine = csvInData.ReadFields();
                    listCsvItem.Add(currentLine);
                }
                csvInData.Close();
                _MsgLogObj.cd = 14001031;      //INFOログ
                _SLC.Info(_MsgLogObj.cd);
                result = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14001035;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// CSVファイルを1行ずつ取得する
        /// </summary>
        /// <param name="fullPath">CSVファイルのフルパス文字列</param>
        /// <param name="listCsvItem">CSVから読み込んだ内容を取得するstring配列のリスト</param>
        /// <returns></returns>
        public bool InPutOtherSystemCsvFile(string fullPath, List<string[]> listCsvItem)
        {
            // The file is read as fixed-width records of 8, 14 and 4 bytes, 26 bytes per record,
            // with no separators between fields or records.
            var readData = new string[3];
            int portIndex = 0;
            int deviceTypeIndex = 1;
            int deviceInfoIndex = 2;
            //処理区分：8byte分を固定で確保
            var procInterval = 8;
            //機器種別：14byte分を固定で確保
            var deviceTypeInterval = 14;
            //論理ポート番号：4byte分を固定で確保
            var portInterval = 4;
            bool result = true;
            byte[] fileByteData;
            try
            {
                // The whole file is loaded into memory at once and consumed from the front.
                fileByteData = File.ReadAllBytes(fullPath);// StreamReaderだと正しく読めない場合があるのでByteで指定位置から取得する
                Encoding encodeing = Encoding.GetEncoding(_importCSVEncoding);

                // TakeBytes decodes the next x bytes from the front of the remaining buffer and
                // trims trailing NUL bytes only, so space padding is kept; it returns an empty
                // string once the buffer is used up.
                Func<int, string> TakeBytes = x =>
                    {
                        byte[] buff = fileByteData.Take(x).ToArray();
                        return encodeing.GetString(buff).TrimEnd('\0');
                    };
                // SkipBytes drops consumed bytes by building a new, shorter array each time.
                Action<int> SkipBytes = x =>
                    {
                        fileByteData = fileByteData.Skip(x).ToArray();
                    };

                // Reading stops at the first empty field, which happens at end of data or on a
                // field made only of NUL bytes.
                while (true)
                {
                    // A new array per record keeps list entries separate; reusing one array would
                    // make every entry show the last record.
                    readData = new string[3];
                    var proc = TakeBytes(procInterval);    //処理
                    if (string.IsNullOrEmpty(proc))
                    {
                        break;
                    }
                    // The first 8-byte field goes into element 0, the slot named portIndex.
                    readData[portIndex] = proc;

                    SkipBytes(procInterval); //処理分削除

                    var deviceType = TakeBytes(deviceTypeInterval); //種別
                    if (string.IsNullOrEmpty(deviceType))
                    {
                        break;
                    }
                    readData[deviceTypeIndex] = deviceType;

                    SkipBytes(deviceTypeInterval);  //種別分削除

                    // The record is added before its third field is read; because the list holds
                    // the same array, the later assignment still appears, and a record cut short
                    // after 22 bytes stays in the list with element 2 null.
                    listCsvItem.Add(readData);  //リストに追加

                    var deviceInfo = TakeBytes(portInterval);    //ポート
                    if (string.IsNullOrEmpty(deviceInfo))
                    {
                        break;
                    }
                    readData[deviceInfoIndex] = deviceInfo;

                    SkipBytes((portInterval));  //ポート分削除
                }
                // Success is logged even if no record was read.
                _MsgLogObj.cd = 14001031;      //INFOログ
                _SLC.Info(_MsgLogObj.cd);
                result = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 14001035;    //ERRORログ
                _SLC.Error(_MsgLogObj.cd, ex);
                result = false;
            }
            return result;
        }
        #endregion CSV関連（インポート）
        #region チェック系
        /// <summary>
        /// 必須チェック
        /// RequiredCheck
        /// </summary>
        /// <param name="target">半角1バイト、全角2バイトのチェック対象文字列</param>
        /// <param name="lengthMode">[0]空白または全角入力されていたらNGをします。[1]空文字のみNGをする</param>
        /// <returns>true:正常　false:異常</returns>
        public bool RequiredCheck(string target, short lengthMode)
        {
            bool result = false;

            // Mode 0 rejects empty or whitespace-only text, since Trim also strips tabs and
            // full-width spaces, and throws on null; mode 1 rejects only null or empty, so a lone
            // space passes. Any other mode returns false.
            if (lengthMode == 0)
            {
                if (target.Trim() == string.Empty)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (lengthMode == 1)
            {
                if (string.IsNullOrEmpty(target))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 桁数チェック
        /// DigitCheck
        /// </summary>
        /// <param name="target">半角1バイト、全角2バイトのチェック対象文字列</param>
        /// <param name="digit">桁数</param>
        /// <param name="lengthMode"> [0]Fix [１]targetがdigit以下ならOK</param>
        /// <returns>true:正常　false:異常</returns>
        public bool DigitCheck(string target, int digit, short lengthMode)
        {
            bool result = false;
            // Length counts UTF-16 characters, not bytes, so ABC and a three-kanji string both
            // have length 3; mode 0 needs an exact match, mode 1 accepts lengths up to digit,
            // other modes return false, and a null target throws.
            if (lengthMode == 0)
            {
                if (target.Length != digit)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (lengthMode == 1)
            {
                if (target.Length > digit)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 数値範囲チェック
        /// NumberRangeCheck
        /// </summary>
        /// <param name="target">チェック対象値</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <returns>true:正常　false:異常</returns>
        public bool NumberRangeCheck(decimal target, decimal minValue, decimal maxValue)
        {
            bool result = false;
            // Both bounds are inclusive: with 1 and 10, both 1 and 10 pass and 10.01 fails; if
            // minValue exceeds maxValue every target fails.
            if (target < minValue || target > maxValue)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 文字列フォーマット チェック
        /// FormatCheck
        /// </summary>
        /// <param name="target">チェック対象文字列</param>
        /// <param name="regixFormat">正規表現</param>
        /// <returns>true:正常　false:異常</returns>
        public bool FormatCheck(string target, string regixFormat)
        {
            bool result;
            // IsMatch looks for a match anywhere in target, so the pattern needs ^ and $ to check
            // the whole string; \d+ alone accepts a1.
            if (!Regex.IsMatch(target, regixFormat))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }
        #endregion チェック系
        #region ファイル操作

        /// <summary>
        /// リトライを設けた移動処理
        /// </summary>
        /// <param name="beforePath">移動前のファイルフルパス</param>
        /// <param name="afterPath">移動後のファイルフルパス</param>
        /// <returns>true：処理終了 false:タイムアウト</returns>
        public bool RetryFileMove(string beforePath, string afterPath)
        {
            bool isRetry = true;
            bool fileResult = false;
            int timeoutMlSec = 5000;
            DateTime nowDt = DateTime.Now;

            // IOException, such as a locked file, is retried without pause until 5 seconds from
            // entry have passed, and a timeout returns false.
            while (isRetry)
            {
                try
                {
                    //移動待ち時間設定 5 Secを超えたらタイムアウト
                    if ((DateTime.Now - nowDt).TotalMilliseconds >= timeoutMlSec)
                    {
                        break;
                    }
                    // The move is a copy with overwrite followed by deleting the source, so it
                    // works across volumes and replaces an existing destination; if the delete
                    // fails, the retry copies again over the file already made.
                    System.IO.File.Copy(beforePath, afterPath, true);
                    System.IO.File.Delete(beforePath);
                    isRetry = false;
                    fileResult = true;
                }
                catch (ArgumentNullException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (ArgumentOutOfRangeException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (DirectoryNotFoundException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (PathTooLongException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (System.Security.SecurityException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (UnauthorizedAccessException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (NotSupportedException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (ArgumentException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = false;
                    fileResult = true;
                }
                catch (IOException ax)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ax);
                    isRetry = true;
                    fileResult = false;
                }
                catch (Exception ex)
                {
                    _MsgLogObj.cd = 14001035;    //ERRORログ
                    _SLC.Error(_MsgLogObj.cd, ex);
                    isRetry = false;
                    fileResult = true;
                }
            }
            return fileResult;
        }
        #endregion ファイル操作

        #region 共通関数

        /// <summary>
        /// プロパティ名を文字列で取る(System.Linq.Expressions使用)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="e">ラムダ式</param>
        /// <returns></returns>
        public string GetName<T>(Expression<Func<T>> e)
        {
            // Works only when the lambda body is a member access such as () => obj.Count, which
            // yields Count; any other body fails the cast with InvalidCastException.
            return ((MemberExpression)e.Body).Member.Name;
        }

        /// <summary>
        /// Reflectionで拾ったObjectにラムダ式でPropertyNMを指定し取得する。
        /// GetNameで取得した文字列を使う。
        /// </summary>
        /// <param name="obj">対象のオブジェクト</param>
        /// <param name="fieldNM">フィールド名</param>
        /// <returns>対象のfieldの値</returns>
        public object GetField(object obj, string fieldNM)
        {
            // Looks up a field by exact name; SetFileMode uses this to turn an enum member name
            // into its value, since enum members are static fields. A missing name leaves null and
            // the GetValue call throws.
            return obj.GetType().GetRuntimeField(fieldNM).GetValue(obj);
        }

        /// <summary>
        /// Reflectionで拾ったObjectにラムダ式でPropertyNMを指定し取得する。
        /// GetNameで取得した文字列を使う。
        /// </summary>
        /// <param name="obj">対象のオブジェクト</param>
        /// <param name="propertyNM">プロパティ名</param>
        /// <returns>対象のpropertyの値</returns>
        public object GetPropertyValue(object obj, string propertyNM)
        {
            // Reads a public property by exact, case-sensitive name; a missing property leaves
            // null and the GetValue call throws. Used for Ref_RefProperty and the condition
            // RefProperty.
            return obj.GetType().GetProperty(propertyNM).GetValue(obj, null);

        }

        /// <summary>
        /// Reflectionで拾ったObjectにラムダ式でPropertyNMを指定し取得する。
        /// GetNameで取得した文字列を使う。
        /// </summary>
        /// <param name="obj">対象のオブジェクト</param>
        /// <param name="methodNM">メソッド名</param>
        /// <param name="parameters">途用メソッドの引数に合う引数配列</param>
        /// <returns>指定メソッドの戻り値</returns>
        public object GetMethodValue(object obj, string methodNM, object[] parameters)
        {
            // Finds a public method by name alone, so two overloads with that name throw
            // AmbiguousMatchException; SetReferenceString calls customize methods through this
            // with the argument array refObj, inputObj.
            return obj.GetType().GetMethod(methodNM).Invoke(obj, parameters);
        }

        #endregion 共通関数
        #endregion public function

        #region private function
        /// <summary>
        /// ファイル名作成用メソッド
        /// </summary>
        /// <param name="inputObj">POCOオブジェクト</param>
        /// <param name="itemDefObjs">ファイル名の項目定義オブジェクトリスト</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合はファイル定義オブジェクトから</param>
        /// <returns>作成ファイル名</returns>
        private string SetFileName(object inputObj, List<ItemDefineObject> itemDefObjs, object custamClass)
        {
            // 参照したスキーマファイルの情報を返却する
            StringBuilder bk_fileName = new StringBuilder(260);
            // ファイルエンコードを取得
            Encoding charCode = Encoding.GetEncoding(FileNameEncoding);

            // Index順に並び替え
            List<ItemDefineObject> itemDefSortObjs = itemDefObjs.OrderBy(x => x.Item_Index).ToList<ItemDefineObject>();
            // 項目のIndex
            foreach (ItemDefineObject itemDefObj in itemDefSortObjs)
            {
                // 変換後のbyte配列リスト
                List<byte[]> conBytes = new List<byte[]>();

                // Items are taken in Item_Index order and one item can carry both parts: the fixed
                // part is added first, then the reference part.
                if (itemDefObj.Item_Fixd != null)
                {
                    // 固定値の場合
                    conBytes.Add(SetFixdString(charCode, itemDefObj.Item_Fixd));
                }
                if (itemDefObj.Item_Reference != null)
                {
                    // 参照の場合
                    conBytes.Add(SetReferenceString(charCode, itemDefObj.Item_Reference, inputObj, custamClass));
                }

                // 作成した値byte配列リストを対象ファイルエンコードに変換+Stringを結合する
                foreach (var bytes in conBytes)
                {
                    // Parts are encoded with FileNameEncoding and decoded with the same encoding;
                    // fixed OUT_, a reference to an int property 42 with format D5 and fixed .csv
                    // give OUT_00042.csv.
                    bk_fileName.Append(Encoding.GetEncoding(FileNameEncoding).GetString(bytes));
                }
            }
            return bk_fileName.ToString();

        }

        /// <summary>
        /// ファイル出力用文字列取得
        /// </summary>
        /// <param name="targetOutPath">ディレクトリのフルパス文字列</param>
        /// <param name="targetFileName">ファイル名</param>
        /// <param name="fMode">ファイルモード</param>
        /// <param name="isReName">同名の場合リネーム時は実施する</param>
        /// <returns>ファイル出力ストリーム</returns>
        private BinaryWriter SetFileOutPut(string targetOutPath, string targetFileName, FileMode fMode, bool isReName)
        {

            _fileFullPath = Path.Combine(targetOutPath, targetFileName);
            // Renaming applies only to CreateNew with File_ReName set: if out.dat exists,
            // out.dat.0000, out.dat.0001 and so on are tried until one is free, and a warning logs
            // the chosen path. Other cases open the plain path, where CreateNew without renaming
            // throws IOException for an existing file.
            if (fMode == FileMode.CreateNew && isReName != false)
            {
                // ファイルが存在するかチェックする
                if (File.Exists(_fileFullPath))
                {
                    int i = 0;
                    do
                    {
                        _fileFullPath = Path.Combine(targetOutPath, targetFileName + "." + i++.ToString("0000"));
                    } while (File.Exists(_fileFullPath));   // 出力名が重複しないことを確認するまで繰り返す
                    _SLC.WarnFormat(14001023, _fileFullPath);        //WARNログ
                }
            }
            else
            {
                _fileFullPath = Path.Combine(targetOutPath, targetFileName);
            }

            // ここでサーバー上にファイルが生成される
            return new BinaryWriter(new FileStream(_fileFullPath, fMode, FileAccess.Write, FileShare.Read));
        }

        /// <summary>
        /// ファイルのモードをFileModesから設定する
        /// </summary>
        /// <param name="filemodeStr">ファイルモード</param>
        /// <returns>ファイルモード</returns>
        protected FileMode SetFileMode(string filemodeStr)
        {
            // AppendNew exists only in definitions and maps to Append, with FileOutPut emptying
            // the file once beforehand; other strings must match a FileMode member exactly, such
            // as Create or CreateNew, and an unknown name throws.
            if (filemodeStr == "AppendNew")
            {
                return FileMode.Append;
            }

            FileMode fmMode = new FileMode();
            return (FileMode)GetField(fmMode, filemodeStr);

        }

        /// <summary>
        /// 変換したbyte配列に変換する（ヘッダ・ボディ・フッタのひとまとまり）
        /// 再利用が効くようにbyte配列でのリターンとしている。
        /// </summary>
        /// <param name="fdObj">ファイル定義オブジェクト</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合はファイル定義オブジェクトから</param>
        /// <param name="inputObjs">pocoのオブジェクトリスト</param>
        /// <returns>変換したヘッダ、ボディ、フッタ対象のbyte配列</returns>
        private byte[] _MakeFile(FileDefineObject fdObj, object custamClass, List<object> inputObjs)
        {
            // ヘッダ・ボディ・フッタの内容を作成する
            Encoding charCode = Encoding.GetEncoding(fdObj.File_CharCode);
            // Item_Indexで並び変える
            List<ItemDefineObject> sortItemDefObjs = fdObj.Items.OrderBy(x => x.Item_Index).ToList<ItemDefineObject>();
            // The buffer grows by resizing and copying after each part; len and num both track the
            // filled length, so each part lands right after the previous one.
            byte[] concByteArray = new byte[0];

            // The body holds every item of the first object, then every item of the second, with
            // nothing in between unless a fixed item supplies separators or line breaks.
            int len = 0;
            int num = 0;
            // pocoのオブジェクト数分
            foreach (var inputObj in inputObjs)
            {
                // 項目行
                foreach (ItemDefineObject itemDefObj in sortItemDefObjs)
                {
                    // 変換後のbyte配列リスト
                    List<byte[]> conBytes = new List<byte[]>();

                    if (itemDefObj.Item_Fixd != null)
                    {
                        // 固定値の場合
                        conBytes.Add(SetFixdString(charCode, itemDefObj.Item_Fixd));
                    }
                    if (itemDefObj.Item_Reference != null)
                    {
                        // 参照の場合
                        conBytes.Add(SetReferenceString(charCode, itemDefObj.Item_Reference, inputObj, custamClass));
                    }

                    // 作成した値byte配列リストを結合する
                    foreach (var bytes in conBytes)
                    {
                        // 結合後の長さ
                        len += bytes.Length;
                        // 最終ファイルの大きさに調整
                        Array.Resize(ref concByteArray, len);
                        // コピー
                        Array.Copy(bytes, 0, concByteArray, num, bytes.Length);
                        num += bytes.Length;
                    }

                }
            }
            return concByteArray;
        }
        /// <summary>
        /// ファイル出力1
        /// </summary>
        /// <param name="br">ファイル書込みストリーム</param>
        /// <param name="fdObj">ファイル定義オブジェクト</param>
        /// <param name="_body">ファイルデータ</param>
        private void WriteFile(BinaryWriter br, FileDefineObject fdObj, byte[] _body)
        {
            Encoding charCode = Encoding.GetEncoding(fdObj.File_CharCode);
            // The header goes out only while _tempOutputHeader is set and is then cleared, so
            // later writes to the same registered name add body and footer only; the footer is
            // written on every call, so each appending run leaves its own footer.
            if (_tempOutputHeader)
            {
                // ヘッダを書込み
                br.Write(charCode.GetBytes(fdObj.File_Header));
                _tempOutputHeader = false;
            }

            // ボディを書込み
            br.Write(_body);

            // フッタを書込み
            br.Write(charCode.GetBytes(fdObj.File_Footer));
        }

        /// <summary>
        /// 固定値取得
        /// </summary>
        /// <param name="charCode">対象のファイルエンコード</param>
        /// <param name="fixObj">固定項目定義オブジェクト</param>
        /// <returns>発番したfixedの値</returns>
        private byte[] SetFixdString(Encoding charCode, FixedObject fixObj)
        {
            byte[] convStr;

            // STRING encodes the text with charCode, BYTE takes the text as hex pairs without any
            // encoding, and DATE formats SysDate with Item_Format; any other type yields null.
            switch (fixObj.Fixed_Type)
            {
                case "STRING":
                    convStr = charCode.GetBytes(fixObj.Fixed_String);
                    break;
                case "BYTE":
                    convStr = FromHexString(fixObj.Fixed_String);
                    break;
                case "DATE":
                    convStr = charCode.GetBytes(SysDate.ToString(fixObj.Item_Format));
                    break;
                default:
                    convStr = null;
                    break;
            }
            return convStr;
        }

        /// <summary>
        /// 参照項目取得
        /// </summary>
        /// <param name="charCode">対象のファイルエンコード</param>
        /// <param name="refObj">参照項目定義オブジェクト</param>
        /// <param name="inputObj">pocoオブジェクト</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合はファイル定義オブジェクトから</param>
        /// <returns>変換後のbyte配列</returns>
        private byte[] SetReferenceString(Encoding charCode, ReferenceObject refObj, object inputObj, object custamClass)
        {
            // ここで動的型を使うことによってから動的にオブジェクトの目違うスキーマの型を参照し解決できる。
            dynamic dynItem;
            // With no customize method the value comes from the named public property of inputObj,
            // or is empty when none is named; otherwise the named method of custamClass is called
            // with refObj and inputObj and its return value is used.
            if (string.IsNullOrEmpty(refObj.Ref_CustomizeMethod))
            {
                if (!string.IsNullOrEmpty(refObj.Ref_RefProperty))
                {
                    dynItem = GetPropertyValue(inputObj, refObj.Ref_RefProperty);
                }
                else
                {
                    dynItem = string.Empty;
                }
            }
            else
            {
                //カスタマイズ用メソッドを使用する
                dynItem = GetMethodValue(custamClass, refObj.Ref_CustomizeMethod, new object[] { refObj, inputObj });
            }
            // A byte[] result is returned as is; anything else goes through SetReplace, then the
            // SetFormatString overload chosen at run time from the value's type (string, DateTime,
            // int, short, decimal or double, with others such as long failing with a binder
            // exception), then AdjustmentLength, and is finally encoded.
            if (dynItem is byte[])
            {
                return dynItem;
            }
            // 置き換え処理
            dynItem = SetReplace(refObj, dynItem);

            // 書式文字列で加工する
            string _tempStrOrg = SetFormatString(refObj.Item_Format, dynItem);

            // 調整処理
            string tempStrOrg = AdjustmentLength(_tempStrOrg, refObj);

            // Length adjustment counts characters before encoding, so with a multibyte charCode a
            // FIXED width of 5 can produce more than 5 bytes.
            byte[] convStr = charCode.GetBytes(tempStrOrg);

            return convStr;
        }

        /// <summary>
        /// 置き換え処理
        /// </summary>
        /// <param name="refObj">参照項目定義オブジェクト</param>
        /// <param name="dynItem">#で指定した値またはネストした値</param>
        /// <returns>置き換え後の文字列（置き換えなければ、dynItemそのまま）</returns>
        static dynamic SetReplace(ReferenceObject refObj, dynamic dynItem)
        {
            // Each non-empty Rep_Bfore is compared with the value's text and the first match's
            // Rep_After is returned; with entries 1 to ON and 0 to OFF the int 1 becomes the
            // string ON and then takes the string formatting overload. Without a match the
            // original typed value comes back.
            foreach (ReplaceObject repObj in refObj.Item_Replace)
            {
                if (!string.IsNullOrEmpty(repObj.Rep_Bfore))
                {
                    // Null以外の場合
                    if (repObj.Rep_Bfore == dynItem.ToString())
                    {
                        // 値置き換え
                        dynItem = repObj.Rep_After;
                        break;
                    }
                }
            }
            return dynItem;
        }

        /// <summary>
        /// 書式文字列を加工して返す
        /// </summary>
        /// <param name="itemFormat">ItemBaseObject.Item_formatの値</param>
        /// <param name="value">文字列</param>
        /// <returns>書式文字列加工後の文字列</returns>
        private string SetFormatString(string itemFormat, string value)
        {
            string formatStr = string.Empty;
            // Item_Format is a composite format here: [{0}] with ON gives [ON], and a format
            // without {0} is returned as its own text.
            if (string.IsNullOrEmpty(itemFormat))
            {
                // 書式文字列が未設定の場合
                formatStr = value;
            }
            else
            {
                // 書式文字列が設定されている場合
                formatStr = String.Format(itemFormat, value);
            }

            return formatStr;
        }

        /// <summary>
        /// 書式文字列を加工して返す
        /// </summary>
        /// <param name="itemFormat">ItemBaseObject.Item_formatの値</param>
        /// <param name="value">日付時刻数値</param>
        /// <returns>書式文字列加工後の文字列</returns>
        private string SetFormatString(string itemFormat, DateTime value)
        {
            string formatStr = string.Empty;
            // Without a format the pattern yyyy/MM/dd HH:mm:ss is used, where each / is the
            // current culture's date separator; with one, Item_Format is a DateTime format string
            // such as yyyyMMdd.
            if (string.IsNullOrEmpty(itemFormat))
            {
                // 書式文字列が未設定の場合
                formatStr = value.ToString("yyyy/MM/dd HH:mm:ss");
            }
            else
            {
                // 書式文字列が設定されている場合
                formatStr = value.ToString(itemFormat);
            }

            return formatStr;
        }

        /// <summary>
        /// 書式文字列を加工して返す
        /// </summary>
        /// <param name="itemFormat">ItemBaseObject.Item_formatの値</param>
        /// <param name="value">int数値</param>
        /// <returns>書式文字列加工後の文字列</returns>
        private string SetFormatString(string itemFormat, int value)
        {
            string formatStr = string.Empty;
            // Item_Format is a numeric format string here: D5 turns 42 into 00042.
            if (string.IsNullOrEmpty(itemFormat))
            {
                // 書式文字列が未設定の場合
                formatStr = value.ToString();
            }
            else
            {
                // 書式文字列が設定されている場合
                formatStr = value.ToString(itemFormat);
            }

            return formatStr;
        }

        /// <summary>
        /// 書式文字列を加工して返す
        /// </summary>
        /// <param name="itemFormat">ItemBaseObject.Item_formatの値</param>
        /// <param name="value">short数値</param>
        /// <returns>書式文字列加工後の文字列</returns>
        private string SetFormatString(string itemFormat, short value)
        {
            string formatStr = string.Empty;
            // Same rules as the int overload: 0000 turns 7 into 0007.
            if (string.IsNullOrEmpty(itemFormat))
            {
                // 書式文字列が未設定の場合
                formatStr = value.ToString();
            }
            else
            {
                // 書式文字列が設定されている場合
                formatStr = value.ToString(itemFormat);
            }

            return formatStr;
        }

        /// <summary>
        /// 書式文字列を加工して返す
        /// </summary>
        /// <param name="itemFormat">ItemBaseObject.Item_formatの値</param>
        /// <param name="value">decimal数値</param>
        /// <returns>書式文字列加工後の文字列</returns>
        private string SetFormatString(string itemFormat, decimal value)
        {
            string formatStr = string.Empty;
            // 0.00 turns 1.5 into 1.50; without a format a decimal keeps its scale, so 1.50m
            // prints as 1.50.
            if (string.IsNullOrEmpty(itemFormat))
            {
                // 書式文字列が未設定の場合
                formatStr = value.ToString();
            }
            else
            {
                // 書式文字列が設定されている場合
                formatStr = value.ToString(itemFormat);
            }

            return formatStr;
        }

        /// <summary>
        /// 書式文字列を加工して返す
        /// </summary>
        /// <param name="itemFormat">ItemBaseObject.Item_formatの値</param>
        /// <param name="value">double数値</param>
        /// <returns>書式文字列加工後の文字列</returns>
        private string SetFormatString(string itemFormat, double value)
        {
            string formatStr = string.Empty;
            // Same rules as the other numeric overloads: F2 turns 3.14159 into 3.14.
            if (string.IsNullOrEmpty(itemFormat))
            {
                // 書式文字列が未設定の場合
                formatStr = value.ToString();
            }
            else
            {
                // 書式文字列が設定されている場合
                formatStr = value.ToString(itemFormat);
            }

            return formatStr;
        }

        /// <summary>
        /// 長さを調整して返す
        /// </summary>
        /// <param name="value">#で指定した値またはネストした値</param>
        /// <param name="refObj">参照項目オブジェクト</param>
        /// <returns>値設定のstringだからstringを使う</returns>
        private string AdjustmentLength(string value, ReferenceObject refObj)
        {
            string result = value;
            // Without Ref_LengthField the value is returned as is, with no padding or truncation.
            if (!string.IsNullOrEmpty(refObj.Ref_LengthField))
            {
                // FIXED pads to Ref_MaxLength: with LEFT, fill 0 and a maximum of 5, the value 42
                // becomes 00042.
                if (refObj.Ref_LengthField == "FIXED")
                {
                    // 最大長まで埋める
                    result = EditPadding(value, refObj.Ref_CharApproach, refObj.Ref_MaxLength, refObj.Ref_FillChar);
                }
                else if (refObj.Ref_LengthField == "VARIABLE")
                {
                    // 最小長に満たない場合は埋める
                    if (value.Length < refObj.Ref_MinLength
                        && !string.IsNullOrWhiteSpace(value)
                        && refObj.Ref_FillChar.ToString() != string.Empty)
                    {

                        // VARIABLE pads only non-blank values shorter than Ref_MinLength; an empty
                        // or blank value stays as it is.
                        result = EditPadding(value, refObj.Ref_CharApproach, refObj.Ref_MinLength, refObj.Ref_FillChar);
                    }
                }

                // 最大長を超えたら頭からその長さまで切り取る。
                if (refObj.Ref_MaxLength != 0)
                {
                    // The cut is based on the length of the incoming value and replaces any padded
                    // result: with a maximum of 5, 1234567 becomes 12345. A Ref_MaxLength of 0
                    // turns the cut off.
                    if (value.Length > refObj.Ref_MaxLength)
                    {
                        result = value.Substring(0, refObj.Ref_MaxLength);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 長さ、文字列を調整して返す
        /// </summary>
        /// <param name="value">加工前の値</param>
        /// <param name="cherApproach">頭付け足し|尻付け足し</param>
        /// <param name="length">付け足し文字列の長さ</param>
        /// <param name="fillChar">ホワイトスペース以外なら代用文字列</param>
        /// <returns>編集後の結果</returns>
        private string EditPadding(string value, string cherApproach, int length, string fillChar)
        {
            string result = string.Empty;
            // The test passes when either one is set. An empty fillChar with LEFT or RIGHT pads
            // with a space.
            if (!String.IsNullOrEmpty(cherApproach) || !String.IsNullOrEmpty(fillChar))
            {
                // Only the first character of fillChar is used, so a fill of ab pads with a.
                char[] cArr = String.IsNullOrEmpty(fillChar) ? new char[] { ' ' } : fillChar.ToCharArray();
                switch (cherApproach)
                {
                    case "LEFT":
                        // 頭から付け足し
                        result = value.ToString().PadLeft(length, cArr[0]);
                        break;
                    case "RIGHT":
                        // 尻から付け足し
                        result = value.ToString().PadRight(length, cArr[0]);
                        break;

                    // Without a recognised direction the value is returned unpadded, even when
                    // fillChar is set.
                    default:
                        result = value.ToString();
                        break;
                }
            }
            else
            {
                result = value;
            }
            return result;
        }

        /// <summary>
        /// バイト配列から16進数の文字列に変換する
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <returns>16進数の文字列</returns>
        private string ToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                // Convert.ToString with base 16 gives lowercase digits without a leading zero, so
                // bytes below 16 get one: 10 becomes 0a and 255 becomes ff.
                if (b < 16)
                {
                    sb.Append('0');
                }
                sb.Append(Convert.ToString(b, 16));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 16進数の文字列からバイト配列に変換する
        /// </summary>
        /// <param name="str">16進数の文字列</param>
        /// <returns>バイト配列</returns>
        private byte[] FromHexString(string str)
        {
            // Reads the string two characters at a time: 0A1B gives the bytes 10 and 27; an odd
            // trailing character is ignored and non-hex characters throw FormatException.
            int len = str.Length / 2;
            byte[] bytes = new byte[len];
            int start = 0;
            for (int i = 0; i < len; i++)
            {
                bytes[i] = Convert.ToByte(str.Substring(start, 2), 16);
                start += 2;
            }
            return bytes;
        }

        /// <summary>
        /// 条件比較する
        /// </summary>
        /// <param name="outputCondObj">出力条件（詳細）</param>
        /// <param name="inputObj">出力対象メッセージオブジェクト</param>
        /// <returns>true:AND比較結果がOK false：AND比較結果がNG</returns>
        private bool ComparisonResult(OutputConditionDetail outputCondObj, object inputObj)
        {
            bool result = false;
            // A detail missing its property, value or operator counts as met.
            if (!String.IsNullOrEmpty(outputCondObj.RefProperty)
                && !String.IsNullOrEmpty(outputCondObj.ComparisonValue)
                && !String.IsNullOrEmpty(outputCondObj.ComparisonOperation))
            {
                dynamic sourceVal = GetPropertyValue(inputObj, outputCondObj.RefProperty);
                bool isNumber = false;

                decimal numSource = 0;
                decimal numComparison = 0;

                // The source value is read by property name and treated as numeric if its text
                // parses as a decimal; a null property value throws here.
                if (decimal.TryParse(sourceVal.ToString(), out numSource))
                {
                    // 数値の場合
                    isNumber = true;
                }
                string comparisonVal = outputCondObj.ComparisonValue;
                // The literal CurrentSystemDate is replaced by the text of the stored
                // _currentSystemDate and is not parsed as a number.
                if (comparisonVal == "CurrentSystemDate")
                {
                    comparisonVal = _currentSystemDate.ToString();
                }

                else if (decimal.TryParse(comparisonVal, out numComparison))
                {
                    // 数値の場合
                    isNumber = true;
                }

                // Ordering operators need a numeric side; otherwise a warning is logged and the
                // detail counts as not met. With a property value of 15, value 10 and operator >,
                // 15 > 10 gives true.
                if (outputCondObj.ComparisonOperation == ">"
                    || outputCondObj.ComparisonOperation == "<"
                    || outputCondObj.ComparisonOperation == ">="
                    || outputCondObj.ComparisonOperation == "<=")
                {
                    // 大小比較は数値型のみとする
                    if (!isNumber)
                    {
                        _MsgLogObj.cd = 14001033;      //数値型でないためWARNログ
                        _SLC.Warn(_MsgLogObj.cd);
                        return result;
                    }
                }

                // == and != compare decimals when isNumber is set, so 10 and 10.0 are equal, and
                // compare text exactly otherwise; an unknown operator counts as met.
                switch (outputCondObj.ComparisonOperation)
                {
                    case "==":
                        if (isNumber)
                        {
                            if (numSource == numComparison)
                            {
                                result = true;
                                break;
                            }
                        }
                        else
                        {
                            if (sourceVal.ToString() == comparisonVal)
                            {
                                result = true;
                                break;
                            }
                        }
                        break;
                    case "!=":
                        if (isNumber)
                        {
                            if (numSource != numComparison)
                            {
                                result = true;
                                break;
                            }
                        }
                        else
                        {
                            if (sourceVal.ToString() != comparisonVal)
                            {
                                result = true;
                                break;
                            }
                        }
                        break;

                    case ">":
                        if (numSource > numComparison)
                        {
                            result = true;
                            break;
                        }
                        break;

                    case "<":
                        if (numSource < numComparison)
                        {
                            result = true;
                            break;
                        }
                        break;
                    case ">=":
                        if (numSource >= numComparison)
                        {
                            result = true;
                            break;
                        }
                        break;
                    case "<=":
                        if (numSource <= numComparison)
                        {
                            result = true;
                            break;
                        }
                        break;
                    default:
                        result = true;
                        break;
                }
            }
            else
            {
                // 出力条件の値が未設定の場合（指定しないと考えてTrueを返す）
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 条件比較する
        /// </summary>
        /// <param name="outpuUnqObj">出力条件（ユニーク条件）</param>
        /// <param name="inputObj">出力対象メッセージオブジェクト（参照用に使う）</param>
        /// <param name="targetOutPath">比較対象の出力先ファイルフルパス</param>
        /// <param name="custamClass">カスタマイズ項目 出力ファイル毎に異なる場合はファイル定義オブジェクトから</param>
        /// <returns>true:重複している false：重複していない</returns>
        private bool ComparisonUnique(OutputConditionUnique outpuUnqObj, object inputObj, string targetOutPath, object custamClass)
        {
            bool isUniqueData = false;
            // Without an Item_Reference there is nothing to compare and the object is treated as
            // new.
            if (outpuUnqObj.Item_Reference != null)
            {
                List<string[]> listCsvItem = new List<string[]>();  //CSVの行内容を格納するﾘｽﾄ
                // A missing output file also means no duplicate.
                if (!File.Exists(targetOutPath))
                {
                    return isUniqueData;
                }
                // 重複している項目がないか確認
                if (!InPutCsvFile(targetOutPath, listCsvItem, true))
                {
                    _MsgLogObj.cd = 14001025;      //WARNログ
                    _SLC.Warn(_MsgLogObj.cd);
                    return isUniqueData;
                }
                // OutColumnIndex is 1-based: with 3 the third cell of each row is collected, and
                // rows with fewer cells are skipped.
                List<string> uniqueVal = new List<string>();
                //CSVデータから比較対象の列の値を抽出
                foreach (string[] readData in listCsvItem)
                {
                    //空行対応
                    if (readData.Length >= 1 && readData.Length >= outpuUnqObj.OutColumnIndex)
                    {
                        //指定された列の値を切り出す:今取得してるの比較対象の値
                        uniqueVal.Add(readData[outpuUnqObj.OutColumnIndex - 1].Trim());
                    }
                }
                //検索する重複対象値を取得する。
                Encoding charCode = Encoding.GetEncoding(_FileNameEncoding);

                // The candidate is built with the same reference rules as output, encoded and
                // decoded with FileNameEncoding, and must equal a collected cell exactly: 00042
                // matches a cell holding 00042 but not one holding 42.
                byte[] cnvStr = SetReferenceString(charCode, outpuUnqObj.Item_Reference, inputObj, custamClass);
                string targetStr = Encoding.GetEncoding(_FileNameEncoding).GetString(cnvStr);

                isUniqueData = uniqueVal.Exists(x => x.Equals(targetStr));

            }
            return isUniqueData;
        }

        /// <summary>
        /// 出力対象の文字がダブルクォーテーションで囲むかどうかを判定する
        /// </summary>
        /// <param name="field">項目の値</param>
        /// <returns>true：囲む　false：囲まない</returns>
        private bool NeedEncloseDoubleQuotes(string field)
        {
            // Flags cells containing a quote, comma, CR or LF, or starting or ending with a space
            // or tab; a null field throws.
            return field.IndexOf('"') > -1 ||
                field.IndexOf(',') > -1 ||
                field.IndexOf('\r') > -1 ||
                field.IndexOf('\n') > -1 ||
                field.StartsWith(" ") ||
                field.StartsWith("\t") ||
                field.EndsWith(" ") ||
                field.EndsWith("\t");
        }

        #endregion private function
    }
}
