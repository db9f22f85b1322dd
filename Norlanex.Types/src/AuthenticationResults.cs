namespace Norlanex.Types {

	/// <summary>
	/// 認証結果
	/// 注：このenumはpublicにする必要がある
	/// </summary>
	public enum AuthenticationResults {

		/// <summary>
		/// 認証成功
		/// </summary>
		Success = 0,

		/// <summary>
		/// アカウント不正
		/// </summary>
		IncorrectAccount = -1,

		/// <summary>
		/// パスワード不正
		/// </summary>
		IncorrectPassword = -2,

		/// <summary>
		/// アカウント無効
		/// </summary>
		InvalidAccount = -3,

		/// <summary>
		/// アカウントロックアウト
		/// </summary> 
		LockoutAccount = -4,

		/// <summary>
		/// アカウント使用期限
		/// </summary> 
		DateLimitAccount = -5,

		/// <summary>
		/// パスワード使用期限
		/// </summary> 
		DateLimitPasswordt = -6,

		/// <summary>
		/// The values are zero or negative, so success can be tested as zero. -7 and -8 are not
		/// defined. Any other failure is reported as -9.
		/// </summary>
		Other = -9,
	}
}
