using Norlanex.Types;

namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 商品名称の種類
	/// 0:商品名、1～5:商品名２～６
	/// </summary>
	public enum GoodsNameKind {
		/// <summary>商品名</summary>
		[EnumLabel("商品名")]
		GoodsName1 = 0,
	}
}
