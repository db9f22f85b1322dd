-- Stands in for the business suite's SQL Server: schema of a company database (the database named
-- by tbCorpDatabaseContext.DatabaseName), with the tables and columns the program reads.
-- smallint columns are the suite's tinyint columns (sent as tinyint); numeric is decimal.

CREATE TABLE tbCorpDatabaseContext (DatabaseID uuid, DatabaseName varchar(128), CorpData xml);
CREATE TABLE tbCM_CorpOperationConfig (ConfigXml xml);
CREATE TABLE tbSA_CorpOperationConfig (ConfigXml xml);
CREATE TABLE tbSA_Division (DivisionID int PRIMARY KEY, DivisionName varchar(40));
CREATE TABLE tbMasterAppellation (MasterAppellationCode smallint PRIMARY KEY, MasterAppellationName varchar(20), MasterAppellationDefaultName varchar(20));
CREATE TABLE tbSalesAppellation (SalesAppellationCode smallint PRIMARY KEY, SalesAppellationName varchar(20), SalesAppellationDefaultName varchar(20));
CREATE TABLE tbSA_DivisionCategory (CategoryID int PRIMARY KEY, DivisionID int, CategoryCode varchar(10), CategoryName varchar(40), CodeContext smallint DEFAULT 0);
CREATE TABLE tbDemandClosingDateDivisionCategory (ClosingDateDivisionCategoryID int PRIMARY KEY, ClosingDateDivisionCategoryCode varchar(4), ClosingDateDivisionCategoryName varchar(40));
CREATE TABLE tbPayClosingDateDivisionCategory (ClosingDateDivisionCategoryID int PRIMARY KEY, ClosingDateDivisionCategoryCode varchar(4), ClosingDateDivisionCategoryName varchar(40));
CREATE TABLE tbBusinessConnection (BusinessConnectionID int PRIMARY KEY, BusinessConnectionName1 varchar(60), BusinessConnectionName2 varchar(60));
CREATE TABLE tbCustomer (CustomerID int PRIMARY KEY, CustomerCode varchar(13), Abbreviation varchar(40), BusinessConnectionID int, DemandRole smallint, CodeContext smallint DEFAULT 0);
CREATE TABLE tbSupplier (SupplierID int PRIMARY KEY, SupplierCode varchar(13), Abbreviation varchar(40), BusinessConnectionID int, PayeeRole smallint, PayRole smallint, CodeContext smallint DEFAULT 0);
CREATE TABLE tbDemandInfo (DemandID int PRIMARY KEY, ClosingDateDivisionID int, InsideTaxDivisionConfig smallint);
CREATE TABLE tbPayeeInfo (PayeeID int PRIMARY KEY, ClosingDateDivisionID int, InsideTaxDivisionConfig smallint);
CREATE TABLE tbDepartment (DepartmentID int PRIMARY KEY, DepartmentCode varchar(15), DepartmentName varchar(40), CodeContext smallint DEFAULT 0);
CREATE TABLE tbChargePerson (ChargePersonID int PRIMARY KEY, ChargePersonCode varchar(10), ChargePersonName varchar(40), ChargePersonKana varchar(40), CodeContext smallint DEFAULT 0);
CREATE TABLE tbProject (ProjectID int PRIMARY KEY, ProjectCode varchar(20), ProjectName varchar(40), CodeContext smallint DEFAULT 0);
CREATE TABLE tbSA_CorpBankBasic (CorpBankID int PRIMARY KEY, CorpBankCode varchar(4), CorpBankName varchar(40));
CREATE TABLE tbCreditCompany (CreditCompanyID int PRIMARY KEY, CreditCompanyCode varchar(10), Abbreviation varchar(40), CreditCompanyName1 varchar(60), CreditCompanyName2 varchar(60), CodeContext smallint DEFAULT 0);
CREATE TABLE tbWarehouse (WarehouseID int PRIMARY KEY, WarehouseCode varchar(10), WarehouseName varchar(40), CodeContext smallint DEFAULT 0);
CREATE TABLE tbGoods (GoodsID int PRIMARY KEY, GoodsCode varchar(20), GoodsSubCode1 varchar(20), GoodsSubCode2 varchar(20), GoodsSubCode3 varchar(20), GoodsSubCode4 varchar(20), PrintingCode varchar(20), CodeContext smallint DEFAULT 0, GoodsName1 varchar(60));
CREATE TABLE tbDivisionCustomerRelation (CustomerID int, CategoryID int);
CREATE TABLE tbDivisionSupplierRelation (SupplierID int, CategoryID int);
CREATE TABLE tbDivisionGoodsRelation (GoodsID int, CategoryID int);
CREATE TABLE tbDivisionWarehouseRelation (WarehouseID int, CategoryID int);
CREATE TABLE tbDivisionChargePersonRelation (ChargePersonID int, CategoryID int);
CREATE TABLE tbTaxRatioDivision (TaxRatioDivisionID int PRIMARY KEY, TaxRatio numeric(5,2));

