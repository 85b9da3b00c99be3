/*
 * Computes the quantity parameters for one 桝 section and hands the building of each work-item list
 * to one of two helper services. 計算諸元作成 reads dimensions from a 桝断面ViewModel and master data for
 * the existing (既設) and new (新設) 桝. From these it derives breaking, excavation, backfill and
 * restoration areas and packs them, with the two L-type flags, into a 桝_計算諸元. 計算諸元List作成 turns
 * that object into ordered formula lines for display, and the remaining methods pass it to
 * _Lます計算Service or _丸ます計算Service, or return an empty list. 計算諸元作成 must therefore run first,
 * because every other method reads its flags or areas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.桝
{
    /// <summary>
    /// Every public method after 計算諸元作成 shares the 桝_計算諸元 it produces. Excavation-side lists are
    /// routed by is既設L桝, and backfill and restoration lists by is新設L桝.
    /// </summary>
    public class 桝計算Service : 桝断面計算BaseService
    {
        #region メソッド
        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <param name="桝_掘削幅"></param>
        /// <param name="既設桝データ"></param>
        /// <param name="新設桝データ"></param>
        /// <param name="桝断面vm"></param>
        /// <param name="既設桝蓋CODE"></param>
        /// <param name="新設桝蓋CODE"></param>
        /// <returns></returns>
        public 桝_計算諸元 計算諸元作成(
            string 桝_掘削幅,
            桝EntityDataModel 既設桝データ,
            桝EntityDataModel 新設桝データ,
            桝断面ViewModel 桝断面vm,
            int 既設桝蓋CODE,
            int 新設桝蓋CODE
            )
        {
            //20230910修正checked
            var 掘削幅 = string.IsNullOrWhiteSpace(桝断面vm.掘削幅) ?
                 桝_掘削幅.ConvertTo3DP_計算用() : 桝断面vm.掘削幅.ConvertTo3DP_計算用();
            //20230910修正checked
            var 掘削延長 = 桝断面vm.掘削延長.ConvertTo3DP_計算用();
            //20230910修正checked
            var 舗装控除面積 = 桝断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            //20230910修正checked
            var 掘削深 = 桝断面vm.掘削深.ConvertTo3DP_計算用();
            //20230910修正checked
            var L形幅 = 桝断面vm.桝_L型側溝_幅.ConvertTo3DP_計算用();
            // 舗装部延長 is the excavation length left after the L形 strip, e.g. 掘削延長 1.500 and L形幅
            // 0.300 give 1.200. It is computed for every 桝 but displayed only when one side is
            // L-type. Above, 掘削幅 uses the 桝_掘削幅 argument only when the view model's 掘削幅 is null or
            // whitespace.
            var 舗装部延長 = 掘削延長 - L形幅;

            // The existing 桝 is classified by its ID; the flag decides how its lid area and L形
            // strip areas are obtained.
            var isL形既設桝 = 桝Util.IsL型桝(既設桝データ.ID);
            // The body area is looked up by ID. It is subtracted in the non-L excavation area and
            // in L桝部掘削面積.
            var 既設桝本体面積 = 桝Util.桝本体面積の取得(既設桝データ.ID);
            // For an L-type 桝 the lid area comes from its own L桝蓋幅 and L桝蓋長. Otherwise it is
            // looked up from the ID and the lid code, so 既設桝蓋CODE affects only non-L 桝.
            var 既設桝蓋面積 = isL形既設桝 ? 計算Util.面積計算(既設桝データ.L桝蓋幅, 既設桝データ.L桝蓋長) : 桝Util.桝蓋面積の取得(既設桝データ.ID, 既設桝蓋CODE);
            // This is the L形 area over the lid width. It is stored in the result but not used by
            // any area formula in this method.
            var 既設L形面積_L桝部 = isL形既設桝 ? 計算Util.面積計算(既設桝データ.L桝蓋幅, L形幅) : 0;
            // The L形 strip beside the lid spans the rest of the excavation width, e.g. 掘削幅 1.200
            // minus L桝蓋幅 0.400 leaves 0.800, which is paired with L形幅. It is zero for non-L 桝, so
            // the later subtractions are unaffected.
            var 既設L形面積_側溝部 = isL形既設桝 ? 計算Util.面積計算(掘削幅 - 既設桝データ.L桝蓋幅, L形幅) : 0;

            // The new 桝 gets the same derivation, using its own ID, L桝蓋 dimensions and 新設桝蓋CODE.
            var isL形新設桝 = 桝Util.IsL型桝(新設桝データ.ID);
            var 新設桝本体面積 = 桝Util.桝本体面積の取得(新設桝データ.ID);
            var 新設桝蓋面積 = isL形新設桝 ? 計算Util.面積計算(新設桝データ.L桝蓋幅, 新設桝データ.L桝蓋長) : 桝Util.桝蓋面積の取得(新設桝データ.ID, 新設桝蓋CODE);

            // This mirrors the existing-side strip areas and stays zero when the new 桝 is not
            // L-type.
            var 新設L形面積_L桝部 = isL形新設桝 ? 計算Util.面積計算(新設桝データ.L桝蓋幅, L形幅) : 0;
            var 新設L形面積_側溝部 = isL形新設桝 ? 計算Util.面積計算(掘削幅 - 新設桝データ.L桝蓋幅, L形幅) : 0;

            // The breaking area is the full excavation rectangle minus the parts that are not
            // pavement. It always removes the existing lid and the entered 舗装控除面積, and for an
            // L-type existing 桝 it also removes the L形 strip.
            var 舗装版破砕面積 = isL形既設桝 ? 計算Util.面積計算(掘削幅, 掘削延長) - 既設桝蓋面積 - 既設L形面積_側溝部 - 舗装控除面積 : 計算Util.面積計算(掘削幅, 掘削延長) - 既設桝蓋面積 - 舗装控除面積;
            // For an L-type existing 桝, excavation removes the lid and the L形 strip, which get
            // their own L桝部 and L形部 areas below. Otherwise only the existing body area is removed,
            // and the lid and 舗装控除面積 are not subtracted.
            var 舗装部掘削面積_掘削面積 = isL形既設桝 ? 計算Util.面積計算(掘削幅, 掘削延長) - 既設桝蓋面積 - 既設L形面積_側溝部 : 計算Util.面積計算(掘削幅, 掘削延長) - 既設桝本体面積;
            // Backfill mirrors excavation but uses the new 桝. Only the non-L result is passed
            // through ConvertTo3DP_計算用 again.
            var 舗装部埋戻面積_埋戻面積 = isL形新設桝 ? 計算Util.面積計算(掘削幅, 掘削延長) - 新設桝蓋面積 - 新設L形面積_側溝部 : (計算Util.面積計算(掘削幅, 掘削延長) - 新設桝本体面積).ConvertTo3DP_計算用();
            // Restoration follows the breaking formula with the new 桝's lid and strip. As with
            // backfill, only the non-L branch is reconverted.
            var 舗装部復旧面積_復旧面積 =
                isL形新設桝 ?
                計算Util.面積計算(掘削幅, 掘削延長) - 新設桝蓋面積 - 新設L形面積_側溝部 - 舗装控除面積 :
                (計算Util.面積計算(掘削幅, 掘削延長) - 新設桝蓋面積 - 舗装控除面積).ConvertTo3DP_計算用();

            //20230914修正checked
            var L桝部破砕面積 = isL形既設桝 ? 既設桝蓋面積 : 0;
            // For an existing L 桝 the excavated part is its lid area minus its body area, e.g.
            // 0.240 − 0.100 = 0.140. Both L桝部 existing values are zero for other 桝.
            var L桝部掘削面積 = isL形既設桝 ? 既設桝蓋面積 - 既設桝本体面積 : 0;
            // These two are not gated on isL形新設桝, so a non-L new 桝 still yields its lid and body
            // values here. 計算諸元List作成 shows them only when is新設L桝 is set.
            var L桝部埋戻面積 = 新設桝蓋面積 - 新設桝本体面積;
            var L桝部復旧面積 = 新設桝蓋面積;

            //20230914修正checked
            var L形部破砕面積 = isL形既設桝 ? 既設L形面積_側溝部 : 0;
            // L形部 breaking and excavation both equal the existing strip area, while backfill and
            // restoration use the new strip.
            var L形部掘削面積 = isL形既設桝 ? 既設L形面積_側溝部 : 0;
            var L形部埋戻面積 = isL形新設桝 ? 新設L形面積_側溝部 : 0;
            var L形部復旧面積 = isL形新設桝 ? 新設L形面積_側溝部 : 0;

            //20230914修正checked
            var L形側溝_ブロック厚 = 桝断面vm.桝_L型側溝_ブロック厚.ConvertToDecimal();
            // The thicknesses are parsed with ConvertToDecimal, not the ConvertTo3DP_計算用 used for
            // the dimensions above. 総厚 is their plain sum, e.g. 0.150 + 0.100 + 0.100 = 0.350.
            var L形側溝_基礎Co厚 = 桝断面vm.桝_L型側溝_基礎Co厚.ConvertToDecimal();
            var L形側溝_基礎砕石厚 = 桝断面vm.桝_L型側溝_砕石厚.ConvertToDecimal();
            var L形側溝総厚 = L形側溝_ブロック厚 + L形側溝_基礎Co厚 + L形側溝_基礎砕石厚;

            // 掘削面積, 埋戻面積 and 復旧面積 receive the same values as the matching 舗装部 fields, so readers
            // of either name see identical numbers.
            var 計算諸元 = new 桝_計算諸元()
            {
                //既設桝
                is既設L桝 = isL形既設桝,
                //新設桝
                is新設L桝 = isL形新設桝,
                L形幅 = L形幅,
                既設桝本体面積 = 既設桝本体面積,
                既設桝蓋面積 = 既設桝蓋面積,
                既設L桝蓋幅 = 既設桝データ.L桝蓋幅,
                既設L桝蓋長 = 既設桝データ.L桝蓋長,
                既設L形面積_L桝部 = 既設L形面積_L桝部,
                既設L形面積_側溝部 = 既設L形面積_側溝部,

                新設L桝蓋幅 = 新設桝データ.L桝蓋幅,
                新設L桝蓋長 = 新設桝データ.L桝蓋長,

                新設桝本体面積 = 新設桝本体面積,
                新設桝蓋面積 = 新設桝蓋面積,
                新設L形面積_L桝部 = 新設L形面積_L桝部,
                新設L形面積_側溝部 = 新設L形面積_側溝部,


                //20230914修正checked
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                掘削深 = 掘削深,

                舗装控除面積 = 舗装控除面積,
                舗装部延長 = 舗装部延長,
                //20230914修正checked
                舗装版破砕面積 = 舗装版破砕面積,
                舗装部掘削面積_掘削面積 = 舗装部掘削面積_掘削面積,
                舗装部埋戻面積_埋戻面積 = 舗装部埋戻面積_埋戻面積,
                舗装部復旧面積_復旧面積 = 舗装部復旧面積_復旧面積,


                掘削面積 = 舗装部掘削面積_掘削面積,
                埋戻面積 = 舗装部埋戻面積_埋戻面積,
                //20230914修正checked
                復旧面積 = 舗装部復旧面積_復旧面積,

                //20230914修正checked
                L桝部破砕面積 = L桝部破砕面積,
                L桝部掘削面積 = L桝部掘削面積,
                L桝部埋戻面積 = L桝部埋戻面積,
                L桝部復旧面積 = L桝部復旧面積,


                L形部破砕面積 = L形部破砕面積,
                //20230914修正checked
                L形部掘削面積 = L形部掘削面積,
                L形部埋戻面積 = L形部埋戻面積,
                L形部復旧面積 = L形部復旧面積,

                //20230914修正checked
                L形側溝_ブロック厚 = L形側溝_ブロック厚,
                L形側溝_基礎Co厚 = L形側溝_基礎Co厚,
                L形側溝_基礎砕石厚 = L形側溝_基礎砕石厚,
                L形側溝総厚 = L形側溝総厚,
            };
            return 計算諸元;
        }

        /// <summary>
        /// 計算諸元
        /// </summary>
        /// <param name="data"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成(
         桝断面ViewModel data,
         桝_計算諸元 計算諸元
         )
        {
            // Entries appear in insertion order. This first line, with the three excavation
            // dimensions, is always present and is the only one without a Key.
            var List = new List<計算諸元>()
            {
                //掘削幅
                new 計算諸元(){
                    式=$"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}"
                ,単位=単位.長さm },
            };

            // The 舗装部延長 line is added only when either 桝 is L-type and the value is nonzero.
            if (計算諸元.is既設L桝 || 計算諸元.is新設L桝)
            {
                //L形幅
                if (計算諸元.舗装部延長 != 0)
                {
                    // Besides the formula text, this entry carries the formatted value in
                    // 計算諸元用_計算値.
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_舗装部延長,
                        式 = $"舗装部延長＝掘削延長－L形幅＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}",
                        計算諸元用_計算値 = 計算諸元.舗装部延長.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.長さm
                    });
                }
            }
            //既設L桝
            if (計算諸元.is既設L桝)
            {
                // The existing lid line is skipped when the lid area is zero or the lid width is
                // not positive.
                if (計算諸元.既設桝蓋面積 != 0 && 計算諸元.既設L桝蓋幅 > 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_L桝蓋面積,
                        式 = $"既設L桝蓋面積＝既設L桝蓋幅×既設L桝蓋長{Environment.NewLine}{計算諸元.既設L桝蓋幅.ConvertTo3DP_Str_計算用()}×{計算諸元.既設L桝蓋長.ConvertTo3DP_Str_計算用()}＝{計算諸元.既設桝蓋面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }

                //L形面積
                if (計算諸元.既設L形面積_側溝部 != 0)
                {
                    // The strip line shows the subtraction (掘削幅－既設L桝蓋幅) before multiplying by L形幅,
                    // matching how 既設L形面積_側溝部 was derived.
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_L形面積,
                        式 = $"既設L形面積＝(掘削幅－既設L桝蓋幅)×L形幅{Environment.NewLine}({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{計算諸元.既設L桝蓋幅.ConvertTo3DP_Str_計算用()})×{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{計算諸元.既設L形面積_側溝部.ConvertTo3DP_Str_計算用()}",
                        計算諸元用_計算値 = 計算諸元.既設L形面積_側溝部.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }
            }

            //新設L桝
            if (計算諸元.is新設L桝)
            {
                //Ｌ桝蓋面積
                List.Add(new 計算諸元()
                {
                    Key = CommonConst.計算Key.計算諸元_L桝蓋面積,
                    式 = $"新設L桝蓋面積＝新設L桝蓋幅×新設L桝蓋長{Environment.NewLine}{計算諸元.新設L桝蓋幅.ConvertTo3DP_Str_計算用()}×{計算諸元.新設L桝蓋長.ConvertTo3DP_Str_計算用()}＝{計算諸元.新設桝蓋面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });

                //Ｌ形面積
                if (計算諸元.新設L形面積_側溝部 != 0)
                {
                    // Unlike the lid line above it, which is always added for a new L 桝, this
                    // strip line is omitted when the strip area is zero.
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_L形面積,
                        式 = $"新設L形面積＝(掘削幅－新設L桝蓋幅)×L形幅{Environment.NewLine}({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{計算諸元.新設L桝蓋幅.ConvertTo3DP_Str_計算用()})×{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}＝{計算諸元.新設L形面積_側溝部.ConvertTo3DP_Str_計算用()}",
                        計算諸元用_計算値 = 計算諸元.新設L形面積_側溝部.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }

            }
            //舗装版破砕面積
            if (計算諸元.舗装版破砕面積 != 0)
            {
                // The formula text follows the same branch as the value: an L-type existing 桝
                // shows the L形 strip as an extra subtraction. Neither variant is added when the
                // area is zero.
                if (計算諸元.is既設L桝)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_舗装版破砕面積,
                        式 = $@"舗装版破砕面積＝掘削幅×掘削延長－既設L桝蓋面積－既設L形面積－舗装控除面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.既設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.既設L形面積_側溝部.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
                else
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_舗装版破砕面積,
                        式 = $"舗装版破砕面積＝掘削幅×掘削延長－既設桝蓋面積－舗装控除面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.既設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }

            //舗装部掘削面積
            if (計算諸元.is既設L桝)
            {
                // For an existing L 桝 the line is keyed 計算諸元_舗装部掘削面積 and skipped at zero. For
                // other 桝 it is keyed 計算諸元_掘削面積 and always added, even when the value is zero.
                if (計算諸元.舗装部掘削面積_掘削面積 != 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_舗装部掘削面積,
                        式 = $"舗装部掘削面積＝掘削幅×掘削延長－既設L桝蓋面積－既設L形面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.既設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.既設L形面積_側溝部.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部掘削面積_掘削面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }
            else
            {
                List.Add(new 計算諸元()
                {
                    Key = CommonConst.計算Key.計算諸元_掘削面積,
                    式 = $"掘削面積＝掘削幅×掘削延長－既設桝本体面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.既設桝本体面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部掘削面積_掘削面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            //舗装部埋戻面積
            if (計算諸元.is新設L桝)
            {
                // Backfill follows the same pattern, keyed on the new 桝. The non-L line prints
                // 埋戻面積, which equals 舗装部埋戻面積_埋戻面積.
                if (計算諸元.舗装部埋戻面積_埋戻面積 != 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_舗装部埋戻面積,
                        式 = $"舗装部埋戻面積＝掘削幅×掘削延長－新設L桝蓋面積－新設L形面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.新設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.新設L形面積_側溝部.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部埋戻面積_埋戻面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }
            else
            {
                List.Add(new 計算諸元()
                {
                    Key = CommonConst.計算Key.計算諸元_埋戻面積,
                    式 = $"埋戻面積＝掘削幅×掘削延長－新設桝本体面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.新設桝本体面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            //舗装部復旧面積
            if (計算諸元.is新設L桝)
            {

                // An L-type new 桝 gets 計算諸元_舗装部復旧面積 only when it is nonzero, while 計算諸元_復旧面積 is
                // always added otherwise. Both carry the value in 計算諸元用_計算値.
                if (計算諸元.舗装部復旧面積_復旧面積 != 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_舗装部復旧面積,
                        計算諸元用_計算値 = 計算諸元.舗装部復旧面積_復旧面積.ConvertTo3DP_Str_計算用(),
                        式 = $"舗装部復旧面積＝掘削幅×掘削延長－新設L桝蓋面積－新設L形面積－舗装控除面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.新設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.新設L形面積_側溝部.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装部復旧面積_復旧面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }
            else
            {
                List.Add(new 計算諸元()
                {
                    Key = CommonConst.計算Key.計算諸元_復旧面積,
                    計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                    式 = $"復旧面積＝掘削幅×掘削延長－新設桝蓋面積－舗装控除面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.新設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });

            }

            // L桝部 breaking and excavation lines depend on the existing 桝 being L-type, and each is
            // added only when its value is nonzero.
            if (計算諸元.is既設L桝)
            {
                if (計算諸元.L桝部破砕面積 != 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_L桝部破砕面積,
                        式 = $"L桝部破砕面積＝既設L形面積＝{計算諸元.L桝部破砕面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
                if (計算諸元.L桝部掘削面積 != 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_L桝部掘削面積,
                        式 = $"L桝部掘削面積＝既設L形蓋面積－既設桝本体面積＝{計算諸元.既設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.既設桝本体面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.L桝部掘削面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }
            // L桝部 backfill and restoration lines depend on the new 桝, which is what keeps the
            // ungated values from 計算諸元作成 out of the list for non-L 桝.
            if (計算諸元.is新設L桝)
            {
                if (計算諸元.L桝部埋戻面積 != 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_L桝部埋戻面積,
                        式 = $"L桝部埋戻面積＝新設L桝蓋面積－新設桝本体面積＝{計算諸元.新設桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.新設桝本体面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.L桝部埋戻面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });

                }

                if (計算諸元.L桝部復旧面積 != 0)
                {
                    List.Add(new 計算諸元()
                    {
                        Key = CommonConst.計算Key.計算諸元_L桝部復旧面積,
                        計算諸元用_計算値 = 計算諸元.L桝部復旧面積.ConvertTo3DP_Str_計算用(),
                        式 = $"L桝部復旧面積＝新設L桝蓋面積＝{計算諸元.L桝部復旧面積.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.面積
                    });
                }
            }
            // The L形部 lines need a new L 桝 with a nonzero strip and a nonzero 桝_L型側溝_L形こわしCODE.
            // All three lines are added together, and no separate L形部掘削面積 line is emitted.
            if (計算諸元.is新設L桝 && 計算諸元.新設L形面積_側溝部 != 0 && data.桝_L型側溝_L形こわしCODE != 0)
            {
                // The value shown here is L形部破砕面積, which 計算諸元作成 takes from the existing 桝's strip.
                List.Add(new 計算諸元()
                {
                    Key = CommonConst.計算Key.計算諸元_L形部破砕面積,
                    計算諸元用_計算値 = 計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用(),
                    式 = $"L形部破砕面積＝L形部掘削面積＝L形面積＝{計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
                List.Add(new 計算諸元()
                {
                    Key = CommonConst.計算Key.計算諸元_L形部埋戻面積,
                    計算諸元用_計算値 = 計算諸元.L形部埋戻面積.ConvertTo3DP_Str_計算用(),
                    式 = $"L形部埋戻面積＝L形面積＝{計算諸元.L形部埋戻面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
                List.Add(new 計算諸元()
                {
                    Key = CommonConst.計算Key.計算諸元_L形部復旧面積,
                    計算諸元用_計算値 = 計算諸元.L形部復旧面積.ConvertTo3DP_Str_計算用(),
                    式 = $"L形部復旧面積＝L形面積＝{計算諸元.L形部復旧面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                });
            }

            // The thickness summary needs an L-type 桝 on either side and a 桝_L型側溝_ブロックCODE other
            // than -1.
            if (計算諸元.is既設L桝 || 計算諸元.is新設L桝)
            {
                if (data.桝_L型側溝_ブロックCODE != -1)
                {
                    // The NewLine and the spaces put 総厚 on its own indented line beneath the three
                    // component thicknesses.
                    List.Add(new 計算諸元()
                    {
                        式 = $"L形側溝 ブロック厚＝{計算諸元.L形側溝_ブロック厚.ConvertTo3DP_Str_計算用()} 基礎Co厚＝{計算諸元.L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()} 基礎砕石厚＝{計算諸元.L形側溝_基礎砕石厚.ConvertTo3DP_Str_計算用()}{Environment.NewLine}            総厚＝{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()}",
                        単位 = 単位.長さm
                    });
                }
            }
            return List;
        }

        /// <summary>
        /// The pavement-cutting list is chosen by the existing 桝's type. Both helpers receive the
        /// same four arguments, with 取付管掘削幅 and is最終断面flg passed through unchanged.
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(
        桝断面ViewModel item,
        decimal 取付管掘削幅,
        桝_計算諸元 計算諸元,
        bool is最終断面flg
        )
        {
            if (計算諸元.is既設L桝)
            {
                return _Lます計算Service.舗装版切断工List作成(
                    item,
                        取付管掘削幅,
                        計算諸元, is最終断面flg);
            }
            else
            {
                return _丸ます計算Service.舗装版切断工List作成(
                    item,
                        取付管掘削幅,
                        計算諸元, is最終断面flg);
            }
        }

        /// <summary>
        /// Like every excavation-side list, the breaking list is selected by is既設L桝.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(
            桝断面ViewModel item
            , 桝_計算諸元 計算諸元
             )
        {
            if (計算諸元.is既設L桝)
            {
                return _Lます計算Service.舗装版破砕工List作成(item, 計算諸元);
            }
            else
            {
                return _丸ます計算Service.舗装版破砕工List作成(item, 計算諸元);
            }
        }

        /// <summary>
        /// The crushed-stone roadbed excavation list is also routed by the existing 桝's type, with
        /// identical arguments to either helper.
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(
            桝断面ViewModel item
            , 桝_計算諸元 計算諸元
            )
        {
            if (計算諸元.is既設L桝)
            {
                return _Lます計算Service.掘削工_路盤_砕石_掘削List作成(item, 計算諸元);
            }
            else
            {
                return _丸ます計算Service.掘削工_路盤_砕石_掘削List作成(item, 計算諸元);
            }
        }

        /// <summary>
        /// The 遮断砂 roadbed excavation list uses the same is既設L桝 routing and arguments as the
        /// crushed-stone list above.
        /// </summary>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(
            桝断面ViewModel item
            , 桝_計算諸元 計算諸元
            )
        {
            if (計算諸元.is既設L桝)
            {
                return _Lます計算Service.掘削工_路盤_遮断砂_掘削List作成(item, 計算諸元);
            }
            else
            {
                return _丸ます計算Service.掘削工_路盤_遮断砂_掘削List作成(item, 計算諸元);
            }
        }

        /// <summary>
        /// The L helper also receives the new 桝 data and the existing lid code, while the other
        /// helper gets only the existing 桝 data along with the shared arguments.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(
            桝断面ViewModel item
            , 桝_計算諸元 計算諸元
            , int 既設取付管CODE
            , bool is施工単価使用
            , 桝EntityDataModel 既設桝データ
            , 桝EntityDataModel 新設桝データ
            , int 桝_既設桝蓋CODE
            )
        {
            if (計算諸元.is既設L桝)
            {
                return _Lます計算Service.掘削工_路床掘削List作成(item, 計算諸元, 既設取付管CODE, is施工単価使用, 既設桝データ, 新設桝データ, 桝_既設桝蓋CODE);
            }
            else
            {
                return _丸ます計算Service.掘削工_路床掘削List作成(item, 計算諸元, 既設取付管CODE, is施工単価使用, 既設桝データ);
            }
        }

        /// <summary>
        /// Unlike the excavation lists, backfill switches on is新設L桝. Both helpers receive identical
        /// arguments, including the raw string widths and lengths.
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

            if (計算諸元.is新設L桝)
            {
                return _Lます計算Service.埋戻工List作成(item, is施工単価使用, 新設取付管CODE, 桝_掘削幅, 桝_新設基礎幅, 桝_新設基礎延長, 既設桝データ, 新設桝データ, 計算諸元);
            }
            else
            {
                return _丸ます計算Service.埋戻工List作成(item, is施工単価使用, 新設取付管CODE, 桝_掘削幅, 桝_新設基礎幅, 桝_新設基礎延長, 既設桝データ, 新設桝データ, 計算諸元);
            }
        }

        /// <summary>
        /// Restoration has only an L-type builder. When the new 桝 is not L-type, an empty list is
        /// returned without calling _丸ます計算Service.
        /// </summary>
        public List<復旧> 復旧List作成(
            桝断面ViewModel item
            , 桝_計算諸元 計算諸元
        )
        {
            if (計算諸元.is新設L桝)
            {
                return _Lます計算Service.復旧List作成(item, 計算諸元);
            }

            return new List<復旧>();
        }

        #endregion

        #region Member

        /// <summary>
        /// Each 桝計算Service creates its own two helper instances when it is constructed, and every
        /// dispatch method uses these same instances.
        /// </summary>
        private Lます計算Service _Lます計算Service = new Lます計算Service();
        private 丸ます計算Service _丸ます計算Service = new 丸ます計算Service();

        #endregion
    }
}
