
/*
 * Collects every configuration area as a section object, each a virtual property over a protected
 * field filled by its own initializer, so every section exists as soon as the settings object is
 * built. GlobalData.Setting holds the instance the program reads, and some section getters consult
 * GlobalData instead of their owning object, so their answers follow that shared instance. Getters
 * return the live section; setters swap the whole object, leaving earlier references on the old
 * one. GlobalSettingClass only inherits from the base, so any override belongs in a further
 * subclass or in the base itself.
 */
namespace RecCore.Global
{
    /// <summary>
    /// Every accessor is virtual, so a subclass can change how one section is stored or returned
    /// without touching callers.
    /// </summary>
    public class GlobalSettingClass_Base
    {
        /// <summary>
        /// ICR設定
        /// </summary>
        public virtual ICRSectionObject ICRSection
        {
            get { return _ICRSection; }
            // A replacement ICR section still reports isUseICR as false while the Phase01
            // activation flag in GlobalData is off.
            set { _ICRSection = value; }
        }
        /// <summary>
        /// ICRSectionObject's initializers and constructor never read GlobalData, which matters
        /// because GlobalData creates Setting before Activation.
        /// </summary>
        protected ICRSectionObject _ICRSection = new ICRSectionObject();

        /// <summary>
        /// メール送信設定
        /// </summary>
        public virtual SMTPSectionObject SMTPSection
        {
            get { return _SMTPSection; }
            // After replacement, the new object's isUseEmailSending still checks the TCP data
            // merge section of GlobalData.Setting, not of this instance.
            set { _SMTPSection = value; }
        }
        /// <summary>
        /// SMTPSectionObject assigns its host and address fields directly, so its enable check
        /// never runs on construction and sending starts disabled.
        /// </summary>
        protected SMTPSectionObject _SMTPSection = new SMTPSectionObject();

        /// <summary>
        /// メール受信POP設定
        /// </summary>
        public virtual POPSectionObject POPSection
        {
            get { return _POPSection; }
            set { _POPSection = value; }
        }
        /// <summary>
        /// Kept apart from the POP-before-SMTP values inside SMTPSection; nothing in this class
        /// copies one to the other.
        /// </summary>
        protected POPSectionObject _POPSection = new POPSectionObject();

        /// <summary>
        /// メール受信設定
        /// </summary>
        public virtual MailRecvSectionObject MailRecvSection
        {
            get { return _MailRecvSection; }
            set { _MailRecvSection = value; }
        }
        /// <summary>
        /// Mail receive options sit in their own object, separate from the POP server section
        /// above.
        /// </summary>
        protected MailRecvSectionObject _MailRecvSection = new MailRecvSectionObject();

        /// <summary>
        /// ミニプリンタ設定
        /// </summary>
        public virtual MiniPrinterSectionObject MiniPrinterSection
        {
            get { return this._MiniPrinterSection; }
            set { this._MiniPrinterSection = value; }
        }
        /// <summary>
        /// The getter returns the stored object itself, so setting one of its members is seen at
        /// once by every holder of this settings object.
        /// </summary>
        protected MiniPrinterSectionObject _MiniPrinterSection = new MiniPrinterSectionObject();

        /// <summary>
        /// カメラ設定
        /// </summary>
        public virtual CameraSectionObject CameraSection
        {
            get { return this._CameraSection; }
            set { this._CameraSection = value; }
        }
        /// <summary>
        /// Default camera values come from CameraSectionObject's own initializers; this class sets
        /// none of its members.
        /// </summary>
        protected CameraSectionObject _CameraSection = new CameraSectionObject();

        /// <summary>
        /// CSV出力設定
        /// </summary>
        public virtual CSVSectionObject CSVSection
        {
            get { return this._CSVSection; }
            set { this._CSVSection = value; }
        }
        protected CSVSectionObject _CSVSection = new CSVSectionObject();


