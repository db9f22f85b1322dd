/*
 * Holds per-run state that the rest of the program shares: licence flags, the BugyoDatabaseConfig
 * and connection strings, date formats chosen by the company's era setting, and machine, user and
 * folder details. The constructor fills the values taken from the environment at once. Startup
 * code in MotochoWinApp later assigns the configuration file paths, serial number and connection
 * strings, then overwrites EraIndicate from the company's operation settings. The date-format
 * properties therefore follow the company's setting only after that step has run.
 */
using System;
using System.IO;
using System.Reflection;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Types;
using Norlanex.Utilities;

namespace PelreLio.Motocho.Win.App
{
    public class MotochoAppContainer
    {

        #region publicプロパティ

        // シリアル番号
        public string SerialNumber { get; set; }

        // トライアル版かどうか
        public bool IsTrial { get; set; }

        // LANパック版かどうか
        public bool IsLanpack { get; set; }

        // 奉行製品のデータベース環境情報
        public BugyoDatabaseConfig BugyoDBConfig { get; set; }

        // 奉行製品のリソースデータベースへの接続文字列
        public string ResourceConnectionString { get; set; }

        // 元帳上手で選択された会社データベースへの接続文字列
        public string CorpConnectionString { get; set; }
        
        // 元帳上手で選択された会社の和暦は西暦指定
        public EraIndicateType EraIndicate { get; set; }
        /// <summary>
        /// The date formats depend on EraIndicate. Only ChristianEra gives the Western-year form; any
        /// other value gives the era form.
        /// </summary>
        public string ShortDateFormat
        {
            get { return (EraIndicate == EraIndicateType.ChristianEra) ? "yy/MM/dd" : "ee/MM/dd"; }
        }

        public string LongDateFormat
        {
            get { return (EraIndicate == EraIndicateType.ChristianEra) ? "YY/MM/dd" : "gee/MM/dd"; }
        }

        public string ShortDateFormatJP
        {
            get { return (EraIndicate == EraIndicateType.ChristianEra) ? "yy年MM月dd日" : "ee年MM月dd日"; }
        }

        public string LongDateFormatJP
        {
            get { return (EraIndicate == EraIndicateType.ChristianEra) ? "YY年MM月dd日" : "gggeee年MM月dd日"; }
        }

        // 起動時に指定されたフォルダ
        public string StartupFolder { get; set; }

        // クライアントマシン名（クライアントサーバ型のとき、クライアント名となる）
        public string ClientName { get; set; }

        // ログインID
        public string LoginID { get; set; }

        // ユーザ名
        public string UserName { get; set; }

        // ターミナルサービスのクライアントで実行しているかどうか
        public bool IsTerminalClient { get; set; }
        
        // ターミナルサービスを使用していない計算機名
        public string TerminalName { get; set; }


        // テンプ展開用フォルダ
        public string TempFolder { get; set; }

        // 奉行製品のデータベース情報を記したファイルの保存先フォルダ
        public string ConfigFileFolder { get; set; }

        // 元帳上手動作用データ保存先ファイル名
        public string ConfigFileName { get; set; }

        // 元帳上手動作用データのフルパスのファイル名
        public string ConfigFullFileName { get; set; }

        // 奉行製品のデータベース情報ファイル名
        public string BugyoDBConfigFileName { get; set; }

        // 奉行製品のデータベース情報のフルパスファイル名
        public string BugyoDBConfigFullFileName { get; set; }
        #endregion

        public MotochoAppContainer()
        {

            // ChristianEra is the starting value, so every date-format property gives the
            // Western-year form until startup copies the company's own setting in.
            EraIndicate = EraIndicateType.ChristianEra;

            // 起動フォルダ取得
            Assembly assembly = Assembly.GetEntryAssembly();
            // The trailing delimiter lets callers append a file name directly to StartupFolder.
            StartupFolder = PathLib.IncludeTrailingPathDelimiter(Path.GetDirectoryName(assembly.Location));

            // A non-blank WTS client name marks a terminal-services session; trailing blanks are
            // trimmed only for this test, so a name of blanks counts as a local run.
            if (WTS.ClientName.TrimEnd() != string.Empty)
            {
                IsTerminalClient =  true;
                ClientName = WTS.ClientName;
                UserName = Environment.UserName;
            }
            else
            {
                IsTerminalClient = false;
                ClientName = Environment.MachineName;
                UserName = Environment.UserName;
            }

            // In a terminal session Environment.MachineName is the machine running the process, so
            // TerminalName names that machine while ClientName names the remote client.
            TerminalName = Environment.MachineName;

            // テンポラリーフォルダ準備
            TempFolder = PathLib.IncludeTrailingPathDelimiter(Path.GetTempPath()) + @"MotochoJaws\";
            // For example, a temp path of C:\Temp gives C:\Temp\MotochoJaws\; the folder is
            // created only when it doesn't exist yet.
            if (!Directory.Exists(TempFolder))
            {
                Directory.CreateDirectory(TempFolder);
            }
        }
    }
}
