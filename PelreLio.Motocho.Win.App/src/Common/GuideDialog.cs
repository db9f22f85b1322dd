/*
 * Shows one section of the operation guide rich-text file in a read-only box, or nothing when
 * built with the parameterless constructor. The GuideIndex constructor loads MotochoGuide.rtf from
 * the startup folder. It keeps only the text between that index's tag and the next index's tag,
 * and throws when the file or the start tag is missing. On load the window follows the AlwaysOnTop
 * setting, and Escape cancels the dialog.
 */
using System.IO;
using System.Windows.Forms;
using Norlanex.Win.Controls;
using Norlanex.Utilities;
using System;

namespace PelreLio.Motocho.Win.App.Common
{
    /// <summary>
    /// 操作ガイドを表示するモーダルダイアログ
    /// </summary>
    public partial class GuideDialog : NorlanexBaseForm
    {
        /// <summary>
        /// ガイドファイル内で使用されているインデックスタグ
        /// </summary>
        private const string INDEX_NAME = "[Index]=";

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GuideDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// インデックスを指定してガイドファイルから特定の区画のみを表示する
        /// </summary>
        /// <param name="guideIndex">表示したいガイドインデックス</param>
        public GuideDialog(GuideIndex guideIndex)
        {
            InitializeComponent();

            var guideFileName = PathLib.IncludeTrailingPathDelimiter(MotochoWinApp.AppContainer.StartupFolder) + @"MotochoGuide.rtf";

            // 指定した番号からタグを組み立てる
            var guideIndexCurrent = (int)guideIndex;
            // Tags are "[Index]=" followed by the enum's number, so index 3 spans from "[Index]=3"
            // to "[Index]=4".
            var startPosString = INDEX_NAME + guideIndexCurrent;
            var endPosString = INDEX_NAME + (guideIndexCurrent + 1);

            // ガイドファイルが存在するかどうかを確認する
            if (!File.Exists(guideFileName))
                throw new FileNotFoundException("ガイドファイルが存在しません。\nインストール環境を確認してください。");

            // リッチテキストファイルをロードする
            this.editRtf.LoadFile(guideFileName, RichTextBoxStreamType.RichText);

            // 指定した要素のみを残す条件分岐
            var startPos = 0;
            var endPos = 0;
            startPos = this.editRtf.Text.LastIndexOf(startPosString);
            if (startPos >= 0)
            {
                // 指定タグより前にあるテキストを削除する
                this.editRtf.Select(0, startPos + (startPosString.Length + 1));
                this.editRtf.SelectedRtf = string.Empty;

                // 指定タグより後にあるテキストを削除する
                endPos = this.editRtf.Text.LastIndexOf(endPosString);
                // The end tag is searched in the already shortened text. When no next tag exists,
                // as for the last section, everything after the start tag is kept.
                if (endPos >= 0)
                {
                    // Removes from the end tag up to, but not including, the final character of
                    // the remaining text.
                    this.editRtf.Select(endPos, this.editRtf.Text.Length - 1 - endPos);
                    this.editRtf.SelectedRtf = string.Empty;
                }

                // 読み取り専用にし、カーソル位置を先頭に戻す
                this.editRtf.ReadOnly = true;
                this.editRtf.SelectionStart = 0;
            }
            else
            {
                throw new ArgumentOutOfRangeException("範囲外のインデックスが指定されました。");
            }
        }

        private void GuideDialog_Load(object sender, System.EventArgs e)
        {
            // 最前面表示を設定する。
            this.TopMost = Properties.Settings.Default.AlwaysOnTop;
        }

        /// <summary>
        /// ESCキーが押されたことを検知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GuideDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so Escape reaches this handler even while the rich text
            // box has focus. Setting DialogResult closes a form shown with ShowDialog.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