        /// <summary>
        /// センサー設定
        /// </summary>
        public virtual SensorSectionObject SensorSection
        {
            get { return this._SensorSection; }
            set { this._SensorSection = value; }
        }
        /// <summary>
        /// Replacing the sensor section leaves any code that kept the old object reading the old
        /// object's values.
        /// </summary>
        protected SensorSectionObject _SensorSection = new SensorSectionObject();

        /// <summary>
        /// 測定設定
        /// </summary>
        public virtual MeasureSectionObject MeasureSection
        {
            get { return this._MeasureSection; }
            set { this._MeasureSection = value; }
        }
        /// <summary>
        /// Measurement settings are split across this section, MeasurementRegulateSection and
        /// BldMeasureSection, each a separate object.
        /// </summary>
        protected MeasureSectionObject _MeasureSection = new MeasureSectionObject();

        /// <summary>
        /// 被検者設定
        /// </summary>
        public virtual CompleteSectionObject CompleteSection
        {
            get { return this._CompleteSection; }
            set { this._CompleteSection = value; }
        }
        protected CompleteSectionObject _CompleteSection = new CompleteSectionObject();

        /// <summary>
        /// 点呼管理設定
        /// </summary>
        public virtual TenkoSectionObject TenkoSection
        {
            get { return this._TenkoSection; }
            set { this._TenkoSection = value; }
        }
        /// <summary>
        /// TenkoSection is created with its type's defaults and, like each section here, is
        /// replaced as a whole by the setter.
        /// </summary>
        protected TenkoSectionObject _TenkoSection = new TenkoSectionObject();

        /// <summary>
        /// 表示制御設定
        /// </summary>
        public virtual MonitorSectionObject MonitorSection
        {
            get { return this._MonitorSection; }
            set { this._MonitorSection = value; }
        }
        protected MonitorSectionObject _MonitorSection = new MonitorSectionObject();

        /// <summary>
        /// 印刷制御設定
        /// </summary>
        public virtual PrintSerctionObject PrintSerction
        {
            get { return this._PrintSerction; }
            set { this._PrintSerction = value; }
        }
        /// <summary>
        /// Property and type keep the PrintSerction spelling; there is no alias, so callers must
        /// use it as written.
        /// </summary>
        protected PrintSerctionObject _PrintSerction = new PrintSerctionObject();

        /// <summary>
        /// 共通設定
        /// </summary>
        public virtual CommonSectionObject CommonSection
        {
            get { return this._CommonSection; }
            set { this._CommonSection = value; }
        }
        protected CommonSectionObject _CommonSection = new CommonSectionObject();

        /// <summary>
        /// 管理者情報
        /// </summary>
        public virtual ManagerSectionObject ManagerSection
        {
            get { return this._ManagerSection; }
            set { this._ManagerSection = value; }
        }
        /// <summary>
        /// Manager information is held as one object, so swapping it replaces every manager value
        /// at once.
        /// </summary>
        protected ManagerSectionObject _ManagerSection = new ManagerSectionObject();

        /// <summary>
        /// ログイン画面設定
        /// </summary>
        public virtual LoginSectionObject LoginSection
        {
            get { return this._LoginSection; }
            set { this._LoginSection = value; }
        }
        protected LoginSectionObject _LoginSection = new LoginSectionObject();

        /// <summary>
        /// アップデート設定
        /// </summary>
        public virtual UpdateSectionObject UpdateSection
        {
            get { return this._UpdateSection; }
            set { this._UpdateSection = value; }
        }
        /// <summary>
        /// UpdateSection and OldSystem both carry update settings but are separate objects with
        /// their own defaults.
        /// </summary>
        protected UpdateSectionObject _UpdateSection = new UpdateSectionObject();

        /// <summary>
        /// RSS出力設定
        /// </summary>
        public virtual RSSSectionObject RSSSection
        {
            get { return this._RSSSection; }
            set { this._RSSSection = value; }
        }
        protected RSSSectionObject _RSSSection = new RSSSectionObject();

