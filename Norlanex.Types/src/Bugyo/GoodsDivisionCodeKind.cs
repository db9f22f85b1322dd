namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 商品区分コードの種類(商品区分１～１０)
	/// </summary>
	public enum GoodsDivisionCodeKind {
		/// <summary>商品区分１</summary>
		GoodsDivision1 = 1,
		/// <summary>商品区分２</summary>
		GoodsDivision2,
		/// <summary>商品区分３</summary>
		GoodsDivision3,
		/// <summary>商品区分４</summary>
		GoodsDivision4,
		/// <summary>商品区分５</summary>
		GoodsDivision5,
		/// <summary>商品区分６</summary>
		GoodsDivision6,
		/// <summary>商品区分７</summary>
		GoodsDivision7,
		/// <summary>商品区分８</summary>
		GoodsDivision8,
		/// <summary>商品区分９</summary>
		GoodsDivision9,
		/// <summary>商品区分１０</summary>
		GoodsDivision10,
	}
}
