namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 仕入伝票明細の内税区分(InsideTaxDivision 列の値：1 税抜、2 税込)
	/// </summary>
	public enum BuySlipInsideTaxDivision {
		/// <summary>税抜</summary>
		Non = 1,
		/// <summary>税込</summary>
		InsideTax = 2,
	}
}
