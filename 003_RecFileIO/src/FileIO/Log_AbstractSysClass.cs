/*
 * Writes non-error system events (application start, end, shift end and the daily transaction)
 * into monthly log files under \log\system with the prefix app_. Each write maps the event code to
 * its label through GetKindCdStrList and hands the list to the inherited MakeBody and
 * WriteLogData. For the daily transaction it also keeps the time of the previous call in
 * _beforeDate. When the month has changed since then, it first appends a closing line to the
 * previous month's file and adds the old date to the new entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using RecCore.Global;
using RecCore.FileIO;
using VeltaRel.Global;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// アプリの起動終了検知結果等が集積された抽象的システムログ管理系。
    /// システムログと異なり非エラー系。
    /// </summary>
    public class Log_AbstractSysClass : Log_CommonLogicClass
    {
        /// <summary>アプリケーション起動</summary>
        public const int KIND_APP_START = 500;
        /// <summary>アプリケーション終了</summary>
        public const int KIND_APP_END = 501;
        /// <summary>日付変わり目</summary>
        public const int KIND_DAYLI_TRANSACTION = 511;
        /// <summary>シフト時間終了</summary>
        public const int KIND_DAYLI_SHIFT_END = 512;

        /// <summary>日次処理。判断は参照</summary>
        public virtual DateTime beforeDate
        {
            get { return _beforeDate; }
            set { _beforeDate = value; }
        }
        /// <summary>
        /// Starts at the MIN_DATE constant, so the first daily call compares the current month
        /// against that constant.
        /// </summary>
        protected DateTime _beforeDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        public Log_AbstractSysClass()
        {
            // GetBeforeDateLogFileName builds its path from these two fields.
            this._baseLogDirectory = "\\log\\system";
            this._directoryHead = "app_";
        }

        /// <summary>
        /// 非エラーシステムログを作成する。通知メールを作る必要が無いので手順はシンプル
        /// </summary>
        /// <param name="kindCd">ログのカテゴリコード</param>
        public virtual void WriteAbstractSystemLog(int kindCd)
        {
            bool boolFlg = false;

            if (kindCd == KIND_DAYLI_TRANSACTION)
            {
                //日付変わり目か判定し、一ヶ月経過していたらログを出力する
                boolFlg = WriteLastMonthTransactionLog();
            }

            List<string> tmpList = GetKindCdStrList(kindCd);

            // When the month has changed, the entry ends with the previous date and an arrow, in
            // yyyy/MM/dd→ form.
            if (boolFlg)
            {
                tmpList.Add(_beforeDate.ToString("yyyy/MM/dd") + "→");
            }

            WriteLogData(MakeBody(tmpList));

            // _beforeDate moves forward only on daily calls and only after the check, so the next
            // daily call compares against this one.
            if (kindCd == KIND_DAYLI_TRANSACTION)
            {
                _beforeDate = DateTime.Now;
            }
        }

        /// <summary>
        /// 非エラーシステムログを作成する。通知メールを作る必要が無いので手順はシンプル
        /// </summary>
        /// <param name="kindCd">ログのカテゴリコード</param>
        /// <param name="reason">追記する内容</param>
        public virtual void WriteAbstractSystemLog(int kindCd, string reason)
        {
            // An unknown kindCd gives an empty list, so the entry then holds only the reason.
            List<string> tmpList = GetKindCdStrList(kindCd);
            tmpList.Add(reason);
            WriteLogData(MakeBody(tmpList));
        }

        /// <summary>
        /// 日付が変わった結果抽象的システムログを作るかどうか判定する
        /// </summary>
        /// <returns></returns>
        protected virtual bool WriteLastMonthTransactionLog()
        {
            // A change in either year or month counts, so going from one January to the next
            // January also triggers the closing line.
            string outPutStr = "";
            List<string> tmpList = new List<string>();
            //「日次処理」として一ヶ月経過していたらログを出力する
            if (DateTime.Now.Year != this._beforeDate.Year || DateTime.Now.Month != this._beforeDate.Month)
            {
                string destStr = GetBeforeDateLogFileName();

                // The line for the old month's file is the daily label followed by (→, today's
                // date and ). The method returns true whatever WriteOutPutText reports.
                outPutStr = GetKindCdStrList(KIND_DAYLI_TRANSACTION)[0] + "(→" + DateTime.Now.ToString("yyyy/MM/dd") + ")";
                WriteOutPutText(outPutStr);
                return true;
            }
            return false;

        }

        /// <summary>
        /// 前回日付のログファイルにテキストを出力する。
        /// </summary>
        /// <param name="appendStr">文字列。改行しない</param>
        /// <returns></returns>
        protected virtual bool WriteOutPutText(string appendStr)
        {
            bool retBool = true;
            bool isAppend = true;
            string destFile = GetBeforeDateLogFileName();

            try
            {
                // Appends in Shift_JIS to the file named from _beforeDate, creating it if it is
                // absent, and starts each line with the current timestamp. Any exception, such as
                // a missing folder, makes the method return false.
                using (StreamWriter Sw = new StreamWriter(
                    destFile,
                    isAppend,
                    Encoding.GetEncoding("Shift_JIS")))
                {
                    string appendDateStr = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + appendStr;
                    Sw.WriteLine(appendDateStr);
                    Sw.Close();
                }
            }
            catch (Exception)
            {
                retBool = false;
            }
            return retBool;
        }

        protected virtual string GetBeforeDateLogFileName()
        {
            // The name uses yyMM of _beforeDate (two-digit year, then month), so all entries of
            // one month share one app_ file.
            return VeltaRel.Global.TDUtilGlobalData.Setting.applicationDataFolder + this._baseLogDirectory + "\\" + this._directoryHead + this._beforeDate.ToString("yyMM") + ".log";
        }

        protected virtual List<string> GetKindCdStrList(int kindCd)
        {
            List<string> tmpList = new List<string>();
            // Codes other than the four constants leave the list empty.
            switch (kindCd)
            {
                case KIND_APP_START:
                    tmpList.Add("起動");

                    break;
                case KIND_APP_END:
                    tmpList.Add("終了");
                    break;
                case KIND_DAYLI_TRANSACTION:
                    tmpList.Add("日次処理");
                    break;
                case KIND_DAYLI_SHIFT_END:
                    tmpList.Add("シフト時間終了");
                    break;
            }

            return tmpList;

        }


    }
}
