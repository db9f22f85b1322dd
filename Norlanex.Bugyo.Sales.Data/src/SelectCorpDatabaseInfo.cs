/*
 * Finds the company database that the current terminal and user have selected for data type SA and
 * exposes its server, database and company profile as properties. All work runs in the
 * constructor: GetSelectCorpDatabaseInfo reads the secure-mode setting from tbSecurityBasicConfig
 * and stops if it cannot, then takes the account either as the SecureMode enum name or from the
 * user's ZENVIVO Settings.xml, and finally queries tbCorpDatabaseContext for the selected row. The
 * four constructors differ only in the product type and version they pass. A miss leaves
 * DatabaseName empty, seen through IsDataBaseName, while a database error in that last query
 * throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using Norlanex.Utilities;
using Norlanex.Types;
using Norlanex.Bugyo.Types;

namespace Norlanex.Bugyo.Sales.Data
{
	public class SelectCorpDatabaseInfo
	{

		/// <summary>
		/// Set by GetSelectCorpDatabaseInfo before any query runs; getSecureModeLogin and
		/// getSelectedCorpData each open a fresh SqlConnection from it.
		/// </summary>
		private string _connectionString;

		#region プロパティ

		/// <summary>
		/// セキュアモードのログイン種別を取得する
		/// </summary>
		public SecureModeLogin   ModeLogin {
			// Reflects getSecureModeLogin: Invalid unless the configured number equals
			// EachOperation or SecureMode, and also Invalid when the setting could not be read.
			get { return this._modeLogin; }
		}

		/// <summary>
		/// データベース名(SQLデータベース) の取得
		/// </summary>
		public bool IsDataBaseName
		{
			get
			{
				// False when the constructor stopped early (DatabaseName still null), when no
				// selection row matched (set to empty), or when the matched row's DatabaseName is
				// itself empty.
				if (String.IsNullOrEmpty(this.DatabaseName))
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// ユーザーアカウント
		/// </summary>
		public string UserAccount { get; set; }

		//tbCorpDatabaseContext & tbCorpDatabaseServer
		/// <summary>
		/// 部課ID
		/// </summary>
		public Int32 AuthorityID { get; set; }

		/// <summary>
		/// 法人コード（システム内部で一意に割り当てるコード）
		/// </summary>
		public Guid DatabaseID { get; set; }

		/// <summary>
		/// データベース名(SQLデータベース名)
		/// </summary>
		public string DatabaseName { get; set; }

		/// <summary>
		/// サーバーコード（システム内部で一意に割り当てるコード）
		/// </summary>
		public Guid ServerID { get; set; }

		/// <summary>
		/// サーバー名(SQLサーバー名)
		/// </summary>
		public string ServerName { get; set; }
		#endregion

		#region CorpData XMLの値
		/// <summary>
		/// 法人コード（利用者側で任意に解釈するコード
		/// </summary>
		public string EntityCode { get; set; }
		/// <summary>
		/// 法人名（カナ)
		/// </summary>
		public string EntityName1Kana { get; set; }
		
		/// <summary>
		/// 法人名1
		/// </summary>
		public string EntityName1 { get; set; }
		/// <summary>
		/// 法人名2
		/// </summary>
		public string EntityName2 { get; set; }
		/// <summary>
		/// 郵便番号
		/// </summary>
		public string ZipCode { get; set; }
		/// <summary>
		/// 住所（カナ）
		/// </summary>
		public string AddressKana { get; set; }
		/// <summary>
		/// 住所1
		/// </summary>
		public string Address1 { get; set; }
		/// <summary>
		/// 住所2
		/// </summary>
		public string	Address2	{ get; set; }	//住所2
		/// <summary>
		/// TEL番号
		/// </summary>
		public string TelephoneNumber { get; set; }
		/// <summary>
		/// ファックス番号
		/// </summary>
		public string FaxNumber { get; set; }

		/// <summary>
		/// 代表者名（カナ）
		/// </summary>
		public string RepresentativeDirectorKana { get; set; }
		/// <summary>
		/// 代表者名
		/// </summary>
		public string RepresentativeDirector { get; set; }
		/// <summary>
		/// 代表者役職
		/// </summary>
		public string RepresentativeDirectorTitle { get; set; }
		/// <summary>
		/// 和暦フラグ
		/// </summary>
		public EraIndicateType EraIndicate { get; set; }

		/// <summary>
		/// 会計年度開始日
		/// </summary>
		public DateTime	PeriodStartDate	{ get; set; }
		/// <summary>
		/// 会計年度終了日
		/// </summary>
		public DateTime	PeriodEndDate	{ get; set; }
		
		/// <summary>
		/// 決算月
		/// </summary>
		public Int32 FinancialYearEnd { get; set; }

		/// <summary>
		/// 期首残高入力開始月
		/// </summary>
		public DateTime	OpeningBalanceInputMonth { get; set; }

		/// <summary>
		/// 販売管理給準備月
		/// </summary>
		public DateTime	InputStartMonth { get; set; }

		/// <summary>
		/// 初期設定完了フラグ
		/// </summary>
		public Boolean InitializeSA { get; set; }


		#endregion

		#region Private

		/// <summary>
		/// Starts as Invalid and is reset to Invalid at the start of getSecureModeLogin, so only a
		/// successfully read EachOperation or SecureMode value changes it.
		/// </summary>
		private SecureModeLogin _modeLogin = SecureModeLogin.Invalid;

		#endregion
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="connectionString"></param>
		public SelectCorpDatabaseInfo(string connectionString)
		{
			// The default constructor passes no product type and an Error version, so the settings
			// file is read from the plain ZENVIVO folder and the first matching SALES/STOCK entry
			// rules.
			GetSelectCorpDatabaseInfo(connectionString, string.Empty, BogyoDBVersion.Error);
		}

		/// <summary>
		/// 勘定奉行向け
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="ProductType"></param>
		public SelectCorpDatabaseInfo(string connectionString, string ProductType)
		{
			// A non-empty product type makes getZENVIVOSettings take the account from the PRODUCT
			// entry whose KEY equals it exactly, instead of applying the SALES/STOCK rules.
			GetSelectCorpDatabaseInfo(connectionString, ProductType, BogyoDBVersion.Error);
		}


		/// <summary>
		/// 勘定奉行向け（バージョン管理なし）
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="dbVersion"></param>
		public SelectCorpDatabaseInfo(string connectionString, BogyoDBVersion dbVersion)
		{
			GetSelectCorpDatabaseInfo(connectionString, string.Empty, dbVersion);
		}

		/// <summary>
		/// 勘定奉行向け（バージョン管理あり）
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="ProductType"></param>
		/// <param name="dbVersion"></param>
		public SelectCorpDatabaseInfo(string connectionString, string ProductType, BogyoDBVersion dbVersion)
		{
			GetSelectCorpDatabaseInfo(connectionString, ProductType, dbVersion);
		}


		#endregion

		#region メソッド

		/// <summary>
		/// 選択法人情報の取得
		/// </summary>
		private void GetSelectCorpDatabaseInfo(string connectionString, string ProductType, BogyoDBVersion dbVersion)
		{
			// Must be stored before the calls below, since both query helpers build their
			// connections from this field.
			this._connectionString = connectionString;																				//"ConnectionString"の取得
			
			//ターミナル名の取得
			string machine_name = Environment.MachineName;
			// TrimEnd with an empty array strips trailing whitespace, so a blank client name keeps
			// the local machine name; otherwise the WTS.ClientName value becomes the terminal key
			// matched against tbSelectedCorpData.Terminal.
			if (WTS.ClientName.TrimEnd(new char[0]) != string.Empty)
			{
				machine_name = WTS.ClientName;
			}

			int intSecureModeLogin = -1;
			// If the secure-mode setting cannot be read or parsed, the constructor ends here:
			// UserAccount, DatabaseName and every company field stay null or default.
			if (this.getSecureModeLogin(ref intSecureModeLogin) == false)
			{
				return;
			}

			string UserAccount = string.Empty;


			//セキュアモードでログインかどうか
			if (intSecureModeLogin == (int)Norlanex.Bugyo.Types.SecureModeLogin.SecureMode)
			{
				// In secure mode the account is the enum member name, the text "SecureMode", later
				// matched case-insensitively against tbUser.UserAccount.
				UserAccount = Norlanex.Bugyo.Types.SecureModeLogin.SecureMode.ToString();
			}
			else
			{
				// The boolean result is ignored; when Settings.xml is missing, fails to load or
				// holds no USERACCOUNT entries, UserAccount keeps its empty value.
				this.getZENVIVOSettings(
					ref UserAccount,
					ProductType,
					dbVersion);
			}

			this.UserAccount = UserAccount;

			// The success flag is discarded; a missing selection shows up through IsDataBaseName,
			// and any exception raised inside propagates out of the constructor.
			this.getSelectedCorpData(machine_name,
				UserAccount);
		}


		/// <summary>
		/// 奉行商品側でのユーザーログイン名を取得
		/// </summary>
		/// <returns></returns>
		private bool	getZENVIVOSettings(ref string strUserAccount, string	ProductType,BogyoDBVersion  VersionNumber)
		{
			// True only when the file loads and yields at least one USERACCOUNT entry; the ref
			// account may change even when no entry matches the requested product type.
			bool blnResult = false;

			//このユーザーのSettings.xmlを呼ぶ
			string tmpData	= PathLib.IncludeTrailingPathDelimiter( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ));

			string xmlFolder = @"ZENVIVO\";
			// Only this version reads from the V3 subfolder; every other value, Error included,
			// uses ZENVIVO\ directly.
			if (VersionNumber == BogyoDBVersion.Three)
			{
				xmlFolder = @"ZENVIVO\V3\";
			
			}
			

			// The file read is the ApplicationData folder plus ZENVIVO\V3\Settings.xml for version
			// Three, otherwise plus ZENVIVO\Settings.xml.
			string pathZenvivoSttingsXML_rev1 =  tmpData + xmlFolder + @"Settings.xml";

			if (System.IO.File.Exists(pathZenvivoSttingsXML_rev1))
			{

				XmlDocument xmlDoc = new XmlDocument();
				// With a null XmlResolver, Load does not fetch external DTDs or entities that the
				// file refers to.
				xmlDoc.XmlResolver = null;
				//XMLファイルの読み込み
				try
				{
					xmlDoc.Load(pathZenvivoSttingsXML_rev1);
				}
				catch (Exception)
				{
					// A file that exists but fails to parse returns false with the account
					// untouched.
					return blnResult;
				}

				XmlNodeList xmlNodeListConfigure, xmlNodeListProduct;

				// Each entry is a pair {KEY attribute of the PRODUCT element, USERACCOUNT text},
				// gathered in document order across all CONFIGURATION elements.
				List<string[]>	listProducTypeAndAccount = new List<string[]>();
				String tmpProducTypeData = string.Empty;

				//xmlファイルを読み込み商品種別とユーザーアカウントのリストを作る
				xmlNodeListConfigure = xmlDoc.GetElementsByTagName("CONFIGURATION");
				for (int i = 0, j = xmlNodeListConfigure.Count; i < j; i++)
				{
					for (int io = 0; io < xmlNodeListConfigure[i].ChildNodes.Count; io++)
					{
						if (xmlNodeListConfigure[i].ChildNodes[io].Name == "PRODUCT")
						{
							//タグがProductのものは、KEY属性もくっつける
							tmpProducTypeData = string.Empty;

							// A PRODUCT without attributes gets an empty key, which never equals a
							// non-empty product type and matches none of the switch cases below.
							if (xmlNodeListConfigure[i].ChildNodes[io].Attributes.Count > 0)
							{
								XmlNode attr = xmlNodeListConfigure[i].ChildNodes[io].Attributes.GetNamedItem("KEY");
								tmpProducTypeData = attr.Value;
							}

							xmlNodeListProduct = xmlNodeListConfigure[i].ChildNodes[io].ChildNodes;

							for (int k = 0; k < xmlNodeListProduct.Count; k++)
							{
								if (xmlNodeListProduct[k].Name == "LOGIN")
								{
									// Only LOGIN children of a PRODUCT are searched, and every
									// USERACCOUNT under them is recorded, so one PRODUCT can add
									// several pairs with the same key.
									for (int l = xmlNodeListProduct[k].ChildNodes.Count, m = 0; m < l; m++)
									{
										if (xmlNodeListProduct[k].ChildNodes[m].Name == "USERACCOUNT")
										{
											if (xmlNodeListProduct[k].ChildNodes[m].InnerText != null)
											{
												// The ref account is overwritten on every entry
												// read, so after the scan it holds the last
												// USERACCOUNT in the file; the filter below replaces
												// it only when some pair matches.
												strUserAccount = (String)xmlNodeListProduct[k].ChildNodes[m].InnerText;
												//ユーザー情報はここ(玉突きで入ってくる)
												listProducTypeAndAccount.Add(new string[] { tmpProducTypeData, strUserAccount });
											}

										}
									}
								}
							}
						}
					}

				}

				//ここではユーザーの絞り込みを行う。
				if (listProducTypeAndAccount.Count > 0)
				{
					bool flgSetData = false;                       //どちらかのデータがすでにセットされているかのフラグ
					
					foreach (string[] data in listProducTypeAndAccount)
					{
						// With a product type, the first pair whose key equals it exactly wins and
						// the loop stops; for "SALES", pairs
						// {"STOCK","a"},{"SALES","b"},{"SALES","c"} give "b".
						if (ProductType.Length > 0)
						{
							if (ProductType == data[0])
							{
								strUserAccount = data[1];
								break;
							}
						}
						else
						{
							// Here break only leaves the switch, so the loop runs to the end: the
							// last SALES;STOCK pair wins if one exists, else the last SALES or
							// STOCK pair; {"SALES","a"},{"SALES;STOCK","b"},{"STOCK","c"} gives
							// "b" because flgSetData skips the STOCK pair.
							switch (data[0])
							{
								case ("SALES"):
								case ("STOCK"):
									if (flgSetData == true) continue;
									strUserAccount = data[1];
									break;
								case ("SALES;STOCK"):
									strUserAccount = data[1];
									flgSetData = true;
									break;
							}
						}
					}

					// True once any pair was collected, whether or not a pair matched the filter.
					blnResult = true;
				}
			}

			return blnResult;
		}


		/// <summary>
		/// セキュアモードログインなのかどうかを取得する
		/// </summary>
		/// <param name="modeLogin"></param>
		/// <returns></returns>
		private bool getSecureModeLogin(ref int modeLogin)
		{
			// Returns true only when the first row's SALESUNIT value parses as an int; every other
			// outcome, exceptions included, returns false.
			bool blnResult = false;

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);
			// The XQuery takes the first matching Factor's SALESUNIT attribute; a missing node
			// yields NULL, which ToString below turns into an empty string.
			cmd.CommandText = @"
				SELECT 
				  [ConfigXml].value('(SecurityBasicConfig/Config[@Type=""SecureModeLogin""]/Factor/@SALESUNIT)[1]', 'int') AS [SecureModeLogin]
				FROM [tbSecurityBasicConfig]
				";

			SqlDataReader reader = null;

			// Reset first so that each failure path leaves ModeLogin as Invalid.
			this._modeLogin = Norlanex.Bugyo.Types.SecureModeLogin.Invalid;

			String	modeTemp = string.Empty;

			 try
			{
				cmd.Connection.Open();													//接続オープン
				reader = cmd.ExecuteReader();

				if (reader.Read())
				{
					//セキュアログイン情報
					modeTemp = reader[0].ToString();

					// An empty value skips parsing and returns false, leaving modeLogin at the
					// caller's -1.
					if (modeTemp.Length > 0)
					{

						// TryParse sets modeLogin to 0 on failure; a parsed number other than
						// EachOperation or SecureMode still returns true but keeps ModeLogin
						// Invalid, and the caller then takes the non-secure path.
						if (int.TryParse(modeTemp, out modeLogin) == true)
						{
							switch (modeLogin)
							{
								case ((int)Norlanex.Bugyo.Types.SecureModeLogin.EachOperation):
									this._modeLogin = Norlanex.Bugyo.Types.SecureModeLogin.EachOperation; 
									break;
								case ((int)Norlanex.Bugyo.Types.SecureModeLogin.SecureMode):
									this._modeLogin = Norlanex.Bugyo.Types.SecureModeLogin.SecureMode; 
									break;
							}
							blnResult = true;
						}
					}
				}
				else
				{
					// No rows at all: report -1 and false, so the constructor ends early.
					modeLogin = -1;
					blnResult = false;
				}
			}
			catch
			{

			}
			finally
			{
				 // The empty catch above swallows open and read errors, so a connection failure
				 // appears only as a false result; this cleanup runs either way, reader first,
				 // then connection and command.
				 if (reader != null)
				 {
					 reader.Close();
					 reader.Dispose();
				 }
				cmd.Connection.Close();													//接続クローズ
				cmd.Dispose();
			 }

			return blnResult;
		}

		/// <summary>
		/// 選択法人ターミナル情報の取得
		/// </summary>
		/// <param name="terminal"></param>
		/// <param name="UserAccount"></param>
		/// <returns></returns>
		private bool getSelectedCorpData(string terminal, string UserAccount)
		{
			// Returns true when a row was found and copied into the properties; a miss resets part
			// of them and returns false.
			bool blnResult = false;

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);
			// Terminal and account compare case-insensitively through LOWER on both sides; each
			// scalar subquery used with = must return at most one row or SQL Server raises an
			// error, and a subquery with no row makes the outer WHERE match nothing.
			cmd.CommandText = @"
				SELECT   [tbCorp].[AuthorityID]
						,[tbCorp].[DatabaseID]
						,[tbCorp].[DatabaseName]
						,[tbCorp].[ServerID]

						,[tbCorp].[EntityCode]
						,[tbCorp].[EntityName]
						,[tbCorp].[CreateDate]
						,[tbCorp].[CorpData]

						-- CorpData XML 解析
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityCode""])[1]', 'varchar(256)') AS [_EntityCode]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName1Kana""])[1]', 'varchar(256)') AS [_EntityName1Kana]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName1""])[1]', 'varchar(256)') AS [_EntityName1]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName2""])[1]', 'varchar(256)') AS [_EntityName2]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""ZipCode""])[1]', 'varchar(256)') AS [_ZipCode]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""AddressKana""])[1]', 'varchar(256)') AS [_AddressKana]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""Address1""])[1]', 'varchar(256)') AS [_Address1]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""Address2""])[1]', 'varchar(256)') AS [_Address2]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""TelephoneNumber""])[1]', 'varchar(256)') AS [_TelephoneNumber]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""FaxNumber""])[1]', 'varchar(256)') AS [_FaxNumber]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirectorKana""])[1]', 'varchar(256)') AS [_RepresentativeDirectorKana]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirector""])[1]', 'varchar(256)') AS [_RepresentativeDirector]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirectorTitle""])[1]', 'varchar(256)') AS [_RepresentativeDirectorTitle]
						,[tbCorp].[CorpData].value('(/ZenvivoCorpData/Node[@key=""PeriodStartDate""])[1]', 'datetime' ) AS [_PeriodStartDate]
						,[tbCorp].[CorpData].value('(/ZenvivoCorpData/Node[@key=""PeriodEndDate""])[1]', 'datetime' ) AS [_PeriodEndDate]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""inputStartMonth_SA""])[1]', 'datetime') AS [_InputStartMonth_SA]
						,[tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""OpeningBalanceInputMonth""])[1]', 'datetime') AS [_OpeningBalanceInputMonth]
						,ISNULL([tbCorp].[CorpData].value('(/ZenvivoCorpData/Node[@key=""EraIndicate""])[1]', 'tinyint' ), 0) AS [_EraIndicate]
						,[CorpData].value('(/ZenvivoCorpData/Node[@key=""FinancialYearEnd""])[1]', 'integer' ) AS [_FinancialYearEnd]
						,ISNULL([tbCorp].[CorpData].value('(ZenvivoCorpData/Node[@key=""InitializeSA""])[1]', 'tinyint'),0) AS [_InitializeSA]

						,[tbCorp].[Memo]
						,[tbCorp].[UserID] AS [CreateUserID]
						,[tbCorp].[UserAccount] AS [CreateUserAccount]
						,[tbCorp].[RowVersion]
						,[tbServer].[ServerName]

				FROM [tbCorpDatabaseContext] [tbCorp]

				INNER JOIN
					[tbCorpDatabaseServer] [tbServer] ON [tbCorp].[ServerID] = [tbServer].[ServerID]

				WHERE [tbCorp].[DatabaseID] = (SELECT [DatabaseID] FROM [tbSelectedCorpData]
										    WHERE LOWER([tbSelectedCorpData].[Terminal]) = LOWER(@terminal)
									          AND [tbSelectedCorpData].[DataTypeID] = (SELECT [DataTypeID] FROM [tbDataType] WHERE [tbDataType].[DataTypeKey] = 'SA')
										      AND [tbSelectedCorpData].[UserID] = (SELECT [UserID] FROM [tbUser] WHERE  LOWER([UserAccount]) =  LOWER(@userAccount))  )
			";

			// Terminal and account travel as NVarChar parameters rather than being spliced into
			// the SQL text.
			cmd.Parameters.Add("@terminal", SqlDbType.NVarChar).Value = terminal;
			cmd.Parameters.Add("@userAccount", SqlDbType.NVarChar).Value = UserAccount;


			SqlDataReader reader = null;

		    try
			{
				cmd.Connection.Open();													//接続オープン
				reader = cmd.ExecuteReader();

				if (reader.Read())
				{
					//データベースIDより識別子取得
					this.AuthorityID = (Int32)reader["AuthorityID"];
					// DatabaseID and ServerID are unboxed directly, so a NULL there throws
					// InvalidCastException, which the catch below rethrows.
					this.DatabaseID = (Guid)reader["DatabaseID"];
					this.DatabaseName = reader["DatabaseName"].ToString();
                    this.ServerID = (Guid)reader["ServerID"];
                    this.ServerName = reader["ServerName"].ToString();

					// An absent XML node comes back as DBNull and ToString turns it into an empty
					// string, so these properties are never null after a match.
					this.EntityCode = (String)reader["_EntityCode"].ToString();
					this.EntityName1 = (String)reader["_EntityName1"].ToString();
					this.EntityName2 = (String)reader["_EntityName2"].ToString();
					this.EntityName1Kana = (String)reader["_EntityName1Kana"].ToString();
					this.ZipCode = (String)reader["_ZipCode"].ToString();
					this.AddressKana = (String)reader["_AddressKana"].ToString();
					this.Address1 = (String)reader["_Address1"].ToString();
					this.Address2 = (String)reader["_Address2"].ToString();
					this.TelephoneNumber = (String)reader["_TelephoneNumber"].ToString();
					this.FaxNumber = (String)reader["_FaxNumber"].ToString();
					this.RepresentativeDirectorKana = (String)reader["_RepresentativeDirectorKana"].ToString();
					this.RepresentativeDirector = (String)reader["_RepresentativeDirector"].ToString();
					this.RepresentativeDirectorTitle = (String)reader["_RepresentativeDirectorTitle"].ToString();
					// These two nodes have no null guard: a CorpData lacking PeriodStartDate or
					// PeriodEndDate throws here and the constructor fails.
					this.PeriodStartDate = (DateTime)reader["_PeriodStartDate"];
					this.PeriodEndDate = (DateTime)reader["_PeriodEndDate"];

					// Missing optional nodes map to defaults: FinancialYearEnd 0, both months
					// DateTime.MinValue.
					this.FinancialYearEnd = reader["_FinancialYearEnd"] == DBNull.Value ? 0 : (Int32)reader["_FinancialYearEnd"];
					this.OpeningBalanceInputMonth = reader["_OpeningBalanceInputMonth"] == DBNull.Value ? DateTime.MinValue : (DateTime)reader["_OpeningBalanceInputMonth"];
					this.InputStartMonth = reader["_InputStartMonth_SA"] == DBNull.Value ? DateTime.MinValue : (DateTime)reader["_InputStartMonth_SA"];
					// ISNULL in the query guarantees a tinyint, so the Byte unbox never meets
					// DBNull; the flag is true only when that byte equals InfoVaild's numeric
					// value.
					this.InitializeSA = (Byte)reader["_InitializeSA"] == (int)VaildTypeFlg.InfoVaild;
					
                    // ISNULL also defaults this to 0; Enum.Parse accepts numeric text, so tinyint
                    // 2 becomes "2" and then the EraIndicateType with value 2.
                    this.EraIndicate = (EraIndicateType)Enum.Parse(typeof(EraIndicateType), reader["_EraIndicate"].ToString());
						
					blnResult = true;
				}
				else 
				{
					// Only these fields are reset on a miss; AuthorityID, ServerID, addresses and
					// dates keep the defaults of the new instance, since this method runs once
					// from the constructor.
					this.DatabaseID = Guid.Empty;
					this.DatabaseName = String.Empty;
					this.ServerName = String.Empty;
					this.EntityCode = string.Empty;
					this.EntityName1 = string.Empty;
					this.EntityName2 = string.Empty;
					this.FinancialYearEnd = 0;
					this.EraIndicate = EraIndicateType.Nothing;
					blnResult = false;
				}
			}
			catch (Exception ex)
			{
				blnResult = false;
				// The rethrow keeps only the message, as a plain Exception, and it escapes the
				// constructor.
				throw new Exception(ex.Message);

			}
			finally
			{
				// Runs on success, miss and exception alike: reader closed before the connection,
				// then the command disposed.
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}

				cmd.Connection.Close();													//接続クローズ
				cmd.Dispose();
			}

			return blnResult;
		}
		#endregion
	}
}
