/*
 * Base form for the master search dialogs: it builds the designer controls and, through its second
 * constructor, keeps the application container that derived dialogs read through AppContainer.
 */
using System.Windows.Forms;

namespace PelreLio.Motocho.Win.App.SearchDialog
{
    /// <summary>
    /// マスタ検索ダイアログの基本クラス
    /// 検索方法、コード・名称の入力欄、検索ボタン、結果一覧、OK／キャンセルボタン、ステータスバーを持ちます。
    /// 検索と選択の処理は派生クラスが行います。
    /// </summary>
    public partial class BaseSearchDialog : Form
    {
        /// <summary>
        /// 行を選択せずにOKを押した時のメッセージ
        /// </summary>
        protected readonly string _OK_RESULT_MES_NON = "一覧から選択して下さい。";

        /// <summary>
        /// アプリケーションコンテナ（会社データベースの接続文字列を持つ）
        /// </summary>
        public MotochoAppContainer AppContainer { get; private set; }

        /// <summary>
        /// デザイナ用コンストラクタ
        /// </summary>
        public BaseSearchDialog()
        {
            // This constructor leaves AppContainer null, so code that relies on the container must
            // use the other constructor.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appContainer">アプリケーションコンテナ</param>
        public BaseSearchDialog(MotochoAppContainer appContainer)
        {
            InitializeComponent();
            // The container is stored as given, with no null check, and the private setter keeps
            // it fixed afterwards.
            this.AppContainer = appContainer;
        }
    }
}
