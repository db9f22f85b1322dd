namespace PelreLio.Motocho.Win.App.Common
{
    /// <summary>
    /// 除外条件の検索方法（値は除外条件タブのラジオボタンのキー）
    /// </summary>
    public enum SearchMethod
    {
        /// <summary>未設定</summary>
        None = 0,
        /// <summary>OR検索（条件のどれかに該当する明細があれば除外する）</summary>
        OR = 1,
        /// <summary>AND検索（条件のすべてに該当する明細があれば除外する）</summary>
        AND = 2,
    }
}
