/*
 * Builds the Excel calculation sheet (計算表) from the saved input screens and opens the produced
 * output with Process.Start. Export loads every saved 入力ListViewModel, runs the matching
 * aggregation service for each screen type whose calculation result exists, and merges those
 * aggregates into one set of (品番, 補助Key, 仕様) keys. CreateExcelDataModel then walks the screens in
 * 並び順 order and fills one 計算表ExcelModel per screen with 計算諸元 and 計算書 rows, passing that key set to
 * each 計算書 builder. The per-type Create計算諸元DataModel, Create計算書DataModel, Create単価集計KeyList and
 * Output overloads, and the aggregation service fields, are declared in other parts of this
 * partial class.
 */
using 精算システム_維持補修.Model.ExcelModel;
using 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;
using 精算システム_維持補修.Model.ViewModel.舗装集計_本復旧単独_集計;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Service.桝取本集計;
using 精算システム_維持補修.Model.ViewModel.桝取本集計;
using 精算システム_維持補修.Service.陥没調査集計;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.陥没調査集計;
using 精算システム_維持補修.Model.ViewModel.桝上部集計;
using 精算システム_維持補修.Model.ViewModel.内面被覆集計;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削集計;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械集計;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {

        /// <summary>
        /// Entry point for the whole export; every step depends on the previous one, so the
        /// aggregation must finish before the key set exists, and the key set must exist before the
        /// sheet model is built.
        /// </summary>
        public void Export()
        {
            Dictionary<string, 入力ListViewModel> 入力情報 = DataStore.入力情報_保存データ呼出();

            //各帳票で使用しているデータを取得する
            //計算表出力に明細データが必要な画面の明細を取得する
            var 桝取本入力画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.桝取本 && a.Value.桝取本入力.計算実行vm != null);
            var 舗装画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.舗装集計 && a.Value.舗装集計入力.舗装集計計算実行vm != null);
            var 本復旧単独画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.本復旧単独 && a.Value.本復旧単独入力.舗装集計計算実行vm != null);
            var 陥没調査画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.陥没空洞調査 && a.Value.陥没調査入力.計算実行vm != null);
            var ます上部画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.ます上部補修工 && a.Value.桝上部入力.計算実行vm != null);
            // Unlike the other screen types, 内面被覆 entries are not filtered on a calculation
            // result, so every 内面被覆 entry reaches its aggregation service.
            var 内面被覆画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.内面被覆);
            var 人孔補修工開削画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工開削 && a.Value.人孔補修工開削入力.人孔補修工開削計算vm != null);
            var 人孔補修工機械画面 = 入力情報.Where(a => a.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工機械 && a.Value.人孔補修工機械入力.人孔補修工機械計算vm != null);


            //合計集計のデータモデルを作成する
            Dictionary<string, List<桝取本入力集計DataModel>> 桝取本 = 桝取本入力画面.ToDictionary(a => a.Key,
                                                                                        a =>
                                                                                        {
                                                                                            // Each dictionary is keyed by the same key as 入力情報,
                                                                                            // so a screen's aggregate rows can be matched back
                                                                                            // to its input entry; these dictionaries are used
                                                                                            // only to build the unit-price key set below.
                                                                                            return _桝取本集計Service.CreateViewModel(a.Value).合計集計DataModelList;
                                                                                        });
            Dictionary<string, List<舗装集計_本復旧単独_集計DataModel>> 舗装集計 = 舗装画面.ToDictionary(a => a.Key,
                                                                                            a =>
                                                                                            {
                                                                                                return _舗装集計入力集計Service.CreateViewModel(a.Value, true).集計DataModelList;
                                                                                            });
            Dictionary<string, List<舗装集計_本復旧単独_集計DataModel>> 本復旧単独 = 本復旧単独画面.ToDictionary(a => a.Key,
                                                                                                a =>
                                                                                                {
                                                                                                    return _舗装集計入力集計Service.CreateViewModel(a.Value, true).集計DataModelList;
                                                                                                });
            Dictionary<string, List<陥没調査集計DataModel>> 陥没調査 = 陥没調査画面.ToDictionary(a => a.Key,
                                                                                        a =>
                                                                                        {
                                                                                            return _陥没調査集計Service.CreateViewModel(a.Value).合計集計DataModelList;
                                                                                        });
            Dictionary<string, List<桝上部集計DataModel>> 桝上部 = ます上部画面.ToDictionary(a => a.Key,
                                                                                        a =>
                                                                                        {
                                                                                            return _桝上部集計Service.CreateViewModel(a.Value, true).集計DataModelList;
                                                                                        });
            Dictionary<string, List<内面被覆集計DataModel>> 内面被覆 = 内面被覆画面.ToDictionary(a => a.Key,
                                                                                                a =>
                                                                                                {
                                                                                                    return _内面被覆集計Service.CreateViewModel(a.Value).集計DataModelList;
                                                                                                });
            Dictionary<string, List<人孔補修工開削集計DataModel>> 人孔補修工開削 = 人孔補修工開削画面.ToDictionary(a => a.Key,
                                                                                        a =>
                                                                                        {
                                                                                            return _人孔補修工開削集計Service.CreateViewModel(a.Value, true).集計DataModelList;
                                                                                        });
            Dictionary<string, List<人孔補修工機械集計DataModel>> 人孔補修工機械 = 人孔補修工機械画面.ToDictionary(a => a.Key,
                                                                                    a =>
                                                                                    {
                                                                                        return _人孔補修工機械集計Service.CreateViewModel(a.Value, true).集計DataModelList;
                                                                                    });

            // Inverts the saved data into display position → entry key; ToDictionary throws
            // ArgumentException if two entries share the same 並び順, so positions must be unique for
            // the export to run.
            Dictionary<int, string> 並び順Data = 入力情報.ToDictionary(a => a.Value.並び順, a => a.Key);

            // Merges the aggregate rows of all eight screen types into one HashSet, so a (品番,
            // 補助Key, 仕様) combination that appears on several screens is held only once before it
            // is handed to every 計算書 builder.
            HashSet<(string 品番, string 補助Key, string 仕様)> 集計単価KeyList = Create単価集計KeyList(桝取本, 舗装集計, 本復旧単独, 陥没調査, 人孔補修工開削, 人孔補修工機械, 桝上部, 内面被覆);

            //帳票作成
            Process.Start(Output(CreateExcelDataModel(入力情報, 並び順Data, 集計単価KeyList)));
        }

        /// <summary>
        /// Returns sheet models keyed by display position; positions whose screen has no
        /// calculation result are left out, so the keys can have gaps.
        /// </summary>
        private Dictionary<int,計算表ExcelModel> CreateExcelDataModel(Dictionary<string, 入力ListViewModel> 入力データ, Dictionary<int, string> 並び順Data, HashSet<(string 品番, string 補助Key, string 仕様)> 集計単価KeyList)
        {
            Dictionary<int, 計算表ExcelModel> excelData = new Dictionary<int, 計算表ExcelModel>();

            // Assumes the 並び順 values are exactly 1 to Count; for example, with values 1, 2 and 4
            // the loop asks for position 3, and the lookup on the next line throws
            // KeyNotFoundException.
            for (int i = 1; i < 並び順Data.Count + 1; i++)
            {
                var Data = new 計算表ExcelModel()
                {
                    計算表計算書DataModelList = new List<計算表計算書DataModel>(),
                    計算表計算諸元DataModelList = new List<計算表計算諸元DataModel>()
                };

                // Resolves position → key → input entry; the key always exists in 入力データ because
                // 並び順Data was built from that same dictionary.
                var 入力 = 入力データ[並び順Data[i]];

                // The title is set before the type dispatch, so an entry whose 計算タイプ matches none
                // of the branches is still added with its title and two empty lists.
                Data.タイトル = 入力.タイトル;

                if (入力.計算タイプ == CommonConst.計算タイプ.桝取本)
                {
                    // These null checks match the filters in Export, so only screens that were
                    // aggregated into the key set produce rows; skipping here also skips the Add
                    // at the end, so for example if position 2 of 1 to 3 has no result, the
                    // returned keys are 1 and 3.
                    if (入力.桝取本入力.計算実行vm == null)
                    {
                        continue;
                    }
                    // 計算諸元 rows are added before 計算書 rows for every type; the 桝取本 and 陥没空洞調査
                    // builders take the calculation view model itself, while the other types pass
                    // the whole screen input model.
                    Data.計算表計算諸元DataModelList.AddRange(Create計算諸元DataModel(入力.桝取本入力.計算実行vm));
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.桝取本入力.計算実行vm, 集計単価KeyList));
                }
                else if (入力.計算タイプ == CommonConst.計算タイプ.舗装集計)
                {
                    if (入力.舗装集計入力.舗装集計計算実行vm == null)
                    {
                        continue;
                    }
                    Data.計算表計算諸元DataModelList.AddRange(Create計算諸元DataModel(入力.舗装集計入力));
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.舗装集計入力, 集計単価KeyList));
                }
                else if (入力.計算タイプ == CommonConst.計算タイプ.本復旧単独)
                {
                    if (入力.本復旧単独入力.舗装集計計算実行vm == null)
                    {
                        continue;
                    }
                    Data.計算表計算諸元DataModelList.AddRange(Create計算諸元DataModel(入力.本復旧単独入力));
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.本復旧単独入力, 集計単価KeyList));
                }
                else if (入力.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
                {
                    if (入力.陥没調査入力.計算実行vm == null)
                    {
                        continue;
                    }
                    Data.計算表計算諸元DataModelList.AddRange(Create計算諸元DataModel(入力.陥没調査入力.計算実行vm));
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.陥没調査入力.計算実行vm, 集計単価KeyList));
                }
                else if (入力.計算タイプ == CommonConst.計算タイプ.人孔補修工開削)
                {
                    if (入力.人孔補修工開削入力.人孔補修工開削計算vm == null)
                    {
                        continue;
                    }
                    Data.計算表計算諸元DataModelList.AddRange(Create計算諸元DataModel(入力.人孔補修工開削入力));
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.人孔補修工開削入力, 集計単価KeyList));
                }
                else if (入力.計算タイプ == CommonConst.計算タイプ.人孔補修工機械)
                {
                    if (入力.人孔補修工機械入力.人孔補修工機械計算vm == null)
                    {
                        continue;
                    }
                    Data.計算表計算諸元DataModelList.AddRange(Create計算諸元DataModel(入力.人孔補修工機械入力));
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.人孔補修工機械入力, 集計単価KeyList));
                }
                else if (入力.計算タイプ == CommonConst.計算タイプ.ます上部補修工)
                {
                    if (入力.桝上部入力.計算実行vm == null)
                    {
                        continue;
                    }
                    Data.計算表計算諸元DataModelList.AddRange(Create計算諸元DataModel(入力.桝上部入力));
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.桝上部入力, 集計単価KeyList));
                }
                else if (入力.計算タイプ == CommonConst.計算タイプ.内面被覆)
                {
                    // 内面被覆 adds only 計算書 rows, with no 計算諸元 and no null check, and its builder
                    // also receives the full 入力ListViewModel.
                    Data.計算表計算書DataModelList.AddRange(Create計算書DataModel(入力.内面被覆入力, 集計単価KeyList, 入力));
                }

                // Each position index is used once per run of the loop, so Add cannot meet a
                // duplicate key here.
                excelData.Add(i, Data);
            }
            // The dictionary is passed straight to Output, whose return value Export hands to
            // Process.Start to open the produced sheet.
            return excelData;
        }
    }
}
