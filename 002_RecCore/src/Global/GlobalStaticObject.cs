/*
 * Holds the application's settings sections as plain objects with built-in defaults: each section
 * is a _Base class of protected backing fields and virtual properties, paired with an empty
 * derived class that adds nothing of its own. Most properties pass values straight through with no
 * range or null check, so whatever a loader or caller sets is kept exactly as given. A few getters
 * gate their stored value on other settings read through GlobalData (the Phase01 activation flag
 * and the Bld measure flags), returning a fixed false or 0 while the gate is closed but keeping
 * the stored value for when it opens. The common and DB sections derive folder paths from
 * GlobalData.DefaultDataPath, and the common section mirrors its data folder into
 * TDUtilGlobalData.Setting, so GlobalData must be ready before these objects are built or read.
 */
using System;
using System.Xml.Serialization;
using VeltaRel.Global;
using System.Windows.Forms;
using System.Drawing;

namespace RecCore.Global
{
    // --------------------------------------------------------------------
    // ** 下記クラスはセクションクラスの内容のServer,Client差別化クラス **
    // --------------------------------------------------------------------

    #region ==================== CompleteSection ====================

    public class CompleteSectionObject_Base
    {

        /// <summary>
        /// Default 20 applies until a loaded value replaces it. The field is a short with no range
        /// check, so the setter also accepts values below 0 or above 100 without complaint.
        /// </summary>
        protected short _checkHDDRemainingAlertPercent = 20;

        /// <summary>
        /// Virtual so that a derived section class can override the accessor, as with every
        /// property in this file; the paired derived classes shown here do not.
        /// </summary>
        public virtual short checkHDDRemainingAlertPercent
        {
            get { return _checkHDDRemainingAlertPercent; }
            set { _checkHDDRemainingAlertPercent = value; }
        }

        /// <summary>
        /// Default 15, lower than the 20 used by checkHDDRemainingAlertPercent just above. Nothing
        /// here enforces any ordering between the two, so a caller can set this one higher than the
        /// alert percent.
        /// </summary>
        protected short _deleteALCMovieByHDDRemainingPercent = 15;

        public virtual short deleteALCMovieByHDDRemainingPercent
        {
            get { return _deleteALCMovieByHDDRemainingPercent; }
            set { _deleteALCMovieByHDDRemainingPercent = value; }
        }

        protected bool _isPlayMeasureTestSound = false;

        public virtual bool isPlayMeasureTestSound
        {
            get { return _isPlayMeasureTestSound; }
            set { _isPlayMeasureTestSound = value; }
        }

        /// <summary>
        /// Empty string, not null, is the default for each sound-file path in this section, so
        /// callers reading an unset value get "" rather than null. The setter does not block null,
        /// however, so a null assigned later is returned as null.
        /// </summary>
        protected string _selectMeasureTestSoundFile = "";

        public virtual string selectMeasureTestSoundFile
        {
            get { return _selectMeasureTestSoundFile; }
            set { _selectMeasureTestSoundFile = value; }
        }

        protected bool _isPlaySelectStartSound = false;

        public virtual bool isPlaySelectStartSound
        {
            get { return _isPlaySelectStartSound; }
            set { _isPlaySelectStartSound = value; }
        }

        protected string _SelectStartSoundFile = "";

        public virtual string SelectStartSoundFile
        {
            get { return _SelectStartSoundFile; }
            set { _SelectStartSoundFile = value; }
        }

        protected bool _isPlaySelectEndSound = false;

        public virtual bool isPlaySelectEndSound
        {
            get { return _isPlaySelectEndSound; }
            set { _isPlaySelectEndSound = value; }
        }

        protected string _SelectEndSoundFile = "";

        public virtual string SelectEndSoundFile
        {
            get { return _SelectEndSoundFile; }
            set { _SelectEndSoundFile = value; }
        }


        /// <summary>
        /// Unlike the select-start and select-end sounds, which default to off, the completion
        /// sound and the alert sound default to on.
        /// </summary>
        protected bool _isPlayCompleteSound = true;

        public virtual bool isPlayCompleteSound
        {
            get { return _isPlayCompleteSound; }
            set { _isPlayCompleteSound = value; }
        }

        protected string _selectMeasureCompletedSoundFile = "";

        public virtual string selectMeasureCompletedSoundFile
        {
            get { return _selectMeasureCompletedSoundFile; }
            set { _selectMeasureCompletedSoundFile = value; }
        }

        protected bool _isPlayAlertSound = true;

        public virtual bool isPlayAlertSound
        {
            get { return _isPlayAlertSound; }
            set { _isPlayAlertSound = value; }
        }

        protected string _selectAlertSoundFile = "";

        public virtual string selectAlertSoundFile
        {
            get { return _selectAlertSoundFile; }
            set { _selectAlertSoundFile = value; }
        }

        /// <summary>
        /// Default level 1. Stored as a plain short, so any value, including 0 or a negative
        /// number, is kept as set.
        /// </summary>
        protected short _alertSoundLv = 1;

        public virtual short alertSoundLv
        {
            get { return _alertSoundLv; }
            set { _alertSoundLv = value; }
        }

        /// <summary>
        /// Defaults to false, so the option stays off until a loaded or assigned value turns it on.
        /// </summary>
        protected bool _isUseTimestampOnPhoto = false;

        public virtual bool isUseTimestampOnPhoto
        {
            get { return _isUseTimestampOnPhoto; }
            set { _isUseTimestampOnPhoto = value; }
        }

    }

    /// <summary>
    /// Adds no members; every default and accessor comes from CompleteSectionObject_Base. Behavior
    /// that differs by deployment would go here as overrides of the virtual properties.
    /// </summary>
    public class CompleteSectionObject : CompleteSectionObject_Base
    {

    }

