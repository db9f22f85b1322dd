/*
 * Shows the saved search-condition patterns for one slip kind (or the exclusion-condition patterns
 * when Exclusion is set) and lets the user add, rename, delete and reorder them. On Shown,
 * patterns numbered 1, 2, … are read through SearchConditionPatterns until a load fails, and each
 * row's Tag gets a clone of that pattern's settings. Edits change only the rows and their Tag
 * objects. Nothing is written back until FormClosing, which drops stored numbers above the final
 * row count and then saves every row under its row position + 1. Every edit ends by recomputing
 * the arrow buttons through ArrowButtonEnabledSetting.
 */
#region Menber

using System;
using System.Windows.Forms;
using PelreLio.Motocho.Win.App.Common;

#endregion Menber

namespace PelreLio.Motocho.Win.App
{
	/// <summary>
	/// 検索条件パターン登録画面フォームクラス
	/// </summary>
	/// <remarks></remarks>
	public partial class SearchConditionPatternsSettingForm : Form
	{
		/// <summary>
		/// Row count right after loading on Shown. FormClosing compares it with the final count to
		/// find how many stored pattern numbers at the top end must be removed.
		/// </summary>
		private int beforeRowCount;
		/// <summary>
		/// Created in Shown and reused by FormClosing, whose saves go through its
		/// SelectedPatternSettings property.
		/// </summary>
		private SearchConditionPatterns patternSetting;
		/// <summary>
		/// Picks the window title prefix in Shown and is passed, with Exclusion, to the
		/// SearchConditionPatterns constructor.
		/// </summary>
		PelreLio.Motocho.Win.App.Common.SlipKind SearchMode;
		/// <summary>
		/// When true, the title uses the exclusion-pattern wording, and the flag is also passed to
		/// SearchConditionPatterns.
		/// </summary>
		bool Exclusion;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks></remarks>
		public SearchConditionPatternsSettingForm(PelreLio.Motocho.Win.App.Common.SlipKind _SearchMode, bool _Exclusion = false)
		{
			// The designer adds a placeholder row here; Shown clears the list before loading the
			// real patterns.
			InitializeComponent();
			// 検索モードをセットする。
			SearchMode = _SearchMode;
			Exclusion = _Exclusion;
		}

		#region イベント

		/// <summary>
		/// フォームShownイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void SearchConditionPatternsSettingForm_Shown(object sender, EventArgs e)
		{
            string Work = "検索条件パターン登録";
            if (Exclusion)
            {
                Work = "除外条件パターン登録";
            }
            // Only sales and buy slips get a new title; any other SlipKind keeps the designer's
            // title text.
            switch (SearchMode)
            {
                case PelreLio.Motocho.Win.App.Common.SlipKind.SalesSlip :
                    this.Text = "売上伝票 - " + Work.Trim();
                    break;
                case PelreLio.Motocho.Win.App.Common.SlipKind.BuySlip:
                    this.Text = "仕入伝票 - " + Work.Trim();
                    break;
            }
			// 一覧クリア
			listViewPatterns.Items.Clear();

			// 設定ファイル名初期化
            patternSetting = new SearchConditionPatterns(SearchMode, Exclusion);

			// 設定値を読み込み
			int PatternNo = 1;
            // Loading stops at the first number that fails to load. So stored patterns must be
            // numbered without gaps: if 1, 2 and 4 exist, only 1 and 2 appear.
            while (patternSetting.LoadPatternSettings(PatternNo))
			{
				// 該当パターンの検索条件を取得
                SearchConditionPatternSettings searchPattern = new SearchConditionPatternSettings();
                // Clone is a MemberwiseClone, so each row keeps its own settings object, separate
                // from SelectedPatternSettings, which the next LoadPatternSettings call uses.
                searchPattern = (SearchConditionPatternSettings)patternSetting.SelectedPatternSettings.Clone();

				// パターン一覧行を生成して設定
                ListViewItem row = new ListViewItem();
                // Text is the name shown in the list, and Tag carries the full conditions that
                // FormClosing saves.
                row.Text = searchPattern.PatternName;
                row.Tag = searchPattern;
                listViewPatterns.Items.Add(row);

				// カウントアップ
				PatternNo++;
			}
			// 検索条件初期化
            patternSetting.SelectedPatternSettings.Clear();
			// 設定画面オープン時の行数を保持
            beforeRowCount = listViewPatterns.Items.Count;
		}

