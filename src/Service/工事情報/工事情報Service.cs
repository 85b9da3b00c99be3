/*
 * Supplies the construction-information screen with combo data and its initial view model, loaded
 * from the Dao or filled with sample values when no work name is set. It also resets the report
 * texts and looks up the customer-service manager. The current settings can be saved as a
 * tab-separated Shift_JIS defaults file.
 */
using 精算システム_維持補修.Dao.工事情報;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace 精算システム_維持補修.Service.工事情報
{
    public class 工事情報Service : BaseService
    {
        /// <summary>
        /// The path is fixed once per process, from AppConfig.DefDirPath with "初期設定.txt" appended
        /// directly, so that value must end with a separator.
        /// </summary>
        private readonly static string デフォルト設定のファイルパス = AppConfig.DefDirPath + "初期設定.txt";
        private 工事情報Dao _工事情報Dao = new 工事情報Dao();

        /// <summary>
        /// The work-number and 舗装版破砕工 combos both come from ComboBoxUtil.ListConvertToDic, under
        /// codes C001 and C002, and differ only in the flag passed.
        /// </summary>
        public Dictionary<int, string> Create工事番号ComboBoxData()
        {
            return ComboBoxUtil.ListConvertToDic("C001", true);
        }

        public Dictionary<int, string> Create舗装版破砕工ComboBoxData()
        {
            return ComboBoxUtil.ListConvertToDic("C002", false);
        }

        private 工事情報ViewModel BindToViewModel(工事情報EntityDataModel edm)
        {
            return new 工事情報ViewModel(edm);
        }

        /// <summary>
        /// When 工事名 equals the unset marker, the database is not read. Sample values are returned
        /// instead, with dates "0" and 工事番号 -1, which makes the Excel services print an empty 出張所.
        /// </summary>
        public 工事情報ViewModel GetData()
        {
            if(AppConfig.工事名.Equals(AppConfig.工事名未設定))
            {
                return new 工事情報ViewModel()
                {
                    工事番号 = -1,
                    工期_着手_令和年 = "0",
                    工期_着手_月 = "0",
                    工期_着手_日 = "0",
                    工期_完了_令和年 = "0",
                    工期_完了_月 = "0",
                    工期_完了_日 = "0",
                    施工会社名 = "○×建設株式会社",
                    会社住所1 = "東京都△△区××三丁目八番20号",
                    代表者名 = "□□□□□□□□□",
                    電話番号 = "03-1234-5678",
                    完了届一行目項目名1 = "本管補修",
                    完了届一行目項目名2 = "取付管補修",
                    完了届一行目項目名3 = "内面被覆",
                    完了届一行目項目名4 = "汚水(上部)ます",
                    完了届一行目項目名5 = "人孔上部",
                    完了届一行目項目名6 = "陥没調査",
                    完了届一行目項目名7 = "空洞調査",
                    完了届一行目項目名8 = "その他",
                    完了届備考2 = "空洞調査・その他（　　　　　　　　　　）　　　　　　　　　　　　　　　か所",
                    完了届備考4 = "内径(幅)　　　　mm・幅         m・延長         m・深　　　　　m",
                    会社番号 = "1234",
                    埋戻工の選択 = 1,
                    本管埋戻工の選択 = 1,
                    改良土運搬工の選択 = 1,
                    発生土運搬工の選択 = 1,
                    舗装版破砕工_仮復旧CODE_ます補修工取付管補修 = 0,
                    舗装版破砕工_仮復旧CODE_本管補修工 = 2,
                    舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 = 0,
                    舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 = 0,
                    舗装版破砕工_本復旧CODE = 2,
                    路床掘削 = 3,
                    路盤砕石掘削 = 3,
                    路盤遮断砂掘削 = 3,
                    本管路床掘削 = 2,
                    選任届_令和年="0",
                    選任届_月="0",
                    選任届_日="0",
                    メンテ代表理事 = "山田 太郎",
                    報告書表示タイプ_代表取締役 = true,
                };
            }
            else
            {
                // If no saved record exists, an empty view model is returned that carries only its
                // constructor defaults.
                var edm = _工事情報Dao.Select工事情報();
                if (edm == null)
                {
                    return new 工事情報ViewModel();
                }
                return BindToViewModel(edm);
            }
        }

        private bool デフォルトファイルの存在チェック()
        {
            return File.Exists(デフォルト設定のファイルパス);
        }

        /// <summary>
        /// The passed view model is updated in place. If the Dao finds nothing, the office and
        /// manager fields stay unchanged.
        /// </summary>
        public void お客様サービス課長呼出(工事情報ViewModel 工事情報ViewModel)
        {
            //お客様サービス課長の情報を取ってくる
            var edm = _工事情報Dao.Selectお客様サービス課長情報(工事情報ViewModel.工事番号);
            if (edm != null)
            {
                工事情報ViewModel.下水道事務所 = edm.下水道事務所名;
                工事情報ViewModel.お客さまサービス課長 = edm.お客様サービス課長;
            }
        }

        /// <summary>
        /// Only the item names and 備考2 to 備考7 are reset; the check flags are left as they are. The
        /// same instance is returned.
        /// </summary>
        public 工事情報ViewModel 初期化(工事情報ViewModel viewModel)
        {
            viewModel.完了届一行目項目名1 = "本管補修";
            viewModel.完了届一行目項目名2 = "取付管補修";
            viewModel.完了届一行目項目名3 = "内面被覆";
            viewModel.完了届一行目項目名4 = "汚水(上部)ます";
            viewModel.完了届一行目項目名5 = "人孔上部";
            viewModel.完了届一行目項目名6 = "陥没調査";
            viewModel.完了届一行目項目名7 = "空洞調査";
            viewModel.完了届一行目項目名8 = "その他";
            viewModel.完了届備考2 = "空洞調査・その他（　　　　　　　　　　）　　　　　　　　　　　　　　　か所";
            viewModel.完了届備考3 = "";
            viewModel.完了届備考4 = "内径(幅)　　　　mm・幅         m・延長         m・深　　　　　m";
            viewModel.完了届備考5 = "";
            viewModel.完了届備考6 = "";
            viewModel.完了届備考7 = "";
            return viewModel;
        }

        /// <summary>
        /// The dictionary is built first and then written, replacing any existing defaults file.
        /// </summary>
        public void デフォルト登録(工事情報ViewModel viewModel)
        {
            var data = デフォルトデータ作成(viewModel);
            デフォルトデータファイル作成(data);
        }

        /// <summary>
        /// Each value is stored as a string. Flags become "1" or "0", except the 代表取締役 type, which
        /// is inverted: true is saved as "0". Dictionary.Add throws ArgumentException on a
        /// duplicate key.
        /// </summary>
        private Dictionary<string, string> デフォルトデータ作成(工事情報ViewModel viewModel)
        {
            var data = new Dictionary<string, string>();
            data.Add("主たる施工区分", viewModel.主たる施工区分.ConvertToString());
            data.Add("主たる単価区分", viewModel.主たる単価区分.ConvertToString());

            data.Add("会社番号", viewModel.会社番号);
            data.Add("施工会社名", viewModel.施工会社名);
            data.Add("会社住所", viewModel.会社住所1);
            data.Add("会社住所２", viewModel.会社住所2);
            data.Add("代表者名", viewModel.代表者名);
            data.Add("電話番号", viewModel.電話番号);
            data.Add("担当者", viewModel.担当者);

            data.Add("埋戻工", viewModel.埋戻工の選択.ToString());
            data.Add("本管埋戻工", viewModel.本管埋戻工の選択.ToString());
            data.Add("改良土運搬工", viewModel.改良土運搬工の選択.ToString());
            data.Add("発生土運搬工", viewModel.発生土運搬工の選択.ToString());
            // These four transport keys are always written with empty values.
            data.Add("路盤材運搬工", "");
            data.Add("アスコン運搬工", "");
            data.Add("無筋ＣＯ運搬工", "");
            data.Add("有筋ＣＯ運搬工", "");

            data.Add("舗装版破砕工1", viewModel.舗装版破砕工_仮復旧CODE_ます補修工取付管補修.ToString());
            data.Add("舗装版破砕工2", viewModel.舗装版破砕工_仮復旧CODE_本管補修工.ToString());
            data.Add("舗装版破砕工3", viewModel.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.ToString());
            data.Add("舗装版破砕工4", viewModel.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.ToString());
            data.Add("舗装版破砕工5", viewModel.舗装版破砕工_本復旧CODE.ToString());

            data.Add("舗装版破砕工2_CK", viewModel.舗装版破砕工_仮復旧_本管補修工_補助工法 ? "1" : "0");
            data.Add("舗装版破砕工3_CK", viewModel.舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 ? "1" : "0");
            data.Add("舗装版破砕工4_CK", viewModel.舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法  ? "1" : "0");
            data.Add("舗装版破砕工5_CK", viewModel.舗装版破砕工_本復旧_補助工法 ? "1" : "0");

            data.Add("路床掘削", viewModel.路床掘削.ToString());
            data.Add("路盤砕石掘削", viewModel.路盤砕石掘削.ToString());
            data.Add("路盤遮断砂掘削", viewModel.路盤遮断砂掘削.ToString());
            data.Add("本管路床掘削", viewModel.本管路床掘削.ToString());

            //特記仕様
            data.Add("完了届備考2", viewModel.完了届備考2);
            data.Add("完了届備考3", viewModel.完了届備考3);
            data.Add("完了届備考4", viewModel.完了届備考4);
            data.Add("完了届備考5", viewModel.完了届備考5);
            data.Add("完了届備考6", viewModel.完了届備考6);
            data.Add("完了届備考7", viewModel.完了届備考7);
            data.Add("完了届丸付1", viewModel.完了届一行目項目名1);
            data.Add("完了届丸付2", viewModel.完了届一行目項目名2);
            data.Add("完了届丸付3", viewModel.完了届一行目項目名3);
            data.Add("完了届丸付4", viewModel.完了届一行目項目名4);
            data.Add("完了届丸付5", viewModel.完了届一行目項目名5);
            data.Add("完了届丸付6", viewModel.完了届一行目項目名6);
            data.Add("完了届丸付7", viewModel.完了届一行目項目名7);
            data.Add("完了届丸付8", viewModel.完了届一行目項目名8);
            data.Add("完了届丸付check1", viewModel.完了届一行目項目チェック1 ? "1" : "0");
            data.Add("完了届丸付check2", viewModel.完了届一行目項目チェック2 ? "1" : "0");
            data.Add("完了届丸付check3", viewModel.完了届一行目項目チェック3 ? "1" : "0");
            data.Add("完了届丸付check4", viewModel.完了届一行目項目チェック4 ? "1" : "0");
            data.Add("完了届丸付check5", viewModel.完了届一行目項目チェック5 ? "1" : "0");
            data.Add("完了届丸付check6", viewModel.完了届一行目項目チェック6 ? "1" : "0");
            data.Add("完了届丸付check7", viewModel.完了届一行目項目チェック7 ? "1" : "0");
            data.Add("完了届丸付check8", viewModel.完了届一行目項目チェック8 ? "1" : "0");
            //特記仕様終わり
            data.Add("メンテの代表理事", viewModel.メンテ代表理事);
            data.Add("現場管理者", viewModel.現場管理者);
            data.Add("内訳書の代表取締役タイプ", viewModel.報告書表示タイプ_代表取締役 ? "0" : "1");

            // Convert.ToInt32 on a bool gives 1 or 0, so these keys also hold "1" or "0".
            data.Add("改良土運搬工小菅は使用が不可", Convert.ToInt32(viewModel.改良土運搬工の選択_小菅不可平和島使用).ToString());
            data.Add("発生土運搬工小菅は使用が不可", Convert.ToInt32(viewModel.発生土運搬工の選択_小菅不可平和島使用).ToString());

            //汚水上部ます打ち消し
            data.Add("汚水上部ます打ち消し", viewModel.汚水上部ます打ち消し ? "1" : "0");

            var cityOfficeDatas = DataStore.デフォルトデータから下水道事務所を取得();
            foreach(var data2 in cityOfficeDatas)
            {
                // Each office line must have at least six tab-separated columns, or indexing
                // throws IndexOutOfRangeException. Column 0 becomes the key and columns 1 to 5 are
                // rejoined with tabs. For example, "K\ta\tb\tc\td\te" becomes key K with value
                // "a\tb\tc\td\te". A key that repeats, or that matches one of the fixed keys
                // above, makes Add throw.
                var array = data2.Split('\t');
                data.Add(array[0], array[1]+"\t"+ array[2] + "\t" +array[3] + "\t" + array[4] + "\t" + array[5]);
            }
            return data;
        }

        private void デフォルトデータファイル作成(Dictionary<string,string> data)
        {
            // The file is written in Shift_JIS, so any reader of it must use the same encoding.
            var encode = Encoding.GetEncoding("Shift_JIS");
            // Passing false as the append flag truncates the file, so each save replaces the whole
            // defaults file.
            using (var sw = new StreamWriter(デフォルト設定のファイルパス, false, encode))
            {
                foreach (var line in data)
                {
                    // Each line is written as the key, a tab, then the value. Office values
                    // already contain tabs and so span several columns. The line order follows
                    // Dictionary enumeration, which is not contractually insertion order.
                    sw.WriteLine(line.Key+"\t"+line.Value);
                }
            }
        }
    }
}
