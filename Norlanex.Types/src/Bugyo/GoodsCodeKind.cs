using Norlanex.Types;

namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 商品コードの種類
	/// 0:商品コード、1～5:商品コード２～５及び印刷用商品コード
	/// </summary>
	/// <remarks>
	/// 伝票の商品コード入力形態(UsingGoodsCode～、保存値 1～6)は CorpOperationConfig_SA が
	/// GoodsCode～FreeFomat に読み替えるので、入力形態の値は保存値とは一致しない。
	/// </remarks>
	public enum GoodsCodeKind {
		/// <summary>未設定</summary>
		InitialValue = -1,
		/// <summary>商品コード</summary>
		[EnumLabel("商品コード")]
		GoodsCode = 0,
		/// <summary>商品コード２</summary>
		SubCode1 = 1,
		/// <summary>商品コード３</summary>
		SubCode2 = 2,
		/// <summary>商品コード４</summary>
		SubCode3 = 3,
		/// <summary>商品コード５</summary>
		SubCode4 = 4,
		/// <summary>印刷用商品コード</summary>
		SubCode5 = 5,
		/// <summary>入力形態：商品コード＋サブNo.1</summary>
		GoodsCodeAndSubNo1,
		/// <summary>入力形態：商品コード＋サブNo.1～2</summary>
		GoodsCodeAndSubNo1AndSubNo2,
		/// <summary>入力形態：商品コード＋サブNo.1～3</summary>
		GoodsCodeAndSubNo1AndSubNo2AndSubNo3,
		/// <summary>入力形態：商品コード＋サブNo.1～4</summary>
		GoodsCodeAndSubNo1AndSubNo2AndSubNo3AndSubNo4,
		/// <summary>入力形態：フリーフォーマット</summary>
		FreeFomat,
	}
}
