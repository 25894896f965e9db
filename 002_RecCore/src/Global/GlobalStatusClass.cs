/*
 * GlobalStatusClass owns one SystemDateSectionObject, created along with it, so the property stays
 * non-null until a caller assigns null. That object keeps a system date, seeded at construction
 * from GetSystemDate, and a shifted system date.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RecCore.Global
{
	/// <summary>
	/// グローバルステータス管理クラス
	/// </summary>
	public class GlobalStatusClass
	{
		protected SystemDateSectionObject _SystemDateSection = new SystemDateSectionObject();
		/// <summary>
		/// システム日付定義情報
		/// </summary>
		public virtual SystemDateSectionObject SystemDateSection
		{
			set { _SystemDateSection = value; }
			get { return _SystemDateSection; }
		}
	}

	/// <summary>
	/// システム日付定義クラス
	/// </summary>
	public class SystemDateSectionObject
	{
		protected DateTime _system_date;
		/// <summary>
		/// システム日付
		/// </summary>
		public virtual DateTime System_date
		{
			set { _system_date = value; }
			get { return _system_date; }
		}

		/// <summary>
		/// Not set by the constructor, so it stays DateTime.MinValue until assigned.
		/// </summary>
		protected DateTime _shift_system_date;
		/// <summary>
		/// システム日付
		/// </summary>
		public virtual DateTime shift_system_date
		{
			set { _shift_system_date = value; }
			get
			{
				return _shift_system_date;
			}
		}

		public SystemDateSectionObject()
		{
			// エラーが発生しても良い値を設定しておく。
			_system_date = AlcRecUtilityClass.GetSystemDate();
		}

	}
}
