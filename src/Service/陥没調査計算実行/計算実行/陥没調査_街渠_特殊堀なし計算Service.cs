/*
 * Turns one gutter (街渠) section from a 陥没調査断面ViewModel into quantity rows, each with a unit price,
 * for a section without special excavation. 計算諸元作成 reads the view model's string inputs and builds
 * a 街渠_計算諸元 holding width, length, depths, areas and layer thicknesses. It uses 基本_掘削幅 when the
 * section's own 掘削幅 is blank. Every other method takes that object along with the same view model,
 * so it must be built first. 計算諸元List作成 renders it as explanatory formula rows. The other List作成
 * methods compute quantities, fetch unit price data through 単価Util, and often add a second row
 * that reuses the first row's quantity for disposal or transport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 計算諸元データ = 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 計算実行で使用するサービスクラス：陥没調査⇒街渠の計算⇒計算実行⇒特殊人孔以外⇒初期化⇒計算
    /// </summary>
    public class 陥没調査_街渠_特殊堀なし計算Service : 陥没調査断面計算BaseService
    {

        /// <summary>
        /// 計算諸元クラス作成
        /// </summary>
        /// <param name="基本_掘削幅"></param>
        /// <param name="断面vm"></param>
        /// <returns></returns>
        public 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元作成(string 基本_掘削幅, 陥没調査断面ViewModel 断面vm)
        {
            //掘削幅：計算用としてラウンドも実施する
            decimal 掘削幅 = string.IsNullOrWhiteSpace(断面vm.掘削幅)
                ? 基本_掘削幅.ConvertTo3DP_計算用()
                : 断面vm.掘削幅.ConvertTo3DP_計算用();
            //掘削延長
            decimal 掘削延長 = 断面vm.掘削延長.ConvertTo3DP_計算用();
            //掘削控除面積
            decimal 舗装控除面積 = 断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();

            #region 面積の計算

            //街渠面積：幅員（掘削幅）×延長-控除面積（既設ブロック面積等）
            decimal 街渠面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            //掘削面積・埋戻面積：幅員×延長
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Backfill area is the excavation area itself, while 街渠面積 and 復旧面積 both subtract the
            // pavement deduction. Per the displayed formulas, a width of 1.2 and a length of 3.0
            // give 3.6 for 掘削面積 and 埋戻面積. With a deduction of 0.5, 街渠面積 and 復旧面積 are both 3.1.
            decimal 埋戻面積 = 掘削面積;

            //復旧工面積
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            #endregion

            #region  街渠：エプロン平均厚

            //前厚
            decimal 前厚 = 断面vm.街渠_前厚.ConvertTo3DP_計算用();
            //後厚
            decimal 後厚 = 断面vm.街渠_後厚.ConvertTo3DP_計算用();
            //エプロン平均厚：(表示値は四捨五入後表示する)
            decimal エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();

            #endregion

            #region  街渠の基本情報

            //　　　基礎砕石(集計値として使用・Co厚以外の計算値は各々使用時点で四捨五入。)
            decimal 基礎砕石厚 = 断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            //　　　調整Co厚(集計値として使用・Co厚以外の計算値は各々使用時点で四捨五入。)
            decimal 調整Co厚 = 断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();

            //　　　Co厚(集計値として使用・Co厚以外の計算値は各々使用時点で四捨五入。)
            decimal Co厚 = (エプロン平均厚 + 調整Co厚);

            //　　　総厚(集計値として使用)
            decimal 総厚 = エプロン平均厚 + 調整Co厚 + 基礎砕石厚;

            #endregion

            //計算諸元
            return new 計算諸元データ.取付管断面.街渠_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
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
                ブロック施工タイプ = 断面vm.街渠_ブロック施工タイプCODE
            };
        }

        /// <summary>
        /// 計算諸元リストを作成
        /// </summary>
        /// <param name="data"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List作成(陥没調査断面ViewModel data, 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元)
        {
            // Builds display-only rows that explain the intermediate values, in a fixed order of
            // six rows. Only the 復旧面積 row sets Key and 計算諸元用_計算値, so it is the single row that
            // other code can pick out by key to read a value. The rest carry only a formula string
            // and a unit.
            var NewList = new List<Model.ViewModel.計算実行.タイプ.計算諸元>();

            #region 中間計算

            //掘削幅・掘削延長
            NewList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("掘削幅＝{0} 掘削延長＝{1}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用()),
                単位 = Const.単位.長さm,
            });

            //平均掘削深
            NewList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("平均掘削深＝（上流側掘削深＋下流側掘削深）/2" +
                                   Environment.NewLine +
                                   "（{0}＋{1}）/2＝{2}", 計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用(), 計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用(), 計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()),
                単位 = Const.単位.長さm,
            });

            //街渠面積（掘削幅×掘削延長-控除面積）
            NewList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("街きょ面積＝掘削幅×掘削延長－舗装控除面積" +
                                   Environment.NewLine +
                                   "{0}×{1}－{2}＝{3}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), 計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用(), 計算諸元.街渠面積.ConvertTo3DP_Str_計算用()),
                単位 = Const.単位.面積,
            });

            //単位量当たりが拾えないので、自前で作成
            NewList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("掘削面積＝埋戻面積＝掘削幅×掘削延長＝{0}×{1}＝{2}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), 計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                単位 = Const.単位.面積,
            });

            //単位量当たりが拾えない、自前で作成、復旧知りたいので表示
            NewList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                Key = CommonConst.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = string.Format("復旧面積＝掘削幅×掘削延長－舗装控除面積" +
                                   Environment.NewLine +
                                   "{0}×{1}－{2}＝{3}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), 計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用(), 計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                単位 = Const.単位.面積,
            });

            //単位量当たりが拾えない(復旧があるので)
            NewList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("街渠  エプロン平均厚＝(前厚＋後厚)/2＝({0}＋{1})/2＝{2} 調整Co厚＝{3}" +
                                   Environment.NewLine +
                                   " 基礎砕石厚＝{4} Co厚＝{5} 総厚＝{6}",
                    計算諸元.前厚.ConvertTo3DP_Str_計算用(),
                    計算諸元.後厚.ConvertTo3DP_Str_計算用(),
                    計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用(),
                    計算諸元.調整Co厚.ConvertTo3DP_Str_計算用(),
                    計算諸元.基礎砕石厚.ConvertTo3DP_Str_計算用(),
                    計算諸元.Co厚.ConvertTo3DP_Str_計算用(),
                    計算諸元.総厚.ConvertTo3DP_Str_計算用()),
                単位 = Const.単位.長さm,
            });

            #endregion

            // The list never depends on the input values; it always holds the same six rows. Their
            // formula strings are filled from 計算諸元.
            return NewList;
        }

        /// <summary>
        /// 舗装版切断工List作成
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(陥没調査断面ViewModel item, 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元)
        {

            // Produces exactly one cutting row. The quantity is twice the excavation length minus
            // 切断控除長. The price lookup is driven by the fixed "Co" class, the section's total
            // thickness 総厚 and the price class code. For example, a length of 3.0 gives 6.0, and a
            // deduction of 0.5 leaves 5.5.
            var NewList = new List<舗装版切断工>();

            //切断控除長
            decimal 切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();


            //As舗装区分
            //いつが基準になるか分からないので現状はCo固定
            string _As_or_Co_区分 = "Co";

            //総厚
            decimal _総厚 = 計算諸元.総厚;

            //切断工
            //単価情報取得
            単価EntityDataModel item_切断工 = 単価Util.単価情報の取得_舗装切断工(_As_or_Co_区分, _総厚, item.単価区分CODE);

            //計算値
            //掘削延長×2から切断控除長を引く
            decimal 計算値 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 切断控除長;

            //計算式作成
            string kei_Text = string.Format("掘削延長×2－控除長");
            // The deduction is shown by converting the raw 切断控除長 string with StrConvertTo3DP_Str.
            // The subtraction above used ConvertToDecimal on that same string.
            string kei_Number = string.Format("{0}×2－{1}＝{2}",
                                              計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                              item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str(),
                                              計算値.ConvertTo3DP_Str_計算用());

            //判定：As切断かCo切断か
            CommonConst.計算Key _keyType = _As_or_Co_区分 == "As"
                ? CommonConst.計算Key.舗装版切断工_As切断舗装版切断工
                : CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;

            // Key and the タイプ label both follow _As_or_Co_区分. With the value "Co" set above, the
            // Co cutting key is chosen and the label reads "Co切断" on its first line.
            NewList.Add(new 舗装版切断工
            {
                Key = _keyType,
                タイプ = _As_or_Co_区分 + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = kei_Text,
                計算式_数式 = kei_Number,
                式 = kei_Text + Environment.NewLine + kei_Number,
                計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                単位 = item_切断工.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = item_切断工.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_切断工.CIVILコード),
                CIVILコード = item_切断工.CIVILコード,
            });

            // Always a one-element list.
            return NewList;
        }

        /// <summary>
        /// 舗装版破砕工List作成
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(陥没調査断面ViewModel item, 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元)
        {
            // Demolition rows depend on ブロック施工タイプ. A value of 0 adds a block removal row and an
            // apron demolition row; any other value adds one combined block-and-apron demolition
            // row. A Co disposal row is then appended in both cases, giving three rows or two.
            // KousKeisan is assigned in each branch and reused as the disposal quantity.
            var NewList = new List<舗装版破砕工>();

            //コンクリートこわし工(共通)

            //単価情報取得
            単価EntityDataModel item_コンクリートこわし = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);

            //Co処分破砕工
            //単価情報取得
            単価EntityDataModel item_Co処分破砕工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

            decimal 街渠面積 = 計算諸元.街渠面積;
            // Both branches take the demolition thickness as エプロン平均厚 plus 調整Co厚, not the Co厚
            // field. Co厚 holds the same sum.
            decimal エプロン平均厚 = 計算諸元.エプロン平均厚;

            //Coこわし量
            decimal KousKeisan;

            //舗装版破砕工１
            //もし取外工だったら（ブロック施工タイプ：取外工）
            if (計算諸元.ブロック施工タイプ.Equals(0))
            {
                //単価情報取得
                単価EntityDataModel block_bunri = 単価Util.単価情報の取得_ブロック取外工(item.単価区分CODE);

                //取外工式
                string Kous_1 = string.Format("取外工＝{0}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用());
                // The removal row has no numeric formula. Its quantity is the excavation width
                // itself, so a width of 1.2 gives 1.2.
                string Kous_2 = string.Empty;


                // This row is priced with the block removal unit price from
                // 単価Util.単価情報の取得_ブロック取外工, not the concrete demolition price.
                NewList.Add(new 舗装版破砕工
                {
                    Key = CommonConst.計算Key.ブロック取外工,
                    タイプ = "ブロック取外",
                    計算式_文字 = Kous_1,
                    計算式_数式 = Kous_2,
                    式 = Kous_1,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = block_bunri.単位,
                    単価 = block_bunri.単価コード,
                    単価名称 = 単価Util.単価名称の取得(block_bunri.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = block_bunri.CIVILコード,
                });

                //計算
                KousKeisan = 計算Util.体積計算(街渠面積, (エプロン平均厚) + 計算諸元.調整Co厚);

                //Coこわしエプロン
                string Kous_Text = string.Format("街きょ面積×(エプロン平均厚＋調整Co厚)");
                // Apron demolition volume is gutter area × (average apron thickness + adjustment
                // Co thickness). For example, 3.1 × (0.175 + 0.05) = 3.1 × 0.225 = 0.6975, shown
                // after 3-decimal formatting.
                string Kous_Suushiki = string.Format("{0}×({1}＋{2})＝{3}", 街渠面積.ConvertTo3DP_Str_計算用(), 計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用(), 計算諸元.調整Co厚.ConvertTo3DP_Str_計算用(), KousKeisan.ConvertTo3DP_Str_計算用());

                // This Key is the same one the non-removal branch uses, so downstream code sees
                // one demolition key either way. Only the タイプ label tells the two cases apart.
                NewList.Add(new 舗装版破砕工
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = "エプロンこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = Kous_Text,
                    計算式_数式 = Kous_Suushiki,
                    式 = Kous_Text + Environment.NewLine + Kous_Suushiki,
                    計算値 = KousKeisan.ConvertTo3DP_Str_計算用(),
                    単位 = item_コンクリートこわし.単位,
                    単価 = item_コンクリートこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_コンクリートこわし.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = item_コンクリートこわし.CIVILコード,
                });
            }
            else
            {
                //舗装版破砕工１
                //取外工と違う場合、街きょマスタを検索し、見つかり次第実施
                var gai = CacheDataStore.街きょList.FirstOrDefault(a => a.ID == item.街渠_ブロックCODE);
                //ブロック部Coこわし量
                decimal _gai_block_Coko = gai == null
                    ? 0
                    : gai.ブロック部Coこわし量m3_m.ConvertTo3DP_計算用();

                //計算
                KousKeisan = 計算Util.積算の合計(街渠面積, (エプロン平均厚) + 計算諸元.調整Co厚, _gai_block_Coko, 計算諸元.掘削幅);

                //Coこわしエプロン
                string Kous_Text = $"街きょ面積×(エプロン平均厚＋調整Co厚)＋{_gai_block_Coko.ConvertTo3DP_Str_計算用()}×掘削幅";
                // The block's Co demolition amount per metre comes from the first cached 街きょList
                // entry whose ID equals 街渠_ブロックCODE. When no entry matches, it is 0 and the block
                // term adds nothing. For example, 3.1 × 0.225 + 0.08 × 1.2 = 0.6975 + 0.096 =
                // 0.7935 by the displayed formula.
                string Kous_Suushiki = string.Format("{0}×({1}＋{2})＋{3}×{4}＝{5}", 街渠面積.ConvertTo3DP_Str_計算用(), 計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用(), 計算諸元.調整Co厚.ConvertTo3DP_Str_計算用(), _gai_block_Coko.ConvertTo3DP_Str_計算用(), 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), KousKeisan.ConvertTo3DP_Str_計算用());

                // Uses the same concrete demolition price as the removal branch. The quantity also
                // includes the block part, which the label reflects.
                NewList.Add(new 舗装版破砕工
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = "ブロック＋エプロンこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = Kous_Text,
                    計算式_数式 = Kous_Suushiki,
                    式 = Kous_Text + Environment.NewLine + Kous_Suushiki,
                    計算値 = KousKeisan.ConvertTo3DP_Str_計算用(),
                    単位 = item_コンクリートこわし.単位,
                    単価 = item_コンクリートこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_コンクリートこわし.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = item_コンクリートこわし.CIVILコード,
                });
            }


            //舗装版破砕工_Co処分
            NewList.Add(new 舗装版破砕工
            {
                Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                タイプ = "Co処分",
                計算式_文字 = "アスコン等処分工＝Coこわし量",
                計算式_数式 = string.Empty,
                式 = "アスコン等処分工＝Coこわし量",
                計算値 = KousKeisan.ConvertTo3DP_Str_計算用(),
                単位 = item_Co処分破砕工.単位,
                単価 = item_Co処分破砕工.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_Co処分破砕工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = item_Co処分破砕工.CIVILコード,
            });

            // The Co disposal row added just above always carries the demolition quantity from
            // whichever branch ran. Disposal therefore equals demolition.
            return NewList;
        }

        /// <summary>
        /// 掘削工_砕石掘削List作成
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削List作成(陥没調査断面ViewModel item, 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元)
        {
            // Crushed-stone excavation volume is gutter area × base stone thickness. Two rows
            // follow: the excavation itself and its disposal.
            var NewList = new List<掘削工_路盤掘削_砕石>();

            //砕石掘削：街渠面積×基礎砕石厚
            decimal 砕石掘削量 = 計算Util.体積計算(計算諸元.街渠面積, 計算諸元.基礎砕石厚);
            //本値を保持しておく（画面の破砕砕石は処分区分になるため）
            decimal タイプ２用 = 砕石掘削量;

            //砕石掘削工
            //発生土処分費外で作成
            単価EntityDataModel item_Kuss = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);

            //発生土処分工
            //単価情報取得
            単価EntityDataModel hassei = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // A zero base stone thickness returns an empty list, so no excavation or disposal rows
            // appear. Both price lookups above have already run by this point.
            if (計算諸元.基礎砕石厚 == decimal.Zero)
            {
                //値が無い場合は処理を実施しない
                return NewList;
            }

            //掘削工
            string _計算式文字 = "街渠面積×砕石厚";
            // For example, a gutter area of 3.1 and a stone thickness of 0.1 give 0.31.
            string _計算式数値 = string.Format("{0}×{1}＝{2}", 計算諸元.街渠面積.ConvertTo3DP_Str_計算用(), 計算諸元.基礎砕石厚.ConvertTo3DP_Str_計算用(), 砕石掘削量.ConvertTo3DP_Str_計算用());
            // Priced with the crushed-stone excavation unit price, which is looked up by price
            // class code only.
            NewList.Add(new 掘削工_路盤掘削_砕石
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = _計算式文字,
                計算式_数式 = _計算式数値,
                式 = _計算式文字 + Environment.NewLine + _計算式数値,
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                単位 = item_Kuss.単位,
                単価 = item_Kuss.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_Kuss.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = item_Kuss.CIVILコード,
            });

            // The disposal quantity is タイプ２用, which holds the same value as the excavation
            // quantity. Its price comes from the 発生土処分工 lookup with "砕石" and the section's
            // disposal method code.
            NewList.Add(new 掘削工_路盤掘削_砕石
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = タイプ２用.ConvertTo3DP_Str_計算用(),
                単位 = hassei.単位,
                単価 = hassei.単価コード,
                単価名称 = 単価Util.単価名称の取得(hassei.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = hassei.CIVILコード,
            });

            // Two rows when base stone thickness is non-zero.
            return NewList;
        }


        /// <summary>
        /// 掘削工_路床掘削List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(陥没調査断面ViewModel item, 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元)
        {
            // Subgrade excavation covers the depth below the gutter layers. That depth is the
            // average excavation depth minus 総厚, which is the apron, adjustment Co and base stone
            // thicknesses added together.
            var NewList = new List<掘削工_路床掘削>();

            //計算量＝掘削面積×（平均掘削深－街渠総厚）－掘削控除量
            decimal 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // For example, area 3.6, average depth 1.0 and 総厚 0.325 (0.175 + 0.05 + 0.1) give 3.6
            // × 0.675 = 2.43. A deduction of 0.2 then leaves 2.23. Nothing here limits the result,
            // so a 総厚 greater than the average depth gives a negative quantity.
            decimal keisanryo = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.総厚) - 掘削控除量;

            //路床掘削
            単価EntityDataModel item_Kuss = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);

            // The words here call 総厚 the gutter total thickness; it is the same 総厚 used in the
            // calculation.
            string _計算式文字 = "掘削面積×(平均掘削深－街渠総厚)－掘削控除量";
            string _計算式数値 = string.Format("{0}×({1}－{2})－{3}＝{4}",
                計算諸元.掘削面積.ConvertTo3DP_Str_計算用(), 計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(), 計算諸元.総厚.ConvertTo3DP_Str_計算用(), 掘削控除量.ConvertTo3DP_Str_計算用(), keisanryo.ConvertTo3DP_Str_計算用());
            // The first row is the excavation, priced with the subgrade excavation unit price for
            // the price class.
            NewList.Add(new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                計算値 = keisanryo.ConvertTo3DP_Str_計算用(),
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = _計算式文字,
                計算式_数式 = _計算式数値,
                式 = _計算式文字 + Environment.NewLine + _計算式数値,
                単位 = item_Kuss.単位,
                単価 = item_Kuss.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_Kuss.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = item_Kuss.CIVILコード,
            });


            //路床掘削処分工
            //単価情報取得
            単価EntityDataModel item_Sho = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // Soil disposal carries the same keisanryo as the excavation row. Its price comes from
            // 発生土処分工 with "路床" and the section's disposal method code.
            NewList.Add(new 掘削工_路床掘削
            {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = keisanryo.ConvertTo3DP_Str_計算用(),
                単位 = item_Sho.単位,
                単価 = item_Sho.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_Sho.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = item_Sho.CIVILコード,
            });

            // Always two rows: excavation then disposal.
            return NewList;
        }

        /// <summary>
        /// 埋戻工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成(陥没調査断面ViewModel item, 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元)
        {
            // Backfill volume is backfill area × (average depth − 総厚) − backfill deduction. 埋戻面積
            // equals 掘削面積, so the only difference from subgrade excavation is the deduction field.
            // For example, 3.6 × 0.675 − 0.3 = 2.13.
            var NewList = new List<埋戻工>();

            //計算量
            decimal keisanryo = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.総厚)
                        - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            //埋戻工
            単価EntityDataModel item_Kuss = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);

            string _計算式文字 = "埋戻面積×(平均掘削深－街渠総厚)－埋戻控除量";
            // The deduction is shown from the raw 埋戻控除量 string through StrConvertTo3DP_Str. The
            // calculation used its ConvertToDecimal value.
            string _計算式数値 = string.Format("{0}×({1}－{2})－{3}＝{4}", 計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(), 計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(), 計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                              item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str(), keisanryo.ConvertTo3DP_Str_計算用());
            // The backfill row is priced with the 埋戻工 unit price for the price class.
            NewList.Add(new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                計算値 = keisanryo.ConvertTo3DP_Str_計算用(),
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = _計算式文字,
                計算式_数式 = _計算式数値,
                式 = _計算式文字 + Environment.NewLine + _計算式数値,
                単位 = item_Kuss.単位,
                単価 = item_Kuss.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_Kuss.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = item_Kuss.CIVILコード,
            });


            //改良土運搬工
            //単価情報取得
            単価EntityDataModel item_Sho = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // The transport row carries the same quantity as backfill. Its price is looked up with
            // the improved-soil transport method code.
            NewList.Add(new 埋戻工
            {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = keisanryo.ConvertTo3DP_Str_計算用(),
                単位 = item_Sho.単位,
                単価 = item_Sho.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_Sho.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = item_Sho.CIVILコード,
            });

            // Always two rows: backfill then transport.
            return NewList;

        }

        /// <summary>
        /// 復旧List作成
        /// </summary>
        public List<復旧> 復旧List作成(陥没調査断面ViewModel item, 計算諸元データ.取付管断面.街渠_計算諸元 計算諸元)
        {

            // Restoration rows are built only for 復旧タイプCODE 2. Any other code returns an empty
            // list.
            var NewList = new List<復旧>();

            if (item.復旧タイプCODE.Equals(2))
            {
                #region 街きょ

                // The width is inserted as the raw decimal, while the row's 計算値 below uses
                // 3-decimal formatting.
                string Sug_1 = string.Format("街きょ設置工＝掘削幅＝{0}", 計算諸元.掘削幅);
                // The restoration row has no numeric formula, so its 式 is just Sug_1.
                string Sug_2 = string.Empty;

                //街きょ設置工
                単価EntityDataModel item_Kuss = 単価Util.単価情報の取得_街きょ設置工(item.街渠_ブロックCODE, item.単価区分CODE);

                // The gutter setting quantity is the excavation width. Its price is looked up by
                // block code and price class.
                NewList.Add(new 復旧
                {
                    Key = CommonConst.計算Key.街きょ復旧,
                    タイプ = "街きょ復旧",
                    計算式_文字 = Sug_1,
                    計算式_数式 = Sug_2,
                    式 = Sug_1,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = item_Kuss.単位,
                    単価 = item_Kuss.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_Kuss.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = item_Kuss.CIVILコード,
                });

                //街きょ材料
                単価EntityDataModel item_Zai = 単価Util.単価情報の取得_街渠材料(item.街渠_ブロックCODE);

                // The material row is added only when a block code other than -1 is set.
                if (item.街渠_ブロックCODE != -1)
                {
                    // The material quantity is the fixed string "1", whatever the width. Its price
                    // comes from the block code's material lookup.
                    NewList.Add(new 復旧
                    {
                        Key = CommonConst.計算Key.街きょ材料,
                        タイプ = "街きょ材料",
                        計算式_文字 = string.Empty,
                        計算式_数式 = string.Empty,
                        計算値 = "1",
                        単位 = item_Zai.単位,
                        単価 = item_Zai.単価コード,
                        単価名称 = 単価Util.単価名称の取得(item_Zai.CIVILコード),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = item_Zai.CIVILコード,
                    });
                }


                #endregion

            }

            // Returns zero, one or two rows, depending on the restoration type and the block code.
            return NewList;
        }


    }
}
