using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

using Norlanex.Bugyo.Types;
using Norlanex.Data;
using Norlanex.Types;

namespace PelreLio.Motocho.Win.App.Entities
{
	/// <summary>
	/// 会社別 操作構成 クラス(CompanyOperationConfigテーブルのエンティティ)
	/// </summary>
	[Serializable]
	public class CompanyOperationConfig : NorlanexEntityInterface
	{
		#region 定数

		/// <summary>
		/// テーブル名
		/// </summary>
		private const string TABLE_NAME = "CompanyOperationConfigs";
		/// <summary>
		/// ストアドプロジージャ名(Select)
		/// </summary>
		private const string SELECT_STORED_NAME = "CompanyOperationConfigSelect";
		/// <summary>
		/// ストアドプロジージャ名(新規登録/更新)
		/// </summary>
		private const string POST_STORED_NAME = "CompanyOperationConfigPost";
		/// <summary>
		/// ストアドプロジージャ名(削除)
		/// </summary>
		private const string DELETE_STORED_NAME = "CompanyOperationConfigDelete";

		#endregion 定数

		#region プロパティ

		/// <summary>
		/// テーブル名
		/// </summary>
		[XmlIgnore]
		public static string TableName { get { return CompanyOperationConfig.TABLE_NAME; } }

		/// <summary>
		/// ストアドプロシージャ名(Select)
		/// </summary>
		[XmlIgnore]
		public static string SelectStored { get { return CompanyOperationConfig.SELECT_STORED_NAME; } }

		/// <summary>
		/// ストアドプロシージャ名(Post)
		/// </summary>
		[XmlIgnore]
		public static string PostStored { get { return CompanyOperationConfig.POST_STORED_NAME; } }

		/// <summary>
		/// ストアドプロシージャ名(Delete)
		/// </summary>
		[XmlIgnore]
		public static string DeleteStored { get { return CompanyOperationConfig.DELETE_STORED_NAME; } }

		/// <summary>
		/// テーブル固有ＩＤキー (CompanyOperationConfigID)
		/// </summary>
		[XmlIgnore]
		public Guid CompanyOperationConfigID { get; set; }

		/// <summary>
		/// 会社固有ＩＤキー (CompanyId)
		/// </summary>
		[XmlIgnore]
		public Guid CompanyID { get; set; }

		/// <summary>
		/// ロット管理オプションインストールフラグ
		/// </summary>
		public bool IsManageLotOptionInstall { get; set; }

		/// <summary>
		/// 倉庫情報管理するフラグ
		/// </summary>
		public DoOrNot ManageWarehouseInfo { get; set; }

		/// <summary>
		/// 棚番情報管理するフラグ
		/// </summary>
		public DoOrNot ManageLocationInfo { get; set; }

		/// <summary>
		/// ロット管理するフラグ
		/// </summary>
		public DoOrNot ManageLot { get; set; }

		/// <summary>
		/// BuyHandy商品コード使用
		/// 0:商品コード、1～5 : 商品コード２～５及び印刷用商品コード
		/// </summary>
		public GoodsCodeKind UsingGoodsCodeBuyHandy { get; set; }

		/// <summary>
		/// BuyHandy商品コード名称
		/// 0:商品コード、1～5 : 商品コード２～５及び印刷用商品コード
		/// </summary>
		public string UsingGoodsCodeNameBuyHandy { 
			// Maps the chosen code kind to the label shown for it. Only GoodsCode has a fixed
			// label; the five sub-codes return whatever item name is configured, so renaming
			// SubCodeNItemName changes this result too.
			get{
				string str = string.Empty;
				switch ( UsingGoodsCodeBuyHandy )
				{
				// The case comments give the stored number for each kind, one higher than the
				// sub-code suffix, e.g. kind 1 is SubCode1 and is shown with the label for 商品コード２.
				case GoodsCodeKind.GoodsCode:		//0:商品コード
					str = "商品コード";
					break;
				case GoodsCodeKind.SubCode1:		//1:商品コード２
					str = this.SubCode1ItemName;
					break;
				case GoodsCodeKind.SubCode2:		//2:商品コード３
					str = this.SubCode2ItemName;
					break;
				case GoodsCodeKind.SubCode3:		//3:商品コード４
					str = this.SubCode3ItemName;
					break;
				case GoodsCodeKind.SubCode4:		//4:商品コード５
					str = this.SubCode4ItemName;
					break;
				case GoodsCodeKind.SubCode5:		//5:印刷用商品コード
					str = this.SubCode5ItemName;
					break;
				// Any value outside the six listed kinds falls through and yields an empty string,
				// never null.
				default:
					break;
				}
				// The result can still be null when the matching SubCodeNItemName has been set to
				// null.
				return str;
			}
		}

