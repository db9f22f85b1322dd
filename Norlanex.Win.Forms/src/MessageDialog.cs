/*
 * Wraps MessageBox.Show so that every dialog shows Application.ProductName as its caption and uses
 * a fixed pairing of buttons and icon for its purpose. Each method returns the DialogResult the
 * user chose. Both SaveConfirm overloads end in ConfirmOkCancel. DeleteConfirm uses OK/Cancel with
 * a warning icon and makes Cancel, the second button, the default, so pressing Enter does not
 * confirm a delete.
 */
using System.Windows.Forms;

namespace Norlanex.Win.Forms
{
	/// <summary>
	/// アプリケーション共通のメッセージ画面です。
	/// </summary>
	/// <remarks>
	/// タイトルはアプリケーション名(Application.ProductName)です。
	/// 確認画面はOK(はい)/キャンセル(いいえ)のどちらを押したかを返します。
	/// </remarks>
	public static class MessageDialog
	{
		/// <summary>登録確認の既定メッセージ</summary>
		private const string SAVE_CONFIRM_MESSAGE = "登録します。よろしいですか？";
		/// <summary>削除確認の既定メッセージ</summary>
		private const string DELETE_CONFIRM_MESSAGE = "削除します。よろしいですか？";

		/// <summary>
		/// お知らせを表示します
		/// </summary>
		public static DialogResult Information(string message)
		{
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// エラーを表示します
		/// </summary>
		public static DialogResult Error(string message)
		{
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// 警告を表示します
		/// </summary>
		public static DialogResult Warning(string message)
		{
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// はい/いいえの確認を表示します
		/// </summary>
		public static DialogResult ConfirmYesNo(string message)
		{
			// The result is Yes or No, never OK or Cancel, so callers have to compare it with
			// DialogResult.Yes.
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// OK/キャンセルの確認を表示します
		/// </summary>
		public static DialogResult ConfirmOkCancel(string message)
		{
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}

		/// <summary>
		/// 登録の確認を表示します
		/// </summary>
		public static DialogResult SaveConfirm()
		{
			// The parameterless overload only supplies the default text, so both overloads show
			// the same dialog.
			return SaveConfirm(SAVE_CONFIRM_MESSAGE);
		}

		/// <summary>
		/// 登録の確認を表示します
		/// </summary>
		public static DialogResult SaveConfirm(string message)
		{
			// Returns OK or Cancel; closing the box with Escape or the close button also gives
			// Cancel.
			return ConfirmOkCancel(message);
		}

		/// <summary>
		/// 削除の確認を表示します(既定のボタンはキャンセル)
		/// </summary>
		public static DialogResult DeleteConfirm()
		{
			return DeleteConfirm(DELETE_CONFIRM_MESSAGE);
		}

		/// <summary>
		/// 削除の確認を表示します(既定のボタンはキャンセル)
		/// </summary>
		public static DialogResult DeleteConfirm(string message)
		{
			// Uses the same buttons as SaveConfirm but with a warning icon and Cancel focused
			// first.
			return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
		}
	}
}
