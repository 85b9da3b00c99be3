/*
 * Rebuilds the static DataStore state from the database. DBToDataStore first brings the database
 * up to date with DataBasePatch.Do, then reads all stored rows in one call into a 登録情報DTO. It
 * turns that DTO into view models: one 工事情報ViewModel, plus one 入力ListViewModel per input record,
 * keyed by 入力情報ID. Each record's 種別 picks a branch that gathers the record's detail rows, their
 * pavement layouts and, for most types, saved calculation results read through FileUtil. The
 * section-to-pavement links and 集計表_修正List are then copied in, and the finished dictionary is
 * published last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Dao.入力画面;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.DataPatch;

namespace 精算システム_維持補修
{
    /// <summary>
    /// DataStoreクラス
    /// </summary>
    public static partial class DataStore
    {
        /// <summary>
        /// DataBaseからDataStoreにデータを登録
        /// </summary>
        public static void DBToDataStore()
        {
            //データベースの状態を最新に更新
            DataBasePatch.Do();

            //DBからDataStoreに情報登録用クラスに工事情報とリスト型各画面の入力情報を格納
            登録情報DTO 登録情報DTO = _DataStroreDao.Select工事情報DB();

            // The project header view model is replaced right away, before any input record is
            // processed, so it changes even if a later step throws.
            工事情報vm = new 工事情報ViewModel(登録情報DTO.工事情報);

            //リスト型各画面の入力情報をリストで保持するDictionaryを用意
            Dictionary<string, 入力ListViewModel> tmp = new Dictionary<string, 入力ListViewModel>();

            //「断面」「舗装」紐づけListの初期化
            断面_舗装入力紐づけList.Clear();

            // Each record yields exactly one dictionary entry keyed by 入力情報ID, added at the end of
            // the loop body. Dictionary.Add throws on a duplicate key, so two records with the
            // same ID stop the whole load.
            foreach (var item in 登録情報DTO.入力情報List)
            {
                // The constructor fills the common fields from the record. The if/else chain below
                // then sets at most one type-specific sub-model. A 種別 that matches no branch is
                // still stored, with only those common fields.
                var vm = new 入力ListViewModel(item);

                //計算タイプが符号する画面の情報をDatModelListに追加。
                if (item.種別.Equals(CommonConst.計算タイプ.桝_取付管_本管補修工.GetHashCode()))
                {
                    // V_T_工×(V_T_桝取本詳細入力 = 1) 桝取本入力画面入力情報がlistに存在するフィルター
                    if (登録情報DTO.桝取本詳細List.Any(c => c.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Only the first matching detail row is used; any further rows with the
                        // same 入力情報ID are ignored.
                        vm.桝取本入力 = new 桝取本入力ViewModel(登録情報DTO.桝取本詳細List.First(b => b.入力情報ID.Equals(item.入力情報ID)));
                    }

                    // V_T_工_桝取断入力 桝取断面情報がlistに存在するフィルター
                    if (登録情報DTO.桝断面List.Any(c => c.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // All section rows with this 入力情報ID are kept, in the order they appear in
                        // the DTO list. The Any check above only skips the loop when there are
                        // none.
                        foreach (var item桝断面 in 登録情報DTO.桝断面List.Where(b => b.入力情報ID.Equals(item.入力情報ID)))
                        {
                            // Section rows with a blank or whitespace 舗装構成ID are still added; they
                            // simply get no pavement layout.
                            var vm桝断面 = new 桝断面ViewModel(item桝断面);

                            //舗装構成IDが空でない場合、追加
                            if (!string.IsNullOrWhiteSpace(item桝断面.舗装構成ID))
                            {
                                // First throws when no header row carries this 舗装構成ID, so every
                                // non-blank ID must have a matching header. The detail rows may be
                                // empty. The leading argument is 0 here, unlike the other
                                // sections.
                                vm桝断面.舗装構成 = new 舗装構成ViewModel(0, 登録情報DTO.桝断面舗装構成List.First(b => b.舗装構成ID.Equals(item桝断面.舗装構成ID)), 登録情報DTO.桝断面舗装構成詳細List.Where(b => b.舗装構成ID.Equals(item桝断面.舗装構成ID)).ToList() /*can't be null*/);
                            }

                            // Adds the section to the same 桝取本入力 that was built from the first
                            // matching detail row above.
                            vm.桝取本入力.桝断面List.Add(vm桝断面);
                        }
                    }

                    // V_T_工_取付入力 args.RowId == V_T_工_取付入力.桝取本ID
                    if (登録情報DTO.取付管断面List.Any(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Same pattern as the 桝 sections: every matching row is wrapped and
                        // appended in list order.
                        foreach (var item取付管断面 in 登録情報DTO.取付管断面List.Where(b => b.入力情報ID.Equals(item.入力情報ID)))
                        {
                            // Wraps one attachment-pipe section row; its pavement layout is
                            // attached below only when 舗装構成ID is not blank.
                            var vm取付管断面 = new 取付管断面ViewModel(item取付管断面);

                            //舗装構成IDが空でない場合、追加
                            if (!string.IsNullOrWhiteSpace(item取付管断面.舗装構成ID))
                            {
                                // As with the 桝 sections, First throws if the header row is
                                // missing. The leading argument here is 1, the same value the 本管
                                // sections use.
                                vm取付管断面.舗装構成 = new 舗装構成ViewModel(1, 登録情報DTO.取付管断面舗装構成List.First(b => b.舗装構成ID.Equals(item取付管断面.舗装構成ID)), 登録情報DTO.取付管断面舗装構成詳細List.Where(b => b.舗装構成ID.Equals(item取付管断面.舗装構成ID)).ToList() /*can't be null*/);
                            }

                            // Appended to 取付管断面List in the order the DTO lists the rows.
                            vm.桝取本入力.取付管断面List.Add(vm取付管断面);
                        }
                    }

                    // V_T_工_本管入力 args.RowId == V_T_工_本管入力.桝取本ID
                    if (登録情報DTO.本管断面List.Any(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Main-pipe sections are gathered exactly like the attachment-pipe
                        // sections above.
                        foreach (var item本管断面 in 登録情報DTO.本管断面List.Where(b => b.入力情報ID.Equals(item.入力情報ID)))
                        {
                            // Wraps one main-pipe section row before its optional pavement layout
                            // is attached.
                            var vm本管断面 = new 本管断面ViewModel(item本管断面);

                            //舗装構成IDが空でない場合、追加
                            if (!string.IsNullOrWhiteSpace(item本管断面.舗装構成ID))
                            {
                                // First throws on a missing header row, and the leading argument
                                // is 1.
                                vm本管断面.舗装構成 = new 舗装構成ViewModel(1, 登録情報DTO.本管断面舗装構成List.First(b => b.舗装構成ID.Equals(item本管断面.舗装構成ID)), 登録情報DTO.本管断面舗装構成詳細List.Where(b => b.舗装構成ID.Equals(item本管断面.舗装構成ID)).ToList() /*can't be null*/);
                            }

                            // Appended to 本管断面List in DTO order.
                            vm.桝取本入力.本管断面List.Add(vm本管断面);
                        }
                    }

                    // 計算実行から計算実行用ViewModelに情報を格納
                    vm.桝取本入力.計算実行vm = FileUtil.Read計算実行(item.入力情報ID);
                    
                }
                else if (item.種別.Equals(CommonConst.計算タイプ.本復旧単独.GetHashCode()))
                {
                    // Built empty, so a record with no matching rows still gets a non-null 本復旧単独入力
                    // with an empty list.
                    var 本復旧単独vm = new 舗装集計入力ViewModel();

                    //入力情報IDが一致するものに絞り込み
                    foreach (var item本復旧単独 in 登録情報DTO.本復旧単独List.Where(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Each summary row becomes one data model. Its child lists below are
                        // matched by 舗装集計入力ID, not by 入力情報ID.
                        var 本復旧単独dm = new 舗装集計入力DataModel(item本復旧単独);

                        //舗装構成IDが空でない場合、追加
                        if (!string.IsNullOrWhiteSpace(item本復旧単独.舗装構成ID))
                        {
                            // First throws when the header row is missing. The leading argument is
                            // 2, shared with the 舗装集計 branch.
                            本復旧単独dm.舗装構成 = new 舗装構成ViewModel(2, 登録情報DTO.本復旧単独_舗装構成List.First(b => b.舗装構成ID.Equals(item本復旧単独.舗装構成ID)), 登録情報DTO.本復旧単独_舗装構成詳細List.Where(b => b.舗装構成ID.Equals(item本復旧単独.舗装構成ID)).ToList() /*can't be null*/);
                        }

                        //仮復旧面積
                        本復旧単独dm.舗装集計_仮復旧面積DataModelList = 登録情報DTO.本復旧単独_仮復旧面積List
                            .Where(b => b.舗装集計入力ID.Equals(本復旧単独dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_仮復旧面積DataModel(b))
                            .ToList();

                        //路盤復旧
                        本復旧単独dm.舗装集計_路盤復旧DataModelList = 登録情報DTO.本復旧単独_路盤復旧List
                            .Where(b => b.舗装集計入力ID.Equals(本復旧単独dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_路盤復旧DataModel(b))
                            .ToList();

                        //舗装復旧
                        本復旧単独dm.舗装集計_舗装復旧DataModelList = 登録情報DTO.本復旧単独_舗装復旧List
                            .Where(b => b.舗装集計入力ID.Equals(本復旧単独dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_舗装復旧DataModel(b))
                            .ToList();

                        //街きょ面積
                        本復旧単独dm.舗装集計_街きょ面積DataModelList = 登録情報DTO.本復旧単独_街きょ面積List
                            .Where(b => b.舗装集計入力ID.Equals(本復旧単独dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_街きょ面積DataModel(b))
                            .ToList();

                        //関連補修工事
                        本復旧単独dm.舗装集計_関連補修工事DataModelList = 登録情報DTO.本復旧単独_関連補修工事List
                            .Where(b => b.舗装集計入力ID.Equals(本復旧単独dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_関連補修工事DataModel(b))
                            .ToList();

                        //追加工種
                        本復旧単独dm.舗装集計_追加工種DataModelList = 登録情報DTO.本復旧単独_追加工種List
                            .Where(b => b.舗装集計入力ID.Equals(本復旧単独dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_追加工種DataModel(b))
                            .ToList();

                        // The saved result is read after the Add, inside the loop, once per row
                        // with the same 入力情報ID. The last read wins, and with zero rows the result
                        // is never read.
                        本復旧単独vm.舗装集計入力DataModelList.Add(本復旧単独dm);

                        //計算実行から計算実行用ViewModelに情報を格納
                        本復旧単独vm.舗装集計計算実行vm = FileUtil.Read本復旧単独計算実行(item.入力情報ID);
                    }

                    // Stored even when empty, so later code always finds a non-null 本復旧単独入力 for
                    // this type.
                    vm.本復旧単独入力 = 本復旧単独vm;
                }
                else if (item.種別.Equals(CommonConst.計算タイプ.舗装集計.GetHashCode()))
                {
                    // Mirrors the 本復旧単独 branch, but draws on the 舗装集計_ lists of the DTO.
                    var 舗装集計入力vm = new 舗装集計入力ViewModel();

                    //入力情報IDが一致するものに絞り込み
                    foreach (var item舗装集計 in 登録情報DTO.舗装集計入力List.Where(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // The child lists below are filtered by this model's 舗装集計入力ID.
                        var 舗装集計入力dm = new 舗装集計入力DataModel(item舗装集計);

                        //舗装構成IDが空でない場合、追加
                        if (!string.IsNullOrWhiteSpace(item舗装集計.舗装構成ID))
                        {
                            // First throws when the header row is missing. The leading argument is
                            // 2.
                            舗装集計入力dm.舗装構成 = new 舗装構成ViewModel(2, 登録情報DTO.舗装集計_舗装構成List.First(b => b.舗装構成ID.Equals(item舗装集計.舗装構成ID)), 登録情報DTO.舗装集計_舗装構成詳細List.Where(b => b.舗装構成ID.Equals(item舗装集計.舗装構成ID)).ToList() /*can't be null*/);
                        }

                        //仮復旧面積
                        舗装集計入力dm.舗装集計_仮復旧面積DataModelList = 登録情報DTO.舗装集計_仮復旧面積List
                            .Where(b => b.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_仮復旧面積DataModel(b))
                            .ToList();

                        //路盤復旧
                        舗装集計入力dm.舗装集計_路盤復旧DataModelList = 登録情報DTO.舗装集計_路盤復旧List
                            .Where(b => b.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_路盤復旧DataModel(b))
                            .ToList();

                        //舗装復旧
                        舗装集計入力dm.舗装集計_舗装復旧DataModelList = 登録情報DTO.舗装集計_舗装復旧List
                            .Where(b => b.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_舗装復旧DataModel(b))
                            .ToList();

                        //街きょ面積
                        舗装集計入力dm.舗装集計_街きょ面積DataModelList = 登録情報DTO.舗装集計_街きょ面積List
                            .Where(b => b.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_街きょ面積DataModel(b))
                            .ToList();

                        //関連補修工事
                        舗装集計入力dm.舗装集計_関連補修工事DataModelList = 登録情報DTO.舗装集計_関連補修工事List
                            .Where(b => b.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_関連補修工事DataModel(b))
                            .ToList();

                        //追加工種
                        舗装集計入力dm.舗装集計_追加工種DataModelList = 登録情報DTO.舗装集計_追加工種List
                            .Where(b => b.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID))
                            .Select(b => new 舗装集計入力_追加工種DataModel(b))
                            .ToList();


                        //計算実行から計算実行用ViewModelに情報を格納
                        舗装集計入力vm.舗装集計計算実行vm = FileUtil.Read舗装集計計算実行(item.入力情報ID);

                        // Here the result is read before the Add, still once per row, so with zero
                        // matching rows 舗装集計計算実行vm stays unset.
                        舗装集計入力vm.舗装集計入力DataModelList.Add(舗装集計入力dm);
                    }

                    // Assigned whether or not any rows matched.
                    vm.舗装集計入力 = 舗装集計入力vm;
                }
                else if (item.種別.Equals(CommonConst.計算タイプ.陥没空洞調査.GetHashCode()))
                {
                    // Starts with an empty list, so the loop below is safe even when this record
                    // has no survey rows.
                    vm.陥没調査入力 = new 陥没調査入力ViewModel() { 陥没調査入力DataModel = new List<陥没調査入力DataModel>() };

                    // 陥没調査入力情報がlistに存在する場合
                    if (登録情報DTO.陥没調査List.Any(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Replaces the empty list only when rows exist, and only then is the saved
                        // calculation result read.
                        vm.陥没調査入力.陥没調査入力DataModel = 登録情報DTO.陥没調査List
                            .Where(b => b.入力情報ID.Equals(item.入力情報ID))
                            .Select(dm => new 陥没調査入力DataModel(dm))
                            .ToList();

                        //計算実行から計算実行用ViewModelに情報を格納
                        vm.陥没調査入力.計算実行vm = FileUtil.Read陥没調査計算実行(item.入力情報ID);
                    }

                    // Each survey row gets its own sections, matched by 陥没調査ID.
                    foreach (var item陥没調査 in vm.陥没調査入力.陥没調査入力DataModel)
                    {
                        //陥没調査断面情報をdmの断面入力に格納
                        item陥没調査.断面List = 登録情報DTO.陥没調査断面List
                            .Where(b => item陥没調査.陥没調査ID.Equals(b.陥没調査ID))
                            .Select(b => new 陥没調査断面ViewModel(b)).ToList();

                        // For each section, the 舗装構成ID is found again in the DTO section list by
                        // 陥没調査断面ID.
                        foreach (var item断面 in item陥没調査.断面List)
                        {
                            // 舗装ID comes from the same section row found by its ID. If that row's
                            // 舗装構成ID is null, no pavement layout is attached.
                            var 舗装ID = (from b in 登録情報DTO.陥没調査断面List
                                       where b.陥没調査断面ID.Equals(item断面.陥没調査断面ID)
                                       select b.舗装構成ID).FirstOrDefault<string>();

                            //舗装構成IDが空でない場合、追加
                            if (舗装ID != null && 登録情報DTO.陥没調査断面舗装構成List.Any(b => 舗装ID.Equals(b.舗装構成ID)))
                            {
                                // FirstOrDefault cannot return null here because of the Any check
                                // above. With no header row the section is skipped, rather than
                                // throwing as the First calls in the earlier branches do. The
                                // leading argument is 4, shared by the branches below.
                                item断面.舗装構成 = new 舗装構成ViewModel(4, 登録情報DTO.陥没調査断面舗装構成List.FirstOrDefault(b => 舗装ID.Equals(b.舗装構成ID)), 登録情報DTO.陥没調査断面舗装構成詳細List.Where(b => 舗装ID.Equals(b.舗装構成ID)).ToList() /*can't be null*/);
                            }
                        }
                    }
                }
                else if (item.種別.Equals(CommonConst.計算タイプ.ます上部補修工.GetHashCode()))
                {
                    // Starts with an empty list; the same guarded fill-then-attach pattern as the
                    // survey branch follows.
                    vm.桝上部入力 = new 桝上部入力ViewModel() { 桝上部入力DataModel = new List<桝上部入力DataModel>() };

                    // V_T_工_桝上部 args.RowId == V_T_工_桝上部.試験工事ID
                    if (登録情報DTO.桝上部List.Any(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Only rows for this 入力情報ID are kept, and the saved calculation result is
                        // read only when at least one exists.
                        vm.桝上部入力.桝上部入力DataModel = 登録情報DTO.桝上部List
                            .Where(b => b.入力情報ID.Equals(item.入力情報ID))
                            .Select(dm => new 桝上部入力DataModel(dm))
                            .ToList();

                        //計算実行から計算実行用ViewModelに情報を格納
                        vm.桝上部入力.計算実行vm = FileUtil.Read桝上部計算実行(item.入力情報ID);
                    }

                    // Attaches pavement layouts to the 桝上部 models built just above.
                    foreach (var item桝上部 in vm.桝上部入力.桝上部入力DataModel)
                    {
                        // The ID is found in 桝上部List by 桝上部ID; FirstOrDefault yields null when
                        // nothing matches, and the layout is then not attached.
                        var 舗装ID = (from b in 登録情報DTO.桝上部List
                                   where b.桝上部ID.Equals(item桝上部.桝上部ID)
                                   select b.舗装構成ID).FirstOrDefault<string>();

                        //舗装構成IDが空でない場合、追加
                        if (舗装ID != null && 登録情報DTO.桝上部舗装構成List.Any(b => 舗装ID.Equals(b.舗装構成ID)))
                        {
                            // Attached only when a header row exists; its detail list may be
                            // empty.
                            item桝上部.舗装構成 = new 舗装構成ViewModel(4, 登録情報DTO.桝上部舗装構成List.FirstOrDefault(b => 舗装ID.Equals(b.舗装構成ID)), 登録情報DTO.桝上部舗装構成詳細List.Where(b => 舗装ID.Equals(b.舗装構成ID)).ToList() /*can't be null*/);
                        }
                    }
                }
                else if (item.種別.Equals(CommonConst.計算タイプ.内面被覆.GetHashCode()))
                {
                    // This type has no pavement layout and no saved calculation result; only its
                    // rows are loaded.
                    vm.内面被覆入力 = new 内面被覆入力ViewModel() { 内面被覆入力DataModel = new List<内面被覆入力DataModel>() };

                    // V_T_工_内面被覆 args.RowId == V_T_工_内面被覆.試験工事ID
                    if (登録情報DTO.内面被覆List.Any(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Replaces the initial empty list only when matching rows exist.
                        vm.内面被覆入力.内面被覆入力DataModel = 登録情報DTO.内面被覆List
                            .Where(b => b.入力情報ID.Equals(item.入力情報ID))
                            .Select(dm => new 内面被覆入力DataModel(dm))
                            .ToList();
                    }
                }
                else if (item.種別.Equals(CommonConst.計算タイプ.人孔補修工開削.GetHashCode()))
                {
                    // Same fill-then-attach pattern as the 桝上部 branch.
                    vm.人孔補修工開削入力 = new 人孔補修工開削入力ViewModel() { 人孔補修工開削入力DataModel = new List<人孔補修工開削入力DataModel>() };

                    // V_T_工_人孔補修工開削 args.RowId == V_T_工_人孔補修工開削.試験工事ID
                    if (登録情報DTO.人孔補修工開削List.Any(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // The saved calculation result is read only when rows for this record
                        // exist.
                        vm.人孔補修工開削入力.人孔補修工開削入力DataModel = 登録情報DTO.人孔補修工開削List
                            .Where(b => b.入力情報ID.Equals(item.入力情報ID))
                            .Select(dm => new 人孔補修工開削入力DataModel(dm))
                            .ToList();

                        // 計算実行から計算実行用ViewModelに情報を格納
                        vm.人孔補修工開削入力.人孔補修工開削計算vm = FileUtil.Read人孔補修工開削計算実行(item.入力情報ID);
                    }

                    // Looks up each model's pavement layout in the open-cut lists.
                    foreach (var item人孔補修工開削 in vm.人孔補修工開削入力.人孔補修工開削入力DataModel)
                    {
                        // Found by 人孔補修工開削ID; null when the row has no ID or no row matches.
                        var 舗装ID = (from b in 登録情報DTO.人孔補修工開削List
                                   where b.人孔補修工開削ID.Equals(item人孔補修工開削.人孔補修工開削ID)
                                   select b.舗装構成ID).FirstOrDefault<string>();

                        //舗装構成IDが空でない場合、追加
                        if (舗装ID != null && 登録情報DTO.人孔補修工開削舗装構成List.Any(b => 舗装ID.Equals(b.舗装構成ID)))
                        {
                            // A missing header row skips the layout instead of throwing.
                            item人孔補修工開削.舗装構成 = new 舗装構成ViewModel(4, 登録情報DTO.人孔補修工開削舗装構成List.FirstOrDefault(b => 舗装ID.Equals(b.舗装構成ID)), 登録情報DTO.人孔補修工開削舗装構成詳細List.Where(b => 舗装ID.Equals(b.舗装構成ID)).ToList() /*can't be null*/);
                        }
                    }
                }
                else if (item.種別.Equals(CommonConst.計算タイプ.人孔補修工機械.GetHashCode()))
                {
                    // Same fill-then-attach pattern as the open-cut branch, using the machine
                    // lists.
                    vm.人孔補修工機械入力 = new 人孔補修工機械入力ViewModel() { 人孔補修工機械入力DataModel = new List<人孔補修工機械入力DataModel>() };

                    // V_T_工_人孔補修工機械 args.RowId == V_T_工_人孔補修工機械.試験工事ID
                    if (登録情報DTO.人孔補修工機械List.Any(b => b.入力情報ID.Equals(item.入力情報ID)))
                    {
                        // Replaces the empty list only when matching rows exist; the calculation
                        // result is read in the same case.
                        vm.人孔補修工機械入力.人孔補修工機械入力DataModel = 登録情報DTO.人孔補修工機械List
                            .Where(b => b.入力情報ID.Equals(item.入力情報ID))
                            .Select(dm => new 人孔補修工機械入力DataModel(dm))
                            .ToList();

                        //計算実行から計算実行用ViewModelに情報を格納
                        vm.人孔補修工機械入力.人孔補修工機械計算vm = FileUtil.Read人孔補修工機械計算実行(item.入力情報ID);
                    }

                    // Looks up each model's pavement layout in the machine lists.
                    foreach (var item人孔補修工機械 in vm.人孔補修工機械入力.人孔補修工機械入力DataModel)
                    {
                        // Found by 人孔補修工機械ID; FirstOrDefault gives null when there is no match.
                        var 舗装ID = (from b in 登録情報DTO.人孔補修工機械List
                                   where b.人孔補修工機械ID.Equals(item人孔補修工機械.人孔補修工機械ID)
                                   select b.舗装構成ID).FirstOrDefault<string>();


                        //舗装構成IDが空でない場合、追加
                        if (舗装ID != null && 登録情報DTO.人孔補修工機械舗装構成List.Any(b => 舗装ID.Equals(b.舗装構成ID)))
                        {
                            // Attached only when the header row exists.
                            item人孔補修工機械.舗装構成 = new 舗装構成ViewModel(4, 登録情報DTO.人孔補修工機械舗装構成List.FirstOrDefault(b => 舗装ID.Equals(b.舗装構成ID)), 登録情報DTO.人孔補修工機械舗装構成詳細List.Where(b => 舗装ID.Equals(b.舗装構成ID)).ToList() /*can't be null*/);
                        }
                    }
                }

                //入力情報idをkey、vmを値として入力情報用Dictionaryに登録
                tmp.Add(item.入力情報ID, vm);
            }

            //Initを配置するタイプは画面で入力された値を持つため「断面」「舗装」紐づけListをここで格納
            foreach (var item in 登録情報DTO.断面_舗装集計List)
            {
                // This list was cleared before the loop, so it ends up holding only the links from
                // this load, each one mapping a 断面ID to its 舗装集計ID.
                断面_舗装入力紐づけList.Add(item.断面ID, item.舗装集計ID);
            }

            //Initを配置するタイプは画面で入力された値を持つため「集計表_修正List」をここで格納
            集計表_修正List = 登録情報DTO.集計表_修正List;

            // Published only after every record has been built. If an exception occurs earlier,
            // this line is not reached and the previous dictionary stays in place, even though
            // 工事情報vm and 断面_舗装入力紐づけList may already have changed.
            入力情報ViewModelList = tmp;
        }

    }
}
