-- DB_舗装構成.sql: the SQLite file the Jet stand-in (stubs/Jet) opens as DB_舗装構成.mdb; made at build time by sqlite3.
-- Read and written by 舗装構成Dao; IDs are autoincrement (the code reads MAX(ID) back). Starts with its district list only.
BEGIN;
CREATE TABLE [舗装構成] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [地区名] TEXT, [識別番号] TEXT, [舗装名称] TEXT, [歩車道区分] INTEGER, [作成日時] TEXT, [更新日時] TEXT);
CREATE TABLE [舗装構成_詳細] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [舗装構成ID] INTEGER, [種別CODE] INTEGER, [表層1_名称CODE] TEXT, [表層1_厚] TEXT, [表層1_転圧回数] TEXT, [表層1_瀝青材CODE] TEXT, [表層2_名称CODE] TEXT, [表層2_厚] TEXT, [表層2_転圧回数] TEXT, [表層2_瀝青材CODE] TEXT, [基層1_名称CODE] TEXT, [基層1_厚] TEXT, [基層1_転圧回数] TEXT, [基層1_瀝青材CODE] TEXT, [基層2_名称CODE] TEXT, [基層2_厚] TEXT, [基層2_転圧回数] TEXT, [基層2_瀝青材CODE] TEXT, [基層3_名称CODE] TEXT, [基層3_厚] TEXT, [基層3_転圧回数] TEXT, [基層3_瀝青材CODE] TEXT, [基層4_名称CODE] TEXT, [基層4_厚] TEXT, [基層4_転圧回数] TEXT, [基層4_瀝青材CODE] TEXT, [路盤1_名称CODE] TEXT, [路盤1_厚] TEXT, [路盤1_転圧回数] TEXT, [路盤1_瀝青材CODE] TEXT, [路盤2_名称CODE] TEXT, [路盤2_厚] TEXT, [路盤2_転圧回数] TEXT, [路盤2_瀝青材CODE] TEXT, [路盤3_名称CODE] TEXT, [路盤3_厚] TEXT, [路盤3_転圧回数] TEXT, [路盤3_瀝青材CODE] TEXT, [路盤4_名称CODE] TEXT, [路盤4_厚] TEXT, [路盤4_転圧回数] TEXT, [路盤4_瀝青材CODE] TEXT);
CREATE TABLE [舗装構成_地区名] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [地区名] TEXT);
INSERT INTO [舗装構成_地区名] ([地区名]) VALUES ('千代田区');
INSERT INTO [舗装構成_地区名] ([地区名]) VALUES ('中央区');
INSERT INTO [舗装構成_地区名] ([地区名]) VALUES ('港区');
COMMIT;
