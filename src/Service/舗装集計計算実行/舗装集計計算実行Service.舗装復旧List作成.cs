/*
 * Builds the pavement restoration cost lines for one 舗装集計入力 record from the pavement makeup for
 * its 復旧タイプ. It appends a priced line for each filled 表層 and 基層 slot, then either one 不陸整正工 line
 * or the 路盤 lines (Is路盤先行 decides which), then a 瀝青材散布工 line for each slot that has a 瀝青材 code.
 * Quantities come from the self-borne area totals in 計算諸元, and for 仮復旧部 街きょ rows from each row's
 * own area and 砕石厚. Units, price codes and names come from 単価Util lookups keyed by a material code
 * plus the record's 単価区分CODE and 施工区分CODE. The method writes no fields and returns a new list each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

using static 精算システム_維持補修.Const.CommonConst;


namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計計算を行うサービスクラスです。
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算実行.計算BaseService
    {

        #region - 計算 -

        #region - 舗装復旧計算 -

        /// <summary>
        /// 舗装復旧計算を行います。
        /// </summary>
        /// <param name="計算諸元">計算に用いる面積等の諸元</param>
        /// <param name="item">舗装集計入力</param>
        /// <returns>舗装復旧の一覧</returns>
        private List<舗装復旧> 舗装復旧List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Lines are appended in a fixed order: surface layers, binder layers, 路盤 or 不陸整正工,
            // then 瀝青材 spraying for the 舗装 layers and for the 路盤 layers. The list can be empty
            // when no slot is set.
            List<舗装復旧> 舗装復旧List = new List<舗装復旧>();
            // This is the makeup for the chosen 復旧タイプ. All 舗装, 路盤 and 瀝青材 lines below read their
            // material codes and thicknesses from it. A slot whose 名称CODE or 瀝青材CODE is null or
            // empty produces no line.
            var 舗装構成詳細 = 舗装Util.本復旧計算用_復旧タイプ別の舗装構成詳細の取得_舗装復旧(item.舗装構成, item.復旧タイプCODE);

            #region - 舗装 -

            // 表層 １ 
            if (!string.IsNullOrEmpty(舗装構成詳細.表層1_名称CODE))
            {
                // Every layer slot, whether 表層, 基層 or 路盤, converts its stored thickness with
                // 舗装Util.舗装厚の取得, so all layers go through the same conversion before pricing.
                decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.表層1_厚);
                // Every 表層 and 基層 line is priced against 舗装_自己負担面積合計. Create舗装復旧 receives both the
                // thickness and the area, and the key tells the slots apart in the result.
                舗装復旧 舗装復旧 = Create舗装復旧("表層", 舗装構成詳細.表層1_名称CODE, 厚, item.単価区分CODE, item.施工区分CODE, 計算諸元.舗装_自己負担面積合計, 計算Key.舗装復旧_表層1);
                // A layer whose price resolves to 単価設定なし is left out of the list rather than added
                // with an empty price. This is the same rule for every 表層 and 基層 slot.
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    // Nothing reads 舗装復旧List before the return, so the order of the Add calls is
                    // the order of the result.
                    舗装復旧List.Add(舗装復旧);
                }
            }

            // 表層 2 
            if (!string.IsNullOrEmpty(舗装構成詳細.表層2_名称CODE))
            {
                // 表層2 repeats the 表層1 steps with its own thickness, material code and key.
                decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.表層2_厚);
                舗装復旧 舗装復旧 = Create舗装復旧("表層", 舗装構成詳細.表層2_名称CODE, 厚, item.単価区分CODE, item.施工区分CODE, 計算諸元.舗装_自己負担面積合計, 計算Key.舗装復旧_表層2);
                // A 表層2 without a price is dropped even when 表層1 was kept, because each slot is
                // filtered on its own.
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    舗装復旧List.Add(舗装復旧);
                }
            }

            // 基層 １
            if (!string.IsNullOrEmpty(舗装構成詳細.基層1_名称CODE))
            {
                // The 基層 slots repeat the 表層 pattern under the label "基層". Each slot is tested
                // separately, so an empty 基層2 with a filled 基層3 still yields a 基層3 line.
                decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.基層1_厚);
                舗装復旧 舗装復旧 = Create舗装復旧("基層", 舗装構成詳細.基層1_名称CODE, 厚, item.単価区分CODE, item.施工区分CODE, 計算諸元.舗装_自己負担面積合計, 計算Key.舗装復旧_基層1);
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    舗装復旧List.Add(舗装復旧);
                }
            }

            // 基層 ２
            if (!string.IsNullOrEmpty(舗装構成詳細.基層2_名称CODE))
            {
                // 基層2 uses key 舗装復旧_基層2 and the same 舗装 area as every other surface and binder
                // layer.
                decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.基層2_厚);
                舗装復旧 舗装復旧 = Create舗装復旧("基層", 舗装構成詳細.基層2_名称CODE, 厚, item.単価区分CODE, item.施工区分CODE, 計算諸元.舗装_自己負担面積合計, 計算Key.舗装復旧_基層2);
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    舗装復旧List.Add(舗装復旧);
                }
            }

            // 基層 ３
            if (!string.IsNullOrEmpty(舗装構成詳細.基層3_名称CODE))
            {
                // 基層3 follows the same thickness, area and price-filter rules as the other 基層
                // slots.
                decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.基層3_厚);
                舗装復旧 舗装復旧 = Create舗装復旧("基層", 舗装構成詳細.基層3_名称CODE, 厚, item.単価区分CODE, item.施工区分CODE, 計算諸元.舗装_自己負担面積合計, 計算Key.舗装復旧_基層3);
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    舗装復旧List.Add(舗装復旧);
                }
            }

            // 基層 ４
            if (!string.IsNullOrEmpty(舗装構成詳細.基層4_名称CODE))
            {
                // 基層4 is the last binder slot. After it the 路盤 section chooses between 不陸整正工 and
                // per-layer 路盤 lines.
                decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.基層4_厚);
                舗装復旧 舗装復旧 = Create舗装復旧("基層", 舗装構成詳細.基層4_名称CODE, 厚, item.単価区分CODE, item.施工区分CODE, 計算諸元.舗装_自己負担面積合計, 計算Key.舗装復旧_基層4);
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    舗装復旧List.Add(舗装復旧);
                }
            }

            #endregion


            #region - 路盤 -

            // 1.本復旧舗装の復旧の場合 - 不陸整正工面積合計
            if (Is路盤先行(item.復旧タイプCODE))
            {
                // The 不陸整正工 price is looked up by 単価区分CODE alone. No material code and no 施工区分CODE
                // go into it, although 施工区分 is still shown on the line.
                var master = 単価Util.単価情報の取得_不陸整正工(item.単価区分CODE);
                // These three values are assigned on both branches below, so the line built
                // afterwards always has an area and a formula text.
                decimal 路盤面積;
                string 文字;
                string 数式;
                // Equals(0m) compares by value, so a 街きょ total of 0.000 also takes this branch.
                if (計算諸元.街きょ_自己負担面積合計.Equals(0m))
                {
                    // With no 街きょ area, the 不陸整正工 quantity is the 舗装 area alone. For example, a 舗装
                    // total of 12.5 gives 12.5, and the text names only 舗装面積.
                    路盤面積 = 計算諸元.舗装_自己負担面積合計;
                    文字 = $"不陸整正工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                    // 計算式_数式 is left empty here, as it is on every line this method builds.
                    数式 = string.Empty;
                }
                else
                {
                    // Any nonzero 街きょ total is added to the 舗装 total. For example, 12.5 and 3.0
                    // give 15.5. A negative total would reduce the sum, because only exact zero
                    // takes the other branch.
                    路盤面積 = 計算諸元.舗装_自己負担面積合計 + 計算諸元.街きょ_自己負担面積合計;
                    // The text names both areas, so the wording shows which branch produced the
                    // quantity.
                    文字 = $"不陸整正工＝舗装面積＋街きょ面積＝{路盤面積.ConvertTo3DP_Str_計算用()}";
                    数式 = string.Empty;
                }

                // This line has no 単価設定なし check, so it is added whenever this branch runs. In this
                // branch the makeup's 路盤 slots produce no 路盤工 lines, only their 瀝青材 lines further
                // down.
                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.不陸整正工,
                    タイプ = "不陸整正工",
                    計算式_文字 = 文字,
                    計算式_数式 = 数式,
                    式 = 文字,
                    計算値 = 路盤面積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }
            else // 2.街きょ先行(配管等標準工法を除く) - 舗装の路盤面積分
            {
                // 路盤 ① 舗装面積
                if (!string.IsNullOrEmpty(舗装構成詳細.路盤1_名称CODE))
                {
                    // The numbered 路盤 slots are taken in order 1 to 4, each independently, so an
                    // empty slot does not stop later ones.
                    decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.路盤1_厚);
                    // The 路盤 volume uses 路盤_自己負担面積合計, not the 舗装 area, so the 路盤 lines stay
                    // correct when the two areas differ.
                    decimal 体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, 厚);

                    // The same code lookup used for the 瀝青材 lines prices the layer by material
                    // code together with both classification codes.
                    var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤1_名称CODE, item.単価区分CODE, item.施工区分CODE);

                    // If the price master reports 単価設定なし, the layer is dropped silently and the
                    // later layers are still processed.
                    if (master.CIVILコード != 単価Util.単価設定なし)
                    {
                        // The text shows the area, the converted thickness and the 体積 returned by
                        // 計算Util.体積計算. The same 体積 string becomes 計算値, so the displayed result and
                        // the stored quantity match.
                        var 文字 = $"路盤工＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}×{厚.ConvertTo3DP_Str_計算用()}＝{体積.ConvertTo3DP_Str_計算用()}";
                        // 式 is set from 文字 below, so the only formula on this line is the text
                        // form.
                        var 数式 = string.Empty;

                        // Key 舗装復旧_路盤1 belongs to this slot alone, unlike the 仮復旧部 路盤工 lines,
                        // which share one key.
                        舗装復旧List.Add(new 舗装復旧()
                        {
                            Key = 計算Key.舗装復旧_路盤1,
                            タイプ = "路盤",
                            計算式_文字 = 文字,
                            計算式_数式 = 数式,
                            式 = 文字,
                            計算値 = 体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = master.単位,
                            単価 = master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                            CIVILコード = master.CIVILコード
                        });
                    }
                }

                // 路盤 ② 舗装面積
                if (!string.IsNullOrEmpty(舗装構成詳細.路盤2_名称CODE))
                {
                    // 路盤2 is volume-priced against the same 路盤 area as 路盤1, using its own
                    // thickness.
                    decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.路盤2_厚);
                    decimal 体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, 厚);

                    var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤2_名称CODE, item.単価区分CODE, item.施工区分CODE);
                    // As with 路盤1, a missing price drops only this slot.
                    if (master.CIVILコード != 単価Util.単価設定なし)
                    {
                        var 文字 = $"路盤工＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}×{厚.ConvertTo3DP_Str_計算用()}＝{体積.ConvertTo3DP_Str_計算用()}";
                        var 数式 = string.Empty;

                        // The line mirrors the 路盤1 line except for its key 舗装復旧_路盤2.
                        舗装復旧List.Add(new 舗装復旧()
                        {
                            Key = 計算Key.舗装復旧_路盤2,
                            タイプ = "路盤",
                            計算式_文字 = 文字,
                            計算式_数式 = 数式,
                            式 = 文字,
                            計算値 = 体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = master.単位,
                            単価 = master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                            CIVILコード = master.CIVILコード
                        });
                    }
                }

                // 路盤 ③ 舗装面積
                if (!string.IsNullOrEmpty(舗装構成詳細.路盤3_名称CODE))
                {
                    // 路盤3 repeats the steps with its own code, thickness and key 舗装復旧_路盤3.
                    decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.路盤3_厚);
                    decimal 体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, 厚);

                    var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤3_名称CODE, item.単価区分CODE, item.施工区分CODE);
                    if (master.CIVILコード != 単価Util.単価設定なし)
                    {
                        var 文字 = $"路盤工＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}×{厚.ConvertTo3DP_Str_計算用()}＝{体積.ConvertTo3DP_Str_計算用()}";
                        var 数式 = string.Empty;

                        舗装復旧List.Add(new 舗装復旧()
                        {
                            Key = 計算Key.舗装復旧_路盤3,
                            タイプ = "路盤",
                            計算式_文字 = 文字,
                            計算式_数式 = 数式,
                            式 = 文字,
                            計算値 = 体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = master.単位,
                            単価 = master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                            CIVILコード = master.CIVILコード
                        });
                    }
                }

                // 路盤 ④ 舗装面積
                if (!string.IsNullOrEmpty(舗装構成詳細.路盤4_名称CODE))
                {
                    // 路盤4 is the deepest numbered slot. It is handled exactly like the three
                    // above.
                    decimal 厚 = 舗装Util.舗装厚の取得(舗装構成詳細.路盤4_厚);
                    decimal 体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, 厚);

                    var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤4_名称CODE, item.単価区分CODE, item.施工区分CODE);
                    if (master.CIVILコード != 単価Util.単価設定なし)
                    {
                        var 文字 = $"路盤工＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}×{厚.ConvertTo3DP_Str_計算用()}＝{体積.ConvertTo3DP_Str_計算用()}";
                        var 数式 = string.Empty;

                        // After this line the numbered 路盤 slots are done and the optional 仮復旧部 路盤工
                        // lines follow.
                        舗装復旧List.Add(new 舗装復旧()
                        {
                            Key = 計算Key.舗装復旧_路盤4,
                            タイプ = "路盤",
                            計算式_文字 = 文字,
                            計算式_数式 = 数式,
                            式 = 文字,
                            計算値 = 体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = master.単位,
                            単価 = master.単価コード,
                            単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                            CIVILコード = master.CIVILコード
                        });
                    }
                }

                // 配管等標準工法以外 街きょの面積(仮復旧部)分
                if (Is路盤先行(item.復旧タイプCODE) == false && 計算諸元.街きょ_仮復旧部_自己負担面積合計 > 0)
                {
                    // 遮断砂以外の路盤材があれば、街きょ(仮復旧部)ごとに路盤工を集計（配管等標準工法は相当面積とするので除く）
                    舗装構成DataModel 街きょ用舗装構成詳細 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧タイプCODE, true);

                    // CIVIL holds a makeup material code, not a price-master CIVILコード. It is
                    // passed to 単価情報の取得_舗装コード once per 仮復旧部 row below.
                    string CIVIL = "";
                    // The four checks run in order and each match overwrites CIVIL, so the last
                    // non-遮断砂 路盤 material, the deepest listed, is the one priced. If every 路盤 slot
                    // is empty or 遮断砂, CIVIL stays empty and no 仮復旧部 路盤工 line is produced.
                    if (!string.IsNullOrEmpty(街きょ用舗装構成詳細.路盤1_名称CODE) && !舗装Util.is遮断砂(街きょ用舗装構成詳細.路盤1_名称CODE))
                    {
                        CIVIL = 街きょ用舗装構成詳細.路盤1_名称CODE;
                    }
                    // 路盤2 overrides 路盤1 when it qualifies.
                    if (!string.IsNullOrEmpty(街きょ用舗装構成詳細.路盤2_名称CODE) && !舗装Util.is遮断砂(街きょ用舗装構成詳細.路盤2_名称CODE))
                    {
                        CIVIL = 街きょ用舗装構成詳細.路盤2_名称CODE;
                    }
                    // 路盤3 overrides any earlier match.
                    if (!string.IsNullOrEmpty(街きょ用舗装構成詳細.路盤3_名称CODE) && !舗装Util.is遮断砂(街きょ用舗装構成詳細.路盤3_名称CODE))
                    {
                        CIVIL = 街きょ用舗装構成詳細.路盤3_名称CODE;
                    }
                    // 路盤4, when present and not 遮断砂, wins over every earlier slot.
                    if (!string.IsNullOrEmpty(街きょ用舗装構成詳細.路盤4_名称CODE) && !舗装Util.is遮断砂(街きょ用舗装構成詳細.路盤4_名称CODE))
                    {
                        CIVIL = 街きょ用舗装構成詳細.路盤4_名称CODE;
                    }

                    // When no usable material is found, no 街きょ row is read at all, even though the
                    // 仮復旧部 area total was positive.
                    if (!string.IsNullOrWhiteSpace(CIVIL))
                    {
                        // Only 街きょ rows whose 計算タイプ is "仮復旧部" add 路盤工 lines, and each one gets its
                        // own line under the same key 計算Key.本復旧_舗装復旧_路盤工. The volume uses that
                        // row's own 自己負担面積 and 砕石厚.
                        var 舗装集計_街きょ面積DataModelList = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("仮復旧部"));
                        // Rows are enumerated in list order through the Where filter, so the 路盤工
                        // lines appear in the same order as the 仮復旧部 rows.
                        foreach (var 舗装集計_街きょ面積DataModel in 舗装集計_街きょ面積DataModelList)
                        {
                            // 砕石厚 is scaled by 100 before it is multiplied by the area. For
                            // example, a stored 0.15 becomes 15, so an area of 2.000 gives 30.000.
                            // Keep this factor in step with the units of the 砕石厚 field and with
                            // how 計算Util.体積計算 treats 厚 in the 路盤 lines above.
                            decimal 砕石厚 = 舗装集計_街きょ面積DataModel.砕石厚.ConvertToDecimal() * 100;
                            // 面積 is this row's own self-borne area, not a share of
                            // 街きょ_仮復旧部_自己負担面積合計. That total only decides whether the loop runs.
                            decimal 面積 = 舗装集計_街きょ面積DataModel.自己負担面積.ConvertToDecimal();
                            // The product is taken without rounding, so 1.25 × 15 gives 18.75
                            // before ConvertTo3DP_Str_計算用 formats it.
                            decimal 体積 = 面積 * 砕石厚;

                            // The text states the row's own area and scaled 砕石厚, so each line can
                            // be checked against its source row.
                            string 文字 = $"路盤工＝街きょ面積(仮復旧)×基礎砕石厚＝{面積.ConvertTo3DP_Str_計算用()}×{砕石厚.ConvertTo3DP_Str_計算用()}＝{体積.ConvertTo3DP_Str_計算用()}";
                            string 数式 = string.Empty;

                            // Every row looks up the same CIVIL. Unlike the numbered 路盤 slots, the
                            // result is not tested against 単価設定なし, so a line is added even when no
                            // price exists.
                            var master = 単価Util.単価情報の取得_舗装コード(CIVIL, item.単価区分CODE, item.施工区分CODE);

                            // A row with a zero or negative 砕石厚 is skipped. The price lookup above
                            // still runs for it, but nothing is added.
                            if (砕石厚 > 0)
                            {
                                // Every added line reuses Key 本復旧_舗装復旧_路盤工, so a search by Key can
                                // return several entries.
                                舗装復旧List.Add(new 舗装復旧()
                                {
                                    Key = 計算Key.本復旧_舗装復旧_路盤工,
                                    タイプ = "路盤",
                                    計算式_文字 = 文字,
                                    計算式_数式 = 数式,
                                    式 = 文字,
                                    計算値 = 体積.ConvertTo3DP_Str_計算用(),
                                    単価区分 = 単価区分判定(item.単価区分CODE),
                                    施工区分 = 施工区分判定(item.施工区分CODE),
                                    単位 = master.単位,
                                    単価 = master.単価コード,
                                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                                    CIVILコード = master.CIVILコード
                                });
                            }
                        }
                    }
                }
            }

            #endregion


            #region - 舗装 瀝青材散布工 -

            // 表層１
            if (!string.IsNullOrEmpty(舗装構成詳細.表層1_瀝青材CODE))
            {
                // The line's タイプ comes from the 瀝青材 code rather than a fixed label, so material
                // type decides how the line is grouped.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.表層1_瀝青材CODE);

                // A 舗装 spraying line is priced by the whole 舗装 area, not by volume. Thickness
                // plays no part, and each of the six 舗装 spraying slots shows the same area.
                var 文字 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                // This local 式 is the empty formula value for 計算式_数式. The line's 式 property is set
                // from 文字 instead.
                string 式 = string.Empty;

                // Spraying lines are added whatever this lookup returns. There is no 単価設定なし filter
                // as on the 表層, 基層 and numbered 路盤 lines.
                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.表層1_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                // Codes whose CIVILコード starts with "CIVIL-03" get blank 単価区分 and 施工区分, and any
                // other code shows both. Keys 瀝青材散布工1 to 6 follow 表層1, 表層2 and 基層1 to 基層4, and 7
                // to 10 follow 路盤1 to 路盤4.
                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工1,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 表層２
            if (!string.IsNullOrEmpty(舗装構成詳細.表層2_瀝青材CODE))
            {
                // 表層2 spraying is independent of 表層1 spraying and of whether the 表層2 layer itself
                // was kept.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.表層2_瀝青材CODE);

                var 文字 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.表層2_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                // Key 瀝青材散布工2 marks the 表層2 spraying line.
                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工2,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 基層１
            if (!string.IsNullOrEmpty(舗装構成詳細.基層1_瀝青材CODE))
            {
                // The 基層1 spraying line takes key 瀝青材散布工3, continuing the numbering after the two
                // 表層 slots.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.基層1_瀝青材CODE);

                var 文字 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.基層1_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工3,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 基層２
            if (!string.IsNullOrEmpty(舗装構成詳細.基層2_瀝青材CODE))
            {
                // The 基層2 spraying uses key 瀝青材散布工4 and the same 舗装 area.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.基層2_瀝青材CODE);

                var 文字 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.基層2_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工4,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 基層３
            if (!string.IsNullOrEmpty(舗装構成詳細.基層3_瀝青材CODE))
            {
                // The 基層3 spraying uses key 瀝青材散布工5.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.基層3_瀝青材CODE);

                var 文字 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.基層3_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工5,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 基層４
            if (!string.IsNullOrEmpty(舗装構成詳細.基層4_瀝青材CODE))
            {
                // The 基層4 spraying uses key 瀝青材散布工6, the last of the 舗装-area spraying lines.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.基層4_瀝青材CODE);

                var 文字 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.基層4_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工6,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            #endregion


            #region - 路盤 瀝青材散布工 -

            // 路盤1
            if (!string.IsNullOrEmpty(舗装構成詳細.路盤1_瀝青材CODE))
            {
                // 路盤 spraying lines use 路盤_自己負担面積合計 instead of the 舗装 area. They are built on both
                // 路盤 branches, so they appear even when 不陸整正工 replaced the 路盤 layer lines.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.路盤1_瀝青材CODE);
                var 文字 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                // The 路盤 spraying lookup ignores whether the 路盤1 layer itself had a price.
                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤1_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工7,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 路盤2
            if (!string.IsNullOrEmpty(舗装構成詳細.路盤2_瀝青材CODE))
            {
                // 路盤2 spraying uses key 瀝青材散布工8.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.路盤2_瀝青材CODE);
                var 文字 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤2_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工8,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 路盤3
            if (!string.IsNullOrEmpty(舗装構成詳細.路盤3_瀝青材CODE))
            {
                // 路盤3 spraying uses key 瀝青材散布工9.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.路盤3_瀝青材CODE);
                var 文字 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤3_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工9,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            // 路盤4
            if (!string.IsNullOrEmpty(舗装構成詳細.路盤4_瀝青材CODE))
            {
                // 路盤4 spraying uses key 瀝青材散布工10, the highest spraying key this method assigns.
                string タイプ = 舗装Util.瀝青材料タイプの取得(舗装構成詳細.路盤4_瀝青材CODE);

                var 文字 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                string 式 = string.Empty;

                var master = 単価Util.単価情報の取得_舗装コード(舗装構成詳細.路盤4_瀝青材CODE, item.単価区分CODE, item.施工区分CODE);

                舗装復旧List.Add(new 舗装復旧()
                {
                    Key = 計算Key.瀝青材散布工10,
                    タイプ = タイプ,
                    計算式_文字 = 文字,
                    計算式_数式 = 式,
                    式 = 文字,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(item.単価区分CODE),
                    施工区分 = master.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(item.施工区分CODE),
                    単位 = master.単位,
                    単価 = master.単価コード,
                    単価名称 = 単価Util.単価名称の取得(master.CIVILコード),
                    CIVILコード = master.CIVILコード
                });
            }

            #endregion


            // Callers get the lines in append order: layer lines, then 不陸整正工 or 路盤 lines, then the
            // 舗装 spraying lines and finally the 路盤 spraying lines.
            return 舗装復旧List;
        }

        #endregion

        #endregion

    }
}
