/*
 * Holds application settings grouped into sections. Each section is a _Base class whose protected
 * backing fields carry the defaults and whose virtual properties read and write them, plus an
 * empty derived class. Most getters return the stored field unchanged. Some getters instead gate
 * the stored value on other settings or on activation flags, read through GlobalData.Setting and
 * GlobalData.Activation each time they run, so what reads back can differ from what was assigned
 * and can change when those other sections change. Each setter stores its value unchanged, so a
 * masked value reappears once its gate opens again.
 */
namespace RecCore.Global
{
    /// <summary>
    /// 未測定者管理機能設定
    /// </summary>
    public class UnmeasredManageSectionObject_Base
    {
        protected bool _isUseUnmeasure = false;
        public virtual bool isUseUnmeasure
        {
            get { return this._isUseUnmeasure; }
            set { this._isUseUnmeasure = value; }
        }
        /// <summary>
        /// The short settings in this class are stored as given, with no range check. What each
        /// code value selects is decided by the code that reads them.
        /// </summary>
        protected short _unmeasuredListIntoOrSeparate = 1;
        public virtual short unmeasuredListIntoOrSeparate
        {
            get { return this._unmeasuredListIntoOrSeparate; }
            set { this._unmeasuredListIntoOrSeparate = value; }
        }
        protected short _unmeasuredListDisplayMode = 1;
        public virtual short unmeasuredListDisplayMode
        {
            get { return this._unmeasuredListDisplayMode; }
            set { this._unmeasuredListDisplayMode = value; }
        }
        protected short _unmeasredListManageUsingLeaveingAttendance = 0;
        public virtual short unmeasredListManageUsingLeaveingAttendance
        {
            get { return this._unmeasredListManageUsingLeaveingAttendance; }
            set { this._unmeasredListManageUsingLeaveingAttendance = value; }
        }
        /// <summary>
        /// The getter of isUsePrieventMeasrueLeft reads this backing field directly, not the
        /// virtual property. An override of isDisplayPrieventMeasrueLeft in a subclass therefore
        /// does not change that gate.
        /// </summary>
        protected bool _isDisplayPrieventMeasrueLeft = false;
        public virtual bool isDisplayPrieventMeasrueLeft
        {
            get { return this._isDisplayPrieventMeasrueLeft; }
            set { this._isDisplayPrieventMeasrueLeft = value; }
        }
        protected bool _isUsePrieventMeasrueLeft = false;
        public virtual bool isUsePrieventMeasrueLeft
        {
            // Returns the stored value only when three conditions hold: the display flag is on,
            // attendance-leaving is off, and Bld is not both in use and in limited mode. Otherwise
            // it returns false. Example: display true, isUseAttendanceLeaveing false, isUseBld
            // true and isUseBldLimitedMode true give false, whatever was stored. Setting
            // isUseBldLimitedMode to false brings the stored value back. As the Bld base getters
            // are written, both Bld flags read false while Phase03Section.isBldRelatefunction is
            // off, so then only the first two conditions decide.
            get { return (this._isDisplayPrieventMeasrueLeft == true && GlobalData.Setting.AttendanceLeavingSection.isUseAttendanceLeaveing == false && (GlobalData.Setting.BldMeasureSection.isUseBld == false || GlobalData.Setting.BldMeasureSection.isUseBldLimitedMode == false)) ? this._isUsePrieventMeasrueLeft : false; }
            set { this._isUsePrieventMeasrueLeft = value; }
        }
        protected short _measureLeftLimitTime = 5;
        public virtual short measureLeftLimitTime
        {
            get { return this._measureLeftLimitTime; }
            set { this._measureLeftLimitTime = value; }
        }
        protected bool _isRegistUnmeasureReasonRequire = false;
        public virtual bool isRegistUnmeasureReasonRequire
        {
            get { return this._isRegistUnmeasureReasonRequire; }
            set { this._isRegistUnmeasureReasonRequire = value; }
        }
        protected bool _isPlayUnmeasuredMailReceivedSound = true;
        public virtual bool isPlayUnmeasuredMailReceivedSound
        {
            get { return this._isPlayUnmeasuredMailReceivedSound; }
            set { this._isPlayUnmeasuredMailReceivedSound = value; }
        }
        protected string _selectUnmeasuredMailReceivedSoundFile = "";
        public virtual string selectUnmeasuredMailReceivedSoundFile
        {
            get { return this._selectUnmeasuredMailReceivedSoundFile; }
            set { this._selectUnmeasuredMailReceivedSoundFile = value; }
        }
    }

    /// <summary>
    /// Adds nothing to the base. Its virtual members can be overridden here, but the prevent-left
    /// gate above keeps reading the display flag's field, not the property.
    /// </summary>
    public class UnmeasredManageSectionObject : UnmeasredManageSectionObject_Base
    {

    }

