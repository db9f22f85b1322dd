namespace Norlanex.Types {

	/// <summary>
	///製番の種類（＝製品の種類）
	/// </summary>
	public enum NorlanexSerialNoTypes {

		/// <summary>
		/// 不明もしくは設定なし
		/// </summary>
		[NorlanexProductAtt(NorlanexProducts.None)]
		[BugyoSeriesAtt(BugyoSeries.None)]
		[EnumLabel("不明")]
		[NorlanexProductIsTrial(false)]
		None = 0,

		/// <summary>
		///  ATRAS Standard Aタイプ
		/// </summary>
		[EnumLabel("ATRAS Standard Aタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Standard_A = 2180,

		/// <summary>
		///  ATRAS Standard Bタイプ
		/// </summary>
		[EnumLabel("ATRAS Standard Bタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Standard_B = 2182,

		/// <summary>
		///  ATRAS Standard Bタイプ クライアントライセンス
		/// </summary>
		[EnumLabel("ATRAS Standard Bタイプ クライアントライセンス")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Standard_CL = 2190,

		/// <summary>
		///  ATRAS Super Aタイプ
		/// </summary>
		[EnumLabel("ATRAS Super Aタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Super_A = 2181,

		/// <summary>
		///  ATRAS Super Bタイプ
		/// </summary>
		[EnumLabel("ATRAS Super Bタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Super_B = 2183,

		/// <summary>
		///  ATRAS Super Bタイプ クライアントライセンス
		/// </summary>
		[EnumLabel("ATRAS Super Bタイプ クライアントライセンス")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Super_CL = 2191,

		/// <summary>
		///  ATRAS Enterprise Aタイプ
		/// </summary>
		[EnumLabel("ATRAS Enterprise Aタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Enterprise_A = 0x79,

		/// <summary>
		///  ATRAS Enterprise Bタイプ
		/// </summary>
		[EnumLabel("ATRAS Enterprise Bタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Enterprise_B = 0x7A,

		/// <summary>
		///  ATRAS Enterprise Bタイプ クライアントライセンス
		/// </summary>
		[EnumLabel("ATRAS Enterprise Bタイプ クライアントライセンス")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Enterprise_CL = 0x7D,

		/// <summary>
		/// ATRAS 建設運輸版 Aタイプ
		/// </summary>
		[EnumLabel("ATRAS 建設運輸版 Aタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Transportation_A = 2197,

		/// <summary>
		/// ATRAS 建設運輸版 Bタイプ
		/// </summary>
		[EnumLabel("ATRAS 建設運輸版 Bタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Transportation_B = 2194,

		/// <summary>
		/// ATRAS 建設運輸版 Bタイプ クライアントライセンス
		/// </summary>
		[EnumLabel("ATRAS 建設運輸版 Bタイプ クライアントライセンス")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Transportation_CL = 0x894,

		/// <summary>
		///  ATRAS 受注配車オプション Aタイプ
		/// </summary>
		[EnumLabel("ATRAS 受注配車オプション Aタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Order_A = 2184,

		/// <summary>
		///  ATRAS 受注配車オプション Bタイプ
		/// </summary>
		[EnumLabel("ATRAS 受注配車オプション Bタイプ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Order_B = 2185,

		/// <summary>
		///  ATRAS 受注配車オプション Bタイプ クライアントライセンス
		/// </summary>
		[EnumLabel("ATRAS 受注配車オプション Bタイプ クライアントライセンス")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Order_CL = 2192,

		/// <summary>
		///  ATRAS カスタマイズ
		/// </summary>
		[EnumLabel("ATRAS カスタマイズ")]
		[NorlanexProductAtt(NorlanexProducts.Atras)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		Atras_Customize = 2193,

		/// <summary>
		/// POS上手 ＰＣ版
		/// </summary>
		[EnumLabel("POS上手 ＰＣ版")]
		[NorlanexProductAtt(NorlanexProducts.PosJaws)]
		[BugyoSeriesAtt(BugyoSeries.BugyoI)]
		[NorlanexProductIsTrial(false)]
		PosJaws_PC = 2501,

		/// <summary>
		/// POS上手 タッチレジ版
		/// </summary>
		[EnumLabel("POS上手 タッチレジ版")]
		[NorlanexProductAtt(NorlanexProducts.PosJaws)]
		[BugyoSeriesAtt(BugyoSeries.BugyoI)]
		[NorlanexProductIsTrial(false)]
		PosJaws_TouchRegi = 2502,

		/// <summary>
		/// ハンディ上手 奉行２１版
		/// </summary>
		[EnumLabel("ハンディ上手 奉行２１版")]
		[NorlanexProductAtt(NorlanexProducts.HandyJaws)]
		[BugyoSeriesAtt(BugyoSeries.Bugyo21)]
		[NorlanexProductIsTrial(false)]
		HandyJaws_21 = 0xC81,

		/// <summary>
		/// ハンディ上手 奉行ｉ版
		/// </summary>
		[EnumLabel("ハンディ上手 奉行ｉ版")]
		[NorlanexProductAtt(NorlanexProducts.HandyJaws)]
		[BugyoSeriesAtt(BugyoSeries.BugyoI)]
		[NorlanexProductIsTrial(false)]
		HandyJaws_i = 0xC82,

		/// <summary>
		/// ハンディ上手 奉行Ｖ版
		/// </summary>
		[EnumLabel("ハンディ上手 奉行Ｖ版")]
		[NorlanexProductAtt(NorlanexProducts.HandyJaws)]
		[BugyoSeriesAtt(BugyoSeries.BugyoV)]
		[NorlanexProductIsTrial(false)]
		HandyJaws_v = 0xC83,

		/// <summary>
		/// ハンディ上手（体験版）
		/// </summary>
		[EnumLabel("ハンディ上手（体験版）")]
		[NorlanexProductAtt(NorlanexProducts.HandyJaws)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(true)]
		HandyJaws_Trial = 0xc89,

		/// <summary>
		/// ハンディ上手 ロット管理オプション
		/// </summary>
		[EnumLabel("ハンディ上手 ロット管理オプション")]
		[NorlanexProductAtt(NorlanexProducts.HandyJaws)]
		[BugyoSeriesAtt(BugyoSeries.BugyoV)]
		[NorlanexProductIsTrial(false)]
		HandyJaws_LotOption = 0xc8a,

		/// <summary>
		/// ハンディ上手 ロット管理オプション（体験版）
		/// </summary>
		[EnumLabel("ハンディ上手 ロット管理オプション（体験版）")]
		[NorlanexProductAtt(NorlanexProducts.HandyJaws)]
		[BugyoSeriesAtt(BugyoSeries.BugyoV)]
		[NorlanexProductIsTrial(true)]
		HandyJaws_LotOption_Trial = 0xc93,

		/// <summary>
		/// バーコード上手
		/// </summary>
		[EnumLabel("バーコード上手")]
		[NorlanexProductAtt(NorlanexProducts.BarcodeJaws)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		BarcodeJaws_Standard = 3901,

		/// <summary>
		/// バーコード上手（体験版）
		/// </summary>
		[EnumLabel("バーコード上手（体験版）")]
		[NorlanexProductAtt(NorlanexProducts.BarcodeJaws)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(true)]
		BarcodeJaws_Trial = 3909,

		/// <summary>
		/// 元帳上手
		/// </summary>
		[EnumLabel("元帳上手")]
		[NorlanexProductAtt(NorlanexProducts.MotochoJaws)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(false)]
		MotochoJaws_Standard = 3401,

		/// <summary>
		/// 元帳上手（体験版）
		/// </summary>
		[EnumLabel("元帳上手（体験版）")]
		[NorlanexProductAtt(NorlanexProducts.MotochoJaws)]
		[BugyoSeriesAtt(BugyoSeries.Unlimited)]
		[NorlanexProductIsTrial(true)]
		MotochoJaws_Trial = 3409
	}
}
