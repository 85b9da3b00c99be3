/*
 * Builds the rows of a same-day restoration (即日復旧) area calculation from inlet (桝), lateral (取付管)
 * and main (本管) cross-sections. Sections are first bucketed into two dictionaries by a tab-joined
 * key of pavement identification number, pavement name, construction, restoration-type and
 * unit-price codes. The first dictionary takes inlets plus non-街渠 laterals and mains, and the
 * second takes 街渠 laterals and mains. Groups in the first are summed and emitted as heading rows,
 * one area line per nonzero section, a total, and the rows returned by Create舗装1cm換算List_即日復旧. 街渠
 * sections are never summed: each gets its own heading, area line and conversion rows. All rows go
 * into one list in loop order, which is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 復旧計算Service : 計算BaseService
    {
        /// <summary>
        /// 見出しの作成 舗装面積
        /// </summary>
        /// <param name="桝断面List"></param>
        /// <param name="本管断面List"></param>
        /// <returns></returns>
        private List<即日復旧> 即日復旧List作成_集計あり(List<桝断面ViewModel> 桝断面List, List<取付管断面ViewModel> 取付管断面List, List<本管断面ViewModel> 本管断面List , int 新設桝コード = -1, string 桝_掘削幅 = "")
        {
            // Each key maps to a 集計用グループ whose three lists collect the sections sharing that key,
            // so one group can mix inlets, laterals and mains.
            Dictionary<string, 集計用グループ> 集計用グループ舗装1 = new Dictionary<string, 集計用グループ>();
            // Only 街渠 laterals and mains are added here and inlets never are, so the
            // `!List桝断面.Any()` filters applied to this dictionary always pass.
            Dictionary<string, 集計用グループ> 集計用グループ舗装2 = new Dictionary<string, 集計用グループ>();
            // The key fields are read back by position after splitting on this character, so every
            // keyTag builder must keep the same five-field order.
            const char デリミタ = '\t';

            // 桝
            foreach (桝断面ViewModel 桝断面 in 桝断面List)
            {
                // For identification number 3, name A and codes 1, 2 and 5 the key is
                // "3\tA\t1\t2\t5"; only sections equal in all five fields share a group.
                string keyTag = $"{桝断面.舗装構成.舗装識別番号}{デリミタ}{桝断面.舗装構成.舗装名称}{デリミタ}{桝断面.施工区分CODE}{デリミタ}{桝断面.復旧タイプCODE}{デリミタ}{桝断面.単価区分CODE}";

                // The first section with a new key creates the group, and later matches append to
                // it, so each list keeps input order.
                if (!集計用グループ舗装1.ContainsKey(keyTag))
                {
                    var グループ = new 集計用グループ();
                    グループ.List桝断面.Add(桝断面);
                    集計用グループ舗装1.Add(keyTag, グループ);
                }
                else
                {
                    集計用グループ舗装1[keyTag].List桝断面.Add(桝断面);
                }
            }


            #region グループ

            // 集計処理
            // ハイフン付き舗装を集計
            foreach (取付管断面ViewModel 取付管断面 in 取付管断面List.Where(a => !a.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.街渠))) // ハイフン付き舗装
            {

                // This uses the same five-field format as the inlet key, so a lateral with the
                // same pavement and codes joins that inlet's group.
                string keyTag = $"{取付管断面.舗装構成.舗装識別番号}{デリミタ}{取付管断面.舗装構成.舗装名称}{デリミタ}{取付管断面.施工区分CODE}" +
                                $"{デリミタ}{取付管断面.復旧タイプCODE}{デリミタ}{取付管断面.単価区分CODE}";

                if (!集計用グループ舗装1.ContainsKey(keyTag))
                {
                    var グループ = new 集計用グループ();
                    グループ.List取付管断面.Add(取付管断面);
                    集計用グループ舗装1.Add(keyTag, グループ);
                }
                else
                {
                    集計用グループ舗装1[keyTag].List取付管断面.Add(取付管断面);
                }
            }

            // ハイフン無し舗装を集計
            foreach (取付管断面ViewModel 取付管断面 in 取付管断面List.Where(a => a.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.街渠))) // ハイフン無し舗装 取付管
            {

                // The format matches the non-街渠 key, but the entry goes into the second
                // dictionary, so a 街渠 lateral never merges with an inlet or a non-街渠 section even
                // when every field is equal.
                string keyTag = $"{取付管断面.舗装構成.舗装識別番号}{デリミタ}{取付管断面.舗装構成.舗装名称}{デリミタ}{取付管断面.施工区分CODE}" +
                                $"{デリミタ}{取付管断面.復旧タイプCODE}{デリミタ}{取付管断面.単価区分CODE}";

                if (!集計用グループ舗装2.ContainsKey(keyTag))
                {
                    var グループ = new 集計用グループ();
                    グループ.List取付管断面.Add(取付管断面);
                    集計用グループ舗装2.Add(keyTag, グループ);
                }
                else
                {
                    集計用グループ舗装2[keyTag].List取付管断面.Add(取付管断面);
                }
            }

            // ハイフン付き舗装を集計
            foreach (本管断面ViewModel 本管断面 in 本管断面List.Where(a => !a.路面状況CODE.Equals((int)CommonConst.本管_路面状況.街渠))) // ハイフン付き舗装 本管
            {
                // The key is built in two steps but produces the same string as the inlet and
                // lateral keys, which is what lets a main join their groups.
                string keyTag = $"{本管断面.舗装構成.舗装識別番号}{デリミタ}{本管断面.舗装構成.舗装名称}{デリミタ}{本管断面.施工区分CODE}";
                keyTag += $"{デリミタ}{本管断面.復旧タイプCODE}{デリミタ}{本管断面.単価区分CODE}";
                if (!集計用グループ舗装1.ContainsKey(keyTag))
                {
                    var グループ = new 集計用グループ();
                    グループ.List本管断面.Add(本管断面);
                    集計用グループ舗装1.Add(keyTag, グループ);
                }
                else
                {
                    集計用グループ舗装1[keyTag].List本管断面.Add(本管断面);
                }
            }

            // ハイフン無し舗装を集計
            foreach (本管断面ViewModel 本管断面 in 本管断面List.Where(a => a.路面状況CODE.Equals((int)CommonConst.本管_路面状況.街渠))) // ハイフン無し舗装 本管
            {
                // 街渠 mains share the second dictionary with 街渠 laterals, so the two can land in
                // one group; each 街渠 loop below reads only its own list from it.
                string keyTag = $"{本管断面.舗装構成.舗装識別番号}{デリミタ}{本管断面.舗装構成.舗装名称}{デリミタ}{本管断面.施工区分CODE}";
                keyTag += $"{デリミタ}{本管断面.復旧タイプCODE}{デリミタ}{本管断面.単価区分CODE}";
                if (!集計用グループ舗装2.ContainsKey(keyTag))
                {
                    var グループ = new 集計用グループ();
                    グループ.List本管断面.Add(本管断面);
                    集計用グループ舗装2.Add(keyTag, グループ);
                }
                else
                {
                    集計用グループ舗装2[keyTag].List本管断面.Add(本管断面);
                }
            }

            #endregion グループ
            // Rows are appended in this order: mixed groups, inlet-only groups, 街渠 laterals,
            // lateral-only groups, 街渠 mains, then main-only groups.
            var ret = new List<即日復旧>();

            #region 即日復旧1

            // 桝と取付管、取付管と本管、または桝と本管がある場合
            foreach (var グループ in 集計用グループ舗装1.Where(a =>
                (a.Value.List桝断面.Any() && a.Value.List取付管断面.Any() && a.Value.List本管断面.Any()) ||
                (a.Value.List桝断面.Any() && a.Value.List取付管断面.Any() && !a.Value.List本管断面.Any()) ||
                (!a.Value.List桝断面.Any() && a.Value.List取付管断面.Any() && a.Value.List本管断面.Any()) ||
                (a.Value.List桝断面.Any() && !a.Value.List取付管断面.Any() && a.Value.List本管断面.Any())).ToDictionary(a => a.Key, a => a.Value))
            {
                // The four-way filter above accepts exactly the groups holding at least two of the
                // three section kinds. The three single-kind loops later cover the rest, so each
                // group in the first dictionary is handled by exactly one loop. Key field 0 goes
                // into the heading, field 1 is not read, and fields 2 to 4 are parsed with
                // ConvertToInt.
                var キー = グループ.Key.Split(デリミタ);
                var 施工区分 = キー[0];
                var 施工区分CODE = キー[2].ConvertToInt();
                var 復旧タイプ区分 = キー[3].ConvertToInt();
                var 単価区分 = キー[4].ConvertToInt();
                var 復旧名称 = "即日復旧";

                // The total adds the unformatted area of every section of all three kinds. The
                // detail lines below show each area formatted to three decimals, so the total can
                // differ slightly from the sum of the shown lines. 新設桝コード and 桝_掘削幅 are used only
                // by the inlet area lookup.
                decimal 復旧面積;
                //桝断面集計
                復旧面積 = グループ.Value.List桝断面.Select(a => 桝断面復旧面積取得(a, 新設桝コード, 桝_掘削幅).ConvertToDecimal()).Sum();

                //取付管断面集計
                復旧面積 += グループ.Value.List取付管断面.Select(a => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                //本管断面集計
                復旧面積 += グループ.Value.List本管断面.Select(a => 本管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                // A group whose total is zero produces no rows at all, not even conversion rows.
                if (復旧面積 == 0) continue;

                // The pavement settings for the heading and for the conversion lookup come from
                // the first section, checked in inlet, lateral, main order. Every section in the
                // group has the same identification number and name because they share the key.
                舗装構成ViewModel ws;
                if (グループ.Value.List桝断面.Any())
                {
                    ws = グループ.Value.List桝断面[0].舗装構成;
                }
                else if (グループ.Value.List取付管断面.Any())
                {
                    ws = グループ.Value.List取付管断面[0].舗装構成;

                }
                else if (グループ.Value.List本管断面.Any())
                {
                    ws = グループ.Value.List本管断面[0].舗装構成;
                }
                else
                {
                    ws = new 舗装構成ViewModel();
                }

                // This is the group heading: タイプ joins key field 0 with the restoration name, and
                // 式 shows "地区名:舗装名称".
                ret.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.復旧_復旧面積,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = $"{施工区分} {復旧名称}",
                    式 = ws.地区名 + ":" + ws.舗装名称
                });

                // The second heading row has no Key and only labels the area lines that follow.
                ret.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = $"<<復旧面積>>"
                });
                // Counts the detail lines actually written; the count decides below whether a
                // separate total row is needed.
                int 追加行数 = 0;
                foreach (var 桝断面ViewModel in グループ.Value.List桝断面)
                {
                    // The section's area is fetched again and formatted to three decimals, and the
                    // same string is used for the displayed 式 and for 計算値.
                    var 復旧面積str = 桝断面復旧面積取得(桝断面ViewModel, 新設桝コード, 桝_掘削幅).StrConvertTo3DP_Str();
                    // A section whose formatted area converts to zero gets no line and is not
                    // counted, but its unformatted value is already part of 復旧面積.
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"桝 断面({桝断面ViewModel.Index + 1}) {桝断面ViewModel.路面状況CODE.桝路面状況名称の取得()} 面積＝{復旧面積str}",
                        計算値 = 復旧面積str,
                        単位 = 単位.面積
                    });
                    追加行数++;
                }

                foreach (var 取付管断面ViewModel in グループ.Value.List取付管断面)
                {
                    var 復旧面積str = 取付管断面復旧面積取得(取付管断面ViewModel).StrConvertTo3DP_Str();
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"取付管 断面({取付管断面ViewModel.Index + 1}) {取付管断面ViewModel.路面状況CODE.取付管路面状況名称の取得()} 面積＝{復旧面積str}",
                        計算値 = 復旧面積str,
                        単位 = 単位.面積
                    });
                    追加行数++;
                }

                foreach (var 本管断面ViewModel in グループ.Value.List本管断面)
                {
                    var 復旧面積str = 本管断面復旧面積取得(本管断面ViewModel).StrConvertTo3DP_Str();
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"本管 断面({本管断面ViewModel.Index + 1}) {本管断面ViewModel.路面状況CODE.本管路面状況名称の取得()} 面積＝{復旧面積str}",
                        計算値 = 復旧面積str,
                        単位 = 単位.面積
                    });
                    追加行数++;
                }
                // With two or more lines a total row is added; for example, an inlet of 1.5 and a
                // main of 2.25 give a total row for 3.75.
                if (追加行数 > 1)
                {
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積合計,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        式 = $"復旧面積合計＝{復旧面積.ConvertTo3DP_Str()}",
                        計算値 = 復旧面積.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // With a single line, that row is given the total key instead of adding a
                    // duplicate row, so it also serves as the total.
                    ret.Last().Key = CommonConst.計算Key.復旧_復旧面積合計;
                }
                // The conversion step receives the pavement data for this group's restoration
                // type, the summed area, and the unit-price and construction codes from the key.
                // Grouped calls pass false, 0 and null as the last three arguments, unlike the
                // per-section 街渠 calls.
                var s1cmの集計List = Create舗装1cm換算List_即日復旧(
                    復旧タイプ別_舗装データの取得(ws, 復旧タイプ区分),
                    復旧面積,
                    単価区分,
                    施工区分CODE,
                    false,
                    0,
                    null);

                // Conversion rows follow this group's area rows and come before the next group's
                // heading.
                ret.AddRange(s1cmの集計List);
            }
            #endregion 即日復旧1

            #region 即日復旧2

            // 桝があり取付管と本管が無い場合
            foreach (var グループ in 集計用グループ舗装1.Where(a =>
                a.Value.List桝断面.Any() &&
                !a.Value.List取付管断面.Any() &&
                !a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // The key is parsed by position, as in the mixed-group loop.
                var キー = グループ.Key.Split(デリミタ);
                var 施工区分 = キー[0];
                var 施工区分CODE = キー[2].ConvertToInt();
                var 復旧タイプ区分 = キー[3].ConvertToInt();
                var 単価区分 = キー[4].ConvertToInt();

                // Only inlet areas are summed; groups that also hold mains are handled in the
                // first loop.
                decimal 復旧面積;

                //桝断面集計
                復旧面積 = グループ.Value.List桝断面.Select(a => 桝断面復旧面積取得(a, 新設桝コード, 桝_掘削幅).ConvertToDecimal()).Sum();

                // An inlet-only group whose total is zero is skipped entirely.
                if (復旧面積 == 0) continue;
                var 復旧名称 = "即日復旧";
                // The heading takes its text from the first inlet's pavement settings and uses the
                // 復旧_舗装名称 key.
                ret.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = $"{施工区分} {復旧名称}",
                    式 = グループ.Value.List桝断面[0].舗装構成.地区名 + ":" + グループ.Value.List桝断面[0].舗装構成.舗装名称
                });

                ret.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = $"<<復旧面積>>"
                });

                // Unlike the mixed-group loop, this one keeps no line count and never relabels a
                // line as the total.
                foreach (var 桝断面ViewModel in グループ.Value.List桝断面)
                {
                    // The formatted string is formatted again when it is put into 式 and 計算値.
                    var 復旧面積str = 桝断面復旧面積取得(桝断面ViewModel, 新設桝コード, 桝_掘削幅).StrConvertTo3DP_Str();
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"桝 断面({桝断面ViewModel.Index + 1}) {桝断面ViewModel.路面状況CODE.桝路面状況名称の取得()} 面積＝{復旧面積str.StrConvertTo3DP_Str()}",
                        計算値 = 復旧面積str.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                }

                if (グループ.Value.List取付管断面.Count > 1)
                {
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積合計,
                        変更不可行フラグ = true,
                        式 = $"復旧面積合計＝{復旧面積.ConvertTo3DP_Str()}",
                        計算値 = 復旧面積.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }


                // Conversion uses the first inlet's pavement settings and the summed inlet area.
                var s1cmの集計List = Create舗装1cm換算List_即日復旧(
                    復旧タイプ別_舗装データの取得(グループ.Value.List桝断面[0].舗装構成, 復旧タイプ区分),
                    復旧面積,
                    単価区分,
                    施工区分CODE,
                    false,
                    0,
                    null);

                ret.AddRange(s1cmの集計List);
            }

            // ハイフン無し舗装 取付管
            foreach (var グループ in 集計用グループ舗装2.Where(a =>
                !a.Value.List桝断面.Any() &&
                a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // The key fields are parsed the same way; here the restoration-type code is also
                // passed to each conversion call.
                var キー = グループ.Key.Split(デリミタ);
                var 施工区分 = キー[0];
                var 施工区分CODE = キー[2].ConvertToInt();
                var 復旧タイプ区分 = キー[3].ConvertToInt();
                var 単価区分 = キー[4].ConvertToInt();

                // Each 街渠 lateral is emitted on its own with no group total, so a group with three
                // nonzero sections yields three separate blocks, each with its own heading pair.
                foreach (var 取付管断面ViewModel in グループ.Value.List取付管断面)
                {
                    // A section whose formatted area is zero is skipped before any heading is
                    // written for it.
                    var 復旧面積str = 取付管断面復旧面積取得(取付管断面ViewModel).StrConvertTo3DP_Str();
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    var 復旧名称 = "即日復旧";
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_舗装名称,
                        変更不可行フラグ = true,
                        ヘッダー行フラグ = true,
                        タイプ = $"{施工区分} {復旧名称}",
                        式 = 取付管断面ViewModel.舗装構成.地区名 + ":" + 取付管断面ViewModel.舗装構成.舗装名称
                    });

                    ret.Add(new 即日復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = $"<<復旧面積>>"
                    });

                    ret.Add(new 即日復旧()
                    {
                        Key =CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"取付管 断面({取付管断面ViewModel.Index + 1}) {取付管断面ViewModel.路面状況CODE.取付管路面状況名称の取得()} 面積＝{復旧面積str.StrConvertTo3DP_Str()}",
                        計算値 = 復旧面積str.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });

                    // The area passed is the formatted string converted back to decimal, so
                    // conversion works on the three-decimal value. The call passes true, the type
                    // code and the section instead of false, 0 and null.
                    var s1cmの集計List = Create舗装1cm換算List_即日復旧(
                        復旧タイプ別_舗装データの取得(取付管断面ViewModel.舗装構成, 復旧タイプ区分),
                        復旧面積str.ConvertToDecimal(),
                        単価区分,
                        施工区分CODE,
                        true,
                        復旧タイプ区分,
                        取付管断面ViewModel);

                    ret.AddRange(s1cmの集計List);
                }
            }

            // 桝と本管が無く取付管がある場合
            foreach (var グループ in 集計用グループ舗装1.Where(a =>
                !a.Value.List桝断面.Any() &&
                a.Value.List取付管断面.Any() &&
                !a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // The key is parsed by position for lateral-only groups in the first dictionary.
                var キー = グループ.Key.Split(デリミタ);
                var 施工区分 = キー[0];
                var 施工区分CODE = キー[2].ConvertToInt();
                var 復旧タイプ区分 = キー[3].ConvertToInt();
                var 単価区分 = キー[4].ConvertToInt();

                decimal 復旧面積;

                //取付管断面集計
                復旧面積 = グループ.Value.List取付管断面.Select(a => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                // A lateral-only group whose total is zero is skipped entirely.
                if (復旧面積 == 0) continue;
                var 復旧名称 = "即日復旧";
                ret.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.復旧_舗装名称,
                    変更不可行フラグ = true,
                    ヘッダー行フラグ = true,
                    タイプ = $"{施工区分} {復旧名称}",
                    式 = グループ.Value.List取付管断面[0].舗装構成.地区名 + ":" + グループ.Value.List取付管断面[0].舗装構成.舗装名称
                });

                ret.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = $"<<復旧面積>>"
                });

                // Zero-area laterals are left out of the lines, and no separate total row is
                // written.
                foreach (var 取付管断面ViewModel in グループ.Value.List取付管断面)
                {
                    var 復旧面積str = 取付管断面復旧面積取得(取付管断面ViewModel).StrConvertTo3DP_Str();
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"取付管 断面({取付管断面ViewModel.Index + 1}) {取付管断面ViewModel.路面状況CODE.取付管路面状況名称の取得()} 面積＝{復旧面積str.StrConvertTo3DP_Str()}",
                        計算値 = 復旧面積str.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                }

                // Conversion uses the first lateral's pavement settings and the unformatted summed
                // area.
                var s1cmの集計List = Create舗装1cm換算List_即日復旧(
                    復旧タイプ別_舗装データの取得(グループ.Value.List取付管断面[0].舗装構成, 復旧タイプ区分),
                    復旧面積,
                    単価区分,
                    施工区分CODE,
                    false,
                    0,
                    null);

                ret.AddRange(s1cmの集計List);
            }

            // ハイフン無し舗装 本管
            foreach (var グループ in 集計用グループ舗装2.Where(a =>
                !a.Value.List桝断面.Any() &&
                a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // 街渠 mains are parsed and emitted per section, exactly as the 街渠 laterals above.
                var キー = グループ.Key.Split(デリミタ);
                var 施工区分 = キー[0];
                var 施工区分CODE = キー[2].ConvertToInt();
                var 復旧タイプ区分 = キー[3].ConvertToInt();
                var 単価区分 = キー[4].ConvertToInt();

                // Each nonzero main gets its own heading pair, area line and conversion rows, with
                // no group total.
                foreach (var 本管断面ViewModel in グループ.Value.List本管断面)
                {
                    var 復旧面積str = 本管断面復旧面積取得(本管断面ViewModel).StrConvertTo3DP_Str();
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    var 復旧名称 = "即日復旧";
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_舗装名称,
                        変更不可行フラグ = true,
                        ヘッダー行フラグ = true,
                        タイプ = $"{施工区分} {復旧名称}",
                        式 = 本管断面ViewModel.舗装構成.地区名 + ":" + 本管断面ViewModel.舗装構成.舗装名称
                    });

                    ret.Add(new 即日復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = $"<<復旧面積>>"
                    });

                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"本管 断面({本管断面ViewModel.Index + 1}) {本管断面ViewModel.路面状況CODE.本管路面状況名称の取得()} 面積＝{復旧面積str.StrConvertTo3DP_Str()}",
                        計算値 = 復旧面積str.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });

                    // The main's three-decimal area and the main itself are passed, together with
                    // true and the restoration-type code.
                    var s1cmの集計List = Create舗装1cm換算List_即日復旧(
                        復旧タイプ別_舗装データの取得(本管断面ViewModel.舗装構成, 復旧タイプ区分),
                        復旧面積str.ConvertToDecimal(),
                        単価区分,
                        施工区分CODE,
                        true,
                        復旧タイプ区分,
                        本管断面ViewModel);

                    ret.AddRange(s1cmの集計List);
                }
            }

            // 桝と取付管が無く本管がある場合
            foreach (var グループ in 集計用グループ舗装1.Where(a =>
                !a.Value.List桝断面.Any() &&
                !a.Value.List取付管断面.Any() &&
                a.Value.List本管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {

                // The key is parsed by position for main-only groups in the first dictionary.
                var キー = グループ.Key.Split(デリミタ);
                var 施工区分 = キー[0];
                var 施工区分CODE = キー[2].ConvertToInt();
                var 復旧タイプ区分 = キー[3].ConvertToInt();
                var 単価区分 = キー[4].ConvertToInt();

                decimal 復旧面積;

                //本管断面集計
                復旧面積 = グループ.Value.List本管断面.Select(a => 本管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                // A main-only group whose total is zero is skipped entirely.
                if (復旧面積 == 0) continue;
                var 復旧名称 = "即日復旧";
                ret.Add(new 即日復旧()
                {
                    Key = CommonConst.計算Key.復旧_舗装名称,
                    変更不可行フラグ = true,
                    ヘッダー行フラグ = true,
                    タイプ = $"{施工区分} {復旧名称}",
                    式 = グループ.Value.List本管断面[0].舗装構成.地区名 + ":" + グループ.Value.List本管断面[0].舗装構成.舗装名称
                });

                ret.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = $"<<復旧面積>>"
                });

                foreach (var 本管断面ViewModel in グループ.Value.List本管断面)
                {
                    // Each main's area is formatted to three decimals, and zero results get no
                    // line.
                    var 復旧面積str = 本管断面復旧面積取得(本管断面ViewModel).StrConvertTo3DP_Str();
                    if (復旧面積str.ConvertToDecimal() == 0) continue;
                    ret.Add(new 即日復旧()
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"本管 断面({本管断面ViewModel.Index + 1}) {本管断面ViewModel.路面状況CODE.本管路面状況名称の取得()} 面積＝{復旧面積str.StrConvertTo3DP_Str()}",
                        計算値 = 復旧面積str.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                }

                // Conversion uses the first main's pavement settings and the summed main area.
                var s1cmの集計List = Create舗装1cm換算List_即日復旧(
                    復旧タイプ別_舗装データの取得(グループ.Value.List本管断面[0].舗装構成, 復旧タイプ区分),
                    復旧面積,
                    単価区分,
                    施工区分CODE,
                    false,
                    0,
                    null);

                ret.AddRange(s1cmの集計List);
            }
            #endregion 即日復旧2
            // The list is empty when there are no sections or when every area is zero.
            return ret;
        }
    }
}
