/*
 * Keeps the connection settings for one database in an XML file whose name is built from that
 * database's GUID. The constructor builds the file name and, if the file is missing, writes
 * defaults holding the given ID and tries to grant Modify rights to "everyone". It then loads the
 * file in every case and sets IsReady by whether the load returned an object. The pass-through
 * properties change only the loaded object in memory, and nothing reaches disk until Save writes
 * it back to the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Norlanex.Utilities;

namespace PelreLio.Motocho.Win.App
{
	/// <summary>
	/// 接続データベース設定クラス
	/// </summary>
	class ConnectDatabaseSettings {
		private const string CONFIG_FILE_NAME_PREFIX = "ConnectDatabase";//接続データベース設定ファイル名プレフィックス
		private const string CONFIG_FILE_NAME_EXTENTION = "Config";//接続データベース設定ファイル名拡張子

		/// <summary>
		/// Despite the constant-style name, this is set per instance by the constructor and stays
		/// empty until then.
		/// </summary>
		private string CONFIG_FILE_NAME = string.Empty;//設定ファイル名
		private string _configFileDir;//設定ファイルディレクトリ
		private ConnectDatabaseSettingProperties _config;//設定データ

		// ======================================================
		//	プロパティ ==========================================
		// ======================================================

		/// <summary>
		/// 設定ファイル名プロパティ
		/// </summary>
		public string ConfigFileName { get { return CONFIG_FILE_NAME; } }

		/// <summary>
		/// 設定ファイルディレクトリプロパティ
		/// </summary>
		public string ConfigFileDir { get { return _configFileDir; } }

		/// <summary>
		/// 設定ファイルフルネームプロパティ
		/// </summary>
		public string ConfigFullFileName { get { return _configFileDir + CONFIG_FILE_NAME; } }

		/// <summary>
		/// 接続データベース設定初期化済みプロパティ
		/// 	初期化済みの場合True
		/// </summary>
		public bool IsReady { get; set; }

		/// <summary>
		/// 接続データベースIDプロパティ
		/// </summary>
		public Guid DatabaseID { get { return _config.DatabaseID; } set { _config.DatabaseID = value; } }

		/// <summary>
		/// 開始検索日プロパティ
		/// </summary>
		public DateTime? SearchStartDate { get { return _config.SearchStartDate; } set { _config.SearchStartDate = value; } }

		/// <summary>
		/// 終了検索日プロパティ
		/// </summary>
		public DateTime? SearchEndDate { get { return _config.SearchEndDate; } set { _config.SearchEndDate = value; } }

		/// <summary>
		/// サブ接続データベースIDリストプロパティ
		/// </summary>
		public List<ConnectDatabaseSettingSubProperties> SubDatabaseID { get { return _config.SubDatabaseID; } set { _config.SubDatabaseID = value; } }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="SelectedDatabaseID">データベースID</param>
		public ConnectDatabaseSettings(Guid SelectedDatabaseID) {
			// For an ID of 1b4e28ba-2fa1-11d2-883f-0016d3cca427 this gives
			// ConnectDatabase_1b4e28ba-2fa1-11d2-883f-0016d3cca427.Config, so each database ID
			// maps to its own file.
			CONFIG_FILE_NAME = CONFIG_FILE_NAME_PREFIX + "_" + SelectedDatabaseID.ToString().ToLower() + "." + CONFIG_FILE_NAME_EXTENTION;
			// The field starts out null, so += leaves it equal to the folder string.
			// ConfigFullFileName joins folder and name by plain concatenation, just as the
			// existence check below does.
			_configFileDir += MotochoWinApp.AppContainer.ConfigFileFolder;

			// Defaults are written only when no file exists, so an existing file is never
			// overwritten here, even if its stored DatabaseID differs from the argument.
			if (System.IO.File.Exists(MotochoWinApp.AppContainer.ConfigFileFolder + CONFIG_FILE_NAME) == false) {
				_config = new ConnectDatabaseSettingProperties();
				_config.DatabaseID = Guid.Empty;
				_config.SearchStartDate = null;
				_config.SearchEndDate = null;
				//リストクリア
				if (_config.SubDatabaseID != null) _config.SubDatabaseID.Clear();

				//引数の企業コードセット
				_config.DatabaseID = SelectedDatabaseID;
				//設定ファイル作成
				ObjectSerializer.XmlSaveData(MotochoWinApp.AppContainer.ConfigFileFolder, CONFIG_FILE_NAME, _config);
				//アクセス権限を指定する
				FileSystemAccessRule fsar = new FileSystemAccessRule(new NTAccount("everyone")
					, FileSystemRights.Modify, AccessControlType.Allow);
				// Only PlatformNotSupportedException is swallowed, leaving the file with whatever
				// default permissions it got; any other ACL error propagates out of the
				// constructor.
				try {
					//現在のアクセスコントロールリストを取得する
					FileSecurity fileSec = File.GetAccessControl(MotochoWinApp.AppContainer.ConfigFileFolder + CONFIG_FILE_NAME);
					//アクセス権限を追加する
					fileSec.AddAccessRule(fsar);
					//アクセスコントロールリストを反映させる
					File.SetAccessControl(MotochoWinApp.AppContainer.ConfigFileFolder + CONFIG_FILE_NAME, fileSec);
				} catch (PlatformNotSupportedException) {
					// No file ACLs on this platform (e.g. Mono on Linux).
				}
			}
			//接続データベース設定ファイル読込
			_config = (ConnectDatabaseSettingProperties)ObjectSerializer.XmlLoadData(MotochoWinApp.AppContainer.ConfigFileFolder, CONFIG_FILE_NAME, typeof(ConnectDatabaseSettingProperties));

			// A null load result is replaced with an empty object so the pass-through properties
			// never dereference null; IsReady then stays false.
			if (_config != null) {
				IsReady = true;
			} else {
				_config = new ConnectDatabaseSettingProperties();
				IsReady = false;
			}
		}

		/// <summary>
		/// 設定ファイル保存
		/// </summary>
		public void Save() {
			// Writes whatever _config currently holds, including the empty fallback object when
			// IsReady is false, and leaves IsReady unchanged.
			ObjectSerializer.XmlSaveData(MotochoWinApp.AppContainer.ConfigFileFolder, CONFIG_FILE_NAME, _config);
		}
	}

	/// <summary>
	/// 接続データベース設定項目クラス
	/// </summary>
	public class ConnectDatabaseSettingProperties {
		/// <summary>
		/// 接続データベースID
		/// </summary>
		public Guid DatabaseID { get; set; }


		/// <summary>
		/// 開始検索日プロパティ
		/// </summary>
		public DateTime? SearchStartDate { get; set; }

		/// <summary>
		/// 終了検索日プロパティ
		/// </summary>
		public DateTime? SearchEndDate { get; set; }

		/// <summary>
		/// サブ接続データベースIDリストプロパティ
		/// </summary>
		public List<ConnectDatabaseSettingSubProperties> SubDatabaseID { get; set; } = new List<ConnectDatabaseSettingSubProperties>();

	}

	/// <summary>
	/// サブ接続データベース設定項目クラス
	/// </summary>
	public class ConnectDatabaseSettingSubProperties {
		/// <summary>
		/// 接続データベースIDプロパティ
		/// </summary>
		public Guid DatabaseID { get; set; }

		/// <summary>
		/// インデックスプロパティ
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// 開始検索日プロパティ
		/// </summary>
		public DateTime? SearchStartDate { get; set; }

		/// <summary>
		/// 終了検索日プロパティ
		/// </summary>
		public DateTime? SearchEndDate { get; set; }
	}
}
