namespace Norlanex.Types {
	/// <summary>
	/// 奉行連携情報としての製品シリーズ
	/// </summary>
	public enum BugyoSeries {
		/// <summary>
		/// 奉行　21シリーズ
		/// </summary>
		[EnumLabel("奉行２１シリーズ")]
		Bugyo21,
		/// <summary>
		/// 奉行　iシリーズ
		/// </summary>
		[EnumLabel("奉行ｉシリーズ")]
		BugyoI,
		/// <summary>
		/// 奉行　Vシリーズ
		/// </summary>
		[EnumLabel("奉行Ｖシリーズ")]
		BugyoV,
		/// <summary>
		/// 設定制限なし
		/// </summary>
		[EnumLabel("全奉行シリーズ")]
		Unlimited,
		/// <summary>
		/// 設定なし
		/// </summary>
		[EnumLabel("奉行連携無")]
		None,
	}
}
