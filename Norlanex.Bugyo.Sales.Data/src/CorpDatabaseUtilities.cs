/*
 * Reads company database entries from a registry database reached through the connection string
 * given to the constructor. Each query selects rows of tbCorpDatabaseContext whose DatabaseID is
 * also registered in tbIntegrateRegistry with CorpDataType 'SA'. It uses SQL Server's XML value()
 * method to flatten the CorpData column into underscore-prefixed columns, which
 * CorpDatabaseContext.TranslateData maps back to properties. Every method opens and closes its own
 * connection and reports a failure by returning null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Norlanex.Bugyo.Sales.Data
{
	public class CorpDatabaseUtilities
	{
		private String _connectionString;

		public CorpDatabaseUtilities(String connectionString)
		{
			_connectionString = connectionString;
		}


		#region 企業DB情報取得

		/// <summary>
		/// Returns all matching companies ordered by entity code, then by period start; an empty
		/// list means there were no rows, while null means the connection or the query failed.
		/// </summary>
		public List<CorpDatabaseContext> GetCorpDatabaseList()
		{
			List<CorpDatabaseContext> list = new List<CorpDatabaseContext>();

			try
			{
				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					SqlCommand command = new SqlCommand();
					command.Connection = connection;
					// Each value() call takes the first Node under ZenvivoCorpData whose key
					// attribute matches and converts it to the given SQL type; a missing node
					// yields NULL, except for EraIndicate, which ISNULL turns into 0.
					command.CommandText = @"
						SELECT
							 [AuthorityID]
							,[DatabaseID]
							,[DatabaseName]
							,[ServerID]
							,[EntityCode]
							,[EntityName]
							,[CreateDate]
							,[Memo]
							,[UserID]
							,[UserAccount]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityCode""])[1]', 'varchar(256)') AS [_EntityCode]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName1Kana""])[1]', 'varchar(256)') AS [_EntityName1Kana]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName1""])[1]', 'varchar(256)') AS [_EntityName1]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName2""])[1]', 'varchar(256)') AS [_EntityName2]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""ZipCode""])[1]', 'varchar(256)') AS [_ZipCode]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""AddressKana""])[1]', 'varchar(256)') AS [_AddressKana]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""Address1""])[1]', 'varchar(256)') AS [_Address1]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""Address2""])[1]', 'varchar(256)') AS [_Address2]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""TelephoneNumber""])[1]', 'varchar(256)') AS [_TelephoneNumber]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""FaxNumber""])[1]', 'varchar(256)') AS [_FaxNumber]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirectorKana""])[1]', 'varchar(256)') AS [_RepresentativeDirectorKana]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirector""])[1]', 'varchar(256)') AS [_RepresentativeDirector]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirectorTitle""])[1]', 'varchar(256)') AS [_RepresentativeDirectorTitle]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""PeriodStartDate""])[1]', 'DateTime') AS [_PeriodStartDate]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""PeriodEndDate""])[1]', 'DateTime') AS [_PeriodEndDate]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""inputStartMonth_SA""])[1]', 'DateTime') AS [_InputStartMonth_SA]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""OpeningBalanceInputMonth""])[1]', 'DateTime') AS [_OpeningBalanceInputMonth]
							,ISNULL([CorpData].value('(ZenvivoCorpData/Node[@key=""EraIndicate""])[1]', 'int'),0) AS [_EraIndicate]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""FinancialYearEnd""])[1]', 'varchar(256)') AS [_FinancialYearEnd]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""InitializeSA""])[1]', 'bit') AS [_InitializeSA]
						FROM
							tbCorpDatabaseContext
						WHERE
							DatabaseID in (SELECT DatabaseID FROM tbIntegrateRegistry WHERE CorpDataType = 'SA')
						ORDER BY
							EntityCode, _PeriodStartDate
					";

					connection.Open();
					SqlDataReader reader = command.ExecuteReader();
					while (reader.Read())
					{
						CorpDatabaseContext context = new CorpDatabaseContext();
						// A row that TranslateData cannot map, for example one with a NULL date,
						// is skipped and the loop goes on, so the list can hold fewer entries than
						// the query returned.
						try
						{
							context.TranslateData(reader);
							list.Add(context);
						}
						catch
						{
						}
					}
					// The reader is closed before the connection; the using block still disposes
					// the connection if an exception skips these lines.
					reader.Close();
					connection.Close();
				}
			}
			catch
			{
				// Any rows already read are dropped, so callers get null and never a partial list.
				list = null;
			}
			return list;
		}

		/// <summary>
		/// Looks up a single company by its DatabaseID and returns null when no registered row
		/// matches or when anything fails, including a row that TranslateData cannot map.
		/// </summary>
		public CorpDatabaseContext GetCorpDatabaseContext(Guid databaseID)
		{
			CorpDatabaseContext context = null;

			try
			{
				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					SqlCommand command = new SqlCommand();
					command.Connection = connection;
					// Same columns as GetCorpDatabaseList, narrowed to one DatabaseID and with no
					// ordering.
					command.CommandText = @"
						SELECT
							 [AuthorityID]
							,[DatabaseID]
							,[DatabaseName]
							,[ServerID]
							,[EntityCode]
							,[EntityName]
							,[CreateDate]
							,[Memo]
							,[UserID]
							,[UserAccount]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityCode""])[1]', 'varchar(256)') AS [_EntityCode]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName1Kana""])[1]', 'varchar(256)') AS [_EntityName1Kana]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName1""])[1]', 'varchar(256)') AS [_EntityName1]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""EntityName2""])[1]', 'varchar(256)') AS [_EntityName2]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""ZipCode""])[1]', 'varchar(256)') AS [_ZipCode]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""AddressKana""])[1]', 'varchar(256)') AS [_AddressKana]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""Address1""])[1]', 'varchar(256)') AS [_Address1]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""Address2""])[1]', 'varchar(256)') AS [_Address2]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""TelephoneNumber""])[1]', 'varchar(256)') AS [_TelephoneNumber]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""FaxNumber""])[1]', 'varchar(256)') AS [_FaxNumber]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirectorKana""])[1]', 'varchar(256)') AS [_RepresentativeDirectorKana]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirector""])[1]', 'varchar(256)') AS [_RepresentativeDirector]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""RepresentativeDirectorTitle""])[1]', 'varchar(256)') AS [_RepresentativeDirectorTitle]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""PeriodStartDate""])[1]', 'DateTime') AS [_PeriodStartDate]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""PeriodEndDate""])[1]', 'DateTime') AS [_PeriodEndDate]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""inputStartMonth_SA""])[1]', 'DateTime') AS [_InputStartMonth_SA]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""OpeningBalanceInputMonth""])[1]', 'DateTime') AS [_OpeningBalanceInputMonth]
							,ISNULL([CorpData].value('(ZenvivoCorpData/Node[@key=""EraIndicate""])[1]', 'int'),0) AS [_EraIndicate]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""FinancialYearEnd""])[1]', 'varchar(256)') AS [_FinancialYearEnd]
							,[CorpData].value('(ZenvivoCorpData/Node[@key=""InitializeSA""])[1]', 'bit') AS [_InitializeSA]
						FROM
							tbCorpDatabaseContext
						WHERE
							DatabaseID in (SELECT DatabaseID FROM tbIntegrateRegistry WHERE CorpDataType = 'SA')
							AND DatabaseID = @DatabaseID
					";

					command.Parameters.Clear();
					// The ID goes in as a parameter, so the Guid reaches SQL Server as a typed
					// value and is not spliced into the query text.
					command.Parameters.AddWithValue("@DatabaseID", databaseID);

					connection.Open();
					SqlDataReader reader = command.ExecuteReader();
					// Each row read replaces context, so if several rows matched, the last one
					// would be returned.
					while (reader.Read())
					{
						context = new CorpDatabaseContext();
						context.TranslateData(reader);
					}
					reader.Close();
					connection.Close();
				}
			}
			catch
			{
				context = null;
			}
			return context;
		}

		/// <summary>
		/// Fetches only the database name for a registered DatabaseID, from the first matching row;
		/// null means no match or a failure.
		/// </summary>
		public string GetDatabaseName(Guid databaseID)
		{
			string databasename = null;

			try
			{
				using (SqlConnection connection = new SqlConnection(_connectionString))
				{
					SqlCommand command = new SqlCommand();
					command.Connection = connection;
					command.CommandText = @"
						SELECT
							[DatabaseName]
						FROM 
							tbCorpDatabaseContext
						WHERE
							DatabaseID in (SELECT DatabaseID FROM tbIntegrateRegistry WHERE CorpDataType = 'SA')
							AND DatabaseID = @DatabaseID
					";

					command.Parameters.Clear();
					command.Parameters.AddWithValue("@DatabaseID", databaseID);

					connection.Open();
					SqlDataReader reader = command.ExecuteReader();
					if (reader.Read())
					{
						// ToString turns a NULL name into an empty string, so an empty result and
						// a null result mean different things here.
						databasename = reader["DatabaseName"].ToString();
					}

					reader.Close();
					connection.Close();
				}
			}
			catch
			{
				databasename = null;
			}
			return databasename;
		}
		#endregion
	}
}
