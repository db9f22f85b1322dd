namespace PelreLio.Motocho.Win.App.SearchDialog
{
    /// <summary>
    /// 検索方法（値は検索ダイアログの検索方法コンボのキー）
    /// </summary>
    public enum SearchItems
    {
        /// <summary>コード検索</summary>
        Code = 1,
        /// <summary>名称（略称）検索</summary>
        Name = 2,
        /// <summary>カナ検索</summary>
        Kana = 3,
    }
}
