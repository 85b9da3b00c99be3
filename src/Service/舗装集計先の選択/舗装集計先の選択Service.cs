/*
 * Builds pavement total records from the sections selected in a list view and links each section
 * to the total it feeds. 新規追加 takes selected catch basin, lateral, main pipe and survey sections
 * whose fifth column is blank. It groups them by district plus identifier, work, restoration and
 * price codes and structure, and stores one new entry with one total per group. 既存の舗装集計に追加 merges
 * such sections into a chosen entry, and 全て上書き rebuilds the rows of totals already linked. All
 * three use the CreateInit_ row builders, record links through DataStore.断面舗装集計_紐付追加 and take
 * default extra work items from Create追加工種デフォルトList.
 */
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Service.舗装集計先の選択
{
    /// <summary>
    /// The methods shown keep no fields of their own; each works on its arguments and on what
    /// DataStore and CacheDataStore return.
    /// </summary>
    public class 舗装集計先の選択Service : BaseService
    {
        /// <summary>
        /// Sorts the items into groups first and builds totals only after every item is placed. The
        /// return value is whatever DataStore.舗装集計入力_追加 returns for the finished entry. No store
        /// write happens during the grouping loop, so a failing cast there records nothing.
        /// </summary>
        public string 新規追加(入力ListViewModel data, ListView.ListViewItemCollection items)
        {
            // vm gathers every total and reaches the store only in the last statement.
            var vm = new 舗装集計入力ViewModel();

            //補足：の文章
            vm.備考 = data.桝_備考 + " 舗装集計";

            //舗装データモデルリストの作成
            vm.舗装集計入力DataModelList = new List<舗装集計入力DataModel>();

            // 分類Dic maps each group key to the structure of the first section stored under it, and
            // its keys decide which totals are made. The four dictionaries below hold that group's
            // sections by kind. The first key part joins district and identifier with no
            // separator, so "A" with "12" and "A1" with "2" give the same text.
            Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), 舗装構成ViewModel> 分類Dic = new Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), 舗装構成ViewModel>();
            // A key can appear in several kind dictionaries at once, so one group can mix basins,
            // laterals, pipes and survey sections. It may also be missing from some of them.
            Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<桝断面ViewModel>> 桝Dic = new Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<桝断面ViewModel>>();
            Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<取付管断面ViewModel>> 取Dic = new Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<取付管断面ViewModel>>();
            Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<本管断面ViewModel>> 本Dic = new Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<本管断面ViewModel>>();
            Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<陥没調査断面ViewModel>> 調査Dic = new Dictionary<(string 地区名舗装識別番号, int 施工区分, int 復旧タイプCODE, int 単価区分), List<陥没調査断面ViewModel>>();
            // Item order matters. The first section under a key fixes the structure stored for it,
            // and later sections with that key but another structure are placed elsewhere.
            foreach (ListViewItem item in items)
            {
                // Items with text in the fifth column are skipped. The kind comes from the first
                // character of the first column, and anything not starting with 桝, 取 or 本 is
                // handled as a survey section.
                if (string.IsNullOrWhiteSpace(item.SubItems[4].Text))
                {
                    if (item.SubItems[0].Text.StartsWith("桝"))
                    {
                        // The Tag must hold a 桝断面ViewModel for a 桝 row; another type makes the
                        // cast throw InvalidCastException.
                        var vm桝断面 = (桝断面ViewModel)item.Tag;
                        var 単価区分CODE = vm桝断面.単価区分CODE;
                        var 施工区分CODE = vm桝断面.施工区分CODE;
                        var 復旧タイプCODE = vm桝断面.復旧タイプCODE;

                        // Key example: district "A", identifier "3", work code 1, restoration code
                        // 2 and price code 0 give ("A3", 1, 2, 0).
                        var 地区名 = vm桝断面.舗装構成.地区名;
                        var 舗装識別番号 = vm桝断面.舗装構成.舗装識別番号;
                        (string, int, int, int) key = (地区名 + 舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                        // A seen key sends the section either into that group, when the structure
                        // matches, or into the scan below.
                        if (分類Dic.ContainsKey(key))
                        {
                            // The section is compared only with the structure of the first section
                            // under the key, not with each member.
                            if (舗装Util.舗装構成の比較(分類Dic[key], vm桝断面.舗装構成) == true)
                            {
                                // 地区名、施工区分、復旧タイプCode、舗装識別番号が同じ
                                if (桝Dic.ContainsKey(key))
                                {
                                    桝Dic[key].Add(vm桝断面);
                                }
                                else
                                {
                                    // Another kind may have created the key, so this may be the
                                    // first basin under it and its list is made here.
                                    桝Dic.Add(key, new List<桝断面ViewModel>() { vm桝断面 });
                                }
                            }
                            else
                            {
                                // The loop walks a ToDictionary copy because 分類Dic.Add may run
                                // inside it. Adding to the dictionary being enumerated would make
                                // the next step throw InvalidOperationException.
                                foreach (var vmdata in 分類Dic.ToDictionary(a => a.Key, a => a.Value))
                                {
                                    // A group made earlier for a section with this key and the
                                    // same structure as this one takes it. The structure
                                    // comparison includes district and identifier, so only such
                                    // GUID-keyed groups can match; the other three parts are
                                    // copied from the section.
                                    if (vmdata.Key.施工区分 == 施工区分CODE && vmdata.Key.復旧タイプCODE == 復旧タイプCODE && 舗装Util.舗装構成の比較(vmdata.Value, vm桝断面.舗装構成) == true && vmdata.Key.単価区分 == 単価区分CODE)
                                    {
                                        // The matched group's own key is reused, so the basin
                                        // lands in that group's basin list and in its total.
                                        var newkey = (vmdata.Key.地区名舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        // The matched group may so far hold only other kinds,
                                        // hence the list is created on demand.
                                        if (!桝Dic.ContainsKey(newkey)) 桝Dic.Add(newkey, new List<桝断面ViewModel>());
                                        桝Dic[newkey].Add(vm桝断面);
                                        // Stopping at the first match means the earliest matching
                                        // group in enumeration order takes the section.
                                        break;
                                    }
                                    else if (vmdata.Key.Equals(分類Dic.Keys.Last()))
                                    {
                                        // 地区名、施工区分、復旧タイプが違う
                                        var newkey = (Guid.NewGuid().ToString(), 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        // Guid.NewGuid gives a fresh first key part, so this group
                                        // is new and keeps this basin's structure as its
                                        // reference. Later basins with the same structure then
                                        // match it in the scan.
                                        分類Dic.Add(newkey, vm桝断面.舗装構成);

                                        if (桝Dic.ContainsKey(newkey))
                                        {
                                            桝Dic[newkey].Add(vm桝断面);
                                            // This branch is reached only at the last entry, when
                                            // no group matched, so at most one new group is made
                                            // per section.
                                            break;
                                        }
                                        else
                                        {
                                            桝Dic.Add(newkey, new List<桝断面ViewModel>() { vm桝断面 });
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // First section with this key: its structure becomes the group
                            // reference, and its list starts the group.
                            分類Dic.Add(key, vm桝断面.舗装構成);
                            桝Dic.Add(key, new List<桝断面ViewModel>() { vm桝断面 });
                        }

                    }
                    else if (item.SubItems[0].Text.StartsWith("取"))
                    {
                        // Laterals go through the same grouping as basins but collect in 取Dic. A
                        // key made by a basin can also hold laterals.
                        var vm取付管断面 = (取付管断面ViewModel)item.Tag;
                        var 単価区分CODE = vm取付管断面.単価区分CODE;
                        var 施工区分CODE = vm取付管断面.施工区分CODE;
                        var 復旧タイプCODE = vm取付管断面.復旧タイプCODE;
                        var 地区名 = vm取付管断面.舗装構成.地区名;
                        var 舗装識別番号 = vm取付管断面.舗装構成.舗装識別番号;
                        (string, int, int, int) key = (地区名 + 舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);

                        if (分類Dic.ContainsKey(key))
                        {
                            // As for basins, only the first stored structure of the key is
                            // compared.
                            if (舗装Util.舗装構成の比較(分類Dic[key], vm取付管断面.舗装構成) == true)
                            {
                                if (取Dic.ContainsKey(key))
                                {
                                    取Dic[key].Add(vm取付管断面);
                                }
                                else
                                {
                                    取Dic.Add(key, new List<取付管断面ViewModel>() { vm取付管断面 });
                                }
                            }
                            else
                            {
                                // Same snapshot scan as for catch basins: an earlier group of the
                                // same structure takes the lateral, as explained there.
                                foreach (var vmdata in 分類Dic.ToDictionary(a => a.Key, a => a.Value))
                                {
                                    // Codes are compared from the candidate key and structure from
                                    // its stored value. This is the same four-way test as in the
                                    // basin branch.
                                    if (vmdata.Key.施工区分 == 施工区分CODE && vmdata.Key.復旧タイプCODE == 復旧タイプCODE && 舗装Util.舗装構成の比較(vmdata.Value, vm取付管断面.舗装構成) == true && vmdata.Key.単価区分 == 単価区分CODE)
                                    {
                                        var newkey = (vmdata.Key.地区名舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        if (!取Dic.ContainsKey(newkey)) 取Dic.Add(newkey, new List<取付管断面ViewModel>());
                                        取Dic[newkey].Add(vm取付管断面);
                                        break;
                                    }
                                    else if (vmdata.Key.Equals(分類Dic.Keys.Last()))
                                    {
                                        // Laterals whose structure differs from the keyed group
                                        // and from every earlier group get their own GUID-keyed
                                        // group.
                                        var newkey = (Guid.NewGuid().ToString(), 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        // Storing the lateral's structure here lets later
                                        // laterals, or other kinds, with this structure and these
                                        // codes find the group.
                                        分類Dic.Add(newkey, vm取付管断面.舗装構成);
                                        if (取Dic.ContainsKey(newkey))
                                        {
                                            取Dic[newkey].Add(vm取付管断面);
                                            break;
                                        }
                                        else
                                        {
                                            取Dic.Add(newkey, new List<取付管断面ViewModel>() { vm取付管断面 });
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The lateral's structure becomes the reference for every later
                            // section that produces this key.
                            分類Dic.Add(key, vm取付管断面.舗装構成);
                            取Dic.Add(key, new List<取付管断面ViewModel>() { vm取付管断面 });
                        }
                    }
                    else if (item.SubItems[0].Text.StartsWith("本"))
                    {
                        // Main pipes repeat the grouping with 本Dic as their list store.
                        var vm本管断面 = (本管断面ViewModel)item.Tag;
                        var 単価区分CODE = vm本管断面.単価区分CODE;
                        var 施工区分CODE = vm本管断面.施工区分CODE;
                        var 復旧タイプCODE = vm本管断面.復旧タイプCODE;
                        var 地区名 = vm本管断面.舗装構成.地区名;
                        var 舗装識別番号 = vm本管断面.舗装構成.舗装識別番号;
                        (string, int, int, int) key = (地区名 + 舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                        if (分類Dic.ContainsKey(key))
                        {
                            // Compared with the key's first structure only.
                            if (舗装Util.舗装構成の比較(分類Dic[key], vm本管断面.舗装構成) == true)
                            {
                                if (本Dic.ContainsKey(key))
                                {
                                    本Dic[key].Add(vm本管断面);
                                }
                                else
                                {
                                    本Dic.Add(key, new List<本管断面ViewModel>() { vm本管断面 });
                                }
                            }
                            else
                            {
                                // Same split as for laterals: a differing structure joins an
                                // earlier group of that structure or starts a GUID-keyed group.
                                foreach (var vmdata in 分類Dic.ToDictionary(a => a.Key, a => a.Value))
                                {
                                    // This is the same four-way test as for basins and laterals;
                                    // the earliest matching group in enumeration order wins.
                                    if (vmdata.Key.施工区分 == 施工区分CODE && vmdata.Key.復旧タイプCODE == 復旧タイプCODE && 舗装Util.舗装構成の比較(vmdata.Value, vm本管断面.舗装構成) == true && vmdata.Key.単価区分 == 単価区分CODE)
                                    {
                                        var newkey = (vmdata.Key.地区名舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        if (!本Dic.ContainsKey(newkey)) 本Dic.Add(newkey, new List<本管断面ViewModel>());
                                        本Dic[newkey].Add(vm本管断面);
                                        break;
                                    }
                                    else if (vmdata.Key.Equals(分類Dic.Keys.Last()))
                                    {
                                        // 地区名、施工区分、復旧タイプが違う
                                        var newkey = (Guid.NewGuid().ToString(), 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        // The new group carries this pipe's structure and codes
                                        // for later matches.
                                        分類Dic.Add(newkey, vm本管断面.舗装構成);
                                        if (本Dic.ContainsKey(newkey))
                                        {
                                            本Dic[newkey].Add(vm本管断面);
                                            break;
                                        }
                                        else
                                        {
                                            本Dic.Add(newkey, new List<本管断面ViewModel>() { vm本管断面 });
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The key's reference structure is the pipe's.
                            分類Dic.Add(key, vm本管断面.舗装構成);
                            本Dic.Add(key, new List<本管断面ViewModel>() { vm本管断面 });
                        }
                    }
                    else
                    {
                        // Every item that does not start with 桝, 取 or 本 is cast to a survey
                        // section, so another Tag type throws InvalidCastException here.
                        var vm陥没調査断面 = (陥没調査断面ViewModel)item.Tag;
                        var 単価区分CODE = vm陥没調査断面.単価区分CODE;
                        var 施工区分CODE = vm陥没調査断面.施工区分CODE;
                        var 復旧タイプCODE = vm陥没調査断面.復旧タイプCODE;
                        var 地区名 = vm陥没調査断面.舗装構成.地区名;
                        var 舗装識別番号 = vm陥没調査断面.舗装構成.舗装識別番号;
                        (string, int, int, int) key = (地区名 + 舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                        if (分類Dic.ContainsKey(key))
                        {
                            // Only the first stored structure of the key is compared.
                            if (舗装Util.舗装構成の比較(分類Dic[key], vm陥没調査断面.舗装構成) == true)
                            {
                                if (調査Dic.ContainsKey(key))
                                {
                                    調査Dic[key].Add(vm陥没調査断面);
                                }
                                else
                                {
                                    調査Dic.Add(key, new List<陥没調査断面ViewModel>() { vm陥没調査断面 });
                                }
                            }
                            else
                            {
                                // Same snapshot scan as for the other kinds, so adding a group
                                // inside the loop does not disturb enumeration.
                                foreach (var vmdata in 分類Dic.ToDictionary(a => a.Key, a => a.Value))
                                {
                                    // Codes from the candidate key, structure from its stored
                                    // value.
                                    if (vmdata.Key.施工区分 == 施工区分CODE && vmdata.Key.復旧タイプCODE == 復旧タイプCODE && 舗装Util.舗装構成の比較(vmdata.Value, vm陥没調査断面.舗装構成) == true && vmdata.Key.単価区分 == 単価区分CODE)
                                    {
                                        var newkey = (vmdata.Key.地区名舗装識別番号, 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        if (!調査Dic.ContainsKey(newkey)) 調査Dic.Add(newkey, new List<陥没調査断面ViewModel>());
                                        調査Dic[newkey].Add(vm陥没調査断面);
                                        break;
                                    }
                                    else if (vmdata.Key.Equals(分類Dic.Keys.Last()))
                                    {
                                        var newkey = (Guid.NewGuid().ToString(), 施工区分CODE, 復旧タイプCODE, 単価区分CODE);
                                        // The group keeps this survey section's structure as its
                                        // reference.
                                        分類Dic.Add(newkey, vm陥没調査断面.舗装構成);
                                        if (調査Dic.ContainsKey(newkey))
                                        {
                                            調査Dic[newkey].Add(vm陥没調査断面);
                                            break;
                                        }
                                        else
                                        {
                                            調査Dic.Add(newkey, new List<陥没調査断面ViewModel>() { vm陥没調査断面 });
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The survey section's structure becomes the key's reference.
                            分類Dic.Add(key, vm陥没調査断面.舗装構成);
                            調査Dic.Add(key, new List<陥没調査断面ViewModel>() { vm陥没調査断面 });
                        }

                    }

                }
            }

            // Read once. Its 改良土 and 発生土 choices go into every total made below.
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            // title prefixes the place text of basin, lateral and pipe rows. Survey rows use their
            // parent survey entry's title instead.
            var title = data.タイトル;

            // One total per group, GUID-keyed groups included. Each key entered 分類Dic together
            // with a section list, so every total gets at least one row.
            foreach (var item in 分類Dic)
            {
                // The fresh GUID is both the total's ID and the value every section of the group
                // is linked to below.
                var id = Guid.NewGuid().ToString();
                var dm = new 舗装集計入力DataModel();
                dm.舗装集計入力ID = id;
                // The structure is the group reference, taken from the group's first section.
                dm.舗装構成 = item.Value;
                dm.改良土運搬方法CODE = 工事情報.改良土運搬工の選択;
                dm.発生土処分方法CODE = 工事情報.発生土運搬工の選択;
                dm.施工区分CODE = item.Key.施工区分;
                dm.復旧タイプCODE = item.Key.復旧タイプCODE;
                dm.単価区分CODE = item.Key.単価区分;

                // For each kind present, rows are appended in the order basins, laterals, pipes,
                // surveys. A mixed group therefore lists all its rows in that order.
                if (桝Dic.ContainsKey(item.Key))
                {
                    var vmlist = CreateInit_桝_仮復旧面積DataList(桝Dic[item.Key], data, title);
                    dm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist);
                    // The extra work list is assigned, not appended. A group with several kinds
                    // ends with one default list, the one built for its last kind.
                    dm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();
                    foreach (var d in 桝Dic[item.Key])
                    {
                        // Each section ID is linked to the total ID before the entry itself is
                        // stored at the end.
                        DataStore.断面舗装集計_紐付追加(d.桝断面ID, id);
                    }
                }

                if (取Dic.ContainsKey(item.Key))
                {
                    //単品
                    //仮復旧の作成
                    var vmlist1 = CreateInit_取付管_仮復旧面積DataList(取Dic[item.Key], data.桝取本入力.取付管_掘削幅, title);
                    // Each lateral gives exactly one row. Gutter surfaces go to the gutter area
                    // rows and all others to temporary restoration rows, which use the entry's
                    // lateral width as the default.
                    var vmlist2 = CreateInit_取付管_街きょ面積DataList(取Dic[item.Key], title);

                    dm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                    dm.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                    dm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();

                    foreach (var d in 取Dic[item.Key])
                    {
                        // Links are recorded for every lateral of the group, whichever row list it
                        // went to.
                        DataStore.断面舗装集計_紐付追加(d.取付管断面ID, id);
                    }
                }

                if (本Dic.ContainsKey(item.Key))
                {
                    //本管
                    var vmlist1 = CreateInit_本管_仮復旧面積DataList(本Dic[item.Key], data.桝取本入力.本管_掘削幅, title);
                    // Pipes split the same way, with the entry's main pipe width as the default
                    // for non-gutter rows.
                    var vmlist2 = CreateInit_本管_街きょ面積DataList(本Dic[item.Key], title);
                    dm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                    dm.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                    dm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();

                    foreach (var d in 本Dic[item.Key])
                    {
                        // Each pipe section is linked to this total.
                        DataStore.断面舗装集計_紐付追加(d.本管断面ID, id);
                    }
                }

                if (調査Dic.ContainsKey(item.Key))
                {
                    //調査
                    var vmlist = CreateInit_陥没調査_仮復旧面積DataList(調査Dic[item.Key], data.陥没調査入力.陥没調査入力DataModel);
                    // Survey rows take width and title from each section's parent in data.陥没調査入力.
                    // A section missing from every parent makes the temporary restoration builder
                    // throw.
                    var vmlist2 = CreateInit_陥没調査_街きょ面積DataList(調査Dic[item.Key]);
                    dm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist);
                    dm.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                    dm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();

                    //断面と面積の紐づけ
                    foreach (var d in 調査Dic[item.Key])
                    {
                        DataStore.断面舗装集計_紐付追加(d.陥没調査断面ID, id);
                    }
                }
                // Totals are added in 分類Dic's enumeration order.
                vm.舗装集計入力DataModelList.Add(dm);
            }

            // The whole entry, with all its totals, is stored in one call.
            return DataStore.舗装集計入力_追加(vm);
        }

        /// <summary>
        /// Makes one temporary restoration row per basin section, in list order. Basin type and the
        /// L-shape deduction use settings of the entry in vm入力List, while width, length and number
        /// come from each section.
        /// </summary>
        private List<舗装集計入力_仮復旧面積DataModel> CreateInit_桝_仮復旧面積DataList(List<桝断面ViewModel> vmList, 入力ListViewModel vm入力List, string title)
        {
            var vmlist = new List<舗装集計入力_仮復旧面積DataModel>();

            foreach (var item in vmList)
            {
                // A surface other than the three codes below leaves the label empty, so the place
                // text ends in ":".
                string sekou = string.Empty;
                if (item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.舗装_歩))
                {
                    sekou = "舗(歩)";
                }
                else if (item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.セットバック舗装))
                {
                    sekou = "セットバック(舗)";
                }
                else if (item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.桝))
                {
                    sekou = "桝";
                }

                // The section's width wins; a null, empty or blank one falls back to the entry's
                // basin width.
                string 施工幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? vm入力List.桝取本入力.桝_掘削幅 : item.掘削幅;

                // The new basin code comes from the entry, not the section, so every row built in
                // one call gets the same basin type.
                var s = CacheDataStore.桝List.Where(a => a.ID.Equals(vm入力List.桝取本入力.桝_新設桝CODE));
                // This is null when no cached basin has that code; the rows then carry no basin
                // type.
                var s2 = s.Select(a => a.名称).FirstOrDefault();
                //桝タイプの作成、vm.タイプ,vm.新設桝蓋の紐づけ
                s2 = s2?.Replace("(歩)", "").Replace("(車)", "");
                // Only names containing 丸桝 get a lid suffix. A lid code that is neither Co蓋 nor 鉄蓋
                // adds nothing.
                if (s2 != null && s2.Contains("丸桝"))
                {
                    if (vm入力List.桝取本入力.桝_新設桝蓋CODE == (int)CommonConst.桝蓋.Co蓋)
                    {
                        s2 += "(Co蓋)";
                    }

                    if (vm入力List.桝取本入力.桝_新設桝蓋CODE == (int)CommonConst.桝蓋.鉄蓋)
                    {
                        s2 += "(鉄枠)";
                    }
                }

                // Place text example: title "T", Index 0 and walkway surface give "T 桝-1:舗(歩)".
                // The text up to the last ":" is what 断面の行を差し替え matches on, so this format must
                // stay stable.
                var vm = new 舗装集計入力_仮復旧面積DataModel
                {
                    施工箇所 = $"{title} 桝-{item.Index + 1}:{sekou}",
                    幅 = 施工幅,
                    延長 = item.掘削延長,
                    桝タイプ = s2,
                };

                // Only the 桝 surface gets the L-shape deduction. A null, empty or blank area
                // leaves both deduction fields unset.
                if (item.路面状況CODE.Equals((int)CommonConst.桝_路面状況.桝))
                {
                    string tempstr = L形部面積作成(vm入力List.桝取本入力, item);
                    if (!string.IsNullOrWhiteSpace(tempstr))
                    {
                        vm.舗装控除_名称1 = "L形面積控除";
                        vm.舗装控除_面積1 = tempstr;
                    }
                }

                vmlist.Add(vm);
            }

            return vmlist;
        }

        /// <summary>
        /// One row per non-gutter lateral. Gutter laterals are left to
        /// CreateInit_取付管_街きょ面積DataList, so the two builders split any list without overlap.
        /// </summary>
        private List<舗装集計入力_仮復旧面積DataModel> CreateInit_取付管_仮復旧面積DataList(List<取付管断面ViewModel> vmList, string 掘削幅, string title)
        {
            var vmlist = new List<舗装集計入力_仮復旧面積DataModel>();

            foreach (var item in vmList.Where(a => !a.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.街渠)))
            {
                string sekou = string.Empty;
                if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.舗装_歩))
                {
                    sekou = "舗(歩)";
                }
                else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.舗装_車))
                {
                    sekou = "舗(車)";
                }
                // The section width wins, otherwise the given entry width is used; place text
                // follows the pattern "T 取-1:舗(車)".
                string 施工幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 掘削幅 : item.掘削幅;

                var vm = new 舗装集計入力_仮復旧面積DataModel
                {
                    施工箇所 = $"{title} 取-{item.Index + 1}:{sekou}",
                    幅 = 施工幅,
                    延長 = item.掘削延長
                };

                vmlist.Add(vm);
            }
            return vmlist;
        }

        /// <summary>
        /// One gutter area row per gutter lateral. The width is the section's own with no fallback,
        /// and no place text is set.
        /// </summary>
        private List<舗装集計入力_街きょ面積DataModel> CreateInit_取付管_街きょ面積DataList(List<取付管断面ViewModel> vmList, string title)
        {
            var vmlist = new List<舗装集計入力_街きょ面積DataModel>();
            foreach (var item in vmList.Where(a => a.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.街渠)))
            {
                var vm = new 舗装集計入力_街きょ面積DataModel();
                vm.計算タイプ = "仮復旧部";
                vm.施工幅 = item.掘削幅;
                vm.施工延長 = item.掘削延長;
                // Block type is the cached gutter name for the section's block code, or null when
                // none matches.
                vm.ブロックタイプ = CacheDataStore.街きょList.Where(a => a.ID.Equals(item.境界ブロック_ブロックCODE)).Select(a => a.名称).FirstOrDefault();
                vm.前厚 = item.街渠_前厚;
                vm.後厚 = item.街渠_後厚;
                vm.砕石厚 = item.街渠_砕石厚;
                vm.調整Co厚 = item.街渠_調整Co厚;
                vmlist.Add(vm);
            }

            return vmlist;
        }

        /// <summary>
        /// Same split as for laterals: non-gutter pipes only, with the given width as default and
        /// place text like "T 本-2:舗(歩)".
        /// </summary>
        private List<舗装集計入力_仮復旧面積DataModel> CreateInit_本管_仮復旧面積DataList(List<本管断面ViewModel> vmList, string 掘削幅, string title)
        {
            var vmlist = new List<舗装集計入力_仮復旧面積DataModel>();
            foreach (var item in vmList.Where(a => !a.路面状況CODE.Equals((int)CommonConst.本管_路面状況.街渠)))
            {
                string sekou = string.Empty;

                if (item.路面状況CODE.Equals((int)CommonConst.本管_路面状況.舗装_歩))
                {
                    sekou = "舗(歩)";
                }
                else if (item.路面状況CODE.Equals((int)CommonConst.本管_路面状況.舗装_車))
                {
                    sekou = "舗(車)";
                }
                string 施工幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 掘削幅 : item.掘削幅;

                var vm = new 舗装集計入力_仮復旧面積DataModel
                {
                    施工箇所 = $"{title} 本-{item.Index + 1}:{sekou}",
                    幅 = 施工幅,
                    延長 = item.掘削延長
                };

                vmlist.Add(vm);
            }
            return vmlist;
        }

        private List<舗装集計入力_街きょ面積DataModel> CreateInit_本管_街きょ面積DataList(List<本管断面ViewModel> vmList, string title)
        {
            var vmlist = new List<舗装集計入力_街きょ面積DataModel>();
            // Only gutter pipes; width, length and thicknesses are copied from the section as they
            // are.
            foreach (var item in vmList.Where(a => a.路面状況CODE.Equals((int)CommonConst.本管_路面状況.街渠)))
            {
                var vm = new 舗装集計入力_街きょ面積DataModel();
                vm.計算タイプ = "仮復旧部";
                vm.施工幅 = item.掘削幅;
                vm.施工延長 = item.掘削延長;
                vm.ブロックタイプ = CacheDataStore.街きょList.Where(a => a.ID.Equals(item.境界ブロック_ブロックCODE)).Select(a => a.名称).FirstOrDefault();
                vm.前厚 = item.街渠_前厚;
                vm.後厚 = item.街渠_後厚;
                vm.砕石厚 = item.街渠_砕石厚;
                vm.調整Co厚 = item.街渠_調整Co厚;
                vmlist.Add(vm);
            }

            return vmlist;
        }

        /// <summary>
        /// Temporary restoration rows for non-gutter survey sections. Each section's parent survey
        /// entry supplies the default width and the title.
        /// </summary>
        private List<舗装集計入力_仮復旧面積DataModel> CreateInit_陥没調査_仮復旧面積DataList(List<陥没調査断面ViewModel> vmList, List<陥没調査入力DataModel> dmList)
        {
            var vmlist = new List<舗装集計入力_仮復旧面積DataModel>();

            foreach (var item in vmList.Where(a => !a.路面状況CODE.Equals((int)CommonConst.路面状況.街渠)))
            {
                // First throws InvalidOperationException when no entry in dmList lists this
                // section ID.
                var 親item = dmList.First(a => a.断面List.Any(z => z.陥没調査断面ID == item.陥没調査断面ID));

                string sekou = string.Empty;
                if (item.路面状況CODE.Equals((int)CommonConst.路面状況.歩道舗装))
                {
                    sekou = "舗(歩)";
                }
                else if (item.路面状況CODE.Equals((int)CommonConst.路面状況.車道舗装))
                {
                    sekou = "舗(車)";
                }

                // A blank section width falls back to the parent's survey width, not to an
                // entry-wide value.
                string 施工幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 親item.陥没調査_掘削幅 : item.掘削幅;

                // Place text has no space before the number: parent title "S" with Index 1 and
                // carriageway surface gives "S-2:舗(車)".
                var vm = new 舗装集計入力_仮復旧面積DataModel
                {
                    施工箇所 = $"{親item.タイトル}-{item.Index + 1}:{sekou}",
                    幅 = 施工幅,
                    延長 = item.掘削延長,
                };

                vmlist.Add(vm);
            }

            return vmlist;
        }

        /// <summary>
        /// Gutter rows for survey sections with the gutter surface, built exactly like the lateral
        /// and pipe gutter rows.
        /// </summary>
        private List<舗装集計入力_街きょ面積DataModel> CreateInit_陥没調査_街きょ面積DataList(List<陥没調査断面ViewModel> vmList)
        {
            var vmlist = new List<舗装集計入力_街きょ面積DataModel>();
            foreach (var item in vmList.Where(a => a.路面状況CODE.Equals((int)CommonConst.路面状況.街渠)))
            {
                var vm = new 舗装集計入力_街きょ面積DataModel();
                vm.計算タイプ = "仮復旧部";
                vm.施工幅 = item.掘削幅;
                vm.施工延長 = item.掘削延長;
                vm.ブロックタイプ = CacheDataStore.街きょList.Where(a => a.ID.Equals(item.境界ブロック_ブロックCODE)).Select(a => a.名称).FirstOrDefault();
                vm.前厚 = item.街渠_前厚;
                vm.後厚 = item.街渠_後厚;
                vm.砕石厚 = item.街渠_砕石厚;
                vm.調整Co厚 = item.街渠_調整Co厚;
                vmlist.Add(vm);
            }

            return vmlist;
        }

        /// <summary>
        ///  ※※※※※※※選択先の取込　開始※※※※※※※※※※※
        /// </summary>
        public void 既存の舗装集計に追加(ListView.ListViewItemCollection items, ListViewItem selectData, 入力ListViewModel data)
        {
            //選択先の舗装集計を取得
            var 選択先 = ((KeyValuePair<string, 入力ListViewModel>)selectData.Tag);

            //工事情報から改良土運搬工、発生土運搬工の取得
            var 工事情報 = DataStore.工事情報_保存データ呼出();

            // Merges each unlinked selected section into the chosen pavement total entry. The
            // section goes into an existing total with matching type, work and price categories and
            // structure if there is one, otherwise into a new total under that entry.
            foreach (ListViewItem item in items)
            {
                // Only items with a blank fifth column are taken, as in 新規追加. Each one is placed
                // on its own rather than grouped with the others.
                if (string.IsNullOrWhiteSpace(item.SubItems[4].Text))
                {
                    if (item.SubItems[0].Text.StartsWith("桝"))
                    {

                        //仮復旧が舗装集計にあるのか判定
                        //あった場合　追加
                        //          →舗装集計リストに紐づけ
                        //なかった場合　新規追加
                        //          → 改良土運搬工、発生土運搬工の指定
                        //         →舗装集計リストに紐づけ

                        var 舗装集計Id = System.Guid.NewGuid().ToString();

                        // For every section the target entry is read afresh from the store by the
                        // selected tag's key. The entry-level overload then returns the first
                        // total there whose three codes and structure match.
                        var vm桝断面 = (桝断面ViewModel)item.Tag;
                        var 単価区分CODE = vm桝断面.単価区分CODE;
                        var 施工区分CODE = vm桝断面.施工区分CODE;
                        var 復旧タイプCODE = vm桝断面.復旧タイプCODE;

                        var 地区名 = vm桝断面.舗装構成.地区名;
                        var 舗装識別番号 = vm桝断面.舗装構成.舗装識別番号;

                        //選択先に舗装が入っているか判定されて、trueなら追加
                        if (桝_舗装が舗装集計に作成されているか(DataStore.入力情報_保存データ呼出()[選択先.Key], vm桝断面) is var result && result != null)
                        {
                            //舗装集計の作成実行
                            List<桝断面ViewModel> vmList = new List<桝断面ViewModel>() { vm桝断面 };
                            // Rows use this method's data for width defaults and title, so their
                            // place text carries the source entry's title, not the target's.
                            var vmlist = CreateInit_桝_仮復旧面積DataList(vmList, data, data.タイトル);
                            // The rows join the found total; its ID, codes and extra work list
                            // stay as they are.
                            result.舗装集計_仮復旧面積DataModelList.AddRange(vmlist);
                            //断面と面積の紐づけ                            
                            DataStore.断面舗装集計_紐付追加(vm桝断面.桝断面ID, result.舗装集計入力ID);
                        }
                        else
                        {
                            //新規作成の場合
                            var vm = new 舗装集計入力DataModel();
                            // The GUID made for this section becomes the new total's ID and is
                            // used for both the link and the stored model.
                            vm.舗装集計入力ID = 舗装集計Id;
                            vm.舗装構成 = vm桝断面.舗装構成;
                            vm.改良土運搬方法CODE = 工事情報.改良土運搬工の選択;
                            vm.発生土処分方法CODE = 工事情報.発生土運搬工の選択;
                            vm.復旧タイプCODE = 復旧タイプCODE;
                            vm.単価区分CODE = 単価区分CODE;
                            vm.施工区分CODE = 施工区分CODE;

                            //舗装集計の作成実行
                            List<桝断面ViewModel> vmList = new List<桝断面ViewModel>() { vm桝断面 };
                            var vmlist = CreateInit_桝_仮復旧面積DataList(vmList, data, data.タイトル);
                            vm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist);
                            vm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();
                            DataStore.断面舗装集計_紐付追加(vm桝断面.桝断面ID, 舗装集計Id);
                            // The new total is added to the target entry by key, whereas 新規追加
                            // stores a whole new entry.
                            DataStore.舗装集計入力_DataModel追加(選択先.Key, vm);
                        }
                    }
                    else if (item.SubItems[0].Text.StartsWith("取"))
                    {
                        var 舗装集計Id = System.Guid.NewGuid().ToString();
                        // The same match-or-create choice is made for a lateral, with its own
                        // search overload.
                        var vm取付管断面 = (取付管断面ViewModel)item.Tag;
                        var 単価区分CODE = vm取付管断面.単価区分CODE;
                        var 施工区分CODE = vm取付管断面.施工区分CODE;
                        var 復旧タイプCODE = vm取付管断面.復旧タイプCODE;
                        var 地区名 = vm取付管断面.舗装構成.地区名;
                        var 舗装識別番号 = vm取付管断面.舗装構成.舗装識別番号;

                        //選択先の舗装に追加する場合
                        if (取付管_舗装が舗装集計に作成されているか(DataStore.入力情報_保存データ呼出()[選択先.Key], vm取付管断面) is var result && result != null)
                        {
                            //舗装集計の作成実行
                            List<取付管断面ViewModel> vmList = new List<取付管断面ViewModel>() { vm取付管断面 };
                            // Both builders run for the one lateral, but only one returns a row:
                            // the gutter builder for a gutter surface, the other one otherwise.
                            var vmlist1 = CreateInit_取付管_仮復旧面積DataList(vmList, data.桝取本入力.取付管_掘削幅, data.タイトル);
                            var vmlist2 = CreateInit_取付管_街きょ面積DataList(vmList, data.タイトル);
                            result.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                            result.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);

                            // The lateral is linked to the existing total's ID.
                            DataStore.断面舗装集計_紐付追加(vm取付管断面.取付管断面ID, result.舗装集計入力ID);
                        }
                        else
                        {
                            //新規作成の場合
                            var vm = new 舗装集計入力DataModel();
                            vm.舗装集計入力ID = 舗装集計Id;
                            vm.舗装構成 = vm取付管断面.舗装構成;
                            vm.改良土運搬方法CODE = 工事情報.改良土運搬工の選択;
                            vm.発生土処分方法CODE = 工事情報.発生土運搬工の選択;
                            vm.復旧タイプCODE = 復旧タイプCODE;
                            vm.単価区分CODE = 単価区分CODE;
                            vm.施工区分CODE = 施工区分CODE;

                            //舗装集計の作成実行
                            List<取付管断面ViewModel> vmList = new List<取付管断面ViewModel>() { vm取付管断面 };
                            var vmlist1 = CreateInit_取付管_仮復旧面積DataList(vmList, data.桝取本入力.取付管_掘削幅, data.タイトル);
                            var vmlist2 = CreateInit_取付管_街きょ面積DataList(vmList, data.タイトル);
                            vm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                            vm.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                            vm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();
                            DataStore.断面舗装集計_紐付追加(vm取付管断面.取付管断面ID, 舗装集計Id);
                            // The total is stored with its rows, default extra work list and the
                            // section link already recorded.
                            DataStore.舗装集計入力_DataModel追加(選択先.Key, vm);
                        }

                    }
                    else if (item.SubItems[0].Text.StartsWith("本"))
                    {
                        var 舗装集計Id = System.Guid.NewGuid().ToString();
                        var vm本管断面 = (本管断面ViewModel)item.Tag;
                        var 単価区分CODE = vm本管断面.単価区分CODE;
                        var 施工区分CODE = vm本管断面.施工区分CODE;
                        var 復旧タイプCODE = vm本管断面.復旧タイプCODE;
                        var 地区名 = vm本管断面.舗装構成.地区名;
                        var 舗装識別番号 = vm本管断面.舗装構成.舗装識別番号;

                        //既存の舗装と一致しているか
                        if (本管_舗装が舗装集計に作成されているか(DataStore.入力情報_保存データ呼出()[選択先.Key], vm本管断面) is var result && result != null)
                        {
                            //選択先の舗装に追加する場合

                            //舗装集計の作成実行
                            List<本管断面ViewModel> vmList = new List<本管断面ViewModel>() { vm本管断面 };
                            // Pipe rows use the source entry's pipe width as default, split
                            // between the two lists by surface.
                            var vmlist1 = CreateInit_本管_仮復旧面積DataList(vmList, data.桝取本入力.本管_掘削幅, data.タイトル);
                            var vmlist2 = CreateInit_本管_街きょ面積DataList(vmList, data.タイトル);
                            result.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                            result.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                            DataStore.断面舗装集計_紐付追加(vm本管断面.本管断面ID, result.舗装集計入力ID);

                        }
                        else
                        {
                            //新規作成の場合
                            var vm = new 舗装集計入力DataModel();
                            vm.舗装集計入力ID = 舗装集計Id;
                            vm.舗装構成 = vm本管断面.舗装構成;
                            vm.改良土運搬方法CODE = 工事情報.改良土運搬工の選択;
                            vm.発生土処分方法CODE = 工事情報.発生土運搬工の選択;
                            vm.復旧タイプCODE = 復旧タイプCODE;
                            vm.単価区分CODE = 単価区分CODE;
                            vm.施工区分CODE = 施工区分CODE;

                            //舗装集計の作成実行
                            List<本管断面ViewModel> vmList = new List<本管断面ViewModel>() { vm本管断面 };
                            var vmlist1 = CreateInit_本管_仮復旧面積DataList(vmList, data.桝取本入力.本管_掘削幅, data.タイトル);
                            var vmlist2 = CreateInit_本管_街きょ面積DataList(vmList, data.タイトル);
                            vm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                            vm.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                            vm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();
                            DataStore.断面舗装集計_紐付追加(vm本管断面.本管断面ID, 舗装集計Id);
                            // A new pipe total goes to the target entry under the selected key.
                            DataStore.舗装集計入力_DataModel追加(選択先.Key, vm);
                        }
                    }
                    else
                    {
                        var 舗装集計Id = System.Guid.NewGuid().ToString();
                        var vm陥没調査断面 = (陥没調査断面ViewModel)item.Tag;
                        var 単価区分CODE = vm陥没調査断面.単価区分CODE;
                        var 施工区分CODE = vm陥没調査断面.施工区分CODE;
                        var 復旧タイプCODE = vm陥没調査断面.復旧タイプCODE;
                        var 地区名 = vm陥没調査断面.舗装構成.地区名;
                        var 舗装識別番号 = vm陥没調査断面.舗装構成.舗装識別番号;
                        // First throws InvalidOperationException when no survey entry in data
                        // lists this section, before any row or link is made.
                        var 親inputDataModel = data.陥没調査入力.陥没調査入力DataModel.First(a => a.断面List.Any(z => z.陥没調査断面ID == vm陥没調査断面.陥没調査断面ID));

                        //選択先の舗装に追加する場合
                        if (陥没調査_舗装が舗装集計に作成されているか(DataStore.入力情報_保存データ呼出()[選択先.Key], vm陥没調査断面) is var result && result != null)
                        {
                            //舗装集計の作成実行
                            List<陥没調査断面ViewModel> vmList = new List<陥没調査断面ViewModel>() { vm陥没調査断面 };
                            // Survey rows take title and default width from the parent entry, not
                            // from data.タイトル.
                            var vmlist1 = CreateInit_陥没調査_仮復旧面積DataList(vmList, data.陥没調査入力.陥没調査入力DataModel);
                            var vmlist2 = CreateInit_陥没調査_街きょ面積DataList(vmList);
                            result.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                            result.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                            DataStore.断面舗装集計_紐付追加(vm陥没調査断面.陥没調査断面ID, result.舗装集計入力ID);
                        }
                        else
                        {
                            //新規作成の場合
                            var vm = new 舗装集計入力DataModel();
                            vm.舗装集計入力ID = 舗装集計Id;
                            vm.舗装構成 = vm陥没調査断面.舗装構成;
                            vm.改良土運搬方法CODE = 工事情報.改良土運搬工の選択;
                            vm.発生土処分方法CODE = 工事情報.発生土運搬工の選択;
                            vm.復旧タイプCODE = 復旧タイプCODE;
                            vm.単価区分CODE = 単価区分CODE;
                            vm.施工区分CODE = 施工区分CODE;
                            //舗装集計の作成実行
                            List<陥没調査断面ViewModel> vmList = new List<陥没調査断面ViewModel>() { vm陥没調査断面 };
                            var vmlist1 = CreateInit_陥没調査_仮復旧面積DataList(vmList, data.陥没調査入力.陥没調査入力DataModel);
                            var vmlist2 = CreateInit_陥没調査_街きょ面積DataList(vmList);
                            vm.舗装集計_仮復旧面積DataModelList.AddRange(vmlist1);
                            vm.舗装集計_街きょ面積DataModelList.AddRange(vmlist2);
                            vm.舗装集計_追加工種DataModelList = Create追加工種デフォルトList();
                            DataStore.断面舗装集計_紐付追加(vm陥没調査断面.陥没調査断面ID, 舗装集計Id);
                            // A new survey total is added to the target entry like the other
                            // kinds.
                            DataStore.舗装集計入力_DataModel追加(選択先.Key, vm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overload that searches every entry for a total with the same restoration type, work
        /// and price categories and structure, the parts 新規追加 groups by.
        /// </summary>
        public bool 桝_舗装が舗装集計に作成されているか(Dictionary<string, 入力ListViewModel> 入力ListData, 桝断面ViewModel vm断面)
        {
            // Walks every entry's totals in order and stops at the first match; an empty
            // dictionary or no match gives false.
            var 舗装集計 = vm断面.舗装構成;
            var 復旧タイプ = vm断面.復旧タイプCODE;
            var 施工区分 = vm断面.施工区分CODE;
            var 単価区分 = vm断面.単価区分CODE;

            foreach (var itemdata in 入力ListData)
            {
                foreach (var data in itemdata.Value.舗装集計入力.舗装集計入力DataModelList)
                {
                    // The checks go from restoration code to work and price codes, and the
                    // structure comparison runs only when all codes agree.
                    if (復旧タイプ == data.復旧タイプCODE)
                    {
                        if (施工区分 == data.施工区分CODE && 単価区分 == data.単価区分CODE)
                        {
                            if (舗装Util.舗装構成の比較(舗装集計, data.舗装構成))
                            {
                                //結果の戻し値
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first total in one entry that matches restoration type, work and price
        /// categories and structure, or null if none does.
        /// </summary>
        public 舗装集計入力DataModel 桝_舗装が舗装集計に作成されているか(入力ListViewModel 入力ListData, 桝断面ViewModel vm断面)
        {
            var 舗装集計 = vm断面.舗装構成;
            var 復旧タイプ = vm断面.復旧タイプCODE;
            var 施工区分 = vm断面.施工区分CODE;
            var 単価区分 = vm断面.単価区分CODE;

            // An entry with no totals, or none matching, gives null, which sends 既存の舗装集計に追加 to its
            // new-total branch.
            foreach (var data in 入力ListData.舗装集計入力.舗装集計入力DataModelList)
            {
                if (復旧タイプ == data.復旧タイプCODE)
                {
                    if (施工区分 == data.施工区分CODE && 単価区分 == data.単価区分CODE)
                    {
                        if (舗装Util.舗装構成の比較(舗装集計, data.舗装構成))
                        {
                            // This is the list element itself, not a copy, so rows the caller
                            // appends go into that total.
                            return data;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the shared lateral and pipe interface, so either kind can be checked. It returns
        /// true on the first total, in any entry, whose three codes and structure match.
        /// </summary>
        public bool 取付管_舗装が舗装集計に作成されているか(Dictionary<string, 入力ListViewModel> 入力ListData, IBase取付管本管断面ViewModel vm断面)
        {
            var 舗装集計 = vm断面.舗装構成;
            var 復旧タイプ = vm断面.復旧タイプCODE;
            var 施工区分 = vm断面.施工区分CODE;
            var 単価区分 = vm断面.単価区分CODE;

            foreach (var itemdata in 入力ListData)
            {
                foreach (var data in itemdata.Value.舗装集計入力.舗装集計入力DataModelList)
                {
                    if (復旧タイプ == data.復旧タイプCODE)
                    {
                        if (施工区分 == data.施工区分CODE && 単価区分 == data.単価区分CODE)
                        {
                            if (舗装Util.舗装構成の比較(舗装集計, data.舗装構成))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// First total in the entry with matching restoration type, work and price categories and
        /// structure, or null.
        /// </summary>
        public 舗装集計入力DataModel 取付管_舗装が舗装集計に作成されているか(入力ListViewModel 入力ListData, 取付管断面ViewModel vm断面)
        {
            var 舗装集計 = vm断面.舗装構成;
            var 復旧タイプ = vm断面.復旧タイプCODE;
            var 施工区分 = vm断面.施工区分CODE;
            var 単価区分 = vm断面.単価区分CODE;

            // The search covers only this entry's totals, in list order.
            foreach (var data in 入力ListData.舗装集計入力.舗装集計入力DataModelList)
            {
                if (復旧タイプ == data.復旧タイプCODE)
                {
                    if (施工区分 == data.施工区分CODE && 単価区分 == data.単価区分CODE)
                    {
                        if (舗装Util.舗装構成の比較(舗装集計, data.舗装構成))
                        {
                            return data;
                        }
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// First total in the entry matching the survey section's restoration type, work and price
        /// categories and structure, or null.
        /// </summary>
        public 舗装集計入力DataModel 陥没調査_舗装が舗装集計に作成されているか(入力ListViewModel 入力ListData, 陥没調査断面ViewModel vm断面)
        {
            var 舗装集計 = vm断面.舗装構成;
            var 復旧タイプ = vm断面.復旧タイプCODE;
            var 施工区分 = vm断面.施工区分CODE;
            var 単価区分 = vm断面.単価区分CODE;

            // The survey search uses the same checks and order as the basin and lateral ones.
            foreach (var data in 入力ListData.舗装集計入力.舗装集計入力DataModelList)
            {
                if (復旧タイプ == data.復旧タイプCODE)
                {
                    if (施工区分 == data.施工区分CODE && 単価区分 == data.単価区分CODE)
                    {
                        if (舗装Util.舗装構成の比較(舗装集計, data.舗装構成))
                        {
                            return data;
                        }
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Main pipe variant of the any-entry search: true on the first total matching type, work
        /// and price categories and structure.
        /// </summary>
        public bool 本管_舗装が舗装集計に作成されているか(Dictionary<string, 入力ListViewModel> 入力ListData, 本管断面ViewModel vm断面)
        {
            var 舗装集計 = vm断面.舗装構成;
            var 復旧タイプ = vm断面.復旧タイプCODE;
            var 施工区分 = vm断面.施工区分CODE;
            var 単価区分 = vm断面.単価区分CODE;

            foreach (var itemdata in 入力ListData)
            {
                // Entries and their totals are walked in order until the first full match.
                foreach (var data in itemdata.Value.舗装集計入力.舗装集計入力DataModelList)
                {
                    if (復旧タイプ == data.復旧タイプCODE)
                    {
                        if (施工区分 == data.施工区分CODE && 単価区分 == data.単価区分CODE)
                        {
                            if (舗装Util.舗装構成の比較(舗装集計, data.舗装構成))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// First total in the entry matching the main pipe section's restoration type, work and
        /// price categories and structure, or null.
        /// </summary>
        public 舗装集計入力DataModel 本管_舗装が舗装集計に作成されているか(入力ListViewModel 入力ListData, 本管断面ViewModel vm断面)
        {
            var 舗装集計 = vm断面.舗装構成;
            var 復旧タイプ = vm断面.復旧タイプCODE;
            var 施工区分 = vm断面.施工区分CODE;
            var 単価区分 = vm断面.単価区分CODE;

            // The main pipe search returns the matching list element itself, so appended rows land
            // in it.
            foreach (var data in 入力ListData.舗装集計入力.舗装集計入力DataModelList)
            {
                if (復旧タイプ == data.復旧タイプCODE)
                {
                    if (施工区分 == data.施工区分CODE && 単価区分 == data.単価区分CODE)
                    {
                        if (舗装Util.舗装構成の比較(舗装集計, data.舗装構成))
                        {
                            return data;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the default extra work items of kind 0 in display order. When the saved main work
        /// category is night, each item is switched to its night variant where one exists.
        /// </summary>
        public List<舗装集計入力_追加工種DataModel> Create追加工種デフォルトList()
        {
            // Supplies the main price and work categories that the night lookup receives.
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            var vmlist = new List<舗装集計入力_追加工種DataModel>();
            foreach (var data in CacheDataStore.追加工種デフォルトList.Where(a => a.種別コード == 0).OrderBy(a => a.並び順))
            {
                // The default unit price code comes from the price information for the item's
                // CIVIL code.
                var 単価info = Util.単価Util.単価情報の取得(data.CIVILコード);

                //夜間施工可能で、夜間施工の場合は名称も変更
                var CIVIL名 = data.CIVILコード;
                var タンカCD = 単価info.単価コード;

                // Rereads the saved work information even though 工事情報 already holds it; both
                // reads come from the same store call.
                if (DataStore.工事情報_保存データ呼出().主たる施工区分 == (int)CommonConst.施工区分.夜間)
                {
                    // The night lookup gets the saved main price and work categories after 単価区分判定
                    // and 施工区分判定 convert them. Item3 of its result holds the replacement codes.
                    var info = Util.単価Util.計算実行用_区分の変更(data.CIVILコード, 単価区分判定(工事情報.主たる単価区分), 施工区分判定(工事情報.主たる施工区分));

                    // A 単価コード of "?" in the result leaves the default CIVIL and unit price codes
                    // in place.
                    if (info.Item3.単価コード != "?")
                    {
                        CIVIL名 = info.Item3.CIVILコード;
                        タンカCD = info.Item3.単価コード;
                    }
                }

                var vm = new 舗装集計入力_追加工種DataModel();

                vm.CIVILコード = CIVIL名;
                vm.単価コード = タンカCD;
                vmlist.Add(vm);
            }

            return vmlist;
        }

        /// <summary>
        /// Differs from the parameterless version in two ways: is本復旧単独Data selects kind 1 instead
        /// of 0, and the night lookup passes fixed category text instead of the saved main
        /// categories.
        /// </summary>
        public List<舗装集計入力_追加工種DataModel> Create追加工種デフォルトList(bool is本復旧単独Data)
        {
            var vmlist = new List<舗装集計入力_追加工種DataModel>();

            foreach (var data in CacheDataStore.追加工種デフォルトList.Where(a => a.種別コード == (is本復旧単独Data == true ? 1 : 0)).OrderBy(a => a.並び順))
            {
                var 単価info = Util.単価Util.単価情報の取得(data.CIVILコード);

                //夜間施工可能で、夜間施工の場合は名称も変更
                var CIVIL名 = data.CIVILコード;
                var タンカCD = 単価info.単価コード;

                // The saved work information is read from the store again for every item.
                if (DataStore.工事情報_保存データ呼出().主たる施工区分 == (int)CommonConst.施工区分.夜間)
                {
                    // The price category is "舗" when is本復旧単独の単価 accepts the CIVIL code and empty
                    // otherwise; the work category is always "夜".
                    var info = Util.単価Util.計算実行用_区分の変更(data.CIVILコード, 単価Util.is本復旧単独の単価(data.CIVILコード) ? "舗" : "", "夜");
                    if (info.Item3.単価コード != "?")
                    {
                        CIVIL名 = info.Item3.CIVILコード;
                        タンカCD = info.Item3.単価コード;
                    }
                }


                var vm = new 舗装集計入力_追加工種DataModel();

                vm.CIVILコード = CIVIL名;
                vm.単価コード = タンカCD;
                vmlist.Add(vm);
            }

            return vmlist;
        }

        /// <summary>
        /// Gives the new basin name with a lid suffix for the 桝 surface. It returns an empty string
        /// when the surface differs, the code is -1 or no cached basin has it. Unlike the row
        /// builder it keeps "(歩)" and "(車)" marks and appends "(Co)" rather than "(Co蓋)".
        /// </summary>
        public string 桝控除作成(桝取本入力ViewModel data, 桝断面ViewModel item)
        {
            string result = string.Empty;
            //道路断面　が舗装だったら
            if (item.路面状況CODE != (int)CommonConst.桝_路面状況.桝)
            {
                return result;
            }

            //新設桝欄が入力されているか                
            if (data.桝_新設桝CODE == -1)
            {
                return result;
            }


            //取得した桝エンティティが空白だったら
            var entityダッシュ = CacheDataStore.桝List.Where(a => a.ID == data.桝_新設桝CODE).FirstOrDefault();
            if (entityダッシュ == null)
            {
                return result;
            }


            var tempstr = entityダッシュ.名称;

            // A name without 丸桝 is returned as cached.
            if (tempstr.Contains("丸桝"))
            {
                if (data.桝_新設桝蓋CODE == (int)CommonConst.桝蓋.Co蓋)
                {
                    tempstr += "(Co)";
                }

                if (data.桝_新設桝蓋CODE == (int)CommonConst.桝蓋.鉄蓋)
                {
                    tempstr += "(鉄枠)";
                }
            }

            return tempstr;
        }


        /// <summary>
        /// L-shape area text for surface code 0 with a new catch basin chosen. It takes the first
        /// L-shape value calculated for this item's section, and can return null when none is
        /// found.
        /// </summary>
        public string L形部面積作成(桝取本入力ViewModel data, 桝断面ViewModel item)
        {
            string result = string.Empty;
            //道路断面　が舗装だったら
            if (item.路面状況CODE != (int)CommonConst.桝_路面状況.桝)
            {
                // These early returns give an empty string, which the basin row builder reads as
                // no deduction.
                return result;
            }

            //新設桝欄が入力されているか                
            if (data.桝_新設桝CODE == -1)
            {
                return result;
            }

            // Finds this section's ID among the calculated basin sections, collects their entries
            // under the L-shape key and returns the first calculated value.
            return data.計算実行vm.桝断面計算vmList.Where(a => a.桝断面ID == item.桝断面ID).SelectMany(a => a.計算諸元List.Where(b => b.Key == CommonConst.計算Key.計算諸元_L形面積)).Select(a => a.計算諸元用_計算値).FirstOrDefault();
        }

        /// <summary>
        /// Rebuilds the rows of the totals already linked to each selected section. Sections with
        /// no linked total are skipped. Each new row takes the place of the row this section added
        /// earlier (see 断面の行を差し替え), so the rows of the other sections in the total stay.
        /// </summary>
        public void 全て上書き(入力ListViewModel data, ListView.ListViewItemCollection items)
        {
            // Items are not filtered by the fifth column here; every item is checked for an
            // existing link instead.
            foreach (ListViewItem item in items)
            {
                //断面のIDを探索
                string 断面のID;
                桝断面ViewModel vm桝断面 = null;
                取付管断面ViewModel vm取付管断面 = null;
                本管断面ViewModel vm本管断面 = null;
                陥没調査断面ViewModel vm陥没調査断面 = null;
                // The kind is found as in 新規追加. Only that kind's variable is set and the others
                // stay null, so the later branches must test the same prefixes.
                if (item.SubItems[0].Text.StartsWith("桝"))
                {
                    vm桝断面 = (桝断面ViewModel)item.Tag;
                    断面のID = vm桝断面.桝断面ID;
                }
                else if (item.SubItems[0].Text.StartsWith("取"))
                {
                    vm取付管断面 = (取付管断面ViewModel)item.Tag;
                    断面のID = vm取付管断面.取付管断面ID;
                }
                else if (item.SubItems[0].Text.StartsWith("本"))
                {
                    vm本管断面 = (本管断面ViewModel)item.Tag;
                    断面のID = vm本管断面.本管断面ID;
                }
                else
                {
                    vm陥没調査断面 = (陥没調査断面ViewModel)item.Tag;
                    断面のID = vm陥没調査断面.陥没調査断面ID;
                }


                //断面のIDを使って紐づけた舗装集計IDを探す
                if (!DataStore.断面舗装集計_紐付確認_断面ID(断面のID)) continue;
                // Only linked sections get here. The ID is the one recorded earlier by
                // 断面舗装集計_紐付追加.
                var 舗装集計Id = DataStore.断面舗装集計_断面紐付舗装集計ID取得(断面のID);

                //舗装集計Idを使って舗装構成や工種集計を取得する
                var 結果の舗装集計 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.舗装集計).Select(a => a.Value.舗装集計入力).SelectMany(a => a.舗装集計入力DataModelList).Where(a => a.舗装集計入力ID == 舗装集計Id).FirstOrDefault();

                // The total is searched only in entries whose 計算タイプ is 舗装集計. A link to a total
                // found nowhere leaves the section untouched.
                if (結果の舗装集計 != null)
                {
                    //舗装集計と断面からモデルを作成して差し替え
                    if (item.SubItems[0].Text.StartsWith("桝"))
                    {
                        List<桝断面ViewModel> vmList = new List<桝断面ViewModel>() { vm桝断面 };
                        // Rows are rebuilt from data's current widths and title. A changed title
                        // or index gives a prefix no earlier row has, so the row is appended
                        // instead of replacing one.
                        var vmlist = CreateInit_桝_仮復旧面積DataList(vmList, data, data.タイトル);

                        foreach (var value in vmlist)
                        {
                            // The row is matched by place text up to the last ":", so a changed
                            // surface label still replaces the section's earlier row.
                            断面の行を差し替え(結果の舗装集計.舗装集計_仮復旧面積DataModelList, value, a => a.施工箇所);
                        }
                    }
                    else if (item.SubItems[0].Text.StartsWith("取"))
                    {
                        //仮復旧
                        List<取付管断面ViewModel> vmList = new List<取付管断面ViewModel>() { vm取付管断面 };
                        // The lateral's temporary restoration row, if it has one, replaces or
                        // joins the total's rows.
                        var vmlist = CreateInit_取付管_仮復旧面積DataList(vmList, data.桝取本入力.取付管_掘削幅, data.タイトル);

                        foreach (var value in vmlist)
                        {
                            断面の行を差し替え(結果の舗装集計.舗装集計_仮復旧面積DataModelList, value, a => a.施工箇所);
                        }

                        //街きょ面積
                        var vmlist2 = CreateInit_取付管_街きょ面積DataList(vmList, data.タイトル);
                        // For a non-gutter lateral this list is empty and the gutter rows stay
                        // unchanged.
                        foreach (var value in vmlist2)
                        {
                            断面の行を差し替え(結果の舗装集計.舗装集計_街きょ面積DataModelList, value, a => a.施工箇所);
                        }
                    }
                    else if (item.SubItems[0].Text.StartsWith("本"))
                    {
                        List<本管断面ViewModel> vmList = new List<本管断面ViewModel>() { vm本管断面 };
                        //仮復旧
                        var vmlist = CreateInit_本管_仮復旧面積DataList(vmList, data.桝取本入力.本管_掘削幅, data.タイトル);
                        foreach (var value in vmlist)
                        {
                            断面の行を差し替え(結果の舗装集計.舗装集計_仮復旧面積DataModelList, value, a => a.施工箇所);
                        }

                        //街きょ面積
                        var vmlist2 = CreateInit_本管_街きょ面積DataList(vmList, data.タイトル);
                        foreach (var value in vmlist2)
                        {
                            断面の行を差し替え(結果の舗装集計.舗装集計_街きょ面積DataModelList, value, a => a.施工箇所);
                        }
                    }
                    else
                    {
                        // First throws InvalidOperationException if no survey entry lists the
                        // section, before any row changes.
                        var vmData = data.陥没調査入力.陥没調査入力DataModel.First(a => a.断面List.Any(z => z.陥没調査断面ID == vm陥没調査断面.陥没調査断面ID));
                        //仮復旧
                        List<陥没調査断面ViewModel> vmList = new List<陥没調査断面ViewModel>() { vm陥没調査断面 };
                        // Survey place text uses the parent's title, so the match prefix looks
                        // like "S-2:".
                        var vmlist = CreateInit_陥没調査_仮復旧面積DataList(vmList, data.陥没調査入力.陥没調査入力DataModel);

                        foreach (var value in vmlist)
                        {
                            断面の行を差し替え(結果の舗装集計.舗装集計_仮復旧面積DataModelList, value, a => a.施工箇所);
                        }

                        // Only a gutter survey section gives a row here.
                        var vmlist2 = CreateInit_陥没調査_街きょ面積DataList(vmList);
                        foreach (var value in vmlist2)
                        {
                            断面の行を差し替え(結果の舗装集計.舗装集計_街きょ面積DataModelList, value, a => a.施工箇所);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts a section's new row in place of the row the section added to the total before. That
        /// row is found by its 施工箇所 up to the last ':' (title, section kind and number), so a
        /// changed road surface after the ':' still finds it. With no such row the new row is
        /// appended. Gutter rows are made without a 施工箇所, so among them the first unnamed row is
        /// the one replaced.
        /// </summary>
        private static void 断面の行を差し替え<T>(List<T> rows, T value, Func<T, string> 施工箇所)
        {
            // Row key is the text up to and including the last ":". For example "T 桝-1:舗(歩)" gives
            // "T 桝-1:", text without ":" gives "" and null place text gives null.
            string 断面名(T row) => 施工箇所(row)?.Substring(0, 施工箇所(row).LastIndexOf(':') + 1);
            // FindIndex returns the first row whose key equals the new row's key, or -1 when none
            // does.
            var index = rows.FindIndex(a => 断面名(a) == 断面名(value));
            // Replacing at the found index keeps the row in its old position in the list.
            if (index < 0) rows.Add(value); else rows[index] = value;
        }
    }
}