    /// <summary>
    /// バックアップ設定
    /// </summary>
    public class BackupSectionObject_Base
    {
        /// <summary>
        /// Each backup setting is stored on its own. Nothing in this class ties backupTiming to the
        /// day-of-week or day-of-month values, or checks backupFolder, so the code that reads these
        /// values picks which ones apply.
        /// </summary>
        protected bool _isUsingPeriodicalBackup = false;
        public virtual bool isUsingPeriodicalBackup
        {
            get { return this._isUsingPeriodicalBackup; }
            set { this._isUsingPeriodicalBackup = value; }
        }
        protected short _backupTiming = 1;
        public virtual short backupTiming
        {
            get { return this._backupTiming; }
            set { this._backupTiming = value; }
        }
        protected int _backupTime = 0;
        public virtual int backupTime
        {
            get { return this._backupTime; }
            set { this._backupTime = value; }
        }

        /// <summary>
        /// The day-of-week value is a short, while the day-of-month value below is an int. Both
        /// default to 1 and neither is range checked here.
        /// </summary>
        protected short _backupSelectdayOfWeek = 1;
        public virtual short backupSelectdayOfWeek
        {
            get { return this._backupSelectdayOfWeek; }
            set { this._backupSelectdayOfWeek = value; }
        }
        protected int _backupDayOfManth = 1;
        public virtual int backupDayOfManth
        {
            get { return this._backupDayOfManth; }
            set { this._backupDayOfManth = value; }
        }
        protected short _backupSeverType = 1;
        public virtual short backupSeverType
        {
            get { return this._backupSeverType; }
            set { this._backupSeverType = value; }
        }
        protected string _backupFolder = string.Empty;
        public virtual string backupFolder
        {
            get { return this._backupFolder; }
            set { this._backupFolder = value; }
        }
    }

    /// <summary>
    /// Adds nothing. Every property of BackupSectionObject_Base is virtual, so a change of
    /// behaviour can go here as an override while the defaults stay in the base fields.
    /// </summary>
    public class BackupSectionObject : BackupSectionObject_Base
    {

    }

    /// <summary>
    /// グループ設定
    /// </summary>
    public class GroupSectionObject_Base
    {
        /// <summary>
        /// Group1Name and Group2Name are returned whatever isUseGroup1 and isUseGroup2 hold. These
        /// getters never consult the use flags.
        /// </summary>
        protected bool _isUseGroup1 = false;
        public virtual bool isUseGroup1
        {
            get { return this._isUseGroup1; }
            set { this._isUseGroup1 = value; }
        }
        /// <summary>
        /// The default label is a fixed Japanese string, replaced by any value assigned later.
        /// </summary>
        protected string _Group1Name = "営業所";
        public virtual string Group1Name
        {
            get { return this._Group1Name; }
            set { this._Group1Name = value; }
        }
        protected bool _isUseGroup2 = false;
        public virtual bool isUseGroup2
        {
            get { return this._isUseGroup2; }
            set { this._isUseGroup2 = value; }
        }
        protected string _Group2Name = "部門";
        public virtual string Group2Name
        {
            get { return this._Group2Name; }
            set { this._Group2Name = value; }
        }
        /// <summary>
        /// isUseGroupMail, selectMailSendGroup and notBelongingMemberMailSend are independent
        /// stored values. Choosing a send group does not switch the group mail flag on.
        /// </summary>
        protected bool _isUseGroupMail = false;
        public virtual bool isUseGroupMail
        {
            get { return this._isUseGroupMail; }
            set { this._isUseGroupMail = value; }
        }
        protected short _selectMailSendGroup = 1;
        public virtual short selectMailSendGroup
        {
            get { return this._selectMailSendGroup; }
            set { this._selectMailSendGroup = value; }
        }
        protected short _notBelongingMemberMailSend = 0;
        public virtual short notBelongingMemberMailSend
        {
            get { return this._notBelongingMemberMailSend; }
            set { this._notBelongingMemberMailSend = value; }
        }
    }

    /// <summary>
    /// Adds nothing to GroupSectionObject_Base. All of its properties are inherited with their
    /// defaults.
    /// </summary>
    public class GroupSectionObject : GroupSectionObject_Base 
    {

    }


    /// <summary>
    /// 機器テスト設定
    /// </summary>
    public class DeviceTestSectionObject_Base
    {
        /// <summary>
        /// Despite the is prefix, this is a short code, not a bool, defaulting to 1. Callers
        /// compare it as a number, and any short value is stored.
        /// </summary>
        protected short _isUseEnhanceDeviceTest = 1;
        public virtual short isUseEnhanceDeviceTest
        {
            get { return this._isUseEnhanceDeviceTest; }
            set { this._isUseEnhanceDeviceTest = value; }
        }
    }

    /// <summary>
    /// Adds nothing. The single short setting and its default of 1 come from the base.
    /// </summary>
    public class DeviceTestSectionObject : DeviceTestSectionObject_Base
    {

    }


    /// <summary>
    /// マスターマージ設定
    /// </summary>
    public class MasterMargeSectionObject_Base
    {

