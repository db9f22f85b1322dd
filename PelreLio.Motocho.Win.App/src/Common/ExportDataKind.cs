namespace PelreLio.Motocho.Win.App.Common
{
    /// <summary>
    /// 転送するデータの範囲（値は転送ダイアログのラジオボタンのキー）
    /// </summary>
    public enum ExportDataKind
    {
        /// <summary>選択された行のみ転送</summary>
        SelectedRows = 1,
        /// <summary>すべての行を転送</summary>
        AllRows = 2,
    }
}