CREATE TABLE tbSalesSlipHeader (
	SalesSlipHeaderID int PRIMARY KEY, SlipDivision smallint, SalesDate timestamp, DemandDate timestamp, SlipNo varchar(10),
	CustomerID int, CustomerName1 varchar(60), CustomerName2 varchar(60), DemandID int, DepartmentID int, ChargePersonID int,
	ProjectID int, Summary varchar(60), Summary2 varchar(60), Summary3 varchar(60), NoticeTaxMoney smallint, SlipDestinationID int,
	FreePrintItem1 varchar(40), FreePrintItem2 varchar(40), FreePrintItem3 varchar(40), FreePrintItem4 varchar(40), FreePrintItem5 varchar(40),
	TheNoOfDetailLine int, TheNoOfBreakdownLine int, CreatedProcess smallint, SlipFlag smallint, RowVersion bytea,
	LastRenewalUserID int, InsertDate timestamp, InsertUser varchar(60), UpdateDate timestamp, UpdateUser varchar(60),
	TotalSalesMoney numeric(15,0), TotalConsumptionTaxMoney numeric(15,0), CreditCompanyID int);
CREATE TABLE tbSalesSlipDetail (
	SalesSlipDetailID int PRIMARY KEY, SalesSlipHeaderID int, DetailLineNo int, BreakdownLineNo int, WarehouseID int,
	DepartmentID int, ProjectID int, ChargePersonID int, GoodsID int, DetailDivision smallint, DetailDivisionCategoryID int,
	RelationDivision smallint, SelectedGoodsCodeKind smallint, GoodsName1 varchar(60), GoodsName2 varchar(60), GoodsName3 varchar(60),
	GoodsName4 varchar(60), GoodsName5 varchar(60), GoodsName6 varchar(60), OrderNo varchar(20),
	TheNoOfInclude1 numeric(15,4), TheNoOfInclude2 numeric(15,4), TheNoOfBox numeric(15,4), Quantity numeric(15,4),
	PriceDivisionQuantity numeric(15,4), Unit varchar(10), UnitPrice numeric(15,4), UnitCostPrice numeric(15,4),
	SalesMoney numeric(15,0), SalesCostPrice numeric(15,0), SalesUnitPrice numeric(15,4), SalesPriceMoney numeric(15,0),
	ConsumptionTaxMoney numeric(15,0), CostConsumptionTaxMoney numeric(15,0), TaxationDivisionID int, TaxRatioDivisionID int,
	DeclareStatementCalcDivisionID int, InsideTaxDivision smallint, CostInsideTaxDivision smallint, PriceDivision smallint,
	Remark varchar(60), DecimalTheNoOfInclude1 smallint, DecimalTheNoOfInclude2 smallint, DecimalTheNoOfBox smallint,
	DecimalQuantity smallint, DecimalUnitPrice smallint, TheNoOfStockDetailLine int, DetailBreakdownType smallint,
	SynchronizeProcess smallint, SynchronizeProcessSupplierID int);
