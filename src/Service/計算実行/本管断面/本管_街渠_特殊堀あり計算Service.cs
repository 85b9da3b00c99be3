/*
 * Works out the quantities for a main-pipe cross-section whose gutter part uses a special
 * excavation size. 計算諸元作成 turns the view-model values into rounded decimals and derives the areas
 * and thicknesses from them. 計算諸元List作成 turns that result into formula rows for display. The two
 * other List作成 methods use the same 街渠_計算諸元 to build the road-bed excavation rows and the backfill
 * rows, so 計算諸元作成 must run first. In each row method, a base-class helper first fills the
 * pipe-deduction rows and returns their total. The method then inserts its own main rows at
 * indexes 0 and 1, ahead of those deduction rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dapper;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    /// <summary>
    /// Declares no fields of its own, so each call depends only on its arguments and the cached
    /// master data. The pipe-deduction helpers and 単価区分判定/施工区分判定 come from the base service.
    /// </summary>
    public class 本管_街渠_特殊堀あり計算Service : 本管断面計算BaseService
    {
        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <returns></returns>
        public 街渠_計算諸元 計算諸元作成(string 本管_掘削幅, 本管断面ViewModel 本管断面vm)
        {
            // Width and depth come from the gutter special-excavation fields of the view model,
            // not from the 本管_掘削幅 argument. Every input is rounded to three decimals before any
            // arithmetic.
            decimal 掘削幅 = 本管断面vm.街渠_特殊堀幅.ConvertTo3DP_計算用();
            decimal 掘削深 = 本管断面vm.街渠_特殊堀高.ConvertTo3DP_計算用();
            decimal 掘削延長 = 本管断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 共通_掘削埋戻_舗装控除面積 = 本管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();

            // 街渠面積 and 復旧面積 subtract the pavement deduction, while 掘削面積 and 埋戻面積 keep the full
            // width×length. For example, width 1.200, length 10.000 and deduction 2.000 give 掘削面積
            // 12.000 and 街渠面積 10.000.
            decimal 街渠面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 共通_掘削埋戻_舗装控除面積;
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            decimal 埋戻面積 = 掘削面積;
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 共通_掘削埋戻_舗装控除面積;
            decimal 前厚 = 本管断面vm.街渠_前厚.ConvertTo3DP_計算用();
            decimal 後厚 = 本管断面vm.街渠_後厚.ConvertTo3DP_計算用();
            // The apron thickness is the mean of the front and back thicknesses, rounded again.
            // For example, 0.150 and 0.200 give 0.175.
            decimal エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();
            decimal 砕石厚 = 本管断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            decimal 調整Co厚 = 本管断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();
            // Concrete thickness adds the adjustment layer, and the total also adds the
            // crushed-stone base. For example, 0.175 + 0.050 = 0.225, and 0.225 + 0.100 = 0.325.
            decimal Co厚 = エプロン平均厚 + 調整Co厚;
            decimal 総厚 = エプロン平均厚 + 調整Co厚 + 砕石厚;

            // The upstream, downstream and average depths are copied from the precomputed Cal_
            // fields, not derived here.
            return new 街渠_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                掘削深 = 掘削深,
                上流側掘削深 = 本管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 本管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 本管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 共通_掘削埋戻_舗装控除面積,
                街渠面積 = 街渠面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                エプロン平均厚 = エプロン平均厚,
                前厚 = 前厚,
                後厚 = 後厚,
                基礎砕石厚 = 砕石厚,
                調整Co厚 = 調整Co厚,
                Co厚 = Co厚,
                総厚 = 総厚,
                ブロック施工タイプ = 本管断面vm.街渠_ブロック施工タイプCODE,
            };
        }

        /// <summary>
        /// 計算諸元の作成
        /// </summary>
        public List<計算諸元> 計算諸元List作成(
            本管断面ViewModel data
            ,
            街渠_計算諸元 計算諸元)
        {
            // Only two rows are produced: the dimensions in length units, then the
            // excavation/backfill area formula. The other derived values are not listed.
            List<計算諸元> 計算諸元List = new List<計算諸元>();

            計算諸元List.Add(new 計算諸元
            {
                式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}" +
                $" 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm,
            });


            計算諸元List.Add(new 計算諸元
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積,
            });

            return 計算諸元List;
        }



        /// <summary>
        /// 掘削工（路床掘削）算出情報
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(
            本管断面ViewModel item
            , bool is施工単価使用
            , int 既設取付管CODE
            , int 既設本管CODE
            , int 新設本管CODE
            , 街渠_計算諸元 計算諸元,
            bool is本管基礎掘削あり)
        {
            List<掘削工_路床掘削> data = new List<掘削工_路床掘削>();

            // The helper appends the pipe-deduction rows to data and returns their summed volume.
            // It runs before the Insert calls so that the main rows end up in front of its rows.
            decimal 管控除総数量 = 共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設本管CODE, 計算諸元, data, is本管基礎掘削あり);

            //掘削工

            var 新設本管情報 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);

            //管基礎高Hをｍに変換
            decimal 管基礎高Hm = 新設本管情報 == null
                ? decimal.Zero
                : 新設本管情報.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            // The manual excavation deduction comes from the view-model string. It is subtracted
            // in both branches below.
            decimal 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            var 単価情報_路床掘削工 = 単価Util.単価情報の取得_本管路床_掘削工(item.単価区分CODE);

            decimal 掘削工 = 0;
            string 掘削工_計算式 = string.Empty;
            string 掘削工_数式 = string.Empty;
            // If the new pipe ID is not found in the cached pipe list, 管基礎高Hm is zero and both
            // branches give the same value. For example, area 12.000, depth 1.500 and foundation
            // 200 mm (0.200 m) give 12.000×1.300 = 15.600 before deductions, against 18.000
            // without the foundation.
            if (is本管基礎掘削あり == false)
            {
                掘削工 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深)
                    - 管控除総数量
                    - 掘削控除量;

                掘削工_計算式 = "掘削面積×掘削深－管控除－掘削控除量";
                掘削工_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管控除総数量.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{掘削工.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                //本管基礎掘削ありの場合は管基礎厚を差し引いて計算
                掘削工 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深 - 管基礎高Hm)
                    - 管控除総数量
                    - 掘削控除量;

                掘削工_計算式 = "掘削面積×(掘削深－管基礎厚)－管控除－掘削控除量";
                掘削工_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管基礎高Hm.ConvertTo3DP_Str_計算用()})－{管控除総数量.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{掘削工.ConvertTo3DP_Str_計算用()}";
            }

            // Index 0 puts the excavation row ahead of every deduction row the helper added. The
            // formula text and the numeric trace are joined in 式 on two lines.
            data.Insert(0, new 掘削工_路床掘削
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 掘削工_計算式,
                計算式_数式 = 掘削工_数式,
                式 = 掘削工_計算式 + Environment.NewLine + 掘削工_数式,
                計算値 = 掘削工.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報_路床掘削工.単位,
                単価 = 単価情報_路床掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_路床掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_路床掘削工.CIVILコード,
            });
            // The disposal unit price is chosen from the fixed "路床" category together with the
            // unit-price, construction and disposal-method codes.
            var 単価情報_発生土処分工 = 単価Util.単価情報の取得_発生土処分工("路床",
                item.単価区分CODE,
                item.施工区分CODE,
                item.発生土処分方法CODE);
            // Index 1 keeps the disposal row right after the excavation row. Its formula sets it
            // equal to the road-bed excavation volume.
            data.Insert(1, new 掘削工_路床掘削
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 掘削工.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報_発生土処分工.単位,
                単価 = 単価情報_発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_発生土処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_発生土処分工.CIVILコード
            });



            // Resulting order: excavation, then disposal, then the helper's pipe-deduction rows.
            return data;

        }

        /// <summary>
        /// 埋戻工算出情報
        /// </summary>
        public List<埋戻工> 埋戻工List作成(
            本管断面ViewModel item
            , bool is複数断面
            , decimal 合計掘削延長
            , string 本管補修延長
            , bool is施工単価使用
            , int 新設取付管CODE
            , int 既設本管CODE
            , int 新設本管CODE
            , 街渠_計算諸元 計算諸元,
            bool is本管基礎掘削あり)
        {
            List<埋戻工> data = new List<埋戻工>();


            // This helper also takes the multi-section flag, the summed excavation length and the
            // repair length. Like the excavation helper, it adds its deduction rows to data and
            // returns their total volume.
            decimal 管控除総数量 = 共通_埋戻工_管控除List作成(item
                , is複数断面
                , 合計掘削延長
                , 本管補修延長
                , is施工単価使用
                , 新設取付管CODE
                , 既設本管CODE
                , 新設本管CODE
                , 計算諸元
                , data
                , is本管基礎掘削あり);


            // Uses the same lookup as the excavation method, so a missing pipe entry again means
            // zero foundation height.
            var 新設本管情報 = CacheDataStore.管List.FirstOrDefault(a => a.ID == 新設本管CODE);

            //管基礎高Hをｍに変換
            decimal 管基礎高Hm = 新設本管情報 == null
                ? decimal.Zero
                : 新設本管情報.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            // The backfill unit price depends only on the unit-price category code.
            var 単価情報_埋戻工 = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);

            decimal 埋戻工 = 0;
            string 埋戻工_計算式 = string.Empty;
            string 埋戻工_数式 = string.Empty;
            if (is本管基礎掘削あり == false)
            {
                // Following its formula text, the backfill volume is area × depth minus the pipe
                // deduction and the backfill deduction. For example, 12.000×1.500 = 18.000 before
                // deductions. The deduction string is converted twice, once to a decimal for the
                // value and once to a three-decimal string for the trace.
                埋戻工 = 計算Util.面積計算(計算諸元.埋戻面積, 計算諸元.掘削深)
                    - 管控除総数量
                    - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

                埋戻工_計算式 = "埋戻面積×掘削深－管控除－埋戻控除量";
                埋戻工_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管控除総数量.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                //本管基礎掘削ありの場合は管基礎厚を差し引いて計算
                埋戻工 = 計算Util.面積計算(計算諸元.埋戻面積, 計算諸元.掘削深 - 管基礎高Hm)
                    - 管控除総数量
                    - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

                埋戻工_計算式 = "埋戻面積×(掘削深－管基礎厚)－管控除－埋戻控除量";
                埋戻工_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管基礎高Hm.ConvertTo3DP_Str_計算用()})－{管控除総数量.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工.ConvertTo3DP_Str_計算用()}";
            }


            // Index 0 places the backfill row ahead of the helper's deduction rows.
            data.Insert(0, new 埋戻工
            {

                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 埋戻工_計算式,
                計算式_数式 = 埋戻工_数式,
                式 = 埋戻工_計算式 + Environment.NewLine + 埋戻工_数式,
                計算値 = 埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報_埋戻工.単位,
                単価 = 単価情報_埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_埋戻工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_埋戻工.CIVILコード,
            });


            // The transport unit price is chosen by the unit-price, construction and improved-soil
            // transport-method codes.
            var 単価情報_改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // The transport row carries the same volume as the backfill row and sits directly
            // after it at index 1.
            data.Insert(1, new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報_改良土運搬工.単位,
                単価 = 単価情報_改良土運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_改良土運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報_改良土運搬工.CIVILコード,
            });
            // Resulting order: backfill, then transport, then the helper's pipe-deduction rows.
            return data;
        }






    }
}
