namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 原価単価の消費税の扱い(会社運用設定 UnitCostPriceTaxEntryType の数値：01 税抜、02 税込)
	/// </summary>
	public enum UnitCostPriceTaxEntryType {
		/// <summary>税抜</summary>
		OutsideTax = 1,
		/// <summary>税込</summary>
		InsideTax = 2,
	}
}
