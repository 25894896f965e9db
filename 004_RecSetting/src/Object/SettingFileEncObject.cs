/*
 * Exposes the settings held in two shared objects as flat, virtual read/write properties for
 * screen code. The constructor keeps the two objects it is given. After that, each property reads
 * or writes exactly one member of one section of those objects, with no checks, conversion or
 * state of its own. Almost every property goes to _setting; the four list properties go to
 * _settingObj instead. The constructor must run first, because every property reaches through a
 * stored object and one of its sections on each call.
 */
using RecCore.Global;
using System.Collections.Generic;

namespace RecSetting.Object
{
    /// <summary>
    /// 暗号化のために、xmlの項目を値に変換して画面で使用できるように、画面処理に渡す用のオブジェクト
    /// </summary>
    public class SettingFileEncObject
    {
     
        //private変数定義
        /// <summary>
        /// 共通設定クラス
        /// </summary>
        private GlobalSettingClass _setting;

        /// <summary>
        /// 共通設定オブジェクトクラス
        /// </summary>
        private GlobalSettingObjClass _settingObj;

   
        //コンストラクタ

        /// <summary>
        /// SettingFileEncObjectコンストラクタ
        /// </summary>
        /// <param name="setting"    >共通設定クラス    </param>
        /// <param name="settingObj" >共通設定オブジェクトクラス</param>
        public SettingFileEncObject(ref GlobalSettingClass setting,ref GlobalSettingObjClass settingObj)
        {
            // The ref modifiers only let the constructor read the caller's variables. The fields
            // take the values those variables hold now, so assigning a different object to them
            // later does not change what this instance uses. Neither argument is checked. A null
            // passed here only shows up later, as a NullReferenceException on the first property
            // access that uses that field.
            _setting = setting;
            // _settingObj is read only by MeasureCompletedCSVOutput, TestID, DecisionLevel and
            // DecisionBACLevel, so the remaining properties work without it.
            _settingObj = settingObj;

        }

