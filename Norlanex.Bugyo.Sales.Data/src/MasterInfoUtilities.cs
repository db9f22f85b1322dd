/*
 * Resolves master-table records by numeric ID or by code against SQL Server, and hands back the
 * other key plus either a display name or the two business-connection names. For each entity, the
 * string-returning overloads call that entity's bool overloads with empty seeds. Each bool
 * overload builds a fresh SqlCommand and SqlConnection from the stored connection string, runs a
 * one-parameter SELECT, copies the first row into its ref arguments and closes everything in
 * finally. The connection string is the only state shared between calls, and it can be replaced at
 * any time through ConnectionString. Exceptions raised inside a lookup's try block are swallowed
 * and reported as false.
 */
namespace Norlanex.Bugyo.Sales.Data
{
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// マスタテーブルから情報を取得するユーティリティ。
	/// </summary>
	public class MasterInfoUtilities
	{
		/// <summary>
		/// Read by every lookup at the moment it builds its SqlConnection. No connection object
		/// outlives a single call, so this string is the whole of the instance's state.
		/// </summary>
		private string _connectionString;

		/// <summary>
		/// 新しいインスタンスを初期化する。
		/// </summary>
		public MasterInfoUtilities(string connectionString)
		{
			// Only stored here; nothing is opened or checked until the first lookup builds a
			// connection from it.
			_connectionString = connectionString;
		}

