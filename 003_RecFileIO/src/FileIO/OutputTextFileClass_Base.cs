/*
 * Builds an ini-style settings text file from the global settings, and reads and writes a small
 * XML file holding one managed date. OutputTextFile picks the output by file type code; for "108",
 * MakeText_Alc_ini_ForMCD gets the lines from MakeBody_AlcIni and passes them to OutputText, which
 * writes them to OutputFolder joined with OutputFileName. Both properties must be set before
 * output, because OutputText reads them directly. The date-management methods use a fixed path
 * under the application data folder and log failures instead of throwing. Every step is virtual,
 * so a subclass can replace the line building or the writing separately.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RecCore.Global;
using VeltaRel.FileIO;
using VeltaRel.Global;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using TDUtil.FileIO;
using RecCore.FileIO;
using System.Xml.Xsl;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// ファイル出力するクラス<br/>
    /// </summary>

    public class OutputTextFileClass_Base
    {
        // 出力フォルダ(OutputFolder)プロパティstringデータ保存用
        protected string _outputFolder = "";
        // 出力ファイル名(OutputFileName)プロパティstringデータ保存用
        protected string _outputFileName = "";
        /// <summary>
        /// Write-only, with no check on the value; OutputText joins it with OutputFileName using a
        /// backslash, so it should not end with one.
        /// </summary>
        public string OutputFolder
        {
            set
            {
                this._outputFolder = value;
            }
        }
        public string OutputFileName
        {
            set
            {
                this._outputFileName = value;
            }
        }
        /// <summary>
        /// _msgObj is replaced on a write failure with a message that carries the output file name,
        /// and _SLC logs it.
        /// </summary>
        protected SystemLogClass _SLC = new SystemLogClass();
        protected MsgObject _msgObj = new MsgObject();

        public OutputTextFileClass_Base() : base()
        {

        }

        /// <summary>
        /// Any code other than "108" returns true without writing anything, so true does not by
        /// itself mean a file was produced; false only comes from a failed "108" output.
        /// </summary>
        public bool OutputTextFile(string _fileTypeCd)
        {
            bool _processingResult = true;

            //Alcini.ini
            //MCD(108)
            if (_fileTypeCd == "108")
            {
                _processingResult = this.MakeText_Alc_ini_ForMCD();
            }

            return _processingResult;
        }

        #region MCD　取得元pgmId = 108
        /// <summary>
        /// Exceptions thrown while building or writing the lines are caught, logged with the file
        /// name and turned into a false result, so callers check the return value instead of
        /// catching.
        /// </summary>
        protected virtual bool MakeText_Alc_ini_ForMCD()
        {
            bool _processingResult = true;
            // ********************
            // 出力データ作成
            //             Alc.iniファイル
            // ********************
            try
            {
                List<string> _strList = this.MakeBody_AlcIni();
                OutputText(_strList);
            }
            catch (Exception _e)
            {
                this._msgObj = new MsgObject(69301014, new string[] { _outputFileName });
                this._SLC.DebugExceptionFormat(this._msgObj.cd, _e);
                // 異常終了
                _processingResult = false;
                return _processingResult;
            }
            return _processingResult;
        }
        /// <summary>
        /// Lines are emitted in order; each bracketed line opens a section and the following
        /// "Key=value" lines belong to it, and keys with no value are still written as "Key=" so
        /// the key is present.
        /// </summary>
        protected virtual List<string> MakeBody_AlcIni()
        {
            #region 出力パラメータ　※Alc.iniファイル
            List<string> _strList = new List<string>();
            _strList.Add("[CommProperty]");
            _strList.Add("CommPort=" + GlobalData.Setting.SensorSection.alcpro2_COMPortNum);
            _strList.Add("PrinterPort=");
            _strList.Add("[SendMail]");
            _strList.Add("SMTP=");
            _strList.Add("MailTo=");
            _strList.Add("MailFrom=");

            _strList.Add("[BaseInfo]");
            _strList.Add("Company=" + GlobalData.Setting.UpdateSection.resultToTD_CompanyName);
            _strList.Add("Branch=" + GlobalData.Setting.UpdateSection.ResultToTD_OfficeName);
            _strList.Add("BranchCode=");
            _strList.Add("LicenseAtt=" + GlobalData.Setting.MonitorSection.cautionLicensePeriodDay);
            _strList.Add("LicenseWarn=" + GlobalData.Setting.MonitorSection.warningLicensePeriodDay);

            // 購入プログラム用に「ライセンス数確認」の要否を追加
            int _iLicenseLimitCheck = GlobalData.Setting.CommonSection.isUseingRegistLisence == true ? 1 : 0;
            _strList.Add("LicenseLimitCheck=" + _iLicenseLimitCheck);

            _strList.Add("IntensiveState=0");
            _strList.Add("IntensiveSorC=0");
            _strList.Add("ComputerName=" + System.Environment.MachineName);

            _strList.Add("[Moniter]");
            // The expanded camera size is used only when the main window is separate and
            // userSideWindowCameraSize is 1; for example, separate window with size 2, or no
            // separate window, both give cameraImageDisplaySize.
            if (GlobalData.Setting.MonitorSection.isUseMainWindowSeparate == true)
            {
                // 顧客側表示用ウィンドウのサイズと、メイン操作用のウィンドウサイズが同じ場合
                if (GlobalData.Setting.MonitorSection.userSideWindowCameraSize == 1)
                {
                    _strList.Add("Scale=" + GlobalData.Setting.CameraSection.cameraImageDisplayExpandSize);
                }
                else
                {
                    _strList.Add("Scale=" + GlobalData.Setting.CameraSection.cameraImageDisplaySize);
                }
            }
            else
            {
                _strList.Add("Scale=" + GlobalData.Setting.CameraSection.cameraImageDisplaySize);
            }

            _strList.Add("[Sound]");
            // Unlike LicenseLimitCheck, false maps to 2 rather than 0, so the sound switch is
            // written as 1 or 2.
            int _isPlayAlertSound = GlobalData.Setting.CompleteSection.isPlayAlertSound == true ? 1 : 2;
            _strList.Add("SoundSw=" + _isPlayAlertSound);

            // ALC-PRO2用 alc.iniを呼んでいる旧プログラムが
            // 起動異常となるのを防止するため、追加したセクションの項目。
            _strList.Add("[ALC-PLUS]");
            // The lines from here to the end of the list are fixed values and do not depend on any
            // setting.
            _strList.Add("MapScale=9");
            _strList.Add("MapJpgQuality=50");
            _strList.Add("SerialPass=0");
            _strList.Add("[Serial]");
            _strList.Add("SerialSrvName=http://serial-check.example/cgi-bin/checksir/checksir.php");
            #endregion
            return _strList;
        }

        /// <summary>
        /// Opens with append set to false, so an existing file is overwritten, and encodes in
        /// Shift_JIS; each list entry becomes one line. Exceptions such as a missing folder
        /// propagate to MakeText_Alc_ini_ForMCD, which handles them.
        /// </summary>
        protected virtual void OutputText(List<string> _strList)
        {
            Encoding _Enc = Encoding.GetEncoding("Shift_JIS");
            #region 入力された値からファイルへの出力を行います。
            using (StreamWriter _sw = new StreamWriter(this._outputFolder + "\\" + this._outputFileName, false, _Enc))
            {
                _strList.ForEach(x => _sw.WriteLine(x));
            }
            #endregion
        }
        #endregion

        #region --- 日付管理ファイル関係 ---
        /// <summary>
        /// 日付管理ファイルの読み込み
        /// </summary>
        public virtual DateTime ReadDateTimeManageFile()
        {
            // Same fixed path as WriteDateTimeManageFile, so a date written there is what this
            // method reads back.
            string _filePath = GlobalData.Setting.CommonSection.applicationDataFolder + @"\log\system\MCD_AlcDateManage.xml";
            FileAccessClass _FAC = new FileAccessClass();
            XmlAccessClass _XAC = new XmlAccessClass();
            XmlDocument _objXmlDocument = new XmlDocument();
            DateTimeManageObject _DTMO = new DateTimeManageObject();
            try
            {
                // 管理ファイルがない場合　⇒　デフォルト値
                if (File.Exists(_filePath) == false)
                {
                    return TDUtilGlobalConstClass.CommonSection.MIN_DATE;
                }

                _FAC.ReadXMLFile(_objXmlDocument, _filePath);
                // When the read reports failure or throws, the error is only logged and _DTMO
                // keeps its initial MIN_DATE value, so callers get that date instead of an
                // exception.
                if (_XAC.ReadXMLFromXMLDocument(_objXmlDocument, _DTMO, typeof(DateTimeManageObject).Namespace) == false)
                {
                    _SLC.ErrorFormat(91102014, new object[] { "MCD_AlcDateManage.xml" });
                }
            }
            catch (Exception _ex)
            {
                _SLC.ErrorExceptionFormat(91101014, _ex, new object[] { "MCD_AlcDateManage.xml" });
            }
            finally
            {
                _FAC = null;
                _XAC = null;
                _objXmlDocument = null;
            }

            return _DTMO.ManageDateTime;

        }
        /// <summary>
        /// 日付管理ファイルの書き込み
        /// </summary>
        public virtual void WriteDateTimeManageFile(DateTime writeDateTime)
        {
            // Wraps the date in a DateTimeManageObject and serializes it into an XML document with
            // the root name "datetimeManage" and UTF-8 encoding before writing it to the fixed
            // path. A false result and an exception log the same message code, and neither is
            // reported to the caller.
            DateTimeManageObject _DTMO = new DateTimeManageObject();

            string _filePath = GlobalData.Setting.CommonSection.applicationDataFolder + @"\log\system\MCD_AlcDateManage.xml";
            MsgObject _msgObj = new MsgObject();

            FileAccessClass _FAC = new FileAccessClass();
            XmlAccessClass _XAC = new XmlAccessClass();
            XmlDocument _objXmlDocument = new XmlDocument();
            List<XmlNode> _objXmlNodeList = new List<XmlNode>();


            _DTMO.ManageDateTime = writeDateTime;

            try
            {
                _XAC.ConvertXMLDocumentFromObject(_objXmlDocument, _DTMO, _objXmlNodeList, "1.0", "UTF-8", "datetimeManage", typeof(DateTimeManageObject).Namespace);
                if (_FAC.WriteXMLFile(_filePath, Encoding.UTF8, _objXmlDocument) == false)
                {
                    _SLC.ErrorFormat(91102024, new object[] { "MCD_AlcDateManage.xml" });
                }
            }
            catch (Exception _ex)
            {
                _SLC.ErrorExceptionFormat(91102024, _ex, new object[] { "MCD_AlcDateManage.xml" });
            }
            finally
            {
                _FAC = null;
                _XAC = null;
                _objXmlDocument = null;
                _objXmlNodeList = null;
            }
        }
        #endregion
    }
}
