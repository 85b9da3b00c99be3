/*
 * Builds the quantity set for an open-cut manhole repair and, from it, the pavement-cutting line
 * item. 計算諸元作成 turns the input's metre strings into decimals, looks up deduction areas and heights
 * for cover frames, adjustment blocks, side blocks and slabs in the CacheDataStore lists, and
 * derives the pavement-break, excavation, backfill and restoration areas. Which areas are filled
 * depends on 補修範囲CODE, on whether 復旧方法CODE is 完全復旧, and on whether both 本復旧 dimensions are
 * non-zero. 舗装版切断工List作成 takes that result together with the same input, picks the pavement type
 * and thickness, computes the cut length with its formula text, and attaches price data from
 * 単価Util.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        //人孔補修工開削計算_計算諸元の作成
        private 人孔補修工開削計算_計算諸元 計算諸元作成(人孔補修工開削入力DataModel item)
        {
            //掘削（縦）
            decimal 掘削縦 = item.掘削縦_m.ConvertToDecimal();
            //掘削（横）
            decimal 掘削横 = item.掘削横_m.ConvertToDecimal();
            //掘削（深）
            decimal 掘削深 = item.掘削深_m.ConvertToDecimal();
            //本復旧_掘削（縦）
            decimal 本復旧_掘削縦 = item.本復旧_掘削縦_m.ConvertToDecimal();
            //本復旧_掘削（横）
            decimal 本復旧_掘削横 = item.本復旧_掘削横_m.ConvertToDecimal();
            //既設口環・鉄枠の面積
            decimal 既設口環_鉄枠面積 =
                item.既設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(item.既設人孔蓋CODE)).First().舗装控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            //既設口環・鉄枠高
            decimal 既設鉄枠高 =
                item.既設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(item.既設人孔蓋CODE)).First().蓋枠高m.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            //掘削面積A,B,Cの計算
            decimal 掘削面積A = 0;
            // B and C stay 0 unless 補修範囲CODE is 1 or 2 (B) or exactly 2 (C).
            decimal 掘削面積B = 0;
            decimal 掘削面積C = 0;

            //掘削面積_路盤,掘削面積_路床
            decimal 掘削面積_路盤 = 0;
            decimal 掘削面積_路床 = 0;

            //埋戻面積A,B,Cの計算
            decimal 埋戻面積A = 0;
            // A is always computed; B and C are gated by 補修範囲CODE just like the excavation areas.
            decimal 埋戻面積B = 0;
            decimal 埋戻面積C = 0;

            //復旧面積
            decimal 復旧面積 = 0;

            //復旧面積_表基層
            decimal 復旧面積_表基層 = 0;
            // Only the 本復旧 and complete-restoration branches set 路盤, and only the 本復旧 branch sets
            // 表基層; 復旧面積 stays 0 in the 本復旧 branch.
            decimal 復旧面積_路盤 = 0;

            //舗装版破砕面積（対象面積=掘削縦×掘削横-既設口環・鉄枠の面積) +本復旧含
            decimal 舗装版破砕面積;
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 本復旧_掘削縦 != 0 && 本復旧_掘削横 != 0)
            {
                //本復旧を含む舗装版破砕面積
                舗装版破砕面積 = 計算Util.面積計算(本復旧_掘削縦, 本復旧_掘削横) - 既設口環_鉄枠面積 - (item.舗装面積控除_m2.ConvertToDecimal() + item.本復旧_舗装面積控除_m2.ConvertToDecimal());
            }
            else if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                //舗装版破砕面積
                舗装版破砕面積 = 計算Util.面積計算(掘削縦, 掘削横) - 既設口環_鉄枠面積 - (item.舗装面積控除_m2.ConvertToDecimal() + item.本復旧_舗装面積控除_m2.ConvertToDecimal());

            }
            else
            {
                // Every other case deducts only 舗装面積控除_m2, leaving out the 本復旧 deduction.
                舗装版破砕面積 = 計算Util.面積計算(掘削縦, 掘削横) - 既設口環_鉄枠面積 - item.舗装面積控除_m2.ConvertToDecimal();

            }


            //調整ブロックの面積
            decimal 調整ブロック面積 =
                item.調整ブロック1CODE == -1 ? 0 : CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック1CODE)).First().掘削_埋戻控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            //調整ブロック高
            decimal 調整ブロック高 =
                item.調整ブロック1CODE == -1 ? 0 : CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック1CODE)).First().鉄枠又は口環高m.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            // Only block 1 supplies the deducted area; block 2 adds just its height. A code of 0
            // or below skips it, and a missing ID makes First throw.
            if (item.調整ブロック2CODE >= 1)
                調整ブロック高 += CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック2CODE)).First().鉄枠又は口環高m.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();


            // With 本復旧 dimensions, the excavation area is split into base-course and subgrade
            // parts and 掘削面積A stays 0; without them, the whole area goes into 掘削面積A.
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 本復旧_掘削縦 != 0 && 本復旧_掘削横 != 0)
            {
                //掘削面積_路盤
                掘削面積_路盤 = 計算Util.面積計算(掘削縦, 掘削横) - 既設口環_鉄枠面積 - item.舗装面積控除_m2.ConvertToDecimal();

                //掘削面積_路床
                if (item.調整ブロック1CODE < 1 && item.調整ブロック2CODE < 1)
                    掘削面積_路床 = 計算Util.面積計算(掘削縦, 掘削横) - 既設口環_鉄枠面積;
                else
                    掘削面積_路床 = 計算Util.面積計算(掘削縦, 掘削横) - 調整ブロック面積;
            }
            else if (item.調整ブロック1CODE < 1 && item.調整ブロック2CODE < 1)
                掘削面積A = 計算Util.面積計算(掘削縦, 掘削横) - 既設口環_鉄枠面積;
            else
                掘削面積A = 計算Util.面積計算(掘削縦, 掘削横) - 調整ブロック面積;


            //既設側塊面積
            decimal 既設側塊面積 =
                item.既設側塊CODE == -1 ? 0 : CacheDataStore.人孔側塊List.Where(a => a.ID.Equals(item.既設側塊CODE)).First().掘削_埋戻控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            //既設側塊高
            decimal 側塊高 =
                item.既設側塊CODE == -1 ? 0 : CacheDataStore.人孔側塊List.Where(a => a.ID.Equals(item.既設側塊CODE)).First().側壁高m.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            // Ranges 1 and 2 reach the side-block layer, so B deducts the existing side block.
            if (item.補修範囲CODE == 1 || item.補修範囲CODE == 2)
            {
                掘削面積B = 計算Util.面積計算(掘削縦, 掘削横) - 既設側塊面積;
            }

            //床版の面積
            decimal 床版面積 =
                item.床版CODE == -1 ? 0 : CacheDataStore.人孔床版List.Where(a => a.ID.Equals(item.床版CODE)).First().掘削_埋戻控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            // Only range 2 reaches the slab, so C alone deducts the slab area.
            if (item.補修範囲CODE == 2)
            {
                掘削面積C = 計算Util.面積計算(掘削縦, 掘削横) - 床版面積;
            }

            // Backfill A deducts the frame area when neither adjustment block is chosen, and block
            // 1's area otherwise, whatever the repair range.
            if (item.調整ブロック1CODE < 1 && item.調整ブロック2CODE < 1)
                埋戻面積A = 計算Util.面積計算(掘削縦, 掘削横) - 既設口環_鉄枠面積;
            else
                埋戻面積A = 計算Util.面積計算(掘削縦, 掘削横) - 調整ブロック面積;

            //新品の場合は新設側塊、それ以外は既設側塊
            int 本当の新設側塊CODE = item.側塊_再利用_新品CODE == 1 ? item.新設側塊CODE : item.既設側塊CODE;

            //新設側塊面積
            decimal 新設側塊面積 =
                本当の新設側塊CODE == -1 ? 0 : CacheDataStore.人孔側塊List.Where(a => a.ID.Equals(本当の新設側塊CODE)).First().掘削_埋戻控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            if (item.補修範囲CODE == 1 || item.補修範囲CODE == 2)
            {
                埋戻面積B = 計算Util.面積計算(掘削縦, 掘削横) - 新設側塊面積;
            }

            if (item.補修範囲CODE == 2)
            {
                埋戻面積C = 計算Util.面積計算(掘削縦, 掘削横) - 床版面積;
            }

            //新設口環・鉄枠の面積
            decimal 新設口環_鉄枠面積 = 0;
            //新設鉄枠高
            decimal 新設鉄枠高 = 0;

            // A value of 0 or below reuses the existing cover's data; 1 uses the new cover's data;
            // any other value leaves both new-frame figures at 0.
            if (item.蓋枠_再利用_新品CODE <= 0)
            {
                //type=0 or null(再利用) or type=-1(新品) = 0だったらDBの既存値を引用する
                新設口環_鉄枠面積 = item.既設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(item.既設人孔蓋CODE)).First().舗装控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

                新設鉄枠高 =
                    item.既設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(item.既設人孔蓋CODE)).First().蓋枠高m.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            }
            else if (item.蓋枠_再利用_新品CODE == 1)
            {
                //条件に該当するので、既設と新設を入れ替える
                新設口環_鉄枠面積 = item.新設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(item.新設人孔蓋CODE)).First().舗装控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

                // When 新設人孔蓋CODE is -1, both figures are 0 and nothing is deducted.
                新設鉄枠高 =
                    item.新設人孔蓋CODE == -1 ? 0 : CacheDataStore.人孔蓋List.Where(a => a.ID.Equals(item.新設人孔蓋CODE)).First().蓋枠高m.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
            }

            //復旧面積
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 本復旧_掘削縦 != 0 && 本復旧_掘削横 != 0)
            {
                // The surface and binder layer uses the 本復旧 extent with both deductions, and the
                // base course uses the excavation extent with only the ordinary deduction.
                復旧面積_表基層 = 計算Util.面積計算(本復旧_掘削縦, 本復旧_掘削横) - 新設口環_鉄枠面積 - (item.舗装面積控除_m2.ConvertToDecimal() + item.本復旧_舗装面積控除_m2.ConvertToDecimal());
                復旧面積_路盤 = 計算Util.面積計算(掘削縦, 掘削横) - 新設口環_鉄枠面積 - item.舗装面積控除_m2.ConvertToDecimal();
            }
            else if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧)
            {
                // Without 本復旧 dimensions, both 復旧面積 and 復旧面積_路盤 use the excavation extent; they
                // differ only by the 本復旧 deduction.
                復旧面積 = 計算Util.面積計算(掘削縦, 掘削横) - 新設口環_鉄枠面積 - (item.舗装面積控除_m2.ConvertToDecimal() + item.本復旧_舗装面積控除_m2.ConvertToDecimal());
                復旧面積_路盤 = 計算Util.面積計算(掘削縦, 掘削横) - 新設口環_鉄枠面積 - item.舗装面積控除_m2.ConvertToDecimal();
            }
            else
            {
                // All other cases set only 復旧面積, with the new frame area and the ordinary
                // deduction taken off.
                復旧面積 = 計算Util.面積計算(掘削縦, 掘削横) - 新設口環_鉄枠面積 - item.舗装面積控除_m2.ConvertToDecimal();
            }

            // Area and height values are taken from the master lists after rounding to 3 decimals;
            // the derived differences are returned unrounded.
            return new 人孔補修工開削計算_計算諸元()
            {
                掘削縦 = 掘削縦,
                掘削横 = 掘削横,
                掘削深 = 掘削深,
                本復旧_掘削縦 = 本復旧_掘削縦,
                本復旧_掘削横 = 本復旧_掘削横,
                舗装版破砕面積 = 舗装版破砕面積,
                既設口環_鉄枠面積 = 既設口環_鉄枠面積,
                調整ブロック面積 = 調整ブロック面積,
                既設側塊面積 = 既設側塊面積,
                床版面積 = 床版面積,
                新設側塊面積 = 新設側塊面積,
                新設口環_鉄枠面積 = 新設口環_鉄枠面積,
                掘削面積A = 掘削面積A,
                掘削面積B = 掘削面積B,
                掘削面積C = 掘削面積C,
                掘削面積_路盤 = 掘削面積_路盤,
                掘削面積_路床 = 掘削面積_路床,
                埋戻面積A = 埋戻面積A,
                埋戻面積B = 埋戻面積B,
                埋戻面積C = 埋戻面積C,
                復旧面積 = 復旧面積,
                復旧面積_表基層 = 復旧面積_表基層,
                復旧面積_路盤 = 復旧面積_路盤,
                既設鉄枠高 = 既設鉄枠高,
                新設鉄枠高 = 新設鉄枠高,
                調整ブロック高 = 調整ブロック高,
                側塊高 = 側塊高
            };
        }

        /// <summary>
        /// 舗装版切断工
        /// </summary>
        private List<舗装版切断工> 舗装版切断工List作成(人孔補修工開削計算_計算諸元 計算諸元, 人孔補修工開削入力DataModel item)
        {
            // Always holds exactly one row when returned.
            List<舗装版切断工> 舗装版切断工List = new List<舗装版切断工>();
            string タイプ;
            decimal 厚さcm;
            // Key chooses the As or Co cutting entry, and interlocking and special-block surfaces
            // fall under the Co entry.
            CommonConst.計算Key Key;
            // Extra note appended after the formula in the final 式 text; empty unless the surface
            // is ILB or a special block.
            string 式 = "";
            // An ILB or special-block surface layer takes priority over the As/Co prefix check and
            // forces type "Co".
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧方法CODE))
            {
                タイプ = "Co";
                Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧方法CODE))
                {
                    厚さcm = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧方法CODE);
                    // The note goes into 式, but 計算値 is still computed and the row is still added.
                    式 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    厚さcm = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧方法CODE);
                    式 = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                タイプ = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧方法CODE);
                // Any prefix other than "As" takes the Co thickness and key.
                if (タイプ.Equals("As"))
                {
                    厚さcm = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧方法CODE);
                    Key = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    //Coも同様の単価が適用される
                    厚さcm = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧方法CODE);
                    Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            //舗装切断コード
            string 計算式_文字 = "";
            string 計算式_数式 = "";
            decimal 計算値 = 0;
            // The 本復旧 deduction is chosen on range and method alone, so a complete restoration
            // without 本復旧 dimensions still subtracts it from the excavation perimeter.
            decimal 舗装切断 = item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 ? item.本復旧_舗装切断控除_m.ConvertToDecimal() : item.舗装切断控除_m.ConvertToDecimal();

            //舗装版切断工
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != 0 && 計算諸元.本復旧_掘削横 != 0)
            {
                //※本復旧含む
                //舗装切断コード
                計算値 = (計算諸元.本復旧_掘削縦 + 計算諸元.本復旧_掘削横) * 2.0m - 舗装切断;

                // A deduction of 0 or less leaves the "-切断控除長" term out of the text, but it is
                // still subtracted in 計算値, so a negative deduction lengthens the result.
                if (舗装切断 <= 0)
                {
                    計算式_文字 = "舗装版切断工＝(本復旧掘削縦+本復旧掘削横)×2";
                    計算式_数式 = $"({計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()}+{計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()})×2＝{計算値.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    計算式_文字 = "舗装版切断工＝(本復旧掘削縦+本復旧掘削横)×2-切断控除長";
                    計算式_数式 = $"({計算諸元.本復旧_掘削縦.ConvertTo3DP_Str_計算用()}+{計算諸元.本復旧_掘削横.ConvertTo3DP_Str_計算用()})×2-{舗装切断.ConvertTo3DP_Str_計算用()}＝{計算値.ConvertTo3DP_Str_計算用()}";
                }


            }
            else
            {
                // Perimeter of the excavation minus the deduction, e.g. 掘削縦 1.5, 掘削横 1.2,
                // deduction 0.4 gives (1.5+1.2)×2-0.4 = 5.0.
                計算値 = (計算諸元.掘削縦 + 計算諸元.掘削横) * 2.0m - 舗装切断;

                if (舗装切断 <= 0)
                {
                    計算式_文字 = "舗装版切断工＝(掘削縦+掘削横)×2";
                    計算式_数式 = $"({計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}+{計算諸元.掘削横.ConvertTo3DP_Str_計算用()})×2＝{計算値.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    計算式_文字 = "舗装版切断工＝(掘削縦+掘削横)×2-切断控除長";
                    計算式_数式 = $"({計算諸元.掘削縦.ConvertTo3DP_Str_計算用()}+{計算諸元.掘削横.ConvertTo3DP_Str_計算用()})×2-{舗装切断.ConvertTo3DP_Str_計算用()}＝{計算値.ConvertTo3DP_Str_計算用()}";
                }

            }

            // The price is looked up by type text ("As", "Co" or the returned prefix), thickness
            // in cm and price class, and its unit, code, name plus shape, and CIVIL code fill the
            // row.
            var 単価Entity = 単価Util.単価情報の取得_舗装切断工(タイプ, 厚さcm, item.単価区分CODE);
            // 計算値 is stored as a 3-decimal string, and 清算値 is left empty.
            舗装版切断工List.Add(new 舗装版切断工()
            {
                Key = Key,
                タイプ = タイプ + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{計算式_文字}{Environment.NewLine}{計算式_数式} {式}",
                計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                清算値 = "",
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単位 = 単価Entity.単位,
                単価 = 単価Entity.単価コード,
                単価名称 = 単価Entity.名称 + 単価Entity.形状,
                CIVILコード = 単価Entity.CIVILコード
            });
            return 舗装版切断工List;
        }
    }
}
