namespace PelreLio.Motocho.Win.App.Common
{
    /// <summary>
    /// 操作ガイドの区画番号
    /// 値は MotochoGuide.rtf の「[Index]=n」と一致させ、連番にすること（次の番号が区画の終わりになる）。
    /// </summary>
    public enum GuideIndex
    {
        /// <summary>メイン画面</summary>
        Main = 1,
        /// <summary>検索条件の指定</summary>
        SearchCondition = 2,
        /// <summary>表示パターンの設定</summary>
        DisplayPattern = 3,
        /// <summary>グループ登録</summary>
        Group = 4,
        /// <summary>検索データ領域設定</summary>
        ConnectDatabaseSetting = 5,
        /// <summary>検索データ領域の期間設定</summary>
        ConnectSubDatabaseSetting = 6,
    }
}