        /// <summary>
        /// The setter is written as a block but only stores the value. No validation or
        /// notification runs when the flag changes.
        /// </summary>
        protected bool _isUseTCPMasterMarge = false;
        public virtual bool isUseTCPMasterMarge
        {
            get { return this._isUseTCPMasterMarge; }
            set
            {
                this._isUseTCPMasterMarge = value;
            }
        }

        protected short _selectTCPMasterBaseOrExtension = 1;
        public virtual short selectTCPMasterBaseOrExtension
        {
            get { return this._selectTCPMasterBaseOrExtension; }
            set { this._selectTCPMasterBaseOrExtension = value; }
        }
        protected string _TCPDestinationIP = string.Empty;
        public virtual string TCPDestinationIP
        {
            get { return this._TCPDestinationIP; }
            set { this._TCPDestinationIP = value; }
        }
        /// <summary>
        /// The destination port and TCPBasePortNumber below share the default 61202 but are kept in
        /// separate fields, so changing one leaves the other as it was.
        /// </summary>
        protected int _TCPDestinationPortNumber = 61202;
        public virtual int TCPDestinationPortNumber
        {
            get { return this._TCPDestinationPortNumber; }
            set { this._TCPDestinationPortNumber = value; }
        }
        protected string _selectMargeMasterFolder = string.Empty;
        public virtual string selectMargeMasterFolder
        {
            get { return this._selectMargeMasterFolder; }
            set { this._selectMargeMasterFolder = value; }
        }

        /// <summary>
        /// The photo download flag is stored independently of isUseTCPMasterMarge. Its getter does
        /// not check whether master merging is on.
        /// </summary>
        protected bool _isUseDownloadIDPhoto = false;
        public virtual bool isUseDownloadIDPhoto
        {
            get { return this._isUseDownloadIDPhoto; }
            set { this._isUseDownloadIDPhoto = value; }
        }

        protected int _TCPBasePortNumber = 61202;
        public virtual int TCPBasePortNumber
        {
            get { return this._TCPBasePortNumber; }
            set { this._TCPBasePortNumber = value; }
        }

        protected short _TCPMasterTimeout = 10;
        public virtual short TCPMasterTimeout
        {
            get { return this._TCPMasterTimeout; }
            set { this._TCPMasterTimeout = value; }
        }
    }

    /// <summary>
    /// Adds nothing to MasterMargeSectionObject_Base. None of its getters depends on other
    /// settings, so every property here reads back exactly what was assigned.
    /// </summary>
    public class MasterMargeSectionObject : MasterMargeSectionObject_Base 
    {

    }


    /// <summary>
    /// 測定データマージ設定
    /// </summary>
    public class TCPDataMargeSectionObject_Base
    {

        protected bool _isUseTCPDataMarge = false;
        public virtual bool isUseTCPDataMarge
        {
            get { return this._isUseTCPDataMarge; }
            set
            {
                this._isUseTCPDataMarge = value;
            }
        }

        /// <summary>
        /// This flag gates three other members. isUseExtensionMachineLimitedFunction and
        /// isUseTCPReceiveDataRelatedAction read this object's field.
        /// selectBaseMachineOrExtensionMachine reads the copy held in
        /// GlobalData.Setting.TCPDataMargeSection.
        /// </summary>
        protected bool _isUseDifferentSegmentCommunication = false;
        public virtual bool isUseDifferentSegmentCommunication
        {
            get
            {
                return this._isUseDifferentSegmentCommunication;
            }
            set
            {
                this._isUseDifferentSegmentCommunication = value;
            }
        }


        protected short _selectBaseMachineOrExtensionMachine = 1;
        public virtual short selectBaseMachineOrExtensionMachine
        {
            // A stored 3 is reported as 1 while different-segment communication is off; all other
            // values pass through. Example: stored 3 with the flag false gives 1, stored 3 with
            // the flag true gives 3, and stored 2 gives 2 either way. The flag comes from the
            // instance at GlobalData.Setting.TCPDataMargeSection, not from this object, so a
            // separate copy of this section follows the global flag.
            get { return (GlobalData.Setting.TCPDataMargeSection.isUseDifferentSegmentCommunication == false && this._selectBaseMachineOrExtensionMachine == 3) ? (short)1 : this._selectBaseMachineOrExtensionMachine; }
            set { this._selectBaseMachineOrExtensionMachine = value; }
        }
        protected bool _isUseExtensionMachineLimitedFunction = false;
        public virtual bool isUseExtensionMachineLimitedFunction
        {
            get
            {
                // Reads the backing field of the different-segment flag, not the virtual property.
                // The stored value shows only while that field is true; otherwise this returns
                // false.
                return (this._isUseDifferentSegmentCommunication == true) ? this._isUseExtensionMachineLimitedFunction : false;
            }
            set
            {
                this._isUseExtensionMachineLimitedFunction = value;
            }
        }
        protected string _dataLinkDestinationIP = string.Empty;
        public virtual string dataLinkDestinationIP
        {
            get { return this._dataLinkDestinationIP; }
            set { this._dataLinkDestinationIP = value; }
        }
        /// <summary>
        /// TCPPortNumber and TCPListenPortNumber both default to 61201 and are held in separate
        /// fields. Setting one does not change the other.
        /// </summary>
        protected int _TCPPortNumber = 61201;
        public virtual int TCPPortNumber
        {
            get { return this._TCPPortNumber; }
            set { this._TCPPortNumber = value; }
        }

