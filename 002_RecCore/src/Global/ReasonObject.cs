namespace RecCore.Global
{
	/// <summary>
	/// 事由データ読み込み用クラス（釣銭管理明細など）
	/// </summary>
	public class reasonObject
	{
		protected bool _useItem = false;	// 使用判断
		/// <summary>
		/// 使用判断
		/// </summary>
		public virtual bool useItem
		{
			set { _useItem = value; }
			get { return _useItem; }
		}

		protected string _reason = string.Empty;	// 事由
		/// <summary>
		/// 事由
		/// </summary>
		public virtual string reason
		{
			set { _reason = value; }
			get { return _reason; }
		}

		/// <summary>
		/// A new object starts with setScope 1, whichever constructor is used.
		/// </summary>
		protected short _setScope = 1;
		/// <summary>
		/// 店舗保持
		/// </summary>
		public virtual short setScope
		{
			set { _setScope = value; }
			get { return _setScope; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public reasonObject()
		{
		}

		/// <summary>
		/// コンストラクタ(引数付き)
		/// </summary>
		/// <param name="reasonString"></param>
		public reasonObject(string reasonString)
		{
			this._reason = reasonString;
			this._useItem = true;
		}
	}
}
