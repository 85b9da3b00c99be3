/*
 * Builds the calculation view model for one whole 桝 entry from 桝取本入力ViewModel input: a 桝設置工 row, a
 * block of 山留工 rows and a list of 材料 rows. CreateViewModel returns an empty model when there are
 * no 桝断面 sections. Otherwise it first takes the deepest 掘削深 among the sections whose 路面状況 is 桝,
 * and passes that depth only to the 山留工 step. 山留工List作成 builds four candidate rows for the chosen
 * 山留タイプ, 山留工の選択 marks the one row that matches the depth, and 山留工の共通項目の設定 then rewrites the unit,
 * 区分 and price codes on every row. 材料List作成 gathers rows from the 桝, lid and composite unit-price
 * lookups, from replaced connection pipes and, for some L型 桝, from the side-ditch block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.CommonConst;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝全体;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// Declares no fields of its own, so each call works only from its argument and from the static
    /// lookups in 単価Util, 桝Util and CacheDataStore.
    /// </summary>
    public class 桝全体計算Service : 計算BaseService
    {
        /// <summary>
        /// 計算ビューモデルの作成 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public 桝全体計算ViewModel CreateViewModel(桝取本入力ViewModel data)
        {
            var vm = new 桝全体計算ViewModel();
            // With no sections no list is built at all, so even the 材料 rows from the 桝 and lid
            // lookups are left out.
            if (!data.桝断面List.Any())
            {
                return vm;
            }

            // This depth is used only to pick the 山留工 row. It is 0 when no section is a 桝 section,
            // which selects the 1.5m row.
            var _掘削深 = 計算諸元_桝掘削深_取得(data.桝断面List);

            vm.桝設置工List = 桝設置工List作成(data);

            vm.山留工List = 山留工List作成(data, _掘削深);

            vm.材料List = 材料List作成(data);

            return vm;
        }

        /// <summary>
        /// 計算諸元の取得(最大の掘削深・掘り上がり深/雨水桝、汚水桝共通)
        /// </summary>
        /// <param name="桝断面List"></param>
        /// <returns></returns>
        private decimal 計算諸元_桝掘削深_取得(List<桝断面ViewModel> 桝断面List)
        {
            // Example: sections at 1.2 (桝), 1.8 (桝) and 2.4 (another 路面状況) give 1.8, because the
            // 2.4 section is filtered out before Max.
            try
            {
                // 桝なし断面の掘削深は計算に含めない
                return 桝断面List.Where(a => a.路面状況CODE.Equals((int)CommonConst.桝_路面状況.桝)).Select(a => a.掘削深.ConvertToDecimal()).Max();
            }
            catch (InvalidOperationException)
            {
                // Max over an empty decimal sequence throws InvalidOperationException. That
                // happens when no section has the 桝 路面状況, and the depth then counts as 0.
                return 0;
            }
        }


        /// <summary>
        /// 桝設置工リストの作成
        /// </summary>
        /// <param name="桝取本入力Data"></param>
        /// <returns></returns>
        private List<桝設置工> 桝設置工List作成(桝取本入力ViewModel 桝取本入力Data)
        {
            List<桝設置工> list桝設置工 = new();

            // 桝断面がない場合は実施しない
            if (!桝取本入力Data.桝断面List.Any())
            {
                return list桝設置工;
            }

            // The price lookup is keyed on the new 桝 code, the unit-price class code and the work
            // class code, so changing any of them changes the row's unit and codes.
            var 単価情報 = 単価Util.単価情報の取得_桝設置工(桝取本入力Data.桝_新設桝CODE, 桝取本入力Data.桝_単価区分CODE, 桝取本入力Data.桝_施工区分CODE);
            // The quantity is fixed at one installation per entry, whatever the number of
            // sections.
            list桝設置工.Add(new 桝設置工
            {
                Key = 計算Key.桝設置工,
                計算式_文字 = "桝設置工＝1",
                計算式_数式 = string.Empty,
                タイプ = "桝設置工",
                式 = "桝設置工＝1",
                計算値 = "1",
                単価区分 = 桝情報_単価区分(桝取本入力Data),
                施工区分 = 桝情報_施工区分(桝取本入力Data),
                単位 = 単価情報.単位,
                単価 = 単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                CIVILコード = 単価情報.CIVILコード
            });

            return list桝設置工;
        }

        /// <summary>
        /// Returns true only for codes 1 to 14 and 16 to 17, which are tested as two range checks
        /// joined with Any. For example, 15 gives false and 16 gives true.
        /// </summary>
        private bool 桝蓋桝本体_材料費計上の判定(int 公ます_新設桝CODE)
        {
            // |1～　14          |新設桝/街渠1号桝
            // |16～　17         |新設桝/小型木蓋桝,小型レキ桝
            if (new[] { 1 <= 公ます_新設桝CODE && 公ます_新設桝CODE <= 14, 16 <= 公ます_新設桝CODE && 公ます_新設桝CODE <= 17}.Any(a => a))
            {
                return true;
            }
           
            return false;
        }

        private List<山留工> 山留工List作成(桝取本入力ViewModel 桝取本入力Data, decimal 桝_掘削深)
        {
            List<山留工> list山留工 = new();

            // Each case that goes on to selection must add exactly four rows, in the order 1.5m,
            // 2.0m, 2.5m and deeper, because 山留工の選択 sets its flags by positions 0 to 3.
            switch (桝取本入力Data.桝_山留タイプCODE)
            {
                // |0       |なし
                // |1       |軽量鋼矢板建込工
                // |2       |軽量鋼矢板圧入工
                case 0:
                    // Returning here skips both the selection and the common settings, so type 0
                    // yields no 山留工 rows.
                    return list山留工;
                case 1:
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板建込工_1_5,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 1.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 1.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-16-001"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-001"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-001"),
                        CIVILコード = "CIVIL-16-001"
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板建込工_2_0,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 2.0m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 2.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-16-002"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-002"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-002"),
                        CIVILコード = "CIVIL-16-002"
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板建込工_2_5,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 2.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 2.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-16-003"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-003"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-003"),
                        CIVILコード = "CIVIL-16-003"
                    });
                    // The last row reuses CIVIL-16-003, the 2.5m code. Depths over 2.5m therefore
                    // start from the same price code until 山留工の共通項目の設定 converts it by 区分.
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板建込工_2_5over,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 2.5m以上)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 2.5m以上)",
                        単位 = 単価Util.単位の取得("CIVIL-16-003"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-003"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-003"),
                        CIVILコード = "CIVIL-16-003"
                    });
                    break;
                case 2:
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_1_5,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-16-004"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-004"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-004"),
                        CIVILコード = "CIVIL-16-004"
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_2_0,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-16-005"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-005"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-005"),
                        CIVILコード = "CIVIL-16-005"
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_2_5,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-16-006"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-006"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-006"),
                        CIVILコード = "CIVIL-16-006"
                    });
                    // The two-stage 3.0m row reuses CIVIL-16-006 and is the row picked for any
                    // depth over 2.5m.
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_3_0over,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-16-006"),
                        単価 = 単価Util.単価コードの取得("CIVIL-16-006"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-16-006"),
                        CIVILコード = "CIVIL-16-006"
                    });
                    break;
            }

            // Unlike the depth, lengths are summed over every section, including those that are
            // not 桝 sections. Example: 3.2 and 1.8 give 5.0.
            var 延長合計 = 桝取本入力Data.桝断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum();

            // Selection writes the quantities and the 式 text first. The common settings then
            // overwrite 単位, 単価 and CIVILコード on all four rows, including the unselected ones.
            山留工の選択(桝_掘削深, 延長合計, list山留工, 桝取本入力Data.桝_山留タイプCODE);
            山留工の共通項目の設定(桝取本入力Data, list山留工);

            return list山留工;
        }

        private List<材料> 材料List作成(桝取本入力ViewModel 桝取本入力Data)
        {
            // 桝本体布設=「桝」の時に確認できる材料の数量
            var 桝材料のデータリスト = 桝Util.桝材料のデータの取得(桝取本入力Data.桝_新設桝CODE);

            // 桝蓋の材料
            var 桝蓋材料のデータ = 桝Util.桝蓋材料のデータの取得(桝取本入力Data.桝_新設桝CODE, 桝取本入力Data.桝_新設桝蓋CODE);

            // 対象製品桝なし場合、Co蓋で再度検索をかける
            var 桝複合単価材料 = 桝Util.桝複合単価材料の取得(桝取本入力Data.桝_新設桝CODE, 桝取本入力Data.桝_新設桝蓋CODE);
            // When no composite material exists for the chosen lid, the lookup is retried with the
            // Co蓋 code. The retry is skipped when the lid already is Co蓋, since it would repeat
            // the same query.
            if (string.IsNullOrWhiteSpace(桝複合単価材料))
            {
                // Co蓋.GetHashCode() yields the enum's integer value, which is what the lid code is
                // compared with and passed as.
                if (桝取本入力Data.桝_新設桝蓋CODE != 桝蓋.Co蓋.GetHashCode())
                {
                    桝複合単価材料 = 桝Util.桝複合単価材料の取得(桝取本入力Data.桝_新設桝CODE, 桝蓋.Co蓋.GetHashCode());
                }
            }

            List<材料> list材料 = new();

            // A composite row is added at most once, always first in the list, with a quantity of
            // one.
            if (!string.IsNullOrWhiteSpace(桝複合単価材料))
            {
                var 桝複合単価情報 = 単価Util.単価情報の取得(桝複合単価材料);
                list材料.Add(new 材料
                {
                    Key = 計算Key.材料,
                    式 = 単価Util.単価名称の取得(桝複合単価情報.CIVILコード),
                    計算値 = "1.000",
                    単位 = 桝複合単価情報.単位,
                    単価 = 桝複合単価情報.単価コード,
                    CIVILコード = 桝複合単価情報.CIVILコード,
                    デフォルト材料単価フラグ = true,
                    デフォルト材料CIVILコード = 桝複合単価情報.CIVILコード
                });
            }

            // Lid materials get one row each at quantity 1.000 with 清算値 "0". A null or empty
            // result adds nothing.
            if (桝蓋材料のデータ != null && 桝蓋材料のデータ.Any())
            {
                foreach (var data in 桝蓋材料のデータ)
                {
                    list材料.Add(new 材料
                    {
                        Key = 計算Key.材料,
                        式 = 単価Util.単価名称の取得(data.Key),
                        計算値 = "1.000",
                        清算値 = "0",
                        単位 = 単価Util.単位の取得(data.Key),
                        単価 = 単価Util.単価コードの取得(data.Key),
                        CIVILコード = data.Key,
                        デフォルト材料単価フラグ = true,
                        デフォルト材料CIVILコード = data.Key
                    });
                }
            }

            // 桝の材料集計値リスト
            foreach (var data in 桝材料のデータリスト)
            {
                // This is a string comparison, so only the exact text "0" is skipped. A zero
                // written another way, such as "0.000", still adds a row.
                if (data.Value == "0")
                {
                    continue;
                }
                // Here the quantity is the lookup value taken as is, not a fixed 1.000.
                list材料.Add(new 材料
                {
                    Key = 計算Key.材料,
                    式 = 単価Util.単価名称の取得(data.Key),
                    計算値 = data.Value,
                    清算値 = "0",
                    単位 = 単価Util.単位の取得(data.Key),
                    単価 = 単価Util.単価コードの取得(data.Key),
                    CIVILコード = data.Key,
                    デフォルト材料単価フラグ = true,
                    デフォルト材料CIVILコード = data.Key
                });
            }

            // 布設替 付け替え布設管リストを単価情報を取得
            var 布設替取付管リスト = new List<布設替取付管DataModel>();
            // Replaced pipes are collected from every section, not only from 桝 sections, before
            // the cache lookup.
            foreach (var data in 桝取本入力Data.桝断面List)
            {
                布設替取付管リスト.AddRange(Deserialize布設替取付管(data.布設替取付管List));
            }

            if (布設替取付管リスト.Any())
            {
                foreach (var data in 布設替取付管リスト)
                {
                    int key = data.Id;
                    // A pipe Id with no match in the cached 管List adds no row.
                    管EntityDataModel 管 = CacheDataStore.管List.FirstOrDefault(a => a.ID == key);
                    if (!string.IsNullOrWhiteSpace(管?.材料))
                    {
                        // Every row carries a per-pipe quantity of one unit. A row is added for
                        // each pipe that has a material. For example, three pipes give three rows,
                        // each with "1.000".
                        list材料.Add(new 材料
                        {
                            Key = 計算Key.材料,
                            式 = 単価Util.単価名称の取得(管.材料),
                            計算値 = "1.000",
                            単位 = 単価Util.単位の取得(管.材料),
                            単価 = 単価Util.単価コードの取得(管.材料),
                            CIVILコード = 管.材料,
                            デフォルト材料単価フラグ = true,
                            デフォルト材料CIVILコード = 管.材料
                        });
                    }
                }
            }

            // 路面状況が桝の最初の断面を取得
            桝断面ViewModel first桝断面データ = 桝取本入力Data.桝断面List.FirstOrDefault(a => a.路面状況CODE == 桝_路面状況.桝.GetHashCode());

            // Both tests look only at the new 桝 code. The block row below needs an L型 code that is
            // not also 小L型.
            bool l型 = 桝Util.IsL型桝(桝取本入力Data.桝_新設桝CODE);
            bool 小L形桝 = 桝Util.Is小L型桝(桝取本入力Data.桝_新設桝CODE);

            if (first桝断面データ != null && l型 && !小L形桝)
            {
                // Only the first 桝 section's side-ditch settings count. The row is added when that
                // section sets L形こわし to 1 and has a nonzero block code, which selects the price.
                if (first桝断面データ.桝_L型側溝_L形こわしCODE == 1 && first桝断面データ.桝_L型側溝_ブロックCODE != 0)
                {
                    var 単価データ = 単価Util.単価情報の取得_L形側溝材料(first桝断面データ.桝_L型側溝_ブロックCODE);
                    list材料.Add(new 材料
                    {
                        Key = 計算Key.材料,
                        式 = 単価Util.単価名称の取得(単価データ.CIVILコード),
                        計算値 = "1.000",
                        単位 = 単価データ.単位,
                        単価 = 単価データ.単価コード,
                        CIVILコード = 単価データ.CIVILコード,
                        デフォルト材料単価フラグ = true,
                        デフォルト材料CIVILコード = 単価データ.CIVILコード
                    });
                }
            }

            // Rows come out in a fixed order: composite, lid, 桝 materials, pipes, then the L形
            // block.
            return list材料;
        }

        /// <summary>
        /// 山留工の選択
        /// </summary>
        /// <param name="計算諸元_桝掘削深"></param>
        /// <param name="延長合計"></param>
        /// <param name="list山留工"></param>
        /// <param name="山留タイプCODE"></param>
        private void 山留工の選択(decimal 計算諸元_桝掘削深, decimal 延長合計, List<山留工> list山留工, int 山留タイプCODE)
        {
            // The four ranges cover every decimal and each branch returns, so exactly one row is
            // selected. Example: a depth of 2.3 falls in the third branch and selects row 2, the
            // 2.5m item.
            if (計算諸元_桝掘削深 <= decimal.Parse("1.5"))
            {
                list山留工[0].選択フラグ = true;
                // Only the selected row gets the summed length as its quantity. The other three
                // rows get 清算値 "0".
                list山留工[0].計算値 = 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[1].清算値 = "0";
                list山留工[2].清算値 = "0";
                list山留工[3].清算値 = "0";

                // Appending "＝" and the formatted length to both 式 and 計算式_文字 turns the row's
                // label into a shown equation.
                list山留工[0].式 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[0].計算式_文字 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                return;
            }
            else if (計算諸元_桝掘削深 > decimal.Parse("1.5") && 計算諸元_桝掘削深 <= decimal.Parse("2.0"))
            {
                list山留工[1].選択フラグ = true;
                list山留工[1].計算値 = 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[0].清算値 = "0";
                list山留工[2].清算値 = "0";
                list山留工[3].清算値 = "0";

                list山留工[1].式 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[1].計算式_文字 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                return;
            }
            else if (計算諸元_桝掘削深 > decimal.Parse("2.0") && 計算諸元_桝掘削深 <= decimal.Parse("2.5"))
            {
                list山留工[2].選択フラグ = true;
                list山留工[2].計算値 = 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[0].清算値 = "0";
                list山留工[1].清算値 = "0";
                list山留工[3].清算値 = "0";

                list山留工[2].式 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[2].計算式_文字 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                return;
            }
            else if (計算諸元_桝掘削深 > decimal.Parse("2.5"))
            {
                // Any depth beyond 2.5m lands on the fourth row, with no upper limit.
                list山留工[3].選択フラグ = true;
                list山留工[3].計算値 = 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[0].清算値 = "0";
                list山留工[1].清算値 = "0";
                list山留工[2].清算値 = "0";

                list山留工[3].式 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[3].計算式_文字 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                return;
            }
        }

        /// <summary>
        /// 山留工の共通項目の設定
        /// </summary>
        /// <param name="桝取本入力Data"></param>
        /// <param name="list山留工"></param>
        private void 山留工の共通項目の設定(桝取本入力ViewModel 桝取本入力Data, List<山留工> list山留工)
        {
            foreach (var data in list山留工)
            {
                // The unit is forced to meters, replacing the unit looked up from the fixed CIVIL
                // code when the row was built.
                data.単位 = 単位.長さm;
                // Any 施工区分 code other than 昼間 is treated as night.
                data.施工区分 = 桝取本入力Data.桝_施工区分CODE == (int)CommonConst.施工区分.昼間 ? "昼" : "夜";
                data.単価区分 = 桝情報_単価区分(桝取本入力Data);
                // Only the third element of the returned tuple is used. Its 単価コード and CIVILコード
                // replace the row's codes, based on the row's current CIVILコード together with the
                // 単価区分 and 施工区分 just set.
                var (_, _, ma) = 単価Util.計算実行用_区分の変更(data.CIVILコード, data.単価区分, data.施工区分);
                data.単価 = ma.単価コード;
                data.CIVILコード = ma.CIVILコード;
            }
        }
    }
}
