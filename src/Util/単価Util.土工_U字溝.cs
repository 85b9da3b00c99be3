/*
 * Picks the unit-price master record for excavation, soil disposal, U-shaped gutter, pavement
 * cutting, backfill and improved-soil transport items. It does this by turning the price category
 * (単価区分CODE), and for some items the saved 工事情報 selections, day/night, thickness or disposal
 * method, into a CIVIL code. That code is then looked up in CacheDataStore.単価List, either directly
 * with Find or through 単価情報の取得. The disposal and transport methods take their codes from the
 * 行政区別単価 row whose ID equals 工事情報.工事番号, and rewrite the "CIVIL-14" or "CIVIL-07" prefix to suit
 * the category. Inputs that match no branch return NotFound単価(), while a code that is absent from
 * the cache gives Find's null. Error handling differs by method: 掘削工 wraps and rethrows, most
 * others return NotFound単価, and the U字溝 and 舗装切断工 methods have no handler.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.工事情報;

namespace 精算システム_維持補修.Util
{
    /// <summary>
    /// 単価List用Util
    /// </summary>
    public partial class 単価Util
    {
        /// <summary>
        /// 単価情報の取得_砕石_掘削工
        /// </summary>
        /// <param name="単価区分CODE">単価区分</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_砕石_掘削工(int 単価区分CODE)
        {
            // Both the saved 工事情報 and the cached list are read inside this try, so any exception
            // from reading them surfaces as the wrapped exception at the catch below. The code is
            // chosen in two steps: 単価区分 picks the prefix group (05 for 緊急, 20 for 迅速, 34 for any
            // other value), and 路盤砕石掘削 picks the suffix 001 to 004. For example, 迅速工事 with 機械
            // gives "CIVIL-20-003".
            try
            {
                // 施工条件_掘削工情報取得
                工事情報ViewModel 工事情報_保存データ = DataStore.工事情報_保存データ呼出();

                // 掘削区分取得
                int 切り替え一時保存 = 工事情報_保存データ.路盤砕石掘削;

                //緊急工事の場合
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    //掘削区分比較
                    if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())
                    {
                        //人力掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-001"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        //併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-002"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        //機械掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-003"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        //BF併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-004"));
                    }

                    // A 路盤砕石掘削 value that matches none of the four selections lands here. When a
                    // selection does match but its code is not in 単価List, Find returns null rather
                    // than NotFound単価(), so callers can receive either result.
                    return NotFound単価();
                }
                //迅速工事の場合
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    //掘削区分比較
                    if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())
                    {
                        //人力掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-001"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        //併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-002"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        //機械掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-003"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        //BF併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-004"));
                    }

                    // 迅速工事 uses the same four-way selection as 緊急工事, with the "CIVIL-20" group in
                    // place of "CIVIL-05". Any unmatched selection ends here.
                    return NotFound単価();
                }
                //上記以外
                else
                {
                    //掘削区分比較
                    if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())
                    {
                        //人力掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-001"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        //併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-002"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        //機械掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-003"));
                    }
                    else if (切り替え一時保存 == CommonConst.路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        //BF併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-004"));
                    }

                    // Every 単価区分 other than 緊急工事 and 迅速工事, including values not defined in
                    // CommonConst, takes this "CIVIL-34" branch. So an unknown category still
                    // yields a price whenever the selection matches.
                    return NotFound単価();
                }
            }
            catch (System.Exception ex)
            {
                // This is the only method in the class that propagates errors. The original
                // exception is kept as InnerException under a fixed message, so callers must catch
                // System.Exception here rather than check for NotFound単価.
                throw new System.Exception("[Error]単価コードの取得でエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// 単価情報の取得_発生土処分工
        /// </summary>
        /// <param name="舗装種別">舗装種別</param>
        /// <param name="単価区分CODE">単価区分</param>
        /// <param name="施工区分CODE">施工区分</param>
        /// <param name="発生土処分方法CODE">発生土処分方法</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_発生土処分工(string 舗装種別, int 単価区分CODE, int 施工区分CODE, int 発生土処分方法CODE)
        {
            // A null 舗装種別, a missing district row or a null code all raise exceptions inside this
            // try. The catch at the end turns every one of them into NotFound単価().
            try
            {
                // Every path through the branches below assigns コード. The district-based paths can
                // still assign null when the 行政区別単価 field is empty.
                string コード = null;

                //舗装種別比較
                if (舗装種別.Equals("砕石"))
                {
                    //施工区分(昼夜)比較
                    if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                    {
                        //昼
                        コード = "CIVIL-14-032";
                    }
                    else
                    {
                        //夜
                        コード = "CIVIL-14-033";
                    }
                }
                else
                {
                    //工事情報ViewModelを取得
                    工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();

                    //行政区分未入力
                    if (工事情報.工事番号 == -1)
                    {
                        // A 工事番号 of -1 marks the district as not entered, so the method returns
                        // before the lookup in 行政区別単価List. Find matches ID against 工事番号, so any
                        // other value that has no row gives a null 行政区分, and reading its fields
                        // then lands in the catch.
                        return NotFound単価();
                    }

                    //行政区別単価List内のIDから行政区を単一取得
                    Model.EntityDataModel.Master.行政区別単価EntityDataModel 行政区分 = CacheDataStore.行政区別単価List.Find(a => a.ID.Equals(工事情報.工事番号));

                    //発生土処分方法を比較
                    if (発生土処分方法CODE == CommonConst.発生土処分方法.仮置.GetHashCode()) //切り替え
                    {
                        //仮置場の選択状態を比較
                        if (工事情報.発生土運搬工の選択_小菅不可平和島使用)
                        {
                            //発生土処分工仮置2が入力されているかチェック
                            if (string.IsNullOrWhiteSpace(行政区分.発生土処分工仮置2))
                            {
                                //Null or 空文字なら未入力
                                コード = 行政区分.発生土処分工仮置;
                            }
                            else
                            {
                                // The second temporary-storage code is used only when the
                                // 小菅不可平和島使用 flag is set and 発生土処分工仮置2 holds a non-blank string.
                                // Otherwise the first code is used.
                                コード = 行政区分.発生土処分工仮置2;
                            }
                        }
                        else
                        {
                            // Without the flag, the first temporary-storage code is used whatever
                            // 仮置2 contains.
                            コード = 行政区分.発生土処分工仮置;
                        }
                    }
                    else
                    {
                        //施工区分(昼夜)比較
                        if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                        {
                            //昼間
                            コード = 行政区分.発生土処分工民間プラント昼;
                        }
                        else
                        {
                            //夜間
                            コード = 行政区分.発生土処分工民間プラント夜;
                        }
                    }
                }

                //単価区分比較
                if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode() && コード.StartsWith("CIVIL-14"))
                {
                    //迅速工事なら変換して取得、
                    コード = コード.Replace("CIVIL-14", "CIVIL-29");
                }
                else if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode() && コード.StartsWith("CIVIL-14"))
                {
                    //本復旧単独なら変換して取得、
                    コード = コード.Replace("CIVIL-14", "CIVIL-37");
                }

                //単価情報の取得
                return 単価情報の取得(コード);
            }
            catch (System.Exception)
            {
                // Unlike 単価情報の取得_砕石_掘削工, every failure is swallowed and reported as NotFound単価().
                // This includes a null 舗装種別 and a missing district row.
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価情報の取得_U字溝_型枠工
        /// </summary>
        /// <param name="単価区分CODE">単価区分</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_U字溝_型枠工(int 単価区分CODE)
        {
            //単価区分比較
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                //緊急工事
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-005"));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                //迅速工事
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-26-005"));
            }

            //上記以外
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-36-005"));
        }

        /// <summary>
        /// 単価情報の取得_U字溝_路盤工
        /// </summary>
        /// <param name="単価区分CODE">単価区分</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_U字溝_路盤工(int 単価区分CODE)
        {
            //単価区分比較
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                //緊急工事
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-051"));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                //迅速工事
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-051"));
            }

            //上記以外
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-051"));
        }

        /// <summary>
        /// 単価情報の取得_U字溝_コンクリート工
        /// </summary>
        /// <param name="単価区分CODE">単価区分</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_U字溝_コンクリート工(int 単価区分CODE)
        {
            //単価区分比較
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                //緊急工事
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-003"));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                //迅速工事
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-26-003"));
            }

            //上記以外
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-36-003"));
        }

        /// <summary>
        /// 単価情報の取得_舗装切断工
        /// </summary>
        /// <param name="舗装タイプ">舗装タイプ</param>
        /// <param name="舗装厚">舗装厚</param>
        /// <param name="単価区分CODE">単価区分</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_舗装切断工(string 舗装タイプ, decimal 舗装厚, int 単価区分CODE)
        {
            //舗装厚が0値の場合
            if (0.0M.Equals(舗装厚)) { return NotFound単価(); }

            //単価区分比較
            if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode())
            {
                //本復旧単独の場合
                //舗装タイプ比較
                if (舗装タイプ.Equals("As"))
                {
                    //舗装厚比較
                    if (舗装厚 <= decimal.Parse("0.15"))
                    {
                        //厚さ15cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-120"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.30"))
                    {
                        //厚さ30cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-121"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.40"))
                    {
                        //厚さ40cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-122"));
                    }

                    // An "As" thickness above 0.40 has no code and ends here. For example, 0.45
                    // fails the 0.15, 0.30 and 0.40 tests and returns NotFound単価(). A negative
                    // thickness passes the first test and gets "-120".
                    return NotFound単価();
                }
                else
                {
                    //舗装厚比較
                    if (舗装厚 <= decimal.Parse("0.15"))
                    {
                        //厚さ15cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-123"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.30"))
                    {
                        //厚さ30cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-124"));
                    }

                    // For any type other than "As", a thickness above 0.30 gets the same "-124"
                    // code as the band up to 0.30. For example, 0.50 returns "CIVIL-35-124". The
                    // type test calls Equals on 舗装タイプ, so it must be non-null, because this method
                    // has no try.
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-124"));
                }
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                //迅速工事の場合
                //舗装タイプ比較
                if (舗装タイプ.Equals("As"))
                {
                    //舗装厚比較
                    if (舗装厚 <= decimal.Parse("0.15"))
                    {
                        //厚さ15cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-120"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.30"))
                    {
                        //厚さ30cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-121"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.40"))
                    {
                        //厚さ40cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-122"));
                    }

                    // In the 迅速 group, "As" thicker than 0.40 also has no price. For example, 0.20
                    // returns "CIVIL-25-121" but 0.41 returns NotFound単価().
                    return NotFound単価();
                }
                else
                {
                    //舗装厚比較
                    if (舗装厚 <= decimal.Parse("0.15"))
                    {
                        //厚さ15cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-123"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.30"))
                    {
                        //厚さ30cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-124"));
                    }

                    // Non-"As" types above 0.30 reuse "CIVIL-25-124" here as well, so this branch
                    // never returns NotFound単価().
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-124"));
                }
            }
            else if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                //緊急工事の場合
                //舗装タイプ比較
                if (舗装タイプ.Equals("As"))
                {
                    //舗装厚比較
                    if (舗装厚 <= decimal.Parse("0.15"))
                    {
                        //厚さ15cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-120"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.30"))
                    {
                        //厚さ30cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-121"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.40"))
                    {
                        //厚さ40cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-122"));
                    }

                    // The 緊急 group follows the same bands with prefix "CIVIL-10". For example,
                    // "As" at 0.40 exactly gives "-122", since the test is <=, and anything above
                    // it gives NotFound単価().
                    return NotFound単価();
                }
                else
                {
                    //舗装厚比較
                    if (舗装厚 <= decimal.Parse("0.15"))
                    {
                        //厚さ15cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-123"));
                    }
                    else if (舗装厚 <= decimal.Parse("0.30"))
                    {
                        //厚さ30cm以下
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-124"));
                    }

                    // This fallback matches the other groups: non-"As" thicker than 0.30 returns
                    // "CIVIL-10-124".
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-124"));
                }

            }

            // This is reached only for a nonzero thickness whose 単価区分 is none of 本復旧単独, 迅速工事 or
            // 緊急工事. The zero-thickness check above runs before the category is examined.
            return NotFound単価();
        }

        /// <summary>
        /// 単価情報の取得_本管埋戻工
        /// </summary>
        /// <param name="単価区分CODE">単価区分</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_本管埋戻工(int 単価区分CODE)
        {
            // Any exception while reading the saved 工事情報 or scanning 単価List is caught below and
            // returned as NotFound単価().
            try
            {
                //工事情報ViewModelを取得
                工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();

                //単価区分比較
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    //本管埋戻工の選択を定数と比較
                    if (工事情報.本管埋戻工の選択 == CommonConst.本管埋戻工の選択.人力.GetHashCode())
                    {
                        //緊急工事人力掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-06-014"));
                    }
                    else if (工事情報.本管埋戻工の選択 == CommonConst.本管埋戻工の選択.機械.GetHashCode())
                    {
                        //緊急工事機械掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-06-004"));
                    }
                    else if (工事情報.本管埋戻工の選択 == CommonConst.本管埋戻工の選択.BF併用.GetHashCode())
                    {
                        //緊急工事BF併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-06-007"));
                    }

                    // Only 人力 (-014), 機械 (-004) and BF併用 (-007) are matched. Any other 本管埋戻工の選択
                    // value falls through to here.
                    return NotFound単価();
                }
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    //本管埋戻工の選択を定数と比較
                    if (工事情報.本管埋戻工の選択 == CommonConst.本管埋戻工の選択.人力.GetHashCode())
                    {
                        //迅速工事人力掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-014"));
                    }
                    else if (工事情報.本管埋戻工の選択 == CommonConst.本管埋戻工の選択.機械.GetHashCode())
                    {
                        //迅速工事機械掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-004"));
                    }
                    else if (工事情報.本管埋戻工の選択 == CommonConst.本管埋戻工の選択.BF併用.GetHashCode())
                    {
                        //迅速工事BF併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-007"));
                    }

                    // 迅速工事 maps the same three selections to the "CIVIL-21" group with identical
                    // suffixes. Unmatched selections return here.
                    return NotFound単価();
                }

                // Categories other than 緊急工事 and 迅速工事, such as 本復旧単独, have no backfill price in
                // this method.
                return NotFound単価();
            }
            catch
            {
                // A bare catch, so every exception type becomes NotFound単価() and none reaches the
                // caller.
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価情報の取得_埋戻工
        /// </summary>
        /// <param name="単価区分CODE">単価区分</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_埋戻工(int 単価区分CODE)
        {
            // This returns the same codes as 単価情報の取得_本管埋戻工 but selects on 工事情報.埋戻工の選択 instead of
            // 本管埋戻工の選択. The two methods are separate copies, so editing a code in one does not
            // change the other.
            try
            {
                //工事情報ViewModelを取得
                工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();

                //単価区分比較
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    //埋戻工の選択を定数と比較
                    if (工事情報.埋戻工の選択 == CommonConst.埋戻工の選択.人力.GetHashCode())
                    {
                        //緊急工事人力掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-06-014"));
                    }
                    else if (工事情報.埋戻工の選択 == CommonConst.埋戻工の選択.機械.GetHashCode())
                    {
                        //緊急工事機械掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-06-004"));
                    }
                    else if (工事情報.埋戻工の選択 == CommonConst.埋戻工の選択.BF併用.GetHashCode())
                    {
                        //緊急工事BF併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-06-007"));
                    }

                    // Only the three selections checked above are priced. Any other 埋戻工の選択 value
                    // gives NotFound単価().
                    return NotFound単価();
                }
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    //埋戻工の選択を定数と比較
                    if (工事情報.埋戻工の選択 == CommonConst.埋戻工の選択.人力.GetHashCode())
                    {
                        //迅速工事人力掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-014"));
                    }
                    else if (工事情報.埋戻工の選択 == CommonConst.埋戻工の選択.機械.GetHashCode())
                    {
                        //迅速工事機械掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-004"));
                    }
                    else if (工事情報.埋戻工の選択 == CommonConst.埋戻工の選択.BF併用.GetHashCode())
                    {
                        //迅速工事BF併用掘削
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-007"));
                    }

                    // Same fallback for 迅速工事 when no selection matches.
                    return NotFound単価();
                }

                // As in 本管埋戻工, only the 緊急工事 and 迅速工事 categories produce a price.
                return NotFound単価();
            }
            catch
            {
                // Any failure, including one while reading the saved 工事情報, is reported as
                // NotFound単価().
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価情報の取得_改良土運搬工
        /// </summary>
        /// <param name="単価区分CODE">単価区分</param>
        /// <param name="施工区分CODE">施工区分</param>
        /// <param name="改良土運搬方法CODE">改良土運搬方法</param>
        /// <returns>単価information</returns>
        public static Model.EntityDataModel.Master.単価EntityDataModel 単価情報の取得_改良土運搬工(int 単価区分CODE, int 施工区分CODE, int 改良土運搬方法CODE)
        {
            // The code is taken from the district row and then adjusted by category. A missing row
            // or a null code raises an exception that the catch turns into NotFound単価().
            try
            {
                //工事情報ViewModelを取得
                工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();

                //行政区分未入力の場合
                if (工事情報.工事番号.Equals(-1))
                {
                    // The -1 sentinel for an unentered district is checked before the 行政区別単価List
                    // lookup, in the same way as in 発生土処分工.
                    return NotFound単価();
                }

                //行政区別単価List内のIDから行政区を単一取得
                Model.EntityDataModel.Master.行政区別単価EntityDataModel 行政区分 = CacheDataStore.行政区別単価List.Find(a => a.ID.Equals(工事情報.工事番号));

                //改良土運搬方法を比較
                string 埋戻用処分地 = null;
                // The temporary-storage method picks between 埋戻仮置 and 埋戻仮置2. Every other transport
                // method value is treated as a private plant, split by day and night, where any
                // 施工区分 other than 昼間 counts as night.
                if (改良土運搬方法CODE == CommonConst.改良土運搬工の選択.仮置.GetHashCode()) //切り替え
                {
                    //仮置場の選択状態を比較
                    if (工事情報.改良土運搬工の選択_小菅不可平和島使用)
                    {
                        //埋戻仮置2が入力されているかチェック
                        if (string.IsNullOrWhiteSpace(行政区分.埋戻仮置2))
                        {
                            //Null or 空文字なら未入力
                            埋戻用処分地 = 行政区分.埋戻仮置;
                        }
                        else
                        {
                            // 埋戻仮置2 is used only when the 小菅不可平和島使用 flag is set and the field is
                            // non-blank.
                            埋戻用処分地 = 行政区分.埋戻仮置2;
                        }
                    }
                    else
                    {
                        // When the flag is off, 埋戻仮置 is used even if 埋戻仮置2 has a value.
                        埋戻用処分地 = 行政区分.埋戻仮置;
                    }
                }
                else
                {
                    //施工区分(昼夜)比較
                    if (施工区分CODE.Equals((int)CommonConst.施工区分.昼間))
                    {
                        //昼間
                        埋戻用処分地 = 行政区分.埋戻民間プラント昼;
                    }
                    else
                    {
                        //夜間
                        埋戻用処分地 = 行政区分.埋戻民間プラント夜;
                    }
                }

                //単価区分比較 緊急改良土運搬工コードの場合は
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    //緊急改良土運搬工
                    return 単価情報の取得(埋戻用処分地);
                }
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    //迅速工事なら変換して検索
                    return 単価情報の取得(埋戻用処分地.Replace("CIVIL-07", "CIVIL-22"));
                }

                // Only 緊急工事 uses the district code as stored. 迅速工事 rewrites "CIVIL-07" to
                // "CIVIL-22", so "CIVIL-07-010" becomes "CIVIL-22-010". Every other category
                // returns NotFound単価() here.
                return NotFound単価();
            }
            catch
            {
                // If 埋戻用処分地 is null under 迅速工事, Replace throws, and that exception is returned
                // here as NotFound単価() like every other failure.
                return NotFound単価();
            }
        }

    }
}
