/*
 * Holds the settings for CSV output when a measurement completes: a format code, an extension
 * machine data flag, an output folder, a server login ID and password, an output timing, included
 * data and an object code. All are plain stored values except measureCompletedCSVFormatCd, whose
 * getter also consults a global option. MeasureCompletedCSVOutputObject adds no members.
 */
namespace RecCore.Global
{
	/// <summary>
	/// 測定結果のCSV出力設定クラス
	/// </summary>
	public class MeasureCompletedCSVOutputObject_Base
	{
		protected short _measureCompletedCSVFormatCd = 0;

		/// <summary>
		/// 測定完了時CSV出力フォーマットコード
		/// </summary>
		public virtual short measureCompletedCSVFormatCd
		{
			set { _measureCompletedCSVFormatCd = value; }
			// When the isUseFunctionOnlyElnoria option is on, only format code 4 survives. Any
			// other stored code reads back as 0, while the stored value itself is left unchanged.
			get
			{
				// The option is read on every get rather than cached, so switching it changes the
				// result at once. Example: a stored 2 reads 0 with the option on and 2 with it
				// off, while a stored 4 reads 4 either way.
				if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
				{
					if (this._measureCompletedCSVFormatCd == 4)
					{
						return this._measureCompletedCSVFormatCd;
					}
					return 0;
				}
				return this._measureCompletedCSVFormatCd;
			}
		}

		protected bool _isOutPutExtensionMachineData = false;
		public virtual bool isOutPutExtensionMachineData
		{
			set { _isOutPutExtensionMachineData = value; }
			get { return _isOutPutExtensionMachineData; }
		}

		protected string _measerCompletedCSVFolder = "";
		/// <summary>
		/// 測定完了時CSV出力フォルダ
		/// </summary>
		public virtual string measerCompletedCSVFolder
		{
			set { _measerCompletedCSVFolder = value; }
			get { return _measerCompletedCSVFolder; }
		}

		protected string _SrvLoginID = "";
		public virtual string SrvLoginID
		{
			set { _SrvLoginID = value; }
			get { return _SrvLoginID; }
		}
		protected string _SrvLoginPass = "";
		public virtual string SrvLoginPass
		{
			set { _SrvLoginPass = value; }
			get { return _SrvLoginPass; }
		}

		/// <summary>
		/// Defaults to -1, unlike the other codes here, which default to 0.
		/// </summary>
		protected short _CSVOutputTiming = -1;
		public virtual short CSVOutputTiming
		{
			set { _CSVOutputTiming = value; }
			get { return _CSVOutputTiming; }
		}

		protected short _CSVIncludeData = 0;
		public virtual short CSVIncludeData
		{
			set { _CSVIncludeData = value; }
			get { return _CSVIncludeData; }
		}

		protected int _measureCompletedCSVObjectCd = 0;
		/// <summary>
		/// 測定結果完了CSV出力コード
		/// </summary>
		public virtual int measureCompletedCSVObjectCd
		{
			set { _measureCompletedCSVObjectCd = value; }
			get { return _measureCompletedCSVObjectCd; }
		}
	}

	/// <summary>
	/// 測定結果のCSV出力設定クラス
	/// </summary>
	public class MeasureCompletedCSVOutputObject : MeasureCompletedCSVOutputObject_Base
	{
	}
}
