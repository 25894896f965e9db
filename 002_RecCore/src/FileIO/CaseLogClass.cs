/*
 * Queues timestamped text lines and appends them, Shift_JIS encoded, from a background thread to a
 * log file named by month. WriteLogData flattens line breaks, adds the time and text to two
 * parallel lists under _bufferLock, and starts a worker unless one is already running. The worker
 * loops on WriteOutPutText, which drains the lists oldest first into the file named from the
 * oldest entry's month, until the buffer is empty or writing keeps failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;

namespace RecCore.FileIO
{
	public abstract class CaseLogClass
	{
		private ThreadStart threadDelegate;			//スレッド定義用
		private Thread logicThread;					//スレッドの変数

		private string ENCORD = "Shift_JIS";			// 文字コードはShift_JISにしておく
		private List<DateTime> _startTimeList = new List<DateTime>();
		private List<string> _bodyList = new List<string>();
		private readonly object _bufferLock = new object();	// バファ排他用
		protected string _baseLogDirectory = "";		// 親フォルダ
		protected string _directoryHead = "";			// 子フォルダ

		public virtual bool _isWriteing
		{
			get
			{
				return logicThread.IsAlive;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CaseLogClass()
		{
			// スレッド処理
			this.threadDelegate = new System.Threading.ThreadStart(WriteLogManage);
			// Created but not started, so _isWriteing reads false until the first WriteLogData
			// call.
			this.logicThread = new System.Threading.Thread(this.threadDelegate);
		}

		/// <summary>
		/// ログをCSVとして出力
		/// </summary>
		/// <param name="outputData"></param>
		/// <returns></returns>
		protected virtual void WriteLogData(string outputData)
		{
			//改行とかはきつい
			outputData = outputData.Replace("\r", "[enter]").Replace("\n", "[enter]");

			//現在の時間
			DateTime nowDate = DateTime.Now;

			//出力バファに突っ込む
			lock (_bufferLock)
			{
				_startTimeList.Add(nowDate);
				_bodyList.Add(outputData);
			}

			//スレッド動いてたら一緒に出しときたいよね
			if (logicThread.IsAlive)
			{
				return;
			}

			//スレッド定義
			logicThread = new System.Threading.Thread(threadDelegate);
			// A new Thread is built each time because a finished Thread cannot be started again.
			logicThread.Start();

		}

		/// <summary>
		/// 出力バファ消化
		/// </summary>
		protected virtual void WriteLogManage()
		{
			Boolean resultFlg = true;

			//ずっと待つのもね...
			int ThreadWait = 1000;

			while (true)
			{
				//現在の時間
				DateTime nowDate = DateTime.Now;

				//出力
				resultFlg = WriteOutPutText();

				//出力終了したならスレッドは終わり
				try
				{
					if (resultFlg && _startTimeList.Count() == 0)
					{
						break;
					}
					// Reached when the write failed or new entries arrived meanwhile: the loop
					// gives up once the newest queued entry is at least ThreadWait (1000 ms) old,
					// leaving any entries buffered for the next WriteLogData call.
					if ((nowDate - _startTimeList[_startTimeList.Count() - 1]).TotalMilliseconds >= ThreadWait)
					{
						break;
					}
				}
				catch
				{
					break;
				}
			}
		}


		/// <summary>
		/// 出力バファ消化
		/// </summary>
		protected virtual Boolean WriteOutPutText()
		{
			Boolean result = true;
			Boolean append = true;

			try
			{
				if (_startTimeList.Count == 0)
				{
					return true;
				}

				//パス生成
				using (var sw = new StreamWriter(@VeltaRel.Global.TDUtilGlobalData.Setting.applicationDataFolder + @_baseLogDirectory + @"\" + @_directoryHead + Global.AlcRecUtilityClass.GetSystemDate(_startTimeList[0]).ToString("yyMM") + ".log", append,
				System.Text.Encoding.GetEncoding(ENCORD)))
				{
					while (true)
					{
						string outputData;
						// The lock covers only reading the head entry, not the disk write, so
						// WriteLogData can keep queueing during output.
						lock (_bufferLock)
						{
						// データがなくなったら終わり
						if (_startTimeList.Count() == 0)
						{
							break;
						}

						//値セット
						outputData = _startTimeList[0].ToString("yyyy/MM/dd HH:mm:ss") + " " + _bodyList[0];
						}

						//出力
						sw.WriteLine(outputData);

						//これらの削除
						lock (_bufferLock)
						{
							// Entries are removed only after WriteLine returns, so an entry whose
							// write throws stays queued.
							_startTimeList.RemoveAt(0);
							_bodyList.RemoveAt(0);
						}
					}
					sw.Close();
				}
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}
	}
}
