namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 情報の有効フラグ(CorpData の InitializeSA 等の tinyint 値と比較する)
	/// </summary>
	public enum VaildTypeFlg {
		/// <summary>有効(設定済み)</summary>
		InfoVaild = 1,
	}
}
