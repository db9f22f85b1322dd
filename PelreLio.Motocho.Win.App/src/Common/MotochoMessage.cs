/*
 * Keeps the application's fixed Japanese message texts in one place: error texts for failing to
 * reach the resource or company database and for an unregistered goods code, and guide texts
 * describing screen actions such as re-search, search, clipboard export, sales/purchase switching,
 * quick search, help and display patterns.
 */
namespace PelreLio.Motocho.Win.App.Common
{
    /// <summary>
    /// Every member is a const, so callers read MotochoMessage.Name without an instance; embedded
    /// \r\n or \n sequences break the dialog text into lines.
    /// </summary>
    public class MotochoMessage
    {
        #region ビジネスルールによるエラーメッセージを定義
        // 奉行製品リソースＤＢへの接続エラー
        public const string BugyoResorceDBConnectError         = "奉行データベースに接続できません！\r\n（リソースデータベース）";

        // 奉行製品会社DBへの接続エラー
        public const string BugyoCorpDBConnectError            = "奉行データベースに接続できません！\r\n（会社データベース）";


        // 商品が登録されていません
        public const string GoodsCodeNotFound = @"商品が登録されていません。";
        #endregion

        #region ビジネスルールによる情報メッセージを定義
        // 再検索
        public const string GuideRefleshData = @"すでに「検索条件」画面で入力した条件で、明細を再表示します。";

        // 検索
        public const string GuideSearchData = @"検索条件画面を起動し、異なる検索条件を入力することができます。";

        // Excelへコピー
        public const string GuideExportData = @"現在表示されている明細をExcel等へ貼り付けたい際に使用します。明細はクリップボードにコピーされます。";

        // 売上/仕入
        public const string GuideModeChange = @"検索対象の伝票を切り替えます。　[売上伝票] ⇔ [仕入伝票]";

        // クイック検索
        public const string GuideQuickSearch = "入力したキーワードで検索を実行します。\n▼ボタン押下により、過去の履歴から再検索可能です。\n\n【検索対象項目】\n伝票番号／得意先(仕入先)名１・２／得意先(仕入先)担当者名／直送先名１／摘要１～３／商品名１～３／摘要／備考";

        // ガイド
        public const string GuideHelp = @"ガイドを表示します。";

        // 表示パターン
        public const string GuideDisplayPattern = @"表示したい項目を任意に選択し、５種類のパターンを登録することができます。";

        #endregion
    }
}
