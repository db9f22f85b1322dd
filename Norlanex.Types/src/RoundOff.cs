namespace Norlanex.Types {
	/// <summary>
	/// 端数処理の種類
	/// Numericボックス等で使用
	/// </summary>
	public enum RoundOff {

		/// <summary>
		/// 端数処理なし
		/// </summary>
		None = 0,

		/// <summary>
		/// 切り上げ（小数点以下の数字がなくても、切り上げ）
		/// </summary>
		Raise = 1,

		/// <summary>
		/// 四捨五入
		/// </summary>
		Round = 2,
		/// <summary>
		/// 端数切り捨て（小数点以下の数字があっても切り捨て）
		/// </summary>
		Discard = 3,

		/// <summary>
		/// 五捨五超入
		/// 五超入（切り上げ）＝小数点以下の数字が０．５を超えたとき切り上げ
		/// 五捨入（切り捨て）＝小数点以下の数字が０．５のとき切り捨て
		/// ０を超えた場合＜０．５以下の場合　切り捨て
		/// ０．５を超えた場合＞０．５以上の場合　切り上げ
		/// </summary>
		Round5 = 4,
	}
}
