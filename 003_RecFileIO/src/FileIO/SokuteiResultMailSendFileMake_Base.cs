/*
 * Turns alcohol, blood-pressure, unmeasured and information records into XML mail files queued
 * under the application data folder. Each subject and body is built from the record and from the
 * global settings. The public UnSendMailFileMake and UnSendMisokuteiMailFileMake overloads loop
 * over records, build a header and a body chosen by the record's way code, copy the fields into a
 * mail file object, and pass it to a MakeUnSend...Data method that picks a unique timestamped name
 * and writes the XML. Header builders for forwarded records raise the record's fw_count and prefix
 * "FWn:". Each written file name is then passed to _LSM.WriteSendMailLog.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using RecCore.Object;
using RecCore.Global;
using RecCore.FileIO;
using RecCore.Define;
using TDUtil.FileIO;
using VeltaRel.FileIO;
using VeltaRel.Global;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// All methods and both properties are virtual, so a derived class can replace any single
    /// builder. The batch loops call them through this, so an override changes both what is
    /// rendered and what is written to disk.
    /// </summary>
    public class SokuteiResultMailSendFileMake_Base
    {
        /// <summary>
        /// The three folder names are joined under the data folder by PathSendMailFileSave into
        /// log, mailsend and sendyet, in that order.
        /// </summary>
        public const string FOLDER_NAME_LOG = "log";
        public const string FOLDER_NAME_MAIL_SEND = "mailsend";
        public const string FOLDER_NAME_SEND_YET = "sendyet";
        /// <summary>
        /// Information mails always use this one fixed name. The other suffixes below are appended
        /// to a timestamp, sequence and id prefix.
        /// </summary>
        public const string FILE_NAME_UNSEND_INFORMATION_MAIL = "Infomation.smd";
        /// <summary>
        /// Each alcohol result gets an _img and a _none file with identical XML content. The _msk
        /// suffix is for unmeasured records and _bld for blood-pressure records.
        /// </summary>
        public const string FILE_NAME_UNSEND_TEMP_SOKUTEI_MAIL = "_img.smd";
        public const string FILE_NAME_UNSEND_UNTEMP_SOKUTEI_MAIL = "_none.smd";
        public const string FILE_NAME_UNSEND_MISOKUTEI_MAIL = "_msk.smd";
        /// <summary>
        /// The _bld suffix is the only one written for BldMeasureObject lists, one file per record.
        /// </summary>
        public const string FILE_NAME_UNSEND_BLD_SOKUTEI_MAIL = "_bld.smd";

        #region 格納パス

        /// <summary>送信メールファイル格納パス</summary>
        public virtual string PathSendMailFileSave
        {
            // The path is combined each time it is read, so setting PathApplicationDataFolder
            // later moves where every following file is written. For example, a data folder X
            // gives X\log\mailsend\sendyet.
            get { return Path.Combine(PathApplicationDataFolder, FOLDER_NAME_LOG, FOLDER_NAME_MAIL_SEND, FOLDER_NAME_SEND_YET); }
        }

        /// <summary>アプリケーションデータフォルダ</summary>
        public virtual string PathApplicationDataFolder
        {
            get { return this._PathApplicationDataFolder; }
            set { this._PathApplicationDataFolder = value; }
        }
        /// <summary>
        /// Copied from the global setting when the instance is constructed. Later changes to that
        /// setting do not reach this instance unless the property is set again.
        /// </summary>
        protected string _PathApplicationDataFolder = GlobalData.Setting.CommonSection.applicationDataFolder;

        #endregion

        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        public SokuteiResultMailSendFileMake_Base()
        {
        }

        #endregion

        /// <summary>測定メール送信ファイルを作成処理（差込込み）</summary>
        public virtual void UnSendMailFileMake(AlcMeasureObject alcMeaObj, bool _bldSend = false)
        {
            // Wraps the single record in a one-element list so that the batch overload does all
            // the work.
            List<AlcMeasureObject> alcMeaObjs = new List<AlcMeasureObject>();

            alcMeaObjs.Add(alcMeaObj);

            this.UnSendMailFileMake(alcMeaObjs);
        }

        /// <summary>測定メール送信ファイルを作成処理（差込込み）</summary>
        public virtual void UnSendMailFileMake(List<AlcMeasureObject> alcMeaObjs)
        {
            // ファイル作成
            foreach (AlcMeasureObject alcMeaObj in alcMeaObjs)
            {
                // 送信ファイルオブジェクトを作成
                UnSendMailFileObject unSndMailFileObj = this.SetUnSndMailFileObj(alcMeaObj, this.MakeMailHeader(alcMeaObj), this.MakeMailText(alcMeaObj));

                // XmlファイルをUNSENDフォルダへ出力・作成
                string saveFileName_img;
                string saveFileName_none;
                // By this point MakeMailHeader has already run, so a forwarded record's fw_count
                // is one higher than before. The same XML is then written twice, under an _img
                // name and a _none name, and both full paths come back.
                MakeUnSendSokuteiMailData(unSndMailFileObj, out saveFileName_img, out saveFileName_none);

                // Both names are logged with code 100 and the object's To value. Path.GetFileName
                // keeps only the file name and drops the sendyet folder part.
                _LSM.WriteSendMailLog(100, alcMeaObj, Path.GetFileName(saveFileName_img), unSndMailFileObj.To);
                // This runs once per record. The debug entry after the loop is written once per
                // call, even for an empty list, while a null list throws at the foreach.
                _LSM.WriteSendMailLog(100, alcMeaObj, Path.GetFileName(saveFileName_none), unSndMailFileObj.To);
            }

            // ログ
            _SLC.Debug(81001021);
        }

        /// <summary>測定メール送信ファイルを作成処理（差込込み）</summary>
        public virtual void UnSendMailFileMake(BldMeasureObject bldMeaObj)
        {
            // Wraps the single blood-pressure record in a list for the batch overload.
            List<BldMeasureObject> bldMeaObjs = new List<BldMeasureObject>();

            bldMeaObjs.Add(bldMeaObj);

            this.UnSendMailFileMake(bldMeaObjs);
        }

        /// <summary>測定メール送信ファイルを作成処理（差込込み）</summary>
        public virtual void UnSendMailFileMake(List<BldMeasureObject> bldMeaObjs)
        {
            // ファイル作成
            foreach (BldMeasureObject bldMeaObj in bldMeaObjs)
            {
                // 送信ファイルオブジェクトを作成
                UnSendMailFileBldObject unSndMailFileBldObj = this.SetUnSndMailFileBldObj(bldMeaObj, this.MakeMailHeader(bldMeaObj), this.MakeBldMailText(bldMeaObj));

                // XmlファイルをUNSENDフォルダへ出力・作成
                string saveFileName_none;
                // Only one file is written per blood-pressure record, with the _bld suffix. Its
                // header comes from the BldMeasureObject overload of MakeMailHeader, which adds
                // FWn: for ways other than 101, 102 and 121.
                MakeUnSendBldSokuteiMailData(unSndMailFileBldObj, out saveFileName_none);

                // Logs with the lowercase to field of the blood-pressure file object, using code
                // 100 as the alcohol path does.
                _LSM.WriteSendMailLog(100, bldMeaObj, Path.GetFileName(saveFileName_none), unSndMailFileBldObj.to);
            }

            // ログ
            _SLC.Debug(81001021);
        }

        /// <summary>未測定メール送信ファイルを作成処理（差込込み）</summary>
        public virtual void UnSendMisokuteiMailFileMake(AlcMeasureObject alcMeaObj)
        {
            // Wraps the single unmeasured record in a list for the batch overload.
            List<AlcMeasureObject> alcMeaObjs = new List<AlcMeasureObject>();

            alcMeaObjs.Add(alcMeaObj);

            this.UnSendMisokuteiMailFileMake(alcMeaObjs);
        }

        /// <summary>未測定メール送信ファイルを作成処理（差込込み）</summary>
        public virtual void UnSendMisokuteiMailFileMake(List<AlcMeasureObject> alcMeaObjs)
        {
            // ファイル作成
            foreach (AlcMeasureObject alcMeaObj in alcMeaObjs)
            {
                // 送信ファイルオブジェクトを作成
                UnSendMailFileObject unSndMailFileObj = this.SetUnSndMailFileObj(alcMeaObj, this.MakeMisokuteiMailHeader(alcMeaObj), this.MakeMisokuteiMailText(alcMeaObj));

                // XmlファイルをUNSENDフォルダへ出力・作成
                string saveFileName;
                // Writes a single _msk file per record. The header from MakeMisokuteiMailHeader is
                // empty unless the way is 51 or 52, but the file is written either way.
                this.MakeUnSendMisokuteiMailData(unSndMailFileObj, out saveFileName);

                // ログ
                _LSM.WriteSendMailLog(100, alcMeaObj, Path.GetFileName(saveFileName), unSndMailFileObj.To);
            }

            // ログ
            _SLC.Debug(81001021);
        }

        /// <summary>インフォメーションメール送信ファイルを作成処理</summary>
        public virtual void SendInfometionMail(string verBefore, string verAfter)
        {
            // お客様情報チェック
            if (this.checkUserInfo() == false)
            {
                // Returns without writing or logging anything when checkUserInfo finds all five
                // customer-information settings empty or blank.
                return;
            }

            // Information mails set no member, company or measurement fields. Only the type,
            // subject and text are filled here.
            UnSendMailFileObject unSndMailFileObj = new UnSendMailFileObject();
            // Type "1" marks an information mail. Every measurement file object built in this
            // class gets "0".
            unSndMailFileObj.SendMailType = "1";
            unSndMailFileObj.Subject = this.MakeInfometionMailSubject();
            // The body is the version block followed by the customer block. The version block
            // already ends in two CRLFs, so a blank line separates the two blocks.
            unSndMailFileObj.MailText = this.MakeInfometionMailTextVer(verBefore, verAfter) + this.MakeInfometionMailTextUserInfo();

            // XmlファイルをUNSENDフォルダへ出力・作成
            string saveFileName = Path.Combine(this.PathSendMailFileSave, FILE_NAME_UNSEND_INFORMATION_MAIL);
            // Uses a fixed file name instead of the timestamped scheme, so repeated calls target
            // the same path.
            this.MakeUnSendMailData(unSndMailFileObj, saveFileName);

            // ログ
            _LSM.WriteSendMailLog(101, Path.GetFileName(saveFileName), unSndMailFileObj.To);
        }

        #region 本文作成処理

        /// <summary>ALCPRO型A 記号有り項目名 作成</summary>
        public virtual string MakeItemNameAlcProTypeA(string itemName)
        {
            // For example, "ID" becomes "ID ：" with a half-width space and a full-width colon.
            // MakeItemLineAlcProTypeA then appends the value and CRLF.
            StringBuilder itemText = new StringBuilder();

            itemText.Append(itemName);    // 項目名
            itemText.Append(" ");         // 空白
            itemText.Append("：");        // 区切り文字

            return itemText.ToString();
        }

        /// <summary>ALCPRO型B 記号有り項目名 作成</summary>
        public virtual string MakeItemNameAlcProTypeB(string itemName)
        {
            // Same as type A except that a tab replaces the space before the full-width colon, so
            // "ID" becomes "ID", tab, "：".
            StringBuilder itemText = new StringBuilder();

            itemText.Append(itemName);    // 項目名
            itemText.Append("\t");        // タブ
            itemText.Append("：");        // 区切り文字

            return itemText.ToString();
        }

        /// <summary>携帯型 項目名 作成</summary>
        public virtual string MakeItemNameMobile(string itemName)
        {
            // Produces name, space, half-width colon, space, so "ID" becomes "ID : ". It is used
            // through MakeItemLineMobile for the mobile bodies.
            StringBuilder itemText = new StringBuilder();

            itemText.Append(itemName);    // 項目名
            itemText.Append(" ");         // 空白
            itemText.Append(":");         // 区切り文字
            itemText.Append(" ");         // 空白

            return itemText.ToString();
        }

        /// <summary>転送回数取得</summary>
        public virtual short GetFwCount(string target)
        {
            // Reads the number between the first "FW" and the next ":" after it. For "FW3:［...",
            // ptr is 0 and ptrAfter is 3, so Substring(2, 1) gives "3" and the result is 3.
            short count = 0;
            string key = "FW";
            string keyAfter = ":";
            int ptr = target.IndexOf(key);
            // If there is no "FW" anywhere, or no colon after it, the count stays 0.
            if (ptr >= 0)
            {
                int ptrAfter = target.IndexOf(keyAfter, ptr + key.Length);
                if (ptrAfter >= 0)
                {
                    // Anything that is not a valid short gives 0: "FW:" with an empty number,
                    // "FWx:", or a value above 32767. The match can sit anywhere in the text, so
                    // "xFW12:" gives 12.
                    if (!short.TryParse(target.Substring(ptr + key.Length, ptrAfter - (ptr + key.Length)), out count))
                    {
                        // 失敗時
                        count = 0;
                    }
                }
            }
            // This is the inverse of MakeForwardingString: reading back MakeForwardingString(5),
            // which is "FW5:", gives 5.
            return count;
        }

        /// <summary>測定結果画像格納先パス取得</summary>
        public virtual string GetSokuteiResultJPGPath(DateTime sokuteiDT, bool isSokutei_picProtect)
        {
            string picSaveFolderPath = string.Empty;

            // 測定結果画像が写真保護（保存されるフォルダ）
            if (isSokutei_picProtect)
            {
                // Protected images all share one jpgProtect folder, whatever the measurement date.
                picSaveFolderPath = Path.Combine(GlobalData.Setting.CommonSection.applicationDataFolder, "jpgProtect");
            }
            // 測定結果画像が通常
            else
            {
                // Normal images go in a per-month folder named jpg plus the measurement's
                // two-digit year and month, such as jpgYYMM. The base comes from the global
                // setting, not from PathApplicationDataFolder, so overriding that property does
                // not move the images.
                picSaveFolderPath = Path.Combine(GlobalData.Setting.CommonSection.applicationDataFolder, "jpg" + sokuteiDT.ToString("yyMM"));
            }

            return picSaveFolderPath;
        }

        /// <summary>転送回数の文字列(FWn:)作成</summary>
        public virtual string MakeForwardingString(int fwCount)
        {
            // For example, 3 gives "FW3:", which GetFwCount reads back as 3.
            StringBuilder returnString = new StringBuilder();
            returnString.Append("FW");//FW
            returnString.Append(fwCount.ToString());
            returnString.Append(":");

            return returnString.ToString();
        }

        #endregion

        #region 送信メールファイル処理

        /// <summary>送信メールファイルオブジェクトを設定する</summary>
        public virtual UnSendMailFileObject SetUnSndMailFileObj(AlcMeasureObject alcMeaObj, string subject, string mainText)
        {
            // Copies identity and result fields from the record, turning numbers into strings with
            // the default ToString. From and To are not assigned here.
            UnSendMailFileObject unSndMailFileObj = new UnSendMailFileObject();

            unSndMailFileObj.Member_id = alcMeaObj.member_id;
            unSndMailFileObj.Member_id_spAdd = alcMeaObj.member_id_spAdd;
            unSndMailFileObj.Company_cd = alcMeaObj.company_cd;
            unSndMailFileObj.Sokutei_way = alcMeaObj.sokutei_way.ToString();
            unSndMailFileObj.Sokutei_result = alcMeaObj.sokutei_result.ToString();
            // Stores a full path, not just the file name. The folder comes from
            // GetSokuteiResultJPGPath, so a protected image points into jpgProtect and any other
            // image into its month folder.
            unSndMailFileObj.Sokutei_picFileName = Path.Combine(this.GetSokuteiResultJPGPath(alcMeaObj.sokutei_dateTime, alcMeaObj.isSokutei_picProtect), alcMeaObj.sokutei_picFileName);
            // "0" marks a measurement mail, as opposed to "1" for the information mail.
            unSndMailFileObj.SendMailType = "0";
            unSndMailFileObj.Group1_cd = alcMeaObj.group1_cd;
            unSndMailFileObj.Group2_cd = alcMeaObj.group2_cd;
            // Formats to one decimal place, so 36.5 becomes "36.5" and 0 becomes "0.0".
            unSndMailFileObj.Bld_Taion = alcMeaObj.bld_taion.ToString("F1");
            unSndMailFileObj.Sokutei_EndWay = alcMeaObj.sokutei_endWay.ToString();
            unSndMailFileObj.Subject = subject;
            unSndMailFileObj.MailText = mainText;

            return unSndMailFileObj;
        }

        /// <summary>送信メールファイルオブジェクトを設定する</summary>
        public virtual UnSendMailFileBldObject SetUnSndMailFileBldPeggingObj(AlcMeasureObject alcMeaObj, string subject, string mainText)
        {
            // Fills a blood-pressure file object from an alcohol record that carries a linked
            // blood-pressure reading. This object has no company code and no image path.
            UnSendMailFileBldObject unSndMailFileBldObj = new UnSendMailFileBldObject();
            unSndMailFileBldObj.member_id = alcMeaObj.member_id;
            unSndMailFileBldObj.member_id_spAdd = alcMeaObj.member_id_spAdd;
            unSndMailFileBldObj.sokutei_way = alcMeaObj.sokutei_way.ToString();
            // A normal range is written as "0" and an out-of-range value as "1". Anything reading
            // the file must use this same mapping.
            unSndMailFileBldObj.isNormalRange = alcMeaObj.isBldNormalRange ? 0.ToString() : 1.ToString();
            unSndMailFileBldObj.judgeBldValue = alcMeaObj.JudgeBldValue.ToString();
            unSndMailFileBldObj.judgePulseValue = alcMeaObj.JudgePulseValue.ToString();
            unSndMailFileBldObj.bld_hi = alcMeaObj.bld_hi.ToString();
            unSndMailFileBldObj.bld_low = alcMeaObj.bld_low.ToString();
            // The pulse field takes the string form bld_pulse_str, while the high and low values
            // use their own ToString.
            unSndMailFileBldObj.bld_pulse = alcMeaObj.bld_pulse_str.ToString();
            unSndMailFileBldObj.bld_hi_per = alcMeaObj.bld_hi_per.ToString();
            unSndMailFileBldObj.bld_low_per = alcMeaObj.bld_low_per.ToString();
            unSndMailFileBldObj.bld_pulse_per = alcMeaObj.bld_pulse_per.ToString();
            unSndMailFileBldObj.biko_str = alcMeaObj.biko_str.ToString();
            unSndMailFileBldObj.sendMailType = "0";
            unSndMailFileBldObj.group1_cd = alcMeaObj.group1_cd;
            unSndMailFileBldObj.group2_cd = alcMeaObj.group2_cd;
            unSndMailFileBldObj.subject = subject;
            unSndMailFileBldObj.mailText = mainText;

            return unSndMailFileBldObj;
        }

        /// <summary>
        /// Uses the same field mapping as the linked variant above, but reads from a standalone
        /// blood-pressure record whose normal-range flag is isNormalRange.
        /// </summary>
        public virtual UnSendMailFileBldObject SetUnSndMailFileBldObj(BldMeasureObject bldMeaObj, string subject, string mainText)
        {
            UnSendMailFileBldObject unSndMailFileBldObj = new UnSendMailFileBldObject();
            unSndMailFileBldObj.member_id = bldMeaObj.member_id;
            unSndMailFileBldObj.member_id_spAdd = bldMeaObj.member_id_spAdd;
            unSndMailFileBldObj.sokutei_way = bldMeaObj.sokutei_way.ToString();
            // Uses the same mapping as the linked variant: true becomes "0" and false becomes "1".
            unSndMailFileBldObj.isNormalRange = bldMeaObj.isNormalRange ? 0.ToString() : 1.ToString();
            unSndMailFileBldObj.judgeBldValue = bldMeaObj.JudgeBldValue.ToString();
            unSndMailFileBldObj.judgePulseValue = bldMeaObj.JudgePulseValue.ToString();
            unSndMailFileBldObj.bld_hi = bldMeaObj.bld_hi.ToString();
            unSndMailFileBldObj.bld_low = bldMeaObj.bld_low.ToString();
            unSndMailFileBldObj.bld_pulse = bldMeaObj.bld_pulse_str.ToString();
            unSndMailFileBldObj.bld_hi_per = bldMeaObj.bld_hi_per.ToString();
            unSndMailFileBldObj.bld_low_per = bldMeaObj.bld_low_per.ToString();
            unSndMailFileBldObj.bld_pulse_per = bldMeaObj.bld_pulse_per.ToString();
            unSndMailFileBldObj.biko_str = bldMeaObj.biko_str.ToString();
            unSndMailFileBldObj.sendMailType = "0";
            unSndMailFileBldObj.group1_cd = bldMeaObj.group1_cd;
            unSndMailFileBldObj.group2_cd = bldMeaObj.group2_cd;
            unSndMailFileBldObj.subject = subject;
            unSndMailFileBldObj.mailText = mainText;
            return unSndMailFileBldObj;
        }

        /// <summary>画像付きと画像無しの2つのメールを送信リストに出す為のファイルを作る</summary>
        public virtual void MakeUnSendSokuteiMailData(UnSendMailFileObject unSndMailFileObj, out string saveFileName_img, out string saveFileName_none)
        {
            MsgObject msgObj = new MsgObject();
            FileAccessClass fileAccessObj = new FileAccessClass();
            XmlAccessClass xmlAccessObj = new XmlAccessClass();
            XmlDocument xmlDocSetting = new XmlDocument();
            List<XmlNode> enCodeNodeList = new List<XmlNode>();

            // Xml設定情報書き込み
            xmlAccessObj.ConvertXMLDocumentFromObject(xmlDocSetting, unSndMailFileObj, enCodeNodeList, "1.0", "UTF-8", "SettingFileEnc", typeof(GlobalData).Namespace);

            // 画像付きメール用のファイル名設定
            int id;
            // A Member_id that is not a number falls back to 0, giving 00000000 in the name. For
            // example, "123" gives 00000123.
            if (int.TryParse(unSndMailFileObj.Member_id, out id) == false)
            {
                id = 0;
            }
            // The counter starts at 0 and is raised before each try, so the first candidate name
            // ends in _01.
            int semfix = 0;
            do
            {
                semfix += 1;
                // The name is the current time as yyyyMMddHHmmss, a two-digit counter, an
                // eight-digit id and the suffix, such as <time>_01_00000123_img.smd. DateTime.Now
                // is read again on each try, so a clash within the same second moves on to _02,
                // _03 and so on. Past 99 the counter prints three digits.
                saveFileName_img = Path.Combine(this.PathSendMailFileSave, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + semfix.ToString("00") + "_" + id.ToString("00000000") + FILE_NAME_UNSEND_TEMP_SOKUTEI_MAIL);
            }
            while (File.Exists(saveFileName_img));

            // The XML document was built once above from the object, so the image file and the
            // no-image file written below hold identical content.
            fileAccessObj.WriteXMLFile(saveFileName_img, System.Text.Encoding.UTF8, xmlDocSetting);

            // 画像無しメール用のファイル名設定
            semfix = 0;
            do
            {
                semfix += 1;
                saveFileName_none = Path.Combine(this.PathSendMailFileSave, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + semfix.ToString("00") + "_" + id.ToString("00000000") + FILE_NAME_UNSEND_UNTEMP_SOKUTEI_MAIL);
            } while (File.Exists(saveFileName_none));

            // Writes the no-image copy only after the image copy has been written.
            fileAccessObj.WriteXMLFile(saveFileName_none, System.Text.Encoding.UTF8, xmlDocSetting);
        }

        /// <summary>血圧測定メールを送信リストに出す為のファイルを作る</summary>
        public virtual void MakeUnSendBldSokuteiMailData(UnSendMailFileBldObject unSndMailFileBldObj, out string saveFileName_none)
        {
            MsgObject msgObj = new MsgObject();
            FileAccessClass fileAccessObj = new FileAccessClass();
            XmlAccessClass xmlAccessObj = new XmlAccessClass();
            XmlDocument xmlDocSetting = new XmlDocument();
            List<XmlNode> enCodeNodeList = new List<XmlNode>();

            // Xml設定情報書き込み
            xmlAccessObj.ConvertXMLDocumentFromObject(xmlDocSetting, unSndMailFileBldObj, enCodeNodeList, "1.0", "UTF-8", "SettingFileEnc", typeof(GlobalData).Namespace);

            // ファイル名設定
            int id;
            // Uses the same id fallback as the alcohol pair: a non-numeric member_id becomes 0.
            if (int.TryParse(unSndMailFileBldObj.member_id, out id) == false)
            {
                id = 0;
            }
            int semfix = 0;
            do
            {
                semfix += 1;
                // Same naming pattern as the alcohol pair, but with the _bld suffix and only one
                // file.
                saveFileName_none = Path.Combine(this.PathSendMailFileSave, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + semfix.ToString("00") + "_" + id.ToString("00000000") + FILE_NAME_UNSEND_BLD_SOKUTEI_MAIL);
            }
            while (File.Exists(saveFileName_none));

            // Writes the single blood-pressure file under the chosen free name.
            fileAccessObj.WriteXMLFile(saveFileName_none, System.Text.Encoding.UTF8, xmlDocSetting);
        }

        /// <summary>未測定メール追加送信ファイルを作成する</summary>
        public virtual void MakeUnSendMisokuteiMailData(UnSendMailFileObject unSndMailFileObj, out string saveFileName)
        {
            MsgObject msgObj = new MsgObject();
            FileAccessClass fileAccessObj = new FileAccessClass();
            XmlAccessClass xmlAccessObj = new XmlAccessClass();
            XmlDocument xmlDocSetting = new XmlDocument();
            List<XmlNode> enCodeNodeList = new List<XmlNode>();

            // Xml設定情報書き込み
            xmlAccessObj.ConvertXMLDocumentFromObject(xmlDocSetting, unSndMailFileObj, enCodeNodeList, "1.0", "UTF-8", "SettingFileEnc", typeof(GlobalData).Namespace);

            // ファイル名設定
            int id;
            // A non-numeric Member_id becomes 0 here too, so the name carries 00000000.
            if (int.TryParse(unSndMailFileObj.Member_id, out id) == false)
            {
                id = 0;
            }
            int semfix = 0;
            do
            {
                semfix += 1;
                // Same timestamp, counter and id pattern, with the _msk suffix marking an
                // unmeasured mail.
                saveFileName = Path.Combine(this.PathSendMailFileSave, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + semfix.ToString("00") + "_" + id.ToString("00000000") + FILE_NAME_UNSEND_MISOKUTEI_MAIL);
            }
            while (File.Exists(saveFileName));

            fileAccessObj.WriteXMLFile(saveFileName, System.Text.Encoding.UTF8, xmlDocSetting);
        }

        /// <summary>TEL-MAIL テレモ項目名 作成</summary>
        public virtual string MakeItemTelTenko(string itemName)
        {
            // 返却文字作成
            StringBuilder itemText = new StringBuilder();
            // Produces name, tab, half-width colon, space, so "ID" becomes "ID", tab, ": ".
            itemText.Append(itemName);    // 項目名
            itemText.Append("\t");        // タブ文字
            itemText.Append(":");         // 区切り文字
            itemText.Append(" ");         // 空白

            return itemText.ToString();
        }

        /// <summary>送信メールファイルオブジェクトの未設定項目を補完する</summary>
        public virtual void ConvertUnSendMailObjVersion(ref UnSendMailFileObject unSndMailFileObj)
        {
            // Each of the four fields is replaced only when it is null, so values already present
            // pass through unchanged. After this step, CheckUnSndMailFileObj no longer fails on
            // these four fields.
            if (unSndMailFileObj.Group1_cd == null)
            {
                unSndMailFileObj.Group1_cd = string.Empty;
            }

            if (unSndMailFileObj.Group2_cd == null)
            {
                unSndMailFileObj.Group2_cd = string.Empty;
            }

            if (unSndMailFileObj.Bld_Taion == null)
            {
                // The default temperature is float zero as text, "0", not the one-decimal "0.0"
                // that SetUnSndMailFileObj writes.
                unSndMailFileObj.Bld_Taion = 0f.ToString();
            }

            if (unSndMailFileObj.Sokutei_EndWay == null)
            {
                // A missing end way is filled with "1".
                unSndMailFileObj.Sokutei_EndWay = 1.ToString();
            }
        }

        /// <summary>UnSendMailFileObjに値がNULLの項目があるかチェックする</summary>
        public virtual bool CheckUnSndMailFileObj(UnSendMailFileObject unSndMailFileObj)
        {
            // Returns false at the first null among fourteen fields and true only when all are
            // non-null. Empty strings pass, so this catches missing fields but not blank ones.
            if (unSndMailFileObj.Member_id == null)
            {
                return false;
            }

            if (unSndMailFileObj.Company_cd == null)
            {
                return false;
            }

            if (unSndMailFileObj.Sokutei_way == null)
            {
                return false;
            }

            if (unSndMailFileObj.Sokutei_result == null)
            {
                return false;
            }

            if (unSndMailFileObj.Sokutei_picFileName == null)
            {
                return false;
            }

            if (unSndMailFileObj.Group1_cd == null)
            {
                return false;
            }

            if (unSndMailFileObj.Group2_cd == null)
            {
                return false;
            }

            if (unSndMailFileObj.SendMailType == null)
            {
                return false;
            }

            // From and To are required here, but SetUnSndMailFileObj does not assign them, so they
            // must be set elsewhere for an object to pass.
            if (unSndMailFileObj.From == null)
            {
                return false;
            }

            if (unSndMailFileObj.To == null)
            {
                return false;
            }

            if (unSndMailFileObj.Bld_Taion == null)
            {
                return false;
            }

            if (unSndMailFileObj.Sokutei_EndWay == null)
            {
                return false;
            }

            if (unSndMailFileObj.Subject == null)
            {
                return false;
            }

            if (unSndMailFileObj.MailText == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>UnSendMailFileObjに値がNULLの項目があるかチェックする</summary>
        public virtual bool CheckUnSndMailFileBldObj(UnSendMailFileBldObject unSndMailFileBldObj)
        {
            // Checks sixteen fields for null in turn and returns false at the first one.
            // isNormalRange and the two judge values are not among them.
            if (unSndMailFileBldObj.member_id == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.sokutei_way == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.bld_hi == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.bld_low == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.bld_pulse == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.bld_hi_per == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.bld_low_per == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.bld_pulse_per == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.biko_str == null)
            {
                return false;
            }


            if (unSndMailFileBldObj.group1_cd == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.group2_cd == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.sendMailType == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.from == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.to == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.subject == null)
            {
                return false;
            }

            if (unSndMailFileBldObj.mailText == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>メール件名を作成する</summary>
        public virtual string MakeMailSubject(AlcMeasureObject alcMeaObj, bool isBldMeasurePegging = false)
        {
            string returnString;
            // Picks the subject builder by sokutei_way. The nine local ways and way 21 split on
            // sokutei_endWay, 22 to 26 use the mobile subject, 51 and 52 the unmeasured subject,
            // and any unlisted way gives an empty subject.
            switch (alcMeaObj.sokutei_way)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 11:
                case 12:
                case 16:
                case 17:
                case 61:
                    // An endWay of 0 selects the temperature-only subject. Any other value selects
                    // the alcohol result subject.
                    if (alcMeaObj.sokutei_endWay == 0)
                    {
                        returnString = this.MakeLocalTemperatureMailSubject(alcMeaObj);
                    }
                    else
                    {
                        returnString = this.MakeLocalSokuteiMailSubject(alcMeaObj);
                    }
                    break;

                case 21:
                    if (alcMeaObj.sokutei_endWay == 0)
                    {
                        returnString = this.MakeOtherOfficeGatherTemperatureMailSubject(alcMeaObj);
                    }
                    else
                    {
                        returnString = this.MakeOtherOfficeGatherMailSubject(alcMeaObj);
                    }
                    break;

                case 22:
                    returnString = this.MakeMobileMailSubject(alcMeaObj);
                    break;

                case 23:
                    returnString = this.MakeMobileMailSubject(alcMeaObj);
                    break;

                case 24:
                    returnString = this.MakeMobileMailSubject(alcMeaObj);
                    break;

                case 25:
                    returnString = this.MakeMobileMailSubject(alcMeaObj);
                    break;

                case 26:
                    returnString = this.MakeMobileMailSubject(alcMeaObj);
                    break;

                // Ways 31 and 99 take the fixed sentence from MakeZeroMailText as their subject.
                case 31:
                    returnString = this.MakeZeroMailText(alcMeaObj);
                    break;

                case 51:
                case 52:
                    returnString = this.MakeMisokuteiMailSubject(alcMeaObj);
                    break;

                case 99:
                    returnString = this.MakeZeroMailText(alcMeaObj);
                    break;

                default:
                    returnString = string.Empty;
                    break;
            }
            return returnString;
        }

        public virtual string MakeBldPeggingMailSubject(AlcMeasureObject alcMeaObj)
        {
            string returnString;
            // Reads the alcohol record's bld_way. Ways 101, 102, 111, 121 and 999 get the linked
            // blood-pressure subject, and anything else gives an empty string.
            switch (alcMeaObj.bld_way)
            {
                case 101:
                case 102:
                case 111:
                case 121:
                case 999:
                    returnString = this.MakeBldPeggingSokuteiMailSubject(alcMeaObj);
                    break;
                default:
                    returnString = string.Empty;
                    break;
            }
            return returnString;
        }

        public virtual string MakeBldMailSubject(BldMeasureObject bldMeaObj)
        {
            string returnString;
            // Same five way codes as the linked variant, read from the standalone record's
            // sokutei_way.
            switch (bldMeaObj.sokutei_way)
            {
                case 101:
                case 102:
                case 111:
                case 121:
                case 999:
                    returnString = this.MakeBldSokuteiMailSubject(bldMeaObj);
                    break;
                default:
                    returnString = string.Empty;
                    break;
            }
            return returnString;
        }

        /// <summary>未測定メールの件名作成を作成する</summary>
        public virtual string MakeMisokuteiMailSubject(AlcMeasureObject alcMeaObj)
        {
            // Builds a one-line subject of space-separated label:value pairs. It covers the
            // measurement date (yyyy/MM/dd) and time (HH:mm:ss), then place, reason, business day
            // and the unmeasured record's creation date and time.
            StringBuilder returnString = new StringBuilder();
            returnString.Append("［未測定メール送信］");
            // The ID goes through AlcRecUtilityClass.SetIDToNumber before printing, unlike the
            // mobile subject, which prints member_id as stored.
            returnString.Append(" ID:" + AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString());
            returnString.Append(" 乗務員名:" + alcMeaObj.member_name);
            returnString.Append(" 日付:" + alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));
            // When the CustomizeFunctionOnlySelectedUser flag is on, the place comes from the
            // alternative send-mail place field instead of sokutei_place_str. The same switch
            // appears in every local builder.
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_elnoria_sendMail);
            }
            else
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_str);
            }
            // Only an exact empty string is shown as キャンセル. A null misokutei_txt fails this test
            // and leaves the reason blank, because concatenating null adds nothing.
            if (alcMeaObj.misokutei_txt == string.Empty)
            {
                returnString.Append(" 未測定理由:キャンセル");
            }
            else
            {
                returnString.Append(" 未測定理由:" + alcMeaObj.misokutei_txt);
            }
            returnString.Append(" 営業日:" + alcMeaObj.sokutei_system_date.ToString("yyyy/MM/dd"));
            returnString.Append(" 更新日付:" + alcMeaObj.misokutei_create_datetime.ToString("yyyy/MM/dd"));
            returnString.Append(" 更新時間:" + alcMeaObj.misokutei_create_datetime.ToString("HH:mm:ss"));
            // The work type appears only when the attendance feature is on and the unmeasured-list
            // setting equals 0. Both conditions must hold.
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing && GlobalData.Setting.UnmeasredManageSection.unmeasredListManageUsingLeaveingAttendance == 0)
            {
                returnString.Append(" 勤務形態:" + alcMeaObj.kinmu_kubun_str);
            }

            // Each group name has its own switch, so either, both or neither may appear.
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(" 所属１:" + alcMeaObj.group1_cd_Name);
            }

            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(" 所属２:" + alcMeaObj.group2_cd_Name);
            }

            return returnString.ToString();
        }

        /// <summary>メール本文を作成する</summary>
        public virtual string MakeMailText(AlcMeasureObject alcMeaObj)
        {
            string returnString;
            // Uses the same way codes as MakeMailSubject, except that 22/23, 24/25 and 26 get
            // three different mobile bodies and 99 is not listed, so it gets an empty body.
            switch (alcMeaObj.sokutei_way)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 11:
                case 12:
                case 16:
                case 17:
                case 61:
                    // As in the subject, an endWay of 0 selects the temperature-only body.
                    if (alcMeaObj.sokutei_endWay == 0)
                    {
                        returnString = this.MakeLocalTemperatureMailText(alcMeaObj);
                    }
                    else
                    {
                        // 送信メール作成へ
                        returnString = this.MakeLocalSokuteiMailText(alcMeaObj);
                    }
                    break;

                case 21:
                    if (alcMeaObj.sokutei_endWay == 0)
                    {
                        returnString = this.MakeOtherOfficeGatherTemperatureMailText(alcMeaObj);
                    }
                    else
                    {
                        returnString = this.MakeOtherOfficeGatherMailText(alcMeaObj);
                    }
                    break;

                case 22:
                    returnString = this.MakeMobileMailText(alcMeaObj);
                    break;

                case 23:
                    returnString = this.MakeMobileMailText(alcMeaObj);
                    break;

                case 24:
                    returnString = this.MakeMobile2MailText(alcMeaObj);
                    break;

                case 25:
                    returnString = this.MakeMobile2MailText(alcMeaObj);
                    break;

                case 26:
                    returnString = this.MakeMobile3MailText(alcMeaObj);
                    break;

                case 31:
                    returnString = this.MakeZeroMailText(alcMeaObj);
                    break;

                case 51:
                case 52:
                    // 未測定メールだけど、必須のためこちらの関数を使う
                    returnString = this.MakeMisokuteiMailText(alcMeaObj);
                    break;
                default:
                    returnString = string.Empty;
                    break;
            }
            return returnString;
        }
        public virtual string MakeBldPeggingMailText(AlcMeasureObject alcMeaObj)
        {
            string returnString;
            // Body counterpart of MakeBldPeggingMailSubject, using the same five bld_way codes and
            // returning empty for any other value.
            switch (alcMeaObj.bld_way)
            {
                case 101:
                case 102:
                case 111:
                case 121:
                case 999:
                    returnString = this.MakeBldPeggingSokuteiMailText(alcMeaObj);
                    break;
                default:
                    returnString = string.Empty;
                    break;
            }
            return returnString;
        }

        public virtual string MakeBldMailText(BldMeasureObject bldMeaObj)
        {
            string returnString;
            // Body counterpart of MakeBldMailSubject, using the same five way codes.
            switch (bldMeaObj.sokutei_way)
            {
                case 101:
                case 102:
                case 111:
                case 121:
                case 999:
                    returnString = this.MakeBldSokuteiMailText(bldMeaObj);
                    break;
                default:
                    returnString = string.Empty;
                    break;
            }
            return returnString;
        }

        /// <summary>未測定メール本文を作成する</summary>
        public virtual string MakeMisokuteiMailText(AlcMeasureObject alcMeaObj)
        {
            // Same items and conditions as MakeMisokuteiMailSubject, but each item is its own type
            // A line ending in CRLF, such as "ID ：123".
            StringBuilder returnString = new StringBuilder();

            returnString.Append(this.MakeItemLineAlcProTypeA("ID", AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString()));
            returnString.Append(this.MakeItemLineAlcProTypeA("乗務員名", alcMeaObj.member_name));
            returnString.Append(this.MakeItemLineAlcProTypeA("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_elnoria_sendMail));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_str));
            }
            // Follows the same empty-versus-null rule for the reason as the subject.
            if (alcMeaObj.misokutei_txt == string.Empty)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("未測定理由", "キャンセル"));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("未測定理由", alcMeaObj.misokutei_txt));
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("営業日", alcMeaObj.sokutei_system_date.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("更新日付", alcMeaObj.misokutei_create_datetime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("更新時間", alcMeaObj.misokutei_create_datetime.ToString("HH:mm:ss")));
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing && GlobalData.Setting.UnmeasredManageSection.unmeasredListManageUsingLeaveingAttendance == 0)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("勤務形態", alcMeaObj.kinmu_kubun_str));
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属１", alcMeaObj.group1_cd_Name));
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属２", alcMeaObj.group2_cd_Name));
            }

            return returnString.ToString();
        }

        /// <summary>テストメール件名を作成する</summary>
        public virtual string MakeTestMailSubject()
        {
            // 件名作成
            StringBuilder returnString = new StringBuilder();
            // A fixed subject that does not depend on any record or setting.
            returnString.Append("アルコール測定結果メール テスト送信");

            return returnString.ToString();
        }

        /// <summary>テストメール本文を作成する</summary>
        public virtual string MakeTestMailText()
        {
            // 本文作成
            StringBuilder returnString = new StringBuilder();
            // Each fixed sentence is followed by CRLF. Appending string.Empty adds nothing, so
            // those steps only leave blank lines between the paragraphs.
            returnString.Append("このメールは下記の場所で設定した送信先に、");
            returnString.Append("\r\n");
            returnString.Append("アルコール測定結果のメールが配信できるかを");
            returnString.Append("\r\n");
            returnString.Append("確認するために送信されたテストメールです。");
            returnString.Append("\r\n");
            returnString.Append("別途、送信者から到着の確認の連絡がある場合がございます。");
            returnString.Append("\r\n");
            returnString.Append(string.Empty);
            returnString.Append("\r\n");
            returnString.Append("専用アプリケーションから送信しておりますので、");
            returnString.Append("\r\n");
            returnString.Append("ご返信いただいても、送信者へ内容はお伝えできません。");
            returnString.Append("\r\n");
            returnString.Append("また、アプリケーションに異常をきたす場合もございますので、");
            returnString.Append("\r\n");
            returnString.Append("送信アドレスへのご返信は行わないようにお願いいたします。");
            returnString.Append("\r\n");
            returnString.Append(string.Empty);
            returnString.Append("\r\n");
            returnString.Append(string.Empty);
            returnString.Append("\r\n");
            returnString.Append("設置場所：");
            returnString.Append("\r\n");
            // Ends with the office name read from the print section of the settings at call time,
            // followed by CRLF.
            returnString.Append(GlobalData.Setting.PrintSerction.officeName);
            returnString.Append("\r\n");

            return returnString.ToString();
        }

        /// <summary>インフォメーションメール本文（バージョン）を作成する</summary>
        public virtual string MakeInfometionMailTextVer(string verBefore, string verAfter)
        {
            // 本文作成
            StringBuilder returnString = new StringBuilder();

            // For example, "1.0" to "1.1" gives the header line, then the version label, a dash,
            // 1.0→1.1 and the upgrade tag, followed by two CRLFs.
            returnString.Append("【更新情報】");
            returnString.Append("\r\n");
            returnString.Append("［測定アプリケーションバージョン］");
            returnString.Append("－");
            returnString.Append(verBefore);
            returnString.Append("→");
            returnString.Append(verAfter);

            // Compares the two version strings as text with string.Compare, so the tag follows
            // text order. Only a before value that sorts strictly first counts as an upgrade, and
            // equal strings get the downgrade tag.
            if (string.Compare(verBefore, verAfter) < 0)
            {
                returnString.Append("<アップグレード>");
            }
            else
            {
                returnString.Append("<ダウングレード>");
            }
            returnString.Append("\r\n");
            returnString.Append("\r\n");

            return returnString.ToString();
        }

        /// <summary>インフォメーションメール本文（ユーザー情報）を作成する</summary>
        public virtual string MakeInfometionMailTextUserInfo()
        {
            // 本文作成
            StringBuilder returnString = new StringBuilder();

            // Lists the five customer settings, each as label, dash, value and CRLF. These are the
            // same five fields that checkUserInfo sums.
            returnString.Append("【お客様情報】");
            returnString.Append("\r\n");
            returnString.Append("［会社名］");
            returnString.Append("－");
            returnString.Append(GlobalData.Setting.UpdateSection.resultToTD_CompanyName);
            returnString.Append("\r\n");
            returnString.Append("［営業所名］");
            returnString.Append("－");
            returnString.Append(GlobalData.Setting.UpdateSection.ResultToTD_OfficeName);
            returnString.Append("\r\n");
            returnString.Append("［住所］");
            returnString.Append("－");
            returnString.Append(GlobalData.Setting.UpdateSection.resultToTD_Address);
            returnString.Append("\r\n");
            returnString.Append("［電話番号］");
            returnString.Append("－");
            returnString.Append(GlobalData.Setting.UpdateSection.resultToTD_TelNumber);
            returnString.Append("\r\n");
            returnString.Append("［お客様番号］");
            returnString.Append("－");
            returnString.Append(GlobalData.Setting.UpdateSection.resultToTD_LeapCode);
            returnString.Append("\r\n");

            return returnString.ToString();
        }

        /// <summary>お客様問い合わせメール件名を作成する</summary>
        public virtual string MakeInquiryMailSubject(SendSupportMailObject mailObj)
        {
            // 件名作成
            StringBuilder returnString = new StringBuilder();
            // Date and time come from DateTime.Now when the subject is built, not from the mail
            // object.
            returnString.Append("[お客様問い合わせ]");
            returnString.Append(" 会社名:" + mailObj.CompanyName);
            returnString.Append(" 営業所名:" + mailObj.OfficeName);
            returnString.Append(" 日付:" + DateTime.Now.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + DateTime.Now.ToString("HH:mm:ss"));

            return returnString.ToString();
        }

        /// <summary>お客様問い合わせメール本文を作成する</summary>
        public virtual string MakeInquiryMailText(SendSupportMailObject mailObj)
        {
            // 本文作成
            StringBuilder returnString = new StringBuilder();
            // AppendLine adds Environment.NewLine, while the item lines add an explicit CRLF. Both
            // are CRLF on Windows.
            returnString.AppendLine("お客様から下記の内容で問い合わせがきました。");
            returnString.AppendLine("ご対応をお願いします。");
            returnString.AppendLine();
            returnString.AppendLine("【お客様情報】");
            returnString.Append(this.MakeItemLineAlcProTypeA("お客様コード", mailObj.CustomerCode));
            returnString.Append(this.MakeItemLineAlcProTypeA("会社名", mailObj.CompanyName));
            returnString.Append(this.MakeItemLineAlcProTypeA("営業所名", mailObj.OfficeName));
            returnString.Append(this.MakeItemLineAlcProTypeA("住所", mailObj.Address));
            returnString.Append(this.MakeItemLineAlcProTypeA("担当者名", mailObj.UserName));
            returnString.Append(this.MakeItemLineAlcProTypeA("連絡先", mailObj.PhoneNumber));
            returnString.Append(this.MakeItemLineAlcProTypeA("使用製品", mailObj.UseProduct));
            returnString.AppendLine();
            returnString.AppendLine("【PCスペック】");
            returnString.Append(this.MakeItemLineAlcProTypeA("OS", mailObj.OsInfo));
            returnString.Append(this.MakeItemLineAlcProTypeA("CPU", mailObj.CpuInfo));
            returnString.Append(this.MakeItemLineAlcProTypeA("メモリ", mailObj.MemoryInfo));
            returnString.Append(this.MakeItemLineAlcProTypeA("その他", mailObj.OtherInfo));
            returnString.AppendLine();
            returnString.AppendLine("【問い合わせ内容】");
            returnString.Append(this.MakeItemLineAlcProTypeA("発生頻度", mailObj.Frequency));
            returnString.Append(this.MakeItemLineAlcProTypeA("症状", mailObj.InquiryDetail));
            returnString.AppendLine();
            returnString.AppendLine("【バージョン情報】");
            returnString.Append(this.MakeItemLineAlcProTypeA("APP", mailObj.AppVersion));
            returnString.Append(this.MakeItemLineAlcProTypeA("ROM", mailObj.RomVersion));
            returnString.AppendLine();
            returnString.AppendLine("【血圧器設定情報】");
            returnString.Append(this.MakeItemLineAlcProTypeA("血圧器設定", mailObj.BldSetting));
            returnString.AppendLine();

            // The thermometer block is added only when the temperature feature is on. Otherwise
            // the body ends after the blood-pressure block.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature)
            {
                returnString.AppendLine("【体温計設定情報】");
                returnString.Append(this.MakeItemLineAlcProTypeA("体温計設定", mailObj.ThermometerSetting));
                returnString.AppendLine();
            }

            return returnString.ToString();
        }

        /// <summary>測定結果 頭部作成</summary>
        protected virtual string MakeMailHeader(AlcMeasureObject alcMeaObj)
        {
            // The nine local ways accepted by DecisionMeasurelocation use the subject as it is.
            // Every other way gets an FWn: prefix.
            string header = string.Empty;
            if (this.DecisionMeasurelocation(alcMeaObj.sokutei_way))
            {
                header = this.MakeMailSubject(alcMeaObj);
            }
            else
            {
                // The pre-increment changes the record itself: fw_count 0 becomes 1 and the header
                // starts "FW1:". Calling this twice on one record raises the count twice.
                header = this.MakeForwardingString(++alcMeaObj.fw_count) + this.MakeMailSubject(alcMeaObj);
            }
            return header;
        }

        /// <summary>測定結果 頭部作成</summary>
        protected virtual string MakeMailHeaderBldPegging(AlcMeasureObject alcMeaObj)
        {
            string header = string.Empty;
            // For blood pressure linked to an alcohol record, bld_way 101, 102 and 121 count as
            // local. 111, 999 and any other value get the prefix and raise fw_count.
            if (this.DecisionMeasurelocation_BldMeasure(alcMeaObj.bld_way))
            {
                // Calls the subject builder directly, so even an unlisted bld_way gets a full
                // subject here, unlike MakeBldPeggingMailSubject.
                header = this.MakeBldPeggingSokuteiMailSubject(alcMeaObj);
            }
            else
            {
                header = this.MakeForwardingString(++alcMeaObj.fw_count) + this.MakeBldPeggingSokuteiMailSubject(alcMeaObj);
            }
            return header;
        }

        /// <summary>血圧測定結果 頭部作成</summary>
        protected virtual string MakeMailHeader(BldMeasureObject bldMeaObj)
        {
            string header = string.Empty;
            // Local ways 101, 102 and 121 keep the plain subject, and other ways raise fw_count.
            // Since MakeBldMailSubject returns empty for unlisted ways, such a record gets only
            // the FWn: prefix, for example "FW1:".
            if (this.DecisionMeasurelocation_BldMeasure(bldMeaObj.sokutei_way))
            {
                header = this.MakeBldMailSubject(bldMeaObj);
            }
            else
            {
                header = this.MakeForwardingString(++bldMeaObj.fw_count) + this.MakeBldMailSubject(bldMeaObj);
            }
            return header;
        }

        /// <summary>未測定メール 頭部作成</summary>
        protected virtual string MakeMisokuteiMailHeader(AlcMeasureObject alcMeaObj)
        {
            string header = string.Empty;
            // Way 51 gets the plain subject, and way 52 gets FWn: plus the subject with fw_count
            // raised. Any other way leaves the header empty, with no subject at all.
            if (alcMeaObj.sokutei_way == 51)
            {
                header = this.MakeMailSubject(alcMeaObj);
            }
            else if (alcMeaObj.sokutei_way == 52)
            {
                header = this.MakeForwardingString(++alcMeaObj.fw_count) + this.MakeMailSubject(alcMeaObj);
            }
            return header;
        }

        /// <summary>送信ファイルをUNSEND格納に設定し保存する</summary>
        protected virtual void MakeUnSendMailData(UnSendMailFileObject unSndMailFileObj, string filefullPath)
        {
            // Uses the same XML conversion as the measurement writers, but writes to a path the
            // caller chooses, with no existence check or renaming.
            MsgObject msgObj = new MsgObject();
            FileAccessClass fileAccessObj = new FileAccessClass();
            XmlAccessClass xmlAccessObj = new XmlAccessClass();
            XmlDocument xmlDocSetting = new XmlDocument();
            List<XmlNode> enCodeNodeList = new List<XmlNode>();

            // Xml設定情報書き込み
            xmlAccessObj.ConvertXMLDocumentFromObject(xmlDocSetting, unSndMailFileObj, enCodeNodeList, "1.0", "UTF-8", "SettingFileEnc", typeof(GlobalData).Namespace);

            // ファイル書き込み
            fileAccessObj.WriteXMLFile(filefullPath, System.Text.Encoding.UTF8, xmlDocSetting);
        }

        /// <summary>
        /// アルコール測定のメール本文を作る　自社click
        /// </summary>
        protected virtual string MakeLocalSokuteiMailText(AlcMeasureObject alcMeaObj, bool isBldMeasurePegging = false)
        {
            // Lines in order are ID, name, result, date, time, place and licence limit, then
            // optional work type and car number, group names and temperature lines, each in type A
            // format.
            StringBuilder returnString = new StringBuilder();

            returnString.Append(this.MakeItemLineAlcProTypeA("ID", AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString()));
            returnString.Append(this.MakeItemLineAlcProTypeA("乗務員名", alcMeaObj.member_name));
            // With the BAC unit setting, the result is followed by " %BAC". Otherwise the bare
            // number is shown with three decimals, so 0.15 becomes 0.150.
            if (GlobalData.Setting.InternationalSection.alcoholUnitStatus == GlobalConstClass.AlcoholUnitStatus.BAC)  // %BAC表記 %の場合
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定結果", alcMeaObj.sokutei_result.ToString("0.000") + " %BAC"));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定結果", alcMeaObj.sokutei_result.ToString("0.000")));
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_elnoria_sendMail));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_str));
            }
            // The licence-limit line is printed unconditionally here, unlike in the second and
            // third mobile bodies.
            returnString.Append(this.MakeItemLineAlcProTypeA("免許期限", alcMeaObj.sokutei_licLimitDays_str));

            // The car number depends on both switches: it appears only inside the attendance
            // branch, and only when isUsingCarNo is also on.
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("勤務形態", alcMeaObj.kinmu_kubun_str));
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(this.MakeItemLineAlcProTypeA("車番", alcMeaObj.car_no_str));
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属１", alcMeaObj.group1_cd_Name));
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属２", alcMeaObj.group2_cd_Name));
            }

            // Prints the stored normal-temperature text and the thermometer model. A missing
            // TemperatureMeasure leaves the model empty instead of throwing.
            if (GlobalData.Setting.TemperatureSection.isUseTemperature)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("体温(平熱)", alcMeaObj.bld_taion_Normal));
                string kisyu = string.Empty;
                if(alcMeaObj.TemperatureMeasure != null)
                {
                    kisyu = alcMeaObj.TemperatureMeasure.kisyu;
                }
                returnString.Append(this.MakeItemLineAlcProTypeA("体温機種", kisyu));
            }
            
            return returnString.ToString();
        }

        protected virtual string MakeBldPeggingSokuteiMailText(AlcMeasureObject alcMeaObj)
        {
            // Each blood-pressure value is followed by its average text in brackets, so 120 with
            // average text 118 gives "120(118)".
            StringBuilder returnString = new StringBuilder();

            returnString.Append(this.MakeItemLineAlcProTypeA("ID", AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString()));
            returnString.Append(this.MakeItemLineAlcProTypeA("乗務員名", alcMeaObj.member_name));
            returnString.Append(this.MakeItemLineAlcProTypeA("最高血圧(平均)", alcMeaObj.bld_hi.ToString() + "(" + alcMeaObj.bld_hi_per_str + ")"));
            returnString.Append(this.MakeItemLineAlcProTypeA("最低血圧(平均)", alcMeaObj.bld_low.ToString() + "(" + alcMeaObj.bld_low_per_str + ")"));
            returnString.Append(this.MakeItemLineAlcProTypeA("脈拍(平均)", alcMeaObj.bld_pulse.ToString() + "(" + alcMeaObj.bld_pulse_per_str + ")"));
            returnString.Append(this.MakeItemLineAlcProTypeA("備考", alcMeaObj.biko_str));
            // Date and time come from bld_dateTime here, and the non-customised place from
            // bld_placeName. The linked subject instead uses the alcohol record's sokutei_dateTime
            // and sokutei_place_str.
            returnString.Append(this.MakeItemLineAlcProTypeA("日付", alcMeaObj.bld_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("時間", alcMeaObj.bld_dateTime.ToString("HH:mm:ss")));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_elnoria_sendMail));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.bld_placeName));
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("免許期限", alcMeaObj.bld_licLimitDays_str));

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属１", alcMeaObj.group1_cd_Name));
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属２", alcMeaObj.group2_cd_Name));
            }

            return returnString.ToString();
        }

        protected virtual string MakeBldSokuteiMailText(BldMeasureObject bldMeaObj)
        {
            StringBuilder returnString = new StringBuilder();

            // Standalone version: every value comes from the BldMeasureObject, and the group names
            // come from group1_Name and group2_Name.
            returnString.Append(this.MakeItemLineAlcProTypeA("ID", AlcRecUtilityClass.SetIDToNumber(bldMeaObj.member_id).ToString()));
            returnString.Append(this.MakeItemLineAlcProTypeA("乗務員名", bldMeaObj.member_name));
            returnString.Append(this.MakeItemLineAlcProTypeA("最高血圧(平均)", bldMeaObj.bld_hi.ToString() + "(" + bldMeaObj.bld_hi_per_str + ")"));
            returnString.Append(this.MakeItemLineAlcProTypeA("最低血圧(平均)", bldMeaObj.bld_low.ToString() + "(" + bldMeaObj.bld_low_per_str + ")"));
            returnString.Append(this.MakeItemLineAlcProTypeA("脈拍(平均)", bldMeaObj.bld_pulse.ToString() + "(" + bldMeaObj.bld_pulse_per_str + ")"));
            returnString.Append(this.MakeItemLineAlcProTypeA("備考", bldMeaObj.biko_str));
            returnString.Append(this.MakeItemLineAlcProTypeA("日付", bldMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("時間", bldMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", bldMeaObj.sokutei_place_elnoria_sendMail));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", bldMeaObj.sokutei_place_str));
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("免許期限", bldMeaObj.sokutei_licLimitDays_str));

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属１", bldMeaObj.group1_Name));
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属２", bldMeaObj.group2_Name));
            }
            return returnString.ToString();
        }

        /// <summary>
        /// アルコール測定のメール本文を作る　他事業所
        /// </summary>
        protected virtual string MakeOtherOfficeGatherMailText(AlcMeasureObject alcMeaObj)
        {
            // Unlike the local body, the place is always sokutei_placeName, with no
            // customised-place option.
            StringBuilder returnString = new StringBuilder();

            returnString.Append(this.MakeItemLineAlcProTypeA("ID", AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString()));
            returnString.Append(this.MakeItemLineAlcProTypeA("乗務員名", alcMeaObj.member_name));
            if (GlobalData.Setting.InternationalSection.alcoholUnitStatus == GlobalConstClass.AlcoholUnitStatus.BAC)  // %BAC表記の場合
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定結果", alcMeaObj.sokutei_result.ToString("0.000") + " %BAC"));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定結果", alcMeaObj.sokutei_result.ToString("0.000")));
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_placeName));
            returnString.Append(this.MakeItemLineAlcProTypeA("免許期限", alcMeaObj.sokutei_licLimitDays_str));

            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("勤務形態", alcMeaObj.kinmu_kubun_str));
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(this.MakeItemLineAlcProTypeA("車番", alcMeaObj.car_no_str));
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属１", alcMeaObj.group1_cd_Name));
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属２", alcMeaObj.group2_cd_Name));
            }

            if (GlobalData.Setting.TemperatureSection.isUseTemperature)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("体温(平熱)", alcMeaObj.bld_taion_Normal));
                string kisyu = string.Empty;
                if (alcMeaObj.TemperatureMeasure != null)
                {
                    kisyu = alcMeaObj.TemperatureMeasure.kisyu;
                }
                returnString.Append(this.MakeItemLineAlcProTypeA("体温機種", kisyu));
            }

            return returnString.ToString();
        }

        /// <summary>
        /// アルコール測定のメール本文を作る　携帯
        /// </summary>
        protected virtual string MakeMobileMailText(AlcMeasureObject alcMeaObj)
        {
            StringBuilder returnString = new StringBuilder();

            // The ID is member_id as stored, without SetIDToNumber. The result always shows three
            // decimals and no unit suffix.
            returnString.Append(this.MakeItemLineMobile("ID", alcMeaObj.member_id));
            returnString.Append(this.MakeItemLineMobile("測定結果", alcMeaObj.sokutei_result.ToString("0.000")));
            returnString.Append(this.MakeItemLineMobile("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineMobile("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            returnString.Append(this.MakeItemLineMobile("緯度", alcMeaObj.sokutei_placeIdo));
            returnString.Append(this.MakeItemLineMobile("経度", alcMeaObj.sokutei_placeKeido));
            // The address line is skipped when the address is null or empty.
            if (!string.IsNullOrEmpty(alcMeaObj.sokutei_placeAddress))
            {
                returnString.Append(this.MakeItemLineMobile("測定住所", alcMeaObj.sokutei_placeAddress));
            }

            // フッター　★特に理由はないが、この位置にいる　バージョン更新などで空白行が消えないように
            returnString.Append("\r\n");
            // フッター　★特に理由はないが、この位置にいる　バージョン更新などで空白行が消えないように
            returnString.Append(this.MakeItemLineMobile("測定回数", alcMeaObj.sokutei_count.ToString("0000")));

            // Before this return, the footer adds an empty CRLF line and then the measurement
            // count padded to four digits, so 7 becomes 0007.
            return returnString.ToString();
        }

        /// <summary>
        /// アルコール測定のメール本文を作る　携帯
        /// </summary>
        protected virtual string MakeMobile2MailText(AlcMeasureObject alcMeaObj)
        {
            StringBuilder returnString = new StringBuilder();

            // Extends the first mobile body with optional place, work type and licence lines
            // placed before the footer.
            returnString.Append(this.MakeItemLineMobile("ID", alcMeaObj.member_id));
            returnString.Append(this.MakeItemLineMobile("測定結果", alcMeaObj.sokutei_result.ToString("0.000")));
            returnString.Append(this.MakeItemLineMobile("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineMobile("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            returnString.Append(this.MakeItemLineMobile("緯度", alcMeaObj.sokutei_placeIdo));
            returnString.Append(this.MakeItemLineMobile("経度", alcMeaObj.sokutei_placeKeido));
            if (!string.IsNullOrEmpty(alcMeaObj.sokutei_placeAddress))
            {
                returnString.Append(this.MakeItemLineMobile("測定住所", alcMeaObj.sokutei_placeAddress));
            }
            // The place line is added when sokutei_placeName is non-empty, but it shows
            // sokutei_place_str in type A format, with a full-width colon, unlike the
            // mobile-format lines around it.
            if (!string.IsNullOrEmpty(alcMeaObj.sokutei_placeName))
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_str));
            }

            // Adds the work-type line for any non-zero kinmu_kubun.
            if (alcMeaObj.kinmu_kubun != 0)
            {
                returnString.Append(this.MakeItemLineMobile("勤務形態", alcMeaObj.kinmu_kubun_str));
            }

            // A negative licence limit skips the line. A value of 0 or more prints it.
            if (alcMeaObj.sokutei_licLimitDays >= 0)
            {
                returnString.Append(this.MakeItemLineMobile("免許期限", alcMeaObj.sokutei_licLimitDays_str));
            }

            // フッター　★特に理由はないが、この位置にいる　バージョン更新などで空白行が消えないように
            returnString.Append("\r\n");
            // フッター　★特に理由はないが、この位置にいる　バージョン更新などで空白行が消えないように
            returnString.Append(this.MakeItemLineMobile("シリアル", alcMeaObj.sensor_cerial));
            // After a blank line, the footer shows the sensor serial and then the count padded to
            // five digits, so 7 becomes 00007.
            returnString.Append(this.MakeItemLineMobile("測定回数", alcMeaObj.sokutei_count.ToString("00000")));

            return returnString.ToString();
        }

        /// <summary>
        /// アルコール測定のメール本文を作る　携帯3
        /// </summary>
        protected virtual string MakeMobile3MailText(AlcMeasureObject alcMeaObj)
        {
            StringBuilder returnString = new StringBuilder();

            returnString.Append(this.MakeItemLineMobile("ID", alcMeaObj.member_id));
            // Same as the second mobile body except that the result has two decimals, so 0.15
            // stays 0.15 instead of 0.150. This matches the way-26 branch of
            // MakeMobileMailSubject.
            returnString.Append(this.MakeItemLineMobile("測定結果", alcMeaObj.sokutei_result.ToString("0.00")));
            returnString.Append(this.MakeItemLineMobile("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineMobile("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            returnString.Append(this.MakeItemLineMobile("緯度", alcMeaObj.sokutei_placeIdo));
            returnString.Append(this.MakeItemLineMobile("経度", alcMeaObj.sokutei_placeKeido));
            if (!string.IsNullOrEmpty(alcMeaObj.sokutei_placeAddress))
            {
                returnString.Append(this.MakeItemLineMobile("測定住所", alcMeaObj.sokutei_placeAddress));
            }
            if (!string.IsNullOrEmpty(alcMeaObj.sokutei_placeName))
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_str));
            }

            if (alcMeaObj.kinmu_kubun != 0)
            {
                returnString.Append(this.MakeItemLineMobile("勤務形態", alcMeaObj.kinmu_kubun_str));
            }

            if (alcMeaObj.sokutei_licLimitDays >= 0)
            {
                returnString.Append(this.MakeItemLineMobile("免許期限", alcMeaObj.sokutei_licLimitDays_str));
            }

            // フッター　★特に理由はないが、この位置にいる　バージョン更新などで空白行が消えないように
            returnString.Append("\r\n");
            // フッター　★特に理由はないが、この位置にいる　バージョン更新などで空白行が消えないように
            returnString.Append(this.MakeItemLineMobile("シリアル", alcMeaObj.sensor_cerial));
            returnString.Append(this.MakeItemLineMobile("測定回数", alcMeaObj.sokutei_count.ToString("00000")));

            return returnString.ToString();
        }

        /// <summary>ZEROのメール本文を作る</summary>
        protected virtual string MakeZeroMailText(AlcMeasureObject alcMeaObj)
        {
            StringBuilder returnString = new StringBuilder();

            // Returns one fixed sentence whatever the record holds. MakeMailSubject and
            // MakeMailText both use it for way 31.
            returnString.Append("現在ZEROからのメール転送は非対応となります。");

            return returnString.ToString();
        }

        /// <summary>Line1項目名(携帯型) 作成</summary>
        protected virtual string MakeItemLineMobile(string itemName, string itemValue)
        {
            // Joins the mobile label, the value and CRLF, so "ID" and "123" give "ID : 123" plus
            // CRLF. A null value leaves just the label and the line break.
            StringBuilder retIt = new StringBuilder();
            retIt.Append(this.MakeItemNameMobile(itemName));
            retIt.Append(itemValue);
            retIt.Append("\r\n");
            return retIt.ToString();
        }

        /// <summary>Line1項目名(ALCPRO型A) 作成</summary>
        protected virtual string MakeItemLineAlcProTypeA(string itemName, string itemValue)
        {
            // Joins the type A label, the value and CRLF, so "ID" and "123" give "ID ：123" plus
            // CRLF.
            StringBuilder retIt = new StringBuilder();
            retIt.Append(this.MakeItemNameAlcProTypeA(itemName));
            retIt.Append(itemValue);
            retIt.Append("\r\n");
            return retIt.ToString();
        }

        protected virtual bool DecisionMeasurelocation(short sokuteiWay)
        {
            // True for the nine local ways that MakeMailSubject and MakeMailText also group
            // together. Ways 21 to 26 and all others return false, so their headers get the FWn:
            // prefix.
            if (sokuteiWay == 1 ||
                sokuteiWay == 2 ||
                sokuteiWay == 3 ||
                sokuteiWay == 4 ||
                sokuteiWay == 11 ||
                sokuteiWay == 12 ||
                sokuteiWay == 16 ||
                sokuteiWay == 17 ||
                sokuteiWay == 61)
            {
                return true;
            }
            return false;
        }

        protected virtual bool DecisionMeasurelocation_BldMeasure(short sokuteiWay)
        {
            // Only 101, 102 and 121 are local. 111 and 999 are accepted by the blood-pressure
            // subject and text switches but count as forwarded here.
            if (sokuteiWay == 101 ||
                sokuteiWay == 102 ||
                sokuteiWay == 121
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>測定結果 自社Subject作成 (自社)(ヘッダ付加)</summary>
        protected virtual string MakeLocalSokuteiMailSubject(AlcMeasureObject alcMeaObj)
        {
            // Single-line form of the local body: the same items under the same conditions,
            // separated by spaces and ending with the confirmation code.
            StringBuilder returnString = new StringBuilder();
            returnString.Append("［アルコール測定結果］");
            returnString.Append(" ID:" + AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString());
            returnString.Append(" 乗務員名:" + alcMeaObj.member_name);
            // The subject shows the result with three decimals and no %BAC suffix, whatever the
            // unit setting.
            returnString.Append(" 測定結果:" + alcMeaObj.sokutei_result.ToString("0.000"));
            returnString.Append(" 日付:" + alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_elnoria_sendMail);
            }
            else
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_str);
            }
            returnString.Append(" 免許期限:" + alcMeaObj.sokutei_licLimitDays_str);
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(" 勤務形態:" + alcMeaObj.kinmu_kubun_str);
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(" 車番:" + alcMeaObj.car_no_str);
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(" 所属１:" + alcMeaObj.group1_cd_Name);
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(" 所属２:" + alcMeaObj.group2_cd_Name);
            }

            if (GlobalData.Setting.TemperatureSection.isUseTemperature)
            {
                returnString.Append(" 体温(平熱):" + alcMeaObj.bld_taion_Normal);
                string kisyu = string.Empty;
                if (alcMeaObj.TemperatureMeasure != null)
                {
                    kisyu = alcMeaObj.TemperatureMeasure.kisyu;
                }
                returnString.Append(" 体温機種:" + kisyu);
            }
            // The confirmation code is padded to four digits, so 42 becomes 0042.
            returnString.Append(" 確認コード:" + alcMeaObj.mailCheckCode.ToString("0000"));

            return returnString.ToString();
        }

        protected virtual string MakeBldPeggingSokuteiMailSubject(AlcMeasureObject alcMeaObj)
        {
            StringBuilder returnString = new StringBuilder();
            // Takes the date, place and licence from the alcohol record's sokutei fields. The
            // matching body uses the blood-pressure date and place instead.
            returnString.Append("［血圧測定結果］");
            returnString.Append(" ID:" + AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString());
            returnString.Append(" 乗務員名:" + alcMeaObj.member_name);
            returnString.Append(" 最高血圧(平均):" + alcMeaObj.bld_hi.ToString() + "(" + alcMeaObj.bld_hi_per_str + ")");
            returnString.Append(" 最低血圧(平均):" + alcMeaObj.bld_low.ToString() + "(" + alcMeaObj.bld_low_per_str + ")");
            returnString.Append(" 脈拍(平均):" + alcMeaObj.bld_pulse.ToString() + "(" + alcMeaObj.bld_pulse_per_str + ")");
            returnString.Append(" 日付:" + alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_elnoria_sendMail);
            }
            else
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_str);
            }
            returnString.Append(" 免許期限:" + alcMeaObj.sokutei_licLimitDays_str);
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(" 所属１:" + alcMeaObj.group1_cd_Name);
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(" 所属２:" + alcMeaObj.group2_cd_Name);
            }
            return returnString.ToString();
        }

        /// <summary>血圧測定結果 Subject作成(ヘッダ付加)</summary>
        protected virtual string MakeBldSokuteiMailSubject(BldMeasureObject bldMeaObj)
        {
            StringBuilder returnString = new StringBuilder();
            // Single-line form of MakeBldSokuteiMailText, built from the same standalone record
            // fields and group name fields.
            returnString.Append("［血圧測定結果］");
            returnString.Append(" ID:" + AlcRecUtilityClass.SetIDToNumber(bldMeaObj.member_id).ToString());
            returnString.Append(" 乗務員名:" + bldMeaObj.member_name);
            returnString.Append(" 最高血圧(平均):" + bldMeaObj.bld_hi.ToString() + "(" + bldMeaObj.bld_hi_per_str + ")");
            returnString.Append(" 最低血圧(平均):" + bldMeaObj.bld_low.ToString() + "(" + bldMeaObj.bld_low_per_str + ")");
            returnString.Append(" 脈拍(平均):" + bldMeaObj.bld_pulse.ToString() + "(" + bldMeaObj.bld_pulse_per_str + ")");
            returnString.Append(" 日付:" + bldMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + bldMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(" 測定場所:" + bldMeaObj.sokutei_place_elnoria_sendMail);
            }
            else
            {
                returnString.Append(" 測定場所:" + bldMeaObj.sokutei_place_str);
            }
            returnString.Append(" 免許期限:" + bldMeaObj.sokutei_licLimitDays_str);
            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(" 所属１:" + bldMeaObj.group1_Name);
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(" 所属２:" + bldMeaObj.group2_Name);
            }
            return returnString.ToString();
        }

        /// <summary>測定結果 他事業所Subject作成(ヘッダ付加)</summary>
        protected virtual string MakeOtherOfficeGatherMailSubject(AlcMeasureObject alcMeaObj)
        {
            // Same items as the local subject, except that the place is always sokutei_placeName,
            // with no customised-place option.
            StringBuilder returnString = new StringBuilder();
            returnString.Append("［アルコール測定結果］");
            returnString.Append(" ID:" + AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString());
            returnString.Append(" 乗務員名:" + alcMeaObj.member_name);
            returnString.Append(" 測定結果:" + alcMeaObj.sokutei_result.ToString("0.000"));
            returnString.Append(" 日付:" + alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));
            returnString.Append(" 測定場所:" + alcMeaObj.sokutei_placeName);
            returnString.Append(" 免許期限:" + alcMeaObj.sokutei_licLimitDays_str);
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(" 勤務形態:" + alcMeaObj.kinmu_kubun_str);
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(" 車番:" + alcMeaObj.car_no_str);
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(" 所属１:" + alcMeaObj.group1_cd_Name);
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(" 所属２:" + alcMeaObj.group2_cd_Name);
            }

            if (GlobalData.Setting.TemperatureSection.isUseTemperature)
            {
                returnString.Append(" 体温(平熱):" + alcMeaObj.bld_taion_Normal);
                string kisyu = string.Empty;
                if (alcMeaObj.TemperatureMeasure != null)
                {
                    kisyu = alcMeaObj.TemperatureMeasure.kisyu;
                }
                returnString.Append(" 体温機種:" + kisyu);
            }
            returnString.Append(" 確認コード:" + alcMeaObj.mailCheckCode.ToString("0000"));

            return returnString.ToString();
        }

        /// <summary>測定結果 携帯Subject作成(ヘッダ付加)</summary>
        protected virtual string MakeMobileMailSubject(AlcMeasureObject alcMeaObj)
        {
            // 件名作成
            StringBuilder returnString = new StringBuilder();
            // The mobile subject prints member_id as stored and carries only the ID, name, result,
            // date and time.
            returnString.Append("[アルコール測定結果(ALC-MOBILE)]");
            returnString.Append(" ID:" + alcMeaObj.member_id);
            returnString.Append(" 乗務員名:" + alcMeaObj.member_name);
            // Way 26 prints two decimals and every other way three, matching the third mobile body
            // and the other two mobile bodies.
            if (alcMeaObj.sokutei_way == 26)
            {
                returnString.Append(" 測定結果:" + alcMeaObj.sokutei_result.ToString("0.00"));
            }
            else
            {
                returnString.Append(" 測定結果:" + alcMeaObj.sokutei_result.ToString("0.000"));
            }
            returnString.Append(" 日付:" + alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));

            return returnString.ToString();
        }

        /// <summary>
        /// インフォメーションメール件名を作成する
        /// </summary>
        protected virtual string MakeInfometionMailSubject()
        {
            // 件名作成
            StringBuilder returnString = new StringBuilder();
            // A fixed subject that SendInfometionMail uses for every version-change notice.
            returnString.Append("測定アプリケーションバージョン変更の通達");

            return returnString.ToString();
        }

        /// <summary>測定結果 自社　体温Subject作成 (自社)(ヘッダ付加)</summary>
        protected virtual string MakeLocalTemperatureMailSubject(AlcMeasureObject alcMeaObj)
        {
            // The temperature-only subject used when sokutei_endWay is 0 on a local way. It leaves
            // out the alcohol result and the confirmation code but keeps the place, licence, work
            // type and groups.
            StringBuilder returnString = new StringBuilder();
            returnString.Append("［体温測定結果（アルコール測定紐付き）］");
            returnString.Append(" ID:" + AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString());
            returnString.Append(" 乗務員名:" + alcMeaObj.member_name);
            returnString.Append(" 体温(平熱):" + alcMeaObj.bld_taion_Normal);
            string kisyu = string.Empty;
            if (alcMeaObj.TemperatureMeasure != null)
            {
                kisyu = alcMeaObj.TemperatureMeasure.kisyu;
            }
            returnString.Append(" 体温機種:" + kisyu);
            returnString.Append(" 日付:" + alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_elnoria_sendMail);
            }
            else
            {
                returnString.Append(" 測定場所:" + alcMeaObj.sokutei_place_str);
            }
            returnString.Append(" 免許期限:" + alcMeaObj.sokutei_licLimitDays_str);
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(" 勤務形態:" + alcMeaObj.kinmu_kubun_str);
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(" 車番:" + alcMeaObj.car_no_str);
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(" 所属１:" + alcMeaObj.group1_cd_Name);
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(" 所属２:" + alcMeaObj.group2_cd_Name);
            }
            return returnString.ToString();
        }

        /// <summary>測定結果 他事業所　体温Subject作成(ヘッダ付加)</summary>
        protected virtual string MakeOtherOfficeGatherTemperatureMailSubject(AlcMeasureObject alcMeaObj)
        {
            // Same as the local temperature subject, except that the place is always
            // sokutei_placeName.
            StringBuilder returnString = new StringBuilder();
            returnString.Append("［体温測定結果（アルコール測定紐付き）］");
            returnString.Append(" ID:" + AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString());
            returnString.Append(" 乗務員名:" + alcMeaObj.member_name);
            returnString.Append(" 体温(平熱):" + alcMeaObj.bld_taion_Normal);
            string kisyu = string.Empty;
            if (alcMeaObj.TemperatureMeasure != null)
            {
                kisyu = alcMeaObj.TemperatureMeasure.kisyu;
            }
            returnString.Append(" 体温機種:" + kisyu);
            returnString.Append(" 日付:" + alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd"));
            returnString.Append(" 時間:" + alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss"));
            returnString.Append(" 測定場所:" + alcMeaObj.sokutei_placeName);
            returnString.Append(" 免許期限:" + alcMeaObj.sokutei_licLimitDays_str);
            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(" 勤務形態:" + alcMeaObj.kinmu_kubun_str);
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(" 車番:" + alcMeaObj.car_no_str);
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(" 所属１:" + alcMeaObj.group1_cd_Name);
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(" 所属２:" + alcMeaObj.group2_cd_Name);
            }
            return returnString.ToString();
        }

        /// <summary>
        /// アルコール測定の体温のみのメール本文を作る　自社click
        /// </summary>
        protected virtual string MakeLocalTemperatureMailText(AlcMeasureObject alcMeaObj)
        {
            // Body counterpart of MakeLocalTemperatureMailSubject. The temperature and thermometer
            // model come right after the name, before the date.
            StringBuilder returnString = new StringBuilder();

            returnString.Append(this.MakeItemLineAlcProTypeA("ID", AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString()));
            returnString.Append(this.MakeItemLineAlcProTypeA("乗務員名", alcMeaObj.member_name));
            returnString.Append(this.MakeItemLineAlcProTypeA("体温(平熱)", alcMeaObj.bld_taion_Normal));
            string kisyu = string.Empty;
            if (alcMeaObj.TemperatureMeasure != null)
            {
                kisyu = alcMeaObj.TemperatureMeasure.kisyu;
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("体温機種", kisyu));
            returnString.Append(this.MakeItemLineAlcProTypeA("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_elnoria_sendMail));
            }
            else
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_place_str));
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("免許期限", alcMeaObj.sokutei_licLimitDays_str));

            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("勤務形態", alcMeaObj.kinmu_kubun_str));
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(this.MakeItemLineAlcProTypeA("車番", alcMeaObj.car_no_str));
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属１", alcMeaObj.group1_cd_Name));
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属２", alcMeaObj.group2_cd_Name));
            }

            return returnString.ToString();
        }

        /// <summary>
        /// アルコール測定の体温のみのメール本文を作る　他事業所
        /// </summary>
        protected virtual string MakeOtherOfficeGatherTemperatureMailText(AlcMeasureObject alcMeaObj)
        {
            // Same as the local temperature body, except that the place is always
            // sokutei_placeName.
            StringBuilder returnString = new StringBuilder();

            returnString.Append(this.MakeItemLineAlcProTypeA("ID", AlcRecUtilityClass.SetIDToNumber(alcMeaObj.member_id).ToString()));
            returnString.Append(this.MakeItemLineAlcProTypeA("乗務員名", alcMeaObj.member_name));
            returnString.Append(this.MakeItemLineAlcProTypeA("体温(平熱)", alcMeaObj.bld_taion_Normal));
            string kisyu = string.Empty;
            if (alcMeaObj.TemperatureMeasure != null)
            {
                kisyu = alcMeaObj.TemperatureMeasure.kisyu;
            }
            returnString.Append(this.MakeItemLineAlcProTypeA("体温機種", kisyu));
            returnString.Append(this.MakeItemLineAlcProTypeA("日付", alcMeaObj.sokutei_dateTime.ToString("yyyy/MM/dd")));
            returnString.Append(this.MakeItemLineAlcProTypeA("時間", alcMeaObj.sokutei_dateTime.ToString("HH:mm:ss")));
            returnString.Append(this.MakeItemLineAlcProTypeA("測定場所", alcMeaObj.sokutei_placeName));
            returnString.Append(this.MakeItemLineAlcProTypeA("免許期限", alcMeaObj.sokutei_licLimitDays_str));

            if (GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("勤務形態", alcMeaObj.kinmu_kubun_str));
                if (GlobalData.Setting.AttendanceLeavingSection.isUsingCarNo)
                {
                    returnString.Append(this.MakeItemLineAlcProTypeA("車番", alcMeaObj.car_no_str));
                }
            }

            if (GlobalData.Setting.GroupSection.isUseGroup1)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属１", alcMeaObj.group1_cd_Name));
            }
            if (GlobalData.Setting.GroupSection.isUseGroup2)
            {
                returnString.Append(this.MakeItemLineAlcProTypeA("所属２", alcMeaObj.group2_cd_Name));
            }

            return returnString.ToString();
        }

        /// <summary>お客様情報が正規値か判定する</summary>
        protected virtual bool checkUserInfo()
        {
            // Concatenates the five customer fields. A null setting counts as empty, because
            // string concatenation treats null as an empty string.
            string sumString = GlobalData.Setting.UpdateSection.resultToTD_CompanyName +
                               GlobalData.Setting.UpdateSection.ResultToTD_OfficeName +
                               GlobalData.Setting.UpdateSection.resultToTD_Address +
                               GlobalData.Setting.UpdateSection.resultToTD_TelNumber +
                               GlobalData.Setting.UpdateSection.resultToTD_LeapCode;

            // True when anything other than whitespace remains, so one filled field is enough. If
            // all five are blank, the sum is "" and the result is false.
            if (sumString.Trim().Length > 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region ログ記載関連

        /// <summary>送信ログ記載用クラス</summary>
        protected Log_SendMailClass _LSM = new Log_SendMailClass();

        /// <summary>システムログ用クラス変数</summary>
        protected SystemLogClass _SLC = new SystemLogClass();

        #endregion
    }
}
