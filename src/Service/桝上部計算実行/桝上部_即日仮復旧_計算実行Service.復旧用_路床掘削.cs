/*
 * Builds the quantity rows for same-day temporary restoration at the top of a catch basin. It
 * produces formula text and values for the restoration pavement layers, plus the subgrade
 * excavation rows and the soil disposal row. The three restoration helpers each look up the
 * pavement type by code in the cached pavement list, and the formula builder also calls the name
 * helper for its label, so a code missing from that list makes First throw. The excavation list
 * depends on the existing pavement thickness and the excavation depth: no rows are made when the
 * pavement reaches the depth, and otherwise the disposal row repeats the final excavation volume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using static 精算システム_維持補修.Util.Extension.StringExtension;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 精算システム_維持補修.Service.計算実行.計算BaseService
    {
        #region 復旧用

        #region 計算値



        /// <summary>
        /// Returns the restoration quantity as text, rounded at the fourth decimal. For the six
        /// layered types it is the area combined with the thickness parsed from text by 体積計算. For
        /// every other type, such as ILB, special block, tack, prime or permeable sheet, it is the
        /// area alone.
        /// </summary>
        private string 復旧用_計算値(string 舗装コード, decimal 復旧面積, string 舗装厚)
        {
            ///舗装 As,Co,Co有筋,路盤,路盤発生材,遮断砂の場合 復旧面積 ×舗装厚
            var A = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;
            if (A == "As" || A == "Co" || A == "Co有筋" || A == "路盤" || A == "路盤発生材" || A == "遮断砂")
            {
                return 計算Util.体積計算(復旧面積, 舗装厚.ConvertToDecimal()).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            return 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);

        }
        #endregion

        #region 計算式の作成
        /// <summary>
        /// Builds the displayed formula. 計算値 is expected to be the text from 復旧用_計算値 for the same
        /// code, area and thickness, and it is printed only for the layered types. The default
        /// branch prints just the area and ignores 計算値, which matches the area-only value for those
        /// types.
        /// </summary>
        private string 復旧用計算式の作成(string 舗装コード, decimal 復旧面積, string 舗装厚, string 計算値)
        {
            ///舗装 As,Co,Co有筋,路盤,路盤発生材,遮断砂の場合 復旧面積 ×舗装厚
            var A = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;
            switch (A)
            {
                case "As":
                case "Co":
                case "Co有筋":
                    return string.Format("{0}＝復旧面積×舗装厚＝{1}×{2}＝{3}",
                    復旧用_舗装別工種名の取得(舗装コード),
                    復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                    舗装厚,

                    計算値);
                // Base-course, sand and recycled base types use the same area × thickness shape
                // but label the thickness 路盤厚 instead of 舗装厚.
                case "路盤":
                case "遮断砂":
                case "路盤発生材":
                    return string.Format("{0}＝復旧面積×路盤厚＝{1}×{2}＝{3}",
                        復旧用_舗装別工種名の取得(舗装コード),
                        復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                        舗装厚,

                        計算値);
                default:
                    return string.Format("{0}＝復旧面積＝{1}",
                        復旧用_舗装別工種名の取得(舗装コード),
                        復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));


            }


        }
        #endregion

        #region 名称の取得
        /// <summary>
        /// Maps the pavement type to the work name that opens each formula. Tack and prime share
        /// one name, and every unlisted type, including 路盤, 路盤発生材 and 遮断砂, falls to 路盤工.
        /// </summary>
        private string 復旧用_舗装別工種名の取得(string 舗装コード)
        {
            var A = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;
            switch (A)
            {
                case "As":
                    return "ｱｽﾌｧﾙﾄ舗装工";
                case "Co":
                case "Co有筋":
                    return "ｺﾝｸﾘｰﾄ舗装工";
                case "ILB":
                    return "ｲﾝﾀｰﾛｯｷﾝｸﾞ撤去設置工";
                case "特B":
                    return "特殊ﾌﾞﾛｯｸ設置工";
                case "ﾀｯｸ":
                    return "瀝青材散布工";
                case "ﾌﾟﾗｲﾑ":
                    return "瀝青材散布工";
                case "透水性ｼｰﾄ":
                    return "透水性ｼｰﾄ";
                default:
                    return "路盤工";

            }
        }
        #endregion
        #endregion

        #region 掘削工_路床掘削

        /// <summary>
        /// Returns the subgrade excavation rows and the matching disposal row for one basin entry.
        /// Rows that carry a Key also hold the value and the price data. Rows with 変更不可行フラグ set are
        /// headings or intermediate steps without a value. The list comes back empty when the
        /// existing pavement is at least as thick as the excavation depth.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            var List = new List<掘削工_路床掘削>();


            // Thickness comes from both the pavement makeup and the restoration method code, so
            // changing either shifts every volume that subtracts it.
            var 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.舗装_復旧方法CODE);


            // The depth below the existing pavement is used for every volume but the L part. For
            // example, depth 1.000 with pavement 0.250 over 2.000 m² gives 1.500 m³.
            var 掘削面積 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深 - 既設舗装厚);

            var 舗装部掘削面積 = 計算Util.体積計算(計算諸元.舗装部掘削面積, 計算諸元.掘削深 - 既設舗装厚);

            // Running excavation volume. Each branch either sets it or adds to it, and the
            // disposal row reuses it, so the disposed soil always equals the last excavation
            // total.
            var 掘削量型済 = 0m;

            var 単価 = 精算システム_維持補修.Util.単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // Disposal pricing for subgrade soil also depends on the construction class and the
            // disposal method code, not only on the price class.
            var 発生土処分 = 精算システム_維持補修.Util.単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            var 計算式_文字 = "";
            var 計算式_数式 = "";
            // With no depth left below the existing pavement there is no subgrade excavation, so
            // neither excavation nor disposal rows are added.
            if (既設舗装厚 < 計算諸元.掘削深)
            {
                // Basin kinds 1 and 2 with L-gutter breaking flag 1 get a split layout. It has a
                // pavement-part heading and row, an L-part heading and row, and a total row, and
                // only the total row carries the Key and price.
                if ((item.桝の種類CODE == 1 || item.桝の種類CODE == 2) && item.L形側溝_L形こわしCODE == 1)
                {
                    List.Add(new 掘削工_路床掘削 { 式 = "舗装部", 変更不可行フラグ = true });
                    // For restoration method 2 the displayed area is the subgrade pavement
                    // excavation area, and the computed volume uses the same area.
                    if (item.舗装_復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
                    {
                        舗装部掘削面積 = 計算Util.体積計算(計算諸元.舗装部掘削面積_路床, 計算諸元.掘削深 - 既設舗装厚);
                        計算式_文字 = "舗装部掘削面積(路床)×（掘削深－既設舗装厚）";
                        計算式_数式 = $"{計算諸元.舗装部掘削面積_路床.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{舗装部掘削面積.ConvertTo3DP_Str_計算用()}";
                    }
                    else
                    {
                        計算式_文字 = "舗装部掘削面積×（掘削深－既設舗装厚）";
                        計算式_数式 = $"{計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{舗装部掘削面積.ConvertTo3DP_Str_計算用()}";

                    }


                    List.Add(new 掘削工_路床掘削
                    {
                        タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,
                        清算値 = string.Empty,
                        式 = string.Format("{0}" + Environment.NewLine + "{1}",
                        計算式_文字,
                        計算式_数式),

                        単位 = 単価.単位,
                        変更不可行フラグ = true
                    });
                    // The pavement-part volume, either the standard one or the subgrade-area one
                    // chosen above, is the first term of the total.
                    掘削量型済 += 舗装部掘削面積;
                    List.Add(new 掘削工_路床掘削 { 式 = "L形部", 変更不可行フラグ = true });

                    // The L part is dug below the L gutter, so it subtracts the L gutter total
                    // thickness, as the L part of the backfill does.
                    var 掘削量L = 計算Util.体積計算(計算諸元.L形面積, 計算諸元.掘削深 - 計算諸元.L形側溝_総厚);
                    計算式_文字 = "L形部掘削面積×(掘削深－L形側溝総厚)";
                    計算式_数式 = $"{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝_総厚.ConvertTo3DP_Str_計算用()})＝{掘削量L.ConvertTo3DP_Str_計算用()}";
                    List.Add(new 掘削工_路床掘削
                    {
                        タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,

                        式 = string.Format("{0}" + Environment.NewLine + "{1}",
                        計算式_文字,
                        計算式_数式),

                        単位 = 単価.単位,
                        変更不可行フラグ = true
                    });
                    // The L part is added on top of the pavement part rather than replacing it.
                    掘削量型済 += 掘削量L;
                    //合計
                    List.Add(new 掘削工_路床掘削 { 式 = "計", 変更不可行フラグ = true });
                    // The deduction is always subtracted here, unlike the last branch, which first
                    // checks whether one was entered. For example, 1.500 + 0.300 − 0.200 gives
                    // 1.600.
                    掘削量型済 -= 計算諸元.掘削埋戻控除;

                    計算式_文字 = $"舗装部 ＋ L形部 － 掘削控除量";
                    計算式_数式 = $"{舗装部掘削面積.ConvertTo3DP_Str_計算用()}＋{掘削量L.ConvertTo3DP_Str_計算用()}－{計算諸元.掘削埋戻控除.ConvertTo3DP_Str_計算用()}＝{掘削量型済.ConvertTo3DP_Str_計算用()}";
                    List.Add(new 掘削工_路床掘削
                    {
                        Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,

                        タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                        計算式_文字 = 計算式_文字,
                        計算式_数式 = 計算式_数式,

                        式 = string.Format("{0}" + Environment.NewLine + "{1}",
                        計算式_文字,
                        計算式_数式),

                        計算値 = 掘削量型済.ConvertTo3DP_Str_計算用(),
                        単位 = 単価.単位, 単価 = 単価.単価コード, 単価名称 = 精算システム_維持補修.Util.単価Util.単価名称の取得(単価.CIVILコード), 単価区分 = 単価区分判定(item.単価区分CODE), 施工区分 = 施工区分判定(item.施工区分CODE), CIVILコード = 単価.CIVILコード
                    });
                }
                else
                {
                    // Kinds 1 and 2 without L-gutter breaking use only the pavement-part area and
                    // apply no deduction.
                    if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2)
                    {

                        計算式_文字 = "舗装部掘削面積×(掘削深－既設舗装厚)";
                        計算式_数式 = $"{計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{舗装部掘削面積.ConvertTo3DP_Str_計算用()}";

                        List.Add(new 掘削工_路床掘削
                        {
                            Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,

                            タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                            計算式_文字 = 計算式_文字,
                            計算式_数式 = 計算式_数式,

                            式 = string.Format("{0}" + Environment.NewLine + "{1}",
                            計算式_文字,
                            計算式_数式),

                            計算値 = 舗装部掘削面積.ConvertTo3DP_Str_計算用(),
                            単位 = 単価.単位, 単価 = 単価.単価コード,
                            単価名称 = 精算システム_維持補修.Util.単価Util.単価名称の取得(単価.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 単価.CIVILコード
                        });
                        掘削量型済 = 舗装部掘削面積;
                    }
                    else if (item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
                    {
                        計算式_文字 = "舗装部掘削面積×(掘削深－既設舗装厚)";
                        計算式_数式 = $"{計算諸元.舗装部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{舗装部掘削面積.ConvertTo3DP_Str_計算用()}";
                        List.Add(new 掘削工_路床掘削
                        {
                            Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,

                            タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                            計算式_文字 = 計算式_文字,
                            計算式_数式 = 計算式_数式,

                            式 = string.Format("{0}" + Environment.NewLine + "{1}",
                            計算式_文字,
                            計算式_数式),

                            計算値 = 舗装部掘削面積.ConvertTo3DP_Str_計算用(),
                            単位 = 単価.単位,
                            単価 = 単価.単価コード,
                            単価名称 = 精算システム_維持補修.Util.単価Util.単価名称の取得(単価.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 単価.CIVILコード
                        });
                        掘削量型済 = 舗装部掘削面積;
                    }
                    else
                    {
                        // Other kinds use the whole excavation area. The deduction is subtracted
                        // only when the entry's deduction text is non-blank, but the amount
                        // subtracted comes from the calculation inputs, not from that text.
                        if (string.IsNullOrWhiteSpace(item.掘削埋戻控除))
                        {
                            掘削面積 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深 - 既設舗装厚);
                            計算式_文字 = "掘削面積×(掘削深－既設舗装厚)";
                            計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})＝{掘削面積.ConvertTo3DP_Str_計算用()}";
                        }
                        else
                        {
                            // For example, 2.000 × (1.000 − 0.250) − 0.300 gives 1.200.
                            掘削面積 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深 - 既設舗装厚) - 計算諸元.掘削埋戻控除;
                            計算式_文字 = "掘削面積×(掘削深－既設舗装厚) - 掘削埋戻控除量";
                            計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})－{計算諸元.掘削埋戻控除.ConvertTo3DP_Str_計算用()}＝{掘削面積.ConvertTo3DP_Str_計算用()}";

                        }


                        List.Add(new 掘削工_路床掘削
                        {
                            Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,

                            タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                            計算式_文字 = 計算式_文字,
                            計算式_数式 = 計算式_数式,

                            式 = string.Format("{0}" + Environment.NewLine + "{1}",
                            計算式_文字,
                            計算式_数式),

                            計算値 = 掘削面積.ConvertTo3DP_Str_計算用(),
                            単位 = 単価.単位, 単価 = 単価.単価コード, 単価名称 = 精算システム_維持補修.Util.単価Util.単価名称の取得(単価.CIVILコード), 単価区分 = 単価区分判定(item.単価区分CODE), 施工区分 = 施工区分判定(item.施工区分CODE), CIVILコード = 単価.CIVILコード
                        });
                        掘削量型済 = 掘削面積;

                    }

                }
                // The disposal row has no numeric formula. Its value is the final excavation
                // volume from whichever branch ran, for example 1.600 in the split layout above.
                List.Add(new 掘削工_路床掘削
                {
                    Key = CommonConst.計算Key.路床掘削工_土砂処分,

                    タイプ = "発生土処分",
                    計算式_文字 = "発生土処分工＝路床掘削量",
                    計算式_数式 = string.Empty,
                    式 = "発生土処分工＝路床掘削量",
                    計算値 = 掘削量型済.ConvertTo3DP_Str_計算用(),

                    単位 = 発生土処分.単位,
                    単価 = 発生土処分.単価コード,
                    単価名称 = 精算システム_維持補修.Util.単価Util.単価名称の取得(発生土処分.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 発生土処分.CIVILコード

                });
            }

            return List;
        }

        #endregion


    }
}
