/*
 * Builds the pair of calculation rows for crushed-stone excavation and disposal in the affected
 * area of a permanent restoration, from the summed areas and one input item. The method reads the
 * base-course and blocking-sand thicknesses for the item's pavement structure and restoration
 * type, and looks up the unit-price records for excavation and for disposal. When the restoration
 * type is a base-course-first type it returns an empty list. Otherwise it computes one volume,
 * with a formula chosen by whether blocking sand is present, and uses that same volume for both
 * the excavation row and the disposal row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dapper;

using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;

using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.EntityDataModel.Master;

using 精算システム_維持補修.Properties;

using 精算システム_維持補修.Util;
using EntityDataModel = 精算システム_維持補修.Model.EntityDataModel;


using 精算システム_維持補修.Model.EntityDataModel;

using 精算システム_維持補修.Util.Extension;

using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 精算システム_維持補修.Service.計算実行.計算BaseService
    {
        #region 影響範囲部_道路用_本復旧用_砕石掘削_Model作成

        /// <summary>
        /// 影響範囲部_掘削工_路盤掘削_砕石情報としてModelListを作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_掘削工_路盤掘削_砕石> 影響範囲部_掘削工_路盤_砕石List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Returned unchanged and empty on the base-course-first path; otherwise it receives
            // exactly two rows, excavation first and disposal second.
            var 本復旧_砕石掘削List = new List<影響範囲部_掘削工_路盤掘削_砕石>();

            // Both thicknesses depend on the pavement structure and the restoration type code; a
            // blocking-sand thickness of exactly zero selects the first formula below.
            var 路盤厚 = 舗装Util.本復旧計算用_影響範囲部_路盤厚の取得(item.舗装構成, item.復旧タイプCODE);
            var 遮断砂厚 = 舗装Util.本復旧計算用_影響範囲部_遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);
            // The unit-price lookups run before the early return, so they happen even when no rows
            // are produced.
            var 砕石掘削及処分情報 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            var 砕石処分情報 = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // Base-course-first restoration types contribute no crushed-stone excavation rows
            // here.
            if (Is路盤先行(item.復旧タイプCODE))
            {
                return 本復旧_砕石掘削List;
            }

            //路盤厚
            if (遮断砂厚.Equals(0m))
            {
                // With no blocking sand, the volume is (self-borne base-course area − temporary
                // restoration area) × base-course thickness; a negative area difference is passed
                // to the volume helper as is.
                var 砕石掘削量 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計 - 計算諸元.仮復旧_面積合計, 路盤厚);
                // The text form of the formula, shown alongside the numeric form; both are
                // combined into 式 on two lines.
                var 砕石掘削量中間値 = "(路盤復旧面積－仮復旧面積)×路盤厚";
                var 砕石掘削量計算式 = string.Format("({0}－{1})×{2}＝{3}",
                    計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                    路盤厚.ConvertTo3DP_Str_計算用(),
                    砕石掘削量.ConvertTo3DP_Str_計算用());

                // The excavation row uses the excavation unit-price record; the settlement value
                // stays blank.
                本復旧_砕石掘削List.Add(
                    new 影響範囲部_掘削工_路盤掘削_砕石()
                    {
                        Key = CommonConst.計算Key.本復旧_砕石掘削掘削工,
                        タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = 砕石掘削量中間値,
                        計算式_数式 = 砕石掘削量計算式,
                        式 = string.Format("{0}" + Environment.NewLine + "{1}", 砕石掘削量中間値, 砕石掘削量計算式),
                        計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                        清算値 = "",
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 砕石掘削及処分情報.単位,
                        単価 = 砕石掘削及処分情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(砕石掘削及処分情報.CIVILコード),
                        CIVILコード = 砕石掘削及処分情報.CIVILコード,
                    });

                // The disposal quantity equals the excavation volume, so its row repeats that
                // computed value and has no numeric formula text.
                本復旧_砕石掘削List.Add(
                    new 影響範囲部_掘削工_路盤掘削_砕石()
                    {
                        Key = CommonConst.計算Key.本復旧_砕石処分,
                        タイプ = "砕石処分",
                        計算式_文字 = "発生土処分工＝砕石掘削量",
                        計算式_数式 = string.Empty,
                        式 = "発生土処分工＝砕石掘削量",
                        計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                        清算値 = "",
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 砕石処分情報.単位,
                        単価 = 砕石処分情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(砕石処分情報.CIVILコード),
                        CIVILコード = 砕石処分情報.CIVILコード,
                    });
            }
            else //遮断砂厚
            {
                // With blocking sand, this branch uses the total base-course area rather than the
                // self-borne area, and reduces the depth by the sand thickness. For example, a
                // thickness of 0.3 with 0.1 of sand gives a depth of 0.2.
                var 砕石掘削量 = 計算Util.体積計算(計算諸元.路盤_面積合計 - 計算諸元.仮復旧_面積合計, 路盤厚 - 遮断砂厚);
                var 砕石掘削量中間値 = "(路盤復旧面積－仮復旧面積)×(路盤厚－遮断砂厚)";
                var 砕石掘削量計算式 = string.Format("({0}－{1})×({2}－{3})＝{4}",
                    計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用(),
                    計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                    路盤厚.ConvertTo3DP_Str_計算用(),
                    遮断砂厚.ConvertTo3DP_Str_計算用(),
                    砕石掘削量.ConvertTo3DP_Str_計算用());
                // Same excavation row shape as in the no-sand branch; only the formula texts and
                // the volume differ.
                本復旧_砕石掘削List.Add(
                    new 影響範囲部_掘削工_路盤掘削_砕石()
                    {
                        Key = CommonConst.計算Key.本復旧_砕石掘削掘削工,
                        タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = 砕石掘削量中間値,
                        計算式_数式 = 砕石掘削量計算式,
                        式 = string.Format("{0}" + Environment.NewLine + "{1}", 砕石掘削量中間値, 砕石掘削量計算式),
                        計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                        清算値 = "",
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 砕石掘削及処分情報.単位,
                        単価 = 砕石掘削及処分情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(砕石掘削及処分情報.CIVILコード),
                        CIVILコード = 砕石掘削及処分情報.CIVILコード,
                    });
                // Disposal again mirrors the excavation volume, priced with the disposal record
                // that the lookup above selected for "砕石".
                本復旧_砕石掘削List.Add(
                    new 影響範囲部_掘削工_路盤掘削_砕石()
                    {
                        Key = CommonConst.計算Key.本復旧_砕石処分,
                        タイプ = "砕石処分",
                        計算式_文字 = "発生土処分工＝砕石掘削量",
                        計算式_数式 = string.Empty,
                        式 = "発生土処分工＝砕石掘削量",
                        計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                        清算値 = "",
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 砕石処分情報.単位,
                        単価 = 砕石処分情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(砕石処分情報.CIVILコード),
                        CIVILコード = 砕石処分情報.CIVILコード,
                    });
            }

            // Holds the two rows, ordered as excavation then disposal.
            return 本復旧_砕石掘削List;
        }
        #endregion
    }
}
