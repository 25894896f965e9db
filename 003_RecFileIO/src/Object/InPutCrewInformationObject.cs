/*
 * Represents one input row of crew data. Every column value is a string, a Color per checked
 * column records how that cell should be shown, IsError marks the row, and eleven Has flags hold
 * one bool each. A new row has white colors, IsError false and every Has flag true until a caller
 * changes them; no method here reads the values to set colors or flags. CrewInformationID_spAdd
 * derives a right-aligned ID from the stored one, and Clone makes a copy that can be edited
 * without touching the original.
 */
using System.Drawing;

namespace RecFileIO.Object
{
	public class InPutCrewInformationObject
	{
		/// <summary>チェック対象列(エラー時に色を付ける列)</summary>
		public enum CheckColumn : short { CHECK_ID, CHECK_NAME, CHECK_LICINFO, CHECK_LIMINFO, CHECK_LICGETDATE, CHECK_GROUP1CODE, CHECK_GROUP2CODE, CHECK_FURIGANA, CHECK_ICCARDNUM, CHECK_ALCHISSU, CHECK_UNMEASURE, CHECK_BLDHISSU, CHECK_TAIONALCBLDHISSU }

		#region フィールド

		/// <summary>
		/// Every text field starts as string.Empty, so an unset column reads as an empty string;
		/// _IsUpDateTarget uses the literal "", which is the same value.
		/// </summary>
		protected string _no = string.Empty;
		protected string _CrewInformationID = string.Empty;
		protected string _CrewInformationName = string.Empty;
		protected string _CrewInformationNameKana = string.Empty;
		protected string _CrewInformationNameOld = string.Empty;
		protected string _CrewInformationInherit = string.Empty;
		protected string _CrewInfotmation = string.Empty;
		protected string _LicenseInformation = string.Empty;
		protected string _LicenseInherit = string.Empty;
		protected string _LicenseUpdate = string.Empty;
		protected string _LicenseNumber = string.Empty;
		protected string _LicenseTimeLimit = string.Empty;
		protected string _LicenseGetDate = string.Empty;
		protected string _GroupCode1 = string.Empty;
		protected string _GroupName1 = string.Empty;
		protected string _GroupCode2 = string.Empty;
		protected string _GroupName2 = string.Empty;
		protected string _RemarksInfo = string.Empty;
		protected string _IDphotoInformation = string.Empty;
		protected string _IDphotoInherit = string.Empty;
		protected string _IsUpDateTarget = "";
		protected string _OldMeasureType = string.Empty;
		protected string _AlcHissu = string.Empty;
		protected string _UnMeasure = string.Empty;
		protected string _BldHissu = string.Empty;
		protected string _ICCardNumber = string.Empty;
		protected string _TaionAlcBldHissu = string.Empty;

		/// <summary>
		/// There are thirteen Color fields, the same count as the CheckColumn members; all start as
		/// Color.White and change only through their setters.
		/// </summary>
		protected Color _IdColorSetting = Color.White;
		protected Color _NameColorSetting = Color.White;
		protected Color _NameKanaColorSetting = Color.White;
		protected Color _LicenseNumberColorSetting = Color.White;
		protected Color _LicenseTimeLimitColorSetting = Color.White;
		protected Color _LicenseGetDateColorSetting = Color.White;
		protected Color _Group1CodeColorSetting = Color.White;
		protected Color _Group2CodeColorSetting = Color.White;
		protected Color _AlcHissuColorSetting = Color.White;
		protected Color _UnMeasureColorSetting = Color.White;
		protected Color _BldHissuColorSetting = Color.White;
		protected Color _ICCardNumberColorSetting = Color.White;
		protected Color _TaionAlcBldHissuColorSetting = Color.White;

		/// <summary>
		/// _IsError is left at the bool default, false, while each Has flag is initialized to true;
		/// a caller that resets a row must restore both defaults to match a new instance.
		/// </summary>
		protected bool _IsError;
		protected bool _HasCrewInformationNameKana = true;
		protected bool _HasLicenseNumber = true;
		protected bool _HasLicenseGetDate = true;
		protected bool _HasLicenseTimeLimit = true;
		protected bool _HasGroupCode1 = true;
		protected bool _HasGroupCode2 = true;
		protected bool _HasAlcHissu = true;
		protected bool _HasUnMeasure = true;
		protected bool _HasBldHissu = true;
		protected bool _HasICCardNumber = true;
		protected bool _HasTaionAlcBldHissu = true;

		#endregion

