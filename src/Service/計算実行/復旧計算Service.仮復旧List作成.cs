/*
 * Builds the rows of the temporary-restoration (仮復旧) table. For each group these are a
 * pavement-name header, a 復旧面積 header, one area row per section, an optional total row, and then
 * the rows returned by Create舗装1cm換算List. 桝, 取付管 and 本管 sections are first grouped by a tab-joined
 * key of pavement id, pavement name, 施工区分, 復旧タイプ and 単価区分. 取付管 and 本管 sections on 舗装路面 go into a
 * separate 特殊部 dictionary. Normal groups are emitted once each, with their areas summed, while 特殊部
 * sections are emitted one section at a time with no summing. Output order is mixed groups,
 * 桝-only, 特殊部 取付管, 取付管-only, 特殊部 本管, then 本管-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 復旧計算Serviceクラス
    /// </summary>
    public partial class 復旧計算Service : 計算BaseService
    {
        #region 舗装名称、復旧面積、変更率の集計
        /// <summary>
        /// 舗装名称、復旧面積、変更率の集計作成(桝埋戻) 
        /// </summary>
        /// <returns></returns>
        private List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧> 仮復旧List作成_集計あり(
            List<Model.ViewModel.桝取本入力.桝断面ViewModel> 桝断面List
            , List<Model.ViewModel.桝取本入力.取付管断面ViewModel> 取付管断面List
            , List<Model.ViewModel.桝取本入力.本管断面ViewModel> 本管断面List
            , int 新設桝コード
            , string 桝_掘削幅
            )
        {
            Dictionary<string, Model.ViewModel.舗装構成.舗装構成DataModel> dict舗装構成 = new Dictionary<string, Model.ViewModel.舗装構成.舗装構成DataModel>();

            // 集計用データの作成 舗装路面の取付管・本管は特殊部として別の辞書で分ける。
            Dictionary<string, 集計用グループ> dict舗装グループ = new Dictionary<string, 集計用グループ>();
            // Both dictionaries use the same key format, so the same pavement and codes can appear
            // in both. A section on 舗装路面 never merges with one off 舗装路面, even when their keys
            // match.
            Dictionary<string, 集計用グループ> dict特殊部舗装グループ = new Dictionary<string, 集計用グループ>();


            // The tab is the separator when keys are built and also the split character when the
            // later loops read them back. Reading fields back at fixed indices 0, 2, 3 and 4
            // relies on no key field containing a tab.
            var sp = '\t'; //タブでスプリットする
            string key;
            foreach (var item in 桝断面List)
            {
                // Key fields by index are 0 舗装識別番号, 1 舗装名称, 2 施工区分CODE, 3 復旧タイプCODE and 4
                // 単価区分CODE. Index 1 only keeps groups apart and is never read back. 桝 sections
                // always go into the normal dictionary, whatever their 路面状況.
                key = item.舗装構成.舗装識別番号 + sp + item.舗装構成.舗装名称 + sp + item.施工区分CODE + sp + +item.復旧タイプCODE + sp + item.単価区分CODE;
                // The first section with a given key creates the group and later ones are
                // appended, so each list keeps input order. The area rows below are written in
                // that order.
                if (!dict舗装グループ.ContainsKey(key))
                {
                    var group = new 集計用グループ();
                    {
                        group.List桝断面.Add(item);
                    };
                    dict舗装グループ.Add(key, group);
                }
                else
                {
                    //同じ復旧タイプ、同じ舗装のモノをグループ化していく
                    dict舗装グループ[key].List桝断面.Add(item);
                }
            }
            // Only 取付管 sections that are not on 舗装路面 join the normal groups, where they can share
            // a group with 桝 and 本管 sections that have the same key.
            foreach (var item in 取付管断面List.Where((a) => { return !a.路面状況CODE.Equals((int)路面状況.舗装路面); }))
            {
                key = item.舗装構成.舗装識別番号 + sp + item.舗装構成.舗装名称 + sp + item.施工区分CODE + sp + +item.復旧タイプCODE + sp + item.単価区分CODE;
                if (!dict舗装グループ.ContainsKey(key))
                {
                    var group = new 集計用グループ();
                    {
                        group.List取付管断面.Add(item);
                    };
                    dict舗装グループ.Add(key, group);
                }
                else
                {
                    //同じ復旧タイプ、同じ舗装のモノをグループ化していく
                    dict舗装グループ[key].List取付管断面.Add(item);
                }
            }

            // 取付管 sections on 舗装路面 go into the 特殊部 dictionary. Each of them later gets its own
            // header, area row and conversion call.
            foreach (var item in 取付管断面List.Where((a) => { return a.路面状況CODE.Equals((int)路面状況.舗装路面); }))
            {
                key = item.舗装構成.舗装識別番号 + sp + item.舗装構成.舗装名称 + sp + item.施工区分CODE + sp + +item.復旧タイプCODE + sp + item.単価区分CODE;
                if (!dict特殊部舗装グループ.ContainsKey(key))
                {
                    var group = new 集計用グループ();
                    {
                        group.List取付管断面.Add(item);
                    };
                    dict特殊部舗装グループ.Add(key, group);
                }
                else
                {
                    //同じ復旧タイプ、同じ舗装のモノをグループ化していく
                    dict特殊部舗装グループ[key].List取付管断面.Add(item);
                }
            }
            // 本管 sections are split the same way; those off 舗装路面 join the normal groups.
            foreach (var item in 本管断面List.Where((a) => { return !a.路面状況CODE.Equals((int)路面状況.舗装路面); }))
            {
                key = item.舗装構成.舗装識別番号 + sp + item.舗装構成.舗装名称 + sp + item.施工区分CODE + sp + +item.復旧タイプCODE + sp + item.単価区分CODE;
                if (!dict舗装グループ.ContainsKey(key))
                {
                    var group = new 集計用グループ();
                    {
                        group.List本管断面.Add(item);
                    };
                    dict舗装グループ.Add(key, group);
                }
                else
                {
                    //同じ復旧タイプ、同じ舗装のモノをグループ化していく
                    dict舗装グループ[key].List本管断面.Add(item);
                }
            }
            // 本管 sections on 舗装路面 go into 特殊部, where they can share a group with 特殊部 取付管 sections
            // that have an equal key.
            foreach (var item in 本管断面List.Where((a) => { return a.路面状況CODE.Equals((int)路面状況.舗装路面); }))
            {
                key = item.舗装構成.舗装識別番号 + sp + item.舗装構成.舗装名称 + sp + item.施工区分CODE + sp + +item.復旧タイプCODE + sp + item.単価区分CODE;
                if (!dict特殊部舗装グループ.ContainsKey(key))
                {
                    var group = new 集計用グループ();
                    {
                        group.List本管断面.Add(item);
                    };
                    dict特殊部舗装グループ.Add(key, group);
                }
                else
                {
                    //同じ復旧タイプ、同じ舗装のモノをグループ化していく
                    dict特殊部舗装グループ[key].List本管断面.Add(item);
                }
            }


            // 舗装名称、復旧面積、変更量テーブルに何を表示するか作成する
            List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧> list = new List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧>();

            // 通常の舗装データ
            foreach (var item in dict舗装グループ.Where(a =>
                (a.Value.List桝断面.Any() && a.Value.List取付管断面.Any() && a.Value.List本管断面.Any())
                || (a.Value.List桝断面.Any() && a.Value.List取付管断面.Any() && !a.Value.List本管断面.Any())
                || (!a.Value.List桝断面.Any() && a.Value.List取付管断面.Any() && a.Value.List本管断面.Any())
                || (a.Value.List桝断面.Any() && !a.Value.List取付管断面.Any() && a.Value.List本管断面.Any())).ToDictionary(a => a.Key, a => a.Value))
            {
                // The four conditions in the filter above reduce to "at least two of the three
                // lists are non-empty". Groups with exactly one kind are left to the 桝-only,
                // 取付管-only and 本管-only loops below, so every normal group is handled by exactly
                // one loop.
                var splitted = item.Key.Split(sp);
                var key_舗装 = splitted[0];
                // ConvertToInt turns the code fields back into ints for the calls below. 舗装識別番号
                // stays a string because it is only used in header text.
                var key_施工区分CODE = splitted[2].ConvertToInt();
                var key_復旧Type = splitted[3].ConvertToInt();
                var key_単価区分 = splitted[4].ConvertToInt();


                string tmp = "";
                // Is路盤先行 on the 復旧タイプ picks the label shown after the pavement id in the header
                // row. For example, id "5" gives "5 <<仮復旧>>" when it returns false and "5
                // <<仮復旧路盤先行>>" when it returns true.
                if (Is路盤先行(key_復旧Type))
                {
                    tmp = "<<仮復旧路盤先行>>";
                }
                else
                {
                    tmp = "<<仮復旧>>";
                }

                // The group total adds unrounded areas converted to decimal, while each row below
                // shows a three-decimal string. The total row and the conversion call both use
                // this total, so it can differ slightly from the sum of the displayed rows.
                decimal total_復旧面積 = 0.0m;
                if (item.Value.List桝断面.Any())
                {
                    total_復旧面積 += item.Value.List桝断面.Select((a) => 桝断面復旧面積取得(a, 新設桝コード, 桝_掘削幅).ConvertToDecimal()).Sum();
                }
                if (item.Value.List取付管断面.Any())
                {
                    total_復旧面積 += item.Value.List取付管断面.Select((a) => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();
                }
                if (item.Value.List本管断面.Any())
                {
                    total_復旧面積 += item.Value.List本管断面.Select((a) => 本管断面復旧面積取得(a).ConvertToDecimal()).Sum();
                }

                // A group whose areas add up to zero emits nothing at all, not even its two header
                // rows.
                if (total_復旧面積 != 0.0m)
                {
                    // 舗装名称
                    Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成データ;
                    // Pavement data for the header and for 復旧タイプ別_舗装データの取得 comes from the first
                    // section of the first non-empty list, checked in 桝, 取付管, 本管 order. The key
                    // makes 舗装識別番号 and 舗装名称 shared across the group; any other field comes from
                    // that one section.
                    if (item.Value.List桝断面.Any())
                    {
                        舗装構成データ = item.Value.List桝断面[0].舗装構成;
                    }
                    else if (item.Value.List取付管断面.Any())
                    {
                        舗装構成データ = item.Value.List取付管断面[0].舗装構成;
                    }
                    else if (item.Value.List本管断面.Any())
                    {
                        舗装構成データ = item.Value.List本管断面[0].舗装構成;
                    }
                    else
                    {
                        舗装構成データ = new Model.ViewModel.舗装構成.舗装構成ViewModel();
                    }


                    // Header row: タイプ holds the id and label, and 式 holds 地区名:舗装名称. Both flags
                    // mark the row as a locked header.
                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = 計算Key.復旧_舗装名称,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = key_舗装 + " " + tmp,
                        式 = 舗装構成データ.地区名 + ":" + 舗装構成データ.舗装名称
                    });

                    // A second, locked header row with no Key opens the list of area rows for this
                    // group.
                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = "<<復旧面積>>",

                    });

                    // count holds how many area rows were added. It decides below whether a
                    // separate total row is appended or the single row is relabeled.
                    var count = 0;
                    // 桝計算書面積
                    foreach (var modelA in item.Value.List桝断面)
                    {
                        // Each area is formatted to three decimals before the zero test runs on
                        // that string, so an area that formats to zero yields no row even if its
                        // raw value is not zero. The section number shown in 式 is Index + 1.
                        var 面積str = 桝断面復旧面積取得(modelA, 新設桝コード, 桝_掘削幅).StrConvertTo3DP_Str();
                        if (面積str.ConvertToDecimal() != 0.0m)
                        {
                            list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                            {
                                Key = 計算Key.復旧_復旧面積,
                                変更不可行フラグ = true,
                                式 = string.Format("桝 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.桝路面状況名称の取得(modelA.路面状況CODE), 面積str),
                                計算値 = 面積str,
                                単位 = Const.単位.面積
                            });
                            count++;
                        }
                    }

                    // 取付管計算書面積
                    foreach (var modelA in item.Value.List取付管断面)
                    {
                        // 取付管 sections of the group follow the same format-then-test pattern and
                        // add to the same count.
                        var 面積str = 取付管断面復旧面積取得(modelA).StrConvertTo3DP_Str();
                        if (面積str.ConvertToDecimal() != 0.0m)
                        {
                            list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                            {
                                Key = 計算Key.復旧_復旧面積,
                                変更不可行フラグ = true,
                                式 = string.Format("取付管 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.取付管路面状況名称の取得(modelA.路面状況CODE), 面積str),
                                計算値 = 面積str,
                                単位 = Const.単位.面積
                            });
                            count++;
                        }
                    }

                    // 本管計算書面積
                    foreach (var modelA in item.Value.List本管断面)
                    {
                        // 本管 sections of the group follow the same pattern and add to the same
                        // count.
                        var 面積str = 本管断面復旧面積取得(modelA).StrConvertTo3DP_Str();
                        if (面積str.ConvertToDecimal() != 0.0m)
                        {
                            list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                            {
                                Key = 計算Key.復旧_復旧面積,
                                変更不可行フラグ = true,
                                式 = string.Format("本管 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.取付管路面状況名称の取得(modelA.路面状況CODE), 面積str),
                                計算値 = 面積str,
                                単位 = Const.単位.面積
                            });
                            count++;
                        }
                    }

                    // 復旧面積が複数ある場合のみ、復旧面積合計を表示する
                    if (count > 1)
                    {
                        // With two or more rows a total row is appended. Its 式 shows the total
                        // rounded at the fourth decimal under 小数点第4位四捨五入; for example, 1.2345 +
                        // 2.0001 = 3.2346 is shown as 3.235. 計算値 takes the ConvertTo3DP_Str_計算用
                        // form.
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_復旧面積合計,
                            変更不可行フラグ = true,
                            式 = string.Format("復旧面積合計＝{0}", total_復旧面積.ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入)),
                            計算値 = total_復旧面積.ConvertTo3DP_Str_計算用(),
                            単位 = Const.単位.面積
                        });
                    } else
                    {
                        // With a single row, that row is relabeled 復旧_復旧面積合計, so the group still
                        // has one row carrying the total key. list.Last() is the area row just
                        // added only when count is 1.
                        list.Last().Key = 計算Key.復旧_復旧面積合計;
                    }


                    // The group's conversion rows are appended after its area rows. They are built
                    // from the 復旧タイプ-specific pavement data, the unrounded group total, 単価区分 and
                    // 施工区分.
                    list.AddRange(Create舗装1cm換算List(
                        復旧タイプ別_舗装データの取得(舗装構成データ, key_復旧Type),
                        total_復旧面積,
                        key_単価区分,
                        key_施工区分CODE
                    ));
                }
            }

            // 桝のみの舗装データ
            foreach (var item in dict舗装グループ.Where(a => a.Value.List桝断面.Any() && !a.Value.List取付管断面.Any() && !a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // 桝-only groups parse their key the same way as the mixed groups.
                var splitted = item.Key.Split(sp);
                var key_舗装 = splitted[0];
                var key_施工区分CODE = splitted[2].ConvertToInt();
                var key_復旧Type = splitted[3].ConvertToInt();
                var key_単価区分 = splitted[4].ConvertToInt();

                // The total comes from raw 桝 areas; a zero total skips the group entirely, headers
                // included.
                decimal 桝で該当する面積 = item.Value.List桝断面.Select((a) => 桝断面復旧面積取得(a, 新設桝コード, 桝_掘削幅).ConvertToDecimal()).Sum();
                if (桝で該当する面積 != 0.0m)
                {
                    string tmp = "";
                    if (Is路盤先行(key_復旧Type))
                    {
                        tmp = "<<仮復旧路盤先行>>";
                    }
                    else
                    {
                        tmp = "<<仮復旧>>";
                    }

                    // 舗装名称
                    Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成データ = item.Value.List桝断面[0].舗装構成;

                    // The pavement data comes from the first 桝 section, since this group holds
                    // only 桝 sections.
                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = 計算Key.復旧_舗装名称,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = key_舗装 + " " + tmp,
                        式 = 舗装構成データ.地区名 + ":" + 舗装構成データ.舗装名称
                    });

                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = "<<復旧面積>>",

                    });

                    // count drives the total-row decision below, as in the mixed-group loop.
                    var count = 0;
                    // 桝計算書面積
                    foreach (var modelA in item.Value.List桝断面)
                    {
                        // 面積str is passed through StrConvertTo3DP_Str once more when it is written
                        // to 式 and 計算値.
                        var 面積str = 桝断面復旧面積取得(modelA, 新設桝コード, 桝_掘削幅).StrConvertTo3DP_Str();
                        if (面積str.ConvertToDecimal() != 0.0m)
                        {
                            list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                            {
                                Key = 計算Key.復旧_復旧面積,
                                変更不可行フラグ = true,
                                式 = string.Format("桝 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.桝路面状況名称の取得(modelA.路面状況CODE), 面積str.StrConvertTo3DP_Str()),
                                計算値 = 面積str.StrConvertTo3DP_Str(),
                                単位 = Const.単位.面積
                            });
                            count++;
                        }
                    }

                    // A total row is added only for two or more rows. Unlike the mixed-group loop,
                    // a single row here keeps its 復旧_復旧面積 key.
                    if (count > 1)
                    {
                        // 復旧面積合計
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_復旧面積合計,
                            変更不可行フラグ = true,
                            式 = string.Format("復旧面積合計＝{0}", 桝で該当する面積.ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入)),
                            計算値 = 桝で該当する面積.ConvertTo3DP_Str_計算用(),
                            単位 = Const.単位.面積
                        });
                    }

                    // The conversion uses the unrounded 桝 total, not the sum of the formatted
                    // rows.
                    list.AddRange(Create舗装1cm換算List(
                        復旧タイプ別_舗装データの取得(舗装構成データ, key_復旧Type),
                        桝で該当する面積,
                        key_単価区分, key_施工区分CODE));
                }
            }

            // 路面状況が"路面部" 取付管断面 特殊部の単価を作成する。若干のレアケース対策をしている
            //舗装名称、復旧面積、変更量テーブルに何を表示するか作成する
            foreach (var item in dict特殊部舗装グループ.Where(a => !a.Value.List桝断面.Any() && a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // Handles 特殊部 取付管 groups. The filter's 桝 test always holds, since 桝 sections are
                // never put into dict特殊部舗装グループ. A 特殊部 group with only 本管 sections is left to the
                // 特殊部 本管 loop.
                var splitted = item.Key.Split(sp);
                var key_舗装 = splitted[0];
                var key_施工区分CODE = splitted[2].ConvertToInt();
                var key_復旧Type = splitted[3].ConvertToInt();
                var key_単価区分 = splitted[4].ConvertToInt();

                // Each section is handled on its own. A zero section is skipped, and every
                // non-zero one gets its own header pair, area row and conversion rows, with no
                // total row. Two sections with the same key therefore produce two complete blocks.
                foreach (var modelA in item.Value.List取付管断面)
                {
                    // The area is formatted to three decimals before both the zero test and the
                    // conversion call. The normal groups, by contrast, pass their raw total.
                    var 面積str = 取付管断面復旧面積取得(modelA).StrConvertTo3DP_Str();
                    string tmp = "";
                    // The label is chosen per section, though it depends only on the group's
                    // 復旧タイプ.
                    if (Is路盤先行(key_復旧Type))
                    {
                        tmp = "<<仮復旧路盤先行>>";
                    }
                    else
                    {
                        tmp = "<<仮復旧>>";
                    }
                    if (面積str.ConvertToDecimal() != 0.0m)
                    {
                        // The header text uses this section's own 舗装構成 rather than a group-wide
                        // one.
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_舗装名称,
                            ヘッダー行フラグ = true,
                            変更不可行フラグ = true,
                            タイプ = key_舗装 + " " + tmp,
                            式 = modelA.舗装構成.地区名 + ":" + modelA.舗装構成.舗装名称
                        });
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            ヘッダー行フラグ = true,
                            変更不可行フラグ = true,
                            タイプ = "<<復旧面積>>",

                        });
                        // This single area row is the block's only area line, so no total row or
                        // relabel follows.
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_復旧面積,
                            変更不可行フラグ = true,
                            式 = string.Format("取付管 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.取付管路面状況名称の取得(modelA.路面状況CODE), 面積str.StrConvertTo3DP_Str()),
                            計算値 = 面積str.StrConvertTo3DP_Str(),
                            単位 = Const.単位.面積
                        });
                        // This overload adds true, the 復旧タイプ and the section itself to the usual
                        // arguments.
                        list.AddRange(Create舗装1cm換算List(
                            復旧タイプ別_舗装データの取得(modelA.舗装構成, key_復旧Type),
                            面積str.ConvertToDecimal(),
                            key_単価区分,
                            key_施工区分CODE,
                            true,
                            key_復旧Type,
                            modelA));
                    }
                }
            }

            // 取付管のみの舗装データ
            foreach (var item in dict舗装グループ.Where(a => !a.Value.List桝断面.Any() && a.Value.List取付管断面.Any() && !a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // Handles 取付管-only normal groups, all of whose sections are off 舗装路面.
                var splitted = item.Key.Split(sp);
                var key_舗装 = splitted[0];
                var key_施工区分CODE = splitted[2].ConvertToInt();
                var key_復旧Type = splitted[3].ConvertToInt();
                var key_単価区分 = splitted[4].ConvertToInt();

                // Only 取付管 sections are summed here, since the group has no 本管 sections. A zero
                // total skips the group.
                decimal 取付管と本管で該当する特殊部の面積 = item.Value.List取付管断面.Select((a) => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();
                if (取付管と本管で該当する特殊部の面積 != 0.0m) //本管、取付管の同じ単価が足し算になる
                {
                    string tmp = "";
                    if (Is路盤先行(key_復旧Type))
                    {
                        tmp = "<<仮復旧路盤先行>>";
                    }
                    else
                    {
                        tmp = "<<仮復旧>>";
                    }

                    // 舗装名称
                    Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成データ;
                    // Only the 取付管 branch can be taken here, because this group has neither 桝 nor
                    // 本管 sections.
                    if (item.Value.List桝断面.Any())
                    {
                        舗装構成データ = item.Value.List桝断面[0].舗装構成;
                    }
                    else if (item.Value.List取付管断面.Any())
                    {
                        舗装構成データ = item.Value.List取付管断面[0].舗装構成;
                    }
                    else if (item.Value.List本管断面.Any())
                    {
                        舗装構成データ = item.Value.List本管断面[0].舗装構成;
                    }
                    else
                    {
                        舗装構成データ = new Model.ViewModel.舗装構成.舗装構成ViewModel();
                    }

                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = 計算Key.復旧_舗装名称,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = key_舗装 + " " + tmp,
                        式 = 舗装構成データ.地区名 + ":" + 舗装構成データ.舗装名称
                    });

                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = "<<復旧面積>>",

                    });

                    // count works as in the loops above.
                    var count = 0;
                    // 取付管計算書面積
                    foreach (var modelA in item.Value.List取付管断面)
                    {
                        // Same pattern as the other loops: format to three decimals, then skip the
                        // row if it is zero.
                        var 面積str = 取付管断面復旧面積取得(modelA).StrConvertTo3DP_Str();
                        if (面積str.ConvertToDecimal() != 0.0m)
                        {
                            list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                            {
                                Key = 計算Key.復旧_復旧面積,
                                変更不可行フラグ = true,
                                式 = string.Format("取付管 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.取付管路面状況名称の取得(modelA.路面状況CODE), 面積str.StrConvertTo3DP_Str()),
                                計算値 = 面積str.StrConvertTo3DP_Str(),
                                単位 = Const.単位.面積
                            });
                            count++;
                        }
                    }

                    // A total row is added only for two or more rows; a single row keeps its
                    // 復旧_復旧面積 key.
                    if (count > 1)
                    {
                        // 復旧面積合計
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_復旧面積合計,
                            変更不可行フラグ = true,
                            式 = string.Format("復旧面積合計＝{0}", 取付管と本管で該当する特殊部の面積.ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入)),
                            計算値 = 取付管と本管で該当する特殊部の面積.ConvertTo3DP_Str_計算用(),
                            単位 = Const.単位.面積
                        });
                    }


                    // The conversion uses the unrounded 取付管 total.
                    list.AddRange(Create舗装1cm換算List(
                        復旧タイプ別_舗装データの取得(舗装構成データ, key_復旧Type),
                        取付管と本管で該当する特殊部の面積,
                        key_単価区分, key_施工区分CODE));
                }
            }

            // 路面状況が"路面部" 本管断面 特殊部の単価を作成する。若干のレアケース対策をしている
            //舗装名称、復旧面積、変更量テーブルに何を表示するか作成する
            foreach (var item in dict特殊部舗装グループ.Where(a =>!a.Value.List桝断面.Any() && a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // Handles 特殊部 本管 groups one section at a time, like the 特殊部 取付管 loop. A group
                // holding both kinds is visited by both loops, and each loop reads only its own
                // list.
                var splitted = item.Key.Split(sp);
                var key_舗装 = splitted[0];
                var key_施工区分CODE = splitted[2].ConvertToInt();
                var key_復旧Type = splitted[3].ConvertToInt();
                var key_単価区分 = splitted[4].ConvertToInt();

                foreach (var modelA in item.Value.List本管断面)
                {
                    // As in the 特殊部 取付管 loop, the rounded value is used for both the zero test and
                    // the conversion call.
                    var 面積str = 本管断面復旧面積取得(modelA).StrConvertTo3DP_Str();
                    string tmp = "";
                    if (Is路盤先行(key_復旧Type))
                    {
                        tmp = "<<仮復旧路盤先行>>";
                    }
                    else
                    {
                        tmp = "<<仮復旧>>";
                    }
                    if (面積str.ConvertToDecimal() != 0.0m)
                    {
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_舗装名称,
                            ヘッダー行フラグ = true,
                            変更不可行フラグ = true,
                            タイプ = key_舗装 + " " + tmp,
                            式 = modelA.舗装構成.地区名 + ":" + modelA.舗装構成.舗装名称
                        });
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            ヘッダー行フラグ = true,
                            変更不可行フラグ = true,
                            タイプ = "<<復旧面積>>",

                        });
                        // The 路面状況 name in 式 comes from 本管路面状況名称の取得.
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_復旧面積,
                            変更不可行フラグ = true,
                            式 = string.Format("本管 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.本管路面状況名称の取得(modelA.路面状況CODE), 面積str.StrConvertTo3DP_Str()),
                            計算値 = 面積str.StrConvertTo3DP_Str(),
                            単位 = Const.単位.面積
                        });
                        // This is the same extended overload used for 特殊部 取付管 sections, with the
                        // 本管 section passed as the last argument.
                        list.AddRange(Create舗装1cm換算List(
                            復旧タイプ別_舗装データの取得(modelA.舗装構成, key_復旧Type),
                            面積str.ConvertToDecimal(),
                            key_単価区分,
                            key_施工区分CODE,
                            true,
                            key_復旧Type,
                            modelA));
                    }
                }
            }

            // 本管のみの舗装データ
            // 舗装名称、復旧面積、変更量テーブルに何を表示するか作成する
            foreach (var item in dict舗装グループ.Where(a => !a.Value.List桝断面.Any() && !a.Value.List取付管断面.Any() && a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // Handles 本管-only normal groups, all of whose sections are off 舗装路面.
                var splitted = item.Key.Split(sp);
                var key_舗装 = splitted[0];
                var key_施工区分CODE = splitted[2].ConvertToInt();
                var key_復旧Type = splitted[3].ConvertToInt();
                var key_単価区分 = splitted[4].ConvertToInt();

                // Sum of raw 本管 areas; a zero total skips the group.
                decimal 本管で該当する特殊部の面積 = item.Value.List本管断面.Select((a) => 本管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                if (本管で該当する特殊部の面積 != 0.0m) //本管、取付管の同じ単価が足し算になる
                {
                    string tmp = "";
                    if (Is路盤先行(key_復旧Type))
                    {
                        tmp = "<<仮復旧路盤先行>>";
                    }
                    else
                    {
                        tmp = "<<仮復旧>>";
                    }

                    // 舗装名称
                    Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成データ;
                    // Only the 本管 branch can be taken here, because this group has neither 桝 nor
                    // 取付管 sections.
                    if (item.Value.List桝断面.Any())
                    {
                        舗装構成データ = item.Value.List桝断面[0].舗装構成;
                    }
                    else if (item.Value.List取付管断面.Any())
                    {
                        舗装構成データ = item.Value.List取付管断面[0].舗装構成;
                    }
                    else if (item.Value.List本管断面.Any())
                    {
                        舗装構成データ = item.Value.List本管断面[0].舗装構成;
                    }
                    else
                    {
                        舗装構成データ = new Model.ViewModel.舗装構成.舗装構成ViewModel();
                    }

                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        Key = 計算Key.復旧_舗装名称,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = key_舗装 + " " + tmp,
                        式 = 舗装構成データ.地区名 + ":" + 舗装構成データ.舗装名称
                    });

                    list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = "<<復旧面積>>",

                    });

                    // count works as in the loops above.
                    var count = 0;
                    // 本管計算書面積
                    foreach (var modelA in item.Value.List本管断面)
                    {
                        // Same format-then-test pattern for each 本管 section.
                        var 面積str = 本管断面復旧面積取得(modelA).StrConvertTo3DP_Str();
                        if (面積str.ConvertToDecimal() != 0.0m)
                        {
                            list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                            {
                                Key = 計算Key.復旧_復旧面積,
                                変更不可行フラグ = true,
                                式 = string.Format("本管 断面({0}) {1} 面積＝{2}", modelA.Index + 1, 名称Util.本管路面状況名称の取得(modelA.路面状況CODE), 面積str.StrConvertTo3DP_Str()),
                                計算値 = 面積str.StrConvertTo3DP_Str(),
                                単位 = Const.単位.面積
                            });
                            count++;
                        }
                    }

                    // A total row is added only for two or more rows; a single row keeps its
                    // 復旧_復旧面積 key.
                    if (count > 1)
                    {
                        // 復旧面積合計
                        list.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧()
                        {
                            Key = 計算Key.復旧_復旧面積合計,
                            変更不可行フラグ = true,
                            式 = string.Format("復旧面積合計＝{0}", 本管で該当する特殊部の面積.ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入)),
                            計算値 = 本管で該当する特殊部の面積.ConvertTo3DP_Str_計算用(),
                            単位 = Const.単位.面積
                        });
                    }

                    // The conversion uses the unrounded 本管 total.
                    list.AddRange(Create舗装1cm換算List(
                        復旧タイプ別_舗装データの取得(舗装構成データ, key_復旧Type),
                        本管で該当する特殊部の面積,
                        key_単価区分, key_施工区分CODE));
                }
            }

            // The returned rows follow the order of the six loops above. An empty input produces
            // an empty list.
            return list;
        }

        #endregion
    }

}
