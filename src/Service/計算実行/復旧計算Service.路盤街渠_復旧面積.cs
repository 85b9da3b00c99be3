/*
 * Builds the row data and lookups used by the recovery calculation. Two builders turn a gutter
 * section's thicknesses and a recovery area into 仮復旧 rows with volume, formula text and unit-price
 * data: one for the case with 路盤先行, one without. Further helpers renumber the 桝, 取付管 and 本管
 * sections, assemble the 材料 list, read recovery areas from each section's 計算諸元List, and choose
 * names, formulas and values by the pavement type held in CacheDataStore.舗装List. 復旧タイプ別_舗装データの取得
 * maps a recovery type code to one of the pavement configurations in 舗装構成ViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using Newtonsoft.Json;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Formula;
using unvell.ReoGrid.Interaction;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using static 精算システム_維持補修.Const.ApplicationSettings;
using static 精算システム_維持補修.Const.CommonConst.計算Key;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 復旧計算サービスクラス
    /// </summary>
    public partial class 復旧計算Service : 計算BaseService
    {
        /// <summary>
        /// Always returns two rows. The first is the base crushed-stone part priced by 舗装名称コード1.
        /// The second is the subbase body priced by 舗装名称コード2, with thickness front thickness plus
        /// adjustment Co minus the surface/base As thickness.
        /// </summary>
        private List<仮復旧> Create路盤_街渠_仮復旧路盤先行ありRowData(舗装構成DataModel dm, string 舗装名称コード1, string 舗装名称コード2, decimal 復旧面積, int 単価区分コード, int 施工区分コード, IBase取付管本管断面ViewModel vm)
        {
            var list = new List<仮復旧>();

            // 街きょAs厚調整に依る数量自動変動 mm表記
            decimal 開削オープン_前厚 = vm.街渠_前厚.ConvertToDecimal() * 100;
            // Scaled by 100 like the front thickness above, so all four thicknesses share one unit
            // before they are added or subtracted.
            decimal 調整Co厚_加算 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            decimal 砕石厚_加算 = vm.街渠_砕石厚.ConvertToDecimal() * 100;
            // Subtracted in the body row only; the crushed-stone row does not use it.
            decimal 調整_減算 = 舗装Util.表基層のAs厚の取得(dm) * 100;

            //  路盤工(基礎砕石部)
            var 第1単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード1, 単価区分コード, 施工区分コード);
            // Only the crushed-stone thickness is used here. The body row below leaves it out, so
            // the stone volume is not counted twice.
            var 第1計算値 = 計算Util.体積計算(復旧面積, 砕石厚_加算);
            var 第1計算式 = $"路盤工＝復旧面積×基礎砕石厚＝{復旧面積.ConvertTo3DP_Str_計算用()}×{砕石厚_加算.ConvertTo3DP_Str_計算用()}＝{第1計算値.ConvertTo3DP_Str_計算用()}";
            // Left empty, so the combined 式 is the text formula followed by a newline and nothing
            // else. The numbers already appear inside 第1計算式.
            string 第1計算式_数式 = string.Empty;
            list.Add(new 仮復旧()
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

            // 路盤工（本体）
            var 開削オープン_DR_1 = 計算Util.体積計算(復旧面積, 開削オープン_前厚 + 調整Co厚_加算 - 調整_減算);
            // The second price lookup uses 舗装名称コード2 with the same 単価区分 and 施工区分 codes as the first
            // row.
            var 第2単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード2, 単価区分コード, 施工区分コード);
            // Unlike the first row, the text formula holds only the labels; the numeric form is
            // built separately and joined into 式.
            var 第2計算式 = $"路盤工＝復旧面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚－仮復旧AS厚)";
            // Example: area 10, front 15, Co 5, As 5 gives "10×(15＋5－5)" followed by the volume
            // that 計算Util.体積計算 returns for area 10 and thickness 15.
            var 第2計算式_数式 = $"{復旧面積.ConvertTo3DP_Str_計算用()}×({開削オープン_前厚.ConvertTo3DP_Str_計算用()}＋{調整Co厚_加算.ConvertTo3DP_Str_計算用()}－{調整_減算.ConvertTo3DP_Str_計算用()})＝{開削オープン_DR_1.ConvertTo3DP_Str_計算用()}";

            list.Add(new 仮復旧()
            {
                タイプ = "路盤",
                計算式_文字 = 第2計算式,
                計算式_数式 = string.Empty,
                式 = $"{第2計算式}{Environment.NewLine}{第2計算式_数式}",
                計算値 = 開削オープン_DR_1.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(単価区分コード),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = 第2単価.単位,
                単価 = 第2単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(第2単価.CIVILコード),
                CIVILコード = 第2単価.CIVILコード
            });


            // No zero-thickness check here, unlike the no-preceding builder, so both rows are
            // returned even when thicknesses are zero.
            return list;

        }

        /// <summary>
        /// Builds at most one subbase row. Its thickness adds the crushed-stone thickness to front
        /// plus adjustment Co and subtracts the As thickness. It returns an empty list when the
        /// given 路盤厚 rounds to zero.
        /// </summary>
        private List<仮復旧> Create路盤_街渠_仮復旧路盤先行なしRowData(舗装構成DataModel dm, string 舗装名称コード, string 路盤厚, decimal 復旧面積, int 単価区分コード, int 施工区分コード, IBase取付管本管断面ViewModel vm)
        {
            var list = new List<仮復旧>();

            // 街きょAs厚調整に依る数量自動変動 mm表記
            decimal 開削オープン_前厚 = vm.街渠_前厚.ConvertToDecimal() * 100;
            decimal 調整Co厚_加算 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            decimal 砕石厚_加算 = vm.街渠_砕石厚.ConvertToDecimal() * 100;
            decimal 調整_減算 = 舗装Util.表基層のAs厚の取得(dm) * 100;

            // 復旧面積, 幅, 体積算出
            var 計算値 = 計算Util.体積計算(復旧面積, 開削オープン_前厚 + 調整Co厚_加算 + 砕石厚_加算 - 調整_減算);
            // The price is looked up before the zero check below, so the lookup runs even when no
            // row is returned.
            var 路盤単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード, 単価区分コード, 施工区分コード);
            var 計算式 = $"路盤工＝復旧面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚＋基礎砕石厚－仮復旧AS厚)";
            var 計算式_数式 = $"{復旧面積.ConvertTo3DP_Str_計算用()}×({開削オープン_前厚.ConvertTo3DP_Str_計算用()}＋{調整Co厚_加算.ConvertTo3DP_Str_計算用()}＋{砕石厚_加算.ConvertTo3DP_Str_計算用()}－{調整_減算.ConvertTo3DP_Str_計算用()})＝{計算値.ConvertTo3DP_Str_計算用()}";

            // Divides the thickness by 10 and rounds at the 4th decimal; "150" becomes 15. The
            // result only drives the zero test and does not enter the volume.
            路盤厚 = 復旧用_舗装1cm換算変換(路盤厚);


            // A 路盤厚 of "0", or one under 0.0005 after the division, returns the empty list,
            // dropping the volume computed above.
            if (路盤厚.ConvertToDecimal().Equals(decimal.Zero))
            {
                return list;
            }

            list.Add(new 仮復旧()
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

            return list;
        }

        /// <summary>
        /// 断面の連番を振りなおす処理
        /// </summary>
        /// <param name="桝断面List"></param>
        /// <param name="取付管断面List"></param>
        /// <param name="本管断面List"></param>
        private void 断面の連番調整(List<桝断面ViewModel> 桝断面List, List<取付管断面ViewModel> 取付管断面List, List<本管断面ViewModel> 本管断面List)
        {
            // ToList() しないと Index が振られない
            桝断面List.Select((a, i) => { a.Index = i; return a; }).ToList();
            // Entries without 舗装構成 keep the index set by these pre-passes, which is their list
            // position. 本管断面List gets no pre-pass, so such entries there keep whatever Index they
            // had.
            取付管断面List.Select((a, i) => { a.Index = i; return a; }).ToList();
            // 値を振りなおす
            int 通し_桝 = 0;
            // The counter advances for every entry, including those skipped, so Index equals list
            // position. Type 0, 1 and 2 tag 桝, 取付管 and 本管, and 施工区分CODE is copied from the
            // section.
            桝断面List.ForEach(a =>
             {
                 if (a.舗装構成 != null)
                 {
                     a.Index = 通し_桝;
                     a.舗装構成.Index = 通し_桝;
                     a.舗装構成.Type = 0;
                     a.舗装構成.施工区分CODE = a.施工区分CODE;
                 }
                 通し_桝++;
             });
            int 通し_取 = 0;
            取付管断面List.ForEach(a =>
            {
                if (a.舗装構成 != null)
                {
                    a.Index = 通し_取;
                    a.舗装構成.Index = 通し_取;
                    a.舗装構成.Type = 1;
                    a.舗装構成.施工区分CODE = a.施工区分CODE;
                }
                通し_取++;
            });
            int 通し_本 = 0;
            本管断面List.ForEach(a =>
            {
                if (a.舗装構成 != null)
                {
                    a.Index = 通し_本;
                    a.舗装構成.Index = 通し_本;
                    a.舗装構成.Type = 2;
                    a.舗装構成.施工区分CODE = a.施工区分CODE;
                }
                通し_本++;
            });


        }


        /// <summary>
        /// Reuses the list stored in 計算実行vm when present and re-maps entries to the project's main
        /// price and work classifications. Otherwise it builds a default list from the cached 単価区分
        /// rows.
        /// </summary>
        private List<材料> 材料List作成(桝取本入力ViewModel data)
        {
            var 項目list = new List<材料>();


            if (data.計算実行vm != null)
            {
                // The stored list is assigned by reference, so the edits below change the list
                // held in 復旧計算vm itself.
                項目list = data.計算実行vm.復旧計算vm.材料List;
                項目list.ForEach(a =>
                {
                    // Entries whose CIVILコード starts with "CIVIL-02", or whose 単価区分 is blank, are
                    // left as they are.
                    if (!a.CIVILコード.StartsWith("CIVIL-02"))
                    {
                        if (!string.IsNullOrWhiteSpace(a.単価区分))
                        {
                            if (a.単価区分 != 単価区分判定(DataStore.工事情報_保存データ呼出().主たる単価区分) ||
                                a.施工区分 != 施工区分判定(DataStore.工事情報_保存データ呼出().主たる施工区分))
                            {
                                var _tv = 単価Util.計算実行用_区分の変更(a.CIVILコード, 単価区分判定(DataStore.工事情報_保存データ呼出().主たる単価区分), 施工区分判定(DataStore.工事情報_保存データ呼出().主たる施工区分));
                                // The replacement is applied only when the returned CIVILコード is
                                // non-blank and not "?". Otherwise the entry keeps its old code
                                // and classifications.
                                if (!string.IsNullOrWhiteSpace(_tv.Item3.CIVILコード) && _tv.Item3.CIVILコード != "?")
                                {
                                    a.式 = 単価Util.単価名称の取得(_tv.Item3.CIVILコード);
                                    // Codes starting with "CIVIL-03" get empty 単価区分 and 施工区分; all
                                    // others take the project's main ones.
                                    a.単価区分 = _tv.Item3.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(DataStore.工事情報_保存データ呼出().主たる単価区分);
                                    a.施工区分 = _tv.Item3.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(DataStore.工事情報_保存データ呼出().主たる施工区分);
                                    a.単価 = _tv.Item3.単価コード;
                                    a.CIVILコード = _tv.Item3.CIVILコード;
                                }
                            }
                        }
                    }

                });
            }
            else
            {
                // Only cache rows whose 維補仮復旧デフォルト converts to a value above zero produce default
                // materials.
                var dlist = CacheDataStore.単価区分List.Where(a => a.維補仮復旧デフォルト.ConvertToInt() > 0).ToList();

                dlist.ForEach(a =>
                {
                    // Chooses a CIVIL code and its classification codes for the row from the
                    // project's main 単価区分 and 施工区分. The classifications on the new 材料 come from
                    // this result, not from the project directly.
                    var _CivilCode = デフォルト単価CODE判定(a, DataStore.工事情報_保存データ呼出().主たる単価区分, DataStore.工事情報_保存データ呼出().主たる施工区分);
                    var _tv = 単価Util.単価情報の取得(_CivilCode.CivilCode);
                    項目list.Add(new 材料()
                    {
                        式 = 単価Util.単価名称の取得(_tv.CIVILコード),
                        施工区分 = _tv.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 施工区分判定(_CivilCode.施工区分CODE),
                        単価区分 = _tv.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : 単価区分判定(_CivilCode.単価区分CODE),
                        単位 = 単価Util.単位の取得(_tv.CIVILコード),
                        単価 = _tv.単価コード,
                        CIVILコード = _tv.CIVILコード
                    });
                });
            }
            return 項目list;
        }


        /// <summary>
        /// 桝断面より復旧面積の取得
        /// </summary>
        /// <param name="data"></param>
        /// <param name="新設桝コード"></param>
        /// <param name="桝_掘削幅"></param>
        /// <returns></returns>
        private string 桝断面復旧面積取得(桝断面ViewModel data, int 新設桝コード, string 桝_掘削幅)
        {
            // When the road condition is 桝, a round 桝 reads 計算諸元_復旧面積 and any other shape reads
            // 計算諸元_舗装部復旧面積. Every other road condition reads 計算諸元_復旧面積. If no entry has the key,
            // FirstOrDefault yields null.
            string 断面復旧面積 = "";
            // 路面状態の判定
            if (data.路面状況CODE.Equals((int)CommonConst.桝_路面状況.桝))
            {
                if (桝Util.Is丸型桝(新設桝コード))
                {
                    断面復旧面積 = data.桝断面計算.計算諸元List.Where(a => a.Key.Equals(計算諸元_復旧面積)).Select(a => a.計算諸元用_計算値).FirstOrDefault();
                }
                else
                {
                    断面復旧面積 = data.桝断面計算.計算諸元List.Where(a => a.Key.Equals(計算諸元_舗装部復旧面積)).Select(a => a.計算諸元用_計算値).FirstOrDefault();
                }
            }
            else
            {
                断面復旧面積 = data.桝断面計算.計算諸元List.Where(a => a.Key.Equals(計算諸元_復旧面積)).Select(a => a.計算諸元用_計算値).FirstOrDefault();
            }
            return 断面復旧面積;
        }

        /// <summary>
        /// 取付管断面より復旧面積の取得
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string 取付管断面復旧面積取得(取付管断面ViewModel data)
        {
            string 断面復旧面積 = "";
            // Returns null when 計算諸元List has no 計算諸元_復旧面積 entry; the 本管 version below behaves the
            // same.
            断面復旧面積 = data.取付管断面計算.計算諸元List.Where(a => a.Key.Equals(計算諸元_復旧面積)).Select(a => a.計算諸元用_計算値).FirstOrDefault();

            return 断面復旧面積;
        }

        /// <summary>
        /// 本管断面より復旧面積の取得
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string 本管断面復旧面積取得(本管断面ViewModel data)
        {
            string 断面復旧面積 = "";
            断面復旧面積 = data.本管断面計算.計算諸元List.Where(a => a.Key.Equals(計算諸元_復旧面積)).Select(a => a.計算諸元用_計算値).FirstOrDefault();

            return 断面復旧面積;
        }

        #region 復旧類のe-掘り用・工事情報登録データ用の変換
        /// <summary>
        /// 舗装厚をmmからcmに変換 
        /// </summary>
        /// <param name="舗装厚"></param>
        /// <returns></returns>
        private string 復旧用_舗装1cm換算変換(string 舗装厚)
        {
            // Example: "50" gives 5, rounded at the 4th decimal and returned as a string.
            return (舗装厚.ConvertToDecimal() / 10).ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入);
        }

        /// <summary>
        /// CACHEに登録されている舗装名称から舗コードから工種名を取得（詳細設定）
        /// </summary>
        private string 復旧用_舗装別工種名の取得(string 舗装コード)
        {
            // First throws InvalidOperationException when the code is not in the cached 舗装List.
            // Types not listed fall to "路盤工", and ﾀｯｸ and ﾌﾟﾗｲﾑ share one name.
            var rt型 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;


            switch (rt型)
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
        /// CACHEに登録されている舗装のタイプ別に復旧用の計算式を作成
        /// </summary>
        private string 復旧用計算式の作成(string 舗装コード, decimal 復旧面積, string 舗装厚, string 計算値)
        {


            // As and Co types label the thickness 舗装厚, subbase-like types label it 路盤厚, and every
            // other type shows the area only. 舗装厚 and 計算値 are inserted as given, while the area is
            // rounded at the 4th decimal.
            var rt型 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;

            switch (rt型)
            {
                case "As":
                case "Co":
                case "Co有筋":
                    return $"{復旧用_舗装別工種名の取得(舗装コード)}＝復旧面積×舗装厚＝{復旧面積.ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入)}×{舗装厚}＝{計算値}";
                case "路盤":
                case "遮断砂":
                case "路盤発生材":
                    return $"{復旧用_舗装別工種名の取得(舗装コード)}＝復旧面積×路盤厚＝{復旧面積.ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入)}×{舗装厚}＝{計算値}";
                default:
                    return $"{復旧用_舗装別工種名の取得(舗装コード)}＝復旧面積＝{復旧面積.ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入)}";
            }
        }

        /// <summary>
        /// 体積計算後の値を返す
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <param name="復旧面積"></param>
        /// <param name="舗装厚"></param>
        /// <returns></returns>
        private string 復旧用_計算値(string 舗装コード, decimal 復旧面積, string 舗装厚)
        {
            // These six types are exactly the ones given a thickness formula in 復旧用計算式の作成, so the
            // value matches its formula. Other types return the rounded area.
            var rt型 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;

            switch (rt型)
            {
                case "As":
                case "Co":
                case "Co有筋":
                case "路盤":
                case "路盤発生材":
                case "遮断砂":
                    return 計算Util.体積計算(復旧面積, 舗装厚.ConvertToDecimal()).ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入);
                default:
                    return 復旧面積.ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入);
            }
        }

        /// <summary>
        /// 工事タイプ別の舗装構成用データを取得する処理
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        private 舗装構成DataModel 復旧タイプ別_舗装データの取得(舗装構成ViewModel vm, int 復旧タイプコード)
        {
            // Codes 2 and 10 map to 本復旧 and 7 to 委託復旧. Codes 1, 4, 6, 9, 12 and 15 map to 路盤先行あり,
            // and all remaining codes, including unknown ones, map to 路盤先行なし.
            switch (復旧タイプコード)
            {
                // 通常復旧
                case 0:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 1:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 2:
                    return vm.舗装構成_本復旧;
                case 3:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 4:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 5:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 6:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 7:
                    return vm.舗装構成_委託復旧;
                case 8:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 9:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 10:
                    return vm.舗装構成_本復旧;
                case 11:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 12:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 13:
                case 14:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 15:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                default:
                    return vm.舗装構成_仮復旧_路盤先行なし;
            }
        }
        #endregion

        /// <summary>
        /// 集計グループ
        /// </summary>
        public class 集計用グループ
        {
            /// <summary>
            /// 桝断面サイズ超過のList
            /// </summary>
            public List<桝断面ViewModel> List桝断面 { get; set; } = new List<桝断面ViewModel>();
            /// <summary>
            /// 取付管断面サイズ超過のList
            /// </summary>
            public List<取付管断面ViewModel> List取付管断面 { get; set; } = new List<取付管断面ViewModel>();
            /// <summary>
            /// 本管断面サイズ超過のList
            /// </summary>
            public List<本管断面ViewModel> List本管断面 { get; set; } = new List<本管断面ViewModel>();
        }
    }

}
