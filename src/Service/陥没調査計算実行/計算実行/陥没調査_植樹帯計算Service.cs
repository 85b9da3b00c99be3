/*
 * Turns one manhole cross-section in a planting strip into quantity rows for the settlement
 * calculation. 計算諸元作成 must run first: it converts the view model's strings to decimals and derives
 * the areas, and its 植樹帯_計算諸元 result is passed to every other method. 計算諸元List作成 formats those
 * inputs as display rows. The four list builders split the depth at 客土厚 into a 客土 layer and the
 * road bed beneath it. Each builder produces a volume for excavation or backfill and pairs it with
 * a second row for disposal or transport. Each row carries unit-price data looked up through
 * 単価Util from the item's 単価区分CODE and 施工区分CODE.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 道路施設調査 マンホール 植樹帯計算処理
    /// </summary>
    public class 陥没調査_植樹帯計算Service : 陥没調査断面計算BaseService
    {
        /// <summary>
        /// 道路施設調査 マンホール 植樹帯計算処理
        /// 計算諸元作成
        /// </summary>
        /// <param name="基本_掘削幅"></param>
        /// <param name="断面vm"></param>
        /// <returns></returns>
        public 植樹帯_計算諸元 計算諸元作成(string 基本_掘削幅, 陥没調査断面ViewModel 断面vm)
        {
            //掘削幅
            decimal dec掘削幅 = string.IsNullOrWhiteSpace(断面vm.掘削幅) ? 基本_掘削幅.ConvertTo3DP_計算用() : 断面vm.掘削幅.ConvertTo3DP_計算用();

            //掘削延長
            decimal dec掘削延長 = 断面vm.掘削延長.ConvertTo3DP_計算用();
            // 客土厚
            decimal dec客土厚 = 断面vm.植樹帯_客土厚.ConvertTo3DP_計算用();

            //舗装控除面積
            decimal dec舗装控除面積 = 断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();

            //舗装版破砕面積
            decimal dec舗装版破砕面積 = 計算Util.面積計算(dec掘削幅, dec掘削延長) - dec舗装控除面積;

            //掘削面積
            decimal dec掘削面積 = 計算Util.面積計算(dec掘削幅, dec掘削延長);

            //埋戻面積
            decimal dec埋戻面積 = dec掘削面積;

            //復旧面積
            decimal dec復旧面積 = 計算Util.面積計算(dec掘削幅, dec掘削延長) - dec舗装控除面積;

            // 舗装控除面積 is subtracted only from 舗装版破砕面積 and 復旧面積; 掘削面積 and 埋戻面積 stay the full
            // width-by-length area. For example, width 1.000, length 2.000 and deduction 0.500
            // give 掘削面積 = 埋戻面積 = 2.000 and 破砕/復旧 = 1.500. The three depths are copied from the
            // Cal_ fields as they are; none is recomputed here.
            return new 植樹帯_計算諸元()
            {
                掘削幅 = dec掘削幅,
                掘削延長 = dec掘削延長,
                上流側掘削深 = 断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = dec舗装控除面積,
                舗装版破砕面積 = dec舗装版破砕面積,
                掘削面積 = dec掘削面積,
                埋戻面積 = dec埋戻面積,
                復旧面積 = dec復旧面積,
                客土厚 = dec客土厚
            };
        }

        /// <summary>
        /// 道路施設調査 マンホール 植樹帯計算処理
        /// 計算諸元List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成(陥没調査断面ViewModel data, 植樹帯_計算諸元 計算諸元)
        {
            // Builds four display rows, each pairing a formula string with its unit. The numbers
            // all come from the 計算諸元 already computed, so this method does no arithmetic of its
            // own.
            return new List<計算諸元>()
            {
                new 計算諸元()
                {
                    // Every value is formatted with ConvertTo3DP_Str_計算用, so the displayed figures
                    // use the same three-decimal formatting as the other rows in this class.
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                },
                new 計算諸元()
                {
                    式=$"平均掘削深＝（上流側掘削深＋下流側掘削深）/2{Environment.NewLine}（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                },
                new 計算諸元()
                {
                    式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                },
                new 計算諸元()
                {
                    式 = $"客土厚＝{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                },
            };
        }

        /// <summary>
        /// 道路施設調査 マンホール 植樹帯計算処理
        /// 掘削工 客土掘削List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<客土掘削工> 掘削工_客土掘削List作成(陥没調査断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            // Returns a list even when nothing is produced, so callers can iterate the result
            // without a null check.
            List<客土掘削工> result = new List<客土掘削工>();

            //客土厚が0の場合は出力しない
            if (計算諸元.客土厚 == 0)
            {
                // A 客土 thickness of exactly zero means there is no 客土 layer to excavate, so the
                // caller gets an empty list.
                return result;
            }

            //客土掘削量
            decimal dec客土掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.客土厚);

            //単価情報
            var tanka20 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // Uses the same "路床" lookups as the road-bed excavation, so 客土 excavation and its
            // disposal are priced with the road-bed excavation and disposal unit prices.
            var tanka33 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            //文字
            string Key客 = "掘削面積×客土厚";
            // For example, 掘削面積 2.000 and 客土厚 0.300 display as 2.000×0.300＝0.600.
            string 数式客 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{dec客土掘削量.ConvertTo3DP_Str_計算用()}";

            //Key客
            result.Add(new 客土掘削工()
            {
                Key = CommonConst.計算Key.客土掘削_掘削工,
                タイプ = "客土掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = Key客,
                計算式_数式 = 数式客,
                式 = $"{Key客}{Environment.NewLine}{数式客}",
                計算値 = dec客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = tanka20.単位,
                単価 = tanka20.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka20.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka20.CIVILコード,
            });

            //客土掘削量
            result.Add(new 客土掘削工()
            {
                Key = CommonConst.計算Key.客土掘削_発生土処分工,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝客土掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝客土掘削量",
                計算値 = dec客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = tanka33.単位,
                単価 = tanka33.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka33.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka33.CIVILコード,
            });

            // Holds exactly two rows whose 計算値 are equal: the excavation itself and disposal of
            // the same volume.
            return result;
        }

        /// <summary>
        /// 道路施設調査 マンホール 植樹帯計算処理
        /// 掘削工 路床掘削List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(陥没調査断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            // Reads the deduction with ConvertToDecimal rather than the 3DP conversion used for
            // the other inputs.
            List<掘削工_路床掘削> result = new List<掘削工_路床掘削>();
            //掘削控除量
            decimal dec掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            //路床掘削量
            decimal data1 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.客土厚) - dec掘削控除量;

            //単価情報
            var tanka20 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // The road bed is the depth left below the 客土 layer. For example, area 2.000, 平均掘削深
            // 1.200, 客土厚 0.300 and deduction 0.100 give 2.000×0.900−0.100＝1.700.
            var tanka33 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            //文字
            string Key値tank20;
            string 式tank20;
            // This branch changes only the displayed text. data1 is computed the same way either
            // way, and with a zero 客土厚 the subtraction has no effect, so the shorter formula is
            // shown.
            if (計算諸元.客土厚 > 0)
            {
                Key値tank20 = "掘削面積×(平均掘削深－客土厚)－掘削控除量";
                式tank20 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()})－{dec掘削控除量.ConvertTo3DP_Str_計算用()}＝{data1.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                Key値tank20 = "掘削面積×平均掘削深－掘削控除量";
                式tank20 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{dec掘削控除量.ConvertTo3DP_Str_計算用()}＝{data1.ConvertTo3DP_Str_計算用()}";
            }

            // Excavation row carrying the computed road-bed volume and the 路床 excavation unit
            // price.
            result.Add(new 掘削工_路床掘削()
            {
                Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = Key値tank20,
                計算式_数式 = 式tank20,
                式 = $"{Key値tank20}{Environment.NewLine}{式tank20}",
                計算値 = data1.ConvertTo3DP_Str_計算用(),
                単位 = tanka20.単位,
                単価 = tanka20.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka20.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka20.CIVILコード
            });

            // The disposal row repeats data1, so the soil disposed of always equals the road-bed
            // excavation volume.
            result.Add(new 掘削工_路床掘削()
            {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = data1.ConvertTo3DP_Str_計算用(),
                単位 = tanka33.単位,
                単価 = tanka33.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka33.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka33.CIVILコード
            });

            // Unlike the 客土 builders there is no zero guard, so both rows are returned even when
            // the volume is zero or negative.
            return result;
        }

        /// <summary>
        /// 道路施設調査 マンホール 植樹帯計算処理
        /// 埋戻工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成(陥没調査断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            // Backfill below the 客土 layer uses 埋戻面積, which equals 掘削面積, times the remaining depth,
            // minus the backfill deduction.
            List<埋戻工> result = new List<埋戻工>();

            //data1
            decimal data1 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.客土厚) - (item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal());

            //単価情報
            var tanka25 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // The transport price also depends on 改良土運搬方法CODE, while the backfill price depends
            // only on 単価区分CODE.
            var tanka28 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            //文字
            string Key値tank25;
            string 式tank25;
            // As in the road-bed excavation, this branch only chooses the formula text shown;
            // data1 is unaffected.
            if (計算諸元.客土厚 > 0)
            {
                Key値tank25 = "埋戻面積×(平均掘削深－客土厚)－埋戻控除量";
                // The deduction is displayed from the raw string via StrConvertTo3DP_Str, while
                // the subtracted value came from ConvertToDecimal.
                式tank25 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()})－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{data1.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                Key値tank25 = "埋戻面積×平均掘削深－埋戻控除量";
                式tank25 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{data1.ConvertTo3DP_Str_計算用()}";
            }

            //添字25
            result.Add(new 埋戻工()
            {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = Key値tank25,
                計算式_数式 = 式tank25,
                式 = $"{Key値tank25}{Environment.NewLine}{式tank25}",
                計算値 = data1.ConvertTo3DP_Str_計算用(),
                単位 = tanka25.単位,
                単価 = tanka25.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka25.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka25.CIVILコード
            });

            //添字28
            result.Add(new 埋戻工()
            {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = data1.ConvertTo3DP_Str_計算用(),
                単位 = tanka28.単位,
                単価 = tanka28.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka28.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka28.CIVILコード
            });

            // Two rows sharing data1: backfill and its transport. The transport row has no タイプ
            // set.
            return result;
        }

        /// <summary>
        /// 道路施設調査 マンホール 植樹帯計算処理
        /// 客土埋戻工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<客土埋戻工> 客土埋戻工List作成(陥没調査断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            // Kept in step with 掘削工_客土掘削List作成: with no 客土 layer, neither its excavation nor its
            // backfill is produced.
            List<客土埋戻工> result = new List<客土埋戻工>();

            //客土厚が0の場合は出力しない
            if (計算諸元.客土厚 == 0)
            {
                // Zero thickness yields an empty list, not null.
                return result;
            }

            //客土埋戻量
            decimal dec客土埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.客土厚);

            //単価情報の取得
            var tanka25 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // Same lookups as 埋戻工List作成, so the 客土 layer is priced as ordinary backfill plus
            // transport.
            var tanka28 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            string Key客 = "埋戻面積×客土厚";
            // For example, 2.000×0.300＝0.600. Added to the backfill below the layer (2.000×0.900),
            // this covers the full 平均掘削深 of 1.200 before the deduction.
            string 式客 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{dec客土埋戻量.ConvertTo3DP_Str_計算用()}";
            //添字25
            result.Add(new 客土埋戻工()
            {
                Key = CommonConst.計算Key.客土埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = Key客,
                計算式_数式 = 式客,
                式 = $"{Key客}{Environment.NewLine}{式客}",
                計算値 = dec客土埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = tanka25.単位,
                単価 = tanka25.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka25.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka25.CIVILコード
            });

            //添字28
            result.Add(new 客土埋戻工()
            {
                Key = CommonConst.計算Key.客土埋戻_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = dec客土埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = tanka28.単位,
                単価 = tanka28.単価コード,
                単価名称 = 単価Util.単価名称の取得(tanka28.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = tanka28.CIVILコード
            });

            // Backfill and transport rows with the same 客土埋戻量.
            return result;
        }
    }
}
