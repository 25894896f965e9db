/*
 * Holds one log record as text values, each behind a virtual read/write property over a protected
 * field that starts as string.Empty. No value is parsed, checked or derived from another here.
 * Counts, dates, times and coordinates all stay strings in whatever format the caller supplied. A
 * new instance reads as empty strings throughout, and a setter may store null.
 */
using System;
using System.Xml.Serialization;

namespace RecFileIO.Object
{
	public class RlogObject
	{
		#region フィールド

		protected string _MemberID = string.Empty;
		protected string _Name = string.Empty;
		protected string _AlcDens = string.Empty;
		/// <summary>
		/// stDate and stTime are two separate strings, and nothing combines or validates them.
		/// </summary>
		protected string _stDate = string.Empty;
		protected string _stTime = string.Empty;
		/// <summary>
		/// JpgFilePath and TenkojpgFilePath are separate paths; this class only stores them and
		/// never checks that a file exists.
		/// </summary>
		protected string _JpgFilePath = string.Empty;
		protected string _LicenseRest = string.Empty;
		protected string _LicNo = string.Empty;
		protected string _MeasureCount = string.Empty;
		/// <summary>
		/// ido and keido are stored apart from strIdo and strKeido, and setting one pair leaves the
		/// other unchanged, so a caller that fills both must keep them consistent itself.
		/// </summary>
		protected string _ido = string.Empty;
		protected string _keido = string.Empty;
		protected string _strIdo = string.Empty;
		protected string _strKeido = string.Empty;
		protected string _Kenko = string.Empty;
		protected string _Menkyo = string.Empty;
		protected string _Fukuso = string.Empty;
		protected string _Keikouhin = string.Empty;
		protected string _Misokutei = string.Empty;
		protected string _LicName = string.Empty;
		protected string _TenkojpgFilePath = string.Empty;
		protected string _BusyoID = string.Empty;
		protected string _BusyoName = string.Empty;
		protected string _KinmuType = string.Empty;
		protected string _CrpID = string.Empty;
		protected string _CrpName = string.Empty;
		protected string _CarNum = string.Empty;
		protected string _JoubanID = string.Empty;
		protected string _Kouban = string.Empty;
		protected string _MobRedirect = string.Empty;
		protected string _RcvStatus = string.Empty;
		protected string _MailFromAddress = string.Empty;
		protected string _MobileSerialNo = string.Empty;
		protected string _LicStatus = string.Empty;
		protected string _BioMetStatus = string.Empty;

		#endregion

		public virtual string MemberID
		{
			get { return _MemberID; }
			set { _MemberID = value; }
		}

		public virtual string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public virtual string AlcDens
		{
			get { return _AlcDens; }
			set { _AlcDens = value; }
		}

		/// <summary>
		/// Property names here mostly match their fields minus the underscore, including the
		/// lower-case stDate, stTime, ido, keido, strIdo and strKeido, so code that matches by name
		/// must respect that casing.
		/// </summary>
		public virtual string stDate
		{
			get { return _stDate; }
			set { _stDate = value; }
		}

		public virtual string stTime
		{
			get { return _stTime; }
			set { _stTime = value; }
		}

		public virtual string JpgFilePath
		{
			get { return _JpgFilePath; }
			set { _JpgFilePath = value; }
		}

		public virtual string LicenseRest
		{
			get { return _LicenseRest; }
			set { _LicenseRest = value; }
		}

		public virtual string LicNo
		{
			get { return _LicNo; }
			set { _LicNo = value; }
		}

		public virtual string MeasureCount
		{
			get { return _MeasureCount; }
			set { _MeasureCount = value; }
		}

		public virtual string ido
		{
			get { return _ido; }
			set { _ido = value; }
		}

		public virtual string keido
		{
			get { return _keido; }
			set { _keido = value; }
		}

		public virtual string strIdo
		{
			get { return _strIdo; }
			set { _strIdo = value; }
		}

		public virtual string strKeido
		{
			get { return _strKeido; }
			set { _strKeido = value; }
		}

		public virtual string Kenko
		{
			get { return _Kenko; }
			set { _Kenko = value; }
		}

		public virtual string Menkyo
		{
			get { return _Menkyo; }
			set { _Menkyo = value; }
		}

		public virtual string Fukuso
		{
			get { return _Fukuso; }
			set { _Fukuso = value; }
		}

		public virtual string Keikouhin
		{
			get { return _Keikouhin; }
			set { _Keikouhin = value; }
		}

		public virtual string Misokutei
		{
			get { return _Misokutei; }
			set { _Misokutei = value; }
		}

		public virtual string LicName
		{
			get { return _LicName; }
			set { _LicName = value; }
		}

		public virtual string TenkojpgFilePath
		{
			get { return _TenkojpgFilePath; }
			set { _TenkojpgFilePath = value; }
		}

		public virtual string BusyoID
		{
			get { return _BusyoID; }
			set { _BusyoID = value; }
		}

		public virtual string BusyoName
		{
			get { return _BusyoName; }
			set { _BusyoName = value; }
		}

		public virtual string KinmuType
		{
			get { return _KinmuType; }
			set { _KinmuType = value; }
		}

		/// <summary>
		/// _CrpID is exposed through CompanyCode, not through a CrpID property, so code that works
		/// by property name, such as reflection or data binding, finds CompanyCode; CrpName keeps
		/// its own name.
		/// </summary>
		public virtual string CompanyCode
		{
			get { return _CrpID; }
			set { _CrpID = value; }
		}

		public virtual string CrpName
		{
			get { return _CrpName; }
			set { _CrpName = value; }
		}

		public virtual string CarNum
		{
			get { return _CarNum; }
			set { _CarNum = value; }
		}

		public virtual string JoubanID
		{
			get { return _JoubanID; }
			set { _JoubanID = value; }
		}

		public virtual string Kouban
		{
			get { return _Kouban; }
			set { _Kouban = value; }
		}

		public virtual string MobRedirect
		{
			get { return _MobRedirect; }
			set { _MobRedirect = value; }
		}

		public virtual string RcvStatus
		{
			get { return _RcvStatus; }
			set { _RcvStatus = value; }
		}

		public virtual string MailFromAddress
		{
			get { return _MailFromAddress; }
			set { _MailFromAddress = value; }
		}

		public virtual string MobileSerialNo
		{
			get { return _MobileSerialNo; }
			set { _MobileSerialNo = value; }
		}

		public virtual string LicStatus
		{
			get { return _LicStatus; }
			set { _LicStatus = value; }
		}

		/// <summary>
		/// All properties are virtual, so a subclass can override any of them, for example to
		/// adjust a value on set; as written, each one only stores and returns.
		/// </summary>
		public virtual string BioMetStatus
		{
			get { return _BioMetStatus; }
			set { _BioMetStatus = value; }
		}
	}
}
