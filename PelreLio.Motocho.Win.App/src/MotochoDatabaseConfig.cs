/*
 * Loads database connection settings from an XML file under the common application data folder,
 * exposes them, builds connection strings from them and writes them back. MotochoDatabaseConfig
 * wraps a MotochoDatabaseConfigProperties object, which is what gets serialised. The constructor
 * loads that object or falls back to defaults and records which happened in IsReady. The property
 * setters change only the object in memory, so Save must be called to keep a change.
 */
using System;
using Norlanex.Data;
using Norlanex.Types;
using Norlanex.Utilities;

namespace PelreLio.Motocho.Win.App
{
    public class MotochoDatabaseConfig
    {
        /// <summary>
        /// 固定のファイル名
        /// </summary>
        private const String CONFIG_FILE_NAME = "MotochoDB.Config";

        /// <summary>
        /// Ends in a path delimiter and is set once in the constructor; loading and Save both use
        /// it, so they read and write the same file.
        /// </summary>
        private String _configFileDir;

        /// <summary>ファイル名</summary>
        public String ConfigFileName
        {
            get { return CONFIG_FILE_NAME; }
        }

        /// <summary>フルパスのファイル名</summary>
        public String ConfigFullFileName
        {
            // For example, the folder plus "NORLANEX\Jaws\Motocho\" plus "MotochoDB.Config".
            get { return _configFileDir + CONFIG_FILE_NAME; }
        }

        /// <summary>設定の展開状態</summary>
        public Boolean IsReady { get; set; }

        /// <summary>データプロバイダの種別</summary>
        public Providers Provider
        {
            // Forwards to _config, which the constructor makes sure is never null, so values set
            // here are the ones Save writes.
            get { return _config.Provider; }
            set { _config.Provider = value; }
        }

        /// <summary>データソース（データベース名または物理名やIPアドレス）</summary>
        public String DataSource
        {
            get { return _config.DataSource; }
            set { _config.DataSource = value; }
        }

        /// <summary>
        /// 奉行製品のデータベースのバージョン
        /// </summary>
        public int Version
        {
            get { return _config.Version; }
            set { _config.Version = value; }
        }

        private MotochoDatabaseConfigProperties _config;

        /// <summary>
        /// 奉行Ｖ製品のリソースＤＢへの接続文字列取得
        /// </summary>
        /// <returns></returns>
        public string GetResourceConnectionString()
        {
            string connectOption = string.Empty;
            // A null ConnectTimeout leaves the option string empty, so no timeout entry is added;
            // with the default of 60 the option is "Connect Timeout=60;".
            if (_config.ConnectTimeout != null)
            {
                connectOption += "Connect Timeout=" + _config.ConnectTimeout.Value + ";";
            }

            // DataSource names the server, and DbSettings derives the resource database name from
            // Version.
            return SqlLib.CreateConnectionString(_config.DataSource,
                DbSettings.GetHandyJawsResourceDB(_config.Version), false,
                connectOption);
        }

        /// <summary>
        ///  奉行Ｖ製品の会社ＤＢへの接続文字列取得
        /// </summary>
        /// <param name="dbID"></param>
        /// <returns></returns>
        public string GetCompanyConnectionString(int dbID)
        {
            string connectOption = string.Empty;
            if (_config.ConnectTimeout != null)
            {
                connectOption += "Connect Timeout=" + _config.ConnectTimeout.Value + ";";
            }

            // The company database name is derived from both Version and dbID; timeout handling
            // matches the resource string.
            return SqlLib.CreateConnectionString(_config.DataSource,
                DbSettings.GetHandyJawsCompanyDB(_config.Version, dbID), false,
                connectOption);
        }
        /// <summary>
        /// Overload for a database name that is already known, so Version plays no part in the
        /// result.
        /// </summary>
        public string GetCompanyConnectionString(string databaseName)
        {
            string connectOption = string.Empty;
            if (_config.ConnectTimeout != null)
            {
                connectOption += "Connect Timeout=" + _config.ConnectTimeout.Value + ";";
            }

            return SqlLib.CreateConnectionString(_config.DataSource,
                                                 databaseName, false,
                                                 connectOption);
        }

        /// <summary>保存する</summary>
        public void Save()
        {
            // Serialises the whole _config object to the folder and file name the constructor
            // reads, so a later construction loads what was saved here.
            ObjectSerializer.XmlSaveData(_configFileDir, CONFIG_FILE_NAME, _config);
        }

        public MotochoDatabaseConfig()
        {
            _configFileDir = PathLib.IncludeTrailingPathDelimiter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            _configFileDir += MotochoConsts.ConfigurationFileFolder;

            // The as-cast gives null both when the load yields nothing and when it yields another
            // type; either way the else branch substitutes defaults.
            _config = ObjectSerializer.XmlLoadData(_configFileDir, CONFIG_FILE_NAME, typeof(MotochoDatabaseConfigProperties)) as MotochoDatabaseConfigProperties;
            if (_config != null)
            {
                IsReady = true;
            }
            else
            {
                _config = new MotochoDatabaseConfigProperties();
                // IsReady false tells callers the values are defaults: timeouts of 60 and 120 and
                // no DataSource.
                IsReady = false;
            }

        }
    }

    /// <summary>
    /// Plain settable properties with a public parameterless constructor, the shape an XML
    /// serialiser needs to rebuild the object.
    /// </summary>
    public class MotochoDatabaseConfigProperties
    {
        /// <summary>データプロバイダの種別</summary>
        public Providers Provider { get; set; }

        /// <summary>データソース（データベース名または物理名やIPアドレス）</summary>
        public String DataSource { get; set; }

        /// <summary>奉行製品のデータベースのバージョン</summary>
        public int Version { get; set; }

        /// <summary>データベースへの接続時にタイムアウトと判断されるまでの時間（null値でタイムアウト無効）</summary>
        public int? ConnectTimeout { get; set; }

        /// <summary>コマンド発行時にタイムアウトと判断されるまでの時間（null値でタイムアウト無効）</summary>
        public int? CommandTimeout { get; set; }


        /// <summary>コンストラクタ</summary>
        public MotochoDatabaseConfigProperties()
        {
            // These defaults hold for every fresh instance; 60 becomes "Connect Timeout=60;" in
            // each connection string built above.
            ConnectTimeout = 60;
            CommandTimeout = 120;
        }
    }
}
