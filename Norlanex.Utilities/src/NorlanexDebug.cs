/*
 * Points the default trace listener of System.Diagnostics.Debug at a log file chosen when an
 * instance is constructed. A private helper turns a message into one log line stamped with the
 * time and the caller's type, method and source line. The parameterless constructor leaves the
 * listener as it is. The bool constructor names a daily file next to the entry assembly, and the
 * three-argument constructor uses a folder and file name given by the caller. Debug's listener
 * collection is process-wide, so the last constructor to set a file name decides where all Debug
 * output goes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Norlanex.Utilities
{
    /// <summary>
    /// ログ機能の拡張クラスです。
    /// ログファイルは、アプリケーションと同じパスに保存されます。
    /// </summary>
    public class NorlanexDebug
    {
        /// <summary>
        /// 一日の区切りを持っているフォーマット
        /// </summary>
        public const string DEFAULT_DAY_FORMAT_FOR_LOG_FILENAME = "yyyyMMdd";

        /// <summary>
        /// 標準のフォーマット
        /// </summary>
        public const string DEFAULT_DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// ログファイル名
        /// </summary>
        public const string DEFAULT_LOG_FILE_NAME = "logger_{0}.log";

        /// <summary>
        /// ログファイルの作成を行わないコンストラクタです
        /// </summary>
        public NorlanexDebug() : this(false)
        {

        }

        /// <summary>
        /// ログファイル出力形式を指定できるコンストラクタです
        /// </summary>
        /// <param name="outPutFile">ログファイルを出力するかどうか</param>
        public NorlanexDebug(bool outPutFile) 
        {
            // With outPutFile true, the file name is logger_ followed by the yyyyMMdd day, placed
            // in the entry assembly's folder. The day is fixed when the constructor runs, so
            // output after midnight still goes to that day's file.
            if (outPutFile)
            {
                // The listener is looked up by its default name. If it has been removed or is of
                // another type, the as-cast gives null and the next line throws
                // NullReferenceException.
                DefaultTraceListener listener = Debug.Listeners["Default"] as DefaultTraceListener;
                listener.LogFileName = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                    string.Format(DEFAULT_LOG_FILE_NAME, DateTime.Now.ToString(DEFAULT_DAY_FORMAT_FOR_LOG_FILENAME)));
            }
        }

        public NorlanexDebug(string logFileName, string path, string dateFormat)
        {
            // A null or empty logFileName leaves the listener unchanged. Otherwise Path.Combine
            // joins the two parts: a rooted logFileName replaces path entirely, and a null path
            // throws ArgumentNullException.
            if (!string.IsNullOrEmpty(logFileName))
            {
                DefaultTraceListener listener = Debug.Listeners["Default"] as DefaultTraceListener;
                listener.LogFileName = Path.Combine(path, logFileName);
            }
        }

        /// <summary>
        /// デバッグメッセージを出力します（インスタンスメソッド）
        /// インスタンスの破棄でログの排出を行います
        /// </summary>
        public void WriteLine()
        {
        }

        /// <summary>
        /// デバッグメッセージを出力します(ToStringによる)（インスタンスメソッド）
        /// インスタンスの破棄でログの排出を行います
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void WriteLine(object message)
        {
        }

        /// <summary>
        /// td文メッセージを出力します（インスタンスメソッド）
        /// インスタンスの破棄でログの排出を行います
        /// </summary>
        /// <param name="condition">条件</param>
        public void WriteLineIf(bool condition)
        {
        }

        /// <summary>
        /// デバッグメッセージを出力します(ToStringによる)（インスタンスメソッド）
        /// インスタンスの破棄でログの排出を行います
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="message">メッセージ</param>
        public void WriteLineIf(bool condition, object message)
        {
        }

        /// <summary>
        /// アサーションを行い、デバッグメッセージを出力します（インスタンスメソッド）
        /// インスタンスの破棄でログの排出を行います
        /// </summary>
        /// <param name="condition">条件</param>
        public void AssertLine(bool condition)
        {
        }

        /// <summary>
        /// アサーションを行い、デバッグメッセージを出力します(ToStringによる)（インスタンスメソッド）
        /// インスタンスの破棄でログの排出を行います
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="message">メッセージ</param>
        public void AssertLine(bool condition, object message)
        {
        }

        /// <summary>
        /// デバッグメッセージを出力します（スタックトレース付）（インスタンスメソッド）
        /// インスタンスの破棄でログの排出を行います
        /// </summary>
        public void WriteLineStackTrace()
        {
            StackTrace stackTrace = new StackTrace(true);
        }

        #region　スタティックメソッド

        /// <summary>
        /// デバッグメッセージを出力します（スタティックメソッド）
        /// </summary>
        public static void Write()
        {
        }

        /// <summary>
        /// デバッグメッセージを出力します(ToStringによる)（スタティックメソッド）
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void Write(object message)
        {
        }

        /// <summary>
        /// デバッグメッセージを出力します（スタティックメソッド）
        /// </summary>
        /// <param name="condition">条件</param>
        public static void WriteIf(bool condition)
        {
        }

        /// <summary>
        /// デバッグメッセージを出力します(ToStringによる)（スタティックメソッド）
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="message">メッセージ</param>
        public static void WriteIf(bool condition, object message)
        {
        }

        /// <summary>
        /// アサーションを行い、デバッグメッセージを出力します(ToStringによる)（スタティックメソッド）
        /// </summary>
        /// <param name="condition">条件</param>
        public static void Assert(bool condition)
        {
        }

        /// <summary>
        /// アサーションを行い、デバッグメッセージを出力します(ToStringによる)（スタティックメソッド）
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="message">メッセージ</param>
        public static void Assert(bool condition, object message)
        {
        }

        /// <summary>
        /// デバッグメッセージを出力します（スタックトレース付）（スタティックメソッド）
        /// </summary>
        public static void WriteStackTrace()
        {
            StackTrace stackTrace = new StackTrace(true);
        }

        #endregion

        /// <summary>
        /// デバッグログメッセージの生成を行います
        /// </summary>
        /// <param name="message">コメント</param>
        /// <returns>文字列</returns>
        private static string GetMessage(object message)
        {
            // Passing true asks for file and line information, which exists only when debug
            // symbols are available; without them GetFileLineNumber returns 0.
            StackTrace stackTrace = new StackTrace(true);

            if (message != null)
            {
                // Frame 0 is GetMessage, frame 1 is the method that called it and frame 2 is the
                // one above that. The type, method and line reported therefore come from two
                // levels above this helper, after a timestamp in DEFAULT_DATE_FORMAT.
                return string.Format("{0} [{1}.{2}() : Line {3}] : {4}",
                    new object[5]{ DateTime.Now.ToString(DEFAULT_DATE_FORMAT), 
                                stackTrace.GetFrame(2).GetMethod().ReflectedType.FullName ,
                                stackTrace.GetFrame(2).GetMethod().Name,
                                stackTrace.GetFrame(2).GetFileLineNumber().ToString(),
                                message.ToString()});
            }
            else
            {
                // A null message drops the trailing " : message" part rather than printing empty
                // text after the colon.
                return string.Format("{0} [{1}.{2}() : Line {3}]",
                    new object[4]{  DateTime.Now.ToString(DEFAULT_DATE_FORMAT),
                                    stackTrace.GetFrame(2).GetMethod().ReflectedType.FullName ,
                                    stackTrace.GetFrame(2).GetMethod().Name,
                                    stackTrace.GetFrame(2).GetFileLineNumber().ToString() });
            }
        }
    }
}
