/*
 * Builds the quantity rows for the permanent pavement restoration of an open-cut manhole repair.
 * Each row pairs a displayed formula and a computed quantity with unit price data fetched through
 * 単価Util. CreateViewModel first resolves the restoration excavation length and width into two
 * instance fields, derives the shared areas once with 計算諸元作成, and passes them to the builders for
 * cutting, diagonal cutting, breaking and disposal, base excavation, layer-by-layer restoration
 * and materials. Because several builders read those two fields, they depend on CreateViewModel
 * having run for the same input first. RowCount sizes a grid from the built lists, and 清算値保存データ作成
 * copies rows with entered settlement values or change flags into the view model's keyed
 * settlement collection.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Service.Log;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// Derives from 計算BaseService, which supplies the 単価区分判定 and 施工区分判定 helpers that label every
    /// row built here. The instance keeps per-item state in two public fields, so building two
    /// items at once on one instance would mix their dimensions.
    /// </summary>
    public class 人孔補修工開削_本復旧_計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Effective restoration excavation length, kept as text. CreateViewModel fills it from the
        /// item, and 計算諸元作成, 計算諸元List作成 and both cutting builders read it, so any call to those
        /// builders must come after CreateViewModel has set it for the same item.
        /// </summary>
        public string 本復旧_掘削縦_m = "";
        /// <summary>
        /// Effective restoration excavation width. It follows the same rules as the length field
        /// above: CreateViewModel sets it, and the area and cutting calculations read it later.
        /// </summary>
        public string 本復旧_掘削横_m = "";

        #region Create計算実行ViewModel
        /// <summary>
        /// Returns a view model whose eight lists are always non-null. They are filled only for the
        /// 仮復旧_As路 restoration method and left empty for every other method. The shared areas are
        /// computed once and handed to each builder, so all rows of one item agree on the same
        /// temporary and pavement areas.
        /// </summary>
        public 人孔補修工開削_本復旧計算ViewModel CreateViewModel(人孔補修工開削入力DataModel item)
        {
            // Clears the fields left over from the previous item before the fallback below decides
            // their new values.
            本復旧_掘削縦_m = "";
            本復旧_掘削横_m = "";
            // Only the exact empty string falls back to the general excavation length. A null or
            // whitespace-only value is copied as it stands. For example, 本復旧_掘削縦_m "" with 掘削縦_m
            // "1.500" gives "1.500", while "2.000" would be kept unchanged.
            if (item.本復旧_掘削縦_m == "")
            {
                本復旧_掘削縦_m = item.掘削縦_m;
            }
            else
            {
                本復旧_掘削縦_m = item.本復旧_掘削縦_m;
            }
            // Applies the same empty-string fallback to the width, drawing on 掘削横_m.
            if (item.本復旧_掘削横_m == "")
            {
                本復旧_掘削横_m = item.掘削横_m;
            }
            else
            {
                本復旧_掘削横_m = item.本復旧_掘削横_m;
            }

            var vm = new 人孔補修工開削_本復旧計算ViewModel();
            // The method code is compared with the 仮復旧_As路 member cast to int. Any other code,
            // including unexpected ones, takes the else branch and produces no rows at all.
            if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路))
            {
                // The areas computed here feed the breaking, excavation, affected-range and
                // restoration builders. It has to run after the two fields above are set, because
                // the pavement area reads them.
                var item計算諸元_本復旧 = 計算諸元作成(item);
                vm.計算諸元List = 計算諸元List作成(item計算諸元_本復旧, item);

                /// 舗装版切断工（掘削用）
                vm.舗装版切断工List = 舗装版切断工List作成(item計算諸元_本復旧, item);
                // The diagonal-cut builder can return an empty list when the structure has no As
                // layer or no diagonal type is chosen.
                vm.舗装版切断工_斜め切断工List = 舗装版切断工_斜め切断List作成(item計算諸元_本復旧, item);

                /// 仮復旧部_舗装版破砕工
                vm.仮復旧部_舗装版破砕工List = 仮復旧部_舗装版破砕工List作成(item計算諸元_本復旧, item);

                /// 掘削工_路盤_砕石_掘削
                vm.掘削工_路盤_砕石_掘削List = 掘削工_路盤砕石List作成(item.本復旧_単価区分CODE, item.本復旧_施工区分CODE, item.本復旧_発生土処分方法CODE,item.復旧方法CODE,item計算諸元_本復旧.仮復旧面積, item.舗装構成);

                /// 影響範囲部_舗装版破砕工
                vm.影響範囲部_舗装版破砕工List = 影響範囲部_舗装版破砕工List作成(item計算諸元_本復旧, item);

                /// 本復旧_舗装復旧
                vm.舗装復旧List = 舗装復旧List作成(item計算諸元_本復旧, item);

                // The materials list depends only on the item's 施工区分, not on the computed areas.
                vm.材料List = 材料List作成(item);
            }
            else 
            {
                // The lists are empty rather than null so that RowCount and 清算値保存データ作成 can call
                // Count and Where on them without checks.
                vm.計算諸元List = new List<計算諸元>();
                vm.舗装版切断工List = new List<舗装版切断工>();
                vm.舗装版切断工_斜め切断工List = new List<舗装版切断工_斜め切断>();
                vm.仮復旧部_舗装版破砕工List = new List<仮復旧部_舗装版破砕工>();
                vm.掘削工_路盤_砕石_掘削List =
                     new List<掘削工_路盤掘削_砕石>();
                vm.影響範囲部_舗装版破砕工List = new List<影響範囲部_舗装版破砕工>();
                vm.舗装復旧List = new List<本復旧_舗装復旧>();
                vm.材料List = new List<材料>();
            }

            return vm;
        }

        /// <summary>
        /// Counts the rows of each calculation entry across all eight restoration lists and returns
        /// the largest total. For example, two entries with 12 and 15 rows give 15. A null or empty
        /// 計算DataList gives 0.
        /// </summary>
        public int RowCount(人孔補修工開削計算ViewModel vm)
        {
            if (vm.計算DataList == null || !vm.計算DataList.Any())
            {
                return 0;
            }
            else
            {
                // This relies on every list of 本復旧計算 being non-null, which CreateViewModel
                // guarantees on both of its branches. Note that 計算諸元 rows count here even though
                // 清算値保存データ作成 never saves them.
                return vm.計算DataList.Select(a => a.本復旧計算.計算諸元List.Count() +
                 a.本復旧計算.舗装版切断工List.Count() +
                 a.本復旧計算.舗装版切断工_斜め切断工List.Count() +
                 a.本復旧計算.仮復旧部_舗装版破砕工List.Count() +
                 a.本復旧計算.掘削工_路盤_砕石_掘削List.Count() +
                 a.本復旧計算.影響範囲部_舗装版破砕工List.Count() +
                 a.本復旧計算.舗装復旧List.Count() +
                 a.本復旧計算.材料List.Count()).Max();
            }
        }

        #endregion

        #region 計算諸元

        /// <summary>
        /// Produces exactly three display rows: the pavement label, the temporary-area formula and
        /// the pavement-area formula. The operands are read again from the item and the fields,
        /// while each result comes from the already computed 計算諸元, so both must describe the same
        /// item.
        /// </summary>
        private List<計算諸元> 計算諸元List作成(人孔補修工開削計算_計算諸元_本復旧 計算諸元, 人孔補修工開削入力DataModel item)
        {
            List<計算諸元> list = new List<計算諸元>();

            // The first row carries only the pavement description text built in 計算諸元作成, with no
            // unit.
            list.Add(new 計算諸元() { タイプ = "", 式 = string.Format("{0}", 計算諸元.舗装情報) });

            string 文言 = "";
            // Cover code 1 labels the deducted area 口環面積. Every other code, including the -1 used
            // for no cover, labels it 鉄枠面積. The deducted value itself always comes from 新設口環_鉄枠面積.
            if (計算諸元.w新設人孔蓋CODE == 1)
            {
                文言 = "口環面積";
            }
            else
            {
                文言 = "鉄枠面積";

            }
            // Each operand is formatted separately with ConvertTo3DP_Str_計算用, and the result is
            // the unrounded 仮復旧面積 formatted the same way. With 1.500, 1.200, 0.500 and 0, the text
            // ends "1.500×1.200－0.500－0.000＝1.300".
            list.Add(new 計算諸元()
            {
                タイプ = "",
                式 = string.Format($"仮復旧面積＝掘削縦×掘削横－" + 文言 + $"－舗装控除面積" + Environment.NewLine +
                        $"{(item.掘削縦_m.ConvertToDecimal()).ConvertTo3DP_Str_計算用()}×{(item.掘削横_m.ConvertToDecimal()).ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－{item.舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用()}"),
                単位 = 単位.面積
            });
            // Uses the resolved restoration dimensions held in the fields and the restoration
            // deduction 本復旧_舗装面積控除_m2, not the general excavation values used in the row above.
            list.Add(new 計算諸元()
            {
                タイプ = "",
                式 = string.Format($"舗装面積＝本復旧掘削縦×本復旧掘削横－" + 文言 + $"－本復旧舗装控除面積" + Environment.NewLine +
                        $"{(本復旧_掘削縦_m.ConvertToDecimal()).ConvertTo3DP_Str_計算用()}×{(本復旧_掘削横_m.ConvertToDecimal()).ConvertTo3DP_Str_計算用()}－{計算諸元.新設口環_鉄枠面積.ConvertTo3DP_Str_計算用()}－{item.本復旧_舗装面積控除_m2.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装面積.ConvertTo3DP_Str_計算用()}"),
                単位 = 単位.面積
            });
            return list;
        }
        /// <summary>
        /// Computes the pavement label, the effective cover code, the cover deduction and the two
        /// areas in one pass. Example: excavation 1.5×1.2, cover deduction 0.5 and no deduction
        /// give a temporary area of 1.3. Restoration 2.0×1.7 with a deduction of 0.1 gives a
        /// pavement area of 3.4−0.5−0.1=2.8.
        /// </summary>
        private 人孔補修工開削計算_計算諸元_本復旧 計算諸元作成(人孔補修工開削入力DataModel item)
        {
            string 舗装情報 = item.舗装構成.舗装識別番号 + " " + item.舗装構成.地区名 + ":" + item.舗装構成.舗装名称;
            // A reuse/new code of 1 takes the new cover code. Any other value takes the existing
            // cover code.
            var w新設人孔蓋CODE = item.蓋枠_再利用_新品CODE == 1 ? item.新設人孔蓋CODE : item.既設人孔蓋CODE;
            // Code -1 means no deduction. For any other code, First() on the cached cover list
            // throws InvalidOperationException when no cover has that ID. The found area goes
            // through ConvertTo3DP_計算用_四捨五入 before use.
            decimal 新設口環_鉄枠面積 = w新設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(w新設人孔蓋CODE)).First().舗装控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
            // No lower bound is applied, so deductions larger than length×width give a negative
            // temporary area. That negative value then flows into every breaking, disposal and
            // excavation volume.
            decimal 仮復旧面積 = item.掘削縦_m.ConvertToDecimal() * item.掘削横_m.ConvertToDecimal() - 新設口環_鉄枠面積 - item.舗装面積控除_m2.ConvertToDecimal();
            // Reads the instance fields, so the result is only meaningful after CreateViewModel
            // has set them for this item.
            decimal 舗装面積 = 本復旧_掘削縦_m.ConvertToDecimal() * 本復旧_掘削横_m.ConvertToDecimal() - 新設口環_鉄枠面積 - item.本復旧_舗装面積控除_m2.ConvertToDecimal();

            return new 人孔補修工開削計算_計算諸元_本復旧()
            {
                舗装情報 = 舗装情報,
                w新設人孔蓋CODE = w新設人孔蓋CODE,
                新設口環_鉄枠面積 = 新設口環_鉄枠面積,
                仮復旧面積 = 仮復旧面積,
                舗装面積 = 舗装面積,
            };
        }

        #endregion
        #region 本復旧 舗装版切断工

        /// <summary>
        /// Always returns one cutting row whose length is 2×(restoration length+width) minus the
        /// restoration cut deduction. The prefix, key and thickness chosen below only decide the
        /// unit price lookup and the label. Every 舗装Util call here passes false as its third
        /// argument.
        /// </summary>
        private List<舗装版切断工> 舗装版切断工List作成(人孔補修工開削計算_計算諸元_本復旧 計算諸元, 人孔補修工開削入力DataModel item)

        {
            var 本復旧 = false;
            List<舗装版切断工> list = new List<舗装版切断工>();
            string prefix;
            decimal 厚みm;
            CommonConst.計算Key 計算Key;
            string 計算式 = "";
            // When surface layer 1 holds ILB or special block, the row is priced as Co cutting
            // using the block thickness. A note is added to the shown formula, but the length is
            // still computed and put in 計算値.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                prefix = "Co";
                計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧方法CODE, 本復旧))
                {
                    厚みm = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
                    計算式 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    厚みm = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
                    計算式 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                // Otherwise the helper's prefix decides the outcome: "As" selects the As thickness
                // and key, and any other prefix value selects the Co thickness and key.
                prefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧方法CODE, 本復旧);
                if (prefix.Equals("As"))
                {
                    厚みm = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
                    計算Key = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    厚みm = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
                    計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }
            // Example: length 2.000 and width 1.500 with a deduction of 0.300 give
            // (2.000+1.500)×2−0.300=6.700. The deduction text is converted with ConvertToDecimal
            // on both formula branches.
            var 延長m = (本復旧_掘削縦_m
                    .ConvertToDecimal()
                    +
                    本復旧_掘削横_m
                    .ConvertToDecimal()) * 2.0m - item.本復旧_舗装切断控除_m.ConvertToDecimal();

            string 計算式_文字 = "", 計算式_数式 = "";
            // Only null or "" chooses the formula text without the deduction term. A
            // whitespace-only deduction goes to the else branch and shows the subtraction.
            if (string.IsNullOrEmpty(item.本復旧_舗装切断控除_m))
            {
                計算式_文字 = "舗装版切断工＝" + "(" + "本復旧掘削縦" + "＋" + "本復旧掘削横" + ")×2";
                計算式_数式 = "(" + 本復旧_掘削縦_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＋" + 本復旧_掘削横_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + ")×2" + "＝" + 延長m.ConvertTo3DP_Str_計算用();
            }
            else
            {
                計算式_文字 = "舗装版切断工＝" + "(" + "本復旧掘削縦" + "＋" + "本復旧掘削横" + ")×2" + "－" + "本復旧切断控除長";
                計算式_数式 = "(" + 本復旧_掘削縦_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＋" + 本復旧_掘削横_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + ")×2" + "－" + item.本復旧_舗装切断控除_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＝" + 延長m.ConvertTo3DP_Str_計算用();
            }

            // The price depends on the prefix, the chosen thickness and the restoration price
            // category.
            var a_単価 = 単価Util.単価情報の取得_舗装切断工(prefix, 厚みm, item.本復旧_単価区分CODE);

            // Unlike the other builders here, the price name is assembled from 名称 and 形状 of the
            // price record instead of being looked up by CIVIL code. The note goes into 式 as the
            // third placeholder.
            list.Add(new 舗装版切断工()
            {
                Key = 計算Key,
                タイプ = prefix + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1} {2}", 計算式_文字, 計算式_数式, 計算式),
                計算値 = 延長m.ConvertTo3DP_Str_計算用(),
                清算値 = "",
                単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                単位 = a_単価.単位,
                単価 = a_単価.単価コード,
                単価名称 = a_単価.名称 + a_単価.形状,
                CIVILコード = a_単価.CIVILコード
            });

            return list;
        }
        #endregion
        #region 本復旧 舗装版切断工_斜め切断工

        /// <summary>
        /// Returns either no rows or exactly two: a diagonal cut length row and a
        /// half-square-section As disposal row. The cut length repeats the formula of 舗装版切断工List作成,
        /// so both lists show the same length for one item.
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(人孔補修工開削計算_計算諸元_本復旧 計算諸元, 人孔補修工開削入力DataModel item)
        {
            var 本復旧 = false;
            List<舗装版切断工_斜め切断> list = new List<舗装版切断工_斜め切断>();

            /// 本復旧対象舗装表基層にAsが含まれない場合は、計算処理をスキップ
            /// 「切断なし」が選択された場合
            /// 斜め切断工を作成しない
            if (!舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                return list;
            }

            // Type code 0 ends here with an empty list, after the As check above has already
            // passed.
            if (item.本復旧_斜め切断タイプCODE.Equals(0))
            {
                return list;
            }

            // The disposal price is always looked up for As, whatever cutting prefix is chosen
            // below.
            var アスコン単価 = 単価Util.単価情報の取得_アスコン等処分工("As", item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);
            var 切断控除長 = item.本復旧_舗装切断控除_m.ConvertToDecimal();

            decimal 計算数量;

            string 計算式_文字;
            string 計算式_数式;
            string 計算式 = "";
            string prefix;
            CommonConst.計算Key 計算Key;
            // This follows the same prefix and key selection as the ordinary cutting row, but
            // needs no thickness because the price here comes from the diagonal type code.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                prefix = "Co";
                計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧方法CODE, 本復旧))
                {
                    計算式 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    計算式 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                prefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧方法CODE, 本復旧);
                if (prefix.Equals("As"))
                {
                    計算Key = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            // The price depends only on the diagonal type code and the restoration price category.
            var 切断単価 = 単価Util.単価情報の取得_舗装切断工_斜め(item.本復旧_斜め切断タイプCODE, item.本復旧_単価区分CODE);
            // Example: 2.000 and 1.500 with no deduction give a cut length of 7.000.
            var 計算延長 = (本復旧_掘削縦_m.ConvertToDecimal() + 本復旧_掘削横_m.ConvertToDecimal()) * 2.0m - item.本復旧_舗装切断控除_m.ConvertToDecimal();
            if (string.IsNullOrEmpty(item.本復旧_舗装切断控除_m))
            {
                計算式_文字 = "舗装版切断工＝" + "(" + "本復旧掘削縦" + "＋" + "本復旧掘削横" + ")×2";
                計算式_数式 = "(" + 本復旧_掘削縦_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＋" + 本復旧_掘削横_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + ")×2" + "＝" + 計算延長.ConvertTo3DP_Str_計算用();
            }
            else
            {
                計算式_文字 = "舗装版切断工＝" + "(" + "掘削縦" + "＋" + "掘削横" + ")×2" + "－" + "切断控除長";
                計算式_数式 = "(" + 本復旧_掘削縦_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＋" + 本復旧_掘削横_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + ")×2" + "－" + item.本復旧_舗装切断控除_m.ConvertToDecimal().ConvertTo3DP_Str_計算用() + "＝" + 計算延長.ConvertTo3DP_Str_計算用();
            }

            // 計算値 is the full cut length whichever prefix was chosen. The label combines the
            // prefix with the word for diagonal cutting.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = 計算Key,
                タイプ = prefix + "斜め切断",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1} {2}", 計算式_文字, 計算式_数式, 計算式),
                計算値 = 計算延長.ConvertTo3DP_Str_計算用(),
                単位 = 切断単価.単位,
                単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                単価 = 切断単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(切断単価.CIVILコード),
                CIVILコード = 切断単価.CIVILコード,
            });

            // 規格値が入力されていた場合はそのまま採用する
            decimal As規格値 = item.本復旧_斜め切断タイプCODE.Equals(1)? 0.10m: 0.15m;
            // Without an entered thickness, type code 1 uses 0.10 and any other non-zero code uses
            // 0.15. A non-blank entry replaces the default, so a whitespace-only entry keeps it.
            if(!string.IsNullOrWhiteSpace(item.本復旧_斜め切断厚_m))
            {
                As規格値 = item.本復旧_斜め切断厚_m.ConvertToDecimal();
            }

            // The formula text records the quantity as As厚×As厚×切断延長/2. With 0.10 and a length of
            // 7.000 the text reads 0.100×0.100×7.000/2, and 計算数量 is half of the volume helper's
            // result.
            decimal As体積 = 計算Util.体積計算(As規格値, As規格値, 計算延長);
            計算数量 = As体積 / 2;
            string As処分工_計算式_文字 = "As厚×As厚×切断延長/2";
            string As処分工_計算式_数式;
            As処分工_計算式_数式 = $"{As規格値.ConvertTo3DP_Str_計算用()}×{As規格値.ConvertTo3DP_Str_計算用()}×{計算延長.ConvertTo3DP_Str_計算用()}/2＝{計算数量.ConvertTo3DP_Str_計算用()}";
            // This row uses the fixed As disposal key and carries the As disposal price fetched at
            // the start.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = CommonConst.計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                計算式_文字 = As処分工_計算式_文字,
                計算式_数式 = As処分工_計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", As処分工_計算式_文字, As処分工_計算式_数式),
                計算値 = 計算数量.ConvertTo3DP_Str_計算用(),
                単位 = アスコン単価.単位,
                単価 = アスコン単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(アスコン単価.CIVILコード),
                単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                CIVILコード = アスコン単価.CIVILコード,
            });
            return list;
        }
        #endregion
        #region 本復旧 仮復旧部_舗装版破砕工

        /// <summary>
        /// For the temporary area, adds a breaking row and a disposal row for each material found
        /// in the surface and base layers: As, Co, special block and ILB, each tested on its own. A
        /// structure with two materials therefore gets four rows. Here true is passed as the third
        /// argument of every 舗装Util call.
        /// </summary>
        public List<仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List作成(人孔補修工開削計算_計算諸元_本復旧 計算諸元, 人孔補修工開削入力DataModel item)
        {
            var 本復旧 = true;
            List<仮復旧部_舗装版破砕工> list = new List<仮復旧部_舗装版破砕工>();
            // Both thicknesses and volumes are computed before any test, so they exist even when
            // their group adds no rows.
            var As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
            var As体積 = 計算Util.体積計算(計算諸元.仮復旧面積, As厚);
            var Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
            var Co体積 = 計算Util.体積計算(計算諸元.仮復旧面積, Co厚);
            #region As
            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                var a_単価 = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE, CommonConst.計算タイプ.本復旧単独);
                var a_アスコン単価 = 単価Util.単価情報の取得_アスコン等処分工("As", item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);

                // The breaking quantity is the temporary area itself. The numeric formula is left
                // empty because the text line already contains the value.
                string 計算式_文字 = $"舗装版破砕工＝仮復旧面積＝{計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;

                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = "As舗装版破砕",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用(),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = a_単価.CIVILコード
                });

                // Example: temporary area 1.300 and As thickness 0.050 give a disposal volume
                // shown as 1.300×0.050＝0.065.
                計算式_文字 = $"仮復旧面積×As厚";
                計算式_数式 = $"{計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用()}×{As厚.ConvertTo3DP_Str_計算用()}＝{As体積.ConvertTo3DP_Str_計算用()}";

                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                    計算値 = As体積.ConvertTo3DP_Str_計算用(),
                    単位 = a_アスコン単価.単位,
                    単価 = a_アスコン単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_アスコン単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = a_アスコン単価.CIVILコード
                });
            }
            #endregion

            #region Co
            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                // Reinforced concrete switches both the breaking price and the disposal price to
                // the "Co有筋" label. Plain concrete uses "Co".
                string Co単価取得判定文言 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧方法CODE, 本復旧) ? "Co有筋" : "Co";
                var b_単価 = 単価Util.単価情報の取得_舗装版破砕工(Co単価取得判定文言, Co厚, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE, CommonConst.計算タイプ.本復旧単独);
                var b_アスコン単価 = 単価Util.単価情報の取得_アスコン等処分工(Co単価取得判定文言, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);

                string Co破砕_計算式_文字 = "舗装版破砕工＝仮復旧面積＝" + 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用();
                string Co破砕_計算式_数式 = string.Empty;

                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = Co破砕_計算式_文字,
                    計算式_数式 = Co破砕_計算式_数式,
                    式 = Co破砕_計算式_文字,
                    計算値 = 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用(),
                    単位 = b_単価.単位,
                    単価 = b_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(b_単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = b_単価.CIVILコード
                });

                // The disposal quantity is the temporary area times the Co thickness, computed up
                // front as Co体積.
                Co破砕_計算式_文字 = "舗装版破砕面積×Co厚";
                Co破砕_計算式_数式 = 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用() + "×" + Co厚.ConvertTo3DP_Str_計算用() + "＝" + Co体積.ConvertTo3DP_Str_計算用();
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = Co破砕_計算式_文字,
                    計算式_数式 = Co破砕_計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", Co破砕_計算式_文字, Co破砕_計算式_数式),
                    計算値 = Co体積.ConvertTo3DP_Str_計算用(),
                    単位 = b_アスコン単価.単位,
                    単価 = b_アスコン単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(b_アスコン単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = b_アスコン単価.CIVILコード
                });
            }
            #endregion
            #region 特殊ブロック
            // Special block uses the concrete breaking price, and its disposal is priced with the
            // "Co" label. The variable named ILB厚 holds the special block thickness taken from
            // 表基層から特B厚の取得.
            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                var 特B単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);
                var 特B判定文言 = "Co";
                var 処分工単価 = 単価Util.単価情報の取得_アスコン等処分工(特B判定文言, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);

                var ILB厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);

                string 計算式_文字 = "仮復旧面積×特殊ブロック厚";
                string 計算式_数式 = 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用() +
                    "×" + ILB厚.ConvertTo3DP_Str_計算用() +
                    "＝" + 計算Util.体積計算(計算諸元.仮復旧面積, ILB厚).ConvertTo3DP_Str_計算用();
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                    計算値 = 計算Util.体積計算(計算諸元.仮復旧面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 特B単価.単位,
                    単価 = 特B単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(特B単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 特B単価.CIVILコード
                });
                // The disposal quantity equals the breaking volume, recomputed from the same area
                // and thickness.
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.仮復旧面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 処分工単価.単位,
                    単価 = 処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 処分工単価.CIVILコード
                });
            }
            #endregion
            #region インターロッキング
            // ILB repeats the special block structure with its own keys and with the thickness
            // from 表基層からILB厚の取得.
            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                var 特B単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);
                var 特B判定文言 = "Co";
                var 処分工単価 = 単価Util.単価情報の取得_アスコン等処分工(特B判定文言, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);

                var ILB厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);

                string 計算式_文字 = "仮復旧面積×インターロッキング厚";
                string 計算式_数式 = 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用() +
                    "×" + ILB厚.ConvertTo3DP_Str_計算用() +
                    "＝" + 計算Util.体積計算(計算諸元.仮復旧面積, ILB厚).ConvertTo3DP_Str_計算用();

                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                    計算値 = 計算Util.体積計算(計算諸元.仮復旧面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 特B単価.単位,
                    単価 = 特B単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(特B単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 特B単価.CIVILコード
                });
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.仮復旧面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 処分工単価.単位,
                    単価 = 処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 処分工単価.CIVILコード
                });
            }
            #endregion
            return list;
        }
        #endregion
        #region 本復旧 掘削工_路盤(砕石)掘削

        /// <summary>
        /// Takes the price codes, method code, temporary area and structure as separate arguments,
        /// so it does not depend on the instance fields. It always returns two rows: the base
        /// excavation volume and an equal disposal quantity.
        /// </summary>
        protected List<掘削工_路盤掘削_砕石> 掘削工_路盤砕石List作成(int 単価区分CODE, int 施工区分CODE, int 発生土処分方法CODE,int 復旧タイプCODE, decimal 仮復旧面積, 舗装構成ViewModel 舗装構成vm)
        {
            List<掘削工_路盤掘削_砕石> list = new List<掘削工_路盤掘削_砕石>();
            // The restoration and temporary surface-plus-base thicknesses both come from the
            // method code. Their difference sets the extra depth to dig.
            decimal 本復旧路盤厚 = 舗装Util.本復旧計算用_本復旧表基厚の取得(舗装構成vm, 復旧タイプCODE);
            decimal 仮復旧路盤厚 = 舗装Util.本復旧計算用_仮復旧表基厚の取得(舗装構成vm, 復旧タイプCODE);
            // Example: area 1.300 with thicknesses 0.300 and 0.200 gives
            // 1.300×(0.300－0.200)＝0.130. No clamp is applied, so a thicker temporary structure
            // yields a negative volume.
            decimal 差分体積 = 計算Util.体積計算(仮復旧面積, 本復旧路盤厚 - 仮復旧路盤厚);
            // The excavation price depends only on the price category. The disposal price also
            // depends on the construction category and the disposal method.
            var a_単価 = 単価Util.単価情報の取得_砕石_掘削工(単価区分CODE);
            var a_処分単価 = 単価Util.単価情報の取得_発生土処分工("砕石", 単価区分CODE, 施工区分CODE, 発生土処分方法CODE);
            string 計算式_文字 = "仮復旧面積×(本復旧表基厚－仮復旧表基厚)";
            string 計算式_数式 = 仮復旧面積.ConvertTo3DP_Str_計算用() + $"×({本復旧路盤厚.ConvertTo3DP_Str_計算用()}－{仮復旧路盤厚.ConvertTo3DP_Str_計算用()})＝{差分体積.ConvertTo3DP_Str_計算用()}";

            list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                計算値 = 差分体積.ConvertTo3DP_Str_計算用(),
                単位 = a_単価.単位,
                単価 = a_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                単価区分 = 単価区分判定(単価区分CODE),
                施工区分 = 施工区分判定(施工区分CODE),
                CIVILコード = a_単価.CIVILコード
            });

            string 砕石処分_計算式_文字;
            string 砕石処分_計算式_数式;
            decimal 砕石処分_計算数量;
            砕石処分_計算式_文字 = $"発生土処分工＝砕石掘削量";

            // The crushed stone disposal quantity is taken directly from the excavation volume.
            砕石処分_計算数量 = 差分体積;
            砕石処分_計算式_数式 = "";

            list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = 砕石処分_計算式_文字,
                計算式_数式 = "",
                式 =砕石処分_計算式_文字,
                計算値 = 砕石処分_計算数量.ConvertTo3DP_Str_計算用(),
                単位 = a_処分単価.単位,
                単価 = a_処分単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(a_処分単価.CIVILコード),
                単価区分 = 単価区分判定(単価区分CODE),
                施工区分 = 施工区分判定(施工区分CODE),
                CIVILコード = a_処分単価.CIVILコード
            });

            return list;
        }

        #endregion
        #region 影響範囲
        /// <summary>
        /// Prices the affected range, meaning the pavement area minus the temporary area. It adds
        /// As and Co breaking and disposal rows, an optional auxiliary-method cutting row, and
        /// special block and ILB rows. Most checks pass false to 舗装Util, while the ILB and special
        /// block exclusion tests use separate temporary-area helpers.
        /// </summary>
        public List<影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List作成(人孔補修工開削計算_計算諸元_本復旧 計算諸元, 人孔補修工開削入力DataModel item)
        {
            var 本復旧 = false;
            List<影響範囲部_舗装版破砕工> list = new List<影響範囲部_舗装版破砕工>();
            // Assigned only in the auxiliary-method branch below.
            decimal 計算数量;//仮置き。使い回し。
            #region As
            var As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
            // Example: pavement area 2.8 and temporary area 1.3 with an As thickness of 0.050 give
            // (2.8−1.3)×0.050=0.075.
            var As体積 = 計算Util.体積計算(計算諸元.舗装面積 - 計算諸元.仮復旧面積, As厚);

            var As判定 = 舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧方法CODE, 本復旧);
            var Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);
            var Co体積 = 計算Util.体積計算(計算諸元.舗装面積 - 計算諸元.仮復旧面積, Co厚);

            decimal 補助工法_舗装切断用Co厚さ;
            補助工法_舗装切断用Co厚さ = 0;
            decimal Co無筋厚さ;
            Co無筋厚さ = 0;
            decimal Co有筋厚さ;
            Co有筋厚さ = 0;
            // The plain and reinforced concrete flags are both evaluated with false, matching the
            // other checks in this method.
            bool Co判定 = 舗装Util.Is表基層に無筋Co含む(item.舗装構成, item.復旧方法CODE, false);
            bool Co有筋判定 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧方法CODE, false);
            bool ILB判定 = 舗装Util.本復旧計算用_仮復旧部_Is表基層にILB含む(item.舗装構成, item.復旧方法CODE);
            bool 特B判定 = 舗装Util.本復旧計算用_仮復旧部_Is表基層に特B含む(item.舗装構成, item.復旧方法CODE);
            // The cutting thickness is overwritten in order, so the last matching layer wins:
            // reinforced Co over plain Co over As. With both As 0.05 and reinforced Co 0.20, the
            // reinforced thickness 0.20 is kept.
            if (As判定)
            {
                補助工法_舗装切断用Co厚さ = As厚;
            }
            if (Co判定)
            {
                Co無筋厚さ = 舗装Util.表基層の無筋Co厚の取得(item.舗装構成, item.復旧方法CODE,false);
                補助工法_舗装切断用Co厚さ = Co無筋厚さ;
            }
            if (Co有筋判定)
            {
                Co有筋厚さ = 舗装Util.表基層の有筋Co厚の取得(item.舗装構成, item.復旧方法CODE, false);
                補助工法_舗装切断用Co厚さ = Co有筋厚さ;
            }

            // Whether the auxiliary method applies comes from the saved project data in DataStore,
            // not from the item. It therefore applies to every item of the project alike.
            bool 補助工法判定 = DataStore.工事情報_保存データ呼出().舗装版破砕工_本復旧_補助工法;
            if (As判定)
            {
                var As単価 = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE, CommonConst.計算タイプ.本復旧単独);
                var As処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("As", item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);
                // The breaking quantity is the area difference. Both areas and their difference
                // appear in the text line, so the numeric line stays empty.
                string As破砕_計算式_文字 = $"舗装版破砕工＝舗装復旧面積-仮復旧面積＝{計算諸元.舗装面積.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用()}＝{(計算諸元.舗装面積 - 計算諸元.仮復旧面積).ConvertTo3DP_Str_計算用()}";
                string As破砕_計算式_数式 = string.Empty;

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = "As舗装版破砕",
                    計算式_文字 = As破砕_計算式_文字,
                    計算式_数式 = As破砕_計算式_数式,
                    式 = As破砕_計算式_文字,
                    計算値 = (計算諸元.舗装面積 - 計算諸元.仮復旧面積).ConvertTo3DP_Str_計算用(),
                    単位 = As単価.単位,
                    単価 = As単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(As単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = As単価.CIVILコード
                });

                // The disposal volume reuses As体積, which was computed before the As test.
                As破砕_計算式_文字 = "(舗装復旧面積－仮復旧面積)×As厚";
                As破砕_計算式_数式 = $"({計算諸元.舗装面積.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用()})×{As厚.ConvertTo3DP_Str_計算用()}＝{As体積.ConvertTo3DP_Str_計算用()}";


                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = As破砕_計算式_文字,
                    計算式_数式 = As破砕_計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", As破砕_計算式_文字, As破砕_計算式_数式),
                    計算値 = As体積.ConvertTo3DP_Str_計算用(),
                    単位 = As処分工単価.単位,
                    単価 = As処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(As処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = As処分工単価.CIVILコード
                });
            }
            #endregion

            #region Co

            // The Co group is tested with the general Co check, while the auxiliary logic below
            // uses the separate plain and reinforced flags.
            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                // Reinforced concrete switches both prices to the "Co有筋" label, as in the
                // temporary-area builder.
                string Co単価取得判定文言 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧方法CODE, 本復旧) ? "Co有筋" : "Co";

                var Co単価 = 単価Util.単価情報の取得_舗装版破砕工(Co単価取得判定文言, Co厚, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE, CommonConst.計算タイプ.本復旧単独);
                var Co処分工単価 = 単価Util.単価情報の取得_アスコン等処分工(Co単価取得判定文言, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);
                string Co破砕_計算式_文字 = "舗装版破砕工＝舗装復旧面積－仮復旧面積＝" + 計算諸元.舗装面積.ConvertTo3DP_Str_計算用() +
                    "－" + 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用() +
                    "＝" +
                    (計算諸元.舗装面積 - 計算諸元.仮復旧面積).ConvertTo3DP_Str_計算用();
                string Co破砕_計算式_数式 = string.Empty;

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = Co破砕_計算式_文字,
                    計算式_数式 = Co破砕_計算式_数式,
                    式 = Co破砕_計算式_文字,
                    計算値 = (計算諸元.舗装面積 - 計算諸元.仮復旧面積).ConvertTo3DP_Str_計算用(),
                    単位 = Co単価.単位,
                    単価 = Co単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Co単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = Co単価.CIVILコード
                });


                // The disposal volume is the area difference times the Co thickness, computed
                // earlier as Co体積.
                Co破砕_計算式_文字 = "(舗装復旧面積－仮復旧面積)×Co厚";
                Co破砕_計算式_数式 = "(" + 計算諸元.舗装面積.ConvertTo3DP_Str_計算用() + "－" + 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用() + ")" +
                    "×" + Co厚.ConvertTo3DP_Str_計算用() +
                    "＝" + Co体積.ConvertTo3DP_Str_計算用();
                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = Co破砕_計算式_文字,
                    計算式_数式 = Co破砕_計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", Co破砕_計算式_文字, Co破砕_計算式_数式),
                    計算値 = Co体積.ConvertTo3DP_Str_計算用(),
                    単位 = Co処分工単価.単位,
                    単価 = Co処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Co処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = Co処分工単価.CIVILコード
                });
            }


            #endregion
            // The auxiliary cutting row is only considered when neither ILB nor special block is
            // found by the temporary-area helpers.
            if (!ILB判定 && !特B判定)
            {
                bool 補助工法_対象判定;
                // Any present layer type whose thickness exceeds 0.150 qualifies. For example, As
                // at 0.200 qualifies, while As at 0.150 with no concrete does not.
                if ((As判定 && As厚 > 0.150m) || (Co判定 && Co無筋厚さ > 0.150m) || (Co有筋判定 && Co有筋厚さ > 0.150m))
                {
                    補助工法_対象判定 = true;
                }
                else
                {
                    補助工法_対象判定 = false;
                }
                // The row is added only when a thickness qualifies and the saved auxiliary-method
                // flag is also set.
                if (補助工法_対象判定 && 補助工法判定)
                {
                    // Example: an area difference of 1.500 times 3.8 gives 5.700, which becomes
                    // the cutting quantity of this row.
                    計算数量 = 計算Util.体積計算(計算諸元.舗装面積 - 計算諸元.仮復旧面積, 3.8m);
                    var 計算式_文字 = $"舗装版破砕工×3.8　※補助工法適用";
                    var 計算式_数式 = $"{(計算諸元.舗装面積 - 計算諸元.仮復旧面積).ConvertTo3DP_Str_計算用()}×3.8＝{計算数量.ConvertTo3DP_Str_計算用()}";
                    // The kind is As whenever As is present. The thickness passed is the one
                    // chosen above, so with both As and reinforced Co the row is priced as As
                    // using the reinforced thickness.
                    var 工事種別 = As判定 ? "As" : "Co";
                    // This row takes 単価区分CODE and 施工区分CODE from the item's general fields, not the
                    // 本復旧_ fields used by every other row of this method.
                    var a_単価 = 単価Util.単価情報の取得_舗装切断工(工事種別, 補助工法_舗装切断用Co厚さ, item.単価区分CODE);
                    var 舗装版切断工工事種別 = 工事種別 == "As" ? CommonConst.計算Key.舗装復旧_舗装版切断工_As : CommonConst.計算Key.舗装復旧_舗装版切断工_Co;
                    list.Add(new 影響範囲部_舗装版破砕工()
                    {
                        Key = 舗装版切断工工事種別,
                        タイプ = 工事種別 + "切断" + Environment.NewLine + "舗装版切断工",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                        計算値 = 計算数量.ConvertTo3DP_Str_計算用(),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = a_単価.単位,
                        単価 = a_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                        CIVILコード = a_単価.CIVILコード
                    });
                }
            }
            #region 特殊ブロック
            // The special block group prices the area difference times the block thickness, for
            // both concrete breaking and its disposal.
            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                var 特B単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);
                var 特B判定文言 = "Co";
                var 処分工単価 = 単価Util.単価情報の取得_アスコン等処分工(特B判定文言, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);

                var ILB厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);


                string 計算式_文字 = "(舗装復旧面積－仮復旧面積)×特殊ブロック厚";
                string 計算式_数式 = "(" + 計算諸元.舗装面積.ConvertTo3DP_Str_計算用() + "－" + 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用() + ")" +
                    "×" + ILB厚.ConvertTo3DP_Str_計算用() +
                    "＝" + 計算Util.体積計算((計算諸元.舗装面積 - 計算諸元.仮復旧面積), ILB厚).ConvertTo3DP_Str_計算用();

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                    計算値 = 計算Util.体積計算((計算諸元.舗装面積 - 計算諸元.仮復旧面積), ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 特B単価.単位,
                    単価 = 特B単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(特B単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 特B単価.CIVILコード
                });
                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算((計算諸元.舗装面積 - 計算諸元.仮復旧面積), ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 処分工単価.単位,
                    単価 = 処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 処分工単価.CIVILコード
                });
            }
            #endregion
            #region インターロッキング
            // ILB mirrors the special block group, using its own keys and the ILB thickness.
            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧方法CODE, 本復旧))
            {
                var 特B単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);
                var 特B判定文言 = "Co";
                var 処分工単価 = 単価Util.単価情報の取得_アスコン等処分工(特B判定文言, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE);

                var ILB厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧方法CODE, 本復旧);

                string 計算式_文字 = "(舗装復旧面積－仮復旧面積)×インターロッキング厚";
                string 計算式_数式 = "(" + 計算諸元.舗装面積.ConvertTo3DP_Str_計算用() + "－" + 計算諸元.仮復旧面積.ConvertTo3DP_Str_計算用() + ")" +
                    "×" + ILB厚.ConvertTo3DP_Str_計算用() +
                    "＝" + 計算Util.体積計算((計算諸元.舗装面積 - 計算諸元.仮復旧面積), ILB厚).ConvertTo3DP_Str_計算用();

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                    計算値 = 計算Util.体積計算((計算諸元.舗装面積 - 計算諸元.仮復旧面積), ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 特B単価.単位,
                    単価 = 特B単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(特B単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 特B単価.CIVILコード
                });
                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算((計算諸元.舗装面積 - 計算諸元.仮復旧面積), ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = 処分工単価.単位,
                    単価 = 処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.本復旧_単価区分CODE),
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    CIVILコード = 処分工単価.CIVILコード
                });
            }
            #endregion
            return list;
        }
        #endregion
        #region 本復旧 舗装復旧

        /// <summary>
        /// Always uses the restoration structure and the pavement area, with the restoration price
        /// and construction categories.
        /// </summary>
        public List<本復旧_舗装復旧> 舗装復旧List作成(人孔補修工開削計算_計算諸元_本復旧 計算諸元, 人孔補修工開削入力DataModel item)
        {
            List<本復旧_舗装復旧> list = new List<本復旧_舗装復旧>();
            list.AddRange(Create舗装1cm換算List_本復旧_舗装復旧(item,
                復旧タイプ別_舗装データの取得(item.舗装構成, item.復旧方法CODE),
                計算諸元.舗装面積, item.本復旧_単価区分CODE, item.本復旧_施工区分CODE));
            return list;
        }
        #endregion
        #region 材料
        /// <summary>
        /// Always returns seven rows: four block codes chosen by construction category, followed by
        /// three fixed codes. No quantity is computed here, since 計算値 is not set on any row.
        /// </summary>
        private List<材料> 材料List作成(人孔補修工開削入力DataModel item)
        {
            List<材料> list = new List<材料>();
            List<string> 塊石人孔 = new List<string> { "CIVIL-02-001", "CIVIL-02-003", "CIVIL-02-007", "CIVIL-02-009" };
            List<string> 塊石取付管人孔 = new List<string> { "CIVIL-02-002", "CIVIL-02-004", "CIVIL-02-008", "CIVIL-02-010" };
            List<string> 塊石 = new List<string>();

            // The 昼間 category selects the first code list. Every other category selects the
            // second.
            if (item.本復旧_施工区分CODE == (int)CommonConst.施工区分.昼間)
            {
                塊石 = 塊石人孔;
            }
            else
            {
                塊石 = 塊石取付管人孔;
            }
            foreach (var i in 塊石)
            {
                //単価Code取得
                var 塊石単価 = 単価Util.単価情報の取得(i);
                var 材料名 = 単価Util.単価名称の取得(塊石単価.CIVILコード);
                // The price category is derived from the material name: names containing "緊急" get
                // 緊急工事 and every other name gets 迅速工事, both passed as the enum hash code.
                list.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 材料名,
                    施工区分 = 施工区分判定(item.本復旧_施工区分CODE),
                    単価区分 = 材料名.Contains("緊急") ? 単価区分判定(CommonConst.単価区分.緊急工事.GetHashCode()) : 単価区分判定(CommonConst.単価区分.迅速工事.GetHashCode()),
                    単位 = 単価Util.単位の取得(塊石単価.CIVILコード),
                    単価 = 塊石単価.単価コード,
                    CIVILコード = 塊石単価.CIVILコード,
                });
            }

            // The three fixed codes follow the block rows and leave both the construction and
            // price categories unset.
            List<string> as搗固め車 = new List<string>();
            as搗固め車.Add("CIVIL-03-189");
            as搗固め車.Add("CIVIL-03-190");
            as搗固め車.Add("CIVIL-03-191");
            foreach (var i in as搗固め車)
            {
                var as搗固め車単価 = 単価Util.単価情報の取得(i);
                list.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(as搗固め車単価.CIVILコード),
                    単位 = 単価Util.単位の取得(as搗固め車単価.CIVILコード),
                    単価 = as搗固め車単価.単価コード,
                    CIVILコード = as搗固め車単価.CIVILコード
                });
            }

            return list;
        }

        #endregion
        #region 本復旧_舗装復旧
        /// <summary>
        /// The method code is not used, so the restoration structure is always returned.
        /// </summary>
        private 舗装構成DataModel 復旧タイプ別_舗装データの取得(舗装構成ViewModel vm, int 復旧タイプコード)
        {
            return vm.舗装構成_本復旧;
        }

        /// <summary>
        /// Adds one row for each named surface layer (1–2) and base layer (1–4) that has a price.
        /// It then adds one row for each bitumen code on those layers and on 路盤 layers 1–4, and
        /// finally one unconditional 不陸整正工 row. Quantities are volumes or plain areas depending on
        /// the cached pavement type.
        /// </summary>
        private List<本復旧_舗装復旧> Create舗装1cm換算List_本復旧_舗装復旧(人孔補修工開削入力DataModel item, 舗装構成DataModel dm, decimal 舗装面積, int 単価区分コード, int 施工区分コード)
        {
            var base表層1_厚 = dm.表層1_厚;
            var base表層2_厚 = dm.表層2_厚;
            var base基層1_厚 = dm.基層1_厚;
            var base基層2_厚 = dm.基層2_厚;
            var base基層3_厚 = dm.基層3_厚;
            var base基層4_厚 = dm.基層4_厚;
            var base路盤1_厚 = item.舗装_左側_路盤1_厚_mm;
            var base路盤2_厚 = item.舗装_左側_路盤2_厚_mm;
            var base路盤3_厚 = item.舗装_左側_路盤3_厚_mm;
            var base路盤4_厚 = item.舗装_左側_路盤4_厚_mm;

            List<本復旧_舗装復旧> list = new List<本復旧_舗装復旧>();

            // A blank name code skips the layer entirely. Otherwise the thickness is scaled, and
            // the value, formula and price are all looked up by the same code.
            if (!string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {
                string 厚1cm換算 = 復旧用_舗装1cm換算変換(base表層1_厚);
                string 計算値 = 復旧用_計算値(dm.表層1_名称CODE, 舗装面積, 厚1cm換算);
                string 計算式 = 復旧用計算式の作成(dm.表層1_名称CODE, 舗装面積, 厚1cm換算, 計算値);
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_名称CODE, 単価区分コード, 施工区分コード);
                // Layers whose price lookup returns 単価設定なし are dropped, even though their value
                // and formula were already computed.
                if (a_単価.CIVILコード != 単価Util.単価設定なし)
                {
                    list.Add(new 本復旧_舗装復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_表層1,
                        タイプ = "表層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = a_単価.単位,
                        単価 = a_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                        CIVILコード = a_単価.CIVILコード
                    });
                }
            }
            // Surface layer 2 follows the same steps with its own key.
            if (!string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {
                string 厚1cm換算 = 復旧用_舗装1cm換算変換(base表層2_厚);
                string 計算値 = 復旧用_計算値(dm.表層2_名称CODE, 舗装面積, 厚1cm換算);
                string 計算式 = 復旧用計算式の作成(dm.表層2_名称CODE, 舗装面積, 厚1cm換算, 計算値);
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_名称CODE, 単価区分コード, 施工区分コード);
                if (a_単価.CIVILコード != 単価Util.単価設定なし)
                {
                    list.Add(new 本復旧_舗装復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_表層2,
                        タイプ = "表層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = a_単価.単位,
                        単価 = a_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                        CIVILコード = a_単価.CIVILコード
                    });
                }
            }
            // Base layers 1 to 4 repeat the steps with the label 基層 and a key for each position.
            if (!string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {
                string 厚1cm換算 = 復旧用_舗装1cm換算変換(base基層1_厚);
                string 計算値 = 復旧用_計算値(dm.基層1_名称CODE, 舗装面積, 厚1cm換算);
                string 計算式 = 復旧用計算式の作成(dm.基層1_名称CODE, 舗装面積, 厚1cm換算, 計算値);
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_名称CODE, 単価区分コード, 施工区分コード);
                if (a_単価.CIVILコード != 単価Util.単価設定なし)
                {
                    list.Add(new 本復旧_舗装復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層1,
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = a_単価.単位,
                        単価 = a_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                        CIVILコード = a_単価.CIVILコード
                    });
                }
            }
            if (!string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {
                string 厚1cm換算 = 復旧用_舗装1cm換算変換(base基層2_厚);
                string 計算値 = 復旧用_計算値(dm.基層2_名称CODE, 舗装面積, 厚1cm換算);
                string 計算式 = 復旧用計算式の作成(dm.基層2_名称CODE, 舗装面積, 厚1cm換算, 計算値);
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_名称CODE, 単価区分コード, 施工区分コード);
                if (a_単価.CIVILコード != 単価Util.単価設定なし)
                {
                    list.Add(new 本復旧_舗装復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層2,
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = a_単価.単位,
                        単価 = a_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                        CIVILコード = a_単価.CIVILコード
                    });
                }
            }
            if (!string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {
                string 厚1cm換算 = 復旧用_舗装1cm換算変換(base基層3_厚);
                string 計算値 = 復旧用_計算値(dm.基層3_名称CODE, 舗装面積, 厚1cm換算);
                string 計算式 = 復旧用計算式の作成(dm.基層3_名称CODE, 舗装面積, 厚1cm換算, 計算値);
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_名称CODE, 単価区分コード, 施工区分コード);
                if (a_単価.CIVILコード != 単価Util.単価設定なし)
                {
                    list.Add(new 本復旧_舗装復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層3,
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = a_単価.単位,
                        単価 = a_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                        CIVILコード = a_単価.CIVILコード
                    });
                }
            }
            if (!string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {
                string 厚1cm換算 = 復旧用_舗装1cm換算変換(base基層4_厚);
                string 計算値 = 復旧用_計算値(dm.基層4_名称CODE, 舗装面積, 厚1cm換算);
                string 計算式 = 復旧用計算式の作成(dm.基層4_名称CODE, 舗装面積, 厚1cm換算, 計算値);
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_名称CODE, 単価区分コード, 施工区分コード);
                if (a_単価.CIVILコード != 単価Util.単価設定なし)
                {
                    list.Add(new 本復旧_舗装復旧()
                    {
                        Key = CommonConst.計算Key.舗装復旧_基層4,
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = a_単価.単位,
                        単価 = a_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                        CIVILコード = a_単価.CIVILコード
                    });
                }
            }

            /// 瀝青材散布工
            if (!string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {
                // Bitumen rows always use the pavement area as their quantity and get their type
                // label from the bitumen code. Unlike the layer rows, they are added without
                // checking for 単価設定なし.
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工1,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            // Each bitumen position has its own key, from 瀝青材散布工1 for surface layer 1 through
            // 瀝青材散布工10 for 路盤 layer 4.
            if (!string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工2,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工3,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工4,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工5,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工6,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            // The 路盤 bitumen codes are read from the same structure, and they are also priced by
            // the pavement area.
            if (!string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工7,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工8,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工9,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {
                var 瀝青材散布判定文言 = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
                string 計算式_数式 = string.Empty;
                var a_単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 本復旧_舗装復旧()
                {
                    Key = CommonConst.計算Key.瀝青材散布工10,
                    タイプ = 瀝青材散布判定文言,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(単価区分コード),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = a_単価.単位,
                    単価 = a_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(a_単価.CIVILコード),
                    CIVILコード = a_単価.CIVILコード
                });
            }


            // This row is always added, so the list has at least one row even when no layer or
            // bitumen code is set.
            string 計算式_不陸_文字;
            string 計算式_不陸_数式;
            計算式_不陸_文字 = $"不陸整正工＝舗装面積＝{舗装面積.ConvertTo3DP_Str_計算用()}";
            計算式_不陸_数式 = string.Empty;
            // The 不陸整正工 price depends only on the price category.
            var 不陸単価 = 単価Util.単価情報の取得_不陸整正工(単価区分コード);
            list.Add(new 本復旧_舗装復旧()
            {
                Key = CommonConst.計算Key.不陸整正工,
                タイプ = "不陸整正工",
                計算式_文字 = 計算式_不陸_文字,
                計算式_数式 = 計算式_不陸_数式,
                式 = 計算式_不陸_文字,
                計算値 = 舗装面積.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(単価区分コード),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = 不陸単価.単位,
                単価 = 不陸単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(不陸単価.CIVILコード),
                CIVILコード = 不陸単価.CIVILコード
            });

            return list;
        }
        /// <summary>
        /// Divides the thickness text by 10 and formats it with fourth-decimal rounding. For
        /// example, "45" becomes 4.5 shown to three decimals.
        /// </summary>
        private string 復旧用_舗装1cm換算変換(string 舗装厚)
        {
            return ((舗装厚.ConvertToDecimal() / 10).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
        }
        /// <summary>
        /// First() on the cached pavement list throws InvalidOperationException when no entry has
        /// the code. The six listed types return area×thickness, and every other type returns the
        /// area alone. Example: area 2.800 with thickness "5.000" gives 14.000.
        /// </summary>
        private string 復旧用_計算値(string 舗装コード, decimal 復旧面積, string 舗装厚)
        {
            var d = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();
            if (d.タイプ == "As" ||
                d.タイプ == "Co" ||
                d.タイプ == "Co有筋" ||
                d.タイプ == "路盤" ||
                d.タイプ == "路盤発生材" ||
                d.タイプ == "遮断砂")
            {
                return (計算Util.体積計算(復旧面積, 舗装厚.ConvertToDecimal()).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
            }
            else
            {
                return (復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
            }
        }
        /// <summary>
        /// Mirrors the type split of 復旧用_計算値. Concrete and asphalt types label the factor 舗装厚, the
        /// base types label it 路盤厚, and the default case shows only the area and does not use 計算値.
        /// </summary>
        private string 復旧用計算式の作成(string 舗装コード, decimal 復旧面積, string 舗装厚, string 計算値)
        {
            var d = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();
            switch (d.タイプ)
            {
                case "As":
                case "Co":
                case "Co有筋":
                    return 復旧用_舗装別工種名の取得(舗装コード) + "＝" + "復旧面積" + "×" + "舗装厚" + "＝" +
                        (復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)) + "×" + 舗装厚 + "＝" + 計算値;
                case "路盤":
                case "遮断砂":
                case "路盤発生材":
                    return 復旧用_舗装別工種名の取得(舗装コード) + "＝" + "復旧面積" + "×" + "路盤厚" + "＝" +
                        (復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)) + "×" + 舗装厚 + "＝" + 計算値;

                default:
                    return 復旧用_舗装別工種名の取得(舗装コード) + "＝" + "復旧面積" + "＝" + (復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
            }
        }
        /// <summary>
        /// Maps the cached type to the displayed work name. The 路盤 types and any unlisted type fall
        /// into the default.
        /// </summary>
        private string 復旧用_舗装別工種名の取得(string 舗装コード)
        {
            var c = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();

            switch (c.タイプ)
            {
                case "As":
                    return "ｱｽﾌｧﾙﾄ舗装工";
                case "Co":
                case "Co有筋":
                    return "ｺﾝｸﾘｰﾄ舗装工";
                case "ILB":
                    return "ｲﾝﾀｰﾛｯｷﾝｸﾞ撤去設置工";
                case "特B":
                    return "特殊ﾌﾞﾛｯｸ設置工";
                case "ﾀｯｸ":
                    return "瀝青材散布工";
                case "ﾌﾟﾗｲﾑ":
                    return "瀝青材散布工";
                case "透水性ｼｰﾄ":
                    return "透水性ｼｰﾄ";
                default:
                    return "路盤工";
            }
        }

        #endregion
        #region 清算値保存データ作成
        /// <summary>
        /// For each calculation entry, adds rows from seven restoration lists that have a non-blank
        /// settlement value or a changed formula or price flag, and whose Key is not the default
        /// value. Each row is stored under a five-part key: entry ID, "本復旧", TypeName, Key and a
        /// discriminator. 計算諸元 rows are never saved.
        /// </summary>
        public void 清算値保存データ作成(人孔補修工開削計算ViewModel vm)
        {

            // 清算値
            var 清算値 = vm.人孔補修工開削清算値;

            #region 使用実績値入力データ作成
            // This constant goes into every key so these rows stay apart from other construction
            // types stored in the same collection.
            var 施工タイプ = "本復旧";
            #region 1.本復旧 計算式

            // Unlike RowCount, there is no null check on 計算DataList here.
            foreach (var item計算Data in vm.計算DataList)
            {
                #region 本復旧_人孔
                #region 本復旧 舗装版切断工
                // Each list has its own try block. An exception is only logged with the list name,
                // rows already added stay, and the following lists are still processed.
                try
                {
                    // new CommonConst.計算Key() is the enum's default value. Rows left with that key
                    // are excluded so they never enter the collection.
                    var list = item計算Data.本復旧計算.舗装版切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != new CommonConst.計算Key());
                    foreach (var item in list)
                    {
                        清算値.Add((item計算Data.人孔補修工開削ID, 施工タイプ, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception e)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ " + "本復旧" + " 舗装版切断工");
                }
                #endregion
                #region 本復旧 斜め切断工
                try
                {
                    var list = item計算Data.本復旧計算.舗装版切断工_斜め切断工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != new CommonConst.計算Key());
                    foreach (var item in list)
                    {
                        清算値.Add((item計算Data.人孔補修工開削ID, 施工タイプ, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception e)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ " + "本復旧" + " 斜め切断工");
                }
                #endregion
                #region 本復旧 仮復旧部 舗装版切断工
                try
                {
                    var list = item計算Data.本復旧計算.仮復旧部_舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != new CommonConst.計算Key());
                    foreach (var item in list)
                    {
                        // The "仮復旧部" discriminator keeps these keys apart from affected-range rows
                        // that share the same breaking keys.
                        清算値.Add((item計算Data.人孔補修工開削ID, 施工タイプ, item.TypeName, item.Key, "仮復旧部"), item);
                    }
                }
                catch (Exception e)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ " + "本復旧" + " 仮復旧部舗装版破砕工");
                }
                #endregion
                #region 本復旧 路盤(砕石)掘削
                try
                {
                    var list = item計算Data.本復旧計算.掘削工_路盤_砕石_掘削List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != new CommonConst.計算Key());
                    foreach (var item in list)
                    {
                        清算値.Add((item計算Data.人孔補修工開削ID, 施工タイプ, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception e)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ " + "本復旧" + " 路盤(砕石)掘削");
                }
                #endregion
                #region 本復旧 影響範囲部 舗装版破砕工
                try
                {
                    var list = item計算Data.本復旧計算.影響範囲部_舗装版破砕工List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != new CommonConst.計算Key());
                    foreach (var item in list)
                    {
                        // The "影響範囲部" discriminator is the counterpart of "仮復旧部" for rows that
                        // share the same breaking keys.
                        清算値.Add((item計算Data.人孔補修工開削ID, 施工タイプ, item.TypeName, item.Key, "影響範囲部"), item);
                    }
                }
                catch (Exception e)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ " + "本復旧" + " 影響範囲部舗装版破砕工");
                }
                #endregion
                #region 本復旧 舗装復旧
                try
                {
                    var list = item計算Data.本復旧計算.舗装復旧List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != new CommonConst.計算Key());
                    foreach (var item in list)
                    {
                        清算値.Add((item計算Data.人孔補修工開削ID, 施工タイプ, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception e)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ " + "本復旧" + " 舗装復旧");
                }
                #endregion
                #region 本復旧 材料
                try
                {
                    var list = item計算Data.本復旧計算.材料List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != new CommonConst.計算Key());
                    foreach (var item in list)
                    {
                        // Every material row shares the 材料 key, so its CIVIL code serves as the
                        // discriminator.
                        清算値.Add((item計算Data.人孔補修工開削ID, 施工タイプ, item.TypeName, item.Key, item.CIVILコード), item);
                    }
                }
                catch (Exception e)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ " + "本復旧" + " 材料");
                }
                #endregion
                #endregion

            }
            #endregion
            // The collection is assigned back to the view model after all entries and lists have
            // been processed.
            vm.人孔補修工開削清算値 = 清算値;
            #endregion
        }
        #endregion
    }

}