        protected bool _isUseTCPReceiveDataRelatedAction = false;
        public virtual bool isUseTCPReceiveDataRelatedAction
        {
            get
            {
                // Same gate as isUseExtensionMachineLimitedFunction. Example: stored true with
                // _isUseDifferentSegmentCommunication false reads false, and it turns true as soon
                // as that field is set, with no new assignment here.
                return this._isUseDifferentSegmentCommunication == true ? this._isUseTCPReceiveDataRelatedAction : false;
            } set
            {
                this._isUseTCPReceiveDataRelatedAction = value;
            }
        }

        protected int _TCPListenPortNumber = 61201;
        public virtual int TCPListenPortNumber
        {
            get
            {
                return this._TCPListenPortNumber;
            }
            set
            {
                this._TCPListenPortNumber = value;
            }
        }

        /// <summary>
        /// The server, client and retry intervals that follow are plain stored ints. Zero or
        /// negative values are kept as given; no check runs here.
        /// </summary>
        protected int _TCPServerRoundlInterval = 10;
        public virtual int TCPServerRoundlInterval
        {
            get
            {
                return this._TCPServerRoundlInterval;
            }
            set
            {
                this._TCPServerRoundlInterval = value;
            }
        }

        protected int _TCPServerTimeOutInterval = 10;
        public virtual int TCPServerTimeOutInterval
        {
            get
            {
                return this._TCPServerTimeOutInterval;
            }
            set
            {
                this._TCPServerTimeOutInterval = value;
            }
        }

        protected int _TCPClientConnectRetryInterval = 10;
        public virtual int TCPClientConnectRetryInterval
        {
            get
            {
                return this._TCPClientConnectRetryInterval;
            }
            set
            {
                this._TCPClientConnectRetryInterval = value;
            }
        }

        protected int _TCPClientConnectWaitInterval = 6;
        public virtual int TCPClientConnectWaitInterval
        {
            get
            {
                return this._TCPClientConnectWaitInterval;
            }
            set
            {
                this._TCPClientConnectWaitInterval = value;
            }
        }

        protected int _TCPClientTimeOutInterval = 180;
        public virtual int TCPClientTimeOutInterval
        {
            get
            {
                return this._TCPClientTimeOutInterval;
            }
            set
            {
                this._TCPClientTimeOutInterval = value;
            }
        }
        /// <summary>
        /// Defaults to true, unlike the other flags in this section, and reads back unchanged.
        /// </summary>
        protected bool _isNetworkChangeControl = true;
        public virtual bool isNetworkChangeControl
        {
            get
            {
                return this._isNetworkChangeControl;
            }
            set
            {
                this._isNetworkChangeControl = value;
            }
        }

        protected bool _isTCPLogOutput = false;
        public virtual bool isTCPLogOutput
        {
            get { return this._isTCPLogOutput; }
            set { this._isTCPLogOutput = value; }
        }
    }

    /// <summary>
    /// Adds nothing. The gated getters of the base read _isUseDifferentSegmentCommunication
    /// directly, so an override of isUseDifferentSegmentCommunication here would not change what
    /// they return.
    /// </summary>
    public class TCPDataMargeSectionObject : TCPDataMargeSectionObject_Base 
    {

    }


    /// <summary>
    /// 他システム連携機能設定
    /// </summary>
    public class OtherSystemSectionObject_Base
    {

        /// <summary>
        /// The stored value survives while the getter masks it. Turning isUseFunctionOnlyElnoria
        /// off again makes the earlier assignment visible.
        /// </summary>
        protected bool _isUseOtherSystemDataLink = false;
        public virtual bool isUseOtherSystemDataLink
        {
            get
            {
                // This reads false whenever the selected-user customize flag
                // isUseFunctionOnlyElnoria is on, whatever value was stored.
                return (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria == false) ? this._isUseOtherSystemDataLink : false;
            }
            set
            {
                this._isUseOtherSystemDataLink = value;
            }
        }

        /// <summary>
        /// Read-only: true when the gated data link is on or face recognition is on. As the base
        /// getters are written, isUseFaceRecognition also passes through the Elnoria gate of
        /// isUseLinkedCloudSystemSection. Example: with isUseFunctionOnlyElnoria on, both operands
        /// read false and so does this, whatever either stored flag holds.
        /// </summary>
        public virtual bool isUseOtherSystemLinkMode
        {
            get
            {
                return this.isUseOtherSystemDataLink == true || GlobalData.Setting.LinkedCloudSystemSection.isUseFaceRecognition == true;
            }
        }

