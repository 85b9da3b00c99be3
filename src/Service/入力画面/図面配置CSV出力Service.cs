/*
 * Reads the saved 工事情報 and all saved 入力情報 and turns them into rows of string tokens for plan
 * views, longitudinal sections, pavement-structure diagrams and structure diagrams. It writes
 * those rows to a Shift_JIS comma-separated file, then copies a macro workbook template beside it
 * and starts that workbook. 出力 sets the shared _excelDir that CSV出力 and Excle起動 both read, so it
 * must run first. CSV出力 writes the 概要 and フッター rows, then, for each input sorted by 並び順, a title
 * row and the rows chosen by its 計算タイプ. Inside a row "#" closes each record and "##" closes the
 * row; pavement rows come from Create復旧タイプ別舗装構成 and end with "###".
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Service.陥没調査計算実行.計算実行;
using System.Collections.Generic;

namespace 精算システム_維持補修.Service.入力画面 {
    /// <summary>
    /// Holds no state but _excelDir, which only 出力 fills. Each private method builds one row or a
    /// set of rows as List&lt;string&gt;, and nothing is written to disk until CSV出力 has collected
    /// every row.
    /// </summary>
    public class 図面配置CSV出力Service {
        /// <summary>
        /// Token appended after each record inside a row: one section, one pavement layer or one
        /// part of a structure. Each record therefore becomes its own run of cells followed by a
        /// "#" cell.
        /// </summary>
        const string splitChar = "#";
        /// <summary>
        /// Token that closes a row. The 概要, フッター, タイトル, plan, longitudinal, manhole, ます上部 and
        /// structure rows all end with it, and Create舗装構成 also ends each pavement stage block with
        /// it.
        /// </summary>
        const string endChar = "##";
        /// <summary>
        /// Token that closes a whole pavement-structure row. Create復旧タイプ別舗装構成 adds it after the
        /// last stage block's "##", so such rows end with the cells "##" and "###".
        /// </summary>
        const string endChar2 = "###";
        /// <summary>
        /// Output folder path, ending in a backslash so file names can be appended directly; it is
        /// assigned only in 出力 and read by CSV出力 and Excle起動.
        /// </summary>
        string _excelDir;
        const string _excelFileName = "Excel図化.csv";
        /// <summary>
        /// Figure type written after a stage header when the row holds two stage blocks (仮復旧
        /// followed by 本復旧); the A0, A1, D and E cases use it.
        /// </summary>
        const string _図形タイプ_合成図 = "A";
        /// <summary>
        /// Figure type for rows that hold a single stage block; every other stage row in
        /// Create復旧タイプ別舗装構成 uses it.
        /// </summary>
        const string _図形タイプ_単独図 = "B";

        /// <summary>
        /// Entry point whose three steps depend on their order: the folder path is set before the
        /// CSV is written into it, and the CSV is complete before the workbook in the same folder
        /// is started.
        /// </summary>
        public void 出力() {
            // Plain concatenation with no separator inserted between AppConfig.DataDirPath and
            // AppConfig.工事名, so the result relies on DataDirPath already ending in one; the
            // project name becomes a folder level of its own.
            this._excelDir = AppConfig.DataDirPath + AppConfig.工事名 + @"\Excel図化\";
            this.CSV出力();
            this.Excle起動();
        }

        /// <summary>
        /// Collects every row into a list of rows first, then writes them all in one pass; the row
        /// order in the file is exactly the order of the Add and AddRange calls below.
        /// </summary>
        private void CSV出力() {
            var 工事情報vm = DataStore.工事情報_保存データ呼出();
            // Only the dictionary's values are used. Their order comes from the OrderBy on 並び順
            // below, and because OrderBy is stable, inputs with equal 並び順 keep the dictionary's
            // enumeration order.
            var 入力情報vmList = DataStore.入力情報_保存データ呼出().Values;
            var contents = new List<List<string>>();
            //開始
            contents.Add(this.Create概要List(工事情報vm));
            contents.Add(this.CreateフッターList(工事情報vm));
            //２次元コレクションに図面情報を格納する
            foreach (var 入力情報vm in 入力情報vmList.OrderBy(a => a.並び順)) {
                // A title row is written for every input, even when its type matches no branch
                // below or its branches add nothing, so a title row can appear with no drawing
                // rows after it.
                contents.Add(this.CreateタイトルList(入力情報vm.タイトル));

                // 桝取本復旧 writes plan rows first (本管, then 桝 and 取付管 combined), then longitudinal
                // rows in the same order, then pavement and structure rows. Each plan or
                // longitudinal row is skipped when the section lists it draws from are empty.
                if (入力情報vm.計算タイプ == CommonConst.計算タイプ.桝取本復旧) {
                    if (入力情報vm.桝取本入力.本管断面List.Any()) {
                        contents.Add(this.Create平面図_本管List(入力情報vm.タイトル,入力情報vm.桝取本入力));
                    }
                    if (入力情報vm.桝取本入力.桝断面List.Any() || 入力情報vm.桝取本入力.取付管断面List.Any()) {
                        contents.Add(this.Create平面図List(入力情報vm.タイトル, 入力情報vm.桝取本入力));
                    }
                    if (入力情報vm.桝取本入力.本管断面List.Any()){
                        contents.Add(this.Create縦断図_本管List(入力情報vm.タイトル, 入力情報vm.桝取本入力));
                    }
                    if (入力情報vm.桝取本入力.桝断面List.Any() || 入力情報vm.桝取本入力.取付管断面List.Any()) {
                        contents.Add(this.Create縦断図List(入力情報vm.タイトル, 入力情報vm.桝取本入力));
                    }
                    // These builders return several rows each: one per section with pavement data,
                    // or one per matching structure. Hence AddRange; sections that lack the needed
                    // data add nothing.
                    contents.AddRange(this.Create舗装構成図List(入力情報vm.桝取本入力));
                    contents.AddRange(this.Create構造図List(入力情報vm.桝取本入力));
                }
                else if (入力情報vm.計算タイプ == CommonConst.計算タイプ.舗装集計) {
                    // Each 舗装集計 data model that has a 舗装構成 yields its pavement rows, with "舗装集計"
                    // as the third cell.
                    contents.AddRange(this.Create舗装構成図List(入力情報vm.舗装集計入力));
                }
                else if (入力情報vm.計算タイプ == CommonConst.計算タイプ.本復旧単独) {
                    // Uses the same builder as 舗装集計; the true flag only changes the third cell to
                    // "本復旧単独".
                    contents.AddRange(this.Create舗装構成図List(入力情報vm.本復旧単独入力, true));
                }
                else if (入力情報vm.計算タイプ == CommonConst.計算タイプ.ます上部補修工) {
                    // Numbering for several data models. With zero or one model, number stays 0
                    // and the plain title is used. With more models it starts at 1, and each model
                    // gets "title - n". Example: three models and the title "A" give "A - 1", "A -
                    // 2" and "A - 3"; one model gives "A".
                    int number = 0;
                    if (入力情報vm.桝上部入力.桝上部入力DataModel.Count() <= 1) {
                        number = 0;
                    }
                    else {
                        number = 1;
                    }
                    foreach (var item in 入力情報vm.桝上部入力.桝上部入力DataModel
                            .Select((value, index) => (value, index))) {
                        string title = "";
                        if (number == 0) {
                            title = 入力情報vm.タイトル;
                        }
                        else {
                            title = 入力情報vm.タイトル + " - " + number;
                        }
                        // For each data model the ます上部 row comes first, then that model's pavement
                        // rows.
                        contents.Add(this.Create桝上部List(入力情報vm.タイトル, item.Item1));
                        contents.AddRange(this.Create舗装構成図_桝上部List(title, item.Item1));
                        number++;
                    }
                }
                else if (入力情報vm.計算タイプ == CommonConst.計算タイプ.陥没空洞調査) {
                    // The plan and longitudinal rows are added unconditionally. With no sections
                    // they still appear, holding just their header cells and "##".
                    contents.Add(this.Create平面図_陥没調査List(入力情報vm.タイトル, 入力情報vm.陥没調査入力));
                    contents.Add(this.Create縦断図_陥没調査List(入力情報vm.タイトル, 入力情報vm.陥没調査入力));
                    contents.AddRange(this.Create舗装構成図_陥没調査List(入力情報vm.陥没調査入力));
                    // SelectMany flattens the sections of all data models into one list, in
                    // data-model order. The structure rows are then produced under the single
                    // prefix "陥没調査", as the pavement rows above are.
                    contents.AddRange(this.Create構造図List_取本陥(入力情報vm.陥没調査入力.陥没調査入力DataModel.SelectMany(a => a.断面List).ToList(),"陥没調査"));
                }
                else if (入力情報vm.計算タイプ == CommonConst.計算タイプ.人孔補修工開削) {
                    // Same numbering as the ます上部 branch: the plain title for zero or one model,
                    // otherwise "title - 1", "title - 2" and so on. The numbered title is passed
                    // to the manhole row and to its pavement rows.
                    int number = 0;
                    if (入力情報vm.人孔補修工開削入力.人孔補修工開削入力DataModel.Count() <= 1) {
                        number = 0;
                    }
                    else {
                        number = 1;
                    }
                    foreach (var item in 入力情報vm.人孔補修工開削入力.人孔補修工開削入力DataModel
                            .Select((value, index) => (value, index))) {
                        string title = "";
                        if (number == 0) {
                            title = 入力情報vm.タイトル;
                        }
                        else {
                            title = 入力情報vm.タイトル + " - " + number;
                        }
                        contents.Add(this.Create人孔補修工開削List(title, item.Item1));
                        contents.AddRange(this.Create舗装構成図_人孔補修工開削List(title, item.Item1));
                        number++;
                    }
                }
                else if (入力情報vm.計算タイプ == CommonConst.計算タイプ.人孔補修工機械) {
                    // Same numbering for 人孔補修工機械. Each model's pavement rows always come from
                    // recovery type B0 (see Create_人孔補修工機械_舗装構成図List).
                    int number = 0;
                    if (入力情報vm.人孔補修工機械入力.人孔補修工機械入力DataModel.Count() <= 1) {
                        number = 0;
                    }
                    else {
                        number = 1;
                    }
                    foreach (var item in 入力情報vm.人孔補修工機械入力.人孔補修工機械入力DataModel
                            .Select((value, index) => (value, index))) {
                        string title = "";
                        if (number == 0) {
                            title = 入力情報vm.タイトル;
                        }
                        else {
                            title = 入力情報vm.タイトル + " - " + number;
                        }
                        contents.Add(this.Create人孔補修工機械List(title, item.Item1));
                        contents.AddRange(this.Create舗装構成図_人孔補修工機械List(title, item.Item1));
                        number++;
                    }
                }
            }
            
            // Directory.CreateDirectory also creates any missing parent folders, so output works
            // on the first run for a new project name.
            if (!System.IO.Directory.Exists(this._excelDir)){
                System.IO.Directory.CreateDirectory(this._excelDir);
            }

            // append=false overwrites any earlier Excel図化.csv. Shift_JIS is applied to every cell,
            // including the half-width katakana labels written by the builders.
            using (StreamWriter writer = new StreamWriter(this._excelDir + _excelFileName, false, System.Text.Encoding.GetEncoding("Shift_JIS"))) {
                foreach (var item in contents.Select((value, index) => (value, index))) { 
                    var content = item.Item1;
                    // Each cell is turned into a string, and every ASCII comma is replaced with a
                    // full-width "，". Cells are joined with commas and never quoted, so without
                    // this a value such as "1,200" would split into two columns and shift every
                    // later cell of the row.
                    var extraContentList = content.Select(a => {
                        var str = a.ConvertToString();
                        return str.Replace(",", "，");
                    }).ToList();

                    // Writes one file line per row; the "#", "##" and "###" markers are ordinary
                    // cells on that line.
                    writer.WriteLine(string.Join(",", extraContentList));
                }
            }
        }
        
        /// <summary>
        /// フッターの生成をする
        /// </summary>
        /// <param name="工事情報"></param>
        /// <returns></returns>
        private List<string> CreateフッターList(工事情報ViewModel 工事情報) {
            return new List<string>() {
                "フッター",
                工事情報.施工会社名,
                endChar,
            };
        }

        /// <summary>
        /// 概要の生成をする
        /// </summary>
        /// <param name="工事情報"></param>
        /// <returns></returns>
        private List<string> Create概要List(工事情報ViewModel 工事情報) {
            return new List<string>() {
                "概要",
                Create工事件名(工事情報),
                工事情報.施工場所1.ConvertToString(),
                工事情報.施工会社名.ConvertToString(),
                endChar,
            };
        }
        /// <summary>
        /// 工事件名を生成します
        /// </summary>
        /// <returns></returns>
        private string Create工事件名(工事情報ViewModel 工事情報) {
            string 出張所 = string.Empty;
            if(工事情報.工事番号 > -1) {
                出張所 = CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(工事情報.工事番号)).First().NAME;
            }
            return "令和" + AppConfig.元号数字 + "年度" + "　" + 出張所 + "出張所" + "　" + "維補" + "　" + "第" + 工事情報.維補第号 + "号";
        }
        /// <summary>
        /// タイトルの生成をする
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        private List<string> CreateタイトルList(string title) {
            return new List<string>() {
                "タイトル",
                title,
                endChar,
            };
        }

        /// <summary>
        /// [平面図]の生成をする
        /// </summary>
        /// <returns></returns>
        private List<string> Create平面図List(string title,桝取本入力ViewModel vm桝取本入力) {
            var list = new List<string>() {
            "平面図",
            "横",
            "50",
            title,
            vm桝取本入力.本管断面List.Any()? "平面図(桝・取付管)" : "平面図"
            };
            // 桝断面
            foreach (var item in vm桝取本入力.桝断面List.Select((value,index) => (value, index))) {
                var 断面 = item.value;
                var index = item.index;
                list.AddRange(this.Create平面図_桝断面(vm桝取本入力,断面,index));
            }

            // 取付管断面
            foreach (var item in vm桝取本入力.取付管断面List.Select((value, index) => (value, index))) {
                var 断面 = item.value;
                var index = item.index;
                list.AddRange(this.Create平面図_取付管断面(vm桝取本入力, 断面, index));
            }

            list.Add(endChar);
            return list;
        }
        /// <summary>
        /// Plan row for 本管 sections; the fifth cell is "平面図(本管)" only when 桝 or 取付管 sections also
        /// exist. isProcessed同時補修取付管 lets only the first section with 同時補修取付管CODE 1 carry the "〇"
        /// mark. For codes [0, 1, 1], only the second record gets it. The flag is set after the
        /// call, so that first qualifying section still sees false.
        /// </summary>
        private List<string> Create平面図_本管List(string title, 桝取本入力ViewModel vm桝取本入力) {
            var list = new List<string>() {
            "平面図",
            "横",
            "50",
            title,
            vm桝取本入力.桝断面List.Any() || vm桝取本入力.取付管断面List.Any()? "平面図(本管)" : "平面図"
            };
            // 本管断面
            bool isProcessed同時補修取付管 = false;
            foreach (var item in vm桝取本入力.本管断面List.Select((value, index) => (value, index))) {
                var 断面 = item.value;
                list.AddRange(this.Create平面図_本管断面(vm桝取本入力, 断面, isProcessed同時補修取付管));
                if (断面.同時補修取付管CODE == 1 && !isProcessed同時補修取付管) {
                    isProcessed同時補修取付管 = true;
                }
            }

            list.Add(endChar);
            return list;
        }

        /// <summary>
        /// [縦断図]の生成をする
        /// </summary>
        /// <returns></returns>
        private List<string> Create縦断図List(string title, 桝取本入力ViewModel vm桝取本入力) {
            var list = new List<string>() {
            "縦断図",
            "50",
            "50",
            "桝+取付管",
            "縦断図"
            };
            // 桝断面          
            foreach (var item in vm桝取本入力.桝断面List.Select((value,index) => (value, index))) {
                var 断面 = item.value;
                var index = item.index;
                list.AddRange(this.Create縦断図_桝断面(vm桝取本入力, 断面,index));
            }

            // 取付管断面
            取付管全体計算Service 取付管全体計算Service = new 取付管全体計算Service();
            // Runs before the 取付管 loop. Whatever it sets on these same section objects is
            // therefore in place when each record reads Cal_上流側掘削深 and Cal_下流側掘削深.
            取付管全体計算Service.平均掘削深の計算(vm桝取本入力.取付管断面List);

            foreach (var item in vm桝取本入力.取付管断面List.Select((value, index) => (value, index))) {
                var 断面 = item.value;
                var index = item.index;
                list.AddRange(this.Create縦断図_取付管断面(vm桝取本入力, 断面,index));
            }

            list.Add(endChar);
            return list;
        }

        /// <summary>
        /// ます上部 row: the label, the literal "30", the title, the label again, the display text of
        /// 桝の種類CODE, the excavation length and width, then "##". 桝上部入力Service maps the code to its
        /// combo-box value.
        /// </summary>
        private List<string> Create桝上部List(string title,桝上部入力DataModel 桝上部入力) {
            Service.桝上部入力.桝上部入力Service service = new Service.桝上部入力.桝上部入力Service();
            var 桝の種類 = service.桝の種類ComboBoxData取得();
            var 桝の種類CODE = Convert.ToString(service.ConvertKeyToValue(桝の種類, 桝上部入力.桝の種類CODE));
            // Scaled by 1000 and formatted with Convert.ToString rather than ConvertMToMm. For
            // example, 1.2 becomes 1200 in whatever text form that numeric type gives.
            var 掘削延長 = Convert.ToString(桝上部入力.掘削延長.ConvertToDecimal() * 1000);
            var 掘削幅 = Convert.ToString(桝上部入力.掘削幅.ConvertToDecimal() * 1000);
            List<string> list = new List<string>() {
            "ます上部",
            "30",
            title,
            "ます上部",
            桝の種類CODE,
            掘削延長,
            掘削幅,
            endChar,
            };

            return list;
        }

        /// <summary>
        /// 人孔上部開削 row: the label, the literal "30", the title, the label again, the display text
        /// for 既設人孔蓋CODE from the combo-box data, then 掘削縦 and 掘削横 each scaled by 1000, then "##".
        /// </summary>
        private List<string> Create人孔補修工開削List(string title, 人孔補修工開削入力DataModel 人孔補修工開削入力) {
            陥没調査入力.人孔補修工開削入力Service service = new 陥没調査入力.人孔補修工開削入力Service();
            var 人孔蓋 = service.人孔蓋ComboBoxData取得();
            var 既設人孔蓋CODE = Convert.ToString(service.ConvertKeyToValue(人孔蓋, 人孔補修工開削入力.既設人孔蓋CODE));
            var 掘削縦 = Convert.ToString(人孔補修工開削入力.掘削縦_m.ConvertToDecimal() * 1000);
            var 掘削横 = Convert.ToString(人孔補修工開削入力.掘削横_m.ConvertToDecimal() * 1000);
            
            List<string> list = new List<string>() {
            "人孔上部開削",
            "30",
            title,
            "人孔上部開削",
            既設人孔蓋CODE,
            掘削縦,
            掘削横,
            endChar,
            };

            return list;
        }

        /// <summary>
        /// 人孔上部機械 row: the same layout as the open-cut row, but with a single 施工径 value scaled by
        /// 1000 in place of the two excavation sizes.
        /// </summary>
        private List<string> Create人孔補修工機械List(string title, 人孔補修工機械入力DataModel 人孔補修工機械入力) {
            陥没調査入力.人孔補修工機械入力Service service = new 陥没調査入力.人孔補修工機械入力Service();
            var 人孔蓋 = service.人孔蓋ComboBoxData取得();
            var 既設人孔蓋CODE = Convert.ToString(service.ConvertKeyToValue(人孔蓋, 人孔補修工機械入力.既設人孔蓋CODE));
            var 施工径 = Convert.ToString(人孔補修工機械入力.施工径_m.ConvertToDecimal() * 1000);

            List<string> list = new List<string>() {
            "人孔上部機械",
            "30",
            title,
            "人孔上部機械",
            既設人孔蓋CODE,
            施工径,
            endChar,
            };

            return list;
        }
        /// <summary>
        /// [縦断図_本管]の生成をする
        /// </summary>
        /// <param name="title"></param>
        /// <param name="vm桝取本入力"></param>
        /// <returns></returns>
        private List<string> Create縦断図_本管List(string title, 桝取本入力ViewModel vm桝取本入力) {
            var list = new List<string>() {
            "縦断図",
            "50",
            "50",
            "本管",
            vm桝取本入力.本管断面List.Any() ? "縦断図(本管)" : "縦断図"
            };

            // 本管断面
            本管全体計算Service 本管全体計算Service = new 本管全体計算Service();
            // Runs before the record loop, so anything it sets on these section objects is in
            // place before each record reads its Cal_ depths.
            本管全体計算Service.平均掘削深の計算(vm桝取本入力.本管断面List);
            foreach (var item in vm桝取本入力.本管断面List.Select((value, index) => (value, index))) {
                var 断面 = item.value;
                var index = item.index;
                list.AddRange(this.Create縦断図_本管断面(vm桝取本入力, 断面, index));
            }
            list.Add(本管Util.基礎厚の取得(vm桝取本入力.本管_新設本管CODE));
            list.Add(本管Util.管径の取得(vm桝取本入力.本管_新設本管CODE));
            list.Add(本管Util.管厚の取得(vm桝取本入力.本管_新設本管CODE));

            // Half the difference between the summed section 掘削延長 and 本管_補修延長, taken as an
            // absolute value. Example: sections of 3.0 and 2.0 sum to 5.0. With a 補修延長 of 4.0 the
            // result is 0.5. With 6.0 it is -0.5, which the sign flip turns into 0.5, so both
            // produce the same cell.
            var 本管延長 = vm桝取本入力.本管断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum();
            var 補修延長 = vm桝取本入力.本管_補修延長.ConvertTo3DP_計算用();
            var 差延長 = (本管延長 - 補修延長) / 2;

            list.Add(差延長 < 0m ? (差延長 * -1m).ConvertMToMm() : 差延長.ConvertMToMm());

            list.Add(endChar);
            return list;
        }

        /// <summary>
        /// [平面図_桝断面]の生成をする
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private List<string> Create平面図_桝断面(桝取本入力ViewModel vm桝取本入力,桝断面ViewModel 断面, int index) {
            var list = new List<string>();

            switch (断面.路面状況CODE){
                case (int)CommonConst.桝_路面状況.舗装_歩:
                    list.Add("舗装(歩道)"); break;
                case (int)CommonConst.桝_路面状況.桝:
                    list.Add(桝Util.桝名称の取得(vm桝取本入力.桝_新設桝CODE)); break;
                case (int)CommonConst.桝_路面状況.境界ブロック:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.桝_路面状況.セットバック:
                    list.Add("ｾｯﾄﾊﾞｯｸ"); break;
                case (int)CommonConst.桝_路面状況.特殊堀:
                    list.Add("特殊堀"); break;
                case (int)CommonConst.桝_路面状況.セットバック舗装:
                    list.Add("ｾｯﾄﾊﾞｯｸ舗装"); break;
                default:
                    list.Add("舗装(歩道)"); break;
            }

            // 掘削延長
            if (断面.路面状況CODE == (int)CommonConst.桝_路面状況.桝 && string.IsNullOrWhiteSpace(断面.掘削延長)) {
                list.Add(桝Util.桝掘削延長の取得(vm桝取本入力.桝_新設桝CODE).ConvertMToMm());
            }
            else {
                list.Add(断面.掘削延長.ConvertMToMm());
            }

            // 掘削幅
            list.Add(this.Get平面図_桝断面_幅(vm桝取本入力, 断面, index));
            list.Add(splitChar);
            return list;
        }
        /// <summary>
        /// [平面図_桝断面_幅]を取得する
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private string Get平面図_桝断面_幅(桝取本入力ViewModel vm桝取本入力,桝断面ViewModel 断面, int index) {
            if (string.IsNullOrWhiteSpace(断面.掘削幅)) {
                return vm桝取本入力.桝_掘削幅.ConvertMToMm() ;
            }
          
            return 断面.掘削幅.ConvertMToMm();
        }

        /// <summary>
        /// [平面図_取付管断面]の生成をする
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private List<string> Create平面図_取付管断面(桝取本入力ViewModel vm桝取本入力,取付管断面ViewModel 断面, int index) {
            var list = new List<string>();

            switch (断面.路面状況CODE) {
                case (int)CommonConst.取付管_路面状況.舗装_歩:
                    list.Add("舗装(歩道)"); break;
                case (int)CommonConst.取付管_路面状況.舗装_車:
                    list.Add("舗装(車道)"); break;
                case (int)CommonConst.取付管_路面状況.街渠:
                    list.Add("街渠"); break;
                case (int)CommonConst.取付管_路面状況.L形側溝:
                    list.Add("L形側溝"); break;
                case (int)CommonConst.取付管_路面状況.境界ブロック:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.取付管_路面状況.歩道止石:
                    list.Add("歩道止石"); break;
                case (int)CommonConst.取付管_路面状況.植栽ブロック:
                    list.Add("植栽ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.取付管_路面状況.U字溝:
                    list.Add("U字溝"); break;
                case (int)CommonConst.取付管_路面状況.植樹帯:
                    list.Add("植樹帯"); break;
                case (int)CommonConst.取付管_路面状況.土砂堀:
                    list.Add("土砂堀"); break;
                case (int)CommonConst.取付管_路面状況.特殊堀:
                    list.Add("特殊堀"); break;
                default:
                    list.Add("舗装(歩道)"); break;
            }

            // 掘削延長
            list.Add(断面.掘削延長.ConvertMToMm());

            // 掘削幅
            list.Add(this.Get平面図_取付管断面_幅(vm桝取本入力, 断面));

            list.Add(splitChar);
            return list;
        }
        /// <summary>
        /// [平面図_本管断面]の生成をする
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private List<string> Create平面図_本管断面(桝取本入力ViewModel vm桝取本入力,本管断面ViewModel 断面,bool isProcessed同時補修取付管) {
            var list = new List<string>();

            switch (断面.路面状況CODE) {
                case (int)CommonConst.本管_路面状況.舗装_歩:
                    list.Add("舗装(歩道)"); break;
                case (int)CommonConst.本管_路面状況.舗装_車:
                    list.Add("舗装(車道)"); break;
                case (int)CommonConst.本管_路面状況.街渠:
                    list.Add("街渠"); break;
                case (int)CommonConst.本管_路面状況.L形側溝:
                    list.Add("L形側溝"); break;
                case (int)CommonConst.本管_路面状況.境界ブロック:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.本管_路面状況.歩道止石:
                    list.Add("歩道止石"); break;
                case (int)CommonConst.本管_路面状況.植栽ブロック:
                    list.Add("植栽ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.本管_路面状況.U字溝:
                    list.Add("U字溝"); break;
                case (int)CommonConst.本管_路面状況.植樹帯:
                    list.Add("植樹帯"); break;
                case (int)CommonConst.本管_路面状況.土砂堀:
                    list.Add("土砂堀"); break;
                case (int)CommonConst.本管_路面状況.特殊堀:
                    list.Add("特殊堀"); break;
                default:
                    list.Add("舗装(歩道)"); break;
            }

            // 掘削延長
            list.Add(断面.掘削延長.ConvertMToMm());

            // 掘削幅
            list.Add(this.Get平面図_本管断面_幅(vm桝取本入力, 断面));

            // isProcessed同時補修取付管 comes from the caller and stays false until a qualifying section
            // has been written.
            if (断面.同時補修取付管CODE == 1 && !isProcessed同時補修取付管) {
                list.Add("〇");
            }
            
            list.Add(splitChar);
            return list;
        }
        /// <summary>
        /// [平面図_取付管断面_幅]を取得する
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private string Get平面図_取付管断面_幅(桝取本入力ViewModel vm桝取本入力,取付管断面ViewModel 断面) {
            if (string.IsNullOrWhiteSpace(断面.掘削幅)) {
                return vm桝取本入力.取付管_掘削幅.ConvertMToMm() ;
            }

            return 断面.掘削幅.ConvertMToMm();
        }

        /// <summary>
        /// [平面図_陥没調査断面_幅]を取得する
        /// </summary>
        /// <param name="陥没調査入力vm"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private string Get平面図_陥没調査断面_幅(陥没調査入力DataModel 陥没調査入力vm, 陥没調査断面ViewModel 断面) {
            if (string.IsNullOrWhiteSpace(断面.掘削幅)) {
                return 陥没調査入力vm.陥没調査_掘削幅.ConvertMToMm();
            }

            return 断面.掘削幅.ConvertMToMm();
        }

        /// <summary>
        /// [平面図_本管断面_幅]を取得する
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private string Get平面図_本管断面_幅(桝取本入力ViewModel vm桝取本入力,本管断面ViewModel 断面) {
            if (string.IsNullOrWhiteSpace(断面.掘削幅)) {
                return vm桝取本入力.本管_掘削幅.ConvertMToMm() ;
            }

            return 断面.掘削幅.ConvertMToMm(); ;
        }

        /// <summary>
        /// [縦断図_陥没調査]の生成をする
        /// </summary>
        /// <returns></returns>
        private List<string> Create縦断図_陥没調査List(string title, 陥没調査入力ViewModel 陥没調査入力) {
            var list = new List<string>() {
            "縦断図",
            "50",
            "50",
            title,
            "縦断図(陥没調査)"
            };
            var 陥没調査_全体計算Service = new 陥没調査_全体計算Service();
            // 陥没空洞断面
            foreach (var item in 陥没調査入力.陥没調査入力DataModel
                             .Select((value, index) => (value, index))) {
                var 陥没調査入力vm = item.value;
                // Called once per data model before its records, so the Cal_ depths read below
                // come after whatever it sets on that model's sections.
                陥没調査_全体計算Service.平均掘削深の計算(陥没調査入力vm.断面List);
                foreach (var item断面 in 陥没調査入力vm.断面List
                        .Select((value断面, index断面) => (value断面, index断面))) {
                    var 断面 = item断面.value断面;
                    var index断面 = item断面.index断面;
                    list.AddRange(this.Create縦断図_陥没調査断面(陥没調査入力vm,断面, index断面));
                }
            }
            list.Add(endChar);
            return list;
        }
        /// <summary>
        /// [縦断図_陥没調査断面]の生成をする
        /// </summary>
        /// <param name="断面"></param>
        /// <returns></returns>
        private List<string> Create縦断図_陥没調査断面(陥没調査入力DataModel data,陥没調査断面ViewModel 断面, int index) {
            var list = new List<string>();

            var 縦断図舗装厚 = string.Empty;

            bool tmp = false;

            if (断面.舗装構成 == null) {
                for (int i = index; i >= 0; i--){
                    if(data.断面List[i].舗装構成 != null) {
                        縦断図舗装厚 = 舗装Util.既設舗装厚の取得(data.断面List[i].舗装構成, data.断面List[i].復旧タイプCODE).ConvertMToMm();
                        break;
                    }
                }

                if (string.IsNullOrWhiteSpace(縦断図舗装厚)) {
                    for (int i = index; i < data.断面List.Count; i++) {
                        if (data.断面List[i].舗装構成 != null) {
                            縦断図舗装厚 = 舗装Util.既設舗装厚の取得(data.断面List[i].舗装構成, data.断面List[i].復旧タイプCODE).ConvertMToMm();
                            break;
                        }
                    }
                }
            }
            else {
                縦断図舗装厚 = 舗装Util.既設舗装厚の取得(断面.舗装構成, 断面.復旧タイプCODE).ConvertMToMm();
            }

            // tmp becomes true when this section or any later one in the list is 街渠, and the
            // downstream depth is then written in parentheses. Example: states [歩道, 街渠, 車道] put
            // parentheses on the records at indexes 0 and 1 but not 2.
            for (int i = index; i < data.断面List.Count; i++) {
                if(data.断面List[i].路面状況CODE == (int)CommonConst.路面状況.街渠) {
                    tmp = true;
                }
            }
                  
            // Unlisted codes fall back to "歩道", whereas the plan labels fall back to "舗装(歩道)".
            switch (断面.路面状況CODE) {
                case (int)CommonConst.路面状況.歩道舗装:
                    list.Add("歩道"); break;
                case (int)CommonConst.路面状況.車道舗装:
                    list.Add("車道"); break;
                case (int)CommonConst.路面状況.街渠:
                    list.Add("街渠"); break;
                case (int)CommonConst.路面状況.L形側溝:
                    list.Add("L形側溝"); break;
                case (int)CommonConst.路面状況.境界ブロック:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.路面状況.歩道止石:
                    list.Add("歩道止石"); break;
                case (int)CommonConst.路面状況.植栽ブロック:
                    list.Add("植栽ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.路面状況.U字溝:
                    list.Add("U字溝"); break;
                case (int)CommonConst.路面状況.植樹帯:
                    list.Add("植樹帯"); break;
                case (int)CommonConst.路面状況.土砂堀:
                    list.Add("土砂堀"); break;
                case (int)CommonConst.路面状況.特殊堀:
                    list.Add("特殊堀"); break;
                default:
                    list.Add("歩道"); break;
            }

            list.Add(断面.掘削延長.ConvertMToMm());
            list.Add(断面.Cal_上流側掘削深.ConvertMToMm());
            try {
                if (tmp) {
                    list.Add("(" + 断面.Cal_下流側掘削深.ConvertMToMm() + ")");
                }
                else {
                    list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
                }
            } catch (ArgumentOutOfRangeException) {
                list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
            } catch (Exception e) {
                throw e;
            }
          
            // Only 街渠 sections carry the two extra thickness cells. Record length therefore varies
            // with 路面状況CODE, and the closing "#" marks where each record ends.
            if (断面.路面状況CODE == (int)CommonConst.路面状況.街渠) {
                list.Add(断面.段差.ConvertMToMm());
                list.Add(断面.街渠_後厚.ConvertMToMm());
                list.Add(断面.街渠_前厚.ConvertMToMm());
            }
            else {
                list.Add(断面.段差.ConvertMToMm());
            }
            list.Add(splitChar);
            return list;

        }

        /// <summary>
        /// [平面図_陥没調査]の生成をする
        /// </summary>
        /// <returns></returns>
        private List<string> Create平面図_陥没調査List(string title, 陥没調査入力ViewModel 陥没調査入力vm) {
            var list = new List<string>() {
            "平面図",
            "横",
            "50",
            title,
            "平面図(陥没調査)"
            };
            // 陥没空洞断面
            foreach (var item in 陥没調査入力vm.陥没調査入力DataModel
                             .Select((value, index) => (value, index))) {
                var data = item.value;
                foreach (var item断面 in data.断面List
                        .Select((value断面, index断面) => (value断面, index断面))) {
                    var 断面 = item断面.value断面;
                    list.AddRange(this.Create平面図_陥没調査断面(data, 断面));
                }
            }
            list.Add(endChar);
            return list;
        }

        /// <summary>
        /// [平面図_陥没調査断面]の生成をする
        /// </summary>
        /// <param name="data"></param>
        /// <param name="断面"></param>
        /// <returns></returns>
        private List<string> Create平面図_陥没調査断面(陥没調査入力DataModel data, 陥没調査断面ViewModel 断面) {
            var list = new List<string>();

            switch (断面.路面状況CODE) {
                case (int)CommonConst.路面状況.歩道舗装:
                    list.Add("舗装(歩道)"); break;
                case (int)CommonConst.路面状況.車道舗装:
                    list.Add("舗装(車道)"); break;
                case (int)CommonConst.路面状況.街渠:
                    list.Add("街渠"); break;
                case (int)CommonConst.路面状況.L形側溝:
                    list.Add("L形側溝"); break;
                case (int)CommonConst.路面状況.境界ブロック:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.路面状況.歩道止石:
                    list.Add("歩道止石"); break;
                case (int)CommonConst.路面状況.植栽ブロック:
                    list.Add("植栽ﾌﾞﾛｯｸ"); break;
                case (int)CommonConst.路面状況.U字溝:
                    list.Add("U字溝"); break;
                case (int)CommonConst.路面状況.植樹帯:
                    list.Add("植樹帯"); break;
                case (int)CommonConst.路面状況.土砂堀:
                    list.Add("土砂堀"); break;
                case (int)CommonConst.路面状況.特殊堀:
                    list.Add("特殊堀"); break;
                default:
                    list.Add("舗装(歩道)"); break;
            }

            // 掘削延長
            list.Add(断面.掘削延長.ConvertMToMm());

            // 掘削幅
            list.Add(this.Get平面図_陥没調査断面_幅(data, 断面));

            list.Add(splitChar);
            return list;
        }

        /// <summary>
        /// [縦断図_桝断面]の生成をする
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <returns></returns>
        private List<string> Create縦断図_桝断面(桝取本入力ViewModel vm桝取本入力, 桝断面ViewModel 断面, int index) {
            var list = new List<string>();

            // 掘削深
            var 掘削深 = 断面.掘削深.ConvertMToMm();
            if (string.IsNullOrWhiteSpace(掘削深)) {
                for (int i = index; i >= 0; i--) {
                    if (!string.IsNullOrWhiteSpace(vm桝取本入力.桝断面List[i].掘削深)) {
                        掘削深 = vm桝取本入力.桝断面List[i].掘削深.ConvertMToMm();
                        break;
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(掘削深)) {
                for (int i = index; i < vm桝取本入力.桝断面List.Count; i++) {
                    if (!string.IsNullOrWhiteSpace(vm桝取本入力.桝断面List[i].掘削深)) {
                        掘削深 = vm桝取本入力.桝断面List[i].掘削深.ConvertMToMm();
                        break;
                    }
                }
            }

            var 縦断図舗装厚 = string.Empty;

            // Pavement thickness uses this section's 舗装構成 and 復旧タイプCODE. Without one, it uses the
            // nearest earlier section that has a 舗装構成, then the nearest later one, each with its
            // own 復旧タイプCODE. If no section has one, the cell is an empty string.
            if (断面.舗装構成 == null) {
                for (int i = index; i >= 0; i--) {
                    if (vm桝取本入力.桝断面List[i].舗装構成 != null) {
                        縦断図舗装厚 = 舗装Util.既設舗装厚の取得(vm桝取本入力.桝断面List[i].舗装構成, vm桝取本入力.桝断面List[i].復旧タイプCODE).ConvertMToMm();
                        break;
                    }
                }

                if (string.IsNullOrWhiteSpace(縦断図舗装厚)) {
                    for (int i = index; i < vm桝取本入力.桝断面List.Count; i++) {
                        if (vm桝取本入力.桝断面List[i].舗装構成 != null) {
                            縦断図舗装厚 = 舗装Util.既設舗装厚の取得(vm桝取本入力.桝断面List[i].舗装構成, vm桝取本入力.桝断面List[i].復旧タイプCODE).ConvertMToMm();
                            break;
                        }
                    }
                }
            }
            else {
                縦断図舗装厚 = 舗装Util.既設舗装厚の取得(断面.舗装構成, 断面.復旧タイプCODE).ConvertMToMm();
            }

            // Codes are matched as literal numbers here. -1 gets "歩道", and an unlisted code such
            // as 3 gets "舗装(歩道)".
            switch (断面.路面状況CODE) {
                case -1:
                    list.Add("歩道"); break;
                case 0:
                    list.Add(桝Util.桝名称の取得(vm桝取本入力.桝_新設桝CODE)); break;
                case 1:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case 2:
                    list.Add("特殊堀"); break;
                case 4:
                    list.Add("ｾｯﾄﾊﾞｯｸ舗装"); break;
                default:
                    list.Add("舗装(歩道)"); break;
            }

            list.Add(断面.掘削延長.ConvertMToMm());
            // The upstream and downstream depth cells hold the same value for a 桝 section.
            list.Add(掘削深);
            list.Add(掘削深);
            list.Add(縦断図舗装厚);
            // Passes whether 施工単価使用CODE is 1 into the outer-diameter lookup for the new 取付管.
            list.Add(取付管Util.取付管外径の取得(vm桝取本入力.新設取付管CODE, vm桝取本入力.施工単価使用CODE == 1));
            // An empty cell holds this position in every 桝 record.
            list.Add("");
            // Only 桝-state sections get this extra diameter cell, so their records are one cell
            // longer than the others.
            if (断面.路面状況CODE == (int)CommonConst.桝_路面状況.桝) {
                list.Add(桝Util.桝本体外径の取得(vm桝取本入力.桝_新設桝CODE).ToString().ConvertMToMm());
            }
            list.Add(splitChar);
            return list;
        }

        /// <summary>
        /// [縦断図_取付管断面]の生成をする
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <returns></returns>
        private List<string> Create縦断図_取付管断面(桝取本入力ViewModel vm桝取本入力,取付管断面ViewModel 断面, int index) {
            var list = new List<string>();

            var 縦断図舗装厚 = string.Empty;

            bool tmp = false;

            // Same nearest-neighbour fallback as the 桝 record: the section's own 舗装構成 first, else
            // the nearest earlier section with one, else the nearest later one. With none
            // anywhere, the cell is empty.
            if (断面.舗装構成 == null) {
                for (int i = index; i >= 0; i--){
                    if (vm桝取本入力.取付管断面List[i].舗装構成 != null) {
                        縦断図舗装厚 = 舗装Util.既設舗装厚の取得(vm桝取本入力.取付管断面List[i].舗装構成, vm桝取本入力.取付管断面List[i].復旧タイプCODE).ConvertMToMm();
                        break;
                    }
                }

                if (string.IsNullOrWhiteSpace(縦断図舗装厚)) {
                    for (int i = index; i < vm桝取本入力.取付管断面List.Count; i++) {
                        if (vm桝取本入力.取付管断面List[i].舗装構成 != null) {
                            縦断図舗装厚 = 舗装Util.既設舗装厚の取得(vm桝取本入力.取付管断面List[i].舗装構成, vm桝取本入力.取付管断面List[i].復旧タイプCODE).ConvertMToMm();
                            break;
                        }
                    }
                }
            }
            else {
                縦断図舗装厚 = 舗装Util.既設舗装厚の取得(断面.舗装構成, 断面.復旧タイプCODE).ConvertMToMm();
            }

            // Puts parentheses on the downstream depth when this or any later 取付管 section is 街渠.
            // With a single 街渠 at the last index, every record up to and including it is marked.
            for (int i = index; i < vm桝取本入力.取付管断面List.Count; i++) {
                if (vm桝取本入力.取付管断面List[i].路面状況CODE == (int)CommonConst.取付管_路面状況.街渠) {
                    tmp = true;
                }
            }

            // The literal codes 0 to 10 choose the label; anything else, including -1, is written
            // as "歩道".
            switch (断面.路面状況CODE) {
                case 0:
                    list.Add("歩道"); break;
                case 1:
                    list.Add("車道"); break;
                case 2:
                    list.Add("街渠"); break;
                case 3:
                    list.Add("L形側溝"); break;
                case 4:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case 5:
                    list.Add("歩道止石"); break;
                case 6:
                    list.Add("植栽ﾌﾞﾛｯｸ"); break;
                case 7:
                    list.Add("U字溝"); break;
                case 8:
                    list.Add("植樹帯"); break;
                case 9:
                    list.Add("土砂堀"); break;
                case 10:
                    list.Add("特殊堀"); break;
                default:
                    list.Add("歩道"); break;
            }
            
            list.Add(断面.掘削延長.ConvertMToMm());
            list.Add(断面.Cal_上流側掘削深.ConvertMToMm());
            try {
                if (tmp) {
                    list.Add("(" + 断面.Cal_下流側掘削深.ConvertMToMm() + ")");
                }
                else {
                    list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
                }
            } catch (ArgumentOutOfRangeException) {
                list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
            } catch (Exception e) {
                throw e;
            }
            list.Add(縦断図舗装厚);
            list.Add(取付管Util.取付管外径の取得(vm桝取本入力.新設取付管CODE, vm桝取本入力.施工単価使用CODE == 1));
            if (断面.路面状況CODE == (int)CommonConst.取付管_路面状況.街渠) {
                list.Add(断面.段差.ConvertMToMm());
                list.Add(断面.街渠_後厚.ConvertMToMm());
                list.Add(断面.街渠_前厚.ConvertMToMm());
            }
            else {
                list.Add(断面.段差.ConvertMToMm());
            }
            list.Add(splitChar);
            return list;
        }

        /// <summary>
        /// [縦断図_本管断面]の生成をする
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        /// <returns></returns>
        private List<string> Create縦断図_本管断面(桝取本入力ViewModel vm桝取本入力,本管断面ViewModel 断面, int index) {
            var list = new List<string>();
            var 縦断図舗装厚 = string.Empty;

            bool tmp = false;

            if (断面.舗装構成 == null) {
                for (int i = index; i >= 0; i--){
                    if (vm桝取本入力.本管断面List[i].舗装構成 != null) {
                        縦断図舗装厚 = 舗装Util.既設舗装厚の取得(vm桝取本入力.本管断面List[i].舗装構成, vm桝取本入力.本管断面List[i].復旧タイプCODE).ConvertMToMm();
                        break;
                    }
                }

                if (string.IsNullOrWhiteSpace(縦断図舗装厚)) {
                    for (int i = index; i < vm桝取本入力.本管断面List.Count; i++) {
                        if (vm桝取本入力.本管断面List[i].舗装構成 != null) {
                            縦断図舗装厚 = 舗装Util.既設舗装厚の取得(vm桝取本入力.本管断面List[i].舗装構成, vm桝取本入力.本管断面List[i].復旧タイプCODE).ConvertMToMm();
                            break;
                        }
                    }
                }
            }
            else {
                縦断図舗装厚 = 舗装Util.既設舗装厚の取得(断面.舗装構成, 断面.復旧タイプCODE).ConvertMToMm();
            }

            // The downstream depth is parenthesised when this or any later 本管 section is 街渠, as in
            // the 取付管 record.
            for (int i = index; i < vm桝取本入力.本管断面List.Count; i++) {
                if (vm桝取本入力.本管断面List[i].路面状況CODE == (int)CommonConst.本管_路面状況.街渠) {
                    tmp = true;
                }
            }

            switch (断面.路面状況CODE) {
                case 0:
                    list.Add("歩道"); break;
                case 1:
                    list.Add("車道"); break;
                case 2:
                    list.Add("街渠"); break;
                case 3:
                    list.Add("L形側溝"); break;
                case 4:
                    list.Add("境界ﾌﾞﾛｯｸ"); break;
                case 5:
                    list.Add("歩道止石"); break;
                case 6:
                    list.Add("植栽ﾌﾞﾛｯｸ"); break;
                case 7:
                    list.Add("U字溝"); break;
                case 8:
                    list.Add("植樹帯"); break;
                case 9:
                    list.Add("土砂堀"); break;
                case 10:
                    list.Add("特殊堀"); break;
                default:
                    list.Add("歩道"); break;
            }

            list.Add(断面.掘削延長.ConvertMToMm());
            list.Add(断面.Cal_上流側掘削深.ConvertMToMm());
            try {
                if (tmp) {
                    list.Add("(" + 断面.Cal_下流側掘削深.ConvertMToMm() + ")");
                }
                else {
                    list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
                }
            } catch (ArgumentOutOfRangeException) {
                list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
            } catch (Exception e) {
                throw e;
            }

            if (断面.路面状況CODE == (int)CommonConst.本管_路面状況.街渠) {
                list.Add(断面.段差.ConvertMToMm());
                list.Add(断面.街渠_後厚.ConvertMToMm());
                list.Add(断面.街渠_前厚.ConvertMToMm());
            }
            else {
                list.Add(断面.段差.ConvertMToMm());
            }

            list.Add(splitChar);
            return list;
        }

        /// <summary>
        /// [[1]　－　舗装構成]の生成をする
        /// </summary>
        /// <param name="復旧種別"></param>
        /// <param name="舗装構成dm"></param>
        /// <param name="is路盤先行"></param>
        /// <returns></returns>
        private IEnumerable<string> Create舗装構成(string 復旧種別,舗装構成DataModel 舗装構成dm,bool is路盤先行 = false) {
            var list = new List<string>();
            list.Add(復旧種別);
            // 表層1
            var index = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成dm.表層1_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.表層1_厚)) {
                index++;
                list.Add(index.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.表層1_名称CODE));
                list.Add(舗装構成dm.表層1_厚);
                list.Add(舗装構成dm.表層1_転圧回数.ConvertToInt().ToString());
                // A blank 瀝青材CODE writes "0" instead of calling 瀝青材料タイプの取得.
                if (string.IsNullOrWhiteSpace(舗装構成dm.表層1_瀝青材CODE)) {
                    list.Add("0");
                }
                else {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.表層1_瀝青材CODE));
                }

                list.Add(splitChar);
            }

            // 表層2
            if (!string.IsNullOrWhiteSpace(舗装構成dm.表層2_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.表層2_厚)) {
                index++;
                list.Add(index.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.表層2_名称CODE));
                list.Add(舗装構成dm.表層2_厚);
                list.Add(舗装構成dm.表層2_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.表層2_瀝青材CODE)) {
                    list.Add("0");
                }
                else {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.表層2_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            // 基層1
            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層1_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.基層1_厚)) {
                index++;
                list.Add(index.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層1_名称CODE));
                list.Add(舗装構成dm.基層1_厚);
                list.Add(舗装構成dm.基層1_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層1_瀝青材CODE)) {
                    list.Add("0");
                }
                else {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層1_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            // 基層2
            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層2_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.基層2_厚)) {
                index++;
                list.Add(index.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層2_名称CODE));
                list.Add(舗装構成dm.基層2_厚);
                list.Add(舗装構成dm.基層2_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層2_瀝青材CODE)) {
                    list.Add("0");
                }
                else {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層2_瀝青材CODE));
                }

                list.Add(splitChar);
            }

            // 基層3
            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層3_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.基層3_厚)) {
                index++;
                list.Add(index.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層3_名称CODE));
                list.Add(舗装構成dm.基層3_厚);
                list.Add(舗装構成dm.基層3_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層3_瀝青材CODE)) {
                    list.Add("0");
                }
                else {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層3_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            // 基層4
            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層4_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.基層4_厚)) {
                index++;
                list.Add(index.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層4_名称CODE));
                list.Add(舗装構成dm.基層4_厚);
                list.Add(舗装構成dm.基層4_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層4_瀝青材CODE)) {
                    list.Add("0");
                }
                else {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層4_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            // When is路盤先行 is true, all four 路盤 layers are left out. Create復旧タイプ別舗装構成 passes true
            // for the 本復旧 block in A1, B2 and E, where the 仮復旧 block uses the 路盤先行あり structure.
            if(!is路盤先行) {
                // 路盤1
                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤1_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.路盤1_厚)) {
                    index++;
                    list.Add(index.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤1_名称CODE));
                    list.Add(舗装構成dm.路盤1_厚);
                    list.Add(舗装構成dm.路盤1_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤1_瀝青材CODE)) {
                        list.Add("0");
                    }
                    else {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤1_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }

                // 路盤2
                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤2_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.路盤2_厚)) {
                    index++;
                    list.Add(index.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤2_名称CODE));
                    list.Add(舗装構成dm.路盤2_厚);
                    list.Add(舗装構成dm.路盤2_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤2_瀝青材CODE)) {
                        list.Add("0");
                    }
                    else {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤2_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }

                // 路盤3
                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤3_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.路盤3_厚)) {
                    index++;
                    list.Add(index.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤3_名称CODE));
                    list.Add(舗装構成dm.路盤3_厚);
                    list.Add(舗装構成dm.路盤3_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤3_瀝青材CODE)) {
                        list.Add("0");
                    }
                    else {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤3_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }

                // 路盤4
                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤4_名称CODE) && !string.IsNullOrWhiteSpace(舗装構成dm.路盤4_厚)) {
                    index++;
                    list.Add(index.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤4_名称CODE));
                    list.Add(舗装構成dm.路盤4_厚);
                    list.Add(舗装構成dm.路盤4_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤4_瀝青材CODE)) {
                        list.Add("0");
                    }
                    else {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤4_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }
            }
            

            list.Add(endChar);

            return list;
        }

        /// <summary>
        /// Copies the template workbook from AppConfig.BaseExcelDirPath into the output folder only
        /// when no copy exists there, so an existing workbook in that folder is kept and reused. It
        /// then starts the workbook with Process.Start on its path.
        /// </summary>
        private void Excle起動() {

            string 基礎データExcelPath = AppConfig.BaseExcelDirPath + "Excel図化.xlsm";
            string 出力先ExcelPath = this._excelDir + "Excel図化.xlsm";

            if (!System.IO.Directory.Exists(this._excelDir)) {
                System.IO.Directory.CreateDirectory(this._excelDir);
            }

            if (System.IO.File.Exists(基礎データExcelPath)) {
                if (!System.IO.File.Exists(出力先ExcelPath)) {
                    System.IO.File.Copy(基礎データExcelPath, 出力先ExcelPath, true);
                }
            }
            else {
                // This throw happens even when a copy already exists in the output folder, because
                // the template check comes first and nothing is started afterwards.
                throw new Exception(String.Format("テンプレートファイルが存在しません。 ファイル名：{0}", 基礎データExcelPath));
            }

            System.Diagnostics.Process.Start(this._excelDir + "Excel図化.xlsm");
        }

        /// <summary>
        /// 桝・取付管断面の舗装構成図のリストを生成する
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        private List<List<string>> Create舗装構成図List(桝取本入力ViewModel vm桝取本入力) {
            var content = new List<List<string>>();
            content.AddRange(this.Create_桝_舗装構成図List(vm桝取本入力.桝断面List));
            content.AddRange(this.Create_取付管_本管_舗装構成図List(vm桝取本入力.取付管断面List,"取付管"));
            content.AddRange(this.Create_取付管_本管_舗装構成図List(vm桝取本入力.本管断面List,"本管"));
            return content;
        }

        /// <summary>
        /// 舗装集計・本復旧単独の舗装構成図のリストを生成する
        /// </summary>
        /// <param name="舗装集計入力"></param>
        /// <param name="is本復旧単独"></param>
        private List<List<string>> Create舗装構成図List(舗装集計入力ViewModel 舗装集計入力, bool is本復旧単独 = false) {
            var content = new List<List<string>>();
            foreach (var item in 舗装集計入力.舗装集計入力DataModelList.Select((value, index) => (value, index))) {
                var data = item.value;
                if (data.舗装構成 != null) {
                    var contentSub1 = new List<string>();
                    var contentSub2 = new List<string>();
                    var contentSub3 = new List<string>();
                    contentSub1.Add("舗装構造図");
                    contentSub2.Add("舗装構造図");
                    contentSub3.Add("舗装構造図");
                    contentSub1.Add(data.舗装構成.地区名);
                    contentSub2.Add(data.舗装構成.地区名);
                    contentSub3.Add(data.舗装構成.地区名);
                    if (is本復旧単独) {
                        contentSub1.Add("本復旧単独");
                        contentSub2.Add("本復旧単独");
                        contentSub3.Add("本復旧単独");
                    }
                    else {
                        contentSub1.Add("舗装集計");
                        contentSub2.Add("舗装集計");
                        contentSub3.Add("舗装集計");
                    }
                    contentSub1.Add(data.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub2.Add(data.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub3.Add(data.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub1.Add(data.舗装構成.舗装名称);
                    contentSub2.Add(data.舗装構成.舗装名称);
                    contentSub3.Add(data.舗装構成.舗装名称);

                    this.Create復旧タイプ別舗装構成(data.舗装構成, data.復旧タイプCODE, content, contentSub1, contentSub2, contentSub3);
                }
            }
            return content;
        }

        /// <summary>
        /// 舗装構成図_陥没調査List
        /// </summary>
        /// <param name="陥没調査入力vm"></param>
        private List<List<string>> Create舗装構成図_陥没調査List(陥没調査入力ViewModel 陥没調査入力vm) {
            var content = new List<List<string>>();
            // 空洞陥没断面
            content.AddRange(this.Create_取付管_本管_舗装構成図List(陥没調査入力vm.陥没調査入力DataModel.SelectMany(a => a.断面List).ToList(), "陥没調査"));
            return content;
        }
        /// <summary>
        /// 舗装構成図_桝上部
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<List<string>> Create舗装構成図_桝上部List(string title, 桝上部入力DataModel 桝上部入力dm) {
            var content = new List<List<string>>();
            content.AddRange(this.Create_桝上部_舗装構成図List(title, 桝上部入力dm, "桝上部"));
            return content;
        }
        /// <summary>
        /// 舗装構成図_人孔補修工開削
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<List<string>> Create舗装構成図_人孔補修工開削List(string title, 人孔補修工開削入力DataModel 人孔補修工開削入力dm) {
            var content = new List<List<string>>();
            content.AddRange(this.Create_人孔補修工開削_舗装構成図List(title, 人孔補修工開削入力dm, "人孔補修工開削"));
            return content;
        }
        /// <summary>
        /// 舗装構成図_人孔補修工機械
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<List<string>> Create舗装構成図_人孔補修工機械List(string title, 人孔補修工機械入力DataModel 人孔補修工機械入力dm) {
            var content = new List<List<string>>();
            content.AddRange(this.Create_人孔補修工機械_舗装構成図List(title, 人孔補修工機械入力dm, "人孔補修工機械"));
            return content;
        }


        /// <summary>
        /// 桝の舗装構成図を生成する
        /// </summary>
        /// <param name="桝断面List"></param>
        private List<List<string>> Create_桝_舗装構成図List(List<桝断面ViewModel> 桝断面List) {
            var content = new List<List<string>>();
            // [舗装構成図_桝]
            foreach (var item in 桝断面List.Select((value,index) => (value, index))) {
                var 断面 = item.value;
                if (断面.舗装構成 != null) {
                    var contentSub1 = new List<string>();
                    var contentSub2 = new List<string>();
                    var contentSub3 = new List<string>();
                    contentSub1.Add("舗装構造図");
                    contentSub2.Add("舗装構造図");
                    contentSub3.Add("舗装構造図");
                    contentSub1.Add(断面.舗装構成.地区名);
                    contentSub2.Add(断面.舗装構成.地区名);
                    contentSub3.Add(断面.舗装構成.地区名);
                    var 名称 = "";
                    switch (断面.路面状況CODE) {
                        case -1:
                            名称 = "桝-舗装(歩道)"; break;
                        case 0:
                            名称 = "桝-桝"; break;
                        case 1:
                            名称 = "桝-境界ﾌﾞﾛｯｸ"; break;
                        case 3:
                            名称 = "桝-ｾｯﾄﾊﾞｯｸ"; break;
                        case 2:
                            名称 = "桝-特殊堀"; break;
                        case 4:
                            名称 = "桝-ｾｯﾄﾊﾞｯｸ舗装"; break;
                        default:
                            名称 = "桝-舗装(歩道)"; break;
                    }
                    contentSub1.Add(名称);
                    contentSub2.Add(名称);
                    contentSub3.Add(名称);
                    contentSub1.Add(断面.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub2.Add(断面.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub3.Add(断面.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub1.Add(断面.舗装構成.舗装名称);
                    contentSub2.Add(断面.舗装構成.舗装名称);
                    contentSub3.Add(断面.舗装構成.舗装名称);

                    this.Create復旧タイプ別舗装構成(断面.舗装構成, 断面.復旧タイプCODE, content, contentSub1, contentSub2, contentSub3);
                }
            }

            return content;
        }

        /// <summary>
        /// 桝上部の舗装構成図を生成する
        /// </summary>
        /// <param name="item"></param>
        private List<List<string>> Create_桝上部_舗装構成図List(string title, 桝上部入力DataModel item, string name) {
            var content = new List<List<string>>();
            // [舗装構成図_桝]
            var contentSub1 = new List<string>();
            var contentSub2 = new List<string>();
            var contentSub3 = new List<string>();
            contentSub1.Add("舗装構造図");
            contentSub2.Add("舗装構造図");
            contentSub3.Add("舗装構造図");
            contentSub1.Add(item.舗装構成.地区名);
            contentSub2.Add(item.舗装構成.地区名);
            contentSub3.Add(item.舗装構成.地区名);

            contentSub1.Add(title);
            contentSub2.Add(title);
            contentSub3.Add(title);
            contentSub1.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub2.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub3.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub1.Add(item.舗装構成.舗装名称);
            contentSub2.Add(item.舗装構成.舗装名称);
            contentSub3.Add(item.舗装構成.舗装名称);

            this.Create復旧タイプ別舗装構成(item.舗装構成, item.舗装_復旧方法CODE, content, contentSub1, contentSub2, contentSub3);
            return content;
        }

        /// <summary>
        /// 人孔　補修工　開削の舗装構成図を生成する
        /// </summary>
        /// <param name="item"></param>
        private List<List<string>> Create_人孔補修工開削_舗装構成図List(string title, 人孔補修工開削入力DataModel item, string name) {
            var content = new List<List<string>>();
            var contentSub1 = new List<string>();
            var contentSub2 = new List<string>();
            var contentSub3 = new List<string>();
            contentSub1.Add("舗装構造図");
            contentSub2.Add("舗装構造図");
            contentSub3.Add("舗装構造図");
            contentSub1.Add(item.舗装構成.地区名);
            contentSub2.Add(item.舗装構成.地区名);
            contentSub3.Add(item.舗装構成.地区名);

            contentSub1.Add(title);
            contentSub2.Add(title);
            contentSub3.Add(title);
            contentSub1.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub2.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub3.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub1.Add(item.舗装構成.舗装名称);
            contentSub2.Add(item.舗装構成.舗装名称);
            contentSub3.Add(item.舗装構成.舗装名称);

            this.Create復旧タイプ別舗装構成(item.舗装構成, item.復旧方法CODE, content, contentSub1, contentSub2, contentSub3);
            return content;
        }

        /// <summary>
        /// 人孔補修工機械の舗装構成図を生成する
        /// </summary>
        /// <param name="item"></param>
        private List<List<string>> Create_人孔補修工機械_舗装構成図List(string title, 人孔補修工機械入力DataModel item, string name) {
            var content = new List<List<string>>();
            var contentSub1 = new List<string>();
            var contentSub2 = new List<string>();
            var contentSub3 = new List<string>();
            contentSub1.Add("舗装構造図");
            contentSub2.Add("舗装構造図");
            contentSub3.Add("舗装構造図");
            contentSub1.Add(item.舗装構成.地区名);
            contentSub2.Add(item.舗装構成.地区名);
            contentSub3.Add(item.舗装構成.地区名);

            contentSub1.Add(title);
            contentSub2.Add(title);
            contentSub3.Add(title);
            contentSub1.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub2.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub3.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
            contentSub1.Add(item.舗装構成.舗装名称);
            contentSub2.Add(item.舗装構成.舗装名称);
            contentSub3.Add(item.舗装構成.舗装名称);

            this.Create復旧タイプ別舗装構成(item.舗装構成, (int)復旧タイプContent.B0, content, contentSub1, contentSub2, contentSub3);
            return content;
        }
        /// <summary>
        /// 取本陥の舗装構成図を生成する
        /// </summary>
        /// <param name="断面List"></param>
        private List<List<string>> Create_取付管_本管_舗装構成図List<T>(List<T> 断面List,string name) where T : IBase取付管本管断面ViewModel {
            var content = new List<List<string>>();
            //　[舗装構成図_取付管・本管]
            foreach (var item in 断面List.Select((value, index) => (value, index))) {
                var 断面 = item.value;                   
                if (断面.舗装構成 != null) {
                    var contentSub1 = new List<string>();
                    var contentSub2 = new List<string>();
                    var contentSub3 = new List<string>();
                    contentSub1.Add("舗装構造図");
                    contentSub2.Add("舗装構造図");
                    contentSub3.Add("舗装構造図");
                    contentSub1.Add(断面.舗装構成.地区名);
                    contentSub2.Add(断面.舗装構成.地区名);
                    contentSub3.Add(断面.舗装構成.地区名);
                    var 名称 = string.Empty;
                    switch (断面.路面状況CODE) {
                        case 0:
                            名称 = name + "-舗装(歩道)"; break;
                        case 1:
                            名称 = name + "-舗装(車道)"; break;
                        case 2:
                            名称 = name + "-街渠"; break;
                        case 3:
                            名称 = name + "-L形側溝"; break;
                        case 4:
                            名称 = name + "-境界ﾌﾞﾛｯｸ"; break;
                        case 5:
                            名称 = name + "-歩道止石"; break;
                        case 6:
                            名称 = name + "-植栽ﾌﾞﾛｯｸ"; break;
                        case 7:
                            名称 = name + "-U字溝"; break;
                        case 8:
                            名称 = name + "-植樹帯"; break;
                        case 9:
                            名称 = name + "-土砂堀"; break;
                        case 10:
                            名称 = name + "-特殊堀"; break;
                    }
                    contentSub1.Add(名称);
                    contentSub2.Add(名称);
                    contentSub3.Add(名称);
                    contentSub1.Add(断面.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub2.Add(断面.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub3.Add(断面.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    contentSub1.Add(断面.舗装構成.舗装名称);
                    contentSub2.Add(断面.舗装構成.舗装名称);
                    contentSub3.Add(断面.舗装構成.舗装名称);

                    this.Create復旧タイプ別舗装構成(断面.舗装構成, 断面.復旧タイプCODE, content, contentSub1, contentSub2, contentSub3);
                }

            }
            return content;
        }

        /// <summary>
        /// 構造図のリストを生成する
        /// </summary>
        /// <param name="vm桝取本入力"></param>
        private List<List<string>> Create構造図List(桝取本入力ViewModel vm桝取本入力) {
            var content = new List<List<string>>();
            // [構造図_境界ﾌﾞﾛｯｸ]
            foreach (var item in vm桝取本入力.桝断面List.Select((value, index) => (value, index))) {
                var 断面 = item.value;
                if (断面.路面状況CODE == (int)CommonConst.桝_路面状況.境界ブロック && 断面.境界ブロック_ブロックCODE != -1) {
                    // Row layout: "構造図", "桝-境界ﾌﾞﾛｯｸ", the block name, then three part records
                    // (label, thickness, "#") for ﾌﾞﾛｯｸ, 基礎Co and 砕石, then "##". No length cell is
                    // written in this row.
                    var contentSub = new List<string>();
                    contentSub.Add("構造図");
                    contentSub.Add("桝-境界ﾌﾞﾛｯｸ");
                    contentSub.Add(名称Util.公ます_境界ブロック名称(断面.境界ブロック_ブロックCODE));
                    contentSub.Add("ﾌﾞﾛｯｸ");
                    contentSub.Add(断面.境界ブロック_ブロック厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("基礎Co");
                    contentSub.Add(断面.境界ブロック_基礎Co厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("砕石");
                    contentSub.Add(断面.境界ブロック_砕石厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add(endChar);
                    content.Add(contentSub);
                }
            }

            // ToList builds a new List<T> from each section list, matching the generic method's
            // List<T> parameter.
            content.AddRange(this.Create構造図List_取本陥(vm桝取本入力.取付管断面List.ToList(), "取付管"));
            content.AddRange(this.Create構造図List_取本陥(vm桝取本入力.本管断面List.ToList(), "本管"));
            return content;
        }

        /// <summary>
        /// 取付管・本管・陥没調査の構造図を生成する
        /// </summary>
        /// <param name="断面List"></param>
        /// <param name="name"></param>
        private List<List<string>> Create構造図List_取本陥<T>(List<T> 断面List,string name) where T : IBase取付管本管断面ViewModel {
            var content = new List<List<string>>();
            foreach (var item in 断面List.Select((value,index) => (value, index))) {
                var 断面 = item.value;
                if (断面.路面状況CODE == (int)CommonConst.路面状況.境界ブロック && 断面.境界ブロック_ブロックCODE != -1) {
                    var contentSub = new List<string>();
                    contentSub.Add("構造図");
                    contentSub.Add(name + "-境界ﾌﾞﾛｯｸ");
                    contentSub.Add(名称Util.公ます_境界ブロック名称(断面.境界ブロック_ブロックCODE));
                    contentSub.Add("ﾌﾞﾛｯｸ");
                    contentSub.Add(断面.境界ブロック_ブロック厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("基礎Co");
                    contentSub.Add(断面.境界ブロック_基礎Co厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("砕石");
                    contentSub.Add(断面.境界ブロック_砕石厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add(endChar);
                    content.Add(contentSub);
                }
                else if (断面.路面状況CODE == (int)CommonConst.路面状況.街渠 && 断面.街渠_ブロックCODE != -1) {
                    var contentSub = new List<string>();
                    contentSub.Add("構造図");
                    contentSub.Add(name + "-街渠");
                    contentSub.Add(名称Util.取付管_街渠ブロック名称(断面.街渠_ブロックCODE));
                    contentSub.Add((断面.掘削延長).ConvertMToMm());
                    contentSub.Add("150");
                    contentSub.Add("150");
                    contentSub.Add(splitChar);
                    contentSub.Add(断面.街渠_後厚.ConvertMToMm());
                    contentSub.Add(断面.街渠_前厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("調整Co");
                    contentSub.Add(断面.街渠_調整Co厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("砕石");
                    contentSub.Add(断面.街渠_砕石厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add(endChar);
                    content.Add(contentSub);
                }
                else if (断面.路面状況CODE == (int)CommonConst.路面状況.歩道止石 && 断面.歩道止石_ブロックCODE != -1) {
                    var contentSub = new List<string>();
                    contentSub.Add("構造図");
                    contentSub.Add(name + "-歩道止石");
                    contentSub.Add(名称Util.取付管_歩道止石ブロック名称(断面.歩道止石_ブロックCODE));
                    contentSub.Add(断面.掘削延長.ConvertMToMm());
                    contentSub.Add("ﾌﾞﾛｯｸ");
                    contentSub.Add(断面.歩道止石_ブロック厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("基礎Co");
                    contentSub.Add(断面.歩道止石_基礎Co厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("砕石");
                    contentSub.Add(断面.歩道止石_砕石厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add(endChar);
                    content.Add(contentSub);
                }
                else if (断面.路面状況CODE == (int)CommonConst.路面状況.植栽ブロック && 断面.植栽ブロック_ブロックCODE != -1) {
                    var contentSub = new List<string>();
                    contentSub.Add("構造図");
                    contentSub.Add(name + "-植栽ﾌﾞﾛｯｸ");
                    contentSub.Add(名称Util.取付管_植栽ブロック名称(断面.植栽ブロック_ブロックCODE));
                    contentSub.Add(断面.掘削延長.ConvertMToMm());
                    contentSub.Add("ﾌﾞﾛｯｸ");
                    contentSub.Add(断面.植栽ブロック_ブロック厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("基礎Co");
                    contentSub.Add(断面.植栽ブロック_基礎Co厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("砕石");
                    contentSub.Add(断面.植栽ブロック_砕石厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add(endChar);
                    content.Add(contentSub);
                }
                else if (断面.路面状況CODE == (int)CommonConst.路面状況.L形側溝 && 断面.L形側溝_ブロックCODE != -1) {
                    var contentSub = new List<string>();
                    contentSub.Add("構造図");
                    contentSub.Add(name + "-L形側溝");
                    contentSub.Add(名称Util.取付管_L形側溝ブロック名称(断面.L形側溝_ブロックCODE));
                    contentSub.Add(断面.掘削延長.ConvertMToMm());
                    contentSub.Add("ﾌﾞﾛｯｸ");
                    contentSub.Add(断面.L形側溝_ブロック厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("基礎Co");
                    contentSub.Add(断面.L形側溝_基礎Co厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("砕石");
                    contentSub.Add(断面.L形側溝_砕石厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add(endChar);
                    content.Add(contentSub);
                }
                else if (断面.路面状況CODE == (int)CommonConst.路面状況.U字溝) {
                    var contentSub = new List<string>();
                    contentSub.Add("構造図");
                    contentSub.Add(name + "-U字溝");
                    contentSub.Add("U字溝");
                    contentSub.Add(断面.掘削延長.ConvertMToMm());
                    contentSub.Add("U字溝厚");
                    contentSub.Add(断面.U字溝_U字構厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("内空幅");
                    contentSub.Add(断面.U字溝_内空幅.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("内空高");
                    contentSub.Add(断面.U字溝_内空高.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("基礎Co");
                    contentSub.Add(断面.U字溝_基礎Co厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add("砕石");
                    contentSub.Add(断面.U字溝_砕石厚.ConvertMToMm());
                    contentSub.Add(splitChar);
                    contentSub.Add(endChar);
                    content.Add(contentSub);
                }

            }
            return content;
        }

        #region　復旧タイプ毎の舗装構成図の作成
        /// <summary>
        /// 復旧タイプ毎の舗装構成を作成する
        /// </summary>
        /// <param name="舗装構成"></param>
        /// <param name="復旧タイプCODE"></param>
        /// <param name="list"></param>
        /// <param name="subList1"></param>
        /// <param name="subList2"></param>
        /// <param name="subList3"></param>
        private void Create復旧タイプ別舗装構成(舗装構成ViewModel 舗装構成, int 復旧タイプCODE, List<List<string>> list,List<string> subList1,List<string> subList2,List<string> subList3) {
            switch (復旧タイプCODE) {
                // A0 gives one composite row. Cell order: the shared header cells, "(仮復旧+本復旧)",
                // "A", "仮復旧" with its 路盤先行なし layers and "##", then "本復旧" with all its layers, "##"
                // and "###".
                case (int)復旧タイプContent.A0:
                    subList1.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_合成図);
                    subList1.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList1.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    list.Add(subList1);
                    break;
                // A1 differs from A0 in two ways: it uses the 路盤先行あり 仮復旧 structure, and it leaves
                // the 路盤 layers out of the 本復旧 block.
                case (int)復旧タイプContent.A1:
                     subList1.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_合成図);
                    subList1.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList1.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧, true));
                    subList1.Add(endChar2);
                    list.Add(subList1);
                    break;
                // B0 is the only type that writes a single "本復旧(即日復旧)" row; every 人孔補修工機械 model
                // arrives here.
                case (int)復旧タイプContent.B0:
                    subList1.Add("(本復旧(即日復旧))");
                    subList1.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("本復旧(即日復旧)", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    list.Add(subList1);
                    break;
                // B1 gives two single rows: 仮復旧止 from the 路盤先行なし structure, and 本復旧 in full. B2
                // below swaps in 路盤先行あり and drops 本復旧's 路盤 layers.
                case (int)復旧タイプContent.B1:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                case (int)復旧タイプContent.B2:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧, true));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // C0 and C1 give three rows (仮復旧, 委託復旧 and 本復旧) and differ only in which 仮復旧
                // structure they use. C2 keeps just 委託復旧 and 本復旧.
                case (int)復旧タイプContent.C0:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(this.Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                case (int)復旧タイプContent.C1:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(this.Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                case (int)復旧タイプContent.C2:
                    subList1.Add("(委託復旧)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList2.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // D and E put 現況 in its own single row and the 仮復旧+本復旧 pair in a composite row, so
                // their rows carry figure types "B" and "A". E also drops 本復旧's 路盤 layers.
                case (int)復旧タイプContent.D:
                    subList1.Add("(現況)");
                    subList2.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_合成図);
                    subList1.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList2.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                case (int)復旧タイプContent.E:
                    subList1.Add("(現況)");
                    subList2.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_合成図);
                    subList1.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList2.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧, true));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // F gives 現況 and the full 本復旧 as two single rows.
                case (int)復旧タイプContent.F:
                    subList1.Add("(現況)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList2.AddRange(this.Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // G0, G1 and G2 end with 現況 rather than 本復旧, and G2 omits the 仮復旧 row.
                case (int)復旧タイプContent.G0:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(this.Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                case (int)復旧タイプContent.G1:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(this.Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                case (int)復旧タイプContent.G2:
                    subList1.Add("(委託復旧)");
                    subList2.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList2.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // H0 and H1 give 仮復旧止 and 現況 and differ only in the 仮復旧 structure used.
                case (int)復旧タイプContent.H0:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                case (int)復旧タイプContent.H1:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(this.Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(this.Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
            }
        }
        #endregion
    }
}
