namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 商品単価の消費税の扱い(会社運用設定 GoodsPriceTaxEntryType の数値：01 税抜、02 税込)
	/// </summary>
	public enum GoodsPriceTaxEntryType {
		/// <summary>税抜</summary>
		OutsideTax = 1,
		/// <summary>税込</summary>
		InsideTax = 2,
	}
}
