/*
 * Writes log lines at five levels through overloads that take a message number, a number and an
 * exception, a format number with arguments, or a plain string. Numbered calls pass through an
 * Edit step, which may replace the level with the number's last digit and looks the text up in the
 * inherited message table, and then a Write step, which refreshes the device and system appenders,
 * optionally prefixes the caller and hands the text to log4net. Debug output is further limited to
 * classes in the shared debug rule list. SetMessegeConst must be called first for numbers to
 * resolve to texts; until then a fallback "number|{arg}" line is written.
 */
using log4net;
using System.Collections.Generic;
using System.Diagnostics;
using VeltaRel.Global;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VeltaRel.FileIO
{
    /// <summary>
    /// Numbered paths keep a fixed call depth of public method, then Edit or wrapper method, then
    /// Write method, so Write can find the external caller as stack frame 3.
    /// </summary>
    public class SystemLogClass : CommonLogClass
    {
        /// <summary>
        /// フォーマット種別
        /// </summary>
        public enum FormatType { INFO = 45000001, ERROR = 45000004 };

        /// <summary>
        /// Levels 1 to 5 in rising severity; a message number's last digit must fall in this range
        /// to override the level.
        /// </summary>
        const int LOG_DEBUG = 1;
        const int LOG_INFO = 2;
        const int LOG_WARN = 3;
        const int LOG_ERROR = 4;
        const int LOG_FATAL = 5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemLogClass()
            : base()
        {
        }

        /// <summary>
        /// DEBUGにて出力可否を確認する
        /// </summary>
        /// <param name="stackName"></param>
        /// <returns></returns>
        private bool CheckDebagOutput(string stackName)
        {
            // A null list means no debug area was configured, so every class passes.
            if (TDUtilGlobalData.LogRule.DebugLogRuleList != null)
            {
                // Compares the short class name exactly, for example "Worker" and not
                // "VeltaRel.Worker".
                if (!TDUtilGlobalData.LogRule.DebugLogRuleList.Contains(stackName))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        public void Debug(int msgNo)
        {
            // The level passed here is only a default; LogEdit uses the number's last digit
            // instead when it is 1 to 5.
            LogEdit(msgNo, LOG_DEBUG);
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        public void Debug(string msg)
        {
            // Frame 1 is the direct caller, because this overload logs by itself without the Edit
            // and Write levels.
            StackFrame st = new StackFrame(1);
            var stackName = st.GetMethod().ReflectedType.Name;

            #region DEBUGログ出力エリア

            // DEBGログ出力対象外は抜ける
            if (!CheckDebagOutput(stackName))
            {
                return;
            }

            #endregion

            // Unlike the numbered overloads, this path skips the device and folder refresh and
            // leaves isDeviceflg unchanged.
            var stackFullName = st.GetMethod().ReflectedType.FullName + " " + st.GetMethod().Name;

            if (_isCallerFrame)
            {
                // Gives a line such as "(VeltaRel.Worker Run) text" when caller output is on.
                msg = "(" + stackFullName + ") " + msg;
            }

            logger.Debug(msg);
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// 例外情報を出力する
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="ex">出力する例外情報</param>
        public void Debug(int msgNo, Exception ex)
        {
            LogExceptionEdit(msgNo, ex, LOG_DEBUG);
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// 例外情報を出力する
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="ex">出力する例外情報</param>
        public void Debug(string msg, Exception ex)
        {
            // Same caller lookup and debug filter as Debug(string), with the exception passed on
            // to log4net.
            StackFrame st = new StackFrame(1);
            var stackName = st.GetMethod().ReflectedType.Name;

            #region DEBUGログ出力エリア

            // DEBGログ出力対象外は抜ける
            if (!CheckDebagOutput(stackName))
            {
                return;
            }

            #endregion

            var stackFullName = st.GetMethod().ReflectedType.FullName + " " + st.GetMethod().Name;

            if (_isCallerFrame)
            {
                msg = "(" + stackFullName + ") " + msg;
            }

            logger.Debug(msg, ex);
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// ログフォーマットを使用する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void DebugFormat(int formatNo, params object[] args)
        {
            LogFormatEdit(formatNo, args, LOG_DEBUG);
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// </summary>
        /// <param name="formatStr">フォーマット文</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void DebugFormat(string formatStr, params object[] args)
        {
            StackFrame st = new StackFrame(1);
            var stackName = st.GetMethod().ReflectedType.Name;

            #region DEBUGログ出力エリア

            // DEBGログ出力対象外は抜ける
            if (!CheckDebagOutput(stackName))
            {
                return;
            }

            #endregion

            // The caller prefix becomes part of the format string that log4net formats together
            // with args.
            if (_isCallerFrame)
            {
                var stackFullName = st.GetMethod().ReflectedType.FullName + " " + st.GetMethod().Name;
                formatStr = "(" + stackFullName + ") " + formatStr;
            }
            logger.DebugFormat(formatStr, args);
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// 例外情報を出力する
        /// </summary>
        /// <param name="formatNo">メッセージ番号</param>
        /// <param name="ex">出力する例外情報</param>
        /// <param name="args">文字列に追加される変数</param>
        public void DebugExceptionFormat(int formatNo, Exception ex, params object[] args)
        {
            LogExceptionFormatEdit(formatNo, ex, args, LOG_DEBUG);
        }

        /// <summary>
        /// info情報を表示する
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        public void Info(int msgNo)
        {
            // Example: Info(10000013) ends in 3 and is therefore written at Warn level.
            LogEdit(msgNo, LOG_INFO);
        }

        /// <summary>
        /// info情報を出力する
        /// 例外情報を出力する
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="ex">出力する例外情報</param>
        public void Info(int msgNo, Exception ex)
        {
            LogExceptionEdit(msgNo, ex, LOG_INFO);
        }

        /// <summary>
        /// info情報を出力する
        /// ログフォーマットを使用する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void InfoFormat(int formatNo, params object[] args)
        {
            LogFormatEdit(formatNo, args, LOG_INFO);
        }

        /// <summary>
        /// info情報を出力する
        /// 例外情報を出力する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="ex">出力する例外情報</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void InfoExceptionFormat(int formatNo,Exception ex, params object[] args)
        {
            LogExceptionFormatEdit(formatNo, ex, args, LOG_INFO);
        }

        /// <summary>
        /// warn情報を出力する
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        public void Warn(int msgNo)
        {
            LogEdit(msgNo, LOG_WARN);
        }


        /// <summary>
        /// warn情報を出力する
        /// 発生した例外の情報を記述できます。
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="ex">出力する例外情報</param>
        public void Warn(int msgNo, Exception ex)
        {
            LogExceptionEdit(msgNo, ex, LOG_WARN);
        }

        /// <summary>
        /// warn情報を出力する
        /// ログフォーマットを使用する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void WarnFormat(int formatNo, params object[] args)
        {
            LogFormatEdit(formatNo, args, LOG_WARN);
        }

        /// <summary>
        /// warn情報を出力する
        /// 例外情報を出力する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="ex">出力する例外情報</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void WarnExceptionFormat(int formatNo, Exception ex, params object[] args)
        {
            LogExceptionFormatEdit(formatNo, ex, args, LOG_WARN);
        }

        /// <summary>
        /// error情報を出力する
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        public void Error(int msgNo)
        {
            LogEdit(msgNo, LOG_ERROR);
        }

        /// <summary>
        /// error情報を出力する
        /// 発生した例外の情報を記述できます。
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="ex">出力する例外情報</param>
        public void Error(int msgNo, Exception ex)
        {
            LogExceptionEdit(msgNo, ex, LOG_ERROR);
        }

        /// <summary>
        /// error情報を出力する
        /// ログフォーマットを使用する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void ErrorFormat(int formatNo, params object[] args)
        {
            LogFormatEdit(formatNo, args, LOG_ERROR);
        }

        /// <summary>
        /// error情報を出力する
        /// 例外情報を出力する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="ex">出力する例外情報</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void ErrorExceptionFormat(int formatNo, Exception ex, params object[] args)
        {
            LogExceptionFormatEdit(formatNo, ex, args, LOG_ERROR);
        }

        /// <summary>
        /// fatal情報を出力する
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        public void Fatal(int msgNo)
        {
            LogEdit(msgNo, LOG_FATAL);
        }

        /// <summary>
        /// fatal情報を出力する
        /// 発生した例外の情報を記述できます。
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="ex">出力する例外情報</param>
        public void Fatal(int msgNo, Exception ex)
        {
            LogExceptionEdit(msgNo, ex, LOG_FATAL);
        }

        /// <summary>
        /// fatal情報を出力する
        /// ログフォーマットを使用する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void FatalFormat(int formatNo, params object[] args)
        {
            LogFormatEdit(formatNo, args, LOG_FATAL);
        }

        /// <summary>
        /// fatal情報を出力する
        /// 例外情報を出力する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="ex">出力する例外情報</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void FatalExceptionFormat(int formatNo, Exception ex, params object[] args)
        {
            LogExceptionFormatEdit(formatNo, ex, args, LOG_FATAL);
        }

        /// <summary>
        /// ログメッセージの編集を行う
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="lv">ログレベル</param>
        private void LogEdit(int msgNo, int lv)
        {
            // ログレベルの場合
            if ((msgNo % 10) >= LOG_DEBUG && (msgNo % 10) <= LOG_FATAL)
            {
                // Example: 10000024 gives 4 and Error; a last digit of 0 or 6 to 9 keeps lv, and a
                // negative number gives a negative remainder, which also keeps lv.
                lv = (msgNo % 10);  // 下１桁をログレベルにする
            }

            // With a non-empty table, only listed codes whose isLog is set are written; unlisted
            // codes are dropped without any message.
            if (messageDictionary.Count > 0)
            {
                if (messageDictionary.ContainsKey(msgNo) && messageDictionary[msgNo].isLog)
                {
                    LogWrite(messageDictionary[msgNo].msg, lv);
                }
            }
            else
            {
                // メッセージNoから出力メッセージを組み立て
                LogWrite(FormatToMsg(msgNo), lv);
            }
        }

        /// <summary>
        /// ログメッセージの編集を行う
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="ex">発生した例外情報</param>
        /// <param name="lv">ログレベル</param>
        private void LogExceptionEdit(int msgNo, Exception ex, int lv)
        {
            // ログレベルの場合
            if ((msgNo % 10) >= LOG_DEBUG && (msgNo % 10) <= LOG_FATAL)
            {
                lv = (msgNo % 10);  // 下１桁をログレベルにする
            }

            // Same lookup rules as LogEdit, with the exception passed through to the write.
            if (messageDictionary.Count > 0)
            {
                if (messageDictionary.ContainsKey(msgNo) && messageDictionary[msgNo].isLog)
                {
                    LogWrite(messageDictionary[msgNo].msg, ex, lv);
                }
            }
            else
            {
                // メッセージNoから出力メッセージを組み立て
                LogWrite(FormatToMsg(msgNo), ex, lv);
            }
        }

        /// <summary>
        /// ログメッセージの編集を行う
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        /// <param name="lv">ログレベル</param>
        private void LogFormatEdit(int msgNo, object[] args, int lv)
        {
            // ログレベルの場合
            if ((msgNo % 10) >= LOG_DEBUG && (msgNo % 10) <= LOG_FATAL)
            {
                lv = (msgNo % 10);  // 下１桁をログレベルにする
            }

            // The table text is used as a format string for log4net's Format methods; the fallback
            // path below only places each argument in braces and does no formatting.
            if (messageDictionary.Count > 0)
            {
                if (messageDictionary.ContainsKey(msgNo) && messageDictionary[msgNo].isLog)
                {
                    LogFormatWrite(messageDictionary[msgNo].msg, args, lv);
                }
            }
            else
            {
                // メッセージをそのまま出力する
                LogWrite(FormatToMsg(msgNo, args), lv);
            }
        }

        /// <summary>
        /// ログメッセージの編集を行う
        /// </summary>
        /// <param name="msgNo">メッセージNo</param>
        /// <param name="ex">発生した例外情報</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        /// <param name="lv">ログレベル</param>
        private void LogExceptionFormatEdit(int msgNo, Exception ex, object[] args, int lv)
        {
            // ログレベルの場合
            if ((msgNo % 10) >= LOG_DEBUG && (msgNo % 10) <= LOG_FATAL)
            {
                lv = (msgNo % 10);  // 下１桁をログレベルにする
            }

            if (messageDictionary.Count > 0)
            {
                if (messageDictionary.ContainsKey(msgNo) && messageDictionary[msgNo].isLog)
                {
                    // args must not be null, or Length throws before anything is logged.
                    string[] tArgs = new string[args.Length];

                    // argsの内容を文字列配列に変換
                    for (int n = 0; n < args.Length; n++)
                    {
                        // Convert.ToString turns each argument into text, with null becoming an
                        // empty string.
                        tArgs[n] = Convert.ToString(args[n]);
                    }
                    string temp;
                    // The string array is passed as the params object array, so element n fills
                    // placeholder {n}; a text using a higher placeholder than there are arguments
                    // throws FormatException.
                    temp = string.Format(messageDictionary[msgNo].msg, tArgs);
                    LogWrite(temp, ex, lv);
                }
            }
            else
            {
                // Fallback when the table is empty, writing the number and braced arguments as
                // plain text.
                LogWrite(FormatToMsg(msgNo, args), ex, lv);
            }
        }

        /// <summary>
        /// 指定されたログレベルでログの出力を行います。
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="lv">ログレベル</param>
        private void LogWrite(string msg, int lv)
        {
            // Runs before the folder check, so the device appender is rebuilt or removed according
            // to isDeviceflg as the caller left it.
            DeviceLogCheck();

            // 出力先フォルダのチェック
            ChangeLogFolderName();

            // Frame 0 is this method, 1 the Edit or wrapper method, 2 the public overload and 3
            // its caller; adding or removing a call layer shifts both the prefix and the class
            // used for debug filtering.
            StackFrame st1 = new StackFrame(3);
            var stackFullName = st1.GetMethod().ReflectedType.FullName + " " + st1.GetMethod().Name;

            if (_isCallerFrame)
            {
                msg = "(" + stackFullName + ") " + msg;
            }

            switch (lv)
            {
                case LOG_DEBUG:
                    {
                        // The debug filter is applied to the external caller's short class name
                        // from frame 3.
                        var stackName = st1.GetMethod().ReflectedType.Name;

                        #region DEBUGログ出力エリア

                        // DEBGログ出力対象外は抜ける
                        if (CheckDebagOutput(stackName))
                        {
                            logger.Debug(msg);
                        }

                        #endregion

                        break;
                    }
                case LOG_INFO:
                    logger.Info(msg);
                    break;
                case LOG_WARN:
                    logger.Warn(msg);
                    break;
                case LOG_ERROR:
                    logger.Error(msg);
                    break;
                case LOG_FATAL:
                    logger.Fatal(msg);
                    break;
                // Not reached from the shown callers, since levels are constants or digits 1 to 5;
                // nothing would be written.
                default:
                    break;
            }
            // The reset happens even when the debug filter dropped the line, so the device flag
            // never carries over to a later write.
            isDeviceflg = false;
        }

        /// <summary>
        /// 指定されたログレベルで指定されたメッセージでログの出力を行います。
        /// 発生した例外の情報を記述できます。
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="ex">ログへ出力する例外情報</param>
        /// <param name="lv">ログレベル</param>
        private void LogWrite(string msg, Exception ex, int lv)
        {
            // Same sequence as the other LogWrite: device appender, folder check, frame-3 caller
            // prefix, then the level switch.
            DeviceLogCheck();

            // 出力先フォルダのチェック
            ChangeLogFolderName();

            StackFrame st1 = new StackFrame(3);
            var stackFullName = st1.GetMethod().ReflectedType.FullName + " " + st1.GetMethod().Name;

            if (_isCallerFrame)
            {
                msg = "(" + stackFullName + ") " + msg;
            }

            switch (lv)
            {
                case LOG_DEBUG:
                    // Checks the short class name, as the other debug paths do.
                    if (CheckDebagOutput(st1.GetMethod().ReflectedType.Name))
                    {
                        logger.Debug(msg, ex);
                    }
                    break;
                case LOG_INFO:
                    logger.Info(msg, ex);
                    break;
                case LOG_WARN:
                    logger.Warn(msg, ex);
                    break;
                case LOG_ERROR:
                    logger.Error(msg, ex);
                    break;
                case LOG_FATAL:
                    logger.Fatal(msg, ex);
                    break;
                default:
                    break;
            }
            // Limits the device flag to this single write.
            isDeviceflg = false;
        }

        /// <summary>
        /// 指定されたログレベルで指定されたメッセージでログの出力を行います。
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        /// <param name="lv">ログレベル</param>
        private void LogFormatWrite(string msg,object[] args, int lv)
        {
            // Same preparation as LogWrite, but the message stays a format string for log4net.
            DeviceLogCheck();

            // 出力先フォルダのチェック
            ChangeLogFolderName();

            StackFrame st1 = new StackFrame(3);
            var stackFullName = st1.GetMethod().ReflectedType.FullName + " " + st1.GetMethod().Name;

            if (_isCallerFrame)
            {
                // The prefix is added to the format string itself, ahead of the placeholders.
                msg = "(" + stackFullName + ") " + msg;
            }

            switch (lv)
            {
                case LOG_DEBUG:
                    {
                        #region DEBUGログ出力エリア

                        // Checks the short class name, as the other debug paths do.
                        if (CheckDebagOutput(st1.GetMethod().ReflectedType.Name))
                        {
                            logger.DebugFormat(msg, args);
                        }

                        #endregion

                        break;

                    }
                case LOG_INFO:
                    logger.InfoFormat(msg,args);
                    break;
                case LOG_WARN:
                    logger.WarnFormat(msg, args);
                    break;
                case LOG_ERROR:
                    logger.ErrorFormat(msg, args);
                    break;
                case LOG_FATAL:
                    logger.FatalFormat(msg, args);
                    break;
                default:
                    break;
            }
            // Limits the device flag to this single write.
            isDeviceflg = false;
        }

        /// <summary>
        /// 指定された番号からメッセージを生成する
        /// </summary>
        /// <param name="formatNo">フォーマット番号</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        /// <returns>生成されたメッセージ</returns>
        private string FormatToMsg(int formatNo, params object[] args)
        {
            string tempMsg = "";
            // D8 pads to eight digits, so 123 becomes "00000123|".
            tempMsg = tempMsg + string.Format("{0:D8}", formatNo) + "|";
            for (int n = 0; n < args.Length; ++n)
            {
                // Each argument is wrapped in braces and a null one gives "{}"; arguments (5, "x")
                // give "00000123|{5}{x}". The braces stay literal because this result is never
                // used as a format string.
                tempMsg = tempMsg + "{" + args[n] + "}";
            }
            return tempMsg;
        }

        /// <summary>
        /// メソッド名情報文字列を作成する
        /// </summary>
        /// <param name="method">記録するメソッドの情報を表す オブジェクト</param>
        /// <returns>メソッド情報文字列</returns>
        private string MethodNameString(MethodBase method)
        {
            // Produces text such as "[VeltaRel.FileIO.SystemLogClass::Error] - ", using the
            // declaring type of the method.
            var temp = "[" + method.DeclaringType.FullName + "::" + method.Name + "] - ";
            return temp;
        }

        /// <summary>
        /// 引数配列を作成する
        /// </summary>
        /// <param name="str">コンテンツ文字列</param>
        /// <param name="args">追加する引数</param>
        /// <returns>引数配列</returns>
        private object[] AddArg(string str,params object[] args)
        {
            // Puts str first: AddArg("[A::B] - ", 1, 2) yields ["[A::B] - ", 1, 2].
            List<object> tempList = new List<object>() {str,};
            tempList.AddRange(args);
            return tempList.ToArray();
        }

        /// <summary>
        /// Adds the second wrapper level that the frame-3 lookup in LogWrite expects.
        /// </summary>
        /// <param name="msg">出力メッセージ</param>
        /// <param name="lv">ログレベル</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MethodLogWrite(string msg, int lv)
        {
            // NoInlining stops the JIT from folding this method into its caller, which would
            // remove the frame that the depth count relies on.
            LogWrite(msg, lv);
        }

        /// <summary>
        /// デバッグログの出力を行う
        /// </summary>
        /// <param name="method">デバッグメッセージを送信した対象</param>
        /// <param name="args">フォーマットに含まれたプレースホルダを置き換えるオブジェクトの配列</param>
        public void Debug(System.Reflection.MethodBase method, params object[] args)
        {
            object[] str = AddArg(MethodNameString(method),args);
            // Logged at Info, not Debug, and without an Edit step, so no table lookup, isLog
            // check, last-digit override or debug-area filter applies; the line reads like
            // "45000001|{[Ns.Type::Method] - }{arg}".
            MethodLogWrite(FormatToMsg((int)FormatType.INFO, str), LOG_INFO);
        }

        /// <summary>
        /// エラー情報を出力する
        /// </summary>
        /// <param name="method">対象とする情報を表すオブジェクト</param>
        /// <param name="args">文字列に追加される変数</param>
        public void Error(System.Reflection.MethodBase method, params object[] args)
        {
            object[] str = AddArg(MethodNameString(method), args);
            // Same as the Debug overload above, at Error level.
            MethodLogWrite(FormatToMsg((int)FormatType.ERROR, str), LOG_ERROR);
        }

        /// <summary>
        /// エラー情報を出力する
        /// </summary>
        /// <param name="method">対象とする情報を表すオブジェクト</param>
        /// <param name="ex">クラスのインスタンス</param>
        /// <param name="args">文字列に追加される変数</param>
        public void Error(System.Reflection.MethodBase method, Exception ex, params object[] args)
        {
            // With a non-empty table, nothing is written unless FormatType.ERROR's number is
            // listed with isLog set; its text then gets the method string as {0} and the arguments
            // from {1} on.
            object[] str = AddArg(MethodNameString(method), args);
            // Goes through LogExceptionFormatEdit, which supplies the second wrapper level that
            // the frame-3 caller lookup expects.
            LogExceptionFormatEdit((int)FormatType.ERROR, ex, str, LOG_ERROR);
        }

        /// <summary>
        /// エラー情報を出力する
        /// </summary>
        /// <param name="method">対象とする情報を表すオブジェクト</param>
        /// <param name="ex">クラスのインスタンス</param>
        public void Error(System.Reflection.MethodBase method, Exception ex)
        {
            // A single-element array, so the method string fills placeholder {0}.
            object[] str = { MethodNameString(method) };
            LogExceptionFormatEdit((int)FormatType.ERROR, ex, str, LOG_ERROR);
        }
    }
}
