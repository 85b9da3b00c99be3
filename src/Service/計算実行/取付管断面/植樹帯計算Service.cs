/*
 * Handles a planting-strip section where a 客土 layer sits above the subgrade. 客土 excavation and
 * backfill are billed on their own as area×客土厚. The common subgrade-excavation and backfill
 * routines receive a copy whose 平均掘削深 is reduced by 客土厚, and afterwards their first row's formula
 * text is rewritten to show the subtraction. Every builder takes the object from 計算諸元作成, so that
 * must be built first.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.取付管断面
{
    /// <summary>
    /// 取付管計算Service（植樹帯用）。客土の層は客土掘削・客土埋戻で計上し、路床掘削と埋戻の深さから客土厚を除く
    /// </summary>
    public class 植樹帯計算Service : 取付管断面計算BaseService
    {
        public 植樹帯_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            var 計算諸元 = 取付管本管_計算諸元作成<植樹帯_計算諸元>(取付管_掘削幅, 取付管断面vm);
            // A zero 客土厚 makes both 客土 builders return empty lists.
            計算諸元.客土厚 = 取付管断面vm.植樹帯_客土厚.ConvertTo3DP_計算用();
            return 計算諸元;
        }

        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 植樹帯_計算諸元 計算諸元)
        {
            var list = 取付管本管_計算諸元List作成(計算諸元);
            list.Add(掘削面積_計算諸元(計算諸元));
            list.Add(new 計算諸元 { 式 = $"客土厚＝{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}", 単位 = 単位.長さm });
            return list;
        }

        /// <summary>
        /// 客土掘削量＝掘削面積×客土厚と、その発生土処分。客土厚がなければ作らない
        /// </summary>
        public List<客土掘削工> 掘削工_客土掘削List作成(取付管断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            var list = new List<客土掘削工>();
            // Zero means there is no 客土 layer, so neither the excavation nor its disposal is
            // billed.
            if (計算諸元.客土厚 == 0)
            {
                return list;
            }

            // Example: 掘削面積 3.600 and 客土厚 0.300 give 1.080, which is billed twice, once as
            // excavation and once as disposal.
            decimal 客土掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.客土厚);
            単価EntityDataModel 掘削工単価 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // Disposal is priced as 路床 soil with the item's 施工区分 and 発生土処分方法 codes.
            単価EntityDataModel 発生土処分工単価 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            string 計算式_文字 = "掘削面積×客土厚";
            string 計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{客土掘削量.ConvertTo3DP_Str_計算用()}";

            list.Add(new 客土掘削工
            {
                Key = CommonConst.計算Key.客土掘削_掘削工,
                タイプ = $"客土掘削{Environment.NewLine}掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                計算値 = 客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 掘削工単価.単位,
                単価 = 掘削工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(掘削工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 掘削工単価.CIVILコード
            });
            // The disposal row repeats the excavated volume and has no numeric formula.
            list.Add(new 客土掘削工
            {
                Key = CommonConst.計算Key.客土掘削_発生土処分工,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝客土掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝客土掘削量",
                計算値 = 客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工単価.単位,
                単価 = 発生土処分工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工単価.CIVILコード
            });
            return list;
        }

        /// <summary>
        /// 路床掘削量＝掘削面積×(平均掘削深－客土厚)－管控除－掘削控除量
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item, bool 施工単価使用, int 既設取付管CODE, 植樹帯_計算諸元 計算諸元)
        {
            // The common routine works on the reduced-depth copy, so its volume excludes the 客土
            // layer already billed in 掘削工_客土掘削List作成.
            var list = 共通_掘削工_路床掘削List作成(item, 施工単価使用, 既設取付管CODE, 客土厚を除いた計算諸元(計算諸元));
            // Only the first returned row is rewritten; its numeric formula is expected to start
            // with 面積×depth.
            客土厚を式に表示(list[0], 計算諸元.掘削面積, 計算諸元);
            return list;
        }

        /// <summary>
        /// 埋戻量＝埋戻面積×(平均掘削深－客土厚)－管控除－埋戻控除量
        /// </summary>
        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 植樹帯_計算諸元 計算諸元)
        {
            // Backfill likewise uses the reduced depth, so the 客土 layer is not counted twice.
            var list = 共通_埋戻工List作成(item, 施工単価使用, 新設取付管CODE, 客土厚を除いた計算諸元(計算諸元));
            客土厚を式に表示(list[0], 計算諸元.埋戻面積, 計算諸元);
            return list;
        }

        /// <summary>
        /// 客土埋戻量＝埋戻面積×客土厚と、その改良土運搬。客土厚がなければ作らない
        /// </summary>
        public List<客土埋戻工> 客土埋戻工List作成(取付管断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            var list = new List<客土埋戻工>();
            if (計算諸元.客土厚 == 0)
            {
                return list;
            }

            decimal 客土埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.客土厚);
            // Transport is priced by 改良土運搬工 and chosen with 改良土運搬方法CODE.
            単価EntityDataModel 埋戻工単価 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            単価EntityDataModel 改良土運搬工単価 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);
            string 計算式_文字 = "埋戻面積×客土厚";
            string 計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{客土埋戻量.ConvertTo3DP_Str_計算用()}";

            list.Add(new 客土埋戻工
            {
                Key = CommonConst.計算Key.客土埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式}",
                計算値 = 客土埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価.単位,
                単価 = 埋戻工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工単価.CIVILコード
            });
            list.Add(new 客土埋戻工
            {
                Key = CommonConst.計算Key.客土埋戻_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 客土埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬工単価.単位,
                単価 = 改良土運搬工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬工単価.CIVILコード
            });
            return list;
        }

        /// <summary>
        /// 平均掘削深から客土厚を除いた計算諸元（共通の路床掘削・埋戻の計算に渡す）
        /// </summary>
        private 植樹帯_計算諸元 客土厚を除いた計算諸元(植樹帯_計算諸元 計算諸元)
        {
            // Only these five values are copied, so the depths, 舗装控除面積, 復旧面積 and 客土厚 keep their
            // defaults. Example: 平均掘削深 1.200 with 客土厚 0.300 becomes 0.900.
            return new 植樹帯_計算諸元
            {
                掘削幅 = 計算諸元.掘削幅,
                掘削延長 = 計算諸元.掘削延長,
                掘削面積 = 計算諸元.掘削面積,
                埋戻面積 = 計算諸元.埋戻面積,
                平均掘削深 = 計算諸元.平均掘削深 - 計算諸元.客土厚,
            };
        }

        /// <summary>
        /// 共通の計算が出した式の「平均掘削深」を「(平均掘削深－客土厚)」に書き直す
        /// </summary>
        private void 客土厚を式に表示(工種データ row, decimal 面積, 植樹帯_計算諸元 計算諸元)
        {
            // Without a positive 客土厚, the common formula already matches the depth used, so
            // nothing is rewritten.
            if (計算諸元.客土厚 <= 0)
            {
                return;
            }
            // This is the depth text that the common routine printed, and it is needed to find
            // where its leading 面積×depth part ends.
            string 深さ = (計算諸元.平均掘削深 - 計算諸元.客土厚).ConvertTo3DP_Str_計算用();
            row.計算式_文字 = row.計算式_文字.Replace("×平均掘削深", "×(平均掘削深－客土厚)");
            // With 面積 3.600, 平均掘削深 1.200 and 客土厚 0.300, a row starting "3.600×0.900" becomes
            // "3.600×(1.200－0.300)" followed by its original remainder. The slice relies on the
            // common routine formatting 面積 and depth with this same conversion.
            row.計算式_数式 = $"{面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()})"
                + row.計算式_数式.Substring($"{面積.ConvertTo3DP_Str_計算用()}×{深さ}".Length);
            row.式 = row.計算式_文字 + Environment.NewLine + row.計算式_数式;
        }
    }
}
