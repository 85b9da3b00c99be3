-- DB_舗装構成.sql: the SQLite file the Jet stand-in (stubs/Jet) opens as DB_舗装構成.mdb; made at build time by sqlite3.
-- Read and written by 舗装構成Dao; IDs are autoincrement (the code reads MAX(ID) back). Starts with its district list and one
-- layout (Form04 cannot open on an empty table): 千代田区 1 As舗装 (車道), one 詳細 row per 種別CODE 0 本復旧, 1 仮復旧(路盤先行なし),
-- 2 仮復旧(路盤先行あり), 3 委託復旧, 4 現況舗装, as 舗装構成Dao.Insert writes them; 名称CODE/瀝青材CODE are M_21_舗装 コード.
BEGIN;
CREATE TABLE [舗装構成] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [地区名] TEXT, [識別番号] TEXT, [舗装名称] TEXT, [歩車道区分] INTEGER, [作成日時] TEXT, [更新日時] TEXT);
CREATE TABLE [舗装構成_詳細] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [舗装構成ID] INTEGER, [種別CODE] INTEGER, [表層1_名称CODE] TEXT, [表層1_厚] TEXT, [表層1_転圧回数] TEXT, [表層1_瀝青材CODE] TEXT, [表層2_名称CODE] TEXT, [表層2_厚] TEXT, [表層2_転圧回数] TEXT, [表層2_瀝青材CODE] TEXT, [基層1_名称CODE] TEXT, [基層1_厚] TEXT, [基層1_転圧回数] TEXT, [基層1_瀝青材CODE] TEXT, [基層2_名称CODE] TEXT, [基層2_厚] TEXT, [基層2_転圧回数] TEXT, [基層2_瀝青材CODE] TEXT, [基層3_名称CODE] TEXT, [基層3_厚] TEXT, [基層3_転圧回数] TEXT, [基層3_瀝青材CODE] TEXT, [基層4_名称CODE] TEXT, [基層4_厚] TEXT, [基層4_転圧回数] TEXT, [基層4_瀝青材CODE] TEXT, [路盤1_名称CODE] TEXT, [路盤1_厚] TEXT, [路盤1_転圧回数] TEXT, [路盤1_瀝青材CODE] TEXT, [路盤2_名称CODE] TEXT, [路盤2_厚] TEXT, [路盤2_転圧回数] TEXT, [路盤2_瀝青材CODE] TEXT, [路盤3_名称CODE] TEXT, [路盤3_厚] TEXT, [路盤3_転圧回数] TEXT, [路盤3_瀝青材CODE] TEXT, [路盤4_名称CODE] TEXT, [路盤4_厚] TEXT, [路盤4_転圧回数] TEXT, [路盤4_瀝青材CODE] TEXT);
CREATE TABLE [舗装構成_地区名] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [地区名] TEXT);
INSERT INTO [舗装構成_地区名] ([地区名]) VALUES ('千代田区');
INSERT INTO [舗装構成_地区名] ([地区名]) VALUES ('中央区');
INSERT INTO [舗装構成_地区名] ([地区名]) VALUES ('港区');
INSERT INTO [舗装構成] ([ID], [地区名], [識別番号], [舗装名称], [歩車道区分]) VALUES (1, '千代田区', '1', 'As舗装', 1);
INSERT INTO [舗装構成_詳細] ([ID], [舗装構成ID], [種別CODE], [表層1_名称CODE], [表層1_厚], [表層1_転圧回数], [表層1_瀝青材CODE], [基層1_名称CODE], [基層1_厚], [基層1_転圧回数], [基層1_瀝青材CODE], [路盤1_名称CODE], [路盤1_厚], [路盤1_転圧回数], [路盤1_瀝青材CODE]) VALUES (1, 1, 0, '1', '50', '1', '10', '2', '50', '1', '9', '7', '250', '2', NULL);
INSERT INTO [舗装構成_詳細] ([ID], [舗装構成ID], [種別CODE], [表層1_名称CODE], [表層1_厚], [表層1_転圧回数], [表層1_瀝青材CODE], [基層1_名称CODE], [基層1_厚], [基層1_転圧回数], [基層1_瀝青材CODE], [路盤1_名称CODE], [路盤1_厚], [路盤1_転圧回数], [路盤1_瀝青材CODE]) VALUES (2, 1, 1, '2', '30', '1', '9', NULL, NULL, NULL, NULL, '7', '250', '2', NULL);
INSERT INTO [舗装構成_詳細] ([ID], [舗装構成ID], [種別CODE], [表層1_名称CODE], [表層1_厚], [表層1_転圧回数], [表層1_瀝青材CODE], [基層1_名称CODE], [基層1_厚], [基層1_転圧回数], [基層1_瀝青材CODE], [路盤1_名称CODE], [路盤1_厚], [路盤1_転圧回数], [路盤1_瀝青材CODE]) VALUES (3, 1, 2, '2', '30', '1', '9', NULL, NULL, NULL, NULL, '7', '250', '2', NULL);
INSERT INTO [舗装構成_詳細] ([ID], [舗装構成ID], [種別CODE], [表層1_名称CODE], [表層1_厚], [表層1_転圧回数], [表層1_瀝青材CODE], [基層1_名称CODE], [基層1_厚], [基層1_転圧回数], [基層1_瀝青材CODE], [路盤1_名称CODE], [路盤1_厚], [路盤1_転圧回数], [路盤1_瀝青材CODE]) VALUES (4, 1, 3, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
INSERT INTO [舗装構成_詳細] ([ID], [舗装構成ID], [種別CODE], [表層1_名称CODE], [表層1_厚], [表層1_転圧回数], [表層1_瀝青材CODE], [基層1_名称CODE], [基層1_厚], [基層1_転圧回数], [基層1_瀝青材CODE], [路盤1_名称CODE], [路盤1_厚], [路盤1_転圧回数], [路盤1_瀝青材CODE]) VALUES (5, 1, 4, '1', '50', NULL, NULL, '2', '50', NULL, NULL, '7', '250', NULL, NULL);
COMMIT;