        /// <summary>
        /// DB設定
        /// </summary>
        public virtual DBSectionObject DBSection
        {
            get { return this._DBSection; }
            set { this._DBSection = value; }
        }
        /// <summary>
        /// DB settings are created with their type's defaults; nothing in this class loads or
        /// checks them.
        /// </summary>
        protected DBSectionObject _DBSection = new DBSectionObject();

        /// <summary>
        /// 使用者ID入力画面設定
        /// </summary>
        public virtual MemberSectionObject MemberSection
        {
            get { return this._MemberSection; }
            set { this._MemberSection = value; }
        }
        /// <summary>
        /// Member ID input screen options are kept apart from the member master lists in
        /// GlobalData.Master.
        /// </summary>
        protected MemberSectionObject _MemberSection = new MemberSectionObject();

        /// <summary>
        /// 出退勤時ボタン設定
        /// </summary>
        public virtual AttendanceLeavingSectionObject AttendanceLeavingSection
        {
            get { return this._AttendanceLeavingSection; }
            set { this._AttendanceLeavingSection = value; }
        }
        protected AttendanceLeavingSectionObject _AttendanceLeavingSection = new AttendanceLeavingSectionObject();

        /// <summary>
        /// 未測定者管理画面設定
        /// </summary>
        public virtual UnmeasredManageSectionObject UnmeasredManageSection
        {
            get { return this._UnmeasredManageSection; }
            set { this._UnmeasredManageSection = value; }
        }
        /// <summary>
        /// Name kept as UnmeasredManageSection, matching its type UnmeasredManageSectionObject.
        /// </summary>
        protected UnmeasredManageSectionObject _UnmeasredManageSection = new UnmeasredManageSectionObject();

        /// <summary>
        /// バックアップ設定
        /// </summary>
        public virtual BackupSectionObject BackupSection
        {
            get { return this._BackupSection; }
            set { this._BackupSection = value; }
        }
        protected BackupSectionObject _BackupSection = new BackupSectionObject();

        /// <summary>
        /// 所属設定
        /// </summary>
        public virtual GroupSectionObject GroupSection
        {
            get { return this._GroupSection; }
            set { this._GroupSection = value; }
        }
        protected GroupSectionObject _GroupSection = new GroupSectionObject();

        /// <summary>
        /// デバイス動作テスト設定
        /// </summary>
        public virtual DeviceTestSectionObject DeviceTestSection
        {
            get { return this._DeviceTestSection; }
            set { this._DeviceTestSection = value; }
        }
        /// <summary>
        /// Device test settings are created eagerly like the rest, so reading them needs no null
        /// check unless a caller assigned null.
        /// </summary>
        protected DeviceTestSectionObject _DeviceTestSection = new DeviceTestSectionObject();

        /// <summary>
        /// TCPデータマージ設定
        /// </summary>
        public virtual TCPDataMargeSectionObject TCPDataMargeSection
        {
            get { return this._TCPDataMargeSection; }
            set { this._TCPDataMargeSection = value; }
        }
        /// <summary>
        /// SMTPSectionObject.isUseEmailSending reads isUseTCPDataMarge,
        /// selectBaseMachineOrExtensionMachine and isUseExtensionMachineLimitedFunction from
        /// GlobalData.Setting's instance of this section, so replacing it there can switch email
        /// sending off.
        /// </summary>
        protected TCPDataMargeSectionObject _TCPDataMargeSection = new TCPDataMargeSectionObject();


        /// <summary>
        /// マスターマージ設定
        /// </summary>
        public virtual MasterMargeSectionObject MasterMargeSection
        {
            get { return this._MasterMargeSection; }
            set { this._MasterMargeSection = value; }
        }
        /// <summary>
        /// Separate from TCPDataMargeSection; the email gate in SMTPSectionObject reads only the
        /// TCP one.
        /// </summary>
        protected MasterMargeSectionObject _MasterMargeSection = new MasterMargeSectionObject();


        /// <summary>
        /// その他システム設定
        /// </summary>
        public virtual OtherSystemSectionObject OtherSystemSection
        {
            get { return this._OtherSystemSection; }
            set { this._OtherSystemSection = value; }
        }
        protected OtherSystemSectionObject _OtherSystemSection = new OtherSystemSectionObject();

