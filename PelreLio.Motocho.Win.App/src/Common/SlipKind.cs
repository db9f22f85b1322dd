namespace PelreLio.Motocho.Win.App.Common
{
    /// <summary>
    /// 伝票の種類（画面の起動モード）
    /// 名前はパターン設定XMLの要素名と設定ファイル名にも使われます。
    /// </summary>
    public enum SlipKind
    {
        /// <summary>未設定</summary>
        None = 0,
        /// <summary>売上伝票</summary>
        SalesSlip = 1,
        /// <summary>仕入伝票</summary>
        BuySlip = 2,
    }
}
