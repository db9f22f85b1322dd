/*
 * Holds one product row; ProductUtilities creates one per row read from its product query and
 * calls TranslateData on the reader's current row.
 */
using System;
using System.Data.SqlClient;


namespace Norlanex.Bugyo.Sales.Data
{
	/// <summary>
	///BugyoProduct クラスの概要の説明です
	/// </summary>
	public class BugyoProduct
	{

		//製品情報
		public Guid ProductID { get; set; }
		public string ProductCode { get; set; }
		public string ProductType { get; set; }
		public string ProductName { get; set; }
		public string Abbreviation { get; set; }
		public Byte ProductRole { get; set; }			//利用可能ユーザー	
		public string ProductXML { get; set; }

		public void TranslateData(SqlDataReader reader)
		{
			// Guid and Byte casts need non-null uniqueidentifier and tinyint columns, else
			// InvalidCastException; NULL string columns become empty strings.
			this.ProductID = (Guid)reader["ProductID"];
			this.ProductCode = reader["ProductCode"].ToString();
			this.ProductType = reader["ProductType"].ToString();
			this.ProductName = reader["ProductName"].ToString();			
			this.Abbreviation = reader["Abbreviation"].ToString();
			this.ProductRole = (Byte)reader["ProductRole"];
			this.ProductXML = reader["ProductXML"].ToString();
		}

	}
}
