/*
 * Builds the priced quantity rows for the pavement work of a manhole repair excavation. One method
 * yields a diagonal pavement cut and the asphalt waste from its wedge. The other yields pavement
 * breaking, concrete demolition, waste disposal and, when the auxiliary-method flag applies to a
 * thick layer, an extra pavement cut. Both methods take the computed dimensions and the entered
 * item, classify the pavement layers through 舗装Util, and then pick formulas and unit prices from
 * 単価Util. Each row carries a key, a type label, the formula as text and as numbers, the value as
 * formatted text, and price data.
 */
using System;
using System.Collections.Generic;

using 精算システム_維持補修.Const;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// [人孔補修工開削計算]計算実行Service(掘削計算)
    /// </summary>
    public partial class 人孔補修工開削_掘削_計算実行Service : Service.計算実行.計算BaseService
    {
        /// <summary>
        /// [人孔補修工開削計算]参考情報List.舗装版切断工_斜め切断List
        /// 空の場合には、有効データなし
        /// </summary>
        /// <returns>取得データ</returns>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(
            人孔補修工開削計算_計算諸元 計算諸元, Model.ViewModel.人孔補修工開削.人孔補修工開削入力DataModel item)
        {
            // The list comes back either empty, when one of the two guards below fails, or with
            // exactly two rows: the cut itself, then the asphalt disposal from the cut wedge.
            List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断> returnItemList =
                new List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断>() { };

            // Diagonal cutting is only considered when the surface or base layer contains asphalt;
            // without it no rows are produced at all.
            if (!舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧方法CODE, false))
            {
                return returnItemList;
            }

            // A diagonal cut type code of 0 ends the method with an empty list. Later the same
            // code selects the cut unit price and the default cut depth.
            if (item.斜め切断タイプCODE.Equals(0))
            {
                return returnItemList;
            }

            // The asphalt disposal price is fetched before the branches but is used only for the
            // second row.
            Model.EntityDataModel.Master.単価EntityDataModel 単価_As処分アスコン等処分工 =
                単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

            decimal 切断控除長 = item.舗装切断控除_m.ConvertToDecimal();

            decimal 切断延長;
            string 計算式_文字;
            string 計算式_数式;
            // The reason note stays empty unless surface layer 1 holds interlocking or special
            // blocks.
            string reason = "";

            string Type;
            CommonConst.計算Key key;
            // With blocks in surface layer 1, the cut is labelled and keyed as concrete and a
            // reason note is chosen. The note is only appended to the displayed formula; the row
            // and its length are still produced below.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧方法CODE, false))
            {
                Type = "Co";
                key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;

                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧方法CODE, false))
                {
                    reason = "※インターロッキングの為計上しない。";
                }
                else
                {
                    reason = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                // Without blocks, the label comes from the surface prefix helper. Any prefix other
                // than "As" is keyed as a concrete cut.
                Type = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧方法CODE, false);
                if (Type.Equals("As"))
                {
                    key = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            // The diagonal cut price depends only on the cut type code and the price category, not
            // on the construction category or the As/Co choice above.
            Model.EntityDataModel.Master.単価EntityDataModel 単価_舗装切断工斜め =
                        単価Util.単価情報の取得_舗装切断工_斜め(item.斜め切断タイプCODE, item.単価区分CODE);


            // The permanent-restoration size is used only for repair range 0 with full restoration
            // and both permanent dimensions non-zero; if either is 0 the general excavation size
            // below is used. Example: 縦 1.2, 横 1.0 and deduction 0.4 give (1.2+1.0)×2−0.4 = 4.0.
            if (item.補修範囲CODE == 0 &&
                item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 &&
                計算諸元.本復旧_掘削縦 != 0 &&
                計算諸元.本復旧_掘削横 != 0)
            {
                // ①[掘削工]切断延長L＝（本復旧掘削縦＋本復旧掘削横）×2-切断控除長（総切断長）
                // 本復旧の場合、切断延長を変更する。
                切断延長 = (計算諸元.本復旧_掘削縦 + 計算諸元.本復旧_掘削横) * 2.0m - item.舗装切断控除_m.ConvertToDecimal();

                // The deduction term is dropped from the displayed formulas when no deduction was
                // entered, while the length above comes from the same expression in both cases.
                if (string.IsNullOrEmpty(item.舗装切断控除_m))
                {
                    計算式_文字 = "舗装版切断工＝(本復旧掘削縦+本復旧掘削横)×2";
                    計算式_数式 = string.Format("({0}+{1})×2＝{2}"
                        , 計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()
                        , 計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()
                        , 切断延長.ConvertTo3DP_Str_計算用()
                        );
                }
                else
                {
                    計算式_文字 = "舗装版切断工＝(本復旧掘削縦+本復旧掘削横)×2-切断控除長";
                    計算式_数式 = string.Format("({0}+{1})×2-{2}＝{3}"
                        , 計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()
                        , 計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()
                        , item.舗装切断控除_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()
                        , 切断延長.ConvertTo3DP_Str_計算用()
                        );
                }
            }
            else
            {
                // ①[掘削工]切断延長L＝（掘削縦＋掘削部横）×2-切断控除長（総切断長）
                切断延長 = (計算諸元.掘削縦 + 計算諸元.掘削横) * 2.0m - item.舗装切断控除_m.ConvertToDecimal();

                // Same choice of displayed formula as the permanent branch, but based on the
                // excavation length and width. Example: 掘削縦 1.0, 掘削横 0.8 and no deduction entered
                // show (1.0+0.8)×2 = 3.6.
                if (string.IsNullOrEmpty(item.舗装切断控除_m))
                {
                    計算式_文字 = "舗装版切断工＝(掘削縦+掘削横)×2";
                    計算式_数式 = string.Format("({0}+{1})×2＝{2}"
                        , 計算諸元.掘削縦.ConvertTo3DP_Str_計算用()
                        , 計算諸元.掘削横.ConvertTo3DP_Str_計算用()
                        , 切断延長.ConvertTo3DP_Str_計算用()
                        );
                }
                else
                {
                    計算式_文字 = "舗装版切断工＝(掘削縦+掘削横)×2-切断控除長";
                    計算式_数式 = string.Format("({0}+{1})×2-{2}＝{3}"
                        , 計算諸元.掘削縦.ConvertTo3DP_Str_計算用()
                        , 計算諸元.掘削横.ConvertTo3DP_Str_計算用()
                        , item.舗装切断控除_m.ConvertToDecimal().ConvertTo3DP_Str_計算用()
                        , 切断延長.ConvertTo3DP_Str_計算用()
                        );
                }
            }
            // First row: the cut length, priced with the diagonal cut unit. 式 joins the text
            // formula, a line break, the numeric formula and the reason note.
            returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断()
            {
                Key = key,
                タイプ = Type + "斜め切断",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" +
                                   Environment.NewLine +
                                   "{1} {2}"
                    , 計算式_文字, 計算式_数式, reason),
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                単位 = 単価_舗装切断工斜め.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価_舗装切断工斜め.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_舗装切断工斜め.CIVILコード),
                CIVILコード = 単価_舗装切断工斜め.CIVILコード,
            });

            // 斜め切断厚 未入力の場合は、既定の値を設定する。
            decimal 斜め切断厚 = item.斜め切断タイプCODE.Equals(1) ? 0.10M : 0.15M;
            // The depth defaults to 0.10 for cut type 1 and to 0.15 for any other non-zero type.
            // Any non-blank entered depth replaces the default.
            if (!string.IsNullOrWhiteSpace(item.斜め切断厚_m))
            {
                斜め切断厚 = item.斜め切断厚_m.ConvertToDecimal();
            }

            // The disposal volume treats the cut as a wedge whose two legs both equal the cut
            // depth, as the displayed formula As厚×As厚×切断延長/2 states. Example: depth 0.10 and
            // length 4.0 give 0.10×0.10×4.0/2 = 0.02.
            decimal アスコン等処分工量 = 切断延長;
            decimal As処分_As処分工量 = Util.計算Util.体積計算(斜め切断厚, 斜め切断厚, アスコン等処分工量) / 2;
            string As処分_計算式_文字 = "As厚×As厚×切断延長/2";
            string As処分_計算式_数式 = string.Format("{0}×{1}×{2}/2＝{3}"
                , 斜め切断厚.ConvertTo3DP_Str_計算用()
                , 斜め切断厚.ConvertTo3DP_Str_計算用()
                , アスコン等処分工量.ConvertTo3DP_Str_計算用()
                , As処分_As処分工量.ConvertTo3DP_Str_計算用()
                );
            // Second row: the wedge volume is priced as asphalt disposal, even when the cut row
            // above was labelled Co.
            returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断()
            {
                Key = CommonConst.計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                計算式_文字 = As処分_計算式_文字,
                計算式_数式 = As処分_計算式_数式,
                式 = string.Format("{0}" +
                                   Environment.NewLine +
                                   "{1}"
                        , As処分_計算式_文字,
                          As処分_計算式_数式),
                計算値 = As処分_As処分工量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_As処分アスコン等処分工.単位,
                単価 = 単価_As処分アスコン等処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_As処分アスコン等処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_As処分アスコン等処分工.CIVILコード,
            });

            return returnItemList;
        }

        /// <summary>
        /// [人孔補修工開削計算]仕様別項目List.舗装版破砕工List
        /// 空の場合には、有効データなし
        /// </summary>
        /// <returns>取得データ</returns>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工> 舗装版破砕工List作成(
            人孔補修工開削計算_計算諸元 計算諸元, Model.ViewModel.人孔補修工開削.人孔補修工開削入力DataModel item)
        {
            // Rows are appended in a fixed order: interlocking, special block, asphalt breaking
            // and disposal, plain concrete disposal, reinforced concrete, and finally an optional
            // pavement cut. Any combination can appear, and the list stays empty only when none of
            // the five layer kinds is present.
            List<Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工> returnItemList =
                new List<Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工>() { };

            // Each flag marks one material found in the surface or base layer of the chosen
            // restoration method, and several can be true at once.
            bool アスコンFlg = false;
            bool 無筋コンクリートFlg = false;
            bool 有筋コンクリートFlg = false;
            bool ILBFlg = false;
            bool 特Bフラグ = false;
            // The per-material thicknesses start at 0 and are read only where the matching flag is
            // also tested.
            decimal 表基層厚 = 0;
            decimal 無筋コンクリート厚 = 0;
            decimal 有筋コンクリート厚 = 0;
            // Layers strictly thicker than this limit switch the asphalt breaking price and add
            // the cut row at the end. A layer of exactly 0.150 does neither.
            decimal coreMaxVolumeCutting = 0.150M; // ４ｔ級コアー削孔機最大削孔寸法
            decimal adoption_cover_thickness = 0; // 採用する表層厚

            // 施工条件に選択した行
            アスコンFlg = 舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧方法CODE, false);
            無筋コンクリートFlg = 舗装Util.Is表基層に無筋Co含む(item.舗装構成, item.復旧方法CODE, false);
            有筋コンクリートFlg = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧方法CODE, false);
            ILBFlg = 舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧方法CODE, false);
            特Bフラグ = 舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧方法CODE, false);

            // The adopted thickness takes the value of the last matching layer in the order
            // asphalt, plain concrete, reinforced concrete, interlocking, special block. For
            // example, asphalt 0.05 with reinforced concrete 0.20 yields 0.20. It drives the
            // breaking and cut unit prices.
            if (アスコンFlg)
            {
                表基層厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧方法CODE, false);
                adoption_cover_thickness = 表基層厚;
            }
            if (無筋コンクリートFlg)
            {
                無筋コンクリート厚 = 舗装Util.表基層の無筋Co厚の取得(item.舗装構成, item.復旧方法CODE, false);
                adoption_cover_thickness = 無筋コンクリート厚;
            }
            if (有筋コンクリートFlg)
            {
                有筋コンクリート厚 = 舗装Util.表基層の有筋Co厚の取得(item.舗装構成, item.復旧方法CODE, false);
                adoption_cover_thickness = 有筋コンクリート厚;
            }
            if (ILBFlg)
            {
                adoption_cover_thickness = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧方法CODE, false);
            }
            if (特Bフラグ)
            {
                adoption_cover_thickness = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧方法CODE, false);
            }

            // [陥没調査対応]一時利用の可否フラグ 読み込み
            bool is_person_hole_supplementary = (DataStore.工事情報_保存データ呼出().舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法);

            #region 共通ILB
            // Interlocking blocks are priced as concrete demolition plus concrete disposal. Both
            // volumes are breaking area × block thickness; for example, area 2.0 and thickness
            // 0.08 give 0.16 in each row.
            if (ILBFlg)
            {
                Model.EntityDataModel.Master.単価EntityDataModel 単価_Coこわしコンクリートこわし工 =
                   単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                Model.EntityDataModel.Master.単価EntityDataModel 単価_Co処分アスコン等処分工 =
                    単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                decimal ILBの厚さ = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧方法CODE, false);

                string 計算式_文字 = string.Format("舗装版破砕面積×インターロッキング厚");
                string 計算式_数式 = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , ILBの厚さ.ConvertTo3DP_Str_計算用()
                    , Util.計算Util.体積計算(計算諸元.舗装版破砕面積, ILBの厚さ).ConvertTo3DP_Str_計算用()
                    );
                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" +
                                       Environment.NewLine +
                                       "{1}"
                            , 計算式_文字,
                              計算式_数式),
                    計算値 = Util.計算Util.体積計算(計算諸元.舗装版破砕面積, ILBの厚さ).ConvertTo3DP_Str_計算用(),
                    単位 = 単価_Coこわしコンクリートこわし工.単位,
                    単価 = 単価_Coこわしコンクリートこわし工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_Coこわしコンクリートこわし工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_Coこわしコンクリートこわし工.CIVILコード,
                });
                // The disposal row repeats the demolition volume, so only a text formula is shown
                // and the numeric formula is empty.
                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = string.Format("アスコン等処分工＝Coこわし量"),
                    計算値 = Util.計算Util.体積計算(計算諸元.舗装版破砕面積, ILBの厚さ).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価_Co処分アスコン等処分工.単位,
                    単価 = 単価_Co処分アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_Co処分アスコン等処分工.CIVILコード),
                    CIVILコード = 単価_Co処分アスコン等処分工.CIVILコード,
                });

            }
            #endregion

            #region 共通特B
            // Special blocks follow the same two-row pattern under their own keys. Here the local
            // named for the interlocking thickness holds the special block thickness.
            if (特Bフラグ)
            {
                Model.EntityDataModel.Master.単価EntityDataModel 単価_Coこわしコンクリートこわし工 =
                   単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                Model.EntityDataModel.Master.単価EntityDataModel 単価_Co処分アスコン等処分工 =
                    単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                decimal ILBの厚さ = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧方法CODE, false);

                string 計算式_文字 = string.Format("舗装版破砕面積×特殊ブロック厚");
                string 計算式_数式 = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , ILBの厚さ.ConvertTo3DP_Str_計算用()
                    , Util.計算Util.体積計算(計算諸元.舗装版破砕面積, ILBの厚さ).ConvertTo3DP_Str_計算用()
                    );

                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" +
                                       Environment.NewLine +
                                       "{1}"
                            , 計算式_文字,
                              計算式_数式),
                    計算値 = Util.計算Util.体積計算(計算諸元.舗装版破砕面積, ILBの厚さ).ConvertTo3DP_Str_計算用(),
                    単位 = 単価_Coこわしコンクリートこわし工.単位,
                    単価 = 単価_Coこわしコンクリートこわし工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_Coこわしコンクリートこわし工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_Coこわしコンクリートこわし工.CIVILコード,
                });
                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = string.Format("アスコン等処分工＝Coこわし量"),
                    計算値 = Util.計算Util.体積計算(計算諸元.舗装版破砕面積, ILBの厚さ).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価_Co処分アスコン等処分工.単位,
                    単価 = 単価_Co処分アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_Co処分アスコン等処分工.CIVILコード),
                    CIVILコード = 単価_Co処分アスコン等処分工.CIVILコード,
                });

            }
            #endregion

            #region アスコン
            // Asphalt gives a breaking row measured by area and a disposal row measured by volume.
            if (アスコンFlg)
            {
                // The default breaking price uses the adopted thickness, which can come from a
                // concrete or block layer assigned after the asphalt.
                Model.EntityDataModel.Master.単価EntityDataModel 単価_As舗装版破砕工 =
                    単価Util.単価情報の取得_舗装版破砕工(
                        "As", adoption_cover_thickness, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.人孔補修工開削, false);

                string As処分_計算式_文字 = string.Format("舗装版破砕工＝舗装版破砕面積＝{0}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用());
                string As処分_計算式_数式 = string.Empty;


                // Inside this block the asphalt flag is true, so the label ends up "As" whatever
                // the prefix helper returns.
                string Type = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧方法CODE, false);
                if (アスコンFlg)
                {
                    Type = "As";
                }
                // With no blocks, the auxiliary flag set and the adopted thickness above 0.150,
                // the price is fetched again with a fixed thickness of 0.15 and the last argument
                // true. Inside this block the material clause is already met, because the asphalt
                // flag is set.
                if (!ILBFlg && !特Bフラグ &&
                    (アスコンFlg || 無筋コンクリートFlg || 有筋コンクリートFlg) && is_person_hole_supplementary &&
                    adoption_cover_thickness > coreMaxVolumeCutting)
                {
                    Type = "As";
                    単価_As舗装版破砕工 = 単価Util.単価情報の取得_舗装版破砕工(
                        Type, 0.15M, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.人孔補修工開削, true);
                }

                // The breaking quantity is the breaking area itself, so the text formula carries
                // the value and the numeric formula is empty.
                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = Type + "舗装版破砕",
                    計算式_文字 = As処分_計算式_文字,
                    計算式_数式 = As処分_計算式_数式,
                    式 = As処分_計算式_文字,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価_As舗装版破砕工.単位,
                    単価 = 単価_As舗装版破砕工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_As舗装版破砕工.CIVILコード),
                    CIVILコード = 単価_As舗装版破砕工.CIVILコード,
                });
                // The disposal volume uses the asphalt thickness, not the adopted thickness,
                // matching the displayed formula 舗装版破砕面積×As厚. Example: area 2.0 and As thickness
                // 0.05 give 0.10.
                decimal アスコン等処分工量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, 表基層厚);
                Model.EntityDataModel.Master.単価EntityDataModel 単価_As処分アスコン等処分工 =
                    単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
                string As処分_計算式_文字_処分 = "舗装版破砕面積×As厚";
                string As処分_計算式_数式_処分 = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 表基層厚.ConvertTo3DP_Str_計算用()
                    , アスコン等処分工量.ConvertTo3DP_Str_計算用()
                    );
                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = As処分_計算式_文字_処分,
                    計算式_数式 = As処分_計算式_数式_処分,
                    式 = string.Format("{0}" +
                                       Environment.NewLine +
                                       "{1}"
                            , As処分_計算式_文字_処分,
                              As処分_計算式_数式_処分),
                    計算値 = アスコン等処分工量.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_As処分アスコン等処分工.単位,
                    単価 = 単価_As処分アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_As処分アスコン等処分工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_As処分アスコン等処分工.CIVILコード,
                });
            }
            #endregion

            #region 無筋コンクリー
            // Plain concrete adds only a disposal row of area × concrete thickness, priced under
            // category "Co", with no breaking or demolition row of its own.
            if (無筋コンクリートFlg)
            {
                decimal Co処分工量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, 無筋コンクリート厚);
                string Co処分_計算式_文字_処分 = "舗装版破砕面積×Co厚";
                string Co処分_計算式_数式_処分 = string.Format("{0}×{1}＝{2}"
                    , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 無筋コンクリート厚.ConvertTo3DP_Str_計算用(), Co処分工量.ConvertTo3DP_Str_計算用()
                    );
                Model.EntityDataModel.Master.単価EntityDataModel 単価_Co処分アスコン等処分工 =
                    単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = Co処分_計算式_文字_処分,
                    計算式_数式 = Co処分_計算式_数式_処分,
                    式 = string.Format("{0}" +
                                       Environment.NewLine +
                                       "{1}"
                            , Co処分_計算式_文字_処分,
                              Co処分_計算式_数式_処分),
                    計算値 = Co処分工量.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_Co処分アスコン等処分工.単位,
                    単価 = 単価_Co処分アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_Co処分アスコン等処分工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価_Co処分アスコン等処分工.CIVILコード,
                });
            }
            #endregion

            #region 有筋コンクリート
            if (有筋コンクリートFlg)
            {
                // Reinforced concrete next to blocks is priced like the blocks, as demolition plus
                // "Co" disposal. On its own it becomes a single disposal row under the "Co有筋"
                // price category.
                if (ILBFlg || 特Bフラグ)
                {
                    Model.EntityDataModel.Master.単価EntityDataModel 単価_Coこわしコンクリートこわし工 =
                        単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                    Model.EntityDataModel.Master.単価EntityDataModel 単価_Co処分アスコン等処分工 =
                        単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

                    string 計算式_文字 = string.Format("舗装版破砕面積×Co厚");
                    string 計算式_数式 = string.Format("{0}×{1}＝{2}"
                        , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                        , 有筋コンクリート厚.ConvertTo3DP_Str_計算用()
                        , Util.計算Util.体積計算(計算諸元.舗装版破砕面積, 有筋コンクリート厚).ConvertTo3DP_Str_計算用()
                        );
                    returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                    {
                        Key = CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                        タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        式 = string.Format("{0}" +
                                           Environment.NewLine +
                                           "{1}"
                                , 計算式_文字,
                                  計算式_数式),
                        計算値 = Util.計算Util.体積計算(計算諸元.舗装版破砕面積, 有筋コンクリート厚).ConvertTo3DP_Str_計算用(),
                        単位 = 単価_Coこわしコンクリートこわし工.単位,
                        単価 = 単価_Coこわしコンクリートこわし工.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_Coこわしコンクリートこわし工.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_Coこわしコンクリートこわし工.CIVILコード,
                    });
                    // The disposal quantity equals the demolition volume, as in the block regions.
                    returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                    {
                        Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                        タイプ = "Co処分",
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = string.Format("アスコン等処分工＝Coこわし量"),
                        計算値 = Util.計算Util.体積計算(計算諸元.舗装版破砕面積, 有筋コンクリート厚).ConvertTo3DP_Str_計算用(),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価_Co処分アスコン等処分工.単位,
                        単価 = 単価_Co処分アスコン等処分工.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_Co処分アスコン等処分工.CIVILコード),
                        CIVILコード = 単価_Co処分アスコン等処分工.CIVILコード,
                    });
                }
                else
                {
                    // Example: area 2.0 and reinforced thickness 0.20 give a disposal volume of
                    // 0.40.
                    decimal Co処分工量 = Util.計算Util.面積計算(計算諸元.舗装版破砕面積, 有筋コンクリート厚);
                    string Co処分_計算式_文字_処分 = "舗装版破砕面積×Co厚";
                    string Co処分_計算式_数式_処分 = string.Format("{0}×{1}＝{2}"
                        , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                        , 有筋コンクリート厚.ConvertTo3DP_Str_計算用(), Co処分工量.ConvertTo3DP_Str_計算用()
                        );
                    Model.EntityDataModel.Master.単価EntityDataModel 単価_Co処分アスコン等処分工 =
                        単価Util.単価情報の取得_アスコン等処分工("Co有筋", item.単価区分CODE, item.施工区分CODE);
                    returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                    {
                        Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                        タイプ = "Co処分",
                        計算式_文字 = Co処分_計算式_文字_処分,
                        計算式_数式 = Co処分_計算式_数式_処分,
                        式 = string.Format("{0}" +
                                           Environment.NewLine +
                                           "{1}"
                                , Co処分_計算式_文字_処分,
                                  Co処分_計算式_数式_処分),
                        計算値 = Co処分工量.ConvertTo3DP_Str_計算用(),
                        単位 = 単価_Co処分アスコン等処分工.単位,
                        単価 = 単価_Co処分アスコン等処分工.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価_Co処分アスコン等処分工.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 単価_Co処分アスコン等処分工.CIVILコード,
                    });
                }
            }
            #endregion

            // ４ｔ級コアー削孔機以上になる場合は、舗装版切断工を計上する
            if (((アスコンFlg && 表基層厚 > coreMaxVolumeCutting) ||
                (無筋コンクリートFlg && 無筋コンクリート厚 > coreMaxVolumeCutting) ||
                (有筋コンクリートFlg && 有筋コンクリート厚 > coreMaxVolumeCutting)) && is_person_hole_supplementary)
            {
                // This cut row is added only when the auxiliary flag from the saved construction
                // information is set and asphalt, plain or reinforced concrete is thicker than
                // 0.150; block thickness does not count. The cut length is breaking area × 3.8, so
                // area 2.0 gives 7.6.
                decimal 切断長 = Util.計算Util.体積計算(計算諸元.舗装版破砕面積, 3.8M);
                string 計算式_文字 = string.Format("舗装版破砕工×3.8　※補助工法適用");
                string 計算式_数式 = string.Format("{0}×3.8＝{1}"
                    , 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()
                    , 切断長.ConvertTo3DP_Str_計算用());

                // Asphalt decides the price category and key whenever present, even if only a
                // concrete layer exceeded the limit. The price also uses the adopted thickness.
                string 舗装切断工_取引参考区分 = アスコンFlg ? "As" : "Co";
                Model.EntityDataModel.Master.単価EntityDataModel 単価_舗装切断工コアー = 単価Util.単価情報の取得_舗装切断工(舗装切断工_取引参考区分, adoption_cover_thickness, item.単価区分CODE);
                CommonConst.計算Key key = 舗装切断工_取引参考区分 == "As" ? CommonConst.計算Key.舗装版破砕工_As舗装切断 : CommonConst.計算Key.舗装版破砕工_Co舗装切断;
                returnItemList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工()
                {
                    Key = key,
                    タイプ = 舗装切断工_取引参考区分 + "切断" + Environment.NewLine + "舗装版切断工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                    計算値 = 切断長.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価_舗装切断工コアー.単位,
                    単価 = 単価_舗装切断工コアー.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_舗装切断工コアー.CIVILコード),
                    CIVILコード = 単価_舗装切断工コアー.CIVILコード,
                });
            }

            return returnItemList;
        }
    }
}