        protected bool _isUseIncludingEnglishID = false;
        public virtual bool isUseIncludingEnglishID
        {
            set { this._isUseIncludingEnglishID = value; }
            get { return this._isUseIncludingEnglishID; }
        }

    }

    /// <summary>
    /// Adds nothing. isUseOtherSystemLinkMode calls the virtual isUseOtherSystemDataLink, so an
    /// override of that property here also changes the link mode result.
    /// </summary>
    public class OtherSystemSectionObject : OtherSystemSectionObject_Base 
    { 
    }
    /// <summary>
    /// パトライト設定
    /// </summary>
    public class PatliteSectionObject_Base
    {
        protected bool _isUsePatlite = false;
        public virtual bool isUsePatlite
        {
            get
            {
                // Returns the stored flag only while activation Phase01Section.isPhase01function
                // is set, and false otherwise. The same activation flag also shapes
                // eTenkoProStartIdAcquireCD and isUseBldUsingICRData.
                return (GlobalData.Activation.Phase01Section.isPhase01function) ? this._isUsePatlite : false;
            }
            set
            {
                this._isUsePatlite = value;
            }
        }
        protected string _patliteIP = "192.168.10.1";
        public virtual string patliteIP
        {
            get { return this._patliteIP; }
            set { this._patliteIP = value; }
        }
        protected int _patlitePortNo = 10005;
        public virtual int patlitePortNo
        {
            get { return this._patlitePortNo; }
            set { this._patlitePortNo = value; }
        }
        /// <summary>
        /// The rumbling flags are returned as stored. Their getters do not check isUsePatlite, so
        /// code that needs the light to be in use checks isUsePatlite as well.
        /// </summary>
        protected bool _isRumblingMeasure = false;
        public virtual bool isRumblingMeasure
        {
            get { return this._isRumblingMeasure; }
            set { this._isRumblingMeasure = value; }
        }
        protected bool _isRumblingPRO2EmailReceived = false;
        public virtual bool isRumblingPRO2EmailReceived
        {
            get { return this._isRumblingPRO2EmailReceived; }
            set { this._isRumblingPRO2EmailReceived = value; }
        }
        protected bool _isRumblingMobileEmailReceived = false;
        public virtual bool isRumblingMobileEmailReceived
        {
            get { return this._isRumblingMobileEmailReceived; }
            set { this._isRumblingMobileEmailReceived = value; }
        }
    }

    /// <summary>
    /// Adds nothing to PatliteSectionObject_Base. The activation gate on isUsePatlite is inherited
    /// unchanged.
    /// </summary>
    public class PatliteSectionObject : PatliteSectionObject_Base
    {

    }

    /// <summary>
    /// 中断測定管理設定
    /// </summary>
    public class AbortMeasureManagementSectionObject_Base
    {
        protected bool _isUseDisplayAbortMeasureData = false;
        public virtual bool isUseDisplayAbortMeasureData
        {
            get { return this._isUseDisplayAbortMeasureData; }
            set { this._isUseDisplayAbortMeasureData = value; }
        }
    }

    /// <summary>
    /// Adds nothing. The single display flag, default false, comes from the base.
    /// </summary>
    public class AbortMeasureManagementSectionObject : AbortMeasureManagementSectionObject_Base
    {

    }


    /// <summary>
    /// 計測規制設定
    /// </summary>
    public class MeasurementRegulateSectionObject_Base
    {
        /// <summary>
        /// measureLimit and the other settings in this class are returned whatever
        /// isUseMeasureRegulate holds. Only the code that reads them combines them.
        /// </summary>
        protected bool _isUseMeasureRegulate = false;
        public virtual bool isUseMeasureRegulate
        {
            get { return this._isUseMeasureRegulate; }
            set { this._isUseMeasureRegulate = value; }
        }
        protected short _measureLimit = 1;
        public virtual short measureLimit
        {
            get { return this._measureLimit; }
            set { this._measureLimit = value; }
        }
        protected bool _isDisplayMeasureCountReset = false;
        public virtual bool isDisplayMeasureCountReset
        {
            get { return this._isDisplayMeasureCountReset; }
            set { this._isDisplayMeasureCountReset = value; }
        }
        protected short _measureCountReset = 0;
        public virtual short measureCountReset
        {
            get { return this._measureCountReset; }
            set { this._measureCountReset = value; }
        }
        protected bool _isMeasureOrderLimit = false;
        public virtual bool isMeasureOrderLimit
        {
            get { return this._isMeasureOrderLimit; }
            set { this._isMeasureOrderLimit = value; }
        }
        protected bool _isManualMeasureLimit = false;
        public virtual bool isManualMeasureLimit
        {
            get { return this._isManualMeasureLimit; }
            set { this._isManualMeasureLimit = value; }
        }
        /// <summary>
        /// Defaults to true, the only setting in this class that starts enabled.
        /// </summary>
        protected bool _isFunctionalRestriction = true;
        public virtual bool isFunctionalRestriction
        {
            get { return this._isFunctionalRestriction; }
            set { this._isFunctionalRestriction = value; }
        }
    }