        /// <summary>
        /// パトライト設定
        /// </summary>
        public virtual PatliteSectionObject PatliteSection
        {
            get { return _PatliteSectionObject; }
            set { this._PatliteSectionObject = value; }
        }
        /// <summary>
        /// The backing field is _PatliteSectionObject while the property is PatliteSection;
        /// overrides must use the field name as written.
        /// </summary>
        protected PatliteSectionObject _PatliteSectionObject = new PatliteSectionObject();

        /// <summary>
        /// 中断測定管理画面設定
        /// </summary>
        public virtual AbortMeasureManagementSectionObject AbortMeasureManagementSection
        {
            get { return this._AbortMeasureManagementSection; }
            set { this._AbortMeasureManagementSection = value; }
        }
        protected AbortMeasureManagementSectionObject _AbortMeasureManagementSection = new AbortMeasureManagementSectionObject();

        /// <summary>
        /// クラウドシステムとの連携設定
        /// </summary>
        public virtual LinkedCloudSystemSectionObject LinkedCloudSystemSection
        {
            get { return this._LinkedCloudSystemSection; }
            set { this._LinkedCloudSystemSection = value; }
        }
        /// <summary>
        /// Cloud link settings and the RDBM or FTP link settings further down are separate objects.
        /// </summary>
        protected LinkedCloudSystemSectionObject _LinkedCloudSystemSection = new LinkedCloudSystemSectionObject();

        /// <summary>
        /// 測定条件規制設定
        /// </summary>
        public virtual MeasurementRegulateSectionObject MeasurementRegulateSection
        {
            get { return this._MeasurementRegulateSection; }
            set { this._MeasurementRegulateSection = value; }
        }
        protected MeasurementRegulateSectionObject _MeasurementRegulateSection = new MeasurementRegulateSectionObject();

        /// <summary>
        /// BLD測定設定
        /// </summary>
        public virtual BldMeasureSectionObject BldMeasureSection
        {
            get { return this._BldMeasureSection; }
            set { this._BldMeasureSection = value; }
        }
        protected BldMeasureSectionObject _BldMeasureSection = new BldMeasureSectionObject();


        /// <summary>
        /// マスターDB取込み設定
        /// </summary>
        public virtual MasterDBImportSectionObject MasterDBImportSection
        {
            get { return this._MasterDBImportSection; }
            set { this._MasterDBImportSection = value; }
        }
        /// <summary>
        /// Master DB import settings are distinct from the master merge settings above, each
        /// created with its type's defaults.
        /// </summary>
        protected MasterDBImportSectionObject _MasterDBImportSection = new MasterDBImportSectionObject();


        /// <summary>
        /// 海外対応設定
        /// </summary>
        public virtual InternationalSectionObject InternationalSection
        {
            get { return this._InternationalSection; }
            set { this._InternationalSection = value; }
        }
        protected InternationalSectionObject _InternationalSection = new InternationalSectionObject();


        /// <summary>
        /// No summary; same eager pattern, holding a CustomizeFunctionOnlySelectedUserObject.
        /// </summary>
        public virtual CustomizeFunctionOnlySelectedUserObject CustomizeFunctionOnlySelectedUser
        {
            get { return this._CustomizeFunctionOnlySelectedUser; }
            set { this._CustomizeFunctionOnlySelectedUser = value; }
        }
        protected CustomizeFunctionOnlySelectedUserObject _CustomizeFunctionOnlySelectedUser = new CustomizeFunctionOnlySelectedUserObject();

        /// <summary>
        /// 顧客システム連携設定
        /// </summary>
        public virtual RelatedBranoViaSectionObject RelatedBranoViaSection
        {
            get { return this._RelatedBranoViaSection; }
            set { this._RelatedBranoViaSection = value; }
        }
        protected RelatedBranoViaSectionObject _RelatedBranoViaSection = new RelatedBranoViaSectionObject();

