namespace Norlanex.Types {
	/// <summary>
	/// エイブル製品
	/// </summary>
	public enum NorlanexProducts {
		/// <summary>
		/// 未設定
		/// </summary>
		[EnumLabel("")]
		None = 0,
		/// <summary>
		/// aトラス
		/// </summary>
		[EnumLabel("ATRAS")]
		Atras = 100,
		/// <summary>
		/// POS上手
		/// </summary>
		[EnumLabel("POS上手")]
		PosJaws = 200,
		/// <summary>
		/// ハンディ上手
		/// </summary>
		[EnumLabel("ハンディ上手")]
		HandyJaws = 300,
		/// <summary>
		/// バーコード上手
		/// </summary>
		[EnumLabel("バーコード上手")]
		BarcodeJaws = 810,
		/// <summary>
		/// 元帳上手
		/// </summary>
		[EnumLabel("元帳上手")]
		MotochoJaws = 820,
		/// <summary>
		/// その他
		/// </summary>
		[EnumLabel("その他")]
		Other = 999,
	}

}
