namespace Norlanex.Types {
	/// <summary>
	/// 英数字入力の支援の種別
	/// SingleLineCodeボックスで使用する。
	/// </summary>
	public enum CodePaddingType {

		/// <summary>
		/// 何もしない
		/// </summary>
		None,
		/// <summary>
		/// 英数字ボックスに対して数字前のブランクを　ブランク → ０　に自動変換する
		/// 例）１　→　００００００００００１
		/// </summary>
		Zero,
		/// <summary>
		/// 英数字ボックスに対して数字前のブランクを　ゼロ → ブランク　に自動変換する
		/// 例）０１　→　　　　　　　　　　　　　　　　　　　　　　　１
		/// </summary>
		Space,
		/// <summary>
		/// Windows認証でPCアカウントのドメインを付け足す
		/// </summary>
		WindowsAccount,
	}
}
