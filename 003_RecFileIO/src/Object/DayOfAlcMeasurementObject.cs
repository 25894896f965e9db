/*
 * Holds one record of sixteen text values behind virtual read/write properties, with no logic of
 * its own. Each backing field starts as string.Empty, so a new instance reads as all empty strings
 * rather than nulls. A setter can still store null, since nothing checks the value. Every value,
 * including the date, time, counts and coordinates, stays a string, so parsing and format rules
 * belong to the callers that fill and read it.
 */
using System;
using System.Xml.Serialization;

namespace RecFileIO.Object
{
	public class DayOfAlcMeasurementObject
	{
		#region フィールド

		protected string _MemberID = string.Empty;
		protected string _AlcMea = string.Empty;
		/// <summary>
		/// Date and time are kept in two separate fields, and nothing here joins or validates them,
		/// so a caller that needs one moment in time must combine both.
		/// </summary>
		protected string _sDate = string.Empty;
		protected string _sTime = string.Empty;
		protected string _JpgFilePath = string.Empty;
		protected string _WorkForm = string.Empty;
		protected string _CarNo = string.Empty;
		protected string _LicDayLeft = string.Empty;
		protected string _Expansion1 = string.Empty;
		protected string _Expansion2 = string.Empty;
		protected string _MobileMeaCount = string.Empty;
		protected string _Expansion3 = string.Empty;
		protected string _Expansion4 = string.Empty;
		protected string _Ido = string.Empty;
		protected string _Keido = string.Empty;
		protected string _Belongs = string.Empty;

		#endregion

		public virtual string MemberID
		{
			get { return _MemberID; }
			set { _MemberID = value; }
		}
		public virtual string AlcMea
		{
			get { return _AlcMea; }
			set { _AlcMea = value; }
		}
		/// <summary>
		/// The property is spelled SDate while its field is _sDate, so code that works by property
		/// name through reflection sees SDate.
		/// </summary>
		public virtual string SDate
		{
			get { return _sDate; }
			set { _sDate = value; }
		}
		public virtual string STime
		{
			get { return _sTime; }
			set { _sTime = value; }
		}
		public virtual string JpgFilePath
		{
			get { return _JpgFilePath; }
			set { _JpgFilePath = value; }
		}
		public virtual string WorkForm
		{
			get { return _WorkForm; }
			set { _WorkForm = value; }
		}
		public virtual string CarNo
		{
			get { return _CarNo; }
			set { _CarNo = value; }
		}
		public virtual string LicDayLeft
		{
			get { return _LicDayLeft; }
			set { _LicDayLeft = value; }
		}
		public virtual string Expansion1
		{
			get { return _Expansion1; }
			set { _Expansion1 = value; }
		}
		public virtual string Expansion2
		{
			get { return _Expansion2; }
			set { _Expansion2 = value; }
		}
		public virtual string MobileMeaCount
		{
			get { return _MobileMeaCount; }
			set { _MobileMeaCount = value; }
		}
		public virtual string Expansion3
		{
			get { return _Expansion3; }
			set { _Expansion3 = value; }
		}
		public virtual string Expansion4
		{
			get { return _Expansion4; }
			set { _Expansion4 = value; }
		}
		public virtual string Ido
		{
			get { return _Ido; }
			set { _Ido = value; }
		}
		public virtual string Keido
		{
			get { return _Keido; }
			set { _Keido = value; }
		}

		public virtual string Belongs
		{
			get { return _Belongs; }
			set { _Belongs = value; }
		}
	}

}
