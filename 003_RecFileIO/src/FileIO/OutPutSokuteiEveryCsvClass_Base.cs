/*
 * Buffers measurement results as XML files in a temporary folder, then turns them into result CSV
 * files in each configured completed-CSV folder on a timer. A caller stores a result through
 * CreateTempSokuteiResultObj or a list overload, and CreateObj writes one .tml file into numbered
 * subfolder NN for each output entry whose kind, timing and format code match. Each timer tick
 * runs CheckSokuteiCSV, which walks the same entry list in the same order and passes each
 * subfolder's files to OutPutSokuteiCSV. For timed entries it then moves the output with
 * ExportSokuteiCSV. Initialize must succeed before Start, and the flags _IsThreadEnableStatus,
 * _IsThreadProcStatus, _IsNewResult and _exportType coordinate callers with the timer pass.
 */
using AlcRecLang.FileIO;
using RecCore;
using RecCore.Common;
using RecCore.Global;
using RecCore.Object;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using VeltaRel.FileIO;
using VeltaRel.Global;
using TDUtil.FileIO;
using TDUtil.Global;
using TDUtil.Network;
using System.Timers;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// 결과CSV출력 Baseclass
    /// </summary>
    public class OutPutSokuteiEveryCsvClass_Base : IDisposable
    {
        #region Field

        #region ExternalDeclaration

        // CSV form적용폴더명
        public const string CSV_FORMAT_FOLDER_NAME = "ActivateCsv";

        // 임시CSV폴더명
        public const string CSV_TEMP_FOLDER_NAME = "temporarySokuteiCSV";

        // CSV form적용파일 명
        protected const string CSV_FORMAT_FILE_NAME_ALC = "FileFormat_s{0}";
        /// <summary>
        /// Format file names take the format code as three digits in {0}, and GetFileFormatPath
        /// appends "m" for timed entries. For example, code 5 gives FileFormat_b005.xml, or
        /// FileFormat_b005m.xml when the entry has an output time.
        /// </summary>
        protected const string CSV_FORMAT_FILE_NAME_BLD = "FileFormat_b{0}";
        protected const string CSV_FORMAT_FILE_NAME_TIME = "m";
        protected const string CSV_FORMAT_FILE_NAME_EXT = ".xml";
        /// <summary>
        /// Only GetFormatFilePath uses this name, filling {0} with the code string exactly as it is
        /// passed in, with no zero padding.
        /// </summary>
        protected const string PROVISION_CSV_FORMAT_FILE_NAME = "FileFormat_s{0}.xml";
        protected const string CUSTOMIZE_CSV_FORMAT_FILE_NAME = "FileFormat_scus{0}.xml";

        // 자동측정 csv
        protected const string COMPLETED_MONITOR_CSV_FILENAME = "sokutei.csv";

        #endregion


        #region InternalDeclaration

        // 타이머
        protected System.Timers.Timer _Timer;

        // 스레드 상태
        protected bool _IsThreadEnableStatus = false;

        // 스레드처리중 상태
        protected bool _IsThreadProcStatus = false;

        // export일자
        protected DateTime _exportDate;

        // 모니터코드
        protected int _MonitorCd = 0;

        // 패스중에새측정결과가작성되었는지
        protected volatile bool _IsNewResult = false;

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Root of the temporary CSV folder that PathCsvTemp builds. Its default comes from the
        /// application data folder setting, read when the instance is created, so it is already set
        /// when the constructor calls Initialize.
        /// </summary>
        virtual public string PathApplicationDataFolder
        {
            get { return _PathApplicationDataFolder; }
            set { _PathApplicationDataFolder = value; }
        }

        // 임시CSV폴더
        virtual public string PathCsvTemp { get { return Path.Combine(PathApplicationDataFolder, CSV_TEMP_FOLDER_NAME); } }

        // CSV form파일폴더
        virtual public string PathCsVFormat { get { return Path.Combine(System.Windows.Forms.Application.StartupPath, CSV_FORMAT_FOLDER_NAME); } }

        // 스레드 상태
        virtual public bool IsThreadEnableStatus { get { return _IsThreadEnableStatus; } }

        // 모니터코드
        virtual public int MonitorCd
        {
            // Used only as the target when Initialize posts its directory-creation error to the
            // monitor message list.
            get { return _MonitorCd; }
            set { _MonitorCd = value; }
        }

        #endregion

        #region EventRegion

        // 스레드왼료통지
        public event EventHandler OutPutSokuteiCSVThreadStop;
        /// <summary>
        /// Raised at the end of a CheckSokuteiCSV pass whenever the enable flag is off, so a caller
        /// whose Stop returned false learns here that the running pass has finished.
        /// </summary>
        virtual protected void OutPutSokuteiCSVThreadStopHandler(EventArgs e)
        {
            // Invokes only when at least one handler is attached, avoiding a null delegate call.
            if (OutPutSokuteiCSVThreadStop != null) OutPutSokuteiCSVThreadStop(this, e);
        }

        #endregion

        #region Member

        // 응용독자설정폴더
        string _PathApplicationDataFolder = GlobalData.Setting.CommonSection.applicationDataFolder;

        // System.LogClass
        protected SystemLogClass _SLC = new SystemLogClass();

        // 파일엑세스
        protected FileAccessClass _fileAcsCls = new FileAccessClass();

        // 메세지객체
        protected MsgObject _MsgLogObj = new MsgObject();

        // 로그출력
        protected Log_IFClass _LIC = new Log_IFClass();

        // 네트워크폴더엑세스권한
        NetWorkFolderAuth _NWFAuth = new NetWorkFolderAuth();

        // 처리시간 //timerInterval
        protected int _TimerMilliSecond = 5000;
        /// <summary>
        /// Short interval used for a single tick right after a new result arrives, so the first CSV
        /// pass runs about 0.5 s later instead of 5 s; OutPutCSV_Timer restores _TimerMilliSecond
        /// after that tick.
        /// </summary>
        protected int _TimerMilliSecondTurbo = 500;

        // 수출항목 0:dic분류
        protected short _exportType = -1;

        #endregion

        #region Methods

        #region CreateMethod

        /// <summary>
        /// Initialize is virtual and is called from this constructor, so an override runs before
        /// the body of any derived constructor has executed.
        /// </summary>
        public OutPutSokuteiEveryCsvClass_Base()
        {

            // If Initialize fails, _Timer stays null, and Start then logs a warning and returns
            // false.
            Initialize();
        }

        /// <summary>
        /// 초기화
        /// </summary>
        public virtual bool Initialize()
        {
            // 디렉토리생성
            if (CreateDirectory())
            {
                // 타이머
                _Timer = new System.Timers.Timer();
                // The timer only gets its handler and interval here; it is not started, so no
                // periodic pass runs until Start is called.
                _Timer.Elapsed += OutPutCSV_Timer;
                // A System.Timers.Timer raises Elapsed on a thread-pool thread, so OutPutCSV_Timer
                // and therefore CheckSokuteiCSV run apart from the caller's thread.
                _Timer.Interval = _TimerMilliSecond;

                // Runs one pass right away so results left in the temporary subfolders from an
                // earlier run are turned into CSV before any new result arrives. With _exportType
                // still -1, only entries with output time -1 are handled.
                CheckSokuteiCSV();

                return true;
            }
            else
            {
                // Two message objects are built from the same code: one stays in _MsgLogObj for
                // the system log, the other is handed to the monitor message list.
                _MsgLogObj = new MsgObject(85104024);

                MsgObject msgObjlog = new MsgObject(85104024);

                _SLC.Error(_MsgLogObj.cd);

                // 모니터에 표시하기위한클래스에 추가
                RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(msgObjlog, MonitorCd);

                // Returning false leaves _Timer null, which Start, Stop and Dispose each check
                // for.
                return false;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// 
        /// </summary>
        /// <param name="exportType">-1:상시출력 0:dic분류</param>
        public virtual bool Start(short exportType = -1)
        {
            // A null timer means Initialize could not create the temporary folder, so nothing is
            // started.
            if (_Timer != null)
            {
                // Stores the export type that CheckSokuteiCSV compares with each entry's
                // CSVOutputTiming. With -1 only real-time entries are processed; with 3, entries
                // whose timing is 3 are processed along with the real-time ones.
                _exportType = exportType;
                _Timer.Start();

                // The flag is set after the timer is started. CreateTempSokuteiResultObj and the
                // list overloads restart the timer only while it is true.
                _IsThreadEnableStatus = true;
                _MsgLogObj = new MsgObject(85101061);
                _SLC.Debug(_MsgLogObj.cd);
                return true;
            }
            else
            {
                _MsgLogObj = new MsgObject(85103023);
                _SLC.Warn(_MsgLogObj.cd);
                return false;
            }
        }

        /// <summary>
        /// Stops the timer and clears the enable flag, returning true when no pass is running. It
        /// returns false when a pass is still running; that pass then raises
        /// OutPutSokuteiCSVThreadStop when it ends, because it sees the flag off.
        /// </summary>
        public virtual bool Stop()
        {
            if (_Timer != null)
            {
                _Timer.Stop();
                _IsThreadEnableStatus = false;
                // A running pass is not interrupted: the timer stops, but the current
                // CheckSokuteiCSV keeps going until it finishes.
                if (_IsThreadProcStatus)
                {
                    // 스레드종료대기
                    _MsgLogObj = new MsgObject(85101081);
                    _SLC.Debug(_MsgLogObj.cd);
                    return false;
                }
                else
                {
                    // 스레드종료
                    _MsgLogObj = new MsgObject(85101071);
                    _SLC.Debug(_MsgLogObj.cd);
                    return true;
                }
            }
            else
            {
                _MsgLogObj = new MsgObject(85101071);
                _SLC.Warn(_MsgLogObj.cd);
                return true;
            }
        }

        /// <summary>
        /// Writes the result into each matching temporary subfolder, then, if the timer is enabled,
        /// restarts it so a pass picks the file up soon. The return value is CreateObj's and says
        /// only whether the .tml files were written.
        /// </summary>
        public virtual bool CreateTempSokuteiResultObj(object mesObj)
        {
            bool result=CreateObj(mesObj);
            // Set before the timer restart so a pass already running knows a new file arrived
            // after it listed the folders. CheckSokuteiCSV then keeps the timer going instead of
            // stopping it.
            _IsNewResult = true;

            // 스레드기동시
            if (_IsThreadEnableStatus)
            {
                // The turbo interval is applied only when the timer is idle at its normal
                // interval. If the timer is already running or already shortened, the existing
                // schedule is kept.
                if (_Timer.Enabled == false && _Timer.Interval == _TimerMilliSecond)
                {
                    _Timer.Interval = _TimerMilliSecondTurbo;
                }

                // Calling Start on a running System.Timers.Timer keeps it running, so this only
                // matters when the previous pass had stopped it.
                _Timer.Start();
            }

            return result;
        }

        /// <summary>
        /// LIST용
        /// </summary>
        /// <param name="mesObj"></param>
        public virtual void CreateTempSokuteiResultObj_List(short outputTime, List<AlcMeasureObject> mesObjList)
        {
            // 배타적으로die不要
            System.Threading.Tasks.Task.Run(() =>                
            {
                // Runs on a thread-pool task and returns to the caller at once, so the caller gets
                // no success value. Each result is written with outputTime, so it goes only to
                // entries whose CSVOutputTiming equals that time.
                foreach (AlcMeasureObject mesObj in mesObjList)
                {
                    CreateObj(mesObj, outputTime);
                }

                // export시간
                this._exportType = outputTime;

                // 스레드기동시
                if (_IsThreadEnableStatus)
                {
                    // _exportType was set to outputTime just before this, so the next pass also
                    // handles the entries for that time and not only the real-time ones.
                    _Timer.Start();
                }
            }
  );
        }

        /// <summary>
        /// LIST용
        /// </summary>
        /// <param name="mesObj"></param>
        public virtual void CreateTempSokuteiResultObj_List(short outputTime, List<BldMeasureObject> mesObjList)
        {
            // 배타적으로die不要，CreateObj대기하게되므로처리상태를얻을수없게됨
            System.Threading.Tasks.Task.Run(() =>
                    {
                        // Same flow as the AlcMeasureObject list overload: each result is written
                        // only to entries with this output time, then _exportType is switched and
                        // the timer is restarted when enabled.
                        foreach (BldMeasureObject mesObj in mesObjList)
                        {
                            CreateObj(mesObj, outputTime);
                        }

                        // export시간
                        this._exportType = outputTime;

                        // 스레드기동시
                        if (_IsThreadEnableStatus)
                        {
                            // Unlike CreateTempSokuteiResultObj, this does not set _IsNewResult or
                            // switch to the turbo interval, so the files are picked up at the
                            // normal timer pace.
                            _Timer.Start();
                        }
                    }
  );
        }

        #endregion

        #region IDispose Support

        /// <summary>
        /// Releases only the timer; a pass already running on a thread-pool thread is not waited
        /// for.
        /// </summary>
        public void Dispose()
        {
            if (_Timer != null)
            {
                _Timer.Dispose();
            }
        }
        #endregion



        /// <summary>
        /// 측정결과CSV작성처리
        /// </summary>
        /// <param name="filePaths"></param>
        /// <returns>true: false1파일실패</returns>
        public virtual bool OutPutSokuteiCSV(List<string> filePaths, MeasureCompletedCSVOutputObject MeaCompCSVobj, string WorkPath = "")
        {
            // 결과
            // 1파일이상실패한경우false
            bool result = true;

            MsgObject tmpMsgObj = new MsgObject();

            // A new FileAccessClass is used for each call so its message code and StringBody
            // reflect only this batch and are not shared with other passes.
            FileAccessClass fileAcsCls = new FileAccessClass();

            // 파일출력시스템일자
            fileAcsCls.CurrentSystemDate = AlcRecUtilityClass.GetSystemDate();

            // For real-time entries the CSV is written straight into the completed folder. For
            // timed entries WorkPath stays the temporary subfolder, and CheckSokuteiCSV later
            // copies the output out with ExportSokuteiCSV.
            if (MeaCompCSVobj.CSVOutputTiming == -1)
            {
                // 임시폴더->측정완료폴더
                WorkPath = MeaCompCSVobj.measerCompletedCSVFolder;
            }

            // 1CSV라도실패한경우삭제하지않기위해
            bool IsOutputResult = true;

            // Files are handled one at a time. The first failure ends the loop through break,
            // leaving that file and all later files in the temporary folder to be retried on the
            // next tick.
            foreach (string tempFilePath in filePaths)
            {
                // 파라미터초기화
                AlcMeasureObject obj = new AlcMeasureObject();
                BldMeasureObject objBld = new BldMeasureObject();

                // 파일을열어서내용을체크
                bool IsObj = false;
                bool IsBldObj = false;
                // Finds the kind by scanning the XML for its first AlcMeasureObject or
                // BldMeasureObject element. A file that can't be parsed leaves both flags false
                // and so counts as a read error below.
                GetCommonObject(tempFilePath, out IsObj, out IsBldObj);

                if (IsObj)
                {
                    // 측정결과객체를받기
                    obj = (AlcMeasureObject)fileAcsCls.ReadXMLFile(tempFilePath, obj);
                }
                else if (IsBldObj)
                {
                    // 측정결과객기체를받기
                    objBld = (BldMeasureObject)fileAcsCls.ReadXMLFile(tempFilePath, objBld);
                }

                // 파일읽기에러（어느측정결과객체도아닌파일포함）
                if (fileAcsCls.MsgLogObj.cd == 14001025 || !(IsObj || IsBldObj))
                {
                    // A read error sets the failure flag and stops the batch, so neither this file
                    // nor later ones are deleted.
                    IsOutputResult = false;
                    break;
                }

                // Format code 1 writes the fixed sokutei.csv layout through
                // OutPutSokuteiResultCsvClass; codes 2 to 999 use an XML format file; any other
                // code counts as a failure.
                if (MeaCompCSVobj.measureCompletedCSVFormatCd == 1)
                {
                    if (IsObj)
                    {
                        #region 측정결과CSV생성

                        // Only these measurement methods produce a row in the fixed layout. A
                        // result with any other sokutei_way is skipped without being counted as a
                        // failure, so in real-time mode its .tml file is still deleted.
                        if (obj.sokutei_way == 1 || obj.sokutei_way == 2 || obj.sokutei_way == 11 || obj.sokutei_way == 12 ||
                            obj.sokutei_way == 16 || obj.sokutei_way == 17 ||
                            obj.sokutei_way == 21 || obj.sokutei_way == 22 || obj.sokutei_way == 24 || obj.sokutei_way == 26 ||
                            obj.sokutei_way == 23 || obj.sokutei_way == 25  || obj.sokutei_way == 61
                            )
                        {
                            // 측정종료방법이1:측정완료인것만대상
                            if (obj.sokutei_endWay == 1)
                            {
                                // Skips a method-61 result when TCP data merging is on, the
                                // machine selection is 1 or 3, and this entry does not output
                                // extension-machine data. Every other result that reaches here is
                                // written.
                                if ((obj.sokutei_way == 61
                                    && GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge
                                    && (GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 1
                                        || GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 3)
                                    && !MeaCompCSVobj.isOutPutExtensionMachineData // 기본기계만출력의경우
                                    )
                                    == false)
                                {
                                    // Each output goes to the same sokutei.csv in the completed
                                    // folder; how the file is created or added to is up to
                                    // OutPutSokuteiResultCsvClass.
                                    OutPutSokuteiResultCsvClass outputCsv = new OutPutSokuteiResultCsvClass();

                                    // 출력파일경로설정
                                    string outputPath = MeaCompCSVobj.measerCompletedCSVFolder + @"\" + COMPLETED_MONITOR_CSV_FILENAME;

                                    // With BLD measurement enabled, the alcohol result is written
                                    // through the BLD-aware variant of the fixed layout.
                                    if (GlobalData.Setting.BldMeasureSection.isUseBld)
                                    {
                                        // 결과CSV
                                        if (outputCsv.OutPutSokuteiUseBldResultCsv(obj, outputPath))
                                        {
                                            _LIC.WriteIFLog(450, outputCsv.StringBody, outputPath);
                                        }
                                        else
                                        {
                                            // After logging the failure, when both server login ID
                                            // and password are set and the folder is a network
                                            // path, credentials are applied to that path so the
                                            // next tick's retry can reach it.
                                            IsOutputResult = false;
                                            _LIC.WriteIFLog(460, outputCsv.StringBody, outputPath);

                                            // 네트워크폴더엑세스권한확인
                                            if (MeaCompCSVobj.SrvLoginID != string.Empty && MeaCompCSVobj.SrvLoginPass != string.Empty &&
                                                this._NWFAuth.CheckNetWorkPath(MeaCompCSVobj.measerCompletedCSVFolder))
                                            {

                                                this._NWFAuth.NetWorkFolderAuthInputIdPass(MeaCompCSVobj.measerCompletedCSVFolder, MeaCompCSVobj.SrvLoginID, MeaCompCSVobj.SrvLoginPass);
                                            }
                                            // Ends the batch; this and later files stay in the
                                            // temporary folder for the next pass.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // 결과CSV
                                        if (outputCsv.OutPutSokuteiResultCsv(obj, outputPath))
                                        {
                                            _LIC.WriteIFLog(450, outputCsv.StringBody, outputPath);
                                        }
                                        else
                                        {
                                            IsOutputResult = false;
                                            _LIC.WriteIFLog(460, outputCsv.StringBody, outputPath);

                                            // 네트워크폴더엑세스권한확인
                                            if (MeaCompCSVobj.SrvLoginID != string.Empty && MeaCompCSVobj.SrvLoginPass != string.Empty &&
                                                this._NWFAuth.CheckNetWorkPath(MeaCompCSVobj.measerCompletedCSVFolder))
                                            {

                                                this._NWFAuth.NetWorkFolderAuthInputIdPass(MeaCompCSVobj.measerCompletedCSVFolder, MeaCompCSVobj.SrvLoginID, MeaCompCSVobj.SrvLoginPass);
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion
                    }

                    if (IsBldObj)
                    {
                        #region BLD측정결과CSV출력

                        // Same rule as for alcohol results: methods 101, 102, 111 and 121 are
                        // written, except method 121 under TCP merging with machine selection 1 or
                        // 3 when extension-machine data is not output.
                        if ((objBld.sokutei_way == 101 ||
                            objBld.sokutei_way == 102 ||
                            objBld.sokutei_way == 111 ||
                            objBld.sokutei_way == 121) &&
                            (
                            objBld.sokutei_way == 121 &&
                            GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge &&
                            (GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 1
                            || GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 3
                             ) &&
                              !MeaCompCSVobj.isOutPutExtensionMachineData
                            ) == false
                            )
                        {
                            // BLD results in the fixed layout are written to the same sokutei.csv
                            // as alcohol results.
                            OutPutSokuteiResultCsvClass outputCsv = new OutPutSokuteiResultCsvClass();

                            // 출력파일경로설정
                            string outputPath = MeaCompCSVobj.measerCompletedCSVFolder + @"\" + COMPLETED_MONITOR_CSV_FILENAME;

                            // 결과CSV
                            if (outputCsv.OutPutSokuteiBldMeasureResultCsv(objBld, outputPath))
                            {
                                _LIC.WriteIFLog(450, outputCsv.StringBody, outputPath);
                            }
                            else
                            {
                                // The failure handling is the same as for alcohol results: log,
                                // supply network credentials when both are set, then end the
                                // batch.
                                IsOutputResult = false;
                                _LIC.WriteIFLog(460, outputCsv.StringBody, outputPath);

                                // 네트워크폴더엑세스권한확인
                                if (MeaCompCSVobj.SrvLoginID != string.Empty && MeaCompCSVobj.SrvLoginPass != string.Empty &&
                                    this._NWFAuth.CheckNetWorkPath(MeaCompCSVobj.measerCompletedCSVFolder))
                                {

                                    this._NWFAuth.NetWorkFolderAuthInputIdPass(MeaCompCSVobj.measerCompletedCSVFolder, MeaCompCSVobj.SrvLoginID, MeaCompCSVobj.SrvLoginPass);
                                }

                                break;
                            }
                        }

                        #endregion BLD측정결과CSV출력
                    }
                }
                else if (MeaCompCSVobj.measureCompletedCSVFormatCd >= 2 &&
                    MeaCompCSVobj.measureCompletedCSVFormatCd <= 999)
                {
                    #region 측정결과CSV, CustomizeCSV

                    #region 측정결과CSV출력

                    // In customized formats every alcohol result is considered, with no
                    // sokutei_way or end-way filter; only the TCP-merge base-machine exclusion for
                    // method 61 applies.
                    if (IsObj &&
                        (obj.sokutei_way == 61
                        && GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge
                        && (GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 1
                            || GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 3)
                        && !MeaCompCSVobj.isOutPutExtensionMachineData // 기본기계만출력의경우
                        ) == false
                        )
                    {
                        // 출력형식CD에대응하는출력형식파일명
                        string outputPath = GetFileFormatPath(MeaCompCSVobj);

                        // A missing format file counts as a failure and is logged with reason 464;
                        // the batch then stops, keeping all files for a later pass.
                        if (File.Exists(outputPath))
                        {
                            // FileOutPut takes a list, but here it always gets the single result
                            // read from the current file.
                            List<object> writeObjectList = new List<object>();
                            writeObjectList.Add(obj);

                            // export일자
                            CustamaizeItemEditClass exportParameters = new CustamaizeItemEditClass() { ExportFolder = MeaCompCSVobj.measerCompletedCSVFolder, ExportDate = this._exportDate };

                            // 결과CSV
                            if (
                                fileAcsCls.CheckTargetData(obj, outputPath) &&
                                fileAcsCls.CheckTargetDataCompareFile(obj, outputPath, MeaCompCSVobj.measerCompletedCSVFolder, exportParameters)
                               )
                            {
                                // 로직에맞게CSV작성
                                if (fileAcsCls.FileOutPut(writeObjectList, WorkPath, exportParameters, outputPath))
                                {
                                    _LIC.WriteIFLog(450, fileAcsCls.StringBody, fileAcsCls.FileFullPath);
                                }
                                else
                                {
                                    // Same recovery as in the fixed layout: record the failure,
                                    // log it with the file access object's body and path, try
                                    // network credentials, stop the batch.
                                    IsOutputResult = false;
                                    _LIC.WriteIFLog(460, fileAcsCls.StringBody, fileAcsCls.FileFullPath);

                                    // 네트워크폴더엑세스권한확인
                                    if (MeaCompCSVobj.SrvLoginID != string.Empty && MeaCompCSVobj.SrvLoginPass != string.Empty &&
                                        this._NWFAuth.CheckNetWorkPath(MeaCompCSVobj.measerCompletedCSVFolder))
                                    {

                                        this._NWFAuth.NetWorkFolderAuthInputIdPass(MeaCompCSVobj.measerCompletedCSVFolder, MeaCompCSVobj.SrvLoginID, MeaCompCSVobj.SrvLoginPass);
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            IsOutputResult = false;
                            OutPutSokuteiEveryCsvClass_LogConst outputConst = new OutPutSokuteiEveryCsvClass_LogConst();
                            // The reason text is looked up by message code from a newly built
                            // constant table and logged together with the missing format path.
                            _LIC.WriteIFLogReason(464, outputPath, outputConst.msgDic[85104044].msg);
                            break;
                        }
                    }

                    #endregion

                    #region BLDCSV조건에맞게출력

                    // Mirrors the alcohol branch for BLD results: the same format file is used and
                    // only the method-121 TCP-merge exclusion is applied.
                    if (IsBldObj &&
                        (objBld.sokutei_way == 121 &&
                        GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge &&
                        (GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 1
                        || GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine == 3)
                        && !MeaCompCSVobj.isOutPutExtensionMachineData) // 기본기계만출력의경우
                        == false
                    )
                    {
                        // 출력형식CD에대응하는출력형식파일명
                        string outputPath = GetFileFormatPath(MeaCompCSVobj);

                        // GetFileFormatPath resolves by the entry's object code, not by the
                        // result's kind, so both branches read the same format file.
                        if (File.Exists(outputPath))
                        {
                            List<object> writeObjectList = new List<object>();
                            writeObjectList.Add(objBld);

                            // export일자
                            CustamaizeItemEditClass exportParameters = new CustamaizeItemEditClass() { ExportFolder = MeaCompCSVobj.measerCompletedCSVFolder, ExportDate = this._exportDate };

                            // 결과CSV
                            if (
                                fileAcsCls.CheckTargetData(objBld, outputPath) &&
                                fileAcsCls.CheckTargetDataCompareFile(objBld, outputPath, MeaCompCSVobj.measerCompletedCSVFolder, exportParameters)
                               )
                            {
                                // 로직에맞게CSV작성
                                if (fileAcsCls.FileOutPut(writeObjectList, WorkPath, exportParameters, outputPath))
                                {
                                    _LIC.WriteIFLog(450, fileAcsCls.StringBody, fileAcsCls.FileFullPath);
                                }
                                else
                                {
                                    // The failure handling is the same as in the alcohol branch.
                                    IsOutputResult = false;
                                    _LIC.WriteIFLog(460, fileAcsCls.StringBody, fileAcsCls.FileFullPath);

                                    // 네트워크폴더엑세스권한확인
                                    if (MeaCompCSVobj.SrvLoginID != string.Empty && MeaCompCSVobj.SrvLoginPass != string.Empty &&
                                        this._NWFAuth.CheckNetWorkPath(MeaCompCSVobj.measerCompletedCSVFolder))
                                    {

                                        this._NWFAuth.NetWorkFolderAuthInputIdPass(MeaCompCSVobj.measerCompletedCSVFolder, MeaCompCSVobj.SrvLoginID, MeaCompCSVobj.SrvLoginPass);
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // The missing format file is handled the same way as in the alcohol
                            // branch.
                            IsOutputResult = false;
                            OutPutSokuteiEveryCsvClass_LogConst outputConst = new OutPutSokuteiEveryCsvClass_LogConst();
                            _LIC.WriteIFLogReason(464, outputPath, outputConst.msgDic[85104044].msg);
                            break;
                        }
                    }

                    #endregion

                    #endregion
                }
                else
                {
                    // export설정—사용가능하지않음
                    IsOutputResult = false;
                }

                // 파일삭제
                if (MeaCompCSVobj.CSVOutputTiming == -1)
                {
                    // 출력성공한경우만삭제하도록, 업무비임시파일을지우지않는다
                    if (IsOutputResult)
                    {
                        // Deletion happens only for real-time entries and only while no file in
                        // this batch has failed. A failed delete is logged, and the file is read
                        // and written again on the next pass.
                        try
                        {
                            File.Delete(tempFilePath);
                        }
                        catch (Exception e)
                        {
                            _MsgLogObj = new MsgObject(85104034);
                            _SLC.ErrorExceptionFormat(this._MsgLogObj.cd, e);
                        }
                    }
                }
            }

            // 1CSV라도실패한경우삭제하지않기위해대응
            if (!IsOutputResult)
            {
                // IsOutputResult never returns to true once set to false, so one failed file makes
                // the whole call return false.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 일시처리（일본어버젼사양）
        /// </summary>
        public virtual void DayliTransaction()
        {
            // Runs a daily check for each configured output entry whose format file exists,
            // passing its completed folder and the retry count from settings; entries without a
            // format file are skipped.
            FileAccessClass fileAcsCls = new FileAccessClass();

            // export시
            foreach (MeasureCompletedCSVOutputObject obj in GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList)
            {
                // 출력형식CD에대응하는출력형식파일명
                string outputPath = GetFileFormatPath(obj);

                if (File.Exists(outputPath))
                {
                    // What the daily check does with the folder is left to
                    // FileAccessClass.CheckDailyCheckProcess.
                    fileAcsCls.CheckDailyCheckProcess(outputPath, obj.measerCompletedCSVFolder, GlobalData.Setting.CSVSection.CsvDailyProcRetryCount);
                }
            }
        }


        /// <summary>
        /// 임시출력파일작성（측정결과）
        /// </summary>
        /// <param name="mesObj">측정결과</param>
        /// <param name="outputTime">지정시간</param>
        /// <returns>true:성공 false:실패</returns>
        protected virtual bool CreateObj(object mesObj, short outputTime = -1)
        {
            // Works out the result kind and a file name, then writes the object into subfolder NN
            // of the temporary folder for each configured entry it belongs to. NN is the entry's
            // position in the list.
            FileAccessClass fileAcsCls = new FileAccessClass();

            // 결과
            bool result = true;

            // 회원번호가져오기
            int memberGetFlg = -1; // 측정결과kind
            string memberId = string.Empty;
            string objIdStr = string.Empty;
            // The kind is found by comparing the runtime type name, so any other type keeps
            // memberGetFlg at -1 and matches no entry, and the method returns true without writing
            // anything.
            if (mesObj.GetType().Name == "AlcMeasureObject")
            {
                AlcMeasureObject obj = (AlcMeasureObject)mesObj;
                memberId = obj.member_id;
                // 1:ALC
                memberGetFlg = 1;
                // The name is a 17-digit timestamp, an underscore, the member ID and .tml. It is
                // built before the blank-ID fix below, so a blank ID gives a name ending in
                // "_.tml" while the stored object carries "0".
                objIdStr = obj.receive_date.ToString("yyyyMMddHHmmssfff") + "_" + memberId + ".tml";

                // 회원번호미록시
                if (obj.member_id.Trim() == string.Empty)
                {
                    // 임시회원번호（특히이런것을장치안함）
                    obj.member_id = "0";
                    // The object is changed in place, so the caller's instance also ends up with
                    // member_id "0".
                    mesObj = obj;
                }
            }
            else if (mesObj.GetType().Name == "BldMeasureObject")
            {
                BldMeasureObject obj = (BldMeasureObject)mesObj;
                memberId = obj.member_id;
                // 2:BLD
                memberGetFlg = 2;
                objIdStr = obj.receive_date.ToString("yyyyMMddHHmmssfff") + "_" + memberId + ".tml";

                // 회원번호미록시
                if (obj.member_id.Trim() == string.Empty)
                {
                    // 임시회원번호（특히이런것을장치안함）
                    obj.member_id = "0";
                    mesObj = obj;
                }
            }

            // createformat객체-설정XML의순서대로출력
            int i = 0;

            // i advances for every entry, matched or not, so folder NN always lines up with the NN
            // that CheckSokuteiCSV derives from the same list order. For example, the third entry
            // always uses folder 02.
            foreach (MeasureCompletedCSVOutputObject formatObj in GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList)
            {
                //출력시간 출력유무가0보다큰경우만대상
                if (formatObj.measureCompletedCSVFormatCd > 0 && formatObj.CSVOutputTiming == outputTime)
                {
                    // Object code 1 means alcohol and 2 means BLD. Code 0 is resolved below the
                    // same way GetFileFormatPath resolves it, so the chosen folder and format file
                    // agree.
                    int tmpMeasureCompletedCSVObjectCd = formatObj.measureCompletedCSVObjectCd;

                    if (tmpMeasureCompletedCSVObjectCd == 0)
                    {
                        if (GlobalData.Setting.BldMeasureSection.isUseBld && GlobalData.Setting.BldMeasureSection.isUseBldLimitedMode)
                        {
                            tmpMeasureCompletedCSVObjectCd = 2;
                        }
                        else
                        {
                            tmpMeasureCompletedCSVObjectCd = 1;
                        }
                    }


                    // true:출력 false:미출력
                    if (memberGetFlg == tmpMeasureCompletedCSVObjectCd)
                    {

                        // 출력대상폴더생성（익번）
                        string selectTemporarySokuteiCSVSubFolder = string.Empty;
                        // A failure creating either folder ends the method at once with false,
                        // skipping the remaining entries.
                        try
                        {
                            if (!Directory.Exists(PathCsvTemp))
                            {
                                Directory.CreateDirectory(PathCsvTemp);
                            }

                            // For example, with i = 3 the file goes to temporarySokuteiCSV\03.
                            selectTemporarySokuteiCSVSubFolder = Path.Combine(PathCsvTemp, i.ToString("00"));
                            if (!Directory.Exists(selectTemporarySokuteiCSVSubFolder))
                            {
                                Directory.CreateDirectory(selectTemporarySokuteiCSVSubFolder);
                            }
                        }
                        catch (Exception e)
                        {//예외DebugLog
                            _MsgLogObj = new MsgObject(85101111);
                            _SLC.DebugExceptionFormat(this._MsgLogObj.cd, e);
                            return false;
                        }
                        // 파일생성
                        fileAcsCls.WriteXMLFile(Path.Combine(selectTemporarySokuteiCSVSubFolder, objIdStr), false, System.Text.Encoding.UTF8, mesObj);

                        // The result stays as it is only when the file access object reports code
                        // 14001031 after writing. Any other code turns it false for good, while
                        // later entries are still written.
                        result = fileAcsCls.MsgLogObj.cd == 14001031 ? result : false;
                    }
                }
                i++;
            }


            return result;
        }

        /// <summary>
        /// 측정결과CSV체크
        /// </summary>
        protected virtual void CheckSokuteiCSV()
        {
            //결과
            bool result = true;
            //출력형식지정회
            int rowNo = 0;
            string path = "";
            // 스레드처리중
            if (_IsThreadProcStatus)
            {
                // A pass already in progress, for example a timer tick overlapping a slow pass,
                // makes this call return at once.
                return;
            }
            _SLC.Debug(85101091);
            // 스레드중체크
            _IsThreadProcStatus = true;
            // Cleared at the start of the pass; if a result arrives while the pass runs,
            // CreateTempSokuteiResultObj sets it again and the end of the pass sees it.
            _IsNewResult = false;

            // The export type is captured once so the whole pass uses one value, and the end of
            // the pass can tell whether a list call changed it meanwhile.
            short exType = _exportType;

            // export일자
            this._exportDate = DateTime.Now;

            // rowNo is advanced on every path through the loop, continue branches included, so it
            // always equals the entry's index and the folder number CreateObj used.
            foreach (MeasureCompletedCSVOutputObject formatObj in GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList)
            {
                // export시간이입력된경우
                if (formatObj.CSVOutputTiming > -1)
                {
                    // With exType -1, every timed entry is skipped and only real-time entries
                    // (timing -1) are processed. With exType 3, entries whose timing is 3 are also
                    // processed.
                    if (formatObj.CSVOutputTiming != exType)
                    {
                        rowNo++;
                        continue;
                    }
                }

                // A subfolder that does not exist yet just means no result has been written for
                // this entry, so it is not counted as a failure.
                path = Path.Combine(PathCsvTemp, rowNo.ToString("00"));
                if (Directory.Exists(path) == false)
                {
                    // 파일이없을경우
                    rowNo++;
                    continue;
                }

                //측정결과임시폴더내 파일리스트확인
                List<string> filePaths = new List<string>();

                try
                {
                    // Only .tml files are collected, so output files written into the same
                    // subfolder for timed entries are not read back as results.
                    filePaths = new List<string>(Directory.GetFiles(path, "*.tml"));
                }
                catch (Exception e)
                {//예외DebugLog
                    _MsgLogObj = new MsgObject(85101111);
                    _SLC.DebugExceptionFormat(this._MsgLogObj.cd, e);
                    result = false;
                    rowNo++;
                    continue;
                }

                // 읽기전용해제
                if (CheckFileReadOnly(filePaths) == false)
                {//CheckFileReadOnly메소드로기록
                    result = false;
                    rowNo++;
                    continue;
                }

                // 확인일파일있으면출력형식지정회CSV출력
                bool IsOutPut = OutPutSokuteiCSV(filePaths, formatObj, path);

                #region 파일이동출력

                // CSV생성성공시
                // 지정시간export시
                if (IsOutPut && formatObj.CSVOutputTiming > -1)
                {
                    // Export runs only when CSV creation succeeded for a timed entry, and any
                    // export failure is folded into the pass result.
                    result = ExportSokuteiCSV(filePaths, path, formatObj.measerCompletedCSVFolder) && result;
                }

                #endregion

                // 1출력이라도CSV미출력시false
                if (IsOutPut == false)
                {
                    result = false;
                }

                rowNo++;
            }
            // 모든CSV출력성공후export시간이변경되지않은경우타이머정지
            if (result && _exportType == exType)
            {
                // Resetting to -1 returns later passes to real-time entries only. This happens
                // only when every entry succeeded and no list call switched the type during the
                // pass; otherwise the timer keeps ticking to retry.
                _exportType = -1;
                _Timer.Stop();
                // 임시폴더확인후에작성된결과는다음타이머에서처리
                if (_IsNewResult && _IsThreadEnableStatus)
                {
                    // A result that came in during the pass may have landed after its folder was
                    // listed, so the timer is restarted to pick it up.
                    _Timer.Start();
                }
            }
            // 스레드정지후통지
            if (!(_IsThreadEnableStatus))
            {
                // Raised only when the enable flag is off, which covers both the constructor's
                // first pass and a pass during which Stop was called.
                OutPutSokuteiCSVThreadStopHandler(new EventArgs());
            }

            // 스레드종료
            _IsThreadProcStatus = false;
            // The in-progress flag is cleared only after the stop event, so a new pass cannot
            // start before the handlers have run.
            _SLC.Debug(85101101);
        }

        /// <summary>
        /// 측정결과CSV타이머발생시처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OutPutCSV_Timer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // CSV생성완료파일이있을경우타이머간격변경
            if (_Timer.Interval == _TimerMilliSecondTurbo)
            {
                // After one short tick the timer is stopped, set back to the normal interval and
                // restarted, so only the first pass after a new result comes early.
                _Timer.Stop();
                _Timer.Interval = _TimerMilliSecond;
                _Timer.Start();
            }


            // The pass itself decides whether the timer keeps running afterwards.
            CheckSokuteiCSV();
        }

        /// <summary>
        /// 파일이읽기전용인지체크
        /// </summary>
        /// <param name="filePaths">전체파일경로리스트</param>
        /// <returns>true:정상, false:읽기전용</returns>
        protected virtual bool CheckFileReadOnly(List<string> filePaths)
        {
            // Checks that every file can be renamed by renaming it to a .tmp name and back. Any
            // exception stops the check, is logged, and makes the method return false.
            try
            {
                foreach (string fileName in filePaths)
                {
                    // Cuts the last three characters and appends "tmp", so "..._5.tml" becomes
                    // "..._5.tmp".
                    string tmpFilePath = fileName.Remove(fileName.Length - 3) + "tmp";
                    // If the second move fails, the file stays under its .tmp name; the next
                    // pass's *.tml search then does not see it.
                    File.Move(fileName, tmpFilePath);
                    File.Move(tmpFilePath, fileName);
                }
            }
            catch (Exception e)
            {//예외DebugLog
                _MsgLogObj = new MsgObject(85101111);
                _SLC.DebugExceptionFormat(this._MsgLogObj.cd, e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 자동측정시임시폴더없으면생성
        /// </summary>
        /// <returns>true 성공 false실패</returns>
        protected virtual bool CreateDirectory()
        {
            // Creates the temporary CSV root folder. An exception is logged and returned as false,
            // which makes Initialize report the error to the monitor.
            try
            {
                // 임시측정결과폴더생성

                DirectoryUtils.DirCreate(PathCsvTemp);
            }
            catch (Exception e)
            {
                _MsgLogObj = new MsgObject(85104014);
                _SLC.ErrorExceptionFormat(this._MsgLogObj.cd, e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 출력형식파일전체경로가져오기
        /// </summary>
        /// <param name="formatCD">출력형식CD</param>
        /// <returns>출력형식파일전체경로</returns>
        protected virtual string GetFormatFilePath(string formatCD)
        {
            // For example, formatCD "3" gives ActivateCsv\FileFormat_s3.xml under the
            // application's startup folder.
            return Path.Combine(PathCsVFormat, String.Format(PROVISION_CSV_FORMAT_FILE_NAME, formatCD));
        }

        /// <summary>
        /// 측정사진파일을CSV출력폴더에복사
        /// </summary>
        /// <param name="alcObj">측정결과</param>
        /// <param name="csvObj">측정화면출력파일객체</param>
        protected virtual void CopySokuteiPicFile(AlcMeasureObject alcObj, MeasureCompletedCSVOutputObject csvObj)
        {
            // The picture file name is converted to a full path by ConvertUtil; when the result is
            // blank or the file is missing, the method returns without copying.
            string fileFullPath = ConvertUtil.ConvertSerch_Sokutei_PicFile_FullPath(alcObj.sokutei_picFileName);
            if (string.IsNullOrWhiteSpace(fileFullPath) || !System.IO.File.Exists(fileFullPath))
            {
                return;
            }

            // CSV측정완료폴더/jpg폴더로이뤄져있음
            try
            {
                // Pictures go to a "jpg" subfolder of the completed-CSV folder, created when it
                // does not exist.
                string folderFullPath = Path.Combine(csvObj.measerCompletedCSVFolder, "jpg");
                DirectoryUtils.DirCreate(folderFullPath);
                // File.Copy without overwrite throws when a picture of the same name is already
                // there; that exception, like any other here, is only logged.
                System.IO.File.Copy(fileFullPath, Path.Combine(folderFullPath, alcObj.sokutei_picFileName));
            }
            catch (Exception ex)
            {
                // Copy failures are logged as errors and not returned, so the caller can't tell
                // whether the picture was copied.
                this._MsgLogObj = new MsgObject(85104054);
                this._SLC.ErrorExceptionFormat(this._MsgLogObj.cd, ex);
            }
        }

        /// <summary>
        /// XML파일확인하고측정결과객체또는BLD측정결과객체의어느것이포함되어있는지확인하는정확한버젼
        /// </summary>
        /// <param name="filePath">XML파일경로</param>
        /// <param name="isAlcObj">true:AlcMeasureObject</param>
        /// <param name="isBldObj">true:BldMeasureObject</param>
        protected virtual void GetCommonObject(string filePath, out bool isAlcObj, out bool isBldObj)
        {
            // 전부false에서초기화
            isAlcObj = false;
            isBldObj = false;

            // Reads the file forward only and stops at the first AlcMeasureObject or
            // BldMeasureObject element, so it can decide the kind without building the whole
            // object.
            XmlReader reader = null;

            // Comments and whitespace are skipped, so the read right after the element lands on
            // its first real child content.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;

            try
            {
                //읽기전용XML reader생성
                reader = XmlReader.Create(filePath, settings);

                //데이터가있는부분까지이동
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // The match is on the local name only, so a namespace prefix on the root
                        // element does not change the result.
                        if (reader.LocalName.Equals("AlcMeasureObject"))
                        {
                            // A flag is set only when another node follows the element. An element
                            // at the very end of the document leaves both flags false, and the
                            // scan stops there because Read returned false.
                            if (reader.Read())
                            {
                                // 측정결과객체
                                isAlcObj = true;
                                break;
                            }
                        }
                        else if (reader.LocalName.Equals("BldMeasureObject"))
                        {
                            if (reader.Read())
                            {
                                // BLD측정결과객체
                                isBldObj = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A missing file or malformed XML leaves both flags false, which OutPutSokuteiCSV
                // treats as a read error and uses to stop the batch.
                return;
            }
            finally
            {
                if (reader != null)
                {
                    // Closing in finally releases the file before OutPutSokuteiCSV opens it again
                    // with ReadXMLFile, and before the file is deleted.
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// 측정완료표시몬CSV이동
        /// </summary>
        /// <param name="filePaths"></param>
        /// <param name="WorkPath"></param>
        /// <param name="ExportPath"></param>
        /// <returns></returns>
        protected virtual bool ExportSokuteiCSV(List<string> filePaths, string WorkPath, string ExportPath)
        {
            // Copies the output files made in the temporary subfolder into the export folder, then
            // deletes the .tml sources. Any exception returns false, skipping the remaining copies
            // and deletions.
            try
            {
                //귀환용파일만복사(예:CustomizeCSV만을메소드에서복사하지만정형시에진행중이이동再度처리해버리므로)
                foreach (string filePath in Directory.GetFiles(WorkPath).Where(x => Path.GetExtension(x) != ".tml" && Path.GetExtension(x) != ".tmp" && Path.GetExtension(x) != ".ExpLast"))
                {

                    // Only files written after this pass began are treated as this pass's output.
                    // Older non-.tml files are deleted rather than exported.
                    if (File.GetLastWriteTime(filePath) > this._exportDate)
                    {
                        // An existing file of the same name in the export folder is overwritten.
                        File.Copy(filePath, Path.Combine(ExportPath, Path.GetFileName(filePath)), true);
                    }
                    else
                    {
                        // 다른스레드에서이미export처리완료임
                        File.Delete(filePath);
                    }
                }

                //변환원파일만삭제（오작동수이기때문에）
                foreach (string filePath in filePaths)
                {
                    // Sources are deleted only after every copy has succeeded; if a copy throws,
                    // the .tml files stay for the next pass.
                    File.Delete(filePath);
                }
            }
            catch
            {
                // The exception is swallowed without logging, and CheckSokuteiCSV only sees the
                // pass result turn false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 출력형식파일전체경로가져오기
        /// </summary>
        /// <param name="_obj">측정화면출력파일객체</param>
        /// <returns>출력형식파일전체경로</returns>
        protected virtual string GetFileFormatPath(MeasureCompletedCSVOutputObject _obj)
        {
            #region 측정결과kind설정

            // Builds the format file name from the object code, the timing and the format code;
            // for example, code 1, timing -1 and format 12 give ActivateCsv\FileFormat_s012.xml.
            string retFileName = string.Empty;

            // 측정화면측정결과kind:ALCMeasureObject→1、BldMeasureObject→2
            switch (_obj.measureCompletedCSVObjectCd)
            {
                // Object code 1 selects the alcohol format name and 2 the BLD one. Any other value
                // leaves the name empty, so the result is just ".xml" in the format folder.
                case 1:
                    retFileName = CSV_FORMAT_FILE_NAME_ALC;
                    break;
                case 2:
                    retFileName = CSV_FORMAT_FILE_NAME_BLD;
                    break;
                // Code 0 follows the same rule as CreateObj, so the format file matches the kind
                // of result placed in that entry's folder.
                case 0:
                    // 자동:CreateObj와같이BLD제한모드라면BLD, 그외ALC
                    retFileName = (GlobalData.Setting.BldMeasureSection.isUseBld && GlobalData.Setting.BldMeasureSection.isUseBldLimitedMode) ? CSV_FORMAT_FILE_NAME_BLD : CSV_FORMAT_FILE_NAME_ALC;
                    // A timed entry such as timing 3 with format 12 then becomes
                    // FileFormat_s012m.xml, because the "m" suffix is appended before the code is
                    // inserted.
                    break;
            }

            // 실시간출력타이밍=-1이라면먼저측정완료명작성
            retFileName = (_obj.CSVOutputTiming == -1) ?
                retFileName : retFileName + CSV_FORMAT_FILE_NAME_TIME;




            // 측정화면출력파일객체의출력항목명 제공 xml8까지있음
            retFileName = string.Format(retFileName, _obj.measureCompletedCSVFormatCd.ToString("000")) + CSV_FORMAT_FILE_NAME_EXT;

            #endregion

            // 전체경로가져오기
            return Path.Combine(PathCsVFormat, retFileName);
        }

        #endregion
    }
}
