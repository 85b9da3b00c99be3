/*
 * Collects the pavement, excavation, backfill, restoration and material items of each same-day
 * provisional restoration calculation in the view model into one dictionary, which is then stored
 * on the view model. For every calculation row, each of eleven item lists is filtered to entries
 * that carry a settlement value or a changed formula or unit price, and whose key is not zero.
 * Each list is read in its own try block, so a failure in one list is only logged and never stops
 * the lists after it or the next calculation row.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Service.計算実行;
using System;
using System.Collections.Generic;
using System.Linq;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 清算値保存データ作成
        /// </summary>
        /// <param name="vm">桝上部計算ViewModel</param>
        public void 清算値保存データ作成(Model.ViewModel.桝上部計算実行.桝上部計算ViewModel vm)
        {
            // Built fresh on each call, so whatever the view model held before is replaced at the
            // end. The first tuple element is filled from 桝上部ID. Dictionary.Add throws on a
            // repeated key, which is the main way an entry can fail to be stored here.
            var 桝上部清算値 = new Dictionary<(string 申請者ID, string 計算単位, string シート名, 計算Key key, string CIVILコード), Model.ViewModel.計算実行.タイプ.工種データ>();
            // The same fixed unit label goes into every key, so the keys of this dictionary differ
            // from one another only by row ID, sheet type name, calculation key and CIVIL code.
            var 計算単位 = "即日復旧";
            // An empty 計算DataList leaves the dictionary empty, and the view model then receives an
            // empty dictionary rather than null.
            foreach (var 計算 in vm.計算DataList)
            {
                // If 掘削埋戻_即日仮復旧計算 or the list is null, the NullReferenceException lands in the
                // catch below. The same happens in every block that follows, so a missing
                // calculation yields one debug log line per list.
                try
                {
                    // Selection rule used by every list: a non-blank 清算値 or either change flag is
                    // enough, but a Key that casts to int 0 always excludes the item. Example: 清算値
                    // "  " with both flags false is skipped, while 清算値 "" with 単価変更フラグ true and a
                    // nonzero Key is kept.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.舗装版切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        // With an empty CIVIL code, two items from any non-material lists collide
                        // when they share the same row ID, TypeName and Key. The second Add then
                        // throws, and the rest of that list is skipped.
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    // The exception is swallowed after a debug log. Entries already added from
                    // this list stay in the dictionary, so a list can be stored only in part.
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 舗装版切断工");
                }
                // Same filter and key shape as above, applied to the diagonal-cut list. Its items
                // compete for keys with the plain cut list, since the CIVIL code is empty in both.
                try
                {
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 斜め切断工");
                }
                try
                {
                    // Pavement crushing items, handled the same way as the cutting lists.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 舗装版破砕工");
                }
                try
                {
                    // Roadbed crushed-stone excavation items. A failure here is logged on its own
                    // and does not affect the sand-layer list that follows.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 路盤(砕石)掘削");
                }
                try
                {
                    // Roadbed sand-layer excavation items, same filter and empty CIVIL code.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 路盤(遮断砂)掘削");
                }
                try
                {
                    // Subgrade excavation items, same filter and key shape.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 路床掘削");
                }
                try
                {
                    // Backfill items, same filter and key shape.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.埋戻工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 埋戻工");
                }
                try
                {
                    // Basin-material concrete breaking items, same filter and key shape.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.桝材料CoこわしList.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 桝材料CoこわしList");
                }
                try
                {
                    // Restoration items, same filter and key shape.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.復旧List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 復旧");
                }
                try
                {
                    // Provisional restoration items, same filter and key shape.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.仮復旧List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , "")
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 仮復旧");
                }
                try
                {
                    // Materials are the only list whose key uses the item's own CIVIL code.
                    foreach (var 型 in 計算.掘削埋戻_即日仮復旧計算.材料List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値)
                                                                                          || a.計算式変更フラグ
                                                                                          || a.単価変更フラグ) && (int)a.Key != 0))
                    {
                        // Two material items with the same TypeName and Key therefore stay
                        // distinct when their CIVIL codes differ, for example two rows with
                        // different codes under one type.
                        桝上部清算値.Add((計算.桝上部ID
                                      , 計算単位 //工種名
                                      , 型.TypeName
                                      , 型.Key
                                      , 型.CIVILコード)
                                      , 型);
                    }
                }
                catch (Exception)
                {
                    // As with the other lists, entries added before the failure are kept and the
                    // loop moves on to the next calculation row.
                    LogService.OutputDebugLog("Error:清算値保存データ 掘削埋戻即日仮復旧 材料");
                }
            }
            // Assigned once after all rows are processed, so the view model only sees the finished
            // dictionary. Any earlier dictionary on vm is discarded, not merged.
            vm.桝上部清算値 = 桝上部清算値;
        }
    }
}
