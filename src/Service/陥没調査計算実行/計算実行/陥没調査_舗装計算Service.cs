/*
 * Builds the pavement-section quantity sheet for a cave-in survey section. It first reduces a
 * section view model to base dimensions and areas. Each list builder then combines those figures
 * with the section's pavement composition to produce rows. Each row pairs a computed quantity, its
 * formula text and a unit price looked up through 単価Util. 計算諸元作成 must run first, because every
 * other builder reads the 舗装_計算諸元 it returns for widths, lengths, depths and areas. Layer presence
 * and thicknesses come from 舗装Util keyed by 舗装構成 and 復旧タイプCODE, and rows stamp 単価区分 and 施工区分
 * through the base class's 判定 helpers.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.陥没調査;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    using Model = 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;

    /// <remarks>
    /// Service 陥没調査_舗装計算Serviceクラス
    /// </remarks>
    public class 陥没調査_舗装計算Service: 陥没調査断面計算BaseService
    {

        /// <summary>
        /// Reduces one section to its base figures. Width falls back to the caller's 基本_掘削幅 only
        /// when the section's own width is blank or whitespace. Excavation and backfill areas are
        /// the full 掘削幅×掘削延長, while breaking and restoration areas subtract 舗装控除面積. Example per the
        /// formula text: width 0.800, length 3.000 and deduction 0.400 give 掘削面積 and 埋戻面積 2.400,
        /// and 舗装版破砕面積 and 復旧面積 2.000. Depths are copied from the section's Cal_ values without
        /// being recomputed here.
        /// </summary>
        public Model.舗装_計算諸元 計算諸元作成(string 基本_掘削幅, 陥没調査断面ViewModel 断面vm)
        {
            var 掘削幅 = 断面vm.掘削幅.IsNullOrWhiteSpace() ? 基本_掘削幅.ConvertTo3DP_計算用() : 断面vm.掘削幅.ConvertTo3DP_計算用();
            var 掘削延長 = 断面vm.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = 断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            var 舗装版破砕面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Backfill area is the same value as excavation area, so 埋戻工List作成 multiplies the
            // undeducted area, not the breaking area.
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var 計算諸元 = new Model.舗装_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 舗装版破砕面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積
            };
            return 計算諸元;
        }

        /// <summary>
        /// Produces the display rows of the base figures in a fixed order: width and length,
        /// average depth, breaking area, excavation and backfill area, then restoration area. Each
        /// row's text is built from the values already stored in 計算諸元, so it shows what 計算諸元作成
        /// produced rather than recomputing anything. For example, the average-depth row prints the
        /// stored 平均掘削深 next to the (上流＋下流)/2 text.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(陥没調査断面ViewModel data, Model.舗装_計算諸元 計算諸元)
        {
            var List計算諸元Data = new List<計算諸元>();
            List計算諸元Data.Add(new 計算諸元
            {
                式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm
            });
            List計算諸元Data.Add(new 計算諸元
            {
                式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine +
                $"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.長さm
            });


            List計算諸元Data.Add(new 計算諸元
            {
                式 = $"舗装版破砕面積＝掘削幅×掘削延長－舗装控除面積" +Environment.NewLine +
                $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });

            List計算諸元Data.Add(new 計算諸元
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });

            // Only this row carries a Key and a 計算諸元用_計算値, so it is the one a consumer can locate
            // by 計算Key.計算諸元_復旧面積; the other rows carry text and unit only.
            List計算諸元Data.Add(new 計算諸元
            {
                Key = Const.CommonConst.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });

            return List計算諸元Data;
        }

        /// <summary>
        /// Builds the single pavement-cutting row. The cut length is 掘削延長×2 minus 切断控除長, e.g.
        /// 3.000×2－0.500＝5.500. The location prefix and thickness chosen below decide which cutting
        /// unit price is fetched and which key the row gets.
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            var List = new List<舗装版切断工>();
            
            // 切断控除長 is parsed straight from the section's text with ConvertToDecimal, not with the
            // three-decimal helper used for the base figures.
            var 切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            decimal 切断厚;
            decimal 舗装版切断延長;
            string 計算式_文字;
            string 計算式_数式;
            var 備考 = "";
            string 施工箇所;
            Const.CommonConst.計算Key タイプ種別key;

            // Block surfaces (interlocking or special block in surface layer 1) are priced as
            // concrete cutting, using the block thickness as the cut depth. A remark is appended
            // to the formula text, but 計算値 still carries the full cut length.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                施工箇所 = "Co";
                タイプ種別key = Const.CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
                {
                    //表層1がILBだった場合は、表層2のIL厚
                    切断厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    切断厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                //アスファルト舗装 Or コンクリート舗装
                施工箇所 = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
                // Otherwise the surface prefix decides: exactly "As" selects the asphalt thickness
                // and key, and any other prefix falls to the concrete branch.
                if (施工箇所.Equals("As"))
                {
                    切断厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
                    タイプ種別key = Const.CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    //コンクリート舗装
                    切断厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
                    タイプ種別key = Const.CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            // The price lookup depends on the prefix, the chosen thickness and 単価区分 only; 施工区分 is
            // stamped on the row but not passed here.
            var 単価情報 = 単価Util.単価情報の取得_舗装切断工(施工箇所, 切断厚, item.単価区分CODE);
            舗装版切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2m) - 切断控除長;
            計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{切断控除長.ConvertTo3DP_Str_計算用()}＝{舗装版切断延長.ConvertTo3DP_Str_計算用()}";
            計算式_文字 = $"掘削延長×2－控除長";

            // The remark goes only into 式; 計算式_数式 and 計算値 are stored without it.
            List.Add(new 舗装版切断工
            {
                Key = タイプ種別key,
                タイプ = $"{施工箇所}切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式} {備考}",
                計算値 = 舗装版切断延長.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                CIVILコード = 単価情報.CIVILコード,
            });
            return List;
        }

        /// <summary>
        /// Builds the diagonal-cutting rows. The first row repeats the normal cutting row of
        /// 舗装版切断工List作成, with the same branching and length. A second row prices asphalt disposal
        /// for a quantity of thickness×thickness×cut length/2.
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            var List = new List<舗装版切断工_斜め切断>();
            // Code 0 means no diagonal cut, and the result is an empty list rather than null.
            if (item.斜め切断タイプCODE.Equals(0))
            {
                return List;
            }

            // The disposal price is always fetched for "As", whatever the surface material, and
            // before the branching below.
            var アスコン等 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE , item.施工区分CODE);
            //斜め切断 00 舗装版切断
            var 切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            decimal 切断厚;
            string 計算式_文字;
            string 計算式_数式;
            var 備考 = "";
            string 施工箇所;
            Const.CommonConst.計算Key タイプ種別key;

            // This branching and the cut-length calculation mirror 舗装版切断工List作成; keeping both in
            // step keeps the two cutting rows identical.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                施工箇所 = "Co";
                タイプ種別key = Const.CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
                {
                    //表層1がILBだった場合は、表層2のIL厚
                    切断厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    切断厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                    備考 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                //アスファルト舗装 Or コンクリート舗装
                施工箇所 = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
                if (施工箇所.Equals("As"))
                {
                    切断厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
                    タイプ種別key = Const.CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    //コンクリート舗装
                    切断厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
                    タイプ種別key = Const.CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            var 単価情報 = 単価Util.単価情報の取得_舗装切断工(施工箇所, 切断厚, item.単価区分CODE);
            var 切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2m) - 切断控除長;
            計算式_文字 = $"掘削延長×2－控除長";
            計算式_数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{切断控除長.ConvertTo3DP_Str_計算用()}＝{切断延長.ConvertTo3DP_Str_計算用()}";

            var ASコン等処分 = new 舗装版切断工_斜め切断
            {
                Key = タイプ種別key,
                タイプ = $"{施工箇所}切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式} {備考}",
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報.単位,
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                CIVILコード = 単価情報.CIVILコード,
            };
            // The normal cutting row goes first and the disposal row second, and callers receive
            // them in that order.
            List.Add(ASコン等処分);

            
            // The size defaults by type: code 1 gives 0.10 and any other nonzero code gives 0.15.
            // A non-blank 斜め切断厚 on the section replaces either default.
            decimal As斜め切断量 = item.斜め切断タイプCODE.Equals(1) ? 0.10m : 0.15m;
            if (!string.IsNullOrWhiteSpace(item.斜め切断厚))
            {
                As斜め切断量 = item.斜め切断厚.ConvertToDecimal();
            }
            var As斜め切断延長 = 切断延長;
            // The quantity is size×size×cut length/2. Example: type 1 with no override and a cut
            // length of 6.000 gives 0.10×0.10×6.000/2＝0.030.
            var As厚 = 計算Util.体積計算(As斜め切断量, As斜め切断量, As斜め切断延長)/2m;
            var As斜め切断式_文字 = "As厚×As厚×切断延長/2";
            var As斜め切断式_数式 = $"{As斜め切断量.ConvertTo3DP_Str_計算用()}×{As斜め切断量.ConvertTo3DP_Str_計算用()}×{As斜め切断延長.ConvertTo3DP_Str_計算用()}/2＝{As厚.ConvertTo3DP_Str_計算用()}";


            var ASコン等処分_斜め2 = new 舗装版切断工_斜め切断
            {
                Key = Const.CommonConst.計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = $"As処分" + Environment.NewLine + "アスコン等処分工",
                計算式_文字 = As斜め切断式_文字,
                計算式_数式 = As斜め切断式_数式,
                式 = $"{As斜め切断式_文字}" + Environment.NewLine + $"{As斜め切断式_数式}",
                計算値 = As厚.ConvertTo3DP_Str_計算用(),
                単位 = アスコン等.単位,
                単価 = アスコン等.単価コード,
                単価名称 = 単価Util.単価名称の取得(アスコン等.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = アスコン等.CIVILコード
            };
            List.Add(ASコン等処分_斜め2);
            return List;
        }

        /// <summary>
        /// Builds the pavement-breaking rows and the disposal rows that follow from them. Layer
        /// flags come from 舗装Util for asphalt, plain concrete, reinforced concrete, interlocking
        /// block and special block. Several flags can be true at once, and each true flag adds its
        /// own rows. Every quantity scales from 舗装版破砕面積, so the deduction applied in 計算諸元作成 carries
        /// through each row here.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            var List = new List<舗装版破砕工>();
            var hasAs通常舗装版破砕工 = false;
            var has無筋Co通常舗装版破砕工 = false;
            var has有筋Co通常舗装版破砕工 = false;
            var hasILコンクリートこわし工 = false;
            var has特Bコンクリートこわし工 = false;

            var as厚 = 0m;
            var 無筋co厚 = 0m;
            var 有筋co厚 = 0m;

            //箇所の取得
            hasAs通常舗装版破砕工 = 舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE);
            has無筋Co通常舗装版破砕工 = 舗装Util.Is表基層に無筋Co含む(item.舗装構成, item.復旧タイプCODE);
            has有筋Co通常舗装版破砕工 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE);
            hasILコンクリートこわし工 = 舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE);
            has特Bコンクリートこわし工 = 舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE);

            decimal 基層の厚さ = 0m;
            // 基層の厚さ is overwritten by each true flag in this order, so the last present layer
            // wins. With asphalt and interlocking both present it holds the interlocking
            // thickness, while as厚 keeps the asphalt value.
            if (hasAs通常舗装版破砕工) { as厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE); 基層の厚さ = as厚; }
            if (has無筋Co通常舗装版破砕工) { 無筋co厚 = 舗装Util.表基層の無筋Co厚の取得(item.舗装構成, item.復旧タイプCODE); 基層の厚さ = 無筋co厚; }
            if (has有筋Co通常舗装版破砕工) { 有筋co厚 = 舗装Util.表基層の有筋Co厚の取得(item.舗装構成, item.復旧タイプCODE); 基層の厚さ = 有筋co厚; }
            if (hasILコンクリートこわし工) { 基層の厚さ = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE); }
            if (has特Bコンクリートこわし工) { 基層の厚さ = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE); }

            //アスカット割増計算用文言 一度だけ処分方法登録
            var is補助工法 = DataStore.工事情報_保存データ呼出().舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法;
                // The default breaking price is looked up as "As" with 基層の厚さ whatever the surface
                // material; the surcharge block below may replace it.
                var 単価情報 = 単価Util.単価情報の取得_舗装版破砕工("As", 基層の厚さ, item.単価区分CODE, item.施工区分CODE , Const.CommonConst.計算タイプ.陥没空洞調査);
            var 計算式_文字 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
            var 計算式_数式 = "";

            var 表層Prefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);

            //表層別アスカットへの割増計算
            if (!hasILコンクリートこわし工 && !has特Bコンクリートこわし工　&& (hasAs通常舗装版破砕工 || has無筋Co通常舗装版破砕工 || has有筋Co通常舗装版破砕工) && is補助工法 && 基層の厚さ > 0.150m)
            {
                表層Prefix = "As";
                //単価取得の前に表層Prefixを検索
                単価情報 = 単価Util.単価情報の取得_舗装版破砕工(表層Prefix, 0.15m, item.単価区分CODE, item.施工区分CODE , Const.CommonConst.計算タイプ.陥没空洞調査 , true);
            }
            // An asphalt layer forces the As label even without the surcharge. With only concrete
            // and no surcharge, the label keeps the prefix 舗装Util returned.
            if (hasAs通常舗装版破砕工)
            {
                表層Prefix = "As";
            }
            // A single breaking row covers all three As and Co cases and always uses the As
            // breaking key. Sections with only block layers get no breaking row, only the こわし rows
            // further down.
            if (hasAs通常舗装版破砕工 || has無筋Co通常舗装版破砕工 || has有筋Co通常舗装版破砕工)
            {
                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = $"{表層Prefix}舗装版破砕",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード,
                });
            }

            //アスカット割増
            if ((hasAs通常舗装版破砕工 && as厚 > 0.150m || has無筋Co通常舗装版破砕工 && 無筋co厚 > 0.150m || has有筋Co通常舗装版破砕工 && 有筋co厚 > 0.150m) && is補助工法)
            {
                // The quantity is the breaking area times the fixed factor 3.8 shown in its
                // formula text, e.g. 2.000×3.8＝7.600.
                var as割増重量t = 計算Util.体積計算(計算諸元.舗装版破砕面積, 3.8m);
                計算式_文字 = $"舗装版破砕工×3.8　※補助工法適用";
                計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×3.8＝{as割増重量t.ConvertTo3DP_Str_計算用()}";

                // Asphalt takes precedence, so with both As and Co layers the row is priced as As
                // cutting. It still uses 基層の厚さ, which by the order above may be a concrete
                // thickness.
                var 施工箇所 = //処分判定
                    hasAs通常舗装版破砕工 ? "As" : "Co";

                var 切断単価 = 単価Util.単価情報の取得_舗装切断工(施工箇所, 基層の厚さ, item.単価区分CODE);
                var 切断計算key = 施工箇所 == "As" ? Const.CommonConst.計算Key.舗装版破砕工_割増As切断舗装版切断工 : Const.CommonConst.計算Key.舗装版破砕工_割増Co切断舗装版切断工;

                List.Add(new 舗装版破砕工
                {
                    Key = 切断計算key,
                    タイプ = $"{施工箇所}切断" + Environment.NewLine + "舗装版切断工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                    計算値 = as割増重量t.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),

                    単位 = 切断単価.単位,
                    単価 = 切断単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(切断単価.CIVILコード),
                    CIVILコード = 切断単価.CIVILコード,
                });
            }


            // Asphalt disposal is the breaking area times as厚, e.g. 2.000×0.050＝0.100.
            if (hasAs通常舗装版破砕工)
            {
                var as量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, as厚);
                var as処分 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
                var as計算式_文字 = $"舗装版破砕面積×As厚";
                var as計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{as厚.ConvertTo3DP_Str_計算用()}＝{as量.ConvertTo3DP_Str_計算用()}";

                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = $"As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = as計算式_文字,
                    計算式_数式 = as計算式_数式,
                    式 = $"{as計算式_文字}" + Environment.NewLine + $"{as計算式_数式}",
                    計算値 = as量.ConvertTo3DP_Str_計算用(),
                    単位 = as処分.単位,
                    単価 = as処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(as処分.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = as処分.CIVILコード,
                });
            }


            // Plain and reinforced concrete each add their own disposal row, but both rows use the
            // same Key. They differ only in the disposal lookup string, "Co" versus "Co有筋".
            if (has無筋Co通常舗装版破砕工)
            {
                var 無筋co量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, 無筋co厚);
                var co計算式_文字 = $"舗装版破砕面積×Co厚";
                var co計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{無筋co厚.ConvertTo3DP_Str_計算用()}＝{無筋co量.ConvertTo3DP_Str_計算用()}";
                var coコン処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = co計算式_文字,
                    計算式_数式 = co計算式_数式,
                    式 = $"{co計算式_文字}" + Environment.NewLine + $"{co計算式_数式}",
                    計算値 = 無筋co量.ConvertTo3DP_Str_計算用(),
                    単位 = coコン処分.単位,
                    単価 = coコン処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(coコン処分.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = coコン処分.CIVILコード,
                });
            }

            if (has有筋Co通常舗装版破砕工)
            {
                var 有筋co量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, 有筋co厚);
                var coの計算式_文字 = $"舗装版破砕面積×Co厚";
                var coの計算式_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{有筋co厚.ConvertTo3DP_Str_計算用()}＝{有筋co量.ConvertTo3DP_Str_計算用()}";
                var coコン処分 = 単価Util.単価情報の取得_アスコン等処分工("Co有筋", item.単価区分CODE, item.施工区分CODE);
                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = coの計算式_文字,
                    計算式_数式 = coの計算式_数式,
                    式 = $"{coの計算式_文字}" + Environment.NewLine + $"{coの計算式_数式}",
                    計算値 = 有筋co量.ConvertTo3DP_Str_計算用(),
                    単位 = coコン処分.単位,
                    単価 = coコン処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(coコン処分.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = coコン処分.CIVILコード,
                });
            }

            // A block layer adds two rows with the same quantity, breaking area times block
            // thickness: one priced as concrete breaking and one as "Co" disposal. That quantity
            // is recomputed for the formula text and for each 計算値 instead of being stored once.
            if (hasILコンクリートこわし工)
            {
                var Coこわし単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var Coコン処分単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                var Coこわし厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                var ILのCoこわし実行_文字 = $"舗装版破砕面積×インターロッキング厚";
                var ILのCoこわし実行_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{Coこわし厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, Coこわし厚).ConvertTo3DP_Str_計算用()}";
                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = ILのCoこわし実行_文字,
                    計算式_数式 = ILのCoこわし実行_数式,
                    式 = $"{ILのCoこわし実行_文字}" + Environment.NewLine + $"{ILのCoこわし実行_数式}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, Coこわし厚).ConvertTo3DP_Str_計算用(),
                    単位 = Coこわし単価.単位,
                    単価 = Coこわし単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Coこわし単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = Coこわし単価.CIVILコード,
                });
                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, Coこわし厚).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = Coコン処分単価.単位,
                    単価 = Coコン処分単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Coコン処分単価.CIVILコード),
                    CIVILコード = Coコン処分単価.CIVILコード,
                });
            }

            // Special block follows the interlocking pattern with its own keys and thickness; if
            // both block flags are true, both pairs of rows are added.
            if (has特Bコンクリートこわし工)
            {

                var Coこわし単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var Coコン処分単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                var Coこわし厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                var 特BのCoこわし実行_文字 = $"舗装版破砕面積×特殊ブロック厚";
                var 特BのCoこわし実行_数式 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{Coこわし厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, Coこわし厚).ConvertTo3DP_Str_計算用()}";

                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 特BのCoこわし実行_文字,
                    計算式_数式 = 特BのCoこわし実行_数式,
                    式 = $"{特BのCoこわし実行_文字}" + Environment.NewLine + $"{特BのCoこわし実行_数式}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, Coこわし厚).ConvertTo3DP_Str_計算用(),
                    単位 = Coこわし単価.単位,
                    単価 = Coこわし単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Coこわし単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = Coこわし単価.CIVILコード,
                });
                List.Add(new 舗装版破砕工
                {
                    Key = Const.CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, Coこわし厚).ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = Coコン処分単価.単位,
                    単価 = Coコン処分単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Coコン処分単価.CIVILコード),
                    CIVILコード = Coコン処分単価.CIVILコード,
                });
            }

            return List;
        }

        /// <summary>
        /// Delegates the crushed-stone base rows to the base class. It passes the breaking area
        /// (not the excavation area) together with the section's codes and pavement composition.
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            return 掘削工_路盤砕石List作成(item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE, item.復旧タイプCODE, 計算諸元.舗装版破砕面積, item.舗装構成);
        }

        /// <summary>
        /// Builds the cut-off sand rows. When 舗装Util reports a thickness of exactly 0, no rows are
        /// produced. Otherwise the excavated volume is the breaking area times the sand thickness.
        /// The same volume is carried into a second row priced as 発生土処分 with the "遮断砂" lookup, e.g.
        /// 2.000×0.100＝0.200 for both rows.
        /// </summary>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            var List = new List<掘削工_路盤掘削_遮断砂>();
            var 遮断砂厚 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);

            if (遮断砂厚.Equals(0m)) return List;

            var 計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂厚);
            var 単価情報 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);
            var 発生土処分 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            var 計算式_文字 = "舗装版破砕面積×遮断砂厚";
            var 計算式_数式_ = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{遮断砂厚.ConvertTo3DP_Str_計算用()}＝{計算値.ConvertTo3DP_Str_計算用()}";

            List.Add(new 掘削工_路盤掘削_遮断砂
            {
                Key = Const.CommonConst.計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ = $"遮断砂掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式_,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式_}",
                計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報.単位,
                単価 = 単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価情報.CIVILコード,
            });

            List.Add(new 掘削工_路盤掘削_遮断砂
            {
                Key = Const.CommonConst.計算Key.遮断砂掘削工_遮断砂処分,
                タイプ = "遮断砂処分",
                計算式_文字 = "発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝遮断砂掘削量",
                計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分.単位,
                単価 = 発生土処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分.CIVILコード,
            });
            return List;
        }

        /// <summary>
        /// Subgrade excavation counts only the soil below the existing pavement: excavation area
        /// times (average depth minus existing pavement thickness), minus the section's deduction.
        /// Example: 2.400×(1.200－0.300)－0.100＝2.060. Nothing clamps the result, so a pavement
        /// thicker than the average depth yields a negative quantity. The same volume is repeated
        /// as the disposal row.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            var List = new List<掘削工_路床掘削>();
            var 舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            var 掘削路床量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 舗装厚) - 掘削控除量;
            var 単価 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
            var 発生土処分 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            var 計算式_文字 = "掘削面積×(平均掘削深－既設舗装厚)－掘削控除量";
            var 計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{舗装厚.ConvertTo3DP_Str_計算用()})－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{掘削路床量.ConvertTo3DP_Str_計算用()}";

            List.Add(new 掘削工_路床掘削
            {
                Key = Const.CommonConst.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                計算値 = 掘削路床量.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価.CIVILコード,
            });

            List.Add(new 掘削工_路床掘削
            {
                Key = Const.CommonConst.計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 掘削路床量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分.単位,
                単価 = 発生土処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分.CIVILコード,
            });
            return List;
        }

        /// <summary>
        /// Backfill stops at the bottom of the new pavement, so it subtracts 新設舗装厚 where excavation
        /// subtracts the existing thickness. Example: 2.400×(1.200－0.350)－0.100＝1.940. The same
        /// volume is repeated for the improved-soil transport row.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            var List = new List<埋戻工>();
            var 舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            var 埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 舗装厚) - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            var 埋戻 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
            var 埋戻運搬 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);
            var 計算式_文字 = "埋戻面積×(平均掘削深－新設舗装厚)－埋戻控除量";
            // The formula text formats the deduction from the raw section string with
            // StrConvertTo3DP_Str. The arithmetic above uses the ConvertToDecimal value of that
            // same string.
            var 計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{舗装厚.ConvertTo3DP_Str_計算用()})－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";
            //埋戻む
            List.Add(new 埋戻工
            {
                Key = Const.CommonConst.計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}" + Environment.NewLine + $"{計算式_数式}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻.単位,
                単価 = 埋戻.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻.CIVILコード,
            });
            //運搬
            List.Add(new 埋戻工
            {
                Key = Const.CommonConst.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻運搬.単位,
                単価 = 埋戻運搬.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻運搬.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻運搬.CIVILコード,
            });

            return List;
        }

        /// <summary>
        /// Always returns an empty list, so callers get no restoration rows from this service.
        /// </summary>
        public List<復旧> 復旧List作成(陥没調査断面ViewModel item, Model.舗装_計算諸元 計算諸元)
        {
            var List = new List<復旧>();
            return List;
        }
    }
}