		/// <summary>
		/// BuyHandy商品名称使用
		/// 0:商品名称⇒商品名、1～5:商品名称⇒商品名２～６
		/// </summary>
		public GoodsNameKind UsingGoodsNameBuyHandy { get; set; }

		/// <summary>
		/// 得意先名称使用
		/// 0:略称、1～5 : フリーカナ、フリー名１～５
		/// </summary>
		public CustomerNameKind UsingCustomerNameBuyHandy { get; set; }

		/// <summary>
		///仕入先名称使用
		///0:略称、1～5 : フリーカナ、フリー名１～５
		/// </summary>
		public SupplierNameKind UsingSupplierNameBuyHandy { get; set; }

		/// <summary>
		/// 商品区分使用数
		/// </summary>
		public int GoodsDivisionCount { get; set; }

		/// <summary>
		/// 得意先区分使用数
		/// </summary>
		public int CustomerDivisionCount { get; set; }

		/// <summary>
		/// 仕入先区分使用数
		/// </summary>
		public int SupplierDivisionCount { get; set; }

		/// <summary>
		/// 商品区分アイテムID
		/// </summary>
		public int[] GoodsDivisionItemID { get; set; }

		/// <summary>
		/// 商品区分アイテムネーム
		/// </summary>
		public string[] GoodsDivisionItemName { get; set; }

		/// <summary>
		/// 得意先区分アイテムID
		/// </summary>
		public int[] CustomerDivisionItemID { get; set; }

		/// <summary>
		/// 得意先区分アイテムネーム
		/// </summary>
		public string[] CustomerDivisionItemName { get; set; }

		/// <summary>
		/// 仕入先区分アイテムID
		/// </summary>
		public int[] SupplierDivisionItemID { get; set; }

		/// <summary>
		/// 仕入先区分アイテムネーム
		/// </summary>
		public string[] SupplierDivisionItemName { get; set; }

		/// <summary>
		/// 部門コード桁数
		/// </summary>
		public int TheNoOfDepartmentCodeFigure { get; set; }

		/// <summary>
		/// 担当者コード桁数
		/// </summary>
		public int TheNoOfChargePersonCodeFigure { get; set; }

		/// <summary>
		/// プロジェクトコード桁数
		/// </summary>
		public int TheNoOfProjectCodeFigure { get; set; }

		/// <summary>
		/// 倉庫コード桁数
		/// </summary>
		public int TheNoOfWarehouseCodeFigure { get; set; }

		/// <summary>
		/// 棚番情報コード桁数
		/// </summary>
		public int TheNoOfLocationCodeFigure { get; set; }

		/// <summary>
		/// 商品コード桁数
		/// </summary>
		public int TheNoOfGoodsCodeFigure { get; set; }

		/// <summary>
		/// 商品コード２桁数
		/// </summary>
		public int TheNoOfSubCode1CodeFigure { get; set; }

		/// <summary>
		/// 商品コード３桁数
		/// </summary>
		public int TheNoOfSubCode2CodeFigure { get; set; }

		/// <summary>
		/// 商品コード４桁数
		/// </summary>
		public int TheNoOfSubCode3CodeFigure { get; set; }

		/// <summary>
		/// 商品コード５桁数
		/// </summary>
		public int TheNoOfSubCode4CodeFigure { get; set; }

		/// <summary>
		/// 印刷用商品コード桁数
		/// </summary>
		public int TheNoOfSubCode5CodeFigure { get; set; }

