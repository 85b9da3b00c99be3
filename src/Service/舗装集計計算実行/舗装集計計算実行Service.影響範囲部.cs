/*
 * Builds the priced line items for the influence range of the main restoration. The first method
 * covers pavement breaking, cutting under the auxiliary method, asphalt and concrete disposal, and
 * concrete breaking under interlocking or special blocks. The second covers blocking-sand
 * excavation and its disposal. Both take area totals from 計算諸元 and the input row, ask 舗装Util which
 * materials the surface and base layers contain and how thick they are, and ask 単価Util for unit,
 * price code and CIVIL code. Each appended entry carries a key, a label, formula text and a
 * three-decimal value. Only the first method reads saved project data, to get the auxiliary-method
 * flag.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        #region 本復旧本体 舗装版破砕工
        /// <summary>
        /// 舗装版破砕工リストの初期化
        /// </summary>
        /// <returns></returns>
        private List<影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List作成(
            舗装集計計算_計算諸元 計算諸元,
            舗装集計入力DataModel item) 
        {
            // Rows are appended in a fixed order: breaking, cutting, As disposal, plain Co,
            // reinforced Co, ILB, then special block. When none of the five material flags is
            // true, no branch adds anything and the list comes back empty.
            var list = new List<影響範囲部_舗装版破砕工>();

            // Several flags can be true at once, for example As plus ILB, and the branches below
            // depend on those combinations.
            bool Is_AS = false;
            bool Is_Co_無筋 = false;
            bool Is_Co_有筋 = false;
            bool Is_ILB = false;
            bool Is_TB = false;

            // Each thickness stays 0 unless its material is present, so later checks such as ">
            // 0.15" are false for absent materials.
            decimal decimal_As厚 = 0m;
            decimal decimal_Co厚 = 0m;
            decimal decimal_Co厚_有筋 = 0m;
            decimal decimal_ILB厚 = 0m;
            decimal decimal_TB厚 = 0m;

            // Single thickness that feeds the price lookups. The later if-blocks overwrite it, so
            // the last material present wins, in the order As, plain Co, reinforced Co, ILB,
            // special block.
            decimal decimal_厚 = 0m;

            //As際Or Co際を判定
            Is_AS = 舗装Util.本復旧計算用_影響範囲部_Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE);
            Is_Co_無筋 = 舗装Util.本復旧計算用_影響範囲部_Is表基層に無筋Co含む(item.舗装構成, item.復旧タイプCODE);
            Is_Co_有筋 = 舗装Util.本復旧計算用_影響範囲部_Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE);
            Is_ILB = 舗装Util.本復旧計算用_影響範囲部_Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE);
            Is_TB = 舗装Util.本復旧計算用_影響範囲部_Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE);

            //各材料の厚さを取得
            if (Is_AS)
            {
                decimal_As厚 = 舗装Util.本復旧計算用_影響範囲部_As厚の取得(item.舗装構成, item.復旧タイプCODE);
                decimal_厚 = decimal_As厚;
            }
            // With As 0.05 and plain Co 0.20 both present, decimal_厚 ends as 0.20 here. With ILB
            // also present it would end as the ILB thickness.
            if (Is_Co_無筋)
            {
                decimal_Co厚 = 舗装Util.本復旧計算用_影響範囲部_無筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                decimal_厚 = decimal_Co厚;
            }
            if (Is_Co_有筋)
            {
                decimal_Co厚_有筋 = 舗装Util.本復旧計算用_影響範囲部_有筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                decimal_厚 = decimal_Co厚_有筋;
            }
            if (Is_ILB)
            {
                decimal_ILB厚 = 舗装Util.本復旧計算用_影響範囲部_ILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                decimal_厚 = decimal_ILB厚;
            }
            if (Is_TB)
            {
                decimal_TB厚 = 舗装Util.本復旧計算用_影響範囲部_特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                decimal_厚 = decimal_TB厚;
            }

            //アスコンor無筋Coor有筋Co
            var タイプ_文字_As_Coor = 舗装Util.本復旧計算用_影響範囲部_表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);

            // The prefix from 舗装Util is only a default. The As flag replaces it with "As", and
            // either Co flag then replaces that with "Co", so a structure with both As and Co is
            // priced as "Co".
            if (Is_AS) 
            {
                タイプ_文字_As_Coor = "As";
            }

            if (Is_Co_無筋 | Is_Co_有筋)
            {
                タイプ_文字_As_Coor = "Co";
            }


            //単価情報
            var model = 単価Util.単価情報の取得_舗装版破砕工(タイプ_文字_As_Coor, decimal_厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.本復旧単独, false);
            // Breaking quantity is the self-burden pavement area minus the temporary-restoration
            // area, for example 12.500 − 4.000 = 8.500. It is computed once and reused by the
            // breaking rows below.
            decimal decimal_std = 計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計;
            var 計算式_文字 = $"舗装版破砕工＝舗装復旧面積－仮復旧面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}＝{decimal_std.ConvertTo3DP_Str_計算用()}";
            // Breaking rows carry no numeric formula, so this starts empty. The same variable is
            // reassigned by each later block before its row is built.
            var 計算式_数式 = string.Empty;
            // The auxiliary-method flag is read from the saved project data, not from the input
            // row, so it applies to every row calculated for the project.
            var flg_補助工法 = DataStore.工事情報_保存データ呼出().舗装版破砕工_本復旧_補助工法;
            // With As or Co present, the flag on, and the chosen thickness above 0.15, the price
            // is fetched again. It is requested as "As" at a fixed 0.15 under the 舗装集計 calculation
            // type with the final argument true, replacing the earlier model. The label then also
            // reads "As舗装版破砕". For example, Co 0.20 with the flag on gives the As 0.15 price.
            if ((Is_AS | Is_Co_無筋 | Is_Co_有筋) && flg_補助工法 && decimal_厚 > 0.15m)
            {
                タイプ_文字_As_Coor = "As";
                model = 単価Util.単価情報の取得_舗装版破砕工(タイプ_文字_As_Coor, 0.15m, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.舗装集計, true);
            }

            // Without blocks, one breaking row is added whenever As or Co is present. It always
            // uses the As breaking key, even when the label says Co.
            if (!Is_ILB && !Is_TB && (Is_AS | Is_Co_無筋 | Is_Co_有筋))
            {
                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_As_舗装版破砕,
                    タイプ = タイプ_文字_As_Coor + "舗装版破砕",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = decimal_std.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = model.単位,

                    単価 = model.単価コード,
                    単価名称 = 単価Util.単価名称の取得(model.CIVILコード),
                    CIVILコード = model.CIVILコード,
                });
            }

            // With interlocking or special blocks, a breaking row is added only when As is
            // present. Concrete under blocks is priced instead as concrete breaking in the Co
            // blocks further down.
            if (Is_ILB | Is_TB)
            {
                if (Is_AS)
                {
                    list.Add(new 影響範囲部_舗装版破砕工()
                    {
                        Key = CommonConst.計算Key.本復旧_As_舗装版破砕,
                        タイプ = タイプ_文字_As_Coor + "舗装版破砕",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        式 = 計算式_文字,
                        計算値 = decimal_std.ConvertTo3DP_Str_計算用(),

                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = model.単位,

                        単価 = model.単価コード,
                        単価名称 = 単価Util.単価名称の取得(model.CIVILコード),
                        CIVILコード = model.CIVILコード,
                    });
                }
            }



            // Cutting under the auxiliary method is considered only for structures without blocks.
            if (!Is_ILB && !Is_TB)
            {
                // Each thickness is checked against its own flag, not against decimal_厚. With As
                // 0.10 and plain Co 0.20, the Co test makes this true.
                bool Is_厚15超 = (Is_AS && decimal_As厚 > 0.15m)
                    || (Is_Co_無筋 && decimal_Co厚 > 0.15m)
                    || (Is_Co_有筋 && decimal_Co厚_有筋 > 0.15m);

                if (Is_厚15超 & flg_補助工法)
                {
                    // Same area difference as the breaking quantity, with 3.8 passed as the second
                    // factor. The displayed formula shows that difference times 3.8.
                    decimal decimal_体積 = 計算Util.体積計算(計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計, 3.8m);

                    計算式_文字 = $"舗装版破砕工×3.8　※補助工法適用";
                    計算式_数式 = $"{(計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計).ConvertTo3DP_Str_計算用()}×3.8＝{decimal_体積.ConvertTo3DP_Str_計算用()}";

                    // When As and Co are both present the cutting row is labelled and keyed as As.
                    // This differs from the breaking label, which is Co in that case.
                    string s_As_Coor = Is_AS ? "As" : "Co";

                    // Cutting price is looked up with the last-set thickness and the price
                    // category only; the construction category is not passed.
                    var 吹付けM = 単価Util.単価情報の取得_舗装切断工(s_As_Coor, decimal_厚, item.単価区分CODE);

                    // The key follows the As/Co choice so that the As and Co cutting rows stay
                    // distinct.
                    var key = s_As_Coor == "As" ? CommonConst.計算Key.本復旧_As_舗装切断工_補助工法 : CommonConst.計算Key.本復旧_Co_舗装切断工_補助工法;

                    list.Add(new 影響範囲部_舗装版破砕工()
                    {
                        Key = key,
                        タイプ = s_As_Coor + "切断" + Environment.NewLine + "舗装版切断工",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                        計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 吹付けM.単位,

                        単価 = 吹付けM.単価コード,
                        単価名称 = 単価Util.単価名称の取得(吹付けM.CIVILコード),
                        CIVILコード = 吹付けM.CIVILコード,
                    });
                }
            }

            // As disposal volume uses the self-burden pavement area. The Co, ILB and special-block
            // volumes below use 舗装_面積合計 instead, so those two totals are not interchangeable here.
            if (Is_AS)
            {
                // Volume is area difference times As thickness. For example, (8.000 − 2.000) with
                // thickness 0.050 is shown as "(8.000－2.000)×0.050＝" plus the result.
                decimal decimal_体積 = 計算Util.体積計算(計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計, decimal_As厚);

                計算式_文字 = $"(舗装復旧面積－仮復旧面積)×As厚";
                計算式_数式 = $"({計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{decimal_As厚.ConvertTo3DP_Str_計算用()}＝{decimal_体積.ConvertTo3DP_Str_計算用()}";

                var item_as = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_As_アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                    計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = item_as.単位,

                    単価 = item_as.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_as.CIVILコード),
                    CIVILコード = item_as.CIVILコード,
                });
            }
            
            // Plain concrete uses the full pavement area total minus the temporary area, times the
            // plain Co thickness.
            if (Is_Co_無筋)
            {
                decimal decimal_体積 = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, decimal_Co厚);

                計算式_文字 = $"(舗装復旧面積－仮復旧面積)×Co厚";
                計算式_数式 = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{decimal_Co厚.ConvertTo3DP_Str_計算用()}＝{decimal_体積.ConvertTo3DP_Str_計算用()}";

                // Both prices are fetched up front, because which one is used depends on whether
                // blocks are present.
                var item_t3 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var item_t4 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                // Without blocks, the single Co row is priced as disposal of "Co". With ILB or
                // special block it is priced as concrete breaking, and a separate disposal row
                // follows.
                var model_Co = !(Is_ILB | Is_TB) ? item_t4 : item_t3;
                var タイプ = !(Is_ILB | Is_TB) ? "Coこわし" + Environment.NewLine + "アスコン等処分工" : "Coこわし" + Environment.NewLine + "コンクリートこわし工";

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_Co_アスコン等処分工_無筋Co,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                    計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = model_Co.単位,

                    単価 = model_Co.単価コード,
                    単価名称 = 単価Util.単価名称の取得(model_Co.CIVILコード),
                    CIVILコード = model_Co.CIVILコード,
                });

                // The disposal row reuses the breaking volume unchanged, which is why its formula
                // reads "disposal = breaking quantity" with no numeric part.
                if (Is_ILB | Is_TB)
                {
                    list.Add(new 影響範囲部_舗装版破砕工()
                    {
                        Key = CommonConst.計算Key.本復旧_Co処分_Co無筋,
                        タイプ = "Co処分",
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = "アスコン等処分工＝Coこわし量",
                        計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = item_t4.単位,

                        単価 = item_t4.単価コード,
                        単価名称 = 単価Util.単価名称の取得(item_t4.CIVILコード),
                        CIVILコード = item_t4.CIVILコード,
                    });
                }
            }
            // Same structure as the plain-concrete block, but thickness comes from the reinforced
            // value and disposal is looked up as "Co有筋". It also has its own keys, so both Co
            // blocks can add rows for one item.
            if (Is_Co_有筋)
            {
                decimal decimal_体積 = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, decimal_Co厚_有筋);

                計算式_文字 = $"(舗装復旧面積－仮復旧面積)×Co厚";
                計算式_数式 = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{decimal_Co厚_有筋.ConvertTo3DP_Str_計算用()}＝{decimal_体積.ConvertTo3DP_Str_計算用()}";

                var item_t3 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var item_t4 = 単価Util.単価情報の取得_アスコン等処分工("Co有筋", item.単価区分CODE, item.施工区分CODE);

                // Same switch as for plain concrete: disposal price without blocks,
                // concrete-breaking price with ILB or special block.
                var model_Co = !(Is_ILB | Is_TB) ? item_t4 : item_t3;
                var タイプ = !(Is_ILB | Is_TB) ? "Coこわし" + Environment.NewLine + "アスコン等処分工" : "Coこわし" + Environment.NewLine + "コンクリートこわし工";

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_Co_アスコン等処分工_有筋Co,
                    タイプ = タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                    計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = model_Co.単位,

                    単価 = model_Co.単価コード,
                    単価名称 = 単価Util.単価名称の取得(model_Co.CIVILコード),
                    CIVILコード = model_Co.CIVILコード,
                });

                if (Is_ILB | Is_TB)
                {
                    list.Add(new 影響範囲部_舗装版破砕工()
                    {
                        Key = CommonConst.計算Key.本復旧_Co処分_Co有筋,
                        タイプ = "Co処分",
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = "アスコン等処分工＝Coこわし量",
                        計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = item_t4.単位,

                        単価 = item_t4.単価コード,
                        単価名称 = 単価Util.単価名称の取得(item_t4.CIVILコード),
                        CIVILコード = item_t4.CIVILコード,
                    });
                }
            }
            // Interlocking block always yields two rows: concrete breaking and "Co" disposal, both
            // with the same volume. There is no block-free alternative here.
            if (Is_ILB)
            {
                // Volume uses ILB thickness, which is set only when Is_ILB is true, so it is never
                // 0 merely because another material overwrote decimal_厚.
                decimal decimal_体積 = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, decimal_ILB厚);

                計算式_文字 = $"(舗装復旧面積－仮復旧面積)×インターロッキング厚";
                計算式_数式 = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{decimal_ILB厚.ConvertTo3DP_Str_計算用()}＝{decimal_体積.ConvertTo3DP_Str_計算用()}";

                var item_t3 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var item_t4 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_Co_コンクリートこわし工_ILB,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                    計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = item_t3.単位,

                    単価 = item_t3.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_t3.CIVILコード),
                    CIVILコード = item_t3.CIVILコード,
                });

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_Co処分_ILB,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = item_t4.単位,

                    単価 = item_t4.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_t4.CIVILコード),
                    CIVILコード = item_t4.CIVILコード,
                });
            }
            // Special block follows the same two-row pattern as ILB with its own thickness and
            // keys. When both ILB and special block are present, both pairs are added.
            if (Is_TB)
            {
                decimal decimal_体積 = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, decimal_TB厚);

                計算式_文字 = $"(舗装復旧面積－仮復旧面積)×特殊ブロック厚";
                計算式_数式 = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{decimal_TB厚.ConvertTo3DP_Str_計算用()}＝{decimal_体積.ConvertTo3DP_Str_計算用()}";

                var item_t3 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var item_t4 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_Co_コンクリートこわし工_特B,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                    計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = item_t3.単位,

                    単価 = item_t3.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_t3.CIVILコード),
                    CIVILコード = item_t3.CIVILコード,
                });

                list.Add(new 影響範囲部_舗装版破砕工()
                {
                    Key = CommonConst.計算Key.本復旧_Co処分_特B,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),

                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = item_t4.単位,

                    単価 = item_t4.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_t4.CIVILコード),
                    CIVILコード = item_t4.CIVILコード,
                });
            }

            // Callers receive rows in the order they were appended; they are not re-sorted here.
            return list;
        }

        #endregion


        #region 本復旧本体 掘削工 路盤掘削＋遮断砂＋発生土処分工（処分）
        /// <summary>
        /// 範囲影響部 掘削工　路盤掘削＋遮断砂＋発生土処分工（処分）
        /// </summary>
        /// <returns></returns>
        private List<影響範囲部_掘削工_路盤掘削_遮断砂> 影響範囲部_掘削工_路盤_遮断砂List作成(
            舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Either empty or exactly two rows: excavation then disposal, both with the same
            // volume.
            var list = new List<影響範囲部_掘削工_路盤掘削_遮断砂>();

            //遮断砂厚を取得
            decimal decimal_遮断砂厚 = 舗装Util.本復旧計算用_影響範囲部_遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);

            // Roadbed-first restoration types get no blocking-sand rows. The thickness fetched
            // above is not used in that case.
            if (Is路盤先行(item.復旧タイプCODE)) { return list; }
            // A sand thickness of 0 or a roadbed self-burden area of 0 also returns the empty
            // list, so no zero-quantity rows are produced.
            if (decimal_遮断砂厚 == 0 || 計算諸元.路盤_自己負担面積合計 == 0) { return list; }

            // Unlike the pavement rows, this uses the roadbed self-burden area minus the temporary
            // area, times sand thickness. For example, (10.000 − 3.000) with thickness 0.100 is
            // shown as "(10.000－3.000)×0.100＝" plus the result.
            decimal decimal_体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計 - 計算諸元.仮復旧_面積合計, decimal_遮断砂厚);

            string 計算式_文字 = "(路盤復旧面積－仮復旧面積)×遮断砂厚";
            string 計算式_数式 = $"({計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{decimal_遮断砂厚.ConvertTo3DP_Str_計算用()}＝{decimal_体積.ConvertTo3DP_Str_計算用()}";

            // Excavation price depends only on the price category. Disposal price also depends on
            // the construction category and the surplus-soil disposal method code of the input
            // row.
            var item_1 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);
            var item_2 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);


            // 清算値 is left empty on both rows; only 計算値 is filled here.
            list.Add(new 影響範囲部_掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.本復旧_遮断砂掘削掘削工,
                タイプ = "遮断砂掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,

                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単位 = item_1.単位,

                単価 = item_1.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_1.CIVILコード),
                CIVILコード = item_1.CIVILコード,
            });

            // Disposal quantity equals the excavated sand volume, so its formula is text only and
            // its value repeats decimal_体積.
            list.Add(new 影響範囲部_掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.本復旧_遮断砂処分,
                タイプ = "遮断砂処分",
                計算式_文字 = "発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝遮断砂掘削量",
                計算値 = decimal_体積.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,

                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単位 = item_2.単位,

                単価 = item_2.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_2.CIVILコード),
                CIVILコード = item_2.CIVILコード,
            });

            // Both rows or none are returned, never just one.
            return list;
        }
        #endregion
    }
}
