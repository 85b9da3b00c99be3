/*
 * Builds one 本管断面計算ViewModel per entry of data.本管断面List. Each section is routed by its 路面状況CODE,
 * and for 街渠 also by 街渠_特殊堀タイプCODE, to one of the surface-specific calculators held in the fields.
 * That calculator first builds its 計算諸元 from the section, then fills the quantity lists from it.
 * Flags taken from the whole input (cost-table use, section count, base-excavation choice, whether
 * 取付管断面 rows exist) are worked out once before the loop and passed into every branch. When there
 * is exactly one section, every list is also run through 平均掘削深to掘削深. Each result is added to the
 * returned list and also stored back on its input section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Service.計算実行.本管断面;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 本管断面計画画面 計算関連ロジック
    /// </summary>
    public class 本管断面計算Service : 計算BaseService
    {
        /// <summary>
        /// One calculator per surface type. Each is created with this service and reused for every
        /// section of every call, so none of them receives per-call state through its constructor.
        /// </summary>
        private readonly 本管_舗装計算Service _舗装計算Service = new 本管_舗装計算Service();
        private readonly 本管_L形側溝計算Service _L形側溝計算Service = new 本管_L形側溝計算Service();
        private readonly 本管_U字溝計算Service _U字溝計算Service = new 本管_U字溝計算Service();
        private readonly 本管_街渠_特殊堀あり計算Service _街渠_特殊堀あり計算Service = new 本管_街渠_特殊堀あり計算Service();
        private readonly 本管_街渠_特殊堀なし計算Service _街渠_特殊堀なし計算Service = new 本管_街渠_特殊堀なし計算Service();
        private readonly 本管_境界ブロック計算Service _境界ブロック計算Service = new 本管_境界ブロック計算Service();
        private readonly 本管_植栽ブロック計算Service _植栽ブロック計算Service = new 本管_植栽ブロック計算Service();
        private readonly 本管_植樹帯計算Service _植樹帯計算Service = new 本管_植樹帯計算Service();
        private readonly 本管_土砂堀計算Service _土砂堀計算Service = new 本管_土砂堀計算Service();
        private readonly 本管_特殊堀計算Service _特殊堀計算Service = new 本管_特殊堀計算Service();
        private readonly 本管_歩道止石計算Service _歩道止石計算Service = new 本管_歩道止石計算Service();

        /// <summary>
        /// Results come back in the same order as data.本管断面List, and an empty section list gives an
        /// empty result. The branches are tried in order and the first match wins. A section whose
        /// code matches none of them (for example 街渠 with a 特殊堀タイプ other than あり/なし) still yields a
        /// view model, carrying its 本管断面ID but no 路面状況 and no lists set here.
        /// </summary>
        public List<本管断面計算ViewModel> CreateViewModel(桝取本入力ViewModel data)
        {
            var lst = new List<本管断面計算ViewModel>();
            // Cost-table quantities are requested only when 施工単価使用CODE equals 1. This flag is
            // passed to every excavation and backfill builder.
            var useCost = data.施工単価使用CODE.Equals(1);
            var isExistMasuSetugi = data.取付管断面List.Any();
            取付管_掘削幅の取得(data);
            var honkanCount = data.本管断面List.Count();
            // The enum's GetHashCode gives its numeric value for an int-based enum, so the stored
            // code is compared as a number. The same pattern is used for every 路面状況 test below.
            var is本管基礎掘削あり = data.本管_基礎掘削CODE == CommonConst.本管_基礎掘削.あり.GetHashCode();
            // True for two or more sections. The non-block backfill builders receive it together
            // with the summed excavation length of all sections.
            var isMultipleDanmen = honkanCount > 1;
            // True when the input has no 取付管断面 rows. It is handed to every 管布設 builder.
            var isImportMasuSetugi = !isExistMasuSetugi;

            foreach (var item in data.本管断面List)
            {
                // Only the ID is set here. Each branch assigns just the lists that apply to its
                // surface, so the other lists keep whatever value the view model starts with.
                本管断面計算ViewModel calc = new 本管断面計算ViewModel
                {
                    本管断面ID = item.本管断面ID,
                };

                // First and last are found by reference against the list ends, so a single section
                // is both first and last. Only the 舗装 branch uses these flags.
                var isFirst = (item == data.本管断面List[0]);
                var isEnd = (item == data.本管断面List[data.本管断面List.Count - 1]);

                // Pedestrian and vehicle pavement share one calculator and one set of lists; they
                // differ only in the 路面状況 recorded.
                if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.舗装_歩.GetHashCode()) || item.路面状況CODE.Equals(CommonConst.本管_路面状況.舗装_車.GetHashCode()))
                {
                    if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.舗装_歩.GetHashCode()))
                    {
                        calc.路面状況 = CommonConst.本管_路面状況.舗装_歩;
                    }
                    else
                    {
                        calc.路面状況 = CommonConst.本管_路面状況.舗装_車;
                    }

                    // The 計算諸元 must be built before any list, because every list builder in this
                    // branch reads it. It combines the main excavation width with the section's
                    // own inputs.
                    舗装_計算諸元 keisanShogen = _舗装計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _舗装計算Service.計算諸元List作成(item, keisanShogen);
                    // Only pavement passes position and section count to the cutting builders, and
                    // only pavement has a separate diagonal-cut list.
                    calc.舗装版切断工List = _舗装計算Service.舗装版切断工List作成(item, keisanShogen, isFirst, isEnd, honkanCount);
                    calc.舗装版切断工_斜め切断工List = _舗装計算Service.舗装版切断工_斜め切断List作成(item, keisanShogen, isFirst, isEnd, honkanCount);
                    calc.舗装版破砕工List = _舗装計算Service.舗装版破砕工List作成(item, keisanShogen);
                    calc.掘削工_路盤_砕石_掘削List = _舗装計算Service.掘削工_路盤_砕石_掘削List作成(item, keisanShogen);
                    // 遮断砂 excavation is filled only for pavement. No other branch assigns this
                    // list.
                    calc.掘削工_路盤_遮断砂_掘削List = _舗装計算Service.掘削工_路盤_遮断砂_掘削List作成(item, keisanShogen);
                    // Subgrade excavation depends on the existing attachment pipe code, the
                    // existing and new main pipe codes and the base-excavation flag, besides the
                    // cost-table flag.
                    calc.掘削工_路床掘削List = _舗装計算Service.掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    // The backfill builder gets the total excavation length, which is each
                    // section's 掘削延長 converted by ConvertTo3DP_計算用 and then summed. For example,
                    // sections of 12.5 and 7.25 give 19.75. It also gets 本管_補修延長 and the
                    // multi-section flag. The sum is recomputed for every section that reaches
                    // this call.
                    calc.埋戻工List = _舗装計算Service.埋戻工List作成(item, isMultipleDanmen, data.本管断面List.Sum(a => a.掘削延長.ConvertTo3DP_計算用()), data.本管_補修延長, useCost, data.新設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _舗装計算Service.共通_管撤去List作成(item);
                    // Pipe laying uses the new attachment pipe code, the no-取付管断面 flag and the
                    // main excavation width.
                    calc.管布設List = _舗装計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.街渠.GetHashCode()) && item.街渠_特殊堀タイプCODE.Equals(CommonConst.本管_街渠_特殊堀タイプ.特殊堀なし.GetHashCode()))
                {
                    // Gutter without special excavation has the same cutting, crushing and
                    // crushed-stone excavation steps as pavement. Unlike pavement it adds a 復旧
                    // list and has no diagonal cutting or 遮断砂 excavation.
                    calc.路面状況 = CommonConst.本管_路面状況.街渠;
                    街渠_計算諸元 keisanShogen = _街渠_特殊堀なし計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _街渠_特殊堀なし計算Service.計算諸元List作成(item, keisanShogen);
                    calc.舗装版切断工List = _街渠_特殊堀なし計算Service.舗装版切断工List作成(item, keisanShogen);
                    calc.舗装版破砕工List = _街渠_特殊堀なし計算Service.舗装版破砕工List作成(item, keisanShogen);
                    calc.掘削工_路盤_砕石_掘削List = _街渠_特殊堀なし計算Service.掘削工_砕石掘削List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _街渠_特殊堀なし計算Service.掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _街渠_特殊堀なし計算Service.埋戻工List作成(item, isMultipleDanmen, data.本管断面List.Sum(a => a.掘削延長.ConvertTo3DP_計算用()), data.本管_補修延長, useCost, data.新設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _街渠_特殊堀なし計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _街渠_特殊堀なし計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                    calc.復旧List = _街渠_特殊堀なし計算Service.復旧List作成(item, keisanShogen);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.街渠.GetHashCode()) && item.街渠_特殊堀タイプCODE.Equals(CommonConst.本管_街渠_特殊堀タイプ.特殊堀あり.GetHashCode()))
                {
                    // Gutter with special excavation fills only 計算諸元, subgrade excavation,
                    // backfill, pipe removal and pipe laying. There are no cutting, crushing,
                    // crushed-stone or 復旧 lists.
                    calc.路面状況 = CommonConst.本管_路面状況.街渠;
                    街渠_計算諸元 keisanShogen = _街渠_特殊堀あり計算Service.計算諸元作成(data.本管_掘削幅, item);

                    //集計表の計算諸元を個別に設定
                    calc.計算諸元List = _街渠_特殊堀あり計算Service.計算諸元List作成(item, keisanShogen);

                    calc.掘削工_路床掘削List = _街渠_特殊堀あり計算Service.掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _街渠_特殊堀あり計算Service.埋戻工List作成(item, isMultipleDanmen, data.本管断面List.Sum(a => a.掘削延長.ConvertTo3DP_計算用()), data.本管_補修延長, useCost, data.新設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _街渠_特殊堀あり計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _街渠_特殊堀あり計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.L形側溝.GetHashCode()))
                {
                    // The block-type surfaces (L形側溝, 境界ブロック, 歩道止石, U字溝, 植栽ブロック) use the 共通_ブロック系
                    // excavation and backfill builders. Those backfill builders take neither the
                    // total excavation length nor the existing main pipe code.
                    calc.路面状況 = CommonConst.本管_路面状況.L形側溝;
                    L形側溝_計算諸元 keisanShogen = _L形側溝計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _L形側溝計算Service.計算諸元List作成(item, keisanShogen);
                    // L形側溝 is the one block type that uses the 計上あり cutting builder. It is given
                    // the section's block and base concrete thicknesses.
                    calc.舗装版切断工List = _L形側溝計算Service.共通_計上あり_舗装版切断工List作成(item, keisanShogen, item.L形側溝_ブロック厚, item.L形側溝_基礎Co厚);
                    // The shared block crushing builder needs the surface type passed in, since
                    // one method serves several surfaces.
                    calc.舗装版破砕工List = _L形側溝計算Service.共通_ブロック系_舗装版破砕工List作成(item, keisanShogen, CommonConst.本管_路面状況.L形側溝);
                    calc.掘削工_路盤_砕石_掘削List = _L形側溝計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _L形側溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _L形側溝計算Service.共通_ブロック系_埋戻工List作成(item, useCost, data.新設取付管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _L形側溝計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _L形側溝計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                    calc.復旧List = _L形側溝計算Service.復旧List作成(item, keisanShogen);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.境界ブロック.GetHashCode()))
                {
                    calc.路面状況 = CommonConst.本管_路面状況.境界ブロック;
                    境界ブロック_計算諸元 keisanShogen = _境界ブロック計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _境界ブロック計算Service.計算諸元List作成(item, keisanShogen);
                    // Same shape as L形側溝, except that cutting uses the 計上なし builder with this
                    // surface's own block and base concrete thicknesses.
                    calc.舗装版切断工List = _境界ブロック計算Service.共通_計上なし_舗装版切断工List作成(item, keisanShogen, item.境界ブロック_ブロック厚, item.境界ブロック_基礎Co厚);
                    calc.舗装版破砕工List = _境界ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(item, keisanShogen, CommonConst.本管_路面状況.境界ブロック);
                    calc.掘削工_路盤_砕石_掘削List = _境界ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _境界ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _境界ブロック計算Service.共通_ブロック系_埋戻工List作成(item, useCost, data.新設取付管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _境界ブロック計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _境界ブロック計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                    calc.復旧List = _境界ブロック計算Service.復旧List作成(item, keisanShogen);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.歩道止石.GetHashCode()))
                {
                    calc.路面状況 = CommonConst.本管_路面状況.歩道止石;
                    歩道止石_計算諸元 keisanShogen = _歩道止石計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _歩道止石計算Service.計算諸元List作成(item, keisanShogen);
                    // Same call pattern as 境界ブロック, fed with the 歩道止石 thickness fields.
                    calc.舗装版切断工List = _歩道止石計算Service.共通_計上なし_舗装版切断工List作成(item, keisanShogen, item.歩道止石_ブロック厚, item.歩道止石_基礎Co厚);
                    calc.舗装版破砕工List = _歩道止石計算Service.共通_ブロック系_舗装版破砕工List作成(item, keisanShogen, CommonConst.本管_路面状況.歩道止石);
                    calc.掘削工_路盤_砕石_掘削List = _歩道止石計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _歩道止石計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _歩道止石計算Service.共通_ブロック系_埋戻工List作成(item, useCost, data.新設取付管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _歩道止石計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _歩道止石計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                    calc.復旧List = _歩道止石計算Service.復旧List作成(item, keisanShogen);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.U字溝.GetHashCode()))
                {
                    calc.路面状況 = CommonConst.本管_路面状況.U字溝;
                    U字溝_計算諸元 keisanShogen = _U字溝計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _U字溝計算Service.計算諸元List作成(item, keisanShogen);
                    // U字溝 passes its U字構厚 as the thickness. Crushing and crushed-stone excavation
                    // use its own builders rather than the shared block ones, while excavation and
                    // backfill use the shared block builders.
                    calc.舗装版切断工List = _U字溝計算Service.共通_計上なし_舗装版切断工List作成(item, keisanShogen, item.U字溝_U字構厚, item.U字溝_基礎Co厚);
                    calc.舗装版破砕工List = _U字溝計算Service.舗装版破砕工List作成(item, keisanShogen);
                    calc.掘削工_路盤_砕石_掘削List = _U字溝計算Service.掘削工_砕石掘削List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _U字溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _U字溝計算Service.共通_ブロック系_埋戻工List作成(item, useCost, data.新設取付管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _U字溝計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _U字溝計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                    calc.復旧List = _U字溝計算Service.復旧List作成(item, keisanShogen);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.植栽ブロック.GetHashCode()))
                {
                    calc.路面状況 = CommonConst.本管_路面状況.植栽ブロック;
                    植栽ブロック_計算諸元 keisanShogen = _植栽ブロック計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _植栽ブロック計算Service.計算諸元List作成(item, keisanShogen);
                    // Same call pattern as 境界ブロック, fed with the 植栽ブロック thickness fields.
                    calc.舗装版切断工List = _植栽ブロック計算Service.共通_計上なし_舗装版切断工List作成(item, keisanShogen, item.植栽ブロック_ブロック厚, item.植栽ブロック_基礎Co厚);
                    calc.舗装版破砕工List = _植栽ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(item, keisanShogen, CommonConst.本管_路面状況.植栽ブロック);
                    calc.掘削工_路盤_砕石_掘削List = _植栽ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _植栽ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _植栽ブロック計算Service.共通_ブロック系_埋戻工List作成(item, useCost, data.新設取付管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _植栽ブロック計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _植栽ブロック計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                    calc.復旧List = _植栽ブロック計算Service.復旧List作成(item, keisanShogen);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.植樹帯.GetHashCode()))
                {
                    calc.路面状況 = CommonConst.本管_路面状況.植樹帯;
                    植樹帯_計算諸元 keisanShogen = _植樹帯計算Service.計算諸元作成(data.本管_掘削幅, item);

                    calc.計算諸元List = _植樹帯計算Service.計算諸元List作成(item, keisanShogen);
                    // The planting strip is the only surface with topsoil (客土) excavation and
                    // topsoil backfill lists. It has no cutting or crushing lists.
                    calc.客土掘削工List = _植樹帯計算Service.掘削工_客土掘削List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _植樹帯計算Service.掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _植樹帯計算Service.埋戻工List作成(item, isMultipleDanmen, data.本管断面List.Sum(a => a.掘削延長.ConvertTo3DP_計算用()), data.本管_補修延長, useCost, data.新設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    // Topsoil backfill needs only the cost-table flag, the new attachment pipe
                    // code and the 計算諸元.
                    calc.客土埋戻工List = _植樹帯計算Service.客土埋戻工List作成(item, useCost, data.新設取付管CODE, keisanShogen);
                    calc.管撤去List = _植樹帯計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _植樹帯計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.土砂堀.GetHashCode()))
                {
                    calc.路面状況 = CommonConst.本管_路面状況.土砂堀;
                    土砂堀_計算諸元 keisanShogen = _土砂堀計算Service.計算諸元作成(data.本管_掘削幅, item);

                    // Plain soil excavation fills only 計算諸元, subgrade excavation, backfill, pipe
                    // removal and pipe laying, through the 共通_ builders.
                    calc.計算諸元List = _土砂堀計算Service.計算諸元List作成(item, keisanShogen);
                    calc.掘削工_路床掘削List = _土砂堀計算Service.共通_掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _土砂堀計算Service.共通_埋戻工List作成(item, isMultipleDanmen, data.本管断面List.Sum(a => a.掘削延長.ConvertTo3DP_計算用()), data.本管_補修延長, useCost, data.新設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _土砂堀計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _土砂堀計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                }
                else if (item.路面状況CODE.Equals(CommonConst.本管_路面状況.特殊堀.GetHashCode()))
                {
                    calc.路面状況 = CommonConst.本管_路面状況.特殊堀;
                    // Here the 計算諸元 is built from the section alone, without the main excavation
                    // width that every other branch passes.
                    特殊堀_計算諸元 keisanShogen = _特殊堀計算Service.計算諸元作成(item);

                    calc.計算諸元List = _特殊堀計算Service.計算諸元List作成(item, keisanShogen);
                    // Unlike the other branches, subgrade excavation here does not receive the new
                    // main pipe code.
                    calc.掘削工_路床掘削List = _特殊堀計算Service.掘削工_路床掘削List作成(item, useCost, data.既設取付管CODE, data.本管_既設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.埋戻工List = _特殊堀計算Service.埋戻工List作成(item, isMultipleDanmen, data.本管断面List.Sum(a => a.掘削延長.ConvertTo3DP_計算用()), data.本管_補修延長, useCost, data.新設取付管CODE, data.本管_既設本管CODE, data.本管_新設本管CODE, keisanShogen, is本管基礎掘削あり);
                    calc.管撤去List = _特殊堀計算Service.共通_管撤去List作成(item);
                    calc.管布設List = _特殊堀計算Service.共通_管布設List作成(item, data.新設取付管CODE, isImportMasuSetugi, data.本管_掘削幅);
                }

                //本管断面が１件
                if (data.本管断面List.Count == 1)
                {
                    // Applied only when the input has exactly one section. Every quantity list is
                    // processed, including those this method never assigns.
                    平均掘削深to掘削深(calc.計算諸元List);
                    平均掘削深to掘削深(calc.L形側溝設置工List);
                    平均掘削深to掘削深(calc.アスコン等処分工List);
                    平均掘削深to掘削深(calc.コンクリートこわし工List);
                    平均掘削深to掘削深(calc.桝接続工List);
                    平均掘削深to掘削深(calc.掘削工_路盤_遮断砂_掘削List);
                    平均掘削深to掘削深(calc.舗装版切断工List);
                    平均掘削深to掘削深(calc.舗装版破砕工List);
                    平均掘削深to掘削深(calc.掘削工_路盤_砕石_掘削List);
                    平均掘削深to掘削深(calc.客土埋戻工List);
                    平均掘削深to掘削深(calc.客土掘削工List);
                    平均掘削深to掘削深(calc.掘削工_路床掘削List);
                    平均掘削深to掘削深(calc.埋戻工List);
                    平均掘削深to掘削深(calc.管撤去List);
                    平均掘削深to掘削深(calc.管布設List);
                }

                // Storing the result on the input section as well lets code holding the same
                // 桝取本入力ViewModel reach each section's calculation without the returned list.
                lst.Add(calc);
                item.本管断面計算 = calc;
            }

            // Holds one entry per input section, including sections that matched no branch.
            return lst;
        }
        #region 計算用関数

        /// <summary>
        /// Picks the attachment pipe excavation width. The last 取付管断面 row wins when it has a
        /// non-blank 掘削幅; otherwise, and also when there are no rows, 取付管_掘削幅 is used. Either value
        /// goes through ConvertTo3DP_計算用, so a last row with a blank width gives the same result as
        /// an empty list.
        /// </summary>
        private decimal 取付管_掘削幅の取得(桝取本入力ViewModel data)
        {
            if (data.取付管断面List.Any())
                if (!string.IsNullOrWhiteSpace(data.取付管断面List.Last().掘削幅))
                    return data.取付管断面List.Last().掘削幅.ConvertTo3DP_計算用();
                else
                    return data.取付管_掘削幅.ConvertTo3DP_計算用();
            else
                return data.取付管_掘削幅.ConvertTo3DP_計算用();
        }

        #endregion
    }
}
