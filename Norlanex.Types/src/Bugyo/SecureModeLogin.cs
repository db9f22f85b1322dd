namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// セキュアモードログインの種別
	/// tbSecurityBasicConfig の SecureModeLogin 設定(SALESUNIT)の数値と同じ値を持つ。
	/// </summary>
	public enum SecureModeLogin {
		/// <summary>セキュアモードログインを使用しない(読めなかった場合もこの値)</summary>
		Invalid = 0,
		/// <summary>業務ごとにログイン</summary>
		EachOperation = 1,
		/// <summary>セキュアモードでログイン</summary>
		SecureMode = 2,
	}
}
