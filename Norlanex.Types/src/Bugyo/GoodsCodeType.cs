namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 商品コード２～５の設定(文字タイプ／使用区分)
	/// 文字タイプは会社運用設定 ConfigUseSubCode1～4 の保存値 0～6 と同じ値を持つ。
	/// 保存値は 0=使用しない、1=使用する なので、使用区分は同じ値の任意文字(0)／数字(1)と等しい。
	/// </summary>
	public enum GoodsCodeType {
		/// <summary>使用しない（保存値 0）</summary>
		NoUse = 0,
		/// <summary>使用する（保存値 1）</summary>
		Use = 1,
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
