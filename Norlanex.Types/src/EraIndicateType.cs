namespace Norlanex.Types {
	/// <summary>
	/// Japaneseカルチャでの元号(年号)
	/// </summary>
	public enum EraIndicateType {
		/// <summary>西暦</summary>
		ChristianEra = 0,
		/// <summary>元号</summary>
		JapaneseEra,
		/// <summary>未設定・無効(会社データが読めない場合)</summary>
		Nothing = -1,
	}
}
