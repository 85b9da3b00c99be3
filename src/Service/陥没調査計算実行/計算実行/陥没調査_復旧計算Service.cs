/*
 * Builds the restoration calculation view model for sinkhole-survey sections. CreateViewModel
 * splits every section that has a 舗装構成 into a 仮復旧 list and a 即日復旧 list by 復旧タイプCODE, and builds a
 * separate 材料 list. Within each list, sections are grouped on a tab-joined key of 舗装識別番号, 舗装名称,
 * 単価区分, 施工区分 and 復旧タイプ. Each group yields header rows, one area row per section, an optional total
 * row, and then per-layer rows from the 舗装1cm換算 builders. 街渠 sections in the 仮復旧 list are instead
 * emitted one by one, with a roadbed calculation that reads the section's own 街渠 thicknesses.
 * CreateViewModel must run before any helper, because it stores the input in _data, which the
 * title lookup reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    public class 陥没調査_復旧計算Service : 計算BaseService
    {
        /// <summary>
        /// Separator between the parts of the grouping key built in 集計キー作成. It must stay the same
        /// character as the local delimiter that 仮復旧List作成_集計あり splits the key with; otherwise the
        /// indexes arr[2] to arr[4] no longer point at the category codes.
        /// </summary>
        private const string 区切り文字 = "\t";

        /// <summary>
        /// Input of the latest CreateViewModel call. Get陥没調査タイトル searches it to label area rows, so
        /// each call overwrites it, and the list builders give correct titles only after
        /// CreateViewModel has stored the matching input.
        /// </summary>
        private 陥没調査入力ViewModel _data;

        public 陥没調査_復旧計算Service()
        {
        }

        /// <summary>
        /// Entry point: turns one survey input into the three lists of the restoration view model.
        /// Sections are collected across all survey entries by flattening every entry's 断面List.
        /// </summary>
        public 復旧計算ViewModel CreateViewModel(陥没調査入力ViewModel data)
        {
            // Stored first because both list builders below call Get陥没調査タイトル, which reads this
            // field.
            _data = data;

            //仮復旧を行う断面リスト
            var 仮復旧List = data.陥没調査入力DataModel.SelectMany(a => a.断面List).Where(a => a.舗装構成 != null).Where(a => !a.復旧タイプCODE.Equals(2)).ToList();

            //即日復旧を行う断面リスト
            var 即日復旧List = data.陥没調査入力DataModel.SelectMany(a => a.断面List).Where(a => a.舗装構成 != null).Where(a => a.復旧タイプCODE.Equals(2)).Where(a => a.路面状況CODE != 2).ToList();

            // Both filters above drop sections whose 舗装構成 is null. A section with 復旧タイプCODE 2 and
            // 路面状況CODE 2 passes neither filter, so it produces no restoration rows at all. The 材料
            // list does not depend on the two section lists.
            return new 復旧計算ViewModel
            {
                仮復旧List = 仮復旧List作成_集計あり(仮復旧List),
                即日復旧List = 即日復旧List作成_集計あり(即日復旧List),
                材料List = 材料List作成(data)
            };
        }

        /// <summary>
        /// Builds the 仮復旧 rows. 街渠 sections are written one at a time with the 街渠 roadbed
        /// calculation, and then every other section is grouped by key so that sections sharing
        /// pavement, price categories and 復旧タイプ get one layer block computed on their summed area.
        /// </summary>
        private List<仮復旧> 仮復旧List作成_集計あり(List<陥没調査断面ViewModel> 陥没調査断面List)
        {
            //舗装別に集計
            var 陥没調査断面Dic = new Dictionary<string, 集計用グループ>();

            //Dictionaryのキーとして利用するディミリタ文字
            char delimiter = '\t';

            // The output is one flat list: all 街渠 blocks first, in input order, then one block per
            // group.
            var returnList = new List<仮復旧>();
            // This first pass only collects non-街渠 sections into groups; rows for them are written
            // in the third loop, after the 街渠 rows.
            foreach (var item in 陥没調査断面List.Where(a => !a.路面状況CODE.Equals((int)CommonConst.路面状況.街渠)))
            {
                // For example, 舗装識別番号 A1, 舗装名称 X, 単価区分 1, 施工区分 2 and 復旧タイプ 0 give the key A1, X,
                // 1, 2, 0 joined by tabs.
                var key = 集計キー作成(item);

                // The first section for a key creates its group and later ones append to it, so
                // within a group the sections keep their input order.
                if (!陥没調査断面Dic.ContainsKey(key))
                {
                    var group = new 集計用グループ();
                    group.List陥没調査断面.Add(item);

                    陥没調査断面Dic.Add(key, group);
                }
                else
                {
                    陥没調査断面Dic[key].List陥没調査断面.Add(item);
                }
            }

            // Each 街渠 section gets its own block, never merged with others, because its roadbed
            // rows depend on that section's own 街渠 thickness values.
            foreach (var item in 陥没調査断面List.Where(a => a.路面状況CODE.Equals((int)CommonConst.路面状況.街渠)))
            {
                // The area is read from the section's 計算諸元 and formatted to three decimals. This
                // formatted string, not the raw value, is used for the zero check and for the
                // quantity passed to the layer builder.
                var 面積 = 陥没調査断面_復旧面積取得(item).StrConvertTo3DP_Str();
                var title = "";
                // The header text depends only on whether Is路盤先行 treats this section's 復旧タイプCODE
                // as roadbed-first.
                if (Is路盤先行(item.復旧タイプCODE))
                {
                    title = "<<仮復旧路盤先行>>";
                }
                else
                {
                    title = "<<仮復旧>>";
                }

                // A section whose area formats to zero is skipped entirely, including its header
                // rows, so no empty block appears.
                if ((面積.ConvertToDecimal() == decimal.Zero))
                {
                    continue;
                }
                // Block header: Key 復旧_舗装名称 marks it as the pavement-name row, and タイプ combines
                // the pavement ID with the restoration title.
                returnList.Add(new 仮復旧
                {
                    Key = CommonConst.計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = item.舗装構成.舗装識別番号 + " " + title,
                    式 = item.舗装構成.地区名 + ":" + item.舗装構成.舗装名称
                });
                // Sub-header that introduces the area rows of this block.
                returnList.Add(new 仮復旧 { ヘッダー行フラグ = true, 変更不可行フラグ = true, タイプ = "<<復旧面積>>" });
                // Single area row. Index is zero-based, so the first section of an entry shows as
                // 断面(1). The title comes from the survey entry that owns this section's ID.
                returnList.Add(new 仮復旧
                {
                    Key = CommonConst.計算Key.復旧_復旧面積,
                    変更不可行フラグ = true,
                    式 = $"{Get陥没調査タイトル(item.陥没調査断面ID)} 断面({item.Index + 1}) {名称Util.取付管路面状況名称の取得(item.路面状況CODE)} 面積＝{面積.StrConvertTo3DP_Str()}",
                    計算値 = 面積.StrConvertTo3DP_Str(),
                    単位 = 単位.面積
                });
                // The layer builder is called with is街渠 true, the section's 復旧タイプCODE and the
                // section itself as vm. Its roadbed part reads the 街渠 thickness fields from vm, so
                // this is the only caller that supplies one.
                returnList.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(item.舗装構成, item.復旧タイプCODE), 面積.ConvertToDecimal(), item.単価区分CODE, item.施工区分CODE, true, item.復旧タイプCODE, item));
            }

            // One block per group. Groups whose summed area is zero are skipped without any rows.
            foreach (var item in 陥没調査断面Dic.ToDictionary(a => a.Key, a => a.Value))
            {
                // Splitting only recovers the five parts if neither 舗装識別番号 nor 舗装名称 contains a
                // tab; otherwise the indexes below shift.
                var arr = item.Key.Split(delimiter);
                // Despite the variable name, arr[0] is the 舗装識別番号 part of the key, and it is what
                // the header shows. arr[1], the pavement name, is not read, because the header
                // takes the name from the group's first section.
                var 調査タイトル = arr[0];
                // The three codes were written into the key as integers, so they convert back to
                // the same values.
                var 単価区分 = arr[2].ConvertToInt();
                var 施工区分 = arr[3].ConvertToInt();
                var 復旧タイプコード = arr[4].ConvertToInt();

                decimal 面積 = 0;
                // The total is summed from the unformatted areas, while each area row below shows
                // its own three-decimal string. The total row can therefore differ in the last
                // digit from the sum of the displayed rows.
                面積 += item.Value.List陥没調査断面.Select(a => 陥没調査断面_復旧面積取得(a).ConvertToDecimal()).Sum();
                if ((面積 == decimal.Zero))
                {
                    continue;
                }
                var title = "";
                if (Is路盤先行(復旧タイプコード))
                {
                    title = "<<仮復旧路盤先行>>";
                }
                else
                {
                    title = "<<仮復旧>>";
                }
                // 地区名 and 舗装名称 come from the group's first section. 地区名 is not part of the key, so
                // if grouped sections differ in 地区名, only the first one is shown.
                returnList.Add(new 仮復旧
                {
                    Key = CommonConst.計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 調査タイトル + " " + title,
                    式 = item.Value.List陥没調査断面[0].舗装構成.地区名 + ":" + item.Value.List陥没調査断面[0].舗装構成.舗装名称
                });
                returnList.Add(new 仮復旧 { ヘッダー行フラグ = true, 変更不可行フラグ = true, タイプ = "<<復旧面積>>" });
                // Counts the area rows actually written. Sections whose area formats to zero are
                // not counted, and this count, not the group size, decides whether a total row is
                // added.
                var i = 0;
                foreach (var item2 in item.Value.List陥没調査断面)
                {
                    // Formatted per section, so each row's 計算値 is a three-decimal string even
                    // though the group total was computed unrounded.
                    var 面積TyString = 陥没調査断面_復旧面積取得(item2).StrConvertTo3DP_Str();
                    if (面積TyString.ConvertToDecimal() == decimal.Zero)
                    {
                        continue;
                    }
                    returnList.Add(new 仮復旧
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"{Get陥没調査タイトル(item2.陥没調査断面ID)} 断面({item2.Index + 1}) {名称Util.取付管路面状況名称の取得(item2.路面状況CODE)} 面積＝{面積TyString.StrConvertTo3DP_Str()}",
                        計算値 = 面積TyString.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                    // Incremented only after a row was added, so skipped zero-area sections leave
                    // it unchanged.
                    i++;
                }

                //2件以上の表示が必要
                if (i > 1)
                {
                    // Total row for groups with two or more visible area rows. Unlike the
                    // per-section rows it carries no 単位, and unlike the 即日 version it is not
                    // flagged as a header.
                    returnList.Add(new 仮復旧
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積合計,
                        変更不可行フラグ = true,
                        式 = $"復旧面積合計＝{面積.ConvertTo3DP_Str()}",
                        計算値 = 面積.ConvertTo3DP_Str_計算用()
                    });
                }

                // The layer rows use the unrounded group total and the first section's 舗装構成. is街渠
                // keeps its default of false, so roadbed layers are listed individually here, and
                // no vm is needed.
                returnList.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(item.Value.List陥没調査断面[0].舗装構成, 復旧タイプコード), 面積, 単価区分, 施工区分));
            }
            return returnList;
        }

        /// <summary>
        /// Builds the 即日復旧 rows. Unlike the 仮復旧 builder, every section is grouped, including 街渠
        /// ones, so no section-specific 街渠 roadbed calculation happens here.
        /// </summary>
        private List<即日復旧> 即日復旧List作成_集計あり(List<陥没調査断面ViewModel> 陥没調査断面List)
        {
            //舗装+単価区分+施工区分
            var 陥没調査断面Dic = new Dictionary<string, 集計用グループ>();

            //Dictionaryのキーとして利用するディミリタ文字
            char delimiter = '\t';

            // One flat list of blocks, one block per non-zero group.
            var returnList = new List<即日復旧>();

            foreach (var item in 陥没調査断面List)
            {
                // Same key composition as 集計キー作成, built inline with a char separator. For the
                // split below to line up, both must use the same separator and part order.
                var key = item.舗装構成.舗装識別番号
                        + delimiter + item.舗装構成.舗装名称
                        + delimiter + item.単価区分CODE
                        + delimiter + item.施工区分CODE
                        + delimiter + item.復旧タイプCODE;

                if (!陥没調査断面Dic.ContainsKey(key))
                {
                    var group = new 集計用グループ();
                    group.List陥没調査断面.Add(item);

                    陥没調査断面Dic.Add(key, group);
                }
                else
                {
                    陥没調査断面Dic[key].List陥没調査断面.Add(item);
                }
            }

            foreach (var item in 陥没調査断面Dic.ToDictionary(a => a.Key, a => a.Value))
            {
                // The same split precondition applies: a tab inside the ID or name would shift
                // arr[2] to arr[4].
                var arr = item.Key.Split(delimiter);
                // arr[0] is the 舗装識別番号 part of the key; it is already a string, so the later
                // ToString call changes nothing.
                var 舗装コード = arr[0];
                var 単価区分 = arr[2].ConvertToInt();
                var 施工区分 = arr[3].ConvertToInt();
                var 復旧タイプコード = arr[4].ConvertToInt();

                var title = "即日復旧";

                decimal 面積 = 0;
                // Summed unrounded, as in the 仮復旧 builder, before the zero check decides whether
                // the group is written at all.
                面積 += item.Value.List陥没調査断面.Select(a => 陥没調査断面_復旧面積取得(a).ConvertToDecimal()).Sum();
                if ((面積 == decimal.Zero))
                {
                    continue;
                }
                // The header row here uses Key 復旧_復旧面積, while the 仮復旧 header uses 復旧_舗装名称, so code
                // that reads these rows by Key sees different markers for the two lists.
                returnList.Add(new 即日復旧
                {
                    Key = CommonConst.計算Key.復旧_復旧面積,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 舗装コード.ToString() + " " + title,
                    式 = item.Value.List陥没調査断面[0].舗装構成.地区名 + ":" + item.Value.List陥没調査断面[0].舗装構成.舗装名称
                });
                // Sub-header before the per-section area rows.
                returnList.Add(new 即日復旧 { ヘッダー行フラグ = true, 変更不可行フラグ = true, タイプ = "<<復旧面積>>" });
                var i = 0;
                foreach (var item2 in item.Value.List陥没調査断面)
                {
                    // This formatted string is used as is for both 式 and 計算値, without the second
                    // formatting pass the 仮復旧 rows apply.
                    var 面積TyString = 陥没調査断面_復旧面積取得(item2).StrConvertTo3DP_Str();
                    if (面積TyString.ConvertToDecimal() == decimal.Zero)
                    {
                        continue;
                    }
                    returnList.Add(new 即日復旧
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = $"{Get陥没調査タイトル(item2.陥没調査断面ID)} 断面({item2.Index + 1}) {名称Util.取付管路面状況名称の取得(item2.路面状況CODE)} 面積＝{面積TyString}",
                        計算値 = 面積TyString,
                        単位 = 単位.面積
                    });
                    // Counts only rows actually written, as in the 仮復旧 builder.
                    i++;
                }

                //2件以上の表示が必要
                if (i > 1)
                {
                    // With two or more area rows, a separate total row is added, and here it is
                    // flagged as a header row as well.
                    returnList.Add(new 即日復旧
                    {
                        Key = CommonConst.計算Key.復旧_復旧面積合計,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        式 = $"復旧面積合計＝{面積.ConvertTo3DP_Str()}",
                        計算値 = 面積.ConvertTo3DP_Str_計算用()
                    });
                }
                else
                {
                    // With a single visible area row, that row is relabelled with the total key
                    // instead of adding a duplicate, so each block keeps exactly one row keyed
                    // 復旧_復旧面積合計. If every section was skipped as zero, the row relabelled is the
                    // <<復旧面積>> sub-header.
                    returnList.Last().Key = CommonConst.計算Key.復旧_復旧面積合計;
                }

                // The only call of the 即日 layer builder. It leaves is街渠 false, so roadbed layers
                // are always listed when their codes are set.
                returnList.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(item.Value.List陥没調査断面[0].舗装構成, 復旧タイプコード), 面積, 単価区分, 施工区分));
            }

            return returnList;
        }

        /// <summary>
        /// Returns the タイトル of the first survey entry whose 断面List contains the given section ID,
        /// or null when no entry does. It scans _data on every call, once per area row.
        /// </summary>
        private string Get陥没調査タイトル(string 陥没調査断面ID)
        {
            return _data.陥没調査入力DataModel
                .Where(a => a.断面List.Any(z => z.陥没調査断面ID == 陥没調査断面ID)).Select(a => a.タイトル).FirstOrDefault();
        }

        private string 集計キー作成(陥没調査断面ViewModel item)
        {
            // Used only by the 仮復旧 builder. Changing the order or number of parts requires
            // changing the split indexes there too.
            return item.舗装構成.舗装識別番号
                        + 区切り文字 + item.舗装構成.舗装名称
                        + 区切り文字 + item.単価区分CODE
                        + 区切り文字 + item.施工区分CODE
                        + 区切り文字 + item.復旧タイプCODE;
        }

        /// <summary>
        /// Builds the 仮復旧 layer rows for one pavement structure and one area. Surface and base
        /// layers are always listed one by one, and roadbed layers are listed one by one unless
        /// is街渠 is true. When it is true, roadbed rows come from the 街渠 helpers and use vm's
        /// thicknesses. Asphalt-binder rows come last, one for each layer that has a binder code.
        /// </summary>
        private List<仮復旧> Create舗装1cm換算List(舗装構成DataModel dm, decimal 復旧面積合計, int 単価区分コード, int 施工区分コード, bool is街渠 = false, int 復旧タイプコード = 0, IBase取付管本管断面ViewModel vm = null)
        {
            var list = new List<仮復旧>();
            // Header row of the layer block, written even if no layer row follows.
            list.Add(new 仮復旧
            {
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = "<<舗装1cm換算>>"
            });

            //表層1
            if (!string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {
                // The stored layer thickness is divided by 10 and formatted to three decimals; for
                // example, 50 becomes 5.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層1_厚);
                // Volume or area depending on the layer's pavement type; see 復旧用_計算値.
                var 計算値 = 復旧用_計算値(dm.表層1_名称CODE, 復旧面積合計, 舗装厚);
                // Text formula built from the same inputs, so the displayed expression matches
                // 計算値.
                var 計算式 = 復旧用計算式の作成(dm.表層1_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                // Looks up price data for this layer's code under the section's 単価区分 and 施工区分.
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層1_名称CODE, 単価区分コード, 施工区分コード);
                // A layer with no price setting produces no row, although its value and formula
                // have already been computed.
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 仮復旧
                    {
                        タイプ = "表層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //表層2
            if (!string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {
                // Second surface layer. Both surface slots are labelled 表層, so rows are told apart
                // only by their formula and price code.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層2_厚);
                var 計算値 = 復旧用_計算値(dm.表層2_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.表層2_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層2_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 仮復旧
                    {
                        タイプ = "表層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層1
            if (!string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {
                // Base layers follow the same sequence; every one of the four slots is labelled
                // 基層.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層1_厚);
                var 計算値 = 復旧用_計算値(dm.基層1_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層1_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層1_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 仮復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層2
            if (!string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {
                // Skipped when the slot's code is blank or whitespace, like every other layer
                // check in this method.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層2_厚);
                var 計算値 = 復旧用_計算値(dm.基層2_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層2_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層2_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 仮復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層3
            if (!string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {
                // Third base layer; rows are added in slot order, 1 to 4.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層3_厚);
                var 計算値 = 復旧用_計算値(dm.基層3_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層3_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層3_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 仮復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層4
            if (!string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {
                // Last base slot; after it comes the roadbed part, whose handling depends on is街渠.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層4_厚);
                var 計算値 = 復旧用_計算値(dm.基層4_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層4_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層4_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 仮復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //路盤
            if (is街渠)
            {
                //街渠
                string 最深舗装を=string.Empty;
                // Both codes stay empty when no roadbed slot is filled. Only the roadbed-first
                // branch below reads them.
                string 最浅舗装を=string.Empty;

                // Picks the deepest filled slot as 最深舗装を and, as 最浅舗装を, the next filled slot above
                // it. For example, with 路盤1 A, 路盤3 C and 路盤4 D, the picks are D and C.
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    最深舗装を=dm.路盤4_名称CODE;

                    if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                    {
                        最浅舗装を=dm.路盤3_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                    {
                        最浅舗装を=dm.路盤2_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        最浅舗装を=dm.路盤1_名称CODE;
                    }

                    // Once a second code has been found, a slot holding 発生材 takes precedence, with
                    // 路盤2 checked before 路盤1. With 路盤1 A, 路盤2 B as 発生材, 路盤3 C and 路盤4 D, the
                    // result is D and B.
                    if(!string.IsNullOrWhiteSpace(最浅舗装を))
                    {
                        if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE) && 舗装Util.Is発生材(dm.路盤2_名称CODE))
                        {
                            最浅舗装を=dm.路盤2_名称CODE;
                        }
                        else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE) && 舗装Util.Is発生材(dm.路盤1_名称CODE))
                        {
                            最浅舗装を=dm.路盤1_名称CODE;
                        }
                    }

                }else if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    // With 路盤3 as the deepest slot, the second code is 路盤2 if filled, else 路盤1.
                    最深舗装を=dm.路盤3_名称CODE;

                    if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                    {
                        最浅舗装を=dm.路盤2_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        最浅舗装を=dm.路盤1_名称CODE;
                    }

                    if(!string.IsNullOrWhiteSpace(最浅舗装を))
                    {
                        // Only 路盤1 can override here: if it holds 発生材, it replaces a 路盤2 choice.
                        if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                        {
                            if (舗装Util.Is発生材(dm.路盤1_名称CODE))
                            {
                                最浅舗装を=dm.路盤1_名称CODE;
                            }
                        }
                    }

                }else if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    // With 路盤2 as the deepest slot, the second code is 路盤1 when filled. There is
                    // no 発生材 check in this case.
                    最深舗装を=dm.路盤2_名称CODE;

                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        最浅舗装を=dm.路盤1_名称CODE;
                    }
                }else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    // With only 路盤1 filled, both codes are the same, so both roadbed-first rows
                    // are priced with the same code.
                    最深舗装を=dm.路盤1_名称CODE;
                    最浅舗装を = dm.路盤1_名称CODE;
                }

                // Roadbed-first sections get two rows: a crushed-stone row priced with 最深舗装を and a
                // row priced with 最浅舗装を. Other sections get a single combined roadbed row priced
                // with 路盤1.
                if (Is路盤先行(復旧タイプコード))
                {
                    // Both branches require 路盤1. If it is blank, no roadbed rows are produced even
                    // when deeper slots are filled.
                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        // vm must be non-null here, because the helper reads the 街渠 thickness
                        // fields from it.
                        list.AddRange(Create路盤_街渠_仮復旧路盤先行ありRowData(dm, 最深舗装を, 最浅舗装を, 復旧面積合計, 単価区分コード, 施工区分コード, vm));
                    }
                }
                else
                {

                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        // Only 路盤1's code and thickness are passed. The thickness serves only as a
                        // zero check inside the helper, while the volume comes from vm's 街渠
                        // values.
                        list.AddRange(Create路盤_街渠_仮復旧路盤先行なしRowData(dm, dm.路盤1_名称CODE, dm.路盤1_厚, 復旧面積合計, 単価区分コード, 施工区分コード, vm));
                    }
                }
            }
            else
            {
                //1
                if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    // Outside 街渠, each roadbed slot is a normal layer row with its own thickness,
                    // value and price lookup.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤1_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤1_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤1_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 仮復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
                //2
                if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    // Same handling for the second roadbed slot; the row label is 路盤 for all four
                    // slots.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤2_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤2_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤2_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 仮復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
                //3
                if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    // Third roadbed slot, computed like the others from the section's total area.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤3_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤3_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤3_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 仮復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
                //4
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    // Fourth roadbed slot. The binder rows below are added regardless of is街渠.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤4_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤4_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤4_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 仮復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
            }
            //瀝青材料表層1
            if (!string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {
                // Binder rows are labelled with the binder material type returned for the code,
                // not with a layer name.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                // A binder is counted by area, so the formula and 計算値 are just the restoration
                // area.
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                // Unlike the layer rows, there is no check for a missing price setting, so a row
                // is added whenever the code is non-empty.
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 単価区分コード, 施工区分コード);

                // When the price's CIVILコード starts with CIVIL-03, the 単価区分 and 施工区分 columns are
                // left blank; otherwise they come from the section's codes.
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料表層2
            if (!string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {
                // Binder codes are checked with IsNullOrEmpty, so a whitespace-only code still
                // produces a row, unlike the whitespace check used for layer names.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層1
            if (!string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {
                // Binder rows are added in slot order: surface, then base, then roadbed.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層2
            if (!string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {
                // Second base binder; same area-based row as the others.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層3
            if (!string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {
                // Each binder slot is independent of whether the matching layer's name code is
                // set.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層4
            if (!string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {
                // Fourth base binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤1
            if (!string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {
                // Roadbed binders are written even when is街渠 is true and the roadbed layers
                // themselves came from the 街渠 helpers.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤2
            if (!string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {
                // Second roadbed binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤3
            if (!string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {
                // Third roadbed binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤4
            if (!string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {
                // Last binder slot.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 仮復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }

            // The list always starts with the header row, so it is never empty.
            return list;
        }

        /// <summary>
        /// Same layer logic as the 仮復旧 builder but producing 即日復旧 rows. When is街渠 is true, roadbed
        /// layers are omitted rather than replaced, and vm and 復旧タイプコード are not read.
        /// </summary>
        private List<即日復旧> Create舗装1cm換算List_即日復旧(舗装構成DataModel dm, decimal 復旧面積合計, int 単価区分コード, int 施工区分コード, bool is街渠 = false, int 復旧タイプコード = 0, IBase取付管本管断面ViewModel vm = null)
        {
            // Header row first, as in the 仮復旧 builder.
            var list = new List<即日復旧>();
            list.Add(new 即日復旧
            {
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = "<<舗装1cm換算>>"
            });

            //表層1
            if (!string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {
                // Thickness divided by 10 and formatted to three decimals before the value and
                // formula are computed.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層1_厚);
                var 計算値 = 復旧用_計算値(dm.表層1_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.表層1_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層1_名称CODE, 単価区分コード, 施工区分コード);
                // Layers without a price setting are left out, as in the 仮復旧 builder.
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 即日復旧
                    {
                        タイプ = "表層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //表層2
            if (!string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {
                // Second surface slot, labelled 表層 like the first.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層2_厚);
                var 計算値 = 復旧用_計算値(dm.表層2_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.表層2_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層2_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 即日復旧
                    {
                        タイプ = "表層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層1
            if (!string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {
                // First base slot.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層1_厚);
                var 計算値 = 復旧用_計算値(dm.基層1_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層1_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層1_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 即日復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層2
            if (!string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {
                // Second base slot.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層2_厚);
                var 計算値 = 復旧用_計算値(dm.基層2_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層2_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層2_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 即日復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層3
            if (!string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {
                // Third base slot.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層3_厚);
                var 計算値 = 復旧用_計算値(dm.基層3_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層3_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層3_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 即日復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }
            //基層4
            if (!string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {
                // Fourth base slot.
                var 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層4_厚);
                var 計算値 = 復旧用_計算値(dm.基層4_名称CODE, 復旧面積合計, 舗装厚);
                var 計算式 = 復旧用計算式の作成(dm.基層4_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層4_名称CODE, 単価区分コード, 施工区分コード);
                if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                {
                    list.Add(new 即日復旧
                    {
                        タイプ = "基層",
                        計算式_文字 = 計算式,
                        計算式_数式 = string.Empty,
                        式 = 計算式,
                        計算値 = 計算値,
                        単価区分 = 単価区分判定(単価区分コード),
                        施工区分 = 施工区分判定(施工区分コード),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });
                }
            }

            // The only call in this file leaves is街渠 false, so this branch always runs there and
            // each filled roadbed slot gets its own row.
            if (!is街渠)
            {
                //路盤
                //1
                if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    // First roadbed slot, volume or area depending on its pavement type.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤1_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤1_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤1_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 即日復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
                //2
                if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    // Second roadbed slot.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤2_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤2_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤2_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 即日復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
                //3
                if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    // Third roadbed slot.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤3_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤3_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤3_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 即日復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
                //4
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    // Fourth roadbed slot.
                    var 舗装厚 = 復旧用_舗装1cm換算変換(dm.路盤4_厚);
                    var 計算値 = 復旧用_計算値(dm.路盤4_名称CODE, 復旧面積合計, 舗装厚);
                    var 計算式 = 復旧用計算式の作成(dm.路盤4_名称CODE, 復旧面積合計, 舗装厚, 計算値);
                    var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 単価区分コード, 施工区分コード);
                    if ((単価情報.CIVILコード != 単価Util.単価設定なし))
                    {
                        list.Add(new 即日復旧
                        {
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            単価区分 = 単価区分判定(単価区分コード),
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
                }
            }

            //瀝青材料表層1
            if (!string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {
                // Binder rows are identical to the 仮復旧 ones apart from the row type: the value is
                // the area and there is no check for a missing price setting.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 単価区分コード, 施工区分コード);

                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料表層2
            if (!string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {
                // Whitespace-only binder codes still pass IsNullOrEmpty and produce a row.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層1
            if (!string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {
                // First base binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層2
            if (!string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {
                // Second base binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層3
            if (!string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {
                // Third base binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料基層4
            if (!string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {
                // Fourth base binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤1
            if (!string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {
                // Roadbed binders are written even when the roadbed layers above were skipped.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤2
            if (!string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {
                // Second roadbed binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤3
            if (!string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {
                // Third roadbed binder.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }
            //瀝青材料路盤4
            if (!string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {
                // Last binder slot.
                var 舗装名称 = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                var 計算式 = $"瀝青材散布工＝復旧面積＝{復旧面積合計.ConvertTo3DP_Str_計算用()}";
                var 計算式_数式 = string.Empty;
                var 単価情報 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 単価区分コード, 施工区分コード);
                list.Add(new 即日復旧
                {
                    タイプ = 舗装名称,
                    計算式_文字 = 計算式,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価区分コード),
                    施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(施工区分コード),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }

            // Starts with the header row, so it is never empty.
            return list;
        }

        /// <summary>
        /// Reads the restoration area that was already computed for the section from its 計算諸元 list.
        /// The value is returned as the stored string, unformatted.
        /// </summary>
        private string 陥没調査断面_復旧面積取得(陥没調査断面ViewModel data)
        {
            var Key = CommonConst.計算Key.計算諸元_復旧面積;
            // The first entry with the area key wins. If none exists, FirstOrDefault yields null,
            // and callers pass that to ConvertToDecimal.
            var 面積 = data.陥没調査断面計算.計算諸元List.Where(a => a.Key.Equals(Key)).Select(a => a.計算諸元用_計算値).FirstOrDefault();
            return 面積;
        }

        /// <summary>
        /// Converts a stored thickness string to the value used in the layer formulas by dividing
        /// it by 10.
        /// </summary>
        private string 復旧用_舗装1cm換算変換(string 舗装厚)
        {
            // For example, 75 becomes 7.5, formatted to three decimals; the result is a string
            // because it is inserted directly into formula text.
            return (舗装厚.ConvertToDecimal() / 10m).ConvertTo3DP_Str();
        }

        /// <summary>
        /// Two roadbed rows for a roadbed-first 街渠 section: a crushed-stone row priced with the
        /// first code, and a row for the remaining depth priced with the second code. The
        /// thicknesses come from vm, not from the pavement layers.
        /// </summary>
        private List<仮復旧> Create路盤_街渠_仮復旧路盤先行ありRowData(舗装構成DataModel dm, string 舗装名称コード1, string 舗装名称コード2, decimal 復旧面積, int 単価区分コード, int 施工区分コード, IBase取付管本管断面ViewModel vm)
        {
            var リスト = new List<仮復旧>();
            // The three 街渠 thicknesses from the section and the asphalt thickness of the surface
            // and base layers are all multiplied by 100 before use.
            var 街渠調整Co厚 = vm.街渠_前厚.ConvertToDecimal() * 100;
            var 街渠調整Co厚2 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            var 街渠砕石厚 = vm.街渠_砕石厚.ConvertToDecimal() * 100;
            var 仮As厚 = 舗装Util.表基層のAs厚の取得(dm) * 100;

            //第1行目
            var 第1単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード1, 単価区分コード, 施工区分コード);
            // First row: area combined with the crushed-stone thickness through 計算Util.体積計算.
            var 第1計算値 = 計算Util.体積計算(復旧面積, 街渠砕石厚);
            var 第1計算式 = $"路盤工＝復旧面積×基礎砕石厚＝{復旧面積.ConvertTo3DP_Str_計算用()}×{街渠砕石厚.ConvertTo3DP_Str_計算用()}＝{第1計算値.ConvertTo3DP_Str_計算用()}";
            var 第1計算式_数式 = string.Empty;
            // Because 第1計算式_数式 is empty, 式 ends with a bare line break after the text formula.
            リスト.Add(new 仮復旧
            {
                タイプ = "路盤(基礎砕石部)",
                計算式_文字 = 第1計算式,
                計算式_数式 = string.Empty,
                式 = $"{第1計算式}{Environment.NewLine}{第1計算式_数式}",
                計算値 = 第1計算値.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(単価区分コード),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = 第1単価.単位,
                単価 = 第1単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(第1単価.CIVILコード),
                CIVILコード = 第1単価.CIVILコード
            });

            //第2行目
            var 第2計算値 = 計算Util.体積計算(復旧面積, 街渠調整Co厚 + 街渠調整Co厚2 - 仮As厚);
            // The second row is priced with the second code, which is 最浅舗装を from the caller.
            var 第2単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード2, 単価区分コード, 施工区分コード);
            // Text part of the formula; the numeric part is built on the next line and joined into
            // 式 with a line break.
            var 第2計算式 = "路盤工＝復旧面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚－仮復旧AS厚)";
            // For example, 前厚 0.15, 調整Co厚 0.05 and As厚 0.05 scale to 15, 5 and 5, so the thickness
            // passed to 体積計算 is 15 + 5 − 5 = 15.
            var 第2計算式_数式 = $"{復旧面積.ConvertTo3DP_Str_計算用()}×({街渠調整Co厚.ConvertTo3DP_Str_計算用()}＋{街渠調整Co厚2.ConvertTo3DP_Str_計算用()}－{仮As厚.ConvertTo3DP_Str_計算用()})＝{第2計算値.ConvertTo3DP_Str_計算用()}";
            // No check for a missing price setting here, so both rows are always returned.
            リスト.Add(new 仮復旧
            {
                タイプ = "路盤",
                計算式_文字 = 第2計算式,
                計算式_数式 = string.Empty,
                式 = $"{第2計算式}{Environment.NewLine}{第2計算式_数式}",
                計算値 = 第2計算値.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(単価区分コード),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = 第2単価.単位,
                単価 = 第2単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(第2単価.CIVILコード),
                CIVILコード = 第2単価.CIVILコード
            });

            // Always exactly two rows.
            return リスト;
        }

        /// <summary>
        /// Single combined roadbed row for a 街渠 section that is not roadbed-first. The whole depth
        /// (front, adjustment concrete and crushed stone, minus the asphalt) is priced with one
        /// code.
        /// </summary>
        private List<仮復旧> Create路盤_街渠_仮復旧路盤先行なしRowData(舗装構成DataModel dm, string 舗装名称コード, string 路盤厚, decimal 復旧面積, int 単価区分コード, int 施工区分コード, IBase取付管本管断面ViewModel vm)
        {
            var リスト = new List<仮復旧>();

            // All 街渠 values are multiplied by 100, as in the roadbed-first helper, so the two
            // helpers give comparable volumes.
            var 街渠調整Co厚 = vm.街渠_前厚.ConvertToDecimal() * 100;

            var 街渠調整Co厚2 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            var 街渠砕石厚 = vm.街渠_砕石厚.ConvertToDecimal() * 100;
            var 仮As厚 = 舗装Util.表基層のAs厚の取得(dm) * 100;

            // The converted 路盤1 thickness is used only for the zero check below; the volume
            // ignores it.
            var 路盤厚_換算 = 復旧用_舗装1cm換算変換(路盤厚);
            // For example, 15 + 5 + 10 − 5 = 25 is the thickness passed with the area to 体積計算.
            var 計算値 = 計算Util.体積計算(復旧面積, 街渠調整Co厚 + 街渠調整Co厚2 + 街渠砕石厚 - 仮As厚);

            var 路盤単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード, 単価区分コード, 施工区分コード);

            var 計算式 = "路盤工＝復旧面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚＋基礎砕石厚－仮復旧AS厚)";
            var 計算式_数式 = $"{復旧面積.ConvertTo3DP_Str_計算用()}×({街渠調整Co厚.ConvertTo3DP_Str_計算用()}＋{街渠調整Co厚2.ConvertTo3DP_Str_計算用()}＋{街渠砕石厚.ConvertTo3DP_Str_計算用()}－{仮As厚.ConvertTo3DP_Str_計算用()})＝{計算値.ConvertTo3DP_Str_計算用()}";

            // When 路盤1's thickness converts to zero, no row is returned, even though a volume was
            // computed from the 街渠 values.
            if (精算システム_維持補修.Util.Extension.StringExtension.ConvertToDecimal(路盤厚_換算).Equals(decimal.Zero))
            {
                return リスト;
            }

            // 計算式_文字 holds only the text formula, while 式 holds the text and the numeric
            // expression on two lines.
            リスト.Add(new 仮復旧
            {
                タイプ = "路盤",
                計算式_文字 = 計算式,
                計算式_数式 = string.Empty,
                式 = $"{計算式}{Environment.NewLine}{計算式_数式}",
                計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(単価区分コード),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = 路盤単価.単位,
                単価 = 路盤単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(路盤単価.CIVILコード),
                CIVILコード = 路盤単価.CIVILコード
            });

            // Either empty or a single row.
            return リスト;
        }

        /// <summary>
        /// Builds the displayed formula for one layer. The pavement type is looked up by code in
        /// CacheDataStore.舗装List, and First throws if the code is not there.
        /// </summary>
        private string 復旧用計算式の作成(string 舗装コード, decimal 復旧面積, string 舗装厚, string 計算値)
        {
            switch (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ)
            {
                case "As":
                case "Co":
                case "Co有筋":
                    // Surface-type layers show area × thickness, e.g. the asphalt work name, then
                    // the area, the converted thickness and the precomputed value.
                    return $"{復旧用_舗装別工種名の取得(舗装コード)}＝復旧面積×舗装厚＝{復旧面積.ConvertTo3DP_Str()}×{舗装厚}＝{計算値}";

                case "路盤":
                case "遮断砂":
                case "路盤発生材":
                    // Roadbed-type layers use the same shape with the thickness labelled 路盤厚.
                    return $"{復旧用_舗装別工種名の取得(舗装コード)}＝復旧面積×路盤厚＝{復旧面積.ConvertTo3DP_Str()}×{舗装厚}＝{計算値}";

                default:
                    // All other types show only the area. This matches 復旧用_計算値, whose default also
                    // returns the area, so the formula and the value stay consistent. The type
                    // lists in the two methods must be kept in step.
                    return $"{復旧用_舗装別工種名の取得(舗装コード)}＝復旧面積＝{復旧面積.ConvertTo3DP_Str()}";
            }
        }

        /// <summary>
        /// Maps the pavement type to the work name shown at the start of each formula. Any type not
        /// listed, including the roadbed types, is named 路盤工.
        /// </summary>
        private string 復旧用_舗装別工種名の取得(string 舗装コード)
        {
            // Same cache lookup as above; a code missing from the cache throws here as well.
            switch (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ)
            {
                case "As":
                    return "ｱｽﾌｧﾙﾄ舗装工";

                case "Co":
                case "Co有筋":
                    return "ｺﾝｸﾘｰﾄ舗装工";

                case "ILB":
                    return "ｲﾝﾀｰﾛｯｷﾝｸﾞ撤去設置工";

                case "特B":
                    return "特殊ﾌﾞﾛｯｸ設置工";

                case "ﾀｯｸ":
                    return "瀝青材散布工";

                case "ﾌﾟﾗｲﾑ":
                    return "瀝青材散布工";

                case "透水性ｼｰﾄ":
                    return "透水性ｼｰﾄ";

                default:
                    return "路盤工";
            }
        }

        /// <summary>
        /// Computes a layer's quantity: a volume for thickness-based types and the plain area for
        /// everything else.
        /// </summary>
        private string 復旧用_計算値(string 舗装コード, decimal 復旧面積, string 舗装厚)
        {
            // First throws if the code is absent from the cache, so every layer code must exist in
            // CacheDataStore.舗装List.
            var 舗装タイプ = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;
            switch (舗装タイプ)
            {
                case "As":
                case "Co":
                case "Co有筋":
                case "路盤":
                case "路盤発生材":
                case "遮断砂":
                    // These six types have a thickness, so area and converted thickness go through
                    // 計算Util.体積計算.
                    return 計算Util.体積計算(復旧面積, 舗装厚.ConvertToDecimal()).ConvertTo3DP_Str();

                default:
                    // Area-only types such as blocks or sheets use the area itself as the
                    // quantity.
                    return 復旧面積.ConvertTo3DP_Str();
            }
        }

        /// <summary>
        /// Builds the material rows. When a saved calculation exists, its list is reused, with
        /// price categories brought in line with the project's main ones. Otherwise the list is
        /// seeded from every 単価区分 entry marked as a default.
        /// </summary>
        private List<材料> 材料List作成(陥没調査入力ViewModel data)
        {
            var returnList = new List<材料>();

            //仮復旧データが有る場合はコピー
            if (data.計算実行vm != null)
            {
                // The saved list object itself is returned and its items are edited in place, so
                // the changes also appear in data.計算実行vm.
                returnList = data.計算実行vm.復旧計算DataModel.材料List;
                foreach (var item in returnList)
                {
                    // Items with a CIVIL-02 prefix or a blank 単価区分 keep their saved values.
                    if (item.CIVILコード.StartsWith("CIVIL-02") || string.IsNullOrWhiteSpace(item.単価区分))
                    {
                        continue;
                    }
                    //単価区分、施行区分が違うのなら変更
                    if ((item.単価区分 != 単価区分判定(DataStore.工事情報_保存データ呼出().主たる単価区分))
                        || (item.施工区分 != 施工区分判定(DataStore.工事情報_保存データ呼出().主たる施工区分)))
                    {
                        // Asks 単価Util for the equivalent price under the project's main
                        // categories; only Item3 of the result is used.
                        var tmpCivilCode = 単価Util.計算実行用_区分の変更(item.CIVILコード, 単価区分判定(DataStore.工事情報_保存データ呼出().主たる単価区分), 施工区分判定(DataStore.工事情報_保存データ呼出().主たる施工区分));
                        // The item is left unchanged when no equivalent code is found, i.e. a
                        // blank code or ?.
                        if (!string.IsNullOrWhiteSpace(tmpCivilCode.Item3.CIVILコード) && tmpCivilCode.Item3.CIVILコード != "?")
                        {
                            // 式 is replaced with the new price's name, since material rows use 式
                            // as their display name.
                            item.式 = 単価Util.単価名称の取得(tmpCivilCode.Item3.CIVILコード);
                            item.単価区分 = tmpCivilCode.Item3.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(DataStore.工事情報_保存データ呼出().主たる単価区分);
                            item.施工区分 = tmpCivilCode.Item3.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(DataStore.工事情報_保存データ呼出().主たる施工区分);
                            item.単価 = tmpCivilCode.Item3.単価コード;
                            item.CIVILコード = tmpCivilCode.Item3.CIVILコード;
                        }
                    }
                }
            }
            else
            {
                // Fresh material list: one row for each 単価区分 entry whose 維補仮復旧デフォルト converts to a
                // positive integer.
                foreach (var item in CacheDataStore.単価区分List.Where(a => a.維補仮復旧デフォルト.ConvertToInt() > 0))
                {
                    // Picks the default price code for the entry under the project's main
                    // categories and looks up its price data.
                    var 単価コード = デフォルト単価CODE判定(item, DataStore.工事情報_保存データ呼出().主たる単価区分, DataStore.工事情報_保存データ呼出().主たる施工区分);
                    var 単価 = 単価Util.単価情報の取得(単価コード.CivilCode);

                    // As elsewhere, codes starting with CIVIL-03 leave both category columns
                    // blank.
                    returnList.Add(new 材料
                    {
                        式 = 単価Util.単価名称の取得(単価.CIVILコード),
                        施工区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(単価コード.施工区分CODE),
                        単価区分 = 単価.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(単価コード.単価区分CODE),
                        単位 = 単価Util.単位の取得(単価.CIVILコード),
                        単価 = 単価.単価コード,
                        CIVILコード = 単価.CIVILコード
                    });
                }
            }

            // Either the saved list (possibly edited) or the newly seeded one.
            return returnList;
        }

        /// <summary>
        /// Chooses which pavement structure of the 舗装構成 applies to a 復旧タイプ code. Codes 2 and 10 use
        /// 本復旧, code 7 uses 委託復旧, codes 1, 4, 6, 9, 12 and 15 use 路盤先行あり, and every other code,
        /// including unknown ones, uses 路盤先行なし.
        /// </summary>
        private 舗装構成DataModel 復旧タイプ別_舗装データの取得(舗装構成ViewModel vm, int 復旧タイプコード)
        {
            switch (復旧タイプコード)
            {
                case 0: return vm.舗装構成_仮復旧_路盤先行なし;
                case 1: return vm.舗装構成_仮復旧_路盤先行あり;
                case 2: return vm.舗装構成_本復旧;
                case 3: return vm.舗装構成_仮復旧_路盤先行なし;
                case 4: return vm.舗装構成_仮復旧_路盤先行あり;
                case 5: return vm.舗装構成_仮復旧_路盤先行なし;
                case 6: return vm.舗装構成_仮復旧_路盤先行あり;
                case 7: return vm.舗装構成_委託復旧;
                case 8: return vm.舗装構成_仮復旧_路盤先行なし;
                case 9: return vm.舗装構成_仮復旧_路盤先行あり;
                case 10: return vm.舗装構成_本復旧;
                case 11: return vm.舗装構成_仮復旧_路盤先行なし;
                case 12: return vm.舗装構成_仮復旧_路盤先行あり;
                case 13: return vm.舗装構成_仮復旧_路盤先行なし;
                case 14: return vm.舗装構成_仮復旧_路盤先行なし;
                case 15: return vm.舗装構成_仮復旧_路盤先行あり;
                default: return vm.舗装構成_仮復旧_路盤先行なし;
            }
        }

        /// <summary>
        /// 集計キーごとに陥没調査断面をまとめるクラス
        /// </summary>
        public class 集計用グループ
        {
            /// <summary>
            /// Initialised to an empty list so that a group can be appended to as soon as it is
            /// created.
            /// </summary>
            public List<陥没調査断面ViewModel> List陥没調査断面 { get; set; } = new List<陥没調査断面ViewModel>();
        }
    }
}