		/// <summary>
		/// ロット番号桁数
		/// </summary>
		public int TheNoOfLotCodeFigure { get; set; }

		/// <summary>
		/// 得意先コード桁数
		/// </summary>
		public int TheNoOfCustomerCodeFigure { get; set; }

		/// <summary>
		/// 仕入先コード桁数
		/// </summary>
		public int TheNoOfSupplierCodeFigure { get; set; }

		/// <summary>
		/// 各種伝票番号 桁数(6固定)
		/// </summary>
		public int TheNoOfSlipsNumberFigure { get; set; }

		/// <summary>
		/// 倉庫区分コード桁数(4固定)
		/// </summary>
		public int TheNoOfWarehouseDivisionCodeFigure { get; set; }

		/// <summary>
		/// 担当者区分コード桁数(4固定)
		/// </summary>
		public int TheNoOfChargePersonDivisionCodeFigure { get; set; }

		/// <summary>
		/// 商品区分コード桁数
		/// </summary>
		public int[] TheNoOfGoodsDivisionCodeFigure { get; set; }

		/// <summary>
		/// 得意先区分桁数(4固定)
		/// </summary>
		public int[] TheNoOfCustomerDivisionCodeFigure { get; set; }

		/// <summary>
		/// 仕入先区分桁数(4固定)
		/// </summary>
		public int[] TheNoOfSupplierDivisionCodeFigure { get; set; }

		/// <summary>
		/// 商品コード２～５ 機能使用設定１～４
		/// </summary>
		public GoodsCodeType ConfigSubCode1 { get; set; }
		/// <summary>
		/// ConfigSubCode1 to 4 share the summary above and use GoodsCodeType; ConfigSubCode5 below
		/// is a plain DoOrNot, so the fifth sub-code cannot carry the same settings.
		/// </summary>
		public GoodsCodeType ConfigSubCode2 { get; set; }
		public GoodsCodeType ConfigSubCode3 { get; set; }
		public GoodsCodeType ConfigSubCode4 { get; set; }

		/// <summary>
		/// 商品コード５機能使用設定
		/// </summary>
		public DoOrNot ConfigSubCode5 { get; set; }

		/// <summary>
		/// 商品名称２～６機能使用設定１～６
		/// </summary>
		public DoOrNot ConfigUseGoodsName2 { get; set; }
		/// <summary>
		/// ConfigUseGoodsName2 to 6 share the summary above. The numbers follow the name suffixes
		/// directly, unlike the sub-code properties, which are offset by one.
		/// </summary>
		public DoOrNot ConfigUseGoodsName3 { get; set; }
		public DoOrNot ConfigUseGoodsName4 { get; set; }
		public DoOrNot ConfigUseGoodsName5 { get; set; }
		public DoOrNot ConfigUseGoodsName6 { get; set; }
		
		/// <summary>
		/// 明細摘要使用設定有無
		/// </summary>
		public DoOrNot ConfigUseDetailRemarkOfSalesSlip { get; set; }				//納品伝票
		/// <summary>
		/// One switch per slip type; the trailing comments name the slip each switch controls.
		/// </summary>
		public DoOrNot ConfigUseDetailRemarkOfAcceptOrderSlip { get; set; }			//受注伝票
		public DoOrNot ConfigUseDetailRemarkOfBuySlip { get; set; }					//仕入伝票
		public DoOrNot ConfigUseDetailRemarkOfOrderSlip { get; set; }				//発注伝票
		public DoOrNot ConfigUseDetailRemarkOfShipSlip { get; set; }				//出庫伝票
		public DoOrNot ConfigUseDetailRemarkOfArrivalSlip { get; set; }				//入庫伝票
		