		// 締日部門者
		/// <summary>
		/// 締日部門者名を返す。
		/// </summary>
		/// <param name="id">締日部門者区分ID。</param>
		public string GetClosingDateDivisionCategoryName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// code and name start empty, so a missing row or a swallowed failure returns empty,
			// while a row whose name is blank returns one space. Example: ID 3 absent gives empty.
			// ID 3 present with a NULL name gives empty from the reader, and the condition then
			// turns it into a space. ID 3 named East returns East.
			if ( GetClosingDateDivisionCategoryName(id, ref code, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 締日部門者名を返す。
		/// </summary>
		/// <param name="code">締日部門者区分code。</param>
		public string GetClosingDateDivisionCategoryName(string code)
		{
			int id = 0;
			string name = string.Empty;
			name = string.Empty;
			// Same empty-versus-space rule as the ID overload; the ID found for the code is filled
			// in but dropped when this method returns.
			if ( GetClosingDateDivisionCategoryName(code, ref id, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 締日部門者名を返す。
		/// </summary>
		/// <param name="id">締日部門者区分ID。</param>
		/// <param name="code">締日部門者区分code。</param>
		/// <param name="name">締日部門者区分名。</param>
		public bool GetClosingDateDivisionCategoryName(int id, ref string code, ref string name)
		{
			// Stays false unless a row is read without error, so a missing row and a caught
			// exception both end as false.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			// The connection is built here, before the try, so a connection string that
			// SqlConnection rejects as malformed throws straight to the caller instead of turning
			// into false.
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 ClosingDateDivisionCategoryCode
					,ClosingDateDivisionCategoryName
				FROM
					tbDemandClosingDateDivisionCategory
				WHERE
					ClosingDateDivisionCategoryID = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			// Declared outside the try so that finally can see it; it remains null when Open or
			// ExecuteReader throws.
			SqlDataReader reader = null;

			// The empty catch below absorbs connection errors, SQL errors and conversion errors
			// from anywhere in this block. When that happens, ret is false and the ref outputs
			// hold whatever they had at the moment of the failure.
			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				// Only one Read is done, so if several rows shared the ID, the first one the
				// server returned would be used and the rest ignored.
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Columns are taken by position, code at 0 and name at 1, so the SELECT list
					// order must not change. ToString yields empty for a NULL column rather than
					// throwing.
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					// Outputs are overwritten on a miss, so a caller never gets back the values it
					// passed in when the row does not exist.
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				// Null here means ExecuteReader never returned, so only the connection and command
				// need releasing.
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				// Reached even when Open failed; closing a SqlConnection that never opened does
				// not throw.
				cmd.Connection.Close();
				cmd.Dispose();
			}
			// true only for a hit. The string overloads use it together with the name to choose
			// between empty and a single space.
			return ret;
		}
		/// <summary>
		/// 締日部門者名を返す。
		/// </summary>
		/// <param name="code">締日部門者区分code。</param>
		/// <param name="id">締日部門者区分ID。</param>
		/// <param name="name">締日部門者区分名。</param>
		public bool GetClosingDateDivisionCategoryName(string code, ref int id, ref string name)
		{
			// Same contract as the ID lookup with key and output swapped: the code is the filter
			// and the ID is returned.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 ClosingDateDivisionCategoryID
					,ClosingDateDivisionCategoryName
				FROM
					tbDemandClosingDateDivisionCategory
				WHERE
					ClosingDateDivisionCategoryCode = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				// The code is sent as NVarChar with no explicit size, so the parameter length
				// follows the value passed in. Matching rules such as case sensitivity come from
				// the column's collation on the server.
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Direct unboxing cast, so the ID column must arrive as an int. A NULL or
					// another numeric type throws InvalidCastException, which the catch absorbs;
					// the call then returns false, and id and name keep their earlier values.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					// 0 is the reset value for a miss; the string overloads never read it.
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				// Disposing the command here completes cleanup on every path, hit, miss or caught
				// exception.
				cmd.Dispose();
			}
			return ret;
		}

		// 得意先
		/// <summary>
		/// 得意先名を返す。
		/// </summary>
		/// <param name="id">得意先ID。</param>
		public string GetCustomerName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// Returns the customer's Abbreviation column rather than a full name, with the same
			// rule: empty when missing, a space when blank.
			if ( GetCustomerName(id, ref code, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 得意先名を返す。
		/// </summary>
		/// <param name="code">得意先コード。</param>
		public string GetCustomerName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Looks up by CustomerCode; the CustomerID found is discarded when this method
			// returns.
			if ( GetCustomerName(code, ref id, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 得意先名を返す。
		/// </summary>
		/// <param name="id">得意先ID。</param>
		/// <param name="code">得意先コード。</param>
		/// <param name="name">得意先名。</param>
		public bool GetCustomerName(int id, ref string code, ref string name)
		{
			// Keys on CustomerID and reads CustomerCode and Abbreviation from tbCustomer alone, so
			// no related table row is needed for a hit.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerCode]
					,[tbCustomer].[Abbreviation]
				FROM
					[tbCustomer]
				WHERE
					[tbCustomer].[CustomerID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Abbreviation goes into name. Business-connection names come only from the
					// four-argument overloads.
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 得意先名を返す。
		/// </summary>
		/// <param name="code">得意先コード。</param>
		/// <param name="id">得意先ID。</param>
		/// <param name="name">得意先名。</param>
		public bool GetCustomerName(string code, ref int id, ref string name)
		{
			// Filters tbCustomer on CustomerCode and returns CustomerID together with
			// Abbreviation.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerID]
					,[tbCustomer].[Abbreviation]
				FROM
					[tbCustomer]
				WHERE
					[tbCustomer].[CustomerCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// CustomerID is cast straight to int, so any column value that is not a boxed
					// int becomes a caught failure returning false.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 得意先情報を返す。
		/// </summary>
		/// <param name="id">得意先ID。</param>
		/// <param name="code">得意先コード。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetCustomerName(int id, ref string code, ref string name1, ref string name2)
		{
			// Reads two names from tbBusinessConnection instead of the Abbreviation. None of the
			// string overloads in this class call this form, so callers check the bool themselves.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			// Because of the INNER JOIN, a customer whose BusinessConnectionID has no matching
			// tbBusinessConnection row is reported as not found, exactly like an unknown ID.
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerCode]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbCustomer]
				INNER JOIN
					[tbBusinessConnection] ON [tbCustomer].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
				WHERE
					[tbCustomer].[CustomerID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Three columns by position: code, then name1, then name2. A NULL in any of
					// them becomes empty.
					code = reader[0].ToString();
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					// All three outputs are cleared on a miss.
					code = string.Empty;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 得意先情報を返す。
		/// </summary>
		/// <param name="code">得意先コード。</param>
		/// <param name="id">得意先ID。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetCustomerName(string code, ref int id, ref string name1, ref string name2)
		{
			// Code-keyed counterpart of the three-output lookup, using the same join, so a
			// customer with no matching business-connection row also yields false here.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerID]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbCustomer]
				INNER JOIN
					[tbBusinessConnection] ON [tbCustomer].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
				WHERE
					[tbCustomer].[CustomerCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// The int cast runs before name1 and name2 are assigned, so a cast failure
					// leaves all three outputs as the caller passed them.
					id = (int)reader[0];
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		// 需要者
		/// <summary>
		/// 需要者名を返す。
		/// </summary>
		/// <param name="id">需要者ID。</param>
		public string GetDemandName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// The name is tbCustomer.Abbreviation of a customer that has a tbDemandInfo row. It is
			// empty when there is no such row and a space when the name is blank.
			if ( GetDemandName(id, ref code, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 需要者名を返す。
		/// </summary>
		/// <param name="code">需要者コード。</param>
		public string GetDemandName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Goes through the code overload, which picks demands by DemandRole = 1 rather than by
			// tbDemandInfo, so it can answer differently from the ID overload for the same
			// customer.
			if ( GetDemandName(code, ref id, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 需要者名を返す。
		/// </summary>
		/// <param name="id">需要者ID。</param>
		/// <param name="code">需要者コード。</param>
		/// <param name="name">需要者名。</param>
		public bool GetDemandName(int id, ref string code, ref string name)
		{
			// A row is found only when tbDemandInfo holds a DemandID equal to the CustomerID being
			// asked for; the join makes the filtered DemandID equal to the customer's ID.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerCode]
					,[tbCustomer].[Abbreviation]
				FROM
					[tbCustomer]
					INNER JOIN
					[tbDemandInfo] ON [tbCustomer].[CustomerID] = [tbDemandInfo].[DemandID]
				WHERE
					[tbDemandInfo].[DemandID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Same column positions as the customer lookup: CustomerCode, then
					// Abbreviation.
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 需要者名を返す。
		/// </summary>
		/// <param name="code">需要者コード。</param>
		/// <param name="id">需要者ID。</param>
		/// <param name="name">需要者名。</param>
		public bool GetDemandName(string code, ref int id, ref string name)
		{
			// Keys on CustomerCode but admits only customers whose DemandRole equals 1;
			// tbDemandInfo is not consulted. Example: a customer with a tbDemandInfo row but
			// DemandRole 0 is found by ID yet missed by code.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerID]
					,[tbCustomer].[Abbreviation]
				FROM
					[tbCustomer]
				WHERE
					[tbCustomer].[DemandRole] = 1
					AND
					[tbCustomer].[CustomerCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// CustomerID is cast to int exactly as in the customer code lookup.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 得意先情報を返す。
		/// </summary>
		/// <param name="id">得意先ID。</param>
		/// <param name="code">得意先コード。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetDemandName(int id, ref string code, ref string name1, ref string name2)
		{
			// Adds tbBusinessConnection to the tbDemandInfo join, so a hit needs the customer, its
			// business-connection row and a demand row all to be present.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerCode]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbCustomer]
					INNER JOIN
					[tbBusinessConnection] ON [tbCustomer].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
					INNER JOIN
					[tbDemandInfo] ON [tbCustomer].[CustomerID] = [tbDemandInfo].[DemandID]
				WHERE
					[tbDemandInfo].[DemandID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Columns 1 and 2 are the two business-connection names; a NULL in either
					// comes back empty.
					code = reader[0].ToString();
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 得意先情報を返す。
		/// </summary>
		/// <param name="code">得意先コード。</param>
		/// <param name="id">得意先ID。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetDemandName(string code, ref int id, ref string name1, ref string name2)
		{
			// Combines the DemandRole = 1 filter with the tbBusinessConnection join; tbDemandInfo
			// plays no part in the code-keyed form.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbCustomer].[CustomerID]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbCustomer]
					INNER JOIN
					[tbBusinessConnection] ON [tbCustomer].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
				WHERE
					[tbCustomer].[DemandRole] = 1
					AND
					[tbCustomer].[CustomerCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Cast first, names after, so a failed cast leaves id, name1 and name2
					// untouched and the method returns false.
					id = (int)reader[0];
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		// 部門
		/// <summary>
		/// 部門名を返す。
		/// </summary>
		/// <param name="id">部門ID。</param>
		public string GetDepartmentName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// Department name for an ID: empty when the department is missing, a single space when
			// its name is blank.
			if ( GetDepartmentName(id, ref code, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 部門名を返す。
		/// </summary>
		/// <param name="code">部門コード。</param>
		public string GetDepartmentName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Department name for a code; the ID found is discarded.
			if ( GetDepartmentName(code, ref id, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 部門名を返す。
		/// </summary>
		/// <param name="id">部門ID。</param>
		/// <param name="code">部門コード。</param>
		/// <param name="name">部門名。</param>
		public bool GetDepartmentName(int id, ref string code, ref string name)
		{
			// Single-table lookup on tbDepartment keyed by DepartmentID, returning DepartmentCode
			// and DepartmentName.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbDepartment].[DepartmentCode]
					,[tbDepartment].[DepartmentName]
				FROM
					[tbDepartment]
				WHERE
					[tbDepartment].[DepartmentID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Code at position 0 and name at position 1, matching the SELECT list.
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 部門情報を返す。
		/// </summary>
		/// <param name="code">部門コード。</param>
		/// <param name="id">部門ID。</param>
		/// <param name="name">部門名。</param>
		public bool GetDepartmentName(string code, ref int id, ref string name)
		{
			// Filters tbDepartment on DepartmentCode and returns DepartmentID with DepartmentName.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbDepartment].[DepartmentID]
					,[tbDepartment].[DepartmentName]
				FROM
					[tbDepartment]
				WHERE
					[tbDepartment].[DepartmentCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// DepartmentID must come back as a boxed int for this cast to succeed.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		// 担当者
		/// <summary>
		/// 担当者名を返す。
		/// </summary>
		/// <param name="id">担当者ID。</param>
		public string GetChargePersonName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// Charge person name for an ID, with the same empty-for-missing and space-for-blank
			// result.
			if ( GetChargePersonName(id, ref code, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 担当者名を返す。
		/// </summary>
		/// <param name="code">担当者コード。</param>
		public string GetChargePersonName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Charge person name for a code; the ID found is discarded.
			if ( GetChargePersonName(code, ref id, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 担当者名を返す。
		/// </summary>
		/// <param name="id">担当者ID。</param>
		/// <param name="code">担当者コード。</param>
		/// <param name="name">担当者名。</param>
		public bool GetChargePersonName(int id, ref string code, ref string name)
		{
			// Single-table lookup on tbChargePerson by ChargePersonID, returning ChargePersonCode
			// and ChargePersonName.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbChargePerson].[ChargePersonCode]
					,[tbChargePerson].[ChargePersonName]
				FROM
					[tbChargePerson]
				WHERE
					[tbChargePerson].[ChargePersonID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 担当者情報を返す。
		/// </summary>
		/// <param name="code">担当者コード。</param>
		/// <param name="id">担当者ID。</param>
		/// <param name="name">担当者名。</param>
		public bool GetChargePersonName(string code, ref int id, ref string name)
		{
			// Reverse lookup on tbChargePerson: the code filters, and ChargePersonID plus the name
			// come back.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbChargePerson].[ChargePersonID]
					,[tbChargePerson].[ChargePersonName]
				FROM
					[tbChargePerson]
				WHERE
					[tbChargePerson].[ChargePersonCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// ChargePersonID is unboxed as int; any other type is a caught failure.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		// プロジェクト
		/// <summary>
		/// プロジェクト名を返す。
		/// </summary>
		/// <param name="id">プロジェクトID。</param>
		public string GetProjectName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// Project name for an ID: empty when the project is missing, a space when its name is
			// blank.
			if ( GetProjectName(id, ref code, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// プロジェクト名を返す。
		/// </summary>
		/// <param name="code">プロジェクトコード。</param>
		public string GetProjectName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Project name for a code; the ID found is discarded.
			if ( GetProjectName(code, ref id, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// プロジェクト名を返す。
		/// </summary>
		/// <param name="id">プロジェクトID。</param>
		/// <param name="code">プロジェクトコード。</param>
		/// <param name="name">プロジェクト名。</param>
		public bool GetProjectName(int id, ref string code, ref string name)
		{
			// Single-table lookup on tbProject by ProjectID, returning ProjectCode and
			// ProjectName.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbProject].[ProjectCode]
					,[tbProject].[ProjectName]
				FROM
					[tbProject]
				WHERE
					[tbProject].[ProjectID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// プロジェクト情報を返す。
		/// </summary>
		/// <param name="code">プロジェクトコード。</param>
		/// <param name="id">プロジェクトID。</param>
		/// <param name="name">プロジェクト名。</param>
		public bool GetProjectName(string code, ref int id, ref string name)
		{
			// Filters tbProject on ProjectCode and returns ProjectID with ProjectName.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbProject].[ProjectID]
					,[tbProject].[ProjectName]
				FROM
					[tbProject]
				WHERE
					[tbProject].[ProjectCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// ProjectID must arrive as int for the cast; otherwise the call returns false.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		/// <summary>
		/// 銀行名を返す。
		/// </summary>
		/// <param name="id">銀行ID。</param>
		public string GetBankName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// Bank name for an ID, following the same empty-versus-space rule as the other string
			// overloads.
			if ( GetBankName(id, ref code, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 銀行名を返す。
		/// </summary>
		/// <param name="code">銀行コード。</param>
		public string GetBankName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Bank name for a code; the ID found is discarded.
			if ( GetBankName(code, ref id, ref name) && name == string.Empty) { name = " "; }
			return name;
		}
		/// <summary>
		/// 銀行名を返す。
		/// </summary>
		/// <param name="id">銀行ID。</param>
		/// <param name="code">銀行コード。</param>
		/// <param name="name">銀行名。</param>
		public bool GetBankName(int id, ref string code, ref string name)
		{
			// Reads tbSA_CorpBankBasic, returning CorpBankCode and CorpBankName for a CorpBankID.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSA_CorpBankBasic].[CorpBankCode]
					,[tbSA_CorpBankBasic].[CorpBankName]
				FROM
					[tbSA_CorpBankBasic]
				WHERE
					[tbSA_CorpBankBasic].[CorpBankID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 銀行情報を返す。
		/// </summary>
		/// <param name="code">銀行コード。</param>
		/// <param name="id">銀行ID。</param>
		/// <param name="name">銀行名。</param>
		public bool GetBankName(string code, ref int id, ref string name)
		{
			// Filters tbSA_CorpBankBasic on CorpBankCode and returns CorpBankID with CorpBankName.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSA_CorpBankBasic].[CorpBankID]
					,[tbSA_CorpBankBasic].[CorpBankName]
				FROM
					[tbSA_CorpBankBasic]
				WHERE
					[tbSA_CorpBankBasic].[CorpBankCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// CorpBankID is unboxed as int; a NULL or a different numeric type ends as
					// false.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		// 発注者

		/// <summary>
		/// 発注者名を返す。
		/// </summary>
		/// <param name="id">仕入先ID。</param>
		public string GetSupplierName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// Returns the supplier's Abbreviation, mirroring the customer name lookup against
			// tbSupplier.
			if ( GetSupplierName(id, ref code, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 発注者名を返す。
		/// </summary>
		/// <param name="code">仕入先コード。</param>
		public string GetSupplierName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Supplier Abbreviation for a code; the SupplierID found is discarded.
			if ( GetSupplierName(code, ref id, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 発注者名を返す。
		/// </summary>
		/// <param name="id">仕入先ID。</param>
		/// <param name="code">仕入先コード。</param>
		/// <param name="name">仕入先名。</param>
		public bool GetSupplierName(int id, ref string code, ref string name)
		{
			// Keys on SupplierID and reads SupplierCode and Abbreviation from tbSupplier alone.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierCode]
					,[tbSupplier].[Abbreviation]
				FROM
					[tbSupplier]
				WHERE
					[tbSupplier].[SupplierID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 発注者名を返す。
		/// </summary>
		/// <param name="code">仕入先コード。</param>
		/// <param name="id">仕入先ID。</param>
		/// <param name="name">仕入先名。</param>
		public bool GetSupplierName(string code, ref int id, ref string name)
		{
			// Filters tbSupplier on SupplierCode and returns SupplierID with Abbreviation.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierID]
					,[tbSupplier].[Abbreviation]
				FROM
					[tbSupplier]
				WHERE
					[tbSupplier].[SupplierCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// SupplierID is unboxed as int; on failure, name is not assigned either.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 発注者情報を返す。
		/// </summary>
		/// <param name="id">仕入先ID。</param>
		/// <param name="code">仕入先コード。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetSupplierName(int id, ref string code, ref string name1, ref string name2)
		{
			// The INNER JOIN to tbBusinessConnection means a supplier without a matching
			// business-connection row is reported as not found.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierCode]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbSupplier]
				INNER JOIN
					[tbBusinessConnection] ON [tbSupplier].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
				WHERE
					[tbSupplier].[SupplierID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Code, name1 and name2 by position; NULL names become empty.
					code = reader[0].ToString();
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 発注者情報を返す。
		/// </summary>
		/// <param name="code">仕入先コード。</param>
		/// <param name="id">仕入先ID。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetSupplierName(string code, ref int id, ref string name1, ref string name2)
		{
			// Code-keyed form of the supplier business-connection lookup, with the same join
			// requirement.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierID]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbSupplier]
				INNER JOIN
					[tbBusinessConnection] ON [tbSupplier].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
				WHERE
					[tbSupplier].[SupplierCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// The int cast runs first, so a failure here leaves all three outputs
					// unchanged.
					id = (int)reader[0];
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		// 支払先
		/// <summary>
		/// 支払先名を返す。
		/// </summary>
		/// <param name="id">支払先ID。</param>
		public string GetPayeeName(int id)
		{
			string code = string.Empty;
			string name = string.Empty;
			// The payee name is tbSupplier.Abbreviation of a supplier that has a tbPayeeInfo row.
			// It is empty when there is no such row and a space when the name is blank.
			if ( GetPayeeName(id, ref code, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 支払先名を返す。
		/// </summary>
		/// <param name="code">支払先コード。</param>
		public string GetPayeeName(string code)
		{
			int id = 0;
			string name = string.Empty;
			// Goes through the code overload, which selects payees by PayeeRole = 1 instead of
			// tbPayeeInfo, so it can disagree with the ID overload for the same supplier.
			if ( GetPayeeName(code, ref id, ref name) && name == string.Empty ) { name = " "; }
			return name;
		}
		/// <summary>
		/// 支払先名を返す。
		/// </summary>
		/// <param name="id">支払先ID。</param>
		/// <param name="code">支払先コード。</param>
		/// <param name="name">支払先名。</param>
		public bool GetPayeeName(int id, ref string code, ref string name)
		{
			// A hit requires a tbPayeeInfo row whose PayeeID equals the SupplierID; suppliers
			// without one are reported as not found.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierCode]
					,[tbSupplier].[Abbreviation]
				FROM
					[tbSupplier]
					INNER JOIN
					[tbPayeeInfo] ON [tbSupplier].[SupplierID] = [tbPayeeInfo].[PayeeID]
				WHERE
					[tbPayeeInfo].[PayeeID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					code = reader[0].ToString();
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 支払先名を返す。
		/// </summary>
		/// <param name="code">支払先コード。</param>
		/// <param name="id">支払先ID。</param>
		/// <param name="name">支払先名。</param>
		public bool GetPayeeName(string code, ref int id, ref string name)
		{
			// Keys on SupplierCode and admits only suppliers whose PayeeRole equals 1, without
			// consulting tbPayeeInfo. Example: a supplier with PayeeRole 0 and a tbPayeeInfo row
			// is found by ID but missed by code.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierID]
					,[tbSupplier].[Abbreviation]
				FROM
					[tbSupplier]
				WHERE
					[tbSupplier].[PayeeRole] = 1
					AND
					[tbSupplier].[SupplierCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// SupplierID is unboxed as int, as in the supplier code lookup.
					id = (int)reader[0];
					name = reader[1].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 支払先情報を返す。
		/// </summary>
		/// <param name="id">支払先ID。</param>
		/// <param name="code">支払先コード。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetPayeeName(int id, ref string code, ref string name1, ref string name2)
		{
			// Joins both tbBusinessConnection and tbPayeeInfo, so the supplier, its
			// business-connection row and a payee row must all exist for true.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierCode]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbSupplier]
					INNER JOIN
					[tbBusinessConnection] ON [tbSupplier].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
					INNER JOIN
					[tbPayeeInfo] ON [tbSupplier].[SupplierID] = [tbPayeeInfo].[PayeeID]
				WHERE
					[tbPayeeInfo].[PayeeID] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.Int).Value = id;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Columns 1 and 2 are the business-connection names; NULL becomes empty.
					code = reader[0].ToString();
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					code = string.Empty;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}
		/// <summary>
		/// 支払先情報を返す。
		/// </summary>
		/// <param name="code">支払先コード。</param>
		/// <param name="id">支払先ID。</param>
		/// <param name="name1">取引先名１。</param>
		/// <param name="name2">取引先名２。</param>
		public bool GetPayeeName(string code, ref int id, ref string name1, ref string name2)
		{
			// Uses the PayeeRole = 1 filter plus the tbBusinessConnection join; tbPayeeInfo is not
			// involved in the code-keyed form.
			bool ret = false;

			//# データベースに接続
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(_connectionString);

			//# SQL文を作成
			cmd.CommandText =
				@"
				SELECT
					 [tbSupplier].[SupplierID]
					,[tbBusinessConnection].[BusinessConnectionName1]
					,[tbBusinessConnection].[BusinessConnectionName2]
				FROM
					[tbSupplier]
					INNER JOIN
					[tbBusinessConnection] ON [tbSupplier].[BusinessConnectionID] = [tbBusinessConnection].[BusinessConnectionID]
				WHERE
					[tbSupplier].[PayeeRole] = 1
					AND
					[tbSupplier].[SupplierCode] = @key
			";

			//# パラメータ作成
			cmd.Parameters.Add("@key", SqlDbType.NVarChar).Value = code;

			SqlDataReader reader = null;

			try
			{
				//# 読み取り専用、順方向
				cmd.Connection.Open();
				reader = cmd.ExecuteReader();

				//# 一行読み取る
				if ( reader.Read() )
				{
					// Cast before the names, so a cast failure leaves id, name1 and name2 as
					// passed in.
					id = (int)reader[0];
					name1 = reader[1].ToString();
					name2 = reader[2].ToString();
					ret = true;
				}
				else
				{
					id = 0;
					name1 = string.Empty;
					name2 = string.Empty;
					ret = false;
				}
			}
			catch
			{}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				cmd.Connection.Close();
				cmd.Dispose();
			}
			return ret;
		}

		/// <summary>
		/// コネクション文字列を取得/設定する。
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			// Takes effect on the next lookup, because each one reads the field when it builds its
			// connection. A lookup already running keeps the connection it built.
			set { _connectionString = value; }
		}
	}
}