    #endregion

    #region ==================== TenkoSection ====================

    public class TenkoSectionObject_Base
    {
        /// <summary>
        /// The stored code is only visible through the getter while the Phase01 activation flag is
        /// on; see the getter below.
        /// </summary>
        protected short _useTenkoApplicationCd = 0;

        public virtual short useTenkoApplicationCd
        {
            get
            {
                // When GlobalData.Activation.Phase01Section.isPhase01function is false this
                // returns 0 whatever was stored. Example: set the value to 2 with the flag off and
                // the getter returns 0; once the flag turns on, the same instance returns 2,
                // because the setter always stores the value and only the read is gated.
                return GlobalData.Activation.Phase01Section.isPhase01function ? _useTenkoApplicationCd : (short)0;
            }
            set { _useTenkoApplicationCd = value; }
        }

        /// <summary>
        /// Default 1; not gated by Phase01, unlike useTenkoApplicationCd above.
        /// </summary>
        protected short _itTenkolTimingCd = 1;

        public virtual short itTenkolTimingCd
        {
            get { return _itTenkolTimingCd; }
            set { _itTenkolTimingCd = value; }
        }

        protected bool _isAutoTenkoApplicationExecute = false;

        public virtual bool isAutoTenkoApplicationExecute
        {
            get { return _isAutoTenkoApplicationExecute; }
            set { _isAutoTenkoApplicationExecute = value; }
        }

        /// <summary>
        /// Start and end hours both default to 0. Nothing here checks that the start is before the
        /// end or that either lies within 0 to 23, so any pairing a caller sets is stored as given.
        /// </summary>
        protected short _itTenkoClientStartTimeRangeHour = 0;

        public virtual short itTenkoClientStartTimeRangeHour
        {
            get { return _itTenkoClientStartTimeRangeHour; }
            set { _itTenkoClientStartTimeRangeHour = value; }
        }

        protected short _itTenkoClientEndTimeRangeHour = 0;

        public virtual short itTenkoClientEndTimeRangeHour
        {
            get { return _itTenkoClientEndTimeRangeHour; }
            set { _itTenkoClientEndTimeRangeHour = value; }
        }

        /// <summary>
        /// Default 1, kept as a plain short code with no validation.
        /// </summary>
        protected short _measureInFacingTenkoCd = 1;

        public virtual short measureInFacingTenkoCd
        {
            get { return _measureInFacingTenkoCd; }
            set { _measureInFacingTenkoCd = value; }
        }

        /// <summary>
        /// Stored as a short code rather than a bool; the default is 0.
        /// </summary>
        protected short _useGroupNameForTenko = 0;

        public virtual short useGroupNameForTenko
        {
            get { return _useGroupNameForTenko; }
            set { _useGroupNameForTenko = value; }
        }

    }

    /// <summary>
    /// Adds no members; all defaults and the Phase01 gate come from TenkoSectionObject_Base.
    /// </summary>
    public class TenkoSectionObject : TenkoSectionObject_Base
    {

    }

    #endregion

    #region ==================== MonitorSection ====================

    public class MonitorSectionObject_Base
    {
        /// <summary>
        /// Default 60, with warningLicensePeriodDay defaulting to 30. The two are independent
        /// fields, and nothing keeps the caution value above the warning value.
        /// </summary>
        protected short _cautionLicensePeriodDay = 60;

        public virtual short cautionLicensePeriodDay
        {
            get { return _cautionLicensePeriodDay; }
            set { _cautionLicensePeriodDay = value; }
        }

        protected short _warningLicensePeriodDay = 30;

        public virtual short warningLicensePeriodDay
        {
            get { return _warningLicensePeriodDay; }
            set { _warningLicensePeriodDay = value; }
        }

        /// <summary>
        /// Default color comes from GlobalConstClass_Base.ColorSection, so it follows whatever that
        /// constant holds; the PRO2 color below uses Color.Black directly instead.
        /// </summary>
        protected Color _fontColorOfMobileEmail = GlobalConstClass_Base.ColorSection.BLUE_800;

        public virtual Color fontColorOfMobileEmail
        {
            get { return _fontColorOfMobileEmail; }
            set { _fontColorOfMobileEmail = value; }
        }

        protected Color _fontColorOfPRO2Email = Color.Black;

        public virtual Color fontColorOfPRO2Email
        {
            get { return _fontColorOfPRO2Email; }
            set { _fontColorOfPRO2Email = value; }
        }

        /// <summary>
        /// Default 300, stored as a short, so the largest value it can hold is 32767 and the setter
        /// performs no check.
        /// </summary>
        protected short _calibrationAlertNum = 300;

        public virtual short calibrationAlertNum
        {
            get { return _calibrationAlertNum; }
            set { _calibrationAlertNum = value; }
        }

        /// <summary>
        /// Default size 14. The setter accepts 0 or negative values without complaint.
        /// </summary>
        protected short _displayResultFontSize = 14;

        public virtual short displayResultFontSize
        {
            get { return _displayResultFontSize; }
            set { _displayResultFontSize = value; }
        }

        /// <summary>
        /// Default code 2, whereas most other display-mode codes in this section default to 1.
        /// </summary>
        protected short _displayMode_MeasurePointCd = 2;

        public virtual short displayMode_MeasurePointCd
        {
            get { return _displayMode_MeasurePointCd; }
            set { _displayMode_MeasurePointCd = value; }
        }

        protected bool _isDisplayMode_DrowMobileLicLimitDays = false;

        public virtual bool isDisplayMode_DrowMobileLicLimitDays
        {
            get { return _isDisplayMode_DrowMobileLicLimitDays; }
            set { _isDisplayMode_DrowMobileLicLimitDays = value; }
        }

