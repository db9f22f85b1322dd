namespace Norlanex.Types {
	/// <summary>
	/// ハンディ上手商品グレード
	/// 本体設定には必要としない（本体内で固定値として設定）
	/// 奉行に対して違いがあるのでその判断で使用
	/// 注：このenumはpublicにする必要がある
	/// </summary>
	public enum HandyGrades {
		/// <summary>
		/// 21用
		/// </summary>
		[EnumLabel("Standard")]
		Standard_21 = (int)BugyoSeries.Bugyo21,
		/// <summary>
		/// i用
		/// </summary>
		Standard_i = (int)BugyoSeries.BugyoI,
		/// <summary>
		/// v用
		/// </summary>
		Standard_v = (int)BugyoSeries.BugyoV,
	}
}