		/// <summary>
		/// 上矢印ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonMoveUp_Click(System.Object sender, System.EventArgs e)
		{
			if (listViewPatterns.SelectedItems == null)
			{
				return;
			}
			if (listViewPatterns.SelectedItems.Count == 0)
			{
				return;
			}
			// 選択行が１行目だったら処理中止
			if (listViewPatterns.SelectedItems[0].Index == 0)
			{
				return;
			}

            // The row is moved by removing it and inserting it one place higher. For example, a
            // row at index 3 ends up at index 2, which is then selected and focused so the
            // highlight follows it.
            int index = listViewPatterns.SelectedItems[0].Index;
            ListViewItem row = listViewPatterns.SelectedItems[0];

            listViewPatterns.Items.RemoveAt(index);
            listViewPatterns.Items.Insert(index - 1, row);
            listViewPatterns.Items[index - 1].Selected = true;
            listViewPatterns.Focus();
			// Re-evaluates the arrows, since the row may now be first.
			ArrowButtonEnabledSetting();
		}

		/// <summary>
		/// 下矢印ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonMoveDown_Click(System.Object sender, System.EventArgs e)
		{
			if (listViewPatterns.SelectedItems == null)
			{
				return;
			}
			if (listViewPatterns.SelectedItems.Count == 0)
			{
				return;
			}
			// 選択行が最終行だったら処理中止
			if (listViewPatterns.SelectedItems[0].Index == listViewPatterns.Items.Count - 1)
			{
				return;
			}

            // Mirror of moving up. With 4 rows and index 1 selected, removal leaves 3 rows and the
            // row is reinserted at index 2.
            int index = listViewPatterns.SelectedItems[0].Index;
            ListViewItem row = listViewPatterns.SelectedItems[0];

            listViewPatterns.Items.RemoveAt(index);
            listViewPatterns.Items.Insert(index + 1, row);
            listViewPatterns.Items[index + 1].Selected = true;
            listViewPatterns.Focus();
			ArrowButtonEnabledSetting();
		}

		/// <summary>
		/// 先頭へ移動ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonMoveTop_Click(System.Object sender, System.EventArgs e)
		{
			if (listViewPatterns.SelectedItems == null)
			{
				return;
			}
			if (listViewPatterns.SelectedItems.Count == 0)
			{
				return;
			}
			// 選択行が１行目だったら処理中止
			if (listViewPatterns.SelectedItems[0].Index == 0)
			{
				return;
			}

            int index = listViewPatterns.SelectedItems[0].Index;
            ListViewItem row = listViewPatterns.SelectedItems[0];

            listViewPatterns.Items.RemoveAt(index);
            // Inserting at 0 makes the row first, whatever its old position was.
            listViewPatterns.Items.Insert(0, row);
            listViewPatterns.Items[0].Selected = true;
            listViewPatterns.Focus();
			ArrowButtonEnabledSetting();
		}

		/// <summary>
		/// 最後へ移動ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonMoveBottom_Click(System.Object sender, System.EventArgs e)
		{
			if (listViewPatterns.SelectedItems == null)
			{
				return;
			}
			if (listViewPatterns.SelectedItems.Count == 0)
			{
				return;
			}
			// 選択行が最終行だったら処理中止
			if (listViewPatterns.SelectedItems[0].Index == listViewPatterns.Items.Count - 1)
			{
				return;
			}

            int index = listViewPatterns.SelectedItems[0].Index;
            ListViewItem row = listViewPatterns.SelectedItems[0];

            listViewPatterns.Items.RemoveAt(index);
            // After RemoveAt, Count is one less, so inserting at Count appends. With 5 rows and
            // index 1 selected, Count becomes 4 and the row is inserted at index 4, the last slot.
            listViewPatterns.Items.Insert(listViewPatterns.Items.Count, row);
            listViewPatterns.Items[listViewPatterns.Items.Count - 1].Selected = true;
            listViewPatterns.Focus();
			ArrowButtonEnabledSetting();
		}

