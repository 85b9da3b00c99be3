/*
 * Flattens the results held in a 計算実行ViewModel into one ordered list of 計算表計算諸元DataModel rows for
 * the calculation sheet. The sections are appended in a fixed order: 桝補修工, then 取付管補修工, 本管補修工, 仮復旧
 * and 即日復旧. For each 桝, 取付管 and 本管 cross-section view model, its 計算諸元 rows are copied first, then
 * its 掘削工 and 埋戻工 rows, kept only when their key is in a fixed set. Check管控除Key decides whether
 * those excavation and backfill rows get a "管控除" prefix on their タイプ. The two 復旧 lists are scanned
 * by key and given sequential area labels, and the only state shared across steps is the growing
 * result list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
        /// <summary>
        /// 計算諸元ModelListの作成
        /// </summary>
        private List<計算表計算諸元DataModel> Create計算諸元DataModel(計算実行ViewModel 計算実行vm)
        {
            // The single accumulator for every section, so row order on the sheet is exactly the
            // order of the Add calls below, section by section and item by item.
            var retList = new List<計算表計算諸元DataModel>();

            #region 桝補修工

            // Every 桝 cross-section is processed in list order; the index produced by Select is
            // not read, so only the value matters here.
            foreach (var 桝断面計算vmInfo in 計算実行vm.桝断面計算vmList.Select((value, index) => new { value, index }))
            {
                var 桝断面計算vm = 桝断面計算vmInfo.value;

                #region 計算諸元

                // Every 計算諸元 entry is copied with no key filter, one row each, and these rows come
                // before this cross-section's 掘削工 and 埋戻工 rows.
                foreach (var Info in 桝断面計算vm.計算諸元List.Select((value計算諸元List, index計算諸元List) => new { value計算諸元List, index計算諸元List }))
                {
                    var 桝計算諸元データモデル = Info.value計算諸元List;

                    // タイプ is left empty for 計算諸元 rows; 断面の路面状況 is the display name for the
                    // cross-section's 路面状況, obtained by passing its integer value to
                    // 名称Util.桝路面状況名称.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "桝補修工",
                        断面の路面状況 = 名称Util.桝路面状況名称((int)桝断面計算vm.路面状況),
                        タイプ = string.Empty,
                        計算式 = 桝計算諸元データモデル.式,
                        単位 = 桝計算諸元データモデル.単位,
                    };

                    retList.Add(model);
                }

                #endregion 計算諸元

                #region 掘削工　路床掘削

                // Only rows whose key is one of the L形桝 路床掘削工 output keys, a pipe-deduction key or
                // 管控除合計 are written; every other excavation row is dropped. An empty list adds
                // nothing.
                foreach (var 掘削工 in 桝断面計算vm.掘削工_路床掘削List.Where(a => a.Key == Const.CommonConst.計算Key.L形桝_舗装部_路床掘削工_計算書出力対象 ||
                                                                                           a.Key == Const.CommonConst.計算Key.L形桝_L桝部_路床掘削工_計算書出力対象 ||
                                                                                           a.Key == Const.CommonConst.計算Key.L形桝_L形部_路床掘削工_計算書出力対象 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設布設替_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.管控除合計
                                                                                           ))
                {
                    var 桝掘削工 = 掘削工;

                    // The タイプ is chosen by Check管控除Key: for the L形桝 keys and 管控除合計 the stored タイプ
                    // is kept as is, while for the individual pipe-deduction keys it becomes
                    // "管控除", Environment.NewLine and the stored タイプ. For example, a 既設本管_管控除 row
                    // whose タイプ is T is written as "管控除", a line break, then T.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "桝補修工",
                        断面の路面状況 = 名称Util.桝路面状況名称((int)桝断面計算vm.路面状況),
                        タイプ = Check管控除Key(桝掘削工.Key) ? 桝掘削工.タイプ : "管控除" + System.Environment.NewLine + 桝掘削工.タイプ,
                        計算式 = 桝掘削工.式,
                        単位 = 桝掘削工.単位,
                    };
                    retList.Add(model);
                }

                #endregion 掘削工　路床掘削

                #region 埋戻工

                // Same filter shape as the excavation loop, but the L形桝 keys accepted here are the
                // 埋戻工 output keys rather than the 路床掘削工 ones.
                foreach (var 埋戻工 in 桝断面計算vm.埋戻工List.Where(a => a.Key == Const.CommonConst.計算Key.L形桝_舗装部_埋戻工_計算書出力対象 ||
                                                                                           a.Key == Const.CommonConst.計算Key.L形桝_L桝部_埋戻工_計算書出力対象 ||
                                                                                           a.Key == Const.CommonConst.計算Key.L形桝_L形部_埋戻工_計算書出力対象 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設布設替_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.管控除合計
                                                                                           ))
                {
                    var 桝埋戻工 = 埋戻工;

                    // As with excavation, only the individual pipe-deduction keys get the "管控除"
                    // line prepended; the L形桝 埋戻工 keys and 管控除合計 keep their own タイプ.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "桝補修工",
                        断面の路面状況 = 名称Util.桝路面状況名称((int)桝断面計算vm.路面状況),
                        タイプ = Check管控除Key(桝埋戻工.Key) ? 桝埋戻工.タイプ : "管控除" + System.Environment.NewLine + 桝埋戻工.タイプ,
                        計算式 = 桝埋戻工.式,
                        単位 = 桝埋戻工.単位,
                    };
                    retList.Add(model);
                }

                #endregion 埋戻工
            }

            #endregion 桝補修工

            #region 取付管補修工

            #region 取付管全体

            // A single summary row for the whole 取付管 run is written only when the occupancy-length
            // list has at least one entry; with an empty list the section starts directly with the
            // cross-sections.
            if (計算実行vm.取付管全体計算vm.取付管占有延長List.Any())
            {
                // Only the first entry's 式 and 単位 are used, so any further entries in 取付管占有延長List
                // produce no rows.
                var model = new 計算表計算諸元DataModel()
                {
                    断面の場所 = "取付管補修工",
                    断面の路面状況 = "取付管全体",
                    タイプ = "管占用延長",
                    計算式 = 計算実行vm.取付管全体計算vm.取付管占有延長List.First().式,
                    単位 = 計算実行vm.取付管全体計算vm.取付管占有延長List.First().単位,
                };

                retList.Add(model);
            }

            #endregion 取付管全体

            // Each 取付管 cross-section produces its rows in the same order as a 桝 cross-section:
            // 計算諸元, then 掘削工, then 埋戻工.
            foreach (var 取付管断面計算vmInfo in 計算実行vm.取付管断面計算vmList.Select((value, index) => new { value, index }))
            {
                var 取付管断面計算vm = 取付管断面計算vmInfo.value;


                #region 計算諸元

                foreach (var Info in 取付管断面計算vm.計算諸元List.Select((value計算諸元List, index計算諸元List) => new { value計算諸元List, index計算諸元List }))
                {
                    var 桝計算諸元データモデル = Info.value計算諸元List;

                    // The road-surface label comes from 名称Util.取付管路面状況名称 instead of the 桝 version,
                    // and 断面の場所 marks these rows as 取付管補修工.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "取付管補修工",
                        断面の路面状況 = 名称Util.取付管路面状況名称((int)取付管断面計算vm.路面状況),
                        タイプ = string.Empty,
                        計算式 = 桝計算諸元データモデル.式,
                        単位 = 桝計算諸元データモデル.単位,
                    };

                    retList.Add(model);
                }

                #endregion 計算諸元

                #region 掘削工　路床掘削

                // Unlike the 桝 filter, no L形桝 keys are accepted here, so only pipe-deduction rows
                // and 管控除合計 reach the output.
                foreach (var 掘削工 in 取付管断面計算vm.掘削工_路床掘削List.Where(a =>
                                                                                           (a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.新設本管_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.既設布設替_管控除 ||
                                                                                           a.Key == Const.CommonConst.計算Key.管控除合計)
                                                                                           ))

                {
                    var 取付管掘削工 = 掘削工;

                    // Because of that filter, Check管控除Key returns true here only for 管控除合計; every
                    // other row that passes gets the "管控除" line in front of its タイプ.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "取付管補修工",
                        断面の路面状況 = 名称Util.取付管路面状況名称((int)取付管断面計算vm.路面状況),
                        タイプ = Check管控除Key(取付管掘削工.Key) ? 取付管掘削工.タイプ : "管控除" + System.Environment.NewLine + 取付管掘削工.タイプ,
                        計算式 = 取付管掘削工.式,
                        単位 = 取付管掘削工.単位,
                    };
                    retList.Add(model);
                }

                #endregion 掘削工　路床掘削

                #region 埋戻し工

                // Backfill rows are filtered with the same pipe-deduction key set used for the 取付管
                // excavation rows above.
                foreach (var 埋戻工 in 取付管断面計算vm.埋戻工List.Where(a =>
                                                                            a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.新設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設布設替_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.管控除合計
                                                                            ))
                {
                    var 取付管埋戻工 = 埋戻工;

                    // The same prefix rule applies: 管控除合計 keeps its タイプ, and each individual
                    // deduction key gets "管控除" and a line break before it.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "取付管補修工",
                        断面の路面状況 = 名称Util.取付管路面状況名称((int)取付管断面計算vm.路面状況),
                        タイプ = Check管控除Key(取付管埋戻工.Key) ? 取付管埋戻工.タイプ : "管控除" + System.Environment.NewLine + 取付管埋戻工.タイプ,
                        計算式 = 取付管埋戻工.式,
                        単位 = 取付管埋戻工.単位,
                    };
                    retList.Add(model);
                }

                #endregion 埋戻し工
            }

            #endregion 取付管補修工

            #region 本管補修工

            #region 本管全体

            // A single summary row for the whole 本管 run is added only when 本管補修延長List is
            // non-empty.
            if (計算実行vm.本管全体計算vm.本管補修延長List.Any())
            {
                // As for 取付管全体, only the first entry of the repair-length list supplies the
                // formula and unit.
                var model = new 計算表計算諸元DataModel()
                {
                    断面の場所 = "本管補修工",
                    断面の路面状況 = "本管全体",
                    タイプ = "補修延長",
                    計算式 = 計算実行vm.本管全体計算vm.本管補修延長List.First().式,
                    単位 = 計算実行vm.本管全体計算vm.本管補修延長List.First().単位,
                };

                retList.Add(model);
            }

            #endregion 本管全体

            // Each 本管 cross-section follows the same three-step pattern: 計算諸元 rows, then filtered
            // 掘削工 rows, then filtered 埋戻工 rows.
            foreach (var 本管断面計算vmInfo in 計算実行vm.本管断面計算vmList.Select((value, index) => new { value, index }))
            {
                var 本管断面計算vm = 本管断面計算vmInfo.value;

                #region 計算諸元

                foreach (var Info in 本管断面計算vm.計算諸元List.Select((value計算諸元List, index計算諸元List) => new { value計算諸元List, index計算諸元List }))
                {
                    var 桝計算諸元データモデル = Info.value計算諸元List;

                    // 断面の路面状況 for 本管 rows is obtained by passing the integer 路面状況 to
                    // 名称Util.取付管路面状況名称.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "本管補修工",
                        断面の路面状況 = 名称Util.取付管路面状況名称((int)本管断面計算vm.路面状況),
                        タイプ = string.Empty,
                        計算式 = 桝計算諸元データモデル.式,
                        単位 = 桝計算諸元データモデル.単位,
                    };

                    retList.Add(model);
                }

                #endregion 計算諸元

                #region 掘削工　路床掘削

                // Only pipe-deduction keys and 管控除合計 are accepted, the same set as for the 取付管
                // sections.
                foreach (var 掘削工 in 本管断面計算vm.掘削工_路床掘削List.Where(a =>
                                                                            a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.新設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設布設替_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.管控除合計
                                                                            ))
                {
                    var 本管掘削工 = 掘削工;

                    // Only 管控除合計 can keep its plain タイプ here, because it is the one accepted key
                    // that Check管控除Key lists.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "本管補修工",
                        断面の路面状況 = 名称Util.取付管路面状況名称((int)本管断面計算vm.路面状況),
                        タイプ = Check管控除Key(本管掘削工.Key) ? 本管掘削工.タイプ : "管控除" + System.Environment.NewLine + 本管掘削工.タイプ,
                        計算式 = 本管掘削工.式,
                        単位 = 本管掘削工.単位,
                    };
                    retList.Add(model);
                }

                #endregion 掘削工　路床掘削

                #region 埋戻工

                // 本管 backfill uses the same key set as 本管 excavation, so the two loops write rows
                // for the same kinds of keys.
                foreach (var 埋戻工 in 本管断面計算vm.埋戻工List.Where(a =>
                                                                            a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.新設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設取付管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.新設本管_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.既設布設替_管控除 ||
                                                                            a.Key == Const.CommonConst.計算Key.管控除合計
                                                                            ))
                {
                    var 本管埋戻工 = 埋戻工;

                    // The prefix rule is unchanged: each individual deduction key gets "管控除" and a
                    // line break before its タイプ.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "本管補修工",
                        断面の路面状況 = 名称Util.取付管路面状況名称((int)本管断面計算vm.路面状況),
                        タイプ = Check管控除Key(本管埋戻工.Key) ? 本管埋戻工.タイプ : "管控除" + System.Environment.NewLine + 本管埋戻工.タイプ,
                        計算式 = 本管埋戻工.式,
                        単位 = 本管埋戻工.単位,
                    };
                    retList.Add(model);
                }

                #endregion 埋戻工
            }

            #endregion 本管補修工

            #region 仮復旧

            {
                // The counter lives in its own block so that 仮復旧 and 即日復旧 each number their areas
                // from 1.
                var 復旧No = 1;

                // The list is walked in order and each entry is tested against three keys; an
                // entry whose key matches none of them adds no row.
                foreach (var Info in 計算実行vm.復旧計算vm.仮復旧List.Select((value, index) => new { value, index }))
                {
                    var 仮復旧 = Info.value;

                    // Each pavement-name row becomes a numbered heading. For example, keys [舗装名称,
                    // 復旧面積, 舗装名称, 復旧面積, 復旧面積合計] give the タイプ values 復旧面積1, empty, 復旧面積2, empty,
                    // empty.
                    if (仮復旧.Key == Const.CommonConst.計算Key.復旧_舗装名称)
                    {
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = "仮復旧",
                            断面の路面状況 = string.Empty,
                            タイプ = string.Format("復旧面積{0}", 復旧No),
                            計算式 = 仮復旧.式,
                            単位 = 仮復旧.単位,
                        };

                        retList.Add(model);
                        // The counter is increased only after a pavement-name row, so the area and
                        // total rows never use a number.
                        復旧No++;
                    }

                    // Area rows carry only their formula and unit; the empty タイプ leaves them under
                    // the numbered heading written before them.
                    if (仮復旧.Key == Const.CommonConst.計算Key.復旧_復旧面積)
                    {
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = "仮復旧",
                            断面の路面状況 = string.Empty,
                            タイプ = string.Empty,
                            計算式 = 仮復旧.式,
                            単位 = 仮復旧.単位,
                        };

                        retList.Add(model);
                    }

                    // The total row is written with an empty タイプ, in the position it holds in the
                    // list.
                    if (仮復旧.Key == Const.CommonConst.計算Key.復旧_復旧面積合計)
                    {
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = "仮復旧",
                            断面の路面状況 = string.Empty,
                            タイプ = string.Empty,
                            計算式 = 仮復旧.式,
                            単位 = 仮復旧.単位,
                        };

                        retList.Add(model);
                    }
                }
            }

            #endregion 仮復旧

            #region 即日復旧

            {
                // The 即日復旧 counter restarts at 1, so numbering does not continue from the 仮復旧
                // section.
                var 復旧No = 1;

                foreach (var Info in 計算実行vm.復旧計算vm.即日復旧List.Select((value, index) => new { value, index }))
                {
                    var 即日復旧 = Info.value;

                    // This is the same numbering rule as 仮復旧: each pavement-name row takes the
                    // next 復旧面積 number.
                    if (即日復旧.Key == Const.CommonConst.計算Key.復旧_舗装名称)
                    {
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = "即日復旧",
                            断面の路面状況 = string.Empty,
                            タイプ = string.Format("復旧面積{0}", 復旧No),
                            計算式 = 即日復旧.式,
                            単位 = 即日復旧.単位,
                        };

                        retList.Add(model);
                        復旧No++;
                    }

                    // Area rows are written unnumbered under the latest heading, exactly as in
                    // 仮復旧.
                    if (即日復旧.Key == Const.CommonConst.計算Key.復旧_復旧面積)
                    {
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = "即日復旧",
                            断面の路面状況 = string.Empty,
                            タイプ = string.Empty,
                            計算式 = 即日復旧.式,
                            単位 = 即日復旧.単位,
                        };

                        retList.Add(model);
                    }

                    // The total row is written with an empty タイプ, in the position it holds in the
                    // list.
                    if (即日復旧.Key == Const.CommonConst.計算Key.復旧_復旧面積合計)
                    {
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = "即日復旧",
                            断面の路面状況 = string.Empty,
                            タイプ = string.Empty,
                            計算式 = 即日復旧.式,
                            単位 = 即日復旧.単位,
                        };

                        retList.Add(model);
                    }
                }
            }

            #endregion 即日復旧

            // The list holds rows in the order 桝, 取付管, 本管, 仮復旧, 即日復旧; any section whose input
            // lists are empty simply adds nothing.
            return retList;
        }

        /// <summary>
        /// Returns true when the key's type should be shown unchanged, which covers the pipe
        /// deduction total and the L形桝 excavation and backfill output keys. Any other key returns false, and
        /// the caller then puts "管控除" and a line break in front of the type.
        /// </summary>
        private bool Check管控除Key(精算システム_維持補修.Const.CommonConst.計算Key key)
        {
            // The cases fall through to one return, so all seven listed keys give true. For
            // example, L形桝_L形部_埋戻工_計算書出力対象 returns true and its タイプ is shown unchanged.
            switch (key)
            {
                case Const.CommonConst.計算Key.管控除合計:
                case Const.CommonConst.計算Key.L形桝_舗装部_路床掘削工_計算書出力対象:
                case Const.CommonConst.計算Key.L形桝_L桝部_路床掘削工_計算書出力対象:
                case Const.CommonConst.計算Key.L形桝_L形部_路床掘削工_計算書出力対象:
                case Const.CommonConst.計算Key.L形桝_舗装部_埋戻工_計算書出力対象:
                case Const.CommonConst.計算Key.L形桝_L桝部_埋戻工_計算書出力対象:
                case Const.CommonConst.計算Key.L形桝_L形部_埋戻工_計算書出力対象:

                    return true;
            }

            // Every key not listed, such as 新設本管_管控除 or 既設布設替_管控除, reaches this line, so the
            // callers add the "管控除" line before its タイプ.
            return false;
        }
    }
}
