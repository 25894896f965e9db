/*
 * Carries the values of one support inquiry: the customer's code and contact details, the product
 * and machine description, usage frequency, the inquiry text, and version strings for the
 * application, the RomList file and the measuring-device settings. Every field is a string that
 * starts as string.Empty. Every property is a plain virtual getter and setter with no trimming,
 * checks or formatting, so a reader gets back exactly what a caller stored. SendSupportMailObject
 * adds nothing to the base and is the concrete type to instantiate.
 */
using System;

namespace RecCore.Object
{
    /// <summary>
    /// サポート送信メールオブジェクト_Base
    /// </summary>
    public class SendSupportMailObject_Base
    {
        #region メンバ変数

        /// <summary>サービス利用時に登録者に対して付与されたコード</summary>
        protected string _customerCode = string.Empty;

        /// <summary> 会社名</summary>
        protected string _companyName = string.Empty;

        /// <summary>事務所名（任意入力）</summary>
        protected string _officeName = string.Empty;

        /// <summary>住所</summary>
        protected string _address = string.Empty;

        /// <summary>氏名</summary>
        protected string _userName = string.Empty;

        /// <summary>電話番号</summary>
        protected string _phoneNumber = string.Empty;

        /// <summary>利用商材</summary>
        protected string _useProduct = string.Empty;

        /// <summary>搭載OS</summary>
        protected string _osInfo = string.Empty;

        /// <summary>CPU／メモリ</summary>
        protected string _cpuInfo = string.Empty;

        /// <summary>HD／RAM</summary>
        protected string _memoryInfo = string.Empty;

        /// <summary>その他</summary>
        protected string _otherInfo = string.Empty;

        /// <summary>頻度（使用状況）</summary>
        protected string _frequency = string.Empty;

        /// <summary>お問い合わせ内容</summary>
        protected string _inquiryDetail = string.Empty;

        /// <summary>アプリケーションのバージョン</summary>
        protected string _appVersion = string.Empty;

        /// <summary>RomListファイルのバージョン</summary>
        protected string _romVersion = string.Empty;

        /// <summary>血圧マスターのバージョン</summary>
        protected string _bldSetting = string.Empty;

        /// <summary>体温計マスターのバージョン</summary>
        protected string _thermometerSetting = string.Empty;
        #endregion

        #region プロパティ

        /// <summary>
        /// サービス利用時に登録者に付与されたコード
        /// </summary>		
        public virtual string CustomerCode
        {
            // An instance that no one has filled reads back empty strings, not null. A setter
            // given null stores null, and later readers see that null.
            get { return _customerCode; }
            set { _customerCode = value; }
        }
        /// <summary>
        /// 会社名
        /// </summary>		
        public virtual string CompanyName
        {
            // Company and office names are kept as separate free-text fields, and the office may
            // stay empty since nothing here requires it.
            get { return _companyName; }
            set { _companyName = value; }
        }
        /// <summary>
        /// 事務所名（任意入力）
        /// </summary>		
        public virtual string OfficeName
        {
            get { return _officeName; }
            set { _officeName = value; }
        }
        /// <summary>
        /// 住所
        /// </summary>		
        public virtual string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// 氏名
        /// </summary>		
        public virtual string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        /// <summary>
        /// 電話番号
        /// </summary>		
        public virtual string PhoneNumber
        {
            // The phone number is stored as free text, so no digit, separator or length rule is
            // enforced here.
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        //--_useProduct            利用商材
        /// <summary>
        /// 利用商材
        /// </summary>		
        public virtual string UseProduct
        {
            // The product and the machine fields below (OS, CPU/memory, disk/RAM, other) are
            // free-form text, stored exactly as entered.
            get{   return _useProduct; }
            set{   _useProduct = value; }
        }
        //--_osInfo                 搭載OS
        /// <summary>
        /// 搭載OS
        /// </summary>		
        public virtual string OsInfo
        {
            get { return _osInfo; }
            set { _osInfo = value; }
        }
        //--_cpuInfo               CPU／メモリ
        /// <summary>
        /// CPU／メモリ
        /// </summary>		
        public virtual string CpuInfo
        {
            get { return _cpuInfo; }
            set { _cpuInfo = value; }
        }
        //--_memoryInfo        HD／RAM
        /// <summary>
        /// HD／RAM
        /// </summary>		
        public virtual string MemoryInfo
        {
            get { return _memoryInfo; }
            set { _memoryInfo = value; }
        }
        //--_otherInfo        その他
        /// <summary>
        /// その他
        /// </summary>		
        public virtual string OtherInfo
        {
            get { return _otherInfo; }
            set { _otherInfo = value; }
        }
        //--_frequency         頻度（使用状況）
        /// <summary>
        /// 頻度（使用状況）
        /// </summary>		
        public virtual string Frequency
        {
            // Frequency is text rather than a number or code, so no fixed set of values is
            // imposed.
            get { return _frequency; }
            set { _frequency = value; }
        }
        //--_inquiryDetail    お問い合わせ内容
        /// <summary>
        /// お問い合わせ内容
        /// </summary>		
        public virtual string InquiryDetail
        {
            // The inquiry text is stored unchanged, including any line breaks the caller passes
            // in.
            get { return _inquiryDetail; }
            set {  _inquiryDetail = value; }
        }
        //--_appVersion       アプリケーションのバージョン
        /// <summary>
        /// アプリケーションのバージョン
        /// </summary>		
        public virtual string AppVersion
        {
            // The version properties from here on hold version text as given; nothing in this
            // class parses, compares or validates versions.
            get { return _appVersion; }
            set {  _appVersion = value; }
        }
        //--_romVersion      RomListファイルのバージョン
        /// <summary>
        /// RomListファイルのバージョン
        /// </summary>		
        public virtual string RomVersion
        {
            get { return _romVersion; }
            set { _romVersion = value; }
        }
        //--_bldSetting      血圧設定のバージョン
        /// <summary>
        /// 血圧設定のバージョン
        /// </summary>		
        public virtual string BldSetting
        {
            // BldSetting and ThermometerSetting sit alongside RomVersion as version text for the
            // blood-pressure and thermometer data, and they follow the same store-as-given rule.
            get { return _bldSetting; }
            set { _bldSetting = value; }
        }
        //--_thermometerSetting      体温計設定のバージョン
        /// <summary>
        /// 体温計設定のバージョン
        /// </summary>		
        public virtual string ThermometerSetting
        {
            get { return _thermometerSetting; }
            set { _thermometerSetting = value; }
        }
        #endregion
    }


    /// <summary>
    /// サポート送信メールオブジェクト
    /// </summary>
    public class SendSupportMailObject : SendSupportMailObject_Base
    {
    }
}
