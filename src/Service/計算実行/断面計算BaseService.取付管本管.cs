/*
 * Holds the calculation helpers shared by attachment-pipe and main-pipe sections, working against
 * IBase取付管本管断面ViewModel. 取付管本管_計算諸元作成 builds the base figures. ブロック系_計算諸元作成 extends them with
 * layer thicknesses, and U字溝_計算諸元作成 extends those again with the channel's hollow dimensions and
 * concrete area. The List helpers only format these figures into 計算諸元 rows or priced 舗装版破砕工 and 復旧
 * rows, so each one expects the object produced earlier by the matching builder.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 計算諸元データ = 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 取付管断面・本管断面で共通の計算諸元と復旧（取付管断面ViewModel・本管断面ViewModelのどちらでも使う）
    /// </summary>
    public partial class 断面計算BaseService
    {
        /// <summary>
        /// 掘削幅・掘削延長・掘削深と面積の計算諸元を作成する。断面の掘削幅が空なら基本の掘削幅を使う
        /// </summary>
        protected T 取付管本管_計算諸元作成<T>(string 基本_掘削幅, IBase取付管本管断面ViewModel vm) where T : 計算諸元データ.取付管_本管断面Base, new()
        {
            decimal 掘削幅 = string.IsNullOrWhiteSpace(vm.掘削幅) ? 基本_掘削幅.ConvertTo3DP_計算用() : vm.掘削幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = vm.掘削延長.ConvertTo3DP_計算用();
            decimal 舗装控除面積 = vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // Example: 掘削幅 1.200 and 掘削延長 3.000 give 3.600. With 舗装控除面積 0.600, 舗装版破砕面積 and 復旧面積
            // are both 3.000, while 埋戻面積 stays at the full 3.600.
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);

            // No lower bound is applied, so a 舗装控除面積 larger than 掘削面積 yields negative crushing and
            // restoration areas.
            return new T
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 掘削面積 - 舗装控除面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 掘削面積,
                復旧面積 = 掘削面積 - 舗装控除面積,
            };
        }

        /// <summary>
        /// ブロック系（L形側溝・境界ブロック・植栽ブロック・歩道止石・U字溝）の計算諸元を作成する。
        /// ブロック面積＝掘削幅×掘削延長－舗装控除面積、総厚＝ブロック厚＋基礎Co厚＋砕石厚
        /// </summary>
        protected T ブロック系_計算諸元作成<T>(string 基本_掘削幅, IBase取付管本管断面ViewModel vm, string ブロック厚, string 基礎Co厚, string 砕石厚, int ブロック施工タイプ) where T : 計算諸元データ.ブロック系断面Base, new()
        {
            T 計算諸元 = 取付管本管_計算諸元作成<T>(基本_掘削幅, vm);
            // ブロック面積 reuses the restoration area, which is the dug area less the paving deduction.
            計算諸元.ブロック面積 = 計算諸元.復旧面積;
            計算諸元.ブロック厚 = ブロック厚.ConvertTo3DP_計算用();
            計算諸元.基礎Co厚 = 基礎Co厚.ConvertTo3DP_計算用();
            計算諸元.砕石厚 = 砕石厚.ConvertTo3DP_計算用();
            // Example: ブロック厚 0.150, 基礎Co厚 0.100 and 砕石厚 0.100 give 総厚 0.350.
            計算諸元.総厚 = 計算諸元.ブロック厚 + 計算諸元.基礎Co厚 + 計算諸元.砕石厚;
            計算諸元.ブロック施工タイプ = ブロック施工タイプ;
            return 計算諸元;
        }

        /// <summary>
        /// 掘削幅・掘削延長と平均掘削深の行（どの断面にも付く先頭の2行）
        /// </summary>
        protected List<計算諸元> 取付管本管_計算諸元List作成(計算諸元データ.取付管_本管断面Base 計算諸元)
        {
            // The average is taken from Cal_平均掘削深 and not recomputed here, so the printed sum only
            // documents it.
            return new List<計算諸元>
            {
                new 計算諸元 { 式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}", 単位 = 単位.長さm },
                new 計算諸元
                {
                    式 = "平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine
                        + $"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                },
            };
        }

        /// <summary>
        /// 掘削面積＝埋戻面積の行
        /// </summary>
        protected 計算諸元 掘削面積_計算諸元(計算諸元データ.取付管_本管断面Base 計算諸元)
        {
            return new 計算諸元 { 式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}", 単位 = 単位.面積 };
        }

        /// <summary>
        /// ブロック系の計算諸元List（ブロック面積・掘削面積・復旧面積・各層の厚）
        /// </summary>
        protected List<計算諸元> ブロック系_計算諸元List作成(計算諸元データ.ブロック系断面Base 計算諸元, string ブロック名称)
        {
            var list = 取付管本管_計算諸元List作成(計算諸元);
            // The same width×length−deduction text serves both the block-area row and the
            // restoration-area row, since both values are the same figure.
            string 面積式 = $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}";
            list.Add(new 計算諸元 { 式 = "ブロック面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + $"{面積式}＝{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}", 単位 = 単位.面積 });
            list.Add(掘削面積_計算諸元(計算諸元));
            // This row carries a Key and 計算諸元用_計算値, which exposes the restoration area as a value
            // as well as text.
            list.Add(new 計算諸元
            {
                Key = CommonConst.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = "復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + $"{面積式}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });
            // The thickness row is added last, and U字溝_計算諸元List作成 depends on that position when it
            // replaces it.
            list.Add(new 計算諸元
            {
                式 = $"{ブロック名称} ブロック厚＝{計算諸元.ブロック厚.ConvertTo3DP_Str_計算用()} 基礎Co厚＝{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()} 基礎砕石厚＝{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}"
                    + Environment.NewLine + $"      総厚＝{計算諸元.総厚.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm
            });
            return list;
        }

        /// <summary>
        /// ブロック系の復旧List。設置工は掘削幅で計上し、ブロック施工タイプが1（新設）のときだけ材料を1つ計上する
        /// </summary>
        protected List<復旧> ブロック系_復旧List作成(IBase取付管本管断面ViewModel item, 計算諸元データ.ブロック系断面Base 計算諸元,
            CommonConst.計算Key 設置工Key, string 設置工名称, 単価EntityDataModel 設置工単価,
            CommonConst.計算Key 材料Key, string 材料名称, Func<単価EntityDataModel> 材料単価の取得)
        {
            // Installation is measured by 掘削幅 alone, so 掘削幅 1.200 bills 1.200 whatever the length.
            string 計算式_文字 = $"{設置工名称}工＝掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}";
            var list = new List<復旧>
            {
                new 復旧
                {
                    Key = 設置工Key,
                    タイプ = 設置工名称,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = string.Empty,
                    式 = 計算式_文字,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 設置工単価.単位,
                    単価 = 設置工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(設置工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 設置工単価.CIVILコード,
                }
            };

            // Material is billed as one unit and only for ブロック施工タイプ 1; any other value yields just
            // the installation row.
            if (計算諸元.ブロック施工タイプ.Equals(1))
            {
                // Invoked here so that the material price is looked up only when it is needed.
                単価EntityDataModel 材料単価 = 材料単価の取得();
                // This row leaves the formula texts and the 単価区分 and 施工区分 fields unset.
                list.Add(new 復旧
                {
                    Key = 材料Key,
                    タイプ = 材料名称,
                    計算値 = "1",
                    単位 = 材料単価.単位,
                    単価 = 材料単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(材料単価.CIVILコード),
                    CIVILコード = 材料単価.CIVILコード,
                });
            }
            return list;
        }

        /// <summary>
        /// 特殊堀の計算諸元List（掘削幅は特殊堀幅、掘削深は特殊堀高）
        /// </summary>
        protected List<計算諸元> 特殊堀_計算諸元List作成(Model.ViewModel.計算実行.タイプ.計算諸元データ.Base計算諸元 計算諸元)
        {
            // There are two rows only; the depth shown is 掘削深, and no averaged depth or paving
            // figures are listed.
            return new List<計算諸元>
            {
                new 計算諸元 { 式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}  掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}", 単位 = 単位.長さm },
                new 計算諸元 { 式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}", 単位 = 単位.面積 },
            };
        }

        #region U字溝

        /// <summary>
        /// U字溝の計算諸元。U字溝面積はU字溝の断面のCo面積（(内空幅＋U字溝厚×2)×(内空高＋U字溝厚)－内空幅×内空高）、
        /// 総厚は内空高＋U字溝厚＋基礎Co厚＋基礎砕石厚
        /// </summary>
        protected 計算諸元データ.取付管断面.U字溝_計算諸元 U字溝_計算諸元作成(string 基本_掘削幅, IBase取付管本管断面ViewModel vm)
        {
            // U字溝_U字構厚 is passed as ブロック厚, and ブロック施工タイプ is fixed at 1.
            var 計算諸元 = ブロック系_計算諸元作成<計算諸元データ.取付管断面.U字溝_計算諸元>(基本_掘削幅, vm, vm.U字溝_U字構厚, vm.U字溝_基礎Co厚, vm.U字溝_砕石厚, 1);
            計算諸元.Co厚 = 計算諸元.ブロック厚;
            計算諸元.内空幅 = vm.U字溝_内空幅.ConvertTo3DP_計算用();
            計算諸元.内空高 = vm.U字溝_内空高.ConvertTo3DP_計算用();
            // This is the outer rectangle minus the hollow. Example: 内空幅 0.300, 内空高 0.300 and Co厚
            // 0.100 give 0.500×0.400−0.300×0.300 = 0.110.
            計算諸元.U字溝面積 = 計算Util.面積計算(計算諸元.内空幅 + 計算諸元.Co厚 * 2, 計算諸元.内空高 + 計算諸元.Co厚) - 計算Util.面積計算(計算諸元.内空幅, 計算諸元.内空高);
            // Replaces the ブロック系 total so the hollow height is included. For example,
            // 0.300+0.100+0.100+0.100 = 0.600 when the base Co and gravel are 0.100 each.
            計算諸元.総厚 = 計算諸元.内空高 + 計算諸元.Co厚 + 計算諸元.基礎Co厚 + 計算諸元.砕石厚;
            return 計算諸元;
        }

        protected List<計算諸元> U字溝_計算諸元List作成(計算諸元データ.取付管断面.U字溝_計算諸元 計算諸元)
        {
            var list = ブロック系_計算諸元List作成(計算諸元, "U字溝");
            // Replaces the generic thickness row, which ブロック系_計算諸元List作成 adds last, with one that
            // lists the channel dimensions.
            list[list.Count - 1] = new 計算諸元
            {
                式 = $"U字溝 U字溝厚＝{計算諸元.Co厚.ConvertTo3DP_Str_計算用()} 内空幅＝{計算諸元.内空幅.ConvertTo3DP_Str_計算用()} 内空高＝{計算諸元.内空高.ConvertTo3DP_Str_計算用()} 基礎Co厚＝{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()} 基礎砕石厚＝{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}"
                    + Environment.NewLine + $"      総厚＝内空高＋U字溝厚＋基礎Co厚＋基礎砕石厚＝{計算諸元.総厚.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm
            };
            // The U字溝面積 row is appended after all the shared rows.
            list.Add(new 計算諸元
            {
                式 = "U字溝面積＝(内空幅＋U字溝厚×2)×(内空高＋U字溝厚)－内空幅×内空高" + Environment.NewLine
                    + $"({計算諸元.内空幅.ConvertTo3DP_Str_計算用()}＋{計算諸元.Co厚.ConvertTo3DP_Str_計算用()}×2)×({計算諸元.内空高.ConvertTo3DP_Str_計算用()}＋{計算諸元.Co厚.ConvertTo3DP_Str_計算用()})－{計算諸元.内空幅.ConvertTo3DP_Str_計算用()}×{計算諸元.内空高.ConvertTo3DP_Str_計算用()}＝{計算諸元.U字溝面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });
            return list;
        }

        /// <summary>
        /// U字溝のこわし（U字溝面積×掘削幅）と基礎Coこわし（ブロック面積×基礎Co厚）、それぞれの処分
        /// </summary>
        protected List<舗装版破砕工> U字溝_舗装版破砕工List作成(IBase取付管本管断面ViewModel item, 計算諸元データ.取付管断面.U字溝_計算諸元 計算諸元)
        {
            var こわし工単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
            // Disposal is priced as "Co" under アスコン等処分工.
            var 処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
            // Example: U字溝面積 0.110 and 掘削幅 1.200 give 0.132 of wall concrete to break.
            decimal U字溝こわし量 = 計算Util.体積計算(計算諸元.U字溝面積, 計算諸元.掘削幅);
            decimal 基礎Coこわし量 = 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.基礎Co厚);

            var list = new List<舗装版破砕工>();
            // Each tuple yields a breaking row and then its disposal row, giving four rows: wall
            // breaking, wall disposal, base breaking, base disposal. All four share one breaking
            // price and one disposal price.
            foreach (var (key, 処分key, タイプ, 文字, 数式, 量) in new[]
            {
                (CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工, CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工, "Coこわし",
                    "U字溝面積×掘削幅", $"{計算諸元.U字溝面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}", U字溝こわし量),
                (CommonConst.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工, CommonConst.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし_アスコン等処分工, "基礎Coこわし",
                    "ブロック面積×基礎Co厚", $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()}", 基礎Coこわし量),
            })
            {
                string 計算式_数式 = $"{数式}＝{量.ConvertTo3DP_Str_計算用()}";
                list.Add(new 舗装版破砕工
                {
                    Key = key,
                    タイプ = タイプ + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 文字,
                    計算式_数式 = 計算式_数式,
                    式 = 文字 + Environment.NewLine + 計算式_数式,
                    計算値 = 量.ConvertTo3DP_Str_計算用(),
                    単位 = こわし工単価.単位,
                    単価 = こわし工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(こわし工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = こわし工単価.CIVILコード
                });
                // The disposal quantity equals the broken volume, and both disposal rows show the
                // same formula text.
                list.Add(new 舗装版破砕工
                {
                    Key = 処分key,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 量.ConvertTo3DP_Str_計算用(),
                    単位 = 処分工単価.単位,
                    単価 = 処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(処分工単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 処分工単価.CIVILコード
                });
            }
            return list;
        }

        /// <summary>
        /// U字溝の復旧：コンクリート工（U字溝面積×掘削幅＋ブロック面積×基礎Co厚）、型枠工（内外の側面）、路盤工（ブロック面積）
        /// </summary>
        protected List<復旧> U字溝_復旧List作成(IBase取付管本管断面ViewModel item, 計算諸元データ.取付管断面.U字溝_計算諸元 計算諸元)
        {
            // These are the same two volumes as in the breaking list, now billed as new concrete.
            // For example, 0.132 + 3.000×0.100 = 0.432.
            decimal コンクリート量 = 計算Util.体積計算(計算諸元.U字溝面積, 計算諸元.掘削幅) + 計算Util.体積計算(計算諸元.ブロック面積, 計算諸元.基礎Co厚);
            // Example: 内空高 0.300, Co厚 0.100 and 掘削幅 1.200 give (0.300+0.300+0.100)×2×1.200 =
            // 1.680.
            decimal 型枠面積 = 計算Util.面積計算((計算諸元.内空高 + 計算諸元.内空高 + 計算諸元.Co厚) * 2, 計算諸元.掘削幅);
            var list = new List<復旧>();
            // Three rows are made in order: concrete, formwork, subbase. The subbase quantity is
            // ブロック面積 itself, and its text restates width×length−deduction.
            foreach (var (key, タイプ, 単価, 文字, 数式, 量) in new[]
            {
                (CommonConst.計算Key.U字溝_コンクリート工, "U字溝" + Environment.NewLine + "コンクリート工", 単価Util.単価情報の取得_U字溝_コンクリート工(item.単価区分CODE),
                    "U字溝面積×掘削幅＋ブロック面積×基礎Co厚",
                    $"{計算諸元.U字溝面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}＋{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()}", コンクリート量),
                (CommonConst.計算Key.U字溝_型枠工, "U字溝" + Environment.NewLine + "型枠工", 単価Util.単価情報の取得_U字溝_型枠工(item.単価区分CODE),
                    "(内空高＋内空高＋U字溝厚)×2×掘削幅",
                    $"({計算諸元.内空高.ConvertTo3DP_Str_計算用()}＋{計算諸元.内空高.ConvertTo3DP_Str_計算用()}＋{計算諸元.Co厚.ConvertTo3DP_Str_計算用()})×2×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}", 型枠面積),
                (CommonConst.計算Key.U字溝_路盤工, "U字溝" + Environment.NewLine + "路盤工", 単価Util.単価情報の取得_U字溝_路盤工(item.単価区分CODE),
                    "掘削幅×掘削延長－舗装控除面積", $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}", 計算諸元.ブロック面積),
            })
            {
                string 計算式_数式 = $"{数式}＝{量.ConvertTo3DP_Str_計算用()}";
                // Each row carries the price's unit, code and CIVIL code plus the item's 単価区分 and
                // 施工区分.
                list.Add(new 復旧
                {
                    Key = key,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 計算式_数式,
                    式 = 文字 + Environment.NewLine + 計算式_数式,
                    計算値 = 量.ConvertTo3DP_Str_計算用(),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 単価.CIVILコード
                });
            }
            return list;
        }

        #endregion
    }
}
