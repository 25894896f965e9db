using RecCore.Global;
using RecCore.FileIO;
using RecSetting.Object;
using VeltaRel.FileIO;
using VeltaRel.Global;
using TDUtil.FileIO;
using TDUtil.Global;
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using RecCore.Object;
using System.Xml.Serialization;

namespace RecSetting.FileIO
{
    /// <summary>
    /// 設定ファイルへのアクセスを行うクラスの基底クラス
    /// </summary>
    public abstract class SettingClass_Base
    {
        protected SystemLogClass SystemLog = new SystemLogClass();

        private MsgObject _MsgLogObj = new MsgObject();
        protected MsgObject _MsgMoniObj;
        protected int _monitorCD = 2;
        /// <summary>
        /// このクラスがモニタ向けに発報を行った際の発報メッセージを外部から参照します
        /// </summary>
        public virtual MsgObject MsgMoniObj
        {
            get { return _MsgMoniObj; }
            protected set { _MsgMoniObj = value; }
        }
        /// <summary>
        /// このクラスがログ向けに発報を行った際の発報メッセージを外部から参照します
        /// </summary>
        public virtual MsgObject MsgLogObj
        {
            get { return _MsgLogObj; }
            protected set { _MsgLogObj = value; }
        }
        public virtual int MonitorCD
        {
            get { return _monitorCD; }
            set { _monitorCD = value; }
        }

