namespace Norlanex.Types {

	/// <summary>
	/// ハンディ上手　製品番号　産業用
	/// </summary>
	public enum HandyProductPattern {

		/// <summary>
		/// HT-1001
		/// </summary>
		HT1001,
		/// <summary>
		/// H-1011
		/// </summary>
		HT1011,
		/// <summary>
		/// H-2001
		/// </summary>
		HT2001,
		/// <summary>
		/// H-2005
		/// </summary>
		HT2005,
		/// <summary>
		/// H-2011
		/// </summary>
		HT2011,
		/// <summary>
		/// H-2015
		/// </summary>
		HT2015,
	}
}