        protected short _displayMode_ForEmailCd = 1;

        public virtual short displayMode_ForEmailCd
        {
            get { return _displayMode_ForEmailCd; }
            set { _displayMode_ForEmailCd = value; }
        }

        /// <summary>
        /// Default 100. Stored as a short with no range check.
        /// </summary>
        protected short _displayResultTotalRangeNum = 100;

        public virtual short displayResultTotalRangeNum
        {
            get { return _displayResultTotalRangeNum; }
            set { _displayResultTotalRangeNum = value; }
        }

        /// <summary>
        /// Default 0. The value passes through unchanged in both directions.
        /// </summary>
        protected short _displayResultShiftTime_findOut = 0;

        public virtual short displayResultShiftTime_findOut
        {
            get { return _displayResultShiftTime_findOut; }
            set { _displayResultShiftTime_findOut = value; }
        }

        protected short _displayMode_ALCResultListCd = 1;

        public virtual short displayMode_ALCResultListCd
        {
            get { return _displayMode_ALCResultListCd; }
            set { _displayMode_ALCResultListCd = value; }
        }

        protected short _emphasisDecisionLv = 1;

        public virtual short emphasisDecisionLv
        {
            get { return _emphasisDecisionLv; }
            set { _emphasisDecisionLv = value; }
        }

        /// <summary>
        /// Defaults to true, so the display is on until a loaded value turns it off.
        /// </summary>
        protected bool _isDisplayInformationOfTD = true;

        public virtual bool isDisplayInformationOfTD
        {
            get { return _isDisplayInformationOfTD; }
            set { _isDisplayInformationOfTD = value; }
        }

        /// <summary>
        /// Read directly through its field by isOnlyMeasureWindow below, together with
        /// _isAPPInitialState_OnlyMeasrue.
        /// </summary>
        protected bool _isUseMainWindowSeparate = false;

        public virtual bool isUseMainWindowSeparate
        {
            get { return _isUseMainWindowSeparate; }
            set { _isUseMainWindowSeparate = value; }
        }

        /// <summary>
        /// Has an effect on isOnlyMeasureWindow only while _isUseMainWindowSeparate is false.
        /// </summary>
        protected bool _isAPPInitialState_OnlyMeasrue = false;

        public virtual bool isAPPInitialState_OnlyMeasrue
        {
            get { return _isAPPInitialState_OnlyMeasrue; }
            set { _isAPPInitialState_OnlyMeasrue = value; }
        }

        protected bool _isDisplayManageMenuUsePassword = false;

        public virtual bool isDisplayManageMenuUsePassword
        {
            get { return _isDisplayManageMenuUsePassword; }
            set { _isDisplayManageMenuUsePassword = value; }
        }

        /// <summary>
        /// The stored size is hidden by the getter while the Bld limited mode is active; see below.
        /// </summary>
        protected short _userSideWindowCameraSize = 0;

        public virtual short userSideWindowCameraSize
        {
            get
            {
                // Both BldMeasureSection flags must be true to force 0. Example: isUseBld true and
                // isUseBldLimitedMode true gives 0 even if 3 was stored, while isUseBld false
                // gives back the stored 3. The setter still stores the value, so it reappears once
                // either flag turns off.
                if (GlobalData.Setting.BldMeasureSection.isUseBld && GlobalData.Setting.BldMeasureSection.isUseBldLimitedMode)
                {
                    return (short)0;
                }
                return _userSideWindowCameraSize;
            }
            set { _userSideWindowCameraSize = value; }
        }

        protected bool _isUsingStripeList = false;

        public virtual bool isUsingStripeList
        {
            get { return _isUsingStripeList; }
            set { _isUsingStripeList = value; }
        }

        protected bool _isOutputMonitorExceptionMsg = false;

        public virtual bool isOutputMonitorExceptionMsg
        {
            get { return _isOutputMonitorExceptionMsg; }
            set { _isOutputMonitorExceptionMsg = value; }
        }

        /// <summary>
        /// Read-only and derived, with no backing field of its own. It reads the two fields rather
        /// than their virtual properties, so an override of isUseMainWindowSeparate or
        /// isAPPInitialState_OnlyMeasrue in a derived class does not change its result.
        /// </summary>
        public virtual bool isOnlyMeasureWindow
        {
            get
            {
                // True only when the window is not separated and the initial state is
                // measure-only. Example: separate false and measure-only true gives true; separate
                // true gives false whatever the measure-only flag says; both false gives false.
                if (!_isUseMainWindowSeparate && _isAPPInitialState_OnlyMeasrue) { return true; } else { return false; }
            }
        }
    }

    /// <summary>
    /// Adds no members; the Bld gating and the derived window flag come from
    /// MonitorSectionObject_Base.
    /// </summary>
    public class MonitorSectionObject : MonitorSectionObject_Base
    {

    }

    #endregion

    #region ==================== PrintSection ====================

    public class PrintSerctionObject_Base
    {
        /// <summary>
        /// Each list-format code in this section (crew list, result list, photo list) defaults to
        /// 10.
        /// </summary>
        protected short _crewListFormatCd = (short)10;
        public virtual short crewListFormatCd
        {
            get { return _crewListFormatCd; }
            set { _crewListFormatCd = value; }
        }

        protected short _resultListFormatCd = (short)10;

        public virtual short resultListFormatCd
        {
            get { return _resultListFormatCd; }
            set { _resultListFormatCd = value; }
        }

        protected short _resultListAddStampNum = (short)0;

        public virtual short resultListAddStampNum
        {
            get { return _resultListAddStampNum; }
            set { _resultListAddStampNum = value; }
        }