CREATE TABLE tbSalesSlipCustomerChargePerson (SalesSlipHeaderID int, CustomerChargePersonName varchar(40));
CREATE TABLE tbSalesSlipDestination (
	SlipDestinationID int PRIMARY KEY, DestinationName1 varchar(60), DestinationName2 varchar(60), DestinationAbbreviation varchar(40),
	DestinationChargePerson varchar(40), DestinationHonorificTitle varchar(10), DestinationZipCode varchar(10),
	DestinationAddress1 varchar(60), DestinationAddress2 varchar(60), DestinationPhoneNo varchar(20), DestinationFaxNo varchar(20));

CREATE TABLE tbBuySlipHeader (
	BuySlipHeaderID int PRIMARY KEY, SlipDivision smallint, BuyDate timestamp, AdjustmentDate timestamp, SlipNo varchar(10),
	SupplierID int, SupplierName1 varchar(60), SupplierName2 varchar(60), PayeeID int, DepartmentID int, ChargePersonID int,
	ProjectID int, Summary varchar(60), Summary2 varchar(60), Summary3 varchar(60), NoticeTaxMoney smallint,
	FreePrintItem1 varchar(40), FreePrintItem2 varchar(40), FreePrintItem3 varchar(40), FreePrintItem4 varchar(40), FreePrintItem5 varchar(40),
	TheNoOfDetailLine int, TheNoOfBreakdownLine int, CreatedProcess smallint, SlipFlag smallint, RowVersion bytea,
	LastRenewalUserID int, InsertDate timestamp, InsertUser varchar(60), UpdateDate timestamp, UpdateUser varchar(60),
	TotalBuyMoney numeric(15,0), TotalConsumptionTaxMoney numeric(15,0));
CREATE TABLE tbBuySlipDetail (
	BuySlipDetailID int PRIMARY KEY, BuySlipHeaderID int, DetailLineNo int, BreakdownLineNo int, WarehouseID int,
	DepartmentID int, ProjectID int, ChargePersonID int, GoodsID int, DetailDivision smallint, DetailDivisionCategoryID int,
	RelationDivision smallint, SelectedGoodsCodeKind smallint, GoodsName1 varchar(60), GoodsName2 varchar(60), GoodsName3 varchar(60),
	GoodsName4 varchar(60), GoodsName5 varchar(60), GoodsName6 varchar(60), OrderNo varchar(20),
	TheNoOfInclude1 numeric(15,4), TheNoOfInclude2 numeric(15,4), TheNoOfBox numeric(15,4), Quantity numeric(15,4),
	Unit varchar(10), UnitPrice numeric(15,4), BuyMoney numeric(15,0), ConsumptionTaxMoney numeric(15,0),
	TaxationDivisionID int, TaxRatioDivisionID int, DeclareStatementCalcDivisionID int, InsideTaxDivision smallint,
	Remark varchar(60), DecimalTheNoOfInclude1 smallint, DecimalTheNoOfInclude2 smallint, DecimalTheNoOfBox smallint,
	DecimalQuantity smallint, DecimalUnitPrice smallint, TheNoOfStockDetailLine int, DetailBreakdownType smallint,
	PriceDivision smallint, PriceDivisionQuantity numeric(15,4));
CREATE TABLE tbBuySlipSupplierChargePerson (BuySlipHeaderID int, SupplierChargePersonName varchar(40));

