/*
 * Builds SQL Server connection strings for a Bugyo installation from settings kept in a
 * BugyoDB.Config XML file in a folder the caller supplies. The constructor loads that file into a
 * BugyoDatabaseConfigProperties object and decides IsReady. Every setting property reads and
 * writes that object, and Save writes it back to the same file. Both connection-string methods add
 * a connect timeout when one is set, then go through CreateConnectionString, which fills in the
 * server, the database and the admin login from Norlanex.Data.DbSettings.
 */
using System;
using System.Data.SqlClient;

using Norlanex.Utilities;
using Norlanex.Types;
using Norlanex.Bugyo.Types;


namespace Norlanex.Bugyo.Sales.Data {
	public class BugyoDatabaseConfig {
		private const string CONFIG_FILE_NAME = "BugyoDB.Config";
		private static string baseConnStrSqlAuth = "Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};";
		
		private string _configFileDir;
		private BugyoDatabaseConfigProperties _config;


		public string ConfigFileName {
			get { return CONFIG_FILE_NAME; }
		}

		public string ConfigFullFileName {
			// Plain concatenation gives a valid path only because the constructor makes sure
			// _configFileDir ends with a path delimiter.
			get { return _configFileDir + CONFIG_FILE_NAME; }
		}

		public Boolean IsReady {
			get;
			set;
		}

		public string DataSource {
			get { return _config.DataSource; }
			set { _config.DataSource = value; }
		}

		public int Version {
			get { return _config.Version; }
			set { _config.Version = value; }
		}

		public int? ConnectTimeout {
			get { return _config.ConnectTimeout; }
			set { _config.ConnectTimeout = value; }
		}

		public int? CommandTimeout {
			get { return _config.CommandTimeout; }
			set { _config.CommandTimeout = value; }
		}

		public string Grade {
			get { return _config.Grade; }
			set { _config.Grade = value; }
		}

		public BugyoGrade BugyoGrade {
			get { return _config.BugyoGrade; }
			set { _config.BugyoGrade = value; }
		}

		public Boolean IsLanpack {
			// True when BugyoGradeExtension.IsNetwork counts the stored grade as a network grade;
			// this flag also picks the resource database below.
			get { return BugyoGradeExtension.IsNetwork(BugyoGrade); }
		}

		public Boolean IsBugyoI {
			get {
				// Compares the grade text against enum names, so any grade outside these three,
				// including every V3 grade, gives false.
				if (Grade == BugyoGrade.STDN.ToString() ||
					Grade == BugyoGrade.GENE.ToString() ||
					Grade == BugyoGrade.ECLP.ToString()
					) {
					return true;
				}
				return false;
			}
		}
		private Boolean IsBugyoV {
			get {
				if (Grade == BugyoGrade.V3STDN.ToString() ||
					Grade == BugyoGrade.V3GENE.ToString() ||
					Grade == BugyoGrade.V3LITE.ToString() ||
					Grade == BugyoGrade.V3PROF.ToString()
					) {
					return true;
				}
				return false;
			}
		}


		public string CreateConnectionString(string dataSource, string databaseName, string options) {
			// Options are appended to the format pattern before formatting, so options "Connect
			// Timeout=60;" yields "Data Source=srv;Initial Catalog=db;...;Connect Timeout=60;".
			return string.Format(baseConnStrSqlAuth + options, dataSource, databaseName, Norlanex.Data.DbSettings.NorlanexAdminLogin, Norlanex.Data.DbSettings.NorlanexAdminPassword);
		}

		public string GetResourceConnectionString() {
			string options = string.Empty;
			if (_config.ConnectTimeout != null) {
				options += "Connect Timeout=" + _config.ConnectTimeout.Value.ToString() + ";";
			}

			// The resource database name depends on both the configured version and whether the
			// grade is a network grade.
			string databaseName = Norlanex.Data.DbSettings.GetBugyoResourceDB(Version, IsLanpack);
			return CreateConnectionString(DataSource, databaseName, options);
		}

		public string GetCorpConnectionString(string databaseName) {
			string options = string.Empty;
			if (_config.ConnectTimeout != null)
			{
				options += "Connect Timeout=" + _config.ConnectTimeout.Value.ToString() + ";";
			}
			return CreateConnectionString(_config.DataSource, databaseName, options);
		}
		
		public Boolean Save() {
			return ObjectSerializer.XmlSaveData(_configFileDir, CONFIG_FILE_NAME, _config);
		}

		public BugyoDatabaseConfig(string configFileFolder) {

			_configFileDir = PathLib.IncludeTrailingPathDelimiter(configFileFolder);
			_config = (BugyoDatabaseConfigProperties)ObjectSerializer.XmlLoadData(_configFileDir, CONFIG_FILE_NAME, typeof(BugyoDatabaseConfigProperties));
			
			// When loading returns null, default properties are used and IsReady stays false; a
			// loaded file is ready only when DataSource and Grade both differ from the empty
			// string.
			if (_config != null) {
				if (this.DataSource != string.Empty && this.Grade != string.Empty) {
					this.IsReady = true;
				} else {
					this.IsReady = false;
				}
			} else {
				_config = new BugyoDatabaseConfigProperties();
				this.IsReady = false;
			}
		}

	}
}