        /// <summary>
        /// Each access goes through _setting.ICRSection afresh instead of caching the section, so
        /// if that section is replaced on _setting, later calls read and write the new one.
        /// </summary>
        public virtual bool UsePINAccess
        {
            set { _setting.ICRSection.isUsePINAccess = value; }
            get { return this._setting.ICRSection.isUsePINAccess; }
        }
        /// <summary>
        /// The setter stores any bool as given. Like every setter here, it does not validate the
        /// value, raise a change notification or save anything itself.
        /// </summary>
        public virtual bool FreeAreaDupulitaionUser
        {
            set { _setting.ICRSection.isFreeAreaDupulitaionUser = value; }
            get { return this._setting.ICRSection.isFreeAreaDupulitaionUser; }
        }
        /// <summary>
        /// SMTPServerHostName and SMTPServerAddress map to two separate members of the SMTP
        /// section. Setting one leaves the other as it was, so code that keeps them in step must
        /// set both.
        /// </summary>
        public virtual string SMTPServerHostName
        {
            set { _setting.SMTPSection.smtpServerHostName = value; }
            get { return this._setting.SMTPSection.smtpServerHostName; }
        }
        public virtual string SMTPServerAddress
        {
            set { _setting.SMTPSection.smtpServerAddress = value; }
            get { return this._setting.SMTPSection.smtpServerAddress; }
        }
        /// <summary>
        /// The int is stored without a range check, so values such as 0 or 70000 are kept as given.
        /// Any limit to the usual TCP port range of 1 to 65535 has to be applied by the caller.
        /// </summary>
        public virtual int SMTPServerPort
        {
            set { _setting.SMTPSection.smtpServerPort = value; }
            get { return this._setting.SMTPSection.smtpServerPort; }
        }
        /// <summary>
        /// The short is stored in smtpServerAuthCd unchanged. This class gives the code no meaning
        /// and accepts any short value.
        /// </summary>
        public virtual short SMTPServerAuth
        {
            set { _setting.SMTPSection.smtpServerAuthCd = value; }
            get { return this._setting.SMTPSection.smtpServerAuthCd; }
        }
        public virtual string SMTPAccount
        {
            set { _setting.SMTPSection.smtpAccount = value; }
            get { return this._setting.SMTPSection.smtpAccount; }
        }
        /// <summary>
        /// The string passes through in both directions exactly as it is held in the SMTP section.
        /// Nothing in this class transforms it on get or set.
        /// </summary>
        public virtual string SMTPPassword
        {
            set { _setting.SMTPSection.smtpPassword = value; }
            get { return this._setting.SMTPSection.smtpPassword; }
        }
        /// <summary>
        /// The POPBefore_ properties live in the SMTP section, not in the POP section that
        /// POPServerHostName and the properties after it use. POPBefore_Port and POPPort are
        /// separate members, so changing one does not change the other.
        /// </summary>
        public virtual string POPBefore_ServerHostName
        {
            set { _setting.SMTPSection.popBefore_ServerHostName = value; }
            get { return this._setting.SMTPSection.popBefore_ServerHostName; }
        }
        public virtual string POPBefore_Account
        {
            set { _setting.SMTPSection.popBefore_Account = value; }
            get { return this._setting.SMTPSection.popBefore_Account; }
        }
        public virtual string POPBefore_Password
        {
            set { _setting.SMTPSection.popBefore_Password = value; }
            get { return this._setting.SMTPSection.popBefore_Password; }
        }
        public virtual int POPBefore_Port
        {
            set { _setting.SMTPSection.popBefore_Port = value; }
            get { return this._setting.SMTPSection.popBefore_Port; }
        }
        public virtual bool UseSMTPSSLServer
        {
            set { _setting.SMTPSection.isUseSMTPSSLServer = value; }
            get { return this._setting.SMTPSection.isUseSMTPSSLServer; }
        }
        /// <summary>
        /// POPServerHostName, POPAccount, POPPassword, POPPort, EmailServerReserveDay and
        /// UsePOPSSLServer all map to _setting.POPSection.
        /// </summary>
        public virtual string POPServerHostName
        {
            set { _setting.POPSection.popServerHostName = value; }
            get { return this._setting.POPSection.popServerHostName; }
        }
        public virtual string POPAccount
        {
            set { _setting.POPSection.popAccount = value; }
            get { return this._setting.POPSection.popAccount; }
        }
        public virtual string POPPassword
        {
            set { _setting.POPSection.popPassword = value; }
            get { return this._setting.POPSection.popPassword; }
        }
        public virtual int POPPort
        {
            set { _setting.POPSection.popPort = value; }
            get { return this._setting.POPSection.popPort; }
        }
        /// <summary>
        /// The property is a short, so a caller holding an int must cast. An unchecked cast wraps,
        /// so 40000 becomes -25536 before it is stored.
        /// </summary>
        public virtual short EmailServerReserveDay
        {
            set { _setting.POPSection.emailServerReserveDay = value; }
            get { return this._setting.POPSection.emailServerReserveDay; }
        }
        public virtual bool UsePOPSSLServer
        {
            set { _setting.POPSection.isUsePOPSSLServer = value; }
            get { return this._setting.POPSection.isUsePOPSSLServer; }
        }
        /// <summary>
        /// Maps to isUsePlayEmailReciveSound in the mail receive section. The property name drops
        /// the isUse prefix of the backing member, which matters when searching for uses.
        /// </summary>
        public virtual bool PlayEmailReciveSound
        {
            set { _setting.MailRecvSection.isUsePlayEmailReciveSound = value; }
            get { return this._setting.MailRecvSection.isUsePlayEmailReciveSound; }
        }
        /// <summary>
        /// The default-file flag and SelectEmailReceiveSoundFile are independent members. Setting
        /// the flag does not clear or replace the stored file path, and setting the path does not
        /// change the flag.
        /// </summary>
        public virtual bool DefaultEmailReceiveSoundFile
        {
            set { _setting.MailRecvSection.isDefaultEmailReceiveSoundFile = value; }
            get { return this._setting.MailRecvSection.isDefaultEmailReceiveSoundFile; }
        }
        public virtual string SelectEmailReceiveSoundFile
        {
            set { _setting.MailRecvSection.selectEmailReceiveSoundFile = value; }
            get { return this._setting.MailRecvSection.selectEmailReceiveSoundFile; }
        }
        /// <summary>
        /// List is a reference type, so the getter hands back the list object itself, not a copy.
        /// Adding to or removing from the returned list changes the list held in
        /// _settingObj.CSVSection without the setter running. The setter swaps the whole reference,
        /// and a null is stored as given.
        /// </summary>
        public virtual List<MeasureCompletedCSVOutputObject> MeasureCompletedCSVOutput
        {
            set { _settingObj.CSVSection.measureCompletedCSVOutputList = value; }
            get { return this._settingObj.CSVSection.measureCompletedCSVOutputList; }
        }
        /// <summary>
        /// Follows the same reference rules as MeasureCompletedCSVOutput, on
        /// _settingObj.MeasureSection.testIDList: edits to the returned list are edits to the
        /// stored one.
        /// </summary>
        public virtual List<testIDObject> TestID
        {
            set { _settingObj.MeasureSection.testIDList = value; }
            get { return this._settingObj.MeasureSection.testIDList; }
        }
        /// <summary>
        /// From here through AlartSoundLevel, each flag and file string maps to
        /// _setting.CompleteSection. Each flag is stored independently of its file path.
        /// </summary>
        public virtual bool PlayMeasureTestSound
        {
            set { _setting.CompleteSection.isPlayMeasureTestSound = value; }
            get { return this._setting.CompleteSection.isPlayMeasureTestSound; }
        }
        public virtual string SelectMeasureTestSoundFile
        {
            set { _setting.CompleteSection.selectMeasureTestSoundFile = value; }
            get { return this._setting.CompleteSection.selectMeasureTestSoundFile; }
        }
        public virtual bool PlayCompleteSound
        {
            set { _setting.CompleteSection.isPlayCompleteSound = value; }
            get { return this._setting.CompleteSection.isPlayCompleteSound; }
        }
        public virtual string SelectMeasureCompletedSoundFile
        {
            set { _setting.CompleteSection.selectMeasureCompletedSoundFile = value; }
            get { return this._setting.CompleteSection.selectMeasureCompletedSoundFile; }
        }
        /// <summary>
        /// PlaySelectStartSound and PlaySelectEndSound each pair with their own file member.
        /// Changing one pair leaves the other untouched.
        /// </summary>
        public virtual bool PlaySelectStartSound
        {
            set { _setting.CompleteSection.isPlaySelectStartSound = value; }
            get { return this._setting.CompleteSection.isPlaySelectStartSound; }
        }
        public virtual string SelectStartSoundFile
        {
            set { _setting.CompleteSection.SelectStartSoundFile = value; }
            get { return this._setting.CompleteSection.SelectStartSoundFile; }
        }
        public virtual bool PlaySelectEndSound
        {
            set { _setting.CompleteSection.isPlaySelectEndSound = value; }
            get { return this._setting.CompleteSection.isPlaySelectEndSound; }
        }
        public virtual string SelectEndSoundFile
        {
            set { _setting.CompleteSection.SelectEndSoundFile = value; }
            get { return this._setting.CompleteSection.SelectEndSoundFile; }
        }
        public virtual bool PlayAlertSound
        {
            set { _setting.CompleteSection.isPlayAlertSound = value; }
            get { return this._setting.CompleteSection.isPlayAlertSound; }
        }
        public virtual string SelectAlertSoundFile
        {
            set { _setting.CompleteSection.selectAlertSoundFile = value; }
            get { return this._setting.CompleteSection.selectAlertSoundFile; }
        }
        /// <summary>
        /// Stores into alertSoundLv. The property and member names differ, so a text search for one
        /// does not find the other. Any short is accepted, with no level range enforced here.
        /// </summary>
        public virtual short AlartSoundLevel
        {
            set { _setting.CompleteSection.alertSoundLv = value; }
            get { return this._setting.CompleteSection.alertSoundLv; }
        }
        /// <summary>
        /// Stores into cautionLicensePeriodDay; the unit appears only in the backing member's name.
        /// Nothing here relates this value to WarningLicensePeriod or requires either to be larger.
        /// </summary>
        public virtual short CautionLicensePeriod
        {
            set { _setting.MonitorSection.cautionLicensePeriodDay = value; }
            get { return this._setting.MonitorSection.cautionLicensePeriodDay; }
        }
        public virtual short WarningLicensePeriod
        {
            set { _setting.MonitorSection.warningLicensePeriodDay = value; }
            get { return this._setting.MonitorSection.warningLicensePeriodDay; }
        }
        /// <summary>
        /// A single short in _setting.MonitorSection. DecisionLevel and DecisionBACLevel below are
        /// lists in _settingObj.MonitorSection, so the two MonitorSection names refer to sections
        /// of different objects.
        /// </summary>
        public virtual short EmphasisDecisionLevel
        {
            set { _setting.MonitorSection.emphasisDecisionLv = value; }
            get { return this._setting.MonitorSection.emphasisDecisionLv; }
        }
        public virtual bool APPInitialState_OnlyMeasrue
        {
            set { _setting.MonitorSection.isAPPInitialState_OnlyMeasrue = value; }
            get { return this._setting.MonitorSection.isAPPInitialState_OnlyMeasrue; }
        }
        /// <summary>
        /// This flag lives in MonitorSection, while ManagePass lives in LoginSection. Setting one
        /// through this class never changes the other.
        /// </summary>
        public virtual bool DisplayManageMenuUsePassword
        {
            set { _setting.MonitorSection.isDisplayManageMenuUsePassword = value; }
            get { return this._setting.MonitorSection.isDisplayManageMenuUsePassword; }
        }
        /// <summary>
        /// Returns the stored List of FloatObject by reference, so changes made to it apply
        /// directly in _settingObj.MonitorSection. Assigning a new list replaces the reference.
        /// </summary>
        public virtual List<FloatObject> DecisionLevel
        {
            set { _settingObj.MonitorSection.decisionLvList = value; }
            get { return this._settingObj.MonitorSection.decisionLvList; }
        }
        /// <summary>
        /// Behaves the same as DecisionLevel but maps to decisionBACLvList, a separate list.
        /// Changing one does not touch the other.
        /// </summary>
        public virtual List<FloatObject> DecisionBACLevel
        {
            set { _settingObj.MonitorSection.decisionBACLvList = value; }
            get { return this._settingObj.MonitorSection.decisionBACLvList; }
        }
        /// <summary>
        /// The only property mapped to _setting.PrintSerction.
        /// </summary>
        public virtual string OfficeName
        {
            set { _setting.PrintSerction.officeName = value; }
            get { return this._setting.PrintSerction.officeName; }
        }
        /// <summary>
        /// The six ManagerLimit properties are independent booleans in _setting.ManagerSection. No
        /// combination of them is checked or enforced here.
        /// </summary>
        public virtual bool ManagerLimitMemberEdit
        {
            set { _setting.ManagerSection.isManagerLimit_memberEdit = value; }
            get { return this._setting.ManagerSection.isManagerLimit_memberEdit; }
        }
        public virtual bool ManagerLimitMeasureTest
        {
            set { _setting.ManagerSection.isManagerLimit_measureTest = value; }
            get { return this._setting.ManagerSection.isManagerLimit_measureTest; }
        }
        public virtual bool ManagerLimitResultSearch
        {
            set { _setting.ManagerSection.isManagerLimit_resultSearch = value; }
            get { return this._setting.ManagerSection.isManagerLimit_resultSearch; }
        }
        public virtual bool ManagerLimit_GroupRegister
        {
            set { _setting.ManagerSection.isManagerLimit_GroupRegister = value; }
            get { return this._setting.ManagerSection.isManagerLimit_GroupRegister; }
        }
        public virtual bool ManagerLimit_PersonalAnalysis
        {
            set { _setting.ManagerSection.isManagerLimit_PersonalAnalysis = value; }
            get { return this._setting.ManagerSection.isManagerLimit_PersonalAnalysis; }
        }
        public virtual bool ManagerLimit_PrintSettingList
        {
            set { _setting.ManagerSection.isManagerLimit_PrintSettingList = value; }
            get { return this._setting.ManagerSection.isManagerLimit_PrintSettingList; }
        }
        /// <summary>
        /// Maps to measureDataSaveRangeMonth. DailyLimit below maps to dailyLimitOclock. The units
        /// appear only in the backing names, and neither short is range-checked.
        /// </summary>
        public virtual short MeasureDataSaveRange
        {
            set { _setting.ManagerSection.measureDataSaveRangeMonth = value; }
            get { return this._setting.ManagerSection.measureDataSaveRangeMonth; }
        }
        public virtual short DailyLimit
        {
            set { _setting.ManagerSection.dailyLimitOclock = value; }
            get { return this._setting.ManagerSection.dailyLimitOclock; }
        }
        public virtual bool UseCheckSensorUnit
        {
            set { _setting.ManagerSection.isUseCheckSensorUnit = value; }
            get { return this._setting.ManagerSection.isUseCheckSensorUnit; }
        }
        /// <summary>
        /// The string is passed through to LoginSection as given, with no transformation or
        /// validation in either direction.
        /// </summary>
        public virtual string ManagePass
        {
            set { _setting.LoginSection.ManagePass = value; }
            get { return this._setting.LoginSection.ManagePass; }
        }
        /// <summary>
        /// Both unmeasured-mail sound settings map to _setting.UnmeasredManageSection. The flag and
        /// the file path are stored independently.
        /// </summary>
        public virtual bool PlayUnmeasuredMailReceivedSound
        {
            set { _setting.UnmeasredManageSection.isPlayUnmeasuredMailReceivedSound = value; }
            get { return this._setting.UnmeasredManageSection.isPlayUnmeasuredMailReceivedSound; }
        }
        public virtual string SelectUnmeasuredMailReceivedSoundFile
        {
            set { _setting.UnmeasredManageSection.selectUnmeasuredMailReceivedSoundFile = value; }
            get { return this._setting.UnmeasredManageSection.selectUnmeasuredMailReceivedSoundFile; }
        }
        /// <summary>
        /// A plain string stored as given. Nothing here checks that it names an existing folder or
        /// normalises the path.
        /// </summary>
        public virtual string LinkedCloudSystemFolder
        {
            set { _setting.LinkedCloudSystemSection.linkedCloudSystemFolder = value; }
            get { return this._setting.LinkedCloudSystemSection.linkedCloudSystemFolder; }
        }
        public virtual bool PutCloudSystemMobileData
        {
            set { _setting.LinkedCloudSystemSection.isPutCloudSystemMobileData = value; }
            get { return this._setting.LinkedCloudSystemSection.isPutCloudSystemMobileData; }
        }
        /// <summary>
        /// UseBldGuidance and the four Bld sound properties below map to
        /// _setting.BldMeasureSection. Each sound flag is paired with its own file string.
        /// </summary>
        public virtual bool UseBldGuidance
        {
            set { _setting.BldMeasureSection.isUseBldGuidance = value; }
            get { return this._setting.BldMeasureSection.isUseBldGuidance; }
        }
        public virtual bool UsePlayBldCompleteSound
        {
            set { _setting.BldMeasureSection.isUsePlayBldCompleteSound = value; }
            get { return this._setting.BldMeasureSection.isUsePlayBldCompleteSound; }
        }
        public virtual string SelectPlayBldCompleteSoundFile
        {
            set { _setting.BldMeasureSection.selectPlayBldCompleteSoundFile = value; }
            get { return this._setting.BldMeasureSection.selectPlayBldCompleteSoundFile; }
        }
        public virtual bool UsePlayBldAlertSound
        {
            set { _setting.BldMeasureSection.isUsePlayBldAlertSound = value; }
            get { return this._setting.BldMeasureSection.isUsePlayBldAlertSound; }
        }
        public virtual string SelectPlayBldAlertSoundFile
        {
            set { _setting.BldMeasureSection.selectPlayBldAlertSoundFile = value; }
            get { return this._setting.BldMeasureSection.selectPlayBldAlertSoundFile; }
        }
        /// <summary>
        /// From here to the end, each property maps to _setting.TemperatureSection, including the
        /// two shorts TemperatureModelCd and CnkeyCd, which are stored unchanged.
        /// </summary>
        public virtual bool UseTemperature
        {
            set { _setting.TemperatureSection.isUseTemperature = value; }
            get { return this._setting.TemperatureSection.isUseTemperature; }
        }
        public virtual short TemperatureModelCd
        {
            set { _setting.TemperatureSection.temperatureModelCd = value; }
            get { return this._setting.TemperatureSection.temperatureModelCd; }
        }
        public virtual short CnkeyCd
        {
            set { _setting.TemperatureSection.cnkeyCd = value; }
            get { return this._setting.TemperatureSection.cnkeyCd; }
        }
        /// <summary>
        /// The four threshold floats are stored separately, with no ordering check. Setting Min to
        /// 40 while Max is 35 keeps both values as given, so any ordering among the error and
        /// warning limits is up to the caller.
        /// </summary>
        public virtual float TemperatureDataErrorValue_Max
        {
            set { _setting.TemperatureSection.temperatureDataErrorValue_Max = value; }
            get { return this._setting.TemperatureSection.temperatureDataErrorValue_Max; }
        }
        public virtual float TemperatureDataErrorValue_Min
        {
            set { _setting.TemperatureSection.temperatureDataErrorValue_Min = value; }
            get { return this._setting.TemperatureSection.temperatureDataErrorValue_Min; }
        }
        public virtual float TemperatureDataWarningValue_High
        {
            set { _setting.TemperatureSection.temperatureDataWarningValue_High = value; }
            get { return this._setting.TemperatureSection.temperatureDataWarningValue_High; }
        }
        public virtual float TemperatureDataWarningValue_Low
        {
            set { _setting.TemperatureSection.temperatureDataWarningValue_Low = value; }
            get { return this._setting.TemperatureSection.temperatureDataWarningValue_Low; }
        }
        /// <summary>
        /// The Flg suffix exists only on the property names. The backing members are
        /// isPlayAlertTemperatureHighSound and isPlayAlertTemperatureLowSound.
        /// </summary>
        public virtual bool PlayAlertTemperatureHighSoundFlg
        {
            set { _setting.TemperatureSection.isPlayAlertTemperatureHighSound = value; }
            get { return this._setting.TemperatureSection.isPlayAlertTemperatureHighSound; }
        }
        public virtual string selectAlertTemperatureHighSoundFile
        {
            set { _setting.TemperatureSection.selectAlertTemperatureHighSoundFile = value; }
            get { return this._setting.TemperatureSection.selectAlertTemperatureHighSoundFile; }
        }
        public virtual bool PlayAlertTemperatureLowSoundFlg
        {
            set { _setting.TemperatureSection.isPlayAlertTemperatureLowSound = value; }
            get { return this._setting.TemperatureSection.isPlayAlertTemperatureLowSound; }
        }
        public virtual string SelectAlertTemperatureLowSoundFile
        {
            set { _setting.TemperatureSection.selectAlertTemperatureLowSoundFile = value; }
            get { return this._setting.TemperatureSection.selectAlertTemperatureLowSoundFile; }
        }
        /// <summary>
        /// The normal-temperature sound flag and its file are independent members. Clearing the
        /// flag leaves the stored path in place for later reuse.
        /// </summary>
        public virtual bool PlayAlertTemperatureNormalSound
        {
            set { _setting.TemperatureSection.isPlayAlertTemperatureNormalSound = value; }
            get { return this._setting.TemperatureSection.isPlayAlertTemperatureNormalSound; }
        }
        public virtual string SelectAlertTemperatureNormalSoundFile
        {
            set { _setting.TemperatureSection.selectAlertTemperatureNormalSoundFile = value; }
            get { return this._setting.TemperatureSection.selectAlertTemperatureNormalSoundFile; }
        }
    }
}
