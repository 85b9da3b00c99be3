/*
 * Maps a work item and a price category code to a unit-price record for block removal and setting,
 * block and curb-stone materials, subgrade excavation and paving. Most methods pick a CIVIL code
 * string by comparing the category code against 単価区分 members and look it up in the shared 単価List.
 * For removal and setting work, emergency selects the CIVIL-10 segment, rapid selects CIVIL-25,
 * and any other code selects CIVIL-35, while the trailing number stays the same. The excavation
 * methods also read the saved 工事情報 to choose the excavation method. The paving method starts from
 * a 舗装List entry and may swap in a night code. The excavation and paving methods catch exceptions
 * and fall back to NotFound単価().
 */
using System;
using System.Linq;
using unvell.ReoGrid.Formula;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using static 精算システム_維持補修.CacheDataStore;
using static 精算システム_維持補修.Const.CommonConst;
using static 精算システム_維持補修.DataStore;

namespace 精算システム_維持補修.Util
{
    public partial class 単価Util
    {
        /// <summary>
        /// 単価情報の取得
        /// 植栽ブロック取外工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_植栽ブロック取外工(int 単価区分CODE)
        {
            // 単価区分.緊急工事.GetHashCode() yields the enum's underlying integer, so this is a plain
            // numeric comparison. Any code that is neither emergency nor rapid, including unknown
            // values, falls to the CIVIL-35 entry.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                // Find returns the first record whose CIVILコード matches. Unlike the excavation
                // methods, there is no NotFound単価 fallback here.
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-159"));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-159"));
            }
            else
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-159"));
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// L型側溝ブロック取外工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_L型側溝ブロック取外工(int 単価区分CODE)
        {
            // Same three-way split as the planting-block removal, with trailing number 156 instead
            // of 159.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-156"));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-156"));
            }
            else
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-156"));
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 境界ブロック取外工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_ブロック取外工(int 単価区分CODE)
        {
            // Same three-way split, with trailing number 151.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-151"));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-151"));
            }
            else
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-151"));
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 本管路床掘削工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_本管路床_掘削工(int 単価区分CODE)
        {
            // The whole lookup sits in a try, so any exception becomes NotFound単価() instead of
            // propagating. For example, this covers a failure while loading the saved construction
            // data or while reading its field.
            try
            {
                // The saved record's 本管路床掘削 value, the chosen excavation method, picks the
                // trailing 001 to 004. The category picks the 05, 20 or 34 segment.
                var 工事名称 = DataStore.工事情報_保存データ呼出();

                // Example: emergency with 併用 gives CIVIL-05-002, and the default branch with 機械
                // gives CIVIL-34-003.
                if (単価区分CODE == 単価区分.緊急工事.GetHashCode())   // 緊急
                {
                    if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())  //人力
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-001"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-002"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-003"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-004"));
                    }
                    else
                    {
                        // A method value outside the four enum members has no entry, so
                        // NotFound単価() is returned instead of a Find result.
                        return NotFound単価();
                    }
                }
                else if (単価区分CODE == 単価区分.迅速工事.GetHashCode()) //迅速工事
                {
                    if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())  //人力
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-001"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-002"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-003"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-004"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())  //人力
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-001"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-002"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-003"));
                    }
                    else if (工事名称.本管路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-004"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
            }
            catch
            {
                // Reached only on an exception. An unmatched method value is handled by the else
                // branches above.
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 路床掘削工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_路床_掘削工(int 単価区分CODE)
        {
            // Uses the same code tables as 単価情報の取得_本管路床_掘削工, but reads the 路床掘削 field of the same
            // saved record. The two methods can therefore resolve to different codes for the same
            // work.
            try
            {
                var 工事名称 = DataStore.工事情報_保存データ呼出();

                if (単価区分CODE == 単価区分.緊急工事.GetHashCode())   // 緊急
                {
                    if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())  //人力
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-001"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-002"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-003"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-004"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else if (単価区分CODE == 単価区分.迅速工事.GetHashCode()) //迅速工事
                {
                    if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())  //人力
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-001"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-002"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-003"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-004"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())  //人力
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-001"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-002"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-003"));
                    }
                    else if (工事名称.路床掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-34-004"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
            }
            catch
            {
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 境界ブロック材料
        /// </summary>
        /// <param name="境界ブロック_ブロックCODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_境界ブロック材料(int 境界ブロック_ブロックCODE)
        {
            // The block code argument is not read, so every call returns the CIVIL-03-177 record.
            return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-177"));
        }

        /// <summary>
        /// 単価情報の取得
        /// 境界ブロック設置工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_境界ブロック設置工(int 単価区分CODE)
        {
            // Same three-way split as the removal methods, with trailing number 149.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-149"));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-149"));
            }
            else
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-149"));
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 植栽ブロック設置工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_植栽ブロック設置工(int 単価区分CODE)
        {
            // Only the emergency key is written out, and the other categories are derived by
            // replacing the CIVIL-10 prefix. For example, rapid turns CIVIL-10-157 into
            // CIVIL-25-157, and the default case gives CIVIL-35-157.
            string key = "CIVIL-10-157";

            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                // Unlike the neighbouring methods, the lookup goes through 単価情報の取得 with the code
                // string rather than a direct Find on 単価List.
                return 単価情報の取得(key);
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                return 単価情報の取得(key.Replace("CIVIL-10", "CIVIL-25"));
            }
            else
            {
                return 単価情報の取得(key.Replace("CIVIL-10", "CIVIL-35"));
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 植栽ブロック材料
        /// </summary>
        /// <param name="植栽ブロック_ブロックCODE"></param>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_植栽ブロック材料(int 植栽ブロック_ブロックCODE, int 単価区分CODE)
        {
            // Block code 1 (1号) gets 183 and code 2 (2号_150X180X600) gets 184. Every other block
            // code gets 185, and the category code is not used here.
            if (植栽ブロック_ブロックCODE == 植栽ブロック.ブロック1号150x180x900.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-183"));
            }
            else if (植栽ブロック_ブロックCODE == 植栽ブロック.ブロック2号150x180x600.GetHashCode())
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-184"));
            }
            else
            {
                return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-185"));
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 歩道止石設置工
        /// </summary>
        /// <param name="歩道止石_ブロックCODE"></param>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_歩道止石設置工(int 歩道止石_ブロックCODE, int 単価区分CODE)
        {
            // Block codes 1 and 3 share trailing number 147, and codes 2 and 4 share 148. Any
            // other block code falls back to 147, the same as code 1.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                switch (歩道止石_ブロックCODE)
                {
                    case 1:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-147"));
                    case 2:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-148"));
                    case 3:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-147"));
                    case 4:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-148"));
                    default:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-147"));
                }
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                // Rapid work uses the same block-code mapping, under the CIVIL-25 segment.
                switch (歩道止石_ブロックCODE)
                {
                    case 1:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-147"));
                    case 2:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-148"));
                    case 3:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-147"));
                    case 4:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-148"));
                    default:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-147"));
                }
            }
            else
            {
                // This branch covers every category that is neither emergency nor rapid, with the
                // same block-code mapping under CIVIL-35.
                switch (歩道止石_ブロックCODE)
                {
                    case 1:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-147"));
                    case 2:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-148"));
                    case 3:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-147"));
                    case 4:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-148"));
                    default:
                        return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-147"));
                }
            }
        }

        /// <summary>
        /// 単価情報の取得
        /// 歩道止石材料
        /// </summary>
        /// <param name="歩道止石_ブロックCODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_歩道止石材料(int 歩道止石_ブロックCODE)
        {
            // Unlike the setting work, codes 1 to 4 each get their own material record: 175, 176,
            // 178 and 179. The category is not a parameter here, and unknown codes fall back to
            // 175, the same as code 1.
            switch (歩道止石_ブロックCODE)
            {
                case 1:
                    return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-175"));
                case 2:
                    return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-176"));
                case 3:
                    return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-178"));
                case 4:
                    return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-179"));
                default:
                    return 単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-175"));
            }
        }

        /// <summary>
        /// 単価情報の取得　
        /// 舗装コード(表層)
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_舗装コード(string 舗装コード, int 単価区分CODE, int 施工区分CODE)
        {
            // Catching Exception covers First() throwing when no 舗装List entry has the given code,
            // as well as failures in the night conversion. All of these return NotFound単価().
            try
            {
                // The starting point is always the entry's emergency daytime price code. The
                // category and the night shift are applied to it afterwards.
                string CIVIL = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().単価コード緊急昼;

                // Only night work is converted, and daytime keeps the code read above.
                if (施工区分CODE == 施工区分.夜間.GetHashCode()) //夜間
                {
                    // 昼夜区分 is 昼 only when the code equals 施工区分.昼間, and 夜 otherwise.
                    string 昼夜区分 = (施工区分CODE == (int)施工区分.昼間) ? "昼" : "夜";
                    // The category becomes a one-character label: 緊 for emergency, 迅 for rapid,
                    // and 舗 for everything else.
                    string 単価区分名 = (単価区分CODE == 単価区分.緊急工事.GetHashCode()) ? "緊" : (単価区分CODE == 単価区分.迅速工事.GetHashCode()) ? "迅" : "舗";
                    // Only the third tuple element is used, and koshi and mae are discarded.
                    var (koshi, mae, data2) = 計算実行用_区分の変更(CIVIL, 単価区分名, 昼夜区分);
                    // When the converted record's CIVILコード is ?, the daytime code read above is
                    // kept.
                    if (data2.CIVILコード != "?")
                    {
                        CIVIL = data2.CIVILコード;
                    }
                }

                //存在しないものはスルー
                if (!(CIVIL.StartsWith("CIVIL")) == true)
                {
                    // A code not beginning with CIVIL gets a new record whose CIVILコード is 単価設定なし,
                    // with no lookup at all. A null code would instead throw on StartsWith and end
                    // in the catch.
                    return new 単価EntityDataModel
                    {
                        CIVILコード = 単価設定なし,
                    };
                }

                // The prefix swap only changes codes containing CIVIL-10, so a converted code that
                // already carries another segment passes through Replace unchanged. Example:
                // emergency keeps a CIVIL-10 code as is, while rapid turns it into the matching
                // CIVIL-25 code.
                if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
                {
                    return 単価情報の取得(CIVIL);
                }
                else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
                {
                    return 単価情報の取得(CIVIL.Replace("CIVIL-10", "CIVIL-25"));
                }
                else
                {
                    return 単価情報の取得(CIVIL.Replace("CIVIL-10", "CIVIL-35"));
                }
            }
            catch (Exception)
            {
                return NotFound単価();
            }
        }
    }
}