		/// <summary>
		/// 閉じるボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonClose_Click(System.Object sender, System.EventArgs e)
		{
			// Closing raises FormClosing, which is where all changes are saved.
			this.Close();
		}

		/// <summary>
		/// 修正ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonUpdate_Click(System.Object sender, System.EventArgs e)
		{
			if (listViewPatterns.SelectedItems == null || listViewPatterns.SelectedItems.Count == 0)
			{
				return;
			}
			using (SearchConditionPatternNameInput dialog = new SearchConditionPatternNameInput())
			{
                int index = listViewPatterns.SelectedItems[0].Index;
                // Prefills the dialog with the current name so the user edits rather than retypes
                // it.
                dialog.PatternName = listViewPatterns.Items[index].Text.ToString();

				if (dialog.ShowDialog() == DialogResult.OK)
				{
                    // On OK, both the displayed text and the Tag's PatternName change. On cancel,
                    // neither changes.
                    listViewPatterns.Items[index].Text = dialog.PatternName;
                    ((SearchConditionPatternSettings)(listViewPatterns.Items[index].Tag)).PatternName = dialog.PatternName;
				}

                // The row is reselected whether or not the dialog was confirmed.
                listViewPatterns.Items[index].Selected = true;
                listViewPatterns.Focus();
				ArrowButtonEnabledSetting();
			}
		}

		/// <summary>
		/// リストからパターン削除
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonDelete_Click(System.Object sender, System.EventArgs e)
		{
			if (listViewPatterns.SelectedItems == null || listViewPatterns.SelectedItems.Count == 0)
			{
				return;
			}

			// Deletes only when the confirmation dialog returns OK.
			if (Norlanex.Win.Forms.MessageDialog.DeleteConfirm() == DialogResult.OK)
			{
                int index = listViewPatterns.SelectedItems[0].Index;
                listViewPatterns.Items.RemoveAt(index);

                // When rows remain below the deleted one, the row that moved up into the same
                // index is selected. This path returns before the explicit arrow update, leaving
                // that to the selection-changed handler.
                if (index < listViewPatterns.Items.Count)
				{
                    listViewPatterns.Items[index].Selected = true;
                    listViewPatterns.Focus();
					return;
				}
				//最終行削除時の処理
                if (listViewPatterns.Items.Count == 0)
				{
					//新規ボタンにフォーカスセット
					buttonNew.Focus();
				}
				else
				{
					//一覧の選択行を再選択
                    listViewPatterns.Items[listViewPatterns.Items.Count - 1].Selected = true;
                    listViewPatterns.Focus();
				}

				// Reached when the last row was deleted: the list is empty or the new last row is
				// selected.
				ArrowButtonEnabledSetting();
			}
		}

		/// <summary>
		/// リストにパターン行追加
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void buttonNew_Click(System.Object sender, System.EventArgs e)
		{
			using (SearchConditionPatternNameInput dialog = new SearchConditionPatternNameInput())
			{
				dialog.PatternName = string.Empty;

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// 検索条件クリア
					SearchConditionPatternSettings searchPattern = new SearchConditionPatternSettings();
					// 検索条件クリア
                    searchPattern.Clear();
					// 検索条件を退避
                    searchPattern.PatternName = dialog.PatternName;

					// パターン一覧行を追加して設定
                    ListViewItem row = new ListViewItem();
                    // A new pattern starts from Clear's defaults (for example, details 0–2 checked
                    // and target items -1), with only its name set.
                    row.Text = dialog.PatternName;
                    row.Tag = searchPattern;
                    listViewPatterns.Items.Add(row);
				}

				//最終行を選択する
                if (listViewPatterns.Items.Count > 0)
				{
                    // Runs even when the dialog is cancelled, so cancelling still moves the
                    // selection to the last row.
                    listViewPatterns.Items[listViewPatterns.Items.Count - 1].Selected = true;
                    listViewPatterns.Focus();
				}

				ArrowButtonEnabledSetting();
			}
		}

		/// <summary>
		/// パターン（行）選択時イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void gridPatterns_SelectionChanged(object sender, EventArgs e)
		{
			// Fires on every selection change, including ones made by code in the other handlers.
			ArrowButtonEnabledSetting();
		}

