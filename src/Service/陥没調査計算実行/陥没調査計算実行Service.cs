using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Service.陥没調査計算実行.計算実行;
using 精算システム_維持補修.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace 精算システム_維持補修.Service.陥没調査計算実行
{
    public class 陥没調査計算実行Service : 精算システム_維持補修.Service.計算実行.計算BaseService
    {
        private 陥没調査_全体計算Service _陥没調査_全体計算Service = new 陥没調査_全体計算Service();
        private 陥没調査_舗装計算Service _舗装計算Service = new 陥没調査_舗装計算Service();
        private 陥没調査_L形側溝計算Service _L形側溝計算Service = new 陥没調査_L形側溝計算Service();
        private 陥没調査_U字溝計算Service _U字溝計算Service = new 陥没調査_U字溝計算Service();
        private 陥没調査_街渠_特殊堀あり計算Service _街渠_特殊堀あり計算Service = new 陥没調査_街渠_特殊堀あり計算Service();
        private 陥没調査_街渠_特殊堀なし計算Service _街渠_特殊堀なし計算Service = new 陥没調査_街渠_特殊堀なし計算Service();
        private 陥没調査_境界ブロック計算Service _境界ブロック計算Service = new 陥没調査_境界ブロック計算Service();
        private 陥没調査_植栽ブロック計算Service _植栽ブロック計算Service = new 陥没調査_植栽ブロック計算Service();
        private 陥没調査_植樹帯計算Service _植樹帯計算Service = new 陥没調査_植樹帯計算Service();
        private 陥没調査_土砂堀計算Service _土砂堀計算Service = new 陥没調査_土砂堀計算Service();
        private 陥没調査_特殊堀計算Service _特殊堀計算Service = new 陥没調査_特殊堀計算Service();
        private 陥没調査_歩道止石計算Service _歩道止石計算Service = new 陥没調査_歩道止石計算Service();
        private 陥没調査_復旧計算Service _陥没調査_復旧計算Service = new 陥没調査_復旧計算Service();

        /// <summary>
        /// 計算実行View用ViewModel作成
        /// </summary>
        /// <returns></returns>
        public 陥没調査計算実行ViewModel CreateViewModel(入力ListViewTag tag)
        {
            // The saved input for this list entry is read by tag.Key. Its 計算実行vm holds the
            // settlement data from the last save and may be null when the survey was never
            // calculated.
            var data = DataStore.入力情報_保存データ呼出()[tag.Key].陥没調査入力;
            // The calculation is always rebuilt from the current input. Only user edits are
            // layered on top afterwards.
            var ret = CreateDataModel(data);

            // 清算値設定
            if (data.計算実行vm != null)
            {
                ret.清算値 = data.計算実行vm.清算値;
                ret.復旧_清算値 = data.計算実行vm.復旧_清算値;

                // Saved 材料 rows that the fresh calculation did not produce are carried over, so
                // materials a user added survive a rebuild.
                foreach (var (value, index) in data.計算実行vm.計算DataModelList.Select((v, i) => (v, i)))
                {
                    var proposalDataModel = value;
                    List<材料> 材料List = new List<材料>();
                    foreach (var item材料 in proposalDataModel.全体計算.材料List)
                    {
                        // Each saved 陥没調査ID is expected to still exist in the rebuilt list,
                        // because the result of FirstOrDefault is used without a null check. A
                        // code already present in the rebuilt list is not duplicated.
                        if (ret.計算DataModelList.FirstOrDefault(a => a.陥没調査ID == proposalDataModel.陥没調査ID).全体計算.材料List.Any(a => a.CIVILコード == item材料.CIVILコード))
                            continue;
                        // A saved unit price of "?" causes the row to be dropped instead of
                        // carried over.
                        if (item材料.単価 == "?")
                            continue;
                        // 式 is refilled from the current unit-price name for the code, and 単価名称 is
                        // cleared.
                        item材料.式 = 単価Util.単価名称の取得(item材料.CIVILコード);
                        item材料.単価名称 = string.Empty;
                        材料List.Add(item材料);
                    }

                    // The carried-over rows are appended after the freshly calculated ones.
                    if (材料List.Any())
                        ret.計算DataModelList.FirstOrDefault(a => a.陥没調査ID == proposalDataModel.陥没調査ID).全体計算.材料List.AddRange(材料List);
                }
            }

            // Restoring happens after the 材料 merge, so carried-over rows can also receive their
            // saved settlement values.
            if (ret.清算値 != null && ret.清算値.Any())
            {
                清算値の設定(ret.清算値, ret);
            }
            // Recovery values are restored separately, because they are keyed by position within
            // header blocks, not by ID.
            if (ret.復旧_清算値 != null && ret.復旧_清算値.Any())
            {
                復旧清算値の設定(ret.復旧_清算値, ret);
            }

            return ret;
        }

        /// <summary>
        /// Builds one calculation model per survey and one section model per cross-section. The
        /// section's 路面状況CODE picks the calculation service and the set of work-type lists that get
        /// filled.
        /// </summary>
        private 陥没調査計算実行ViewModel CreateDataModel(精算システム_維持補修.Model.ViewModel.陥没調査.陥没調査入力ViewModel data)
        {
            var ret = new 陥没調査計算実行ViewModel()
            {
                計算DataModelList = new List<陥没調査計算実行DataModel>(),
                復旧計算DataModel = new 復旧計算ViewModel(),
            };

            // Survey order in the input is kept in 計算DataModelList.
            foreach (var (value, index) in data.陥没調査入力DataModel.Select((value, index) => (value, index)))
            {
                var proposalDataModel = value;
                var 陥没DataModel = new 陥没調査計算実行DataModel
                {
                    陥没調査ID = proposalDataModel.陥没調査ID,
                    断面計算 = new List<陥没調査断面計算ViewModel>(),
                    全体計算 = new 陥没調査全体計算ViewModel(),
                };

                // 全体情報
                陥没DataModel.全体計算 = _陥没調査_全体計算Service.CreateViewModel(proposalDataModel);

                foreach (var (data2, index2) in proposalDataModel.断面List.Select((v, i) => (v, i)))
                {
                    var 陥没調査断面ViewModel = data2;
                    var 陥没Data2 = new 陥没調査断面計算ViewModel();
                    陥没Data2.陥没調査断面ID = 陥没調査断面ViewModel.陥没調査断面ID;

                    // 路面状況
                    if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.車道舗装) || 陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.歩道舗装))
                    {
                        // The sidewalk check has to stay consistent with the outer condition. Any
                        // paving code that is not sidewalk is recorded as car road.
                        if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.歩道舗装))
                            陥没Data2.路面状況 = CommonConst.取付管_路面状況.舗装_歩;
                        else
                            陥没Data2.路面状況 = CommonConst.取付管_路面状況.舗装_車;

                        // 共通-計算諸元
                        var 計算諸元 = _舗装計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _舗装計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 各路面共通
                        // 共通-舗装版切断工
                        陥没Data2.舗装版切断工List = _舗装計算Service.舗装版切断工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-舗装版切断工_斜め切断工
                        陥没Data2.舗装版切断工_斜め切断工List = _舗装計算Service.舗装版切断工_斜め切断List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-舗装版破砕工
                        陥没Data2.舗装版破砕工List = _舗装計算Service.舗装版破砕工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路盤-砕石掘削
                        陥没Data2.掘削工_路盤_砕石_掘削List = _舗装計算Service.掘削工_路盤_砕石_掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路盤-遮断砂掘削
                        陥没Data2.掘削工_路盤_遮断砂_掘削List =  _舗装計算Service.掘削工_路盤_遮断砂_掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _舗装計算Service.掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _舗装計算Service.埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // 街渠
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.街渠))
                    {
                        // Only 通常 and 特殊堀 are handled. Any other 街渠 type leaves this section
                        // without a 路面状況 or any lists.
                        if (陥没調査断面ViewModel.街渠_特殊堀タイプCODE.Equals((int)CommonConst.特殊堀かどうか.通常))
                        {
                            陥没Data2.路面状況 = CommonConst.取付管_路面状況.街渠;

                            // 共通-計算諸元
                            var 計算諸元 = _街渠_特殊堀なし計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                            陥没Data2.計算諸元List = _街渠_特殊堀なし計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-舗装版切断工
                            陥没Data2.舗装版切断工List = _街渠_特殊堀なし計算Service.舗装版切断工List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-舗装版破砕工
                            陥没Data2.舗装版破砕工List = _街渠_特殊堀なし計算Service.舗装版破砕工List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-掘削工-路盤-砕石掘削
                            陥没Data2.掘削工_路盤_砕石_掘削List = _街渠_特殊堀なし計算Service.掘削工_砕石掘削List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-掘削工-路床掘削
                            陥没Data2.掘削工_路床掘削List = _街渠_特殊堀なし計算Service.掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-埋戻工
                            陥没Data2.埋戻工List = _街渠_特殊堀なし計算Service.埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-復旧
                            陥没Data2.復旧List = _街渠_特殊堀なし計算Service.復旧List作成(陥没調査断面ViewModel, 計算諸元);
                        }
                        else if (陥没調査断面ViewModel.街渠_特殊堀タイプCODE.Equals((int)CommonConst.特殊堀かどうか.特殊堀))
                        {
                            陥没Data2.路面状況 = CommonConst.取付管_路面状況.街渠;

                            // 共通-計算諸元
                            var 計算諸元 = _街渠_特殊堀あり計算Service.計算諸元作成(陥没調査断面ViewModel);

                            陥没Data2.計算諸元List = _街渠_特殊堀あり計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-掘削工-路床掘削
                            陥没Data2.掘削工_路床掘削List = _街渠_特殊堀あり計算Service.掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                            // 共通-埋戻工
                            陥没Data2.埋戻工List = _街渠_特殊堀あり計算Service.埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                        }
                    }
                    // L形側溝
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.L形側溝))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.L形側溝;

                        // 共通-計算諸元
                        var 計算諸元 = _L形側溝計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _L形側溝計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-舗装版切断工
                        陥没Data2.舗装版切断工List = _L形側溝計算Service.共通_計上あり_舗装版切断工List作成(陥没調査断面ViewModel, 計算諸元, 陥没調査断面ViewModel.L形側溝_ブロック厚, 陥没調査断面ViewModel.L形側溝_基礎Co厚);
                        // 共通-舗装版破砕工
                        陥没Data2.舗装版破砕工List = _L形側溝計算Service.共通_ブロック系_舗装版破砕工List作成(陥没調査断面ViewModel, 計算諸元, CommonConst.取付管_路面状況.L形側溝);
                        // 共通-掘削工-砕石掘削
                        陥没Data2.掘削工_路盤_砕石_掘削List = _L形側溝計算Service.共通_ブロック系_掘削工_砕石掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _L形側溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _L形側溝計算Service.共通_ブロック系_埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-復旧
                        陥没Data2.復旧List = _L形側溝計算Service.復旧List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // 境界ブロック
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.境界ブロック))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.境界ブロック;

                        // 共通-計算諸元
                        var 計算諸元 = _境界ブロック計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _境界ブロック計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-舗装版切断工
                        陥没Data2.舗装版切断工List = _境界ブロック計算Service.共通_計上なし_舗装版切断工List作成(陥没調査断面ViewModel, 計算諸元, 陥没調査断面ViewModel.境界ブロック_ブロック厚, 陥没調査断面ViewModel.境界ブロック_基礎Co厚);
                        // 共通-舗装版破砕工
                        陥没Data2.舗装版破砕工List = _境界ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(陥没調査断面ViewModel, 計算諸元, CommonConst.取付管_路面状況.境界ブロック);
                        // 共通-掘削工-砕石掘削
                        陥没Data2.掘削工_路盤_砕石_掘削List = _境界ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _境界ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _境界ブロック計算Service.共通_ブロック系_埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-復旧
                        陥没Data2.復旧List = _境界ブロック計算Service.復旧List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // 歩道止石
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.歩道止石))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.歩道止石;

                        // 共通-計算諸元
                        var 計算諸元 = _歩道止石計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _歩道止石計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-舗装版切断工
                        陥没Data2.舗装版切断工List = _歩道止石計算Service.共通_計上なし_舗装版切断工List作成(陥没調査断面ViewModel, 計算諸元, 陥没調査断面ViewModel.歩道止石_ブロック厚, 陥没調査断面ViewModel.歩道止石_基礎Co厚);
                        // 共通-舗装版破砕工
                        陥没Data2.舗装版破砕工List = _歩道止石計算Service.共通_ブロック系_舗装版破砕工List作成(陥没調査断面ViewModel, 計算諸元, CommonConst.取付管_路面状況.歩道止石);
                        // 共通-掘削工-砕石掘削
                        陥没Data2.掘削工_路盤_砕石_掘削List = _歩道止石計算Service.共通_ブロック系_掘削工_砕石掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _歩道止石計算Service.共通_ブロック系_掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _歩道止石計算Service.共通_ブロック系_埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-復旧
                        陥没Data2.復旧List = _歩道止石計算Service.復旧List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // U字溝
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.U字溝))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.U字溝;

                        // 共通-計算諸元
                        var 計算諸元 = _U字溝計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _U字溝計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-舗装版切断工
                        陥没Data2.舗装版切断工List = _U字溝計算Service.共通_計上なし_舗装版切断工List作成(陥没調査断面ViewModel, 計算諸元, 陥没調査断面ViewModel.U字溝_U字構厚, 陥没調査断面ViewModel.U字溝_基礎Co厚);
                        // 共通-舗装版破砕工
                        陥没Data2.舗装版破砕工List = _U字溝計算Service.舗装版破砕工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-砕石掘削
                        陥没Data2.掘削工_路盤_砕石_掘削List = _U字溝計算Service.掘削工_砕石掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _U字溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _U字溝計算Service.共通_ブロック系_埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-復旧
                        陥没Data2.復旧List = _U字溝計算Service.復旧List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // 植栽ブロック
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.植栽ブロック))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.植栽ブロック;

                        // 共通-計算諸元
                        var 計算諸元 = _植栽ブロック計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _植栽ブロック計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-舗装版切断工
                        陥没Data2.舗装版切断工List = _植栽ブロック計算Service.共通_計上なし_舗装版切断工List作成(陥没調査断面ViewModel, 計算諸元, 陥没調査断面ViewModel.植栽ブロック_ブロック厚, 陥没調査断面ViewModel.植栽ブロック_基礎Co厚);
                        // 共通-舗装版破砕工
                        陥没Data2.舗装版破砕工List = _植栽ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(陥没調査断面ViewModel, 計算諸元, CommonConst.取付管_路面状況.植栽ブロック);
                        // 共通-掘削工-砕石掘削
                        陥没Data2.掘削工_路盤_砕石_掘削List = _植栽ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _植栽ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _植栽ブロック計算Service.共通_ブロック系_埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-復旧
                        陥没Data2.復旧List = _植栽ブロック計算Service.復旧List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // 植樹帯
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.植樹帯))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.植樹帯;

                        // 共通-計算諸元
                        var 計算諸元 = _植樹帯計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _植樹帯計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-客土掘削
                        陥没Data2.客土掘削工List = _植樹帯計算Service.掘削工_客土掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _植樹帯計算Service.掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _植樹帯計算Service.埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-客土埋戻工
                        陥没Data2.客土埋戻工List = _植樹帯計算Service.客土埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // 土砂堀
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.土砂堀))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.土砂堀;

                        // 共通-計算諸元
                        var 計算諸元 = _土砂堀計算Service.計算諸元作成(proposalDataModel.陥没調査_掘削幅, 陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _土砂堀計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _土砂堀計算Service.共通_掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _土砂堀計算Service.共通_埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                    }
                    // 特殊堀
                    else if (陥没調査断面ViewModel.路面状況CODE.Equals((int)CommonConst.路面状況.特殊堀))
                    {
                        陥没Data2.路面状況 = CommonConst.取付管_路面状況.特殊堀;

                        // 共通-計算諸元
                        var 計算諸元 = _特殊堀計算Service.計算諸元作成(陥没調査断面ViewModel);

                        陥没Data2.計算諸元List = _特殊堀計算Service.計算諸元List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-掘削工-路床掘削
                        陥没Data2.掘削工_路床掘削List = _特殊堀計算Service.掘削工_路床掘削List作成(陥没調査断面ViewModel, 計算諸元);
                        // 共通-埋戻工
                        陥没Data2.埋戻工List = _特殊堀計算Service.埋戻工List作成(陥没調査断面ViewModel, 計算諸元);
                    }

                    // The depth conversion runs only when the survey has exactly one
                    // cross-section. Lists that the chosen branch did not fill are passed in as
                    // they are.
                    if (proposalDataModel.断面List.Count == 1)
                    {
                        平均掘削深to掘削深(陥没Data2.計算諸元List);
                        平均掘削深to掘削深(陥没Data2.L形側溝設置工List);
                        平均掘削深to掘削深(陥没Data2.アスコン等処分工List);
                        平均掘削深to掘削深(陥没Data2.コンクリートこわし工List);
                        平均掘削深to掘削深(陥没Data2.桝接続工List);
                        平均掘削深to掘削深(陥没Data2.掘削工_路盤_遮断砂_掘削List);
                        平均掘削深to掘削深(陥没Data2.舗装版切断工List);
                        平均掘削深to掘削深(陥没Data2.舗装版破砕工List);
                        平均掘削深to掘削深(陥没Data2.掘削工_路盤_砕石_掘削List);
                        平均掘削深to掘削深(陥没Data2.客土埋戻工List);
                        平均掘削深to掘削深(陥没Data2.客土掘削工List);
                        平均掘削深to掘削深(陥没Data2.掘削工_路床掘削List);
                        平均掘削深to掘削深(陥没Data2.埋戻工List);
                    }

                    陥没DataModel.断面計算.Add(陥没Data2);
                    // The result is also attached to the input section model, so the input side
                    // refers to the same calculation object.
                    陥没調査断面ViewModel.陥没調査断面計算 = 陥没Data2;
                }
                ret.計算DataModelList.Add(陥没DataModel);
            }

            // Recovery is calculated once per whole input, after all surveys. It is not calculated
            // per survey or per section.
            ret.復旧計算DataModel = _陥没調査_復旧計算Service.CreateViewModel(data);
            return ret;
        }

        /// <summary>
        /// The lists are rebuilt from the cell tags of the sheet, which replaces whatever the lists
        /// held before. Each string must match the TypeName of the class it is cast to; a tag whose
        /// TypeName matches but whose data is another type fails the cast.
        /// </summary>
        public void 全体計算SheetDataConvertToList(陥没調査全体計算ViewModel vm)
        {
            var tags = CollectTag(vm.SheetData);
            vm.山留工List = tags.Where(a => a.Data.TypeName.Equals("山留工")).Select(a => (山留工)a.Data).ToList();
            vm.材料List = tags.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (材料)a.Data).ToList();
        }

        public void 断面計算SheetDataConvertToList(陥没調査断面計算ViewModel vm)
        {
            var tags = CollectTag(vm.SheetData);
            // Tags with a TypeName that is not listed here are ignored. Note that some strings
            // differ from the list property names, for example 掘削工_路盤掘削_砕石.
            vm.計算諸元List = tags.Where(a => a.Data.TypeName.Equals("計算諸元")).Select(a => (計算諸元)a.Data).ToList();
            vm.L形側溝設置工List = tags.Where(a => a.Data.TypeName.Equals("L形側溝設置工")).Select(a => (L形側溝設置工)a.Data).ToList();
            vm.アスコン等処分工List = tags.Where(a => a.Data.TypeName.Equals("アスコン等処分工")).Select(a => (アスコン等処分工)a.Data).ToList();
            vm.コンクリートこわし工List = tags.Where(a => a.Data.TypeName.Equals("コンクリートこわし工")).Select(a => (コンクリートこわし工)a.Data).ToList();
            vm.桝接続工List = tags.Where(a => a.Data.TypeName.Equals("桝接続工")).Select(a => (桝接続工)a.Data).ToList();
            vm.掘削工_路盤_砕石_掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(a => (掘削工_路盤掘削_砕石)a.Data).ToList();
            vm.掘削工_路盤_遮断砂_掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂")).Select(a => (掘削工_路盤掘削_遮断砂)a.Data).ToList();
            vm.掘削工_路床掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路床掘削")).Select(a => (掘削工_路床掘削)a.Data).ToList();
            vm.復旧List = tags.Where(a => a.Data.TypeName.Equals("復旧")).Select(a => (復旧)a.Data).ToList();
            vm.舗装版切断工List = tags.Where(a => a.Data.TypeName.Equals("舗装版切断工")).Select(a => (舗装版切断工)a.Data).ToList();
            vm.舗装版切断工_斜め切断工List = tags.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(a => (舗装版切断工_斜め切断)a.Data).ToList();
            vm.舗装版破砕工List = tags.Where(a => a.Data.TypeName.Equals("舗装版破砕工")).Select(a => (舗装版破砕工)a.Data).ToList();
            vm.埋戻工List = tags.Where(a => a.Data.TypeName.Equals("埋戻工")).Select(a => (埋戻工)a.Data).ToList();
            vm.客土埋戻工List = tags.Where(a => a.Data.TypeName.Equals("客土埋戻工")).Select(a => (客土埋戻工)a.Data).ToList();
            vm.客土掘削工List = tags.Where(a => a.Data.TypeName.Equals("客土掘削工")).Select(a => (客土掘削工)a.Data).ToList();
        }

        /// <summary>
        /// Only 仮復旧, 即日復旧 and 材料 rows are read back from the recovery sheet.
        /// </summary>
        public void 復旧SheetDataConvertToList(復旧計算ViewModel vm)
        {
            var tags = CollectTag(vm.SheetData);
            vm.仮復旧List = tags.Where(a => a.Data.TypeName.Equals("仮復旧")).Select(a => (仮復旧)a.Data).ToList();
            vm.即日復旧List = tags.Where(a => a.Data.TypeName.Equals("即日復旧")).Select(a => (即日復旧)a.Data).ToList();
            vm.材料List = tags.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (材料)a.Data).ToList();
        }

        #region public function
        public void 清算値保存データ作成(陥没調査計算実行ViewModel 計算実行vm)
        {
            // Whole-survey rows are keyed by 陥没調査ID and cross-section rows by 陥没調査断面ID, both in
            // this one dictionary. Restoring relies on the two ID sets not sharing values for the
            // same Key and TypeName.
            var resultData = new Dictionary<(string 陥没調査ID, CommonConst.計算Key CalculationKey, string TypeName), 工種データ>();

            // A null view model leaves nothing to save and keeps the current state.
            if (計算実行vm == null)
                return;

            try
            {
                foreach (var proposalDataModel in 計算実行vm.計算DataModelList)
                {
                    //山留工一覧
                    foreach (var item in proposalDataModel.全体計算.山留工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                && (int)a.Key != 0)
                                ?? Enumerable.Empty<山留工>())
                    {
                        // Dictionary.Add throws on a duplicate key. The catch below passes that
                        // on to the caller before the assignment at the end, so one duplicate keeps
                        // the whole previous 清算値 in place.
                        resultData.Add((proposalDataModel.陥没調査ID, item.Key, item.TypeName), item);
                    }
                    //材料一覧
                    foreach (var item in proposalDataModel.全体計算.材料List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                && (int)a.Key != 0)
                                ?? Enumerable.Empty<材料>())
                    {
                        // 材料 rows are keyed by CIVILコード instead of TypeName, because every 材料 row
                        // shares the same TypeName. A duplicate code is skipped rather than
                        // thrown, so the first row wins.
                        if (!resultData.ContainsKey((proposalDataModel.陥没調査ID, item.Key, item.CIVILコード)))
                            resultData.Add((proposalDataModel.陥没調査ID, item.Key, item.CIVILコード), item);
                    }

                    // Every work-type list of every cross-section goes through the same filter and
                    // (ID, Key, TypeName) key. A null list is treated as empty.
                    foreach (var 陥没調査断面計算 in proposalDataModel.断面計算 ?? Enumerable.Empty<陥没調査断面計算ViewModel>())
                    {
                        // L形側溝設置工一覧
                        foreach (var item in 陥没調査断面計算.L形側溝設置工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<L形側溝設置工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // アスコン等処分工
                        foreach (var item in 陥没調査断面計算.アスコン等処分工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<アスコン等処分工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // コンクリートこわし工一覧
                        foreach (var item in 陥没調査断面計算.コンクリートこわし工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<コンクリートこわし工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 桝接続工一覧
                        foreach (var item in 陥没調査断面計算.桝接続工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<桝接続工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 掘削工_砕石_掘削一覧
                        foreach (var item in 陥没調査断面計算.掘削工_路盤_砕石_掘削List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<掘削工_路盤掘削_砕石>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 掘削工_路盤_遮断砂_掘削一覧
                        foreach (var item in 陥没調査断面計算.掘削工_路盤_遮断砂_掘削List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<掘削工_路盤掘削_遮断砂>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 掘削工_路床掘削一覧
                        foreach (var item in 陥没調査断面計算.掘削工_路床掘削List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<掘削工_路床掘削>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 復旧一覧
                        foreach (var item in 陥没調査断面計算.復旧List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<復旧>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 舗装版切断工一覧
                        foreach (var item in 陥没調査断面計算.舗装版切断工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<舗装版切断工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 舗装版切断工_斜め切断工一覧
                        foreach (var item in 陥没調査断面計算.舗装版切断工_斜め切断工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<舗装版切断工_斜め切断>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 舗装版破砕工一覧
                        foreach (var item in 陥没調査断面計算.舗装版破砕工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<舗装版破砕工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);

                        }
                        // 埋戻工一覧
                        foreach (var item in 陥没調査断面計算.埋戻工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<埋戻工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 客土埋戻工
                        foreach (var item in 陥没調査断面計算.客土埋戻工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<客土埋戻工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                        // 客土掘削工
                        foreach (var item in 陥没調査断面計算.客土掘削工List?.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                                    && (int)a.Key != 0) ?? Enumerable.Empty<客土掘削工>())
                        {
                            resultData.Add((陥没調査断面計算.陥没調査断面ID, item.Key, item.TypeName), item);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Nothing is assigned on failure, so 計算実行vm.清算値 keeps the value it had before this
                // call, and the caller is told.
                throw;
            }

            // The result replaces the earlier dictionary as a whole. Entries for rows that no
            // longer qualify are dropped.
            計算実行vm.清算値 = resultData;
        }

        public void 復旧清算値保存データ作成(陥没調査計算実行ViewModel 計算実行vm)
        {
            try
            {
                if (計算実行vm == null)
                    return;
                var resultData = new Dictionary<(string TypeName, string 式, int Key), 工種データ>();
                int key = 1;
                int key2 = 1;
                string type = "";

                foreach (var item in 計算実行vm.復旧計算DataModel.仮復旧List ?? Enumerable.Empty<仮復旧>())
                {
                    // Each row has its own try. A row that fails, for example through a duplicate
                    // dictionary key, is skipped and the rest of the list is still saved.
                    try
                    {
                        if (item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && !string.IsNullOrWhiteSpace(item.タイプ))
                        {
                            // Rows are keyed by their position inside the current header block,
                            // not by any ID. A header row with both タイプ and 式 set starts a new
                            // block and resets the counter. For example, header X then rows A, B,
                            // C gives A=(X,1), B=(X,2), C=(X,3). If only B has a settlement value,
                            // only (X,2) is stored.
                            type = item.タイプ + item.式;
                            key = 1;
                            continue;
                        }
                        if (!string.IsNullOrWhiteSpace(item.清算値) || item.計算式変更フラグ)
                        {
                            // Rows that come before the first qualifying header are stored under
                            // an empty type string.
                            resultData.Add((item.TypeName, type, key), item);
                            key++;
                            continue;
                        }
                        // The counter advances even for rows that are not saved. This keeps each
                        // saved key at the row's true position in the block, which is what
                        // 復旧清算値の設定 counts when restoring.
                        key++;
                    }
                    catch (Exception)
                    {
                    }
                }
                // The type is reset so that leading 即日復旧 rows do not take the last 仮復旧 header's
                // type. 即日復旧 positions are counted with key2, separately from key.
                type = "";
                foreach (var item in 計算実行vm.復旧計算DataModel.即日復旧List ?? Enumerable.Empty<即日復旧>())
                {
                    try
                    {
                        if (item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && !string.IsNullOrWhiteSpace(item.タイプ))
                        {
                            type = item.タイプ + item.式;
                            key2 = 1;
                            continue;
                        }
                        if (!string.IsNullOrWhiteSpace(item.清算値) || item.計算式変更フラグ)
                        {
                            resultData.Add((item.TypeName, type, key2), item);
                            key2++;
                            continue;
                        }
                        key2++;
                    }
                    catch (Exception)
                    {
                    }
                }

                var num = 0;
                foreach (var item in 計算実行vm.復旧計算DataModel.材料List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ)
                            && (int)a.Key != 0) ?? Enumerable.Empty<材料>())
                {
                    // Recovery 材料 are keyed by TypeName and CIVILコード. Duplicates are skipped, so
                    // the first matching row wins.
                    if (!resultData.ContainsKey((item.TypeName, item.CIVILコード, num)))
                        resultData.Add((item.TypeName, item.CIVILコード, num), item);
                }
                // The dictionary is assigned only after all three lists have been walked. An
                // exception outside the per-row try blocks leaves the previous 復旧_清算値 unchanged.
                計算実行vm.復旧_清算値 = resultData;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region private function
        /// <summary>
        /// Saved values are matched by (section or survey ID, Key, TypeName). The settlement value
        /// is always copied on a match, but formula and unit-price fields are only copied when
        /// their change flag was saved as set.
        /// </summary>
        private void 清算値の設定(Dictionary<(string 陥没調査ID, CommonConst.計算Key CalculationKey, string TypeName), 工種データ> data, 陥没調査計算実行ViewModel 計算実行vm)
        {
            try
            {
                foreach (var proposalDataModel in 計算実行vm.計算DataModelList)
                {
                    // The whole-survey lists are looked up with 陥没調査ID, the same ID the save side
                    // used for them.
                    foreach (var 集計行 in proposalDataModel.全体計算.山留工List)
                    {
                        if (data.ContainsKey((proposalDataModel.陥没調査ID, 集計行.Key, 集計行.TypeName)))
                        {
                            var value2 = data[(proposalDataModel.陥没調査ID, 集計行.Key, 集計行.TypeName)];
                            集計行.清算値 = data[(proposalDataModel.陥没調査ID, 集計行.Key, 集計行.TypeName)].清算値;

                            if (value2.計算式変更フラグ)
                            {
                                集計行.計算式変更フラグ = value2.計算式変更フラグ;
                                集計行.計算式_文字 = value2.計算式_文字;
                                集計行.計算式_数式 = value2.計算式_数式;
                                集計行.式 = value2.式;
                            }

                            if (value2.単価変更フラグ)
                            {
                                集計行.単価変更フラグ = value2.単価変更フラグ;
                                集計行.CIVILコード = value2.CIVILコード;
                                集計行.単位 = value2.単位;
                                集計行.単価 = value2.単価;
                                集計行.単価名称 = value2.単価名称;
                                集計行.施工区分 = value2.施工区分;
                                集計行.単価区分 = value2.単価区分;
                            }
                        }
                    }

                    // Whole-survey 材料 are matched by CIVILコード, the same key the save side uses.
                    // Only the settlement value and formula are restored for them; unit-price
                    // fields are not.
                    foreach (var 集計行 in proposalDataModel.全体計算.材料List)
                    {
                        if (data.ContainsKey((proposalDataModel.陥没調査ID, 集計行.Key, 集計行.CIVILコード)))
                        {
                            var value2 = data[(proposalDataModel.陥没調査ID, 集計行.Key, 集計行.CIVILコード)];
                            集計行.清算値 = data[(proposalDataModel.陥没調査ID, 集計行.Key, 集計行.CIVILコード)].清算値;

                            if (value2.計算式変更フラグ)
                            {
                                集計行.計算式変更フラグ = value2.計算式変更フラグ;
                                集計行.計算式_文字 = value2.計算式_文字;
                                集計行.計算式_数式 = value2.計算式_数式;
                                集計行.式 = value2.式;
                            }
                        }
                    }

                    // Cross-section lists are matched with 陥没調査断面ID. A null list is treated as
                    // empty.
                    foreach (var value3 in proposalDataModel.断面計算)
                    {
                        foreach (var item3 in value3.L形側溝設置工List ?? System.Linq.Enumerable.Empty<L形側溝設置工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item3.Key, item3.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item3.Key, item3.TypeName)];
                                item3.清算値 = data[(value3.陥没調査断面ID, item3.Key, item3.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item3.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item3.計算式_文字 = 工種Data.計算式_文字;
                                    item3.計算式_数式 = 工種Data.計算式_数式;
                                    item3.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item3.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item3.CIVILコード = 工種Data.CIVILコード;
                                    item3.単位 = 工種Data.単位;
                                    item3.単価 = 工種Data.単価;
                                    item3.単価名称 = 工種Data.単価名称;
                                    item3.施工区分 = 工種Data.施工区分;
                                    item3.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.アスコン等処分工List ?? System.Linq.Enumerable.Empty<アスコン等処分工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.コンクリートこわし工List ?? System.Linq.Enumerable.Empty<コンクリートこわし工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.桝接続工List ?? System.Linq.Enumerable.Empty<桝接続工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.掘削工_路盤_砕石_掘削List ?? System.Linq.Enumerable.Empty<掘削工_路盤掘削_砕石>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.掘削工_路盤_遮断砂_掘削List ?? System.Linq.Enumerable.Empty<掘削工_路盤掘削_遮断砂>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.掘削工_路床掘削List ?? System.Linq.Enumerable.Empty<掘削工_路床掘削>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.復旧List ?? System.Linq.Enumerable.Empty<復旧>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }
                        // A freshly calculated 清算値 of exactly "0" is kept for this work type and
                        // the saved value is not copied over it. Every other value, including null
                        // or empty, is replaced by the saved one. The formula and unit-price
                        // restores below still run either way.
                        foreach (var item in value3.舗装版切断工List ?? System.Linq.Enumerable.Empty<舗装版切断工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                // 0以外場合、上書き
                                if (item.清算値 != "0")
                                {
                                    item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;
                                }

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.舗装版切断工_斜め切断工List ?? System.Linq.Enumerable.Empty<舗装版切断工_斜め切断>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.舗装版破砕工List ?? System.Linq.Enumerable.Empty<舗装版破砕工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.埋戻工List ?? System.Linq.Enumerable.Empty<埋戻工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.客土埋戻工List ?? System.Linq.Enumerable.Empty<客土埋戻工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }

                        foreach (var item in value3.客土掘削工List ?? System.Linq.Enumerable.Empty<客土掘削工>())
                        {
                            if (data.ContainsKey((value3.陥没調査断面ID, item.Key, item.TypeName)))
                            {
                                var 工種Data = data[(value3.陥没調査断面ID, item.Key, item.TypeName)];
                                item.清算値 = data[(value3.陥没調査断面ID, item.Key, item.TypeName)].清算値;

                                if (工種Data.計算式変更フラグ)
                                {
                                    item.計算式変更フラグ = 工種Data.計算式変更フラグ;
                                    item.計算式_文字 = 工種Data.計算式_文字;
                                    item.計算式_数式 = 工種Data.計算式_数式;
                                    item.式 = 工種Data.式;
                                }

                                if (工種Data.単価変更フラグ)
                                {
                                    item.単価変更フラグ = 工種Data.単価変更フラグ;
                                    item.CIVILコード = 工種Data.CIVILコード;
                                    item.単位 = 工種Data.単位;
                                    item.単価 = 工種Data.単価;
                                    item.単価名称 = 工種Data.単価名称;
                                    item.施工区分 = 工種Data.施工区分;
                                    item.単価区分 = 工種Data.単価区分;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only 仮復旧 and 即日復旧 rows are restored here. Recovery 材料 entries in the dictionary are not
        /// applied.
        /// </summary>
        private void 復旧清算値の設定(Dictionary<(string TypeName, string 式, int Key), 工種データ> data, 陥没調査計算実行ViewModel 計算実行vm)
        {
            try
            {
                var key = 1;
                var key2 = 1;
                var type = "";
                // This walk has to count rows exactly as 復旧清算値保存データ作成 does: reset on the same
                // header test and advance once per non-header row. Otherwise saved values land on
                // the wrong rows. It reads the counter variables declared above, not fresh locals.
                foreach (var 仮復旧 in 計算実行vm.復旧計算DataModel.仮復旧List)
                {
                    if (仮復旧.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(仮復旧.式) && !string.IsNullOrWhiteSpace(仮復旧.タイプ))
                    {
                        type = 仮復旧.タイプ + 仮復旧.式;
                        key = 1;
                        continue;
                    }
                    // Rows marked as not editable get no saved values, but they still advance the
                    // position counter. The save side counts every non-header row the same way, so
                    // without this increment every later row in the block would read the entry
                    // meant for the row before it.
                    if (仮復旧.変更不可行フラグ)
                    {
                        key++;
                        continue;
                    }
                    // A saved entry is only applied when TypeName, the header-derived type and the
                    // position all match. If rows were inserted or removed inside a block since
                    // saving, the values shift to neighbouring rows.
                    if (data.ContainsKey((仮復旧.TypeName, type, key)))
                    {
                        var 工種Data = data[(仮復旧.TypeName, type, key)];
                        仮復旧.清算値 = data[(仮復旧.TypeName, type, key)].清算値;

                        if (工種Data.計算式変更フラグ)
                        {
                            仮復旧.計算式変更フラグ = 工種Data.計算式変更フラグ;
                            仮復旧.計算式_文字 = 工種Data.計算式_文字;
                            仮復旧.計算式_数式 = 工種Data.計算式_数式;
                            仮復旧.式 = 工種Data.式;
                        }

                        if (工種Data.単価変更フラグ)
                        {
                            仮復旧.単価変更フラグ = 工種Data.単価変更フラグ;
                            仮復旧.CIVILコード = 工種Data.CIVILコード;
                            仮復旧.単位 = 工種Data.単位;
                            仮復旧.単価 = 工種Data.単価;
                            仮復旧.単価名称 = 工種Data.単価名称;
                            仮復旧.施工区分 = 工種Data.施工区分;
                            仮復旧.単価区分 = 工種Data.単価区分;
                        }
                        key++;
                        continue;
                    }
                    key++;
                }
                // The type is cleared between the two lists so that 即日復旧 rows before their first
                // header do not inherit the last 仮復旧 header. 即日復旧 uses its own counter, key2.
                type = "";
                foreach (var 即日復旧 in 計算実行vm.復旧計算DataModel.即日復旧List)
                {
                    if (即日復旧.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(即日復旧.式) && !string.IsNullOrWhiteSpace(即日復旧.タイプ))
                    {
                        type = 即日復旧.タイプ + 即日復旧.式;
                        key2 = 1;
                        continue;
                    }
                    if (即日復旧.変更不可行フラグ)
                    {
                        key2++;
                        continue;
                    }
                    if (data.ContainsKey((即日復旧.TypeName, type, key2)))
                    {
                        var 工種Data = data[(即日復旧.TypeName, type, key2)];
                        即日復旧.清算値 = data[(即日復旧.TypeName, type, key2)].清算値;

                        if (工種Data.計算式変更フラグ)
                        {
                            即日復旧.計算式変更フラグ = 工種Data.計算式変更フラグ;
                            即日復旧.計算式_文字 = 工種Data.計算式_文字;
                            即日復旧.計算式_数式 = 工種Data.計算式_数式;
                            即日復旧.式 = 工種Data.式;
                        }

                        if (工種Data.単価変更フラグ)
                        {
                            即日復旧.単価変更フラグ = 工種Data.単価変更フラグ;
                            即日復旧.CIVILコード = 工種Data.CIVILコード;
                            即日復旧.単位 = 工種Data.単位;
                            即日復旧.単価 = 工種Data.単価;
                            即日復旧.単価名称 = 工種Data.単価名称;
                            即日復旧.施工区分 = 工種Data.施工区分;
                            即日復旧.単価区分 = 工種Data.単価区分;
                        }
                        key2++;
                        continue;
                    }
                    key2++;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }
}
