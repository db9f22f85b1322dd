/*
 * Loads a company's sales-module settings from SQL Server into one object during construction. Six
 * private loaders run in a fixed order. Each opens its own connection from the stored connection
 * string, runs one SELECT, copies the result into public properties, and returns false on any
 * exception. The constructor turns the first false into an exception, records its message in
 * LastErrorMessage and leaves IsReady false; IsReady becomes true only when all six loaders
 * succeed. Most settings come from XML columns read with the value() method and ISNULL defaults,
 * and small converter methods map the stored integers onto enums, from which the padding
 * properties are computed each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Norlanex.Types;
using Norlanex.Bugyo.Types;

namespace Norlanex.Bugyo.Sales.Data
{
	/// <summary>会社設定クラス(商蔵)クラスです。</summary>
	public class CorpOperationConfig_SA : IDisposable
	{
		#region SystemMemberVariable

		// 接続文字列
		private string _connectionString = string.Empty;

		/// <summary>
		/// Set to false by InitializeDisposeFinalizePattern at the start of the constructor and to
		/// true by the first Dispose call; ThrowExceptionIfDisposed reads it, and nothing else in
		/// the class depends on it.
		/// </summary>
		private bool disposed;

		#endregion

		#region Properties

		/// <summary>接続文字列</summary>
		public string ConnectionString
		{
			// Assigned only in the constructor, before any loader runs. Every loader opens a new
			// SqlConnection with this value, and there is no setter, so an instance always reads
			// from the database it was built with.
			get { return _connectionString; }
		}

		/// <summary>データ取込が可能な状態かどうかを示す値を取得、設定する</summary>
		public bool IsReady { get; set; }
		/// <summary>最後に起こったエラーのメッセージ</summary>
		public string LastErrorMessage { get; set; }
		#endregion

		#region InitialProcess

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="connectionString">接続文字列</param>
		public CorpOperationConfig_SA(string connectionString)
		{
			// Clears the disposed flag before any loading. The object is usable and disposable
			// whether or not the loads below succeed.
			InitializeDisposeFinalizePattern();

			// 初期化
			this.IsReady = false;
			// IsReady starts false and the message starts empty. A caller can test IsReady and
			// read the message only when it is false; after a successful load the message stays
			// empty.
			this.LastErrorMessage = string.Empty;

			// Must be stored before the try block, because each loader reads _connectionString
			// when it opens its connection.
			_connectionString = connectionString;

			// The six loaders run in this order and stop at the first failure. Properties filled
			// by earlier loaders keep their values, while those of later loaders keep their
			// defaults: null arrays and strings, zero ints and default enum values. For example,
			// if GetSACorpOperationConfig fails, the digit counts are set, but EraIndicate, the
			// period dates, the division arrays and all item names are not.
			try
			{
				// 会社運用設定(共通)を取得
				if (!GetCMCorpOperationConfig())
				{
					// Each loader swallows its own exception and returns false. The message thrown
					// here therefore names only the stage that failed, not the underlying database
					// error, and the catch below copies it into LastErrorMessage.
					throw (new Exception("会社運用設定(共通)データの読込に失敗しました。"));
				}

				// 会社運用設定(商蔵)を取得
				if (!GetSACorpOperationConfig())
				{
					throw (new Exception("会社運用設定(商蔵)データの読込に失敗しました。"));
				}

				// 会社データを取得
				if (!GetCorpDatabaseContext())
				{
					throw (new Exception("会社データの読込に失敗しました。"));
				}

				// 名称設定(共通)を取得
				if (!GetMasterAppellation())
				{
					throw (new Exception("マスター名称の読込に失敗しました。"));
				}

				// 名称設定(商蔵)を取得
				if (!GetSalesAppellation())
				{
					throw (new Exception("各種項目名称の読込に失敗しました。"));
				}
				
				// 各種区分設定(商蔵)を取得
				if (!GetSA_Division())
				{
					throw (new Exception("各種区分名称の読込に失敗しました。"));
				}


				// Reached only when all six loaders returned true. A loader also returns true when
				// its query yields no row, so IsReady shows that the queries ran, not that each
				// setting was found.
				this.IsReady = true;
			}
			catch (Exception ex)
			{
				// The constructor does not rethrow, so callers learn of a failure only through
				// IsReady and this message. Each loader catches its own exceptions, so the ones
				// caught here are the six thrown above.
				this.LastErrorMessage = ex.Message;
				// The flag is already false here, because the assignment to true is the last
				// statement in the try block; this line restates it for the failure path.
				this.IsReady = false;
			}
		}

		/// <summary>
		/// 会社データ取得
		/// </summary>
		/// <returns></returns>
		private bool GetCorpDatabaseContext()
		{
			// The connection is inside a using block, so it is disposed both on the normal path
			// and when an exception leaves the block. The catch then reports the failure as false.
			try
			{
				// 接続を開く
				using (SqlConnection cn = new SqlConnection(_connectionString))
				{
					SqlCommand cm = new SqlCommand();

					cm.Connection = cn;
					// Reads three Node elements of the CorpData XML column, taking the first match
					// of each ([1]). ISNULL gives EraIndicate 0 when its node is missing; the two
					// dates have no default and come back as NULL.
					cm.CommandText = @"
						SELECT
							 ISNULL([CorpData].value('(/ZenvivoCorpData/Node[@key=""EraIndicate""])[1]', 'integer' ),0) AS [EraIndicate]
							,[CorpData].value('(/ZenvivoCorpData/Node[@key=""PeriodStartDate""])[1]', 'datetime' ) AS [PeriodStartDate]
							,[CorpData].value('(/ZenvivoCorpData/Node[@key=""PeriodEndDate""])[1]', 'datetime' ) AS [PeriodEndDate]
						FROM
							[tbCorpDatabaseContext]
					";

					// コマンドと接続からリーダを作成
					cn.Open();
					// Only the first row is used. Further rows in tbCorpDatabaseContext are
					// ignored. With no row, EraIndicate and both dates keep their previous values
					// and the method still returns true.
					SqlDataReader dr = cm.ExecuteReader();

					// レコードを読み込む
					if (dr.Read())
					{

						// Zero, including the ISNULL default for a missing node, selects
						// JapaneseEra. Every other value selects ChristianEra, for example 1 or 2.
						if (dr["EraIndicate"] == DBNull.Value || (int)dr["EraIndicate"] == 0)
						{
							this.EraIndicate = EraIndicateType.JapaneseEra;
						}
						else
						{
							this.EraIndicate = EraIndicateType.ChristianEra;
						}

						// A NULL date leaves the property unchanged, which for a new object is
						// DateTime.MinValue. A caller then sees that minimum value rather than an
						// error.
						if (dr["PeriodStartDate"] != DBNull.Value)
						{
							this.PeriodStartDate = (DateTime)dr["PeriodStartDate"];
						}
						if (dr["PeriodEndDate"] != DBNull.Value)
						{
							this.PeriodEndDate = (DateTime)dr["PeriodEndDate"];
						}

					}

					// リーダのクローズ
					dr.Close();

					// 接続のクローズ
					cn.Close();


				}

				// True means the query ran without an exception, not that a row was found.
				return true;
			}
			catch
			{
				return false;
			}
		}


		/// <summary>会社運用設定(共通)の取得<summary>
		/// <returns></returns>
		private bool GetCMCorpOperationConfig()
		{
			// Same connection pattern as GetCorpDatabaseContext: one SELECT on
			// tbCM_CorpOperationConfig, first row only, and false on any exception.
			try
			{
				// 接続を開く
				using (SqlConnection cn = new SqlConnection(_connectionString))
				{
					SqlCommand cm = new SqlCommand();

					cm.Connection = cn;
					// Every column here uses ISNULL, so a missing attribute never arrives as
					// DBNull and the (int) unboxing below succeeds. The defaults are 4 for most
					// counts, 20 for TheNoOfSubCode5CodeFigure, and 6 for the slip and bill/pay
					// number counts. The Project, Department and Summary attributes are spelled
					// with a lowercase first letter, and the Summary one also has an _SA suffix.
					// XML names are case-sensitive, so only those exact spellings are read.
					cm.CommandText = @"
						SELECT
							-- 倉庫区分コード桁数
							 ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfWarehouseDivisionCodeFigure)[1]','integer'),4) AS [TheNoOfWarehouseDivisionCodeFigure]

							-- 担当者区分コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfChargePersonDivisionCodeFigure)[1]','integer'),4) AS [TheNoOfChargePersonDivisionCodeFigure]

							-- 商品区分コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfGoodsDivision1CodeFigure)[1]','integer'),4) AS [TheNoOfGoodsDivision1CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfGoodsDivision2CodeFigure)[1]','integer'),4) AS [TheNoOfGoodsDivision2CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfGoodsDivision3CodeFigure)[1]','integer'),4) AS [TheNoOfGoodsDivision3CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfGoodsDivision4CodeFigure)[1]','integer'),4) AS [TheNoOfGoodsDivision4CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfGoodsDivision5CodeFigure)[1]','integer'),4) AS [TheNoOfGoodsDivision5CodeFigure]

							-- 得意先区分コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfCustomerDivision1CodeFigure)[1]','integer'),4) AS [TheNoOfCustomerDivision1CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfCustomerDivision2CodeFigure)[1]','integer'),4) AS [TheNoOfCustomerDivision2CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfCustomerDivision3CodeFigure)[1]','integer'),4) AS [TheNoOfCustomerDivision3CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfCustomerDivision4CodeFigure)[1]','integer'),4) AS [TheNoOfCustomerDivision4CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfCustomerDivision5CodeFigure)[1]','integer'),4) AS [TheNoOfCustomerDivision5CodeFigure]

							-- 仕入先区分コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSupplierDivision1CodeFigure)[1]','integer'),4) AS [TheNoOfSupplierDivision1CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSupplierDivision2CodeFigure)[1]','integer'),4) AS [TheNoOfSupplierDivision2CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSupplierDivision3CodeFigure)[1]','integer'),4) AS [TheNoOfSupplierDivision3CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSupplierDivision4CodeFigure)[1]','integer'),4) AS [TheNoOfSupplierDivision4CodeFigure]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSupplierDivision5CodeFigure)[1]','integer'),4) AS [TheNoOfSupplierDivision5CodeFigure]

							-- プロジェクトコード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@theNoOfProjectCodeFigure)[1]','integer'),4) AS [TheNoOfProjectCodeFigure]

							-- 部門コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@theNoOfDepartmentCodeFigure)[1]','integer'),4) AS [TheNoOfDepartmentCodeFigure]

							-- 摘要コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@theNoOfSummaryCodeFigure_SA)[1]','integer'),4) AS [TheNoOfSummaryCodeFigure]

							-- 商品コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfGoodsCodeFigure)[1]','integer'),4) AS [TheNoOfGoodsCodeFigure]

							-- 得意先コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfCustomerCodeFigure)[1]','integer'),4) AS [TheNoOfCustomerCodeFigure]

							-- 仕入先コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSupplierCodeFigure)[1]','integer'),4) AS [TheNoOfSupplierCodeFigure]

							-- 担当者コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfChargePersonCodeFigure)[1]','integer'),4) AS [TheNoOfChargePersonCodeFigure]

							-- 倉庫コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfWarehouseCodeFigure)[1]','integer'),4) AS [TheNoOfWarehouseCodeFigure]

							-- ロケーションNo.桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfLocationCodeFigure)[1]','integer'),4) AS [TheNoOfLocationCodeFigure]

							-- ロットNo.桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfLotCodeFigure)[1]','integer'),4) AS [TheNoOfLotCodeFigure]

							-- 商品コード２桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSubCode1CodeFigure)[1]','integer'),4) AS [TheNoOfSubCode1CodeFigure]
							-- 商品コード３桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSubCode2CodeFigure)[1]','integer'),4) AS [TheNoOfSubCode2CodeFigure]
							-- 商品コード４桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSubCode3CodeFigure)[1]','integer'),4) AS [TheNoOfSubCode3CodeFigure]
							-- 商品コード５桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSubCode4CodeFigure)[1]','integer'),4) AS [TheNoOfSubCode4CodeFigure]
							-- 印刷用商品コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSubCode5CodeFigure)[1]','integer'),20) AS [TheNoOfSubCode5CodeFigure]
	
							-- セット商品コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSetGoodsCodeFigure)[1]','integer'),4) AS [TheNoOfSetGoodsCodeFigure]

							-- 直送先コード桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfDestinationCodeFigure)[1]','integer'),4) AS [TheNoOfDestinationCodeFigure]

							-- 伝票No.桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfSlipsNumberFigure)[1]','integer'),6) AS [TheNoOfSlipsNumberFigure]
	
							-- 請求(支払)No.桁数
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@TheNoOfBillPayNumberFigure)[1]','integer'),6) AS [TheNoOfBillPayNumberFigure]

						FROM
							[tbCM_CorpOperationConfig]
					";

					// コマンドと接続からリーダを作成
					cn.Open();
					// If tbCM_CorpOperationConfig has no row, none of the assignments below run.
					// The ints stay 0 and the three division arrays stay null, yet the method
					// returns true.
					SqlDataReader dr = cm.ExecuteReader();

					// レコードを読み込む
					if (dr.Read())
					{
						// The XML value() call types each column as 'integer', so it arrives as a
						// boxed int and a direct (int) unboxing cast is enough.
						this.TheNoOfWarehouseDivisionCodeFigure = (int)dr["TheNoOfWarehouseDivisionCodeFigure"];

						this.TheNoOfChargePersonDivisionCodeFigure = (int)dr["TheNoOfChargePersonDivisionCodeFigure"];

						this.TheNoOfProjectCodeFigure = (int)dr["TheNoOfProjectCodeFigure"];

						this.TheNoOfDepartmentCodeFigure = (int)dr["TheNoOfDepartmentCodeFigure"];

						this.TheNoOfSummaryCodeFigure = (int)dr["TheNoOfSummaryCodeFigure"];

						this.TheNoOfGoodsCodeFigure = (int)dr["TheNoOfGoodsCodeFigure"];

						this.TheNoOfCustomerCodeFigure = (int)dr["TheNoOfCustomerCodeFigure"];

						this.TheNoOfSupplierCodeFigure = (int)dr["TheNoOfSupplierCodeFigure"];

						this.TheNoOfChargePersonCodeFigure = (int)dr["TheNoOfChargePersonCodeFigure"];

						this.TheNoOfWarehouseCodeFigure = (int)dr["TheNoOfWarehouseCodeFigure"];

						this.TheNoOfLocationCodeFigure = (int)dr["TheNoOfLocationCodeFigure"];

						this.TheNoOfLotCodeFigure = (int)dr["TheNoOfLotCodeFigure"];

						this.TheNoOfSubCode1CodeFigure = (int)dr["TheNoOfSubCode1CodeFigure"];

						this.TheNoOfSubCode2CodeFigure = (int)dr["TheNoOfSubCode2CodeFigure"];

						this.TheNoOfSubCode3CodeFigure = (int)dr["TheNoOfSubCode3CodeFigure"];

						this.TheNoOfSubCode4CodeFigure = (int)dr["TheNoOfSubCode4CodeFigure"];

						this.TheNoOfSubCode5CodeFigure = (int)dr["TheNoOfSubCode5CodeFigure"];

						this.TheNoOfSetGoodsCodeFigure = (int)dr["TheNoOfSetGoodsCodeFigure"];

						this.TheNoOfDestinationCodeFigure = (int)dr["TheNoOfDestinationCodeFigure"];

						this.TheNoOfSlipsNumberFigure = (int)dr["TheNoOfSlipsNumberFigure"];

						this.TheNoOfBillPayNumberFigure = (int)dr["TheNoOfBillPayNumberFigure"];

						// The array has ten slots pre-filled with 4, but only indices 0 to 4 come
						// from the database, so slots 5 to 9 keep 4. Index n holds division n+1.
						// For example, with GoodsDivision1 stored as 6 and the other four
						// attributes missing, the array is {6,4,4,4,4,4,4,4,4,4}.
						this.TheNoOfGoodsDivisionCodeFigure = new int[] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };
						this.TheNoOfGoodsDivisionCodeFigure[0] = (int)dr["TheNoOfGoodsDivision1CodeFigure"];
						this.TheNoOfGoodsDivisionCodeFigure[1] = (int)dr["TheNoOfGoodsDivision2CodeFigure"];
						this.TheNoOfGoodsDivisionCodeFigure[2] = (int)dr["TheNoOfGoodsDivision3CodeFigure"];
						this.TheNoOfGoodsDivisionCodeFigure[3] = (int)dr["TheNoOfGoodsDivision4CodeFigure"];
						this.TheNoOfGoodsDivisionCodeFigure[4] = (int)dr["TheNoOfGoodsDivision5CodeFigure"];

						// Same layout as the goods array: ten slots, the first five read from the
						// row, the rest fixed at 4.
						this.TheNoOfCustomerDivisionCodeFigure = new int[] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };
						this.TheNoOfCustomerDivisionCodeFigure[0] = (int)dr["TheNoOfCustomerDivision1CodeFigure"];
						this.TheNoOfCustomerDivisionCodeFigure[1] = (int)dr["TheNoOfCustomerDivision2CodeFigure"];
						this.TheNoOfCustomerDivisionCodeFigure[2] = (int)dr["TheNoOfCustomerDivision3CodeFigure"];
						this.TheNoOfCustomerDivisionCodeFigure[3] = (int)dr["TheNoOfCustomerDivision4CodeFigure"];
						this.TheNoOfCustomerDivisionCodeFigure[4] = (int)dr["TheNoOfCustomerDivision5CodeFigure"];

						// Same layout again; index 0 holds supplier division 1 and slots 5 to 9
						// stay 4.
						this.TheNoOfSupplierDivisionCodeFigure = new int[] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };
						this.TheNoOfSupplierDivisionCodeFigure[0] = (int)dr["TheNoOfSupplierDivision1CodeFigure"];
						this.TheNoOfSupplierDivisionCodeFigure[1] = (int)dr["TheNoOfSupplierDivision2CodeFigure"];
						this.TheNoOfSupplierDivisionCodeFigure[2] = (int)dr["TheNoOfSupplierDivision3CodeFigure"];
						this.TheNoOfSupplierDivisionCodeFigure[3] = (int)dr["TheNoOfSupplierDivision4CodeFigure"];
						this.TheNoOfSupplierDivisionCodeFigure[4] = (int)dr["TheNoOfSupplierDivision5CodeFigure"];
					}

					// リーダのクローズ
					dr.Close();

					// 接続のクローズ
					cn.Close();
				}
				// Returned only after the reader and connection are closed; an exception anywhere
				// above skips to the catch instead.
				return true;
			}
			catch
			{
				return false;
			}

		}

		/// <summary>会社運用設定(商蔵)の取得<summary>
		/// <returns></returns>
		private bool GetSACorpOperationConfig()
		{
			// Reads tbSA_CorpOperationConfig, first row only, and returns false on any exception.
			// Unlike the common configuration query, several columns here have no ISNULL, so the
			// converters below must accept DBNull.
			try
			{
				// 接続を開く
				using (SqlConnection cn = new SqlConnection(_connectionString))
				{
					SqlCommand cm = new SqlCommand();

					cm.Connection = cn;
					// Columns without ISNULL, such as UsingGoodsCode*, HonorificTitle* and the
					// *ItemName columns, come back as NULL when the attribute is missing. The
					// ConfigUseTheNoOfInclude2 alias ends with a space, and the indexer below uses
					// the same spaced name; if the two differ, the lookup throws and the whole
					// load fails. The ManageWarehouse attribute is read under the alias
					// ManageWarehouseInfo.
					cm.CommandText = @"
						SELECT
							 [ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@UsingGoodsCodeAcceptOrderSlip)[1]','int') AS [UsingGoodsCodeAcceptOrderSlip]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@UsingGoodsCodeSalesSlip)[1]','int') AS [UsingGoodsCodeSalesSlip]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@UsingGoodsCodeOrderSlip)[1]','int') AS [UsingGoodsCodeOrderSlip]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@UsingGoodsCodeBuySlip)[1]','int') AS [UsingGoodsCodeBuySlip]
							
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@HonorificTitle1)[1]','varchar(10)') AS [HonorificTitle1]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@HonorificTitle2)[1]','varchar(10)') AS [HonorificTitle2]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@HonorificTitle3)[1]','varchar(10)') AS [HonorificTitle3]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@HonorificTitle4)[1]','varchar(10)') AS [HonorificTitle4]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@HonorificTitle5)[1]','varchar(10)') AS [HonorificTitle5]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfSlipNo)[1]','int'), 0) AS IndicateMethodOfSlipNo
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfBillPayNo)[1]','int'), 0) AS IndicateMethodOfBillPayNo
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfGoodsCode)[1]','int'), 1) AS IndicateMethodOfGoodsCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfCustomerCode)[1]','int'), 1) AS IndicateMethodOfCustomerCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfCreditCompanyCode)[1]','int'), 1) AS IndicateMethodOfCreditCompanyCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfSummaryCode)[1]','int'), 1) AS IndicateMethodOfSummaryCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfSupplierDivisionCategoryCode)[1]','int'), 1) AS IndicateMethodOfSupplierDivisionCategoryCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfSupplierCode)[1]','int'), 1) AS IndicateMethodOfSupplierCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfDestinationCode)[1]','int'), 1) AS IndicateMethodOfDestinationCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfCustomerDivisionCategoryCode)[1]','int'), 1) AS IndicateMethodOfCustomerDivisionCategoryCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfGoodsDivisionCategoryCode)[1]','int'), 1) AS IndicateMethodOfGoodsDivisionCategoryCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfSetGoodsCode)[1]','int'), 1) AS IndicateMethodOfSetGoodsCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfWarehouseDivisionCategoryCode)[1]','int'), 1) AS IndicateMethodOfWarehouseDivisionCategoryCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfWarehouseCode)[1]','int'), 1) AS IndicateMethodOfWarehouseCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfProjectCode)[1]','int'), 1) AS IndicateMethodOfProjectCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfChargePersonDivisionCategoryCode)[1]','int'), 1) AS IndicateMethodOfChargePersonDivisionCategoryCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfDepartmentCode)[1]','int'), 1) AS IndicateMethodOfDepartmentCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfChargePersonCode)[1]','int'), 1) AS IndicateMethodOfChargePersonCode
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@IndicateMethodOfSenderNameCode)[1]','int'), 1) AS IndicateMethodOfSenderNameCode

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@GoodsDivisionCount)[1]','int'), 5) AS GoodsDivisionCount
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@CustomerDivisionCount)[1]','int'), 5) AS CustomerDivisionCount
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@SupplierDivisionCount)[1]','int'), 5) AS SupplierDivisionCount

							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@GoodsDivision1ItemName)[1]','nvarchar(12)') AS [GoodsDivision1ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@GoodsDivision2ItemName)[1]','nvarchar(12)') AS [GoodsDivision2ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@GoodsDivision3ItemName)[1]','nvarchar(12)') AS [GoodsDivision3ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@GoodsDivision4ItemName)[1]','nvarchar(12)') AS [GoodsDivision4ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@GoodsDivision5ItemName)[1]','nvarchar(12)') AS [GoodsDivision5ItemName]

							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@CustomerDivision1ItemName)[1]','nvarchar(12)') AS [CustomerDivision1ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@CustomerDivision2ItemName)[1]','nvarchar(12)') AS [CustomerDivision2ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@CustomerDivision3ItemName)[1]','nvarchar(12)') AS [CustomerDivision3ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@CustomerDivision4ItemName)[1]','nvarchar(12)') AS [CustomerDivision4ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@CustomerDivision5ItemName)[1]','nvarchar(12)') AS [CustomerDivision5ItemName]

							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@SupplierDivision1ItemName)[1]','nvarchar(12)') AS [SupplierDivision1ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@SupplierDivision2ItemName)[1]','nvarchar(12)') AS [SupplierDivision2ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@SupplierDivision3ItemName)[1]','nvarchar(12)') AS [SupplierDivision3ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@SupplierDivision4ItemName)[1]','nvarchar(12)') AS [SupplierDivision4ItemName]
							,[ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@SupplierDivision5ItemName)[1]','nvarchar(12)') AS [SupplierDivision5ItemName]


							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseSubCode1)[1]','int'), 0) AS [ConfigUseSubCode1]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseSubCode2)[1]','int'), 0) AS [ConfigUseSubCode2]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseSubCode3)[1]','int'), 0) AS [ConfigUseSubCode3]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseSubCode4)[1]','int'), 0) AS [ConfigUseSubCode4]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseSubCode5)[1]','int'), 0) AS [ConfigUseSubCode5]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseGoodsName2)[1]','int'), 0) AS [ConfigUseGoodsName2]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseGoodsName3)[1]','int'), 0) AS [ConfigUseGoodsName3]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseGoodsName4)[1]','int'), 0) AS [ConfigUseGoodsName4]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseGoodsName5)[1]','int'), 0) AS [ConfigUseGoodsName5]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseGoodsName6)[1]','int'), 0) AS [ConfigUseGoodsName6]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseTheNoOfInclude2 )[1]','int'), 0) AS [ConfigUseTheNoOfInclude2 ]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfSalesSlip)[1]','int'), 0) AS [ConfigUseProjectOfSalesSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfAcceptOrderSlip)[1]','int'), 0) AS [ConfigUseProjectOfAcceptOrderSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfBuySlip)[1]','int'), 0) AS [ConfigUseProjectOfBuySlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfOrderSlip)[1]','int'), 0) AS [ConfigUseProjectOfOrderSlip]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfShipSlip)[1]','int'), 0) AS [ConfigUseProjectOfShipSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfArrivalSlip)[1]','int'), 0) AS [ConfigUseProjectOfArrivalSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfTransferToOtherWarehouseSlip)[1]','int'), 0) AS [ConfigUseProjectOfTransferToOtherWarehouseSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseProjectOfTransferInWarehouseSlip)[1]','int'), 0) AS [ConfigUseProjectOfTransferInWarehouseSlip]


							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseDetailRemarkOfSalesSlip)[1]','int'), 0) AS [ConfigUseDetailRemarkOfSalesSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseDetailRemarkOfAcceptOrderSlip)[1]','int'), 0) AS [ConfigUseDetailRemarkOfAcceptOrderSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseDetailRemarkOfBuySlip)[1]','int'), 0) AS [ConfigUseDetailRemarkOfBuySlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseDetailRemarkOfOrderSlip)[1]','int'), 0) AS [ConfigUseDetailRemarkOfOrderSlip]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseDetailRemarkOfShipSlip)[1]','int'), 0) AS [ConfigUseDetailRemarkOfShipSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigUseDetailRemarkOfArrivalSlip)[1]','int'), 0) AS [ConfigUseDetailRemarkOfArrivalSlip]


							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigSummaryCountOfSalesSlip)[1]','int'), 3) AS [ConfigSummaryCountOfSalesSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigSummaryCountOfAcceptOrderSlip)[1]','int'), 3) AS [ConfigSummaryCountOfAcceptOrderSlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigSummaryCountOfBuySlip)[1]','int'), 3) AS [ConfigSummaryCountOfBuySlip]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ConfigSummaryCountOfOrderSlip)[1]','int'), 3) AS [ConfigSummaryCountOfOrderSlip]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ManageWarehouse)[1]','int'), 0) AS [ManageWarehouseInfo]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ManageLocationInfo)[1]','int'), 0) AS [ManageLocationInfo]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ManageLot)[1]','int'), 0) AS [ManageLot]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@GoodsPriceTaxEntryType)[1]','int'), 0) AS [GoodsPriceTaxEntryType]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@UnitCostPriceTaxEntryType)[1]','int'), 1) AS [UnitCostPriceTaxEntryType]

							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ProcessFractionCompositeGoodsMoney)[1]','int'), 2) AS [ProcessFractionCompositeGoodsMoney]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ProcessFractionGoodsUnitPrice)[1]','int'), 2) AS [ProcessFractionGoodsUnitPrice]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ProcessFractionPartsMoney)[1]','int'), 2) AS [ProcessFractionPartsMoney]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ProcessFractionQuantity)[1]','int'), 2) AS [ProcessFractionQuantity]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ProcessFractionSalesPrice)[1]','int'), 2) AS [ProcessFractionSalesPrice]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ProcessFractionStocksMoney)[1]','int'), 2) AS [ProcessFractionStocksMoney]
							,ISNULL([ConfigXml].value('(/ZENVIVOXmlConfig/Config/Factor/@ProcessFractionTransferToOtherWarehouseMoney)[1]','int'), 2) AS [ProcessFractionTransferToOtherWarehouseMoney]

						FROM
							[tbSA_CorpOperationConfig]
					";

					// コマンドと接続からリーダを作成
					cn.Open();
					// Properties are assigned in the order shown. If a conversion throws part-way,
					// the properties already assigned keep their new values, the later ones keep
					// their old ones, and the method returns false.
					SqlDataReader dr = cm.ExecuteReader();

					// レコードを読み込む
					if (dr.Read())
					{

						// UsingGoodsCode* has no ISNULL, so a missing attribute arrives as DBNull
						// and ConvertGoodsCodeKind returns GoodsCodeKind.InitialValue.
						this.UsingGoodsCodeAcceptOrderSlip = this.ConvertGoodsCodeKind(dr["UsingGoodsCodeAcceptOrderSlip"]);

						this.UsingGoodsCodeSalesSlip = this.ConvertGoodsCodeKind(dr["UsingGoodsCodeSalesSlip"]);

						this.UsingGoodsCodeOrderSlip = this.ConvertGoodsCodeKind(dr["UsingGoodsCodeOrderSlip"]);

						this.UsingGoodsCodeBuySlip = this.ConvertGoodsCodeKind(dr["UsingGoodsCodeBuySlip"]);


						// DBNull's ToString returns an empty string, so a missing honorific title
						// becomes an empty string rather than null.
						this.HonorificTitle1 = dr["HonorificTitle1"].ToString();

						this.HonorificTitle2 = dr["HonorificTitle2"].ToString();

						this.HonorificTitle3 = dr["HonorificTitle3"].ToString();

						this.HonorificTitle4 = dr["HonorificTitle4"].ToString();

						this.HonorificTitle5 = dr["HonorificTitle5"].ToString();


						// The slip and bill/pay numbers default to 0, which reads as DontDo. The
						// other IndicateMethod columns default to 1, which reads as Do. Any stored
						// value other than 0 or 1 gives DoOrNot.InitialValue, and the matching
						// PaddingType property then returns CodePaddingType.None.
						this.IndicateMethodOfSlipNo = this.ConvertDoOrNot(dr["IndicateMethodOfSlipNo"]);

						this.IndicateMethodOfBillPayNo = this.ConvertDoOrNot(dr["IndicateMethodOfBillPayNo"]);

						this.IndicateMethodOfGoodsCode = this.ConvertDoOrNot(dr["IndicateMethodOfGoodsCode"]);

						this.IndicateMethodOfCustomerCode = this.ConvertDoOrNot(dr["IndicateMethodOfCustomerCode"]);

						this.IndicateMethodOfCreditCompanyCode = this.ConvertDoOrNot(dr["IndicateMethodOfCreditCompanyCode"]);

						this.IndicateMethodOfSummaryCode = this.ConvertDoOrNot(dr["IndicateMethodOfSummaryCode"]);

						this.IndicateMethodOfSupplierDivisionCategoryCode = this.ConvertDoOrNot(dr["IndicateMethodOfSupplierDivisionCategoryCode"]);

						this.IndicateMethodOfSupplierCode = this.ConvertDoOrNot(dr["IndicateMethodOfSupplierCode"]);

						this.IndicateMethodOfDestinationCode = this.ConvertDoOrNot(dr["IndicateMethodOfDestinationCode"]);

						this.IndicateMethodOfCustomerDivisionCategoryCode = this.ConvertDoOrNot(dr["IndicateMethodOfCustomerDivisionCategoryCode"]);

						this.IndicateMethodOfGoodsDivisionCategoryCode = this.ConvertDoOrNot(dr["IndicateMethodOfGoodsDivisionCategoryCode"]);

						this.IndicateMethodOfSetGoodsCode = this.ConvertDoOrNot(dr["IndicateMethodOfSetGoodsCode"]);

						this.IndicateMethodOfWarehouseDivisionCategoryCode = this.ConvertDoOrNot(dr["IndicateMethodOfWarehouseDivisionCategoryCode"]);

						this.IndicateMethodOfWarehouseCode = this.ConvertDoOrNot(dr["IndicateMethodOfWarehouseCode"]);

						this.IndicateMethodOfProjectCode = this.ConvertDoOrNot(dr["IndicateMethodOfProjectCode"]);

						this.IndicateMethodOfChargePersonDivisionCategoryCode = this.ConvertDoOrNot(dr["IndicateMethodOfChargePersonDivisionCategoryCode"]);

						this.IndicateMethodOfDepartmentCode = this.ConvertDoOrNot(dr["IndicateMethodOfDepartmentCode"]);

						this.IndicateMethodOfChargePersonCode = this.ConvertDoOrNot(dr["IndicateMethodOfChargePersonCode"]);

						this.IndicateMethodOfSenderNameCode = this.ConvertDoOrNot(dr["IndicateMethodOfSenderNameCode"]);



						// ISNULL gives 5 when the attribute is absent. This count comes from a
						// different table than GoodsDivisionItemName, which GetSA_Division fills,
						// so the two can disagree, for example a count of 5 with only three rows
						// in the 3000 range.
						this.GoodsDivisionCount = (int)dr["GoodsDivisionCount"];

						this.CustomerDivisionCount = (int)dr["CustomerDivisionCount"];

						this.SupplierDivisionCount = (int)dr["SupplierDivisionCount"];

						


						// Sub codes 1 to 4 map to a character type through ConvertGoodsCodeType. A
						// missing attribute (ISNULL 0) and an unknown number both give
						// ArbitraryCharacter.
						this.ConfigSubCode1 = ConvertGoodsCodeType(dr["ConfigUseSubCode1"]);

						this.ConfigSubCode2 = ConvertGoodsCodeType(dr["ConfigUseSubCode2"]);

						this.ConfigSubCode3 = ConvertGoodsCodeType(dr["ConfigUseSubCode3"]);

						this.ConfigSubCode4 = ConvertGoodsCodeType(dr["ConfigUseSubCode4"]);

						// Sub code 5 is an on/off flag rather than a character type, so it goes
						// through ConvertDoOrNot. A missing attribute gives 0 and so DontDo.
						this.ConfigSubCode5 = ConvertDoOrNot(dr["ConfigUseSubCode5"]);

						// All ConfigUse* columns default to 0 through ISNULL, so a missing
						// attribute reads as DontDo, not InitialValue. Only a stored number other
						// than 0 or 1 gives InitialValue.
						this.ConfigUseGoodsName2 = this.ConvertDoOrNot(dr["ConfigUseGoodsName2"]);

						this.ConfigUseGoodsName3 = this.ConvertDoOrNot(dr["ConfigUseGoodsName3"]);

						this.ConfigUseGoodsName4 = this.ConvertDoOrNot(dr["ConfigUseGoodsName4"]);

						this.ConfigUseGoodsName5 = this.ConvertDoOrNot(dr["ConfigUseGoodsName5"]);

						this.ConfigUseGoodsName6 = this.ConvertDoOrNot(dr["ConfigUseGoodsName6"]);

						// The key includes a trailing space so that it matches the alias in the
						// SELECT exactly.
						this.ConfigUseTheNoOfInclude2 = this.ConvertDoOrNot(dr["ConfigUseTheNoOfInclude2 "]);


						// Project-code flags for eight slip kinds, each DontDo when its attribute
						// is absent.
						this.ConfigUseProjectOfSalesSlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfSalesSlip"]);

						this.ConfigUseProjectOfAcceptOrderSlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfAcceptOrderSlip"]);

						this.ConfigUseProjectOfBuySlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfBuySlip"]);

						this.ConfigUseProjectOfOrderSlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfOrderSlip"]);

						this.ConfigUseProjectOfShipSlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfShipSlip"]);

						this.ConfigUseProjectOfArrivalSlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfArrivalSlip"]);

						this.ConfigUseProjectOfTransferToOtherWarehouseSlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfTransferToOtherWarehouseSlip"]);

						this.ConfigUseProjectOfTransferInWarehouseSlip = this.ConvertDoOrNot(dr["ConfigUseProjectOfTransferInWarehouseSlip"]);
		


						// Detail-remark flags for six slip kinds, each DontDo when its attribute
						// is absent.
						this.ConfigUseDetailRemarkOfSalesSlip = this.ConvertDoOrNot(dr["ConfigUseDetailRemarkOfSalesSlip"]);

						this.ConfigUseDetailRemarkOfAcceptOrderSlip = this.ConvertDoOrNot(dr["ConfigUseDetailRemarkOfAcceptOrderSlip"]);

						this.ConfigUseDetailRemarkOfBuySlip = this.ConvertDoOrNot(dr["ConfigUseDetailRemarkOfBuySlip"]);

						this.ConfigUseDetailRemarkOfOrderSlip = this.ConvertDoOrNot(dr["ConfigUseDetailRemarkOfOrderSlip"]);

						this.ConfigUseDetailRemarkOfShipSlip = this.ConvertDoOrNot(dr["ConfigUseDetailRemarkOfShipSlip"]);

						this.ConfigUseDetailRemarkOfArrivalSlip = this.ConvertDoOrNot(dr["ConfigUseDetailRemarkOfArrivalSlip"]);


						// Plain ints with an ISNULL default of 3. The stored number is copied as
						// is, so 0 or a negative value passes through unchanged.
						this.ConfigSummaryCountOfSalesSlip = (int)dr["ConfigSummaryCountOfSalesSlip"];

						this.ConfigSummaryCountOfAcceptOrderSlip = (int)dr["ConfigSummaryCountOfAcceptOrderSlip"];

						this.ConfigSummaryCountOfBuySlip = (int)dr["ConfigSummaryCountOfBuySlip"];

						this.ConfigSummaryCountOfOrderSlip = (int)dr["ConfigSummaryCountOfOrderSlip"];
	

						// The key is the alias ManageWarehouseInfo, although the XML attribute is
						// named ManageWarehouse.
						this.ManageWarehouseInfo = ConvertDoOrNot(dr["ManageWarehouseInfo"]);

						this.ManageLocationInfo = ConvertDoOrNot(dr["ManageLocationInfo"]);

						this.ManageLot = ConvertDoOrNot(dr["ManageLot"]);

						// Enum.Parse receives the column as text, such as "0" or "1". A numeric
						// string parses even when no member has that value, so an unexpected
						// stored number becomes an undefined enum value rather than an error. The
						// ISNULL default is 0 here and 1 for UnitCostPriceTaxEntryType.
						this.GoodsPriceTaxEntryType = (GoodsPriceTaxEntryType)Enum.Parse(typeof(GoodsPriceTaxEntryType), dr["GoodsPriceTaxEntryType"].ToString());

						this.UnitCostPriceTaxEntryType = (UnitCostPriceTaxEntryType)Enum.Parse(typeof(UnitCostPriceTaxEntryType), dr["UnitCostPriceTaxEntryType"].ToString());



						// The seven rounding settings use the same text-parse pattern, each with
						// an ISNULL default of 2. The setting that 2 selects is whichever RoundOff
						// member has that value.
						this.ProcessFractionCompositeGoodsMoney = (RoundOff)Enum.Parse(typeof(RoundOff), dr["ProcessFractionCompositeGoodsMoney"].ToString());

						this.ProcessFractionGoodsUnitPrice = (RoundOff)Enum.Parse(typeof(RoundOff), dr["ProcessFractionGoodsUnitPrice"].ToString());

						this.ProcessFractionPartsMoney = (RoundOff)Enum.Parse(typeof(RoundOff), dr["ProcessFractionPartsMoney"].ToString());

						this.ProcessFractionQuantity = (RoundOff)Enum.Parse(typeof(RoundOff), dr["ProcessFractionQuantity"].ToString());

						this.ProcessFractionSalesPrice = (RoundOff)Enum.Parse(typeof(RoundOff), dr["ProcessFractionSalesPrice"].ToString());

						this.ProcessFractionStocksMoney = (RoundOff)Enum.Parse(typeof(RoundOff), dr["ProcessFractionStocksMoney"].ToString());

						this.ProcessFractionTransferToOtherWarehouseMoney = (RoundOff)Enum.Parse(typeof(RoundOff), dr["ProcessFractionTransferToOtherWarehouseMoney"].ToString());

					}

					// リーダのクローズ
					dr.Close();

					// 接続のクローズ
					cn.Close();
				}
				return true;
			}
			catch
			{
				return false;
			}

		}

		/// <summary>
		/// 各種区分設定
		/// </summary>
		/// <returns></returns>
		private bool GetSA_Division()
		{
			// Reads every row of tbSA_Division. By the range of its DivisionID, each row goes into
			// the customer, supplier or goods list, or sets the single warehouse or charge-person
			// entry.
			try
			{
				// 接続を開く
				using (SqlConnection cn = new SqlConnection(_connectionString))
				{
					SqlCommand cm = new SqlCommand();
					
					cm.Connection = cn;
					// ORDER BY DivisionID makes each output array ascend by ID. It also decides
					// which row is left last for the single-valued warehouse and charge-person
					// entries.
					cm.CommandText = @"
						SELECT
							 [DivisionID]
							,[DivisionName]
						FROM
							[tbSA_Division]
						ORDER BY
							[DivisionID]
					";

					// コマンドと接続からリーダを作成
					cn.Open();
					SqlDataReader dr = cm.ExecuteReader();

					// Each name and its ID are appended to their two lists in the same step, so
					// index i of a name array always pairs with index i of the matching ID array.
					List<string> tmpCut = new List<string>();
					List<string> tmpSup = new List<string>();
					List<string> tmpGood = new List<string>();

					List<int> tmpCut_ID = new List<int>();
					List<int> tmpSup_ID = new List<int>();
					List<int> tmpGood_ID = new List<int>();

					// レコードを読み込む
					while (dr.Read())
					{
						// The ranges are 1000–1999 customer, 2000–2999 supplier, 3000–3999 goods,
						// exactly 4000 warehouse, and 5000 and above charge person. IDs below 1000
						// and from 4001 to 4999 match no branch and are dropped. For example, rows
						// 1001, 1002, 3005, 4000, 4500 and 5000 give customer IDs {1001,1002}, an
						// empty supplier array, goods {3005}, warehouse 4000 and charge person
						// 5000; 4500 is skipped.
						if ((int)dr["DivisionID"] >= 1000 && (int)dr["DivisionID"] < 2000)
						{
							tmpCut.Add(dr["DivisionName"].ToString());
							tmpCut_ID.Add((int)dr["DivisionID"]);
						}
						else if ((int)dr["DivisionID"] >= 2000 && (int)dr["DivisionID"] < 3000)
						{
							tmpSup.Add(dr["DivisionName"].ToString());
							tmpSup_ID.Add((int)dr["DivisionID"]);
						}
						else if ((int)dr["DivisionID"] >= 3000 && (int)dr["DivisionID"] < 4000)
						{
							tmpGood.Add(dr["DivisionName"].ToString());
							tmpGood_ID.Add((int)dr["DivisionID"]);
						}
						else if ((int)dr["DivisionID"] == 4000)
						{
							// Each matching row overwrites the previous values, so if the ID
							// repeats, the last row read wins.
							this.WarehouseDivisionItemName = dr["DivisionName"].ToString();
							this.WarehouseDivisionItemID = (int)dr["DivisionID"];
						}
						else if ((int)dr["DivisionID"] >= 5000)
						{
							// Every ID from 5000 up lands here. Because rows arrive in ascending
							// order, the highest such ID and its name are the values that remain.
							this.ChargePersonDivisionItemName = dr["DivisionName"].ToString();
							this.ChargePersonDivisionItemID = (int)dr["DivisionID"];
						}
					}

					// The arrays are replaced even when no row matched, so an empty table gives
					// empty arrays, not null. The warehouse and charge-person properties instead
					// keep their previous values when no row matches.
					this.CustomerDivisionItemName = tmpCut.ToArray();
					this.CustomerDivisionItemID = tmpCut_ID.ToArray();

					this.SupplierDivisionItemName = tmpSup.ToArray();
					this.SupplierDivisionItemID = tmpSup_ID.ToArray();

					this.GoodsDivisionItemName = tmpGood.ToArray();
					this.GoodsDivisionItemID = tmpGood_ID.ToArray();

					// リーダのクローズ
					dr.Close();

					// 接続のクローズ
					cn.Close();
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// マスター名称取得
		/// </summary>
		/// <returns></returns>
		private bool GetMasterAppellation()
		{
			// Scans all rows of tbMasterAppellation but keeps only the row with code 2, whose name
			// becomes ProjectItemName.
			try
			{
				// 接続を開く
				using (SqlConnection cn = new SqlConnection(_connectionString))
				{
					SqlCommand cm = new SqlCommand();

					cm.Connection = cn;
					cm.CommandText = @"
						SELECT
							 [MasterAppellationCode]
							,[MasterAppellationName]
							,[MasterAppellationDefaultName]
						FROM
							[tbMasterAppellation]
						ORDER BY
							[MasterAppellationCode]
					";

					// コマンドと接続からリーダを作成
					cn.Open();
					SqlDataReader dr = cm.ExecuteReader();

					// レコードを読み込む
					while (dr.Read())
					{
						// The (byte) unboxing requires the code column to arrive as a byte (SQL
						// tinyint). Any other type throws, this method returns false, and the
						// constructor stops with the master-name message.
						if ((byte)dr["MasterAppellationCode"] == 2)
						{
							// A NULL name becomes an empty string through ToString. If no row has
							// code 2, ProjectItemName stays null.
							this.ProjectItemName = dr["MasterAppellationName"].ToString();
						}
					}

					// リーダのクローズ
					dr.Close();

					// 接続のクローズ
					cn.Close();
				}

				return true;
			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// 各種項目名称取得
		/// </summary>
		/// <returns></returns>
		private bool GetSalesAppellation()
		{
			// Maps rows of tbSalesAppellation to item-name properties by their code. Rows with
			// codes outside 5 to 18 are read and ignored.
			try
			{
				// 接続を開く
				using (SqlConnection cn = new SqlConnection(_connectionString))
				{
					SqlCommand cm = new SqlCommand();

					cm.Connection = cn;
					cm.CommandText = @"
						SELECT
							 [SalesAppellationCode]
							,[SalesAppellationName]
							,[SalesAppellationDefaultName]
						FROM
							[tbSalesAppellation]
						ORDER BY
							[SalesAppellationCode]
					";

					// コマンドと接続からリーダを作成
					cn.Open();
					SqlDataReader dr = cm.ExecuteReader();

					// レコードを読み込む
					while (dr.Read())
					{
						// Codes 5–9 fill SubCode1–5, 10–14 fill GoodsName2–6, 15–16 fill
						// TheNoOfInclude1–2, 17 fills TheNoOfBox and 18 fills LotInValidDate. For
						// example, a row with code 12 fills GoodsName4ItemName. Each test unboxes
						// the column again, so, as in GetMasterAppellation, it must arrive as a
						// byte.
						if ((byte)dr["SalesAppellationCode"] == 5)
						{
							// A code with no row leaves its property null, while a row with a NULL
							// name gives an empty string. A repeated code keeps the name of the
							// last row read.
							this.SubCode1ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 6)
						{
							this.SubCode2ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 7)
						{
							this.SubCode3ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 8)
						{
							this.SubCode4ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 9)
						{
							this.SubCode5ItemName = dr["SalesAppellationName"].ToString();
						}

						else if ((byte)dr["SalesAppellationCode"] == 10)
						{
							this.GoodsName2ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 11)
						{
							this.GoodsName3ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 12)
						{
							this.GoodsName4ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 13)
						{
							this.GoodsName5ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 14)
						{
							this.GoodsName6ItemName = dr["SalesAppellationName"].ToString();
						}

						else if ((byte)dr["SalesAppellationCode"] == 15)
						{
							this.TheNoOfInclude1ItemName = dr["SalesAppellationName"].ToString();
						}
						else if ((byte)dr["SalesAppellationCode"] == 16)
						{
							this.TheNoOfInclude2ItemName = dr["SalesAppellationName"].ToString();
						}

						else if ((byte)dr["SalesAppellationCode"] == 17)
						{
							this.TheNoOfBoxItemName = dr["SalesAppellationName"].ToString();
						}

						else if ((byte)dr["SalesAppellationCode"] == 18)
						{
							this.LotInValidDateItemName = dr["SalesAppellationName"].ToString();
						}

					}

					// リーダのクローズ
					dr.Close();

					// 接続のクローズ
					cn.Close();
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion

		#region UtilityMethod

		/// <summary>
		/// 品番区分
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private GoodsCodeKind ConvertGoodsCodeKind(object data)
		{
			// Stored values 1 to 6 select the kinds from GoodsCode up to FreeFomat. Null, DBNull
			// and every other number give InitialValue. For example, 3 gives
			// GoodsCodeAndSubNo1AndSubNo2 and 7 gives InitialValue.
			GoodsCodeKind ret = GoodsCodeKind.InitialValue;

			if (data != null && data != DBNull.Value)
			{

				// The (int) unboxing works only on a boxed int, which the 'int' type in the XML
				// value() call supplies. A value boxed as another type would throw here and fail
				// the whole loader.
				switch ((int)data)
				{
					case 1:
						ret = GoodsCodeKind.GoodsCode;
						break;
					case 2:
						ret = GoodsCodeKind.GoodsCodeAndSubNo1;
						break;
					case 3:
						ret = GoodsCodeKind.GoodsCodeAndSubNo1AndSubNo2;
						break;
					case 4:
						ret = GoodsCodeKind.GoodsCodeAndSubNo1AndSubNo2AndSubNo3;
						break;
					case 5:
						ret = GoodsCodeKind.GoodsCodeAndSubNo1AndSubNo2AndSubNo3AndSubNo4;
						break;
					case 6:
						ret = GoodsCodeKind.FreeFomat;
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// する・しない
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private DoOrNot ConvertDoOrNot(object data)
		{
			// Any value other than 0 or 1, and NULL, stays InitialValue. This is distinct from
			// DontDo.
			DoOrNot ret = DoOrNot.InitialValue;

			if (data != null && data != DBNull.Value)
			{
				// Like ConvertGoodsCodeKind, this unboxes directly, so the argument must be a
				// boxed int, DBNull or null.
				switch ((int)data)
				{
					case 1:
						ret = DoOrNot.Do;
						break;
					case 0:
						ret = DoOrNot.DontDo;
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// 商品コード区分構成
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private GoodsCodeType ConvertGoodsCodeType(object data)
		{
			// Starts at ArbitraryCharacter, the same result as a stored 0, so an unknown number,
			// NULL and 0 cannot be told apart afterwards. For example, 4 gives Hiragana and 9
			// gives ArbitraryCharacter.
			GoodsCodeType ret = GoodsCodeType.ArbitraryCharacter;

			if (data != null && data != DBNull.Value)
			{
				switch ((int)data)
				{
					case 1:
						ret = GoodsCodeType.Numeric;
						break;
					case 0:
						ret = GoodsCodeType.ArbitraryCharacter;

						break;
					case 2:
						ret = GoodsCodeType.Alphabetical;
						break;
					case 3:
						ret = GoodsCodeType.Katakana;
						break;
					case 4:
						ret = GoodsCodeType.Hiragana;
						break;
					case 5:
						ret = GoodsCodeType.Symbol;
						break;
					case 6:
						ret = GoodsCodeType.DoubleQuotationMarks;
						break;
				}
			}
			return ret;
		}


		/// <summary>
		/// IndicateMethodを変換
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private CodePaddingType IndicateMethodToCodePaddingType(DoOrNot value) 
		{
			// Only Do and DontDo map to a padding. InitialValue, from an unreadable or missing flag,
			// gives CodePaddingType.None.
			CodePaddingType ret = CodePaddingType.None;

			switch (value)
			{
				case DoOrNot.Do:
					// Do means pad with zeros on the left, e.g. "12" at 6 digits becomes "000012".
					ret = CodePaddingType.Zero;
					break;
				case DoOrNot.DontDo:
					// DontDo means fill with blanks and keep the code to the right, e.g. "12" at 6
					// digits becomes four spaces followed by "12".
					ret = CodePaddingType.Space;
					break;
			}
			return ret;
		}

		#endregion

		#region MethodsOfPublic

		#region BasicInformationPeriod

		/// <summary>年度表示</summary>
		public EraIndicateType EraIndicate { get; set; }
		/// <summary>現在の年号補正値</summary>
		public int CurrentEraCorrection
		{
			// An offset chosen by today's date, not read from the database. The era year is the
			// western year minus this, e.g. 2000 − 1988 = 12.
			get { return DateTime.Today >= new DateTime(2019, 5, 1) ? 2018 : 1988; }
		}
		/// <summary>現在の年号名</summary>
		public string CurrentEraName
		{
			// An era name that pairs with the offset above. Both are chosen by the same date and
			// change together.
			get { return DateTime.Today >= new DateTime(2019, 5, 1) ? "令和" : "平成"; }
		}
		/// <summary>会計期間開始月日</summary>
		public DateTime PeriodStartDate { get; set; }
		/// <summary>会計期間終了月日</summary>
		public DateTime PeriodEndDate { get; set; }

		#endregion

		#region NumberOfDigit

		#region NumberOfDigitBasicInformation

		/// <summary>倉庫区分コード桁数</summary>
		public int TheNoOfWarehouseDivisionCodeFigure { get; set; }

		/// <summary>担当者区分コード桁数</summary>
		public int TheNoOfChargePersonDivisionCodeFigure { get; set; }

		/// <summary>商品区分コード桁数</summary>
		public int[] TheNoOfGoodsDivisionCodeFigure { get; set; }

		/// <summary>得意先区分コード桁数</summary>
		public int[] TheNoOfCustomerDivisionCodeFigure { get; set; }

		/// <summary>仕入先区分コード桁数</summary>
		public int[] TheNoOfSupplierDivisionCodeFigure { get; set; }

		/// <summary>PJCコード桁数</summary>
		public int TheNoOfProjectCodeFigure { get; set; }

		/// <summary>部門コード桁数</summary>
		public int TheNoOfDepartmentCodeFigure { get; set; }

		/// <summary>摘要コード桁数</summary>
		public int TheNoOfSummaryCodeFigure { get; set; }

		/// <summary>商品コード桁数</summary>
		public int TheNoOfGoodsCodeFigure { get; set; }

		/// <summary>得意先コード桁数</summary>
		public int TheNoOfCustomerCodeFigure { get; set; }

		/// <summary>仕入先コード桁数</summary>
		public int TheNoOfSupplierCodeFigure { get; set; }

		/// <summary>担当者コード桁数</summary>
		public int TheNoOfChargePersonCodeFigure { get; set; }

		/// <summary>倉庫コード桁数</summary>
		public int TheNoOfWarehouseCodeFigure { get; set; }

		/// <summary>ロケーションNo.桁数</summary>
		public int TheNoOfLocationCodeFigure { get; set; }

		/// <summary>ロットNo.桁数</summary>
		public int TheNoOfLotCodeFigure { get; set; }

		/// <summary>商品コード2桁数</summary>
		public int TheNoOfSubCode1CodeFigure { get; set; }

		/// <summary>商品コード3桁数</summary>
		public int TheNoOfSubCode2CodeFigure { get; set; }

		/// <summary>商品コード4桁数</summary>
		public int TheNoOfSubCode3CodeFigure { get; set; }

		/// <summary>商品コード5桁数</summary>
		public int TheNoOfSubCode4CodeFigure { get; set; }

		/// <summary>印刷用商品コード桁数</summary>
		public int TheNoOfSubCode5CodeFigure { get; set; }

		/// <summary>SetGoodsCode桁数</summary>
		public int TheNoOfSetGoodsCodeFigure { get; set; }

		/// <summary>直送先コード桁数</summary>
		public int TheNoOfDestinationCodeFigure { get; set; }

		/// <summary>伝票No.桁数</summary>
		public int TheNoOfSlipsNumberFigure { get; set; }

		/// <summary>請求(支払)No.桁数</summary>
		public int TheNoOfBillPayNumberFigure { get; set; }

		#endregion

		#region NumberOfDigitCorpOperationConfigFactor

		/// <summary>伝票No.を表示する</summary>
		public DoOrNot IndicateMethodOfSlipNo { get; set; }

		/// <summary>伝票No.を表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfSlipNo
		{
			get
			{
				// Computed on every read from IndicateMethodOfSlipNo, so setting that property
				// later changes the result. With the attribute missing, ISNULL gives 0,
				// ConvertDoOrNot gives DontDo, and this returns Space.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfSlipNo);
			}
		}


		/// <summary>請求(支払)No.を表示する</summary>
		public DoOrNot IndicateMethodOfBillPayNo { get; set; }

		/// <summary>請求(支払)No.を表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfBillPayNo
		{
			get
			{
				// Follows IndicateMethodOfBillPayNo, whose missing-attribute default is also 0, so
				// the result is Space unless the flag is stored as 1.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfBillPayNo);
			}
		}


		/// <summary>商品コードを表示する</summary>
		public DoOrNot IndicateMethodOfGoodsCode { get; set; }

		/// <summary>商品コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfGoodsCode
		{
			get
			{
				// Follows IndicateMethodOfGoodsCode, whose missing-attribute default is 1, so a
				// missing flag gives Do and Zero, unlike the slip number.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfGoodsCode);
			}
		}

		/// <summary>得意先コードを表示する</summary>
		public DoOrNot IndicateMethodOfCustomerCode { get; set; }

		/// <summary>得意先コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfCustomerCode
		{
			get
			{
				// Tracks IndicateMethodOfCustomerCode on each read. A stored 2, for example, gives
				// InitialValue and therefore None.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfCustomerCode);
			}
		}

		/// <summary>信販会社コードを表示する</summary>
		public DoOrNot IndicateMethodOfCreditCompanyCode { get; set; }

		/// <summary>信販会社コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfCreditCompanyCode
		{
			get
			{
				// Tracks IndicateMethodOfCreditCompanyCode; the default of 1 gives Zero.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfCreditCompanyCode);
			}
		}

		/// <summary>摘要コードを表示する</summary>
		public DoOrNot IndicateMethodOfSummaryCode { get; set; }

		/// <summary>摘要コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfSummaryCode
		{
			get
			{
				// Tracks IndicateMethodOfSummaryCode; a missing attribute gives Zero and a stored
				// 0 gives Space.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfSummaryCode);
			}
		}

		/// <summary>仕入先区分コードを表示する</summary>
		public DoOrNot IndicateMethodOfSupplierDivisionCategoryCode { get; set; }

		/// <summary>仕入先区分コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfSupplierDivisionCategoryCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfSupplierDivisionCategoryCode);
			}
		}

		/// <summary>仕入先コードを表示する</summary>
		public DoOrNot IndicateMethodOfSupplierCode { get; set; }

		/// <summary>仕入先コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfSupplierCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfSupplierCode);
			}
		}

		/// <summary>直送先コードを表示する</summary>
		public DoOrNot IndicateMethodOfDestinationCode { get; set; }

		/// <summary>直送先コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfDestinationCode
		{
			get
			{
				// Tracks IndicateMethodOfDestinationCode; a caller that assigns that property
				// directly changes this result with no reload.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfDestinationCode);
			}
		}

		/// <summary>得意先区分コードを表示する</summary>
		public DoOrNot IndicateMethodOfCustomerDivisionCategoryCode { get; set; }

		/// <summary>得意先区分コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfCustomerDivisionCategoryCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfCustomerDivisionCategoryCode);
			}
		}

		/// <summary>商品区分コードを表示する</summary>
		public DoOrNot IndicateMethodOfGoodsDivisionCategoryCode { get; set; }

		/// <summary>商品区分コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfGoodsDivisionCategoryCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfGoodsDivisionCategoryCode);
			}
		}

		/// <summary>セット商品コードを表示する</summary>
		public DoOrNot IndicateMethodOfSetGoodsCode { get; set; }

		/// <summary>セット商品コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfSetGoodsCode
		{
			get
			{
				// Tracks IndicateMethodOfSetGoodsCode; the default of 1 gives Zero.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfSetGoodsCode);
			}
		}

		/// <summary>倉庫区分コードを表示する</summary>
		public DoOrNot IndicateMethodOfWarehouseDivisionCategoryCode { get; set; }

		/// <summary>倉庫区分コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfWarehouseDivisionCategoryCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfWarehouseDivisionCategoryCode);
			}
		}

		/// <summary>倉庫コードを表示する</summary>
		public DoOrNot IndicateMethodOfWarehouseCode { get; set; }

		/// <summary>倉庫コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfWarehouseCode
		{
			get
			{
				// Tracks IndicateMethodOfWarehouseCode; an out-of-range stored value gives None
				// rather than either padding.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfWarehouseCode);
			}
		}

		/// <summary>PJCコードを表示する</summary>
		public DoOrNot IndicateMethodOfProjectCode { get; set; }

		/// <summary>PJCコードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfProjectCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfProjectCode);
			}
		}

		/// <summary>担当者区分コードを表示する</summary>
		public DoOrNot IndicateMethodOfChargePersonDivisionCategoryCode { get; set; }

		/// <summary>担当者区分コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfChargePersonDivisionCategoryCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfChargePersonDivisionCategoryCode);
			}
		}

		/// <summary>部門コードを表示する</summary>
		public DoOrNot IndicateMethodOfDepartmentCode { get; set; }

		/// <summary>部門コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfDepartmentCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfDepartmentCode);
			}
		}

		/// <summary>担当者コードを表示する</summary>
		public DoOrNot IndicateMethodOfChargePersonCode { get; set; }

		/// <summary>担当者コードを表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfChargePersonCode
		{
			get
			{
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfChargePersonCode);
			}
		}

		/// <summary>差出人名称コードを表示する</summary>
		public DoOrNot IndicateMethodOfSenderNameCode { get; set; }

		/// <summary>差出人名称を表示するとき
		///  表示する場合-0埋め
		///  しない場合-スペース埋め
		///  </summary>
		public CodePaddingType PaddingTypeOfSenderNameCode
		{
			get
			{
				// Tracks IndicateMethodOfSenderNameCode, with the same default of 1 and so Zero.
				return IndicateMethodToCodePaddingType(this.IndicateMethodOfSenderNameCode);
			}
		}

		#endregion

		#region OtherNumberOfDigit

		#region HowToEntryArticleNumber

		/// <summary>受注伝票商品コード入力形態</summary>
		public GoodsCodeKind UsingGoodsCodeAcceptOrderSlip { get; set; }

		/// <summary>売上伝票商品コード入力形態</summary>
		public GoodsCodeKind UsingGoodsCodeSalesSlip { get; set; }

		/// <summary>発注伝票商品コード入力形態</summary>
		public GoodsCodeKind UsingGoodsCodeOrderSlip { get; set; }

		/// <summary>仕入伝票商品コード入力形態</summary>
		public GoodsCodeKind UsingGoodsCodeBuySlip { get; set; }

		#endregion

		#region HowToEntryArticleNumber

		/// <summary>敬称1</summary>
		public string HonorificTitle1 { get; set; }

		/// <summary>敬称2</summary>
		public string HonorificTitle2 { get; set; }

		/// <summary>敬称3</summary>
		public string HonorificTitle3 { get; set; }

		/// <summary>敬称4</summary>
		public string HonorificTitle4 { get; set; }

		/// <summary>敬称5</summary>
		public string HonorificTitle5 { get; set; }

		#endregion

		#region GoodsCategory

		/// <summary>顧客区分設定数</summary>
		public int CustomerDivisionCount { get; set; }

		/// <summary>仕入先区分設定数</summary>
		public int SupplierDivisionCount { get; set; }

		/// <summary>商品区分設定数</summary>
		public int GoodsDivisionCount { get; set; }

		/// <summary>顧客区分名称配列</summary>
		public string[] CustomerDivisionItemName { get; set; }

		/// <summary>顧客区分IDXREF配列</summary>
		public int[] CustomerDivisionItemID { get; set; }

		/// <summary>仕入先区分名称配列</summary>
		public string[] SupplierDivisionItemName { get; set; }

		/// <summary>仕入先区分IDXREF配列</summary>
		public int[] SupplierDivisionItemID { get; set; }

		/// <summary>商品分名称配列</summary>
		public string[] GoodsDivisionItemName { get; set; }

		/// <summary>商品分IDXREF配列</summary>
		public int[] GoodsDivisionItemID { get; set; }

		/// <summary>倉庫区分名称</summary>
		public string WarehouseDivisionItemName { get; set; }

		/// <summary>倉庫区分ID</summary>
		public int WarehouseDivisionItemID { get; set; }

		/// <summary>担当者区分名称</summary>
		public string ChargePersonDivisionItemName { get; set; }

		/// <summary>担当者区分ID</summary>
		public int ChargePersonDivisionItemID { get; set; }

		#endregion

		/// <summary>
		/// Filled by GetSalesAppellation from codes 10 to 14 in order, with code 10 here. Stays
		/// null when that code has no row.
		/// </summary>
		public string GoodsName2ItemName { get; set; }
		public string GoodsName3ItemName { get; set; }
		public string GoodsName4ItemName { get; set; }
		public string GoodsName5ItemName { get; set; }
		public string GoodsName6ItemName { get; set; }

		/// <summary>
		/// Set by GetMasterAppellation from code 2 of tbMasterAppellation, the only master name
		/// this class keeps.
		/// </summary>
		public string ProjectItemName { get; set; }


		#region GoodsOption

		/// <summary>商品コード2を使用する</summary>
		public string SubCode1ItemName { get; set; }

		/// <summary>商品コード3を使用する</summary>
		public string SubCode2ItemName { get; set; }

		/// <summary>商品コード4を使用する</summary>
		public string SubCode3ItemName { get; set; }

		/// <summary>商品コード5を使用する</summary>
		public string SubCode4ItemName { get; set; }

		/// <summary>印刷用商品コードを使用する</summary>
		public string SubCode5ItemName { get; set; }

		/// <summary>入数1名称</summary>
		public string TheNoOfInclude1ItemName { get; set; }

		/// <summary>入数2名称</summary>
		public string TheNoOfInclude2ItemName { get; set; }

		/// <summary>ケース名称</summary>
		public string TheNoOfBoxItemName { get; set; }

		/// <summary>有効期限名称</summary>
		public string LotInValidDateItemName { get; set; }


		/// <summary>商品コード2の文字タイプ</summary>
		public GoodsCodeType ConfigSubCode1 { get; set; }

		/// <summary>商品コード3の文字タイプ</summary>
		public GoodsCodeType ConfigSubCode2 { get; set; }

		/// <summary>商品コード4の文字タイプ</summary>
		public GoodsCodeType ConfigSubCode3 { get; set; }

		/// <summary>商品コード5の文字タイプ</summary>
		public GoodsCodeType ConfigSubCode4 { get; set; }
		
		/// <summary>印刷用商品コードを使用するかどうか</summary>
		public DoOrNot ConfigSubCode5 { get; set; }

		/// <summary>商品名2を使用する</summary>
		public DoOrNot ConfigUseGoodsName2 { get; set; }

		/// <summary>商品名3を使用する</summary>
		public DoOrNot ConfigUseGoodsName3 { get; set; }

		/// <summary>商品名4を使用する</summary>
		public DoOrNot ConfigUseGoodsName4 { get; set; }

		/// <summary>商品名5を使用する</summary>
		public DoOrNot ConfigUseGoodsName5 { get; set; }

		/// <summary>商品名6を使用する</summary>
		public DoOrNot ConfigUseGoodsName6 { get; set; }

		/// <summary>入数2文字を使用する</summary>
		public DoOrNot ConfigUseTheNoOfInclude2 { get; set; }
		#endregion

		#region ProjectCodeOption
		/// <summary>PJコードの入力を売上伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfSalesSlip { get; set; }

		/// <summary>PJコードの入力を受注伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfAcceptOrderSlip { get; set; }

		/// <summary>PJコードの入力を仕入伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfBuySlip { get; set; }

   		/// <summary>PJコードの入力を発注伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfOrderSlip { get; set; }

		/// <summary>PJコードの入力を出荷伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfShipSlip { get; set; }

		/// <summary>PJコードの入力を入荷伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfArrivalSlip { get; set; }

		/// <summary>PJコードの入力を他倉庫振替伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfTransferToOtherWarehouseSlip { get; set; }

		/// <summary>PJコードの入力を倉庫内振替伝票で使用しない所の非表示</summary>
		public DoOrNot ConfigUseProjectOfTransferInWarehouseSlip { get; set; }

		#endregion

		#region RemarkOption
		/// <summary>明細摘要の入力を考慮しない所の対応_売上伝票</summary>
		public DoOrNot ConfigUseDetailRemarkOfSalesSlip { get; set; }
		/// <summary>明細摘要の入力を考慮しない所の対応_受注伝票</summary>
		public DoOrNot ConfigUseDetailRemarkOfAcceptOrderSlip { get; set; }
		/// <summary>明細摘要の入力を考慮しない所の対応_仕入伝票</summary>
		public DoOrNot ConfigUseDetailRemarkOfBuySlip { get; set; }
		/// <summary>明細摘要の入力を考慮しない所の対応_発注伝票</summary>
		public DoOrNot ConfigUseDetailRemarkOfOrderSlip { get; set; }
		/// <summary>明細摘要の入力を考慮しない所の対応_出荷伝票</summary>
		public DoOrNot ConfigUseDetailRemarkOfShipSlip { get; set; }
		/// <summary>明細摘要の入力を考慮しない所の対応_入荷伝票</summary>
		public DoOrNot ConfigUseDetailRemarkOfArrivalSlip { get; set; }

		#endregion

		#region SummaryCount
		/// <summary>摘要の入力を考慮しない所の対応_売上伝票の摘要欄数</summary>
		public int ConfigSummaryCountOfSalesSlip { get; set; }
		/// <summary>摘要の入力を考慮しない所の対応_受注伝票の摘要欄数</summary>
		public int ConfigSummaryCountOfAcceptOrderSlip { get; set; }
		/// <summary>摘要の入力を考慮しない所の対応_仕入伝票の摘要欄数</summary>
		public int ConfigSummaryCountOfBuySlip { get; set; }
		/// <summary>摘要の入力を考慮しない所の対応_発注伝票の摘要欄数</summary>
		public int ConfigSummaryCountOfOrderSlip { get; set; }

		#endregion

		#region ManageMethod
		/// <summary>倉庫管理を使用する</summary>
		public DoOrNot ManageWarehouseInfo { get; set; }

		/// <summary>ロケーション管理を使用する</summary>
		public DoOrNot ManageLocationInfo { get; set; }

		/// <summary>ロット管理を使用する</summary>
		public DoOrNot ManageLot { get; set; }

		#endregion

		#region FractionProcess

		#region ProgramCommon

		/// <summary>商品単価の仕入に対する消費税の扱い
		/// <remark>
		/// CTOY04は適用になってない
		/// </remark>
		/// </summary>
		public GoodsPriceTaxEntryType GoodsPriceTaxEntryType
		{
			// Set once in GetSACorpOperationConfig by Enum.Parse. The public setter lets callers
			// overwrite it later without any check.
			get;
			set;
		}

		/// <summary>：01：税抜
		/// ：02：税込
		/// 
		/// CTOY06は適用になってない
		/// </summary>
		public UnitCostPriceTaxEntryType UnitCostPriceTaxEntryType
		{
			// Its ISNULL default is 1, against 0 for GoodsPriceTaxEntryType, so the two tax
			// settings start from different members when neither attribute exists.
			get;
			set;
		}

		#endregion

		#region FractionProcessIndividual
		/// <summary>端数処理：構成品に関する金額</summary>
		public RoundOff ProcessFractionCompositeGoodsMoney
		{
			// One of seven RoundOff settings parsed from text, each defaulting to 2 when its
			// attribute is missing.
			get;
			set;
		}

		/// <summary>端数処理：商品単価</summary>
		public RoundOff ProcessFractionGoodsUnitPrice
		{
			// Parsed like the other rounding settings; an undefined stored number still becomes a
			// RoundOff value.
			get;
			set;
		}

		/// <summary>端数処理：部品に関する金額</summary>
		public RoundOff ProcessFractionPartsMoney
		{
			get;
			set;
		}

		/// <summary>端数処理：数量</summary>
		public RoundOff ProcessFractionQuantity
		{
			// Parsed from the ProcessFractionQuantity column, default 2.
			get;
			set;
		}

		/// <summary>端数処理：売上単価</summary>
		public RoundOff ProcessFractionSalesPrice
		{
			get;
			set;
		}

		/// <summary>端数処理：在庫金額</summary>
		public RoundOff ProcessFractionStocksMoney
		{
			get;
			set;
		}

		/// <summary>端数処理：他倉庫振替金額</summary>
		public RoundOff ProcessFractionTransferToOtherWarehouseMoney
		{
			// Parsed from the ProcessFractionTransferToOtherWarehouseMoney column, default 2; it
			// is the last property assigned in GetSACorpOperationConfig.
			get;
			set;
		}
		#endregion

		#endregion

		#endregion

		#endregion

		#region DisposePattern

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		public void Dispose()
		{
			// ファイナライザ呼び出しを抑制し、速やかにリソースを開放する
			System.GC.SuppressFinalize(this);

			// The finalizer is suppressed before the flag is set. Dispose(true) only marks the
			// object, because each loader opens and closes its own connection and none is kept
			// between calls.
			Dispose(true);
		}

		/// <summary>
		/// クラスを破棄するときに実行します。
		/// </summary>
		~CorpOperationConfig_SA()
		{
			// Runs only when Dispose was never called, and then also just sets the flag.
			Dispose(false);
		}

		/// <summary>
		/// リソース解放メソッド
		/// </summary>
		/// <param name="disposing">リソースの解放を強制する場合はtrue、ファイナライザから呼ばれる場合false</param>
		protected virtual void Dispose(bool disposing)
		{
			// Makes repeated Dispose calls harmless: the second and later calls return here.
			if (this.disposed)
				return;

			// Nothing is released. Setting the flag is the only effect for both true and false
			// disposing.
			disposed = true;
		}

		/// <summary>
		/// オブジェクトが破棄済みだった場合にObjectDisposedExceptionをスローする
		/// </summary>
		protected void ThrowExceptionIfDisposed()
		{
			// Lets derived classes guard their own members. It throws with the runtime type's full
			// name, so a subclass reports its own name.
			if (this.disposed)
				throw new ObjectDisposedException(this.GetType().FullName);
		}

		/// <summary>
		/// コンストラクタで呼んでください
		/// </summary>
		private void InitializeDisposeFinalizePattern()
		{
			// The constructor calls this before loading anything, so the flag is defined even if
			// every loader fails.
			disposed = false;
		}
		#endregion

		#endregion
	}
}
