/*
 * Builds the ordered list of calculation-basis rows for one pavement summary, and also appends
 * curb-gutter worksheet rows to the caller's 試算表用計算諸元List. It does almost no arithmetic of its
 * own. The areas, totals and the self-burden ratio are read already computed from 計算諸元 and the
 * input model, then formatted to three decimals into display formula strings. Rows are always
 * appended in a fixed order: a header row, then temporary-restoration, other-company, curb-gutter
 * (街きょ), pavement and roadbed sections. Each section is emitted only when its input list is
 * non-empty. Throughout the method, whether self-burden lines and 清算値 appear depends on
 * 計算諸元.仮復旧_他企業面積合計 being greater than zero.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.舗装集計計算実行;

/// <summary>
/// 計算実行処理クラス
/// </summary>
public partial class 舗装集計計算実行Service:計算BaseService {

    #region 計算諸元リスト作成
    /// <summary>
    /// 計算諸元リスト作成
    /// </summary>
    /// <param name="計算諸元"></param>
    /// <param name="item"></param>
    private List<計算諸元> 計算諸元List作成(
        舗装集計計算_計算諸元 計算諸元,
        舗装集計入力DataModel item,
        List<試算表用計算諸元> 試算表用計算諸元List)
    {
        // The returned list is built fresh on each call, and its first row is always this header
        // combining the component number, district name and component name. The result therefore
        // has at least one row even when every input list is empty.
        List<計算諸元> rtnList = new List<計算諸元>();

        //初期化
        rtnList.Add(new 計算諸元 {
            タイプ = "舗装番号",
            式 = string.Format("{0} {1}:{2}",
                    計算諸元.舗装構成番号,
                    計算諸元.舗装構成地区名,
                    計算諸元.舗装構成名称)
        });

        #region 舗装集計_仮復旧面積DataModelList作成

        // This total row is added whenever the list has any rows, even if every row carries the
        // other-company flag. In that case the detail loop adds nothing and the total row stands
        // alone. Index is taken after the Where filter, so it counts only the non-other-company
        // rows. The first such row gets the section label even if flagged rows come before it in
        // the list.
        if(item.舗装集計_仮復旧面積DataModelList.Any()) {

            //舗装集計_仮復旧面積
            foreach(var (value, index) in item.舗装集計_仮復旧面積DataModelList
                                      .Where(a => string.IsNullOrWhiteSpace(a.他企業チェック))
                                      .Select((value, index) => (value, index))) {

                // Formula text puts the site name on its own line, then "幅×延長" followed by the
                // deduction names, then the same shape with numbers, ending in the stored area.
                // Only the first row of the group carries the タイプ label; later rows leave it empty
                // so they read as continuations.
                rtnList.Add(new 計算諸元 {
                    タイプ = index == 0 ? "仮復旧面積" : string.Empty,
                    式 = string.Format("{0}\r\n" +
                                       "幅×延長{1}{2}＝{3}×{4}{5}{6}＝{7}",
                                       value.施工箇所,
                                       桝蓋控除名称作成(value.桝タイプ), 仮復旧面積_舗装控除名称作成(value),
                                       value.幅.StrConvertTo3DP_Str(), value.延長.StrConvertTo3DP_Str(),
                                       桝蓋控除面積作成(value.桝蓋控除_面積.StrConvertTo3DP_Str()), 仮復旧面積_舗装控除面積作成(value),
                                       value.仮復旧_面積.StrConvertTo3DP_Str()),
                    計算値 = value.仮復旧_面積.StrConvertTo3DP_Str(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            }

            //計
            rtnList.Add(new 計算諸元 {
                タイプ = "仮復旧面積合計",
                式 = string.Format("計＝{0}",
                                   計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()),
                計算値 = 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                単位 = Const.単位.面積,
                単価 = string.Empty,
                単価名称 = string.Empty,
                施工区分 = string.Empty
            });

        }
        #endregion

        #region 舗装集計_他企業面積DataModelList作成

        // This reads the same list as the previous section with the opposite filter. Each
        // temporary-restoration entry is therefore shown in exactly one of the two groups,
        // depending on whether 他企業チェック is blank. Index is again counted within the filtered rows
        // only.
        if(item.舗装集計_仮復旧面積DataModelList.Any()) {

            //舗装集計_他企業面積DataModelList
            foreach(var (value, index) in item.舗装集計_仮復旧面積DataModelList
                                      .Where(a => !string.IsNullOrWhiteSpace(a.他企業チェック))
                                      .Select((value, index) => (value, index))) {

                // Other-company rows use the same formula layout and 計算値 as the
                // temporary-restoration rows; only the group label differs.
                rtnList.Add(new 計算諸元 {
                    タイプ = index == 0 ? "他企業面積" : string.Empty,
                    式 = string.Format("{0}\r\n" +
                                       "幅×延長{1}{2}＝{3}×{4}{5}{6}＝{7}",
                                       value.施工箇所,
                                       桝蓋控除名称作成(value.桝タイプ), 仮復旧面積_舗装控除名称作成(value),
                                       value.幅.StrConvertTo3DP_Str(), value.延長.StrConvertTo3DP_Str(),
                                       桝蓋控除面積作成(value.桝蓋控除_面積.StrConvertTo3DP_Str()), 仮復旧面積_舗装控除面積作成(value),
                                       value.仮復旧_面積.StrConvertTo3DP_Str()),
                    計算値 = value.仮復旧_面積.StrConvertTo3DP_Str(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            }

            //計
            if(計算諸元.仮復旧_他企業面積合計 > decimal.Zero) {
                // The other-company total and the ratio rows are emitted only when the stored
                // other-company total is positive. The ratio's formula text uses the stored
                // totals, but its result is read from 計算諸元.自己負担率 and not computed here. For stored
                // totals of 30 and 10, the line reads as 30/(30＋10)×100 followed by whatever ratio
                // the caller stored, for example 75.
                rtnList.Add(new 計算諸元 {
                    タイプ = "他企業面積合計",
                    式 = string.Format("計＝{0}",
                                       計算諸元.仮復旧_他企業面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.仮復旧_他企業面積合計.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });

                //自己負担率
                rtnList.Add(new 計算諸元 {
                    タイプ = "自己負担率",
                    式 = string.Format("自己負担率＝仮復旧面積合計/(仮復旧面積合計＋他企業面積)×100\r\n" +
                                       "{0}/({1}＋{2})×100＝{3}",
                                       計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                                       計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                                       計算諸元.仮復旧_他企業面積合計.ConvertTo3DP_Str_計算用(),
                                       計算諸元.自己負担率.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.自己負担率.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.率,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            }
        }
        #endregion

        #region 舗装集計_街きょ面積列DataModelList作成

        // The curb-gutter section writes to both outputs: calculation rows go into rtnList, and
        // per-entry worksheet rows go into the caller-supplied 試算表用計算諸元List. The worksheet list is
        // mutated in place rather than returned.
        if(item.舗装集計_街きょ面積DataModelList.Any()) {

            // This list is not filtered, so index is the position in the full list, and only the
            // first entry gets the "街きょ面積" label.
            foreach(var (value, index) in item.舗装集計_街きょ面積DataModelList.Select((value, index) => (value, index))) {

                // 施工箇所名称 is used only for the worksheet heading. The rtnList rows below still
                // print value.施工箇所 directly, which may be blank.
                string 施工箇所名称 = value.施工箇所;
                // A blank or whitespace-only site name is replaced by a group name chosen from
                // 計算タイプ.
                if(string.IsNullOrWhiteSpace(施工箇所名称)) {
                    // The match is exact. Any other 計算タイプ value, including null or empty, falls to
                    // the temporary-restoration name.
                    if(value.計算タイプ == "影響範囲部") {
                        // Example: 施工箇所 "" with 計算タイプ "影響範囲部" gives the heading 【影響範囲部】.
                        施工箇所名称 = "影響範囲部";
                    } else {
                        // Example: 施工箇所 "" with 計算タイプ "仮復旧部" or any other value gives 【仮復旧部】.
                        施工箇所名称 = "仮復旧部";
                    }
                }

                // When other-company area exists, each curb-gutter row gets a second formula line
                // for the self-burden area and fills 清算値. Otherwise only the area line is written
                // and 清算値 is left unset.
                if(計算諸元.仮復旧_他企業面積合計 > decimal.Zero) {

                    // Placeholder {6} appears twice. The curb-gutter area is both the result of
                    // the first line and the multiplicand of the self-burden line, so the two
                    // lines always show the same area value.
                    rtnList.Add(new 計算諸元 {
                        タイプ = index == 0 ? "街きょ面積" : string.Empty,
                        式 = string.Format("{0}:{1} 施工延長×施工幅{2}＝{3}×{4}{5}＝{6}\r\n" +
                                           "自己負担面積＝{6}×{7}/100＝{8}",
                                           value.施工箇所, value.ブロックタイプ, 街きょ_舗装控除名称作成(value),
                                           value.施工延長.StrConvertTo3DP_Str(), value.施工幅.StrConvertTo3DP_Str(),
                                           街きょ_舗装控除面積作成(value), value.街きょ面積.StrConvertTo3DP_Str(),
                                           計算諸元.自己負担率.ConvertTo3DP_Str_計算用(),
                                           value.自己負担面積.StrConvertTo3DP_Str()),
                        計算値 = value.街きょ面積.StrConvertTo3DP_Str(),
                        清算値 = value.自己負担面積.StrConvertTo3DP_Str(),
                        単位 = Const.単位.面積
                    });

                    // The worksheet row repeats the rtnList formula and values exactly, but its
                    // タイプ is the bracketed site heading instead of the group label. Every entry
                    // therefore gets a heading, not just the first.
                    試算表用計算諸元List.Add(new 試算表用計算諸元 {
                        タイプ = $"【{施工箇所名称}】",
                        式 = string.Format("{0}:{1} 施工延長×施工幅{2}＝{3}×{4}{5}＝{6}\r\n" +
                                           "自己負担面積＝{6}×{7}/100＝{8}",
                                           value.施工箇所, value.ブロックタイプ, 街きょ_舗装控除名称作成(value),
                                           value.施工延長.StrConvertTo3DP_Str(), value.施工幅.StrConvertTo3DP_Str(),
                                           街きょ_舗装控除面積作成(value), value.街きょ面積.StrConvertTo3DP_Str(),
                                           計算諸元.自己負担率.ConvertTo3DP_Str_計算用(),
                                           value.自己負担面積.StrConvertTo3DP_Str()),
                        計算値 = value.街きょ面積.StrConvertTo3DP_Str(),
                        清算値 = value.自己負担面積.StrConvertTo3DP_Str(),
                        単位 = Const.単位.面積
                    });

                } else {
                    // The single-line formula omits the ratio entirely. 単価, 単価名称 and 施工区分 are not
                    // set here, unlike most other rows.
                    rtnList.Add(new 計算諸元 {
                        タイプ = index == 0 ? "街きょ面積" : string.Empty,
                        式 = string.Format("{0}:{1} 施工延長×施工幅{2}＝{3}×{4}{5}＝{6}",
                                                value.施工箇所, value.ブロックタイプ, 街きょ_舗装控除名称作成(value),
                                                value.施工延長.StrConvertTo3DP_Str(), value.施工幅.StrConvertTo3DP_Str(),
                                                街きょ_舗装控除面積作成(value), value.街きょ面積.StrConvertTo3DP_Str()),
                        計算値 = value.街きょ面積.StrConvertTo3DP_Str(),
                        単位 = Const.単位.面積
                    });

                    // In this branch the worksheet formula starts at the block type without the
                    // site name, and no 計算値 is set. The row serves only as a labelled formula line
                    // under the bracketed heading.
                    試算表用計算諸元List.Add(new 試算表用計算諸元 {
                        タイプ = $"【{施工箇所名称}】",
                        式 = string.Format("{0} 施工延長×施工幅{1}＝{2}×{3}{4}＝{5}",
                                                value.ブロックタイプ, 街きょ_舗装控除名称作成(value),
                                                value.施工延長.StrConvertTo3DP_Str(), value.施工幅.StrConvertTo3DP_Str(),
                                                街きょ_舗装控除面積作成(value), value.街きょ面積.StrConvertTo3DP_Str()),
                        単位 = Const.単位.面積
                    });
                }

                //平均厚
                decimal 平均厚 = (value.前厚.ConvertTo3DP_計算用() + value.後厚.ConvertTo3DP_計算用()) / 2;

                // The average thickness is the only value computed in this method. For example, 前厚
                // 0.05 and 後厚 0.07 give (0.05+0.07)/2 = 0.06, rounded at the fourth decimal per
                // the configured rounding setting. Empty タイプ keeps this row grouped under the
                // preceding heading row.
                試算表用計算諸元List.Add(new 試算表用計算諸元 {
                    タイプ = string.Empty,
                    式 = string.Format("エプロン平均厚＝(前厚＋後厚)/2＝({0}＋{1})/2＝{2}\r\n" +
                                       "基礎Co厚＝{3} 基礎砕石厚＝{4}",
                                       value.前厚.StrConvertTo3DP_Str(), value.後厚.StrConvertTo3DP_Str(), 平均厚.ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                                       value.調整Co厚.StrConvertTo3DP_Str(), value.砕石厚.StrConvertTo3DP_Str()),
                    単位 = Const.単位.面積
                });

                // Each curb-gutter entry thus adds three worksheet rows in this order: heading
                // formula, thickness line, length line. Length is simply 施工延長 restated.
                試算表用計算諸元List.Add(new 試算表用計算諸元 {
                    タイプ = string.Empty,
                    式 = string.Format("街きょ延長＝施工延長＝{0}", value.施工延長.StrConvertTo3DP_Str()),
                    単位 = Const.単位.長さm
                });
            }

            //計
            if(計算諸元.仮復旧_他企業面積合計 > decimal.Zero) {
                // Two total rows share the タイプ "街きょ面積合計". The first holds the
                // temporary-restoration group and the second the influence-range group, and both
                // are emitted even if one group had no entries. Both come from totals stored in
                // 計算諸元.
                rtnList.Add(new 計算諸元 {
                    タイプ = "街きょ面積合計",
                    式 = string.Format("仮復旧部 計＝{0} 自己負担面積計＝{1}",
                                       計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用(),
                                       計算諸元.街きょ_仮復旧部_自己負担面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用(),
                    清算値 = 計算諸元.仮復旧_他企業面積合計 > decimal.Zero ? 計算諸元.街きょ_仮復旧部_自己負担面積合計.ConvertTo3DP_Str_計算用() : null,
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });

                // The second total row carries the influence-range area as 計算値 and its self-burden
                // total as 清算値.
                rtnList.Add(new 計算諸元 {
                    タイプ = "街きょ面積合計",
                    式 = string.Format("影響範囲部 計＝{0} 自己負担面積計＝{1}",
                                       計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用(),
                                       計算諸元.街きょ_影響範囲部_自己負担面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用(),
                    清算値 = 計算諸元.仮復旧_他企業面積合計 > decimal.Zero ? 計算諸元.街きょ_影響範囲部_自己負担面積合計.ConvertTo3DP_Str_計算用() : null,
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });

            } else {
                // Without other-company area, the total text shows only the area sum, and 清算値 is
                // left unset.
                rtnList.Add(new 計算諸元 {
                    タイプ = "街きょ面積合計",
                    式 = string.Format("仮復旧部 計＝{0}",
                                       計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用(),
                                       計算諸元.街きょ_仮復旧部_自己負担面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });

                // The influence-range total in this branch likewise shows only its area sum.
                rtnList.Add(new 計算諸元 {
                    タイプ = "街きょ面積合計",
                    式 = string.Format("影響範囲部 計＝{0}",
                                       計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            }
        }
        #endregion

        #region 舗装集計_舗装復旧面積DataModelList作成

        // Pavement restoration rows follow the temporary-restoration layout. The only additions
        // are the optional self-burden line and 清算値, both gated by the other-company total.
        if(item.舗装集計_舗装復旧DataModelList.Any()) {

            //舗装集計_舗装復旧DataModelList
            foreach(var (value, index) in item.舗装集計_舗装復旧DataModelList
                                      .Select((value, index) => (value, index))) {

                // The branch is re-evaluated per row, but its condition comes from 計算諸元 and so is
                // the same for every row in the loop.
                if(計算諸元.仮復旧_他企業面積合計 > decimal.Zero) {

                    // 舗装復旧_面積 fills both {7} and {8}. The first line's result feeds the
                    // self-burden line's multiplicand. 清算値 is set only when the self-burden area
                    // parses to a positive value; zero or unparsable input leaves it null.
                    rtnList.Add(new 計算諸元 {
                        タイプ = index == 0 ? "舗装面積" : string.Empty,
                        式 = string.Format("{0}\r\n" +
                                           "幅×延長{1}{2}＝{3}×{4}{5}{6}＝{7}\r\n" +
                                           "自己負担面積＝{8}×{9}/100＝{10}",
                                           value.施工箇所,
                                           桝蓋控除名称作成(value.桝タイプ), 舗装復旧_舗装控除名称作成(value),
                                           value.幅.StrConvertTo3DP_Str(), value.延長.StrConvertTo3DP_Str(),
                                           桝蓋控除面積作成(value.桝蓋控除_面積.StrConvertTo3DP_Str()), 舗装復旧_舗装控除面積作成(value),
                                           value.舗装復旧_面積.StrConvertTo3DP_Str(),
                                           value.舗装復旧_面積.StrConvertTo3DP_Str(),
                                           計算諸元.自己負担率.ConvertTo3DP_Str_計算用(),
                                           value.自己負担_面積.StrConvertTo3DP_Str()),
                        計算値 = value.舗装復旧_面積.StrConvertTo3DP_Str(),
                        清算値 = (value.自己負担_面積.ConvertToDecimal() > decimal.Zero) ?
                                  value.自己負担_面積.StrConvertTo3DP_Str() : null,
                        単位 = Const.単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });

                } else {
                    // Without other-company area, the row shows just the area formula and carries
                    // no 清算値.
                    rtnList.Add(new 計算諸元 {
                        タイプ = index == 0 ? "舗装面積" : string.Empty,
                        式 = string.Format("{0}\r\n" +
                                           "幅×延長{1}{2}＝{3}×{4}{5}{6}＝{7}",
                                           value.施工箇所,
                                           桝蓋控除名称作成(value.桝タイプ), 舗装復旧_舗装控除名称作成(value),
                                           value.幅.StrConvertTo3DP_Str(), value.延長.StrConvertTo3DP_Str(),
                                           桝蓋控除面積作成(value.桝蓋控除_面積.StrConvertTo3DP_Str()), 舗装復旧_舗装控除面積作成(value),
                                           value.舗装復旧_面積.StrConvertTo3DP_Str()),
                        計算値 = value.舗装復旧_面積.StrConvertTo3DP_Str(),
                        単位 = Const.単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
            }

            //計
            if(計算諸元.仮復旧_他企業面積合計 > decimal.Zero) {
                // The total row pairs the stored pavement area sum with its self-burden sum.
                // Because this branch already requires a positive other-company total, the ternary
                // inside always picks the self-burden value.
                rtnList.Add(new 計算諸元 {
                    タイプ = "舗装面積合計",
                    式 = string.Format("計＝{0} 自己負担面積計＝{1}",
                                       計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用(),
                                       計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用(),
                    清算値 = 計算諸元.仮復旧_他企業面積合計 > decimal.Zero ? 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用() : null,
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            } else {
                // Without other-company area, the pavement total shows only the area sum.
                rtnList.Add(new 計算諸元 {
                    タイプ = "舗装面積合計",
                    式 = string.Format("計＝{0}",
                                       計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            }
        }
        #endregion

        #region 舗装集計_路盤復旧面積DataModelList作成

        // Roadbed rows use the same structure as the pavement rows, with the roadbed deduction
        // helpers and the 路盤復旧_面積 field.
        if(item.舗装集計_路盤復旧DataModelList.Any()) {

            //舗装集計_路盤復旧DataModelList
            foreach(var (value, index) in item.舗装集計_路盤復旧DataModelList
                                      .Select((value, index) => (value, index))) {

                // The same branch condition applies here, constant across the loop.
                if(計算諸元.仮復旧_他企業面積合計 > decimal.Zero) {

                    // Unlike the pavement rows, 清算値 is always filled from the self-burden area
                    // here, with no check that it is positive.
                    rtnList.Add(new 計算諸元 {
                        タイプ = index == 0 ? "路盤面積" : string.Empty,
                        式 = string.Format("{0}\r\n" +
                                           "幅×延長{1}{2}＝{3}×{4}{5}{6}＝{7}\r\n" +
                                           "自己負担面積＝{8}×{9}/100＝{10}",
                                           value.施工箇所,
                                           桝蓋控除名称作成(value.桝タイプ), 路盤復旧_路盤控除名称作成(value),
                                           value.幅.StrConvertTo3DP_Str(), value.延長.StrConvertTo3DP_Str(),
                                           桝蓋控除面積作成(value.桝蓋控除_面積.StrConvertTo3DP_Str()), 路盤復旧_路盤控除面積作成(value),
                                           value.路盤復旧_面積.StrConvertTo3DP_Str(),
                                           value.路盤復旧_面積.StrConvertTo3DP_Str(),
                                           計算諸元.自己負担率.ConvertTo3DP_Str_計算用(),
                                           value.自己負担_面積.StrConvertTo3DP_Str()),
                        計算値 = value.路盤復旧_面積.StrConvertTo3DP_Str(),
                        清算値 = value.自己負担_面積.StrConvertTo3DP_Str(),
                        単位 = Const.単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });

                } else {
                    // Without other-company area, the row shows only the area formula.
                    rtnList.Add(new 計算諸元 {
                        タイプ = index == 0 ? "路盤面積" : string.Empty,
                        式 = string.Format("{0}\r\n" +
                                           "幅×延長{1}{2}＝{3}×{4}{5}{6}＝{7}",
                                           value.施工箇所,
                                           桝蓋控除名称作成(value.桝タイプ), 路盤復旧_路盤控除名称作成(value),
                                           value.幅.StrConvertTo3DP_Str(), value.延長.StrConvertTo3DP_Str(),
                                           桝蓋控除面積作成(value.桝蓋控除_面積.StrConvertTo3DP_Str()), 路盤復旧_路盤控除面積作成(value),
                                           value.路盤復旧_面積.StrConvertTo3DP_Str()),
                        計算値 = value.路盤復旧_面積.StrConvertTo3DP_Str(),
                        単位 = Const.単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
            }

            //計
            if(計算諸元.仮復旧_他企業面積合計 > decimal.Zero) {
                // The roadbed total sets 清算値 unconditionally, since this branch already requires
                // other-company area.
                rtnList.Add(new 計算諸元 {
                    タイプ = "路盤面積合計",
                    式 = string.Format("計＝{0} 自己負担面積計＝{1}",
                        計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用(),
                        計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用(),
                    清算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });

            } else {
                // Without other-company area, the roadbed total shows only the area sum.
                rtnList.Add(new 計算諸元 {
                    タイプ = "路盤面積合計",
                    式 = string.Format("計＝{0}",
                    計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用()),
                    計算値 = 計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用(),
                    単位 = Const.単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            }
        }
        #endregion

        // The caller receives rows in section order. Group labels appear only on the first detail
        // row of each section and on the total rows.
        return rtnList;
    }
    #endregion
}