        /// <summary>
        /// This field and the other five stamp-column name fields have no initializer, so they
        /// start as null. Other string settings in this class start as "", so callers reading these
        /// six should allow for null.
        /// </summary>
        protected string _resultListOuinRan1Name;

        public virtual string resultListOuinRan1Name
        {
            get { return _resultListOuinRan1Name; }
            set { _resultListOuinRan1Name = value; }
        }

        protected string _resultListOuinRan2Name;

        public virtual string resultListOuinRan2Name
        {
            get { return _resultListOuinRan2Name; }
            set { _resultListOuinRan2Name = value; }
        }

        protected string _resultListOuinRan3Name;

        public virtual string resultListOuinRan3Name
        {
            get { return _resultListOuinRan3Name; }
            set { _resultListOuinRan3Name = value; }
        }

        /// <summary>
        /// Default 0. Stored as a short switch, not a bool, so values other than 0 and 1 are also
        /// kept.
        /// </summary>
        protected short _resultListAddLawSw = (short)0;

        public virtual short resultListAddLawSw
        {
            get { return _resultListAddLawSw; }
            set { _resultListAddLawSw = value; }
        }

        protected bool _isResultListAddExtraSentence = false;

        public virtual bool isResultListAddExtraSentence
        {
            get { return _isResultListAddExtraSentence; }
            set { _isResultListAddExtraSentence = value; }
        }

        /// <summary>
        /// Text is stored even while isResultListAddExtraSentence is false; this class does not tie
        /// the two together.
        /// </summary>
        protected string _resultListAddExtraSentence = "";

        public virtual string resultListAddExtraSentence
        {
            get { return _resultListAddExtraSentence; }
            set { _resultListAddExtraSentence = value; }
        }


        /// <summary>
        /// The photo-list settings mirror the result-list settings above one for one, but each is a
        /// separate field, so changing the result-list value does not change the photo-list value.
        /// </summary>
        protected short _resultPhotoListFormatCd = (short)10;

        public virtual short resultPhotoListFormatCd
        {
            get { return _resultPhotoListFormatCd; }
            set { _resultPhotoListFormatCd = value; }
        }

        protected short _resultPhotoAddStampNum = (short)0;

        public virtual short resultPhotoAddStampNum
        {
            get { return _resultPhotoAddStampNum; }
            set { _resultPhotoAddStampNum = value; }
        }

        protected string _resultPhotoOuinRan1Name;

        public virtual string resultPhotoOuinRan1Name
        {
            get { return _resultPhotoOuinRan1Name; }
            set { _resultPhotoOuinRan1Name = value; }
        }

        protected string _resultPhotoOuinRan2Name;

        public virtual string resultPhotoOuinRan2Name
        {
            get { return _resultPhotoOuinRan2Name; }
            set { _resultPhotoOuinRan2Name = value; }
        }

        protected string _resultPhotoOuinRan3Name;

        public virtual string resultPhotoOuinRan3Name
        {
            get { return _resultPhotoOuinRan3Name; }
            set { _resultPhotoOuinRan3Name = value; }
        }

        protected short _resultPhotoAddLawSw = (short)0;

        public virtual short resultPhotoAddLawSw
        {
            get { return _resultPhotoAddLawSw; }
            set { _resultPhotoAddLawSw = value; }
        }

        protected bool _isResultPhotoAddExtraSentence = false;

        public virtual bool isResultPhotoAddExtraSentence
        {
            get { return _isResultPhotoAddExtraSentence; }
            set { _isResultPhotoAddExtraSentence = value; }

        }

        protected string _resultPhotoAddExtraSentence = "";

        public virtual string resultPhotoAddExtraSentence
        {
            get { return _resultPhotoAddExtraSentence; }
            set { _resultPhotoAddExtraSentence = value; }
        }

        /// <summary>
        /// Default 0, independent of the two AddLawSw switches above.
        /// </summary>
        protected short _validityConformationAddLawSw = (short)0;

        public virtual short validityConformationAddLawSw
        {
            get { return _validityConformationAddLawSw; }
            set { _validityConformationAddLawSw = value; }
        }

        /// <summary>
        /// Company name, office name and office code all default to "".
        /// </summary>
        protected string _coporationName = "";

        public virtual string coporationName
        {
            get { return _coporationName; }
            set { _coporationName = value; }
        }

        protected string _officeName = "";

        public virtual string officeName
        {
            get { return _officeName; }
            set { _officeName = value; }
        }

        protected string _officeCode = "";

        public virtual string officeCode
        {
            get { return _officeCode; }
            set { _officeCode = value; }
        }

        /// <summary>
        /// Defaults to true, so the remark is shown until a loaded value turns it off.
        /// </summary>
        protected bool _isShowRemark = true;

        public virtual bool isShowRemark
        {
            get { return _isShowRemark; }
            set { _isShowRemark = value; }
        }

    }

    /// <summary>
    /// Adds no members; all print defaults come from PrintSerctionObject_Base.
    /// </summary>
    public class PrintSerctionObject : PrintSerctionObject_Base
    {

    }

    #endregion

    #region ==================== CommonSection ====================

    public class CommonSectionObject_Base
    {

        /// <summary>
        /// No initializer; the constructor fills it from GetApplicationDataFolder.
        /// </summary>
        protected string _alcsysFolder;

        /// <summary>
        /// Initialized to "" here and then overwritten by the constructor before any caller can
        /// read it.
        /// </summary>
        protected string _applicationDataFolder = "";

        /// <summary>
        /// No initializer, so it starts at the int default 0.
        /// </summary>
        protected int _appStartDelayStartTime;

        protected bool _isUseingLocationData = true;

        protected bool _isUseingICRData = false;

        protected bool _isUseingBldData = true;

        protected bool _isUsingPulseData = true;

