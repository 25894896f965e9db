/*
 * Holds three registration values: a code defaulting to 5, a name defaulting to empty, and a start
 * date defaulting to the shared MIN_DATE constant rather than to the DateTime default.
 * RegisterNewNengoObject adds no members.
 */
using System;

namespace RecCore.Global
{
	/// <summary>
	/// 新規年号登録クラス
	/// </summary>
	public class RegisterNewNengoObject_Base
	{
		protected short _newNengoCd = 5;
		/// <summary>
		/// 年号コード
		/// </summary>
		public virtual short newNengoCd
		{
			set { _newNengoCd = value; }
			get { return _newNengoCd; }
		}

		protected string _newNengoName = "";
		/// <summary>
		/// 年号名称
		/// </summary>
		public virtual string newNengoName
		{
			set { _newNengoName = value; }
			get { return _newNengoName; }
		}

		protected DateTime _newNengoStartDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
		/// <summary>
		/// 年号開始日
		/// </summary>
		public virtual DateTime newNengoStartDate
		{
			set { _newNengoStartDate = value; }
			get { return _newNengoStartDate; }
		}
	}

	/// <summary>
	/// 新規年号登録クラス
	/// </summary>
	public class RegisterNewNengoObject : RegisterNewNengoObject_Base
	{
	}

}
