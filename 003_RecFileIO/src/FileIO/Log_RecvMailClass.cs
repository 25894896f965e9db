/*
 * Writes log entries for received mail and for connection attempts to the receiving server. Each
 * writer maps a kind code to label words with GetKindCdStrList and appends one of three things:
 * the string the inherited GetMeasObjStr makes from a measurement object, a file name, or all
 * supplied reason strings. The list then goes to MakeBody and the result to WriteLogData. The
 * connection writer keeps the last kind it logged in _lastConnectLogKind and skips a call whose
 * kind repeats it, so the outcome of consecutive connections is only logged when it changes.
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
	/// 受信メール内容出力クラス
	/// </summary>
	public class Log_RecvMailClass : Log_CommonLogicClass
	{
		#region カスタム区分値
		/// <summary>メールログ「受信完了」区分値</summary>
		public const int KIND_RECVCOMP				= 200;
		/// <summary>メールログ「受信完了テスト」区分値</summary>
		public const int KIND_RECVCOMP_TEST			= 201;
		/// <summary>メールログ「受信完了対象外」区分値</summary>
		public const int KIND_RECVCOMP_DUMP			= 202;
		/// <summary>メールログ「受信失敗failA」区分値</summary>
		public const int KIND_RECVCOMP_FAILA		= 210;
		/// <summary>メールログ「受信失敗failB」区分値</summary>
		public const int KIND_RECVCOMP_FAILB		= 211;
		/// <summary>メールログ「受信失敗failC」区分値</summary>
		public const int KIND_RECVCOMP_FAILC		= 212;
		/// <summary>メールログ「受信失敗failD」区分値</summary>
		public const int KIND_RECVCOMP_FAILD		= 213;
		/// <summary>メールログ「受信失敗failE」区分値</summary>
		public const int KIND_RECVCOMP_FAILE            = 214;
		
		/// <summary>メールログ「POP失敗」区分値</summary>
		public const int KIND_CONNECT_ERR			= 220;
		/// <summary>メールログ「POP成功」区分値</summary>
		public const int KIND_CONNECT_SUCCESS		= 221;
		#endregion

		#region　変数定義
		/// <summary>最終ログ区分値（POP）：同じと処理しない</summary>
		protected int	_lastConnectLogKind;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>
		/// <para>Contents	:	サブフォルダとファイル頭を設定する</para>
		/// </remarks>
		public Log_RecvMailClass() : base()
		{
			// サブフォルダ
			this._baseLogDirectory	= @"\log\mailrcv";
			// This log uses the same subfolder as Log_RecvRlogClass, so only the "recv_" prefix
			// keeps the two logs apart.
			this._directoryHead		= "recv_";
		}
		#endregion

		#region メールログ出力
		/// <summary>
		/// メールログ出力(計測物件指示あり)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="obj">計測物件情報</param>
		public virtual void WriteRecvMailLog(int kindCd, AlcMeasureObject obj)
		{
			List<string>	strLogList;			// ログ作成ワーク


			strLogList			= this.GetKindCdStrList(kindCd);
			// This line is the same in the BldMeasureObject overload; only the static type of obj
			// differs, and that type decides which GetMeasObjStr is called.
			strLogList.Add(this.GetMeasObjStr(obj));

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// 会社管理コード・新築番号別　メールログ出力(計測物件指示あり)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="obj">計測物件情報</param>
		public virtual void WriteRecvMailLog(int kindCd, BldMeasureObject obj)
		{
			List<string>	strLogList;			// ログ作成ワーク


			strLogList			= this.GetKindCdStrList(kindCd);
			strLogList.Add(this.GetMeasObjStr(obj));

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// メールログ出力(その他)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="fileName">対象ファイル名</param>
		public virtual void WriteRecvMailLog(int kindCd, string fileName)
		{
			List<string>	strLogList;			// ログ作成ワーク


			strLogList			= this.GetKindCdStrList(kindCd);
			// The file name becomes the single field after the kind labels.
			strLogList.Add(fileName);

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// メールサーバ接続ログ出力
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="reason">成功理由・失敗理由</param>
		public virtual void WriteRecvMailServConnectLog(int kindCd, string[] reason)
		{
			List<string>	strLogList;			// ログ作成ワーク


			// The check compares only the kind and ignores the reasons, so a repeat with different
			// reasons is still skipped. The field starts at 0, and neither 220 nor 221 is 0, so
			// the first connection log of each instance is written. Because the field belongs to
			// the instance, the suppression only applies to calls on the same object; for example
			// the sequence 220, 220, 221, 220 writes the first, third and fourth calls.
			if (this._lastConnectLogKind == kindCd)
			{	// 前回と異常事態が同じ場合は同じログを出力しない
				return;
			}

			// 前回区分値保持
			this._lastConnectLogKind = kindCd;

			strLogList			= this.GetKindCdStrList(kindCd);
			// Reasons are appended in array order after the label word; an empty array leaves only
			// 失敗 or 成功 in the entry.
			for (int i=0; i<reason.Length; i++)
			{
				strLogList.Add(reason[i]);
			}

			this.WriteLogData(this.MakeBody(strLogList));
		}
		#endregion

		#region WriteRecvMailLogで使用する処理
		/// <summary>
		/// 区分値によるログ文字列取得
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <returns>ログ文字列リスト</returns>
		protected virtual List<string> GetKindCdStrList(int kindCd)
		{
			List<string>	strLogList		= new List<string>();

			// A code with no case here returns an empty list, and the entry then holds only what
			// the caller appends.
			switch (kindCd)
			{
				// Receive entries start with 受信, followed by a second word for the test, excluded
				// and fail variants; connection results use a single 失敗 or 成功.
				case KIND_RECVCOMP:				// 受信完了
					strLogList.Add("受信");
					break;
				case KIND_RECVCOMP_TEST:		// 受信完了テスト
					strLogList.Add("受信");
					strLogList.Add("テスト");
					break;
				case KIND_RECVCOMP_DUMP:		// 受信完了対象外
					strLogList.Add("受信");
					strLogList.Add("対象外");
					break;
				case KIND_RECVCOMP_FAILA:		// 受信失敗failA
					strLogList.Add("受信");
					strLogList.Add("failA");
					break;
				case KIND_RECVCOMP_FAILB:		// 受信失敗failB
					strLogList.Add("受信");
					strLogList.Add("failB");
					break;
				case KIND_RECVCOMP_FAILC:		// 受信失敗failC
					strLogList.Add("受信");
					strLogList.Add("failC");
					break;
				case KIND_RECVCOMP_FAILD:		// 受信失敗failD
					strLogList.Add("受信");
					strLogList.Add("failD");
					break;

				case KIND_CONNECT_ERR:			// POP失敗
					strLogList.Add("失敗");
					break;
				case KIND_CONNECT_SUCCESS:		// POP成功
					strLogList.Add("成功");
					break;
			}


			return(strLogList);
		}
		#endregion
	}
}
