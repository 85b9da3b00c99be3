/*
 * Builds the display text for pavement restoration (復旧) quantities and collects saved settlement
 * values for the 掘削 calculation. 復旧用_計算値 produces either a volume or an area string by pavement
 * type, and 復旧用計算式の作成 and 瀝青材散布工計算式の作成 wrap such values into formula strings. Both formula
 * builders take their leading work name from 復旧用_舗装別工種名の取得. All three helpers that look up a
 * pavement find it by code in CacheDataStore.舗装List. 清算値保存データ作成 walks every calculation row's
 * 掘削埋戻_即日仮復旧計算 lists, keeps entries with a settlement value or a changed formula or unit price,
 * and stores them in a dictionary on the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Service.計算実行;
using static 精算システム_維持補修.Util.計算Util;
using static 精算システム_維持補修.Const.CommonConst;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using System.Diagnostics.Eventing.Reader;
using 計算ValidateKey = System.ValueTuple<string, string, string, 精算システム_維持補修.Const.CommonConst.計算Key, string>;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        #region 復旧用の名前取得
        /// <summary>
        /// 復旧用　計算値テキスト出力
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <param name="復旧面積"></param>
        /// <param name="舗装厚"></param>
        /// <returns></returns>
        private String 復旧用_計算値(string 舗装コード, decimal 復旧面積, string 舗装厚)
        {
            // First() throws InvalidOperationException when no cached pavement has this code, so
            // the code must exist in 舗装List before calling.
            var typeInfo = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;
            // These six types are measured as volume (area × thickness); every other type is
            // reported as plain area. The formula text in 復旧用計算式の作成 uses the same six types for
            // its thickness forms, so the two lists must change together.
            if (typeInfo == "As" || typeInfo == "Co" || typeInfo == "Co有筋" || typeInfo == "路盤" || typeInfo == "路盤発生材" || typeInfo == "遮断砂")
            {
                // 舗装厚 arrives as text and is converted to decimal before 計算Util.体積計算. The result
                // is formatted with the 小数点第4位四捨五入 setting, like the area branch below.
                return (計算Util.体積計算(復旧面積, 舗装厚.ConvertToDecimal())).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            else
            {
                // Area-only types (ILB, 特B, ﾀｯｸ and the like) return the area itself, with no
                // thickness.
                return (復旧面積).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
        }

        /// <summary>
        /// 復旧用計算式
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <param name="計算値"></param>
        /// <returns></returns>
        private String 復旧用計算式の作成(string 舗装コード, decimal 復旧面積, string 舗装厚, string 計算値, int 復旧方法CODE, int 補修範囲CODE)
        {
            // Same lookup as in 復旧用_計算値, with the same exception when the code is unknown.
            var 舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();
            string string_復旧面積_表基層切り替え = "";
            string mozi = "";
            switch (舗装.タイプ)
            {
                case "As":
                case "Co":
                case "Co有筋":
                    // The suffixed label appears only when 補修範囲CODE is 0 and the method is 完全復旧.
                    // In every other combination the plain label 復旧面積 is used.
                    if (補修範囲CODE == 0 && 復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                    {
                        string_復旧面積_表基層切り替え = "復旧面積(表基層)";
                    }
                    else
                    {
                        string_復旧面積_表基層切り替え = "復旧面積";
                    }

                    // 舗装厚 and 計算値 are inserted exactly as passed, and only the area is
                    // reformatted. For example, thickness "0.05" and value "0.125" on an As code
                    // give "ｱｽﾌｧﾙﾄ舗装工＝復旧面積×舗装厚＝<area>×0.05＝0.125".
                    mozi = string.Format("{0}＝{1}×舗装厚＝{2}×{3}＝{4}", this.復旧用_舗装別工種名の取得(舗装コード), string_復旧面積_表基層切り替え, 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                    break;
                case "路盤":
                case "遮断砂":
                case "路盤発生材":
                    // Base-course types use the same condition as above but with the (路盤) suffix.
                    if (補修範囲CODE == 0 && 復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                    {
                        string_復旧面積_表基層切り替え = "復旧面積(路盤)";
                    }
                    else
                    {
                        string_復旧面積_表基層切り替え = "復旧面積";
                    }
                    // Identical to the surface layout except that the thickness is labelled 路盤厚.
                    mozi = string.Format("{0}＝{1}×路盤厚＝{2}×{3}＝{4}", this.復旧用_舗装別工種名の取得(舗装コード), string_復旧面積_表基層切り替え, 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                    break;
                default:
                    // Area-only types show a single equality with no thickness and no 計算値, so the
                    // 舗装厚 and 計算値 arguments are ignored here.
                    mozi = string.Format("{0}＝復旧面積＝{1}", this.復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    break;
            }
            return mozi;
        }

        /// <summary>
        /// 復旧用 散布用計算式の作成
        /// </summary>
        /// <param name="復旧面積"></param>
        /// <returns></returns>
        private string 瀝青材散布工計算式の作成(decimal 復旧面積, int 復旧方法CODE, int 補修範囲CODE , bool 表基層flg)
        {
            string kotae = "";
            // 表基層flg chooses which suffix the full-restoration label gets: (表基層) when true, (路盤)
            // when false.
            if (表基層flg) {
                if (補修範囲CODE == 0 && 復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    // This builder formats the area with ConvertTo3DP_Str_計算用, not with the
                    // ConvertTo3DP_Str setting used by the other formula builders.
                    kotae = string.Format("瀝青材散布工＝復旧面積(表基層)＝{0}", 復旧面積.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    kotae = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積.ConvertTo3DP_Str_計算用());
                }
            }
            else
            {
                // The condition matches the one in 復旧用計算式の作成: 補修範囲CODE 0 together with 完全復旧.
                if (補修範囲CODE == 0 && 復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                {
                    kotae = string.Format("瀝青材散布工＝復旧面積(路盤)＝{0}", 復旧面積.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    // Outside full restoration both flag values produce the same text.
                    kotae = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積.ConvertTo3DP_Str_計算用());
                }
            }
            return kotae;
        }
        /// <summary>
        /// 復旧用 舗装別の工種名取得
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <returns></returns>
        private String 復旧用_舗装別工種名の取得(string 舗装コード)
        {
            var 舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();

            // The returned names use half-width katakana, and they become the left-hand side of
            // the formula strings above.
            switch (舗装.タイプ)
            {
                case "As": //アスファルト舗装工
                    return "ｱｽﾌｧﾙﾄ舗装工";
                case "Co": //コンクリート舗装工
                case "Co有筋": //コンクリート舗装工
                    return "ｺﾝｸﾘｰﾄ舗装工";
                case "ILB": //インターロッキング設置撤去
                    return "ｲﾝﾀｰﾛｯｷﾝｸﾞ撤去設置工";
                case "特B": //インターロッキング設置工
                    return "特殊ﾌﾞﾛｯｸ設置工";
                // ﾀｯｸ and ﾌﾟﾗｲﾑ map to the same work name.
                case "ﾀｯｸ": //瀝青材散布工
                    return "瀝青材散布工";
                case "ﾌﾟﾗｲﾑ": //瀝青材散布工
                    return "瀝青材散布工";
                case "透水性ｼｰﾄ": //透水性シート
                    return "透水性ｼｰﾄ";
                // Any type not listed, including 路盤, 遮断砂 and 路盤発生材, falls back to 路盤工.
                default: //舗装版工
                    return "路盤工";
            }
        }
        #endregion

        #region 清算値

        public void 清算値保存データ作成(人孔補修工開削計算ViewModel vm)
        {
            // Keys are (人孔補修工開削ID, キャップ名, TypeName, Key, CIVILコード or ""). Dictionary.Add throws
            // ArgumentException on a repeated key.
            var 作成Validate清算値 = new Dictionary<計算ValidateKey, 工種データ>();
            // Each entry built here carries this fixed second key part, so entries from this
            // service can be told apart by it.
            string キャップ名 = "掘削";

            // An empty 計算DataList leaves the dictionary empty, and vm then receives an empty
            // result.
            foreach (人孔補修工開削計算実行DataModel 人孔補修工開削計算実行データ in vm.計算DataList)
            {
                try
                {
                    // An entry is kept when its 清算値 is not blank or when either change flag is
                    // set. Entries whose Key is NotSet are always dropped.
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.舗装版切断工List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    // Each list has its own try block, so an exception in one list (such as a null
                    // list or a duplicate key) logs and skips the rest of that list only. Entries
                    // already added stay in the dictionary, and the following lists are still
                    // processed.
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 舗装版切断工");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 斜め切断工");
                }
                try
                {
                    // The same filter and key shape repeat for each of the fourteen lists. Only
                    // the source list and the log text change.
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 舗装版破砕工");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 路盤(砕石)掘削");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 路盤(遮断砂)掘削");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 路床掘削");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.埋戻工List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 埋戻工");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.人孔材料取外工List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 人孔材料取外工");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 人孔材料Coこわし");
                }
                try
                {
                    // The 復旧 list is collected like the excavation lists, with "" as the fifth key
                    // part.
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.復旧List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 復旧");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.人孔内部補修List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 人孔内部補修");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.仮復旧List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 仮復旧");
                }
                try
                {
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.即日復旧List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, ""), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 即日復旧");
                }
                try
                {
                    // 材料 is the only list whose fifth key part is CIVILコード. Materials that share a
                    // TypeName and a Key can therefore still be stored separately when their CIVIL
                    // codes differ.
                    foreach (var data in 人孔補修工開削計算実行データ.掘削埋戻_即日仮復旧計算.材料List.Where(a => ((!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.NotSet)))
                    {
                        作成Validate清算値.Add(new 計算ValidateKey(人孔補修工開削計算実行データ.人孔補修工開削ID, キャップ名, data.TypeName, data.Key, data.CIVILコード), data);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 材料");
                }
            }
            // The view model's dictionary is replaced outright rather than merged, so earlier
            // entries are discarded.
            vm.人孔補修工開削清算値 = 作成Validate清算値;
        }
        #endregion
    }
}
