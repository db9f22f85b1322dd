namespace Norlanex.Types {
	/// <summary>
	/// 日時入力での年月の入力方法を指定します
	/// 元号・年号の選択や入力できる桁数を指定します
	/// 西暦の年号により入力方法のUIが異なります
	/// </summary>
	/// <remarks>
	/// 以下、入力方法によっては「1983/02/04」が「１９　８３/０２/０４」で表示されます
	/// </remarks>
	public enum InputYearType {
		/// <summary>
		/// 年「昭和58」月「0 2」日「0 4」 元号から入力
		/// </summary>
		ggYYYY = (int)EraIndicateType.JapaneseEra,
		/// <summary>
		/// 年「  58」月「0 2」日「0 4」 元号から入力、2桁のみ
		/// </summary>
		ggYY = InputYearType.ggYYYY + 1,
		/// <summary>
		/// 年「昭58」月「0 2」日「0 4」 元号から入力、2桁のみ
		/// </summary>
		ggYYJP = InputYearType.ggYYYY + 2,

		/// <summary>
		/// 年「1983」月「0 2」日「0 4」 西暦から入力
		/// </summary>
		YYYY = InputYearType.ggYYJP + 1,
		/// <summary>
		/// 年「  83」月「0 2」日「0 4」 西暦から入力 2桁のみ
		/// </summary>
		YY = InputYearType.YYYY + 1,
		/// <summary>
		/// 年「昭58」月「0 2」日「0 4」 元号から入力 2桁のみ(略記号のみ)
		/// </summary>
		YYJP = InputYearType.YYYY + 2,
	}
}
