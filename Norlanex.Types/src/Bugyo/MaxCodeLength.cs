namespace Norlanex.Bugyo.Types {
	/// <summary>
	/// 奉行データベースに登録できるコードの最大桁数
	/// (会社運用設定が無いときのコード入力ボックスの桁数にも使う)
	/// </summary>
	public static class MaxCodeLength {
		/// <summary>得意先コード</summary>
		public const int CustomerCode = 20;
		/// <summary>仕入先コード</summary>
		public const int SupplierCode = 20;
		/// <summary>商品コード(印刷用商品コードの既定桁数 20 も収まる桁数)</summary>
		public const int GoodsCode = 20;
		/// <summary>区分コード</summary>
		public const int DivisionCode = 10;
		/// <summary>部門コード</summary>
		public const int DepartmentCode = 15;
		/// <summary>担当者コード</summary>
		public const int ChargePersonCode = 10;
		/// <summary>プロジェクトコード</summary>
		public const int ProjectCode = 20;
		/// <summary>倉庫コード</summary>
		public const int WarehouseCode = 10;
		/// <summary>信販会社コード</summary>
		public const int CreditCompanyCode = 10;
		/// <summary>ロケーションNo.</summary>
		public const int LocationCode = 10;
		/// <summary>ロットNo.</summary>
		public const int LotCode = 20;
		/// <summary>伝票No.</summary>
		public const int SlipsNumber = 6;
		/// <summary>締日／分類区分コード</summary>
		public const int ClosingDateDivisionCategoryCode = 2;
	}
}
