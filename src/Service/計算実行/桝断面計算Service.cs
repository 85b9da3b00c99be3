/*
 * Turns a basin take-off input into one calculation model per basin cross-section, choosing the
 * calculation service by each section's road-surface code. In every branch a specification object
 * is built first from the section and shared input values, and then passed to each list builder of
 * that branch, so it has to exist before the lists are made. The basin branch is the fullest,
 * adding connection, breaking, pipe-laying and foundation lists; the other branches build a subset
 * and reuse the boundary-block service for pipe laying. Each model is returned in a list and also
 * stored back on its input section.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Service.計算実行.桝;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_維持補修.Service.計算実行
{
    public class 桝断面計算Service : 計算BaseService
    {
        /// <summary>
        /// One instance of each service is held per 桝断面計算Service object and reused for every
        /// section in the loop.
        /// </summary>
        private 桝計算Service _桝計算Service = new 桝計算Service();
        private Lます計算Service _Lます計算Service = new Lます計算Service();
        private 境界ブロック計算Service _境界ブロック計算Service = new 境界ブロック計算Service();
        /// <summary>
        /// Despite its field name, this instance is of type セットバック計算Service and serves the セットバック
        /// road-surface branch.
        /// </summary>
        private セットバック計算Service _土砂堀計算Service = new セットバック計算Service();
        private 特殊堀計算Service _特殊堀計算Service = new 特殊堀計算Service();
        private セットバック舗装計算Service _セットバック舗装計算Service = new セットバック舗装計算Service();

        /// <summary>
        /// 桝計算ViewModelを生成して返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<桝断面計算ViewModel> CreateViewModel(桝取本入力ViewModel data)
        {
            var resultList = new List<桝断面計算ViewModel>();

            // Both basin rows are looked up once and shared by all sections; only the basin branch
            // uses them.
            桝EntityDataModel 新設桝 = 桝Util.桝データの取得(data.桝_新設桝CODE);
            桝EntityDataModel 既設桝 = 桝Util.桝データの取得(data.桝_既設桝CODE);

            // 一時的にここで判定
            var aspaItem = data.桝断面List.Where(a => a.路面状況CODE.Equals((int)CommonConst.桝_路面状況.桝)).FirstOrDefault();
            // The depth comes from the first section whose road surface is the basin type, or is
            // an empty string when there is none; it is passed to the boundary-block, セットバック and
            // セットバック舗装 builders.
            var depth = aspaItem != null ? aspaItem.掘削深 : string.Empty;
            // ここまで

            bool is施工単価有り = data.施工単価使用CODE.Equals(1);
            // Any entry in the attached-pipe or main-pipe section lists sets its flag; the basin
            // branch lays pipe as basin-only only when both lists are empty.
            bool is取付管Only = data.取付管断面List.Any();
            bool is本管Only = data.本管断面List.Any();

            foreach (桝断面ViewModel Item in data.桝断面List)
            {
                var model = new 桝断面計算ViewModel
                {
                    桝断面ID = Item.桝断面ID,
                };

                // Reference comparison with the last section marks the final one, which the
                // cutting builders use; an empty section list never enters the loop, so the index
                // is not read.
                bool isLastAsPa = Item == data.桝断面List[data.桝断面List.Count - 1];

                // 計算用パラメータ格納
                decimal 取付管掘削幅 = 取付管掘削幅の取得(data.桝_掘削幅, Item.掘削幅, data.取付管_掘削幅, data.取付管断面List);

                // 以下各路面状況ごとのListの生成
                // Aspa

                if (Item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.桝))
                {
                    model.路面状況 = CommonConst.桝_路面状況.桝;

                    // n is built from the shared widths, both basin rows and both lid codes, and
                    // every list builder below in this branch reads it.
                    桝_計算諸元 n = _桝計算Service.計算諸元作成(data.桝_掘削幅, 既設桝, 新設桝, Item, data.桝_既設桝蓋CODE, data.桝_新設桝蓋CODE);
                    // 計算諸元List
                    model.計算諸元List = _桝計算Service.計算諸元List作成(Item, n);

                    // 切断工List
                    model.舗装版切断工List = _桝計算Service.舗装版切断工List作成(Item, 取付管掘削幅, n, isLastAsPa);

                    model.舗装版切断工_斜め切断工List = _桝計算Service.共通_舗装版切断工_斜め切断List作成(Item, 取付管掘削幅, n, isLastAsPa);

                    // 破砕工List
                    model.舗装版破砕工List = _桝計算Service.舗装版破砕工List作成(Item, n);

                    model.掘削工_路盤_砕石_掘削List = _桝計算Service.掘削工_路盤_砕石_掘削List作成(Item, n);

                    model.掘削工_路盤_遮断砂_掘削List = _桝計算Service.掘削工_路盤_遮断砂_掘削List作成(Item, n);

                    model.掘削工_路床掘削List = _桝計算Service.掘削工_路床掘削List作成(Item, n, data.既設取付管CODE, is施工単価有り, 既設桝, 新設桝, data.桝_既設桝蓋CODE);

                    model.埋戻工List = _桝計算Service.埋戻工List作成(Item, is施工単価有り, data.新設取付管CODE, data.桝_掘削幅, data.桝_新設基礎幅, data.桝_新設基礎延長, 既設桝, 新設桝, n);

                    // With no attached-pipe sections the connection builder runs in basin-only
                    // mode and reports one connection.
                    model.桝接続工List = _桝計算Service.桝接続工List作成(Item, data.取付管断面List.Any() ? false : true);

                    // The input basin depth is passed as the excavation depth, so a nonzero value
                    // overrides the existing basin's table depth in the breaking volume.
                    model.桝こわしList = _桝計算Service.桝こわしList作成(Item, data.桝_既設桝CODE, data.桝_既設桝蓋CODE, data.桝_新設桝CODE, data.桝_新設桝蓋CODE, data.桝_桝深.ConvertToDecimal());

                    model.管布設List = _桝計算Service.管布設List作成(Item.単価区分CODE, Item.施工区分CODE, Item.布設替取付管List, is取付管Only == false && is本管Only == false, data.桝_新設桝CODE, data.桝_掘削幅, data.新設取付管CODE, data.施工単価使用CODE);

                    model.桝基礎工List = _桝計算Service.桝基礎工List作成(Item, data.桝_新設桝CODE);

                    model.復旧List = _桝計算Service.復旧List作成(Item, n);
                }
                // 境界ブロック
                else if (Item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.境界ブロック))
                {
                    // This branch takes the depth read from the basin section, not from its own
                    // section.
                    境界ブロック_計算諸元 l = _境界ブロック計算Service.計算諸元作成(data.桝_掘削幅, depth, Item);
                    model.路面状況 = CommonConst.桝_路面状況.境界ブロック;

                    // 計算諸元List
                    model.計算諸元List = _境界ブロック計算Service.計算諸元List作成(Item, l);

                    // 切断工List
                    model.舗装版切断工List = _境界ブロック計算Service.舗装切断工List作成(Item, l);

                    // 破砕工List
                    model.舗装版破砕工List = _境界ブロック計算Service.舗装版破砕工List作成(Item, l);

                    model.掘削工_路盤_砕石_掘削List = _境界ブロック計算Service.掘削工_砕石掘削工List作成(Item, l);

                    model.掘削工_路床掘削List = _境界ブロック計算Service.掘削工_路床掘削工List作成(Item, is施工単価有り, data.既設取付管CODE, l);

                    model.埋戻工List = _境界ブロック計算Service.埋戻工List作成(Item, is施工単価有り, data.新設取付管CODE, l);

                    // The non-basin branches pass false, -1, an empty string, -1 and -1 in place
                    // of the basin-specific pipe-laying arguments.
                    model.管布設List = _境界ブロック計算Service.管布設List作成(Item.単価区分CODE, Item.施工区分CODE, Item.布設替取付管List, false, -1, "", -1, -1);

                    model.復旧List = _境界ブロック計算Service.復旧List作成(Item, l);
                }
                // 土砂堀
                else if (Item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.セットバック))
                {
                    // This branch mixes services: the specification comes from the セットバック service,
                    // while excavation and backfill come from the special-excavation builders
                    // given that same specification.
                    セットバック_計算諸元 s = _土砂堀計算Service.計算諸元作成(data.桝_掘削幅, depth, Item);
                    model.路面状況 = CommonConst.桝_路面状況.セットバック;

                    // 計算諸元List
                    model.計算諸元List = _土砂堀計算Service.計算諸元List作成(Item, s);

                    model.掘削工_路床掘削List = _特殊堀計算Service.桝用_共通_路床掘削工List作成(Item, is施工単価有り, data.既設取付管CODE, s);

                    model.埋戻工List = _特殊堀計算Service.桝用_埋戻工List作成(Item, is施工単価有り, data.新設取付管CODE, s);

                    model.管布設List = _境界ブロック計算Service.管布設List作成(Item.単価区分CODE, Item.施工区分CODE, Item.布設替取付管List, false, -1, "", -1, -1);
                }
                // 特殊掘
                else if (Item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.特殊堀))
                {
                    // The special-excavation specification is built from the section alone,
                    // without the shared width or depth.
                    特殊堀_計算諸元 t = _特殊堀計算Service.計算諸元作成(Item);
                    model.路面状況 = CommonConst.桝_路面状況.特殊堀;

                    // 計算諸元List
                    model.計算諸元List = _特殊堀計算Service.計算諸元List作成(Item, t);

                    model.掘削工_路床掘削List = _特殊堀計算Service.桝用_共通_路床掘削工List作成(Item, is施工単価有り, data.既設取付管CODE, t);

                    model.埋戻工List = _特殊堀計算Service.桝用_埋戻工List作成(Item, is施工単価有り, data.新設取付管CODE, t);

                    model.管布設List = _境界ブロック計算Service.管布設List作成(Item.単価区分CODE, Item.施工区分CODE, Item.布設替取付管List, false, -1, "", -1, -1);
                }
                // セットバック
                else if (Item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.セットバック舗装))
                {
                    // Unlike the セットバック branch, this one uses the セットバック舗装 service for its
                    // excavation and backfill lists as well.
                    セットバック舗装_計算諸元 s = _セットバック舗装計算Service.計算諸元作成(data.桝_掘削幅, depth, Item);
                    model.路面状況 = CommonConst.桝_路面状況.セットバック舗装;

                    // 計算諸元List
                    model.計算諸元List = _セットバック舗装計算Service.計算諸元List作成(Item, s);

                    model.掘削工_路床掘削List = _セットバック舗装計算Service.桝用_共通_路床掘削工List作成(Item, is施工単価有り, data.既設取付管CODE, s);

                    model.埋戻工List = _セットバック舗装計算Service.埋戻工List作成(Item, is施工単価有り, data.新設取付管CODE, s);

                    model.管布設List = _境界ブロック計算Service.管布設List作成(Item.単価区分CODE, Item.施工区分CODE, Item.布設替取付管List, false, -1, "", -1, -1);
                }

                // A section whose code matches no branch is still added, with only its ID set and
                // every list left at its default.
                resultList.Add(model);

                // Writing the model back onto the input section lets later steps reach it from the
                // input data as well as from the returned list.
                Item.桝断面計算 = model;

            }

            // The result holds one model per input section, in input order.
            return resultList;
        }
    }
}
