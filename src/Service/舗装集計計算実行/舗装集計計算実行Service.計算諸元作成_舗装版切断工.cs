/*
 * Turns one pavement tally input into per-configuration calculation parameters (area totals and a
 * self-burden rate), then uses them to build pavement-cutting line items. For asphalt surfaces it
 * also builds diagonal-cut and asphalt-disposal items. 計算諸元作成 must run first, because 舗装版切断工List作成
 * reads 自己負担率 and 仮復旧_他企業面積合計 from its result. Each line item gets its unit, price code and name
 * from 単価Util lookups, and its class labels from 単価区分判定 and 施工区分判定.
 */
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.ApplicationSettings;
using static 精算システム_維持補修.Const.CommonConst;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        #region 計算諸元作成

        /// <summary>
        /// Adds up areas from each input list after ConvertToDecimal. Temporary-restoration rows
        /// with a blank 他企業チェック count as own area, and rows with any text there count as other
        /// companies' area.
        /// </summary>
        private 舗装集計計算_計算諸元 計算諸元作成(舗装集計入力DataModel item)
        {
            decimal 仮復旧_面積合計 = item.舗装集計_仮復旧面積DataModelList.Where(a => string.IsNullOrWhiteSpace(a.他企業チェック)).Sum(a => a.仮復旧_面積.ConvertToDecimal());
            decimal 仮復旧_他企業面積合計 = item.舗装集計_仮復旧面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.他企業チェック)).Sum(a => a.仮復旧_面積.ConvertToDecimal());

            // The self-burden temporary area is the own-area total itself, so these two values are
            // always equal.
            decimal 仮復旧_自己負担面積合計 = 仮復旧_面積合計;

            decimal 路盤_面積合計 = item.舗装集計_路盤復旧DataModelList.Sum(a => a.路盤復旧_面積.ConvertToDecimal());
            decimal 路盤_自己負担面積合計 = item.舗装集計_路盤復旧DataModelList.Sum(a => a.自己負担_面積.ConvertToDecimal());
            decimal 舗装_面積合計 = item.舗装集計_舗装復旧DataModelList.Sum(a => a.舗装復旧_面積.ConvertToDecimal());
            decimal 舗装_自己負担面積合計 = item.舗装集計_舗装復旧DataModelList.Sum(a => a.自己負担_面積.ConvertToDecimal());

            decimal 街きょ_面積合計 = item.舗装集計_街きょ面積DataModelList.Sum(a => a.街きょ面積.ConvertToDecimal());
            // 計算タイプ must equal "仮復旧部" or "影響範囲部" exactly. Rows with any other type count only
            // toward the overall 街きょ totals.
            decimal 街きょ_仮復旧部面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("仮復旧部")).Sum(a => a.街きょ面積.ConvertToDecimal());
            decimal 街きょ_影響範囲部面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("影響範囲部")).Sum(a => a.街きょ面積.ConvertToDecimal());

            decimal 街きょ_自己負担面積合計 = item.舗装集計_街きょ面積DataModelList.Sum(a => a.自己負担面積.ConvertToDecimal());
            decimal 街きょ_仮復旧部_自己負担面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("仮復旧部")).Sum(a => a.自己負担面積.ConvertToDecimal());
            decimal 街きょ_影響範囲部_自己負担面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("影響範囲部")).Sum(a => a.自己負担面積.ConvertToDecimal());

            decimal 自己負担率;
            // A zero own area gives a zero rate. This also covers the case where both totals are
            // zero and the divisor below would be zero.
            if (仮復旧_面積合計.Equals(decimal.Zero))
            {
                自己負担率 = decimal.Zero;
            }
            else
            {
                // Own share of all temporary area, expressed as a percentage. Example: own 30 and
                // others 10 give 30/40 = 0.75, so 75. The result then goes through a 2-decimal
                // string form with the 小数点第4位四捨五入 option and back to decimal.
                自己負担率 = (計算Util.Divide(仮復旧_自己負担面積合計, 仮復旧_自己負担面積合計 + 仮復旧_他企業面積合計).ConvertTo4DP()) * 100;
                自己負担率 = (自己負担率.ConvertTo2DP_Str(小数の扱い.小数点第4位四捨五入)).ConvertToDecimal();
            }

            return new 舗装集計計算_計算諸元
            {
                舗装構成番号 = item.舗装構成.舗装識別番号,
                舗装構成名称 = item.舗装構成.舗装名称,
                舗装構成地区名 = item.舗装構成.地区名,
                自己負担率 = 自己負担率,
                仮復旧_面積合計 = 仮復旧_面積合計,
                仮復旧_自己負担面積合計 = 仮復旧_自己負担面積合計,
                仮復旧_他企業面積合計 = 仮復旧_他企業面積合計,
                路盤_面積合計 = 路盤_面積合計,
                路盤_自己負担面積合計 = 路盤_自己負担面積合計,
                舗装_面積合計 = 舗装_面積合計,
                舗装_自己負担面積合計 = 舗装_自己負担面積合計,
                街きょ_面積合計 = 街きょ_面積合計,
                街きょ_仮復旧部面積合計 = 街きょ_仮復旧部面積合計,
                街きょ_影響範囲部面積合計 = 街きょ_影響範囲部面積合計,
                街きょ_自己負担面積合計 = 街きょ_自己負担面積合計,
                街きょ_仮復旧部_自己負担面積合計 = 街きょ_仮復旧部_自己負担面積合計,
                街きょ_影響範囲部_自己負担面積合計 = 街きょ_影響範囲部_自己負担面積合計
            };
        }

        #endregion 計算諸元作成

        #region 舗装版切断工List作成(断面項目取得に伴う計算用)

        /// <summary>
        /// Builds one cutting item for each pavement-restoration row that has a non-blank 切断延長.
        /// Asphalt rows with a diagonal-cut type also add a diagonal-cut item and a disposal item.
        /// </summary>
        private List<舗装版切断工> 舗装版切断工List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            List<舗装版切断工> resultList = new List<舗装版切断工>();

            // Any prefix other than "As" takes its thickness from the Co lookup.
            string 名称 = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
            decimal t = 名称.Equals("As") ? 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE) : 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
            string 切断工計算のPrefix切断文言;

            var Is表層にILBを含む = 舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE);
            // When surface layer 1 holds ILB or a special block, the item is priced as Co with
            // that block's thickness. A note saying it is not counted is added to the formula
            // text, and 清算値 is set to "0" below.
            if (Is表層にILBを含む)
            {
                名称 = "Co";
                t = 舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE)
                    ? 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE)
                    : 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                切断工計算のPrefix切断文言 = 舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE)
                    ? "※インターロッキングの為計上しない。"
                    : "※特殊ブロックの為計上しない。";
            }
            else
            {
                切断工計算のPrefix切断文言 = string.Empty;
            }

            foreach (var a in item.舗装集計_舗装復旧DataModelList)
            {
                if (!string.IsNullOrWhiteSpace(a.切断延長))
                {
                    // The computed value is the stored self-burden cut length, used as is. The
                    // formula strings below only show how it relates to the input length and the
                    // rate.
                    string value = a.自己負担切断延長;
                    string 計算式;
                    string 計算式_数式;

                    // The rate appears in the formula only when other companies share the
                    // temporary area. Otherwise the formula shows the raw cut length and the
                    // numeric line is left empty.
                    if (計算諸元.仮復旧_他企業面積合計 > 0)
                    {
                        計算式 = "舗装版切断工＝切断入力値×自己負担率/100";
                        計算式_数式 = string.Format("{0}×{1}/100＝{2}",
                            a.切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用(),
                            計算諸元.自己負担率.ConvertTo3DP_Str_計算用(),
                            value
                            );
                    }
                    else
                    {
                        計算式 = "舗装版切断工＝" + a.切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用();
                        計算式_数式 = string.Empty;
                    }

                    // The price record is chosen by prefix, thickness and price class, so the
                    // ILB/special-block override above changes which record is used.
                    単価EntityDataModel dm = 単価Util.単価情報の取得_舗装切断工(名称, t, item.単価区分CODE);

                    var key = 名称.Equals("As") ? 計算Key.本復旧_As_舗装版切断工 : 計算Key.本復旧_Co_舗装版切断工;
                    resultList.Add(new 舗装版切断工
                    {
                        Key = key,
                        タイプ = 名称 + "切断",
                        計算式_文字 = 計算式,
                        計算式_数式 = 計算式_数式,
                        式 = $"{計算式} {切断工計算のPrefix切断文言}{Environment.NewLine}{計算式_数式}",
                        計算値 = value,
                        清算値 = Is表層にILBを含む ? "0" : "",
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = dm.単位,
                        単価 = dm.単価コード,
                        単価名称 = dm.名称 + dm.形状,
                        CIVILコード = dm.CIVILコード
                    });


                    // Diagonal cutting applies only to "As" surfaces whose 斜め切断タイプ is anything
                    // other than "なし". For ILB surfaces the prefix was forced to "Co", so they
                    // never reach here.
                    if (名称.Equals("As") && !a.斜め切断タイプ.Equals("なし"))
                    {
                        decimal 斜め切断厚;
                        decimal 斜め切断延長;

                        // With no diagonal thickness entered, a type containing "10" gets 0.100
                        // and any other type gets 0.150. The length is then derived from the input
                        // and the rate, for example 20 at rate 75 via 比率計算 with 0.75. When a
                        // thickness is entered, the stored self-burden length is used instead.
                        if (a.斜め切断厚.ConvertToDecimal().Equals(decimal.Zero))
                        {
                            斜め切断厚 = a.斜め切断タイプ.Contains("10") ? 0.100M : 0.150M;
                            斜め切断延長 = 計算Util.比率計算(a.斜め切断延長.ConvertToDecimal(), 計算諸元.自己負担率 / 100);
                        }
                        else
                        {
                            斜め切断厚 = a.斜め切断厚.ConvertToDecimal();
                            斜め切断延長 = a.自己負担斜め切断延長.ConvertToDecimal();
                        }

                        string 計算式斜め;
                        string 計算式_数式斜め;

                        if (計算諸元.仮復旧_他企業面積合計 > 0)
                        {
                            計算式斜め = "舗装版切断工(斜め切断)＝切断入力値×自己負担率/100";
                            計算式_数式斜め = string.Format("{0}×{1}/100＝{2}",
                                a.斜め切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用(),
                                計算諸元.自己負担率.ConvertTo3DP_Str_計算用(),
                                斜め切断延長.ConvertTo3DP_Str_計算用());
                        }
                        else
                        {
                            計算式斜め = "舗装版切断工(斜め切断)＝" + a.斜め切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用();
                            計算式_数式斜め = string.Empty;
                        }

                        // The price lookup variant is 1 for types containing "10" and 2 otherwise,
                        // matching the default-thickness choice above.
                        単価EntityDataModel 斜め切断工_dm = 単価Util.単価情報の取得_舗装切断工_斜め(a.斜め切断タイプ.Contains("10") ? 1 : 2, item.単価区分CODE);

                        resultList.Add(new 舗装版切断工
                        {
                            Key = 計算Key.本復旧_As_舗装版斜め切断工,
                            タイプ = 名称 + "斜め切断",
                            計算式_文字 = 計算式斜め,
                            計算式_数式 = 計算式_数式斜め,
                            式 = $"{計算式斜め}{Environment.NewLine}{計算式_数式斜め}",
                            計算値 = 斜め切断延長.ConvertTo3DP_Str_計算用(),
                            清算値 = "",
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 斜め切断工_dm.単位,
                            単価 = 斜め切断工_dm.単価コード,
                            単価名称 = 単価Util.単価名称の取得(斜め切断工_dm.CIVILコード),
                            CIVILコード = 斜め切断工_dm.CIVILコード
                        });

                        // The length is halved before the call, matching the displayed formula
                        // As厚×As厚×切断延長/2, a triangular cross-section. Example: 0.100 and 15 give
                        // 0.100×0.100×15/2 = 0.075.
                        decimal 斜め処分体積 = 計算Util.体積計算(斜め切断厚, 斜め切断厚, 斜め切断延長 / 2);
                        string 計算式V;
                        string 計算式_数式V;

                        計算式V = string.Format($"As厚×As厚×切断延長/2");
                        計算式_数式V = string.Format($"{斜め切断厚}×{斜め切断厚}×{斜め切断延長}/2＝{斜め処分体積.ConvertTo3DP_Str_計算用()}");

                        // The disposal price is always looked up for "As", which holds because
                        // only As rows reach this block.
                        単価EntityDataModel 斜め処分工_dm = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

                        resultList.Add(new 舗装版切断工()
                        {
                            Key = 計算Key.本復旧_As_アスコン等処分工,
                            タイプ = 名称 + "処分" + Environment.NewLine + "アスコン等処分工",
                            計算式_文字 = 計算式V,
                            計算式_数式 = 計算式_数式V,
                            式 = $"{計算式V}{Environment.NewLine}{計算式_数式V}",
                            計算値 = 斜め処分体積.ConvertTo3DP_Str_計算用(),
                            清算値 = "",
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 斜め処分工_dm.単位,
                            単価 = 斜め処分工_dm.単価コード,
                            単価名称 = 単価Util.単価名称の取得(斜め処分工_dm.CIVILコード),
                            CIVILコード = 斜め処分工_dm.CIVILコード
                        });

                    }

                }
            }

            // The list is empty when no restoration row has a cut length.
            return resultList;
        }

        #endregion 舗装版切断工List作成(断面項目取得に伴う計算用)
    }
}
