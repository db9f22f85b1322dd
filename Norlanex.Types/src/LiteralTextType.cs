namespace Norlanex.Types {
	/// <summary>
	/// カレンダー上での年月での年次表記の見出しの記載方法
	/// </summary>
	public enum LiteralTextType {
		/// <summary>
		/// 年を単独で見出しを表記する場合は完全記載　例）１９８４年
		/// </summary>
		Full = 1,
		/// <summary>
		/// 年を単独で見出しを表記する場合は短く記載　例）８４年
		/// </summary>
		Short,
		/// <summary>
		/// 日時入力の区切りを文字で表記する　例）年・月・日・時・分・秒（これ以外は「/」「:」で区切る）
		/// </summary>
		WordText,
	}
}
