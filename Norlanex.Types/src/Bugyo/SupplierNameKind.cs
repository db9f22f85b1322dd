namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 仕入先名称の種類
	/// 0:略称、1～5:フリーカナ、フリー名１～５
	/// </summary>
	public enum SupplierNameKind {
		/// <summary>略称</summary>
		Abbreviation = 0,
	}
}