        /// <summary>
        /// Backing store for isUsingICcardOnlyElnoria. The shown isUseLicInfo getter does not read
        /// this field; it reads a flag on RelatedBranoViaSection instead.
        /// </summary>
        protected bool _isUsingICcardOnlyElnoria = true;


        /// <summary>
        /// Compared with 1 in the isUsingPulseData getter; with the default 0, pulse data reads as
        /// off.
        /// </summary>
        protected short _displayBldFormat = 0;

        protected bool _isUseingRegistLisence = false;


        /// <summary>
        /// Held as a string with default "1"; the setter stores any text unchanged.
        /// </summary>
        protected string _systemDriveGUID = "1";


        protected int _systemStartMode = 0;




        /// <summary>
        /// The major, minor and build fields all default to -1 and are plain int pass-through
        /// properties.
        /// </summary>
        protected int _platformMajorVersion = -1;

        protected int _platformMinorVersion = -1;

        protected int _platformBuildVersion = -1;

        /// <summary>
        /// Calls the virtual GetApplicationDataFolder twice. If a derived class overrides that
        /// method, the override runs before the derived constructor body, so it cannot rely on
        /// fields that body sets.
        /// </summary>
        public CommonSectionObject_Base()
        {
            _alcsysFolder = GetApplicationDataFolder();

            _applicationDataFolder = GetApplicationDataFolder();

            // Every new instance overwrites the shared TDUtilGlobalData folder with the default
            // path, even if another instance had already set a custom folder.
            TDUtilGlobalData.Setting.applicationDataFolder = _applicationDataFolder;

        }

        /// <summary>
        /// Set only from the constructor by default. The applicationDataFolder setter does not
        /// update it, so once a custom folder is assigned the two can differ.
        /// </summary>
        public virtual string alcsysFolder
        {
            get { return _alcsysFolder; }
            set { _alcsysFolder = value; }
        }

        public virtual string applicationDataFolder
        {
            get { return _applicationDataFolder; }
            set
            {
                // Only null and the empty string trigger the fallback; a string of spaces is kept
                // as the folder.
                if (value != null && !value.Equals(""))
                {
                    _applicationDataFolder = value;
                }
                else
                {
                    // Null or "" resets to the default from GetApplicationDataFolder rather than
                    // storing an empty path, so the getter does not return null or "" after a set.
                    _applicationDataFolder = GetApplicationDataFolder();
                }
                // Runs on every set, including the fallback case, so TDUtilGlobalData always holds
                // the same folder as this instance after the assignment.
                TDUtilGlobalData.Setting.applicationDataFolder = _applicationDataFolder;

            }
        }

        /// <summary>
        /// Passed through as an int with no range check; negative values are stored as given.
        /// </summary>
        public virtual int appStartDelayStartTime
        {
            get { return _appStartDelayStartTime; }
            set { _appStartDelayStartTime = value; }
        }

        /// <summary>
        /// Protected virtual so a derived class can supply a different default; both the
        /// constructor and the applicationDataFolder fallback use it.
        /// </summary>
        protected virtual string GetApplicationDataFolder()
        {
            return GlobalData.DefaultDataPath;
        }

        public virtual bool isUseingLocationData
        {
            get { return _isUseingLocationData; }
            set { _isUseingLocationData = value; }
        }

        public virtual bool isUseingICRData
        {
            // Returns true only when Phase01 is on and the stored flag is true. The setter always
            // stores the value, so it takes effect once Phase01 turns on. The doubled semicolon is
            // an empty statement and changes nothing.
            get { return GlobalData.Activation.Phase01Section.isPhase01function && _isUseingICRData; ; }
            set { _isUseingICRData = value; }
        }

        public virtual bool isUseLicInfo
        {
            get
            {
                // Reads the global CommonSection and RelatedBranoViaSection, not this
                // instance. When the Elnoria IC-card-only flag is true the result is always
                // false; otherwise it follows the Phase01-gated ICR flag.
                return (GlobalData.Setting.RelatedBranoViaSection.isUseICcardOnlyElnoria == true) ? false : GlobalData.Setting.CommonSection.isUseingICRData;
            }
        }

        public virtual bool isUseingBldData
        {
            // The stored flag counts only while BldMeasureSection.isUseBld is true. Example: the
            // default stored true with isUseBld false reads as false.
            get { return GlobalData.Setting.BldMeasureSection.isUseBld && _isUseingBldData; }
            set { _isUseingBldData = value; }
        }

        public virtual short displayBldFormat
        {
            get { return _displayBldFormat; }
            set { _displayBldFormat = value; }
        }

        public virtual bool isUsingPulseData
        {
            // Reads the global CommonSection rather than this instance for the first two
            // conditions, so the stored pulse flag alone cannot make this true. Example: Bld in
            // use, global displayBldFormat 1 and stored true gives true; displayBldFormat 0 gives
            // false. Because it goes through the isUseingBldData getter,
            // BldMeasureSection.isUseBld must also be true.
            get { return GlobalData.Setting.CommonSection.isUseingBldData && GlobalData.Setting.CommonSection.displayBldFormat == 1 && _isUsingPulseData; }
            set { _isUsingPulseData = value; }
        }

        public virtual bool isUsingICcardOnlyElnoria
        {
            get { return _isUsingICcardOnlyElnoria; }
            set { _isUsingICcardOnlyElnoria = value; }
        }

        public virtual bool isUseingRegistLisence
        {
            // Same Phase01 gate as isUseingICRData. The stored value is kept for when the flag
            // turns on.
            get { return GlobalData.Activation.Phase01Section.isPhase01function && _isUseingRegistLisence; }
            set { _isUseingRegistLisence = value; }
        }

        public virtual string systemDriveGUID
        {
            get { return _systemDriveGUID; }
            set { _systemDriveGUID = value; }
        }

