/*
 * Works out quantity rows for one main-pipe cross-section that crosses a street gutter (街渠).
 * 計算諸元作成 runs first and turns the view model's string inputs into a 街渠_計算諸元 of decimal areas and
 * thicknesses. Every other method takes that object with the same view model and computes a
 * quantity from it: cutting, breaking with disposal, crushed-stone and subgrade excavation,
 * backfill and restoration. For each row it fetches unit-price data through 単価Util and returns the
 * quantity with its formula text, unit, price code, price name and category labels. 街渠面積 drives
 * the breaking and crushed-stone rows, while 掘削面積, 埋戻面積 and 総厚 drive excavation and backfill.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using static 精算システム_維持補修.Const.CommonConst;
using 計算コンストNameSpace = 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    /// <summary>
    /// 本管_街渠・特殊堀なし計算Serviceクラス
    /// </summary>
    public class 本管_街渠_特殊堀なし計算Service : 本管断面計算BaseService
    {
        #region 街渠

        /// <summary>
        /// Builds the shared 街渠_計算諸元 that the other List作成 methods read, so it has to run before
        /// them.
        /// </summary>
        public 街渠_計算諸元 計算諸元作成(string 本管_掘削幅, 本管断面ViewModel 本管断面vm)
        {
            // The section's own 掘削幅 wins when it is not blank; otherwise the caller-supplied
            // 本管_掘削幅 is used as the default width.
            decimal 掘削幅 = string.IsNullOrWhiteSpace(本管断面vm.掘削幅) ? 本管_掘削幅.ConvertTo3DP_計算用() : 本管断面vm.掘削幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = 本管断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 舗装控除面積 = 本管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // The gutter area is the full trench plan area less the pavement deduction, e.g. 1.2 ×
            // 5.0 − 0.5 = 5.5.
            decimal 街渠面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            // Excavation area keeps the full width × length with no pavement deduction, and
            // backfill area below reuses the same value.
            decimal 掘削面積 = (計算Util.面積計算(掘削幅, 掘削延長));
            decimal 埋戻面積 = 掘削面積;
            // Restoration area is computed with the same expression as 街渠面積, so the two always
            // hold the same value.
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            decimal 前厚 = 本管断面vm.街渠_前厚.ConvertTo3DP_計算用();
            decimal 後厚 = 本管断面vm.街渠_後厚.ConvertTo3DP_計算用();
            // Average apron thickness is the mean of front and back thickness, e.g. (0.15 + 0.25)
            // / 2 = 0.20, converted again after the division.
            decimal エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();
            decimal 基礎砕石厚 = 本管断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            decimal 調整Co厚 = 本管断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();
            // Co厚 adds the adjustment to the front thickness, not to the average, e.g. 0.15 + 0.05
            // = 0.20.
            decimal Co厚 = (前厚 + 調整Co厚);
            // Total thickness stacks apron average, adjustment concrete and base stone, e.g. 0.20
            // + 0.05 + 0.10 = 0.35; excavation and backfill depths later subtract this value.
            decimal 総厚 = (エプロン平均厚 + 調整Co厚 + 基礎砕石厚);

            // Upstream, downstream and average depths are copied straight from the view model's
            // Cal_ fields and are not recomputed here.
            return new 街渠_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 本管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 本管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 本管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                街渠面積 = 街渠面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                エプロン平均厚 = エプロン平均厚,
                前厚 = 前厚,
                後厚 = 後厚,
                基礎砕石厚 = 基礎砕石厚,
                調整Co厚 = 調整Co厚,
                Co厚 = Co厚,
                総厚 = 総厚,
                ブロック施工タイプ = 本管断面vm.街渠_ブロック施工タイプCODE
            };
        }

        #endregion

        #region 計算諸元

        /// <summary>
        /// Turns an already built 街渠_計算諸元 into display rows, one formula line per entry, without
        /// computing any new values.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(本管断面ViewModel data, 街渠_計算諸元 計算諸元)
        {
            List<計算諸元> list = new List<計算諸元>();

            list.Add(new 計算諸元
            {
                式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.長さm
            });
            list.Add(new 計算諸元
            {
                式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2{Environment.NewLine}" +
                    $"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.長さm
            });
            list.Add(new 計算諸元
            {
                式 = $"街きょ面積＝掘削幅×掘削延長－舗装控除面積" +
                $"{Environment.NewLine}" +
                $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });
            list.Add(new 計算諸元
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });

            // Only this row is given a Key and a separate 計算諸元用_計算値; the other rows carry only
            // formula text and a unit.
            list.Add(new 計算諸元
            {
                Key = 計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積{Environment.NewLine}" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });
            // The thickness row prints every component (apron average, adjustment, base stone,
            // Co厚, total), so a change to how they are derived must be mirrored here.
            list.Add(new 計算諸元
            {
                式 = $"街渠  エプロン平均厚＝(前厚＋後厚)/2＝({計算諸元.前厚.ConvertTo3DP_Str_計算用()}＋{計算諸元.後厚.ConvertTo3DP_Str_計算用()})/2＝{計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()} 調整Co厚＝{計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()}" +
                $"{Environment.NewLine} 基礎砕石厚＝{計算諸元.基礎砕石厚.ConvertTo3DP_Str_計算用()} Co厚＝{計算諸元.Co厚.ConvertTo3DP_Str_計算用()} 総厚＝{計算諸元.総厚.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.長さm
            });


            return list;
        }

        #endregion

        #region 舗装版切断工

        /// <summary>
        /// 舗装版切断工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<舗装版切断工> 舗装版切断工List作成(本管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var tmpList = new List<舗装版切断工>();

            var tmpcutLength = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            // Material is fixed to "Co", so the ternary below always selects the Co cutting key
            // and the price lookup is always for concrete.
            var materialType = "Co";

            // The cutting price is chosen by material, total thickness 総厚 and price category, so a
            // change to 総厚 can change the unit price.
            var 計算_単価_切断 = 単価Util.単価情報の取得_舗装切断工(materialType, 計算諸元.総厚, item.単価区分CODE);

            // Both trench sides are cut, hence length × 2 minus the cut deduction, e.g. 5.0 × 2 −
            // 1.2 = 8.8.
            decimal 延長Value = 計算Util.延長計算(計算諸元.掘削延長, 2) - tmpcutLength; //掘削延長×2－控除長;

            string 延長式original = $"掘削延長×2－控除長";

            // The formula text prints the deduction from its raw string through
            // StrConvertTo3DP_Str, while the value above uses the parsed decimal.
            string 延長式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{延長Value.ConvertTo3DP_Str_計算用()}";

            var key = materialType == "As" ? 計算Key.舗装版切断工_AS舗装版切断 : 計算Key.舗装版切断工_Co舗装版切断;

            tmpList.Add(new 舗装版切断工
            {
                Key = key,
                タイプ = $"{materialType}切断{Environment.NewLine}舗装版切断工",
                計算式_文字 = 延長式original,
                計算式_数式 = 延長式,
                式 = $"{延長式original}{Environment.NewLine}{延長式}",
                計算値 = 延長Value.ConvertTo3DP_Str_計算用(),
                単位 = 計算_単価_切断.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 計算_単価_切断.単価コード,
                単価名称 = 単価Util.単価名称の取得(計算_単価_切断.CIVILコード),
                CIVILコード = 計算_単価_切断.CIVILコード
            });

            return tmpList;
        }

        #endregion

        #region 舗装版破砕工

        /// <summary>
        /// 舗装版破砕工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        public List<舗装版破砕工> 舗装版破砕工List作成(本管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var tmpList = new List<舗装版破砕工>();

            var tmpcutLength = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            // Both the breaking and disposal prices are fetched before the branch, because the
            // disposal row added after the branch needs the second one in either case.
            var 計算_単価_コンクリートこわし工 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);

            var 計算_単価_アスコン等 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

            decimal tmpValue;

            //街渠_ブロックの場合
            if (計算諸元.ブロック施工タイプ.Equals(0))
            {
                var 街きょ_単価_ブロック取外工 = 単価Util.単価情報の取得_ブロック取外工(item.単価区分CODE);

                // Block removal is measured as the trench width alone, so the row's value is 掘削幅
                // and it has no numeric formula part.
                var ブロック取外 = $"取外工＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}";

                var ブロック取外数式 = string.Empty;

                tmpList.Add(new 舗装版破砕工
                {
                    Key = 計算Key.ブロック取外工,
                    タイプ = $"ブロック取外",
                    計算式_文字 = ブロック取外,
                    計算式_数式 = ブロック取外数式,
                    式 = $"{ブロック取外}",
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 街きょ_単価_ブロック取外工.単位,
                    単価 = 街きょ_単価_ブロック取外工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(街きょ_単価_ブロック取外工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 街きょ_単価_ブロック取外工.CIVILコード,
                });

                // Concrete breaking is gutter area × (apron average + adjustment thickness), e.g.
                // 5.5 × (0.20 + 0.05) = 1.375.
                tmpValue = 計算Util.体積計算(計算諸元.街渠面積, 計算諸元.エプロン平均厚 + 計算諸元.調整Co厚);

                var エプロンこわし式original = $"街きょ面積×(エプロン平均厚＋調整Co厚)";

                var エプロンこわし式 = $"{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}×({計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()})＝{tmpValue.ConvertTo3DP_Str_計算用()}";

                tmpList.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = $"エプロンこわし{Environment.NewLine}コンクリートこわし工",
                    計算式_文字 = エプロンこわし式original,
                    計算式_数式 = エプロンこわし式,
                    式 = $"{エプロンこわし式original}{Environment.NewLine}{エプロンこわし式}",
                    計算値 = tmpValue.ConvertTo3DP_Str_計算用(),
                    単位 = 計算_単価_コンクリートこわし工.単位,
                    単価 = 計算_単価_コンクリートこわし工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(計算_単価_コンクリートこわし工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 計算_単価_コンクリートこわし工.CIVILコード
                });
            }
            else //街きょの場合
            {
                //ブロック部Coこわし量(m3/m)計算
                //計算諸元．街渠面積 ×（エプロン平均厚＋調整Co厚）+ (ブロック部Coこわし量(m3/m) * 掘削幅)
                var 街きょ_実寸 = CacheDataStore.街きょList.FirstOrDefault(x => x.ID == item.街渠_ブロックCODE);
                // If the block code matches nothing in CacheDataStore.街きょList, the block-part
                // breaking amount falls back to 0, leaving only the apron term.
                var こわし量 = 街きょ_実寸?.ブロック部Coこわし量m3_m.ConvertTo3DP_計算用() ?? 0;
                // Adds the apron volume to a per-metre block amount times width, e.g. 5.5 × 0.25 +
                // 0.03 × 1.2 = 1.411, matching the formula text built next.
                tmpValue = 計算Util.積算の合計(計算諸元.街渠面積, 計算諸元.エプロン平均厚 + 計算諸元.調整Co厚, こわし量, 計算諸元.掘削幅);


                var ブロックエプロンこわし式original = "街きょ面積×(エプロン平均厚＋調整Co厚)＋" + こわし量.ConvertTo3DP_Str_計算用() + "×掘削幅";

                var ブロックエプロンこわし式 = $"{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}×({計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()})＋{こわし量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}＝{tmpValue.ConvertTo3DP_Str_計算用()}";

                tmpList.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = $"ブロック＋エプロンこわし{Environment.NewLine}コンクリートこわし工",
                    計算式_文字 = ブロックエプロンこわし式original,
                    計算式_数式 = ブロックエプロンこわし式,
                    式 = $"{ブロックエプロンこわし式original}{Environment.NewLine}{ブロックエプロンこわし式}",
                    計算値 = tmpValue.ConvertTo3DP_Str_計算用(),
                    単位 = 計算_単価_コンクリートこわし工.単位,
                    単価 = 計算_単価_コンクリートこわし工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(計算_単価_コンクリートこわし工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 計算_単価_コンクリートこわし工.CIVILコード
                });
            }

            //Co処分
            var CoShobun = tmpValue;
            // The Co disposal quantity equals whichever breaking volume the branch produced, so
            // both branches must assign tmpValue.
            tmpList.Add(new 舗装版破砕工
            {
                Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工,
                タイプ = $"Co処分",
                計算式_文字 = "アスコン等処分工＝Coこわし量",
                計算式_数式 = String.Empty,
                式 = "アスコン等処分工＝Coこわし量",
                計算値 = CoShobun.ConvertTo3DP_Str_計算用(),
                単位 = 計算_単価_アスコン等.単位,
                単価 = 計算_単価_アスコン等.単価コード,
                単価名称 = 単価Util.単価名称の取得(計算_単価_アスコン等.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 計算_単価_アスコン等.CIVILコード,
            });
            return tmpList;
        }

        #endregion

        #region 掘削工

        /// <summary>
        /// 砕石掘削工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削List作成(本管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var tmpList = new List<掘削工_路盤掘削_砕石>();
            // Crushed-stone volume is gutter area × base stone thickness, e.g. 5.5 × 0.10 = 0.55,
            // and the disposal quantity reuses that same volume.
            var 砕石掘削 = 計算Util.体積計算(計算諸元.街渠面積, 計算諸元.基礎砕石厚);
            var 発生土量 = 砕石掘削;

            // Both price lookups run before the zero-thickness check, so they are made even when
            // the list comes back empty.
            var 砕石_掘削_計算単価 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            var 砕石_処分_計算単価 = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // With no base stone there is nothing to excavate, so an empty list is returned and no
            // rows are added.
            if (計算諸元.基礎砕石厚 == 0)
            {
                return tmpList;
            }

            var 掘削式original = $"街渠面積×砕石厚";
            var 掘削式 = $"{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}×{計算諸元.基礎砕石厚.ConvertTo3DP_Str_計算用()}＝{砕石掘削.ConvertTo3DP_Str_計算用()}";

            // The excavation row and the disposal row are always added as a pair with equal
            // quantities.
            tmpList.Add(new 掘削工_路盤掘削_砕石
            {
                Key = 計算Key.路盤砕石掘削工_掘削工,
                タイプ = $"砕石掘削{Environment.NewLine}掘削工",
                計算式_文字 = 掘削式original,
                計算式_数式 = 掘削式,
                式 = $"{掘削式original}{Environment.NewLine}{掘削式}",
                計算値 = 砕石掘削.ConvertTo3DP_Str_計算用(),
                単位 = 砕石_掘削_計算単価.単位,
                単価 = 砕石_掘削_計算単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(砕石_掘削_計算単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 砕石_掘削_計算単価.CIVILコード
            });

            tmpList.Add(new 掘削工_路盤掘削_砕石
            {
                Key = 計算Key.路盤砕石掘削工_砕石処分,
                タイプ = $"砕石処分",
                計算式_文字 = $"発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝砕石掘削量",
                計算値 = 発生土量.ConvertTo3DP_Str_計算用(),
                単位 = 砕石_処分_計算単価.単位,
                単価 = 砕石_処分_計算単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(砕石_処分_計算単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 砕石_処分_計算単価.CIVILコード
            });

            return tmpList;
        }

        /// <summary>
        /// 路床掘削工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(本管断面ViewModel item, bool is施工単価使用, int 既設取付管CODE, int 既設本管CODE, int 新設本管CODE, 街渠_計算諸元 計算諸元, bool is本管基礎掘削あり)
        {
            var tmpList = new List<掘削工_路床掘削>();

            #region 本管

            //管控除
            var 管控除 = 共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設本管CODE, 計算諸元, tmpList, is本管基礎掘削あり);

            //本管基礎高(m)計算
            var 管情報_新設本管 = CacheDataStore.管List.FirstOrDefault(x => x.ID == 新設本管CODE);
            // Pipe base height comes from the new main pipe's 基礎高Hmm, converted from millimetres
            // to metres; an unknown pipe code gives 0.
            var 本管基礎高 = 管情報_新設本管 == null ? 0 : 管情報_新設本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            //掘削控除
            var 掘削控除 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            //路床_掘削単価取得
            var 路床_単価_掘削工 = 単価Util.単価情報の取得_本管路床_掘削工(item.単価区分CODE);
            // The soil-disposal price depends on the disposal method code as well as the price and
            // work categories.
            var 路床_単価_発生土 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            decimal 掘削量;
            string 掘削式original;
            string 掘削式;

            // When the pipe base is excavated separately, its height is also taken out of the
            // depth so that volume is not counted twice.
            if (is本管基礎掘削あり)
            {
                // E.g. 2.0 × (1.50 − 0.35 − 0.10) − 0.2 − 0.1 = 1.8; without the base term the
                // depth factor would be 1.15.
                掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.総厚 - 本管基礎高) - 管控除 - 掘削控除;
                掘削式original = "掘削面積×(平均掘削深－街渠総厚－管基礎厚)－管控除－掘削控除量";
                掘削式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()}－{本管基礎高.ConvertTo3DP_Str_計算用()})－{掘削控除.ConvertTo3DP_Str_計算用()}＝{掘削量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.総厚) - 管控除 - 掘削控除;
                掘削式original = "掘削面積×(平均掘削深－街渠総厚)－管控除－掘削控除量";
                掘削式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{掘削控除.ConvertTo3DP_Str_計算用()}＝{掘削量.ConvertTo3DP_Str_計算用()}";
            }

            // Inserting at 0 and 1 puts the excavation and disposal rows in front of any
            // pipe-deduction rows the helper added.
            tmpList.Insert(0, new 掘削工_路床掘削
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削{Environment.NewLine}掘削工",
                計算式_文字 = 掘削式original,
                計算式_数式 = 掘削式,
                式 = $"{掘削式original}{Environment.NewLine}{掘削式}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 路床_単価_掘削工.単位,
                単価 = 路床_単価_掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床_単価_掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床_単価_掘削工.CIVILコード
            });

            // Soil disposal is the same quantity as the subgrade excavation above.
            tmpList.Insert(1, new 掘削工_路床掘削
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = $"発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 路床_単価_発生土.単位,
                単価 = 路床_単価_発生土.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床_単価_発生土.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床_単価_発生土.CIVILコード
            });

            #endregion

            return tmpList;
        }

        #endregion

        #region 埋戻工

        /// <summary>
        /// 埋戻工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        public List<埋戻工> 埋戻工List作成(本管断面ViewModel item, bool is複数断面, decimal 合計掘削延長, string 本管補修延長, bool is施工単価使用, int 新設取付管CODE, int 既設本管CODE, int 新設本管CODE, 街渠_計算諸元 計算諸元, bool is本管基礎掘削あり)
        {
            var tmpList = new List<埋戻工>();

            #region 本管

            //管控除
            var 管控除 = 共通_埋戻工_管控除List作成(item, is複数断面, 合計掘削延長, 本管補修延長, is施工単価使用, 新設取付管CODE, 既設本管CODE, 新設本管CODE, 計算諸元, tmpList, is本管基礎掘削あり);

            //本管基礎高(m)計算
            var 管情報_新設本管 = CacheDataStore.管List.FirstOrDefault(x => x.ID == 新設本管CODE);
            // Same base-height lookup as in subgrade excavation: new main pipe, millimetres to
            // metres, 0 when the code is not found.
            var 本管基礎高 = 管情報_新設本管 == null ? 0 : 管情報_新設本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();

            var 埋戻工計算単価 = 単価Util.単価情報の取得_本管埋戻工(item.単価区分CODE);

            // Improved-soil transport price is chosen by the transport method code together with
            // the price and work categories.
            var 改良土情報 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            decimal 埋戻工;
            string 埋戻工式original;
            string 埋戻工式;
            if (is本管基礎掘削あり)
            {
                // Backfill uses the backfill area and the backfill deduction, e.g. 2.0 × (1.50 −
                // 0.35 − 0.10) − 0.2 − 0.05 = 1.85.
                埋戻工 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.総厚 - 本管基礎高) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
                埋戻工式original = "埋戻面積×(平均掘削深－街渠総厚－管基礎厚)－管控除－埋戻控除量";
                埋戻工式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()}－{本管基礎高.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                埋戻工 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.総厚) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
                埋戻工式original = "埋戻面積×(平均掘削深－街渠総厚)－管控除－埋戻控除量";
                埋戻工式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻工.ConvertTo3DP_Str_計算用()}";
            }

            // The backfill row goes to index 0 and its transport row to index 1, ahead of any rows
            // the deduction helper added.
            tmpList.Insert(0, new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = 埋戻工式original,
                計算式_数式 = 埋戻工式,
                式 = $"{埋戻工式original}{Environment.NewLine}{埋戻工式}",
                計算値 = 埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工計算単価.単位,
                単価 = 埋戻工計算単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工計算単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工計算単価.CIVILコード
            });

            // Transport quantity equals the backfill volume; this row sets no タイプ.
            tmpList.Insert(1, new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻工.ConvertTo3DP_Str_計算用(),
                単位 = 改良土情報.単位,
                単価 = 改良土情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土情報.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土情報.CIVILコード
            });


            #endregion

            return tmpList;
        }

        #endregion

        #region 復旧

        /// <summary>
        /// 復旧List作成
        /// </summary>
        /// <param name="item"></param>
        public List<復旧> 復旧List作成(本管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var tmpList = new List<復旧>();

            // Restoration rows are produced only for 復旧タイプCODE 2; any other type returns an empty
            // list.
            if (item.復旧タイプCODE == 2)
            {
                // The gutter setting quantity is the trench width, and this text interpolates 掘削幅
                // directly rather than through ConvertTo3DP_Str_計算用.
                var 街きょ設置工 = $"街きょ設置工＝掘削幅＝{計算諸元.掘削幅}";
                var 街きょ設置工数式 = string.Empty;

                var 街きょ設置工_計算_単価 = 単価Util.単価情報の取得_街きょ設置工(item.街渠_ブロックCODE, item.単価区分CODE);

                tmpList.Add(new 復旧
                {
                    Key = 計算Key.街きょ復旧,
                    タイプ = "街きょ復旧",
                    計算式_文字 = 街きょ設置工,
                    計算式_数式 = 街きょ設置工数式,
                    式 = 街きょ設置工,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 街きょ設置工_計算_単価.単位,
                    単価 = 街きょ設置工_計算_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(街きょ設置工_計算_単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 街きょ設置工_計算_単価.CIVILコード
                });

                // The material price is looked up before the code check, so it is fetched even
                // when no material row is added.
                var 街きょ設置工_計算_単価_材料 = 単価Util.単価情報の取得_街渠材料(item.街渠_ブロックCODE);

                // A block code of −1 skips the material row; otherwise one material row with a
                // fixed quantity of 1 is added.
                if (item.街渠_ブロックCODE != -1)
                {
                    tmpList.Add(new 復旧
                    {
                        Key = 計算Key.街きょ材料,
                        タイプ = "街きょ材料",
                        計算式_文字 = string.Empty,
                        計算式_数式 = string.Empty,
                        計算値 = "1",
                        単位 = 街きょ設置工_計算_単価_材料.単位,
                        単価 = 街きょ設置工_計算_単価_材料.単価コード,
                        単価名称 = 単価Util.単価名称の取得(街きょ設置工_計算_単価_材料.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 街きょ設置工_計算_単価_材料.CIVILコード
                    });
                }


            }
            return tmpList;
        }
        #endregion

    }
}
