/*
 * Builds the summary table (集計表) that lines up every unit-price row used across all saved input
 * pages, writes it into an Excel template, and turns its rows into remark entities for saving.
 * CreateViewModel reads the saved pages from DataStore. It runs each page through the summary
 * service for its calculation type, then hands the per-type results and the page order to
 * Create集計Data. Create集計Data produces one row per distinct (単価コード, 施工区分, 単価区分) triple, with one
 * quantity per page plus a total. 集計表作成 then renders a view model built that way, merging 清算値 and
 * 備考 from the saved correction list, and 集計表備考登録 turns a view model back into that list's entity
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.集計表作成
{
    /// <summary>
    /// 集計表作成 Service クラス
    /// </summary>
    public class 集計表作成Service
    {
        private readonly Dao.集計表作成.集計表作成Dao _集計表作成Dao = new Dao.集計表作成.集計表作成Dao();
        /// <summary>
        /// Each summary service below is created once per instance of this class, and
        /// CreateViewModel uses it for every page of its calculation type.
        /// </summary>
        private readonly Service.桝取本集計.桝取本集計Service _桝取本集計Service = new Service.桝取本集計.桝取本集計Service();
        /// <summary>
        /// This one service handles both 舗装集計 pages and 本復旧単独 pages, since both produce the same
        /// 舗装集計_本復旧単独_集計DataModel row type.
        /// </summary>
        private readonly Service.集計.舗装集計_本復旧単独_集計Service _舗装集計入力集計Service = new Service.集計.舗装集計_本復旧単独_集計Service();
        private readonly Service.陥没調査集計.陥没調査集計Service _陥没調査集計Service = new Service.陥没調査集計.陥没調査集計Service();
        private readonly Service.集計.人孔補修工開削_集計Service _人孔補修工開削集計Service = new Service.集計.人孔補修工開削_集計Service();
        private readonly Service.集計.人孔補修工機械_集計Service _人孔補修工機械集計Service = new Service.集計.人孔補修工機械_集計Service();
        private readonly Service.集計.桝上部_集計Service _桝上部集計Service = new Service.集計.桝上部_集計Service();
        private readonly Service.集計.内面被覆_集計Service _内面被覆集計Service = new Service.集計.内面被覆_集計Service();

        /// <summary>
        /// Returns the page titles in 並び順 order, the page count, and the merged rows; is完了届 is
        /// passed through to Create集計Data, where it can replace all rows with a single fixed row.
        /// </summary>
        public Model.ViewModel.集計表作成.集計表作成ViewModel CreateViewModel(bool is完了届 = false)
        {
            // Each query keeps only pages of one calculation type whose calculation result view
            // model is set. A page whose calculation has not been run is left out of the per-type
            // dictionaries but still gets a column later, filled with "".
            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 桝取本頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.桝取本 && a.Value.桝取本入力.計算実行vm != null);

            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 舗装集計頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.舗装集計 && a.Value.舗装集計入力.舗装集計計算実行vm != null);


            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 本復旧単独頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.本復旧単独 && a.Value.本復旧単独入力.舗装集計計算実行vm != null);

            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 陥没調査頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.陥没空洞調査 && a.Value.陥没調査入力.計算実行vm != null);

            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 人孔補修工開削頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.人孔補修工開削 && a.Value.人孔補修工開削入力.人孔補修工開削計算vm != null);

            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 人孔補修工機械頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.人孔補修工機械 && a.Value.人孔補修工機械入力.人孔補修工機械計算vm != null);

            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 桝上部補修工頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.ます上部補修工 && a.Value.桝上部入力.計算実行vm != null);

            // Unlike the other types, 内面被覆 pages are not filtered on a calculation result being
            // present.
            IEnumerable<KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel>> 内面被覆工頁 = DataStore.入力情報_保存データ呼出().Where(a => a.Value.計算タイプ == Const.CommonConst.計算タイプ.内面被覆);

            // 桝取本 and 陥没調査 results go through AdjustData before their 合計集計DataModelList is taken.
            // The other types take 集計DataModelList straight from CreateViewModel. Each dictionary
            // is keyed by the page's key in the saved data.
            Dictionary<string, List<Model.ViewModel.桝取本集計.桝取本入力集計DataModel>> vm桝取本集計Dic = 桝取本頁.ToDictionary(a => a.Key, a => _桝取本集計Service.AdjustData(_桝取本集計Service.CreateViewModel(a.Value)).合計集計DataModelList);

            Dictionary<string, List<Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel>> vm舗装集計集計Dic = 舗装集計頁.ToDictionary(a => a.Key, a => _舗装集計入力集計Service.CreateViewModel(a.Value, false).集計DataModelList);

            Dictionary<string, List<Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel>> vm本復旧単独集計Dic = 本復旧単独頁.ToDictionary(a => a.Key, a => _舗装集計入力集計Service.CreateViewModel(a.Value, false).集計DataModelList);

            Dictionary<string, List<Model.ViewModel.陥没調査集計.陥没調査集計DataModel>> vm陥没調査Dic = 陥没調査頁.ToDictionary(a => a.Key, a => _陥没調査集計Service.AdjustData(_陥没調査集計Service.CreateViewModel(a.Value)).合計集計DataModelList);

            Dictionary<string, List<Model.ViewModel.人孔補修工開削集計.人孔補修工開削集計DataModel>> vm人孔補修工開削集計Dic = 人孔補修工開削頁.ToDictionary(a => a.Key, a => _人孔補修工開削集計Service.CreateViewModel(a.Value, false).集計DataModelList);

            Dictionary<string, List<Model.ViewModel.人孔補修工機械集計.人孔補修工機械集計DataModel>> vm人孔補修工機械集計Dic = 人孔補修工機械頁.ToDictionary(a => a.Key, a => _人孔補修工機械集計Service.CreateViewModel(a.Value, false).集計DataModelList);

            Dictionary<string, List<Model.ViewModel.桝上部集計.桝上部集計DataModel>> vm桝上部集計Dic = 桝上部補修工頁.ToDictionary(a => a.Key, a => _桝上部集計Service.CreateViewModel(a.Value, false).集計DataModelList);

            Dictionary<string, List<Model.ViewModel.内面被覆集計.内面被覆集計DataModel>> vm内面被覆集計Dic = 内面被覆工頁.ToDictionary(a => a.Key, a => _内面被覆集計Service.CreateViewModel(a.Value).集計DataModelList);

            // Maps sort position to page key across all saved pages. ToDictionary throws if two
            // pages share the same 並び順.
            Dictionary<int, string> vm並び順Dic = DataStore.入力情報_保存データ呼出().ToDictionary(a => a.Value.並び順, a => a.Key);

            // Titles are keyed by 並び順 too, so the loop at 114 can read the key and the title for
            // the same position.
            Dictionary<int, string> vmタイトルDic = new Dictionary<int, string>();
            foreach (KeyValuePair<string, Model.ViewModel.入力画面.入力ListViewModel> a in DataStore.入力情報_保存データ呼出())
            {
                string vmタイトル;

                // A blank or whitespace title falls back to a fixed name for the page's
                // calculation type. An unknown type gets an empty title.
                if (string.IsNullOrWhiteSpace(a.Value.タイトル))
                {
                    if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.桝取本)
                    {
                        vmタイトル = "桝・取付管・本管補修工";
                    }
                    else if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.舗装集計)
                    {
                        vmタイトル = "舗装集計";
                    }
                    else if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.本復旧単独)
                    {
                        vmタイトル = "本復旧単独";
                    }
                    else if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.陥没空洞調査)
                    {
                        vmタイトル = "陥没空洞調査";
                    }
                    else if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.人孔補修工開削)
                    {
                        vmタイトル = "人孔補修工開削";
                    }
                    else if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.人孔補修工機械)
                    {
                        vmタイトル = "人孔補修工機械";
                    }
                    else if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.ます上部補修工)
                    {
                        vmタイトル = "桝上部";
                    }
                    else if (a.Value.計算タイプ == Const.CommonConst.計算タイプ.内面被覆)
                    {
                        vmタイトル = "内面被覆";
                    }
                    else
                    {
                        vmタイトル = string.Empty;
                    }
                }
                else
                {
                    vmタイトル = a.Value.タイトル;
                }
                // Add throws on a duplicate 並び順, just as the ToDictionary call above does.
                vmタイトルDic.Add(a.Value.並び順, vmタイトル);
            }

            List<string> key並び順List = new List<string>();
            List<string> 集計対象名List = new List<string>();

            // Expects 並び順 values to run 1..Count with no gaps; any missing position throws
            // KeyNotFoundException. For example, three pages numbered 1, 2, 3 give key and title
            // lists in that order, while numbers 1, 2, 4 fail at i = 3.
            for (int i = 1; i < vm並び順Dic.Count + 1; i++)
            {
                key並び順List.Add(vm並び順Dic[i]);
                集計対象名List.Add(vmタイトルDic[i]);
            }

            // 集計対象数 counts every saved page, including pages skipped for lack of a calculation
            // result. This matches the number of per-page quantity columns in each row.
            Model.ViewModel.集計表作成.集計表作成ViewModel answer = new Model.ViewModel.集計表作成.集計表作成ViewModel()
            {
                集計対象名List = 集計対象名List,
                集計対象数 = key並び順List.Count,
                集計表作成DataModelList = Create集計Data(vm桝取本集計Dic, vm舗装集計集計Dic, vm本復旧単独集計Dic, vm陥没調査Dic, vm人孔補修工開削集計Dic, vm人孔補修工機械集計Dic, vm桝上部集計Dic, vm内面被覆集計Dic, key並び順List, is完了届)
            };
            return answer;
        }

        /// <summary>
        /// 集計表一覧の作成
        /// </summary>
        /// <param name="vm桝取本集計Dic"></param>
        /// <param name="vm舗装集計集計Dic"></param>
        /// <param name="key並び順List"></param>
        /// <returns></returns>

        private List<Model.ViewModel.集計表作成.集計表作成DataModel> Create集計Data(Dictionary<string, List<Model.ViewModel.桝取本集計.桝取本入力集計DataModel>> vm桝取本集計Dic,
                                                                           Dictionary<string, List<Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel>> vm舗装集計集計Dic,
                                                                           Dictionary<string, List<Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel>> vm本復旧単独集計Dic,
                                                                           Dictionary<string, List<Model.ViewModel.陥没調査集計.陥没調査集計DataModel>> vm陥没調査Dic,
                                                                           Dictionary<string, List<Model.ViewModel.人孔補修工開削集計.人孔補修工開削集計DataModel>> vm人孔補修工開削集計Dic,
                                                                           Dictionary<string, List<Model.ViewModel.人孔補修工機械集計.人孔補修工機械集計DataModel>> vm人孔補修工機械集計Dic,
                                                                           Dictionary<string, List<Model.ViewModel.桝上部集計.桝上部集計DataModel>> vm桝上部集計Dic,
                                                                           Dictionary<string, List<Model.ViewModel.内面被覆集計.内面被覆集計DataModel>> vm内面被覆集計Dic,
                                                                           List<string> key並び順List,
                                                                           bool is完了届)
        {
            // The saved corrections (清算値 and 備考) are loaded once and matched to each row below by
            // CIVILコード and both 区分 values.
            List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel> list = DataStore.集計表集計Listデータ呼出();
            //集計表作成ViewModel集計表作成DataModelListを作る元のHash
            //施工区分・単価区分のどちらかがnullの場合もあるので、stringとして扱う。nullの場合"".とする
            List<Model.ViewModel.集計表作成.集計表作成DataModel> vm集計表作成DataModelList_temp = new List<Model.ViewModel.集計表作成.集計表作成DataModel>();

            // One set per calculation type gathers the distinct row keys over all pages of that
            // type. The same unit price used on several pages, or twice on one page, is counted
            // once.
            HashSet<(string, string, string)> 桝取本頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.桝取本集計.桝取本入力集計DataModel>> hash in vm桝取本集計Dic)
            {
                foreach (Model.ViewModel.桝取本集計.桝取本入力集計DataModel value in hash.Value)
                {
                    桝取本頁単価行Hash.Add((value.単価コード, value.施工区分.ConvertToString(), value.単価区分.ConvertToString()));
                }
            }
            HashSet<(string, string, string)> 舗装集計頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel>> hash in vm舗装集計集計Dic)
            {
                foreach (Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel value in hash.Value)
                {
                    舗装集計頁単価行Hash.Add((value.単価コード, value.施工区分.ConvertToString(), value.単価区分.ConvertToString()));
                }
            }
            HashSet<(string, string, string)> 本復旧単独頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel>> hash in vm本復旧単独集計Dic)
            {
                foreach (Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel dataModel in hash.Value)
                {
                    本復旧単独頁単価行Hash.Add((dataModel.単価コード, dataModel.施工区分.ConvertToString(), dataModel.単価区分.ConvertToString()));
                }
            }
            HashSet<(string, string, string)> 陥没調査頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.陥没調査集計.陥没調査集計DataModel>> hash in vm陥没調査Dic)
            {
                foreach (Model.ViewModel.陥没調査集計.陥没調査集計DataModel value in hash.Value)
                {
                    陥没調査頁単価行Hash.Add((value.単価コード, value.施工区分.ConvertToString(), value.単価区分.ConvertToString()));
                }
            }

            HashSet<(string, string, string)> 人孔補修工開削頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.人孔補修工開削集計.人孔補修工開削集計DataModel>> hash in vm人孔補修工開削集計Dic)
            {
                foreach (Model.ViewModel.人孔補修工開削集計.人孔補修工開削集計DataModel value in hash.Value)
                {
                    人孔補修工開削頁単価行Hash.Add((value.単価コード, value.施工区分.ConvertToString(), value.単価区分.ConvertToString()));
                }
            }

            HashSet<(string, string, string)> 人孔補修工機械頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.人孔補修工機械集計.人孔補修工機械集計DataModel>> hash in vm人孔補修工機械集計Dic)
            {
                foreach (Model.ViewModel.人孔補修工機械集計.人孔補修工機械集計DataModel value in hash.Value)
                {
                    人孔補修工機械頁単価行Hash.Add((value.単価コード, value.施工区分.ConvertToString(), value.単価区分.ConvertToString()));
                }
            }

            HashSet<(string, string, string)> 桝上部補修工頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.桝上部集計.桝上部集計DataModel>> hash in vm桝上部集計Dic)
            {
                foreach (Model.ViewModel.桝上部集計.桝上部集計DataModel value in hash.Value)
                {
                    桝上部補修工頁単価行Hash.Add((value.単価コード, value.施工区分.ConvertToString(), value.単価区分.ConvertToString()));
                }
            }

            HashSet<(string, string, string)> 内面被覆頁単価行Hash = new HashSet<(string, string, string)>();
            foreach (KeyValuePair<string, List<Model.ViewModel.内面被覆集計.内面被覆集計DataModel>> hash in vm内面被覆集計Dic)
            {
                foreach (Model.ViewModel.内面被覆集計.内面被覆集計DataModel value in hash.Value)
                {
                    内面被覆頁単価行Hash.Add((value.単価コード, value.施工区分.ConvertToString(), value.単価区分.ConvertToString()));
                }
            }

            // The union removes duplicates across types as well, so each triple becomes exactly
            // one summary row, whichever pages use it.
            HashSet<(string 単価コード, string 施工区分, string 単価区分)> 全入力単価コードList = new HashSet<(string 単価コード, string 施工区分, string 単価区分)>();
            全入力単価コードList.UnionWith(桝取本頁単価行Hash);
            全入力単価コードList.UnionWith(舗装集計頁単価行Hash);
            全入力単価コードList.UnionWith(本復旧単独頁単価行Hash);
            全入力単価コードList.UnionWith(陥没調査頁単価行Hash);
            全入力単価コードList.UnionWith(人孔補修工開削頁単価行Hash);
            全入力単価コードList.UnionWith(人孔補修工機械頁単価行Hash);
            全入力単価コードList.UnionWith(桝上部補修工頁単価行Hash);
            全入力単価コードList.UnionWith(内面被覆頁単価行Hash);

            foreach ((string 単価コード, string 施工区分, string 単価区分) in 全入力単価コードList)
            {
                // Master data for the row's name, shape and unit is looked up by converting the
                // 単価コード to its CIVILコード first.
                Model.EntityDataModel.Master.単価EntityDataModel 単価EntityData = Util.単価Util.単価情報の取得(Util.単価Util.CIVILコードの取得(単価コード));

                // Blank values are normalized to "" so they compare equal to the ConvertToString
                // form of the per-page rows and to the saved correction entries.
                string key施工区分 = string.IsNullOrWhiteSpace(施工区分) ? "" : 施工区分;
                string key単価区分 = string.IsNullOrWhiteSpace(単価区分) ? "" : 単価区分;

                Model.ViewModel.集計表作成.集計表作成DataModel vm集計表作成DataModel = new Model.ViewModel.集計表作成.集計表作成DataModel()
                {
                    単価コード = 単価コード,
                    施工区分 = 施工区分,
                    単価区分 = 単価区分,
                    工種 = 単価EntityData.名称,
                    形状 = 単価EntityData.形状,
                    単位 = 単価EntityData.単位
                };

                List<string> Strings = new List<string>();
                // Pages are visited in 並び順 order, so the quantity at position i belongs to the
                // title at position i in 集計対象名List. Each page has one calculation type, so its key
                // appears in at most one of the dictionaries below.
                foreach (string 頁名 in key並び順List)
                {
                    if (vm桝取本集計Dic.ContainsKey(頁名))
                    {
                        //null許容が入ってるので、書き方が複雑になる
                        if (vm桝取本集計Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            // When several rows on one page match, only the first is used. Its
                            // last 数量 entry is taken as that page's quantity for this unit price.
                            Model.ViewModel.桝取本集計.桝取本入力集計DataModel dataModel = vm桝取本集計Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            // A page that does not use this unit price contributes an empty
                            // string, which keeps the columns aligned.
                            Strings.Add("");
                        }
                    }
                    else if (vm舗装集計集計Dic.ContainsKey(頁名))
                    {
                        if (vm舗装集計集計Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel dataModel = vm舗装集計集計Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            Strings.Add("");
                        }
                    }
                    else if (vm本復旧単独集計Dic.ContainsKey(頁名))
                    {
                        if (vm本復旧単独集計Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            Model.ViewModel.舗装集計_本復旧単独_集計.舗装集計_本復旧単独_集計DataModel dataModel = vm本復旧単独集計Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            Strings.Add("");
                        }
                    }
                    else if (vm陥没調査Dic.ContainsKey(頁名))
                    {
                        if (vm陥没調査Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            Model.ViewModel.陥没調査集計.陥没調査集計DataModel dataModel = vm陥没調査Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            Strings.Add("");
                        }
                    }
                    else if (vm人孔補修工開削集計Dic.ContainsKey(頁名))
                    {
                        if (vm人孔補修工開削集計Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            Model.ViewModel.人孔補修工開削集計.人孔補修工開削集計DataModel dataModel = vm人孔補修工開削集計Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            Strings.Add("");
                        }
                    }
                    else if (vm人孔補修工機械集計Dic.ContainsKey(頁名))
                    {
                        if (vm人孔補修工機械集計Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            Model.ViewModel.人孔補修工機械集計.人孔補修工機械集計DataModel dataModel = vm人孔補修工機械集計Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            Strings.Add("");
                        }
                    }
                    else if (vm桝上部集計Dic.ContainsKey(頁名))
                    {
                        if (vm桝上部集計Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            Model.ViewModel.桝上部集計.桝上部集計DataModel dataModel = vm桝上部集計Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            Strings.Add("");
                        }
                    }
                    else if (vm内面被覆集計Dic.ContainsKey(頁名))
                    {
                        if (vm内面被覆集計Dic[頁名].Any(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                        {
                            Model.ViewModel.内面被覆集計.内面被覆集計DataModel dataModel = vm内面被覆集計Dic[頁名].Where(a => a.単価コード == 単価コード && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                            Strings.Add(dataModel.数量.Last());
                        }
                        else
                        {
                            Strings.Add("");
                        }
                    }
                    else
                    {
                        // Reached for pages that were filtered out in CreateViewModel, such as a
                        // page whose calculation has not run. The column is still kept, with an
                        // empty value.
                        Strings.Add("");
                    }
                }

                // Sums the page quantities and appends the total as the final element, so 数量 holds
                // one entry per page plus the total. For example, "1.5", "" and "2.25" give a sum
                // of 3.75, which is then formatted with the 小数点第4位四捨五入 setting. 集計表作成 relies on
                // this length.
                string Strings合計ToStr = Strings.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入);
                Strings.Add(Strings合計ToStr);
                vm集計表作成DataModel.数量 = Strings;

                // Copies any saved 清算値 and 備考 for the same CIVILコード and 区分 pair. Otherwise both
                // stay at their defaults, and if several entries match, the first wins.
                if (list.Any(a => a.CIVILコード == Util.単価Util.CIVILコードの取得(単価コード) && a.施工区分 == key施工区分 && a.単価区分 == key単価区分))
                {
                    Model.EntityDataModel.工事データ.集計表_修正EntityDataModel 集計表_修正EntityData = list.Where(a => a.CIVILコード == Util.単価Util.CIVILコードの取得(単価コード) && a.施工区分 == key施工区分 && a.単価区分 == key単価区分).First();
                    vm集計表作成DataModel.清算値 = 集計表_修正EntityData.清算値;
                    vm集計表作成DataModel.備考 = 集計表_修正EntityData.備考;
                }
                vm集計表作成DataModelList_temp.Add(vm集計表作成DataModel);
            }

            // For a completion report on a job flagged to use 他企業復旧調整費, every computed row is
            // discarded. It is replaced by one row for the fixed master code, with quantity "1.0",
            // 施工区分 "昼間", and 合計 taken from the master's 昼 value.
            if (is完了届 && DataStore.工事情報_保存データ呼出().他企業復旧調整費を使用する)//他企業復旧調整費を使う場合
            {
                Model.EntityDataModel.Master.単価EntityDataModel 単価EntityData = Util.単価Util.単価情報の取得("CIVIL-01-001");

                vm集計表作成DataModelList_temp.Clear();
                vm集計表作成DataModelList_temp.Add(new Model.ViewModel.集計表作成.集計表作成DataModel()
                {
                    Key = "小計_共通費",
                    単価コード = 単価EntityData.単価コード,

                    工種 = 単価EntityData.名称,
                    形状 = 単価EntityData.形状,
                    単位 = 単価EntityData.単位,
                    数量 = new List<string>() { "1.0" },
                    施工区分 = "昼間",
                    単価区分 = "",
                    合計 = 単価EntityData.昼,
                    清算値 = "",
                    備考 = ""
                });
            }

            // Rows are sorted by 単価コード only; OrderBy is stable, so rows sharing a code keep the
            // order in which they were added.
            return vm集計表作成DataModelList_temp.OrderBy(a => a.単価コード).ToList();//order by で単価コード順に並べ替え;
        }

        /// <summary>
        /// 集計表の作成
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public string 集計表作成(Model.ViewModel.集計表作成.集計表作成ViewModel vm)
        {
            // Assigned inside the using block and returned after the Excel connection is disposed.
            string OutputFileName;

            // The 清算値 and 備考 written to the sheet come from this stored list, not from the rows in
            // vm. Edits held only in vm do not appear in the output.
            List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel> list = DataStore.集計表集計Listデータ呼出();
            Model.ViewModel.工事情報.工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();

            // Opens the template workbook under the first name and uses the second as the output
            // name; everything below writes to its first worksheet.
            using (Dao.ExcelFileConnection excelFileConnection = new Dao.ExcelFileConnection("02維補_集計表.xlsx", "維補_集計表.xlsx"))
            {
                OfficeOpenXml.ExcelWorksheet ws = excelFileConnection.Excel.Workbook.Worksheets.First();

                // Appends the era year, the office name derived from the job number, the 維補 number
                // and the first work location to whatever text cell A1 already holds.
                ws.Cells["A1"].Value += $"{ "令和" + AppConfig.元号数字 + "年度 " + Util.名称Util.工事番号名称(工事情報.工事番号) + " 出張所 維補 第" + 工事情報.維補第号 + "号 " + 工事情報.施工場所1}";

                int 工種数 = 0;
                int 工種行数 = 0;
                if (vm.集計表作成DataModelList.Count() > 15)
                {
                    int 行数 = (vm.集計表作成DataModelList.Count() - 15) * 2;
                    for (int i = 0; i < 行数; i += 2)
                    {
                        ws.Cells[3, 1, 3 + 1, 15].Copy(ws.Cells[33 + i, 1, 33 + i + 1, 15], OfficeOpenXml.ExcelRangeCopyOptionFlags.ExcludeFormulas);
                    }
                }
                if (vm.集計表作成DataModelList.Any())
                {
                    // The column count comes from the first row's 数量, which holds one entry per
                    // page plus the total; 工種行数 is the number of page columns.
                    工種数 = vm.集計表作成DataModelList[0].数量.Count();
                    工種行数 = 工種数 - 1;

                    // The template provides 20 page columns starting at column E, and the unused
                    // ones are deleted. With 3 pages, 列数 = 17, which leaves 3 page columns before
                    // the total. The single-row 完了届 case has 工種数 = 1 and 工種行数 = 0, so all 20 are
                    // removed.
                    int 列数 = (工種行数 - 20) * -1;
                    ws.DeleteColumn(5, 列数);

                    for (int i = 0; i < 工種行数; i++)
                    {
                        ws.Cells[2, 5 + i].Value = vm.集計対象名List[i];
                    }
                }

                // Items with a null 備考 count as 10 characters. An empty list also counts as 10
                // characters.
                int 備考最大文字数 = vm.集計表作成DataModelList.Select(a => a.備考?.Length ?? 10).DefaultIfEmpty(10).Max();
                // The 備考 column sits after the page columns, the total and the 清算値 column, which
                // puts it at 6 + 工種数.
                SetColumnWidthFromCharCount(ws, 6 + 工種数, 備考最大文字数);

                foreach ((Model.ViewModel.集計表作成.集計表作成DataModel item, int index) in vm.集計表作成DataModelList.Select((value, index) => (value, index)))
                {
                    string key施工区分 = string.IsNullOrWhiteSpace(item.施工区分) ? "" : item.施工区分;
                    string key単価区分 = string.IsNullOrWhiteSpace(item.単価区分) ? "" : item.単価区分;

                    ws.Cells[2 * (index + 1) + 1, 1].Value = item.単価コード;
                    // Column B shows 単価区分 followed directly by 施工区分, with no separator.
                    ws.Cells[2 * (index + 1) + 1, 2].Value = item.単価区分 + item.施工区分;
                    ws.Cells[2 * (index + 1) + 1, 3].Value = item.工種;
                    ws.Cells[2 * (index + 1) + 2, 3].Value = item.形状;
                    ws.Cells[2 * (index + 1) + 1, 4].Value = item.単位;
                    for (int l = 0; l < 工種数; l++)
                    {
                        // Writes each page quantity and then the total, from column E onward; this
                        // assumes every row's 数量 has at least 工種数 entries.
                        ws.Cells[2 * (index + 1) + 1, 5 + l].Value = item.数量[l];
                    }
                    // 清算値 goes in the column after the total and 備考 in the next one. Cells stay as
                    // in the template when no saved entry matches.
                    if (list.Any(a => a.CIVILコード == Util.単価Util.CIVILコードの取得(item.単価コード) && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分))
                    {
                        Model.EntityDataModel.工事データ.集計表_修正EntityDataModel 集計表_修正EntityData = list.Where(a => a.CIVILコード == Util.単価Util.CIVILコードの取得(item.単価コード) && a.施工区分.ConvertToString() == key施工区分 && a.単価区分.ConvertToString() == key単価区分).First();
                        ws.Cells[2 * (index + 1) + 1, 5 + 工種数].Value = 集計表_修正EntityData.清算値;
                        ws.Cells[2 * (index + 1) + 1, 6 + 工種数].Value = 集計表_修正EntityData.備考;
                        ws.Cells[2 * (index + 1) + 1, 6 + 工種数].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    }
                }

                // Every worksheet in the workbook is protected with a password before saving.
                foreach (OfficeOpenXml.ExcelWorksheet sheet in excelFileConnection.Excel.Workbook.Worksheets)
                {
                    sheet.Protection.SetPassword("SHEET_PASSWORD_PLACEHOLDER");
                }

                // The output name is read from the connection before saving so it can be returned
                // after the using block disposes the connection.
                OutputFileName = excelFileConnection._OutPutFileName;
                excelFileConnection.Excel.Save();

            }
            return OutputFileName;
        }

        /// <summary>
        /// Sets a column width from a character count, at 1.2 width units per character: 25
        /// characters give a width of 30.
        /// </summary>
        public static void SetColumnWidthFromCharCount(OfficeOpenXml.ExcelWorksheet worksheet, int columnNumber, int maxCharCount)
        {
            // A count of 0 is treated as 10, giving a width of 12.
            if (maxCharCount == 0)
            {
                maxCharCount = 10;
            }

            // 幅を調整
            double width = (double)maxCharCount * 1.2;
            worksheet.Column(columnNumber).Width = width;
        }

        /// <summary>
        /// 集計の備考を登録する
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel> 集計表備考登録(Model.ViewModel.集計表作成.集計表作成ViewModel vm)
        {
            List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel> list = new List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel>();

            foreach (Model.ViewModel.集計表作成.集計表作成DataModel vm集計表作成 in vm.集計表作成DataModelList)
            {
                Model.EntityDataModel.工事データ.集計表_修正EntityDataModel EntityData = new Model.EntityDataModel.工事データ.集計表_修正EntityDataModel()
                {
                    CIVILコード = Util.単価Util.CIVILコードの取得(vm集計表作成.単価コード),
                    施工区分 = vm集計表作成.施工区分,
                    単価区分 = vm集計表作成.単価区分,
                    清算値 = vm集計表作成.清算値,
                    備考 = vm集計表作成.備考
                };
                list.Add(EntityData);
            }
            return list;
        }
    }
}