        /// <summary>
        /// RDBMシステムまたはFTPサーバー連携設定
        /// </summary>
        public virtual LinkedRDBMSystemOrFTPServerSectionObject LinkedRDBMSystemOrFTPServerSection
        {
            get { return this._LinkedRDBMSystemOrFTPServerSection; }
            set { this._LinkedRDBMSystemOrFTPServerSection = value; }
        }
        protected LinkedRDBMSystemOrFTPServerSectionObject _LinkedRDBMSystemOrFTPServerSection = new LinkedRDBMSystemOrFTPServerSectionObject();


        /// <summary>
        /// 旧システム(FAXシステム)自動アップデート設定
        /// </summary>
        public virtual OldSystemObject OldSystem
        {
            get { return _OldSystem; }
            set { this._OldSystem = value; }
        }
        /// <summary>
        /// OldSystem drops the Section suffix in its name but otherwise works like the other
        /// sections.
        /// </summary>
        protected OldSystemObject _OldSystem = new OldSystemObject();

        /// <summary>
        /// 温度確認画面設定
        /// </summary>
        public virtual TemperatureSectionObject TemperatureSection
        {
            get { return this._TemperatureSection; }
            set { this._TemperatureSection = value; }
        }
        protected TemperatureSectionObject _TemperatureSection = new TemperatureSectionObject();


        /// <summary>
        /// デバック用専用設定
        /// </summary>
        public virtual DubugExclusiveUseObject DubugExclusiveUseSection
        {
            get { return this._DubugExclusiveUseObject; }
            set { this._DubugExclusiveUseObject = value; }
        }
        /// <summary>
        /// Backing field _DubugExclusiveUseObject serves the DubugExclusiveUseSection property; the
        /// names differ, so refer to each as written.
        /// </summary>
        protected DubugExclusiveUseObject _DubugExclusiveUseObject = new DubugExclusiveUseObject();

        /// <summary>
        /// 調査ログ設定
        /// </summary>
        public virtual InvestigationLogObject InvestigationLogSection
        {
            get { return this._InvestigationLogObject; }
            set { this._InvestigationLogObject = value; }
        }
        /// <summary>
        /// Field _InvestigationLogObject backs InvestigationLogSection, another case where field
        /// and property names differ.
        /// </summary>
        protected InvestigationLogObject _InvestigationLogObject = new InvestigationLogObject();

        /// <summary>
        /// QRリーダー設定
        /// </summary>
        public virtual QRReaderSectionObject QRReaderSection
        {
            get { return this._QRReaderSection; }
            set { this._QRReaderSection = value; }
        }
        /// <summary>
        /// QR reader settings sit apart from the ICR section, which has its own COM port and
        /// activation gate.
        /// </summary>
        protected QRReaderSectionObject _QRReaderSection = new QRReaderSectionObject();



        /// <summary>
        /// 測定ボタンの文字を変更
        /// </summary>
        public virtual SokuteiSectionObject SokuteiSection
        {
            get { return this._SokuteiSection; }
            set { this._SokuteiSection = value; }
        }
        protected SokuteiSectionObject _SokuteiSection = new SokuteiSectionObject();

        /// <summary>
        /// 点呼結果削除
        /// </summary>
        public virtual DeleteTestIDSectionObject DeleteTestIDSection
        {
            get { return this._DeleteTestIDSection; }
            set { this._DeleteTestIDSection = value; }
        }
        /// <summary>
        /// Last section in the base; a new section follows the same pattern of virtual property
        /// over an initialized protected field.
        /// </summary>
        protected DeleteTestIDSectionObject _DeleteTestIDSection = new DeleteTestIDSectionObject();



    }

    /// <summary>
    /// Concrete settings type that GlobalData.Setting instantiates; it adds no members.
    /// </summary>
    public class GlobalSettingClass : GlobalSettingClass_Base
    {
        /// <summary>
        /// Empty constructor: every section already exists from the base field initializers, which
        /// run before this body.
        /// </summary>
        public GlobalSettingClass()
        {

        }


    }
}
