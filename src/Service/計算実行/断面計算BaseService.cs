/*
 * Builds the quantity rows for pit cross-section estimates: subgrade excavation with soil
 * disposal, backfill with transport, base-course crushed-stone excavation and disposal, diagonal
 * asphalt cutting with asphalt disposal, and pipe laying. Each row carries a Key, a label, a
 * formula in words and in numbers, a value formatted by ConvertTo3DP_Str_計算用, and unit, price
 * code, name and CIVIL code from 単価Util. The excavation and backfill builders first call a
 * pipe-deduction helper. That helper appends rows to the caller's list and returns the summed
 * deduction. The builder subtracts this sum from its volume and inserts its own two rows at the
 * front, above the deduction block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.CommonConst;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.計算諸元データ;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 断面計算BaseService : 計算BaseService
    {
        #region 断面共通

        /// <summary>
        /// リスト追加ではなく、リストを作成する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 桝用_共通_路床掘削工List作成(桝断面ViewModel item
            , bool is施工単価使用
            , int 既設取付管CODE
            , Base計算諸元 計算諸元)
        {
            // The list starts empty and is filled in two stages: the deduction helper appends its
            // rows first, then the main rows are inserted at the front.
            var list = new List<掘削工_路床掘削>();
            // Must run before the volume is computed, since its return value is the total pipe
            // deduction subtracted below. It also appends a header row, per-pipe rows and possibly
            // a total row to list as a side effect.
            var 管控除 = 桝断面用共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 計算諸元, list);


            #region 路床掘削

            // Despite the m2 wording, this holds the summed pipe deduction volume returned above,
            // used unchanged in both the subtraction and the numeric formula string.
            var _路床掘削_m2当り控除量 = 管控除;

            // Both price lookups use the section's 単価区分CODE. The disposal lookup is tagged "路床"
            // and also depends on 施工区分CODE and 発生土処分方法CODE, so changing any of these codes changes
            // the disposal row's price code and unit.
            var 単価_路床掘削 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            // The volume just below is the 体積計算 result minus the pipe deduction minus the
            // user-entered 掘削路床控除量. For example, a volume of 2.400 with a pipe deduction of 0.150
            // and a manual deduction of 0.050 gives 2.200. A missing manual entry is converted by
            // ConvertToDecimal before subtracting.
            var 単価_路床掘削_土砂処分 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            //掘削量計算
            var _掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深) 
                - _路床掘削_m2当り控除量 
                - item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            // The word formula and the numeric formula are built from the same operands in the
            // same order as the calculation, so the displayed expression and the stored 計算値 agree
            // after 3-decimal formatting.
            var _掘削量_計算式 = "掘削面積×掘削深－管控除－掘削控除量";
            var _掘削量_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×"
                + $"{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－"
                + $"{_路床掘削_m2当り控除量.ConvertTo3DP_Str_計算用()}－"
                + $"{item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝"
                + $"{_掘削量.ConvertTo3DP_Str_計算用()}";

            // Inserted at index 0 rather than appended, so the excavation row appears before the
            // "管控除" header and pipe rows the helper already added.
            list.Insert(0, new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + System.Environment.NewLine + "掘削工",
                計算式_文字 = _掘削量_計算式,
                計算式_数式 = _掘削量_数式,
                式 = $"{_掘削量_計算式}{System.Environment.NewLine}{_掘削量_数式}",
                計算値 = _掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_路床掘削.単位,
                単価 = 単価_路床掘削.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_路床掘削.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_路床掘削.CIVILコード
            });

            // The soil-disposal row takes exactly the excavation quantity. Its numeric formula is
            // left empty and 式 holds only the word formula, since there is no separate arithmetic
            // to show. Index 1 keeps it directly after the excavation row.
            list.Insert(1, new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "土砂処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = _掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_路床掘削_土砂処分.単位,
                単価 = 単価_路床掘削_土砂処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_路床掘削_土砂処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_路床掘削_土砂処分.CIVILコード
            });

            #endregion

            // Holds the excavation row, the disposal row, then the deduction header, detail rows
            // and optional total, in that order.
            return list;
        }

        /// <summary>
        /// Backfill counterpart of the excavation builder. It uses the new connection pipe code and
        /// the backfill-area figure, and its companion row is improved-soil transport instead of
        /// soil disposal.
        /// </summary>
        public List<埋戻工> 桝用_埋戻工List作成(桝断面ViewModel item
            , bool is施工単価使用
            , int 新設取付管CODE
            , Base計算諸元 計算諸元)
        {
            // Filled the same way as the excavation list: deduction rows appended first, main rows
            // inserted at the front afterwards.
            var list = new List<埋戻工>();

            // Appends the backfill deduction rows to list and returns their sum. It must run first
            // because the sum is subtracted from the backfill volume.
            var 管控除 = 桝用共通_埋戻工_管控除List作成(item, is施工単価使用, 新設取付管CODE, 計算諸元, list);

            #region 埋戻工

            // Name aside, this is the summed pipe deduction volume returned by the helper.
            var _m3当り控除量 = 管控除;

            // Backfill quantity is the 体積計算 result for 埋戻面積 and 掘削深, minus the pipe deduction,
            // minus the manual 埋戻控除量. For example, 1.800 − 0.120 − 0.030 gives 1.650.
            var _埋戻量_計算値 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深)
                - _m3当り控除量
                - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            // Mirrors the subtraction order above so the displayed formula matches the stored
            // value.
            var _埋戻量_計算値_計算式 = "埋戻面積×掘削深－管控除－埋戻控除量";
            var _埋戻量_計算値_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×"
                + $"{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－"
                + $"{_m3当り控除量.ConvertTo3DP_Str_計算用()}－"
                + $"{item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝"
                + $"{_埋戻量_計算値.ConvertTo3DP_Str_計算用()}";

            // The transport price also depends on 施工区分CODE and 改良土運搬方法CODE, while the backfill
            // price depends only on 単価区分CODE.
            var 単価_埋戻 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            var 単価_改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            // Inserted at index 0 so the backfill row precedes the deduction header row already in
            // the list.
            list.Insert(0, new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + System.Environment.NewLine + "埋戻工",
                計算式_文字 = _埋戻量_計算値_計算式,
                計算式_数式 = _埋戻量_計算値_数式,
                式 = $"{_埋戻量_計算値_計算式}{System.Environment.NewLine}{_埋戻量_計算値_数式}",
                計算値 = _埋戻量_計算値.ConvertTo3DP_Str_計算用(),
                単位 = 単価_埋戻.単位,
                単価 = 単価_埋戻.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_埋戻.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_埋戻.CIVILコード
            });
            // The transport row copies the backfill quantity and sets no タイプ label. Index 1 places
            // it right after the backfill row.
            list.Insert(1, new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = _埋戻量_計算値.ConvertTo3DP_Str_計算用(),
                単位 = 単価_改良土運搬工.単位,
                単価 = 単価_改良土運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_改良土運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_改良土運搬工.CIVILコード
            });

            #endregion

            // Holds the backfill row, the transport row, then the deduction rows.
            return list;
        }




        /// <summary>
        /// Converts the excavation-length string to decimal and passes it with the per-metre
        /// deduction to 計算Util.体積計算. A blank or non-numeric length therefore depends on how
        /// ConvertToDecimal handles it.
        /// </summary>
        protected decimal 管控除の計算(decimal m当たり控除量, string 掘削延長)
        {
            return 計算Util.体積計算(m当たり控除量, 掘削延長.ConvertToDecimal());
        }

        /// <summary>
        /// 路盤掘削、路盤の掘削量、砕石掘削、砕石処分
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="発生土処分方法CODE"></param>
        /// <param name="復旧タイプCODE"></param>
        /// <param name="舗装版破砕面積"></param>
        /// <param name="舗装構成vm"></param>
        /// <returns></returns>
        protected List<掘削工_路盤掘削_砕石> 掘削工_路盤砕石List作成(int 単価区分CODE
            , int 施工区分CODE
            , int 発生土処分方法CODE
            , int 復旧タイプCODE
            , decimal 舗装版破砕面積
            , 舗装構成ViewModel 舗装構成vm)
        {

            #region 路盤

            // Stays empty when the pavement structure has no base course (see the zero check
            // below).
            var list = new List<掘削工_路盤掘削_砕石>();

            // All three thicknesses come from the pavement structure for the given restoration
            // type. The first two lookups pass false as their last argument; the spoil thickness
            // lookup takes no such flag.
            var _路盤厚 = 舗装Util.路盤厚の取得(舗装構成vm, 復旧タイプCODE, false);
            var _遮断砂厚 = 舗装Util.遮断砂厚の取得(舗装構成vm, 復旧タイプCODE, false);
            var _発生材厚 = 舗装Util.発生材厚の取得(舗装構成vm, 復旧タイプCODE);

            // The first value is the excavation quantity: the crushed area times the base
            // thickness less the sand-barrier layer. The second also removes the spoil-material
            // thickness and becomes the disposal quantity. When 発生材厚 is zero the two calls get
            // identical arguments, so disposal equals excavation.
            var _m2当り控除量1 = 計算Util.体積計算(舗装版破砕面積, _路盤厚 - _遮断砂厚);
            var _m2当り控除量2 = 計算Util.体積計算(舗装版破砕面積, _路盤厚 - _遮断砂厚 - _発生材厚);

            // The disposal price lookup is tagged "砕石", keeping it apart from the "路床" subgrade
            // disposal price used elsewhere.
            var 単価_砕石掘削 = 単価Util.単価情報の取得_砕石_掘削工(単価区分CODE);
            var 単価_砕石処分 = 単価Util.単価情報の取得_発生土処分工("砕石", 単価区分CODE, 施工区分CODE, 発生土処分方法CODE);

            //掘削量
            if (!_路盤厚.Equals(decimal.Zero))
            {
                #region 掘削量

                // The excavation value is the first deduction figure unchanged; the branch below
                // only picks which formula text to display.
                var 掘削工計算値 = _m2当り控除量1;

                string _掘削工_計算式 = string.Empty;
                string _掘削工_数式 = string.Empty;

                // With no sand-barrier layer, the formula drops the subtraction so the text reads
                // area×thickness. Otherwise it shows area×(thickness−sand). The numeric value is
                // the same expression in both cases.
                if (_遮断砂厚.Equals(decimal.Zero))
                {
                    _掘削工_計算式 = "舗装版破砕面積×路盤厚";
                    _掘削工_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×"
                        + $"{_路盤厚.ConvertTo3DP_Str_計算用()}＝"
                        + $"{_m2当り控除量1.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    _掘削工_計算式 = "舗装版破砕面積×(路盤厚－遮断砂厚)";
                    _掘削工_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×"
                        + $"({_路盤厚.ConvertTo3DP_Str_計算用()}－"
                        + $"{_遮断砂厚.ConvertTo3DP_Str_計算用()})＝"
                        + $"{_m2当り控除量1.ConvertTo3DP_Str_計算用()}";
                }

                // Appended, not inserted, so the excavation row always comes first and the
                // disposal row second.
                list.Add(new 掘削工_路盤掘削_砕石()
                {
                    Key = 計算Key.路盤砕石掘削工_掘削工,
                    タイプ = "砕石掘削" + System.Environment.NewLine + "掘削工",
                    計算式_文字 = _掘削工_計算式,
                    計算式_数式 = _掘削工_数式,
                    式 = $"{_掘削工_計算式}{System.Environment.NewLine}{_掘削工_数式}",
                    計算値 = 掘削工計算値.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_砕石掘削.単位,
                    単価 = 単価_砕石掘削.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_砕石掘削.CIVILコード),
                    単価区分 = 単価区分判定(単価区分CODE),
                    施工区分 = 施工区分判定(施工区分CODE),
                    CIVILコード = 単価_砕石掘削.CIVILコード
                });

                #endregion


                #region 砕石処分

                // Uses the thickness net of sand barrier and spoil material, so only the part not
                // reused is charged as disposal.
                var 掘削工処分計算値 = _m2当り控除量2; //砕石掘削再利用か残土にわける

                string _掘削工処分_計算式 = string.Empty;
                string _掘削工処分_数式 = string.Empty;
                string _掘削工処分_タイプ = string.Empty;

                // Three display cases. With no spoil thickness, the disposal simply equals the
                // excavation quantity and no numeric formula is shown. With spoil but no sand
                // barrier, the text is area×(base−spoil). With both, all three thicknesses appear.
                if (_発生材厚.Equals(decimal.Zero))
                {
                    _掘削工処分_タイプ = "砕石処分";
                    _掘削工処分_計算式 = "発生土処分工＝砕石掘削量";
                    _掘削工処分_数式 = string.Empty;
                }
                else if (_遮断砂厚.Equals(decimal.Zero))
                {
                    _掘削工処分_タイプ = "砕石処分" + System.Environment.NewLine + "発生土処分工";
                    _掘削工処分_計算式 = "舗装版破砕面積×(路盤厚－発生材厚)";
                    _掘削工処分_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×"
                        + $"({_路盤厚.ConvertTo3DP_Str_計算用()}－"
                        + $"{_発生材厚.ConvertTo3DP_Str_計算用()})＝"
                        + $"{_m2当り控除量2.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    _掘削工処分_タイプ = "砕石処分" + System.Environment.NewLine + "発生土処分工";
                    _掘削工処分_計算式 = "舗装版破砕面積×(路盤厚－遮断砂厚－発生材厚)";
                    _掘削工処分_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×"
                        + $"({_路盤厚.ConvertTo3DP_Str_計算用()}－"
                        + $"{_遮断砂厚.ConvertTo3DP_Str_計算用()}－"
                        + $"{_発生材厚.ConvertTo3DP_Str_計算用()})＝"
                        + $"{_m2当り控除量2.ConvertTo3DP_Str_計算用()}";
                }

                // Only when both 発生材厚 and 遮断砂厚 are zero does 式 hold the word formula alone. In
                // every other case it appends a newline and the numeric formula, even when that
                // formula is empty.
                list.Add(new 掘削工_路盤掘削_砕石()
                {
                    Key = 計算Key.路盤砕石掘削工_砕石処分,
                    タイプ = _掘削工処分_タイプ,
                    計算式_文字 = _掘削工処分_計算式,
                    計算式_数式 = _掘削工処分_数式,
                    式 = (_発生材厚.Equals(decimal.Zero) && _遮断砂厚.Equals(decimal.Zero))
                        ? _掘削工処分_計算式
                        : $"{_掘削工処分_計算式}{System.Environment.NewLine}{_掘削工処分_数式}",
                    計算値 = 掘削工処分計算値.ConvertTo3DP_Str_計算用(),
                    単位 = 単価_砕石処分.単位,
                    単価 = 単価_砕石処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価_砕石処分.CIVILコード),
                    単価区分 = 単価区分判定(単価区分CODE),
                    施工区分 = 施工区分判定(施工区分CODE),
                    CIVILコード = 単価_砕石処分.CIVILコード
                });

                #endregion
            }


            #endregion

            // Holds zero rows when 路盤厚 is zero, otherwise exactly the excavation row followed by
            // the disposal row.
            return list;
        }

        /// <summary>
        /// 舗装切断_斜め切断
        /// 舗装アスコン、アスコン等処分工
        /// </summary>
        /// <param name="item"></param>
        /// <param name="取付管掘削幅"></param>
        /// <param name="計算諸元"></param>
        /// <param name="is最終断面flg"></param>
        /// <returns></returns>
        public List<舗装版切断工_斜め切断> 共通_舗装版切断工_斜め切断List作成(桝断面ViewModel item
            , decimal 取付管掘削幅
            , Base計算諸元 計算諸元, bool is最終断面flg)
        {
            // Stays empty when no diagonal-cut type is selected.
            var list = new List<舗装版切断工_斜め切断>();

            // Type code 0 means no diagonal cut, so the method returns before any length,
            // thickness or price lookup.
            if (item.斜め切断タイプCODE.Equals(0))
            {
                return list;
            }

            //切断延長
            decimal _二面切断長;       //控除長計算後の切断延長
            // The user-entered deduction length is subtracted from the cut length in both branches
            // below.
            decimal 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
                        
            // The final section also cuts along the pit end. Its length per the formula text is
            // excavation length×2 + excavation width − connection-pipe trench width − deduction.
            // Other sections use only excavation length×2 − deduction.
            if (is最終断面flg)
            {
                _二面切断長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 控除長;
            }
            else
            {
                _二面切断長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
            }

            //アス厚
            var _厚 = item.斜め切断タイプCODE.Equals(1) 
                ? decimal.Parse("0.10") 
                : decimal.Parse("0.15");
            if (!string.IsNullOrWhiteSpace(item.斜め切断厚))
            {
                _厚 = item.斜め切断厚.ConvertToDecimal();
            }

            // A triangular cross-section area times the cut length: thickness squared times length
            // halved. For example, thickness 0.10 and a cut length of 3.500 give 0.10×0.10×3.500/2
            // = 0.0175.
            var _面積 = _厚 * _厚 * _二面切断長 / 2;

            #region 切断工

            // The cutting price depends on the diagonal-cut type as well as 単価区分CODE, so types 1
            // and 2 can map to different price codes.
            var 単価_切断工 = 単価Util.単価情報の取得_舗装切断工_斜め(item.斜め切断タイプCODE, item.単価区分CODE);

            // The cutting quantity is the cut length itself; only the formula text differs between
            // final and non-final sections.
            var _数量 = _二面切断長;
            string _数量計算式 = string.Empty;
            string _数量数式 = string.Empty;

            // The branch matches the one that computed the length, so the displayed expression
            // uses the same terms. The deduction is shown formatted from its raw input string, not
            // from the converted decimal.
            if (is最終断面flg)
            {
                _数量計算式 = "掘削延長×2＋掘削幅－取付管掘削幅－控除長";
                _数量数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋" +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－" +
                    $"{取付管掘削幅.ConvertTo3DP_Str_計算用()}－" +
                    $"{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝" +
                    $"{_数量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                _数量計算式 = "掘削延長×2－控除長";
                _数量数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－" +
                    $"{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝" +
                    $"{_数量.ConvertTo3DP_Str_計算用()}";
            }

            // The cut row is always added before the asphalt-disposal row.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = 計算Key.舗装版切断工_As斜め切断工,
                タイプ = "As斜め切断",
                計算式_文字 = _数量計算式,
                計算式_数式 = _数量数式,
                式 = $"{_数量計算式}{System.Environment.NewLine}{_数量数式}",
                計算値 = _数量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_切断工.単位,
                単価 = 単価_切断工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_切断工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_切断工.CIVILコード
            });

            #endregion

            #region As処分

            // Asphalt-disposal price is looked up with the "As" tag plus the section's price and
            // work category codes.
            var 単価_As処分 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

            // The displayed formula uses the same thickness and cut length as the area calculation
            // above, so the shown result equals 計算値.
            var _As処分数量計算式 = "As厚×As厚×切断延長/2";
            var _As処分数量数式 = $"{_厚.ConvertTo3DP_Str_計算用()}×" +
                $"{_厚.ConvertTo3DP_Str_計算用()}×" +
                $"{_二面切断長.ConvertTo3DP_Str_計算用()}/2＝" +
                $"{_面積.ConvertTo3DP_Str_計算用()}";



            // 計算値 is the triangular volume figure from above, not the cut length used by the
            // previous row.
            list.Add(new 舗装版切断工_斜め切断()
            {
                Key = 計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = "As処分" + System.Environment.NewLine + "アスコン等処分工",
                計算式_文字 = _As処分数量計算式,
                計算式_数式 = _As処分数量数式,
                計算値 = _面積.ConvertTo3DP_Str_計算用(),
                式 = $"{_As処分数量計算式}{System.Environment.NewLine}{_As処分数量数式}",

                単位 = 単価_As処分.単位,
                単価 = 単価_As処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_As処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_As処分.CIVILコード
            });

            #endregion

            // Holds either no rows (type 0) or exactly the cut row followed by the
            // asphalt-disposal row.
            return list;
        }

        #endregion


        /// <summary>
        /// （丸・U0桝切変専用ではないバージョン
        /// 
        /// 管控除のリストを作成し、リストに追加する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="list"></param>
        public decimal 桝断面用共通_路床掘削_管控除List作成(桝断面ViewModel item
            , bool is施工単価使用
            , int 既設取付管CODE
            , Base計算諸元 計算諸元
            , List<掘削工_路床掘削> list)
        {
            //管控除リストのヘッダ
            list.Add(new 掘削工_路床掘削()
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });

            //表示用
            var _表示式 = new StringBuilder("既設取付管");
            // _表示式 collects the labels and _表示数 the matching numbers. They feed the total row
            // added only when replacement pipes exist.
            var _表示数 = new StringBuilder();

            //既設取付管
            decimal _計算式管控除値 = 0;

            // The existing connection pipe's per-metre deduction is looked up with false as the
            // last argument; the backfill helpers pass true for the new pipe.
            var _既設取付管_m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, is施工単価使用, false);

            // Multiplies the per-metre deduction by the full excavation length via 計算Util.積算.
            var 既設取付管_mm2当り掘削埋戻控除量 = 計算Util.積算(_既設取付管_m当り掘削埋戻控除量, 計算諸元.掘削延長);

            var _計算式_路床掘削_管控除_既設取付管 = $"m当り控除量×掘削延長＝" +
                $"{_既設取付管_m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×" +
                $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝" +
                $"{既設取付管_mm2当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}";

            var _数式_路床掘削_管控除_既設取付管 = string.Empty;
            // The running total starts with the existing connection pipe. The number is appended
            // to the display string unformatted, while the row text uses the 3-decimal form.
            _計算式管控除値 += 既設取付管_mm2当り掘削埋戻控除量;
            _表示数.Append(既設取付管_mm2当り掘削埋戻控除量);

            // The detail row has no 計算値 and is flagged 変更不可行フラグ. Its figure is carried in the
            // formula text and in the returned total, not as a row value.
            list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.既設取付管_管控除,
                変更不可行フラグ = true,
                タイプ = "既設取付管",
                計算式_文字 = _計算式_路床掘削_管控除_既設取付管,
                計算式_数式 = _数式_路床掘削_管控除_既設取付管,
                式 = _計算式_路床掘削_管控除_既設取付管,
                単位 = 単位.体積
            });


            //既設布設替管
            var _既設布設替 = Deserialize布設替取付管(item.布設替取付管List);
            // Each relaid pipe adds a row and a "＋" term. Its deduction is the per-metre
            // excavation rate for the pipe's Id times its length rounded by ConvertTo3DP_計算用.
            if (_既設布設替.Any())
            {
                // The zero-based index is shown as a 1-based suffix, so the first relaid pipe is
                // labelled 既設布設替1.
                foreach (var (既設布設替管, count) in _既設布設替.Select((value, index) => (value, index)))
                {
                    // Uses the main-pipe excavation rate; the backfill helpers use the main-pipe
                    // backfill rate for the same pipes.
                    var _m当り控除量 = 管Util.本管_掘削_m当り掘削控除量の取得(既設布設替管.Id);
                    var _延長 = 既設布設替管.Length.ConvertTo3DP_計算用();
                    var 管控除_既設布設替管 = 計算Util.積算(_m当り控除量, _延長);

                    var _計算式_路床掘削_管控除_既設布設替 = $"m当り控除量×延長＝" +
                    $"{_m当り控除量.ConvertTo3DP_Str_計算用()}×" +
                    $"{_延長.ConvertTo3DP_Str_計算用()}＝" +
                    $"{管控除_既設布設替管.ConvertTo3DP_Str_計算用()}";

                    var _数式_路床掘削_管控除_既設布設替 = string.Empty;

                    list.Add(new 掘削工_路床掘削()
                    {
                        Key = 計算Key.既設布設替_管控除,
                        変更不可行フラグ = true,
                        タイプ = "既設布設替" + (count + 1),
                        計算式_文字 = _計算式_路床掘削_管控除_既設布設替,
                        計算式_数式 = _数式_路床掘削_管控除_既設布設替,
                        式 = $"{_計算式_路床掘削_管控除_既設布設替}",
                        単位 = 単位.体積
                    });

                    // The total and both display strings are updated together so the total row's
                    // label terms and number terms stay in step.
                    _計算式管控除値 += 管控除_既設布設替管;
                    _表示式.Append("＋既設布設替" + (count + 1));
                    _表示数.Append("＋" + 管控除_既設布設替管);
                }
            }

            // The total is closed with "＝" and the 3-decimal sum. With no relaid pipes this string
            // is only "value＝value".
            _表示数.Append("＝" + _計算式管控除値.ConvertTo3DP_Str_計算用());

            // A "＋" appears only after at least one relaid pipe, so a single connection pipe
            // produces no total row.
            if (_表示式.ToString().Contains("＋"))
            {
                list.Add(new 掘削工_路床掘削()
                {
                    Key = 計算Key.管控除合計,
                    変更不可行フラグ = true,
                    タイプ = "管控除計",
                    計算式_文字 = _表示式.ToString(),
                    計算式_数式 = _表示数.ToString(),
                    式 = _表示式.ToString() + System.Environment.NewLine + _表示数.ToString()
                });
            }

            // The caller subtracts this sum from its excavation volume.
            return _計算式管控除値;

        }


        /// <summary>
        /// 丸・U0桝切変専用ではないバージョン
        /// 
        /// 管控除_埋戻工
        /// </summary>
        /// <param name="item"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public decimal 桝用共通_埋戻工_管控除List作成(桝断面ViewModel item
            , bool is施工単価使用
            , int 新設取付管CODE
            , Base計算諸元 計算諸元
            , List<埋戻工> list)
        {
            //表示用
            var _表示式 = new StringBuilder("新設取付管");
            // Same label/number pair as the excavation helper, but starting from the new
            // connection pipe.
            var _表示数 = new StringBuilder();

            //新設取付管
            decimal _計算式管控除_埋戻工値 = 0;

            // This helper declares its display builders before adding the header row; the row
            // order in list is the same as the excavation helper's.
            list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });


            // Passes true as the last argument, unlike the excavation helper's false for the
            // existing pipe.
            var _新設取付管_m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, is施工単価使用, true);

            // Per-metre deduction times the full excavation length, via 計算Util.積算.
            var 新設取付管_mm2当り掘削埋戻控除量 = 計算Util.積算(_新設取付管_m当り掘削埋戻控除量, 計算諸元.掘削延長);

            var _計算式_路床掘削_管控除_新設取付管 = $"m当り控除量×掘削延長＝" +
                $"{_新設取付管_m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×" +
                $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝" +
                $"{新設取付管_mm2当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}";

            var _数式_路床掘削_管控除_既設取付管 = string.Empty;
            // Starts the running total with the new connection pipe; the display number is
            // appended unformatted.
            _計算式管控除_埋戻工値 += 新設取付管_mm2当り掘削埋戻控除量;
            _表示数.Append($"{新設取付管_mm2当り掘削埋戻控除量}");

            // Uses the key 新設取付管_管控除 and leaves 計算値 unset.
            list.Add(new 埋戻工()
            {
                Key = 計算Key.新設取付管_管控除,
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = _計算式_路床掘削_管控除_新設取付管,
                計算式_数式 = _数式_路床掘削_管控除_既設取付管,
                式 = _計算式_路床掘削_管控除_新設取付管,
                単位 = 単位.体積
            });


            //新設布設替管
            var _既設布設替 = Deserialize布設替取付管(item.布設替取付管List);
            // Reads the same relaid-pipe list from item as the excavation helper. Here each pipe's
            // deduction uses the backfill per-metre rate.
            if (_既設布設替.Any())
            {
                // The 1-based suffix gives labels 新設布設替1, 新設布設替2 and so on.
                foreach (var (既設布設替管, count) in _既設布設替.Select((value, index) => (value, index)))
                {
                    var _m当り控除量 = 管Util.本管_埋戻_m当り掘削控除量の取得(既設布設替管.Id);
                    var _延長 = 既設布設替管.Length.ConvertTo3DP_計算用();
                    var 管控除_既設布設替管 = 計算Util.積算(_m当り控除量, _延長);

                    var _計算式_路床掘削_管控除_既設布設替 = "m当り控除量×延長＝" +
                        $"{_m当り控除量.ConvertTo3DP_Str_計算用()}×" +
                        $"{_延長.ConvertTo3DP_Str_計算用()}＝" +
                        $"{管控除_既設布設替管.ConvertTo3DP_Str_計算用()}";

                    var _数式_路床掘削_管控除_既設布設替 = string.Empty;

                    // Keeps the key 既設布設替_管控除, the same key as the excavation rows, even though
                    // the label reads 新設布設替.
                    list.Add(new 埋戻工()
                    {
                        Key = 計算Key.既設布設替_管控除,
                        変更不可行フラグ = true, タイプ = "新設布設替" + (count + 1),
                        計算式_文字 = _計算式_路床掘削_管控除_既設布設替,
                        計算式_数式 = _数式_路床掘削_管控除_既設布設替,
                        式 = _計算式_路床掘削_管控除_既設布設替,
                        単位 = 単位.体積
                    });

                    // The total and both display strings advance together, one term per relaid
                    // pipe.
                    _計算式管控除_埋戻工値 += 管控除_既設布設替管;
                    _表示式.Append("＋新設布設替" + (count + 1));
                    _表示数.Append("＋" + 管控除_既設布設替管);
                }
            }


            // Appends the 3-decimal total after "＝" for the total row.
            _表示数.Append("＝" + _計算式管控除_埋戻工値.ConvertTo3DP_Str_計算用());

            // Added only when at least one relaid pipe contributed a "＋" term.
            if (_表示式.ToString().Contains("＋"))
            {
                list.Add(new 埋戻工()
                {
                    Key = 計算Key.管控除合計,
                    変更不可行フラグ = true,
                    タイプ = "管控除計",
                    計算式_文字 = _表示式.ToString(),
                    計算式_数式 = _表示数.ToString(),
                    式 = _表示式.ToString() + System.Environment.NewLine + _表示数.ToString()
                });
            }

            // The backfill builder subtracts this sum from the backfill volume.
            return _計算式管控除_埋戻工値;

        }




        /// <summary>
        /// （丸・U0桝切変専用）
        /// 
        /// 管控除のリストを作成し、リストに追加する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="list"></param>
        public decimal 丸桝L桝断面用共通_路床掘削_管控除List作成(桝断面ViewModel item
            , bool is施工単価使用
            , int 既設取付管CODE
            , 桝EntityDataModel 既設桝データ
            , Base計算諸元 計算諸元
            , List<掘削工_路床掘削> list)
        {

            #region 管控除

            //管控除リストのヘッダ
            list.Add(new 掘削工_路床掘削()
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });

            //表示用
            var _表示式 = new StringBuilder("既設取付管");
            // Paired label and number builders for the optional total row, as in the general
            // helper.
            var _表示数 = new StringBuilder();

            //既設取付管
            decimal _計算式管控除値 = 0;

            // Same per-metre lookup as the general excavation helper; only the length it is
            // multiplied by differs.
            var _既設取付管_m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(既設取付管CODE, is施工単価使用, false);
            // The length is shortened by the existing pit body's outer diameter. For example, an
            // excavation length of 1.500 and an outer diameter of 0.300 give a multiplier of
            // 1.200.
            var 既設取付管_mm2当り掘削埋戻控除量 = 計算Util.積算(_既設取付管_m当り掘削埋戻控除量, 計算諸元.掘削延長 - 既設桝データ.桝本体外径);

            var _計算式_路床掘削_管控除_既設取付管 = $"m当り控除量×(掘削延長－既設桝本体外径)＝" +
                $"{_既設取付管_m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×(" +
                $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－" +
                $"{既設桝データ.桝本体外径.ConvertTo3DP_Str_計算用()})＝" +
                $"{既設取付管_mm2当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}";

            var _数式_路床掘削_管控除_既設取付管 = string.Empty;
            // Seeds the running total with the connection-pipe deduction; the raw decimal is
            // appended to the display numbers.
            _計算式管控除値 += 既設取付管_mm2当り掘削埋戻控除量;
            _表示数.Append(既設取付管_mm2当り掘削埋戻控除量);

            // The row's formula text includes the outer-diameter subtraction so the displayed
            // arithmetic matches the value used.
            list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.既設取付管_管控除,
                変更不可行フラグ = true,
                タイプ = "既設取付管",
                計算式_文字 = _計算式_路床掘削_管控除_既設取付管,
                計算式_数式 = _数式_路床掘削_管控除_既設取付管,
                式 = _計算式_路床掘削_管控除_既設取付管,
                単位 = 単位.体積
            });


            //既設布設替管
            var _既設布設替 = Deserialize布設替取付管(item.布設替取付管List);
            // The relaid-pipe rows are built exactly as in the general helper, using the main-pipe
            // excavation rate times the rounded length.
            if (_既設布設替.Any())
            {
                foreach (var (既設布設替管, count) in _既設布設替.Select((value, index) => (value, index)))
                {
                    var _m当り控除量 = 管Util.本管_掘削_m当り掘削控除量の取得(既設布設替管.Id);
                    var _延長 = 既設布設替管.Length.ConvertTo3DP_計算用();
                    var 管控除_既設布設替管 = 計算Util.積算(_m当り控除量, _延長);

                    var _計算式_路床掘削_管控除_既設布設替 = $"m当り控除量×延長＝" +
                        $"{_m当り控除量.ConvertTo3DP_Str_計算用()}×" +
                        $"{_延長.ConvertTo3DP_Str_計算用()}＝" +
                        $"{管控除_既設布設替管.ConvertTo3DP_Str_計算用()}";

                    var _数式_路床掘削_管控除_既設布設替 = string.Empty;

                    list.Add(new 掘削工_路床掘削()
                    {
                        Key = 計算Key.既設布設替_管控除,
                        変更不可行フラグ = true,
                        タイプ = "既設布設替" + (count + 1),
                        計算式_文字 = _計算式_路床掘削_管控除_既設布設替,
                        計算式_数式 = _数式_路床掘削_管控除_既設布設替,
                        式 = _計算式_路床掘削_管控除_既設布設替,
                        単位 = 単位.体積
                    });

                    // Each pipe adds to the total and appends a matching "＋" label and number.
                    _計算式管控除値 += 管控除_既設布設替管;
                    _表示式.Append("＋既設布設替" + (count + 1));
                    _表示数.Append("＋" + 管控除_既設布設替管);
                }
            }

            // Closes the number string with "＝" and the formatted total.
            _表示数.Append("＝" + _計算式管控除値.ConvertTo3DP_Str_計算用());

            // No total row when only the connection pipe contributed.
            if (_表示式.ToString().Contains("＋"))
            {
                list.Add(new 掘削工_路床掘削()
                {
                    Key = 計算Key.管控除合計,
                    変更不可行フラグ = true,
                    タイプ = "管控除計",
                    計算式_文字 = _表示式.ToString(),
                    計算式_数式 = _表示数.ToString(),
                    式 = _表示式.ToString() + System.Environment.NewLine + _表示数.ToString()
                });
            }



            #endregion


            // Returned so the caller can subtract it from its excavation volume.
            return _計算式管控除値;

        }


        /// <summary>
        /// （丸・U0桝切変専用）
        /// 
        /// 管控除_埋戻工
        /// </summary>
        /// <param name="item"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public decimal 丸桝L桝断面用共通_埋戻工_管控除List作成(桝断面ViewModel item
            , bool is施工単価使用
            , int 新設取付管CODE
            , string 桝_掘削幅
            , 桝EntityDataModel 新設桝データ
            , Base計算諸元 計算諸元
            , List<埋戻工> list)
        {

            #region 管控除

            //表示用
            var _表示式 = new StringBuilder("新設取付管");
            // The label and number builders start with the new connection pipe.
            var _表示数 = new StringBuilder();

            //新設取付管
            decimal _計算式管控除値 = 0;

            // The header row is the first row this helper adds to list.
            list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });

            // Looked up with true as the last argument, as for new pipes in the general backfill
            // helper.
            var _新設取付管_m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, is施工単価使用, true);

            decimal 新設取付管_mm2当り掘削埋戻控除量;
            string _計算式_路床掘削_管控除_新設取付管;
            string _数式_路床掘削_管控除_新設取付管;
            // For 新設取付管CODE 21 or 22 the multiplier is 掘削幅 minus the new pit's outer diameter.
            // Every other code uses 掘削延長 minus that diameter. For example, a width of 0.800 and a
            // diameter of 0.300 give 0.500. Both branches use 計算Util.体積計算, not 積算.
            if (新設取付管CODE == 21 || 新設取付管CODE == 22)
            {
                新設取付管_mm2当り掘削埋戻控除量 = 計算Util.体積計算(_新設取付管_m当り掘削埋戻控除量, 桝_掘削幅.ConvertToDecimal() - 新設桝データ.桝本体外径);
                _計算式_路床掘削_管控除_新設取付管 = $"m当り控除量×(掘削幅－新設桝本体外径)";
                _数式_路床掘削_管控除_新設取付管 = $"{_新設取付管_m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×" +
                    $"({桝_掘削幅.ConvertToDecimal().ConvertTo3DP_Str_計算用()}－" +
                    $"{新設桝データ.桝本体外径.ConvertTo3DP_Str_計算用()})＝" +
                    $"{新設取付管_mm2当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                新設取付管_mm2当り掘削埋戻控除量 = 計算Util.体積計算(_新設取付管_m当り掘削埋戻控除量, 計算諸元.掘削延長 - 新設桝データ.桝本体外径);
                _計算式_路床掘削_管控除_新設取付管 = $"m当り控除量×(掘削延長－新設桝本体外径)";
                _数式_路床掘削_管控除_新設取付管 = $"{_新設取付管_m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×" +
                    $"({計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－" +
                    $"{新設桝データ.桝本体外径.ConvertTo3DP_Str_計算用()})＝" +
                    $"{新設取付管_mm2当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}";
            }

            // Here the display number is appended in 3-decimal form, not as the raw decimal.
            _計算式管控除値 += 新設取付管_mm2当り掘削埋戻控除量;
            _表示数.Append(新設取付管_mm2当り掘削埋戻控除量.ConvertTo3DP_Str_計算用());

            // 式 joins word and numeric formulas on two lines, and 計算値 is set to an empty string.
            list.Add(new 埋戻工()
            {
                Key = 計算Key.新設取付管_管控除,
                変更不可行フラグ = true,
                計算式_文字 = _計算式_路床掘削_管控除_新設取付管,
                計算式_数式 = _数式_路床掘削_管控除_新設取付管,
                タイプ = "新設取付管",
                式 = _計算式_路床掘削_管控除_新設取付管 + System.Environment.NewLine + _数式_路床掘削_管控除_新設取付管,
                計算値 = string.Empty,
                単位 = 単位.体積
            });


            //新設布設替管
            var _新設布設替 = Deserialize布設替取付管(item.布設替取付管List);
            // Relaid pipes use the main-pipe backfill rate times their rounded length, labelled
            // 新設布設替N.
            if (_新設布設替.Any())
            {
                foreach (var (新設布設替管, count) in _新設布設替.Select((value, index) => (value, index)))
                {
                    var _m当り控除量 = 管Util.本管_埋戻_m当り掘削控除量の取得(新設布設替管.Id);
                    var _延長 = 新設布設替管.Length.ConvertTo3DP_計算用();
                    var 管控除_既設布設替管 = 計算Util.積算(_m当り控除量, _延長);

                    var _計算式_路床掘削_管控除_既設布設替 = $"m当り控除量×延長＝" +
                        $"{_m当り控除量.ConvertTo3DP_Str_計算用()}×" +
                        $"{_延長.ConvertTo3DP_Str_計算用()}＝" +
                        $"{管控除_既設布設替管.ConvertTo3DP_Str_計算用()}";
                    var _数式_路床掘削_管控除_既設布設替 = string.Empty;

                    list.Add(new 埋戻工()
                    {
                        Key = 計算Key.既設布設替_管控除,
                        変更不可行フラグ = true, タイプ = "新設布設替" + (count + 1),
                        計算式_文字 = _計算式_路床掘削_管控除_既設布設替,
                        計算式_数式 = _数式_路床掘削_管控除_既設布設替,
                        式 = _計算式_路床掘削_管控除_既設布設替,
                        単位 = 単位.体積
                    });

                    // Keeps the running total and the "＋" display terms in step for each pipe.
                    _計算式管控除値 += 管控除_既設布設替管;
                    _表示式.Append("＋新設布設替" + (count + 1));
                    _表示数.Append("＋" + 管控除_既設布設替管);
                }
            }


            // Closes the display numbers with "＝" and the formatted total.
            _表示数.Append("＝" + _計算式管控除値.ConvertTo3DP_Str_計算用());

            // A total row is added only if at least one relaid pipe was appended.
            if (_表示式.ToString().Contains("＋"))
            {
                list.Add(new 埋戻工()
                {
                    Key = 計算Key.管控除合計,
                    変更不可行フラグ = true,
                    タイプ = "管控除計",
                    計算式_文字 = _表示式.ToString(),
                    計算式_数式 = _表示数.ToString(),
                    式 = _表示式.ToString() + System.Environment.NewLine + _表示数.ToString()
                });
            }



            #endregion


            // The total deduction for the caller to subtract from its backfill volume.
            return _計算式管控除値;

        }


        /// <summary>
        /// 管布設
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="布設替取付管Json"></param>
        /// <param name="is桝Only"></param>
        /// <param name="桝コード">is桝Only=trueの時値入れること</param>
        /// <returns></returns>
        public List<管布設> 管布設List作成(int 単価区分CODE
            , int 施工区分CODE
            , string 布設替取付管Json
            , bool is桝Only = false
            , int 桝コード = -1
            , string 桝_掘削幅 = ""
            , int 新設取付管CODE = -1
            , int 施工単価使用CODE = -1
            )
        {
            // Receives an optional pit-only laying row, then one row per relaid pipe; all rows
            // share the key 取付管布設工.
            var list = new List<管布設>();

            #region 取付管布設

            //桝のみの場合
            if (is桝Only == true)
            {
                // Pit-only case: pipe length is the excavation-width string minus the outer
                // diameter for 桝コード. For example, 0.800 − 0.300 = 0.500. 桝コード and 桝_掘削幅 must be
                // supplied here; the defaults of -1 and "" are otherwise passed straight to the
                // lookup and conversion.
                var _桝外径 = 桝Util.桝本体外径の取得(桝コード);
                var _管長 = 桝_掘削幅.ConvertTo3DP_計算用() - _桝外径;

                var _計算式 = $"管布設工＝（掘削幅－桝本体外径）＝{桝_掘削幅.ConvertTo3DP_計算用()}－{_桝外径.ConvertTo3DP_Str_計算用()}＝{_管長.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                // The price comes from the new connection pipe code and the 施工単価使用CODE, with
                // decimal.Zero as the last argument.
                var _単価_管布設工 = 単価Util.単価情報の取得_取付管布設工(新設取付管CODE, 単価区分CODE, 施工単価使用CODE, decimal.Zero);

                // Only this row sets 清算値, to "0". Its 式 repeats the single-line formula, and the
                // numeric formula stays empty.
                list.Add(new 管布設()
                {
                    Key = 計算Key.取付管布設工,
                    タイプ = "取付管布設",
                    計算式_文字 = _計算式,
                    計算式_数式 = _数式,
                    式 = _計算式,
                    計算値 = _管長.ConvertTo3DP_Str_計算用(),
                    清算値 = "0",
                    単位 = _単価_管布設工.単位,
                    単価 = _単価_管布設工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_管布設工.CIVILコード),
                    単価区分 = 単価区分判定(単価区分CODE),
                    施工区分 = 施工区分判定(施工区分CODE),
                    CIVILコード = _単価_管布設工.CIVILコード
                });
            }

            // Runs whether or not is桝Only is set, so pit-only rows and relaid-pipe rows can appear
            // together. Each relaid pipe's rounded length becomes its laying quantity.
            var _布設替取付管 = Deserialize布設替取付管(布設替取付管Json);
            foreach (var (管, count) in _布設替取付管.Select((value, index) => (value, index)))
            {
                var _管長 = 管.Length.ConvertTo3DP_計算用();
                var _計算式 = $"取付管布設工＝管長＝{_管長.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                // The price is looked up by the pipe's Id and 単価区分CODE, so different pipe kinds in
                // one list can get different price codes.
                var _単価_管布設工 = 単価Util.単価情報の取得_布設取付管(管.Id, 単価区分CODE);

                list.Add(new 管布設()
                {
                    Key = 計算Key.取付管布設工,
                    タイプ = $"布設替{count + 1}布設",
                    計算式_文字 = _計算式,
                    計算式_数式 = _数式,
                    式 = _計算式,
                    計算値 = _管長.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_管布設工.単位,
                    単価 = _単価_管布設工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_管布設工.CIVILコード),
                    単価区分 = 単価区分判定(単価区分CODE),
                    施工区分 = 施工区分判定(施工区分CODE),
                    CIVILコード = _単価_管布設工.CIVILコード
                });
            }



            #endregion

            // Empty when is桝Only is false and the JSON yields no pipes.
            return list;
        }




    }
}
