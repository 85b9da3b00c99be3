/*
 * Shared helpers that the screen services use. Saved input and construction records are read from
 * DataStore. The many combo-box getters hand a list code to ComboBoxUtil.ListConvertToDic and say
 * whether it should add a blank choice. Numeric category codes are turned into the short or full
 * labels that screens and results show. Dictionary keys and labels are converted in both
 * directions, a JSON list of replacement pipe records is deserialized, and data row tags are
 * pulled from a two-dimensional sheet array. The class holds no fields, so each call works only
 * from its arguments and those static sources, and the methods can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using System.IO;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Model;

namespace 精算システム_維持補修.Service
{
    /// <summary>
    /// Has no instance state, so a single instance can serve any number of calls, and the results
    /// depend only on the arguments and on what DataStore, AppConfig and ComboBoxUtil return at the
    /// time of the call.
    /// </summary>
    public class BaseService
    {
        public 入力ListViewModel データ読み込み(入力ListViewTag tag)
        {
            // Reads the whole saved input collection on every call and indexes it by the tag's
            // Key. Nothing here checks that the key is present, so a missing key behaves however
            // that collection's indexer does.
            return DataStore.入力情報_保存データ呼出()[tag.Key];
        }

        public bool ExsistDataDir(string 登録工事名)
        {
            // The folder name is joined by plain string concatenation with no separator inserted,
            // so DataDirPath must already end with a directory separator for the result to name a
            // subfolder. Directory.Exists returns false, not an exception, for a missing, empty or
            // malformed path.
            return System.IO.Directory.Exists(AppConfig.DataDirPath + 登録工事名);
        }

        public List<string> ComboBoxListData作成(Dictionary<int, string> data)
        {
            // Only the labels are kept, so a combo box filled from this list loses the int codes.
            // To get a code back from a chosen label, pass the same dictionary to
            // ConvertValueToKey.
            return data.Values.ToList();
        }

        /// <summary>
        /// 単価区分コンボボックスのデータを取得する
        /// </summary>
        /// <param name="blancData">空白データの有無</param>
        /// <returns>データ</returns>
        public Dictionary<int, string> 単価区分ComboBoxData取得(bool blancData = true)
        {
            // The string is the code-list identifier that ComboBoxUtil converts into a
            // key-to-label dictionary. blancData is passed through unchanged, so callers that want
            // no empty first choice must pass false explicitly.
            return ComboBoxUtil.ListConvertToDic("C032", blancData);
        }

        /// <summary>
        /// 施工区分コンボボックスのデータを取得する
        /// </summary>
        /// <param name="blancData">空白データの有無</param>
        /// <returns>データ</returns>
        public Dictionary<int, string> 施工区分ComboBoxData取得(bool blancData = true)
        {
            return ComboBoxUtil.ListConvertToDic("C007", blancData);
        }

        /// <summary>
        /// 発生土処分方法コンボボックスのデータを取得する
        /// </summary>
        /// <param name="blancData">空白データの有無</param>
        /// <returns>データ</returns>
        public Dictionary<int, string> 発生土処分方法ComboBoxData取得(bool blancData = true)
        {
            return ComboBoxUtil.ListConvertToDic("C008", blancData);
        }

        /// <summary>
        /// 改良土運搬方法コンボボックスのデータを取得する
        /// </summary>
        /// <param name="blancData">空白データの有無</param>
        /// <returns>データ</returns>
        public Dictionary<int, string> 改良土運搬方法ComboBoxData取得(bool blancData = true)
        {
            return ComboBoxUtil.ListConvertToDic("C009", blancData);
        }

        /// <summary>
        /// 施工区分コード判定
        /// </summary>
        /// <param name="施工区分CODE">施工区分コード</param>
        /// <returns>施工区分（"昼"、"夜"）</returns>
        public string 施工区分判定(int 施工区分CODE)
        {
            // Equals on the int compares values, so this matches the numeric value of the 昼間
            // member. Any code that is neither 昼間 nor 夜間, including an unset one, falls through to
            // the empty string, not to an exception.
            if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
            {
                return "昼";
            }
            else if (施工区分CODE.Equals((int)CommonConst.施工区分.夜間))
            {
                return "夜";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 主工事の単価区分を返す
        /// </summary>
        /// <returns>単価区分（"緊"、"迅"、"舗"）</returns>
        public string 工事情報_単価区分()
        {
            // Uses the main unit-price category stored in the saved construction information, read
            // fresh on each call. The label therefore reflects the last saved state, not unsaved
            // edits on the screen.
            int kubun = DataStore.工事情報_保存データ呼出().主たる単価区分;
            return 単価区分判定(kubun);
        }

        /// <summary>
        /// 桝取本体データの単価区分を返す
        /// </summary>
        /// <param name="key">入力データのキー</param>
        /// <returns>単価区分（"緊"、"迅"、"舗"）</returns>
        public string 桝情報_単価区分(string key)
        {
            // Looks up the saved entry by key and then reads the unit-price code from its 桝取本入力
            // part. It goes through the same indexer as データ読み込み, so the same missing-key behavior
            // applies.
            int kubun = DataStore.入力情報_保存データ呼出()[key].桝取本入力.桝_単価区分CODE;
            return 単価区分判定(kubun);
        }

        /// <summary>
        /// 桝取本体データの単価区分を返す
        /// </summary>
        /// <param name="vm">桝取本入力データ</param>
        /// <returns>単価区分（"緊"、"迅"、"舗"）</returns>
        public string 桝情報_単価区分(桝取本入力ViewModel vm)
        {
            // Overload for a view model already in hand, for example one still being edited; it
            // skips the DataStore lookup used by the string-key version.
            int kubun = vm.桝_単価区分CODE;
            return 単価区分判定(kubun);
        }

        /// <summary>
        /// 単価区分CODEを単価区分名に変換する
        /// </summary>
        /// <param name="kubun">単価区分コード</param>
        /// <returns>単価区分</returns>
        public string 単価区分判定(int kubun)
        {
            // Only 緊急工事 and 迅速工事 are tested. Every other value, including codes outside the enum,
            // maps to "舗". A bad code therefore shows up as a 舗 label rather than an error.
            if (kubun == (int)CommonConst.単価区分.緊急工事)
            {
                return "緊";
            }
            else if (kubun == (int)CommonConst.単価区分.迅速工事)
            {
                return "迅";
            }
            else
            {
                return "舗";
            }
        }

        /// <summary>
        /// Compares against the literals 0 and 1 instead of the enum members. This agrees with
        /// 単価区分判定 only while 緊急工事 is 0 and 迅速工事 is 1. As in the short form, every other value,
        /// including negatives, yields "本復旧単独".
        /// </summary>
        public string 単価区分判定_正式名称(int kubun)
        {
            if (kubun == 0)
            {
                return "緊急";
            }
            else if (kubun == 1)
            {
                return "迅速";
            }
            else
            {
                return "本復旧単独";
            }
        }

        /// <summary>
        /// 桝取本体データの施工区分を返す
        /// </summary>
        /// <param name="vm">桝取本入力データ</param>
        /// <returns>施工区分（"昼"、"夜"）</returns>
        public string 桝情報_施工区分(桝取本入力ViewModel vm)
        {
            // Reads the construction-time code from the view model and uses the same 昼/夜 mapping
            // as 施工区分判定. Unknown codes therefore come back as an empty string.
            int kubun = vm.桝_施工区分CODE;
            return 施工区分判定(kubun);
        }

        /// <summary>
        /// 桝路面状況コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 桝_路面状況ComboBoxData取得()
        {
            // The 桝 road-surface list (C003) includes a blank choice, while the 取付管 and 本管 lists
            // below both use C004 without one.
            return ComboBoxUtil.ListConvertToDic("C003", true);
        }

        /// <summary>
        /// 取付管路面状況コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 取付管_路面状況ComboBoxData取得()
        {
            // Uses the same code list and blank setting as 本管_路面状況ComboBoxData取得, so the two
            // methods return the same content.
            return ComboBoxUtil.ListConvertToDic("C004", false);
        }

        /// <summary>
        /// 本管路面状況コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 本管_路面状況ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C004", false);
        }

        /// <summary>
        /// 布設替取付管JSONデータをDeserializeする
        /// </summary>
        /// <param name="json">JSON文字列</param>
        public List<布設替取付管DataModel> Deserialize布設替取付管(string json)
        {
            // A null string gives an empty list, so callers can iterate the result without a null
            // check in that case. Any other text goes straight to Json.NET, and malformed JSON
            // surfaces as that library's exception.
            if (json == null) { return new List<布設替取付管DataModel>(); }
            return JsonConvert.DeserializeObject<List<布設替取付管DataModel>>(json);
        }

        /// <summary>
        /// 復旧タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 復旧タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C010", true);
        }

        /// <summary>
        /// 山留タイプ（桝）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 山留タイプ_桝ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C011", true);
        }

        /// <summary>
        /// 山留タイプ（取付管）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 山留タイプ取付管ComboBoxData取得()
        {
            //※取付管はデータが足りないので、桝取本と同じデータを使用
            return ComboBoxUtil.ListConvertToDic("C011", true);
        }


        /// <summary>
        /// 新設桝コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 新設桝ComboBoxData取得()
        {
            // Like most getters here, this asks for a blank entry. The exceptions are 取付管/本管 road
            // surface, 補修範囲_桝上部 and 復旧タイプ_人孔上部補修工, which pass false.
            return ComboBoxUtil.ListConvertToDic("C012", true);
        }

        /// <summary>
        /// 桝蓋コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 桝蓋ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C036", true);
        }

        /// <summary>
        /// 斜め切断タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 斜め切断タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C014", true);
        }

        /// <summary>
        /// 境界ブロックサイズコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 境界ブロックサイズComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C015", true);
        }

        /// <summary>
        /// 境界ブロック施工タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 境界ブロック施工タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C016", true);
        }

        /// <summary>
        /// L形側溝ブロックコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> L形側溝ブロックComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C017", true);
        }

        /// <summary>
        /// L形側溝ブロック施工タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> L形側溝ブロック施工タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C018", true);
        }

        /// <summary>
        /// L形こわしコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> L形こわしComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C019", true);
        }

        /// <summary>
        /// 街渠ブロックコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 街渠ブロックComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C020", true);
        }

        /// <summary>
        /// 街渠ブロック施工タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 街渠ブロック施工タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C021", true);
        }

        /// <summary>
        /// 街渠特殊堀コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 街渠特殊堀ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C022", true);
        }

        /// <summary>
        /// 植栽ブロックコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 植栽ブロックComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C023", true);
        }

        /// <summary>
        /// 植栽ブロック施工タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 植栽ブロック施工タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C024", true);
        }

        /// <summary>
        /// 歩道止石ブロックコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 歩道止石ブロックComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C025", true);
        }

        /// <summary>
        /// 歩道止石ブロック施工タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 歩道止石ブロック施工タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C026", true);
        }

        /// <summary>
        /// 桝の種類コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 桝の種類ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C048", true);
        }

        /// <summary>
        /// 補修範囲（人孔補修開削工）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 補修範囲_人孔補修開削ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C037", true);
        }

        /// <summary>
        /// 調整ブロック（人孔補修開削工）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 調整ブロック_人孔補修開削ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C041", true);
        }

        /// <summary>
        /// 補修範囲（桝上部補修）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 補修範囲_桝上部ComboBoxData取得()
        {
            // No blank choice is requested here, so a combo box filled from this list has no empty
            // option.
            return ComboBoxUtil.ListConvertToDic("C049", false);
        }

        /// <summary>
        /// 調整ブロック（桝上部補修）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 調整ブロック_桝上部ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C050", true);
        }

        /// <summary>
        /// 人孔蓋コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 人孔蓋ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C038", true);
        }

        /// <summary>
        /// 人孔補修工_再利用タイプコンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 人孔補修工_再利用タイプComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C039", true);
        }

        /// <summary>
        /// モルタル型枠工コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> モルタル型枠工ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C040", true);
        }

        /// <summary>
        /// 鉄枠種類コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 鉄枠種類ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C052", true);
        }

        /// <summary>
        /// 鉄枠種類（丸50）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 鉄枠種類_丸50ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C054", true);
        }

        /// <summary>
        /// 小桝歩車区分コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 小桝歩車区分ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C053", true);
        }

        /// <summary>
        /// 側塊コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 側塊ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C042", true);
        }

        /// <summary>
        /// 床版コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 床版ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C043", true);
        }

        /// <summary>
        /// 副管取付工_本管径コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 副管取付工_本管径ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C044", true);
        }

        /// <summary>
        /// 副管高コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 副管高ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C045", true);
        }

        /// <summary>
        /// 副管径・人孔形状・落差コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 副管径_人孔形状_落差ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C046", true);
        }

        /// <summary>
        /// 復旧タイプ_人孔上部補修工コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 復旧タイプ_人孔上部補修工ComboBoxData取得()
        {
            // Also built without a blank choice, unlike the neighbouring repair lists.
            return ComboBoxUtil.ListConvertToDic("C047", false);
        }



        /// <summary>
        /// 補修範囲コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 補修範囲_機械施工ComboBoxData取得()
        {
            // Unlike the other 補修範囲 getters, this reads list C055, used for the machine-work
            // repair range.
            return ComboBoxUtil.ListConvertToDic("C055", true);
        }

        /// <summary>
        /// 人孔蓋（機械施工工）コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 人孔蓋_機械施工ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C056", true);
        }


        /// <summary>
        /// 工法コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 工法ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C057", true);
        }

        /// <summary>
        /// 特殊施工径コンボボックスのデータを取得する
        /// </summary>
        /// <returns>データ</returns>
        public Dictionary<int, string> 特殊施工径ComboBoxData取得()
        {
            return ComboBoxUtil.ListConvertToDic("C058", true);
        }

        /// <summary>
        /// 値からキーを取得する
        /// </summary>
        /// <param name="data">データ</param>
        /// <param name="value">値</param>
        /// <returns>データ</returns>
        public int ConvertValueToKey(Dictionary<int, string> data, string value)
        {
            // Linear scan in dictionary enumeration order; the first entry whose label equals
            // value wins. With no match, FirstOrDefault returns 0, which cannot be told apart from
            // a real key 0. For example, given {0:"",1:"昼",2:"夜"}, the label "夜" gives 2 and "朝"
            // gives 0. A null label stored in the dictionary throws when it is reached, because
            // Equals is called on it.
            return data.Where(a => a.Value.Equals(value)).Select(a => a.Key).FirstOrDefault();
        }

        /// <summary>
        /// キーから値を取得する
        /// </summary>
        /// <param name="data">データ</param>
        /// <param name="code">キー</param>
        /// <returns>データ</returns>
        public string ConvertKeyToValue(Dictionary<int, string> data, int code)
        {
            try
            {
                // Direct indexer lookup; a code missing from the dictionary throws
                // KeyNotFoundException, which the catch below turns into an empty string.
                return data[code];
            }
            catch (Exception _)
            {
                // Catches every exception type, not only a missing key. The failing code is
                // written to the debug log so a bad stored code can be traced, and the empty
                // string lets the screen keep running.
                LogService.OutputDebugLog(string.Format("code:{0}", code));
                return string.Empty;
            }
        }

        public List<計算実行GridRowTag> CollectTag(object[,] sheetData)
        {
            // Assumes a zero-based array. Only the first dimension is walked, and each row's tag
            // is read from column 0.
            var row = sheetData.GetLength(0);
            var col = sheetData.GetLength(1);
            List<計算実行GridRowTag> result = new List<計算実行GridRowTag>();
            for (int r = 0; r < row; r++)
            {
                var data = sheetData[r, 0];
                // Empty cells in column 0, such as spacer or unused rows, are skipped instead of
                // being cast.
                if (data == null) { continue; }

                // A direct cast, so a cell in column 0 that holds anything other than a
                // 計算実行GridRowTag throws InvalidCastException and aborts the whole collection.
                var tag = (計算実行GridRowTag)data;

                // Header rows and tags without attached Data are dropped, so the result holds only
                // rows that carry calculation data, in sheet order. For example, rows [header,
                // null, tagA, tagB with null Data] yield just [tagA].
                if (tag.IsHeader) { continue; }
                if (tag.Data == null) { continue; }

                result.Add(tag);
            }
            // An array with no rows, or with no qualifying tags, returns an empty list, not null.
            return result;

        }
    }
}