    /// <summary>
    /// Adds nothing to MeasurementRegulateSectionObject_Base. All its properties are plain stored
    /// values.
    /// </summary>
    public class MeasurementRegulateSectionObject : MeasurementRegulateSectionObject_Base
    {

    }


    /// <summary>
    /// クラウド連携機能設定
    /// </summary>
    public class LinkedCloudSystemSectionObject_Base
    {
        /// <summary>
        /// isUseFaceRecognition and isUse_eTenkoPRO both read through this getter. Turning
        /// isUseFunctionOnlyElnoria on therefore makes all three read false, while every stored
        /// value is kept.
        /// </summary>
        protected bool _isUseLinkedCloudSystemSection = false;
        public virtual bool isUseLinkedCloudSystemSection
        {
            get
            {
                // Like the other-system link, this reads false whenever isUseFunctionOnlyElnoria
                // is on.
                return (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria == false) ? this._isUseLinkedCloudSystemSection : false;
            }
            set
            {
                this._isUseLinkedCloudSystemSection = value;
            }
        }


        protected string _linkedCloudSystemFolder = "";
        public virtual string linkedCloudSystemFolder
        {
            get
            {
                return this._linkedCloudSystemFolder;
            }
            set
            {
                this._linkedCloudSystemFolder = value;
            }
        }

        protected bool _isUseFaceRecognition = false;
        public virtual bool isUseFaceRecognition
        {
            // Goes through the virtual section property, so both the Elnoria flag and the section
            // flag must allow it. Example: section stored true, Elnoria off and face recognition
            // stored true give true; turning Elnoria on gives false.
            get { return this.isUseLinkedCloudSystemSection == true ? this._isUseFaceRecognition : false; }
            set { this._isUseFaceRecognition = value; }
        }

        protected bool _isUse_eTenkoPRO = false;
        public virtual bool isUse_eTenkoPRO
        {
            // Uses the same two-level gate as isUseFaceRecognition. The start-ID code below is not
            // gated by this flag.
            get { return this.isUseLinkedCloudSystemSection == true ? this._isUse_eTenkoPRO : false; }
            set { this._isUse_eTenkoPRO = value; }
        }

        protected short _eTenkoProStartIdAcquireCD = 1;
        public virtual short eTenkoProStartIdAcquireCD
        {
            get
            {
                // With Phase01 activation, the stored code is returned as is. Without it, any code
                // of 3 or more is reported as 2. Example: stored 4 reads 4 with activation and 2
                // without it; stored 1 reads 1 either way. Values below 3, including negatives,
                // pass through.
                if (GlobalData.Activation.Phase01Section.isPhase01function == true)
                {
                    return this._eTenkoProStartIdAcquireCD;
                }
                else
                {
                    return (this._eTenkoProStartIdAcquireCD >= (short)3) ? (short)2 : this._eTenkoProStartIdAcquireCD;
                }
            }
            set { this._eTenkoProStartIdAcquireCD = value; }
        }

        protected int _cloudSystemMeasureStartPermissionTime = 10;
        public virtual int cloudSystemMeasureStartPermissionTime
        {
            get { return this._cloudSystemMeasureStartPermissionTime; }
            set { this._cloudSystemMeasureStartPermissionTime = value; }
        }

        protected bool _isPutCloudSystemMobileData = true;
        public virtual bool isPutCloudSystemMobileData 
        {
            get { return _isPutCloudSystemMobileData; }
            set { _isPutCloudSystemMobileData = value; }
        }
    }

    /// <summary>
    /// Adds nothing. isUseFaceRecognition and isUse_eTenkoPRO call the virtual
    /// isUseLinkedCloudSystemSection, so an override of it here changes both.
    /// </summary>
    public class LinkedCloudSystemSectionObject : LinkedCloudSystemSectionObject_Base
    {

    }


    /// <summary>
    /// 呼気アルコール検査設定
    /// </summary>
    public class BldMeasureSectionObject_Base
    {
        /// <summary>
        /// This flag and the three mode flags below return their stored value only while activation
        /// Phase03Section.isBldRelatefunction is true, and false otherwise. Other getters read the
        /// global copies of these flags, among them isUsePrieventMeasrueLeft and
        /// isUseStartBldInputFromRec.
        /// </summary>
        protected bool _isUseBld = false;
        public virtual bool isUseBld
        {
            get { return (GlobalData.Activation.Phase03Section.isBldRelatefunction == true) ? this._isUseBld : false; }
            set { this._isUseBld = value; }
        }