		public virtual string NO
		{
			get { return _no; }
			set { _no = value; }
		}
		public virtual string CrewInformationID
		{
			get { return _CrewInformationID; }
			set { _CrewInformationID = value; }
		}
		/// <summary>
		/// This property is read-only, with no setter and no field of its own. It recomputes the
		/// padded form from _CrewInformationID on every read, so it always reflects the current ID;
		/// for example, ID "4567" reads as four spaces followed by "4567".
		/// </summary>
		public virtual string CrewInformationID_spAdd
		{
			get { return IDHeadSpAdd(_CrewInformationID); }
		}
		/// <summary>
		/// DisplayName sets the name that a TypeDescriptor PropertyDescriptor reports for this
		/// property, and data-bound controls such as grid views use it as header text. Properties
		/// without the attribute, like NO and the group code and name pairs, report their own
		/// property names.
		/// </summary>
		[System.ComponentModel.DisplayName("名前")]
		public virtual string CrewInformationName
		{
			get { return _CrewInformationName; }
			set { _CrewInformationName = value; }
		}
		[System.ComponentModel.DisplayName("フリガナ")]
		public virtual string CrewInformationNameKana
		{
			get { return _CrewInformationNameKana; }
			set { _CrewInformationNameKana = value; }
		}
		[System.ComponentModel.DisplayName("旧氏名")]
		public virtual string CrewInformationNameOld
		{
			get { return _CrewInformationNameOld; }
			set { _CrewInformationNameOld = value; }
		}
		[System.ComponentModel.DisplayName("測定者情報引継")]
		public virtual string CrewInformationInherit
		{
			get { return _CrewInformationInherit; }
			set { _CrewInformationInherit = value; }
		}
		[System.ComponentModel.DisplayName("測定者情報")]
		public virtual string CrewInfotmation
		{
			get { return _CrewInfotmation; }
			set { _CrewInfotmation = value; }
		}
		[System.ComponentModel.DisplayName("免許引継")]
		public virtual string LicenseInherit
		{
			get { return _LicenseInherit; }
			set { _LicenseInherit = value; }
		}

		[System.ComponentModel.DisplayName("免許証情報")]
		public virtual string LicenseInformation
		{
			get { return _LicenseInformation; }
			set { _LicenseInformation = value; }
		}
		[System.ComponentModel.DisplayName("免許証番号")]
		public virtual string LicenseNumber
		{
			get { return _LicenseNumber; }
			set { _LicenseNumber = value; }
		}

		[System.ComponentModel.DisplayName("免許期限")]
		public virtual string LicenseTimeLimit
		{
			get { return _LicenseTimeLimit; }
			set { _LicenseTimeLimit = value; }
		}

		[System.ComponentModel.DisplayName("交付日")]
		public virtual string LicenseGetDate
		{
			get { return _LicenseGetDate; }
			set { _LicenseGetDate = value; }
		}

		public virtual string GroupCode1
		{
			get { return _GroupCode1; }
			set { _GroupCode1 = value; }
		}
		public virtual string GroupName1
		{
			get { return _GroupName1; }
			set { _GroupName1 = value; }
		}
		public virtual string GroupCode2
		{
			get { return _GroupCode2; }
			set { _GroupCode2 = value; }
		}
		public virtual string GroupName2
		{
			get { return _GroupName2; }
			set { _GroupName2 = value; }
		}
		[System.ComponentModel.DisplayName("備考")]
		public virtual string RemarksInfo
		{
			get { return _RemarksInfo; }
			set { _RemarksInfo = value; }
		}

		/// <summary>
		/// IsUpDateTarget is a string, not a bool, and nothing here limits which values it takes.
		/// </summary>
		[System.ComponentModel.DisplayName("更新対象")]
		public virtual string IsUpDateTarget
		{
			get { return _IsUpDateTarget; }
			set { _IsUpDateTarget = value; }
		}

		[System.ComponentModel.DisplayName("旧測定タイプ")]
		public virtual string OldMeasureType
		{
			get { return _OldMeasureType; }
			set { _OldMeasureType = value; }
		}
		/// <summary>
		/// AlcHissu, UnMeasure, BldHissu, ICCardNumber and TaionAlcBldHissu each pair a string
		/// value here with a Color property and a Has flag further down. Callers set these three
		/// parts independently, and changing the value touches neither of the others.
		/// </summary>
		[System.ComponentModel.DisplayName("測定")]
		public virtual string AlcHissu
		{
			get { return _AlcHissu; }
			set { _AlcHissu = value; }
		}
		[System.ComponentModel.DisplayName("管理")]
		public virtual string UnMeasure
		{
			get { return _UnMeasure; }
			set { _UnMeasure = value; }
		}
		[System.ComponentModel.DisplayName("血圧")]
		public virtual string BldHissu
		{
			get { return _BldHissu; }
			set { _BldHissu = value; }
		}
		[System.ComponentModel.DisplayName("ICカード番号")]
		public virtual string ICCardNumber
		{
			get { return _ICCardNumber; }
			set { _ICCardNumber = value; }
		}
		[System.ComponentModel.DisplayName("体温のみ")]
		public virtual string TaionAlcBldHissu
		{
			get { return _TaionAlcBldHissu; }
			set { _TaionAlcBldHissu = value; }
		}

		/// <summary>
		/// IdColorSetting and NameColorSetting belong to the ID and name, which have no matching
		/// Has flag, unlike the other colored columns.
		/// </summary>
		public virtual Color IdColorSetting
		{
			get { return _IdColorSetting; }
			set { _IdColorSetting = value; }
		}

