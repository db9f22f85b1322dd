namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 商品コード２～５の設定(文字タイプ／使用区分)
	/// 文字タイプは会社運用設定 ConfigUseSubCode1～4 の保存値 0～6 と同じ値を持つ。
	/// </summary>
	public enum GoodsCodeType {
		/// <summary>使用しない</summary>
		NoUse = -1,
		/// <summary>使用する</summary>
		Use = -2,
		/// <summary>任意文字</summary>
		ArbitraryCharacter = 0,
		/// <summary>数字</summary>
		Numeric = 1,
		/// <summary>英字</summary>
		Alphabetical = 2,
		/// <summary>カタカナ</summary>
		Katakana = 3,
		/// <summary>ひらがな</summary>
		Hiragana = 4,
		/// <summary>記号</summary>
		Symbol = 5,
		/// <summary>ダブルクォーテーション</summary>
		DoubleQuotationMarks = 6,
	}
}
