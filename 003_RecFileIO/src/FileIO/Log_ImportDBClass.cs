/*
 * Writes log entries for database import runs, covering start, normal end, abnormal end and error
 * events. Each public writer turns a numeric kind code into a short list of label words through
 * GetKindCdStrList, optionally appends one detail string, and passes the list to the inherited
 * MakeBody, whose result goes to WriteLogData. The constructor sets the base class's log subfolder
 * and file prefix fields for this log. Kind codes are grouped by decade: 600–602 start entries,
 * 610–612 normal ends, 620–626 abnormal ends and 630–632 errors.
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
	/// DB差分入替ログクラス
	/// </summary>
	public class Log_ImportDBClass : Log_CommonLogicClass
	{
		#region カスタム区分値
		/// <summary>ＤＢ取込ログ「自動取込開始」区分値</summary>
		public const int KIND_START_AUTO			= 600;
		/// <summary>ＤＢ取込ログ「手動取込開始(差分)」区分値</summary>
		public const int KIND_START_MANUAL_DIFF		= 601;
		/// <summary>ＤＢ取込ログ「手動取込開始(一括)」区分値</summary>
		public const int KIND_START_MANUAL_ALL		= 602;

		/// <summary>ＤＢ取込ログ「取込完了」区分値</summary>
		public const int KIND_END_SUCCESS			= 610;
		/// <summary>ＤＢ取込ログ「取込完了(更新無)」区分値</summary>
		public const int KIND_END_NOTHING			= 611;
		/// <summary>ＤＢ取込ログ「取込中断」区分値</summary>
		public const int KIND_END_ABORT				= 612;

		/// <summary>ＤＢ取込ログ「取込失敗(ファイル読込)」区分値</summary>
		public const int KIND_ERREND_READ			= 620;
		/// <summary>ＤＢ取込ログ「取込失敗(ファイル無)」区分値</summary>
		public const int KIND_ERREND_NOTEXIST		= 621;
		/// <summary>ＤＢ取込ログ「取込失敗(ファイルコピー)」区分値</summary>
		public const int KIND_ERREND_COPYFAIL		= 622;
		/// <summary>ＤＢ取込ログ「取込失敗(ＤＢバージョン不同期)」区分値</summary>
		public const int KIND_ERREND_VERNG			= 623;
		/// <summary>ＤＢ取込ログ「取込失敗(取込書込)」区分値</summary>
		public const int KIND_ERREND_WRITE			= 624;
		/// <summary>ＤＢ取込ログ「取込失敗(ﾊﾞｯｸｱｯﾌﾟ作成失敗)」区分値</summary>
		public const int KIND_ERREND_BACKUPNG		= 625;
		/// <summary>ＤＢ取込ログ「取込失敗(GUIDが取得できない)」区分値</summary>
		public const int KIND_ERREND_NOTGUID		= 626;

		/// <summary>ＤＢ取込ログ「エラー(画像コピー)」区分値</summary>
		public const int KIND_ERROR_PICCOPY			= 630;
		/// <summary>ＤＢ取込ログ「エラー(DB復旧失敗)」区分値</summary>
		public const int KIND_ERROR_RESTORE			= 631;
		/// <summary>ＤＢ取込ログ「エラー(バックアップ削除失敗)」区分値</summary>
		public const int KIND_ERROR_DELBACKUP		= 632;



		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>
		/// <para>Contents	:	サブフォルダとファイル頭を設定する</para>
		/// </remarks>
		public Log_ImportDBClass() : base()
		{
			// サブフォルダ
			this._baseLogDirectory	= @"\log\ImportDB";
			// Both fields are assigned after the base constructor has run, so these values replace
			// whatever it set; the other log classes set the same two fields with their own folder
			// and prefix.
			this._directoryHead		= "imDB_";
		}
		#endregion


		#region ログ出力
		/// <summary>
		/// ＤＢ取込ログ出力
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		public virtual void WriteImDBLog(int kindCd)
		{
			List<string>	strLogList;			// ログ作成ワーク


			// GetKindCdStrList builds a new list on every call, so nothing carries over between
			// entries; for example KIND_END_NOTHING (611) gives ["終了", "更新無"] and that is the
			// whole entry.
			strLogList			= this.GetKindCdStrList(kindCd);

			this.WriteLogData(this.MakeBody(strLogList));
		}




		/// <summary>
		/// ＤＢ取込ログ出力
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <param name="detailStr">詳細文字列</param>
		public virtual void WriteImDBLogDetail(int kindCd, string detailStr)
		{
			List<string>	strLogList;			// ログ作成ワーク


			strLogList			= this.GetKindCdStrList(kindCd);
			// The detail is added after the kind labels, so it is always the last field. For
			// example, 621 with "a.csv" gives ["異常終了", "ファイル無", "a.csv"]. A null detailStr is
			// added as a null element and passed on unchanged.
			strLogList.Add(detailStr);

			this.WriteLogData(this.MakeBody(strLogList));
		}
		#endregion

		#region WriteImDBLogで使用する処理
		/// <summary>
		/// 区分値によるログ文字列取得
		/// </summary>
		/// <param name="kindCd">処理区分</param>
		/// <returns>ログ文字列リスト</returns>
		protected virtual List<string> GetKindCdStrList(int kindCd)
		{
			// A fresh list is returned, so callers can append details to it without affecting
			// later calls.
			List<string>	strLogList		= new List<string>();

			// There is no default branch, so a code not listed here yields an empty list;
			// WriteImDBLog then writes an entry with no fields, and WriteImDBLogDetail writes only
			// the detail.
			switch (kindCd)
			{
				// The first word marks the group: 開始 for start, 終了 for normal end, 異常終了 for
				// abnormal end and エラー for errors. Any second or third word narrows it down, for
				// example 手動 plus 差分 versus 全入替 for the two manual starts.
				case KIND_START_AUTO:			// 自動取込開始
					strLogList.Add("開始");
					strLogList.Add("自動");
					break;
				case KIND_START_MANUAL_DIFF:	// 手動取込開始(差分)
					strLogList.Add("開始");
					strLogList.Add("手動");
					strLogList.Add("差分");
					break;
				case KIND_START_MANUAL_ALL:		// 手動取込開始(一括)
					strLogList.Add("開始");
					strLogList.Add("手動");
					strLogList.Add("全入替");
					break;

				case KIND_END_SUCCESS:			// 取込完了
					strLogList.Add("終了");
					break;
				case KIND_END_NOTHING:			// 取込完了(更新無)
					strLogList.Add("終了");
					strLogList.Add("更新無");
					break;
				case KIND_END_ABORT:			// 取込中断
					strLogList.Add("終了");
					strLogList.Add("中断");
					break;

				// Every abnormal-end code adds 異常終了 followed by one cause word, so entries of this
				// group always have exactly two label fields before any detail.
				case KIND_ERREND_READ:			// 取込失敗(読込失敗)
					strLogList.Add("異常終了");
					strLogList.Add("読込失敗");
					break;
				case KIND_ERREND_NOTEXIST:		// 取込失敗(ファイル無)
					strLogList.Add("異常終了");
					strLogList.Add("ファイル無");
					break;
				case KIND_ERREND_COPYFAIL:		// 取込失敗(コピー失敗)
					strLogList.Add("異常終了");
					strLogList.Add("ファイルコピー");
					break;
				case KIND_ERREND_VERNG:			// 取込失敗(ＤＢバージョン不同期)
					strLogList.Add("異常終了");
					strLogList.Add("同期不能なＤＢバージョン");
					break;
				case KIND_ERREND_WRITE:			// 取込失敗(書込失敗)
					strLogList.Add("異常終了");
					strLogList.Add("書込失敗");
					break;
				case KIND_ERREND_BACKUPNG:		// 取込失敗(ﾊﾞｯｸｱｯﾌﾟ作成失敗)
					strLogList.Add("異常終了");
					strLogList.Add("バックアップ失敗");
					break;
				case KIND_ERREND_NOTGUID:		// 取込失敗(GUIDが取得できない)
					strLogList.Add("異常終了");
					strLogList.Add("GUID取得失敗");
					break;

				case KIND_ERROR_PICCOPY:		// エラー(画像コピー)
					strLogList.Add("エラー");
					strLogList.Add("画像コピー");
					break;
				case KIND_ERROR_RESTORE:		// エラー(DB復旧失敗)
					strLogList.Add("エラー");
					strLogList.Add("ＤＢ復旧失敗");
					break;
				case KIND_ERROR_DELBACKUP:		// エラー(バックアップ削除失敗)
					strLogList.Add("エラー");
					strLogList.Add("バックアップ削除失敗");
					break;
			}


			return(strLogList);
		}
		#endregion
	}
}
