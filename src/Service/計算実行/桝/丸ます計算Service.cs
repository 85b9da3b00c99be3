/*
 * Builds the quantity rows for one 桝 section: pavement cutting, pavement breaking and disposal,
 * excavation and backfill. Each public method reads a 桝断面ViewModel and the precomputed 桝_計算諸元 and
 * returns a list of rows. Each row carries a key, a type label, the formula as text, the formula
 * with numbers, a value formatted with ConvertTo3DP_Str_計算用, and unit and price fields looked up
 * through 単価Util. The methods share no state and need no call order. The subgrade excavation and
 * backfill methods call base-class helpers that return a pipe deduction total and fill a separate
 * list, which is appended after the main rows.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.桝
{
    public class 丸ます計算Service : 桝断面計算BaseService
    {
        #region 管切断・表層切断

        /// <summary>
        /// Returns a single cutting row. Its length is 掘削延長×2 minus the cut deduction. On the final
        /// section with a positive 取付管掘削幅, 掘削幅 is added and 取付管掘削幅 is subtracted as well. For
        /// example, 掘削延長 1.2, 掘削幅 0.9, 取付管掘削幅 0.6 and deduction 0.3 give 2.4+0.9−0.6−0.3 = 2.4.
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(
            桝断面ViewModel item
            , decimal 取付管掘削幅
            , 桝_計算諸元 計算諸元
            , bool is最終断面flg)
        {
            List<舗装版切断工> List = new List<舗装版切断工>();
            // The parsed value enters the arithmetic. The formula strings show the raw string
            // instead, formatted through StrConvertTo3DP_Str.
            decimal 切断控除寸法 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            string 表層名称 = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
            decimal 表層厚 = default;
            // Only the exact string "As" takes the As thickness. Any other prefix takes the Co
            // thickness.
            if (表層名称.Equals("As"))
            {
                表層厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
            }
            else
            {
                表層厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
            }

            #region  表層切断工・舗装版切断工
            string 清算なし文言 = "";
            // When the first surface layer holds ILB or 特B, the name is forced to "Co" and the
            // thickness is replaced. This changes both the price lookup and the key chosen below.
            // The note is appended to the numeric formula.
            if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
            {
                清算なし文言 = "※インターロッキングの為計上しない。";
                表層名称 = "Co";
                表層厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
            }
            else if (舗装Util.Is表層1に特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                清算なし文言 = "※特殊ブロックの為計上しない。";
                表層名称 = "Co";
                表層厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
            }

            decimal 数量 = default;
            string 式文字 = default;
            string 式数値 = default;
            // Both conditions are needed. On a non-final section, or when 取付管掘削幅 is zero or
            // negative, the shorter formula without 掘削幅 is used.
            if (is最終断面flg && 取付管掘削幅 > decimal.Zero)
            {
                数量 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 切断控除寸法;
                式文字 = "掘削延長×2＋掘削幅－取付管掘削幅－控除長";
                式数値 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{取付管掘削幅.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{数量.ConvertTo3DP_Str_計算用()}　{清算なし文言}";
            }
            else
            {
                数量 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 切断控除寸法;
                式文字 = "掘削延長×2－控除長";
                式数値 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{数量.ConvertTo3DP_Str_計算用()}　{清算なし文言}";
            }
            // The lookup runs after the ILB and 特B overrides, so it uses the adjusted name and
            // thickness.
            単価EntityDataModel 単価 = 単価Util.単価情報の取得_舗装切断工(表層名称, 表層厚, item.単価区分CODE);
            // "As" selects 切断工_舗装版切断工. Every other name, including the forced "Co", selects the Co
            // key.
            CommonConst.計算Key l_key = 表層名称 == "As" ? CommonConst.計算Key.切断工_舗装版切断工 : CommonConst.計算Key.切断工_Co舗装版切断工;
            // The 清算値 in this row is "0" when IsILB_Or_特B is true and empty otherwise. That check
            // is separate from the 表層1 checks that set the note.
            List.Add(new 舗装版切断工()
            {
                Key = l_key,
                タイプ = 表層名称 + "切断\r\n" + "舗装版切断工",
                計算式_文字 = 式文字,
                計算式_数式 = 式数値,
                式 = $"{式文字}\r\n{式数値}",
                計算値 = 数量.ConvertTo3DP_Str_計算用(),
                清算値 = 舗装Util.IsILB_Or_特B(item.舗装構成, item.復旧タイプCODE) ? "0" : "",
                単位 = 単価.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価.単価コード,
                単価名称 = 単価.名称 + 単価.形状,
                CIVILコード = 単価.CIVILコード,
            });
            #endregion


            return List;
        }
        #endregion

        #region 管破砕・表層破砕・Co破砕

        /// <summary>
        /// Runs four independent blocks in the order Co, As, ILB, 特B. Each block is guarded by its
        /// own check and adds a breaking row and a disposal row. The result therefore holds zero to
        /// eight rows. Every quantity is based on 舗装版破砕面積.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(
            桝断面ViewModel item
            , 桝_計算諸元 計算諸元)
        {
            List<舗装版破砕工> List = new List<舗装版破砕工>();

            // Both the As and Co volumes are computed up front, even when their blocks are
            // skipped. 表基層Co幅 holds the value returned by 表基層のCo厚の取得.
            decimal 表基層As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
            decimal 表基層As量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 表基層As厚);
            decimal 表基層Co幅 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
            decimal 表基層Co量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 表基層Co幅);

            #region 表基層Co面積

            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧タイプCODE))
            {
                // The selected label, "Co有筋" or "Co", keys both price lookups in this block.
                string 表_基層かな名称 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE) ? "Co有筋" : "Co";
                単価EntityDataModel 表_基層破砕工 = 単価Util.単価情報の取得_舗装版破砕工(表_基層かな名称, 表基層Co幅, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.桝_取付管_本管補修工);
                単価EntityDataModel 表_基層アスコン = 単価Util.単価情報の取得_アスコン等処分工(表_基層かな名称, item.単価区分CODE, item.施工区分CODE);

                #region 表基層破砕工
                // For the breaking row, the value is the area itself. 計算式_数式 stays empty and 式
                // holds only the text.
                string 式文字 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
                string 式数値 = string.Empty;

                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Co舗装版破砕工,
                    タイプ = "Co舗装版破砕工",
                    計算式_文字 = 式文字,
                    計算式_数式 = 式数値,
                    式 = 式文字,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層破砕工.単位,
                    単価 = 表_基層破砕工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層破砕工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層破砕工.CIVILコード,
                });
                #endregion

                #region 基層アスコン等処分

                // The disposal volume is the area times the Co value. For example, an area of 1.5
                // and a value of 0.2 give 0.3.
                string 処分式文字 = $"舗装版破砕面積×Co厚";
                string 処分式数値 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{表基層Co幅.ConvertTo3DP_Str_計算用()}＝{表基層Co量.ConvertTo3DP_Str_計算用()}";

                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = $"Co処分\r\n" + "アスコン等処分工",
                    計算式_文字 = 処分式文字,
                    計算式_数式 = 処分式数値,
                    式 = $"{処分式文字}\r\n{処分式数値}",
                    計算値 = 表基層Co量.ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層アスコン.単位,
                    単価 = 表_基層アスコン.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層アスコン.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層アスコン.CIVILコード,
                });
                #endregion
            }

            #endregion

            #region 表基層As面積
            // Mirrors the Co block but always uses the fixed name "As" and the As thickness.
            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE))
            {
                単価EntityDataModel 表_基層破砕工 = 単価Util.単価情報の取得_舗装版破砕工("As", 表基層As厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.桝_取付管_本管補修工);
                単価EntityDataModel 表_基層アスコン = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

                #region 表基層破砕工
                string 式文字 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
                string 式数値 = string.Empty;

                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = "As舗装版破砕工",
                    計算式_文字 = 式文字,
                    計算式_数式 = 式数値,
                    式 = 式文字,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層破砕工.単位,
                    単価 = 表_基層破砕工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層破砕工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層破砕工.CIVILコード,
                });
                #endregion

                #region 基層アスコン等処分

                string 処分式文字 = $"舗装版破砕面積×As厚";
                string 処分式数値 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{表基層As厚.ConvertTo3DP_Str_計算用()}＝{表基層As量.ConvertTo3DP_Str_計算用()}";

                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = $"As処分\r\n" + "アスコン等処分工",
                    計算式_文字 = 処分式文字,
                    計算式_数式 = 処分式数値,
                    式 = $"{処分式文字}\r\n{処分式数値}",
                    計算値 = 表基層As量.ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層アスコン.単位,
                    単価 = 表_基層アスコン.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層アスコン.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層アスコン.CIVILコード,
                });
                #endregion
            }

            #endregion

            #region 表基層ILB面積
            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE))
            {
                // ILB uses the コンクリートこわし工 price for breaking and the "Co" disposal price. Both
                // rows carry a volume of area × ILB thickness.
                単価EntityDataModel 表_基層破砕工 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                単価EntityDataModel 表_基層アスコン = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                decimal 厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);

                #region 表基層破砕工
                string 式文字 = $"舗装版破砕面積×インターロッキング厚";
                // The same 体積計算 call is repeated here, in 計算値 and in the disposal row, so all
                // three always show the same number.
                string 式数値 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用()}";

                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし\r\n" + "コンクリートこわし工",
                    計算式_文字 = 式文字,
                    計算式_数式 = 式数値,
                    式 = $"{式文字}\r\n{式数値}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層破砕工.単位,
                    単価 = 表_基層破砕工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層破砕工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層破砕工.CIVILコード,
                });
                #endregion

                #region 基層アスコン等処分

                // The disposal row repeats the breaking volume. Its text states that equality and
                // leaves the numeric formula empty.
                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚).ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層アスコン.単位,
                    単価 = 表_基層アスコン.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層アスコン.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層アスコン.CIVILコード,
                });

                #endregion
            }
            #endregion

            #region 表基層特B面積
            // Follows the ILB block row for row, using the 特B thickness and the 特B keys.
            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                単価EntityDataModel 表_基層破砕工 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                単価EntityDataModel 表_基層アスコン = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                decimal 表基層特B=舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);

                #region 表基層破砕工
                string 式文字 = $"舗装版破砕面積×特殊ブロック厚";
                string 式数値 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{表基層特B.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 表基層特B).ConvertTo3DP_Str_計算用()}";

                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし\r\n" + "コンクリートこわし工",
                    計算式_文字 = 式文字,
                    計算式_数式 = 式数値,
                    式 = $"{式文字}\r\n{式数値}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 表基層特B).ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層破砕工.単位,
                    単価 = 表_基層破砕工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層破砕工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層破砕工.CIVILコード,
                });
                #endregion

                #region 基層アスコン等処分

                List.Add(new 舗装版破砕工()
                {
                    Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 表基層特B).ConvertTo3DP_Str_計算用(),
                    単位 = 表_基層アスコン.単位,
                    単価 = 表_基層アスコン.単価コード,
                    単価名称 = 単価Util.単価名称の取得(表_基層アスコン.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 表_基層アスコン.CIVILコード,
                });

                #endregion
            }
            #endregion

            return List;
        }
        #endregion

        #region 掘削工_路盤_砕石_掘削

        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(
           桝断面ViewModel item
            , 桝_計算諸元 計算諸元
        )
        {
            // Passes the section's codes, 舗装構成 and 舗装版破砕面積 to the base-class method, which builds
            // the whole list.
            return 掘削工_路盤砕石List作成(item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE, item.復旧タイプCODE, 計算諸元.舗装版破砕面積, item.舗装構成);
        }
        #endregion

        #region 掘削工_路盤_遮断砂_掘削

        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(
           桝断面ViewModel item
            , 桝_計算諸元 計算諸元
        )
        {
            List<掘削工_路盤掘削_遮断砂> ret = new List<掘削工_路盤掘削_遮断砂>();

            #region 遮断砂掘削工
            decimal 遮断砂 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);
            // A zero sand thickness returns an empty list before any price lookup, so no rows
            // appear for this section.
            if (遮断砂.Equals(decimal.Zero))
            {
                return ret;
            }
            // Volume = breaking area × sand thickness. Both rows below use this one value.
            decimal 掘削量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂);
            単価EntityDataModel 単価_遮断砂_掘削工 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);
            // The disposal price depends on 発生土処分方法CODE as well as the price and work codes.
            単価EntityDataModel 単価_発生土 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            string 式文字 = "舗装版破砕面積×遮断砂厚";
            string 式数値 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{遮断砂.ConvertTo3DP_Str_計算用()}＝{掘削量.ConvertTo3DP_Str_計算用()}";
            ret.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ = "遮断砂掘削" + "\r\n" + "掘削工",
                計算式_文字 = 式文字,
                計算式_数式 = 式数値,
                式 = $"{式文字}\r\n{式数値}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_遮断砂_掘削工.単位,
                単価 = 単価_遮断砂_掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_遮断砂_掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_遮断砂_掘削工.CIVILコード,
            });

            // The disposal row repeats the excavated volume and has no numeric formula.
            ret.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.遮断砂掘削工_遮断砂処分,
                タイプ = "遮断砂処分",
                計算式_文字 = "発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝遮断砂掘削量",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_発生土.単位,
                単価 = 単価_発生土.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_発生土.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_発生土.CIVILコード,
            });

            #endregion

            return ret;
        }
        #endregion

        #region 掘削工_路床掘削_掘削

        /// <summary>
        /// Returns an excavation row, a disposal row carrying the same volume, and then the rows
        /// the base-class pipe deduction helper produced.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(
           桝断面ViewModel item
            , 桝_計算諸元 計算諸元
            , int 既設取付管CODE
            , bool is施工単価使用
            , 桝EntityDataModel 既設桝データ)
        {
            List<掘削工_路床掘削> List = new List<掘削工_路床掘削>();
            List<掘削工_路床掘削> LastList = new List<掘削工_路床掘削>();
            // The helper returns the total pipe deduction and adds its own rows to LastList. Those
            // rows are appended only at the end, after the two rows built here.
            decimal 管総控除量 = 丸桝L桝断面用共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設桝データ, 計算諸元, LastList);
            decimal 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            decimal 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            decimal 裏管土量 = item.桝_裏管土量.ConvertToDecimal();

            単価EntityDataModel 単価 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            単価EntityDataModel 単価_発生土 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            // Example: area 1.0, depth 1.5, existing pavement 0.3, pipe deduction 0.1, deduction
            // 0.05 and 裏管土量 0.2 give 1.0×1.2−0.1−0.05+0.2 = 1.25.
            decimal 掘削量 = 計算Util.体積計算(計算諸元.掘削面積, (計算諸元.掘削深 - 既設舗装厚)) - 管総控除量 - 掘削控除量 + 裏管土量;
            string 式文字_裏管土量あり = "";
            string 式数値_裏管土量あり = "";
            // 裏管土量 always enters 掘削量. The formula strings show the term only when it is positive,
            // since a zero adds nothing.
            if (裏管土量 > decimal.Zero)
            {
                式文字_裏管土量あり = "＋裏管土量";
                式数値_裏管土量あり = $"＋{裏管土量.ConvertTo3DP_Str_計算用()}";
            }
            string 式文字 = $"掘削面積×(掘削深－既設舗装厚)－管控除－掘削控除量{式文字_裏管土量あり}";
            string 式数値 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})" +
                             $"－{管総控除量.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{式数値_裏管土量あり}＝{掘削量.ConvertTo3DP_Str_計算用()}";
            List.Add(new 掘削工_路床掘削()
            {
                Key = CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + "\r\n" + "掘削工",
                計算式_文字 = 式文字,
                計算式_数式 = 式数値,
                式 = $"{式文字}\r\n{式数値}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価.CIVILコード,

            });
            List.Add(new 掘削工_路床掘削()
            {
                Key = CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_発生土.単位,
                単価 = 単価_発生土.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_発生土.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_発生土.CIVILコード,

            });

            List.AddRange(LastList);
            return List;
        }
        #endregion

        #region 埋戻工

        /// <summary>
        /// Builds the backfill and transport rows, then the pipe deduction rows from the base
        /// helper, then an optional 桝基礎加算分 row. The backfill volume already includes that extra
        /// amount.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(
           桝断面ViewModel item
            , bool is施工単価使用
            , int 新設取付管CODE
            , string 桝_掘削幅
            , string 桝_新設基礎幅
            , string 桝_新設基礎延長
            , 桝EntityDataModel 既設桝データ
            , 桝EntityDataModel 新設桝データ
            , 桝_計算諸元 計算諸元
        )
        {
            List<埋戻工> List = new List<埋戻工>();
            List<埋戻工> LastList = new List<埋戻工>();
            // Same pattern as the subgrade method. The total is subtracted here and the helper's
            // rows are appended later.
            decimal 管総控除量 = 丸桝L桝断面用共通_埋戻工_管控除List作成(item, is施工単価使用, 新設取付管CODE, 桝_掘削幅, 新設桝データ, 計算諸元, LastList);
            decimal 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            // 新設桝データ is dereferenced here and below, so it must be non-null.
            decimal 桝基礎厚 = 桝Util.桝基礎厚の取得(新設桝データ.ID);
            decimal 埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            decimal 裏管土量 = item.桝_裏管土量.ConvertToDecimal();
            // The fill height is the excavation depth less the new pavement and the base
            // thickness. For example, 1.5−0.3−0.1 = 1.1.
            decimal 掘削高 = (計算諸元.掘削深 - 新設舗装厚 - 桝基礎厚);


            // The base width and length strings are parsed before the blank check. They only enter
            // the arithmetic when is桝基礎加算分 is true.
            decimal 桝_新設基礎幅Dec = 桝_新設基礎幅.ConvertTo3DP_計算用();
            decimal 桝_新設基礎延長Dec = 桝_新設基礎延長.ConvertTo3DP_計算用();
            string 式文字_裏管土量あり = "";
            string 式数値_裏管土量あり = "";
            int 桝_既設CODE = 既設桝データ.ID;
            int 桝_新設CODE = 新設桝データ.ID;
            // The extra amount applies only when both base strings are non-blank and the new 桝's
            // タイプ does not contain "小".
            bool is桝基礎加算分 = !string.IsNullOrWhiteSpace(桝_新設基礎幅) && !string.IsNullOrWhiteSpace(桝_新設基礎延長) && !新設桝データ.タイプ.Contains("小");
            // The extra is (excavation plan area − new base plan area) × base thickness. For
            // example, (1.0×1.0 − 0.6×0.6) × 0.1 = 0.064. It is zero when the condition fails.
            decimal 桝基礎 = is桝基礎加算分 ? 計算Util.体積計算(計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長) - 計算Util.面積計算(桝_新設基礎幅Dec, 桝_新設基礎延長Dec), 桝基礎厚) : decimal.Zero;

            if (裏管土量 > decimal.Zero)
            {
                式文字_裏管土量あり = "＋裏管土量";
                式数値_裏管土量あり = $"＋{裏管土量.ConvertTo3DP_Str_計算用()}";
            }
            // The extra term is appended after the optional 裏管土量 term, so the formula lists terms
            // in the order they are added below.
            if (is桝基礎加算分)
            {
                式文字_裏管土量あり += "＋桝基礎加算分";
                式数値_裏管土量あり = $"{式数値_裏管土量あり}＋{桝基礎.ConvertTo3DP_Str_計算用()}";
            }

            // Example: area 0.8, height 1.1, pipe deduction 0.1, deduction 0, 裏管土量 0 and extra
            // 0.064 give 0.88−0.1+0.064 = 0.844.
            decimal 埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 掘削高) - 管総控除量 - 埋戻控除量 + 裏管土量 + 桝基礎;

            単価EntityDataModel 単価_埋戻工 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            // The transport price depends on 改良土運搬方法CODE as well as the price and work codes.
            単価EntityDataModel 単価_改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);

            string 式文字 = $"埋戻面積×(掘削深－新設舗装厚－新設桝基礎厚)－管控除－埋戻控除量{式文字_裏管土量あり}";
            string 式数値 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{新設舗装厚.ConvertTo3DP_Str_計算用()}－{桝基礎厚.ConvertTo3DP_Str_計算用()})" +
                             $"－{管総控除量.ConvertTo3DP_Str_計算用()}－{埋戻控除量.ConvertTo3DP_Str_計算用()}{式数値_裏管土量あり}＝{埋戻量.ConvertTo3DP_Str_計算用()}";
            List.Add(new 埋戻工()
            {
                Key = CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + "\r\n" + "埋戻工",
                計算式_文字 = 式文字,
                計算式_数式 = 式数値,
                式 = $"{式文字}\r\n{式数値}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_埋戻工.単位,
                単価 = 単価_埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_埋戻工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_埋戻工.CIVILコード,
            });
            // The transport row carries the backfill volume unchanged. It sets no タイプ label.
            List.Add(new 埋戻工()
            {
                Key = CommonConst.計算Key.埋戻工_埋戻運搬工,

                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価_改良土運搬工.単位,
                単価 = 単価_改良土運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_改良土運搬工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_改良土運搬工.CIVILコード,
            });
            // The pipe deduction rows land between the two main rows and the optional extra row.
            List.AddRange(LastList);
            //桝基礎加算分
            #region 桝基礎加算分

            if (is桝基礎加算分)
            {
                // These strings only explain the amount, which was already added into 埋戻量 above.
                string 式文字_桝基礎加算分 = $"(掘削幅×掘削延長－新設基礎幅×新設基礎延長)×桝基礎厚";
                string 式数値_桝基礎加算分 = $"({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{桝_新設基礎幅Dec.ConvertTo3DP_Str_計算用()}×{桝_新設基礎延長Dec.ConvertTo3DP_Str_計算用()})" +
                                 $"×{桝基礎厚.ConvertTo3DP_Str_計算用()}＝{桝基礎.ConvertTo3DP_Str_計算用()}";

                // The extra row is flagged 変更不可行フラグ and has only formulas and a volume unit. It
                // has no 計算値 or price fields, so it documents the amount and is not priced
                // separately.
                List.Add(new 埋戻工()
                {
                    Key = CommonConst.計算Key.埋戻工_桝基礎加算分,
                    タイプ = "桝基礎加算分",
                    変更不可行フラグ = true,
                    計算式_文字 = 式文字_桝基礎加算分,
                    計算式_数式 = 式数値_桝基礎加算分,
                    式 = $"{式文字_桝基礎加算分}\r\n{式数値_桝基礎加算分}",
                    単位 = Const.単位.体積,
                });
            }
            #endregion

            return List;
        }
        #endregion
    }
}