        public virtual int systemStartMode
        {
            get { return _systemStartMode; }
            set { _systemStartMode = value; }
        }

        public virtual int platformMajorVersion
        {
            get { return _platformMajorVersion; }
            set { _platformMajorVersion = value; }
        }

        public virtual int platformMinorVersion
        {
            get { return _platformMinorVersion; }
            set { _platformMinorVersion = value; }
        }

        public virtual int platformBuildVersion
        {
            get { return _platformBuildVersion; }
            set { _platformBuildVersion = value; }
        }
    }

    /// <summary>
    /// Adds no members; the folder handling and the gated getters come from
    /// CommonSectionObject_Base.
    /// </summary>
    public class CommonSectionObject : CommonSectionObject_Base
    {

    }

    #endregion

    #region ==================== ManagerSection ====================

    public class ManagerSectionObject_Base
    {
        /// <summary>
        /// The manager-limit flags below default to a mix of true and false; result search and
        /// personal analysis default to false, and the rest default to true.
        /// </summary>
        protected bool _isUseCheatCheck = true;

        public virtual bool isUseCheatCheck
        {
            get { return _isUseCheatCheck; }
            set { _isUseCheatCheck = value; }
        }

        protected bool _isManagerLimit_memberEdit = true;

        public virtual bool isManagerLimit_memberEdit
        {
            get { return _isManagerLimit_memberEdit; }
            set { _isManagerLimit_memberEdit = value; }
        }

        protected bool _isManagerLimit_measureTest = true;

        public virtual bool isManagerLimit_measureTest
        {
            get { return _isManagerLimit_measureTest; }
            set { _isManagerLimit_measureTest = value; }
        }

        protected bool _isManagerLimit_resultSearch = false;

        public virtual bool isManagerLimit_resultSearch
        {
            get { return _isManagerLimit_resultSearch; }
            set { _isManagerLimit_resultSearch = value; }
        }

        protected bool _isManagerLimit_GroupRegister = true;

        public virtual bool isManagerLimit_GroupRegister
        {
            get { return _isManagerLimit_GroupRegister; }
            set { _isManagerLimit_GroupRegister = value; }
        }

        protected bool _isManagerLimit_PersonalAnalysis = false;

        public virtual bool isManagerLimit_PersonalAnalysis
        {
            get { return _isManagerLimit_PersonalAnalysis; }
            set { _isManagerLimit_PersonalAnalysis = value; }
        }

        protected bool _isManagerLimit_PrintSettingList = true;

        public virtual bool isManagerLimit_PrintSettingList
        {
            get { return _isManagerLimit_PrintSettingList; }
            set { _isManagerLimit_PrintSettingList = value; }
        }
        /// <summary>
        /// Default 12, stored as a short with no lower bound, so 0 or a negative value is also
        /// kept.
        /// </summary>
        protected short _measureDataSaveRangeMonth = 12;

        public virtual short measureDataSaveRangeMonth
        {
            get { return _measureDataSaveRangeMonth; }
            set { _measureDataSaveRangeMonth = value; }
        }

        /// <summary>
        /// Defaults to the shared MIN_DATE constant from TDUtilGlobalConstClass, not to
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime _maintenaceBaseLineDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        public virtual DateTime maintenaceBaseLineDate
        {
            get { return _maintenaceBaseLineDate; }
            set { _maintenaceBaseLineDate = value; }
        }

        /// <summary>
        /// Default 0. Held as a short with no check that it lies within 0 to 23.
        /// </summary>
        protected short _dailyLimitOclock = 0;

        public virtual short dailyLimitOclock
        {
            get { return _dailyLimitOclock; }
            set { _dailyLimitOclock = value; }
        }

        protected bool _isUseCheckSensorUnit = true;

        public virtual bool isUseCheckSensorUnit
        {
            get { return _isUseCheckSensorUnit; }
            set { _isUseCheckSensorUnit = value; }
        }
        protected bool _isRecWindowAlwaysTop = true;

        public virtual bool isRecWindowAlwaysTop
        {
            get { return _isRecWindowAlwaysTop; }
            set { _isRecWindowAlwaysTop = value; }
        }

        /// <summary>
        /// enableTenkoTimeMinute, selectTenkoEnableRangeMinute and selectTenkoMailEnableRangeMinute
        /// each default to 60 but are separate fields, so changing one leaves the others unchanged.
        /// </summary>
        protected short _enableTenkoTimeMinute = 60;

        public virtual short enableTenkoTimeMinute
        {
            get { return _enableTenkoTimeMinute; }
            set { _enableTenkoTimeMinute = value; }
        }

        protected short _selectTenkoEnableRangeMinute = 60;

        public virtual short selectTenkoEnableRangeMinute
        {
            get { return _selectTenkoEnableRangeMinute; }
            set { _selectTenkoEnableRangeMinute = value; }
        }

        protected bool _isOtherBranchMeasureMail = false;

        public virtual bool isOtherBranchMeasureMail
        {
            get { return _isOtherBranchMeasureMail; }
            set { _isOtherBranchMeasureMail = value; }
        }

        protected bool _isMobileMeasureMail = false;

        public virtual bool isMobileMeasureMail
        {
            get { return _isMobileMeasureMail; }
            set { _isMobileMeasureMail = value; }
        }

        protected short _selectTenkoMailEnableRangeMinute = 60;

        public virtual short selectTenkoMailEnableRangeMinute
        {
            get { return _selectTenkoMailEnableRangeMinute; }
            set { _selectTenkoMailEnableRangeMinute = value; }
        }

        protected bool _isAutoApplicationRestart = false;

