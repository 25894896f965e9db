/*
 * Exposes the application's settings as virtual get/set properties that forward to fields of the
 * section objects inside a shared GlobalSettingClass, with a few list-valued settings taken from a
 * GlobalSettingObjClass instead. The constructor keeps both objects by reference, so every read
 * goes to the caller's live objects and every write changes them at once; nothing is cached or
 * copied here. Most accessors are plain pass-throughs with no range or null checks. The exceptions
 * are these: the print-item dictionary setter merges key by key, the two font-colour properties
 * convert between Color and text, CalibrationAlert stores 300 when given 100,
 * SettingUpdateAppVersion reads back a literal, and the QR, timeout and test-ID properties go
 * through GlobalData.Setting rather than the stored instance. Because every member is virtual, a
 * subclass can replace any single mapping, and the only ordering rule is to construct the object
 * before touching a property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using RecCore.Global;

namespace RecSetting.Object
{
    public class SettingFileNotEncObject_Base
    {
        /// <summary>
        /// Caller-owned settings root that almost every property reads from or writes to through
        /// one of its sections. Because this is the caller's object and not a copy, a value changed
        /// elsewhere through the same GlobalSettingClass appears here on the next read, and a write
        /// made here is seen by every other holder of that object.
        /// </summary>
        private GlobalSettingClass _setting;
        /// <summary>
        /// The initializer builds a fresh GlobalSettingObjClass, but the constructor overwrites
        /// this field with its argument. So once the object is built, the list-valued properties
        /// (RegisterNewNengo, UnmeasuredReason, PatliteSettingList, GuidanceMessageList) work on
        /// the caller's object, never on that first instance.
        /// </summary>
        private GlobalSettingObjClass _settingObj = new GlobalSettingObjClass();
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="setting"></param>
        public SettingFileNotEncObject_Base(ref GlobalSettingClass setting, ref GlobalSettingObjClass settingObj)
        {
            // Because both parameters are ref, callers must pass assignable variables, not
            // properties. The field stores the reference the variable holds at call time, so
            // pointing the caller's variable at another object later does not move this instance,
            // while edits to the object's contents stay shared. A null argument is stored as is
            // and shows up as a NullReferenceException the first time a property that uses this
            // field is read or written.
            _setting = setting;
            // Replaces the instance created by the field initializer, so the list properties and
            // the scalar properties both see the state the caller passed in.
            _settingObj = settingObj;
        }
        #endregion

        #region ICR設定
        // ICR使用設定
        public virtual bool UseICR
        {
            // Reads ICRSection on every call rather than keeping a copy, so a change made through
            // another holder of the same GlobalSettingClass is returned immediately.
            get
            {
                return _setting.ICRSection.isUseICR;
            }
            set
            {
                // Stored without any check. Because the property is virtual, a subclass can
                // intercept the write, but this base version passes the value straight into
                // ICRSection.
                _setting.ICRSection.isUseICR = value;
            }
        }
        // ICR使用COMポート
        public virtual Int16 ICR_COMPort
        {
            get
            {
                // The port number is an Int16 and is stored exactly as given. Zero or a negative
                // value is not rejected here, so whatever the caller sets is what later readers of
                // ICRSection receive.
                return _setting.ICRSection.icrCOMPort;
            }
            set
            {
                _setting.ICRSection.icrCOMPort = value;
            }
        }
        // 同姓同名の場合、フリーエリア固定人数
        public virtual Int16 NumberOfSameFreeAreaPeople
        {
            get
            {
                // Reads a count from ICRSection. Int16 caps it at 32767; a caller that casts a
                // larger int first gets a wrapped value, for example (Int16)40000 is -25536, and
                // that wrapped number is what gets stored.
                return _setting.ICRSection.numberOfSameFreeAreaPeople;
            }
            set
            {
                _setting.ICRSection.numberOfSameFreeAreaPeople = value;
            }
        }
        //資格表示_種類_1
        public virtual Int16 DisplayLicenseType_1
        {
            get
            {
                // DisplayLicenseType_1 and DisplayLicenseType_2 map to two separate ICRSection
                // fields; setting one leaves the other unchanged, and nothing here stops both from
                // holding the same code.
                return _setting.ICRSection.displayLicenseTypeCd_1;
            }
            set
            {
                _setting.ICRSection.displayLicenseTypeCd_1 = value;
            }
        }
        //資格表示_種類_2
        public virtual Int16 DisplayLicenseType_2
        {
            get
            {
                // Second code slot, read straight from ICRSection with no translation of the
                // stored number.
                return _setting.ICRSection.displayLicenseTypeCd_2;
            }
            set
            {
                _setting.ICRSection.displayLicenseTypeCd_2 = value;
            }
        }
        //ICカード警告タイマー(１日)
        public virtual int IcLicAlertTimer
        {
            get
            {
                // Unlike most ICR values this one is an int rather than an Int16, so it holds the
                // full 32-bit range; no unit conversion is applied in either direction.
                return _setting.ICRSection.IcLicAlertTimer;
            }
            set
            {
                _setting.ICRSection.IcLicAlertTimer = value;
            }
        }
        //ICカードの期限切れ時の測定の許可＞使用する
        public virtual bool MeaPermitWhenLicExpired
        {
            get
            {
                // Exposed without the "is" prefix that the backing field carries; the value itself
                // goes through unchanged.
                return _setting.ICRSection.isMeaPermitWhenLicExpired;
            }
            set
            {
                _setting.ICRSection.isMeaPermitWhenLicExpired = value;
            }
        }
        //新後期変更対象の点呼種類
        public virtual List<RegisterNewNengoObject> RegisterNewNengo
        {
            get
            {
                // Comes from _settingObj.ICRSection, not _setting.ICRSection, so it lives in a
                // different object from the other ICR values. The getter returns the live list, so
                // adding or removing items on the result changes the stored setting without
                // calling the setter.
                return _settingObj.ICRSection.registerNewNengoList;
            }
            set
            {
                // Replaces the list reference rather than copying items, so the caller's list
                // becomes the stored one and later edits to it by the caller show up here. A null
                // value is stored as given.
                _settingObj.ICRSection.registerNewNengoList = value;
            }
        }
        #endregion

        #region メールサーバ関連
        // SMTPSMTP PLAIN自動
        public virtual bool UseSmtpAuthAuto
        {
            get
            {
                // Flag stored in SMTPSection next to the SmtpAuthentication code; the two are read
                // and written independently, and changing one never touches the other.
                return _setting.SMTPSection.isUseSmtpAuthAuto;
            }
            set
            {
                _setting.SMTPSection.isUseSmtpAuthAuto = value;
            }
        }
        // SMTPSMTP PLAIN自動
        public virtual Int16 SmtpAuthentication
        {
            get
            {
                // Int16 code read straight from SMTPSection. How each number is interpreted is
                // decided outside this class.
                return _setting.SMTPSection.smtpAuthentication;
            }
            set
            {
                // No mapping or range check; the code goes into SMTPSection unchanged.
                _setting.SMTPSection.smtpAuthentication = value;
            }
        }
        // SMTPPOP Before認証
        public virtual bool UsePopBefore_AuthAuto
        {
            get
            {
                // POP-before flag for SMTP, kept in SMTPSection rather than POPSection, next to
                // its own Int16 code.
                return _setting.SMTPSection.isUsePopBefore_AuthAuto;
            }
            set
            {
                _setting.SMTPSection.isUsePopBefore_AuthAuto = value;
            }
        }
        // SMTPPOP Before認証
        public virtual Int16 POPBefore_Authentication
        {
            get
            {
                // Companion code for the flag above, with the same rule: each field is set on its
                // own.
                return _setting.SMTPSection.popBefore_Authentication;
            }
            set
            {
                // Stored unchanged; nothing here keeps this code consistent with
                // UsePopBefore_AuthAuto.
                _setting.SMTPSection.popBefore_Authentication = value;
            }
        }
        //TLSプロトコルバージョン <追加>
        public virtual Int16 SelectSmtpSslProtocols
        {
            // Int16 selector for the SMTP protocol choice; how the number maps to protocols is
            // decided by whatever reads SMTPSection.
            get { return _setting.SMTPSection.selectSmtpSslProtocols; }
            set { _setting.SMTPSection.selectSmtpSslProtocols = value; }
        }
        //SMTP文字コード
        public virtual Int16 SmtpCharacterCode
        {
            // Character-code selector for SMTP, passed through as a raw Int16.
            get { return _setting.SMTPSection.smtpCharacterCode; }
            set { _setting.SMTPSection.smtpCharacterCode = value; }
        }

        // POP使用する
        public virtual bool UseApop
        {
            get
            {
                // This and the next two properties read POPSection rather than SMTPSection,
                // although they sit in the same region as the SMTP settings.
                return _setting.POPSection.isUseApop;
            }
            set
            {
                _setting.POPSection.isUseApop = value;
            }
        }
        //POP使用する
        public virtual bool UseAuthAuto
        {
            get
            {
                // Separate from UseSmtpAuthAuto: this one reads POPSection, so the POP and SMTP
                // auto-authentication flags can differ.
                return _setting.POPSection.isUseAuthAuto;
            }
            set
            {
                _setting.POPSection.isUseAuthAuto = value;
            }
        }
        //POP認証
        public virtual Int16 PopAuthentication
        {
            get
            {
                // Raw Int16 code from POPSection; no check that it matches UseAuthAuto.
                return _setting.POPSection.popAuthentication;
            }
            set
            {
                _setting.POPSection.popAuthentication = value;
            }
        }
        #region Microsoft

        // PopのAuthentication
        public virtual Int16 popServerAuthCd
        {
            // Public despite its lower-case name. It maps one-to-one to
            // POPSection.popServerAuthCd, which is a different field from popAuthentication above.
            get
            {
                return _setting.POPSection.popServerAuthCd;
            }
            set
            {
                _setting.POPSection.popServerAuthCd = value;
            }
        }
        /// <summary>
        /// Int32 value kept in POPSection; no unit is applied or converted here, and zero or
        /// negative numbers are stored as given.
        /// </summary>
        public virtual Int32 ConnectTimeout
        {
            get
            {
                return _setting.POPSection.connectTimeout;
            }
            set
            {
                _setting.POPSection.connectTimeout = value;
            }
        }
        #endregion
        //メールサーバチェック時間間隔（分）
        public virtual int MailServerCheckSpan
        {
            get
            {
                // Minute-based interval from POPSection. The second-based interval and its enable
                // flag below are separate fields; this class never derives one from another.
                return _setting.POPSection.mailServerCheckSpanMinute;
            }
            set
            {
                _setting.POPSection.mailServerCheckSpanMinute = value;
            }
        }
        //メールサーバチェック時間間隔（秒）
        public virtual int MailServerCheckSpanSecond
        {
            // Kept apart from the minute value: setting 30 here leaves MailServerCheckSpan
            // unchanged, and reading it returns 30 whatever the minute field holds.
            get { return _setting.POPSection.mailServerCheckSpanSecond; }
            set { _setting.POPSection.mailServerCheckSpanSecond = value; }
        }
        //指定した秒数で受信する <追加>
        public virtual bool UseMailServerCheckSpanSecond
        {
            // Only stored here; this class does not choose between the minute and second intervals
            // based on this flag.
            get { return _setting.POPSection.isUseMailServerCheckSpanSecond; }
            set { _setting.POPSection.isUseMailServerCheckSpanSecond = value; }
        }
        //デイリーパソコンからのメールを受信する
        public virtual bool ReceiveOtherPointAppMailFlg
        {
            get
            {
                // Flag in POPSection, exposed with a Flg suffix that the backing field lacks.
                return _setting.POPSection.isReceiveOtherPointAppMail;
            }
            set
            {
                _setting.POPSection.isReceiveOtherPointAppMail = value;
            }
        }
        //PRO2･モバイルからのメールを受信する
        public virtual bool ReceiveMobileMailFlg
        {
            get
            {
                // Independent of ReceiveOtherPointAppMailFlg; each flag has its own POPSection
                // field.
                return _setting.POPSection.isReceiveMobileMail;
            }
            set
            {
                _setting.POPSection.isReceiveMobileMail = value;
            }
        }
        /// <summary>
        /// Third receive flag in POPSection, read and written like the two above with no link to
        /// them.
        /// </summary>
        public virtual bool ReceiveBldMaill
        {
            get
            {
                return _setting.POPSection.isReceiveBldMail;
            }
            set
            {
                _setting.POPSection.isReceiveBldMail = value;
            }
        }
        //受信するドメイン（アドレス）を限定する
        public virtual bool UseReceiveEmailLimitList
        {
            get
            {
                // Only a switch; the domain list itself is the separate
                // ReceivePermissionEmailDomain property, and storing true here does not check that
                // the list has entries.
                return _setting.POPSection.isUseReceiveEmailLimitList;
            }
            set
            {
                _setting.POPSection.isUseReceiveEmailLimitList = value;
            }
        }
        //受信を許可するドメイン
        public virtual List<string> ReceivePermissionEmailDomain
        {
            get
            {
                // Returns the live list in POPSection, so callers that add or remove entries
                // change the setting directly.
                return _setting.POPSection.receivePermissionEmailDomainList;
            }
            set
            {
                // Stores the caller's list reference itself; null or an empty list is kept as
                // given.
                _setting.POPSection.receivePermissionEmailDomainList = value;
            }
        }
        //不達メール判定文字列
        public virtual List<string> MailerDeamonText
        {
            get
            {
                // Live list of strings from POPSection; changes to the returned list change the
                // stored setting.
                return _setting.POPSection.mailerDeamonTextList;
            }
            set
            {
                // Replaces the whole list reference; entries are not copied or filtered for
                // duplicates.
                _setting.POPSection.mailerDeamonTextList = value;
            }
        }
       
        //メール受信タスク多重処理を禁止する
        public virtual bool NotOverlappingReceiveMail
        {
            // Boolean in POPSection, passed through with no link to the interval settings.
            get { return _setting.POPSection.isNotOverlappingReceiveMail; }
            set { _setting.POPSection.isNotOverlappingReceiveMail = value; }
        }

        /// <summary>
        /// String value in POPSection; empty or null text is stored as given.
        /// </summary>
        public virtual string CliantID
        {
            get { return _setting.POPSection.CliantID; }
            set { _setting.POPSection.CliantID = value; }
        }

        /// <summary>
        /// Stored next to CliantID in POPSection; both are written independently.
        /// </summary>
        public virtual string Tenant
        {
            get { return _setting.POPSection.Tenant; }
            set { _setting.POPSection.Tenant = value; }
        }

        /// <summary>
        /// POPSection string, passed through with no format check.
        /// </summary>
        public virtual string DefaultRedirectUri
        {
            get { return _setting.POPSection.DefaultRedirectUri; }
            set { _setting.POPSection.DefaultRedirectUri = value; }
        }

        /// <summary>
        /// Last of the four POPSection strings; read and written unchanged.
        /// </summary>
        public virtual string Scope
        {
            get { return _setting.POPSection.Scope; }
            set { _setting.POPSection.Scope = value; }
        }

        #endregion

        //転送されメールの送信件数上限
        public virtual Int16 ForwardEmailSendLimit
        {
            // Reads MailRecvSection, not POPSection, although it sits with the mail settings; a
            // change here does not touch any POP value.
            get { return _setting.MailRecvSection.forwardEmailSendLimitNum; }
            set { _setting.MailRecvSection.forwardEmailSendLimitNum = value; }
        }

        public virtual Int16 SelectPopSslProtocols
        {
            // Sits outside the mail region, but still maps to POPSection. It is separate from
            // SelectSmtpSslProtocols, so POP and SMTP can hold different codes.
            get { return _setting.POPSection.selectPopSslProtocols; }
            set { _setting.POPSection.selectPopSslProtocols = value; }
        }
        #region 印刷機の設定
        //感熱プリンタ名称
        public virtual string ThermalPrinterName
        {
            get
            {
                // Printer name kept as plain text in MiniPrinterSection; nothing here checks that
                // a printer with that name exists.
                return _setting.MiniPrinterSection.thermalPrinterName;
            }
            set
            {
                _setting.MiniPrinterSection.thermalPrinterName = value;
            }
        }
        #region PRO
        //測定完了
        public virtual bool PrintMeasureCompleted
        {
            get
            {
                // This flag and the two below are separate MiniPrinterSection booleans; any
                // combination can be stored.
                return _setting.MiniPrinterSection.isPrintMeasureCompleted;
            }
            set
            {
                _setting.MiniPrinterSection.isPrintMeasureCompleted = value;
            }
        }
        //PRO2未入力メール
        public virtual bool PrintPRO2EmailReceived
        {
            get
            {
                // Independent of PrintMeasureCompleted and PrintMobileEmailReceived.
                return _setting.MiniPrinterSection.isPrintPRO2EmailReceived;
            }
            set
            {
                _setting.MiniPrinterSection.isPrintPRO2EmailReceived = value;
            }
        }
        //モバイル未入力メール
        public virtual bool PrintMobileEmailReceived
        {
            get
            {
                // Read straight from MiniPrinterSection with no dependency on the other print
                // flags.
                return _setting.MiniPrinterSection.isPrintMobileEmailReceived;
            }
            set
            {
                _setting.MiniPrinterSection.isPrintMobileEmailReceived = value;
            }
        }
        //印刷項目
        public virtual Dictionary<string, bool> ThermalPrinterPrintItem
        {
            get
            {
                // Returns the live dictionary from MiniPrinterSection, so callers that change
                // entries on the result change the setting without going through the setter.
                return _setting.MiniPrinterSection.isThermalPrinterPrintItemDictionary;
            }
            set
            {
                // Merges instead of replacing. With stored {A:true, B:false} and value {B:true,
                // C:false}, the result is {A:true, B:true, C:false}: keys missing from value keep
                // their old entry. A null value throws at the foreach.
                foreach(KeyValuePair<string, bool> item in value)
                {
                    // The indexer adds a missing key and overwrites an existing one, so a
                    // duplicate key cannot occur. The stored dictionary stays the same object, and
                    // other holders of it keep seeing the merged state.
                    _setting.MiniPrinterSection.isThermalPrinterPrintItemDictionary[item.Key] = item.Value;
                }
            }
        }
        //帳票フォーマット
        public virtual Int16 ThermalPrinterBldFormat
        {
            get
            {
                // Int16 format code from MiniPrinterSection, passed through without mapping.
                return _setting.MiniPrinterSection.thermalPrinterBldFormat;
            }
            set
            {
                _setting.MiniPrinterSection.thermalPrinterBldFormat = value;
            }
        }
        //体温印刷フォーマット
        public virtual Int16 ThermalPrinterTemperatureFormat
        {
            get
            {
                // Separate format code for temperature output; it is stored independently of
                // ThermalPrinterBldFormat.
                return _setting.MiniPrinterSection.thermalPrinterTemperatureFormat;
            }
            set
            {
                _setting.MiniPrinterSection.thermalPrinterTemperatureFormat = value;
            }
        }
        public virtual Int16 ThermalPriterFontSize
        {
            get
            {
                // Font size kept as an Int16 in MiniPrinterSection; zero or negative values are
                // not rejected here.
                return _setting.MiniPrinterSection.thermalPriterFontSize;
            }
            set
            {
                _setting.MiniPrinterSection.thermalPriterFontSize = value;
            }
        }
        #endregion
        #endregion

        #region 増設カメラの設定
        //カメラ名
        public virtual string USBCameraName
        {
            get
            {
                // Device name string from CameraSection; nothing here checks that a matching
                // device is present.
                return _setting.CameraSection.usbCameraName;
            }
            set
            {
                _setting.CameraSection.usbCameraName = value;
            }
        }
        //FPS
        public virtual Int16 FPS
        {
            get
            {
                // Backed by the CameraSection field flameRate; the Int16 is passed through
                // unchanged, with no lower or upper bound applied.
                return _setting.CameraSection.flameRate;
            }
            set
            {
                _setting.CameraSection.flameRate = value;
            }
        }
        //取込サイズ 横
        public virtual Int16 PhotoImageSize_Width
        {
            get
            {
                // Width and height are separate Int16 fields, so each can be set alone and no
                // aspect ratio is kept between them.
                return _setting.CameraSection.photoImageSize_Width;
            }
            set
            {
                _setting.CameraSection.photoImageSize_Width = value;
            }
        }
        //取込サイズ 縦
        public virtual Int16 PhotoImageSize_Height
        {
            get
            {
                // Height counterpart of PhotoImageSize_Width, capped at 32767 by its type.
                return _setting.CameraSection.photoImageSize_Height;
            }
            set
            {
                _setting.CameraSection.photoImageSize_Height = value;
            }
        }
        //カメラの画像表示サイズ
        public virtual Int16 CameraImageDisplaySize
        {
            get
            {
                // Normal display size, kept apart from the expanded size below; this class never
                // compares the two.
                return _setting.CameraSection.cameraImageDisplaySize;
            }
            set
            {
                _setting.CameraSection.cameraImageDisplaySize = value;
            }
        }
        //カメラの画像拡大表示サイズ
        public virtual Int16 CameraImageDisplayExpandSize
        {
            get
            {
                // Expanded display size; nothing here requires it to be larger than
                // CameraImageDisplaySize.
                return _setting.CameraSection.cameraImageDisplayExpandSize;
            }
            set
            {
                _setting.CameraSection.cameraImageDisplayExpandSize = value;
            }
        }
        #region 動画設定
        //動画撮影
        public virtual bool UseALCMovie
        {
            get
            {
                // Boolean from CameraSection. The format, range and folder properties below are
                // stored whether or not this flag is set.
                return _setting.CameraSection.isUseALCMovie;
            }
            set
            {
                _setting.CameraSection.isUseALCMovie = value;
            }
        }
        //動画フォーマット
        public virtual string ALCMovieCompactionType
        {
            get
            {
                // Format kept as a string; no check that it names a known format.
                return _setting.CameraSection.alcMovieCompactionType;
            }
            set
            {
                _setting.CameraSection.alcMovieCompactionType = value;
            }
        }
        //測定動画保存時間 起点
        public virtual Int16 RecMovieRange_FROM
        {
            get
            {
                // Start of the saved range, as an Int16 in CameraSection. It is independent of the
                // end value below.
                return _setting.CameraSection.recMovieRangeSec_FROM;
            }
            set
            {
                _setting.CameraSection.recMovieRangeSec_FROM = value;
            }
        }
        //測定動画保存時間 終点
        public virtual Int16 TRecMovieRange_TO
        {
            get
            {
                // End value read from recMovieRangeSec_TO. Nothing enforces FROM <= TO, so for
                // example FROM 10 and TO 5 is stored as given.
                return _setting.CameraSection.recMovieRangeSec_TO;
            }
            set
            {
                _setting.CameraSection.recMovieRangeSec_TO = value;
            }
        }
        //測定途中で完了の場合は動画だけ保存しない
        public virtual bool UseCancelMovieSave
        {
            get
            {
                // Flag in CameraSection; it does not change how the range or folder values are
                // stored.
                return _setting.CameraSection.isUseCancelMovieSave;
            }
            set
            {
                _setting.CameraSection.isUseCancelMovieSave = value;
            }
        }
        //フォルダ
        public virtual string ALCMovieSaveFolder
        {
            get
            {
                // Folder path kept as plain text; no check that it exists or can be written to.
                return _setting.CameraSection.alcMovieSaveFolder;
            }
            set
            {
                _setting.CameraSection.alcMovieSaveFolder = value;
            }
        }

        #region カメラ共通設定
        //携帯エマージェンシーコール動画保存フォルダ
        public virtual string CameraFileStorageFolder
        {
            get
            {
                // Second folder setting in CameraSection, separate from ALCMovieSaveFolder, so the
                // two can point to the same or different places.
                return _setting.CameraSection.cameraFileStorageFolder;
            }
            set
            {
                _setting.CameraSection.cameraFileStorageFolder = value;
            }
        }
        #endregion
        #endregion

        #region 音声設定
        //動画の解析と合わせる
        public virtual bool UseALCSound
        {
            get
            {
                // CameraSection holds the sound settings too, so this flag sits next to the video
                // fields in the same section object.
                return _setting.CameraSection.isUseALCSound;
            }
            set
            {
                _setting.CameraSection.isUseALCSound = value;
            }
        }
        //マイク名
        public virtual string USBMicName
        {
            get
            {
                // Microphone name string from CameraSection, with no device lookup here.
                return _setting.CameraSection.usbMicName;
            }
            set
            {
                _setting.CameraSection.usbMicName = value;
            }
        }
        //動画と一緒にAVIで保存するフォーマット
        public virtual string AlcMovieAudioCompactionType
        {
            get
            {
                // Audio format string, stored independently of ALCMovieCompactionType.
                return _setting.CameraSection.alcMovieAudioCompactionType;
            }
            set
            {
                _setting.CameraSection.alcMovieAudioCompactionType = value;
            }
        }
        #endregion
        #endregion

        #region パソコンカメラの自動復旧を使用する
        //パソコンカメラの自動復旧を使用する
        public virtual bool UseCameraAutoRecover
        {
            get
            {
                // Auto-recover switch in CameraSection. The start hour and interval below are
                // stored whether it is on or off.
                return _setting.CameraSection.isUseCameraAutoRecover;
            }
            set
            {
                _setting.CameraSection.isUseCameraAutoRecover = value;
            }
        }
        //パソコンカメラ再起動時刻
        public virtual int AutoCameraRestartBeginOclock
        {
            get
            {
                // int value in CameraSection; nothing here limits it to a clock range such as 0 to
                // 23.
                return _setting.CameraSection.autoCameraRestartBeginOclock;
            }
            set
            {
                _setting.CameraSection.autoCameraRestartBeginOclock = value;
            }
        }
        //パソコンカメラ再起動間隔
        public virtual int AutoCameraRestartInterval
        {
            get
            {
                // int interval with no unit conversion; zero or negative values are kept as given.
                return _setting.CameraSection.autoCameraRestartInterval;
            }
            set
            {
                _setting.CameraSection.autoCameraRestartInterval = value;
            }
        }
        //パソコンカメラ停止時に測定を停止する
        public virtual bool StopMeaWhenCamStops
        {
            get
            {
                // Boolean in CameraSection, separate from the auto-recover flag.
                return _setting.CameraSection.isStopMeaWhenCamStops;
            }
            set
            {
                _setting.CameraSection.isStopMeaWhenCamStops = value;
            }
        }

        #endregion
        #region CSVファイル出力 共通
        // 結果データをCSV出力時に見出し行を出力する
        public virtual bool AddHeadingToCSV
        {
            // Each heading flag below is a separate CSVSection boolean, so result, member and
            // group exports can be configured differently.
            get { return _setting.CSVSection.isAddHeadingToCSV; }
            set { _setting.CSVSection.isAddHeadingToCSV = value; }
        }
        // 社員DBをCSV出力時に見出し行を出力する
        public virtual bool AddHeadingToMemberMasterCSV
        {
            // Heading flag for the member-master export only.
            get { return _setting.CSVSection.isAddHeadingToMemberMasterCSV; }
            set { _setting.CSVSection.isAddHeadingToMemberMasterCSV = value; }
        }

        // 班グループDBをCSV出力時に見出し行を出力する
        public virtual bool AddHeadingToGroupMasterCSV
        {
            // Heading flag for the group-master export only.
            get { return _setting.CSVSection.isAddHeadingToGroupMasterCSV; }
            set { _setting.CSVSection.isAddHeadingToGroupMasterCSV = value; }
        }
        // 乗務員一覧表をCSV出力時にPIN Iの情報を出力する
        public virtual bool AddPINOneInformationToCSV
        {
            // Backed by isAddPINInformationToCSV; the property and field names differ, but the
            // value goes through unchanged.
            get { return _setting.CSVSection.isAddPINInformationToCSV; }
            set { _setting.CSVSection.isAddPINInformationToCSV = value; }
        }
        // 乗務員一覧表CSV形式
        public virtual Int16 CrewListCSVFormat
        {
            // Int16 format code from CSVSection, separate from the printed list format
            // CrewListFormat in PrintSerction.
            get { return _setting.CSVSection.crewListCSVFormatCd; }
            set { _setting.CSVSection.crewListCSVFormatCd = value; }
        }

        // 他システム（FV・KENKO-K・CARECOM）レジストリパスを使用する
        public virtual bool UseOtherSystemRegistryPath
        {
            // Boolean in CSVSection, passed through as is.
            get { return _setting.CSVSection.isUseOtherSystemRegistryPath; }
            set { _setting.CSVSection.isUseOtherSystemRegistryPath = value; }
        }

        // 他システム連携データマッチング ※他言語対応
        public virtual bool UseOtherSystemMatchCrew
        {
            // Boolean in CSVSection, independent of UseOtherSystemRegistryPath.
            get { return _setting.CSVSection.isUseOtherSystemMatchCrew; }
            set { _setting.CSVSection.isUseOtherSystemMatchCrew = value; }
        }

        // データリンクフォーマッと使用する ※他言語対応
        public virtual bool UseDataLinkFormat
        {
            // Boolean in CSVSection with no link to the other CSV flags.
            get { return _setting.CSVSection.isUseDataLinkFormat; }
            set { _setting.CSVSection.isUseDataLinkFormat = value; }
        }
        #endregion
        #region 点呼記録簿_CSV出力
        // データCSV出力の設定
        public virtual Int16 ResultSokuteiCSVOutputSetting
        {
            // Int16 setting code for result CSV output; the reserved-output strings below are
            // stored whatever this holds.
            get { return _setting.CSVSection.resultSokuteiCSVOutputSetting; }
            set { _setting.CSVSection.resultSokuteiCSVOutputSetting = value; }
        }
        //予約CSV出力フォルダ
        public virtual string ResultSokuteiCSVRservedOutPutFolder
        {
            // Folder path string, kept without any existence check.
            get { return _setting.CSVSection.resultSokuteiCSVRservedOutputFolder; }
            set { _setting.CSVSection.resultSokuteiCSVRservedOutputFolder = value; }
        }
        //予約CSV出力フォルダＩＤ
        public virtual string ResultSokuteiCSVRservedOutPutFolderID
        {
            // Account text for the folder above, stored as plain text in CSVSection with no
            // transformation.
            get { return _setting.CSVSection.resultSokuteiCSVRservedOutputFolderID; }
            set { _setting.CSVSection.resultSokuteiCSVRservedOutputFolderID = value; }
        }
        //予約CSV出力フォルダパスワ－ド
        public virtual string ResultSokuteiCSVRservedOutPutFolderPW
        {
            // Password text, stored and returned exactly as given; this class neither transforms
            // nor hides it.
            get { return _setting.CSVSection.resultSokuteiCSVRservedOutputFolderPW; }
            set { _setting.CSVSection.resultSokuteiCSVRservedOutputFolderPW = value; }
        }
        //予約CSV出力ファイル名
        public virtual string ResultSokuteiCSVRservedOutPutFileName
        {
            // File name string; nothing here checks it for characters that paths do not allow.
            get { return _setting.CSVSection.resultSokuteiCSVRservedOutputFileName; }
            set { _setting.CSVSection.resultSokuteiCSVRservedOutputFileName = value; }
        }
        //予約CSV出力フォーマット
        public virtual string ResultSokuteiCSVOutPutFormatCd
        {
            // Format code held as a string, not an Int16, unlike ResultSokuteiCSVOutputSetting.
            get { return _setting.CSVSection.resultSokuteiCSVOutPutFormatCd; }
            set { _setting.CSVSection.resultSokuteiCSVOutPutFormatCd = value; }
        }
        //予約CSV出力単位
        public virtual string ResultSokuteiCSVOutPutObjectCd
        {
            // Another string code from CSVSection, passed through unchanged.
            get { return _setting.CSVSection.resultSokuteiCSVOutPutObjectCd; }
            set { _setting.CSVSection.resultSokuteiCSVOutPutObjectCd = value; }
        }
        //予約CSV出力オプション
        public virtual string ResultSokuteiCSVOutPutOptionalCd
        {
            get { return _setting.CSVSection.resultSokuteiCSVOutPutOptionalCd; }
            // Optional code string; null or empty is stored as given.
            set { _setting.CSVSection.resultSokuteiCSVOutPutOptionalCd = value; }
        }
        #endregion

        #region 社員DB_CSV出力
        // 社員DBCSV出力の設定
        public virtual Int16 MemberMasterCSVOutputSetting
        {
            // Member-master counterpart of ResultSokuteiCSVOutputSetting. It is kept in its own
            // CSVSection field, so the two output settings are independent.
            get { return _setting.CSVSection.MemberMasterCSVOutputSetting; }
            set { _setting.CSVSection.MemberMasterCSVOutputSetting = value; }
        }
        // 社員DB更新後CSV自動出力（アプリ再起動時）
        public virtual bool UseMemberMasterCSVAutoOutput_AppReboot
        {
            // The three auto-output timing flags are separate booleans, so any mix of reboot,
            // daily and setting-change triggers can be stored.
            get { return _setting.CSVSection.UseMemberMasterCSVAutoOutput_AppReboot; }
            set { _setting.CSVSection.UseMemberMasterCSVAutoOutput_AppReboot = value; }
        }
        // 社員DB更新後CSV自動出力（日次更新時）
        public virtual bool UseMemberMasterCSVAutoOutput_DailyCheck
        {
            // Daily-check trigger flag, independent of the other two timing flags.
            get { return _setting.CSVSection.UseMemberMasterCSVAutoOutput_DailyCheck; }
            set { _setting.CSVSection.UseMemberMasterCSVAutoOutput_DailyCheck = value; }
        }
        // 社員DB更新後CSV自動出力（設定変更時）
        public virtual bool UseMemberMasterCSVAutoOutput_ChangeSetting
        {
            // Setting-change trigger flag, stored independently.
            get { return _setting.CSVSection.UseMemberMasterCSVAutoOutput_ChangeSetting; }
            set { _setting.CSVSection.UseMemberMasterCSVAutoOutput_ChangeSetting = value; }
        }
        //予約CSV出力フォルダ
        public virtual string MemberMasterCSVRservedOutPutFolder
        {
            // Member-master folder path, separate from ResultSokuteiCSVRservedOutPutFolder.
            get { return _setting.CSVSection.MemberMasterCSVRservedOutputFolder; }
            set { _setting.CSVSection.MemberMasterCSVRservedOutputFolder = value; }
        }
        //予約CSV出力フォルダＩＤ
        public virtual string MemberMasterCSVRservedOutPutFolderID
        {
            // Account string for the member-master folder, stored unchanged.
            get { return _setting.CSVSection.MemberMasterCSVRservedOutputFolderID; }
            set { _setting.CSVSection.MemberMasterCSVRservedOutputFolderID = value; }
        }
        //予約CSV出力フォルダパスワ－ド
        public virtual string MemberMasterCSVRservedOutPutFolderPW
        {
            // Password string for the member-master folder, passed through without transformation.
            get { return _setting.CSVSection.MemberMasterCSVRservedOutputFolderPW; }
            set { _setting.CSVSection.MemberMasterCSVRservedOutputFolderPW = value; }
        }
        //予約CSV出力ファイル名
        public virtual string MemberMasterCSVRservedOutPutFileName
        {
            // Member-master file name, separate from the result CSV file name.
            get { return _setting.CSVSection.MemberMasterCSVRservedOutputFileName; }
            set { _setting.CSVSection.MemberMasterCSVRservedOutputFileName = value; }
        }
        //予約CSV出力フォーマット
        public virtual string MemberMasterCSVOutPutFormatCd
        {
            // Format code string for member-master output.
            get { return _setting.CSVSection.MemberMasterCSVOutPutFormatCd; }
            set { _setting.CSVSection.MemberMasterCSVOutPutFormatCd = value; }
        }
        //予約CSV出力単位
        public virtual string MemberMasterCSVReservedOutPutObjectCd
        {
            // Maps to MemberMasterCSVOutPutObjectCd; the property name adds "Reserved" but reads
            // and writes the same field.
            get { return _setting.CSVSection.MemberMasterCSVOutPutObjectCd; }
            set { _setting.CSVSection.MemberMasterCSVOutPutObjectCd = value; }
        }
        //予約CSV出力オプション
        public virtual string MemberMasterCSVReservedOutPutOptionalCd
        {
            // Maps to MemberMasterCSVOutPutOptionalCd, with the same naming difference as the
            // property above.
            get { return _setting.CSVSection.MemberMasterCSVOutPutOptionalCd; }
            set { _setting.CSVSection.MemberMasterCSVOutPutOptionalCd = value; }
        }
        // CSV日次処理再試行回数
        public virtual Int16 CsvDailyProcRetryCount
        {
            // Retry count as an Int16; zero or negative values are not rejected here.
            get { return _setting.CSVSection.CsvDailyProcRetryCount; }
            set { _setting.CSVSection.CsvDailyProcRetryCount = value; }
        }
        #endregion

        #region アルコールセンサー
        //ALCPRO2 COMポート
        public virtual Int16 ALCPRO2_COMPort
        {
            // Maps to alcpro2_COMPortNum in SensorSection, a different field from ICR_COMPort, so
            // two devices can be given different ports or the same one.
            get { return _setting.SensorSection.alcpro2_COMPortNum; }
            set { _setting.SensorSection.alcpro2_COMPortNum = value; }
        }
        //ALCPRO2ROMバージョン
        public virtual Int16 ALCPRO2_ROMVersion
        {
            // Int16 kept in SensorSection with no parsing or formatting.
            get { return _setting.SensorSection.alcpro2_ROMVersion; }
            set
            {
                // Stored exactly as given; no comparison with any known value is made here.
                _setting.SensorSection.alcpro2_ROMVersion = value;
            }
        }
        #endregion

        #region 測定設定
        //測定設定を使用する
        public virtual bool UseALCPRO2
        {
            // Reads MeasureSection. It is unrelated to ALCPRO2_COMPort in SensorSection.
            get { return _setting.MeasureSection.isUseALCPRO2; }
            set { _setting.MeasureSection.isUseALCPRO2 = value; }
        }
        #endregion

        #region 完了設定
        //ハードディスク残量が（%）以下になったら警告
        public virtual Int16 CheckHDDRemainingAlert
        {
            // Percentage threshold as an Int16; no check keeps it between 0 and 100.
            get { return _setting.CompleteSection.checkHDDRemainingAlertPercent; }
            set { _setting.CompleteSection.checkHDDRemainingAlertPercent = value; }
        }
        //ハードディスク残量が（%）以下になったら動画を削除
        public virtual Int16 DeleteALCMovieByHDDRemaining
        {
            // Independent of CheckHDDRemainingAlert: nothing requires this threshold to be lower
            // or higher than the alert threshold.
            get { return _setting.CompleteSection.deleteALCMovieByHDDRemainingPercent; }
            set { _setting.CompleteSection.deleteALCMovieByHDDRemainingPercent = value; }
        }
        #region 測定結果印刷
        //写真に撮影日時を書込む
        public virtual bool UseTimestampOnPhoto
        {
            get
            {
                // Boolean in CompleteSection, passed through unchanged.
                return _setting.CompleteSection.isUseTimestampOnPhoto;
            }
            set
            {
                _setting.CompleteSection.isUseTimestampOnPhoto = value;
            }
        }
        #endregion
        #endregion

        #region 点呼

        //体調管理アプリケーション

        //ITter点呼連携
        public virtual Int16 UseTenkoApplication
        {
            // Int16 code, though its name begins with "Use"; it holds a number, not a flag.
            get { return _setting.TenkoSection.useTenkoApplicationCd; }
            set { _setting.TenkoSection.useTenkoApplicationCd = value; }
        }
        //点呼タイミング

        public virtual Int16 ITTenkolTiming
        {
            // Timing code from TenkoSection, with no mapping applied.
            get { return _setting.TenkoSection.itTenkolTimingCd; }
            set { _setting.TenkoSection.itTenkolTimingCd = value; }
        }
        //体調管理アプリケーション連携自動起動
        public virtual bool AutoTenkoApplicationExecute
        {

            // Boolean in TenkoSection, independent of UseTenkoApplication.
            get { return _setting.TenkoSection.isAutoTenkoApplicationExecute; }
            set { _setting.TenkoSection.isAutoTenkoApplicationExecute = value; }
        }
        public virtual Int16 ITTenkoClientStartTimeRange
        {
            // Start and end are separate Int16 fields; nothing ensures start comes before end, and
            // a range that crosses midnight is stored as given.
            get { return _setting.TenkoSection.itTenkoClientStartTimeRangeHour; }
            set { _setting.TenkoSection.itTenkoClientStartTimeRangeHour = value; }
        }
        public virtual Int16 ITTenkoClientEndTimeRange
        {
            // End value of the range above, stored without comparison to the start.
            get { return _setting.TenkoSection.itTenkoClientEndTimeRangeHour; }
            set { _setting.TenkoSection.itTenkoClientEndTimeRangeHour = value; }
        }
        public virtual Int16 MeasureInFacingTenko
        {
            // Int16 code in TenkoSection, passed through.
            get { return _setting.TenkoSection.measureInFacingTenkoCd; }
            set { _setting.TenkoSection.measureInFacingTenkoCd = value; }
        }
        #region 
        public virtual Int16 EnableTenkoTime
        {
            // Sits in the Tenko region but reads ManagerSection, so it shares that section with
            // UseCheatCheck and the restart settings.
            get { return _setting.ManagerSection.enableTenkoTimeMinute; }
            set { _setting.ManagerSection.enableTenkoTimeMinute = value; }
        }
        public virtual Int16 SelectTenkoEnableRange
        {
            // Another ManagerSection value, independent of EnableTenkoTime.
            get { return _setting.ManagerSection.selectTenkoEnableRangeMinute; }
            set { _setting.ManagerSection.selectTenkoEnableRangeMinute = value; }
        }
        public virtual bool MobileMeasureMail
        {
            // Boolean in ManagerSection; separate from the mail-reception flags in POPSection.
            get { return _setting.ManagerSection.isMobileMeasureMail; }
            set { _setting.ManagerSection.isMobileMeasureMail = value; }
        }
        public virtual bool OtherBranchMeasureMail
        {
            // Boolean in ManagerSection, independent of MobileMeasureMail.
            get { return _setting.ManagerSection.isOtherBranchMeasureMail; }
            set { _setting.ManagerSection.isOtherBranchMeasureMail = value; }
        }
        public virtual Int16 SelectTenkoMailEnableRange
        {
            // Third ManagerSection minute value; it has its own field, separate from
            // SelectTenkoEnableRange.
            get { return _setting.ManagerSection.selectTenkoMailEnableRangeMinute; }
            set { _setting.ManagerSection.selectTenkoMailEnableRangeMinute = value; }
        }
        #endregion

        #region 体調管理アプリケーション使用設定

        public virtual Int16 UseGroupNameForTenko
        {
            // Int16 despite the "Use" prefix, read from TenkoSection.
            get { return _setting.TenkoSection.useGroupNameForTenko; }
            set { _setting.TenkoSection.useGroupNameForTenko = value; }
        }
        #endregion

        #endregion

        #region 監視画面
        //モバイル測定メールの表示色
        public virtual string FontColorOfMobileEmail
        {
            get
            {
                // Turns the stored Color into a signed decimal ARGB string. Opaque red is ARGB
                // 0xFFFF0000, which ToArgb returns as -65536, so the getter gives "-65536".
                return _setting.MonitorSection.fontColorOfMobileEmail.ToArgb().ToString();
            }
            set
            {
                // Parses text with ColorTranslator.FromHtml, which reads HTML-style colour text
                // such as "#FF0000" or a colour name, and stores the resulting Color.
                _setting.MonitorSection.fontColorOfMobileEmail = ColorTranslator.FromHtml(value);
            }
        }
        //PRO2測定メールの表示色
        public virtual string FontColorOfPRO2Email
        {
            get
            {
                // Same conversion as FontColorOfMobileEmail, applied to the PRO2 colour field.
                return _setting.MonitorSection.fontColorOfPRO2Email.ToArgb().ToString();
            }
            set
            {
                // Parsed the same way as the mobile colour; the two colours are stored in separate
                // MonitorSection fields.
                _setting.MonitorSection.fontColorOfPRO2Email = ColorTranslator.FromHtml(value);
            }
        }
        public virtual Int16 CalibrationAlert
        {
            get
            {
                // Returns whatever is stored, so a value set as 100 reads back as 300.
                return _setting.MonitorSection.calibrationAlertNum;
            }
            set
            {
                // The one remapped input: setting 100 stores 300 and returns early, while any
                // other value is stored as is (50 stays 50). Because of this, callers cannot store
                // 100 through this property.
                if (value == 100) { _setting.MonitorSection.calibrationAlertNum = 300; return; }
                _setting.MonitorSection.calibrationAlertNum = value;
            }
        }
        public virtual Int16 DisplayResultFontSize
        {
            get
            {
                // Int16 font size in MonitorSection, separate from ThermalPriterFontSize for the
                // printer.
                return _setting.MonitorSection.displayResultFontSize;
            }
            set
            {
                _setting.MonitorSection.displayResultFontSize = value;
            }
        }
        //監視画面で未測定者PONを表示する箇所　表示方法
        public virtual Int16 DisplayMode_MeasurePoint
        {
            get
            {
                // Display-mode code read straight from MonitorSection.
                return _setting.MonitorSection.displayMode_MeasurePointCd;
            }
            set
            {
                _setting.MonitorSection.displayMode_MeasurePointCd = value;
            }
        }

        public virtual bool DisplayMode_DrowMobileLicLimitDaysFlg
        {
            get
            {
                // Boolean in MonitorSection, passed through; the property adds a Flg suffix that
                // the field does not have.
                return _setting.MonitorSection.isDisplayMode_DrowMobileLicLimitDays;
            }
            set
            {
                _setting.MonitorSection.isDisplayMode_DrowMobileLicLimitDays = value;
            }

        }
        //監視画面での未入力メール表示方法
        public virtual Int16 DisplayMode_ForEmail
        {
            get
            {
                // Int16 display-mode code for mail, independent of DisplayMode_MeasurePoint.
                return _setting.MonitorSection.displayMode_ForEmailCd;
            }
            set
            {
                _setting.MonitorSection.displayMode_ForEmailCd = value;
            }
        }
        //監視画面で測定結果リストを取得する
        public virtual Int16 DisplayResultTotalRange
        {
            get
            {
                // Count or range value as an Int16; no bound is applied here.
                return _setting.MonitorSection.displayResultTotalRangeNum;
            }
            set
            {
                _setting.MonitorSection.displayResultTotalRangeNum = value;
            }
        }

        public virtual Int16 DisplayResultShiftTimeFindOut
        {
            get
            {
                // Int16 value in MonitorSection, passed through without conversion.
                return _setting.MonitorSection.displayResultShiftTime_findOut;
            }
            set
            {
                _setting.MonitorSection.displayResultShiftTime_findOut = value;
            }
        }

        //ALCの結果リストの表示方法
        public virtual Int16 DisplayMode_ALCResultList
        {
            get
            {
                // Display-mode code for the result list, separate from the other display modes.
                return _setting.MonitorSection.displayMode_ALCResultListCd;
            }
            set
            {
                _setting.MonitorSection.displayMode_ALCResultListCd = value;
            }
        }
        //アルコールチェッカー本体の情報を表示する
        public virtual bool DisplayInformationOfTD
        {
            get
            {
                // Boolean in MonitorSection, stored unchanged.
                return _setting.MonitorSection.isDisplayInformationOfTD;
            }
            set
            {
                _setting.MonitorSection.isDisplayInformationOfTD = value;
            }
        }
        //カメラをユーザーウインドウに分離する
        public virtual bool UseMainWindowSeparate
        {
            get
            {
                // Boolean in MonitorSection. The camera size below is stored whatever this flag
                // holds.
                return _setting.MonitorSection.isUseMainWindowSeparate;
            }
            set
            {
                _setting.MonitorSection.isUseMainWindowSeparate = value;
            }
        }
        //ユーザー側にカメラを無理矢理表示する時の大きさ
        public virtual Int16 UserSideWindowCameraSize
        {
            get
            {
                // Int16 size, independent of CameraImageDisplaySize in CameraSection.
                return _setting.MonitorSection.userSideWindowCameraSize;
            }
            set
            {
                _setting.MonitorSection.userSideWindowCameraSize = value;
            }
        }

        //ストライプ列を使用する
        public virtual bool UsingStripeList
        {
            get
            {
                // Boolean in MonitorSection, passed through.
                return _setting.MonitorSection.isUsingStripeList;
            }
            set
            {
                _setting.MonitorSection.isUsingStripeList = value;
            }
        }

        //監視画面の例外メッセージを出力する
        public virtual bool OutputMonitorExceptionMsg
        {
            get
            {
                // Boolean in MonitorSection that sets nothing else here.
                return _setting.MonitorSection.isOutputMonitorExceptionMsg;
            }
            set
            {
                _setting.MonitorSection.isOutputMonitorExceptionMsg = value;
            }
        }
        #endregion

        #region 印刷設定
        public virtual string OfficeCode
        {
            get
            {
                // Reads the section named PrintSerction, as spelled on GlobalSettingClass; every
                // print property below uses that same section.
                return _setting.PrintSerction.officeCode;
            }
            set
            {
                _setting.PrintSerction.officeCode = value;
            }
        }
        //備考欄を表示する
        public virtual bool ShowRemark
        {
            get
            {
                // Boolean in PrintSerction, independent of the list formats.
                return _setting.PrintSerction.isShowRemark;
            }
            set
            {
                _setting.PrintSerction.isShowRemark = value;
            }
        }
        //点呼簿フォーマット
        public virtual Int16 CrewListFormat
        {
            get
            {
                // Print format code for the crew list, separate from CrewListCSVFormat in
                // CSVSection.
                return _setting.PrintSerction.crewListFormatCd;
            }
            set
            {
                _setting.PrintSerction.crewListFormatCd = value;
            }
        }
        //結果リストフォーマット
        public virtual Int16 ResultListFormat
        {
            get
            {
                // Result-list format code, independent of ResultPhotoListFormat.
                return _setting.PrintSerction.resultListFormatCd;
            }
            set
            {
                _setting.PrintSerction.resultListFormatCd = value;
            }
        }
        // 役職をスタンプに表示
        public virtual Int16 ResultListAddStampNum
        {
            get
            {
                // Int16 count for the result list; the three name properties below are stored
                // whatever this count holds.
                return _setting.PrintSerction.resultListAddStampNum;
            }
            set
            {
                _setting.PrintSerction.resultListAddStampNum = value;
            }
        }
        // 役職１名称
        public virtual string ResultListOuinRan1Name
        {
            get
            {
                // Name text for the first slot of the result list, stored as given.
                return _setting.PrintSerction.resultListOuinRan1Name;
            }
            set
            {
                _setting.PrintSerction.resultListOuinRan1Name = value;
            }
        }
        // 役職２名称
        public virtual string ResultListOuinRan2Name
        {
            get
            {
                // Second-slot name, separate from the photo list's slots.
                return _setting.PrintSerction.resultListOuinRan2Name;
            }
            set
            {
                _setting.PrintSerction.resultListOuinRan2Name = value;
            }
        }
        // 役職３名称
        public virtual string ResultListOuinRan3Name
        {
            get
            {
                // Third-slot name for the result list.
                return _setting.PrintSerction.resultListOuinRan3Name;
            }
            set
            {
                _setting.PrintSerction.resultListOuinRan3Name = value;
            }
        }// 承認欄
        public virtual Int16 ResultListAddLawSw
        {
            get
            {
                // Int16 switch kept for the result list, separate from ResultPhotoAddLawSw and
                // ValidityConformationAddLawSw.
                return _setting.PrintSerction.resultListAddLawSw;
            }
            set
            {
                _setting.PrintSerction.resultListAddLawSw = value;
            }
        }
        //結果リスト写真対比フォーマット
        public virtual Int16 ResultPhotoListFormat
        {
            get
            {
                // Photo-list format code, independent of ResultListFormat.
                return _setting.PrintSerction.resultPhotoListFormatCd;
            }
            set
            {
                _setting.PrintSerction.resultPhotoListFormatCd = value;
            }
        }
        //結果リスト写真対比の役職をスタンプに表示
        public virtual Int16 ResultPhotoAddStampNum
        {
            get
            {
                // Photo-list counterpart of ResultListAddStampNum, stored in its own field.
                return _setting.PrintSerction.resultPhotoAddStampNum;
            }
            set
            {
                _setting.PrintSerction.resultPhotoAddStampNum = value;
            }
        }
        // 役職１名称
        public virtual string ResultPhotoOuinRan1Name
        {
            get
            {
                // First-slot name for the photo list; it does not mirror ResultListOuinRan1Name.
                return _setting.PrintSerction.resultPhotoOuinRan1Name;
            }
            set
            {
                _setting.PrintSerction.resultPhotoOuinRan1Name = value;
            }
        }
        // 役職２名称
        public virtual string ResultPhotoOuinRan2Name
        {
            get
            {
                // Second-slot name for the photo list.
                return _setting.PrintSerction.resultPhotoOuinRan2Name;
            }
            set
            {
                _setting.PrintSerction.resultPhotoOuinRan2Name = value;
            }
        }
        // 役職３名称
        public virtual string ResultPhotoOuinRan3Name
        {
            get
            {
                // Third-slot name for the photo list.
                return _setting.PrintSerction.resultPhotoOuinRan3Name;
            }
            set
            {
                _setting.PrintSerction.resultPhotoOuinRan3Name = value;
            }
        }
        // 承認欄
        public virtual Int16 ResultPhotoAddLawSw
        {
            get
            {
                // Photo-list switch, independent of the result-list one.
                return _setting.PrintSerction.resultPhotoAddLawSw;
            }
            set
            {
                _setting.PrintSerction.resultPhotoAddLawSw = value;
            }
        }
        // 結果リスト写真入り判定の追加文を印刷する
        public virtual bool ResultListAddExtraSentenceFlg
        {
            get
            {
                // Result-list flag; the text it goes with is the separate
                // ResultListAddExtraSentence property.
                return _setting.PrintSerction.isResultListAddExtraSentence;
            }
            set
            {
                _setting.PrintSerction.isResultListAddExtraSentence = value;
            }
        }
        // 結果リスト写真入り判定の載せる文章
        public virtual bool ResultPhotoAddExtraSentenceFlg
        {
            get
            {
                // Photo-list flag, paired with ResultPhotoAddExtraSentence.
                return _setting.PrintSerction.isResultPhotoAddExtraSentence;
            }
            set
            {
                _setting.PrintSerction.isResultPhotoAddExtraSentence = value;
            }
        }
        // 結果リスト写真入り判定の追加文の内容
        public virtual string ResultListAddExtraSentence
        {
            get
            {
                // Text for the result list, stored whether or not ResultListAddExtraSentenceFlg is
                // set.
                return _setting.PrintSerction.resultListAddExtraSentence;
            }
            set
            {
                _setting.PrintSerction.resultListAddExtraSentence = value;
            }
        }
        // 結果リスト写真入り判定の追加文の内容
        public virtual string ResultPhotoAddExtraSentence
        {
            get
            {
                // Text for the photo list, independent of the result-list text.
                return _setting.PrintSerction.resultPhotoAddExtraSentence;
            }
            set
            {
                _setting.PrintSerction.resultPhotoAddExtraSentence = value;
            }
        }
        //点呼記録簿承認欄
        public virtual Int16 ValidityConformationAddLawSw
        {
            get
            {
                // A third switch field in PrintSerction, separate from the two list switches.
                return _setting.PrintSerction.validityConformationAddLawSw;
            }
            set
            {
                _setting.PrintSerction.validityConformationAddLawSw = value;
            }
        }

        //事業所名
        public virtual string CoporationName
        {
            get
            {
                // Name string in PrintSerction, separate from ResultToTD_CompanyName in
                // UpdateSection.
                return _setting.PrintSerction.coporationName;
            }
            set
            {
                _setting.PrintSerction.coporationName = value;
            }
        }
        #endregion

        #region 動作設定 共通
        //アプリ起動遅延
        public virtual Int32 AppStartDelayStartTime
        {
            // Int32 value in CommonSection; no unit is applied here.
            get { return _setting.CommonSection.appStartDelayStartTime; }
            set { _setting.CommonSection.appStartDelayStartTime = value; }
        }
        
        //位置情報データを使用する
        public virtual bool UseingLocationData
        {
            // Boolean in CommonSection, passed through unchanged.
            get { return _setting.CommonSection.isUseingLocationData; }
            set { _setting.CommonSection.isUseingLocationData = value; }
        }
        //ICRデータを使用する
        public virtual bool UseingICRData
        {
            // Boolean in CommonSection. It is unrelated to UseICR in ICRSection, so the two can
            // differ.
            get { return _setting.CommonSection.isUseingICRData; }
            set { _setting.CommonSection.isUseingICRData = value; }
        }
        // ※他言語対応
        public virtual bool UseingBldData
        {
            // Boolean in CommonSection, independent of UseBld in BldMeasureSection.
            get { return _setting.CommonSection.isUseingBldData; }
            set { _setting.CommonSection.isUseingBldData = value; }
        }
        //BLD画面表示形式
        public virtual Int16 DisplayBldFormat
        {
            // Display format code in CommonSection, separate from ThermalPrinterBldFormat.
            get { return _setting.CommonSection.displayBldFormat; }
            set { _setting.CommonSection.displayBldFormat = value; }
        }
        //パルスデータの取込を行う μ ※他言語対応
        public virtual bool UsingPulseData
        {
            // Boolean in CommonSection, independent of UsePulseDecision in BldMeasureSection.
            get { return _setting.CommonSection.isUsingPulseData; }
            set { _setting.CommonSection.isUsingPulseData = value; }
        }

        //専用ICカードリーダー使用
        public virtual bool UsingICcardOnlyElnoria
        {
            // Backed by `CommonSection`. `UseICcardOnlyElnoria` in the company-settings region
            // reads a different section, so the two flags are independent.
            get { return _setting.CommonSection.isUsingICcardOnlyElnoria; }
            // Stored without affecting UseBldUsingICcardOnlyElnoria or UseICcardOnlyElnoria, which
            // each have their own field.
            set { _setting.CommonSection.isUsingICcardOnlyElnoria = value; }
        }
        //ライセンス登録画面使用
        public virtual bool UseingRegistLisence
        {
            // Boolean in CommonSection, passed through.
            get { return _setting.CommonSection.isUseingRegistLisence; }
            set { _setting.CommonSection.isUseingRegistLisence = value; }
        }

        #endregion

        #region パラメーター設定 監視設定

        //５分以内の重複点呼をチェックする (不正防止機能を使用する)
        public virtual bool UseCheatCheck
        {
            // Boolean in ManagerSection; nothing in this class acts on it.
            get { return _setting.ManagerSection.isUseCheatCheck; }
            set { _setting.ManagerSection.isUseCheatCheck = value; }
        }
        #region 監視画面
        //監視ウィンドウを最前面に表示する
        public virtual bool RecWindowAlwaysTop
        {
            get
            {
                // Boolean in ManagerSection that governs no other property here.
                return _setting.ManagerSection.isRecWindowAlwaysTop;
            }
            set
            {
                _setting.ManagerSection.isRecWindowAlwaysTop = value;
            }
        }
        #endregion
        //アプリケーション自動再起動
        public virtual bool AutoApplicationRestart
        {
            get
            {
                // Boolean in ManagerSection, separate from OsRebootInterval.
                return _setting.ManagerSection.isAutoApplicationRestart;
            }
            set
            {
                _setting.ManagerSection.isAutoApplicationRestart = value;
            }
        }
        //OS再起動間隔
        public virtual int OsRebootInterval
        {
            get
            {
                // int interval with no unit conversion; zero or negative values are kept as given.
                return _setting.ManagerSection.osRebootInterval;
            }
            set
            {
                _setting.ManagerSection.osRebootInterval = value;
            }
        }

        // 前回アプリバージョン
        public virtual string SettingUpdateAppVersion
        {
            // The getter returns a fixed literal and never reads BeforeAppVersion, so writing "x"
            // and then reading gives back the literal, not "x".
            get { return "3.07.000.000"; }
            // The setter writes ManagerSection.BeforeAppVersion, which is the only place the
            // assigned value ends up.
            set { _setting.ManagerSection.BeforeAppVersion = value; }
        }
        #endregion
        #region パラメーター設定 自動更新

        #region 自動更新設定
        //自動更新を有効化する
        public virtual bool UseAutoupdate
        {
            // Boolean in UpdateSection. The URL, account, password and port below are stored
            // whatever it holds.
            get { return _setting.UpdateSection.isUseAutoupdate; }
            set { _setting.UpdateSection.isUseAutoupdate = value; }
        }
        public virtual string AppUpdateFile_URL
        {
            // URL string kept as plain text with no format check.
            get { return _setting.UpdateSection.appUpdateFile_URL; }
            set { _setting.UpdateSection.appUpdateFile_URL = value; }
        }
        public virtual string AppUpdateFile_Account
        {
            // Account string in UpdateSection, stored unchanged.
            get { return _setting.UpdateSection.appUpdateFile_Account; }
            set { _setting.UpdateSection.appUpdateFile_Account = value; }
        }
        public virtual string AppUpdateFile_Password
        {
            // Password string, stored and returned exactly as given.
            get { return _setting.UpdateSection.appUpdateFile_Password; }
            set { _setting.UpdateSection.appUpdateFile_Password = value; }
        }
        public virtual int AppUpdateFile_Port
        {
            // int port; nothing here limits it to 0 to 65535.
            get { return _setting.UpdateSection.appUpdateFile_Port; }
            set { _setting.UpdateSection.appUpdateFile_Port = value; }
        }
        #endregion
        #region 社員DB自動取得設定
        // TD更新に登録会社名を使用する
        public virtual string ResultToTD_CompanyName
        {
            // This and the next four strings are stored in UpdateSection, separate from the
            // PrintSerction names.
            get { return _setting.UpdateSection.resultToTD_CompanyName; }
            set { _setting.UpdateSection.resultToTD_CompanyName = value; }
        }
        // TD更新にJBP事務所単位を使用する
        public virtual string ResultToTD_OfficeName
        {
            // Maps to ResultToTD_OfficeName, the field with an upper-case first letter, unlike its
            // lower-case neighbours.
            get { return _setting.UpdateSection.ResultToTD_OfficeName; }
            set { _setting.UpdateSection.ResultToTD_OfficeName = value; }
        }
        // TD更新に事業所番地を使用する
        public virtual string ResultToTD_Address
        {
            // String in UpdateSection, passed through.
            get { return _setting.UpdateSection.resultToTD_Address; }
            set { _setting.UpdateSection.resultToTD_Address = value; }
        }
        // TD更新に代表電話番号と担当者行政番号を使用する
        public virtual string ResultToTD_TelNumber
        {
            // String in UpdateSection; no number format is checked.
            get { return _setting.UpdateSection.resultToTD_TelNumber; }
            set { _setting.UpdateSection.resultToTD_TelNumber = value; }
        }
        // TD更新に陸運局コードを使用する
        public virtual string ResultToTD_LeapCode
        {
            // String in UpdateSection, stored as given.
            get { return _setting.UpdateSection.resultToTD_LeapCode; }
            set { _setting.UpdateSection.resultToTD_LeapCode = value; }
        }
        #endregion
        #region 自動更新関連
        //更新URL
        public virtual string RSSURL
        {
            // URL string from RSSSection, a different section and field from AppUpdateFile_URL.
            get { return _setting.RSSSection.rssURL; }
            set { _setting.RSSSection.rssURL = value; }
        }
        #endregion
        #endregion
        #region パラメーター設定 データベース

        //破損したデータベースを自動復旧する
        public virtual bool UseAutoRecoverForBrokenDB
        {
            // Boolean in DBSection, independent of the backup settings in BackupSection.
            get { return _setting.DBSection.isUseAutoRecoverForBrokenDB; }
            set { _setting.DBSection.isUseAutoRecoverForBrokenDB = value; }
        }

        //バックアップフォルダ
        public virtual string DBBackupFolder
        {
            // Folder path in DBSection, separate from BackupFolder in BackupSection, so the two
            // can differ.
            get { return _setting.DBSection.dbBackupFolder; }
            set { _setting.DBSection.dbBackupFolder = value; }
        }
        #endregion

        #region パラメーター設定 社員情報
        //社員画面 登録済み乗務員リストを表示する
        public virtual bool UseDisplayPastRegisteredCrewList
        {
            // Boolean in MemberSection, passed through.
            get { return _setting.MemberSection.isUseDisplayPastRegisteredCrewList; }
            set { _setting.MemberSection.isUseDisplayPastRegisteredCrewList = value; }
        }
        #endregion

        #region パラメーター設定 出退勤設定

        public virtual bool UseAttendanceLeaveing
        {
            // Main switch in AttendanceLeavingSection. The other attendance values are stored
            // whether it is on or off.
            get { return _setting.AttendanceLeavingSection.isUseAttendanceLeaveing; }
            set { _setting.AttendanceLeavingSection.isUseAttendanceLeaveing = value; }
        }
        public virtual bool UseNoMeasureAttendanceLeavingData
        {
            // Boolean in AttendanceLeavingSection, independent of the display flag below.
            get { return _setting.AttendanceLeavingSection.isUseNoMeasureAttendanceLeavingData; }
            set { _setting.AttendanceLeavingSection.isUseNoMeasureAttendanceLeavingData = value; }
        }
        // ※他言語対応
        public virtual bool displayNoMeasureAttendanceLeavingData
        {
            // Public but lower-case. It maps to a separate display field, so "use" and "display"
            // can be set differently.
            get { return _setting.AttendanceLeavingSection.isDisplayNoMeasureAttendanceLeavingData; }
            set { _setting.AttendanceLeavingSection.isDisplayNoMeasureAttendanceLeavingData = value; }
        }
        //点呼を必要としない社員を着点呼者欄に表示する
        public virtual bool UseRegistAlowNoMeasureMember
        {
            // Boolean in AttendanceLeavingSection.
            get { return _setting.AttendanceLeavingSection.isUseRegistAlowNoMeasureMember; }
            set { _setting.AttendanceLeavingSection.isUseRegistAlowNoMeasureMember = value; }
        }
        public virtual Int16 AttendanceLeavingItemName
        {
            // Int16 despite the "Name" in its identifier; it holds a number, not text.
            get { return _setting.AttendanceLeavingSection.attendanceLeavingItemName; }
            set { _setting.AttendanceLeavingSection.attendanceLeavingItemName = value; }
        }
        public virtual Int16 AttendanceLeavingLinkingSpan
        {
            // Int16 span value with no unit conversion.
            get { return _setting.AttendanceLeavingSection.attendanceLeavingLinkingSpan; }
            set { _setting.AttendanceLeavingSection.attendanceLeavingLinkingSpan = value; }
        }
        // ※他言語対応
        public virtual bool UsingCarNo
        {
            // Boolean in AttendanceLeavingSection; the title text for it is CarNoTitleName in
            // InternationalSection.
            get { return _setting.AttendanceLeavingSection.isUsingCarNo; }
            set { _setting.AttendanceLeavingSection.isUsingCarNo = value; }
        }
        //出退勤設定　ロック機能を使用する
        public virtual bool LockAttendanceLeaving
        {
            // Lock switch, stored independently of the code below.
            get { return _setting.AttendanceLeavingSection.isLockAttendanceLeaving; }
            set { _setting.AttendanceLeavingSection.isLockAttendanceLeaving = value; }
        }
        //出退勤設定　ロック解除コード
        public virtual Int16 AttendanceLeavingLockCode
        {
            // Int16 code with a maximum of 32767. It is stored and returned unchanged, and the
            // lock switch is not checked.
            get { return _setting.AttendanceLeavingSection.attendanceLeavingLockCode; }
            set { _setting.AttendanceLeavingSection.attendanceLeavingLockCode = value; }
        }

        #endregion

        #region パラメーター設定 未測定者管理
        // 未測定者リストを別管理に振り分ける
        public virtual bool UseUnmeasure
        {
            get
            {
                // Reads the section named UnmeasredManageSection on _setting. This is a different
                // object from _settingObj.UnmeasuredManageSection, which UnmeasuredReason uses.
                return _setting.UnmeasredManageSection.isUseUnmeasure;
            }
            set
            {
                _setting.UnmeasredManageSection.isUseUnmeasure = value;
            }
        }
        //未測定者リストの分別方法
        public virtual Int16 UnmeasuredListIntoOrSeparate
        {
            get
            {
                // Int16 code in UnmeasredManageSection.
                return _setting.UnmeasredManageSection.unmeasuredListIntoOrSeparate;
            }
            set
            {
                _setting.UnmeasredManageSection.unmeasuredListIntoOrSeparate = value;
            }
        }
        //未測定者リストに未測定者を登録する方法
        public virtual Int16 UnmeasuredListDisplayMode
        {
            get
            {
                // Int16 mode code, independent of UnmeasuredListIntoOrSeparate.
                return _setting.UnmeasredManageSection.unmeasuredListDisplayMode;
            }
            set
            {
                _setting.UnmeasredManageSection.unmeasuredListDisplayMode = value;
            }
        }
        //未測定者リストの未測定者を出退勤設定を使用して判別する
        public virtual Int16 UnmeasredListManageUsingAttendanceLeaveing
        {
            get
            {
                // Maps to unmeasredListManageUsingLeaveingAttendance; the words in the property
                // and field names appear in a different order, but the value is the same.
                return _setting.UnmeasredManageSection.unmeasredListManageUsingLeaveingAttendance;
            }
            set
            {
                _setting.UnmeasredManageSection.unmeasredListManageUsingLeaveingAttendance = value;
            }
        }
        // ※他言語対応
        public virtual bool DisplayPrieventMeasrueLeft
        {
            get
            {
                // Display flag, independent of UsePrieventMeasrueLeft.
                return _setting.UnmeasredManageSection.isDisplayPrieventMeasrueLeft;
            }
            set
            {
                _setting.UnmeasredManageSection.isDisplayPrieventMeasrueLeft = value;
            }
        }
        // ※他言語対応
        public virtual bool UsePrieventMeasrueLeft
        {
            get
            {
                // Use flag, stored separately from the display flag above.
                return _setting.UnmeasredManageSection.isUsePrieventMeasrueLeft;
            }
            set
            {
                _setting.UnmeasredManageSection.isUsePrieventMeasrueLeft = value;
            }
        }
        //無断退出を許可する時間
        public virtual Int16 MeasureLeftLimitTime
        {
            get
            {
                // Int16 time value with no unit conversion or bound.
                return _setting.UnmeasredManageSection.measureLeftLimitTime;
            }
            set
            {
                _setting.UnmeasredManageSection.measureLeftLimitTime = value;
            }
        }
        // ※他言語対応
        public virtual List<reasonObject> UnmeasuredReason
        {
            get
            {
                // Returns the live list from _settingObj, not from _setting's
                // UnmeasredManageSection, so edits to the returned list change the stored reasons.
                return _settingObj.UnmeasuredManageSection.unmeasuredReasonList;
            }
            set
            {
                // Replaces the reference with the caller's list; null is stored as given.
                _settingObj.UnmeasuredManageSection.unmeasuredReasonList = value;
            }
        }
        // ※他言語対応
        public virtual bool RegistUnmeasureReasonRequire
        {
            get
            {
                // Boolean in UnmeasredManageSection; nothing here checks that UnmeasuredReason has
                // entries.
                return _setting.UnmeasredManageSection.isRegistUnmeasureReasonRequire;
            }
            set
            {
                _setting.UnmeasredManageSection.isRegistUnmeasureReasonRequire = value;
            }
        }
        #endregion
        #region パラメーター設定 バックアップ管理
        ////自動バックアップを定期的に行う
        public virtual bool UsingPeriodicalBackup
        {
            get
            {
                // Periodic backup switch. Timing, time, weekday, day and folder are stored
                // whatever it holds.
                return _setting.BackupSection.isUsingPeriodicalBackup;
            }
            set
            {
                _setting.BackupSection.isUsingPeriodicalBackup = value;
            }
        }
        //バックアップの実行タイミング
        public virtual Int16 BackupTiming
        {
            get
            {
                // Int16 timing code that decides nothing in this class.
                return _setting.BackupSection.backupTiming;
            }

            set
            {
                // Stored unchanged; no check against BackupSelectdayOfWeek or BackupDayOfManth.
                _setting.BackupSection.backupTiming = value;
            }
        }
        //バックアップ実行時間
        public virtual Int32 BackupTime
        {
            get
            {
                // Int32 time value with no conversion.
                return _setting.BackupSection.backupTime;
            }
            set
            {
                _setting.BackupSection.backupTime = value;
            }
        }
        //バックアップ実行曜日
        public virtual Int16 BackupSelectdayOfWeek
        {
            get
            {
                // Int16 weekday value; nothing here limits it to seven values.
                return _setting.BackupSection.backupSelectdayOfWeek;
            }
            set
            {
                _setting.BackupSection.backupSelectdayOfWeek = value;
            }
        }
        //バックアップ実行日
        public virtual Int32 BackupDayOfManth
        {
            get
            {
                // Int32 day value; nothing here limits it to the days of a month.
                return _setting.BackupSection.backupDayOfManth;
            }
            set
            {
                _setting.BackupSection.backupDayOfManth = value;
            }
        }
        //バックアップサーバ
        public virtual Int16 BackupSeverType
        {
            get
            {
                // Int16 server-type code in BackupSection.
                return _setting.BackupSection.backupSeverType;
            }
            set
            {
                _setting.BackupSection.backupSeverType = value;
            }
        }
        //バックアップフォルダ
        public virtual string BackupFolder
        {
            get
            {
                // Folder path in BackupSection, separate from DBBackupFolder in DBSection.
                return _setting.BackupSection.backupFolder;
            }
            set
            {
                _setting.BackupSection.backupFolder = value;
            }
        }
        #endregion

        #region パラメーター設定 グループ設定
        // 班グループ１を使用する
        public virtual bool UseGroup1
        {
            // Group 1 and group 2 each have their own flag and name field, so one can be on while
            // the other is off.
            get { return _setting.GroupSection.isUseGroup1; }
            set { _setting.GroupSection.isUseGroup1 = value; }
        }
        // 班グループ１名称
        public virtual string Group1Name
        {
            // Name text for group 1, stored as given even when UseGroup1 is false.
            get { return _setting.GroupSection.Group1Name; }
            set { _setting.GroupSection.Group1Name = value; }
        }
        // 班グループ２を使用する
        public virtual bool UseGroup2
        {
            // Group 2 flag, independent of UseGroup1.
            get { return _setting.GroupSection.isUseGroup2; }
            set { _setting.GroupSection.isUseGroup2 = value; }
        }
        // 班グループ２名称
        public virtual string Group2Name
        {
            // Name text for group 2.
            get { return _setting.GroupSection.Group2Name; }
            set { _setting.GroupSection.Group2Name = value; }
        }

        #region 班グループメール通知
        // 班グループメール通知を使用する
        public virtual bool UseGroupMail
        {
            // Boolean in GroupSection. The two codes below are stored whatever it holds.
            get { return _setting.GroupSection.isUseGroupMail; }
            set { _setting.GroupSection.isUseGroupMail = value; }
        }
        // メール送信対象の班グループを選択
        public virtual Int16 SelectMailSendGroup
        {
            // Int16 selector in GroupSection, passed through.
            get { return _setting.GroupSection.selectMailSendGroup; }
            set { _setting.GroupSection.selectMailSendGroup = value; }
        }
        // 班未所属者のメール送信
        public virtual Int16 NotBelongingMemberMailSend
        {
            // Int16 code in GroupSection, independent of SelectMailSendGroup.
            get { return _setting.GroupSection.notBelongingMemberMailSend; }
            set { _setting.GroupSection.notBelongingMemberMailSend = value; }
        }
        #endregion
        #endregion

        #region パラメーター設定 端末検査（緊急時余裕関係）
        // 端末機検査を強化する
        public virtual Int16 UseEnhanceDeviceTest
        {
            // Backed by a field whose name starts with "is", but the type is Int16, so it holds a
            // numeric code rather than a true/false flag.
            get { return _setting.DeviceTestSection.isUseEnhanceDeviceTest; }
            set { _setting.DeviceTestSection.isUseEnhanceDeviceTest = value; }
        }
        #endregion

        #region パラメーター設定 TCPマスターマージ関連
        //TCP/IPでのマスター情報更新を利用する
        public virtual bool UseTCPMasterMarge
        {
            // Master-merge switch in MasterMargeSection. The connection values below are stored
            // whatever it holds.
            get { return _setting.MasterMargeSection.isUseTCPMasterMarge; }
            set { _setting.MasterMargeSection.isUseTCPMasterMarge = value; }
        }
        // ベース機・増設機の選択
        public virtual Int16 SelectTCPMasterBaseOrExtension
        {
            // Int16 selector in MasterMargeSection.
            get { return _setting.MasterMargeSection.selectTCPMasterBaseOrExtension; }
            set { _setting.MasterMargeSection.selectTCPMasterBaseOrExtension = value; }
        }
        //接続先IP
        public virtual string TCPDestinationIP
        {
            // Address kept as plain text; no IP parsing happens here.
            get { return _setting.MasterMargeSection.TCPDestinationIP; }
            set { _setting.MasterMargeSection.TCPDestinationIP = value; }
        }
        //接続先ポート番号
        public virtual int TCPDestinationPortNumber
        {
            // int port; nothing here limits it to 0 to 65535.
            get { return _setting.MasterMargeSection.TCPDestinationPortNumber; }
            set { _setting.MasterMargeSection.TCPDestinationPortNumber = value; }
        }
        //マスター情報の保存先
        public virtual string SelectMargeMasterFolder
        {
            // Folder path string in MasterMargeSection.
            get { return _setting.MasterMargeSection.selectMargeMasterFolder; }
            set { _setting.MasterMargeSection.selectMargeMasterFolder = value; }
        }
        // ※他言語対応
        public virtual bool UseDownloadIDPhoto
        {
            // Boolean in MasterMargeSection.
            get { return _setting.MasterMargeSection.isUseDownloadIDPhoto; }
            set { _setting.MasterMargeSection.isUseDownloadIDPhoto = value; }
        }
        //通信に使用するポート番号
        public virtual int TCPBasePortNumber
        {
            // Second port field in MasterMargeSection, separate from TCPDestinationPortNumber; the
            // two can hold the same number.
            get { return _setting.MasterMargeSection.TCPBasePortNumber; }
            set { _setting.MasterMargeSection.TCPBasePortNumber = value; }
        }
        //接続確認画面のタイムアウト
        public virtual Int16 TCPMasterTimeout
        {
            // Int16 timeout with no unit conversion.
            get { return _setting.MasterMargeSection.TCPMasterTimeout; }
            set { _setting.MasterMargeSection.TCPMasterTimeout = value; }
        }
        #endregion

        #region パラメーター設定 TCPデータリンク関連
        //TCP/IPでのデータ連携機能を利用する
        public virtual bool UseTCPDataMarge
        {
            // Data-link switch in TCPDataMargeSection, separate from UseTCPMasterMarge in
            // MasterMargeSection.
            get { return _setting.TCPDataMargeSection.isUseTCPDataMarge; }
            set { _setting.TCPDataMargeSection.isUseTCPDataMarge = value; }
        }
        //セグメントの異なる機器との通信を行う場合に使用する
        public virtual bool UseDifferentSegmentCommunication
        {
            // Boolean in TCPDataMargeSection.
            get { return _setting.TCPDataMargeSection.isUseDifferentSegmentCommunication; }
            set { _setting.TCPDataMargeSection.isUseDifferentSegmentCommunication = value; }
        }
        // 本機・分機の選択
        public virtual Int16 SelectBaseMachineOrExtensionMachine
        {
            // Int16 selector, independent of SelectTCPMasterBaseOrExtension.
            get { return _setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine; }
            set { _setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine = value; }
        }
        //分機連携制限機能
        public virtual bool UseExtensionMachineLimitedFunction
        {
            // Boolean in TCPDataMargeSection.
            get { return _setting.TCPDataMargeSection.isUseExtensionMachineLimitedFunction; }
            set { _setting.TCPDataMargeSection.isUseExtensionMachineLimitedFunction = value; }
        }

        //接続先IPアドレス
        public virtual string DataLinkDestinationIP
        {
            // Address string, separate from TCPDestinationIP in MasterMargeSection.
            get { return _setting.TCPDataMargeSection.dataLinkDestinationIP; }
            set { _setting.TCPDataMargeSection.dataLinkDestinationIP = value; }
        }
        //サーバがListenするポート番号
        public virtual int TCPPortNumber
        {
            // TCPPortNumber and TCPListenPortNumber below are two fields in the same section;
            // nothing here keeps them equal or distinct.
            get { return _setting.TCPDataMargeSection.TCPPortNumber; }
            set { _setting.TCPDataMargeSection.TCPPortNumber = value; }
        }
        //受信時に他言語を連携処理を行う
        public virtual bool UseTCPReceiveDataRelatedAction
        {
            // Boolean in TCPDataMargeSection.
            get { return _setting.TCPDataMargeSection.isUseTCPReceiveDataRelatedAction; }
            set { _setting.TCPDataMargeSection.isUseTCPReceiveDataRelatedAction = value; }
        }
        //待受けするポート番号
        public virtual int TCPListenPortNumber
        {
            // Listen port as an int; no range check.
            get { return _setting.TCPDataMargeSection.TCPListenPortNumber; }
            set { _setting.TCPDataMargeSection.TCPListenPortNumber = value; }
        }
        //サーバ待受けの動作間隔
        public virtual int TCPServerRoundlInterval
        {
            // int interval with no unit conversion.
            get { return _setting.TCPDataMargeSection.TCPServerRoundlInterval; }
            set { _setting.TCPDataMargeSection.TCPServerRoundlInterval = value; }
        }
        //サーバタイムアウト時間
        public virtual int TCPServerTimeOutInterval
        {
            // Server timeout value, independent of the client timeout below.
            get { return _setting.TCPDataMargeSection.TCPServerTimeOutInterval; }
            set { _setting.TCPDataMargeSection.TCPServerTimeOutInterval = value; }
        }
        //クライアント接続動作リトライ間隔
        public virtual int TCPClientConnectRetryInterval
        {
            // Client retry interval, stored as given.
            get { return _setting.TCPDataMargeSection.TCPClientConnectRetryInterval; }
            set { _setting.TCPDataMargeSection.TCPClientConnectRetryInterval = value; }
        }
        //クライアント接続待ち時間
        public virtual int TCPClientConnectWaitInterval
        {
            // Client wait interval, separate from the retry interval.
            get { return _setting.TCPDataMargeSection.TCPClientConnectWaitInterval; }
            set { _setting.TCPDataMargeSection.TCPClientConnectWaitInterval = value; }
        }
        //クライアントタイムアウト時間
        public virtual int TCPClientTimeOutInterval
        {
            // Client timeout; nothing compares it with TCPServerTimeOutInterval.
            get { return _setting.TCPDataMargeSection.TCPClientTimeOutInterval; }
            set { _setting.TCPDataMargeSection.TCPClientTimeOutInterval = value; }
        }
        //ネットワーク遮断状態の確立を行う
        public virtual bool NetworkChangeControl
        {
            // Boolean in TCPDataMargeSection.
            get { return _setting.TCPDataMargeSection.isNetworkChangeControl; }
            set { _setting.TCPDataMargeSection.isNetworkChangeControl = value; }
        }
        //通信ログを制御ログに保存する
        public virtual bool TCPLogOutput
        {
            // Boolean in TCPDataMargeSection, passed through.
            get { return _setting.TCPDataMargeSection.isTCPLogOutput; }
            set { _setting.TCPDataMargeSection.isTCPLogOutput = value; }
        }


        #endregion

        #region パラメーター設定 他言語連携関連
        //　※他言語対応
        public virtual bool UseOtherSystemDataLink
        {
            // Boolean in OtherSystemSection, unrelated to UseOtherSystemRegistryPath in
            // CSVSection.
            get { return _setting.OtherSystemSection.isUseOtherSystemDataLink; }
            set { _setting.OtherSystemSection.isUseOtherSystemDataLink = value; }
        }
        // ※他言語対応
        public virtual bool UseIncludingEnglishID
        {
            // Boolean in OtherSystemSection.
            get { return _setting.OtherSystemSection.isUseIncludingEnglishID; }
            set { _setting.OtherSystemSection.isUseIncludingEnglishID = value; }
        }
        #endregion

        #region パラメーター設定 パトライト設定
        //パトライトを使用する
        public virtual bool UsePatlite
        {
            // Patlite switch. IP, port and the three rumbling flags are stored whatever it holds.
            get { return _setting.PatliteSection.isUsePatlite; }
            set { _setting.PatliteSection.isUsePatlite = value; }
        }
        //IPアドレス
        public virtual string PatliteIP
        {
            // Address string, kept without parsing.
            get { return _setting.PatliteSection.patliteIP; }
            set { _setting.PatliteSection.patliteIP = value; }
        }
        //ポート番号
        public virtual int PatlitePortNo
        {
            // int port; no range check.
            get { return _setting.PatliteSection.patlitePortNo; }
            set { _setting.PatliteSection.patlitePortNo = value; }
        }
        //結果表示場で回転音を再生する
        public virtual bool RumblingMeasure
        {
            // This and the next two rumbling flags are independent booleans in PatliteSection.
            get { return _setting.PatliteSection.isRumblingMeasure; }
            set { _setting.PatliteSection.isRumblingMeasure = value; }
        }
        //PRO2未入力メールで回転音を再生する
        public virtual bool RumblingPRO2EmailReceived
        {
            // Separate from PrintPRO2EmailReceived in MiniPrinterSection, so printing and sound
            // can be set differently.
            get { return _setting.PatliteSection.isRumblingPRO2EmailReceived; }
            set { _setting.PatliteSection.isRumblingPRO2EmailReceived = value; }
        }
        //モバイル未入力メールで回転音を再生する
        public virtual bool RumblingMobileEmailReceived
        {
            // Separate from PrintMobileEmailReceived in MiniPrinterSection.
            get { return _setting.PatliteSection.isRumblingMobileEmailReceived; }
            set { _setting.PatliteSection.isRumblingMobileEmailReceived = value; }
        }
        //パトライト設定
        public virtual List<PatliteSetting_Object> PatliteSettingList
        {
            // Live list from _settingObj.PatliteSection, not from _setting.PatliteSection, so the
            // list and the scalar Patlite settings live in different objects.
            get { return _settingObj.PatliteSection.patliteSettingList; }
            set { _settingObj.PatliteSection.patliteSettingList = value; }
        }
        //案内放送設定
        public virtual List<GuidanceMessage_Object> GuidanceMessageList
        {
            // Reads _settingObj.OptionSection even though it sits in the Patlite region; the
            // returned list is live, and the setter stores the caller's reference.
            get { return _settingObj.OptionSection.guidanceMessageList; }
            set { _settingObj.OptionSection.guidanceMessageList = value; }
        }
        #endregion

        #region 追加機能 帳票発行
        public virtual bool UseDisplayAbortMeasureData
        {
            // Boolean in AbortMeasureManagementSection.
            get { return _setting.AbortMeasureManagementSection.isUseDisplayAbortMeasureData; }
            set { _setting.AbortMeasureManagementSection.isUseDisplayAbortMeasureData = value; }
        }
        #endregion

        # region　測定回数制限
        public virtual bool UseMeasrueRegulate
        {
            // Main switch in MeasurementRegulateSection. The limit and reset values below are
            // stored whatever it holds.
            get { return _setting.MeasurementRegulateSection.isUseMeasureRegulate; }
            set { _setting.MeasurementRegulateSection.isUseMeasureRegulate = value ; }
        }

        public virtual Int16 MeasrureLimit
        {
            // Int16 limit; zero or negative values are not rejected here.
            get { return _setting.MeasurementRegulateSection.measureLimit; }
            set { _setting.MeasurementRegulateSection.measureLimit = value; }
        }
        public virtual bool DisplayMeasureCountReset
        {
            // Display flag, independent of MeasureCountReset.
            get { return _setting.MeasurementRegulateSection.isDisplayMeasureCountReset; }
            set { _setting.MeasurementRegulateSection.isDisplayMeasureCountReset =value; }
        }
        public virtual Int16 MeasureCountReset
        {
            // Int16 value in MeasurementRegulateSection.
            get { return _setting.MeasurementRegulateSection.measureCountReset; }
            set { _setting.MeasurementRegulateSection.measureCountReset = value; }
        }
        public virtual bool MeasureOrderLimit
        {
            // Boolean in MeasurementRegulateSection.
            get { return _setting.MeasurementRegulateSection.isMeasureOrderLimit; }
            set { _setting.MeasurementRegulateSection.isMeasureOrderLimit = value; }
        }
        // ※他言語対応
        public virtual bool ManualMeasureLimit
        {
            // Boolean in MeasurementRegulateSection, independent of MeasureOrderLimit.
            get { return _setting.MeasurementRegulateSection.isManualMeasureLimit; }
            set { _setting.MeasurementRegulateSection.isManualMeasureLimit = value; }
        }
        public virtual bool FunctionalRestriction
        {
            // Boolean in MeasurementRegulateSection.
            get { return _setting.MeasurementRegulateSection.isFunctionalRestriction; }
            set { _setting.MeasurementRegulateSection.isFunctionalRestriction = value; }
        }
        #endregion

        #region LinkedCloudSystem
        public virtual bool UseLinkedCloudSystemSection
        {
            // Main switch in LinkedCloudSystemSection. The other cloud values are stored whatever
            // it holds.
            get { return _setting.LinkedCloudSystemSection.isUseLinkedCloudSystemSection; }
            set { _setting.LinkedCloudSystemSection.isUseLinkedCloudSystemSection = value; }
        }
        public virtual bool UseFaceRecognition
        {
            // Boolean in LinkedCloudSystemSection.
            get { return _setting.LinkedCloudSystemSection.isUseFaceRecognition; }
            set { _setting.LinkedCloudSystemSection.isUseFaceRecognition = value; }
        }
        public virtual bool Use_eTenkoPRO
        {
            // Boolean in LinkedCloudSystemSection.
            get { return _setting.LinkedCloudSystemSection.isUse_eTenkoPRO; }
            set { _setting.LinkedCloudSystemSection.isUse_eTenkoPRO = value; }
        }
        public virtual Int16 eTenkoProStartIdAcquireCD
        {
            // Int16 code in LinkedCloudSystemSection.
            get { return _setting.LinkedCloudSystemSection.eTenkoProStartIdAcquireCD; }
            set { _setting.LinkedCloudSystemSection.eTenkoProStartIdAcquireCD = value; }
        }
        public virtual int CloudSystemMeasureStartPermissionTime
        {
            // int time value with no unit conversion.
            get { return _setting.LinkedCloudSystemSection.cloudSystemMeasureStartPermissionTime; }
            set { _setting.LinkedCloudSystemSection.cloudSystemMeasureStartPermissionTime = value; }
        }

        #endregion


        #region BLD
        // ※他言語対応
        public virtual bool UseBld
        {
            // Main switch in BldMeasureSection, separate from UseingBldData in CommonSection.
            get { return _setting.BldMeasureSection.isUseBld; }
            set { _setting.BldMeasureSection.isUseBld = value; }
        }
        // ※他言語対応
        public virtual bool UseBldLinkedALCSystemMode
        {
            // Mode flag, stored independently of the other BLD mode flags.
            get { return _setting.BldMeasureSection.isUseBldLinkedALCSystemMode; }
            set { _setting.BldMeasureSection.isUseBldLinkedALCSystemMode = value; }
        }
        // ※他言語対応
        public virtual bool UseBldDataReceiveMode
        {
            // Another independent mode flag in BldMeasureSection.
            get { return _setting.BldMeasureSection.isUseBldDataReceiveMode; }
            set { _setting.BldMeasureSection.isUseBldDataReceiveMode = value; }
        }
        // ※他言語対応
        public virtual bool UseBldLimitedMode
        {
            // Mode flag; nothing here makes the BLD mode flags exclusive of each other.
            get { return _setting.BldMeasureSection.isUseBldLimitedMode; }
            set { _setting.BldMeasureSection.isUseBldLimitedMode = value; }
        }
        // ※他言語対応
        public virtual Int16 BldManometerName
        {
            // Int16, despite "Name" in its identifier.
            get { return _setting.BldMeasureSection.bldManometerName; }
            set { _setting.BldMeasureSection.bldManometerName = value; }
        }
        // ※他言語対応
        public virtual Int16 BldCOMPort
        {
            // COM port for BLD, separate from ALCPRO2_COMPort, ICR_COMPort and TemperatureCOMPort;
            // nothing prevents two of them from sharing a number.
            get { return _setting.BldMeasureSection.bldCOMPort; }
            set { _setting.BldMeasureSection.bldCOMPort = value; }
        }
        // ※他言語対応
        public virtual Int16 BldMearureWaitTime
        {
            // Int16 wait time with no unit conversion.
            get { return _setting.BldMeasureSection.bldMearureWaitTime; }
            set { _setting.BldMeasureSection.bldMearureWaitTime = value; }
        }
        // ※他言語対応
        public virtual bool UseStartBldInputFromRec
        {
            // Boolean in BldMeasureSection.
            get { return _setting.BldMeasureSection.isUseStartBldInputFromRec; }
            set { _setting.BldMeasureSection.isUseStartBldInputFromRec = value; }
        }
        // ※他言語対応
        public virtual bool UseBldValuDecision
        {
            // Decision switch. The high and low thresholds below are stored whatever it holds.
            get { return _setting.BldMeasureSection.isUseBldValuDecision; }
            set { _setting.BldMeasureSection.isUseBldValuDecision = value; }
        }
        // ※他言語対応
        public virtual Int16 BldHighValueDecision
        {
            // High threshold as an Int16; nothing enforces high > low.
            get { return _setting.BldMeasureSection.bldHighValueDecision; }
            set { _setting.BldMeasureSection.bldHighValueDecision = value; }
        }
        // ※他言語対応
        public virtual Int16 BldLowValueDecision
        {
            // Low threshold, stored without comparison to the high one, so for example high 90 and
            // low 120 is accepted.
            get { return _setting.BldMeasureSection.bldLowValueDecision; }
            set { _setting.BldMeasureSection.bldLowValueDecision = value; }
        }
        // ※他言語対応
        public virtual bool UseBldAverageDecision
        {
            // Average-decision switch, independent of UseBldValuDecision.
            get { return _setting.BldMeasureSection.isUseBldAverageDecision; }
            set { _setting.BldMeasureSection.isUseBldAverageDecision = value; }
        }
        // ※他言語対応
        public virtual Int16 BldAverageTerm
        {
            // Int16 term for averaging, passed through.
            get { return _setting.BldMeasureSection.bldAverageTerm; }
            set { _setting.BldMeasureSection.bldAverageTerm = value; }
        }
        // ※他言語対応
        public virtual Int16 BldAverageRange
        {
            // Int16 range for averaging.
            get { return _setting.BldMeasureSection.bldAverageRange; }
            set { _setting.BldMeasureSection.bldAverageRange = value; }
        }
        // ※他言語対応
        public virtual Int16 selectDataUseAveraging
        {
            // Public but lower-case; maps to the field with the same name.
            get { return _setting.BldMeasureSection.selectDataUseAveraging; }
            set { _setting.BldMeasureSection.selectDataUseAveraging = value; }
        }
        // ※他言語対応
        public virtual bool UsePulseDecision
        {
            // Pulse decision switch, separate from UsingPulseData in CommonSection.
            get { return _setting.BldMeasureSection.isUsePulseDecision; }
            set { _setting.BldMeasureSection.isUsePulseDecision = value; }
        }
        // ※他言語対応
        public virtual Int16 PulseValueDecisionHigh
        {
            // High pulse threshold; no check against the low one.
            get { return _setting.BldMeasureSection.pulseValueDecisionHigh; }
            set { _setting.BldMeasureSection.pulseValueDecisionHigh = value; }
        }
        // ※他言語対応
        public virtual Int16 PulseValueDecisionLow
        {
            // Low pulse threshold, stored as given.
            get { return _setting.BldMeasureSection.pulseValueDecisionLow; }
            set { _setting.BldMeasureSection.pulseValueDecisionLow = value; }
        }
        // ※他言語対応
        public virtual bool UsePulseAverageDecision
        {
            // Boolean in BldMeasureSection.
            get { return _setting.BldMeasureSection.isUsePulseAverageDecision; }
            set { _setting.BldMeasureSection.isUsePulseAverageDecision = value; }
        }
        // ※他言語対応
        public virtual bool UsePlayBldAlertSound
        {
            // Sound switch. The timing code below is stored whatever it holds.
            get { return _setting.BldMeasureSection.isUsePlayBldAlertSound; }
            set { _setting.BldMeasureSection.isUsePlayBldAlertSound = value; }
        }
        // ※他言語対応
        public virtual Int16 OutOfRangeBldSoundPlayTiming
        {
            // Int16 timing code.
            get { return _setting.BldMeasureSection.outOfRangeBldSoundPlayTiming; }
            set { _setting.BldMeasureSection.outOfRangeBldSoundPlayTiming = value; }
        }
        // ※他言語対応
        public virtual Int16 SelectAlcBldLinkingType
        {
            // Int16 linking-type code.
            get { return _setting.BldMeasureSection.selectAlcBldLinkingType; }
            set { _setting.BldMeasureSection.selectAlcBldLinkingType = value; }
        }
        // ※他言語対応
        public virtual Int16 AlcBldLinkingSpan
        {
            // Span value, separate from AttendanceLeavingLinkingSpan.
            get { return _setting.BldMeasureSection.alcBldLinkingSpan; }
            set { _setting.BldMeasureSection.alcBldLinkingSpan = value; }
        }
        // ※他言語対応
        public virtual bool UseBldLinkingWithMobile
        {
            // Boolean in BldMeasureSection.
            get { return _setting.BldMeasureSection.isUseBldLinkingWithMobile; }
            set { _setting.BldMeasureSection.isUseBldLinkingWithMobile = value; }
        }
        // ※他言語対応
        public virtual Int16 BldRequiredCondition
        {
            // Int16 condition code.
            get { return _setting.BldMeasureSection.bldRequiredCondition; }
            set { _setting.BldMeasureSection.bldRequiredCondition = value; }
        }
        // ※他言語対応
        public virtual Int16 MeasrueLimitByBld
        {
            // Int16 value, separate from MeasrureLimit in MeasurementRegulateSection.
            get { return _setting.BldMeasureSection.measrueLimitByBld; }
            set { _setting.BldMeasureSection.measrueLimitByBld = value; }
        }
        // ※他言語対応
        public virtual Int16 BldTimingUsingAttendanceLeaveing
        {
            // Int16 code in BldMeasureSection.
            get { return _setting.BldMeasureSection.bldTimingUsingAttendanceLeaveing; }
            set { _setting.BldMeasureSection.bldTimingUsingAttendanceLeaveing = value; }
        }
        // ※他言語対応
        public virtual Int16 BldListIntoOrSeparate
        {
            // Counterpart of UnmeasuredListIntoOrSeparate, kept in its own field.
            get { return _setting.BldMeasureSection.bldListIntoOrSeparate; }
            set { _setting.BldMeasureSection.bldListIntoOrSeparate = value; }
        }
        // ※他言語対応
        public virtual bool UsePulseInBldList
        {
            // Boolean in BldMeasureSection.
            get { return _setting.BldMeasureSection.isUsePulseInBldList; }
            set { _setting.BldMeasureSection.isUsePulseInBldList = value; }
        }
        // ※他言語対応
        public virtual bool UseBldMeasurePlace
        {
            // Boolean in BldMeasureSection.
            get { return _setting.BldMeasureSection.isUseBldMeasurePlace; }
            set { _setting.BldMeasureSection.isUseBldMeasurePlace = value; }
        }
        // ※他言語対応
        public virtual bool UseBldUsingICRData
        {
            // Separate from UseingICRData in CommonSection.
            get { return _setting.BldMeasureSection.isUseBldUsingICRData; }
            set { _setting.BldMeasureSection.isUseBldUsingICRData = value; }
        }
        // ※他言語対応
        public virtual bool UseBldUsingICcardOnlyElnoria
        {
            // A third IC card flag, separate from both UsingICcardOnlyElnoria and
            // UseICcardOnlyElnoria.
            get { return _setting.BldMeasureSection.isUseBldUsingICcardOnlyElnoria; }
            set { _setting.BldMeasureSection.isUseBldUsingICcardOnlyElnoria = value; }
        }
        #endregion

        #region CSV取込
        public virtual bool UseMemberMasterImportAndCSVFileAutoRegist
        {
            // Boolean in MasterDBImportSection.
            get { return _setting.MasterDBImportSection.isUseMemberMasterImportAndCSVFileAutoRegist; }
            set { _setting.MasterDBImportSection.isUseMemberMasterImportAndCSVFileAutoRegist = value; }
        }
        // ※他言語対応
        public virtual bool UseMasterDBCopyAndMarge
        {
            // Boolean in MasterDBImportSection. The folder below is stored whatever it holds.
            get { return _setting.MasterDBImportSection.isUseMasterDBCopyAndMarge; }
            set { _setting.MasterDBImportSection.isUseMasterDBCopyAndMarge = value; }
        }
        public virtual string ImportMasterDBFolder
        {
            // Folder path, kept without any existence check.
            get { return _setting.MasterDBImportSection.importMasterDBFolder; }
            set { _setting.MasterDBImportSection.importMasterDBFolder = value; }

        }
        // ※他言語対応
        public virtual bool UseAutoDBImportTimingAppReboot
        {
            // The three DB import timing flags are separate booleans and can be combined freely.
            get { return _setting.MasterDBImportSection.isUseAutoDBImportTimingAppReboot; }
            set { _setting.MasterDBImportSection.isUseAutoDBImportTimingAppReboot = value; }
        }
        // ※他言語対応
        public virtual bool UseAutoDBImportTimingDailyCheck
        {
            // Daily-check timing flag for DB import.
            get { return _setting.MasterDBImportSection.isUseAutoDBImportTimingDailyCheck; }
            set { _setting.MasterDBImportSection.isUseAutoDBImportTimingDailyCheck = value; }
        }
        // ※他言語対応
        public virtual bool UseAutoDBImportTimingChangeSettings
        {
            // Setting-change timing flag for DB import.
            get { return _setting.MasterDBImportSection.isUseAutoDBImportTimingChangeSettings; }
            set { _setting.MasterDBImportSection.isUseAutoDBImportTimingChangeSettings = value; }
        }
        public virtual bool UseCSVAutomaticallyRegist
        {
            // CSV auto-register switch, separate from UseMemberMasterImportAndCSVFileAutoRegist.
            get { return _setting.MasterDBImportSection.isUseCSVAutomaticallyRegist; }
            set { _setting.MasterDBImportSection.isUseCSVAutomaticallyRegist = value; }
        }
        // ※他言語対応
        public virtual Int16 SelectCSVType
        {
            // Int16 type code.
            get { return _setting.MasterDBImportSection.selectCSVType; }
            set { _setting.MasterDBImportSection.selectCSVType = value; }
        }
        public virtual string ImportMemberCSVFolder
        {
            // Member CSV folder; the group folders below have their own fields.
            get { return _setting.MasterDBImportSection.importMemberCSVFolder; }
            set { _setting.MasterDBImportSection.importMemberCSVFolder = value; }
        }
        // ※他言語対応
        public virtual string ImportGroup1CSVFolder
        {
            // Group 1 CSV folder path.
            get { return _setting.MasterDBImportSection.importGroup1CSVFolder; }
            set { _setting.MasterDBImportSection.importGroup1CSVFolder = value; }
        }
        // ※他言語対応
        public virtual string ImportGroup2CSVFolder
        {
            // Group 2 CSV folder path.
            get { return _setting.MasterDBImportSection.importGroup2CSVFolder; }
            set { _setting.MasterDBImportSection.importGroup2CSVFolder = value; }
        }
        // ※他言語対応
        public virtual bool UseCSVAutoRegistTimingAppReboot
        {
            // CSV timing flags are separate from the DB import timing flags above, even for the
            // same trigger.
            get { return _setting.MasterDBImportSection.isUseCSVAutoRegistTimingAppReboot; }
            set { _setting.MasterDBImportSection.isUseCSVAutoRegistTimingAppReboot = value; }
        }
        // ※他言語対応
        public virtual bool UseCSVAutoRegistTimingDailyChange
        {
            // Daily timing flag for CSV registration.
            get { return _setting.MasterDBImportSection.isUseCSVAutoRegistTimingDailyChange; }
            set { _setting.MasterDBImportSection.isUseCSVAutoRegistTimingDailyChange = value; }
        }
        // ※他言語対応
        public virtual bool UseCSVAutoRegistTimingSettingChange
        {
            // Setting-change timing flag for CSV registration.
            get { return _setting.MasterDBImportSection.isUseCSVAutoRegistTimingSettingChange; }
            set { _setting.MasterDBImportSection.isUseCSVAutoRegistTimingSettingChange = value; }
        }
        // ※他言語対応
        public virtual Int16 CSVAutomaticallyRegistMode
        {
            // Int16 mode code.
            get { return _setting.MasterDBImportSection.CSVAutomaticallyRegistMode; }
            set { _setting.MasterDBImportSection.CSVAutomaticallyRegistMode = value; }
        }
        // ※他言語対応
        public virtual Int16 CSVAutomaticallyRegistErrorCheck
        {
            // Int16 code for error checking, passed through.
            get { return _setting.MasterDBImportSection.CSVAutomaticallyRegistErrorCheck; }
            set { _setting.MasterDBImportSection.CSVAutomaticallyRegistErrorCheck = value; }
        }
        #endregion

        #region 記号
        // ※他言語対応
        public virtual Int16 Kubun1Sign
        {
            // Int16 value in InternationalSection.
            get { return _setting.InternationalSection.kubun1Sign; }
            set { _setting.InternationalSection.kubun1Sign = value; }
        }
        // ※他言語対応
        public virtual string AttendanceName
        {
            // Full and short name strings are separate fields, so they need not match.
            get { return _setting.InternationalSection.attendanceName; }
            set { _setting.InternationalSection.attendanceName = value; }
        }
        // ※他言語対応
        public virtual string AttendanceName_s
        {
            // Short form, stored independently of AttendanceName.
            get { return _setting.InternationalSection.attendanceName_s; }
            set { _setting.InternationalSection.attendanceName_s = value; }
        }
        // ※他言語対応
        public virtual string LeavingName
        {
            // Full name string, independent of AttendanceName.
            get { return _setting.InternationalSection.leavingName; }
            set { _setting.InternationalSection.leavingName = value; }
        }
        // ※他言語対応
        public virtual string LeavingName_s
        {
            // Short form, stored independently of LeavingName.
            get { return _setting.InternationalSection.leavingName_s; }
            set { _setting.InternationalSection.leavingName_s = value; }
        }
        // ※他言語対応
        public virtual string CarNoTitleName
        {
            // Title text that goes with the UsingCarNo flag, stored separately.
            get { return _setting.InternationalSection.carNoTitleName; }
            set { _setting.InternationalSection.carNoTitleName = value; }
        }
        // ※他言語対応
        public virtual Int16 AlcoholUnitStatus
        {
            // Int16 unit status code.
            get { return _setting.InternationalSection.alcoholUnitStatus; }
            set { _setting.InternationalSection.alcoholUnitStatus = value; }
        }
        #endregion
        #region Setting.ini動作設定
        #region 選定ユーザー向け設定
        public virtual bool UseFunctionOnlyElnoria
        {
            // Each selected-user flag in CustomizeFunctionOnlySelectedUser is its own boolean;
            // several can be true at once.
            get { return _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria; }
            set { _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria = value; }
        }
        public virtual bool UseFunctionOnlyIxsazo
        {
            // Boolean in CustomizeFunctionOnlySelectedUser.
            get { return _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyIxsazo; }
            set { _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyIxsazo= value; }
        }
        public virtual bool UseFunctionOnlyMobileLink
        {
            // Boolean in CustomizeFunctionOnlySelectedUser.
            get { return _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyMobileLink; }
            set { _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyMobileLink = value; }
        }
        public virtual bool UseFunctionOnlyValdalioJidosya
        {
            // Boolean in CustomizeFunctionOnlySelectedUser.
            get { return _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyValdalioJidosya; }
            set { _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyValdalioJidosya = value; }
        }
        public virtual bool UseFunctionOnlySolsarioButsuryu
        {
            // Boolean in CustomizeFunctionOnlySelectedUser.
            get { return _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlySolsarioButsuryu; }
            set { _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlySolsarioButsuryu = value; }
        }
        public virtual bool UseFunctionOnlyValdalioDentetsuBus
        {
            // Boolean in CustomizeFunctionOnlySelectedUser.
            get { return _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyValdalioDentetsuBus; }
            set { _setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyValdalioDentetsuBus = value; }
        }
        #endregion
        #region 会社関連設定
        /// <summary>
        /// Backed by `RelatedBranoViaSection`, separate from `UsingICcardOnlyElnoria` in
        /// `CommonSection`.
        /// </summary>
        public virtual bool UseICcardOnlyElnoria
        {
            get { return _setting.RelatedBranoViaSection.isUseICcardOnlyElnoria; }
            set { _setting.RelatedBranoViaSection.isUseICcardOnlyElnoria = value; }
        }
        public virtual Int16 ICcardOnlyElnoriaCOMport
        {
            // Port code for the reader, separate from the special-display port below; nothing
            // stops both from holding the same number.
            get { return _setting.RelatedBranoViaSection.iCcardOnlyElnoriaCOMport; }
            set { _setting.RelatedBranoViaSection.iCcardOnlyElnoriaCOMport = value; }
        }
        public virtual bool UseSpecialDisplayOnlyElnoria
        {
            // Boolean in RelatedBranoViaSection.
            get { return _setting.RelatedBranoViaSection.isUseSpecialDisplayOnlyElnoria; }
            set { _setting.RelatedBranoViaSection.isUseSpecialDisplayOnlyElnoria = value; }
        }
        public virtual Int16 SpecialDisplayOnlyElnoriaCOMport
        {
            // Int16 port in RelatedBranoViaSection.
            get { return _setting.RelatedBranoViaSection.specialDisplayOnlyElnoriaCOMport; }
            set { _setting.RelatedBranoViaSection.specialDisplayOnlyElnoriaCOMport = value; }
        }
        #endregion

        #region 連携設定
        public virtual bool UseLinkedRDBMS
        {
            // RDBMS switch. The connect mode below is stored whatever it holds.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.isUseLinkedRDBMS; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.isUseLinkedRDBMS = value; }
        }
        public virtual Int16 RDBMSConnectMode
        {
            // Int16 mode code.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.RDBMSConnectMode; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.RDBMSConnectMode = value; }
        }

        public virtual bool UseLinkedFTP
        {
            // FTP switch, independent of UseLinkedRDBMS.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.isUseLinkedFTP; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.isUseLinkedFTP = value; }
        }
        public virtual Int16 FTPConnectMode
        {
            // Int16 mode code for FTP.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.FTPConnectMode; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.FTPConnectMode = value; }
        }
        public virtual Int16 MemberMasterFileRegistMode
        {
            // Int16 register mode.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.MemberMasterFileRegistMode; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.MemberMasterFileRegistMode = value; }
        }
        public virtual bool UseMemberMasterFileAutoRegistTimingAppReboot
        {
            // The three member-master file timing flags are independent of the CSV and DB import
            // timing flags.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.isUseMemberMasterFileAutoRegistTimingAppReboot; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.isUseMemberMasterFileAutoRegistTimingAppReboot = value; }
        }
        public virtual bool UseMemberMasterFileAutoRegistTimingDailyChange
        {
            // Daily timing flag for member-master files.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.isUseMemberMasterFileAutoRegistTimingDailyChange; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.isUseMemberMasterFileAutoRegistTimingDailyChange = value; }
        }
        public virtual bool UseMemberMasterFileAutoRegistTimingSettingChange
        {
            // Setting-change timing flag for member-master files.
            get { return _setting.LinkedRDBMSystemOrFTPServerSection.isUseMemberMasterFileAutoRegistTimingSettingChange; }
            set { _setting.LinkedRDBMSystemOrFTPServerSection.isUseMemberMasterFileAutoRegistTimingSettingChange = value; }
        }
        #endregion
        #region 体温計
        /// <summary>
        /// Main switch in TemperatureSection. The model, mode, port and data settings below are
        /// stored whatever it holds.
        /// </summary>
        public virtual bool UseTemperature {
            get { return _setting.TemperatureSection.isUseTemperature; }
            set { _setting.TemperatureSection.isUseTemperature = value; }
        }
        /// <summary>
        /// Int16 model code.
        /// </summary>
        public virtual Int16 TemperatureModelCd {
            get { return _setting.TemperatureSection.temperatureModelCd; }
            set { _setting.TemperatureSection.temperatureModelCd = value; }
        }
        /// <summary>
        /// Int16 mode code.
        /// </summary>
        public virtual Int16 TemperatureMeasureMode {
            get { return _setting.TemperatureSection.temperatureMeasureMode; }
            set { _setting.TemperatureSection.temperatureMeasureMode = value; }
        }
        /// <summary>
        /// Port number that is not checked against the other COM port settings.
        /// </summary>
        public virtual Int16 TemperatureCOMPort {
            get { return _setting.TemperatureSection.temperatureCOMPort; }
            set { _setting.TemperatureSection.temperatureCOMPort = value; }
        }
        /// <summary>
        /// Maps to isDetectOtherKeyDeviceEnabled; the property adds an "On" prefix, but the value
        /// goes through unchanged.
        /// </summary>
        public virtual bool OnDetectOtherKeyDeviceEnabled {
            get { return _setting.TemperatureSection.isDetectOtherKeyDeviceEnabled; }
            set { _setting.TemperatureSection.isDetectOtherKeyDeviceEnabled = value; }
        }
        /// <summary>
        /// Int16 link code.
        /// </summary>
        public virtual Int16 LinkTemperatureDataCd {
            get { return _setting.TemperatureSection.linkTemperatureDataCd; }
            set { _setting.TemperatureSection.linkTemperatureDataCd = value; }
        }
        /// <summary>
        /// Boolean in TemperatureSection.
        /// </summary>
        public virtual bool UsingTemperatureData {
            get { return _setting.TemperatureSection.isUsingTemperatureData; }
            set { _setting.TemperatureSection.isUsingTemperatureData = value; }
        }
        /// <summary>
        /// Int16 display format, separate from ThermalPrinterTemperatureFormat.
        /// </summary>
        public virtual Int16 DisplayTemperatureFormat {
            get { return _setting.TemperatureSection.displayTemperatureFormat; }
            set { _setting.TemperatureSection.displayTemperatureFormat = value; }
        }
        /// <summary>
        /// Boolean in TemperatureSection, independent of UsingTemperatureData.
        /// </summary>
        public virtual bool UsingBLDTemperatureData {
            get { return _setting.TemperatureSection.isUsingBLDTemperatureData; }
            set { _setting.TemperatureSection.isUsingBLDTemperatureData = value; }
        }
        #endregion
        #region 古いシステムからデータを引き継ぐ
        public virtual bool DatFileIncludingExtensionMachineData
        {
            // Boolean in the OldSystem section.
            get { return _setting.OldSystem.isDatFileIncludingExtensionMachineData; }
            set { _setting.OldSystem.isDatFileIncludingExtensionMachineData = value; }
        }
        public virtual bool DatLicenseInfoSet
        {
            // Boolean in the OldSystem section.
            get { return _setting.OldSystem.isDatLicenseInfoSet; }
            set { _setting.OldSystem.isDatLicenseInfoSet = value; }
        }
        #endregion
        #region 外部値分析
        public virtual bool InvestigationSokuteiTenko
        {
            // Boolean in InvestigationLogSection.
            get { return _setting.InvestigationLogSection.isInvestigationSokuteiTenko; }
            set { _setting.InvestigationLogSection.isInvestigationSokuteiTenko= value; }
        }
        public virtual bool InvestigationSokuteiFinish
        {
            // Boolean in InvestigationLogSection, independent of InvestigationSokuteiTenko.
            get { return _setting.InvestigationLogSection.isInvestigationSokuteiFinish; }
            set { _setting.InvestigationLogSection.isInvestigationSokuteiFinish = value; }
        }
        #endregion
        #region QR設定
        public virtual bool UseQRReader
        {
            // Reads GlobalData.Setting rather than the _setting passed to the constructor. If the
            // two are different objects, these QR values are read from and written to
            // GlobalData.Setting, not the instance this object wraps.
            get { return GlobalData.Setting.QRReaderSection.isUseQRReader; }
            set { GlobalData.Setting.QRReaderSection.isUseQRReader = value; }
        }
        public virtual Int16 QRReaderCOMPort
        {
            // Also goes through GlobalData.Setting, like UseQRReader.
            get { return GlobalData.Setting.QRReaderSection.QRReaderCOMPort; }
            set { GlobalData.Setting.QRReaderSection.QRReaderCOMPort = value; }
        }
        #endregion
        #region 測定設定
        public virtual int SokuteiTimeOut
        {
            // Goes through GlobalData.Setting.SokuteiSection, not _setting, so it does not follow
            // the object given to the constructor.
            get { return GlobalData.Setting.SokuteiSection.SokuteiTimeOut; }
            set { GlobalData.Setting.SokuteiSection.SokuteiTimeOut = value; }
        }
        #endregion
        #region データ管理
        public virtual bool DeleteTestID
        {
            // Goes through GlobalData.Setting, so a subclass or caller working with a different
            // GlobalSettingClass still reads and changes the global one here.
            get { return GlobalData.Setting.DeleteTestIDSection.DeleteTestID; }
            set { GlobalData.Setting.DeleteTestIDSection.DeleteTestID = value; }
        }
#endregion
        #endregion
    }
}
