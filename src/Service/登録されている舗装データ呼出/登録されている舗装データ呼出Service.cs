/*
 * Builds the view model for a screen that lists registered pavement records by district, and
 * deletes a record through the pavement DAO. Both Init and UpdateViewModel call 地区名リスト作成 to get
 * the district choices and 舗装データList作成 to get the records of the selected district. Those two
 * methods read only the in-memory CacheDataStore lists. Records are ordered by parsing their 識別番号,
 * and each is labelled by 識別番号作成. UpdateViewModel keeps the caller's selected district but
 * rebuilds both lists from whatever the cache holds at that moment, while 削除 only passes the
 * record's ID to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using 精算システム_維持補修.Dao.舗装構成;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Service.登録されている舗装データ呼出
{
    /// <summary>
    /// 登録されている舗装データ呼出Serviceクラス。
    /// </summary>
    public class 登録されている舗装データ呼出Service
    {
        #region [Member]
        /// <summary>
        /// Used only by 削除; every other member reads CacheDataStore instead of this DAO.
        /// </summary>
        private 舗装構成Dao _舗装構成Dao = new 舗装構成Dao();
        #endregion

        #region [Constructor]
        #endregion

        #region [Method]
        /// <summary>
        /// 登録されている舗装データ呼出ビューモデルを初期化します。
        /// </summary>
        /// <returns>登録されている舗装データ呼出ビューモデル</returns>
        public 登録されている舗装データ呼出ViewModel Init()
        {
            登録されている舗装データ呼出ViewModel vm = new 登録されている舗装データ呼出ViewModel();
            vm.地区リスト = 地区名リスト作成();

            //舗装構成地区名テーブルにデータが存在しない場合
            if (vm.地区リスト.Count.Equals(0))
            {
                // With no districts the selection is empty, and 舗装データList作成 returns an empty list
                // for a blank name, so the screen starts with nothing listed.
                vm.選択地区名 = string.Empty;
                vm.舗装データList = 舗装データList作成(string.Empty);
            }
            //データが存在する場合
            else
            {
                // Otherwise the first entry the dictionary enumerates becomes the selection; key
                // and value hold the same district name, so Value is the name itself.
                vm.選択地区名 = vm.地区リスト.First().Value;
                vm.舗装データList = 舗装データList作成(vm.選択地区名);
            }
            return vm;
        }


        /// <summary>
        /// 地区名リスト作成
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> 地区名リスト作成()
        {
            // Key and value both hold the district name. A district appears only if 舗装構成List has
            // at least one record with exactly that name, and a name repeated in the district
            // table is added once.
            Dictionary<string, string> list = new Dictionary<string, string>();
            // キャッシュが空の場合は空のリストを返す
            if (CacheDataStore.舗装構成地区名List.Count == 0)
            {
                // An empty district cache ends here, which makes Init take its empty-selection
                // branch.
                return list;
            }
            //データ取得
            foreach (舗装構成地区名EntityDataModel item in CacheDataStore.舗装構成地区名List)
            {
                //舗装構成データがなければskip : 地区名一覧表示条件
                if (CacheDataStore.舗装構成List.Where(a => a.地区名 == item.地区名).Any())
                {
                    //地区名取得
                    string key = item.地区名;
                    //既に地区名を登録しているかを確認
                    if (!list.ContainsKey(key))
                    {
                        //登録処理
                        list.Add(key, key);
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// 舗装データリスト作成
        /// </summary>
        /// <param name="地区名"></param>
        /// <returns></returns>
        private List<舗装データListViewModel> 舗装データList作成(string 地区名)
        {
            List<舗装データListViewModel> list = new List<舗装データListViewModel>();

            // キャッシュが空の場合は空のリストを返す
            if (CacheDataStore.舗装構成List.Count == 0)
            {
                return list;
            }

            //引数を確認
            if (string.IsNullOrWhiteSpace(地区名))
            {
                // A null, empty or blank district name yields an empty list; Init relies on this
                // when there are no districts.
                return list;
            }

            //地区名の条件に合った全件CacheDataStore.舗装構成List を識別番号の文字列（数字＋アルファベット＋数字）を利用した順に並び替え
            //上記のデータ毎に処理
            foreach (舗装構成EntityDataModel item in CacheDataStore.舗装構成List
                                                        .Where(a => a.地区名.Equals(地区名))
                                                        .Select(item =>
                                                        {
                                                            // 識別番号 is split into leading digits, one character,
                                                            // digits, one character, digits, and records sort by
                                                            // these five keys in that order; e.g. "12A3B4" gives
                                                            // district 12, 'A', 3, 'B', 4.
                                                            try
                                                            {
                                                                string districtLetter = new string(item.識別番号.TakeWhile(char.IsDigit).ToArray());
                                                                string remainder = item.識別番号.Substring(districtLetter.Length);

                                                                // A missing character becomes a space, which sorts
                                                                // before letters, and a missing number becomes 0;
                                                                // e.g. "12A" gives (12, 'A', 0, ' ', 0) and so sorts
                                                                // ahead of "12A1", which gives (12, 'A', 1, ' ', 0).
                                                                string categoryCharA = remainder.Length > 0 ? remainder[0].ToString() : " ";
                                                                string numberStringB = remainder.Length > 1
                                                                    ? new string(remainder.Skip(1).TakeWhile(char.IsDigit).ToArray())
                                                                    : "0";

                                                                // Skips the character and its digits. Math.Min keeps
                                                                // Substring in range when numberStringB is the "0"
                                                                // default rather than text taken from the string, as
                                                                // with "12A", where 1 + 1 exceeds the remainder's
                                                                // length of 1.
                                                                string remainder2 = remainder.Substring(Math.Min(remainder.Length, 1 + numberStringB.Length));

                                                                string categoryCharC = remainder2.Length > 0 ? remainder2[0].ToString() : " ";
                                                                string numberStringD = remainder2.Length > 1
                                                                    ? new string(remainder2.Skip(1).TakeWhile(char.IsDigit).ToArray())
                                                                    : "0";

                                                                return new
                                                                {
                                                                    Original = item,
                                                                    District = int.Parse(districtLetter),
                                                                    Category = categoryCharA[0],
                                                                    Value = int.Parse(numberStringB),
                                                                    Type = categoryCharC[0],
                                                                    Sequence = int.Parse(numberStringD)
                                                                };
                                                            }
                                                            catch
                                                            {
                                                                // Any exception falls back to fixed keys of 999 and
                                                                // 'Z', placing the record by those values.
                                                                // Exceptions include a null 識別番号, int.Parse on an
                                                                // empty digit run (no leading digits, or a letter
                                                                // straight after the category character as in
                                                                // "12AB"), or a number too large for int.
                                                                return new
                                                                {
                                                                    Original = item,
                                                                    District = 999,
                                                                    Category = 'Z',
                                                                    Value = 999,
                                                                    Type = 'Z',
                                                                    Sequence = 999
                                                                };
                                                            }
                                                        })
                                                        .Where(x => x != null) // Nullの場合は除外
                                                        .OrderBy(x => x.District)
                                                        .ThenBy(x => x.Category)
                                                        .ThenBy(x => x.Value)
                                                        .ThenBy(x => x.Type)
                                                        .ThenBy(x => x.Sequence)
                                                        .Select(x => x.Original)
                                                        .ToList())
            {
                // Records are converted in sorted order; OrderBy and ThenBy are stable, so records
                // with equal keys keep their order from the cache.
                舗装データListViewModel vm = new 舗装データListViewModel
                {
                    ID = item.ID,
                    地区名 = item.地区名,
                    名称 = item.舗装名称,
                    識別番号_歩車道区分 = 識別番号作成(item.識別番号, item.歩車道区分),
                    識別番号 = item.識別番号
                };

                //データを登録
                list.Add(vm);
            }

            return list;
        }

        /// <summary>
        /// 識別番号作成
        /// </summary>
        /// <param name="識別番号"></param>
        /// <param name="歩車道区分"></param>
        /// <returns></returns>
        private string 識別番号作成(string 識別番号, int 歩車道区分)
        {
            // Builds the display label, e.g. "12A3:車". After the colon, 歩車道区分 0 appends 歩, 1
            // appends 車, and any other value appends the not-selected message.
            StringBuilder sb = new StringBuilder(識別番号);
            sb.Append(":");
            if (歩車道区分.Equals(0))
            {
                sb.Append("歩");
            }
            else if (歩車道区分.Equals(1))
            {
                sb.Append("車");
            }
            else
            {
                sb.Append("歩車道区分が未選択です。");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 地区リスト、舗装データリストのデータを更新し、登録されている舗装データ呼出ビューモデルを返します。
        /// </summary>
        /// <param name="vm">登録されている舗装データ呼出ビューモデル</param>
        /// <returns>登録されている舗装データ呼出ビューモデル</returns>
        public 登録されている舗装データ呼出ViewModel UpdateViewModel(登録されている舗装データ呼出ViewModel vm)
        {
            //再表示用ビューモデル
            return new 登録されている舗装データ呼出ViewModel
            {
                地区リスト = 地区名リスト作成(),
                選択地区名 = vm.選択地区名,
                //表示中のリスト(vm.選択地区名)
                舗装データList = 舗装データList作成(vm.選択地区名)
            };
        }

        /// <summary>
        /// 選択された舗装データを削除
        /// </summary>
        /// <param name="tag">削除対象ビューモデル</param>
        public void 削除(舗装データListViewModel tag)
        {
            //DBから削除
            _舗装構成Dao.Delete(tag.ID);
        }

        #endregion
    }
}
