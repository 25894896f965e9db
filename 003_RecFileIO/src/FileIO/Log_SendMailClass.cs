/*
 * Writes log entries for outgoing mail: accepted requests, sends, resends, cancellations,
 * inquiries and send-server connection results. Each overload gets label words from
 * GetKindCdStrList, then appends, in a fixed order, whichever of the measurement-object text (from
 * the inherited GetMeasObjStr), the file name and the destination address it takes. The list goes
 * through MakeBody to WriteLogData. The connection writer stores the last logged kind in
 * _lastConnectLogKind and skips a call with the same kind, so only changes in connection outcome
 * are recorded.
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
	/// 送信メール内容出力クラス
	/// </summary>
	public class Log_SendMailClass : Log_CommonLogicClass
	{
		#region カスタム区分値
		/// <summary>メールログ「リクエスト受付」区分値</summary>
		public const int KIND_REQUEST				= 100;
		/// <summary>メールログ「リクエスト受付UPDATE」区分値</summary>
		public const int KIND_REQUEST_UPDATE		= 101;

		/// <summary>メールログ「メール送信」区分値</summary>
		public const int KIND_SENDCMP				= 110;
		/// <summary>メールログ「メール送信テスト」区分値</summary>
		public const int KIND_SENDCMP_TEST			= 111;
		/// <summary>メールログ「メール再送」区分値</summary>
		public const int KIND_SENDCMP_RESEND		= 112;
		/// <summary>メールログ「メール取消」区分値</summary>
		public const int KIND_SENDCANCEL			= 113;

		/// <summary>メールログ「メール送信失敗テスト」区分値</summary>
		public const int KIND_SENDFAIL_TEST			= 120;
		/// <summary>メールログ「メール送信失敗再送」区分値</summary>
		public const int KIND_SENDFAIL_RESEND		= 121;
		/// <summary>メールログ「問合せ送信」区分値</summary>
		public const int KIND_SENDCMP_CONTACT		= 122;
		/// <summary>メールログ「問合せ送信失敗」区分値</summary>
		public const int KIND_SENDFAIL_CONTACT		= 123;
		/// <summary>メールログ「SMTP成功」区分値</summary>
		public const int KIND_SENDCMP_CONNECT		= 124;
		/// <summary>メールログ「SMTP失敗」区分値</summary>
		public const int KIND_SENDFAIL_CONNECT		= 125;
		#endregion

		#region　変数定義
		/// <summary>最終ログ区分値（SMTP）：同じと処理しない</summary>
		protected int	_lastConnectLogKind;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>
		/// <para>Contents	:	サブフォルダとファイル頭を設定する</para>
		/// </remarks>
		public Log_SendMailClass() : base()
		{
			// サブフォルダ
			this._baseLogDirectory	= @"\log\mailsend";
			// Assigned after base() has run, so these values replace any that the base constructor
			// set.
			this._directoryHead		= "send_";
		}
		#endregion

		#region メールログ出力
		/// <summary>
		/// メールログ出力(計測物件指示あり)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="obj">計測物件情報</param>
		/// <param name="fileName">対象ファイル名</param>
		/// <param name="sendAddress">送信先メールアドレス</param>
		public virtual void WriteSendMailLog(int kindCd, AlcMeasureObject obj, string fileName, string sendAddress)
		{
			List<string>	strLogList;			// ログ作成ワーク


			// The fields follow a fixed order: labels, object text, file name, address. For
			// example, 112 gives ["送信", "再送", object text, file name, address].
			strLogList			= this.GetKindCdStrList(kindCd);
			strLogList.Add(this.GetMeasObjStr(obj));
			strLogList.Add(fileName);
			strLogList.Add(sendAddress);

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// 会社管理コード・新築番号別　メールログ出力(計測物件指示あり)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="obj">計測物件情報</param>
		/// <param name="fileName">対象ファイル名</param>
		/// <param name="sendAddress">送信先メールアドレス</param>
		public virtual void WriteSendMailLog(int kindCd, BldMeasureObject obj, string fileName, string sendAddress)
		{
			List<string>	strLogList;			// ログ作成ワーク


			// This is the same sequence as the AlcMeasureObject overload; only the static type of
			// obj differs, and that type selects the GetMeasObjStr call.
			strLogList			= this.GetKindCdStrList(kindCd);
			strLogList.Add(this.GetMeasObjStr(obj));
			strLogList.Add(fileName);
			strLogList.Add(sendAddress);

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// メールログ出力(計測物件指示なし)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="fileName">対象ファイル名</param>
		/// <param name="sendAddress">送信先メールアドレス</param>
		public virtual void WriteSendMailLog(int kindCd, string fileName, string sendAddress)
		{
			List<string>	strLogList;			// ログ作成ワーク


			// Without an object, the file name takes the place that the object text holds in the
			// other overloads, so field positions depend on which overload wrote the entry.
			strLogList			= this.GetKindCdStrList(kindCd);
			strLogList.Add(fileName);
			strLogList.Add(sendAddress);

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// メールログ出力(その他)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		public virtual void WriteSendMailLog(int kindCd)
		{
			List<string>	strLogList;			// ログ作成ワーク


			// Only the label words are written, for example ["受付", "UPDATE"] for 101.
			strLogList			= this.GetKindCdStrList(kindCd);

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// メールログ出力(計測物件指示あり)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="obj">計測物件情報</param>
		public virtual void WriteSendMailLog(int kindCd, AlcMeasureObject obj)
		{
			List<string>	strLogList;			// ログ作成ワーク


			strLogList			= this.GetKindCdStrList(kindCd);
			strLogList.Add(this.GetMeasObjStr(obj));

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// 会社管理コード・新築番号別　メールログ出力(計測物件指示あり)
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="obj">計測物件情報</param>
		public virtual void WriteSendMailLog(int kindCd, BldMeasureObject obj)
		{
			List<string>	strLogList;			// ログ作成ワーク


			strLogList			= this.GetKindCdStrList(kindCd);
			strLogList.Add(this.GetMeasObjStr(obj));

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// メール送信サーバ接続ログ出力
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="authentication">認証理由</param>
		public virtual void WriteSendMailServConnectLog(int kindCd, string[] authentication)
		{
			List<string>	strLogList;			// ログ作成ワーク


			// Only the kind is compared, not the authentication strings. The field starts at 0,
			// which neither 124 nor 125 equals, so the first connection log of an instance is
			// always written, and it is written again only after the kind changes, as in 125, 125,
			// 124, which writes the first and third calls.
			if (this._lastConnectLogKind == kindCd)
			{	// 前回と異常事態が同じ場合は同じログを出力しない
				return;
			}

			// 前回区分値保持
			this._lastConnectLogKind = kindCd;

			strLogList			= this.GetKindCdStrList(kindCd);
			// Every authentication string is appended in array order; an empty array leaves just
			// the two label words.
			for (int i=0; i<authentication.Length; i++)
			{
				strLogList.Add(authentication[i]);
			}

			this.WriteLogData(this.MakeBody(strLogList));
		}
		#endregion

		#region WriteSendMailLogで使用する処理
		/// <summary>
		/// 区分値によるログ文字列取得
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <returns>ログ文字列リスト</returns>
		protected virtual List<string> GetKindCdStrList(int kindCd)
		{
			List<string>	strLogList		= new List<string>();

			// Codes not listed fall through with an empty list, so the entry contains only the
			// caller's extra fields.
			switch (kindCd)
			{
				case KIND_REQUEST:				// リクエスト受付
					strLogList.Add("受付");
					break;
				case KIND_REQUEST_UPDATE:		// リクエスト受付UPDATE
					strLogList.Add("受付");
					strLogList.Add("UPDATE");
					break;

				case KIND_SENDCMP:				// メール送信
					strLogList.Add("送信");
					break;
				case KIND_SENDCMP_TEST:			// メール送信テスト
					strLogList.Add("送信");
					strLogList.Add("テスト");
					break;
				case KIND_SENDCMP_RESEND:		// メール送信再送
					strLogList.Add("送信");
					strLogList.Add("再送");
					break;
				case KIND_SENDCANCEL:			// メール取消
					strLogList.Add("取消");
					break;

				// The first word gives the outcome (受付, 送信, 取消, 失敗, 成功). The second word, where
				// present, tells apart test, resend, inquiry and connection entries. So 失敗 alone
				// does not tell a send failure from a connection failure; the second word does.
				case KIND_SENDFAIL_TEST:		// メール送信失敗テスト
					strLogList.Add("失敗");
					strLogList.Add("テスト");
					break;
				case KIND_SENDFAIL_RESEND:		// メール送信失敗再送
					strLogList.Add("失敗");
					strLogList.Add("再送");
					break;
				case KIND_SENDCMP_CONTACT:		// 問合せ送信
					strLogList.Add("送信");
					strLogList.Add("問い合わせ");
					break;
				case KIND_SENDFAIL_CONTACT:		// 問合せ送信失敗
					strLogList.Add("失敗");
					strLogList.Add("問い合わせ");
					break;
				case KIND_SENDCMP_CONNECT:		// SMTP成功			
					strLogList.Add("成功");
					strLogList.Add("接続");
					break;
				case KIND_SENDFAIL_CONNECT:		// SMTP失敗			
					strLogList.Add("失敗");
					strLogList.Add("接続");
					break;
			}


			return(strLogList);
		}
		#endregion
	}
}
