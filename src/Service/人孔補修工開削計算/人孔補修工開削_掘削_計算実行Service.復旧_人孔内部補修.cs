/*
 * Builds the line-item rows for the restoration part of the excavation-based manhole repair
 * calculation. It covers lid, adjustment block, side block, slab, anchor bolt and mortar formwork
 * rows, internal repair rows, and the paving rows for temporary and same-day restoration. Each
 * method reads the input model, fetches unit price records through 単価Util, and fills a new list of
 * rows keyed by CommonConst.計算Key. Rows are appended in the fixed order of the code, so display
 * order follows the order of the if blocks. The two paving builders add a header row first and
 * then append rows produced by helper methods from paving data selected for the restoration
 * method.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        #region 復旧

        /// <summary>
        /// 復旧の断面項目リストを作成する。
        /// </summary>
        public List<復旧> 復旧List作成(人孔補修工開削入力DataModel item)
        {
            // Rows are appended in the order of the blocks below, and that order is the order the
            // caller receives.
            var List = new List<復旧>();
            // The lid removal and installation labour row always has a quantity of 1. str計算, str式
            // and str計算式 are reassigned before each later labour row, so each row uses its own
            // values.
            string str計算 = "1";
            string str式 = $"撤去据付工＝{str計算}";
            string str計算式 = string.Empty;
            // With a new lid and frame (CODE 1), prices follow the new lid code, otherwise the
            // existing lid code. iCODE is reused by the mortar formwork switch further down, so
            // the perimeter depends on the same choice. Example: 蓋枠_再利用_新品CODE 1 and 新設人孔蓋CODE 10
            // give iCODE 10.
            int iCODE = item.蓋枠_再利用_新品CODE == 1 ? item.新設人孔蓋CODE : item.既設人孔蓋CODE;
            単価EntityDataModel data = 単価Util.単価情報の取得_開削_人孔蓋撤去据付工(item.単価区分CODE, iCODE);
            // This labour row is added unconditionally. Labour rows carry タイプ, 清算値, 単価区分 and 施工区分,
            // while the material rows that follow set only the key, text, quantity and price
            // fields.
            List.Add(new 復旧
            {
                Key = CommonConst.計算Key.復旧_人孔蓋_撤去据付工,
                タイプ = "人孔蓋",
                計算式_文字 = str式,
                計算式_数式 = str計算式,
                式 = str式,
                計算値 = str計算,
                清算値 = "",
                単位 = data.単位,
                単価 = data.単価コード,
                単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data.CIVILコード,
            });

            // Material rows for the lid, the frame and the year-display cap are produced only for
            // a new lid. Each has the fixed three-decimal quantity "1.000" and is priced by the
            // new lid code.
            if (item.蓋枠_再利用_新品CODE == 1)
            {
                単価EntityDataModel data人孔蓋 = 単価Util.単価情報の取得_人孔蓋(item.新設人孔蓋CODE);
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_人孔蓋_蓋,
                    式 = 単価Util.単価名称の取得(data人孔蓋.CIVILコード),
                    計算値 = "1.000",
                    単位 = data人孔蓋.単位,
                    単価 = data人孔蓋.単価コード,
                    単価名称 = "人孔蓋",
                    CIVILコード = data人孔蓋.CIVILコード,
                });

                // The frame row is priced by the same new lid code as the lid row, through a
                // separate lookup.
                単価EntityDataModel data人孔蓋枠 = 単価Util.単価情報の取得_人孔蓋枠(item.新設人孔蓋CODE);
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_人孔蓋_蓋枠,
                    式 = 単価Util.単価名称の取得(data人孔蓋枠.CIVILコード),
                    計算値 = "1.000",
                    単位 = data人孔蓋枠.単位,
                    単価 = data人孔蓋枠.単価コード,
                    単価名称 = "人孔蓋枠",
                    CIVILコード = data人孔蓋枠.CIVILコード,
                });

                // Cap row is skipped for new lid codes 9 through 14 inclusive. Example: code 8 or
                // 15 adds a cap row, code 12 does not.
                if (item.新設人孔蓋CODE < 9 || 14 < item.新設人孔蓋CODE)
                {
                    単価EntityDataModel dataキャップ = 単価Util.単価情報の取得_人孔蓋年号表示キャップ(item.新設人孔蓋CODE);
                    List.Add(new 復旧
                    {
                        Key = CommonConst.計算Key.復旧_人孔蓋_年号表示キャップ,
                        式 = 単価Util.単価名称の取得(dataキャップ.CIVILコード),
                        計算値 = "1.000",
                        単位 = dataキャップ.単位,
                        単価 = dataキャップ.単価コード,
                        単価名称 = "人孔ｷｬｯﾌﾟ",
                        CIVILコード = dataキャップ.CIVILコード,
                    });
                }
            }

            // A single labour row covers both adjustment blocks and is added when either block
            // code is 1 or more.
            if (item.調整ブロック1CODE >= 1 || item.調整ブロック2CODE >= 1)
            {
                str計算 = "1";
                str式 = $"撤去据付工＝{str計算}";
                str計算式 = string.Empty;
                // The labour price uses block 1's code when it is set, otherwise block 2's.
                // Example: codes 0 and 3 give 3; codes 2 and 3 give 2.
                int w調整ブロックCODE = item.調整ブロック1CODE >= 1 ? item.調整ブロック1CODE : item.調整ブロック2CODE;
                単価EntityDataModel data調整ブロック据付 = 単価Util.単価情報の取得_調整ブロック撤去据付工(item.単価区分CODE, w調整ブロックCODE);
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_調整ブロック_撤去据付工,
                    タイプ = "調整ﾌﾞﾛｯｸ",
                    計算式_文字 = str式,
                    計算式_数式 = str計算式,
                    式 = str式,
                    計算値 = str計算,
                    清算値 = "",
                    単位 = data調整ブロック据付.単位,
                    単価 = data調整ブロック据付.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data調整ブロック据付.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data調整ブロック据付.CIVILコード,
                });
            }

            // Equal non-zero codes collapse into one ブロック1 row with quantity "2.000" instead of
            // two rows. Example: both codes 4 give a single row of 2.000, while codes 4 and 5 give
            // separate ブロック1 and ブロック2 rows of 1.000 each.
            if (item.調整ブロック1CODE == item.調整ブロック2CODE && item.調整ブロック1CODE >= 1 && item.調整ブロック2CODE >= 1)
            {
                単価EntityDataModel data調整ブロック = 単価Util.単価情報の取得_調整ブロック(item.調整ブロック1CODE);
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_調整ブロック_ブロック1,
                    式 = 単価Util.単価名称の取得(data調整ブロック.CIVILコード),
                    計算値 = "2.000",
                    単位 = data調整ブロック.単位,
                    単価 = data調整ブロック.単価コード,
                    単価名称 = "人孔調整ﾌﾞﾛｯｸ",
                    CIVILコード = data調整ブロック.CIVILコード,
                });
            }
            else
            {
                // When the codes differ, each block with code 1 or more gets its own row. Only the
                // key tells the two rows apart, because 単価名称 is the same text for both.
                if (item.調整ブロック1CODE >= 1)
                {
                    単価EntityDataModel data調整ブロック = 単価Util.単価情報の取得_調整ブロック(item.調整ブロック1CODE);
                    List.Add(new 復旧
                    {
                        Key = CommonConst.計算Key.復旧_調整ブロック_ブロック1,
                        式 = 単価Util.単価名称の取得(data調整ブロック.CIVILコード),
                        計算値 = "1.000",
                        単位 = data調整ブロック.単位,
                        単価 = data調整ブロック.単価コード,
                        単価名称 = "人孔調整ﾌﾞﾛｯｸ",
                        CIVILコード = data調整ブロック.CIVILコード,
                    });
                }

                // Block 2 is priced by its own code, so a zero block 1 with a set block 2 yields
                // only this row.
                if (item.調整ブロック2CODE >= 1)
                {
                    単価EntityDataModel data調整ブロック = 単価Util.単価情報の取得_調整ブロック(item.調整ブロック2CODE);
                    List.Add(new 復旧
                    {
                        Key = CommonConst.計算Key.復旧_調整ブロック_ブロック2,
                        式 = 単価Util.単価名称の取得(data調整ブロック.CIVILコード),
                        計算値 = "1.000",
                        単位 = data調整ブロック.単位,
                        単価 = data調整ブロック.単価コード,
                        単価名称 = "人孔調整ﾌﾞﾛｯｸ",
                        CIVILコード = data調整ブロック.CIVILコード,
                    });
                }
            }

            // Side block rows appear for 補修範囲CODE 1 or 2. Code 2 also adds the slab rows below, so
            // it includes everything code 1 adds. Any other value adds neither.
            if (item.補修範囲CODE == 1 || item.補修範囲CODE == 2)
            {
                str計算 = "1";
                str式 = $"据付工＝{str計算}";
                str計算式 = string.Empty;
                // The labour price is looked up by the existing side block code whether the block
                // is reused or new.
                単価EntityDataModel data側塊据付工 = 単価Util.単価情報の取得_側塊据付工(item.単価区分CODE, item.既設側塊CODE);
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_側塊_据付工,
                    タイプ = "人孔側塊",
                    計算式_文字 = str式,
                    計算式_数式 = str計算式,
                    式 = str式,
                    計算値 = str計算,
                    清算値 = "",
                    単位 = data側塊据付工.単位,
                    単価 = data側塊据付工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data側塊据付工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data側塊据付工.CIVILコード,
                });

                // Material row only when a new side block is chosen; it is priced by the new side
                // block code, not the existing one used for labour.
                if (item.側塊_再利用_新品CODE == 1)
                {
                    単価EntityDataModel data側塊 = 単価Util.単価情報の取得_側塊(item.新設側塊CODE);
                    List.Add(new 復旧
                    {
                        Key = CommonConst.計算Key.復旧_側塊_側塊,
                        式 = 単価Util.単価名称の取得(data側塊.CIVILコード),
                        計算値 = "1.000",
                        単位 = data側塊.単位,
                        単価 = data側塊.単価コード,
                        単価名称 = "人孔側塊",
                        CIVILコード = data側塊.CIVILコード,
                    });
                }
            }

            // Slab rows are added only for 補修範囲CODE 2.
            if (item.補修範囲CODE == 2)
            {
                str計算 = "1";
                str式 = $"据付工＝{str計算}";
                str計算式 = string.Empty;
                // Unlike the other labour lookups here, the slab labour price also depends on the
                // construction category code.
                単価EntityDataModel data床版据付工 = 単価Util.単価情報の取得_床版据付工(item.単価区分CODE, item.施工区分CODE, item.床版CODE);
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_床版_据付工,
                    タイプ = "人孔床版",
                    計算式_文字 = str式,
                    計算式_数式 = str計算式,
                    式 = str式,
                    計算値 = str計算,
                    清算値 = "",
                    単位 = data床版据付工.単位,
                    単価 = data床版据付工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data床版据付工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data床版据付工.CIVILコード,
                });

                // The slab material row is added only when a new slab is chosen and uses the same
                // 床版CODE as the labour lookup.
                if (item.床版_再利用_新品CODE == 1)
                {
                    単価EntityDataModel data床版 = 単価Util.単価情報の取得_床版(item.床版CODE);
                    List.Add(new 復旧
                    {
                        Key = CommonConst.計算Key.復旧_床版_床版,
                        式 = 単価Util.単価名称の取得(data床版.CIVILコード),
                        計算値 = "1.000",
                        単位 = data床版.単位,
                        単価 = data床版.単価コード,
                        単価名称 = "人孔床版",
                        CIVILコード = data床版.CIVILコード,
                    });
                }
            }

            // Only the exact strings "" and "0" skip the anchor bolt rows; any other text proceeds
            // to both rows below.
            if (item.アンカーボルト数 != "" && item.アンカーボルト数 != "0")
            {
                // The labour row's quantity is the count text exactly as entered, without numeric
                // conversion or formatting.
                string str計算1 = item.アンカーボルト数;
                string str式1 = $"ｱﾝｶｰﾎﾞﾙﾄ据付工＝{str計算1}";
                string str計算式1 = string.Empty;
                // Anchor bolt labour is priced by unit price class and construction category only,
                // not by any bolt size code.
                単価EntityDataModel data1 = 単価Util.単価情報の取得_アンカーボルト据付工(item.単価区分CODE, item.施工区分CODE);
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_アンカーボルト_据付工,
                    タイプ = "ｱﾝｶｰﾎﾞﾙﾄ",
                    計算式_文字 = str式1,
                    計算式_数式 = str計算式1,
                    式 = str式1,
                    計算値 = str計算1,
                    清算値 = "",
                    単位 = data1.単位,
                    単価 = data1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data1.CIVILコード,
                });

                // The material row's quantity goes through decimal conversion and
                // ConvertTo3DP_Str_計算用, unlike the raw text in the labour row above.
                decimal dec計算 = item.アンカーボルト数.ConvertToDecimal();
                // The anchor bolt material lookup takes no arguments, so every input gets the same
                // price record.
                単価EntityDataModel dataアンカーボルト = 単価Util.単価情報の取得_アンカーボルト();
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_アンカーボルト,
                    式 = 単価Util.単価名称の取得(dataアンカーボルト.CIVILコード),
                    計算値 = dec計算.ConvertTo3DP_Str_計算用(),
                    単位 = dataアンカーボルト.単位,
                    単価 = dataアンカーボルト.単価コード,
                    単価名称 = "ｱﾝｶｰﾎﾞﾙﾄ",
                    CIVILコード = dataアンカーボルト.CIVILコード,
                });
            }

            // The mortar formwork row is added only when the height text converts to a non-zero
            // decimal.
            if (item.モルタル型枠高_m.ConvertToDecimal() != 0)
            {
                decimal ｍモルタル型枠周長 = 0;
                string strﾓﾙﾀﾙ型 = "";
                // Perimeter value and its display label come from iCODE, the same lid code chosen
                // for the lid labour row. Any iCODE outside 1 to 15 leaves the value 0 and the
                // label empty.
                switch (iCODE)
                {
                    // Codes 1 to 8 share the 1.5 value, whose label "(0.6＋0.9)" sums to that
                    // value.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        ｍモルタル型枠周長 = "1.5".ConvertToDecimal();
                        strﾓﾙﾀﾙ型 = "(0.6＋0.9)";
                        break;
                    // Codes 9 to 15 share the 2.1 value, labelled "(0.9＋1.2)".
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                        ｍモルタル型枠周長 = "2.1".ConvertToDecimal();
                        strﾓﾙﾀﾙ型 = "(0.9＋1.2)";
                        break;
                    default:
                        break;
                }
                // Pi is turned into text and back into a decimal before use. The area comes from
                // 計算Util.面積計算 with the perimeter value and pi, and the volume from 計算Util.体積計算
                // with that area and the height.
                decimal ｍ断面積 = 計算Util.面積計算(ｍモルタル型枠周長, 3.141592653589793d.ToString().ConvertToDecimal());
                decimal ｍ体積 = 計算Util.体積計算(ｍ断面積, item.モルタル型枠高_m.ConvertToDecimal());

                // The formwork price depends on unit price class and the formwork code, not on the
                // lid code.
                単価EntityDataModel dataモルタル型枠工 = 単価Util.単価情報の取得_モルタル型枠工(item.単価区分CODE, item.モルタル型枠工CODE);
                // Symbolic formula text. Example: iCODE 3 gives "(0.6＋0.9)×π×モルタル高".
                string s式モルタル型枠 = $"{strﾓﾙﾀﾙ型}×π×モルタル高";
                // Numeric formula text shows pi, the height and the resulting volume, each
                // formatted by ConvertTo3DP_Str_計算用. The same formatted volume becomes 計算値, so the
                // text and the quantity agree.
                string s計算式モルタル型枠 = $"{strﾓﾙﾀﾙ型}×{3.141592653589793d.ToString().ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{item.モルタル型枠高_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{ｍ体積.ConvertTo3DP_Str_計算用()}";
                List.Add(new 復旧
                {
                    Key = CommonConst.計算Key.復旧_モルタル型枠工,
                    タイプ = "ﾓﾙﾀﾙ型枠工",
                    計算式_文字 = s式モルタル型枠,
                    計算式_数式 = s計算式モルタル型枠,
                    式 = $"{s式モルタル型枠}={s計算式モルタル型枠}",
                    計算値 = ｍ体積.ConvertTo3DP_Str_計算用(),
                    単位 = dataモルタル型枠工.単位,
                    単価 = dataモルタル型枠工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(dataモルタル型枠工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = dataモルタル型枠工.CIVILコード,
                });
            }

            // The list always holds at least the lid labour row; every other row depends on the
            // input.
            return List;
        }

        #endregion

        #region 人孔内部補修

        /// <summary>
        /// 人孔内部補修の断面項目リストを作成する。
        /// </summary>
        public List<人孔内部補修> 人孔内部補修List作成(人孔補修工開削入力DataModel item)
        {
            // Each block adds at most one row, only when its count text converts to a value above
            // zero. 計算値 is the count text as entered, not a reformatted number.
            var List = new List<人孔内部補修>();

            // Inner sub-pipe installation entries 1 to 3 are handled the same way, each priced by
            // its own main pipe diameter code and sub-pipe height code.
            if (item.副管据付工_内副管1_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管取付工(item.副管据付工_内副管1_本管径CODE, item.副管据付工_内副管1_副管高CODE);
                // 式 is built from the price record's name and shape separated by a space. No 単価名称
                // is set on these rows.
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_内副管取付工1,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.副管据付工_内副管1_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            if (item.副管据付工_内副管2_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管取付工(item.副管据付工_内副管2_本管径CODE, item.副管据付工_内副管2_副管高CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_内副管取付工2,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.副管据付工_内副管2_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            if (item.副管据付工_内副管3_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管取付工(item.副管据付工_内副管3_本管径CODE, item.副管据付工_内副管3_副管高CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_内副管取付工3,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.副管据付工_内副管3_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            // Step hardware removal and refitting is priced by unit price class alone; the count
            // only fills 計算値.
            if (item.足掛金物撤去据付本数.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_足掛金物撤去取付工(item.単価区分CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_足掛金物撤去取付工,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.足掛金物撤去据付本数,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            // Inner sub-pipe removal entries 1 to 3 are priced by the sub-pipe height code only,
            // with no diameter code.
            if (item.副管撤去工_内副管1_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管撤去工(item.副管撤去工_内副管1_副管高CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_内副管撤去工1,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.副管撤去工_内副管1_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            if (item.副管撤去工_内副管2_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管撤去工(item.副管撤去工_内副管2_副管高CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_内副管撤去工2,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.副管撤去工_内副管2_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            if (item.副管撤去工_内副管3_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_内副管撤去工(item.副管撤去工_内副管3_副管高CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_内副管撤去工3,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.副管撤去工_内副管3_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            // Special sub-pipe installation entries 1 to 3 are each priced by one combined code
            // taken from the input.
            if (item.特殊内副管取付工_内副管1_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_特殊内副管取付工(item.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_特殊内副管取付工1,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.特殊内副管取付工_内副管1_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            if (item.特殊内副管取付工_内副管2_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_特殊内副管取付工(item.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_特殊内副管取付工2,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.特殊内副管取付工_内副管2_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }

            if (item.特殊内副管取付工_内副管3_箇所.ConvertToDecimal() > 0)
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_特殊内副管取付工(item.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE);
                List.Add(new 人孔内部補修
                {
                    Key = CommonConst.計算Key.人孔内部補修_特殊内副管取付工3,
                    式 = $"{data.名称} {data.形状}",
                    計算値 = item.特殊内副管取付工_内副管3_箇所,
                    清算値 = "",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード,
                });
            }


            // An input with every count at zero or blank returns an empty list.
            return List;
        }

        #endregion

        #region 仮復旧

        /// <summary>
        /// Builds the temporary restoration list as one header row followed by paving rows computed
        /// over the whole restoration area from 計算諸元.
        /// </summary>
        public List<仮復旧> 仮復旧List作成(人孔補修工開削計算_計算諸元 計算諸元, 人孔補修工開削入力DataModel item)
        {
            var List = new List<仮復旧>();

            // Five restoration method codes map onto two labels. Any other code leaves the label
            // empty, so the header type reads just the paving identifier and a trailing space.
            string str復旧方法 = "";
            if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.仮復旧_As路)
            {
                str復旧方法 = "(仮復旧路盤先行)";
            }
            else if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用)
            {
                str復旧方法 = "(仮復旧路盤先行)";
            }
            else if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用)
            {
                str復旧方法 = "(仮復旧)";
            }
            else if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co)
            {
                str復旧方法 = "(仮復旧)";
            }
            else if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5)
            {
                str復旧方法 = "(仮復旧路盤先行)";
            }

            // The header row is flagged as a header and as not editable. It shows the identifier
            // and label as タイプ and the district and paving names as 式.
            List.Add(new 仮復旧
            {
                Key = CommonConst.計算Key.復旧_舗装名称,
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = $"{item.舗装構成.舗装識別番号} {str復旧方法}",
                式 = $"{item.舗装構成.地区名}:{item.舗装構成.舗装名称}",
            });

            // Paving data for the chosen method comes from 復旧タイプ別_舗装データの取得. Create舗装1cm換算List_仮復旧
            // then turns it into rows using 計算諸元.復旧面積, the price and construction categories, the
            // method and the repair range.
            List.AddRange(Create舗装1cm換算List_仮復旧(item, 復旧タイプ別_舗装データの取得(item.舗装構成, item.復旧方法CODE), 計算諸元.復旧面積, item.単価区分CODE, item.施工区分CODE, item.復旧方法CODE, item.補修範囲CODE));

            return List;
        }

        #endregion

        #region 即日復旧

        /// <summary>
        /// 即日復旧の断面項目リストを作成する。
        /// </summary>
        public List<即日復旧> 即日復旧List作成(人孔補修工開削計算_計算諸元 計算諸元, 人孔補修工開削入力DataModel item)
        {
            // Same shape as the temporary list: a header row first, then paving rows appended by a
            // helper.
            var List = new List<即日復旧>();

            // Only three method codes get a label. 仮復旧_As直_ｺﾝｸﾘｰﾄA5 is labelled the same as
            // 委託復旧_Co直, and any other code leaves the label empty.
            string str復旧方法 = "";
            if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                str復旧方法 = "(本復旧)";
            }
            else if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.委託復旧_Co直)
            {
                str復旧方法 = "(委託復旧)";
            }
            else if (item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5)
            {
                str復旧方法 = "(委託復旧)";
            }


            // Header row built the same way as in the temporary restoration list, flagged as
            // header and not editable.
            List.Add(new 即日復旧
            {
                Key = CommonConst.計算Key.復旧_舗装名称,
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = $"{item.舗装構成.舗装識別番号} {str復旧方法}",
                式 = $"{item.舗装構成.地区名}:{item.舗装構成.舗装名称}",
            });

            //即日復旧,鉄蓋回り時,表層+路盤,路盤リストを作る。
            decimal w表層_路盤_路盤面積 = 0;
            // Surface area and base area are passed separately to the helper, so they can differ.
            decimal w表層_路盤_表層面積 = 0;
            // Separate surface and base areas are used only when 補修範囲CODE is 0, the method is
            // 完全復旧, and both 本復旧_掘削縦 and 本復旧_掘削横 are non-zero. If either dimension is 0, both
            // layers fall back to 復旧面積.
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != 0 && 計算諸元.本復旧_掘削横 != 0)
            {
                w表層_路盤_表層面積 = 計算諸元.復旧面積_表基層;
                w表層_路盤_路盤面積 = 計算諸元.復旧面積_路盤;
            }
            else
            {
                // Fallback case: surface and base rows are both computed over the same total
                // restoration area.
                w表層_路盤_表層面積 = 計算諸元.復旧面積;
                w表層_路盤_路盤面積 = 計算諸元.復旧面積;
            }
            // Unlike the temporary builder, this helper does not receive the input model itself,
            // only the selected paving data, the two areas and the codes.
            List.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(item.舗装構成, item.復旧方法CODE), w表層_路盤_表層面積, w表層_路盤_路盤面積, item.単価区分CODE, item.施工区分CODE, item.復旧方法CODE, item.補修範囲CODE));


            // The returned list always starts with the header row, followed by whatever rows the
            // helper produced.
            return List;
        }

        #endregion


    }
}
