-- Stands in for the business suite's SQL Server: demo data of company database ZENVIVO1SC0001
-- (株式会社さくら商事), loaded after corp.sql. ID 1 rows are the suite's "miscellaneous" entries.
INSERT INTO tbCorpDatabaseContext VALUES ('c0f1d2e3-0000-4000-8000-000000000001', 'ZENVIVO1SC0001',
 '<ZenvivoCorpData><Node key="EntityCode">0001</Node><Node key="EntityName1">株式会社さくら商事</Node><Node key="PeriodStartDate">2024-04-01T00:00:00</Node><Node key="PeriodEndDate">2025-03-31T00:00:00</Node><Node key="EraIndicate">0</Node></ZenvivoCorpData>');

INSERT INTO tbBusinessConnection VALUES (1, '諸口', NULL), (2, '株式会社青葉電機', '東京本社'), (3, '有限会社みどり工業', NULL),
	(4, 'ABC Trading Inc.', 'Tokyo Branch'), (5, '株式会社北斗物産', NULL), (6, '東西産業株式会社', '仕入センター'), (7, 'Global Parts Ltd.', NULL);
INSERT INTO tbCustomer VALUES (1, '000000', '諸口', 1, 1, 255), (2, '000001', '青葉電機', 2, 1, 0), (3, '000002', 'みどり工業', 3, 1, 0),
	(4, 'ABC01', 'ABC Trading', 4, 1, 0);
INSERT INTO tbDemandInfo VALUES (1, 1, 1), (2, 1, 1), (3, 2, 2), (4, 1, 1);
INSERT INTO tbSupplier VALUES (1, '000000', '諸口', 1, 1, 1, 255), (2, '000101', '北斗物産', 5, 1, 1, 0), (3, '000102', '東西産業', 6, 1, 1, 0),
	(4, 'GP001', 'Global Parts', 7, 1, 1, 0);
INSERT INTO tbPayeeInfo VALUES (1, 1, 1), (2, 1, 1), (3, 2, 2), (4, 1, 1);
INSERT INTO tbDepartment VALUES (1, '000', '共通', 0), (2, '100', '営業部', 0), (3, '200', '購買部', 0);
INSERT INTO tbChargePerson VALUES (1, '0000', '未設定', 'ﾐｾｯﾃｲ', 0), (2, '0001', '山田 花子', 'ﾔﾏﾀﾞ ﾊﾅｺ', 0), (3, '0002', '佐藤 健', 'ｻﾄｳ ｹﾝ', 0);
INSERT INTO tbProject VALUES (1, '0000', 'なし', 0), (2, '0001', '新店舗プロジェクト', 0);
INSERT INTO tbCreditCompany VALUES (1, '0001', 'JCB', '株式会社ジェーシービー', NULL, 0), (2, '0002', 'VISA', 'Visa Worldwide', 'Japan', 0);
INSERT INTO tbWarehouse VALUES (1, '0001', '本社倉庫', 0), (2, '0002', '大阪倉庫', 0);
INSERT INTO tbGoods VALUES (1, '00000000', NULL, NULL, NULL, NULL, NULL, 255), (2, '10000001', '4901', NULL, NULL, NULL, 'P-1001', 0),
	(3, '10000002', '4902', NULL, NULL, NULL, 'P-1002', 0), (4, 'AX-100', NULL, NULL, NULL, NULL, 'P-AX100', 0);
INSERT INTO tbSA_DivisionCategory VALUES (1, 1000, '0001', '関東', 0), (2, 1000, '0002', '関西', 0), (3, 1001, '0001', '製造業', 0),
	(4, 2000, '0001', '国内', 0), (5, 2001, '0001', '委託', 0), (6, 3000, '0001', '電子部品', 0), (7, 3000, '0002', '機械部品', 0),
	(8, 4000, '0001', '常温', 0), (9, 5000, '0001', '営業', 0);
INSERT INTO tbDivisionCustomerRelation VALUES (2, 1), (3, 2), (4, 1), (2, 3);
INSERT INTO tbDivisionSupplierRelation VALUES (2, 4), (3, 4), (4, 5);
INSERT INTO tbDivisionGoodsRelation VALUES (2, 6), (3, 6), (4, 7);
INSERT INTO tbDivisionWarehouseRelation VALUES (1, 8), (2, 8);
INSERT INTO tbDivisionChargePersonRelation VALUES (2, 9), (3, 9);

INSERT INTO tbSalesSlipDestination VALUES (1, '青葉電機 第二工場', '資材課', '第二工場', '高橋', '様', '110-0005',
	'東京都台東区上野3-3', NULL, '03-3333-4444', NULL);

INSERT INTO tbSalesSlipHeader VALUES
(1, 1, '2024-05-10', '2024-05-31', '000101', 2, NULL, NULL, 2, 2, 2, 1, '5月分納品', NULL, NULL, 1, 1, NULL, NULL, NULL, NULL, NULL,
 2, 0, 0, 0, '\x0000000000000101', 1, '2024-05-10 09:15:00', '田中 一郎', '2024-05-10 09:15:00', '田中 一郎', 33000, 3300, NULL),