        /// <summary>
        /// RecCore.Global.GlobalData.Settingに設定値ファイルの設定をセットします<br/>
        /// RecCore.Global.GlobalData.SettingObjに設定値ファイルに存在しない設定値をセットします <br/><br/>
        /// このメソッドでの設定値ファイルの読み込みは以下の2種類です<br/>
        /// ・AppDataに置いていた通常設定値ファイル<br/>
        /// ・AppDataに置かれていた暗号化設定値ファイル
        /// </summary>
        public virtual bool ReadSetting()
        {
            var notEncPath = System.IO.Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_NOTENC);
            var encPath = System.IO.Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_ENC);
            return ReadSetting(notEncPath, encPath, ref RecCore.Global.GlobalData.Setting, ref RecCore.Global.GlobalData.SettingObj);
        }
        /// <summary>
        /// AppDataに置かれていた通常設定ファイルの最終更新日を返します。
        /// </summary>
        public virtual DateTime GetSettingNotEncUpdateDate()
        {
            DateTime retDate = DateTime.MinValue;
            try
            {
                retDate = File.GetLastWriteTime(Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_NOTENC));
            }
            catch { }
            return retDate;
        }
        /// <summary>
        /// バックアップを行った設定ファイルの直近ファイルの情報をセットします<br/>
        /// RecCore.Global.GlobalData.Settingに設定値ファイルの設定をセットします<br/>
        /// RecCore.Global.GlobalData.SettingObjに設定値ファイルに存在しない設定値をセットします<br/>
        /// このメソッドでの設定値ファイルの読み込みは以下の2種類です<br/>
        /// ・バックアップを取っていた通常設定値ファイル<br/>
        /// ・バックアップを取っていた暗号化設定値ファイル
        /// </summary>
        public virtual bool ReadOneOldSetting(ref GlobalSettingClass setting, ref GlobalSettingObjClass settingObj)
        {
            string notEncPath = GetSettingFilePathOneGenerationAgo("****-**-**-**-**-**_SettingNotEnc.dat");
            string encPath = GetSettingFilePathOneGenerationAgo("****-**-**-**-**-**_SettingEnc.dat");
            return ReadSetting(notEncPath, encPath, ref setting, ref settingObj);
        }
        /// <summary>
        /// 設定履歴フォルダから検索条件に合う最新の設定ファイルのパスを返します
        /// </summary>
        protected virtual string GetSettingFilePathOneGenerationAgo(string searchFileNM)
        {
            string retValue = string.Empty;
            try
            {
                string[] files = Directory.GetFiles(Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_HISTORY_FOLDER_NAME), 
                    searchFileNM, SearchOption.TopDirectoryOnly);
                DateTime fileLastDate = DateTime.MinValue;
                foreach (string file in files)
                {
                    FileInfo fileInfo = new FileInfo(file);
                    if (fileInfo.LastWriteTime > fileLastDate)
                    {
                        fileLastDate = fileInfo.LastWriteTime;
                        retValue = file;
                    }
                }
            }
            catch
            {
                retValue = string.Empty;
            }

            return retValue;
        }
        /// <summary>
        /// RecCore.Global.GlobalData.Settingに設定値ファイルの設定をセットします<br/>
        /// RecCore.Global.GlobalData.SettingObjに設定値ファイルに存在しない設定値をセットします <br/><br/>
        /// このメソッドでの設定値ファイルの読み込みは以下の2種類です<br/>
        /// ・パスを引数にもらった先の通常設定値ファイル<br/>
        /// ・パスを引数にもらった先の暗号化設定値ファイル
        /// </summary>
        public virtual bool ReadSetting(string notEncPath, string encPath, ref GlobalSettingClass setting, ref GlobalSettingObjClass settingObj)
        {
            bool retVal = false;
            bool readSettingEncFlag = false;
            bool readSettingNotEncFlag = false;
            _MsgMoniObj = null;
            string notEncBackUpPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "warningData", SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_FILE_NAME_NOTENC);
            string encBackUpPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "warningData", SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_FILE_NAME_ENC);

            FileAccessClass fileAccess = new FileAccessClass();
            XmlAccessClass xAccess = new XmlAccessClass();
            AESEncryption aes = new AESEncryption();

            SettingFileNotEncObject settingFileNotEncObj = new SettingFileNotEncObject(ref setting, ref settingObj);
            SettingFileEncObject settingFileEncObj = new SettingFileEncObject(ref setting, ref settingObj);

            XmlDocument xdoc = new XmlDocument();
            XmlDocument xdocEnc = new XmlDocument();

            List<XmlNode> notEncConvertedNode = new List<XmlNode>();
            List<XmlNode> encConvertedNode = new List<XmlNode>();

            fileAccess.ReadXMLFile(xdoc, notEncPath);
            if (fileAccess.MsgLogObj.cd == 14001021)
            {
                try
                {
                    xAccess.ReadXMLFromXMLDocument(xdoc, settingFileNotEncObj, typeof(RecCore.Global.GlobalData).Namespace);
                    readSettingNotEncFlag = true;
                }
                catch (Exception ex)
                {
                    _MsgLogObj.cd = 64104014;
                    _MsgLogObj.word = new string[] { "Enc NotEnc" };
                    SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                }
            }
            if (!readSettingNotEncFlag)
            {
                if (File.Exists(notEncPath))
                {
                    FileRename(Path.GetDirectoryName(notEncPath), Path.GetFileName(notEncPath), Path.GetDirectoryName(notEncBackUpPath), Path.GetFileName(notEncBackUpPath), true);
                }

                xAccess.ConvertXMLDocumentFromObject(xdoc, settingFileNotEncObj, notEncConvertedNode, "1.0", "UTF-8", "SettingFileNotEnc", typeof(RecCore.Global.GlobalData).Namespace);
                fileAccess.WriteXMLFile(notEncPath, Encoding.UTF8, xdoc);

                _MsgLogObj.cd = 64102012;
                _MsgLogObj.word = new string[] { "Enc NotEnc" };
                _MsgMoniObj = new MsgObject(64102012);
                SystemLog.InfoFormat(_MsgLogObj.cd, _MsgLogObj.word);
            }

            fileAccess.ReadXMLFile(xdocEnc, encPath);
            if (fileAccess.MsgLogObj.cd == 14001021)
            {
                try
                {
                    aes.XmlElementDecrypt(xdocEnc, "EncryptedData", "<AES_KEY>");
                    xAccess.ReadXMLFromXMLDocument(xdocEnc, settingFileEncObj, typeof(RecCore.Global.GlobalData).Namespace);
                    readSettingEncFlag = true;
                }
                catch (Exception ex)
                {
                    _MsgLogObj.cd = 64104014;
                    _MsgLogObj.word = new string[] { "Enc NotEnc" };
                    SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                    xdocEnc = new XmlDocument();
                }
            }
            if (!readSettingEncFlag)
            {
                if (File.Exists(encPath))
                {
                    FileRename(Path.GetDirectoryName(encPath), Path.GetFileName(encPath), Path.GetDirectoryName(encBackUpPath), Path.GetFileName(encBackUpPath), true);
                }
                xAccess.ConvertXMLDocumentFromObject(xdocEnc, settingFileEncObj, encConvertedNode, "1.0", "UTF-8", "SettingFileEnc", typeof(RecCore.Global.GlobalData).Namespace);
                aes.XmlElementEncrypt(xdocEnc, "SettingFileEnc", "<AES_KEY>");
                fileAccess.WriteXMLFile(encPath, Encoding.UTF8, xdocEnc);

                _MsgLogObj.cd = 64102012;
                _MsgLogObj.word = new string[] { "Enc NotEnc" };
                _MsgMoniObj = new MsgObject(64102012);
                SystemLog.InfoFormat(_MsgLogObj.cd, _MsgLogObj.word);
            }

            if (readSettingNotEncFlag)
            {
                if (readSettingEncFlag)
                {
                    _MsgLogObj.cd = 64101011;
                    _MsgLogObj.word = new string[] { "Enc NotEnc" };
                    retVal = true;
                }
            }

            return retVal;
        }
        /// <summary>
        /// RecCore.Global.GlobalData.Settingの情報を設定値ファイルに書き出します<br/>
        /// 書き出し対象の設定値には、RecCore.Global.GlobalData.SettingObjに格納されている設定値の書き出し情報が適用されます <br/><br/>
        /// このメソッドでの設定値ファイルの書き出しは以下の2種類です<br/>
        /// ・通常設定値ファイル<br/>
        /// ・暗号化設定値ファイル<br/>
        /// 書き出し前の設定値ファイルは設定履歴フォルダにコピーします
        /// </summary>
        public virtual bool WriteSetting()
        {
            return WriteSetting(ref RecCore.Global.GlobalData.Setting, ref RecCore.Global.GlobalData.SettingObj);
        }
        /// <summary>
        /// 引数に設定された設定値を設定値ファイルに書き出します<br/>
        /// 書き出し対象の設定値には、引数のsettingObjに格納されている設定値の書き出し情報が適用されます <br/><br/>
        /// このメソッドでの設定値ファイルの書き出しは以下の2種類です<br/>
        /// ・通常設定値ファイル<br/>
        /// ・暗号化設定値ファイル<br/>
        /// 書き出し前の設定値ファイルは設定履歴フォルダにコピーします
        /// </summary>
        public virtual bool WriteSetting(ref GlobalSettingClass setting, ref GlobalSettingObjClass settingObj)
        {
            bool retVal = false;
            DateTime dtNow = DateTime.Now;

            _MsgMoniObj = null;
            try
            {
                string notEncPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_NOTENC);
                string encPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_ENC);
                string historyDirPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_HISTORY_FOLDER_NAME);
                string historyNotEncPath = Path.Combine(historyDirPath + dtNow.ToString("yyyy-MM-dd-HH-mm-ss") + "_" + SettingClass_Base.SettingFileSection.SETTING_FILE_NAME_NOTENC);
                string historyEncPath = Path.Combine(historyDirPath + dtNow.ToString("yyyy-MM-dd-HH-mm-ss") + "_" + SettingClass_Base.SettingFileSection.SETTING_FILE_NAME_ENC);
                // 設定ファイルのバックアップ
                try
                {
                    if (!Directory.Exists(historyDirPath))
                    {
                        Directory.CreateDirectory(historyDirPath);
                    }
                    if (File.Exists(notEncPath))
                    {
                        File.Copy(notEncPath, historyNotEncPath, true);
                    }
                    if (File.Exists(encPath))
                    {
                        File.Copy(encPath, historyEncPath, true);
                    }
                }
                catch { }


                FileAccessClass fileAccess = new FileAccessClass();
                AESEncryption aes = new AESEncryption();
                XmlAccessClass xAccess = new XmlAccessClass();

                SettingFileNotEncObject settingFileNotEncObj = new SettingFileNotEncObject(ref setting, ref settingObj);
                SettingFileEncObject settingFileEncObj = new SettingFileEncObject(ref setting, ref settingObj);

                XmlDocument xdocNOrg = new XmlDocument();
                XmlDocument xdocEOrg = new XmlDocument();
                XmlDocument xdocNChange = new XmlDocument();
                XmlDocument xdocEChange = new XmlDocument();

                List<XmlNode> notEncConvertedNode = new List<XmlNode>();
                List<XmlNode> encConvertedNode = new List<XmlNode>();

                //通常設定書き込み
                fileAccess.ReadXMLFile(xdocNOrg, notEncPath);
                if (fileAccess.MsgLogObj.cd == 14001021)
                {
                    notEncConvertedNode = xAccess.CheckItemExist(xdocNOrg, settingFileNotEncObj);
                }
                xAccess.ConvertXMLDocumentFromObject(xdocNChange, settingFileNotEncObj, notEncConvertedNode, "1.0", "UTF-8", "SettingFileNotEnc", typeof(RecCore.Global.GlobalData).Namespace);
                fileAccess.WriteXMLFile(notEncPath, Encoding.UTF8, xdocNChange);

                //暗号化設定書き込み
                fileAccess.ReadXMLFile(xdocEOrg, encPath);
                if (fileAccess.MsgLogObj.cd == 14001021)
                {
                    aes.XmlElementDecrypt(xdocEOrg, "EncryptedData", "<AES_KEY>");
                    encConvertedNode = xAccess.CheckItemExist(xdocEOrg, settingFileEncObj);
                }
                xAccess.ConvertXMLDocumentFromObject(xdocEChange, settingFileEncObj, encConvertedNode, "1.0", "UTF-8", "SettingFileEnc", typeof(RecCore.Global.GlobalData).Namespace);
                aes.XmlElementEncrypt(xdocEChange, "SettingFileEnc", "<AES_KEY>");
                fileAccess.WriteXMLFile(encPath, Encoding.UTF8, xdocEChange);

                _MsgLogObj.cd = 64101021;
                _MsgLogObj.word = new string[] { "Enc NotEnc" };

                retVal = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 64104024;
                _MsgLogObj.word = new string[] { "Enc NotEnc" };
                SystemLog.ErrorFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// RecCore.Global.GlobalData.VariableSettingに設定値ファイルの設定をセットします
        /// </summary>
        public virtual bool ReadVariableSetting()
        {
            bool retVal = false;
            _MsgMoniObj = null;

            string path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_VARIABLE);
            string backupPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "warningData", SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_FILE_NAME_VARIABLE);

            FileAccessClass fileAccess = new FileAccessClass();
            XmlAccessClass xAccess = new XmlAccessClass();

            VariableSettingFileObject variableSettingFileObj = new VariableSettingFileObject();

            XmlDocument xdoc = new XmlDocument();

            List<XmlNode> convertedNode = new List<XmlNode>();

            fileAccess.ReadXMLFile(xdoc, path);
            if (fileAccess.MsgLogObj.cd == 14001021)
            {
                try
                {
                    xAccess.ReadXMLFromXMLDocument(xdoc, variableSettingFileObj, typeof(RecCore.Global.GlobalData).Namespace);
                    retVal = true;
                }
                catch (Exception ex)
                {
                    _MsgLogObj.cd = 64104014;
                    _MsgLogObj.word = new string[] { "Variable" };
                    SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                }
            }
            if (!retVal)
            {
                if (File.Exists(path))
                {
                    FileRename(Path.GetDirectoryName(path), Path.GetFileName(path), Path.GetDirectoryName(backupPath), Path.GetFileName(backupPath), true);
                }
                xAccess.ConvertXMLDocumentFromObject(xdoc, variableSettingFileObj, convertedNode, "1.0", "UTF-8", "SettingFileVariable", typeof(RecCore.Global.GlobalData).Namespace);
                fileAccess.WriteXMLFile(path, Encoding.UTF8, xdoc);

                _MsgLogObj.cd = 64102012;
                _MsgLogObj.word = new string[] { "Variable" };
                _MsgMoniObj = new MsgObject(64102012);
                SystemLog.InfoFormat(_MsgLogObj.cd, _MsgLogObj.word);
            }

            if (retVal)
            {
                _MsgLogObj.cd = 64101011;
                _MsgLogObj.word = new string[] { "Variable" };
            }

            return retVal;
        }
        /// <summary>
        /// RecCore.Global.GlobalData.VariableSettingの情報を設定値ファイルに書き出します
        /// </summary>
        public virtual bool WriteVariableSetting()
        {
            _MsgMoniObj = null;
            bool retVal = false;
            try
            {
                string path = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_VARIABLE);
                FileAccessClass fileAccess = new FileAccessClass();
                XmlAccessClass xAccess = new XmlAccessClass();

                VariableSettingFileObject variableSettingFileObj = new VariableSettingFileObject();

                XmlDocument xdocOrg = new XmlDocument();
                XmlDocument xdoc = new XmlDocument();

                List<XmlNode> convertedNode = new List<XmlNode>();

                //可変設定書き込み
                fileAccess.ReadXMLFile(xdocOrg, path);
                if (fileAccess.MsgLogObj.cd == 14001021)
                {
                    convertedNode = xAccess.CheckItemExist(xdocOrg, variableSettingFileObj);
                }
                xAccess.ConvertXMLDocumentFromObject(xdoc, variableSettingFileObj, convertedNode, "1.0", "UTF-8", "SettingFileVariable", typeof(RecCore.Global.GlobalData).Namespace);
                fileAccess.WriteXMLFile(path, Encoding.UTF8, xdoc);

                _MsgLogObj.cd = 64101021;
                _MsgLogObj.word = new string[] { "Variable" };

                retVal = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 64104024;
                _MsgLogObj.word = new string[] { "Variable" };
                SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                retVal = false;
            }

            return retVal;
        }
        
        /// <summary>
        /// 温度計データの接続情報を設定値ファイルから読み込みます
        /// </summary>
        public virtual bool ReadThermometerInfoSetting(out SettingThermometerInfoObject thermometerSetting, string appPath)
        {
            bool retVal = false;
            _MsgMoniObj = null;

            string path = Path.Combine(appPath, SettingClass_Base.SettingFileSection.SETTING_FILE_THERMOMETER_INFO);
            string backupPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, "warningData", SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_FILE_THERMOMETER_INFO);

            FileAccessClass fileAccess = new FileAccessClass();
            XmlAccessClass xAccess = new XmlAccessClass();

            thermometerSetting = new SettingThermometerInfoObject();

            XmlDocument xdoc = new XmlDocument();

            List<XmlNode> convertedNode = new List<XmlNode>();

            fileAccess.ReadXMLFile(xdoc, path);
            if (fileAccess.MsgLogObj.cd == 14001021)
            {
                try
                {
                    xAccess.ReadXMLFromXMLDocument(xdoc, thermometerSetting, typeof(RecCore.Global.GlobalData).Namespace);
                    retVal = true;
                }
                catch (Exception ex)
                {
                    _MsgLogObj.cd = 64104014;
                    _MsgLogObj.word = new string[] { "ThermometerInfo" };
                    SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                }
            }
            if (!retVal)
            {
                if (File.Exists(path))
                {
                    FileRename(Path.GetDirectoryName(path), Path.GetFileName(path), Path.GetDirectoryName(backupPath), Path.GetFileName(backupPath), true);
                }
                xAccess.ConvertXMLDocumentFromObject(xdoc, thermometerSetting, convertedNode, "1.0", "UTF-8", "SettingFileThermometerInfo", typeof(RecCore.Global.GlobalData).Namespace);
                fileAccess.WriteXMLFile(path, Encoding.UTF8, xdoc);

                _MsgLogObj.cd = 64102012;
                _MsgLogObj.word = new string[] { "ThermometerInfo" };
                _MsgMoniObj = new MsgObject(64102012);
                SystemLog.InfoFormat(_MsgLogObj.cd, _MsgLogObj.word);
            }

            if (retVal)
            {
                _MsgLogObj.cd = 64101011;
                _MsgLogObj.word = new string[] { "ThermometerInfo" };
            }

            return retVal;
        }

        /// <summary>
        /// バックアップを行った送信先メールアドレスの直近ファイルを読み込んで返します
        /// </summary>
        public virtual List<SendMailAddressObject> ReadSettingSendMailAddress()
        {
            string filePath = GetSettingFilePathOneGenerationAgo("****-**-**-**-**-**_SettingSendMailAddress.dat");
            List<SendMailAddressObject> fileSendMailAddress = new List<SendMailAddressObject>();
            if (filePath != string.Empty)
            {
                return DeserializeList<SendMailAddressObject>(filePath);
            }

            return fileSendMailAddress;
        }
        /// <summary>
        /// バックアップを行った受信先メールアドレスの直近ファイルを読み込んで返します
        /// </summary>
        public virtual List<RecvMailAddressObject> ReadSettingRecvMailAddress()
        {
            string filePath = GetSettingFilePathOneGenerationAgo("****-**-**-**-**-**_SettingRecvMailAddress.dat");
            List<RecvMailAddressObject> fileRecvMailAddress = new List<RecvMailAddressObject>();
            if (filePath != string.Empty)
            {
                return DeserializeList<RecvMailAddressObject>(filePath);
            }

            return fileRecvMailAddress;
        }
        public virtual List<T> DeserializeList<T>(string path)
        {
            List<T> retFileList;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
                var sr = new StreamReader(path, new UTF8Encoding(false));
                retFileList = (List<T>)serializer.Deserialize(sr);
                sr.Close();
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 64104014;
                _MsgLogObj.word = new string[] { path };
                SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                retFileList = null;
            }

            return retFileList;
        }
        /// <summary>
        /// 現在の送信先メールアドレスファイルのバックアップを取り、引数に指定したメールアドレスをファイルに書き出します
        /// </summary>
        public virtual bool WriteSettingSendMailAddress(List<SendMailAddressObject> resendAddressList)
        {
            bool retVal;
            DateTime dtNow = DateTime.Now;

            _MsgMoniObj = null;
            string historyDirPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_HISTORY_FOLDER_NAME);
            string SendAddressPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_SEND_MAIL_ADDRESS);
            string historySendAddressPath = Path.Combine(historyDirPath + dtNow.ToString("yyyy-MM-dd-HH-mm-ss") + "_" + SettingFileSection.SETTING_FILE_NAME_SEND_MAIL_ADDRESS);

            // 設定ファイルのバックアップ
            try
            {
                if (!Directory.Exists(historyDirPath))
                {
                    Directory.CreateDirectory(historyDirPath);
                }
                if (File.Exists(SendAddressPath))
                {
                    File.Copy(SendAddressPath, historySendAddressPath, true);
                }
            }
            catch { }
            try
            {
                XmlSerializer serializer = new XmlSerializer(resendAddressList.GetType());
                FileStream fs = new FileStream(SendAddressPath, FileMode.Create);
                serializer.Serialize(fs, resendAddressList);
                fs.Close();

                _MsgLogObj.cd = 64101021;
                _MsgLogObj.word = new string[] { SendAddressPath };
                retVal = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 64104024;
                _MsgLogObj.word = new string[] { SendAddressPath };
                SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// 現在の受信先メールアドレスファイルのバックアップを取り、引数に指定したメールアドレスをファイルに書き出します
        /// </summary>
        public virtual bool WriteSettingRecvMailAddress(List<RecvMailAddressObject> rerecvAddressList)
        {
            bool retVal;
            DateTime dtNow = DateTime.Now;

            _MsgMoniObj = null;
            string historyDirPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingClass_Base.SettingFileSection.SETTING_HISTORY_FOLDER_NAME);
            string RecvAddressPath = Path.Combine(RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder, SettingClass_Base.SettingFileSection.SETTING_FOLDER_NAME + SettingFileSection.SETTING_FILE_NAME_RECV_MAIL_ADDRESS);
            string historyRecvAddressPath = Path.Combine(historyDirPath + dtNow.ToString("yyyy-MM-dd-HH-mm-ss") + "_" + SettingFileSection.SETTING_FILE_NAME_RECV_MAIL_ADDRESS);
            // 設定ファイルのバックアップ
            try
            {
                if (!Directory.Exists(historyDirPath))
                {
                    Directory.CreateDirectory(historyDirPath);
                }
                if (File.Exists(RecvAddressPath))
                {
                    File.Copy(RecvAddressPath, historyRecvAddressPath, true);
                }
            }
            catch { }

            try
            {
                XmlSerializer serializer = new XmlSerializer(rerecvAddressList.GetType());
                FileStream fs = new FileStream(RecvAddressPath, FileMode.Create);
                serializer.Serialize(fs, rerecvAddressList);
                fs.Close();

                _MsgLogObj.cd = 64101021;
                _MsgLogObj.word = new string[] { RecvAddressPath };
                retVal = true;
            }
            catch (Exception ex)
            {
                _MsgLogObj.cd = 64104024;
                _MsgLogObj.word = new string[] { RecvAddressPath };
                SystemLog.ErrorExceptionFormat(_MsgLogObj.cd, ex, _MsgLogObj.word);
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// ファイルをリネームするメソッド
        /// </summary>
        /// <param name="sourceFilePath">リネームするファイルのフォルダのパス</param>
        /// <param name="destFileName">リネーム後のファイル名</param>
        /// <returns>リネームの成否</returns>
        protected virtual bool FileRename(string sourceFilePath, string sourceFileName, string destFilePath, string destFileName, bool isLoop)
        {
            bool retVal = false;
            string destFileOrgName = destFileName;

            if (File.Exists(Path.Combine(sourceFilePath, sourceFileName)))
            {
                int fileCnt = 0;
                if (!Directory.Exists(destFilePath))
                {
                    Directory.CreateDirectory(destFilePath);
                }
                do
                {
                    if (!File.Exists(Path.Combine(destFilePath, destFileName)))
                    {
                        File.Move(Path.Combine(sourceFilePath, sourceFileName), Path.Combine(destFilePath, destFileName));
                        retVal = true;
                    }
                    else if (isLoop)
                    {
                        fileCnt++;
                        destFileName = destFileOrgName + fileCnt.ToString();
                        retVal = false;
                    }
                    else
                    {
                        retVal = false;
                    }

                    if (retVal)
                    {
                        break;
                    }
                } while (isLoop);
            }
            else retVal = false;

            return retVal;
        }

        /// <summary>
        /// 設定ファイルに関する固定値の定義をするクラス<br/>
        /// ロジックで使用しない、ファイル名等はこちらに定義しない
        /// </summary> 
        protected class SettingFileSection
        {
            /// <summary>
            ///通常設定値を格納する設定ファイルの名称
            /// </summary>  
            public const string SETTING_FILE_NAME_NOTENC = "SettingNotEnc.dat";
            /// <summary>
            ///暗号化設定値を格納する設定ファイルの名称
            /// </summary>   
            public const string SETTING_FILE_NAME_ENC = "SettingEnc.dat";
            /// <summary>
            ///可変設定値を格納する設定ファイルの名称
            /// </summary>  
            public const string SETTING_FILE_NAME_VARIABLE = "SettingVariable.dat";
            /// <summary>
            ///温度計設定値を格納する設定ファイルの名称
            /// </summary>   
            public const string SETTING_FILE_THERMOMETER_INFO = "SettingThermometerInfo.dat";
            /// <summary>
            ///送信者メールアドレスを格納したファイルの名称
            /// </summary>   
            public const string SETTING_FILE_NAME_SEND_MAIL_ADDRESS = "SettingSendMailAddress.dat";
            /// <summary>
            ///受信者メールアドレスを格納したファイルの名称
            /// </summary>   
            public const string SETTING_FILE_NAME_RECV_MAIL_ADDRESS = "SettingRecvMailAddress.dat";
            /// <summary>
            ///設定ファイルを格納しているフォルダの名称
            /// </summary>  
            public const string SETTING_FOLDER_NAME = @"setting\";
            /// <summary>
            /// 設定履歴ファイルを格納しているフォルダの名称
            /// </summary>
            public const string SETTING_HISTORY_FOLDER_NAME = @"SettingHistory\";
        }
    }

    public class SettingClass : SettingClass_Base
    {
    }
}
