/*
 * Builds the quantity rows for a curb-gutter (街渠) attachment-pipe section without special
 * excavation, where each row pairs a formula text with a computed value and unit-price details.
 * 計算諸元作成 turns the view model's string inputs into a 街渠_計算諸元 holding widths, areas and layer
 * thicknesses. Every list builder takes that object, so it must be created first and passed in.
 * Each builder then yields the rows for one work category: display rows, pavement cutting,
 * concrete breaking and disposal, crushed-stone and subgrade excavation, backfill, and
 * restoration. Prices come from 単価Util, keyed by the item's 単価区分CODE, 施工区分CODE and related codes,
 * and the inherited helpers supply the 単価区分/施工区分 labels and the pipe deductions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.取付管断面
{
    /// <summary>
    /// Declares no fields of its own, so every method works only from its arguments, the 単価Util
    /// lookups and CacheDataStore.
    /// </summary>
    public class 街渠_特殊堀なし計算Service : 取付管断面計算BaseService
    {
        #region 計算諸元作成
        /// <summary>
        /// Returns the shared parameter set that the other methods take as 計算諸元 or 街渠諸元. 取付管_掘削幅 is
        /// only a fallback width.
        /// </summary>
        public 街渠_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            // A blank or whitespace 掘削幅 on the view model falls back to the 取付管_掘削幅 argument. A
            // non-blank view-model value always wins.
            decimal 掘削幅 = string.IsNullOrWhiteSpace(取付管断面vm.掘削幅) ? 取付管_掘削幅.ConvertTo3DP_計算用() : 取付管断面vm.掘削幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // By the displayed formula, 掘削幅 0.8 and 掘削延長 1.5 give 1.2, and subtracting 舗装控除面積 0.2
            // gives 街渠面積 1.0. 復旧面積 below repeats the same expression, so the two are always equal.
            decimal 街渠面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            // 埋戻面積 is the gross area with no pavement deduction, copied from 掘削面積. The backfill
            // volume later uses it this way.
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            decimal 埋戻面積 = 掘削面積;
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            decimal 前厚 = 取付管断面vm.街渠_前厚.ConvertTo3DP_計算用();
            decimal 後厚 = 取付管断面vm.街渠_後厚.ConvertTo3DP_計算用();
            // 前厚 0.15 and 後厚 0.25 give an average of 0.2. エプロン厚 on the next line is the plain sum,
            // 0.4, not an average.
            decimal エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();
            decimal エプロン厚 = (前厚 + 後厚).ConvertTo3DP_計算用();
            decimal 基礎砕石厚 = 取付管断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            decimal 調整Co厚 = 取付管断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();
            // Continuing the example, 調整Co厚 0.05 gives Co厚 0.25, and 基礎砕石厚 0.1 gives 総厚 0.35. 総厚
            // selects the cutting price and is subtracted from the average depth in excavation and
            // backfill.
            decimal Co厚 = エプロン平均厚 + 調整Co厚;
            decimal 総厚 = エプロン平均厚 + 調整Co厚 + 基礎砕石厚;

            // The three depths are copied from the view model's Cal_ values, not recalculated
            // here. ブロック施工タイプ is carried over so that 舗装版破砕工List作成 can choose its branch.
            街渠_計算諸元 計算諸元 = new 街渠_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                街渠面積 = 街渠面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                エプロン平均厚 = エプロン平均厚,
                エプロン厚 = エプロン厚,
                前厚 = 前厚,
                後厚 = 後厚,
                基礎砕石厚 = 基礎砕石厚,
                調整Co厚 = 調整Co厚,
                Co厚 = Co厚,
                総厚 = 総厚,
                ブロック施工タイプ = 取付管断面vm.街渠_ブロック施工タイプCODE
            };
            // Does no validation. Non-numeric inputs go through ConvertTo3DP_計算用 as they are.
            return 計算諸元;
        }
        #endregion

        #region 計算諸元List作成
        /// <summary>
        /// Produces six display-only rows describing the parameters. The first, second and last
        /// rows use the length unit, and the middle three use the area unit.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data,
                                                街渠_計算諸元 街渠諸元)
        {
            List<計算諸元> rtn = new List<計算諸元>();
            計算諸元 model;
            model = new 計算諸元();
            model.式 = string.Format("掘削幅＝{0} 掘削延長＝{1}", 街渠諸元.掘削幅.ConvertTo3DP_Str_計算用(), 街渠諸元.掘削延長.ConvertTo3DP_Str_計算用());    //　掘削幅 ｍ
            model.単位 = Const.単位.長さm;
            rtn.Add(model);

            model = new 計算諸元();
            // Shows the depths as stored in 街渠諸元. The average on the right-hand side is the view
            // model's Cal_平均掘削深, not a sum computed here.
            model.式 = string.Format("平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine +
                                        "（{0}＋{1}）/2＝{2}", 街渠諸元.上流側掘削深.ConvertTo3DP_Str_計算用()  //　上流側 ｍ
                                                            , 街渠諸元.下流側掘削深.ConvertTo3DP_Str_計算用() //　下流側 ｍ
                                                            , 街渠諸元.平均掘削深.ConvertTo3DP_Str_計算用()); //　平均堀削深
            model.単位 = Const.単位.長さm;
            rtn.Add(model);

            model = new 計算諸元();
            model.式 = string.Format("街きょ面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                                        "{0}×{1}－{2}＝{3}", 街渠諸元.掘削幅.ConvertTo3DP_Str_計算用()       //　掘削幅 ｍ
                                                            , 街渠諸元.掘削延長.ConvertTo3DP_Str_計算用()     //　掘削延長  ｍ
                                                            , 街渠諸元.舗装控除面積.ConvertTo3DP_Str_計算用() //　舗装控除面積 
                                                            , 街渠諸元.街渠面積.ConvertTo3DP_Str_計算用());   //　街きょ面積 ｍ2
            model.単位 = 単位.面積;
            rtn.Add(model);

            model = new 計算諸元();
            // One row covers both areas because 計算諸元作成 sets 埋戻面積 equal to 掘削面積.
            model.式 = string.Format("掘削面積＝埋戻面積＝掘削幅×掘削延長＝{0}×{1}＝{2}", 街渠諸元.掘削幅.ConvertTo3DP_Str_計算用()   //　掘削幅 ｍ
                                                            , 街渠諸元.掘削延長.ConvertTo3DP_Str_計算用() //　掘削延長 ｍ
                                                            , 街渠諸元.掘削面積.ConvertTo3DP_Str_計算用()); //　掘削面積 ｍ2
            model.単位 = 単位.面積;
            rtn.Add(model);

            model = new 計算諸元();
            // This is the only row in the list that gets a Key and a 計算諸元用_計算値, so other code can
            // find the restoration area by key.
            model.Key = CommonConst.計算Key.計算諸元_復旧面積;
            model.計算諸元用_計算値 = 街渠諸元.復旧面積.ConvertTo3DP_Str_計算用();
            model.式 = string.Format("復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                                        "{0}×{1}－{2}＝{3}", 街渠諸元.掘削幅.ConvertTo3DP_Str_計算用()       //　掘削幅 ｍ
                                                            , 街渠諸元.掘削延長.ConvertTo3DP_Str_計算用()     //　掘削延長  ｍ
                                                            , 街渠諸元.舗装控除面積.ConvertTo3DP_Str_計算用() //　舗装控除面積 
                                                            , 街渠諸元.復旧面積.ConvertTo3DP_Str_計算用());   //　復旧面積 ｍ2
            model.単位 = Const.単位.面積;
            rtn.Add(model);


            model = new 計算諸元();
            // Reports the thickness chain in a single row. The numbers refer to the same
            // 前厚/後厚/調整Co厚/基礎砕石厚 values that produce Co厚 and 総厚.
            model.式 = string.Format("街渠  エプロン平均厚＝(前厚＋後厚)/2＝({0}＋{1})/2＝{2} 調整Co厚＝{3}" + Environment.NewLine +
                                                   " 基礎砕石厚＝{4} Co厚＝{5} 総厚＝{6}", 街渠諸元.前厚.ConvertTo3DP_Str_計算用()    //　前厚 ｍ
                                                           , 街渠諸元.後厚.ConvertTo3DP_Str_計算用()   //　後厚 ｍ
                                                           , 街渠諸元.エプロン平均厚.ConvertTo3DP_Str_計算用() //　エプロン平均厚 ｍ
                                                           , 街渠諸元.調整Co厚.ConvertTo3DP_Str_計算用()       //　調整Co厚 ｍ
                                                           , 街渠諸元.基礎砕石厚.ConvertTo3DP_Str_計算用()     //　基礎砕石厚 ｍ
                                                           , 街渠諸元.Co厚.ConvertTo3DP_Str_計算用()           //　Co厚ｍ
                                                           , 街渠諸元.総厚.ConvertTo3DP_Str_計算用());//　総厚ｍ
            model.単位 = 単位.長さm;
            rtn.Add(model);

            return rtn;
        }
        #endregion

        #region 舗装版切断List作成
        /// <summary>
        /// Returns exactly one perimeter-cutting row. Its price depends on the pavement type and
        /// 総厚.
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            List<舗装版切断工> rtn = new List<舗装版切断工>();
            単価EntityDataModel 標準単価;

            //　外周切断工
            decimal 共通_掘削埋戻_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            // The type is fixed to "Co" here, so the price lookup uses concrete and the key on the
            // next branch resolves to 外周切断工_Co.
            string タイプ = "Co";
            decimal 舗装版切断の総厚 = 計算諸元.総厚;
            標準単価 = 単価Util.単価情報の取得_舗装切断工(タイプ, 舗装版切断の総厚, item.単価区分CODE);

            // Cuts both long sides of the trench, minus the cut deduction. 掘削延長 1.5 and 控除長 0.5
            // give 1.5×2−0.5 = 2.5.
            decimal 外周切断Co = 計算Util.延長計算(計算諸元.掘削延長, 2) - 共通_掘削埋戻_切断控除長;    //　Co外周切断の計算
            string 外周切断計算式_文字 = "掘削延長×2－控除長";
            // The deduction appears in the text as the raw input string converted for display,
            // while the value uses the decimal parsed by ConvertToDecimal.
            string 外周切断計算式_数式 = string.Format("{0}×2－{1}＝{2}", 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str(), 外周切断Co.ConvertTo3DP_Str_計算用());    //　掘削延長×２－控除長

            CommonConst.計算Key key = タイプ == "As" ? CommonConst.計算Key.外周切断工_As : CommonConst.計算Key.外周切断工_Co;
            rtn.Add(new 舗装版切断工
            {
                Key = key,
                タイプ = タイプ + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 外周切断計算式_文字,
                計算式_数式 = 外周切断計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 外周切断計算式_文字, 外周切断計算式_数式),
                計算値 = 外周切断Co.ConvertTo3DP_Str_計算用(),
                単位 = 標準単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 標準単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(標準単価.CIVILコード),
                CIVILコード = 標準単価.CIVILコード
            });

            return rtn;
        }
        #endregion

        #region 舗装版破砕List作成
        /// <summary>
        /// Returns three rows for 新品 blocks (removal, apron breaking, disposal) and two otherwise
        /// (combined breaking, disposal). Co処分量 is assigned on both branches before the shared
        /// disposal row.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            List<舗装版破砕工> rtn = new List<舗装版破砕工>();

            単価EntityDataModel コンクリートこわし;
            単価EntityDataModel アスコンCo等処分;
            string 取外計算式_文字;
            string 取外計算式_数式;
            decimal Co処分量;
            // Both prices are fetched before branching. コンクリートこわし prices the breaking row on
            // either branch, and the "Co" disposal price serves the closing row.
            コンクリートこわし = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
            アスコンCo等処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
            //　ブロック　取外
            if ((計算諸元.ブロック施工タイプ.Equals(((int)Const.CommonConst.街渠ブロック施工タイプ.新品))))
            {
                // In the 新品 branch, block removal is priced per length, with its value taken
                // directly as 掘削幅.
                単価EntityDataModel ブロック取外工 = 単価Util.単価情報の取得_ブロック取外工(item.単価区分CODE);
                取外計算式_文字 = string.Format("取外工＝{0}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用());   //　取外工＝掘削幅
                // The removal row has no numeric formula, so 式 holds only the text form.
                取外計算式_数式 = string.Empty;
                rtn.Add(new 舗装版破砕工
                {
                    Key = CommonConst.計算Key.ブロック取外工,
                    タイプ = "ブロック取外",
                    計算式_文字 = 取外計算式_文字,
                    計算式_数式 = 取外計算式_数式,
                    式 = 取外計算式_文字,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = ブロック取外工.単位,
                    単価 = ブロック取外工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(ブロック取外工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = ブロック取外工.CIVILコード
                });
                //エプロンこわし　コンクリートこわし工
                Co処分量 = 計算Util.体積計算(計算諸元.街渠面積, 計算諸元.エプロン平均厚 + 計算諸元.調整Co厚);
                // Breaks the apron and adjustment concrete over the gutter area. 街渠面積 1.0 with
                // 0.2+0.05 gives 0.25.
                取外計算式_文字 = "街きょ面積×(エプロン平均厚＋調整Co厚)";
                取外計算式_数式 = string.Format("{0}×({1}＋{2})＝{3}", 計算諸元.街渠面積.ConvertTo3DP_Str_計算用()
                                                             , 計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()   //　エプロン平均厚
                                                             , 計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()     //　調整Co厚
                                                             , Co処分量.ConvertTo3DP_Str_計算用()      //　Co処分量
                                      );
                rtn.Add(new 舗装版破砕工
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = "エプロンこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 取外計算式_文字,
                    計算式_数式 = 取外計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 取外計算式_文字, 取外計算式_数式),
                    計算値 = Co処分量.ConvertTo3DP_Str_計算用(),
                    単位 = コンクリートこわし.単位,
                    単価 = コンクリートこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(コンクリートこわし.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = コンクリートこわし.CIVILコード
                });
            }
            else
            {
                //　並び新ブロック　取外
                decimal 街きょこわし量 = CacheDataStore.街きょList.FirstOrDefault(a => a.ID == item.街渠_ブロックCODE)?.ブロック部Coこわし量m3_m.ConvertTo3DP_計算用() ?? 0;
                // Looks up the per-metre block breaking volume for 街渠_ブロックCODE from the cache,
                // using 0 when no entry matches. The displayed formula adds it times 掘削幅 to the
                // apron volume, e.g. 1.0×(0.2+0.05)+0.3×0.8 = 0.49.
                Co処分量 = 計算Util.積算の合計(計算諸元.街渠面積, 計算諸元.エプロン平均厚 + 計算諸元.調整Co厚 //　エプロン平均厚＋調整Co厚
                                              , 街きょこわし量, 計算諸元.掘削幅);
                // The cached per-metre volume is placed into the text formula as a number, not as
                // a name.
                取外計算式_文字 = "街きょ面積×(エプロン平均厚＋調整Co厚)＋" + 街きょこわし量.ConvertTo3DP_Str_計算用() + "×掘削幅";
                取外計算式_数式 = string.Format("{0}×({1}＋{2})＋{3}×{4}＝{5}", 計算諸元.街渠面積.ConvertTo3DP_Str_計算用()
                                                             , 計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()   //　エプロン平均厚
                                                             , 計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()     //　調整Co厚
                                                             , 街きょこわし量.ConvertTo3DP_Str_計算用() //　街きょこわし量
                                                             , 計算諸元.掘削幅.ConvertTo3DP_Str_計算用()       //　掘削幅
                                                             , Co処分量.ConvertTo3DP_Str_計算用()      //　Co処分量
                                      );
                // Uses the same Key as the 新品 apron row and differs only in its タイプ label, so
                // consumers see one breaking entry per section either way.
                rtn.Add(new 舗装版破砕工
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = "ブロック＋エプロンこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 取外計算式_文字,
                    計算式_数式 = 取外計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}", 取外計算式_文字, 取外計算式_数式),
                    計算値 = Co処分量.ConvertTo3DP_Str_計算用(),
                    単位 = コンクリートこわし.単位,
                    単価 = コンクリートこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(コンクリートこわし.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = コンクリートこわし.CIVILコード
                });
            }
            //　Co処分アスコン等処分工
            rtn.Add(new 舗装版破砕工
            {
                Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                タイプ = "Co処分",
                計算式_文字 = "アスコン等処分工＝Coこわし量",
                計算式_数式 = string.Empty,
                式 = "アスコン等処分工＝Coこわし量",
                計算値 = Co処分量.ConvertTo3DP_Str_計算用(),
                単位 = アスコンCo等処分.単位,
                単価 = アスコンCo等処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(アスコンCo等処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = アスコンCo等処分.CIVILコード
            });

            // The disposal row added just above always reports the same volume as the breaking row
            // it follows.
            return rtn;
        }
        #endregion

        #region 掘削工　砕石掘削List作成
        /// <summary>
        /// Returns either no rows or two rows: crushed-stone excavation and its disposal.
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削List作成(取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            List<掘削工_路盤掘削_砕石> rtn = new List<掘削工_路盤掘削_砕石>();

            // 街渠面積 1.0 with 基礎砕石厚 0.1 gives 0.1 m3 of stone. Disposal equals the excavated amount.
            decimal 砕石掘削 = 計算Util.体積計算(計算諸元.街渠面積, 計算諸元.基礎砕石厚);

            decimal 砕石処分 = 砕石掘削;
            // Both price lookups run before the zero-thickness check, so they still happen when
            // the method returns an empty list.
            単価EntityDataModel 砕石掘削工 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            単価EntityDataModel 発生土処分工 = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            //　砕石厚さが　０ｃｍ　の場合は　明細に表示しない
            if (計算諸元.基礎砕石厚 == 0)
            {
                // Only an exact zero thickness returns early. Any other value, including a
                // negative one, still produces rows.
                return rtn;
            }

            string 計算式_文字 = "街渠面積×砕石厚";
            string 計算式_数式 = string.Format("{0}×{1}＝{2}", 計算諸元.街渠面積.ConvertTo3DP_Str_計算用()   //　街きょ面積
                                                             , 計算諸元.基礎砕石厚.ConvertTo3DP_Str_計算用() //　基礎砕石厚
                                                             , 砕石掘削.ConvertTo3DP_Str_計算用()   //　砕石掘削
                                      );

            rtn.Add(new 掘削工_路盤掘削_砕石
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 計算式_文字, 計算式_数式),
                計算値 = 砕石掘削.ConvertTo3DP_Str_計算用(),
                単位 = 砕石掘削工.単位,
                単価 = 砕石掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(砕石掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 砕石掘削工.CIVILコード
            });

            rtn.Add(new 掘削工_路盤掘削_砕石
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 砕石処分.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工.単位,
                単価 = 発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工.CIVILコード
            });

            return rtn;
        }
        #endregion

        #region 掘削工　路床掘削List作成
        /// <summary>
        /// 既設取付管CODE selects the per-metre deduction for the existing pipe. 施工単価使用 is passed
        /// through to that lookup with the new-pipe flag false.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item, bool 施工単価使用, int 既設取付管CODE, 街渠_計算諸元 計算諸元)
        {
            List<掘削工_路床掘削> rtn = new List<掘削工_路床掘削>();
            単価EntityDataModel 路床掘削工;
            単価EntityDataModel 発生土処分工;
            decimal 既設共通_掘削埋戻_管控除量;  //　1ｍ当り管控除量
            decimal 共通_掘削埋戻_掘削路床控除量; //　掘削路床控除量

            //　1.既設管控除量の算出
            既設共通_掘削埋戻_管控除量 = 取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, 施工単価使用, false);
            // The per-metre deduction is scaled by the raw 掘削延長 from the view model, not by
            // 計算諸元.掘削延長.
            decimal 既設管控除 = 管控除の計算(既設共通_掘削埋戻_管控除量, item.掘削延長);
            共通_掘削埋戻_掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            //　掘削路床　掘削工　計算
            decimal 掘削路床_掘削工 = 計算Util.体積計算(計算諸元.掘削面積, (計算諸元.平均掘削深 - 計算諸元.総厚)) - 既設管控除 - 共通_掘削埋戻_掘削路床控除量;

            // The excavation volume above measures only the depth below the gutter layers. Nothing
            // clamps it, so an average depth smaller than 総厚, or large deductions, yields a
            // negative value.
            路床掘削工 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            発生土処分工 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // With 掘削面積 1.2, 平均掘削深 1.0, 総厚 0.35, 管控除 0.05 and 控除量 0, this gives 1.2×0.65−0.05 =
            // 0.73.
            string 路床掘削工計算式_文字 = "掘削面積×(平均掘削深－街渠総厚)－管控除－掘削控除量";
            string 路床掘削工計算式_数式 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}", 計算諸元.掘削面積.ConvertTo3DP_Str_計算用()
                                                            , 計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()
                                                            , 計算諸元.総厚.ConvertTo3DP_Str_計算用()
                                                            , 既設管控除.ConvertTo3DP_Str_計算用()
                                                            , 共通_掘削埋戻_掘削路床控除量.ConvertTo3DP_Str_計算用()
                                                            , 掘削路床_掘削工.ConvertTo3DP_Str_計算用());

            rtn.Add(new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 路床掘削工計算式_文字,
                計算式_数式 = 路床掘削工計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 路床掘削工計算式_文字, 路床掘削工計算式_数式),
                計算値 = 掘削路床_掘削工.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削工.単位,
                単価 = 路床掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(路床掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 路床掘削工.CIVILコード
            });

            // Disposal of excavated soil equals the subgrade excavation volume, priced by
            // 発生土処分方法CODE.
            rtn.Add(new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 掘削路床_掘削工.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工.単位,
                単価 = 発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工.CIVILコード
            });

            // A locked row that carries only the label 管控除, followed by the pipe-deduction detail
            // row.
            rtn.Add(new 掘削工_路床掘削
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });

            string 既設取付管計算式_文字 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}", 既設共通_掘削埋戻_管控除量.ConvertTo3DP_Str_計算用()
                                                            , 計算諸元.掘削延長.ConvertTo3DP_Str_計算用()
                                                            , 既設管控除.ConvertTo3DP_Str_計算用());
            string 既設取付管計算式_数式 = string.Empty;

            // The locked detail row explains the existing-pipe deduction. It sets no 計算値, so it
            // shows only the formula.
            rtn.Add(new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.既設取付管_管控除,
                変更不可行フラグ = true,
                タイプ = "既設取付管",
                計算式_文字 = 既設取付管計算式_文字,
                計算式_数式 = 既設取付管計算式_数式,
                式 = 既設取付管計算式_文字,
                単位 = Const.単位.体積
            });

            // Always returns four rows in a fixed order: excavation, disposal, label,
            // existing-pipe detail.
            return rtn;
        }
        #endregion

        #region 埋戻工　List作成
        /// <summary>
        /// Mirrors the subgrade excavation, but deducts the new pipe, chosen by 新設取付管CODE with the
        /// new-pipe flag true, and the backfill deduction.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 街渠_計算諸元 計算諸元)
        {
            List<埋戻工> rtn = new List<埋戻工>();

            decimal 新設共通_掘削埋戻_管控除量; //　新設　1ｍ当り管控除量
            新設共通_掘削埋戻_管控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用, true);

            decimal 新設管控除 = 管控除の計算(新設共通_掘削埋戻_管控除量, item.掘削延長);

            // Uses 埋戻面積, which equals 掘削面積. With the same depths, a new-pipe deduction of 0.04 and
            // a backfill deduction of 0 gives 1.2×0.65−0.04 = 0.74. Negative results are not
            // clamped.
            decimal 埋戻 = 計算Util.体積計算(計算諸元.埋戻面積, (計算諸元.平均掘削深 - 計算諸元.総厚))
                            - 新設管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            単価EntityDataModel 埋戻工単価;
            単価EntityDataModel 改良土運搬工;
            埋戻工単価 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // The transport price also depends on 改良土運搬方法CODE.
            改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            string 埋戻工計算式_文字 = "埋戻面積×(平均掘削深－街渠総厚)－管控除－埋戻控除量";
            string 埋戻工計算式_数式 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}", 計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()
                                                            , 計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()
                                                            , 計算諸元.総厚.ConvertTo3DP_Str_計算用()
                                                            , 新設管控除.ConvertTo3DP_Str_計算用()
                                                            , item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()   //　埋戻控除量
                                                            , 埋戻.ConvertTo3DP_Str_計算用()
        );

            rtn.Add(new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 埋戻工計算式_文字,
                計算式_数式 = 埋戻工計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}", 埋戻工計算式_文字, 埋戻工計算式_数式),
                計算値 = 埋戻.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価.単位,
                単価 = 埋戻工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工単価.CIVILコード
            });

            // Transport equals the backfill volume. This row sets no タイプ.
            rtn.Add(new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬工.単位,
                単価 = 改良土運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬工.CIVILコード
            });

            // A locked label row that comes before the new-pipe deduction detail.
            rtn.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });


            string 新設取付管計算式_文字 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}", 新設共通_掘削埋戻_管控除量.ConvertTo3DP_Str_計算用()
                                                            , 計算諸元.掘削延長.ConvertTo3DP_Str_計算用()
                                                            , 新設管控除.ConvertTo3DP_Str_計算用());
            string 新設取付管計算式_数式 = string.Empty;

            // The locked detail row for the new-pipe deduction has an empty 計算値, so it contributes
            // only its formula text.
            rtn.Add(new 埋戻工
            {
                Key = CommonConst.計算Key.新設取付管_管控除,
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = 新設取付管計算式_文字,
                計算式_数式 = 新設取付管計算式_数式,
                式 = 新設取付管計算式_文字,
                計算値 = string.Empty,
                単位 = Const.単位.体積
            });

            // Always returns four rows: backfill, transport, label, new-pipe detail.
            return rtn;
        }

        #endregion

        #region 復旧List作成
        /// <summary>
        /// Returns no rows unless 復旧タイプCODE equals 2. In that case it adds gutter installation and,
        /// conditionally, gutter material.
        /// </summary>
        public List<復旧> 復旧List作成(取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            List<復旧> rtn = new List<復旧>();

            if (item.復旧タイプCODE.Equals(2))
            {
                // The text embeds the 掘削幅 decimal directly, while the row's 計算値 uses the converted
                // string.
                string 計算式_文字 = string.Format("街きょ設置工＝掘削幅＝{0}", 計算諸元.掘削幅);
                string 計算式_数式 = string.Empty;
                // The installation price depends on the block code as well as 単価区分CODE.
                単価EntityDataModel 街きょ設置工 = 単価Util.単価情報の取得_街きょ設置工(item.街渠_ブロックCODE, item.単価区分CODE);
                rtn.Add(new 復旧
                {
                    Key = CommonConst.計算Key.街きょ復旧,
                    タイプ = "街きょ復旧",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 街きょ設置工.単位,
                    単価 = 街きょ設置工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(街きょ設置工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 街きょ設置工.CIVILコード
                });

                // The material price is looked up before the -1 check, so the lookup also runs for
                // block code -1.
                単価EntityDataModel 街きょ材料 = 単価Util.単価情報の取得_街渠材料(item.街渠_ブロックCODE);
                // A material row is added only when the block code is not -1 and the block
                // construction type is 新品.
                if (item.街渠_ブロックCODE != -1)
                {
                    //　ブロック施工タイプ　新設(0)
                    if ((item.街渠_ブロック施工タイプCODE == ((int)Const.CommonConst.街渠ブロック施工タイプ.新品)))
                    {
                        // Material is counted as the fixed quantity "1" with no formula.
                        rtn.Add(new 復旧
                        {
                            Key = CommonConst.計算Key.街きょ材料,
                            タイプ = "街きょ材料",
                            計算式_文字 = string.Empty,
                            計算式_数式 = string.Empty,
                            計算値 = "1",
                            単位 = 街きょ材料.単位,
                            単価 = 街きょ材料.単価コード,
                            単価名称 = 単価Util.単価名称の取得(街きょ材料.CIVILコード),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            CIVILコード = 街きょ材料.CIVILコード
                        });
                    }
                }
            }
            // Returns zero, one or two rows, depending on 復旧タイプCODE, the block code and the block
            // construction type.
            return rtn;
        }
        #endregion
    }
}