(2, 1, '2024-06-15', '2024-06-30', '000102', 1, '個人 鈴木様', '渋谷店', 1, 2, 3, 2, '店頭販売', 'カード払い', NULL, 1, NULL, NULL, NULL, NULL, NULL, NULL,
 1, 0, 0, 0, '\x0000000000000102', 1, '2024-06-15 14:00:00', '田中 一郎', '2024-06-15 14:00:00', '田中 一郎', 5000, 500, 1),
(3, 2, '2024-07-01', '2024-07-20', '000103', 4, NULL, NULL, 3, 2, 2, 1, 'Export sample', NULL, NULL, 1, NULL, NULL, NULL, NULL, NULL, NULL,
 2, 0, 0, 0, '\x0000000000000103', 1, '2024-07-01 11:30:00', '田中 一郎', '2024-07-02 08:00:00', '鈴木 次郎', 20000, 1600, NULL);
INSERT INTO tbSalesSlipDetail VALUES
(1, 1, 0, 0, 1, 2, 1, 2, 2, 0, 6, 0, 0, 'LED照明ユニット', '白色 40W', NULL, NULL, NULL, NULL, 'PO-5501',
 0, 0, 0, 10, 0, '個', 2000, 1200, 20000, 12000, 2000, 20000, 2000, 1200, 1, 1, 1, 1, 1, 0, '至急', 0, 0, 0, 0, 0, 0, 0, 0, 0),
(2, 1, 1, 0, 1, 2, 1, 2, 3, 0, 6, 0, 1, '制御基板', 'Rev.B', NULL, NULL, NULL, NULL, 'PO-5501',
 0, 0, 0, 5.5, 0, '枚', 2363.6364, 1500, 13000, 8250, 2363.6364, 13000, 1300, 825, 1, 1, 1, 1, 1, 0, NULL, 0, 0, 0, 1, 2, 0, 0, 0, 0),
(3, 2, 0, 0, 1, 2, 2, 3, 2, 0, 6, 0, 0, 'LED照明ユニット', '電球色 40W', NULL, NULL, NULL, NULL, NULL,
 0, 0, 0, 2, 0, '個', 2500, 1200, 5000, 2400, 2500, 5000, 500, 240, 1, 1, 1, 1, 1, 0, 'ギフト包装', 0, 0, 0, 0, 0, 0, 0, 0, 0),
(4, 3, 0, 0, 2, 2, 1, 2, 4, 0, 7, 0, 0, 'Actuator AX-100', 'sample', NULL, NULL, NULL, NULL, 'EX-2024-07',
 0, 0, 0, 4, 0, 'pcs', 2500, 1800, 10000, 7200, 2500, 10000, 800, 576, 1, 2, 1, 2, 1, 0, 'Inside tax', 0, 0, 0, 0, 0, 0, 0, 0, 0),
(5, 3, 1, 0, 2, 2, 1, 2, 2, 0, 6, 0, 0, 'LED照明ユニット', '白色 40W', NULL, NULL, NULL, NULL, 'EX-2024-07',
 0, 0, 0, 5, 0, '個', 2000, 1200, 10000, 6000, 2000, 10000, 800, 480, 1, 2, 1, 1, 1, 0, NULL, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO tbSalesSlipCustomerChargePerson VALUES (1, '高橋 誠'), (2, ''), (3, 'John Smith');

INSERT INTO tbBuySlipHeader VALUES
(1, 1, '2024-05-08', '2024-05-31', '000201', 2, NULL, NULL, 2, 3, 3, 1, '5月分仕入', NULL, NULL, 1, NULL, NULL, NULL, NULL, NULL,
 2, 0, 0, 0, '\x0000000000000201', 1, '2024-05-08 10:00:00', '田中 一郎', '2024-05-08 10:00:00', '田中 一郎', 18000, 1800),
(2, 1, '2024-06-20', '2024-06-25', '000202', 4, NULL, NULL, 3, 3, 3, 2, 'Parts import', '輸入', NULL, 1, NULL, NULL, NULL, NULL, NULL,
 1, 0, 0, 0, '\x0000000000000202', 1, '2024-06-20 16:45:00', '鈴木 次郎', '2024-06-20 16:45:00', '鈴木 次郎', 7200, 720);
INSERT INTO tbBuySlipDetail VALUES
(1, 1, 0, 0, 1, 3, 1, 3, 2, 0, 6, 0, 0, 'LED照明ユニット', '白色 40W', NULL, NULL, NULL, NULL, 'ORD-88',
 0, 0, 0, 10, '個', 1200, 12000, 1200, 1, 1, 1, 1, '初回入荷', 0, 0, 0, 0, 0, 0, 0, 0, 0),
(2, 1, 1, 0, 1, 3, 1, 3, 3, 0, 6, 0, 1, '制御基板', 'Rev.B', NULL, NULL, NULL, NULL, 'ORD-88',
 0, 0, 0, 4, '枚', 1500, 6000, 600, 1, 1, 1, 1, NULL, 0, 0, 0, 0, 0, 0, 0, 0, 0),
(3, 2, 0, 0, 2, 3, 2, 3, 4, 0, 7, 0, 0, 'Actuator AX-100', NULL, NULL, NULL, NULL, NULL, 'GP-7781',
 0, 0, 0, 4, 'pcs', 1800, 7200, 720, 1, 1, 1, 1, 'Air freight', 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO tbBuySlipSupplierChargePerson VALUES (1, '北村 一郎'), (2, 'Mary Brown');
