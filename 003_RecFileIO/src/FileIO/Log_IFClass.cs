using System;
using System.Collections.Generic;
using RecCore.Object;
using VeltaRel.Global;
using RecCore.FileIO;
using RecCore.Global;

namespace RecFileIO.FileIO
{
	/// <summary>
	/// IFログ 処理を実装するクラス
	/// </summary>
	public class Log_IFClass : Log_CommonLogicClass
	{
		#region 種別コード
		/// <summary>
		/// 種別コード IN ファイル バックアップファイル
		/// </summary>
		public const int KIND_IN_FILE_BACKUP = 400;

		/// <summary>
		/// 種別コード IN ファイル
		/// </summary>
		public const int KIND_IN_FILE = 401;

		/// <summary>
		/// 種別コード IN EXE間
		/// </summary>
		public const int KIND_IN_IPC = 402;

		/// <summary>
		/// 種別コード IN 引数
		/// </summary>
		public const int KIND_IN_ARGS = 403;

		/// <summary>
		/// 種別コード IN ファイル (バックアップ失敗)
		/// </summary>
		public const int KIND_IN_FILE_BACKUP_NG = 410;

		/// <summary>
		/// 種別コード IN ファイル 失敗
		/// </summary>
		public const int KIND_IN_FILE_NG = 411;

		/// <summary>
		/// 種別コード IN EXE間 失敗
		/// </summary>
		public const int KIND_IN_IPC_NG = 412;

		/// <summary>
		/// 種別コード IN 引数 失敗
		/// </summary>
		public const int KIND_IN_ARGS_NG = 413;

		/// <summary>
		/// 種別コード OUT ファイル
		/// </summary>
		public const int KIND_OUT_FILE = 450;

		/// <summary>
		/// 種別コード OUT 引数起動
		/// </summary>
		public const int KIND_OUT_ARGS = 451;

		/// <summary>
		/// 種別コード OUT EXE間
		/// </summary>
		public const int KIND_OUT_IPC = 452;

		/// <summary>
		/// 種別コード OUT DB
		/// </summary>
		public const int KIND_OUT_DB = 453;

		/// <summary>
		/// 種別コード OUT ファイル 失敗
		/// </summary>
		public const int KIND_OUT_FILE_NG = 460;

		/// <summary>
		/// 種別コード OUT 引数起動 失敗
		/// </summary>
		public const int KIND_OUT_ARGS_NG = 461;

		/// <summary>
		/// 種別コード OUT EXE間 失敗
		/// </summary>
		public const int KIND_OUT_IPC_NG = 462;

		/// <summary>
		/// 種別コード OUT DB 失敗
		/// </summary>
		public const int KIND_OUT_DB_NG = 463;

		/// <summary>
		/// 種別コードOUT フォーマットファイル 失敗
		/// </summary>
		public const int KIND_OUT_FORMATFILE_NG = 464;

		/// <summary>
		/// 種別コード IN QR DATA
		/// </summary>
		public const int KIND_IN_QR_DATA = 465;

		#endregion

		//5分以内に同じ事象失敗でのログフィルタ用Dic
		protected Dictionary<string, DateTime> _ErrLogKindDic = new Dictionary<string, DateTime>();

		/// <summary>
		/// ログライタークラスのコンストラクタ
		/// </summary>
		public Log_IFClass()
		{
			_baseLogDirectory = @"\log\interface";
			_directoryHead = "if_";
		}

		/// <summary>
		/// IFログ文字列
		/// </summary>
		public virtual void WriteIFLog(int kindCd, string bodyOrFileName)
		{
			if (_ErrLogKindDic.ContainsKey(kindCd.ToString()))
			{
				_ErrLogKindDic.Remove(kindCd.ToString());
			}

			// Bodyのリスト
			List<string> alcBodyList = GetKindCdStrList(kindCd);
			alcBodyList.Add(bodyOrFileName);
			this.WriteLogData(MakeBody(alcBodyList));
		}

		/// <summary>
		/// IFログ文字列
		/// </summary>
		public virtual void WriteIFLog(int kindCd, DateTime fileEditDateTime, string fileName, string reason = null)
		{
			if (_ErrLogKindDic.ContainsKey(kindCd.ToString()))
			{
				_ErrLogKindDic.Remove(kindCd.ToString());
			}

			// Bodyのリスト
			List<string> alcBodyList = GetKindCdStrList(kindCd);
			alcBodyList.Add(fileEditDateTime.ToString("yyyy/MM/dd HH:mm:ss"));
			alcBodyList.Add(fileName);
			if (!string.IsNullOrEmpty(reason)){ alcBodyList.Add(reason); }
			this.WriteLogData(MakeBody(alcBodyList));
		}

		/// <summary>
		/// IFログ文字列
		/// </summary>
		public virtual void WriteIFLogReason(int kindCd, string fileName, string reason )
		{
			if (_ErrLogKindDic.ContainsKey(kindCd.ToString()))
			{
				_ErrLogKindDic.Remove(kindCd.ToString());
			}
			if(kindCd == KIND_OUT_FILE_NG || kindCd == KIND_OUT_FORMATFILE_NG)
			{
				if (!this.CheckLogFilter(fileName))
				{
					return;//5分以内なら抜ける
				}
			}

			// Bodyのリスト
			List<string> alcBodyList = GetKindCdStrList(kindCd);
			alcBodyList.Add(fileName);
			alcBodyList.Add(reason);
			this.WriteLogData(MakeBody(alcBodyList));
		}

