namespace Norlanex.Types {
	/// <summary>
	/// 奉行商品グレード（シリーズ＋グレード＋DB届け版番）
	/// </summary>
	/// <remarks>
	/// このenumのインデックスは、変更をしない！
	/// 変更するとATRAS本体のMDBコードも修正必要
	/// ＣＳＶとかいじると見やすいように、上から順にわかりやすいコードになってほしい
	/// </remarks>
	public enum BugyoGrade {
		/// <summary>
		/// 奉行ｉ　シングル版 初代
		/// </summary>
		[EnumLabel("奉行ｉ - スタンドアロン")]
		STDN,
		/// <summary>
		/// 奉行ｉ　ネットワーク版 初代
		/// </summary>
		[EnumLabel("奉行ｉ - NETWORK Edition")]
		LANN,
		/// <summary>
		/// 奉行ｉ　ＥＲＰ版 初代
		/// </summary>
		[EnumLabel("奉行ｉ - 新ERP")]
		ERPN,
		/// <summary>
		/// 奉行ｉ　シングル版　８
		/// </summary>
		[EnumLabel("奉行ｉ8 - スタンドアロン")]
		STDN2,
		/// <summary>
		/// 奉行ｉ　ネットワーク版　８
		/// </summary>
		[EnumLabel("奉行ｉ8 - NETWORK Edition")]
		LANN2,
		/// <summary>
		/// 奉行ｉ　ＥＲＰ版 ８
		/// </summary>
		[EnumLabel("奉行ｉ8 - 新ERP")]
		ERPN2,
		/// <summary>
		/// 奉行ｉ　シングル版 １０
		/// </summary>
		[EnumLabel("奉行ｉ10 - スタンドアロン")]
		STDN3,
		/// <summary>
		/// 奉行ｉ　ネットワーク版 １０
		/// </summary>
		[EnumLabel("奉行ｉ10 - NETWORK Edition")]
		LANN3,
		/// <summary>
		/// 奉行ｉ　ＥＲＰ版 １０
		/// </summary>
		[EnumLabel("奉行ｉ10 - 新ERP")]
		ERPN3,

		/// <summary>
		/// 奉行Ｖ　シングル版 初代
		/// </summary>
		[EnumLabel("奉行 V ERP - Single Edition")]
		STD,
		/// <summary>
		/// 奉行Ｖ　スタンダード版 初代
		/// </summary>
		[EnumLabel("奉行 V ERP - Standard Edition")]
		LAN,
		/// <summary>
		/// 奉行Ｖ　アドバンスト版 初代
		/// </summary>
		[EnumLabel("奉行 V ERP - Advanced Edition")]
		ERP,
		/// <summary>
		/// 奉行Ｖ　エンタープライズ版 初代
		/// </summary>
		[EnumLabel("奉行 V ERP - Enterprise Edition")]
		ENT,
		/// <summary>
		/// 奉行Ｖ　シングル版　８
		/// </summary>
		[EnumLabel("奉行 V ERP 8 - Single Edition")]
		STD2,
		/// <summary>
		/// 奉行Ｖ　スタンダード版　８
		/// </summary>
		[EnumLabel("奉行 V ERP 8 - Standard Edition")]
		LAN2,
		/// <summary>
		/// 奉行Ｖ　アドバンスト版 ８
		/// </summary>
		[EnumLabel("奉行 V ERP 8 - Advanced Edition")]
		ERP2,
		/// <summary>
		/// 奉行Ｖ　エンタープライズ版 ８
		/// </summary>
		[EnumLabel("奉行 V ERP 8 - Enterprise Edition")]
		ENT2,
		/// <summary>
		/// 奉行Ｖ　シングル版 １０
		/// </summary>
		[EnumLabel("奉行 V ERP 10 - Single Edition")]
		STD3,
		/// <summary>
		/// 奉行Ｖ　スタンダード版 １０
		/// </summary>
		[EnumLabel("奉行 V ERP 10 - Standard Edition")]
		LAN3,
		/// <summary>
		/// 奉行Ｖ　アドバンスト版 １０
		/// </summary>
		[EnumLabel("奉行 V ERP 10 - Advanced Edition")]
		ERP3,
		/// <summary>
		/// 奉行Ｖ　エンタープライズ版 １０
		/// </summary>
		[EnumLabel("奉行 V ERP 10 - Enterprise Edition")]
		ENT3,

		/// <summary>
		/// 奉行ｉ　グレード名 GENE（BugyoDatabaseConfig.IsBugyoI が判定に使う）
		/// </summary>
		GENE,
		/// <summary>
		/// 奉行ｉ　グレード名 ECLP（BugyoDatabaseConfig.IsBugyoI が判定に使う）
		/// </summary>
		ECLP,
		/// <summary>
		/// 奉行Ｖ３　グレード名 V3STDN
		/// </summary>
		V3STDN,
		/// <summary>
		/// 奉行Ｖ３　グレード名 V3GENE
		/// </summary>
		V3GENE,
		/// <summary>
		/// 奉行Ｖ３　グレード名 V3LITE
		/// </summary>
		V3LITE,
		/// <summary>
		/// 奉行Ｖ３　グレード名 V3PROF
		/// </summary>
		V3PROF,
	}
}
