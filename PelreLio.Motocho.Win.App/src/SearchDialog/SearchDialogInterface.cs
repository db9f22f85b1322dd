namespace PelreLio.Motocho.Win.App.SearchDialog
{
    /// <summary>
    /// マスタ検索ダイアログが実装するインターフェース
    /// </summary>
    public interface SearchDialogInterface
    {
        /// <summary>検索を実行し、一覧の件数を返します（失敗時は -1）。</summary>
        int SearchData(SearchItems searchType);

        /// <summary>画面中の全ての値をクリアします。</summary>
        void ClearScreen();

        /// <summary>選択されたID</summary>
        int SelectedID { get; }

        /// <summary>選択されたコード</summary>
        string SelectedCode { get; }

        /// <summary>選択された名称</summary>
        string SelectedName { get; }
    }
}
