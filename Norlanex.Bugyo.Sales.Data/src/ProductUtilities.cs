/*
 * Reads the products that have a row in tbInstallRegistry, ordered by ProductCode, and turns each
 * row into a BugyoProduct through TranslateData; each call opens its own connection from the
 * string given at construction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace Norlanex.Bugyo.Sales.Data
{
	/// <summary>
	/// ProductUtilities クラスの概要の説明です
	/// </summary>
	public class ProductUtilities
	{

		private String _connectionString;

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProductUtilities(string connectionString)
		{
			_connectionString = connectionString;
		}

		#endregion

		/// <summary>
		/// 商品リストを取得する(インストール商品のみ)
		/// </summary>
		/// <returns>
		/// 商品情報が格納されているBugyoProduct型のリスト
		/// </returns>
		public List<BugyoProduct> GetInstallProduct()
		{

			List<BugyoProduct> list = new List<BugyoProduct>();

			try
			{
				using (SqlConnection cn = new SqlConnection(_connectionString))
				{

					SqlCommand cmd = new SqlCommand();
					cmd.Connection = cn;
					cmd.CommandText = @"
						SELECT *
						  FROM tbProduct
						 WHERE ProductID in (SELECT ProductID FROM tbInstallRegistry)
						 ORDER BY ProductCode
					";
					cn.Open();
					SqlDataReader reader = cmd.ExecuteReader();
					while (reader.Read())
					{
						BugyoProduct pi = new BugyoProduct();
						pi.TranslateData(reader);

						list.Add(pi);
					}
					reader.Close();
					cn.Close();
				}
			}
			catch
			{
				// Any failure, a cast error in TranslateData included, yields null instead of a
				// partial list, so callers must tell null (failure) from an empty list (nothing
				// installed).
				list = null;
			}

			return list;
		}

	}
}
