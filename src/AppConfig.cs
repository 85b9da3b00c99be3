/*
 * Sets up the application's folder paths and settings at startup, then loads the caches in a fixed
 * order. Start derives every path from the executable's folder. It then reads the Shift_JIS
 * settings file, creating it first if absent, which may override DataDirPath, and finally fills
 * CacheDataStore. The static fields are shared state: データフォルダ joins DataDirPath and 工事名, and
 * 設定ファイル反映 writes the current DataDirPath to disk and reads it back so the stored value goes
 * through the same checks as at startup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修 {
    internal class AppConfig {

        #region プロパティ
        /// <summary>
        /// Shared current project name read by データフォルダ. It is null until assigned, and C#
        /// concatenation treats null as empty, so データフォルダ then returns DataDirPath alone.
        /// </summary>
        public static string 工事名 { get; set; }
        #endregion
        #region データメタ

        public static readonly string システム名 = "維持補修精算システム";
        public static readonly string 元号 = "令和";
        public static readonly string 元号数字 = "7";
        public static readonly string ソフト起動パスワード_半角 = "4351";
        public static readonly string バージョン = "2025/12/16版";
        public static readonly string 利用者名 = "㈱britenix";

        /// <summary>
        /// Assigned by データ初期化, so データフォルダ yields DataDirPath followed by this string until another
        /// name is set.
        /// </summary>
        public static readonly string 工事名未設定 = "misettei未設定";

        public static readonly string 単価DBName = "DB_単価.mdb";
        public static readonly string 工事データDBName = "DB_工事データ.mdb";
        public static readonly string 使用単価DBName = "DB_使用単価.mdb";
        public static readonly string 舗装構成DBName = "DB_舗装構成.mdb";
        public static readonly string MasterDBName = "DB_Master.mdb";

        #region フォルダパス
        /// <summary>
        /// These paths are null until Start runs. DefaultDataDirPath and DataDirPath start equal,
        /// but only DataDirPath can be replaced from the settings file.
        /// </summary>
        public static string AppCurrentDirPath;
        public static string DefaultDataDirPath;
        public static string DataDirPath;
        public static string DBDirPath;
        public static string DefDirPath;
        public static string BaseExcelDirPath;
        public static string 設定ファイルパス;
        #endregion

        #endregion

        #region 起動
        public static void Start() {
            LogService.OutputDebugLog("起動開始");
            // Paths must be set first, because 設定データ読み込み reads, and may create, the file at
            // 設定ファイルパス.
            AppCurrentDirPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            DefaultDataDirPath = AppCurrentDirPath + @"\Data\";
            DataDirPath = AppCurrentDirPath + @"\Data\";
            DBDirPath = AppCurrentDirPath + @"\DB\";
            DefDirPath = AppCurrentDirPath + @"\Def\";
            BaseExcelDirPath = DefDirPath + @"出力帳票\";
            設定ファイルパス = DefDirPath + @"設定.ini";

            LogService.OutputDebugLog("設定データ読み込み-開始");
            設定データ読み込み();
            LogService.OutputDebugLog("設定データ読み込み-終了");

            LogService.OutputDebugLog("ComboBoxData読み込み-開始");
            CacheDataStore.LoadComboBoxDataList();
            LogService.OutputDebugLog("ComboBoxData読み込み-終了");

            LogService.OutputDebugLog("MasteData読み込み-開始");
            CacheDataStore.LoadMasterDataList();
            LogService.OutputDebugLog("MasteData読み込み-終了");

            // Must follow LoadMasterDataList, since the node build reads 単価区分List, which is null
            // before that load.
            LogService.OutputDebugLog("単価読み込み-開始");
            CacheDataStore.Initializey単価NodesDataAsync();
            LogService.OutputDebugLog("単価読み込み-終了");

            LogService.OutputDebugLog("起動完了");
        }
        #endregion
        #region データフォルダ

        public static string データフォルダ() {
            // This is plain concatenation, so DataDirPath must end with a separator: C:\App\Data\
            // and 工事名 A give C:\App\Data\A, with no trailing separator.
            return DataDirPath + 工事名;
        }
        #endregion

        public static void データ初期化() {
            工事名 = 工事名未設定;

            DataStore.データ初期化();
        }
        #region 設定ファイル

        private static bool 設定ファイルの存在チェック() {
            return File.Exists(設定ファイルパス);
        }
        public static void 設定ファイル反映() {
            // Writes the current DataDirPath first, then reads it back so the value is checked and
            // given a trailing separator as at startup; set DataDirPath before calling.
            設定ファイル作成(設定データ作成());
            設定データ読み込み();
        }
        #region 設定ファイル-読み込み
        private static void 設定データ読み込み() {
            if (!設定ファイルの存在チェック()) {
                設定ファイル作成(設定データ作成());
            }
            Dictionary<string, string> data = new Dictionary<string, string>();
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // Each line must be key, tab, value. A line without a tab makes entryArray[1] throw,
            // and a repeated key makes Add throw; neither is caught here.
            foreach (var line in File.ReadAllLines(設定ファイルパス, enc).ToList()) {
                var entryArray = line.Split('\t');
                data.Add(entryArray[0], entryArray[1]);
            }
            if (data.ContainsKey("データ保存先Dir")) {
                try {
                    // A folder that does not exist leaves DataDirPath at the value it already
                    // held, which on first load is the default from Start.
                    if (Directory.Exists(data["データ保存先Dir"].ConvertToString())){
                        DataDirPath = data["データ保存先Dir"].ConvertToString();
                        // The project name is appended to DataDirPath directly, so it must end
                        // with a separator.
                        if (!DataDirPath.EndsWith(@"\") && !DataDirPath.EndsWith("/")) {
                            DataDirPath += @"\";
                        }
                    }
                } catch (Exception) {
                    // Falls back to the default data folder if reading or checking the stored
                    // value throws.
                    DataDirPath = AppCurrentDirPath + @"\Data\";
                }
            }
        }
        #endregion
        #region 設定ファイル-書込み
        private static Dictionary<string, string> 設定データ作成() {
            Dictionary<string, string> result = new Dictionary<string, string>();
            try {
                result.Add("データ保存先Dir", DataDirPath);
            } catch (Exception) {
                return new Dictionary<string, string>();
            }
            return result;
        }

        private static void 設定ファイル作成(Dictionary<string, string> data) {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // The false append flag overwrites the whole file, so it holds only the entries in
            // data.
            using (StreamWriter streamWriter = new StreamWriter(設定ファイルパス, false, enc)) {
                foreach (KeyValuePair<string, string> kvp in data) {
                    streamWriter.WriteLine(kvp.Key + "\t" + kvp.Value);
                }
            }
        }
        #endregion
        #endregion
    }
}
