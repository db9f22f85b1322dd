namespace Norlanex.Types {
	/// <summary>
	/// ATRAS商品グレード
	/// 基本機能のみを記載
	/// 連携していない場合は意味がないため
	/// Unlimited用になっていない
	/// 注：このenumはpublicにする必要がある
	/// </summary>
	public enum AtrasGrades {
		/// <summary>
		/// スタンダード
		/// </summary>
		[EnumLabel("Standard")]
		Standard = 0,

		/// <summary>
		/// スーパー
		/// </summary>
		[EnumLabel("SUPER")]
		Super = 1,

		/// <summary>
		/// エンタープライズ
		/// </summary>
		[EnumLabel("エンタープライズ")]
		Enterprise = 2,

		/// <summary>
		/// 建設
		/// </summary>
		[EnumLabel("建設運輸")]
		Transportation = 3
	}
}
