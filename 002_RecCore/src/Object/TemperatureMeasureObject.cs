/*
 * Holds one body-temperature reading with its member, the related alcohol and blood-pressure
 * times, device details and group flags. The _Property class keeps raw fields, pass-through
 * accessors and Clone. _Base replaces member_id so that setting it also looks up the member's name
 * and kana in GlobalData.Master for the measurement time, and adds padded ID strings and display
 * strings. That lookup reads sokutei_dateTime and GlobalData settings when member_id is set, so
 * the measurement time must be assigned first. The classes are [Serializable], so their fields
 * take part in runtime serialization.
 */
using VeltaRel.Global;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RecCore.Global;
using RecCore.Common;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecCore.Object
{
	/// <summary>
	/// 体温測定オブジェクト_Property
	/// </summary>
	[Serializable]
	public class  TemperatureMeasureObject_Property
	{
		#region メンバ変数

		/// <summary>メンバーID</summary>
		protected string _member_id = "-1";
		/// <summary>メンバー名称</summary>
		protected string _member_name = string.Empty;
		/// <summary>メンバー名称(カナ)</summary>
		protected string _member_kana = string.Empty;
		/// <summary>所属会社コード</summary>
		protected string _company_cd = "1";
		/// <summary>測定日時</summary>
		protected DateTime _sokutei_dateTime = CommonSection.MAX_DATE;
		/// <summary>測定場所名</summary>
		protected string _sokutei_placeName = string.Empty;
		/// <summary>アルコール測定日時</summary>
		protected DateTime _alc_sokutei_dateTime = CommonSection.MAX_DATE;
		/// <summary>血圧測定日時</summary>
		protected DateTime _bld_sokutei_dateTime = CommonSection.MAX_DATE;
		/// <summary>アルコール受付日時</summary>
		protected DateTime _alc_bld_receive_date = CommonSection.MAX_DATE;
		/// <summary>受付日時</summary>
		protected DateTime _receive_date = CommonSection.MAX_DATE;
		/// <summary>システム日時</summary>
		protected DateTime _system_date = CommonSection.MAX_DATE;
		/// <summary>測定システム日時</summary>
		protected DateTime _sokutei_system_date = CommonSection.MAX_DATE;
		/// <summary>体温</summary>
		protected float _taion = 0;
		/// <summary>体腔温度</summary>
		protected float _buttai_ondo = 0;
		/// <summary>気温</summary>
		protected float _kion = 0;
		/// <summary>機種</summary>
		protected string _kisyu = string.Empty;
		/// <summary>体温計測定時間</summary>
		protected float _heinetsu_sokuteizi = 0;
		/// <summary>製造番号</summary>
		protected string _seizo_bango = string.Empty;
		/// <summary>体温計測定日時</summary>
		protected DateTime _unit_sokutei_dateTime = CommonSection.MIN_DATE;
		/// <summary>取扱タイプ</summary>
		protected short _toriatsukai_type = 0;
		/// <summary>体温計機種名称</summary>
		protected string _unit_kisyu = string.Empty;
		/// <summary>グループ1利用の有効・無効</summary>
		protected bool _isUseGroup1 = false;
		/// <summary>グループ2利用の有効・無効</summary>
		protected bool _isUseGroup2 = false;
		/// <summary>編集日時</summary>
		protected DateTime _edit_datetime = CommonSection.MIN_DATE;

		#endregion

		#region プロパティ

		/// <summary>
		/// 所属会社コード
		/// </summary>		
		public virtual string company_cd
		{
			get { return _company_cd; }
			set { _company_cd = value;  }
		}
		/// <summary>
		/// メンバーID
		/// </summary>		
		public virtual string member_id
		{
			get { return _member_id; }
			// Trims surrounding whitespace before storing. A null value throws, because Trim is
			// called on it.
			set { _member_id = value.Trim(); }
		}
		/// <summary>
		/// 測定日時
		/// </summary>		
		public virtual DateTime sokutei_dateTime
		{
			get { return _sokutei_dateTime; }
			set { _sokutei_dateTime = value; }
		}
		/// <summary>
		/// 測定場所名
		/// </summary>		
		public virtual string sokutei_placeName
		{
			get { return _sokutei_placeName; }
			set { _sokutei_placeName = value; }
		}
		/// <summary>
		/// アルコール測定日時
		/// </summary>		
		public virtual DateTime alc_sokutei_dateTime
		{
			get { return _alc_sokutei_dateTime; }
			set { _alc_sokutei_dateTime = value; }
		}
		/// <summary>
		/// 血圧測定日時
		/// </summary>		
		public virtual DateTime bld_sokutei_dateTime
		{
			get { return _bld_sokutei_dateTime; }
			set { _bld_sokutei_dateTime = value; }
		}
		/// <summary>
		/// アルコール受付日時
		/// </summary>		
		public virtual DateTime alc_bld_receive_date
		{
			get { return _alc_bld_receive_date; }
			set { _alc_bld_receive_date = value; }
		}
		/// <summary>
		/// 受付日時
		/// </summary>		
		public virtual DateTime receive_date
		{
			get { return _receive_date; }
			set { _receive_date = value; }
		}
		/// <summary>
		/// システム日時
		/// </summary>		
		public virtual DateTime system_date
		{
			get { return _system_date; }
			set { _system_date = value; }
		}
		/// <summary>
		/// 測定システム日時
		/// </summary>		
		public virtual DateTime sokutei_system_date
		{
			get { return _sokutei_system_date; }
			set { _sokutei_system_date = value; }
		}
		/// <summary>
		/// 体温
		/// </summary>		
		public virtual float taion
		{
			get { return _taion; }
			set { _taion = value; }
		}
		/// <summary>
		/// 体腔温度
		/// </summary>		
		public virtual float buttai_ondo
		{
			get { return _buttai_ondo; }
			set { _buttai_ondo = value; }
		}
		/// <summary>
		/// 気温
		/// </summary>		
		public virtual float kion
		{
			get { return _kion; }
			set { _kion = value; }
		}
		/// <summary>
		/// 機種
		/// </summary>		
		public virtual string kisyu
		{
			get { return _kisyu; }
			set { _kisyu = value; }
		}
		/// <summary>
		/// 体温計測定時間
		/// </summary>		
		public virtual float heinetsu_sokuteizi
		{
			get { return _heinetsu_sokuteizi; }
			set { _heinetsu_sokuteizi = value; }
		}
		/// <summary>
		/// 製造番号
		/// </summary>		
		public virtual string seizo_bango
		{
			get { return _seizo_bango; }
			set { _seizo_bango = value; }
		}
		/// <summary>
		/// 体温計測定日時
		/// </summary>		
		public virtual DateTime unit_sokutei_dateTime
		{
			get { return _unit_sokutei_dateTime; }
			set { _unit_sokutei_dateTime = value; }
		}
		/// <summary>
		/// 取扱タイプ
		/// </summary>		
		public virtual short toriatsukai_type
		{
			get { return _toriatsukai_type; }
			set { _toriatsukai_type = value; }
		}
		/// <summary>
		/// 体温計機種名称
		/// </summary>		
		public virtual string unit_kisyu
		{
			get { return _unit_kisyu; }
			set { _unit_kisyu = value; }
		}
		/// <summary>
		/// グループ1利用の有効・無効
		/// </summary>		
		public virtual bool isUseGroup1
		{
			get { return _isUseGroup1; }
			set{  _isUseGroup1 = value; }
		}
		/// <summary>
		/// グループ2利用の有効・無効
		/// </summary>		
		public virtual bool isUseGroup2
		{
			get { return _isUseGroup2; }
			set { _isUseGroup2 = value; }
		}
		/// <summary>
		/// 編集日時
		/// </summary>		
		public virtual DateTime edit_datetime
		{
			get { return _edit_datetime; }
			set { _edit_datetime = value; }
		}

		#endregion

		#region 作成メソッド

		/// <summary>
		/// 格納された値から新しいオブジェクトを作成します。
		/// </summary>
		public virtual object Clone()
		{
			// Clone builds a TemperatureMeasureObject, so member_id goes through the _Base setter
			// and the member name is looked up again rather than copied. sokutei_dateTime is
			// listed before member_id so that the lookup sees the copied measurement time. Moving
			// member_id earlier would match against the default MAX_DATE instead.
			return new TemperatureMeasureObject()
			{
				company_cd = _company_cd,
				sokutei_dateTime = _sokutei_dateTime,
				member_id = _member_id,
				sokutei_placeName = _sokutei_placeName,
				alc_sokutei_dateTime = _alc_sokutei_dateTime,
				bld_sokutei_dateTime = _bld_sokutei_dateTime,
				alc_bld_receive_date = _alc_bld_receive_date,
				receive_date = _receive_date,
				system_date = _system_date,
				sokutei_system_date = _sokutei_system_date,
				taion = _taion,
				buttai_ondo = _buttai_ondo,
				kion = _kion,
				kisyu = _kisyu,
				unit_kisyu = _unit_kisyu,
				heinetsu_sokuteizi = _heinetsu_sokuteizi,
				seizo_bango = _seizo_bango,
				unit_sokutei_dateTime = _unit_sokutei_dateTime,
				toriatsukai_type = _toriatsukai_type,
				isUseGroup1 = _isUseGroup1,
				isUseGroup2 = _isUseGroup2,
				edit_datetime = _edit_datetime
			};
		}

		#endregion
	}

	/// <summary>
	/// 体温測定オブジェクト_Base
	/// </summary>
	[Serializable]
	public class TemperatureMeasureObject_Base : TemperatureMeasureObject_Property
	{
		#region プロパティ

		/// <summary>
		/// メンバーID
		/// </summary>		
		public virtual string member_id
		{
			get { return _member_id; }
			// Hides the _Property member_id. The lookup runs only when the static type is _Base or
			// a subclass; a write through a _Property reference trims the value but leaves the
			// name unchanged.
			set 
			{
				// After the trimmed ID is stored, Set_Member recomputes name and kana. Later
				// changes to sokutei_dateTime or to the master data do not refresh them until
				// member_id is set again.
				_member_id = value.Trim();

				//メンバー名の設定
				Set_Member();
			}
		}
		/// <summary>
		/// メンバーID
		/// （識別子スペース埋め）
		/// </summary>		
		public virtual string member_id_spAdd
		{
			// Computed from the current ID on every read, so it always matches member_id and
			// company_cd.
			get { return ConvertUtil.IDHeadSpAdd(_member_id); }
		}
		/// <summary>
		/// 所属会社コード
		/// （識別子スペース埋め）
		/// </summary>		
		public virtual string company_cd_spAdd
		{
			get { return ConvertUtil.IDHeadSpAdd(_company_cd); }
		}
		/// <summary>
		/// メンバー名称
		/// </summary>		
		public virtual string member_name
		{
			// Read-only: only Set_Member writes name and kana, and Clone does not copy them.
			get { return _member_name; }
		}
		/// <summary>
		/// メンバー名称(カナ)
		/// </summary>		
		public virtual string member_kana
		{
			get { return _member_kana; }
		}
		/// <summary>
		/// 体温（文字列）
		/// </summary>		
		public virtual string taion_str
		{
			get
			{
				// A positive reading shows one decimal, so 36.5 gives "36.5" and 37 gives "37.0".
				// Exactly -1 shows エラー. Zero and any other negative give an empty string.
				// buttai_ondo_str and kion_str below follow the same rule.
				if (_taion > 0) { return _taion.ToString("0.0"); }
				if (_taion == -1) { return "エラー"; }

				return string.Empty;
			}
		}
		/// <summary>
		/// 体腔温度（文字列）
		/// </summary>		
		public virtual string buttai_ondo_str
		{
			get
			{
				if (_buttai_ondo > 0) { return _buttai_ondo.ToString("0.0"); }
				if (_buttai_ondo == -1) { return "エラー"; }

				return string.Empty;
			}
		}
		/// <summary>
		/// 気温（文字列）
		/// </summary>		
		public virtual string kion_str
		{
			get
			{
				if (_kion > 0) { return _kion.ToString("0.0"); }
				if (_kion == -1) { return "エラー"; }

				return string.Empty;
			}
		}
		/// <summary>
		/// 体温計測定時間（文字列）
		/// </summary>		
		public virtual string heinetsu_sokuteizi_str
		{
			get
			{
				// A positive time shows one decimal. Zero or a negative shows the placeholder
				// --.-, with no separate error text.
				if (_heinetsu_sokuteizi > 0) { return _heinetsu_sokuteizi.ToString("0.0"); }
				return "--.-";
			}
		}

		#endregion
		
		#region 作成メソッド

		/// <summary>
		/// 格納された値から新しいオブジェクトを作成します。
		/// </summary>
		public override object Clone()
		{
			// Adds nothing to the _Property version.
			return base.Clone();
		}

		/// <summary>
		/// メンバー情報の設定
		/// </summary>
		protected virtual void Set_Member()
		{
			// Name and kana are reset first, so every early return below leaves 登録なし or 非対応ＩＤ
			// rather than a previous member's name.
			this._member_name = "登録なし";

			this._member_kana = string.Empty;

			int idCheck;
			DateTime startdate = CommonSection.MIN_DATE;
			// Only an ID that parses as exactly -1, the field's initial value, stops here with
			// 登録なし. Other numbers and non-numeric IDs go on to the format checks.
			if (int.TryParse(_member_id, out idCheck))
			{
				if (idCheck == -1)
				{
					return;
				}
			}

			// When other-system linking and IDs with letters are both enabled, any ID of 8 or more
			// characters is refused. Otherwise the ID must be one or more digits, so an empty ID
			// or one containing letters is refused as 非対応ＩＤ.
			if (GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink &&
				GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID)
			{
				//英語を含む他システム連携時のＩＤ桁数チェック
				if (_member_id.Length >= 8)
				{
					//メンバー名称
					this._member_name = "非対応ＩＤ";

					return;
				}
			}
			else
			{
				//数字のみかチェック
				if (!Regex.IsMatch(_member_id, @"^[0-9]+$"))
				{
					//メンバー名称
					this._member_name = "非対応ＩＤ";

					return;
				}
			}

			// An ID that is absent from the master dictionary keeps 登録なし.
			if (GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(_member_id))
			{
				List<MemberObject> list = GlobalData.Master.AllMemberMasterDataDictionary[_member_id];

				// Ends with the entry whose start date is the latest one not after the measurement
				// time. Entries that start after the measurement are skipped, and an entry
				// starting earlier than the one already taken stops the scan. With t1 < t2 < t3
				// and a measurement between t2 and t3, ascending order takes t1, then t2.
				// Descending order skips t3, takes t2 and stops at t1. Both orders give t2.
				for (int i = 0; i < list.Count; i++)
				{
					if (list[i].start_date <= this._sokutei_dateTime)
					{
						if (list[i].start_date < startdate)
						{
							break;
						}

						// An entry whose isMenber_life is false still counts as the newest entry,
						// so it replaces an earlier active entry's name with 登録なし.
						if (list[i].isMenber_life)
						{
							// startdate begins at CommonSection.MIN_DATE, so the first qualifying
							// entry is taken unless it starts before that constant. An entry with
							// the same start date as the one already taken does not stop the scan,
							// and the later entry wins.
							startdate = list[i].start_date;
							this._member_name = list[i].member_name;
							this._member_kana = list[i].member_kana;
						}
						else
						{
							startdate = list[i].start_date;
							this._member_name = "登録なし";
							this._member_kana = string.Empty;
						}
					}
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// 体温測定オブジェクト
	/// </summary>
	[Serializable]
	public class TemperatureMeasureObject : TemperatureMeasureObject_Base
	{
		
	}
}
