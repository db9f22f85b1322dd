-- Stands in for the business suite's SQL Server: schema and demo data of the resource database
-- (zenvivo{1|3}{s|m}resource). Column types follow what the program reads: int, smallint (sent as
-- tinyint), uuid (uniqueidentifier), timestamp (datetime), xml, bytea (rowversion).
-- tbSelectedCorpData gets its rows from start.sh, which records this machine's name.

CREATE TABLE tbSecurityBasicConfig (ConfigXml xml);
-- SALESUNIT 1 = each-operation login: the suite user comes from the user's Settings.xml.
INSERT INTO tbSecurityBasicConfig VALUES
('<SecurityBasicConfig><Config Type="SecureModeLogin"><Factor SALESUNIT="1"/></Config></SecurityBasicConfig>');

CREATE TABLE tbCorpDatabaseServer (ServerID uuid PRIMARY KEY, ServerName varchar(128));
INSERT INTO tbCorpDatabaseServer VALUES ('5e1f0c2a-0000-4000-8000-000000000001', 'LOCALHOST');

CREATE TABLE tbCorpDatabaseContext (
	AuthorityID int, DatabaseID uuid PRIMARY KEY, DatabaseName varchar(128), ServerID uuid,
	EntityCode varchar(20), EntityName varchar(100), CreateDate timestamp, Memo varchar(256),
	UserID int, UserAccount varchar(64), CorpData xml, RowVersion bytea);
INSERT INTO tbCorpDatabaseContext VALUES
(1, 'c0f1d2e3-0000-4000-8000-000000000001', 'ZENVIVO1SC0001', '5e1f0c2a-0000-4000-8000-000000000001',
 '0001', '株式会社さくら商事', '2023-03-15 10:20:00', '本社データ', 1, 'user01',
 '<ZenvivoCorpData><Node key="EntityCode">0001</Node><Node key="EntityName1Kana">ｶﾌﾞｼｷｶﾞｲｼｬｻｸﾗｼｮｳｼﾞ</Node><Node key="EntityName1">株式会社さくら商事</Node><Node key="EntityName2">本社</Node><Node key="ZipCode">100-0001</Node><Node key="AddressKana">ﾄｳｷｮｳﾄﾁﾖﾀﾞｸ</Node><Node key="Address1">東京都千代田区千代田1-1</Node><Node key="Address2">さくらビル3F</Node><Node key="TelephoneNumber">03-1234-5678</Node><Node key="FaxNumber">03-1234-5679</Node><Node key="RepresentativeDirectorKana">ｻｸﾗ ﾀﾛｳ</Node><Node key="RepresentativeDirector">佐倉 太郎</Node><Node key="RepresentativeDirectorTitle">代表取締役</Node><Node key="PeriodStartDate">2024-04-01T00:00:00</Node><Node key="PeriodEndDate">2025-03-31T00:00:00</Node><Node key="inputStartMonth_SA">2023-04-01T00:00:00</Node><Node key="OpeningBalanceInputMonth">2023-04-01T00:00:00</Node><Node key="EraIndicate">0</Node><Node key="FinancialYearEnd">3</Node><Node key="InitializeSA">1</Node></ZenvivoCorpData>',
 '\x00000000000007d1'),
(1, 'c0f1d2e3-0000-4000-8000-000000000002', 'ZENVIVO1SC0002', '5e1f0c2a-0000-4000-8000-000000000001',
 '0002', 'Blue Ocean Trading Co.', '2023-06-01 09:00:00', NULL, 1, 'user01',
 '<ZenvivoCorpData><Node key="EntityCode">0002</Node><Node key="EntityName1Kana">ﾌﾞﾙｰｵｰｼｬﾝﾄﾚｰﾃﾞｨﾝｸﾞ</Node><Node key="EntityName1">Blue Ocean Trading Co.</Node><Node key="ZipCode">530-0001</Node><Node key="Address1">大阪府大阪市北区梅田2-2</Node><Node key="TelephoneNumber">06-2345-6789</Node><Node key="RepresentativeDirector">海野 花子</Node><Node key="PeriodStartDate">2024-01-01T00:00:00</Node><Node key="PeriodEndDate">2024-12-31T00:00:00</Node><Node key="inputStartMonth_SA">2024-01-01T00:00:00</Node><Node key="OpeningBalanceInputMonth">2024-01-01T00:00:00</Node><Node key="EraIndicate">1</Node><Node key="FinancialYearEnd">12</Node><Node key="InitializeSA">1</Node></ZenvivoCorpData>',
 '\x00000000000007d2');

CREATE TABLE tbDataType (DataTypeID int PRIMARY KEY, DataTypeKey varchar(10), DataTypeName varchar(40));
INSERT INTO tbDataType VALUES (1, 'SA', '販売管理'), (2, 'AC', '会計');

CREATE TABLE tbUser (UserID int PRIMARY KEY, UserAccount varchar(64), UserName varchar(60));
INSERT INTO tbUser VALUES (1, 'user01', '田中 一郎'), (2, 'user02', '鈴木 次郎');

CREATE TABLE tbSelectedCorpData (DatabaseID uuid, Terminal varchar(64), DataTypeID int, UserID int);

CREATE TABLE tbIntegrateRegistry (DatabaseID uuid, CorpDataType varchar(10));
INSERT INTO tbIntegrateRegistry VALUES
('c0f1d2e3-0000-4000-8000-000000000001', 'SA'), ('c0f1d2e3-0000-4000-8000-000000000002', 'SA');

CREATE TABLE tbProduct (
	ProductID uuid PRIMARY KEY, ProductCode varchar(20), ProductType varchar(20), ProductName varchar(100),
	Abbreviation varchar(40), ProductRole smallint, ProductXML text);
INSERT INTO tbProduct VALUES
('9a0b1c2d-0000-4000-8000-000000000001', 'SA0100', 'SALES', '販売管理システム', '販売', 1, '<Product/>'),
('9a0b1c2d-0000-4000-8000-000000000002', 'ST0100', 'STOCK', '仕入在庫管理システム', '仕入在庫', 1, '<Product/>'),
('9a0b1c2d-0000-4000-8000-000000000003', 'AC0100', 'ACCOUNT', '会計システム', '会計', 2, '<Product/>');

CREATE TABLE tbInstallRegistry (ProductID uuid);
INSERT INTO tbInstallRegistry VALUES
('9a0b1c2d-0000-4000-8000-000000000001'), ('9a0b1c2d-0000-4000-8000-000000000002');

-- Stored procedure the code calls by name (SqlDbAccess.ExecuteProcedure / DatabaseBackupUtility):
-- the stand-in cannot create company databases, so it only refuses names already in use.
CREATE PROCEDURE CompanyDatabaseCreate(DatabaseName varchar) LANGUAGE plpgsql AS $$
BEGIN
	IF EXISTS (SELECT 1 FROM tbCorpDatabaseContext c WHERE lower(c.DatabaseName) OPERATOR(pg_catalog.=) lower(CompanyDatabaseCreate.DatabaseName)) THEN
		RAISE EXCEPTION 'Database ''%'' already exists.', DatabaseName;
	END IF;
END $$;
