/*
 * Computes the quantities for one setback-pavement basin cross-section. 計算諸元作成 builds the
 * dimension set from the row, with fallback defaults. That set is then passed to the other
 * methods. 計算諸元List作成 turns it into display formula rows, and 埋戻工List作成 produces backfill and
 * transport rows. 復旧工List作成 returns an empty list.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Service.計算実行.桝 {
    public class セットバック舗装計算Service : 断面計算BaseService {

        public セットバック舗装_計算諸元 計算諸元作成(string 公ます_掘削幅, string 桝掘削深, 桝断面ViewModel item) {
            // A non-blank width on the row wins; otherwise the supplied default string is used.
            // Depth on the next line follows the same rule.
            var 掘削幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 公ます_掘削幅.ConvertTo3DP_計算用() : item.掘削幅.ConvertTo3DP_計算用();
            var 掘削深 = string.IsNullOrWhiteSpace(item.掘削深) ? 桝掘削深.ConvertTo3DP_計算用() : item.掘削深.ConvertTo3DP_計算用();
            var 掘削延長 = item.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = item.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();

            // Excavation and backfill areas are both width × length. Restoration area also
            // subtracts the pavement deduction area. For example, width 0.6 and length 2.0 give
            // 1.2; with a deduction of 0.2, restoration is 1.0.
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            var 埋戻面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            var 計算諸元 = new セットバック舗装_計算諸元() { 掘削幅 = 掘削幅, 掘削深 = 掘削深, 掘削延長 = 掘削延長, 埋戻面積 = 埋戻面積, 掘削面積 = 掘削面積, 復旧面積 = 復旧面積 };

            return 計算諸元;
        }

        public List<計算諸元> 計算諸元List作成(桝断面ViewModel data, セットバック舗装_計算諸元 計算諸元) {
            List<計算諸元> 式List = new List<計算諸元>();
            式List.Add(new 計算諸元 { 式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}", 単位 = 単位.長さm });
            // The area shown here is recomputed from width and length, not read from the stored
            // fields.
            式List.Add(new 計算諸元 { 式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長={計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長).ConvertTo3DP_Str_計算用()}", 単位 = 単位.面積 });
            式List.Add(new 計算諸元 {
                Key = CommonConst.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                         $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{data.共通_掘削埋戻_舗装控除面積.StrConvertTo3DP_Str()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });
            return 式List;
        }

        public List<埋戻工> 埋戻工List作成(桝断面ViewModel item, bool is施工単価使用, int 新設取付管CODE, セットバック舗装_計算諸元 計算諸元) {

            List<埋戻工> 埋戻工List = new List<埋戻工>();

            // The helper adds pipe-deduction rows to 埋戻工List and returns their total volume, which
            // is subtracted below.
            var totalCtrlKansu = 桝用共通_埋戻工_管控除List作成(item, is施工単価使用, 新設取付管CODE, 計算諸元, 埋戻工List);

            var 舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);

            // Backfill fills only the depth below the new pavement. For example, area 1.2, depth
            // 1.0 and thickness 0.1 give 1.08; subtracting pipe deduction 0.05 and backfill
            // deduction 0.03 leaves 1.00.
            var 埋戻工計算値 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深 - 舗装厚) - totalCtrlKansu - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            var 埋戻工単価 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            var 改良土運搬工単価 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);


            var 埋戻工計算Str = "埋戻面積×(掘削深－新設舗装厚)－管控除－埋戻控除量";
            var 埋戻工計算数量 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{舗装厚.ConvertTo3DP_Str_計算用()})－{totalCtrlKansu.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{埋戻工計算値.ConvertTo3DP_Str_計算用()}";
            // Inserting at index 0 puts the backfill row ahead of the pipe-deduction rows the
            // helper already added.
            埋戻工List.Insert(0, new 埋戻工() { Key = CommonConst.計算Key.埋戻工_埋戻埋戻工, タイプ = "埋戻" + Environment.NewLine + "埋戻工", 計算式_文字 = 埋戻工計算Str, 計算式_数式 = 埋戻工計算数量, 式 = 埋戻工計算Str + Environment.NewLine + 埋戻工計算数量, 計算値 = 埋戻工計算値.ConvertTo3DP_Str_計算用(), 単位 = 埋戻工単価.単位, 単価 = 埋戻工単価.単価コード, 単価名称 = 単価Util.単価名称の取得(埋戻工単価.CIVILコード), 単価区分 = 単価区分判定(item.単価区分CODE), 施工区分 = 施工区分判定(item.施工区分CODE), CIVILコード = 埋戻工単価.CIVILコード });

            //// 改良土運搬工※埋戻工のデータをそのまま使う
            埋戻工List.Insert(1, new 埋戻工() { Key = CommonConst.計算Key.埋戻工_埋戻運搬工, 計算式_文字 = "埋戻運搬工＝埋戻工", 計算式_数式 = string.Empty, 式 = "埋戻運搬工＝埋戻工", 計算値 = 埋戻工計算値.ConvertTo3DP_Str_計算用(), 単位 = 改良土運搬工単価.単位, 単価 = 改良土運搬工単価.単価コード, 単価名称 = 単価Util.単価名称の取得(改良土運搬工単価.CIVILコード), 単価区分 = 単価区分判定(item.単価区分CODE), 施工区分 = 施工区分判定(item.施工区分CODE), CIVILコード = 改良土運搬工単価.CIVILコード });

            return 埋戻工List;
        }

        public List<復旧> 復旧工List作成(桝断面ViewModel item, セットバック舗装_計算諸元 計算諸元) {
            // No restoration rows are produced for this section type.
            return new List<復旧>();
        }

    }
}
