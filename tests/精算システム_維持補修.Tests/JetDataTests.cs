/*
 * Runs the program's start-up, schema patch, pavement Dao and settings code against copies of the
 * shipped databases. A test that writes copies a database into a fresh temp folder and points
 * AppConfig's static paths at it. Afterwards it sets the paths back so later tests in the same
 * process see the defaults. 起動済み runs AppConfig.Start only while DBDirPath is null, but the
 * start-up test calls it directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dapper;
using Xunit;
using 精算システム_維持補修;
using 精算システム_維持補修.Dao.舗装構成;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;
using 精算システム_維持補修.Util.DataPatch;

namespace 精算システム_維持補修.Tests
{
    /// <summary>
    /// The shipped databases (made at build from src/DB/*.sql) read through the Jet stand-in, as the
    /// program's start-up and its Dao/patch code use them.
    /// </summary>
    public class JetDataTests
    {
        private static string TempDir()
        {
            // The GUID name keeps each test's files apart from other tests and runs; the folder is
            // not deleted afterwards.
            var dir = Path.Combine(Path.GetTempPath(), "jet_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Start appends to the unit-price trees, so the tests that only need the paths start once.</summary>
        private static void 起動済み()
        {
            if (AppConfig.DBDirPath == null) AppConfig.Start();
        }

        [Fact]
        public void 起動時に設定とマスターを読み単価ツリーを作る()
        {
            // This is called unconditionally, unlike in 起動済み, so that Start itself is what is
            // tested.
            AppConfig.Start();
            DataStore.デフォルトデータチェック();

            Assert.True(File.Exists(AppConfig.設定ファイルパス));
            Assert.NotEmpty(CacheDataStore.単価List);
            Assert.NotEmpty(CacheDataStore.単価種別List);
            Assert.NotEmpty(CacheDataStore.舗装List);
            Assert.NotEmpty(CacheDataStore.桝List);
            Assert.NotEmpty(CacheDataStore.単価AllNodes);
            Assert.NotEmpty(CacheDataStore.材料単価Nodes);
            // The shipped default data must yield exactly 7 offices, so a change to the scripts
            // shows up here.
            Assert.Equal(7, DataStore.デフォルトデータから下水道事務所を取得().Count);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DataBasePatchは無い列だけを一度足す(bool 列あり)
        {
            起動済み();
            var data = TempDir();
            Directory.CreateDirectory(Path.Combine(data, "P"));
            // Copies the empty project database from Def\Database into folder P, the place that
            // DataDirPath plus 工事名 resolves to.
            File.Copy(Path.Combine(AppConfig.AppCurrentDirPath, "Def", "Database", AppConfig.工事データDBName), Path.Combine(data, "P", AppConfig.工事データDBName));
            // The separator is appended here; a later test covers a DataDirPath without it.
            AppConfig.DataDirPath = data + @"\";
            AppConfig.工事名 = "P";
            using (var conn = new 工事データDBConnection().GetConnection())
            {
                // With 列あり false, the two columns the patch adds are dropped first so there is
                // work to do; with true, the patch must leave the existing columns as they are.
                if (!列あり)
                {
                    conn.Execute("ALTER TABLE [工事情報] DROP COLUMN [汚水上部ます_打ち消し]");
                    conn.Execute("ALTER TABLE [工事情報] DROP COLUMN [他企業復旧調整費を使用する]");
                }
                // A row inserted before patching shows that existing data survives and that the
                // new boolean column reads false for it.
                conn.Execute("INSERT INTO [工事情報] ([維補第号]) VALUES (@p1)", new { p1 = "12" });
            }

            DataBasePatch.Do();

            using (var conn = new 工事データDBConnection().GetConnection())
            {
                conn.Open();
                foreach (var col in new[] { "汚水上部ます_打ち消し", "他企業復旧調整費を使用する" })
                    Assert.Equal(1, conn.GetSchema("Columns", new[] { null, null, "工事情報", col }).Rows.Count);
                Assert.Equal("12", conn.ExecuteScalar<string>("SELECT [維補第号] FROM [工事情報]"));
                Assert.False(conn.ExecuteScalar<bool>("SELECT [他企業復旧調整費を使用する] FROM [工事情報]"));
            }
            // Restores the default data folder for the tests that run after this one.
            AppConfig.DataDirPath = AppConfig.DefaultDataDirPath;
        }

        [Fact]
        public void 舗装構成Daoの登録はMAX_IDで詳細を見出しに結ぶ()
        {
            起動済み();
            var shipped = AppConfig.DBDirPath;
            var db = TempDir();
            // The inserts go to a copy of the pavement database, so the shipped file is left
            // unchanged.
            File.Copy(Path.Combine(AppConfig.AppCurrentDirPath, "DB", AppConfig.舗装構成DBName), Path.Combine(db, AppConfig.舗装構成DBName));
            AppConfig.DBDirPath = db + @"\";
            try
            {
                var dao = new 舗装構成Dao();
                // Five detail rows with 表層1_厚 from 0.01 to 0.05; the same list is passed to both
                // headers.
                var 詳細 = Enumerable.Range(0, 5).Select(i => new 舗装構成詳細EntityDataModel { 表層1_名称CODE = "1", 表層1_厚 = "0.0" + (i + 1) }).ToList();
                // A2 is inserted last, so it must get the largest ID, and its details must point
                // to that ID.
                dao.Insert(new 舗装構成EntityDataModel { 地区名 = "千代田区", 識別番号 = "A1", 舗装名称 = "車道", 歩車道区分 = 1 }, 詳細);
                dao.Insert(new 舗装構成EntityDataModel { 地区名 = "千代田区", 識別番号 = "A2", 舗装名称 = "歩道", 歩車道区分 = 0 }, 詳細);

                CacheDataStore.ReLoad舗装構成DataList();
                var 歩道 = CacheDataStore.舗装構成List.Single(a => a.識別番号 == "A2");
                Assert.Equal(CacheDataStore.舗装構成List.Max(a => a.ID), 歩道.ID);
                var rows = CacheDataStore.舗装構成詳細List.Where(a => a.舗装構成ID == 歩道.ID).ToList();
                // After the reload, A2's details carry 種別CODE 0 to 4 in list order, and the fifth
                // row keeps 0.05.
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, rows.Select(a => a.種別CODE));
                Assert.Equal("0.05", rows[4].表層1_厚);
            }
            finally
            {
                // Restores the shipped path and reloads, so later tests do not see the two
                // inserted headers in the cache.
                AppConfig.DBDirPath = shipped;
                CacheDataStore.ReLoad舗装構成DataList();
            }
        }

        [Fact]
        public void 設定の保存先が区切りで終わらなくても工事はその下に置く()
        {
            起動済み();
            var data = TempDir();
            Directory.CreateDirectory(Path.Combine(data, "P"));
            File.Copy(Path.Combine(AppConfig.AppCurrentDirPath, "Def", "Database", AppConfig.工事データDBName), Path.Combine(data, "P", AppConfig.工事データDBName));
            // This time there is no trailing separator; 設定ファイル反映 must still resolve folder P
            // beneath data.
            AppConfig.DataDirPath = data;
            AppConfig.工事名 = "P";
            try
            {
                AppConfig.設定ファイル反映();
                Assert.True(Directory.Exists(AppConfig.データフォルダ()));
                // Opening the connection proves that the path built from DataDirPath and 工事名
                // reaches the copied file.
                using (var conn = new 工事データDBConnection().GetConnection()) conn.Open();
            }
            finally
            {
                // Resets and re-applies the default settings whether or not the checks passed.
                AppConfig.DataDirPath = AppConfig.DefaultDataDirPath;
                AppConfig.設定ファイル反映();
            }
        }
    }
}