		public virtual Color NameColorSetting
		{
			get { return _NameColorSetting; }
			set { _NameColorSetting = value; }
		}

		public virtual Color NameKanaColorSetting
		{
			get { return _NameKanaColorSetting; }
			set { _NameKanaColorSetting = value; }
		}

		public virtual Color LicenseNumberColorSetting
		{
			get { return _LicenseNumberColorSetting; }
			set { _LicenseNumberColorSetting = value; }
		}

		public virtual Color LicenseTimeLimitColorSetting
		{
			get { return _LicenseTimeLimitColorSetting; }
			set { _LicenseTimeLimitColorSetting = value; }
		}

		public virtual Color LicenseGetDateColorSetting
		{
			get { return _LicenseGetDateColorSetting; }
			set { _LicenseGetDateColorSetting = value; }
		}

		public virtual Color Group1CodeColorSetting
		{
			get { return _Group1CodeColorSetting; }
			set { _Group1CodeColorSetting = value; }
		}

		public virtual Color Group2CodeColorSetting
		{
			get { return _Group2CodeColorSetting; }
			set { _Group2CodeColorSetting = value; }
		}

		public virtual Color AlcHissuColorSetting
		{
			get { return _AlcHissuColorSetting; }
			set { _AlcHissuColorSetting = value; }
		}

		public virtual Color UnMeasureColorSetting
		{
			get { return _UnMeasureColorSetting; }
			set { _UnMeasureColorSetting = value; }
		}

		public virtual Color BldHissuColorSetting
		{
			get { return _BldHissuColorSetting; }
			set { _BldHissuColorSetting = value; }
		}

		public virtual Color ICCardNumberColorSetting
		{
			get { return _ICCardNumberColorSetting; }
			set { _ICCardNumberColorSetting = value; }
		}

		public virtual Color TaionAlcBldHissuColorSetting
		{
			get { return _TaionAlcBldHissuColorSetting; }
			set { _TaionAlcBldHissuColorSetting = value; }
		}

		/// <summary>
		/// IsError is stored independently of the colors, so setting a color does not set IsError,
		/// and clearing IsError does not reset any color to white.
		/// </summary>
		public virtual bool IsError
		{
			get { return _IsError; }
			set { _IsError = value; }
		}

		/// <summary>
		/// Left-pads val with spaces to a width of eight by prepending one space per loop pass,
		/// starting the count at the current length. "123" gets five passes and becomes "     123",
		/// and an empty string becomes eight spaces. A value of eight or more characters is
		/// returned unchanged and is never truncated.
		/// </summary>
		protected virtual string IDHeadSpAdd(string val)
		{
			for (int i = val.Length; i < 8; i++)
			{
				val = " " + val;
			}
			return val;
		}

		/// <summary>
		/// MemberwiseClone copies every field, and because the fields are immutable strings plus
		/// Color and bool values, setting a property on the copy never changes the original. It
		/// copies the runtime type, so on a subclass instance the cast still succeeds and the
		/// subclass's own fields are copied too.
		/// </summary>
		public virtual InPutCrewInformationObject Clone()
		{
			return (InPutCrewInformationObject)this.MemberwiseClone();
		}

		/// <summary>
		/// The Has properties are plain stored flags; nothing in this class sets them from the
		/// matching column values, so a column can be empty while its Has flag is still true.
		/// </summary>
		public virtual bool HasCrewInformationNameKana
		{
			get { return _HasCrewInformationNameKana; }
			set { _HasCrewInformationNameKana = value; }
		}

		public virtual bool HasLicenseNumber
		{
			get { return _HasLicenseNumber; }
			set { _HasLicenseNumber = value; }
		}

		public virtual bool HasLicenseGetDate
		{
			get { return _HasLicenseGetDate; }
			set { _HasLicenseGetDate = value; }
		}

		public virtual bool HasLicenseTimeLimit
		{
			get { return _HasLicenseTimeLimit; }
			set { _HasLicenseTimeLimit = value; }
		}

		public virtual bool HasGroupCode1
		{
			get { return _HasGroupCode1; }
			set { _HasGroupCode1 = value; }
		}

		public virtual bool HasGroupCode2
		{
			get { return _HasGroupCode2; }
			set { _HasGroupCode2 = value; }
		}

		public virtual bool HasAlcHissu
		{
			get { return _HasAlcHissu; }
			set { _HasAlcHissu = value; }
		}

		public virtual bool HasUnMeasure
		{
			get { return _HasUnMeasure; }
			set { _HasUnMeasure = value; }
		}

		public virtual bool HasBldHissu
		{
			get { return _HasBldHissu; }
			set { _HasBldHissu = value; }
		}

		public virtual bool HasICCardNumber
		{
			get { return _HasICCardNumber; }
			set { _HasICCardNumber = value; }
		}

		public virtual bool HasTaionAlcBldHissu
		{
			get { return _HasTaionAlcBldHissu; }
			set { _HasTaionAlcBldHissu = value; }
		}
	}
	
}