		/// <summary>
		/// 矢印ボタン活性／非活性 設定
		/// </summary>
		/// <remarks></remarks>
		private void ArrowButtonEnabledSetting()
		{
			// 明細が１行以下だったら全矢印非活性にして処理終了
			if (listViewPatterns.Items.Count <= 1)
			{
				// With zero or one row there is nothing to move.
				buttonMoveTop.Enabled = false;
				buttonMoveUp.Enabled = false;
				buttonMoveDown.Enabled = false;
				buttonMoveBottom.Enabled = false;
				return;
			}
			// 選択行が１行目だったら上矢印を非活性にして処理終了
            if (listViewPatterns.SelectedItems != null && listViewPatterns.SelectedItems.Count > 0 && listViewPatterns.SelectedItems[0].Index == 0)
			{
				// The first row can only move down.
				buttonMoveTop.Enabled = false;
				buttonMoveUp.Enabled = false;
				buttonMoveDown.Enabled = true;
				buttonMoveBottom.Enabled = true;
				return;
			}
			// 選択行が最終行だったら下矢印を非活性にして処理終了
            if (listViewPatterns.SelectedItems != null && listViewPatterns.SelectedItems.Count > 0 && listViewPatterns.SelectedItems[0].Index == listViewPatterns.Items.Count - 1)
			{
				// The last row can only move up.
				buttonMoveTop.Enabled = true;
				buttonMoveUp.Enabled = true;
				buttonMoveDown.Enabled = false;
				buttonMoveBottom.Enabled = false;
				return;
			}

			// 上記以外のケースは全矢印を活性にして処理終了
			buttonMoveTop.Enabled = true;
			buttonMoveUp.Enabled = true;
			buttonMoveDown.Enabled = true;
			buttonMoveBottom.Enabled = true;
		}

		/// <summary>
		/// 画面が閉じられる前のイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
		private void SearchConditionPatternsSettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
                int ClearPatternIndex;
                // Saved pattern numbers are reassigned as 1..Count, so numbers above the new count
                // are stale. For example, with 5 loaded and 3 left, numbers 5 and 4 are removed.
                // If the list grew, nothing is removed and the loop below saves the new numbers.
                if (listViewPatterns.Items.Count < beforeRowCount)
				{
					// 削除したパターンの設定値を削除する
                    for (ClearPatternIndex = beforeRowCount; ClearPatternIndex > listViewPatterns.Items.Count; ClearPatternIndex += -1)
					{
                        patternSetting.RemovePatternSettings(ClearPatternIndex);
					}
				}

                foreach (ListViewItem row in listViewPatterns.Items)
				{
                    // A row's position decides its stored number: index 0 is saved as pattern 1,
                    // so reordering in the list changes the saved order.
                    int index = row.Index;
					// 処理中のインスタンスの検索条件を全消去
                    patternSetting.SelectedPatternSettings.Clear();
					// 検索条件をセット
                    patternSetting.SelectedPatternSettings = (SearchConditionPatternSettings)(row.Tag);
					// パターンNoを検索条件のPatternIndexにセット
                    patternSetting.SelectedPatternSettings.PatternIndex = index + 1;
					// パターン名を検索条件のパターン名にセット
                    patternSetting.SelectedPatternSettings.PatternName = row.Text.ToString();
					// 検索条件保存
                    patternSetting.SavePatternSettings(index + 1);
				}

                // Set to OK only after every removal and save has finished. Any exception skips it
                // and is caught below, and the form still closes.
                DialogResult = DialogResult.OK;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 一覧ダブルクリック時イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks></remarks>
        private void listViewPatterns_MouseDoubleClick(object sender, MouseEventArgs e)
		{
            // Double-clicking a row acts like the rename button.
            buttonUpdate.PerformClick();
		}

        private void SearchConditionPatternsSettingForm_Load(object sender, EventArgs e)
        {
            // Applies the user's always-on-top setting before the form is shown.
            this.TopMost = PelreLio.Motocho.Win.App.Properties.Settings.Default.AlwaysOnTop;
        }

    #endregion イベント
	}
}
