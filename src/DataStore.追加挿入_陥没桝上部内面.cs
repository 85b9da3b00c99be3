/*
 * Adds and inserts rows into entries of the shared 入力情報ViewModelList for 本復旧単独, 舗装集計, 陥没空洞調査, 桝上部
 * and 内面被覆 input. Each entry is found by the tag's Key, and the tag's Level and LevelRowNum decide
 * whether and where a row goes. A new row copies its codes from the first existing row of the same
 * list, or from the saved 工事情報 when the list is empty, with negative values turned into 0. After
 * most changes the entry's 箇所数 is rewritten as the row count in string form. The file also keeps
 * the 断面-to-舗装集計 link dictionary and the 集計表 list, and builds a default 工事情報ViewModel that a
 * default settings file can overwrite.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.陥没調査;

namespace 精算システム_維持補修
{
    public static partial class DataStore
    {
        /// <summary>
        /// Only the 中項目 level does anything; any other level leaves the data unchanged. The insert
        /// position is tag.LevelRowNum, so it must lie between 0 and the current row count, or
        /// List.Insert throws.
        /// </summary>
        public static void 入力情報_挿入_本復旧単独(入力ListViewTag tag)
        {

            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.中項目:
                    // 工事情報_保存データ呼出 is called twice for each value. A negative saved value becomes
                    // 0, so 3 stays 3 and -1 becomes 0.
                    int 施工区分 = 工事情報_保存データ呼出().主たる施工区分 > -1 ?
                                        工事情報_保存データ呼出().主たる施工区分 :
                                        0;

                    int 単価区分 = 工事情報_保存データ呼出().主たる単価区分 > -1 ?
                                        工事情報_保存データ呼出().主たる単価区分 :
                                        0;

                    // The fallback 復旧タイプ is the GetHashCode result of the 仮_本 constant, used here
                    // as its integer code.
                    int 復旧タイプ = CommonConst.復旧タイプ.仮_本.GetHashCode();

                    // An exception while reading the first row is swallowed and the 工事情報 defaults
                    // are kept. The Insert below reads the same entry again and is not guarded.
                    try
                    {
                        // Existing rows take precedence over 工事情報. If the first row has 施工区分CODE 2
                        // and 工事情報 has 1, the new row gets 2.
                        if (入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Any())
                        {
                            var firstItem = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.First();
                            施工区分 = firstItem.施工区分CODE;
                            単価区分 = firstItem.単価区分CODE;
                            復旧タイプ = firstItem.復旧タイプCODE;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The new row gets a fresh GUID string as its ID and sits before the row that
                    // was at LevelRowNum.
                    入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Insert(tag.LevelRowNum, new 舗装集計入力DataModel()
                    {
                        舗装集計入力ID = Guid.NewGuid().ToString(),
                        単価区分CODE = 単価区分,
                        施工区分CODE = 施工区分,
                        復旧タイプCODE = 復旧タイプ
                    });
                    // 箇所数 is stored as text. Three rows after the insert give "3".
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Count().ToString();
                    break;
            }
        }

        /// <summary>
        /// Same steps as 入力情報_挿入_本復旧単独, but on the 舗装集計入力 list of the entry.
        /// </summary>
        public static void 入力情報_挿入_舗装集計(入力ListViewTag tag)
        {

            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.中項目:
                    int 施工区分 = 工事情報_保存データ呼出().主たる施工区分 > -1 ?
                        工事情報_保存データ呼出().主たる施工区分 :
                        0;

                    int 単価区分 = 工事情報_保存データ呼出().主たる単価区分 > -1 ?
                        工事情報_保存データ呼出().主たる単価区分 :
                        0;

                    int 復旧タイプ = CommonConst.復旧タイプ.仮_本.GetHashCode();

                    try
                    {
                        if (入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Any())
                        {
                            var firstItem = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.First();
                            施工区分 = firstItem.施工区分CODE;
                            単価区分 = firstItem.単価区分CODE;
                            復旧タイプ = firstItem.復旧タイプCODE;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Insert(tag.LevelRowNum, new 舗装集計入力DataModel()
                    {
                        舗装集計入力ID = Guid.NewGuid().ToString(),
                        単価区分CODE = 単価区分,
                        施工区分CODE = 施工区分,
                        復旧タイプCODE = 復旧タイプ
                    });
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Count().ToString();
                    break;
            }
        }

        /// <summary>
        /// 登録内容一覧を辞書で返却する。
        /// </summary>
        public static Dictionary<string, 入力ListViewModel> 舗装集計入力一覧取得()
        {
            // Keeps only entries whose 計算タイプ is 舗装集計. The keys are the same GUID keys as in
            // 入力情報ViewModelList, so callers can pass them back to the other methods. The Select is
            // an identity projection.
            return 入力情報ViewModelList
                     .Where(a => a.Value.計算タイプ.Equals(CommonConst.計算タイプ.舗装集計))
                     .Select(a => a)
                     .ToDictionary(a => a.Key, a => a.Value);
        }

        public static bool 断面舗装集計_紐付確認_断面ID(string 断面ID)
        {
            // True when a 舗装集計 is already linked to this 断面ID.
            return 断面_舗装入力紐づけList.ContainsKey(断面ID);
        }

        public static void 断面舗装集計_紐付追加(string 断面ID, string 舗装集計ID)
        {
            // Each 断面ID holds one 舗装集計ID. A second link for the same 断面 replaces the first instead
            // of throwing on a duplicate key.
            if (断面_舗装入力紐づけList.ContainsKey(断面ID))
            {
                断面_舗装入力紐づけList[断面ID] = 舗装集計ID;
                return;
            }

            断面_舗装入力紐づけList.Add(断面ID, 舗装集計ID);
        }

        public static string 断面舗装集計_断面紐付舗装集計ID取得(string 断面ID)
        {
            // The indexer throws KeyNotFoundException when the 断面 has no link, so callers should
            // check with 断面舗装集計_紐付確認_断面ID first.
            return 断面_舗装入力紐づけList[断面ID];
        }

        public static void 断面舗装集計_紐付解除(string 舗装集計ID)
        {
            // This is a reverse lookup that drops every 断面 linked to the given 舗装集計ID. The keys
            // are copied with ToList first, because removing from a Dictionary while enumerating
            // it would throw. When nothing matches, nothing changes.
            foreach (var key in 断面_舗装入力紐づけList.Where(a => a.Value == 舗装集計ID).Select(a => a.Key).ToList())
            {
                断面_舗装入力紐づけList.Remove(key);
            }

        }

        public static void 舗装集計入力_DataModel追加(string key, 舗装集計入力DataModel dm)
        {
            // Appends the model as given. No ID is assigned and 箇所数 is not updated, unlike the
            // insert methods. A missing key throws.
            入力情報ViewModelList[key].舗装集計入力.舗装集計入力DataModelList.Add(dm);
        }

        public static string 舗装集計入力_追加(舗装集計入力ViewModel vm)
        {
            // The title comes from 備考, and 並び順 puts the entry last: with 4 entries already present
            // it gets 5.
            var vmdata = new 入力ListViewModel()
            {
                タイトル = vm.備考,
                舗装集計入力 = vm,
                計算タイプ = CommonConst.計算タイプ.舗装集計,
                並び順 = 入力情報ViewModelList.Count() + 1
            };

            // The new GUID key is returned so the caller can use it with 舗装集計入力_DataModel追加 or
            // 断面舗装集計_紐付追加.
            var key = Guid.NewGuid().ToString();

            入力情報ViewModelList.Add(key, vmdata);

            return key;
        }


        /// <summary>
        /// 陥没空洞調査を登録する。
        /// </summary>
        public static void 入力情報_挿入_陥没空洞調査(入力ListViewTag tag)
        {
            // Only the 小項目 level inserts; other levels do nothing.
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.小項目:
                    // The 陥没調査 whose ID equals tag.陥没調査ID is looked up twice, once as the target
                    // list and once as the source of default codes. First throws
                    // InvalidOperationException when none matches. The new 断面 is placed at
                    // LevelRowNum, before the selected row.
                    入力情報ViewModelList[tag.Key].陥没調査入力.陥没調査入力DataModel
                                                .First(a => a.陥没調査ID == tag.陥没調査ID)
                                                .断面List.Insert(tag.LevelRowNum, 追加用_陥没調査断面作成(入力情報ViewModelList[tag.Key].陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == tag.陥没調査ID)));
                    break;
            }
        }

        private static 陥没調査断面ViewModel 追加用_陥没調査断面作成(陥没調査入力DataModel 陥没調査入力DataModel)
        {
            // A new 断面 copies the parent's 陥没調査_ unit price, work, soil disposal, improved soil
            // transport and 復旧タイプ codes, and its 路面状況CODE is set to 0.
            return new 陥没調査断面ViewModel()
            {
                路面状況CODE = 0,

                単価区分CODE = 陥没調査入力DataModel.陥没調査_単価区分CODE,
                施工区分CODE = 陥没調査入力DataModel.陥没調査_施工区分CODE,
                発生土処分方法CODE = 陥没調査入力DataModel.陥没調査_発生土処分方法CODE,
                改良土運搬方法CODE = 陥没調査入力DataModel.陥没調査_改良土運搬方法CODE,
                復旧タイプCODE = 陥没調査入力DataModel.陥没調査_復旧タイプCODE
            };
        }

        public static void 入力情報_追加_陥没空洞調査(入力ListViewTag tag)
        {
            try
            {
                switch (tag.Level)
                {
                    case 入力ListViewTag.LevelEnum.小項目:
                        // Inserts at LevelRowNum + 1, after the selected row. With row 2 selected,
                        // the new 断面 becomes index 3.
                        入力情報ViewModelList[tag.Key].陥没調査入力.陥没調査入力DataModel
                            .First(a => a.陥没調査ID == tag.陥没調査ID)
                            .断面List.Insert(tag.LevelRowNum + 1, 追加用_陥没調査断面作成(入力情報ViewModelList[tag.Key].陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == tag.陥没調査ID)));
                        break;
                    // 大項目, 中項目 and any other level add nothing.
                    case 入力ListViewTag.LevelEnum.大項目:
                    case 入力ListViewTag.LevelEnum.中項目:
                        break;
                    default:
                        break;
                }


            }
            catch (Exception e)
            {
                // Any failure, such as no matching 陥没調査ID or an index out of range, is rethrown
                // with this message and the original exception as the inner exception.
                throw new Exception("陥没空洞調査のデータ追加でエラーが発生しました。", e);
            }
        }

        /// <summary>
        /// 桝上部項目を追加する。
        /// </summary> 
        public static void 入力情報_追加_桝上部(入力ListViewTag tag)
        {
            // Only 中項目 is handled. The new 桝上部 row is appended at the end and tag.LevelRowNum is
            // not used.
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.中項目:
                    int 施工区分 = 工事情報_保存データ呼出().主たる施工区分 > -1 ?
                                                            工事情報_保存データ呼出().主たる施工区分 :
                                                            0;

                    int 単価区分 = 工事情報_保存データ呼出().主たる単価区分 > -1 ?
                                                            工事情報_保存データ呼出().主たる単価区分 :
                                                            0;

                    // The soil transport defaults come from the 工事情報 発生土運搬工 and 改良土運搬工 selections,
                    // and negative values become 0.
                    int 発生土運搬区分 = 工事情報_保存データ呼出().発生土運搬工の選択 > -1 ?
                                                            工事情報_保存データ呼出().発生土運搬工の選択 :
                                                            0;

                    int 改良土運搬区分 = 工事情報_保存データ呼出().改良土運搬工の選択 > -1 ?
                                                            工事情報_保存データ呼出().改良土運搬工の選択 :
                                                            0;

                    try
                    {
                        // Any(a => true) is true for any non-empty list. The first row's codes
                        // then replace the 工事情報 defaults, and its 舗装_ codes are not read.
                        if (入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel.Any(a => true))
                        {
                            var firstItem = 入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel.First();
                            施工区分 = firstItem.施工区分CODE;
                            単価区分 = firstItem.単価区分CODE;
                            発生土運搬区分 = firstItem.発生土処分方法CODE;
                            改良土運搬区分 = firstItem.改良土運搬方法CODE;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The same four values fill both the base codes and the 舗装_ codes, so a new
                    // row starts with matching pairs.
                    入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel
                                                            .Add(new 桝上部入力DataModel
                                                            {
                                                                桝上部ID = Guid.NewGuid().ToString(),

                                                                単価区分CODE = 単価区分,
                                                                施工区分CODE = 施工区分,
                                                                発生土処分方法CODE = 発生土運搬区分,
                                                                改良土運搬方法CODE = 改良土運搬区分,

                                                                舗装_単価区分CODE = 単価区分,
                                                                舗装_施工区分CODE = 施工区分,
                                                                舗装_発生土処分方法CODE = 発生土運搬区分,
                                                                舗装_改良土運搬方法CODE = 改良土運搬区分
                                                            });

                    // 箇所数 is the row count after the append, in string form.
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel.Count().ToString();
                    break;
            }
        }

        /// <summary>
        /// This method also adds the row at the end with Add. tag.LevelRowNum is not read, so the
        /// result is the same as 入力情報_追加_桝上部.
        /// </summary>
        public static void 入力情報_挿入_桝上部(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.中項目:
                    int 施工区分 = 工事情報_保存データ呼出().主たる施工区分 > -1 ?
                                                            工事情報_保存データ呼出().主たる施工区分 :
                                                            0;

                    int 単価区分 = 工事情報_保存データ呼出().主たる単価区分 > -1 ?
                                                            工事情報_保存データ呼出().主たる単価区分 :
                                                            0;

                    int 発生土運搬区分 = 工事情報_保存データ呼出().発生土運搬工の選択 > -1 ?
                                                            工事情報_保存データ呼出().発生土運搬工の選択 :
                                                            0;

                    int 改良土運搬区分 = 工事情報_保存データ呼出().改良土運搬工の選択 > -1 ?
                                                            工事情報_保存データ呼出().改良土運搬工の選択 :
                                                            0;

                    try
                    {
                        if (入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel.Any(a => true))
                        {
                            var firstItem = 入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel.First();
                            施工区分 = firstItem.施工区分CODE;
                            単価区分 = firstItem.単価区分CODE;
                            発生土運搬区分 = firstItem.発生土処分方法CODE;
                            改良土運搬区分 = firstItem.改良土運搬方法CODE;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel
                                                            .Add(new 桝上部入力DataModel
                                                            {
                                                                桝上部ID = Guid.NewGuid().ToString(),

                                                                単価区分CODE = 単価区分,
                                                                施工区分CODE = 施工区分,
                                                                発生土処分方法CODE = 発生土運搬区分,
                                                                改良土運搬方法CODE = 改良土運搬区分,

                                                                舗装_単価区分CODE = 単価区分,
                                                                舗装_施工区分CODE = 施工区分,
                                                                舗装_発生土処分方法CODE = 発生土運搬区分,
                                                                舗装_改良土運搬方法CODE = 改良土運搬区分,
                                                            });
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].桝上部入力.桝上部入力DataModel.Count().ToString();
                    break;
            }
        }

        public static void 入力情報_追加_内面被覆(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.中項目:
                    // 内面被覆 rows get only a fresh GUID ID, and every other field keeps its default.
                    // The row is appended at the end.
                    入力情報ViewModelList[tag.Key].内面被覆入力.内面被覆入力DataModel.Add(new 内面被覆入力DataModel { 内面被覆ID = Guid.NewGuid().ToString() });

                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].内面被覆入力.内面被覆入力DataModel.Count().ToString();
                    break;
            }
        }

        public static void 入力情報_挿入_内面被覆(入力ListViewTag tag)
        {
            switch (tag.Level)
            {

                case 入力ListViewTag.LevelEnum.中項目:
                    // Unlike 入力情報_追加_内面被覆, this places the row at tag.LevelRowNum, which must lie
                    // within 0 to the row count.
                    入力情報ViewModelList[tag.Key].内面被覆入力.内面被覆入力DataModel.Insert(tag.LevelRowNum, new 内面被覆入力DataModel { 内面被覆ID = Guid.NewGuid().ToString() });
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].内面被覆入力.内面被覆入力DataModel.Count().ToString();
                    break;
            }
        }
        public static void 集計表集計Listデータ保存(List<集計表_修正EntityDataModel> list)
        {
            // Stores the list reference itself, so later changes the caller makes to that list are
            // seen through 集計表集計Listデータ呼出.
            集計表_修正List = list;
        }
        public static List<集計表_修正EntityDataModel> 集計表集計Listデータ呼出()
        {
            // Returns the same list instance that was last saved.
            return 集計表_修正List;
        }

        /// <summary>
        /// Builds a 工事情報 with fixed starting values, such as 工事番号 -1 and all date parts "0". It
        /// then lets the default settings file overwrite them when that file exists.
        /// </summary>
        private static 工事情報ViewModel Createデフォルト工事情報ViewModel()
        {
            var vm = new 精算システム_維持補修.Model.ViewModel.工事情報.工事情報ViewModel
            {
                工事番号 = -1,
                工期_着手_令和年 = "0",
                工期_着手_月 = "0",
                工期_着手_日 = "0",
                工期_完了_令和年 = "0",
                工期_完了_月 = "0",
                工期_完了_日 = "0",
                施工会社名 = "○×建設株式会社",
                会社住所1 = "東京都△△区××三丁目八番20号",
                代表者名 = "□□□□□□□□□",
                電話番号 = "03-1234-5678",
                完了届一行目項目名1 = "本管補修",
                完了届一行目項目名2 = "取付管補修",
                完了届一行目項目名3 = "内面被覆",
                完了届一行目項目名4 = "汚水(上部)ます",
                完了届一行目項目名5 = "人孔上部",
                完了届一行目項目名6 = "陥没調査",
                完了届一行目項目名7 = "空洞調査",
                完了届一行目項目名8 = "その他",
                完了届備考2 = "空洞調査・その他（　　　　　　　　　　）　　　　　　　　　　　　　　　か所",
                完了届備考4 = "内径(幅)　　　　mm・幅         m・延長         m・深　　　　　m",

                会社番号 = "1234",

                埋戻工の選択 = 1,
                本管埋戻工の選択 = 1,
                改良土運搬工の選択 = 1,
                発生土運搬工の選択 = 1,

                舗装版破砕工_仮復旧CODE_ます補修工取付管補修 = 0,
                舗装版破砕工_仮復旧CODE_本管補修工 = 2,
                舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 = 0,
                舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 = 0,
                舗装版破砕工_本復旧CODE = 2,
                路床掘削 = 3,
                路盤砕石掘削 = 3,
                路盤遮断砂掘削 = 3,
                本管路床掘削 = 2,

                選任届_令和年 = "0",
                選任届_月 = "0",
                選任届_日 = "0",
                メンテ代表理事 = "山田 太郎",

                報告書表示タイプ_代表取締役 = true
            };

            // デフォルトデータからViewModel作成 runs only when the file exists, and it receives the already
            // filled vm. Which fields it replaces is decided by that method.
            if (デフォルトファイルの存在チェック())
            {
                デフォルトデータからViewModel作成(vm);
            }

            return vm;
        }
        public static bool デフォルトファイルの存在チェック()
        {
            // File.Exists returns false instead of throwing when the path is null, empty,
            // inaccessible or missing. A missing file therefore just leaves the built-in defaults.
            return File.Exists(デフォルト設定のファイルパス);
        }
    }
}
