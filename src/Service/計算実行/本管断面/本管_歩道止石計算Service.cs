/*
 * Turns one main-pipe section's sidewalk-curb-stone inputs into a calculation-parameter object,
 * then into display formula rows and priced restoration rows. 計算諸元作成 parses the view model's
 * string fields into decimals and derives the areas and the total thickness. Its result is passed
 * to the other two methods, so it must run first. 計算諸元List作成 only formats those values into
 * formula text. 復旧List作成 looks up unit prices through 単価Util and emits an installation row, plus a
 * material row for one construction type.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.CommonConst;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Properties;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    public class 本管_歩道止石計算Service : 本管断面計算BaseService
    {
        /// <summary>
        /// 本管_掘削幅 is a fallback used only when the section's own 掘削幅 is null, empty or whitespace;
        /// for example, a blank section width with 本管_掘削幅 "1.2" makes 1.2 the width for every area
        /// below.
        /// </summary>
        public 歩道止石_計算諸元 計算諸元作成(string 本管_掘削幅, 本管断面ViewModel 本管断面vm)
        {
            //掘削幅
            decimal 掘削幅 = string.IsNullOrWhiteSpace(本管断面vm.掘削幅) ?
                本管_掘削幅.ConvertTo3DP_計算用() : 本管断面vm.掘削幅.ConvertTo3DP_計算用();
            //掘削延長
            decimal 掘削延長 = 本管断面vm.掘削延長.ConvertTo3DP_計算用();

            //ブロック面積
            decimal 舗装控除面積 = 本管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // ブロック面積 and 復旧面積 are computed identically, excavation area minus the paving
            // deduction, while 掘削面積 keeps the full area; the formula text shows, for example,
            // 1.200×5.000－0.500＝5.500.
            decimal ブロック面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            //掘削面積
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            //埋戻面積
            decimal 埋戻面積 = 掘削面積;
            //復旧面積
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            //砕石
            decimal ブロック厚 = 本管断面vm.歩道止石_ブロック厚.ConvertTo3DP_計算用();
            decimal 基礎Co厚 = 本管断面vm.歩道止石_基礎Co厚.ConvertTo3DP_計算用();
            decimal 砕石厚 = 本管断面vm.歩道止石_砕石厚.ConvertTo3DP_計算用();
            // Total thickness is the plain sum of the three layers, e.g. 0.060 + 0.100 + 0.100 =
            // 0.260.
            decimal 総厚 = ブロック厚 + 基礎Co厚 + 砕石厚;

            // ブロック施工タイプ carries the raw construction-type code, which 復旧List作成 tests to decide
            // whether a material row is added.
            return new 歩道止石_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 本管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 本管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 本管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                ブロック面積 = ブロック面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                ブロック厚 = ブロック厚,
                基礎Co厚 = 基礎Co厚,
                砕石厚 = 砕石厚,
                総厚 = 総厚,
                ブロック施工タイプ = 本管断面vm.歩道止石_ブロック施工タイプCODE,
            };
        }

        /// <summary>
        /// Produces six rows in a fixed order, each holding a human-readable formula and a unit.
        /// Only the restoration-area row also sets Key and a separate 計算値 string.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(本管断面ViewModel item, 歩道止石_計算諸元 計算諸元)
        {
            List<計算諸元> 計算諸元List = new List<計算諸元>
            {
                new 計算諸元
                {
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                    単位= 単位.長さm,
                },
                new 計算諸元
                {
                    式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2"
                            +Environment.NewLine
                            +$"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                    単位= 単位.長さm,
                },
                new 計算諸元
                {
                    式 = $"ブロック面積＝掘削幅×掘削延長－舗装控除面積"
                            +Environment.NewLine
                            +$"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}",
                    単位= 単位.面積
                },
                new 計算諸元
                {
                    式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                    単位= 単位.面積
                },
                new 計算諸元
                {
                    Key = CommonConst.計算Key.計算諸元_復旧面積,
                    計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                    式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積"
                            +Environment.NewLine
                            + $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                    単位= 単位.面積
                },
                new 計算諸元
                {
                    式 = $"歩道止石 ブロック厚＝{計算諸元.ブロック厚.ConvertTo3DP_Str_計算用()}" +
                $" 基礎Co厚＝{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()}" +
                $" 基礎砕石厚＝{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}"
                            +Environment.NewLine
                            +$"      総厚＝{計算諸元.総厚.ConvertTo3DP_Str_計算用()}",
                    単位= 単位.長さm
                }
            };

            return 計算諸元List;
        }

        /// <summary>
        /// The installation row is always produced, and its quantity is the excavation width rather
        /// than an area. The 単価区分CODE passed to the price lookup and to 単価区分判定 comes from item, not
        /// from 計算諸元.
        /// </summary>
        public List<復旧> 復旧List作成(本管断面ViewModel item, 歩道止石_計算諸元 計算諸元)
        {
            List<復旧> 毎集計List = new List<復旧>();

            var key = 計算Key.歩道止石設置工;

            単価EntityDataModel 歩道止石設置work = 単価Util.単価情報の取得_歩道止石設置工(item.歩道止石_ブロックCODE, item.単価区分CODE);
            string 計算式_文字_歩道止石設置work = $"歩道止石設置工＝掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}";
            // This row has no numeric formula part, so 式 repeats only the text formula.
            string 計算式_数式_歩道止石設置work = string.Empty;

            毎集計List.Add(new 復旧
            {
                Key = key,
                タイプ = "歩道止石設置",
                計算式_文字 = 計算式_文字_歩道止石設置work,
                計算式_数式 = 計算式_数式_歩道止石設置work,
                式 = 計算式_文字_歩道止石設置work,
                計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                単位 = 歩道止石設置work.単位,
                単価 = 歩道止石設置work.単価コード,
                単価名称 = 単価Util.単価名称の取得(歩道止石設置work.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 歩道止石設置work.CIVILコード,
            });


            // The material row is added only when the type code equals 1. Its quantity is the
            // fixed string "1", and unlike the installation row it sets no 単価区分, 施工区分 or formula
            // fields.
            if (計算諸元.ブロック施工タイプ.Equals(1))
            {
                //歩道止石材料
                単価EntityDataModel 歩道止石材料work = 単価Util.単価情報の取得_歩道止石材料(item.歩道止石_ブロックCODE);

                毎集計List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.歩道止石材料,
                    タイプ = "歩道止石材料",
                    計算値 = "1",
                    単位 = 歩道止石材料work.単位,
                    単価 = 歩道止石材料work.単価コード,
                    単価名称 = 単価Util.単価名称の取得(歩道止石材料work.CIVILコード),
                    CIVILコード = 歩道止石材料work.CIVILコード,
                });
            }

            return 毎集計List;
        }
    }
}
