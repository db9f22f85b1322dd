/*
 * Holds one row that describes a company database: its registry fields, plus company details taken
 * from an XML column and kept in the nested CorpDataXML. TranslateData fills both from a
 * SqlDataReader positioned on a row whose column names match the query in CorpDatabaseUtilities.
 * In that query, plain names are table columns and names prefixed with an underscore are values
 * pulled out of the XML. Clear resets every field to empty strings, Guid.Empty, DateTime.MinValue
 * or zero.
 */
using System;
using System.Data.SqlClient;

using Norlanex.Types;

namespace Norlanex.Bugyo.Sales.Data
{
	public class CorpDatabaseContext
	{
		#region プロパティ

		public int AuthorityID { get; set; }

		public Guid DatabaseID { get; set; }

		public string DatabaseName { get; set; }

		public Guid ServerID { get; set; }

		public string EntityCode { get; set; }

		public string EntityName { get; set; }

		public string Memo { get; set; }

		public DateTime CreateDate { get; set; }

		public int UserID { get; set; }

		public string UserAccount { get; set; }

		public CorpDataXML CorpData { get; set; }

		#endregion


		#region コンストラクタ

		public CorpDatabaseContext()
		{
			// CorpData must exist before Clear runs, because Clear also clears CorpData.
			CorpData = new CorpDataXML();
			Clear();
		}
		#endregion


		#region メソッド

		/// <summary>
		/// Leaves the object in the same state as a new instance, including the nested company
		/// details.
		/// </summary>
		public void Clear()
		{
			this.AuthorityID = 0;
			this.DatabaseID = Guid.Empty;
			this.DatabaseName = string.Empty;
			this.ServerID = Guid.Empty;
			this.EntityCode = string.Empty;
			this.EntityName = string.Empty;
			this.Memo = string.Empty;
			this.CreateDate = DateTime.MinValue;
			this.UserID = 0;
			this.UserAccount = string.Empty;

			this.CorpData.Clear();
		}

		public void TranslateData(SqlDataReader reader)
		{
			// Direct casts such as (int) and (DateTime) throw InvalidCastException when the column
			// holds DBNull, while ToString on DBNull gives an empty string, so null text columns
			// become empty instead of failing.
			this.AuthorityID = (int)reader["AuthorityID"];
			this.DatabaseID = (Guid)reader["DatabaseID"];
			this.DatabaseName = reader["DatabaseName"].ToString();
			this.ServerID = (Guid)reader["ServerID"];
			this.EntityCode = reader["EntityCode"].ToString();
			this.EntityName = reader["EntityName"].ToString();
			this.Memo = reader["Memo"].ToString();
			this.CreateDate = (DateTime)reader["CreateDate"];
			this.UserID = (int)reader["UserID"];
			this.UserAccount = reader["UserAccount"].ToString();

			this.CorpData.EntityCode = reader["_EntityCode"].ToString();
			this.CorpData.EntityName1Kana = reader["_EntityName1Kana"].ToString();
			this.CorpData.EntityName1 = reader["_EntityName1"].ToString();
			this.CorpData.EntityName2 = reader["_EntityName2"].ToString();
			this.CorpData.ZipCode = reader["_ZipCode"].ToString();
			this.CorpData.AddressKana = reader["_AddressKana"].ToString();
			this.CorpData.Address1 = reader["_Address1"].ToString();
			this.CorpData.Address2 = reader["_Address2"].ToString();
			this.CorpData.TelephoneNumber = reader["_TelephoneNumber"].ToString();
			this.CorpData.FaxNumber = reader["_FaxNumber"].ToString();
			this.CorpData.RepresentativeDirectorKana = reader["_RepresentativeDirectorKana"].ToString();
			this.CorpData.RepresentativeDirector = reader["_RepresentativeDirector"].ToString();
			this.CorpData.RepresentativeDirectorTitle = reader["_RepresentativeDirectorTitle"].ToString();
			// The XML date fields come back NULL when their node is missing, so a company with no
			// period start date makes this cast throw.
			this.CorpData.PeriodStartDate = (DateTime)reader["_PeriodStartDate"];
			this.CorpData.PeriodEndDate = (DateTime)reader["_PeriodEndDate"];
			this.CorpData.InputStartMonth_SA = (DateTime)reader["_InputStartMonth_SA"];
			this.CorpData.OpeningBalanceInputMonth = (DateTime)reader["_OpeningBalanceInputMonth"];
			// The query turns a missing era into 0, so Enum.Parse receives a numeric string; a
			// numeric string parses to that numeric value even if no member has it.
			this.CorpData.EraIndicate = (EraIndicateType)Enum.Parse(typeof(EraIndicateType), reader["_EraIndicate"].ToString());
			this.CorpData.FinancialYearEnd = reader["_FinancialYearEnd"].ToString();
			// A missing InitializeSA node gives DBNull and makes this cast throw.
			this.CorpData.InitializeSA = (bool)reader["_InitializeSA"];
		}

		#endregion

		#region 内部クラス

		/// <summary>
		/// Holds the company details read from the XML column; its defaults come from Clear.
		/// </summary>
		public class CorpDataXML
		{
			#region プロパティ

			public string EntityCode { get; set; }

			public string EntityName1Kana { get; set; }

			public string EntityName1 { get; set; }

			public string EntityName2 { get; set; }

			public string ZipCode { get; set; }

			public string AddressKana { get; set; }

			public string Address1 { get; set; }

			public string Address2 { get; set; }

			public string TelephoneNumber { get; set; }

			public string FaxNumber { get; set; }

			public string RepresentativeDirectorKana { get; set; }

			public string RepresentativeDirector { get; set; }

			public string RepresentativeDirectorTitle { get; set; }

			public DateTime PeriodStartDate { get; set; }

			public DateTime PeriodEndDate { get; set; }

			public DateTime InputStartMonth_SA { get; set; }

			public DateTime OpeningBalanceInputMonth { get; set; }

			public EraIndicateType EraIndicate { get; set; }

			public string FinancialYearEnd { get; set; }

			public bool InitializeSA { get; set; }

			#endregion


			#region コンストラクタ

			public CorpDataXML()
			{
				Clear();
			}
			#endregion


			#region メソッド

			public void Clear()
			{
				this.EntityCode = string.Empty;
				this.EntityName1Kana = string.Empty;
				this.EntityName1 = string.Empty;
				this.EntityName2 = string.Empty;
				this.ZipCode = string.Empty;
				this.AddressKana = string.Empty;
				this.Address1 = string.Empty;
				this.Address2 = string.Empty;
				this.TelephoneNumber = string.Empty;
				this.FaxNumber = string.Empty;
				this.RepresentativeDirectorKana = string.Empty;
				this.RepresentativeDirector = string.Empty;
				this.RepresentativeDirectorTitle = string.Empty;
				this.PeriodStartDate = DateTime.MinValue;
				this.PeriodEndDate = DateTime.MinValue;
				this.InputStartMonth_SA = DateTime.MinValue;
				this.OpeningBalanceInputMonth = DateTime.MinValue;
				this.EraIndicate = EraIndicateType.Nothing;
				this.FinancialYearEnd = string.Empty;
				// Unlike the other fields, InitializeSA defaults to true rather than to its type's
				// zero value.
				this.InitializeSA = true;
			}
			#endregion
		}
		#endregion
	}
}
