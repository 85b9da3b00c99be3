/*
 * Builds an attachment folder for one job: a copy of the job database, two Shift_JIS text files
 * filled from templates, and a unit-price database filled from the aggregated statement rows.
 * Create添付ファイル must run first. It loads the job information and the aggregated rows into fields
 * that every later method and the public getters read, derives the folder and file names, and then
 * runs the creation steps in a fixed order. Both text files come from templates in 添付ファイルテキスト
 * whose "<-name->" placeholders are replaced. The job file also gets per-input sections, built by
 * walking the saved input data by 計算タイプ with local helpers for depths, areas and lengths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Dao.添付ファイル作成;
using 精算システム_維持補修.Model.EntityDataModel.使用単価;
using 精算システム_維持補修.Model.ExcelModel.入力画面.完了届;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Service.陥没調査計算実行.計算実行;
using 精算システム_維持補修.Service.桝上部計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.添付ファイル作成
{
    public class 添付ファイル作成Service : BaseService
    {
        /// <summary>
        /// Supplies the aggregated statement rows. Totals are later looked up in them by Key, and
        /// priced lines are the rows that carry a 単価コード.
        /// </summary>
        private readonly 完了届内訳書出力Service _完了届内訳書出力Service = new 完了届内訳書出力Service();
        /// <summary>
        /// Used only to run the average-depth step on 取付管 and 本管 sections before their Cal_ depths
        /// are read.
        /// </summary>
        private readonly 取付管全体計算Service _取付管全体計算Service = new 取付管全体計算Service();
        /// <summary>
        /// Used only to run the average-depth step on the flattened 陥没調査 sections before their Cal_
        /// depths are read.
        /// </summary>
        private readonly 陥没調査_全体計算Service _陥没調査_全体計算Service = new 陥没調査_全体計算Service();
        private readonly 桝上部_即日仮復旧_計算実行Service _桝上部_即日仮復旧_計算実行Service = new 桝上部_即日仮復旧_計算実行Service();
        private readonly 添付ファイル作成Dao _添付ファイル作成Dao = new 添付ファイル作成Dao();
        /// <summary>
        /// Job state shared by all steps. These fields stay null until Create添付ファイル assigns them,
        /// so the getters and the private builders rely on it having run.
        /// </summary>
        private 工事情報ViewModel _工事情報;
        private string _folderPath;
        private string _工事FileName;
        private string _単価FileName;
        private List<完了届内訳書ExcelDataModel> _集計データ;

        public void Create添付ファイル()
        {
            // Loaded once per run. The text builders and the unit-price list all read these two
            // fields rather than loading again.
            _工事情報 = DataStore.工事情報_保存データ呼出();
            _集計データ = _完了届内訳書出力Service.Create添付ファイル用データ();

            _folderPath = $@"{AppConfig.データフォルダ()}\添付ファイル";
            string 工事ファイル名用工事名;
            // Chooses the number part of the file names. A 維補第号 with non-numeric characters, or
            // one of 1000000 or more, is used as written. Anything else is zero-padded to six
            // digits, so "123" becomes "000123" while "1234567" stays "1234567".
            if (_工事情報.維補第号.ContainsNonNumeric()) 工事ファイル名用工事名 = _工事情報.維補第号;
            else if (_工事情報.維補第号.ConvertToInt() >= 1000000) 工事ファイル名用工事名 = _工事情報.維補第号;
            else 工事ファイル名用工事名 = _工事情報.維補第号.ConvertToInt().ToString("D6");

            // Both names share a prefix and differ only in the K or T before ".txt". For prefix P
            // and number 123 they are "P_000123K.txt" and "P_000123T.txt".
            _工事FileName = $"{名称Util.工事番号名称(_工事情報.工事番号)}_{工事ファイル名用工事名}K.txt";
            _単価FileName = $"{名称Util.工事番号名称(_工事情報.工事番号)}_{工事ファイル名用工事名}T.txt";

            // The folder is created first because every later step writes into it. Create使用単価一覧
            // runs last and reads the same aggregated rows as the two text builders.
            Create添付ファイルDir();
            CopyDataFile();
            Create工事情報テキストファイル();
            Create単価情報テキストファイル();
            Create使用単価一覧();
        }

        /// <summary>
        /// Directory.CreateDirectory also creates absent parent folders; the Exists check only
        /// skips the call when the folder is already there.
        /// </summary>
        private void Create添付ファイルDir()
        {
            if (!Directory.Exists(_folderPath))
            {
                Directory.CreateDirectory(_folderPath);
            }
        }

        private void CopyDataFile()
        {
            var dataPath = $@"{AppConfig.データフォルダ()}\DB_工事データ.mdb";
            var converPath = $@"{_folderPath}\DB_工事データ.png";
            // The job database is copied under a .png name. Overwrite is true, so a repeated run
            // replaces the earlier copy instead of throwing.
            File.Copy(dataPath, converPath, true);
        }

        /// <summary>
        /// Copies the unit-price database into the attachment folder and hands one record per
        /// priced aggregated row to the Dao. It then renames the copy by replacing "mdb" with "png"
        /// in its path.
        /// </summary>
        private void Create使用単価一覧()
        {
            var dbPath = $@"{AppConfig.DefDirPath}Database\{AppConfig.使用単価DBName}";
            var copyPath = $@"{_folderPath}\{AppConfig.使用単価DBName}";
            File.Copy(dbPath, copyPath, true);

            List<使用単価EntityDataModel> dataList = new List<使用単価EntityDataModel>();
            // Only rows whose 単価コード is not null, empty or whitespace become records. Create単価情報
            // uses the same filter for its line list.
            foreach (var item in _集計データ.Where(a => !string.IsNullOrWhiteSpace(a.単価コード)))
            {
                // 数量 must hold at least one element, since Last throws on an empty sequence. 施工区分
                // has every 舗, 緊 and 迅 character removed, whereas the unit-price text file strips
                // only 舗.
                dataList.Add(new 使用単価EntityDataModel
                {
                    CIVILコード = 単価Util.CIVILコードの取得(item.単価コード),
                    年度 = $"R{AppConfig.元号数字}",
                    出張所 = 名称Util.工事番号名称(_工事情報.工事番号),
                    工事番号 = _工事情報.維補第号,
                    施工会社 = _工事情報.施工会社名,
                    会社番号 = _工事情報.会社番号,
                    数量_小数第三位 = item.数量.Last().ConvertToDecimal(),
                    清算値 = item.清算値,
                    数量_小数第一位 = item.合計.ConvertToDecimal(),
                    単価 = item.単価.ConvertToDecimal(),
                    金額 = item.金額.ConvertToDecimal(),
                    単価区分 = item.単価区分,
                    施工区分 = item.施工区分.Replace("舗", "").Replace("緊", "").Replace("迅", ""),
                    名称 = item.工種,
                    形状 = item.形状
                });
            }
            _添付ファイル作成Dao.Insert使用単価(dataList);
            // File.Move throws when the destination already exists, so a target left by an earlier
            // run is deleted first. Replace acts on the whole path string, so a name ending in
            // ".mdb" ends in ".png" afterwards.
            if (File.Exists($@"{_folderPath}\{AppConfig.使用単価DBName}".Replace("mdb", "png")))
            {
                File.Delete($@"{_folderPath}\{AppConfig.使用単価DBName}".Replace("mdb", "png"));
            }
            File.Move($@"{_folderPath}\{AppConfig.使用単価DBName}", $@"{_folderPath}\{AppConfig.使用単価DBName}".Replace("mdb", "png"));

        }

        private void Create工事情報テキストファイル()
        {
            string filePath = $@"{_folderPath}\{_工事FileName}";
            string text = Create工事情報();
            // Append is false, so an existing file of the same name is overwritten. The text is
            // written as Shift_JIS.
            using (var writer = new StreamWriter(filePath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                writer.Write(text);
            }
        }

        private void Create単価情報テキストファイル()
        {
            string filePath = $@"{_folderPath}\{_単価FileName}";
            string text = Create単価情報();
            using (var writer = new StreamWriter(filePath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                writer.Write(text);
            }
        }

        /// <summary>
        /// Fills the job-information template. StringBuilder.Replace changes every occurrence of a
        /// placeholder, and a null replacement removes the placeholder, so a total absent from the
        /// aggregated rows leaves that field empty.
        /// </summary>
        private string Create工事情報()
        {
            // Date and time both come from this one DateTime.Now value, so they cannot straddle a
            // change of minute or day.
            DateTime now = DateTime.Now;
            var sbText = new StringBuilder(添付ファイルテキスト.工事情報, 1024);
            sbText.Replace("<-送付日付->", now.ToString("yyyy/MM/dd"));
            sbText.Replace("<-送付時間->", now.ToString("HH:mm"));
            sbText.Replace("<-年度->", $"R{AppConfig.元号数字}");
            sbText.Replace("<-出張所->", 名称Util.工事番号名称(_工事情報.工事番号));
            sbText.Replace("<-工事番号->", _工事情報.維補第号);
            sbText.Replace("<-施工場所1->", _工事情報.施工場所1);
            sbText.Replace("<-施工場所2->", _工事情報.施工場所2);
            // Years are converted by adding 2018, so 令和5 becomes 2023. Month and day are inserted
            // unpadded, so 5 and 3 give "2023/5/3".
            sbText.Replace("<-選任届年月日->", $"{和暦を西暦に変換(_工事情報.選任届_令和年)}/{_工事情報.選任届_月}/{_工事情報.選任届_日}");
            sbText.Replace("<-着手年月日->", $"{和暦を西暦に変換(_工事情報.工期_着手_令和年)}/{_工事情報.工期_着手_月}/{_工事情報.工期_着手_日}");
            sbText.Replace("<-完了年月日->", $"{和暦を西暦に変換(_工事情報.工期_完了_令和年)}/{_工事情報.工期_完了_月}/{_工事情報.工期_完了_日}");
            sbText.Replace("<-主たる単価区分->", 名称Util.単価区分名の取得(_工事情報.主たる単価区分));
            // Any value other than 施工区分.昼間 is written as night work.
            sbText.Replace("<-主たる施工分->", _工事情報.主たる施工区分 == (int)CommonConst.施工区分.昼間 ? "昼間工事" : "夜間工事");
            // Written as ◯ when the flag is true and as × otherwise.
            sbText.Replace("<-他企業復旧調整費を使用する->", _工事情報.他企業復旧調整費を使用する ? "◯" : "×");
            sbText.Replace("<-施工会社名->", _工事情報.施工会社名);
            sbText.Replace("<-会社番号->", _工事情報.会社番号);
            sbText.Replace("<-会社住所1->", _工事情報.会社住所1);
            sbText.Replace("<-会社住所2->", _工事情報.会社住所2);
            sbText.Replace("<-代表者名->", _工事情報.代表者名);
            sbText.Replace("<-電話番号->", _工事情報.電話番号);
            sbText.Replace("<-担当者->", _工事情報.担当者);
            sbText.Replace("<-現場管理者->", _工事情報.現場管理者);
            // Totals are found by Key. FirstOrDefault yields null when no row has that key, and
            // the matching placeholder is then removed.
            string 共通費以外 = _集計データ.Where(a => a.Key == "小計_共通費以外").Select(a => a.金額).FirstOrDefault();
            string 共通費 = _集計データ.Where(a => a.Key == "小計_共通費").Select(a => a.金額).FirstOrDefault();
            string 合計 = _集計データ.Where(a => a.Key == "合計").Select(a => a.金額).FirstOrDefault();
            sbText.Replace("<-共通仮設費を除く金額->", 共通費以外);
            sbText.Replace("<-共通仮設費金額->", 共通費);
            sbText.Replace("<-消費税相当額->", _集計データ.Where(a => a.Key == "消費税相当額").Select(a => a.金額).FirstOrDefault());
            sbText.Replace("<-合計金額->", 合計);
            sbText.Replace("<-元ファイル名->", AppConfig.工事名);

            // 工事内容
            var 工事内容Num = 1;
            // Fills at most two 工事内容 slots in input order, because the loop breaks once the
            // counter reaches 3. Only the six types below take a slot; ます上部補修工, 内面被覆 and any other
            // type are passed over. With inputs 舗装集計, 内面被覆 and 桝取付_本管更正, the slots become "舗装集計"
            // and "本管". A slot with no matching input keeps its placeholder text.
            foreach ((var item, int index) in DataStore.入力情報_保存データ呼出().Select((value, index) => (value, index)))
            {
                if (工事内容Num == 3) break;
                if (item.Value.計算タイプ == CommonConst.計算タイプ.桝取付_本管更正)
                {
                    sbText.Replace($"<-工事内容{工事内容Num}->", "本管");
                    工事内容Num += 1;
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                {
                    sbText.Replace($"<-工事内容{工事内容Num}->", "舗装集計");
                    工事内容Num += 1;
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.本復旧単独)
                {
                    sbText.Replace($"<-工事内容{工事内容Num}->", "本復旧単独");
                    工事内容Num += 1;
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
                {
                    sbText.Replace($"<-工事内容{工事内容Num}->", "陥没空洞調査");
                    工事内容Num += 1;
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工開削)
                {
                    sbText.Replace($"<-工事内容{工事内容Num}->", $"人孔上部(開削)");
                    工事内容Num += 1;
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工機械)
                {
                    sbText.Replace($"<-工事内容{工事内容Num}->", $"人孔上部(機械)");
                    工事内容Num += 1;
                }

            }

            // The traffic guard counts are written as "0.0" whatever the input holds.
            sbText.Replace("<-交通誘導員A->", "0.0");
            sbText.Replace("<-交通誘導員B->", "0.0");
            // The whole section block is built by Createます本復旧情報 and inserted at this single
            // placeholder.
            sbText.Replace("<-ます本復旧情報->", Createます本復旧情報());

            return sbText.ToString();
        }

        /// <summary>
        /// Concatenates one section per saved input, or per row within an input, in input order.
        /// Each section type keeps its own counter, and a line break goes before a section only
        /// when that type's counter is 2 or more. The first section of each type therefore follows
        /// the previous text directly. Pavement sections use no counter and no line break.
        /// </summary>
        private string Createます本復旧情報()
        {
            var すsbText = new StringBuilder($"", 1024);
            int ますNum = 1;
            int 陥没調査Num = 1;
            int 桝上部Num = 1;
            int 人孔補修工開削Num = 1;
            int 人孔補修工機械Num = 1;


            foreach ((var item, int index) in DataStore.入力情報_保存データ呼出().Select((value, index) => (value, index)))
            {
                //桝
                if (item.Value.計算タイプ == CommonConst.計算タイプ.桝取付_本管更正)
                {
                    // The 桝 section is the first one whose 路面状況CODE matches 桝_路面状況.桝. The new 桝
                    // master row is looked up by 桝_新設桝CODE.
                    var vm桝断面 = item.Value.桝取本入力.桝断面List.FirstOrDefault(a => a.路面状況CODE == CommonConst.桝_路面状況.桝.GetHashCode());
                    var 桝DataModel = CacheDataStore.桝List.Where(a => a.ID == item.Value.桝取本入力.桝_新設桝CODE).FirstOrDefault();
                    // With no matching master row, the depth is "0.0" and the type is empty. With
                    // no matching section, 掘削深 is empty.
                    var ます深Value = 桝DataModel == null ? "0.0" : 桝DataModel.桝深.ToString("0.0");
                    var ます種類 = 桝DataModel == null ? "" : $"{桝DataModel.名称} {ます深Value}";
                    var 掘削深 = vm桝断面 == null ? "" : vm桝断面.掘削深;
                    // 取付管延長 adds all 桝 section lengths to all 取付管 section lengths, for example 1.2
                    // + (3.5 + 2.0) = 6.7. 本管延長 sums the 本管 sections only.
                    var 取付管延長 = item.Value.桝取本入力.桝断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum()
                        + item.Value.桝取本入力.取付管断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum();
                    var 本管延長 = item.Value.桝取本入力.本管断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum();

                    var sbSect = new StringBuilder(添付ファイルテキスト.ます情報, 512);
                    if (ますNum >= 2) すsbText.Append(Environment.NewLine);
                    sbSect.Replace("<-ますNum->", ますNum.ToString());
                    sbSect.Replace("<-ます種類->", ます種類);
                    sbSect.Replace("<-ます掘削深->", 掘削深);
                    // The second argument is true only when 施工単価使用CODE equals 1.
                    sbSect.Replace("<-取付管種類->", 取付管Util.取付管名称の取得(item.Value.桝取本入力.新設取付管CODE, item.Value.桝取本入力.施工単価使用CODE == 1));
                    sbSect.Replace("<-取付管平均掘削深->", 平均掘削深の計算(item.Value.桝取本入力.取付管断面List));
                    sbSect.Replace("<-取付管延長->", 取付管延長.ConvertTo3DP_Str_計算用());
                    sbSect.Replace("<-本管種類->", 本管Util.管名称の取得(item.Value.桝取本入力.本管_新設本管CODE));
                    sbSect.Replace("<-本管平均掘削深->", 平均掘削深の計算(item.Value.桝取本入力.本管断面List));
                    sbSect.Replace("<-本管延長->", 本管延長.ConvertTo3DP_Str_計算用());

                    すsbText.Append(sbSect.ToString());
                    ますNum += 1;
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.舗装集計)
                {
                    // 舗装集計
                    if (item.Value.舗装集計入力.舗装集計計算実行vm != null)
                    {
                        // 計算DataList and 舗装集計入力DataModelList are paired by position, so the input
                        // list must have at least as many rows as the calculation list. An area
                        // type absent from 計算諸元List gives null, and that placeholder is then
                        // removed.
                        foreach ((var value舗装集計, int index舗装集計) in item.Value.舗装集計入力.舗装集計計算実行vm.計算DataList.Select((value, index) => (value, index)))
                        {
                            var 舗装番号 = item.Value.舗装集計入力.舗装集計入力DataModelList[index舗装集計].舗装構成.舗装識別番号;
                            var 地区名 = item.Value.舗装集計入力.舗装集計入力DataModelList[index舗装集計].舗装構成.地区名;
                            var 舗装名称 = item.Value.舗装集計入力.舗装集計入力DataModelList[index舗装集計].舗装構成.舗装名称;
                            var 仮復旧面積 = value舗装集計.計算諸元List.Where(a => a.タイプ == "仮復旧面積合計"
                            ).Select(a => a.計算値).FirstOrDefault();
                            var 本復旧面積 = value舗装集計.計算諸元List.Where(a => a.タイプ == "舗装面積合計"
                            ).Select(a => a.計算値).FirstOrDefault();

                            var sbSect = new StringBuilder(添付ファイルテキスト.本復旧情報, 512);
                            sbSect.Replace("<-舗装番号->", 舗装番号);
                            sbSect.Replace("<-地区名->", 地区名);
                            sbSect.Replace("<-舗装名称->", 舗装名称);
                            sbSect.Replace("<-仮復旧面積->", 仮復旧面積);
                            sbSect.Replace("<-本復旧面積->", 本復旧面積);
                            すsbText.Append(sbSect.ToString());
                        }
                    }

                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.本復旧単独)
                {
                    // 舗装集計
                    if (item.Value.本復旧単独入力.舗装集計計算実行vm != null)
                    {
                        // Same pairing and placeholder handling as the 舗装集計 branch, reading from
                        // 本復旧単独入力.
                        foreach ((var value舗装集計, int index舗装集計) in item.Value.本復旧単独入力.舗装集計計算実行vm.計算DataList.Select((value, index) => (value, index)))
                        {
                            var 舗装番号 = item.Value.本復旧単独入力.舗装集計入力DataModelList[index舗装集計].舗装構成.舗装識別番号;
                            var 地区名 = item.Value.本復旧単独入力.舗装集計入力DataModelList[index舗装集計].舗装構成.地区名;
                            var 舗装名称 = item.Value.本復旧単独入力.舗装集計入力DataModelList[index舗装集計].舗装構成.舗装名称;
                            var 仮復旧面積 = value舗装集計.計算諸元List.Where(a => a.タイプ == "仮復旧面積合計"
                            ).Select(a => a.計算値).FirstOrDefault();
                            var 本復旧面積 = value舗装集計.計算諸元List.Where(a => a.タイプ == "舗装面積合計"
                            ).Select(a => a.計算値).FirstOrDefault();

                            var sbSect = new StringBuilder(添付ファイルテキスト.本復旧情報, 512);
                            sbSect.Replace("<-舗装番号->", 舗装番号);
                            sbSect.Replace("<-地区名->", 地区名);
                            sbSect.Replace("<-舗装名称->", 舗装名称);
                            sbSect.Replace("<-仮復旧面積->", 仮復旧面積);
                            sbSect.Replace("<-本復旧面積->", 本復旧面積);
                            すsbText.Append(sbSect.ToString());
                        }
                    }

                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
                {
                    // 陥没空洞調査
                    if (item.Value.陥没調査入力.計算実行vm != null)
                    {
                        // 陥没調査
                        var 掘削面積 = 陥没調査掘削面積の計算(item.Value.陥没調査入力);
                        // Both values come from the local helpers. No section is written when
                        // 計算実行vm is null.
                        var 掘削深 = 陥没調査掘削深の計算(item.Value.陥没調査入力);

                        var sbSect = new StringBuilder(添付ファイルテキスト.陥没調査情報, 512);
                        if (陥没調査Num >= 2) すsbText.Append(Environment.NewLine);
                        sbSect.Replace("<-陥没調査Num->", 陥没調査Num.ToString());
                        sbSect.Replace("<-陥没調査掘削面積->", 掘削面積);
                        sbSect.Replace("<-陥没調査掘削深->", 掘削深);

                        すsbText.Append(sbSect.ToString());
                        陥没調査Num += 1;
                    }

                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.ます上部補修工)
                {
                    // 桝上部
                    if (item.Value.桝上部入力.計算実行vm != null)
                    {
                        // Writes one section per 桝上部 input row, but only when 計算実行vm is set. 掘削深
                        // is cut off after three decimals, while the area is rounded at the fourth
                        // decimal.
                        foreach ((var value桝上部, int index桝上部) in item.Value.桝上部入力.桝上部入力DataModel.Select((value, index) => (value, index)))
                        {
                            var 掘削深 = value桝上部.掘削深.ConvertToDecimal().ConvertTo3DP_Str(
                                ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
                            var 掘削面積 = 桝上部掘削面積の計算(value桝上部);
                            var 桝種類名 = 桝上部桝種類名称の取得(value桝上部);

                            var sbSect = new StringBuilder(添付ファイルテキスト.桝上部情報, 512);
                            if (桝上部Num >= 2) すsbText.Append(Environment.NewLine);
                            sbSect.Replace("<-桝上部Num->", 桝上部Num.ToString());
                            sbSect.Replace("<-桝上部桝種類->", 桝種類名);
                            sbSect.Replace("<-桝上部掘削深->", 掘削深);
                            sbSect.Replace("<-桝上部掘削面積->", 掘削面積);

                            すsbText.Append(sbSect.ToString());
                            桝上部Num += 1;
                        }
                    }
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.内面被覆)
                {
                    // 内面被覆工
                    foreach ((var value内面被覆, int index内面被覆) in item.Value.内面被覆入力.内面被覆入力DataModel.Select((value, index) => (value, index)))
                    {
                        // 形成総延長
                        decimal 形成総延長 = 内面被覆総延長_形成(value内面被覆);
                        // 形成準備工
                        int 形成準備工 = 内面被覆準備工_形成(value内面被覆);
                        // 止水総延長
                        decimal 止水総延長 = 内面被覆総延長_止水(value内面被覆);
                        // 止水準備工
                        int 止水準備工 = 内面被覆準備工_止水(value内面被覆);
                        // 見出し
                        var sbセクション1 = new StringBuilder(添付ファイルテキスト.内面被覆情報_見出し, 512);
                        // 情報
                        var sbセクション2 = new StringBuilder(添付ファイルテキスト.内面被覆情報, 512);

                        // Unlike the other branches, this one does not check a calculation result
                        // for null. Nothing is appended for a row whose 形成 and 止水 totals and
                        // preparation counts are all zero. The heading is appended once for each
                        // row that has either method. decimal.ToString keeps the value's scale, so
                        // 12.50 prints as "12.50".
                        if (形成総延長 > 0 || 形成準備工 > 0)
                        {
                            // 工法があれば見出しを追加する
                            すsbText.Append(sbセクション1.ToString());
                            すsbText.Append(Environment.NewLine);
                            sbセクション2.Replace("<-内面被覆工法->", "本管形成工法");
                            sbセクション2.Replace("<-総延長->", 形成総延長.ToString());
                            sbセクション2.Replace("<-準備工->", 形成準備工.ToString());
                            すsbText.Append(sbセクション2.ToString());
                            // When both methods are present, the 止水 line follows the 形成 line after
                            // a line break, under the same heading.
                            if (止水総延長 > 0 || 止水準備工 > 0)
                            {
                                // A fresh builder is needed because the previous one already had
                                // its placeholders replaced.
                                sbセクション2 = new StringBuilder(添付ファイルテキスト.内面被覆情報, 512);
                                すsbText.Append(Environment.NewLine);
                                sbセクション2.Replace("<-内面被覆工法->", "本管止水工法");
                                sbセクション2.Replace("<-総延長->", 止水総延長.ToString());
                                sbセクション2.Replace("<-準備工->", 止水準備工.ToString());
                                すsbText.Append(sbセクション2.ToString());
                            }
                        }
                        // 形成情報がなく、止水情報だけの場合
                        else if (止水総延長 > 0 || 止水準備工 > 0)
                        {
                            すsbText.Append(sbセクション1.ToString());
                            すsbText.Append(Environment.NewLine);
                            sbセクション2.Replace("<-内面被覆工法->", "本管止水工法");
                            sbセクション2.Replace("<-総延長->", 止水総延長.ToString());
                            sbセクション2.Replace("<-準備工->", 止水準備工.ToString());
                            すsbText.Append(sbセクション2.ToString());

                        }

                    }

                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工開削)
                {
                    // 人孔上部_開削
                    if (item.Value.人孔補修工開削入力.人孔補修工開削計算vm != null)
                    {
                        // Writes one section per row when the calculation result exists. The depth
                        // is truncated after three decimals.
                        foreach ((var value人孔補修工開削, var index人孔補修工開削) in item.Value.人孔補修工開削入力.人孔補修工開削入力DataModel.Select((value, index) => (value, index)))
                        {
                            var 掘削深 = value人孔補修工開削.掘削深_m.ConvertToDecimal().ConvertTo3DP_Str(
                                ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
                            var 掘削面積 = 人孔補修工開削掘削面積の計算(value人孔補修工開削);

                            var sbSect = new StringBuilder(添付ファイルテキスト.人孔補修工開削情報, 512);
                            if (人孔補修工開削Num >= 2) すsbText.Append(Environment.NewLine);
                            sbSect.Replace("<-人孔補修工開削Num->", 人孔補修工開削Num.ToString());
                            sbSect.Replace("<-人孔開削掘削深->", 掘削深);
                            sbSect.Replace("<-人孔開削掘削面積->", 掘削面積);

                            すsbText.Append(sbSect.ToString());
                            人孔補修工開削Num += 1;
                        }
                    }
                }
                else if (item.Value.計算タイプ == CommonConst.計算タイプ.人孔補修工機械)
                {
                    // 人孔上部_機械
                    if (item.Value.人孔補修工機械入力.人孔補修工機械計算vm != null)
                    {
                        // 施工径 is truncated after three decimals in the same way. This section has
                        // no area.
                        foreach ((var value人孔補修工機械, var index人孔補修工機械) in item.Value.人孔補修工機械入力.人孔補修工機械入力DataModel.Select((value, index) => (value, index)))
                        {
                            var 施工径 = value人孔補修工機械.施工径_m.ConvertToDecimal().ConvertTo3DP_Str(
                                ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);

                            var sbSect = new StringBuilder(添付ファイルテキスト.人孔補修工機械情報, 512);
                            if (人孔補修工機械Num >= 2) すsbText.Append(Environment.NewLine);
                            sbSect.Replace("<-人孔補修工機械Num->", 人孔補修工機械Num.ToString());
                            sbSect.Replace("<-人孔機械施工径->", 施工径);

                            すsbText.Append(sbSect.ToString());
                            人孔補修工機械Num += 1;
                        }
                    }
                }
            }
            return すsbText.ToString();
        }

        /// <summary>
        /// The area is 面積計算 of 縦 and 横, minus the adjustment-block deduction, then cut after three
        /// decimals. CODE -1 means no block and a deduction of 0. Any other code must match a row
        /// in 人孔調整ブロックList, since First throws otherwise. The deduction is rounded half up to three
        /// decimals before it is subtracted.
        /// </summary>
        private string 人孔補修工開削掘削面積の計算(Model.ViewModel.人孔補修工開削.人孔補修工開削入力DataModel item)
        {
            decimal 掘削縦 = item.掘削縦_m.ConvertToDecimal();
            decimal 掘削横 = item.掘削横_m.ConvertToDecimal();
            decimal 控除面積 = item.調整ブロック1CODE == -1 ? 0 : CacheDataStore.人孔調整ブロックList.Where(a => a.ID.Equals(item.調整ブロック1CODE)).First().掘削_埋戻控除面積m2.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();

            return (計算Util.面積計算(掘削縦, 掘削横) - 控除面積).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
        }

        /// <summary>
        /// Returns 0 when the 桝種類 code has no master row. Codes 1, 2, 8 and 9 with L形こわしCODE 1 use
        /// (幅 − 0.6) × L形側溝_幅, for example (1.5 − 0.6) × 0.5 = 0.45. Otherwise, 補修範囲CODE ≤ 1
        /// subtracts 蓋控除面積 from 幅 × 延長, and 2 subtracts 異形塊控除面積. Any larger code leaves 0. The
        /// result is rounded at the fourth decimal.
        /// </summary>
        private string 桝上部掘削面積の計算(Model.ViewModel.桝上部入力.桝上部入力DataModel item)
        {
            var 掘削面積 = 0.0m;
            var masterData = CacheDataStore.桝上部補修桝一覧List.FirstOrDefault(a => a.桝種類_code.Equals(item.桝の種類CODE));
            if (masterData == null)
            {
                return 掘削面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            var 蓋控除面積 = masterData.蓋控除面積;
            var 異形塊控除面積 = masterData.異形塊控除面積;
            var 掘削幅 = item.掘削幅.ConvertToDecimal();
            var 掘削延長 = item.掘削延長.ConvertToDecimal();
            var L形側溝_幅 = item.L形側溝_幅.ConvertToDecimal();
            var 一側壁厚 = 0.6m;

            if ((item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9) && item.L形側溝_L形こわしCODE == 1)
            {
                掘削面積 = (掘削幅 - 一側壁厚) * L形側溝_幅;
            }
            else if (item.補修範囲CODE <= 1)
            {
                掘削面積 = 掘削幅 * 掘削延長 - 蓋控除面積;
            }
            else if (item.補修範囲CODE == 2)
            {
                掘削面積 = 掘削幅 * 掘削延長 - 異形塊控除面積;
            }

            return 掘削面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }

        /// <summary>
        /// Totals the 形成 length over 16 fields: diameters 250, 300, 350 and 400, each for 緊急 and
        /// 迅速, by day and by night.
        /// </summary>
        private decimal 内面被覆総延長_形成(Model.ViewModel.内面被覆入力.内面被覆入力DataModel item)
        {
            return
                item.形成_内径250_緊急_昼.ConvertToDecimal() +
                item.形成_内径250_緊急_夜.ConvertToDecimal() +
                item.形成_内径250_迅速_昼.ConvertToDecimal() +
                item.形成_内径250_迅速_夜.ConvertToDecimal() +
                item.形成_内径300_緊急_昼.ConvertToDecimal() +
                item.形成_内径300_緊急_夜.ConvertToDecimal() +
                item.形成_内径300_迅速_昼.ConvertToDecimal() +
                item.形成_内径300_迅速_夜.ConvertToDecimal() +
                item.形成_内径350_緊急_昼.ConvertToDecimal() +
                item.形成_内径350_緊急_夜.ConvertToDecimal() +
                item.形成_内径350_迅速_昼.ConvertToDecimal() +
                item.形成_内径350_迅速_夜.ConvertToDecimal() +
                item.形成_内径400_緊急_昼.ConvertToDecimal() +
                item.形成_内径400_緊急_夜.ConvertToDecimal() +
                item.形成_内径400_迅速_昼.ConvertToDecimal() +
                item.形成_内径400_迅速_夜.ConvertToDecimal();
        }

        /// <summary>
        /// Same 16-field sum, taken for 止水.
        /// </summary>
        private decimal 内面被覆総延長_止水(Model.ViewModel.内面被覆入力.内面被覆入力DataModel item)
        {
            return
                item.止水_内径250_緊急_昼.ConvertToDecimal() +
                item.止水_内径250_緊急_夜.ConvertToDecimal() +
                item.止水_内径250_迅速_昼.ConvertToDecimal() +
                item.止水_内径250_迅速_夜.ConvertToDecimal() +
                item.止水_内径300_緊急_昼.ConvertToDecimal() +
                item.止水_内径300_緊急_夜.ConvertToDecimal() +
                item.止水_内径300_迅速_昼.ConvertToDecimal() +
                item.止水_内径300_迅速_夜.ConvertToDecimal() +
                item.止水_内径350_緊急_昼.ConvertToDecimal() +
                item.止水_内径350_緊急_夜.ConvertToDecimal() +
                item.止水_内径350_迅速_昼.ConvertToDecimal() +
                item.止水_内径350_迅速_夜.ConvertToDecimal() +
                item.止水_内径400_緊急_昼.ConvertToDecimal() +
                item.止水_内径400_緊急_夜.ConvertToDecimal() +
                item.止水_内径400_迅速_昼.ConvertToDecimal() +
                item.止水_内径400_迅速_夜.ConvertToDecimal();
        }

        /// <summary>
        /// Counts 形成 preparation as integers over the four 緊急/迅速 day/night fields.
        /// </summary>
        private int 内面被覆準備工_形成(Model.ViewModel.内面被覆入力.内面被覆入力DataModel item)
        {
            return
                item.形成_準備工_緊急_昼.ConvertToInt() +
                item.形成_準備工_緊急_夜.ConvertToInt() +
                item.形成_準備工_迅速_昼.ConvertToInt() +
                item.形成_準備工_迅速_夜.ConvertToInt();
        }

        /// <summary>
        /// The 止水 count adds the four preparation fields and the eight 注入工 fields for 150 and 200,
        /// twelve fields in all.
        /// </summary>
        private int 内面被覆準備工_止水(Model.ViewModel.内面被覆入力.内面被覆入力DataModel item)
        {
            return
                item.止水_準備工_緊急_昼.ConvertToInt() +
                item.止水_準備工_緊急_夜.ConvertToInt() +
                item.止水_準備工_迅速_昼.ConvertToInt() +
                item.止水_準備工_迅速_夜.ConvertToInt() +
                item.止水_注入工150_緊急_昼.ConvertToInt() +
                item.止水_注入工150_緊急_夜.ConvertToInt() +
                item.止水_注入工150_迅速_昼.ConvertToInt() +
                item.止水_注入工150_迅速_夜.ConvertToInt() +
                item.止水_注入工200_緊急_昼.ConvertToInt() +
                item.止水_注入工200_緊急_夜.ConvertToInt() +
                item.止水_注入工200_迅速_昼.ConvertToInt() +
                item.止水_注入工200_迅速_夜.ConvertToInt();
        }

        /// <summary>
        /// Returns an empty string when the code has no master row.
        /// </summary>
        private string 桝上部桝種類名称の取得(Model.ViewModel.桝上部入力.桝上部入力DataModel item)
        {
            var masterData = CacheDataStore.桝上部補修桝一覧List.FirstOrDefault(a => a.桝種類_code.Equals(item.桝の種類CODE));
            if (masterData == null)
            {
                return string.Empty;
            }
            return masterData.桝種類;
        }

        /// <summary>
        /// Flattens the sections of all rows, runs the service's average-depth step, then reads the
        /// Cal_ depths. The result is first upstream + (last downstream − first upstream) × (length
        /// / 2) / length, which is the midpoint of the two ends when length is nonzero. For
        /// example, upstream 1.2, downstream 1.8 and length 10 give 1.2 + 0.6 × 5 / 10 = 1.5. The
        /// result is truncated after three decimals.
        /// </summary>
        private string 陥没調査掘削深の計算(陥没調査入力ViewModel 陥没調査入力)
        {
            try
            {
                List<陥没調査断面ViewModel> 陥没調査断面List = 陥没調査入力.陥没調査入力DataModel.SelectMany(a => a.断面List).ToList();
                _陥没調査_全体計算Service.平均掘削深の計算(陥没調査断面List);

                var 掘削延長 = 陥没調査断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum();
                var 総延長 = 陥没調査断面List.Any() ? (陥没調査断面List.Last().Cal_下流側掘削深.ConvertToDecimal() - 陥没調査断面List.First().Cal_上流側掘削深.ConvertToDecimal()) : 0;
                var 延長 = 掘削延長 / 2;
                // When the summed length is 0, the slope term is 0 and the result is the first
                // upstream depth.
                var 勾配 = 掘削延長 == 0 ? 0 : (総延長 * 延長 / 掘削延長);

                return (陥没調査断面List.First().Cal_上流側掘削深.ConvertToDecimal() + 勾配).ConvertTo3DP_Str(
                    ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
            }
            catch (Exception)
            {
                // Any exception, including First on an empty section list, yields "0.000".
                return "0.000";
            }
        }

        /// <summary>
        /// Sums 面積計算 of width and length over every section of every row, then rounds at the fourth
        /// decimal.
        /// </summary>
        private string 陥没調査掘削面積の計算(陥没調査入力ViewModel 陥没調査入力)
        {
            var 掘削面積 = 0m;
            foreach (var item in 陥没調査入力.陥没調査入力DataModel)
            {
                var 掘削幅 = item.陥没調査_掘削幅.ConvertToDecimal();
                foreach (var 断面 in item.断面List)
                {
                    decimal 計算掘削幅 = 0;
                    // A blank section width takes the running width. That width starts as the
                    // row's 陥没調査_掘削幅 and becomes each non-blank section width seen after it. With
                    // row width 1.0 and section widths "", "1.2", "", the widths used are 1.0, 1.2
                    // and 1.2. The running width resets for each row.
                    if (string.IsNullOrWhiteSpace(断面.掘削幅))
                    {
                        計算掘削幅 = 掘削幅.ConvertTo3DP_計算用();
                    }
                    else
                    {
                        計算掘削幅 = 断面.掘削幅.ConvertTo3DP_計算用();
                        掘削幅 = 断面.掘削幅.ConvertTo3DP_計算用();
                    }
                    掘削面積 += 計算Util.面積計算(計算掘削幅, 断面.掘削延長.ConvertTo3DP_計算用());
                }
            }
            return 掘削面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }

        /// <summary>
        /// Uses the same midpoint formula as 陥没調査掘削深の計算, applied to 取付管 or 本管 sections. Null or
        /// empty input returns "0", and exceptions are not caught.
        /// </summary>
        private string 平均掘削深の計算<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            if (dataList == null || !dataList.Any())
            {
                return "0";
            }
            // This call must come before the Cal_ depths are read below.
            _取付管全体計算Service.平均掘削深の計算(dataList);

            var 掘削延長 = dataList.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum();
            var 総延長 = dataList.Any() ? (dataList.Last().Cal_下流側掘削深.ConvertToDecimal() - dataList.First().Cal_上流側掘削深.ConvertToDecimal()) : 0;
            var 延長 = 掘削延長 / 2;
            var 勾配 = 掘削延長 == 0 ? 0 : (総延長 * 延長 / 掘削延長);

            return (dataList.First().Cal_上流側掘削深.ConvertToDecimal() + 勾配).ConvertTo3DP_Str(
                    ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
        }

        /// <summary>
        /// Adds 2018 to the 令和 year, so "6" becomes "2024".
        /// </summary>
        private string 和暦を西暦に変換(string 令和年)
        {
            return (令和年.ConvertToInt() + 2018).ToString();
        }

        /// <summary>
        /// Fills the unit-price template in three parts: first year, office and job number, then
        /// one tab-separated line per priced row, then five totals found by Key.
        /// </summary>
        private string Create単価情報()
        {
            var sbText = new StringBuilder(添付ファイルテキスト.単価情報, 1024);
            sbText.Replace("<-年度->", $"R{AppConfig.元号数字}");
            sbText.Replace("<-出張所->", 名称Util.工事番号名称(_工事情報.工事番号));
            sbText.Replace("<-工事番号->", _工事情報.維補第号);
            var sbSect = new StringBuilder();
            foreach (var item in _集計データ.Where(a => !string.IsNullOrWhiteSpace(a.単価コード)))
            {
                // Field order is 単価コード, 単位, 合計, 単価, 金額, 単価区分, 施工区分 with 舗 removed, 工種 and 形状.
                // AppendLine ends every line with a line break, the last one included.
                sbSect.AppendLine(item.単価コード + "\t" + item.単位 + "\t" + item.合計 + "\t" + item.単価 + "\t" + item.金額 + "\t" + item.単価区分 + "\t" + item.施工区分.Replace("舗", "") + "\t" + item.工種 + "\t" + item.形状);
            }
            sbText.Replace("<-単価コード->", sbSect.ToString());
            sbText.Replace("<-小計1->", _集計データ.Where(a => a.Key == "小計_共通費以外").Select(a => a.金額).FirstOrDefault());
            sbText.Replace("<-小計2->", _集計データ.Where(a => a.Key == "小計_共通費").Select(a => a.金額).FirstOrDefault());
            // The "計" key is read only here; the job file takes its totals from the other keys.
            sbText.Replace("<-計->", _集計データ.Where(a => a.Key == "計").Select(a => a.金額).FirstOrDefault());
            sbText.Replace("<-消費税相当額->", _集計データ.Where(a => a.Key == "消費税相当額").Select(a => a.金額).FirstOrDefault());
            sbText.Replace("<-合計->", _集計データ.Where(a => a.Key == "合計").Select(a => a.金額).FirstOrDefault());

            return sbText.ToString();
        }

        /// <summary>
        /// Returns null until Create添付ファイル has run.
        /// </summary>
        public string Get添付ファイルPath()
        {
            return _folderPath;
        }

        /// <summary>
        /// Reads _工事情報, so Create添付ファイル must run first. The fields are comma-separated, and the
        /// last one joins the office name and 維補第号 with a hyphen.
        /// </summary>
        public string Getタイトル()
        {
            return $"R{AppConfig.元号数字},維補自動送信,{名称Util.工事番号名称(_工事情報.工事番号)}-{_工事情報.維補第号}";
        }
        /// <summary>
        /// Builds three lines joined by Environment.NewLine. The last line carries the contractor
        /// name from the job information.
        /// </summary>
        public string Get本文()
        {
            return $"テスト事業団殿{Environment.NewLine}ご苦労様です。{Environment.NewLine}[施工会社名]{_工事情報.施工会社名}";
        }
    }
}
