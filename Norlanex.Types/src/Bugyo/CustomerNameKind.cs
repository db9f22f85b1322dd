namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 得意先名称の種類
	/// 0:略称、1～5:フリーカナ、フリー名１～５
	/// </summary>
	public enum CustomerNameKind {
		/// <summary>略称</summary>
		Abbreviation = 0,
	}
}
