/*
 * Menu and context-menu handlers for the main form, plus the helpers they use. Toggle items follow
 * one pattern: the click handler flips a value in Settings.Default, saves it, and writes it back
 * to the item's Checked. Any matching CheckedChanged handler then applies the change, such as
 * TopMost or grid column settings. The column-freeze code works on gridResult. Under Mono it reads
 * each column's Frozen flag instead of filtering by element state. Other items open modal dialogs
 * or hand off to the form's own search, refresh, export and mode methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Norlanex.Data;
using Norlanex.Extensions;
using PelreLio.Motocho.Win.App.Common;
using PelreLio.Motocho.Win.App.Properties;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Forms;

namespace PelreLio.Motocho.Win.App {
    /// <summary>
    /// メインフォームクラスです。
    /// </summary>
    public partial class MainForm : NorlanexBaseForm {

        #region プライべートメソッド

        /// <summary>
        /// Only the font family of the chosen font is copied to the form, the menu, the two panels
        /// and the header panel's labels. Each of these keeps its own size and style, except the
        /// form itself, which is forced to Regular.
        /// </summary>
        private void fontSetting(Font font) {
            this.Font = new Font(font.FontFamily, this.Font.Size, FontStyle.Regular);
            this.menuStrip.Font = new Font(font.FontFamily, this.menuStrip.Font.Size, this.menuStrip.Font.Style);
            this.panelBusinessConnection.Font = new Font(font.FontFamily, this.panelBusinessConnection.Font.Size, this.panelBusinessConnection.Font.Style);
            this.panelGoods.Font = new Font(font.FontFamily, this.panelGoods.Font.Size, this.panelGoods.Font.Style);
            this.panelHeader.Font = new Font(font.FontFamily, this.panelHeader.Font.Size, this.panelHeader.Font.Style);
            // Only direct children of panelHeader are visited, so labels nested inside another
            // container there keep their old family.
            foreach (Control c in this.panelHeader.Controls) {
                if (c is Label) {
                    (c as Label).Font = new Font(font.FontFamily, (c as Label).Font.Size, (c as Label).Font.Style);
                }
            }

            // The grid, its cells (the designer gives them a font of their own) and its context
            // menu take the full chosen font, size and style included.
            // The dialog limits the size to 8 to 15 points.
            this.contextMenuGrid.Font = font;
            this.gridResult.Font = font;
            this.gridResult.DefaultCellStyle.Font = font;
        }

        /// <summary>
        /// 現在、固定表示されている最終列を取得します。
        /// </summary>
        /// <returns></returns>
        private DataGridViewColumn GetFrozenColumn() {
            // Returns null when no column is frozen. FrozenColumn treats null as "nothing frozen,
            // so freeze". Both paths ask for columns that are both Frozen and Visible, excluding
            // no state.
            if (MonoHost.IsMono) {
                return this.FrozenColumnsByFlag().LastOrDefault();
            }
            return this.gridResult.Columns.GetLastColumn(DataGridViewElementStates.Frozen | DataGridViewElementStates.Visible, DataGridViewElementStates.None);
        }

        /// <summary>
        /// Mono leaves Frozen out of a column's State, so there the state filter finds nothing: the
        /// frozen, visible columns read from their Frozen flags, in display order.
        /// </summary>
        private IEnumerable<DataGridViewColumn> FrozenColumnsByFlag() {
            // Ordering by DisplayIndex makes First() the leftmost frozen column and Last() the
            // rightmost, matching what GetFirstColumn and GetLastColumn return on other runtimes.
            return this.gridResult.Columns.Cast<DataGridViewColumn>().Where(c => c.Frozen && c.Visible).OrderBy(c => c.DisplayIndex);
        }

        /// <summary>
        /// 列固定します。
        /// </summary>
        /// <param name="columnIndex"></param>
        private void FrozenColumn(int columnIndex) {
            // 現在固定されている列を確認。
            DataGridViewColumn frozenLastColumn = this.gridResult.Columns.GetLastColumn(DataGridViewElementStates.Frozen | DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            // The state-based lookup above is kept but then replaced, because under Mono it would
            // report no frozen column even when one exists.
            if (MonoHost.IsMono) {
                frozenLastColumn = this.GetFrozenColumn();
            }

            // 固定列なし。
            if (frozenLastColumn == null) {
                //「列に固定」処理
                this.gridResult.Columns[columnIndex].Frozen = true;
                // 列ヘッダの枠線調整
                this.gridResult.Columns[columnIndex].DividerWidth = 2;

                // In WinForms, freezing a column freezes every column to its left in display order
                // as well. The divider width of 2 marks the right edge of the frozen block.
                return;
            }

            //「固定列を解除」処理
            // 固定されている先頭列を取得し、その列から固定を解除する。
            DataGridViewColumn frozenFirstColumn = this.gridResult.Columns.GetFirstColumn(DataGridViewElementStates.Frozen | DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            // This path runs only when frozenLastColumn was found, so under Mono the flag list is
            // non-empty and First() has a column to return.
            if (MonoHost.IsMono) {
                frozenFirstColumn = this.FrozenColumnsByFlag().First();
            }
            // Unfreezing the leftmost frozen column releases it and every column to its right, so
            // the whole frozen block is dropped whichever column was right-clicked. columnIndex is
            // not used on this path.
            this.gridResult.Columns[frozenFirstColumn.Index].Frozen = false;
            // 列ヘッダーの枠線調整
            this.gridResult.Columns[frozenLastColumn.Index].DividerWidth = 0;
        }

        /// <summary>
        /// 固定列の背景色を調整します。
        /// </summary>
        /// <param name="columnIndex">固定列のインデックス</param>
        /// <param name="frozen">解除なしの場合はtrue</param>
        private void ChangeColorFrozenColumn(int columnIndex, bool frozen) {
            // A null style removes the cell's own style, so the cell falls back to the grid's
            // inherited style. With frozen true, every cell in the column gets the header default
            // style object instead.
            DataGridViewCellStyle style = null;

            if (frozen) {
                style = this.gridResult.ColumnHeadersDefaultCellStyle;
            }
            // Rows.Count is read on each pass, and on a grid with no rows the loop does nothing.
            for (int i = 0; i < this.gridResult.Rows.Count; i++) {
                this.gridResult[columnIndex, i].Style = style;
            }
        }

        /// <summary>
        /// 表示パターンの選択を有効にするかを設定します。
        /// </summary>
        /// <param name="enabled"></param>
        private void SetDisplayPatternEnabled(bool enabled) {
            // The five display-pattern radio buttons and the pattern-settings button are always
            // enabled or disabled together.
            this.radioDisplayPattern1.Enabled = enabled;
            this.radioDisplayPattern2.Enabled = enabled;
            this.radioDisplayPattern3.Enabled = enabled;
            this.radioDisplayPattern4.Enabled = enabled;
            this.radioDisplayPattern5.Enabled = enabled;
            this.buttonPatternSetteing.Enabled = enabled;
        }

        #endregion

        #region メニューイベントハンドラ

        /// <summary>
        /// 常に前画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemAlwaysOnFront_Click(object sender, EventArgs e) {
            // The new value comes from the item's current check state, not from the stored
            // setting. Setting Checked afterwards raises CheckedChanged, which is what actually
            // changes TopMost.
            Settings.Default.AlwaysOnTop = !this.menuItemAlwaysOnTop.Checked;
            Settings.Default.Save();
            this.menuItemAlwaysOnTop.Checked = Settings.Default.AlwaysOnTop;
        }


        /// <summary>
        /// 常に前画面表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemAlwaysOnTop_CheckedChanged(object sender, EventArgs e) {
            // TopMost follows the item's check state, so any change to Checked takes effect here,
            // including the one made by the click handler.
            this.TopMost = (sender as ToolStripMenuItem).Checked;
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemFont_Click(object sender, EventArgs e) {
            FontDialog dialog = new FontDialog();
            // The dialog opens on the stored font, so the user edits the last choice rather than
            // the form's current font.
            dialog.Font = Settings.Default.FontSetting;
            dialog.MaxSize = 15;
            dialog.MinSize = 8;
            dialog.FontMustExist = true;
            dialog.AllowVerticalFonts = false;
            dialog.ScriptsOnly = true;
            dialog.ShowColor = false;
            dialog.ShowEffects = false;
            dialog.FixedPitchOnly = false;
            dialog.AllowVectorFonts = true;

            // Any result other than Cancel is taken as acceptance.
            if (dialog.ShowDialog() != DialogResult.Cancel) {
                Settings.Default.FontSetting = dialog.Font;
                this.fontSetting(Settings.Default.FontSetting);
                // Widening the form by one pixel and restoring it raises the form's resize
                // handling, so layout runs again with the new fonts while the final size stays the
                // same.
                this.Size = new Size(this.Size.Width + 1, this.Size.Height);
                this.Size = new Size(this.Size.Width - 1, this.Size.Height);
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemQuit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// アクセス設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemBugyoSetting_Click(object sender, EventArgs e) {
            // The settings form receives the config folder and the I8 and I10 selection flags, and
            // it is disposed by the using block whatever the dialog result.
            using (Norlanex.Bugyo.Connection.BugyoConnectionSettingForm form = new Norlanex.Bugyo.Connection.BugyoConnectionSettingForm(MotochoWinApp.AppContainer.ConfigFileFolder, BugyoSeriesSelectionFlag.I8 | BugyoSeriesSelectionFlag.I10)) {
                if (form.ShowDialog(this) == DialogResult.OK) {
                    // Only OK leads here. The user is warned that the connection environment
                    // changed and the main form closes.
                    MessageDialog.Warning("奉行製品の接続環境が更新されました。\r\nシステムを終了します。");
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 接続先確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSearchDatabase_Click(object sender, EventArgs e) {
            // Shown modally with this form as owner, then disposed explicitly once the dialog
            // returns.
            ConnectDatabaseSettingForm form = new ConnectDatabaseSettingForm();
            form.ShowDialog(this);
            form.Dispose();
            form = null;
        }

        /// <summary>
        /// グループマスタ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemGroupMaster_Click(object sender, EventArgs e) {
            using (GroupMasterForm form = new GroupMasterForm()) {
                // The group master form receives the current SearchMode before it opens. It is
                // shown without an owner.
                form.Mode = this.SearchMode;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemVersion_Click(object sender, EventArgs e) {
            VersionDialog form = new VersionDialog();

            form.ShowDialog(this);
            form.Dispose();
            form = null;
        }

        #region 製品ガイド

        /// <summary>
        /// 製品ガイド起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemGuide_Click(object sender, EventArgs e) {
            // Opens the product guide at the entry for the main screen.
            AppLib.ShowGuideDialog(GuideIndex.Main);
        }



        #endregion

        #endregion メニュー系イベント...

        #region ツールメニュー系イベント

        /// <summary>
        /// データ更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemRefleshData_Click(object sender, EventArgs e) {
            // These tool-menu items only delegate to the form's own refresh, search, export and
            // mode-change methods.
            this.RefleshData();
        }

        /// <summary>
        /// データ検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSearchData_Click(object sender, EventArgs e) {
            this.SearchData();
        }

        /// <summary>
        /// データ出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemExportData_Click(object sender, EventArgs e) {
            this.ExportData();
        }

        /// <summary>
        /// モード切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemModeChange_Click(object sender, EventArgs e) {
            this.ModeChange();
        }

        #endregion ツールメニュー系イベント...

        #region ColumnHeader

        /// <summary>
        /// 得意先・仕入先の列を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemHeaderDisplayBusinessConnection_Click(object sender, EventArgs e) {
            // Same toggle pattern as always-on-top. The Checked assignment raises the
            // CheckedChanged handler below, which rebuilds the grid columns.
            Settings.Default.HeaderDisplayBusinessConnection = !this.menuItemHeaderDisplayBusinessConnection.Checked;
            Settings.Default.Save();
            this.menuItemHeaderDisplayBusinessConnection.Checked = Settings.Default.HeaderDisplayBusinessConnection;
        }

        /// <summary>
        /// 商品の列を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemHeaderDisplayGoods_Click(object sender, EventArgs e) {
            // Same toggle pattern for the goods columns, which also ends in SetGridCulumnProperty
            // through CheckedChanged.
            Settings.Default.HeaderDisplayGoods = !this.menuItemHeaderDisplayGoods.Checked;
            Settings.Default.Save();
            this.menuItemHeaderDisplayGoods.Checked = Settings.Default.HeaderDisplayGoods;
        }

        /// <summary>
        /// 得意先・仕入先の列を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemHeaderDisplayBusinessConnection_CheckedChanged(object sender, EventArgs e) {
            // Both header-display toggles re-run the same column setup, so each one applies the
            // current state of both settings.
            this.SetGridCulumnProperty();
        }

        /// <summary>
        /// 商品の列を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemHeaderDisplayGoods_CheckedChanged(object sender, EventArgs e) {
            this.SetGridCulumnProperty();
        }

        #endregion

        /// <summary>
        /// コードの数を右詰にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemAlignCodeFigure_Click(object sender, EventArgs e) {
            // Flips and saves AlignCodeFigure, then syncs the menu check with the stored value.
            Settings.Default.AlignCodeFigure = !this.menuItemAlignCodeFigure.Checked;
            Settings.Default.Save();
            this.menuItemAlignCodeFigure.Checked = Settings.Default.AlignCodeFigure;
        }

        #region 列の固定系

        /// <summary>
        /// 列固定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemFrozenColumn_Click(object sender, EventArgs e) {
            // チェック反転
            this.menuItemFrozenColumn.Checked = !this.menuItemFrozenColumn.Checked;
            // クリックしたのが列
            if (this._rightClickedColumn != null) {
                // The menu check was already flipped above, whether or not a column is present.
                // FrozenColumn decides between freezing and unfreezing from the grid's frozen
                // state, not from this check.
                this.FrozenColumn(this._rightClickedColumn.Index);
            }
            // Cleared after every click, so a later click without a freshly set column changes
            // nothing in the grid.
            this._rightClickedColumn = null;
        }

        /// <summary>
        /// 列固定
        /// のチェック状態が変わった。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemFrozenColumn_CheckedChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// 列非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemInvisibleColumn_Click(object sender, EventArgs e) {
            if (this._rightClickedColumn != null) {
                // The column is hidden first so that SetGridCulumnProperty works on the new
                // visibility.
                this._rightClickedColumn.Visible = false;
                this.SetGridCulumnProperty();
            }
            // Cleared whether or not a column was hidden, the same as in the freeze handler.
            this._rightClickedColumn = null;
        }

        #endregion

    }
}
