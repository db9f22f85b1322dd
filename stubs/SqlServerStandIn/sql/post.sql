-- Stands in for the business suite's SQL Server: the zip-code database (NORLANEX.Post) with the
-- Posts table that ZipCodeSearchDialog reads; a few rows.
CREATE TABLE Posts (PostCode1 varchar(3), PostCode2 varchar(4), PrefecturesName varchar(10), CityName varchar(40), TownName varchar(60));
INSERT INTO Posts VALUES ('100', '0001', '東京都', '千代田区', '千代田'), ('100', '0005', '東京都', '千代田区', '丸の内'),
	('110', '0005', '東京都', '台東区', '上野'), ('530', '0001', '大阪府', '大阪市北区', '梅田'), ('060', '0001', '北海道', '札幌市中央区', '北一条西');
