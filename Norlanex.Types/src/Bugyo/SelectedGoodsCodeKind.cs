namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 伝票明細で選択された商品コードの種類(明細の SelectedGoodsCodeKind 列の tinyint 値)
	/// </summary>
	public enum SelectedGoodsCodeKind {
		/// <summary>商品コード</summary>
		GoodsCode = 0,
		/// <summary>商品コード２</summary>
		SubCode1 = 1,
		/// <summary>商品コード３</summary>
		SubCode2 = 2,
		/// <summary>商品コード４</summary>
		SubCode3 = 3,
		/// <summary>商品コード５</summary>
		SubCode4 = 4,
	}
}