		/// <summary>
		/// プロジェクト使用設定有無
		/// </summary>
		public DoOrNot ConfigUseProjectOfSalesSlip { get; set; }					//納品伝票
		/// <summary>
		/// The two warehouse transfer slips have a project switch but no detail remark switch.
		/// </summary>
		public DoOrNot ConfigUseProjectOfAcceptOrderSlip { get; set; }				//受注伝票
		public DoOrNot ConfigUseProjectOfBuySlip { get; set; }						//仕入伝票
		public DoOrNot ConfigUseProjectOfOrderSlip { get; set; }					//発注伝票
		public DoOrNot ConfigUseProjectOfShipSlip { get; set; }						//出庫伝票
		public DoOrNot ConfigUseProjectOfArrivalSlip { get; set; }					//入庫伝票
		public DoOrNot ConfigUseProjectOfTransferToOtherWarehouseSlip { get; set; }	//他倉庫出庫
		public DoOrNot ConfigUseProjectOfTransferInWarehouseSlip { get; set; }		//他倉庫入庫
		
		/// <summary>
		/// プロジェクト項目名称
		/// </summary>
		public string ProjectItemName { get; set; }

		/// <summary>
		/// 商品コード２項目名称
		/// </summary>
		public string SubCode1ItemName { get; set; }

		/// <summary>
		/// 商品コード３項目名称
		/// </summary>
		public string SubCode2ItemName { get; set; }

		/// <summary>
		/// 商品コード４項目名称
		/// </summary>
		public string SubCode3ItemName { get; set; }

		/// <summary>
		/// 商品コード５項目名称
		/// </summary>
		public string SubCode4ItemName { get; set; }

		/// <summary>
		/// 印刷用商品コード項目名称
		/// </summary>
		public string SubCode5ItemName { get; set; }

		/// <summary>
		/// 商品名称２項目名称
		/// </summary>
		public string GoodsName2ItemName { get; set; }

		/// <summary>
		/// 商品名称３項目名称
		/// </summary>
		public string GoodsName3ItemName { get; set; }

		/// <summary>
		/// 商品名称４項目名称
		/// </summary>
		public string GoodsName4ItemName { get; set; }

		/// <summary>
		/// 商品名称５項目名称
		/// </summary>
		public string GoodsName5ItemName { get; set; }

		/// <summary>
		/// 商品名称６項目名称
		/// </summary>
		public string GoodsName6ItemName { get; set; }

		/// <summary>
		/// ロット有効期限項目名称
		/// </summary>
		public string LotInValidDateItemName { get; set; }

		/// <summary>
		/// 年号表示形式
		/// 0: 西暦
		/// 1: 和暦
		/// </summary>
		[XmlIgnore]
		public EraIndicateType EraIndicate { get; set; }

		#endregion プロパティ

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CompanyOperationConfig()
		{
			// The constructor runs Clear, so every array and name is populated from the start and
			// callers need not check for null right after construction.
			this.Clear();
		}

		#endregion コンストラクタ

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			//テーブル固有ＩＤキー
			this.CompanyOperationConfigID = Guid.Empty;
			//会社固有ＩＤキー
			this.CompanyID = Guid.Empty;
			//倉庫情報管理するフラグ
			this.ManageWarehouseInfo = DoOrNot.DontDo;
			//棚番情報管理するフラグ
			this.ManageLocationInfo = DoOrNot.DontDo;
			//ロット管理するフラグ
			this.ManageLot = DoOrNot.DontDo;
			//BuyHandy商品コード使用
			this.UsingGoodsCodeBuyHandy = GoodsCodeKind.GoodsCode;
			//BuyHandy商品名称使用
			this.UsingGoodsNameBuyHandy = GoodsNameKind.GoodsName1;
			//得意先名称使用
			this.UsingCustomerNameBuyHandy = CustomerNameKind.Abbreviation;
			//仕入先名称使用
			this.UsingSupplierNameBuyHandy =  SupplierNameKind.Abbreviation;
			//商品区分使用数
			this.GoodsDivisionCount = 5;
			//得意先区分使用数
			this.CustomerDivisionCount = 5;
			//仕入先区分使用数
			this.SupplierDivisionCount = 5;
			//商品区分アイテムネーム
			this.GoodsDivisionItemName = new string[]{
				"商品区分１",
				"商品区分２",
				"商品区分３",
				"商品区分４",
				"商品区分５",
				"商品区分６",
				"商品区分７",
				"商品区分８",
				"商品区分９",
				"商品区分１０"
				};

