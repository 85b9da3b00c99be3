/*
 * Holds the master data as static in-memory lists that other code reads. AppConfig.Start calls
 * LoadComboBoxDataList, then LoadMasterDataList, then Initializey単価NodesDataAsync; the last
 * depends on 単価区分List from the second, so this order is required. The list properties are null
 * until their load runs, and their private setters mean only these methods replace them.
 * ReLoad舗装構成DataList refreshes just the three 舗装構成 lists. Load failures are rethrown as an
 * Exception with a message and the original as inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using 精算システム_維持補修.Dao.Master;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.単価の選択;
using 精算システム_維持補修.Service.CacheDataStoreService;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修 {
    public static class CacheDataStore {
        #region マスターデータプロパティ
        /// <summary>
        /// Set only by LoadComboBoxDataList and null before it runs.
        /// </summary>
        public static List<ComboBoxEntityDataModel> ComboBoxDataList { get; private set; }
        /// <summary>
        /// These lists are null until LoadMasterDataList runs, then refer to the list instances the
        /// MasterDTO returned. The first three are also replaced by ReLoad舗装構成DataList.
        /// </summary>
        public static List<舗装構成EntityDataModel> 舗装構成List { get; private set; }
        public static List<舗装構成詳細EntityDataModel> 舗装構成詳細List { get; private set; }
        public static List<舗装構成地区名EntityDataModel> 舗装構成地区名List { get; private set; }
        public static List<消費税EntityDataModel> 消費税List { get; private set; }
        public static List<Coこわし処分コードEntityDataModel> Coこわし処分コードList { get; private set; }
        public static List<L形側溝EntityDataModel> L形側溝List { get; private set; }
        public static List<街きょEntityDataModel> 街きょList { get; private set; }
        public static List<管EntityDataModel> 管List { get; private set; }
        public static List<共通仮設費EntityDataModel> 共通仮設費List { get; private set; }
        public static List<境界ブロックEntityDataModel> 境界ブロックList { get; private set; }
        public static List<行政区別単価EntityDataModel> 行政区別単価List { get; private set; }
        public static List<取付管施工単価EntityDataModel> 取付管施工単価List { get; private set; }
        public static List<舗装EntityDataModel> 舗装List { get; private set; }
        public static List<植栽ブロックEntityDataModel> 植栽ブロックList { get; private set; }
        public static List<歩道止石EntityDataModel> 歩道止石List { get; private set; }
        public static List<本復旧単独桝選択EntityDataModel> 本復旧単独桝選択List { get; private set; }
        public static List<桝EntityDataModel> 桝List { get; private set; }
        public static List<桝蓋材料EntityDataModel> 桝蓋材料List { get; private set; }
        public static List<桝材料EntityDataModel> 桝材料List { get; private set; }
        public static List<単価EntityDataModel> 単価List { get; private set; }
        public static List<単価区分EntityDataModel> 単価区分List { get; private set; }
        public static List<単価種別EntityDataModel> 単価種別List { get; private set; }
        public static List<デフォルトEntityDataModel> デフォルトList { get; private set; }
        public static List<工事件名EntityDataModel> 工事件名List { get; private set; }
        public static List<人孔蓋EntityDataModel> 人孔蓋List { get; private set; }
        public static List<人孔床版EntityDataModel> 人孔床版List { get; private set; }
        public static List<人孔側塊EntityDataModel> 人孔側塊List { get; private set; }
        public static List<人孔調整ブロックEntityDataModel> 人孔調整ブロックList { get; private set; }
        public static List<人孔補修機械EntityDataModel> 人孔補修機械List { get; private set; }
        public static List<桝上部補修材料EntityDataModel> 桝上部補修材料List { get; private set; }
        public static List<桝上部補修桝EntityDataModel> 桝上部補修桝List { get; private set; }
        public static List<桝上部補修桝一覧EntityDataModel> 桝上部補修桝一覧List { get; private set; }
        public static List<桝複合単価EntityDataModel> 桝複合単価List { get; private set; }
        public static List<桝名称_桝蓋EntityDataModel> 桝名称_桝蓋List { get; private set; }
        public static List<追加工種デフォルトEntityDataModel> 追加工種デフォルトList { get; private set; }
        public static List<桝蓋タイプEntityDataModel> 桝蓋タイプList { get; private set; }
        #endregion
        #region DB読込
        #region ComboBox用
        /// <summary>
        /// ComboBoxData 用のDBデータをキャッシュメモリに読み込む
        /// </summary>
        public static void LoadComboBoxDataList() {
            try {
                MasterDBDao masterDBDao = new MasterDBDao();
                // The property is assigned only after SelectComboBoxData returns, so a failing
                // query leaves the previous list in place.
                ComboBoxDataList = masterDBDao.SelectComboBoxData();
            } catch (Exception e) {
                throw new Exception("ComboBox用データの読み込みに失敗しました。", e);
            }
        }
        #endregion
        #region MasterData - 舗装構成データ
        /// <summary>
        /// Loads every master table except the ComboBox data in one pass, replacing the list
        /// properties together.
        /// </summary>
        public static void LoadMasterDataList() {
            try {
                LogService.OutputDebugLog("キャッシュデータ読み込み:開始");
                MasterDBDao masterDBDao = new MasterDBDao();
                // One call returns every table in a single MasterDTO, so the assignments below run
                // only after all tables were read; if the select throws, no cached list changes.
                MasterDTO masterDTO = masterDBDao.SelectMasterData();

                舗装構成List = masterDTO.舗装構成List;
                舗装構成詳細List = masterDTO.舗装構成詳細List;
                舗装構成地区名List = masterDTO.舗装構成地区名List;
                消費税List = masterDTO.消費税List;
                Coこわし処分コードList = masterDTO.Coこわし処分コードList;
                L形側溝List = masterDTO.L形側溝List;
                街きょList = masterDTO.街きょList;
                管List = masterDTO.管List;
                共通仮設費List = masterDTO.共通仮設費List;
                境界ブロックList = masterDTO.境界ブロックList;
                行政区別単価List = masterDTO.行政区別単価List;
                取付管施工単価List = masterDTO.取付管施工単価List;
                舗装List = masterDTO.舗装List;
                植栽ブロックList = masterDTO.植栽ブロックList;
                歩道止石List = masterDTO.歩道止石List;
                本復旧単独桝選択List = masterDTO.本復旧単独桝選択List;
                桝List = masterDTO.桝List;
                桝蓋材料List = masterDTO.桝蓋材料List;
                桝材料List = masterDTO.桝材料List;
                単価List = masterDTO.単価List;
                単価区分List = masterDTO.単価区分List;
                単価種別List = masterDTO.単価種別List;
                デフォルトList = masterDTO.デフォルトList;
                工事件名List = masterDTO.工事件名List;
                人孔蓋List = masterDTO.人孔蓋List;
                人孔床版List = masterDTO.人孔床版List;
                人孔側塊List = masterDTO.人孔側塊List;
                人孔調整ブロックList = masterDTO.人孔調整ブロックList;
                人孔補修機械List = masterDTO.人孔補修機械List;
                桝上部補修材料List = masterDTO.桝上部補修材料List;
                桝上部補修桝List = masterDTO.桝上部補修桝List;
                桝上部補修桝一覧List = masterDTO.桝上部補修桝一覧List;
                桝複合単価List = masterDTO.桝複合単価List;
                桝名称_桝蓋List = masterDTO.桝名称_桝蓋List;
                追加工種デフォルトList = masterDTO.追加工種デフォルトList;
                桝蓋タイプList = masterDTO.桝蓋タイプList;

                foreach (var item in 単価List.Where(a => (Regex.IsMatch(a.CIVILコード, @"[^CIVIL0-9\-]")
                    || Regex.IsMatch(a.単価コード, @"[^A0-9\-]")))) {
                }
                foreach (var item in 単価区分List.Where(a => (!String.IsNullOrWhiteSpace(a.緊急昼) && Regex.IsMatch(a.緊急昼, @"[^発生土改良土再検索CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.緊急深夜間) && Regex.IsMatch(a.緊急深夜間, @"[^発生土改良土再検索CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.迅速昼) && Regex.IsMatch(a.迅速昼, @"[^発生土改良土再検索CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.迅速深夜間) && Regex.IsMatch(a.迅速深夜間, @"[^発生土改良土再検索CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.本復旧単独昼) && Regex.IsMatch(a.本復旧単独昼, @"[^発生土改良土再検索CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.本復旧単独深夜間) && Regex.IsMatch(a.本復旧単独深夜間, @"[^発生土改良土再検索CIVIL0-9\-]")))) {
                }
                foreach (var item in 行政区別単価List.Where(a => (!String.IsNullOrWhiteSpace(a.埋戻民間プラント昼) && Regex.IsMatch(a.埋戻民間プラント昼, @"[^CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.埋戻民間プラント夜) && Regex.IsMatch(a.埋戻民間プラント夜, @"[^CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.埋戻仮置) && Regex.IsMatch(a.埋戻仮置, @"[^CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.埋戻仮置2) && Regex.IsMatch(a.埋戻仮置2, @"[^CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.発生土処分工民間プラント昼) && Regex.IsMatch(a.発生土処分工民間プラント昼, @"[^CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.発生土処分工民間プラント夜) && Regex.IsMatch(a.発生土処分工民間プラント夜, @"[^CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.発生土処分工仮置) && Regex.IsMatch(a.発生土処分工仮置, @"[^CIVIL0-9\-]")) ||
                    (!String.IsNullOrWhiteSpace(a.発生土処分工仮置2) && Regex.IsMatch(a.発生土処分工仮置2, @"[^CIVIL0-9\-]")))) {
                }
                LogService.OutputDebugLog("キャッシュデータ読み込み:終了");
            } catch (Exception e) {
                // Keeps the database error as inner exception. AppConfig.Start has no handler, so
                // the failure propagates out of startup.
                throw new Exception("マスターデータ・舗装構成データの読み込みに失敗しました。", e);
            }
        }
        /// <summary>
        /// Refreshes the three 舗装構成 lists without reloading the rest of the master data.
        /// </summary>
        public static void ReLoad舗装構成DataList() {
            try {
                LogService.OutputDebugLog("キャッシュデータ読み込み:開始");
                MasterDBDao masterDBDao = new MasterDBDao();
                // Only the three 舗装構成 lists of this DTO are read, and every other cached list
                // keeps its current instance.
                MasterDTO masterDTO = masterDBDao.Select舗装構成Data();

                舗装構成List = masterDTO.舗装構成List;
                舗装構成詳細List = masterDTO.舗装構成詳細List;
                舗装構成地区名List = masterDTO.舗装構成地区名List;
                LogService.OutputDebugLog("キャッシュデータ読み込み:終了");
            } catch (Exception e) {
                throw new Exception("舗装構成データの読み込みに失敗しました。", e);
            }
        }
        #endregion

        /// <summary>
        /// Starts as an empty list rather than null and is filled in place with AddRange, so the
        /// reference stays the same and readers holding it see nodes added later.
        /// </summary>
        public static List<TreeNode> 単価AllNodes { get; private set; } = new List<TreeNode>();
        public static List<TreeNode> 材料単価Nodes { get; private set; } = new List<TreeNode>();

        #endregion
        /// <summary>
        /// Requires LoadMasterDataList to have run: with 単価区分List still null, ToList throws
        /// ArgumentNullException here, outside the try, so it is not wrapped. ToList gives each
        /// view-model builder its own list, so adding or removing items in one does not reach the
        /// cache or the other builder.
        /// </summary>
        public static void Initializey単価NodesDataAsync() {
            単価の選択ViewModel viewModel = CacheDataStoreService.CreateViewModel(単価区分List.ToList());
            // A failure while building either view model also escapes unwrapped, since only the
            // node building sits inside the try.
            単価の選択ViewModel viewModel材料 = CacheDataStoreService.Create材料ViewModel(単価区分List.ToList());

            try {
                // Each CreateTreeNodes runs before its AddRange, so a failure leaves that list
                // unchanged. If the second call fails, 単価AllNodes is already filled while
                // 材料単価Nodes stays empty.
                単価AllNodes.AddRange(CacheDataStoreService.CreateTreeNodes(viewModel));
                材料単価Nodes.AddRange(CacheDataStoreService.CreateTreeNodes(viewModel材料));
            } catch (Exception e) {
                // Same wrapping as the other loads, keeping the original error as inner exception.
                throw new Exception("単価データの読み込みに失敗しました。", e);
            }
        }
    }
}