        protected bool _isUseBldLinkedALCSystemMode = false;
        public virtual bool isUseBldLinkedALCSystemMode
        {
            get { return (GlobalData.Activation.Phase03Section.isBldRelatefunction == true) ? this._isUseBldLinkedALCSystemMode : false; }
            set { this._isUseBldLinkedALCSystemMode = value; }
        }
        protected bool _isUseBldDataReceiveMode = false;
        public virtual bool isUseBldDataReceiveMode
        {
            get { return (GlobalData.Activation.Phase03Section.isBldRelatefunction == true) ? this._isUseBldDataReceiveMode : false; }
            set { this._isUseBldDataReceiveMode = value; }
        }
        protected bool _isUseBldLimitedMode = false;
        public virtual bool isUseBldLimitedMode
        {
            get { return (GlobalData.Activation.Phase03Section.isBldRelatefunction == true) ? this._isUseBldLimitedMode : false; }
            set { this._isUseBldLimitedMode = value; }
        }
        protected short _bldManometerName = 100;
        public virtual short bldManometerName
        {
            get { return this._bldManometerName; }
            set { this._bldManometerName = value; }
        }
        protected short _bldCOMPort = 0;
        public virtual short bldCOMPort
        {
            get { return this._bldCOMPort; }
            set { this._bldCOMPort = value; }
        }
        protected short _bldMearureWaitTime = 180;
        public virtual short bldMearureWaitTime
        {
            get { return this._bldMearureWaitTime; }
            set { this._bldMearureWaitTime = value; }
        }
        protected bool _isUseStartBldInputFromRec = false;
        public virtual bool isUseStartBldInputFromRec
        {
            // Reads the linked-ALC mode from GlobalData.Setting.BldMeasureSection, not from this
            // object. That mode is itself gated on Phase03 activation, so a stored true shows only
            // when activation and linked mode are both on.
            get { return (GlobalData.Setting.BldMeasureSection.isUseBldLinkedALCSystemMode == true) ? this._isUseStartBldInputFromRec : false; }
            set { this._isUseStartBldInputFromRec = value; }
        }
        protected bool _isUseBldGuidance = true;
        public virtual bool isUseBldGuidance
        {
            get { return this._isUseBldGuidance; }
            set { this._isUseBldGuidance = value; }
        }
        protected bool _isUseBldValuDecisione = true;
        public virtual bool isUseBldValuDecision
        {
            get { return this._isUseBldValuDecisione; }
            set { this._isUseBldValuDecisione = value; }
        }
        protected short _bldHighValueDecision = 140;
        public virtual short bldHighValueDecision
        {
            get { return this._bldHighValueDecision; }
            set { this._bldHighValueDecision = value; }
        }
        /// <summary>
        /// The high and low blood pressure thresholds are not checked against each other. A low
        /// value above the high value is stored as given.
        /// </summary>
        protected short _bldLowValueDecision = 90;
        public virtual short bldLowValueDecision
        {
            get { return this._bldLowValueDecision; }
            set { this._bldLowValueDecision = value; }
        }
        protected bool _isUseBldAverageDecision = false;
        public virtual bool isUseBldAverageDecision
        {
            get { return this._isUseBldAverageDecision; }
            set { this._isUseBldAverageDecision = value; }
        }
        /// <summary>
        /// The averaging term and range are kept whatever isUseBldAverageDecision holds. The
        /// getters never consult the averaging flag.
        /// </summary>
        protected short _bldAverageTerm = 3;
        public virtual short bldAverageTerm
        {
            get { return this._bldAverageTerm; }
            set { this._bldAverageTerm = value; }
        }
        protected short _bldAverageRange = 30;
        public virtual short bldAverageRange
        {
            get { return this._bldAverageRange; }
            set { this._bldAverageRange = value; }
        }
        protected short _selectDataUseAveraging = 0;
        public virtual short selectDataUseAveraging
        {
            get { return this._selectDataUseAveraging; }
            set { this._selectDataUseAveraging = value; }
        }

        protected bool _isUsePulseDecision = true;
        public virtual bool isUsePulseDecision
        {
            get { return this._isUsePulseDecision; }
            set { this._isUsePulseDecision = value; }
        }
        protected bool _isUsePulseAverageDecision = false;
        public virtual bool isUsePulseAverageDecision
        {
            get { return this._isUsePulseAverageDecision; }
            set { this._isUsePulseAverageDecision = value; }
        }

        protected short _pulseValueDecisionHigh = 100;
        public virtual short pulseValueDecisionHigh
        {
            get { return this._pulseValueDecisionHigh; }
            set { this._pulseValueDecisionHigh = value; }
        }
        /// <summary>
        /// As with the blood pressure thresholds, the pulse low and high values are not ordered or
        /// range checked here.
        /// </summary>
        protected short _pulseValueDecisionLow = 60;
        public virtual short pulseValueDecisionLow
        {
            get { return this._pulseValueDecisionLow; }
            set { this._pulseValueDecisionLow = value; }
        }

        protected short _outOfRangeBldSoundPlayTiming = 0;
        public virtual short outOfRangeBldSoundPlayTiming
        {
            get { return this._outOfRangeBldSoundPlayTiming; }
            set { this._outOfRangeBldSoundPlayTiming = value; }
        }

