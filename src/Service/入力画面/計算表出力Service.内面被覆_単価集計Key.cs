/*
 * Builds calculation-sheet rows for the 内面被覆 aggregation and gathers the (CIVILコード, 施工区分, 単価区分)
 * keys that such rows are grouped by. Create単価集計KeyList flattens eight aggregation dictionaries
 * into one deduplicated set of these keys, converting each row's 単価コード and its two categories to
 * strings. Create計算書DataModel walks a key set in sorted order and matches each key against the
 * rows of a freshly built 内面被覆 aggregation view model. It emits one or more rows per match,
 * depending on how many 工法 or 区分 the row carries. Keys with no matching 内面被覆 row produce nothing,
 * so the output holds only 内面被覆 rows.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.桝取本集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Model.ViewModel.舗装集計_本復旧単独_集計;
using 精算システム_維持補修.Model.ViewModel.陥没調査集計;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削集計;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械集計;
using 精算システム_維持補修.Model.ViewModel.桝上部集計;
using 精算システム_維持補修.Model.ViewModel.内面被覆集計;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {

        private IEnumerable<計算表計算書DataModel> Create計算書DataModel(精算システム_維持補修.Model.ViewModel.内面被覆入力.内面被覆入力ViewModel 内面被覆入力, HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 集計単価KeyList, 精算システム_維持補修.Model.ViewModel.入力画面.入力ListViewModel 入力データ)
        {
            List<計算表計算書DataModel> output = new List<計算表計算書DataModel>();

            // The aggregation is rebuilt from 入力データ on every call, and only its 集計DataModelList is
            // read.
            var vm = _内面被覆集計Service.CreateViewModel(入力データ);
            // Sorting by the 単価コード derived back from CIVILコード, then by the two category strings,
            // fixes the row order of the sheet, since HashSet enumeration order is unspecified.
            foreach (var item in 集計単価KeyList.OrderBy(a => a.CIVILコード.単価コードの取得()).ThenBy(a => a.施工区分).ThenBy(a => a.単価区分))
            {
                // 施工区分 and 単価区分 are compared as strings, in the same ConvertToString form used
                // when keys are built in Create単価集計KeyList. Several rows may match one key, and
                // each of them is expanded in list order.
                foreach (var x in vm.集計DataModelList.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                {
                    // 工法 count is tested before 区分 count, so a row with, for example, 3 工法 and 2
                    // 区分 yields three 保安要員 rows and its 区分 are ignored. Each of those rows gets
                    // the same three quantities and differs only in its 工法.
                    if (x.工法.Count == 2)
                    {
                        output.Add(Create計算表計算書DataModel_内面被覆_保安要員(item.CIVILコード, item.施工区分, item.単価区分, x.単位, x.本管形成工法_数量, x.本管止水工法_数量, x.取付管反転工法_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_保安要員(item.CIVILコード, item.施工区分, item.単価区分, x.単位, x.本管形成工法_数量, x.本管止水工法_数量, x.取付管反転工法_数量, x.工法[1]));
                    }
                    else if (x.工法.Count == 3)
                    {
                        output.Add(Create計算表計算書DataModel_内面被覆_保安要員(item.CIVILコード, item.施工区分, item.単価区分, x.単位, x.本管形成工法_数量, x.本管止水工法_数量, x.取付管反転工法_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_保安要員(item.CIVILコード, item.施工区分, item.単価区分, x.単位, x.本管形成工法_数量, x.本管止水工法_数量, x.取付管反転工法_数量, x.工法[1]));
                        output.Add(Create計算表計算書DataModel_内面被覆_保安要員(item.CIVILコード, item.施工区分, item.単価区分, x.単位, x.本管形成工法_数量, x.本管止水工法_数量, x.取付管反転工法_数量, x.工法[2]));
                    }
                    else if (x.区分.Count == 2)
                    {
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[0], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[1], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                    }
                    else if (x.区分.Count == 3)
                    {
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[0], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[1], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[2], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                    }
                    else if (x.区分.Count == 4)
                    {
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[0], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[1], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[2], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                        output.Add(Create計算表計算書DataModel_内面被覆_区分(item.CIVILコード, x.区分[3], x.単位, x.緊昼_数量, x.緊夜_数量, x.迅昼_数量, x.迅夜_数量, x.工法[0]));
                    }
                    else
                    {
                        // A 区分 count of 0, 1 or more than 4 lands here and gives a single row
                        // built from 合計 together with the key's 施工区分 and 単価区分.
                        output.Add(Create計算表計算書DataModel_内面被覆(item.CIVILコード, item.施工区分, item.単価区分, x.単位, x.合計, x.工法[0]));
                    }
                }
            }

            // Empty when the key set is empty or when no key matches any 内面被覆 aggregation row.
            return output;
        }

        /// <summary>
        /// Returns the union of keys over every row of all eight dictionaries. The dictionary keys
        /// themselves are ignored and only the row lists are read, so empty dictionaries add
        /// nothing.
        /// </summary>
        private HashSet<(string CIVILコード, string 施工区分, string 単価区分)> Create単価集計KeyList(
            Dictionary<string, List<桝取本入力集計DataModel>> vm桝取本入力集計Dic,
            Dictionary<string, List<舗装集計_本復旧単独_集計DataModel>> vm舗装集計集計Dic,
            Dictionary<string, List<舗装集計_本復旧単独_集計DataModel>> vm本復旧単独集計Dic,
            Dictionary<string, List<陥没調査集計DataModel>> vm陥没調査集計Dic,
            Dictionary<string, List<人孔補修工開削集計DataModel>> vm人孔補修工開削集計Dic,
            Dictionary<string, List<人孔補修工機械集計DataModel>> vm人孔補修工機械集計Dic,
            Dictionary<string, List<桝上部集計DataModel>> vm桝上部集計Dic,
            Dictionary<string, List<内面被覆集計DataModel>> vm内面被覆集計Dic
            )
        {
            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 桝取本入力集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm桝取本入力集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    // Each key pairs the CIVILコード derived from the row's 単価コード with the string
                    // forms of its categories. The same conversions are applied to all eight
                    // sources, so equal keys from different sources compare equal.
                    桝取本入力集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }

            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 舗装集計集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm舗装集計集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    舗装集計集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }

            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 本復旧単独集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm本復旧単独集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    本復旧単独集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }

            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 陥没調査集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm陥没調査集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    陥没調査集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }

            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 人孔補修工開削集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm人孔補修工開削集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    人孔補修工開削集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }

            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 人孔補修工機械集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm人孔補修工機械集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    人孔補修工機械集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }

            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 桝上部集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm桝上部集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    桝上部集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }

            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 内面被覆集計KeyList = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            foreach (var vm in vm内面被覆集計Dic)
            {
                foreach (var v in vm.Value)
                {
                    内面被覆集計KeyList.Add((v.単価コード.CIVILコードの取得(), v.施工区分.ConvertToString(), v.単価区分.ConvertToString()));
                }
            }


            // UnionWith collapses keys found in more than one source. For example, the same
            // (CIVILコード, 施工区分, 単価区分) coming from both 舗装 and 本復旧単独 is kept once, because tuple
            // equality compares the three strings componentwise.
            HashSet<(string CIVILコード, string 施工区分, string 単価区分)> set = new HashSet<(string CIVILコード, string 施工区分, string 単価区分)>();
            set.UnionWith(桝取本入力集計KeyList);
            set.UnionWith(舗装集計集計KeyList);
            set.UnionWith(本復旧単独集計KeyList);
            set.UnionWith(陥没調査集計KeyList);
            set.UnionWith(人孔補修工開削集計KeyList);
            set.UnionWith(人孔補修工機械集計KeyList);
            set.UnionWith(桝上部集計KeyList);
            set.UnionWith(内面被覆集計KeyList);
            return set;
        }
    }
}