			//得意先区分アイテムネーム
			this.CustomerDivisionItemName = new string[]{
				"得意先区分１",
				"得意先区分２",
				"得意先区分３",
				"得意先区分４",
				"得意先区分５",
				"得意先区分５",
				"得意先区分６",
				"得意先区分７",
				"得意先区分８",
				"得意先区分９",
				"得意先区分１０"
				};

			//仕入先区分アイテムネーム
			this.SupplierDivisionItemName = new string[]{
				"仕入先区分１",
				"仕入先区分２",
				"仕入先区分３",
				"仕入先区分４",
				"仕入先区分５",
				"仕入先区分５",
				"仕入先区分６",
				"仕入先区分７",
				"仕入先区分８",
				"仕入先区分９",
				"仕入先区分１０"
				};

			//部門コード桁数
			this.TheNoOfDepartmentCodeFigure = 4;
			//担当者コード桁数
			this.TheNoOfChargePersonCodeFigure = 4;
			//プロジェクトコード桁数
			this.TheNoOfProjectCodeFigure = 11;
			//倉庫コード桁数
			this.TheNoOfWarehouseCodeFigure = 4;
			//棚番情報コード桁数
			this.TheNoOfLocationCodeFigure = 10;
			//商品コード桁数
			this.TheNoOfGoodsCodeFigure = 13;
			//商品コード２桁数
			this.TheNoOfSubCode1CodeFigure = 13;
			//商品コード３桁数
			this.TheNoOfSubCode2CodeFigure = 13;
			//商品コード４桁数
			this.TheNoOfSubCode3CodeFigure = 13;
			//商品コード５桁数
			this.TheNoOfSubCode4CodeFigure = 13;
			//印刷用商品コード桁数
			this.TheNoOfSubCode5CodeFigure = 20;
			//ロット番号桁数
			this.TheNoOfLotCodeFigure = 10;
			//得意先コード桁数
			this.TheNoOfCustomerCodeFigure = 13;
			//仕入先コード桁数
			this.TheNoOfSupplierCodeFigure = 13;
			//各種伝票番号 桁数(6固定)
			this.TheNoOfSlipsNumberFigure = 6;
			//倉庫区分コード桁数(4固定)
			this.TheNoOfWarehouseDivisionCodeFigure = 4;
			//担当者区分コード桁数(4固定)
			this.TheNoOfChargePersonDivisionCodeFigure = 4;
			//商品区分コード桁数
			this.TheNoOfGoodsDivisionCodeFigure = new int[]{4, 4, 4, 4, 4, 4, 4, 4, 4, 4};
			//得意先区分桁数(4固定)
			this.TheNoOfCustomerDivisionCodeFigure = new int[]{4, 4, 4, 4, 4, 4, 4, 4, 4, 4};
			//仕入先区分桁数(4固定)
			this.TheNoOfSupplierDivisionCodeFigure = new int[]{4, 4, 4, 4, 4, 4, 4, 4, 4, 4};
			//年号表示形式
			this.EraIndicate = EraIndicateType.ChristianEra;
			//商品コード２～５ 機能使用設定
			this.ConfigSubCode1 = GoodsCodeType.NoUse;
			// Every feature switch defaults to off, so a new or cleared configuration enables no
			// optional slip fields or sub-codes until it is loaded or set.
			this.ConfigSubCode2 = GoodsCodeType.NoUse;
			this.ConfigSubCode3 = GoodsCodeType.NoUse;
			this.ConfigSubCode4 = GoodsCodeType.NoUse;
			// ConfigSubCode5 uses DoOrNot, so it is reset with DoOrNot.DontDo rather than
			// GoodsCodeType.NoUse.
			this.ConfigSubCode5 = DoOrNot.DontDo;
			//商品名称２～６機能使用設定１～６
			this.ConfigUseGoodsName2 = DoOrNot.DontDo;
			// Goods names 2 to 6 all start disabled, matching the default name kind set earlier in
			// Clear.
			this.ConfigUseGoodsName3 = DoOrNot.DontDo;
			this.ConfigUseGoodsName4 = DoOrNot.DontDo;
			this.ConfigUseGoodsName5 = DoOrNot.DontDo;
			this.ConfigUseGoodsName6 = DoOrNot.DontDo;
			//明細摘要使用設定有無
			this.ConfigUseDetailRemarkOfSalesSlip = DoOrNot.DontDo;					//納品伝票
			// Detail remark switches for all six slip types start off.
			this.ConfigUseDetailRemarkOfAcceptOrderSlip = DoOrNot.DontDo;			//受注伝票
			this.ConfigUseDetailRemarkOfBuySlip = DoOrNot.DontDo;					//仕入伝票
			this.ConfigUseDetailRemarkOfOrderSlip = DoOrNot.DontDo;					//発注伝票
			this.ConfigUseDetailRemarkOfShipSlip = DoOrNot.DontDo;					//出庫伝票
			this.ConfigUseDetailRemarkOfArrivalSlip = DoOrNot.DontDo;				//入庫伝票
			//プロジェクト使用設定有無
			this.ConfigUseProjectOfSalesSlip = DoOrNot.DontDo;						//納品伝票
			// Project switches for all eight slip types, including both warehouse transfers, start
			// off.
			this.ConfigUseProjectOfAcceptOrderSlip = DoOrNot.DontDo;				//受注伝票
			this.ConfigUseProjectOfBuySlip = DoOrNot.DontDo;						//仕入伝票
			this.ConfigUseProjectOfOrderSlip = DoOrNot.DontDo;						//発注伝票
			this.ConfigUseProjectOfShipSlip = DoOrNot.DontDo;						//出庫伝票
			this.ConfigUseProjectOfArrivalSlip = DoOrNot.DontDo;					//入庫伝票
			this.ConfigUseProjectOfTransferToOtherWarehouseSlip = DoOrNot.DontDo;	//他倉庫出庫
			this.ConfigUseProjectOfTransferInWarehouseSlip = DoOrNot.DontDo;		//他倉庫入庫
			//プロジェクト項目名称
			this.ProjectItemName = "プロジェクト";
			//商品コード２項目名称
			this.SubCode1ItemName = "商品コード２";
			//商品コード３項目名称
			this.SubCode2ItemName = "商品コード３";
			//商品コード４項目名称
			this.SubCode3ItemName = "商品コード４";
			//商品コード５項目名称
			this.SubCode4ItemName = "商品コード５";
			//印刷用商品コード項目名称
			this.SubCode5ItemName = "印刷用商品コード";
			//商品名称２項目名称
			this.GoodsName2ItemName = "商品名２";
			//商品名称３項目名称
			this.GoodsName3ItemName = "商品名３";
			//商品名称４項目名称
			this.GoodsName4ItemName = "商品名４";
			//商品名称５項目名称
			this.GoodsName5ItemName = "商品名５";
			//商品名称６項目名称
			this.GoodsName6ItemName = "商品名６";
			//ロット有効期限項目名称
			this.LotInValidDateItemName = "有効期限";

			//商品区分アイテムID
			this.GoodsDivisionItemID = new int[]{3000, 30001, 30002, 30003, 30004, 30005, 30006, 30007, 30008, 30009};
			//商品区分アイテムネーム
			this.GoodsDivisionItemName = new string[]{
				"商品区分１",
				"商品区分２",
				"商品区分３",
				"商品区分４",
				"商品区分５",
				"商品区分６",
				"商品区分７",
				"商品区分８",
				"商品区分９",
				"商品区分１０"
				};
		}

		/// <summary>
		/// This entity is not filled from a data reader; it only keeps this member to satisfy
		/// NorlanexEntityInterface.
		/// </summary>
		public void TranslateData(SqlDataReader reader)
		{
			// Any call always throws, so code that loads entities generically through
			// TranslateData must not be given this type. The XmlSerializer attributes on the class
			// point to XML as the way it is filled instead.
			throw new Exception("CompanyOperationConfigクラスはTranslateDataメソッドをサポートしません！");
		}
	}
}