        protected bool _isUsePlayBldCompleteSound = true;
        public virtual bool isUsePlayBldCompleteSound
        {
            get { return this._isUsePlayBldCompleteSound; }
            set { this._isUsePlayBldCompleteSound = value; }
        }
        protected string _selectPlayBldCompleteSoundFile = string.Empty;
        public virtual string selectPlayBldCompleteSoundFile
        {
            get { return this._selectPlayBldCompleteSoundFile; }
            set { this._selectPlayBldCompleteSoundFile = value; }
        }
        protected bool _isUsePlayBldAlertSound = true;
        public virtual bool isUsePlayBldAlertSound
        {
            get { return this._isUsePlayBldAlertSound; }
            set { this._isUsePlayBldAlertSound = value; }
        }
        protected string _selectPlayBldAlertSoundFile = string.Empty;
        public virtual string selectPlayBldAlertSoundFile
        {
            get { return this._selectPlayBldAlertSoundFile; }
            set { this._selectPlayBldAlertSoundFile = value; }
        }

        protected short _selectAlcBldLinkingType = 0;
        public virtual short selectAlcBldLinkingType
        {
            get { return this._selectAlcBldLinkingType; }
            set { this._selectAlcBldLinkingType = value; }
        }
        protected short _alcBldLinkingSpan = 30;
        public virtual short alcBldLinkingSpan
        {
            get { return this._alcBldLinkingSpan; }
            set { this._alcBldLinkingSpan = value; }
        }

        protected bool _isUseBldLinkingWithMobile = false;
        public virtual bool isUseBldLinkingWithMobile
        {
            get { return this._isUseBldLinkingWithMobile; }
            set { this._isUseBldLinkingWithMobile = value; }
        }

        /// <summary>
        /// These short selectors default to 0 and are not range checked. The code that reads them
        /// decides what each code value means.
        /// </summary>
        protected short _bldRequiredCondition = 0;
        public virtual short bldRequiredCondition
        {
            get { return this._bldRequiredCondition; }
            set { this._bldRequiredCondition = value; }
        }

        protected short _measrueLimitByBld = 0;
        public virtual short measrueLimitByBld
        {
            get { return this._measrueLimitByBld; }
            set { this._measrueLimitByBld = value; }
        }

        protected short _bldTimingUsingAttendanceLeaveing = 0;
        public virtual short bldTimingUsingAttendanceLeaveing
        {
            get { return this._bldTimingUsingAttendanceLeaveing; }
            set { this._bldTimingUsingAttendanceLeaveing = value; }
        }
        protected short _bldListIntoOrSeparate = 0;
        public virtual short bldListIntoOrSeparate
        {
            get { return this._bldListIntoOrSeparate; }
            set { this._bldListIntoOrSeparate = value; }
        }
        protected bool _isUsePulseInBldList = true;
        public virtual bool isUsePulseInBldList
        {
            get { return this._isUsePulseInBldList; }
            set { this._isUsePulseInBldList = value; }
        }
        protected bool _isUseBldMeasurePlace = true;
        public virtual bool isUseBldMeasurePlace
        {
            get { return this._isUseBldMeasurePlace; }
            set { this._isUseBldMeasurePlace = value; }
        }

        protected bool _isUseBldUsingICRData = false;
        public virtual bool isUseBldUsingICRData
        {
            // True only when Phase01 activation is on and the stored flag is true. Example: stored
            // true without activation reads false.
            get { return GlobalData.Activation.Phase01Section.isPhase01function && this._isUseBldUsingICRData; }
            set { this._isUseBldUsingICRData = value; }
        }

        public virtual bool isUseBldUseLicInfo
        {
            get
            {

                // Read-only: false whenever RelatedBranoViaSection.isUseICcardOnlyElnoria is on.
                // Otherwise it takes isUseBldUsingICRData from the global BldMeasureSection, so it
                // needs Phase01 activation and that object's stored flag as well. Example:
                // IC-card-only off, activation on and stored true give true.
                return (GlobalData.Setting.RelatedBranoViaSection.isUseICcardOnlyElnoria == true) ? false : GlobalData.Setting.BldMeasureSection.isUseBldUsingICRData;

            }            
        }

        /// <summary>
        /// A plain stored flag with no gate. It is not the IC-card-only flag that
        /// isUseBldUseLicInfo checks; that one lives on RelatedBranoViaSection.
        /// </summary>
        protected bool _isUseBldUsingICcardOnlyElnoria = false;
        public virtual bool isUseBldUsingICcardOnlyElnoria
        {
            get { return this._isUseBldUsingICcardOnlyElnoria; }
            set { this._isUseBldUsingICcardOnlyElnoria = value; }
        }
    }

    /// <summary>
    /// Adds nothing. isUseStartBldInputFromRec and isUseBldUseLicInfo consult whatever object
    /// GlobalData.Setting.BldMeasureSection holds, so overrides placed here reach those getters
    /// through that object.
    /// </summary>
    public class BldMeasureSectionObject : BldMeasureSectionObject_Base
    {

    }

}
