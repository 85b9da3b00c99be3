/*
 * Supplies the combo-box item lists for the pavement-summary input screen and converts its grids
 * into row data models. The lists come either from ComboBoxUtil dictionaries or from cached master
 * lists. The two lookup methods search the cache by name and return null when nothing matches.
 * Each Convert method receives a grid as a two-dimensional object array and asks 入力行 which rows
 * have a non-blank value in chosen columns. It then copies those rows' cells into string
 * properties by zero-based column index, so the array's column order must match the mapping in
 * that method.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.舗装集計入力
{
    public class 舗装集計入力Service : BaseService
    {
        /// <summary>
        /// 復旧タイプコンボボックスのデータを取得する
        /// </summary>
        /// <param name="blancData">空白データの有無</param>
        public Dictionary<int, string> 復旧タイプComboBoxData取得(bool blancData)
        {
            return ComboBoxUtil.ListConvertToDic(ComboBoxKey.Key復旧タイプ, blancData);
        }

        /// <summary>
        /// 他企業チェックのリストデータ
        /// </summary>
        public object[] 企業チェックComboBoxListData作成()
        {
            return ComboBoxListData作成(ComboBoxUtil.ListConvertToDic(ComboBoxKey.Key舗装集計_他企業チェック)).ToArray();
        }

        /// <summary>
        /// 桝タイプ（桝蓋控除）のリストデータ
        /// </summary>
        public object[] 桝タイプComboBoxListData作成()
        {
            // A blank first entry lets the user clear the selection; the remaining names follow
            // 並び順.
            var list = new List<object> { string.Empty };
            list.AddRange(CacheDataStore.桝蓋タイプList.OrderBy(a => a.並び順).Select(a => a.桝タイプ名称));
            return list.ToArray();
        }

        /// <summary>
        /// 斜め切断タイプのリストデータ
        /// </summary>
        public object[] 斜め切断タイプComboBoxListData作成()
        {
            return ComboBoxListData作成(ComboBoxUtil.ListConvertToDic(ComboBoxKey.Key斜め切断タイプ, false)).ToArray();
        }

        /// <summary>
        /// 街きょ 計算タイプのリストデータ
        /// </summary>
        public object[] 計算タイプComboBoxListData作成()
        {
            return ComboBoxListData作成(ComboBoxUtil.ListConvertToDic(ComboBoxKey.Key舗装集計_計算タイプ, false)).ToArray();
        }

        /// <summary>
        /// 街渠ブロックタイプのリストデータ
        /// </summary>
        public object[] 街渠ブロックタイプComboBoxListData作成()
        {
            return ComboBoxListData作成(街渠ブロックComboBoxData取得()).ToArray();
        }

        /// <summary>
        /// 街渠ブロック施工タイプのリストデータ
        /// </summary>
        public object[] 街渠ブロック施工タイプComboBoxListData作成()
        {
            return ComboBoxListData作成(街渠ブロック施工タイプComboBoxData取得()).ToArray();
        }

        /// <summary>
        /// 関連補修工事タイプのリストデータ
        /// </summary>
        public object[] 補修工事関連タイプComboBoxListData作成()
        {
            return ComboBoxListData作成(ComboBoxUtil.ListConvertToDic(ComboBoxKey.Key舗装集計_関連補修工事タイプ)).ToArray();
        }

        /// <summary>
        /// 桝タイプ名称（「(歩)」「(車)」を除いたもの）から桝蓋控除を取得する。無ければnull
        /// </summary>
        public 桝蓋タイプEntityDataModel 桝蓋控除の取得(string 桝タイプ名称)
        {
            // Cached names may carry "(歩)" or "(車)". Both marks are stripped before comparing, so
            // the caller passes the bare name. If two entries differ only in those marks, both
            // match and the first in cache order is returned.
            return CacheDataStore.桝蓋タイプList.FirstOrDefault(a => a.桝タイプ名称.Replace("(歩)", "").Replace("(車)", "") == 桝タイプ名称);
        }

        /// <summary>
        /// 名称から街きょブロックを取得する。無ければnull
        /// </summary>
        public 街きょEntityDataModel 街きょブロックタイプの取得(string 名称)
        {
            // Exact match on 名称; the first matching entry in cache order is returned.
            return CacheDataStore.街きょList.FirstOrDefault(a => a.名称 == 名称);
        }

        /// <summary>
        /// 仮復旧面積グリッド（B列～R列）をDataModelに変換する。入力の無い行は除く
        /// </summary>
        public List<舗装集計入力_仮復旧面積DataModel> ConvertTo仮復旧面積DataList(object[,] data)
        {
            // Only columns 0 to 15 decide whether a row is kept. A row whose only value is in
            // column 16 (仮復旧_面積) is not returned. Column 1 holds 他企業チェック, which shifts 幅 and 延長 to
            // columns 2 and 3.
            return 入力行(data, 0, 15).Select(r => new 舗装集計入力_仮復旧面積DataModel
            {
                施工箇所 = data[r, 0].ConvertToString(),
                他企業チェック = data[r, 1].ConvertToString(),
                幅 = data[r, 2].ConvertToString(),
                延長 = data[r, 3].ConvertToString(),
                桝タイプ = data[r, 4].ConvertToString(),
                桝蓋控除_面積 = data[r, 5].ConvertToString(),
                舗装控除_名称1 = data[r, 6].ConvertToString(),
                舗装控除_面積1 = data[r, 7].ConvertToString(),
                舗装控除_名称2 = data[r, 8].ConvertToString(),
                舗装控除_面積2 = data[r, 9].ConvertToString(),
                舗装控除_名称3 = data[r, 10].ConvertToString(),
                舗装控除_面積3 = data[r, 11].ConvertToString(),
                舗装控除_名称4 = data[r, 12].ConvertToString(),
                舗装控除_面積4 = data[r, 13].ConvertToString(),
                舗装控除_名称5 = data[r, 14].ConvertToString(),
                舗装控除_面積5 = data[r, 15].ConvertToString(),
                仮復旧_面積 = data[r, 16].ConvertToString(),
            }).ToList();
        }

        /// <summary>
        /// 路盤復旧グリッド（B列～R列）をDataModelに変換する。入力の無い行は除く
        /// </summary>
        public List<舗装集計入力_路盤復旧DataModel> ConvertTo路盤復旧DataList(object[,] data)
        {
            // Columns 0 to 14 decide whether a row is kept. Columns 15 and 16 (路盤復旧_面積, 自己負担_面積)
            // are read but do not keep a row by themselves. Here 幅 is column 1 and 延長 is column 2.
            return 入力行(data, 0, 14).Select(r => new 舗装集計入力_路盤復旧DataModel
            {
                施工箇所 = data[r, 0].ConvertToString(),
                幅 = data[r, 1].ConvertToString(),
                延長 = data[r, 2].ConvertToString(),
                桝タイプ = data[r, 3].ConvertToString(),
                桝蓋控除_面積 = data[r, 4].ConvertToString(),
                路盤控除_名称1 = data[r, 5].ConvertToString(),
                路盤控除_面積1 = data[r, 6].ConvertToString(),
                路盤控除_名称2 = data[r, 7].ConvertToString(),
                路盤控除_面積2 = data[r, 8].ConvertToString(),
                路盤控除_名称3 = data[r, 9].ConvertToString(),
                路盤控除_面積3 = data[r, 10].ConvertToString(),
                路盤控除_名称4 = data[r, 11].ConvertToString(),
                路盤控除_面積4 = data[r, 12].ConvertToString(),
                路盤控除_名称5 = data[r, 13].ConvertToString(),
                路盤控除_面積5 = data[r, 14].ConvertToString(),
                路盤復旧_面積 = data[r, 15].ConvertToString(),
                自己負担_面積 = data[r, 16].ConvertToString(),
            }).ToList();
        }

        /// <summary>
        /// 舗装復旧グリッド（B列～X列）をDataModelに変換する。入力の無い行は除く
        /// </summary>
        public List<舗装集計入力_舗装復旧DataModel> ConvertTo舗装復旧DataList(object[,] data)
        {
            // Rows are kept on columns 0 to 14 plus 17, 19 and 20 (切断延長, 斜め切断延長, 斜め切断厚). Columns
            // 15, 16, 18, 21 and 22 are copied but do not keep a row by themselves. The array must
            // be at least 23 columns wide.
            return 入力行(data, 0, 14, 17, 19, 20).Select(r => new 舗装集計入力_舗装復旧DataModel
            {
                施工箇所 = data[r, 0].ConvertToString(),
                幅 = data[r, 1].ConvertToString(),
                延長 = data[r, 2].ConvertToString(),
                桝タイプ = data[r, 3].ConvertToString(),
                桝蓋控除_面積 = data[r, 4].ConvertToString(),
                舗装控除_名称1 = data[r, 5].ConvertToString(),
                舗装控除_面積1 = data[r, 6].ConvertToString(),
                舗装控除_名称2 = data[r, 7].ConvertToString(),
                舗装控除_面積2 = data[r, 8].ConvertToString(),
                舗装控除_名称3 = data[r, 9].ConvertToString(),
                舗装控除_面積3 = data[r, 10].ConvertToString(),
                舗装控除_名称4 = data[r, 11].ConvertToString(),
                舗装控除_面積4 = data[r, 12].ConvertToString(),
                舗装控除_名称5 = data[r, 13].ConvertToString(),
                舗装控除_面積5 = data[r, 14].ConvertToString(),
                舗装復旧_面積 = data[r, 15].ConvertToString(),
                自己負担_面積 = data[r, 16].ConvertToString(),
                切断延長 = data[r, 17].ConvertToString(),
                斜め切断タイプ = data[r, 18].ConvertToString(),
                斜め切断延長 = data[r, 19].ConvertToString(),
                斜め切断厚 = data[r, 20].ConvertToString(),
                自己負担切断延長 = data[r, 21].ConvertToString(),
                自己負担斜め切断延長 = data[r, 22].ConvertToString(),
            }).ToList();
        }

        /// <summary>
        /// 街きょ面積グリッド（B列～P列）をDataModelに変換する。入力の無い行は除く
        /// </summary>
        public List<舗装集計入力_街きょ面積DataModel> ConvertTo街きょ面積DataList(object[,] data)
        {
            // Columns 0 to 12 decide whether a row is kept. Columns 13 and 14 (街きょ面積, 自己負担面積) are
            // copied only.
            return 入力行(data, 0, 12).Select(r => new 舗装集計入力_街きょ面積DataModel
            {
                施工箇所 = data[r, 0].ConvertToString(),
                計算タイプ = data[r, 1].ConvertToString(),
                施工延長 = data[r, 2].ConvertToString(),
                施工幅 = data[r, 3].ConvertToString(),
                ブロックタイプ = data[r, 4].ConvertToString(),
                前厚 = data[r, 5].ConvertToString(),
                後厚 = data[r, 6].ConvertToString(),
                調整Co厚 = data[r, 7].ConvertToString(),
                砕石厚 = data[r, 8].ConvertToString(),
                ブロック施工タイプ = data[r, 9].ConvertToString(),
                切断延長 = data[r, 10].ConvertToString(),
                舗装控除名称 = data[r, 11].ConvertToString(),
                舗装控除面積 = data[r, 12].ConvertToString(),
                街きょ面積 = data[r, 13].ConvertToString(),
                自己負担面積 = data[r, 14].ConvertToString(),
            }).ToList();
        }

        /// <summary>
        /// 関連補修工事グリッド（B列～D列）をDataModelに変換する。入力の無い行は除く
        /// </summary>
        public List<舗装集計入力_関連補修工事DataModel> ConvertTo関連補修工事DataList(object[,] data)
        {
            // A row is kept when タイプ or 延長 has a value. A row with only 自己負担延長 filled is not
            // returned.
            return 入力行(data, 0, 1).Select(r => new 舗装集計入力_関連補修工事DataModel
            {
                タイプ = data[r, 0].ConvertToString(),
                延長 = data[r, 1].ConvertToString(),
                自己負担延長 = data[r, 2].ConvertToString(),
            }).ToList();
        }

        /// <summary>
        /// 入力列（first～last列と追加の列）のいずれかに値がある行の番号
        /// </summary>
        private IEnumerable<int> 入力行(object[,] data, int first, int last, params int[] others)
        {
            // Example: first 0, last 2 and others {5} give columns 0, 1, 2 and 5.
            var cols = Enumerable.Range(first, last - first + 1).Concat(others).ToList();
            // Row indices start at 0, so data must be a zero-based array. Any listed column past
            // the array width throws IndexOutOfRangeException.
            return Enumerable.Range(0, data.GetLength(0))
                .Where(r => cols.Any(c => !string.IsNullOrWhiteSpace(data[r, c].ConvertToString())));
        }
    }
}
