/*
 * Keeps a Shift_JIS, tab-separated defaults file in step with the office master records read from
 * the database, and holds static state shared by the partial DataStore class. デフォルトデータチェック fetches
 * the records and then either creates the file with seven lines keyed 下水道事務所1 to 下水道事務所7, or
 * repairs an existing file by appending missing key lines and rebuilding key lines that do not
 * split into six fields. Updateお客様サービス課長情報 overwrites one keyed line with values supplied by the
 * caller. Both methods call デフォルトデータファイル読み込み before they read the file themselves.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using 精算システム_維持補修.Dao.DataStore;
using System.Windows.Forms;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
namespace 精算システム_維持補修
{
    public static partial class DataStore
    {
        //デフォルトファイルを保存するファイルの場所
        private static readonly string デフォルト設定のファイルパス = AppConfig.DefDirPath + "初期設定.txt";

        //入力情報を保存しておくDictionary subkey変数名　value起動中のデータの値
        private static Dictionary<string, 入力ListViewModel> 入力情報ViewModelList { get; set; } = new Dictionary<string, 入力ListViewModel>();
        //DB保存用情報を保存するために使用するDao
        private static DataStroreDao _DataStroreDao = new DataStroreDao();

        private static Dictionary<string, string> 断面_舗装入力紐づけList = new Dictionary<string, string>();

        //集計表修正用には作成時の集計表DB情報を確保しておくと処理が早い
        private static List<集計表_修正EntityDataModel> 集計表_修正List = new List<集計表_修正EntityDataModel>();

        /// <summary>
        /// デフォルトデータのチェックを行い適正な位置に保存しておく。
        /// 万が一デフォルトファイルがない場合はテキストファイルを作成して、DBから作成する
        /// </summary>
        public static void デフォルトデータチェック()
        {
            // Every failure inside, whether from the database, file IO or a missing ID, is
            // rethrown as one Exception with the original kept as its inner exception.
            try
            {
                // The same encoding is used for every read and write of this file, so Japanese
                // text round-trips unchanged.
                Encoding enc = Encoding.GetEncoding("Shift_JIS");

                var master = new MasterDBDao();
                // The records are fetched before the existence check so both branches can use
                // them; any ID from 1 to 7 absent from this list makes First throw when that ID is
                // needed.
                var list = master.Selectお客様サービス課長情報();

                //マスター情報のデフォルトデータをファイルに保存しておく
                if (デフォルトファイルの存在チェック())
                {
                    //ファイルは存在しているときファイルから読み込む
                    デフォルトデータファイル読み込み();
                    // Loaded into a List so key lines can be appended or replaced in place before
                    // a single write-back.
                    var txtlist = File.ReadAllLines(デフォルト設定のファイルパス, enc).ToList();
                    // The trailing tab in the key stops a line such as 下水道事務所10 from counting as a
                    // match for 下水道事務所1.
                    if (!txtlist.Any(line => line.StartsWith($"下水道事務所1" + "\t"))) //Anyはラムダ式が満たさないとfalse
                    {
                        var data = list.First(a => a.ID == 1);
                        // Each line holds six tab-separated fields: key, ID, office name, director
                        // name, customer-service manager and sort order.
                        txtlist.Add($"下水道事務所1" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}");
                    }
                    else if(txtlist.First(line => line.StartsWith($"下水道事務所1" + "\t")).Split(new[] { '\t' }).Length != 6)
                    {
                        // Reached when the key line exists but has the wrong field count; for
                        // example "下水道事務所1\t1\tA\tB" splits into 4 parts, so it is rebuilt from
                        // the database record.
                        var data = list.First(a => a.ID == 1);
                        // FindIndex returns the first matching line, the same one First examined
                        // above, so only that line is replaced if duplicates exist.
                        var index = txtlist.FindIndex(line => line.StartsWith($"下水道事務所1" + "\t"));
                        txtlist[index] = $"下水道事務所1" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}";
                    }

                    // Same add-or-repair step as for key 1, applied to key 2.
                    if (!txtlist.Any(line => line.StartsWith($"下水道事務所2" + "\t"))) //Anyはラムダ式が満たさないとfalse
                    {
                        var data = list.First(a => a.ID == 2);
                        txtlist.Add($"下水道事務所2" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}");
                    }
                    else if (txtlist.First(line => line.StartsWith($"下水道事務所2" + "\t")).Split(new[] { '\t' }).Length != 6)
                    {
                        var data = list.First(a => a.ID == 2);
                        var index = txtlist.FindIndex(line => line.StartsWith($"下水道事務所2" + "\t"));
                        txtlist[index] = $"下水道事務所2" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}";
                    }

                    // Same add-or-repair step, applied to key 3.
                    if (!txtlist.Any(line => line.StartsWith($"下水道事務所3" + "\t"))) //Anyはラムダ式が満たさないとfalse
                    {
                        var data = list.First(a => a.ID == 3);
                        txtlist.Add($"下水道事務所3" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}");
                    }
                    else if (txtlist.First(line => line.StartsWith($"下水道事務所3" + "\t")).Split(new[] { '\t' }).Length != 6)
                    {
                        var data = list.First(a => a.ID == 3);
                        var index = txtlist.FindIndex(line => line.StartsWith($"下水道事務所3" + "\t"));
                        txtlist[index] = $"下水道事務所3" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}";
                    }

                    // Same add-or-repair step, applied to key 4.
                    if (!txtlist.Any(line => line.StartsWith($"下水道事務所4" + "\t"))) //Anyはラムダ式が満たさないとfalse
                    {
                        var data = list.First(a => a.ID == 4);
                        txtlist.Add($"下水道事務所4" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}");
                    }
                    else if (txtlist.First(line => line.StartsWith($"下水道事務所4" + "\t")).Split(new[] { '\t' }).Length != 6)
                    {
                        var data = list.First(a => a.ID == 4);
                        var index = txtlist.FindIndex(line => line.StartsWith($"下水道事務所4" + "\t"));
                        txtlist[index] = $"下水道事務所4" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}";
                    }

                    // Same add-or-repair step, applied to key 5.
                    if (!txtlist.Any(line => line.StartsWith($"下水道事務所5" + "\t"))) //Anyはラムダ式が満たさないとfalse
                    {
                        var data = list.First(a => a.ID == 5);
                        txtlist.Add($"下水道事務所5" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}");
                    }
                    else if (txtlist.First(line => line.StartsWith($"下水道事務所5" + "\t")).Split(new[] { '\t' }).Length != 6)
                    {
                        var data = list.First(a => a.ID == 5);
                        var index = txtlist.FindIndex(line => line.StartsWith($"下水道事務所5" + "\t"));
                        txtlist[index] = $"下水道事務所5" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}";
                    }

                    // Same add-or-repair step, applied to key 6.
                    if (!txtlist.Any(line => line.StartsWith($"下水道事務所6" + "\t"))) //Anyはラムダ式が満たさないとfalse
                    {
                        var data = list.First(a => a.ID == 6);
                        txtlist.Add($"下水道事務所6" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}");
                    }
                    else if (txtlist.First(line => line.StartsWith($"下水道事務所6" + "\t")).Split(new[] { '\t' }).Length != 6)
                    {
                        var data = list.First(a => a.ID == 6);
                        var index = txtlist.FindIndex(line => line.StartsWith($"下水道事務所6" + "\t"));
                        txtlist[index] = $"下水道事務所6" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}";
                    }

                    // Same add-or-repair step, applied to key 7.
                    if (!txtlist.Any(line => line.StartsWith($"下水道事務所7" + "\t"))) //Anyはラムダ式が満たさないとfalse
                    {
                        var data = list.First(a => a.ID == 7);
                        txtlist.Add($"下水道事務所7" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}");
                    }
                    else if (txtlist.First(line => line.StartsWith($"下水道事務所7" + "\t")).Split(new[] { '\t' }).Length != 6)
                    {
                        var data = list.First(a => a.ID == 7);
                        var index = txtlist.FindIndex(line => line.StartsWith($"下水道事務所7" + "\t"));
                        txtlist[index] = $"下水道事務所7" + "\t" + $"{data.ID}" + "\t" + $"{data.下水道事務所名}" + "\t" + $"{data.所長名}" + "\t" + $"{data.お客様サービス課長}" + "\t" + $"{data.並び順}";
                    }
                    // The whole list is written back even when no line changed; appended lines go
                    // to the end, so key order in the file can differ from 1 to 7.
                    File.WriteAllLines(デフォルト設定のファイルパス, txtlist, enc);
                }
                else
                {
                    //ファイル未作成の場合はDBから作成する
                    using (StreamWriter sw = new StreamWriter(デフォルト設定のファイルパス, false, enc))
                    {
                        // New-file path: every ID from 1 to 7 must be present in the database
                        // list, because each First call throws when its ID is missing.
                        var 下水道事務所 = list.First(a => a.ID == 1);
                        sw.WriteLine($"下水道事務所1" + "\t" + $"{下水道事務所.ID}" + "\t" + $"{下水道事務所.下水道事務所名}" + "\t" + $"{下水道事務所.所長名}" + "\t" + $"{下水道事務所.お客様サービス課長}" + "\t" + $"{下水道事務所.並び順}");
                        var 下水道事務所02 = list.First(a => a.ID == 2);
                        sw.WriteLine($"下水道事務所2" + "\t" + $"{下水道事務所02.ID}" + "\t" + $"{下水道事務所02.下水道事務所名}" + "\t" + $"{下水道事務所02.所長名}" + "\t" + $"{下水道事務所02.お客様サービス課長}" + "\t" + $"{下水道事務所02.並び順}");
                        var 下水道事務所03 = list.First(a => a.ID == 3);
                        sw.WriteLine($"下水道事務所3" + "\t" + $"{下水道事務所03.ID}" + "\t" + $"{下水道事務所03.下水道事務所名}" + "\t" + $"{下水道事務所03.所長名}" + "\t" + $"{下水道事務所03.お客様サービス課長}" + "\t" + $"{下水道事務所03.並び順}");
                        var 下水道事務所04 = list.First(a => a.ID == 4);
                        sw.WriteLine($"下水道事務所4" + "\t" + $"{下水道事務所04.ID}" + "\t" + $"{下水道事務所04.下水道事務所名}" + "\t" + $"{下水道事務所04.所長名}" + "\t" + $"{下水道事務所04.お客様サービス課長}" + "\t" + $"{下水道事務所04.並び順}");
                        var 下水道事務所05 = list.First(a => a.ID == 5);
                        sw.WriteLine($"下水道事務所5" + "\t" + $"{下水道事務所05.ID}" + "\t" + $"{下水道事務所05.下水道事務所名}" + "\t" + $"{下水道事務所05.所長名}" + "\t" + $"{下水道事務所05.お客様サービス課長}" + "\t" + $"{下水道事務所05.並び順}");
                        var 下水道事務所06 = list.First(a => a.ID == 6);
                        sw.WriteLine($"下水道事務所6" + "\t" + $"{下水道事務所06.ID}" + "\t" + $"{下水道事務所06.下水道事務所名}" + "\t" + $"{下水道事務所06.所長名}" + "\t" + $"{下水道事務所06.お客様サービス課長}" + "\t" + $"{下水道事務所06.並び順}");
                        var 下水道事務所07 = list.First(a => a.ID == 7);
                        sw.WriteLine($"下水道事務所7" + "\t" + $"{下水道事務所07.ID}" + "\t" + $"{下水道事務所07.下水道事務所名}" + "\t" + $"{下水道事務所07.所長名}" + "\t" + $"{下水道事務所07.お客様サービス課長}" + "\t" + $"{下水道事務所07.並び順}");
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller sees only this message plus the inner exception, not which office
                // line failed.
                throw new Exception("デフォルトファイルのチェックに失敗しました。", ex);
            }
        }

        /// <summary>
        /// Replaces the line for one office id with the given values; there is no try/catch here,
        /// so read or write failures reach the caller unwrapped.
        /// </summary>
        public static void Updateお客様サービス課長情報(int id, string 下水道事務所名, string 所長名, string お客様サービス課長, string 並び順)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            //ファイルは存在しているときファイルから読み込む
            デフォルトデータファイル読み込み();
            // Read as an array because this method only replaces an existing line and never
            // appends one.
            var list = File.ReadAllLines(デフォルト設定のファイルパス, enc);

            // For id 3 the search key is "下水道事務所3\t", and Array.FindIndex returns the first match
            // or -1.
            var index = Array.FindIndex(list, line => line.StartsWith($"下水道事務所{id}" + "\t"));

            // When no line carries the key, nothing is written, so an unknown id is silently
            // ignored.
            if (index != -1)
            {
                // The rebuilt line always has six fields, so a later デフォルトデータチェック leaves it as is;
                // the ID field comes from the id parameter and 並び順 is written exactly as passed.
                list[index] = $"下水道事務所{id}" + "\t" + $"{id}" + "\t" + $"{下水道事務所名}" + "\t" + $"{所長名}" + "\t" + $"{お客様サービス課長}" + "\t"+ $"{並び順}";
                // The full array is rewritten so all other lines are kept in their existing order.
                File.WriteAllLines(デフォルト設定のファイルパス, list, enc);
            }
        }

    }
}
