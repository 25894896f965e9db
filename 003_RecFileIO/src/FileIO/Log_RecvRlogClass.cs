/*
 * Writes log entries for received log data, either when it is imported or when it is excluded.
 * Each writer maps the kind code to one label word, appends either the inherited GetMeasObjStr
 * text for a measurement object or a file name, and passes the list through MakeBody to
 * WriteLogData.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RecCore;
using RecCore.FileIO;
using RecCore.Object;
using VeltaRel;
using TDUtil.DB;
using TDUtil;

namespace RecFileIO.FileIO {
	/// <summary>
	/// 受信リモゲートログ出力クラス
	/// </summary>
	public class Log_RecvRlogClass : Log_CommonLogicClass
	{
		#region カスタム区分値
		/// <summary>ログ関係「取込完了」区分値</summary>
		public const int KIND_INPORTCOMP			= 300;
		/// <summary>ログ関係「排除」区分値</summary>
		public const int KIND_REMOVAL				= 310;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// <para>Contents	:	サブフォルダとファイル頭を設定する</para>
        /// </remarks>
        public Log_RecvRlogClass() : base()
		{
			// サブフォルダ
			this._baseLogDirectory	= @"\log\mailrcv";
			// The folder is the same as the receive-mail log's, so the "rlog_" prefix is what
			// separates these entries from that log.
			this._directoryHead		= "rlog_";
		}
		#endregion

		#region リモゲートログ出力
		/// <summary>
		/// リモゲートログ出力(計測物件指示あり)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
        /// <param name="obj">計測物件情報</param>
        public virtual void WriteRecvRlogLog(int kindCd, AlcMeasureObject obj)
        {
            List<string>	strLogList;			    // ログ作成ワーク

            strLogList			= this.GetKindCdStrList(kindCd);
            // Every entry has the label followed by exactly one field, either the object text here
            // or a file name in the other overload.
            strLogList.Add(this.GetMeasObjStr(obj));

            this.WriteLogData(this.MakeBody(strLogList));
        }


		/// <summary>
		/// リモゲートログ出力(その他)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="fileName">対象ファイル名</param>
		public virtual void WriteRecvRlogLog(int kindCd, string fileName)
		{
			List<string>	strLogList;			// ログ作成ワーク


			strLogList			= this.GetKindCdStrList(kindCd);
			strLogList.Add(fileName);

			this.WriteLogData(this.MakeBody(strLogList));
		}



		#endregion

		#region WriteRecvRlogで使用する処理
		/// <summary>
		/// 区分値によるログ文字列取得
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <returns>ログ文字列リスト</returns>
		protected virtual List<string> GetKindCdStrList(int kindCd)
		{
			List<string>	strLogList		= new List<string>();

			// Only 300 and 310 are mapped; any other code gives an empty list, so the entry holds
			// just the appended object text or file name.
			switch (kindCd)
			{
				case KIND_INPORTCOMP:			// 取込完了
					strLogList.Add("取込");
					break;
				case KIND_REMOVAL:			    // 排除
					strLogList.Add("排除");
					break;
			}


			return(strLogList);
		}
		#endregion
	}
}
