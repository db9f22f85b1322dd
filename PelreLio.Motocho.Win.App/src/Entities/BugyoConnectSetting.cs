/*
 * Holds one row of connection settings as plain properties. Clear fills them with built-in
 * defaults, and TranslateData fills them from a SqlDataReader row. The constructor calls Clear, so
 * a new instance starts with defaults. A later TranslateData overwrites all seven properties, so
 * none of those defaults survive a read.
 */
namespace PelreLio.Motocho.Win.App.Entities
{
    /// <summary>
    /// BUGYO接続設定テーブルエンティティ
    /// </summary>
    public class BugyoConnectSetting : Norlanex.Data.NorlanexEntityInterface
    {
        #region ProperyEntity

        [System.ComponentModel.DisplayName("製品タイプ")]
        public string ProductType { get; set; }

        [System.ComponentModel.DisplayName("製品エディション")]
        public string Edition { get; set; }

        [System.ComponentModel.DisplayName("バージョン")]
        public decimal? Version { get; set; }

        [System.ComponentModel.DisplayName("入出荷管理オプション")]
        public byte? ShippingOptions { get; set; }

        [System.ComponentModel.DisplayName("ロット管理オプション")]
        public byte? LotOptions { get; set; }

        [System.ComponentModel.DisplayName("データソース")]
        public string DataSource { get; set; }

        [System.ComponentModel.DisplayName("リソースデータベース名")]
        public string ResourceDatabaseName { get; set; }

        #endregion ProperyEntity

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BugyoConnectSetting()
        {
            // Without this call, a new instance would have null strings and a null Version and
            // option values instead of the defaults.
            Clear();
        }

        #endregion コンストラクタ

        /// <summary>
        /// エンティティデータのクリア
        /// </summary>
        public void Clear()
        {
            // Two product types are packed into one string, separated by a semicolon.
            this.ProductType = "SALES;STOCK";
            this.Edition = "ERPN";
            this.Version = 15.2m;
            this.ShippingOptions = 0;
            this.LotOptions = 0;
            // DataSource is the only property Clear leaves null, so a default instance must be
            // given one before it is used.
            this.DataSource = null;
            this.ResourceDatabaseName = "zenvivo1mresource";
        }

        /// <summary>
        /// データリーダーからエンティティへの変換
        /// </summary>
        /// <param name="reader"></param>
        public void TranslateData(System.Data.SqlClient.SqlDataReader reader)
        {
            // Column names match the property names, and SqlDataReader's indexer throws
            // IndexOutOfRangeException when a named column is absent.
            this.ProductType = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(reader["ProductType"]);
            this.Edition = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(reader["Edition"]);
            // Version and both option bytes use the nullable helpers that match their nullable
            // property types.
            this.Version = Norlanex.Data.SqlLib.GetSqlDataRederFieldDecimalNull(reader["Version"]);
            this.ShippingOptions = Norlanex.Data.SqlLib.GetSqlDataRederFieldByteNull(reader["ShippingOptions"]);
            this.LotOptions = Norlanex.Data.SqlLib.GetSqlDataRederFieldByteNull(reader["LotOptions"]);
            this.DataSource = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(reader["DataSource"]);
            this.ResourceDatabaseName = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(reader["ResourceDatabaseName"]);
        }
    }
}
