namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// する・しない
	/// 会社運用設定の 0/1 の値と同じ値を持つ。
	/// </summary>
	public enum DoOrNot {
		/// <summary>未設定(0/1 以外の値や NULL を読んだ場合)</summary>
		InitialValue = -1,
		/// <summary>しない</summary>
		DontDo = 0,
		/// <summary>する</summary>
		Do = 1,
	}
}
