-- DB_使用単価.sql: the SQLite file the Jet stand-in (stubs/Jet) opens as DB_使用単価.mdb; made at build time by sqlite3.
-- Template copied on 添付ファイル作成 (Def\Database); no rows.
BEGIN;
CREATE TABLE [使用単価] ([CIVILコード] TEXT, [年度] TEXT, [出張所] TEXT, [工事番号] TEXT, [施工会社] TEXT, [会社番号] TEXT, [数量_小数第三位] DOUBLE, [清算値] TEXT, [数量_小数第一位] DOUBLE, [単価] DOUBLE, [金額] DOUBLE, [単価区分] TEXT, [施工区分] TEXT, [名称] TEXT, [形状] TEXT);
COMMIT;