-- Settings and names shared by both demo companies.
INSERT INTO tbCM_CorpOperationConfig VALUES ('<ZENVIVOXmlConfig><Config><Factor TheNoOfCustomerCodeFigure="6" TheNoOfSupplierCodeFigure="6" TheNoOfGoodsCodeFigure="8" theNoOfDepartmentCodeFigure="3" TheNoOfChargePersonCodeFigure="4" theNoOfProjectCodeFigure="4" TheNoOfWarehouseCodeFigure="4" TheNoOfCustomerDivision1CodeFigure="4" TheNoOfGoodsDivision1CodeFigure="4" TheNoOfSupplierDivision1CodeFigure="4" TheNoOfSlipsNumberFigure="6" TheNoOfBillPayNumberFigure="6" TheNoOfSubCode1CodeFigure="4"/></Config></ZENVIVOXmlConfig>');
INSERT INTO tbSA_CorpOperationConfig VALUES ('<ZENVIVOXmlConfig><Config><Factor UsingGoodsCodeAcceptOrderSlip="1" UsingGoodsCodeSalesSlip="1" UsingGoodsCodeOrderSlip="1" UsingGoodsCodeBuySlip="2" HonorificTitle1="様" HonorificTitle2="御中" HonorificTitle3="殿" HonorificTitle4="先生" IndicateMethodOfSlipNo="1" IndicateMethodOfBillPayNo="1" IndicateMethodOfGoodsCode="0" GoodsDivisionCount="3" CustomerDivisionCount="2" SupplierDivisionCount="2" GoodsDivision1ItemName="商品分類" GoodsDivision2ItemName="ブランド" GoodsDivision3ItemName="シーズン" CustomerDivision1ItemName="地区" CustomerDivision2ItemName="業種" SupplierDivision1ItemName="地区" SupplierDivision2ItemName="仕入形態" ConfigUseSubCode1="1" ConfigUseGoodsName2="1" ConfigUseGoodsName3="1" ConfigUseTheNoOfInclude2="1" ConfigUseProjectOfSalesSlip="1" ConfigUseProjectOfBuySlip="1" ConfigUseDetailRemarkOfSalesSlip="1" ConfigUseDetailRemarkOfBuySlip="1" ConfigSummaryCountOfSalesSlip="3" ConfigSummaryCountOfBuySlip="2" ManageWarehouse="1" ManageLocationInfo="0" ManageLot="0" GoodsPriceTaxEntryType="1" UnitCostPriceTaxEntryType="1" ProcessFractionCompositeGoodsMoney="3" ProcessFractionGoodsUnitPrice="2" ProcessFractionPartsMoney="3" ProcessFractionQuantity="2" ProcessFractionSalesPrice="3" ProcessFractionStocksMoney="3" ProcessFractionTransferToOtherWarehouseMoney="3"/></Config></ZENVIVOXmlConfig>');
INSERT INTO tbSA_Division VALUES (1000, '地区'), (1001, '業種'), (2000, '地区'), (2001, '仕入形態'),
	(3000, '商品分類'), (3001, 'ブランド'), (3002, 'シーズン'), (4000, '倉庫分類'), (5000, '担当者分類');
-- The suite keeps ten division items per kind (1000-1009, 2000-2009, 3000-3009).
INSERT INTO tbSA_Division SELECT k * 1000 + n, CASE k WHEN 1 THEN '得意先' WHEN 2 THEN '仕入先' ELSE '商品' END || '区分' || (n + 1)
	FROM generate_series(1, 3) k, generate_series(0, 9) n WHERE k * 1000 + n NOT IN (SELECT DivisionID FROM tbSA_Division);
INSERT INTO tbMasterAppellation VALUES (1, '部門', '部門'), (2, '案件', 'プロジェクト');
INSERT INTO tbSalesAppellation VALUES (5, 'JANコード', 'サブコード1'), (6, 'サブコード2', 'サブコード2'), (10, '規格', '商品名2'),
	(11, '色', '商品名3'), (15, '入数', '入数'), (16, '小入数', '入数2'), (17, '箱数', '箱数'), (18, '有効期限', 'ロット有効期限');
INSERT INTO tbDemandClosingDateDivisionCategory VALUES (1, '31', '末締'), (2, '20', '20日締');
INSERT INTO tbPayClosingDateDivisionCategory VALUES (1, '31', '末締'), (2, '25', '25日締');
INSERT INTO tbTaxRatioDivision VALUES (0, 0), (1, 10.00), (2, 8.00);
INSERT INTO tbSA_CorpBankBasic VALUES (1, '0001', 'さくら銀行 本店'), (2, '0002', 'みなと銀行 梅田支店');