		/// <summary>
		/// IFログ文字列
		/// </summary>
		public virtual void WriteIFLog(int kindCd, string body, string fileName)
		{
			if(kindCd == KIND_OUT_FILE && _ErrLogKindDic.ContainsKey(fileName))
			{
				_ErrLogKindDic.Remove(fileName);
			}
			if (kindCd == KIND_OUT_FILE_NG || kindCd == KIND_OUT_FORMATFILE_NG)
			{
				if (!this.CheckLogFilter(fileName))
				{
					return;//5分以内なら抜ける
				}
			}

			// Bodyのリスト
			List<string> alcBodyList = GetKindCdStrList(kindCd);
			alcBodyList.Add("<" + body + ">");
			alcBodyList.Add(fileName);
			this.WriteLogData(MakeBody(alcBodyList));
		}

		/// <summary>
		/// IFログ文字列
		/// </summary>
		public virtual void WriteIFLog(int kindCd)
		{
			if (_ErrLogKindDic.ContainsKey(kindCd.ToString()))
			{
				_ErrLogKindDic.Remove(kindCd.ToString());
			}
			// Bodyのリスト
			List<string> alcBodyList = GetKindCdStrList(kindCd);
			this.WriteLogData(MakeBody(alcBodyList));
		}

		/// <summary>
		/// WriteIFLogObjectのDB保存失敗ログ/DBファイル保存:失敗ログ/ 引数設定失敗ログ専用
		/// </summary>
		/// <param name="kindCd"></param>
		/// <param name="obj"></param>
		public virtual void WriteIFLog(int kindCd, AlcMeasureObject obj)
		{
			if (kindCd == KIND_OUT_DB && _ErrLogKindDic.ContainsKey(kindCd.ToString()))
			{
				_ErrLogKindDic.Remove(kindCd.ToString());
			}
			if (kindCd == KIND_OUT_ARGS_NG || kindCd == KIND_OUT_IPC_NG || kindCd == KIND_OUT_DB_NG || kindCd == KIND_OUT_FORMATFILE_NG)
			{
				if (!this.CheckLogFilter(kindCd.ToString()))
				{
					return;//5分以内なら抜ける
				}
			}
			
			// Bodyのリスト
			List<string> alcBodyList = GetKindCdStrList(kindCd);
			alcBodyList.Add(GetMeasObjStr(obj));
			this.WriteLogData(MakeBody(alcBodyList));
		}

		/// <summary>
		/// 5分以内の失敗事象はログ除外
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		protected virtual bool CheckLogFilter(string key)
		{
			if (_ErrLogKindDic.ContainsKey(key))
			{
				if (_ErrLogKindDic[key] > System.DateTime.Now.AddMinutes(-5))//前回ログ記録５分以内なら
				{
					return false;//ログ除外
				}
				else
				{
					_ErrLogKindDic[key] = System.DateTime.Now;//日時アップデート
				}
			}
			else
			{
				_ErrLogKindDic.Add(key, System.DateTime.Now);
			}
			return true;
		}

		/// <summary>
		/// 種別コードをリスト文字列配列に変換
		/// </summary>
		/// <param name="kindCd"></param>
		/// <returns></returns>
		protected virtual List<string> GetKindCdStrList(int kindCd)
		{
			List<string> str = new List<string>();

			switch (kindCd)
			{
				// IN
				//--------------------------
				case KIND_IN_FILE_BACKUP:
					str.Add("IN ファイル");
					break;

				case KIND_IN_FILE:
					str.Add("IN ファイル");
					break;

				case KIND_IN_IPC:
					str.Add("IN EXE間");
					break;

				case KIND_IN_ARGS:
					str.Add("IN 引数");
					break;

				case KIND_IN_FILE_BACKUP_NG:
					str.Add("IN ファイル 失敗");
					break;

				case KIND_IN_FILE_NG:
					str.Add("IN ファイル 失敗");
					break;

				case KIND_IN_IPC_NG:
					str.Add("IN EXE間 失敗");
					break;

				case KIND_IN_ARGS_NG:
					str.Add("IN 引数 失敗");
					break;

				case KIND_OUT_FORMATFILE_NG:
					str.Add("OUT フォーマットファイル 失敗");
					break;


				// OUT
				//-----------------------------
				case KIND_OUT_FILE:
					str.Add("OUT ファイル");
					break;

				case KIND_OUT_ARGS:
					str.Add("OUT 引数起動");
					break;

				case KIND_OUT_IPC:
					str.Add("OUT EXE間");
					break;

				case KIND_OUT_DB:
					str.Add("OUT 引数");
					break;

				case KIND_OUT_FILE_NG:
					str.Add("OUT ファイル 失敗");
					break;

				case KIND_OUT_ARGS_NG:
					str.Add("OUT 引数起動 失敗");
					break;

				case KIND_OUT_IPC_NG:
					str.Add("OUT EXE間 失敗");
					break;

				case KIND_OUT_DB_NG:
					str.Add("OUT 引数 失敗");
					break;

				case KIND_IN_QR_DATA:
					str.Add("IN QR DATA");
					break;
			}

			return str;
		}
	}
}
