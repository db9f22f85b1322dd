namespace Norlanex.Types {
	/// <summary>
	/// Numbering starts at 1, so a zero value is not a defined format.
	/// </summary>
	public enum EraFormatType {
		/// <summary>標準(ggG'年')</summary>
		JapaneseFull = 1,
		/// <summary>省略(ggG)</summary>
		JapaneseShort,
		/// <summary>省略(略記号のみで二文字)(gg.)</summary>
		JapaneseMark,
		/// <summary>特記事項無 (G)</summary>
		JapaneseOmit,
		/// <summary>西暦(西暦yyyy'年')</summary>
		ChristianFull,
		/// <summary>省略(yyyy)</summary>
		ChristianShort,
	}
}
