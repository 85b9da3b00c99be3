/*
 * Builds the calculation breakdown for the excavation part of a machine-based manhole repair and
 * gathers the rows the user has adjusted. CreateViewModel first derives the shared dimensions
 * once: construction diameter, construction area, the deduction for the existing frame, and the
 * net pavement-breaking area. Those dimensions and the raw input item then feed six independent
 * list builders. Each builder emits display rows that pair a formula string and quantity with
 * unit-price data looked up through 単価Util and 単価区分判定 / 施工区分判定. RowCount sizes a grid from the
 * longest resulting breakdown. 清算値保存データ作成 walks the finished rows later and indexes the edited
 * ones by a composite key.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Service.人孔補修工機械計算
{
    public class 人孔補修工機械_掘削_計算実行Service : 計算BaseService
    {


        public 人孔補修工機械_掘削埋戻_即日仮復旧計算ViewModel CreateViewModel(人孔補修工機械入力DataModel item)
        {
            // The view model starts empty, and every list property below is replaced with a
            // freshly built list, so calling this twice never mixes results.
            人孔補修工機械_掘削埋戻_即日仮復旧計算ViewModel vm = new 人孔補修工機械_掘削埋戻_即日仮復旧計算ViewModel();

            // 計算諸元 must be built first because the 計算諸元, 舗装版破砕工 and 復旧 lists read its diameter and
            // areas. The Coこわし, 内部補修 and 材料 lists depend only on the input item.
            人孔補修工機械計算_計算諸元 計算諸元 = 計算諸元作成(item);
            vm.計算諸元List = 計算諸元List作成(計算諸元, item);
            vm.舗装版破砕工List = 舗装版破砕工List作成(計算諸元, item);
            vm.人孔材料CoこわしList = 人孔材料CoこわしList作成(item);
            vm.復旧List = 復旧List作成(計算諸元, item);
            vm.人孔内部補修List = 人孔内部補修List作成(item);
            vm.材料List = 材料List作成(item);
            return vm;
        }

        public int RowCount(人孔補修工機械計算ViewModel vm)
        {
            // A null or empty 計算DataList returns 0 rather than letting Max throw on an empty
            // sequence.
            if (vm.計算DataList == null || !vm.計算DataList.Any())
            {
                return 0;
            }

            // For each calculation entry this sums the row counts of all six lists, then takes the
            // largest sum over all entries. For example, entries totalling 9 and 12 rows give 12.
            // Every entry's 掘削埋戻_即日仮復旧計算 and its six lists must be non-null for the sum to be
            // taken.
            return vm.計算DataList.Select(a => a.掘削埋戻_即日仮復旧計算.計算諸元List.Count() +
                a.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Count() +
                a.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList.Count() +
                a.掘削埋戻_即日仮復旧計算.復旧List.Count() +
                a.掘削埋戻_即日仮復旧計算.人孔内部補修List.Count() +
                a.掘削埋戻_即日仮復旧計算.材料List.Count()).Max();
        }


        /// <summary>
        /// 計算諸元List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<計算諸元> 計算諸元List作成(人孔補修工機械計算_計算諸元 計算諸元, 人孔補修工機械入力DataModel item)
        {
            // Produces three fixed display rows: diameter, area, and net breaking area. タイプ is
            // blank on each. The values come already computed from 計算諸元; only their 3-decimal
            // string form is produced here.
            List<計算諸元> list = new List<計算諸元>
            {
                new 計算諸元
                {
                    タイプ = "",
                    式 = string.Format("施工径＝{0}", 計算諸元.施工径.ConvertTo3DP_Str_計算用()),
                    単位 = 単位.長さm,
                },

                new 計算諸元
                {
                    タイプ = "",
                    式 = string.Format("施工面積＝施工径^2×π／4＝{0}", 計算諸元.施工面積.ConvertTo3DP_Str_計算用()),
                    単位 = 単位.面積,
                },
                new 計算諸元
                {
                    タイプ = "",
                    式 = string.Format("舗装版破砕面積＝施工面積－既設鉄枠面積＝{0}－{1}＝{2}", 計算諸元.施工面積.ConvertTo3DP_Str_計算用(), 計算諸元.既設口環_鉄枠面積.ConvertTo3DP_Str_計算用(), 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                    単位 = 単位.面積,
                },
            };

            return list;
        }

        /// <summary>
        /// An existing-lid code of -1 means no lid, so the frame deduction is 0. Any other code is
        /// looked up in CacheDataStore.人孔蓋List and its 舗装控除面積m2 is rounded to 3 decimals before
        /// use. A code with no matching ID makes First throw InvalidOperationException.
        /// </summary>
        private 人孔補修工機械計算_計算諸元 計算諸元作成(人孔補修工機械入力DataModel item)
        {
            // The diameter arrives as text in metres and is converted to decimal. Every area and
            // volume below derives from this value.
            decimal 施工径 = item.施工径_m.ConvertToDecimal();
            // The result of 面積計算_円 is divided by 4. The formula text in 計算諸元List作成 describes this
            // value as 施工径^2×π／4.
            decimal 施工面積 = 計算Util.面積計算_円(施工径) / 4;

            // すでに入っている鉄枠を除く
            decimal 既設口環_鉄枠面積 = item.既設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(item.既設人孔蓋CODE)).First().舗装控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            // The net area is the construction area minus the frame deduction. For example, 1.131
            // − 0.400 = 0.731. No lower bound is applied here, so a deduction larger than the area
            // would carry a negative value into every volume below.
            decimal temp断面舗装版破砕面積 = 施工面積 - 既設口環_鉄枠面積;

            人孔補修工機械計算_計算諸元 人孔補修工機械計算_計算諸元 = new 人孔補修工機械計算_計算諸元
            {
                施工径 = 施工径,
                施工面積 = 施工面積,
                舗装版破砕面積 = temp断面舗装版破砕面積,
                既設口環_鉄枠面積 = 既設口環_鉄枠面積
            };
            return 人孔補修工機械計算_計算諸元;
        }

        /// <summary>
        /// 舗装版破砕工List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<舗装版破砕工> 舗装版破砕工List作成(人孔補修工機械計算_計算諸元 計算諸元, 人孔補修工機械入力DataModel item)
        {
            // The four pavement checks below are separate ifs, not else-ifs, so a surface layer
            // holding several materials yields one disposal row per material found.
            List<舗装版破砕工> list = new List<舗装版破砕工>();

            // The As and Co thicknesses and volumes are computed before the branches and used only
            // inside their own branch. Each volume is 舗装版破砕面積 × thickness via 計算Util.体積計算.
            decimal temp断面As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, 2, false);
            decimal temp舗装版破砕_As処分アスコン等処分工量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, temp断面As厚);

            decimal temp断面Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, 2, false);
            decimal temp舗装版破砕_Co処分アスコン等処分工量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, temp断面Co厚);

            // アスファルト舗装であれば
            if (舗装Util.Is表基層にAs含む(item.舗装構成, 2, false))
            {
                // Asphalt disposal uses the "As" price variant. The unit-price classification and
                // construction classification codes from the input select the concrete price
                // entry.
                単価EntityDataModel data = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
                string temp = "アスコン等処分工＝舗装版破砕面積×As厚＝";
                // The formula string shows area, thickness and result, each formatted to 3
                // decimals. It is stored both as 計算式_文字 and as 式.
                temp += string.Format("{0}×{1}＝{2}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(), temp断面As厚.ConvertTo3DP_Str_計算用(), temp舗装版破砕_As処分アスコン等処分工量.ConvertTo3DP_Str_計算用());

                list.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分",
                    計算式_文字 = temp,
                    式 = string.Format("{0}", temp),
                    計算値 = temp舗装版破砕_As処分アスコン等処分工量.ConvertTo3DP_Str_計算用(),

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            // コンクリートであれば
            if (舗装Util.Is表基層にCo含む(item.舗装構成, 2, false))
            {
                // Reinforced concrete in the surface layer switches the price lookup to "Co有筋".
                // Otherwise the plain "Co" entry is used; the volume is the same either way.
                単価EntityDataModel data = 単価Util.単価情報の取得_アスコン等処分工(舗装Util.Is表基層に有筋Co含む(item.舗装構成, 2, false) ? "Co有筋" : "Co", item.単価区分CODE, item.施工区分CODE);
                string temp = "アスコン等処分工＝舗装版破砕面積×Co厚＝";
                temp += string.Format("{0}×{1}＝{2}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(), temp断面Co厚.ConvertTo3DP_Str_計算用(), temp舗装版破砕_Co処分アスコン等処分工量.ConvertTo3DP_Str_計算用());

                list.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = temp,
                    式 = string.Format("{0}", temp),
                    計算値 = temp舗装版破砕_Co処分アスコン等処分工量.ConvertTo3DP_Str_計算用(),

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            // 特殊ブロックであれば
            if (舗装Util.Is表基層に特B含む(item.舗装構成, 2, false))
            {
                // Special blocks are priced with the plain "Co" disposal entry and shown with タイプ
                // "Co処分". Their own Key keeps them distinct from the concrete row when the edited
                // rows are saved.
                単価EntityDataModel data = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                decimal temp断面特B厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, 2, false);
                // The block thickness is read separately through 表基層から特B厚の取得, so this volume is
                // independent of the Co thickness computed above.
                decimal temp舗装版破砕_特B処分アスコン等処分工量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, temp断面特B厚);
                string temp = "アスコン等処分工＝舗装版破砕面積×特殊ブロック厚＝";
                temp += string.Format("{0}×{1}＝{2}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(), temp断面特B厚.ConvertTo3DP_Str_計算用(), temp舗装版破砕_特B処分アスコン等処分工量.ConvertTo3DP_Str_計算用());

                list.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = temp,
                    式 = string.Format("{0}", temp),
                    計算値 = temp舗装版破砕_特B処分アスコン等処分工量.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    CIVILコード = data.CIVILコード
                });
            }
            // インターロッキング工であれば
            if (舗装Util.Is表基層にILB含む(item.舗装構成, 2, false))
            {
                // Interlocking blocks follow the same pattern as special blocks: "Co" price,
                // "Co処分" type, their own thickness and a dedicated Key.
                単価EntityDataModel data = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                decimal temp断面ILB厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, 2, false);
                decimal temp舗装版破砕_ILB処分アスコン等処分工量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, temp断面ILB厚);
                string temp = "アスコン等処分工＝舗装版破砕面積×インターロッキング厚＝";
                temp += string.Format("{0}×{1}＝{2}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(), temp断面ILB厚.ConvertTo3DP_Str_計算用(), temp舗装版破砕_ILB処分アスコン等処分工量.ConvertTo3DP_Str_計算用());

                list.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = temp,
                    式 = string.Format("{0}", temp),
                    計算値 = temp舗装版破砕_ILB処分アスコン等処分工量.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    CIVILコード = data.CIVILコード
                });
            }

            return list;
        }

        /// <summary>
        /// 人孔材料CoこわしList作成
        /// </summary>
        /// <param name="item"></param>
        public List<人孔材料Coこわし> 人孔材料CoこわしList作成(人孔補修工機械入力DataModel item)
        {
            // An empty list results when neither adjustment block code is 1 or more.
            List<人孔材料Coこわし> list = new List<人孔材料Coこわし>();

            // When block 2 is set, both blocks are looked up and their Coこわし量m3 values added.
            // Block 1 is read by First here too, so a block-2 entry requires a valid block-1 code.
            // Each value is rounded to 3 decimals before summing, so the shown parts add up
            // exactly. For example, 0.050 + 0.030 gives 0.080.
            if (item.調整ブロック2CODE >= 1)
            {
                decimal 調整ブロック1厚 = CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック1CODE)).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                decimal 調整ブロック2厚 = CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック2CODE)).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                decimal 調整ブロック厚Sum = 調整ブロック1厚 + 調整ブロック2厚;

                string temp = "アスコン等処分工＝Coこわし量＝";
                temp += string.Format("{0}＋{1}＝{2}", 調整ブロック1厚.ConvertTo3DP_Str_計算用(), 調整ブロック2厚.ConvertTo3DP_Str_計算用(), 調整ブロック厚Sum.ConvertTo3DP_Str_計算用());

                人孔材料Coこわし 人孔材料 = new 人孔材料Coこわし();

                // The same "Co" disposal price applies whether one or two blocks are broken up.
                // The braces that follow only scope the property assignments.
                単価EntityDataModel data = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                {
                    人孔材料.Key = 計算Key.人孔材料Coこわし_調整ブロック_Co処分;
                    人孔材料.タイプ = "調整ﾌﾞﾛｯｸCo処分";
                    人孔材料.計算式_文字 = temp;
                    人孔材料.式 = temp;

                    人孔材料.計算値 = 調整ブロック厚Sum.ConvertTo3DP_Str_計算用();
                    // 清算値 starts empty. 清算値保存データ作成 treats a blank 清算値 as unedited unless a change
                    // flag is set.
                    人孔材料.清算値 = string.Empty;

                    人孔材料.単位 = data.単位;
                    人孔材料.単価 = data.単価コード;
                    人孔材料.単価名称 = 単価Util.単価名称の取得(data.CIVILコード);
                    人孔材料.単価区分 = 単価区分判定(item.単価区分CODE);
                    人孔材料.施工区分 = 施工区分判定(item.施工区分CODE);
                    人孔材料.CIVILコード = data.CIVILコード;
                }
                list.Add(人孔材料);
            }
            else if (item.調整ブロック1CODE >= 1)
            {
                // With only block 1 present, the formula shows the single amount without a sum.
                decimal 調整ブロック1厚 = CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック1CODE)).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

                string temp = "アスコン等処分工＝Coこわし量＝" + 調整ブロック1厚.ConvertTo3DP_Str_計算用();

                単価EntityDataModel data = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                list.Add(new 人孔材料Coこわし()
                {
                    Key = 計算Key.人孔材料Coこわし_調整ブロック_Co処分,
                    タイプ = "調整ﾌﾞﾛｯｸCo処分",
                    計算式_文字 = temp,
                    式 = temp,
                    計算値 = 調整ブロック1厚.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }

            return list;
        }


        #region 復旧
        /// <summary>
        /// 復旧List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<復旧> 復旧List作成(人孔補修工機械計算_計算諸元 計算諸元, 人孔補修工機械入力DataModel item)
        {
            List<復旧> list = new List<復旧>();

            #region 人孔蓋
            {
                // The lid removal-and-installation quantity is the fixed text "1". It is used as
                // the displayed formula suffix and as 計算値.
                string tempKoushuCode = "1";
                string tmepKoushu = "撤去据付工＝" + tempKoushuCode;
                string tmepKoushu2 = string.Empty;

                // This price lookup uses the special diameter code, the method code and the
                // computed diameter, not 施工区分CODE. 施工区分 is still filled from the input for
                // display.
                単価EntityDataModel data = 単価Util.単価情報の取得_機械_人孔蓋撤去据付工(item.単価区分CODE, item.特殊施工径CODE, item.工法CODE, 計算諸元.施工径);

                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_人孔蓋_撤去据付工,
                    タイプ = "人孔蓋",
                    計算式_文字 = tmepKoushu,
                    計算式_数式 = tmepKoushu2,
                    式 = tmepKoushu + tmepKoushu2,
                    計算値 = tempKoushuCode,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }

            {
                // The lid row and frame row are always added with a fixed quantity of "1.000".
                // Both are chosen only by the new lid code, and they carry no 単価区分 or 施工区分.
                単価EntityDataModel data = 単価Util.単価情報の取得_人孔蓋(item.新設人孔蓋CODE);
                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_人孔蓋_蓋,
                    式 = 単価Util.単価名称の取得(data.CIVILコード),
                    計算値 = "1.000",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = "人孔蓋",
                    CIVILコード = data.CIVILコード
                });
            }
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_人孔蓋枠(item.新設人孔蓋CODE);
                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_人孔蓋_蓋枠,
                    式 = 単価Util.単価名称の取得(data.CIVILコード),
                    計算値 = "1.000",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = "人孔蓋枠",
                    CIVILコード = data.CIVILコード
                });
            }
            // The year-display cap row is skipped when the new lid code falls within 9 to 14
            // inclusive. For example, codes 8 and 15 get a cap row, while 9 and 14 do not.
            if (9 > item.新設人孔蓋CODE || 14 < item.新設人孔蓋CODE)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_人孔蓋年号表示キャップ(item.新設人孔蓋CODE);
                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_人孔蓋_年号表示キャップ,
                    式 = 単価Util.単価名称の取得(data.CIVILコード),
                    計算値 = "1.000",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = "人孔ｷｬｯﾌﾟ",
                    CIVILコード = data.CIVILコード
                });
            }

            #endregion

            #region 調整ブロック
            // The two adjustment blocks are checked independently here. Unlike 人孔材料CoこわしList作成,
            // block 2 alone still produces its own row when block 1 is below 1.
            if (item.調整ブロック1CODE >= 1)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_調整ブロック(item.調整ブロック1CODE);
                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_調整ブロック_ブロック1,
                    式 = 単価Util.単価名称の取得(data.CIVILコード),
                    計算値 = "1.000",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = "人孔調整ﾌﾞﾛｯｸ",
                    CIVILコード = data.CIVILコード
                });
            }
            if (item.調整ブロック2CODE >= 1)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_調整ブロック(item.調整ブロック2CODE);
                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_調整ブロック_ブロック2,
                    式 = 単価Util.単価名称の取得(data.CIVILコード),
                    計算値 = "1.000",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = "人孔調整ﾌﾞﾛｯｸ",
                    CIVILコード = data.CIVILコード
                });
            }
            #endregion



            #region アンカーボルト据付工
            // Anchor bolt rows are skipped only when the count text is exactly "" or "0". Any
            // other text produces both the installation-work row and the bolt material row.
            if (item.アンカーボルト数 != "" && item.アンカーボルト数 != "0")
            {
                // The raw count string is used unchanged as 計算値 for the installation row.
                string temp数 = item.アンカーボルト数;
                string temp数2 = "ｱﾝｶｰﾎﾞﾙﾄ据付工＝" + temp数;
                string temp数3 = string.Empty;

                単価EntityDataModel data = 単価Util.単価情報の取得_アンカーボルト据付工(item.単価区分CODE, item.施工区分CODE);

                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_アンカーボルト_据付工,
                    タイプ = "ｱﾝｶｰﾎﾞﾙﾄ",
                    計算式_文字 = temp数2,
                    計算式_数式 = temp数3,
                    式 = temp数2 + temp数3,
                    計算値 = temp数,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });

                // The material row converts the same count to decimal and formats it with
                // ConvertTo3DP_Str_計算用. Its price entry needs no input codes.
                decimal 合計 = item.アンカーボルト数.ConvertToDecimal();
                単価EntityDataModel data2 = 単価Util.単価情報の取得_アンカーボルト();
                list.Add(new 復旧()
                {
                    Key = 計算Key.復旧_アンカーボルト,
                    式 = 単価Util.単価名称の取得(data2.CIVILコード),
                    計算値 = 合計.ConvertTo3DP_Str_計算用(),
                    単位 = data2.単位,
                    単価 = data2.単価コード,
                    単価名称 = "ｱﾝｶｰﾎﾞﾙﾄ",
                    CIVILコード = data2.CIVILコード
                });
            }
            #endregion

            return list;
        }
        #endregion



        #region 人孔内部補修
        /// <summary>
        /// 人孔内部補修List作成
        /// </summary>
        /// <param name="item"></param>
        public List<人孔内部補修> 人孔内部補修List作成(人孔補修工機械入力DataModel item)
        {
            // Each repair slot is tested on its own count, converted to decimal. Any slot whose
            // count is above 0 adds one row, and all added rows share this single list.
            List<人孔内部補修> list = new List<人孔内部補修>();

            #region 内副管取付工
            // Each slot's price is selected by its own pipe-size and height codes. 計算値 is the raw
            // count text, and 式 joins the price entry's 名称 and 形状 with a space.
            if (item.副管据付工_内副管1_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管取付工(item.副管据付工_内副管1_本管径CODE, item.副管据付工_内副管1_副管高CODE);

                // Slots 1 to 3 use separate Keys, so the same repair type entered in several slots
                // stays distinct when the edited rows are saved.
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_内副管取付工1,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.副管据付工_内副管1_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            if (item.副管据付工_内副管2_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管取付工(item.副管据付工_内副管2_本管径CODE, item.副管据付工_内副管2_副管高CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_内副管取付工2,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.副管据付工_内副管2_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });

            }
            if (item.副管据付工_内副管3_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管取付工(item.副管据付工_内副管3_本管径CODE, item.副管据付工_内副管3_副管高CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_内副管取付工3,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.副管据付工_内副管3_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            #endregion
            #region 足掛撤去取付工
            // The step-iron price depends only on the unit-price classification code, so there is
            // one row at most for this work.
            if (item.足掛金物撤去据付本数.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_足掛金物撤去取付工(item.単価区分CODE);

                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_足掛金物撤去取付工,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.足掛金物撤去据付本数,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            #endregion

            #region 副管撤去工
            // The removal price is chosen by the pipe-height code alone; no main-pipe size enters
            // the lookup.
            if (item.副管撤去工_内副管1_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管撤去工(item.副管撤去工_内副管1_副管高CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_内副管撤去工1,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.副管撤去工_内副管1_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            if (item.副管撤去工_内副管2_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管撤去工(item.副管撤去工_内副管2_副管高CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_内副管撤去工2,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.副管撤去工_内副管2_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            if (item.副管撤去工_内副管3_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管撤去工(item.副管撤去工_内副管3_副管高CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_内副管撤去工3,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.副管撤去工_内副管3_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            #endregion

            #region 特殊内副管取付工
            // Special pipe fitting uses one combined code for pipe size, manhole shape and drop as
            // the price key.
            if (item.特殊内副管取付工_内副管1_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_特殊内副管取付工(item.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_特殊内副管取付工1,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.特殊内副管取付工_内副管1_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            if (item.特殊内副管取付工_内副管2_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_特殊内副管取付工(item.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_特殊内副管取付工2,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.特殊内副管取付工_内副管2_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }
            if (item.特殊内副管取付工_内副管3_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_特殊内副管取付工(item.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE);
                list.Add(new 人孔内部補修()
                {
                    Key = 計算Key.人孔内部補修_特殊内副管取付工3,
                    式 = data.名称 + " " + data.形状,
                    計算値 = item.特殊内副管取付工_内副管3_箇所,
                    清算値 = string.Empty,

                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });
            }

            #endregion

            return list;
        }
        #endregion




        #region 材料
        /// <summary>
        /// 材料List作成
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<材料> 材料List作成(人孔補修工機械入力DataModel item)
        {
            // Material rows come from fixed code lists rather than from input quantities. Their
            // 計算値 is left unset here.
            List<材料> list = new List<材料>();

            // Each group holds four unit-price codes. Exactly one group is used, depending on the
            // construction classification.
            List<string> ｼｰﾙ共通 = new List<string> { "CIVIL-02-001", "CIVIL-02-003", "CIVIL-02-007", "CIVIL-02-009" };
            List<string> ﾏﾏ穴用共通 = new List<string> { "CIVIL-02-002", "CIVIL-02-004", "CIVIL-02-008", "CIVIL-02-010" };

            List<string> CIVIL_CODE = new List<string>();
            // Only the 昼間 classification selects the first group; every other value, including
            // unexpected ones, falls to the second.
            if (item.施工区分CODE == (int)CommonConst.施工区分.昼間)
            {
                CIVIL_CODE = ｼｰﾙ共通;
            }
            else
            {
                CIVIL_CODE = ﾏﾏ穴用共通;
            }

            foreach (string str in CIVIL_CODE)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得(str);
                var name = 単価Util.単価名称の取得(data.CIVILコード);
                // 単価区分 is set from the looked-up name rather than the input. A name containing
                // "緊急" is marked 緊急工事, and all others 迅速工事. GetHashCode on these enum values
                // yields their underlying integer for 単価区分判定.
                list.Add(new 材料()
                {
                    Key = 計算Key.材料,
                    式 = name,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単価区分 = name.Contains("緊急") ? 単価区分判定(単価区分.緊急工事.GetHashCode()) : 単価区分判定(単価区分.迅速工事.GetHashCode()),
                    単位 = 単価Util.単位の取得(data.CIVILコード),
                    単価 = data.単価コード,
                    CIVILコード = data.CIVILコード,
                });
            }

            // Three further fixed codes are appended for every input. These rows carry no 施工区分 or
            // 単価区分.
            List<string> CIVILDatas = new List<string>();

            CIVILDatas.Add("CIVIL-03-189");
            CIVILDatas.Add("CIVIL-03-190");
            CIVILDatas.Add("CIVIL-03-191");

            foreach (var data in CIVILDatas)
            {
                // 式 and 単位 are fetched again by CIVILコード from the price data instead of read from
                // the entity's own fields, matching the loop above.
                単価EntityDataModel ent = 単価Util.単価情報の取得(data);
                list.Add(new 材料()
                {
                    Key = 計算Key.材料,
                    式 = 単価Util.単価名称の取得(ent.CIVILコード),
                    単位 = 単価Util.単位の取得(ent.CIVILコード),
                    単価 = ent.単価コード,
                    CIVILコード = ent.CIVILコード
                });

            }

            return list;
        }
        #endregion

        /// <summary>
        /// 復旧タイプ別_舗装データの取得
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public 舗装構成DataModel 復旧タイプ別_舗装データの取得(舗装構成ViewModel vm, int 復旧タイプコード)
        {
            // The repair-type code picks one of four pavement structures. Codes 0, 3, 5, 8, 11 and
            // 14, plus any unlisted code, give 仮復旧_路盤先行なし. Codes 1, 4, 6, 9, 12 and 15 give
            // 仮復旧_路盤先行あり. Codes 2 and 10 give 本復旧, and 7 and 13 give 委託復旧.
            switch (復旧タイプコード)
            {
                case 0: return vm.舗装構成_仮復旧_路盤先行なし;

                case 1: return vm.舗装構成_仮復旧_路盤先行あり;

                case 2: return vm.舗装構成_本復旧;

                case 3: return vm.舗装構成_仮復旧_路盤先行なし;

                case 4: return vm.舗装構成_仮復旧_路盤先行あり;

                case 5: return vm.舗装構成_仮復旧_路盤先行なし;

                case 6: return vm.舗装構成_仮復旧_路盤先行あり;

                case 7: return vm.舗装構成_委託復旧;

                case 8: return vm.舗装構成_仮復旧_路盤先行なし;

                case 9: return vm.舗装構成_仮復旧_路盤先行あり;

                case 10: return vm.舗装構成_本復旧;

                case 11: return vm.舗装構成_仮復旧_路盤先行なし;

                case 12: return vm.舗装構成_仮復旧_路盤先行あり;

                case 13: return vm.舗装構成_委託復旧;

                case 14: return vm.舗装構成_仮復旧_路盤先行なし;

                case 15: return vm.舗装構成_仮復旧_路盤先行あり;


                default: return vm.舗装構成_仮復旧_路盤先行なし;
            }
        }

        public void 清算値保存データ作成(人孔補修工機械計算ViewModel vm)
        {
            // Every key built here carries the fixed work category "掘削" alongside the record ID,
            // the row's TypeName and its Key.
            string 工事工種 = "掘削";
            // The tuple key must be unique per dictionary entry, because Add rejects duplicates.
            var dic = new Dictionary<(string 基情CODE, string 工事工種, string タイプ, CommonConst.計算Key key, string CIVILコード), 工種データ>();

            foreach (var item in vm.計算DataList)
            {
                // A row is kept when its 清算値 is not blank or either change flag is set, and its
                // Key is not なし.
                try
                {
                    // Non-material lists use "" as the CIVILコード part of the key, since their Keys
                    // already separate the rows.
                    item.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Where(a => (string.IsNullOrWhiteSpace(a.清算値) == false || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.なし).ToList().ForEach(a => dic.Add((item.人孔補修工機械ID, 工事工種, a.TypeName, a.Key, ""), a));
                }
                catch (System.Exception)
                {
                    // If Add throws on a duplicate key, the rows added before it stay in the
                    // dictionary. The remaining rows of that list are dropped, and only a debug
                    // log line records it; the loop then goes on with the next list and record.
                    LogService.OutputDebugLog("Error:清算値保存データ 人孔補修工機械 舗装版破砕工");
                }
                try
                {
                    item.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList.Where(a => (string.IsNullOrWhiteSpace(a.清算値) == false || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.なし).ToList().ForEach(a => dic.Add((item.人孔補修工機械ID, 工事工種, a.TypeName, a.Key, ""), a));
                }
                catch (System.Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 人孔補修工機械 人孔材料Coこわし");
                }
                try
                {
                    item.掘削埋戻_即日仮復旧計算.復旧List.Where(a => (string.IsNullOrWhiteSpace(a.清算値) == false || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.なし).ToList().ForEach(a => dic.Add((item.人孔補修工機械ID, 工事工種, a.TypeName, a.Key, ""), a));
                }
                catch (System.Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 人孔補修工機械 復旧");
                }
                try
                {
                    item.掘削埋戻_即日仮復旧計算.人孔内部補修List.Where(a => (string.IsNullOrWhiteSpace(a.清算値) == false || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.なし).ToList().ForEach(a => dic.Add((item.人孔補修工機械ID, 工事工種, a.TypeName, a.Key, ""), a));
                }
                catch (System.Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 人孔補修工機械 人孔内部補修");
                }
                try
                {
                    // All material rows share Key 計算Key.材料, so CIVILコード is included in the key
                    // here. For example, two edited materials with different codes then map to two
                    // separate entries instead of colliding.
                    item.掘削埋戻_即日仮復旧計算.材料List.Where(a => (string.IsNullOrWhiteSpace(a.清算値) == false || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != 計算Key.なし).ToList().ForEach(a => dic.Add((item.人孔補修工機械ID, 工事工種, a.TypeName, a.Key, a.CIVILコード), a));
                }
                catch (System.Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 人孔補修工機械 材料");
                }

            }
            // The previous 人孔補修工機械清算値 is replaced whole, so only the rows collected in this pass
            // remain.
            vm.人孔補修工機械清算値 = dic;
        }
    }
}