        public virtual bool isAutoApplicationRestart
        {
            get { return _isAutoApplicationRestart; }
            set { _isAutoApplicationRestart = value; }
        }

        /// <summary>
        /// An int defaulting to 168, passed through with no check; unlike most numeric settings
        /// here it is not a short.
        /// </summary>
        protected int _osRebootInterval = 168;

        public virtual int osRebootInterval
        {
            get { return _osRebootInterval; }
            set { _osRebootInterval = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null. The setter still accepts null.
        /// </summary>
        protected string _BeforeAppVersion = string.Empty;

        public virtual string BeforeAppVersion
        {
            get { return _BeforeAppVersion; }
            set { _BeforeAppVersion = value; }
        }
    }

    /// <summary>
    /// Adds no members; all manager defaults come from ManagerSectionObject_Base.
    /// </summary>
    public class ManagerSectionObject : ManagerSectionObject_Base
    {

    }
    #endregion

    #region ==================== LoginSection ====================

    public class LoginSectionObject_Base
    {
        protected string _managePass = "0000";

        /// <summary>
        /// Property name is capitalized, unlike most properties in this file. Get and set pass the
        /// string through unchanged, and the setter accepts null or "".
        /// </summary>
        public virtual string ManagePass
        {
            get { return _managePass; }
            set { _managePass = value; }
        }
    }

    /// <summary>
    /// Adds no members; the default comes from LoginSectionObject_Base.
    /// </summary>
    public class LoginSectionObject : LoginSectionObject_Base
    {

    }
    #endregion

    #region ==================== UpdateSection==================== 

    public class UpdateSectionObject_Base
    {
        /// <summary>
        /// Defaults to false, so the update settings below have no effect through this flag until
        /// it is turned on.
        /// </summary>
        protected bool _isUseAutoupdate = false;

        public virtual bool isUseAutoupdate
        {
            get { return _isUseAutoupdate; }
            set { _isUseAutoupdate = value; }
        }


        /// <summary>
        /// Stored and returned as given; nothing in this class checks the format.
        /// </summary>
        protected string _appUpdateFile_URL = "update-host.example";
        public virtual string appUpdateFile_URL
        {
            get { return _appUpdateFile_URL; }
            set { _appUpdateFile_URL = value; }
        }


        /// <summary>
        /// Account and password are plain strings passed through without change by their
        /// properties.
        /// </summary>
        protected string _appUpdateFile_Account = "YOUR_FTP_ACCOUNT";
        public virtual string appUpdateFile_Account
        {
            get { return _appUpdateFile_Account; }
            set { _appUpdateFile_Account = value; }
        }


        protected string _appUpdateFile_Password = "YOUR_FTP_PASSWORD";
        public virtual string appUpdateFile_Password
        {
            get { return _appUpdateFile_Password; }
            set { _appUpdateFile_Password = value; }
        }


        /// <summary>
        /// An int with no range check, so values outside the valid port range are stored as given.
        /// </summary>
        protected int _appUpdateFile_Port = 21;
        public virtual int appUpdateFile_Port
        {
            get { return _appUpdateFile_Port; }
            set { _appUpdateFile_Port = value; }
        }


        /// <summary>
        /// The resultToTD fields all default to "". Note the office-name property is spelled with a
        /// capital R, unlike its siblings.
        /// </summary>
        protected string _resultToTD_CompanyName = "";
        public virtual string resultToTD_CompanyName
        {
            get { return _resultToTD_CompanyName; }
            set { _resultToTD_CompanyName = value; }
        }


        protected string _resultToTD_OfficeName = "";
        public virtual string ResultToTD_OfficeName
        {
            get { return _resultToTD_OfficeName; }
            set { _resultToTD_OfficeName = value; }
        }


        protected string _resultToTD_Address = "";
        public virtual string resultToTD_Address
        {
            get { return _resultToTD_Address; }
            set { _resultToTD_Address = value; }
        }


        protected string _resultToTD_TelNumber = "";
        public virtual string resultToTD_TelNumber
        {
            get { return _resultToTD_TelNumber; }
            set { _resultToTD_TelNumber = value; }
        }


        protected string _resultToTD_LeapCode = "";
        public virtual string resultToTD_LeapCode
        {
            get { return _resultToTD_LeapCode; }
            set { _resultToTD_LeapCode = value; }
        }
    }

    /// <summary>Update section object.</summary>
    public class UpdateSectionObject : UpdateSectionObject_Base
    {

    }

    #endregion

    #region ==================== RSSSection ====================
    /// <summary>An object that stores the data in the RSS section.</summary>
    public class RSSSectionObject_Base
    {
        /// <summary>
        /// Plain string default; the setter replaces it with any value, including null.
        /// </summary>
        protected string _rssURL = "http://update-host.example/info/rec_info_001.rss";

        /// <summary>Rss Url</summary>
        public virtual string rssURL
        {
            get { return _rssURL; }
            set { _rssURL = value; }
        }
    }

    /// <summary>An object that stores the data in the RSS section.</summary>
    public class RSSSectionObject : RSSSectionObject_Base
    {

    }

    #endregion

    #region ==================== DBSection ====================
    /// <summary>Object that stores data in section DB.</summary>
    public class DBSectionObject_Base
    {
        /// <summary>
        /// Starts with a backslash and is joined with plain string concatenation rather than
        /// Path.Combine, so that leading separator is what splits folder from name; for example a
        /// base of X\data yields X\data\supportdata.
        /// </summary>
        private const string BACKUP_FOLDER_NAME = "\\supportdata";

        protected bool _isUseAutoRecoverForBrokenDB = true;

        /// <summary>Use automatic recovery for broken db.</summary>
        public virtual bool isUseAutoRecoverForBrokenDB
        {
            get { return _isUseAutoRecoverForBrokenDB; }
            set { _isUseAutoRecoverForBrokenDB = value; }
        }

        /// <summary>
        /// Initialized to "" here, then replaced by the constructor before any caller can read it.
        /// </summary>
        protected string _dbBackupFolder = "";

        public DBSectionObject_Base()
        {
            // Uses GlobalData.DefaultDataPath directly, while the setter's fallback uses
            // CommonSection.applicationDataFolder. The two give the same path only while the
            // common section still holds the default folder.
            _dbBackupFolder = GlobalData.DefaultDataPath + BACKUP_FOLDER_NAME;
        }

        /// <summary>Db backup folder.</summary>
        public virtual string dbBackupFolder
        {
            get { return _dbBackupFolder; }
            set
            {
                // Stores the value first, then replaces it if it turned out null or "", so the
                // getter never returns an empty path after a set.
                _dbBackupFolder = value;
                // A string of spaces is not null or empty, so it is kept as the folder.
                if (string.IsNullOrEmpty(_dbBackupFolder))
                {
                    // Requires GlobalData.Setting.CommonSection to exist when an empty value is
                    // assigned. Example: if applicationDataFolder was set to a custom folder,
                    // assigning "" here yields that custom folder plus \supportdata, not the
                    // default path used by the constructor.
                    _dbBackupFolder = GlobalData.Setting.CommonSection.applicationDataFolder + BACKUP_FOLDER_NAME;
                }
            }

        }

    }

    /// <summary>Object that stores data in section DB.</summary>
    public class DBSectionObject : DBSectionObject_Base
    {

    }

    #endregion

    #region ==================== MemberSection ====================

    public class MemberSectionObject_Base
    {
        /// <summary>
        /// Defaults to true, so the past-registered crew list is on until a loaded value turns it
        /// off.
        /// </summary>
        protected bool _isUseDisplayPastRegisteredCrewList = true;
        public virtual bool isUseDisplayPastRegisteredCrewList
        {
            get { return _isUseDisplayPastRegisteredCrewList; }
            set { _isUseDisplayPastRegisteredCrewList = value; }
        }
    }

    /// <summary>
    /// Adds no members; the default comes from MemberSectionObject_Base.
    /// </summary>
    public class MemberSectionObject : MemberSectionObject_Base
    {

    }


    #endregion

    #region ==================== AttendanceLeavingSection ====================

    public class AttendanceLeavingSectionObject_Base
    {
        /// <summary>
        /// Defaults to false. The other attendance settings in this class are stored independently
        /// and are not gated by this flag here.
        /// </summary>
        protected bool _isUseAttendanceLeaveing = false;

        public virtual bool isUseAttendanceLeaveing
        {
            get { return _isUseAttendanceLeaveing; }
            set { _isUseAttendanceLeaveing = value; }
        }

        protected bool _isLockAttendanceLeaving = false;

        public virtual bool isLockAttendanceLeaving
        {
            get { return _isLockAttendanceLeaving; }
            set { _isLockAttendanceLeaving = value; }
        }

        /// <summary>
        /// Short code defaulting to 1; stored even while isLockAttendanceLeaving is false.
        /// </summary>
        protected short _attendanceLeavingLockCode = (short)1;

        public virtual short attendanceLeavingLockCode
        {
            get { return _attendanceLeavingLockCode; }
            set { _attendanceLeavingLockCode = value; }
        }

        /// <summary>
        /// Plain bool with no link in this class to the lock code or the lock flag.
        /// </summary>
        protected bool _isAttendLeavLocKOnceSwitch = false;

        public virtual bool isAttendLeavLocKOnceSwitch
        {
            get { return _isAttendLeavLocKOnceSwitch; }
            set { _isAttendLeavLocKOnceSwitch = value; }
        }

        protected bool _isUsingCarNo = false;

        public virtual bool isUsingCarNo
        {
            get { return _isUsingCarNo; }
            set { _isUsingCarNo = value; }
        }

        protected bool _isUseNoMeasureAttendanceLeavingData = false;

        public virtual bool isUseNoMeasureAttendanceLeavingData
        {
            get { return _isUseNoMeasureAttendanceLeavingData; }
            set { _isUseNoMeasureAttendanceLeavingData = value; }
        }

        protected bool _isUseRegistAlowNoMeasureMember = false;

        public virtual bool isUseRegistAlowNoMeasureMember
        {
            get { return _isUseRegistAlowNoMeasureMember; }
            set { _isUseRegistAlowNoMeasureMember = value; }
        }

        protected bool _isDisplayNoMeasureAttendanceLeavingData = false;

        public virtual bool isDisplayNoMeasureAttendanceLeavingData
        {
            get { return _isDisplayNoMeasureAttendanceLeavingData; }
            set { _isDisplayNoMeasureAttendanceLeavingData = value; }
        }


        /// <summary>
        /// Held as a short code, not text, despite the name; the default is 1.
        /// </summary>
        protected short _attendanceLeavingItemName = (short)1;

        public virtual short attendanceLeavingItemName
        {
            get { return _attendanceLeavingItemName; }
            set { _attendanceLeavingItemName = value; }
        }

        /// <summary>
        /// Default 0, stored as a short with no range check.
        /// </summary>
        protected short _attendanceLeavingLinkingSpan = (short)0;

        public virtual short attendanceLeavingLinkingSpan
        {
            get { return _attendanceLeavingLinkingSpan; }
            set { _attendanceLeavingLinkingSpan = value; }
        }
    }

    /// <summary>
    /// Adds no members; all attendance defaults come from AttendanceLeavingSectionObject_Base.
    /// </summary>
    public class AttendanceLeavingSectionObject : AttendanceLeavingSectionObject_Base
    {

    }
    #endregion
}
