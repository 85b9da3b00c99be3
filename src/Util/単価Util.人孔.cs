/*
 * Maps the numeric codes chosen for 人孔 and 汚水ます work items to fixed CIVIL price codes, then
 * returns the matching entry from the cached price list CacheDataStore.単価List. Each public static
 * method stands alone. It turns its inputs into one code string through a switch, an if chain or a
 * dictionary built on each call, then runs a single Find on the shared cache. Most inputs outside
 * a method's table return NotFound単価() before the cache is read. 単価区分 usually picks the code
 * series, so 緊急工事 gives CIVIL-08 and 迅速工事 gives CIVIL-23 for several installation items. These
 * methods only read the cache and never load or change it.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Util
{
    public partial class 単価Util
    {
        /// <summary>
        ///     【共有】【人孔】単価情報取得（人孔蓋）
        /// </summary>
        /// <param name="新設人孔蓋CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_人孔蓋(int 新設人孔蓋CODE)
        {
            // 新設人孔蓋CODE is 1-based here. Codes 1 to 15 each get their own CIVIL-03 code, except 8
            // and 14, which share CIVIL-03-162. The suffixes do not follow code order, so the
            // mapping cannot be worked out by arithmetic: code 9 gives CIVIL-03-141 and code 15
            // gives CIVIL-03-143.
            string civilCode;
            switch (新設人孔蓋CODE)
            {
                case 1:
                    civilCode = "CIVIL-03-138";

                    break;
                case 2:
                    civilCode = "CIVIL-03-139";

                    break;
                case 3:
                    civilCode = "CIVIL-03-140";

                    break;
                case 4:
                    civilCode = "CIVIL-03-144";

                    break;
                case 5:
                    civilCode = "CIVIL-03-146";

                    break;
                case 6:
                    civilCode = "CIVIL-03-147";

                    break;
                case 7:
                    civilCode = "CIVIL-03-148";

                    break;
                case 8:
                case 14:
                    civilCode = "CIVIL-03-162";

                    break;
                case 9:
                    civilCode = "CIVIL-03-141";

                    break;
                case 10:
                    civilCode = "CIVIL-03-142";

                    break;
                case 11:
                    civilCode = "CIVIL-03-145";

                    break;
                case 12:
                    civilCode = "CIVIL-03-149";

                    break;
                case 13:
                    civilCode = "CIVIL-03-150";

                    break;
                case 15:
                    civilCode = "CIVIL-03-143";

                    break;

                // Zero, negative values and anything above 15 return NotFound単価() without touching
                // the cache.
                default:
                    return NotFound単価();
            }

            // string.Equals makes an exact, case-sensitive match on CIVILコード, and Find returns the
            // first matching entry in list order. When no cache entry has this code, the method
            // returns whatever Find gives for no match; nothing here turns that into NotFound単価().
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（人孔蓋枠）
        /// </summary>
        /// <param name="新設人孔蓋CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_人孔蓋枠(int 新設人孔蓋CODE)
        {
            // Takes the same 新設人孔蓋CODE as 単価情報の取得_人孔蓋 but groups covers that share a frame. Codes
            // 2 to 5 share CIVIL-03-153, 6 and 7 share 156, 9 to 11 share 154 and 12 to 14 share
            // 157. Codes 1 and 15 have their own codes.
            string civilCode;
            switch (新設人孔蓋CODE)
            {
                case 1:
                    civilCode = "CIVIL-03-152";

                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                    civilCode = "CIVIL-03-153";

                    break;
                case 6:
                case 7:
                    civilCode = "CIVIL-03-156";

                    break;
                // Code 8 has no 人孔蓋枠 price and returns NotFound単価() at once, even though the cover
                // lookup accepts it.
                case 8:
                    civilCode = "";
                    return NotFound単価();

                case 9:
                case 10:
                case 11:
                    civilCode = "CIVIL-03-154";

                    break;
                case 12:
                case 13:
                case 14:
                    civilCode = "CIVIL-03-157";

                    break;
                case 15:
                    civilCode = "CIVIL-03-155";

                    break;

                default:
                    return NotFound単価();
            }

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（人孔蓋年号表示キャップ）
        /// </summary>
        /// <param name="新設人孔蓋CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_人孔蓋年号表示キャップ(int 新設人孔蓋CODE)
        {
            // There is only one 人孔蓋年号表示キャップ price. Codes 1 to 8 and 15 all give CIVIL-03-151.
            // Codes 9 to 14 return NotFound単価(), the same result an out-of-range code gets.
            string civilCode;
            switch (新設人孔蓋CODE)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 15:
                    civilCode = "CIVIL-03-151";

                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    civilCode = "";
                    return NotFound単価();

                default:
                    return NotFound単価();
            }

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（調整ブロック撤去据付工、調整ブロック）
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="調整ブロックCODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_調整ブロック撤去据付工(int 単価区分CODE, int 調整ブロックCODE)
        {
            // 単価区分CODE is compared with the enum member's GetHashCode(), which for an int-based
            // enum is its numeric value, so the caller must pass that same number. 緊急工事 picks
            // CIVIL-08-005 and 迅速工事 picks CIVIL-23-005. 調整ブロックCODE is only checked to be 1 to 4
            // and does not change the code.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                string civilCode;
                switch (調整ブロックCODE)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        civilCode = "CIVIL-08-005";

                        break;

                    default:
                        return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                string civilCode;
                switch (調整ブロックCODE)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        civilCode = "CIVIL-23-005";

                        break;

                    default:
                        return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }

            // Any other 単価区分CODE, 本復旧単独 included, has no price for this item.
            return NotFound単価();
        }

        /// <summary>
        ///     【共有】人孔単価情報取得（調整ブロック）
        /// </summary>
        /// <param name="調整ブロックCODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_調整ブロック(int 調整ブロックCODE)
        {
            // Unlike the 撤去据付工 lookup above, the price depends on the block code and not on 単価区分.
            // Codes 1 to 4 map in order to CIVIL-03-158 through 161, so code 2 gives 159.
            string civilCode;
            switch (調整ブロックCODE)
            {
                case 1:
                    civilCode = "CIVIL-03-158";

                    break;
                case 2:
                    civilCode = "CIVIL-03-159";

                    break;
                case 3:
                    civilCode = "CIVIL-03-160";

                    break;
                case 4:
                    civilCode = "CIVIL-03-161";

                    break;

                default:
                    return NotFound単価();
            }

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（側塊据付工）
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="既設側塊CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_側塊据付工(int 単価区分CODE, int 既設側塊CODE)
        {
            // Built like the 調整ブロック撤去据付工 lookup: 緊急工事 gives CIVIL-08-015 and 迅速工事 gives
            // CIVIL-23-015. 既設側塊CODE only has to be 1 to 4 and does not change the code.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                string civilCode;

                switch (既設側塊CODE)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        civilCode = "CIVIL-08-015";

                        break;

                    default:
                        return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                string civilCode;

                switch (既設側塊CODE)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        civilCode = "CIVIL-23-015";

                        break;

                    default:
                        return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }

            // Any 単価区分CODE other than 緊急工事 or 迅速工事 ends here with NotFound単価().
            return NotFound単価();
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（側塊）
        /// </summary>
        /// <param name="新設側塊CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_側塊(int 新設側塊CODE)
        {
            // Codes 1 to 4 map in order to CIVIL-03-164 through 167, so code 3 gives CIVIL-03-166.
            // 単価区分 plays no part.
            string civilCode;
            switch (新設側塊CODE)
            {
                case 1:
                    civilCode = "CIVIL-03-164";

                    break;
                case 2:
                    civilCode = "CIVIL-03-165";

                    break;
                case 3:
                    civilCode = "CIVIL-03-166";

                    break;
                case 4:
                    civilCode = "CIVIL-03-167";

                    break;

                default:
                    return NotFound単価();
            }

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（床版据付工）
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="床版CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_床版据付工(int 単価区分CODE, int 施工区分CODE, int 床版CODE)
        {
            // The code is resolved in two steps. 単価区分 picks the series (08 or 23), and 施工区分 picks
            // the suffix: 昼間 gives 076 and 夜間 gives 077. 床版CODE only has to be 1 to 4. For
            // example, 迅速工事 with 夜間 and 床版CODE 2 gives CIVIL-23-077.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                string civilCode;

                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    switch (床版CODE)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            civilCode = "CIVIL-08-076";

                            break;

                        default:
                            return NotFound単価();
                    }
                }
                else if (施工区分CODE == CommonConst.施工区分.夜間.GetHashCode())
                {
                    switch (床版CODE)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            civilCode = "CIVIL-08-077";

                            break;

                        default:
                            return NotFound単価();
                    }
                }
                else
                {
                    // A 施工区分CODE other than 昼間 or 夜間 has no price, even when 床版CODE is valid.
                    return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                string civilCode;

                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    switch (床版CODE)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            civilCode = "CIVIL-23-076";

                            break;

                        default:
                            return NotFound単価();
                    }
                }
                else if (施工区分CODE == CommonConst.施工区分.夜間.GetHashCode())
                {
                    switch (床版CODE)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            civilCode = "CIVIL-23-077";

                            break;

                        default:
                            return NotFound単価();
                    }
                }
                else
                {
                    return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }

            return NotFound単価();
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（床版）
        /// </summary>
        /// <param name="床版CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_床版(int 床版CODE)
        {
            // Codes 1 to 4 map in order to CIVIL-03-168 through 171, whatever 単価区分 or 施工区分
            // applies.
            string civilCode;
            switch (床版CODE)
            {
                case 1:
                    civilCode = "CIVIL-03-168";
                    break;

                case 2:
                    civilCode = "CIVIL-03-169";
                    break;

                case 3:
                    civilCode = "CIVIL-03-170";
                    break;

                case 4:
                    civilCode = "CIVIL-03-171";
                    break;

                default:
                    return NotFound単価();
            }

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（アンカーボルト据付工）
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_アンカーボルト据付工(int 単価区分CODE, int 施工区分CODE)
        {
            // There is no size code here; only the two divisions matter. Within the CIVIL-08 or
            // CIVIL-23 series, 昼間 ends in 074 and 夜間 in 075.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                string civilCode;

                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    civilCode = "CIVIL-08-074";
                }
                else if (施工区分CODE == CommonConst.施工区分.夜間.GetHashCode())
                {
                    civilCode = "CIVIL-08-075";
                }
                else
                {
                    return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                string civilCode;

                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    civilCode = "CIVIL-23-074";
                }
                else if (施工区分CODE == CommonConst.施工区分.夜間.GetHashCode())
                {
                    civilCode = "CIVIL-23-075";
                }
                else
                {
                    return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }

            // Any 単価区分CODE other than 緊急工事 or 迅速工事 has no price.
            return NotFound単価();
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（アンカーボルト）
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_アンカーボルト()
        {
            // Takes no input and has a single fixed code, so there is no NotFound単価() path. A miss
            // can only come from the cache lacking this entry.
            var civilCode = "CIVIL-03-163";
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（モルタル型枠工）
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="モルタル型枠工CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_モルタル型枠工(int 単価区分CODE, int モルタル型枠工CODE)
        {
            // This is the only lookup here that also prices 本復旧単独, using CIVIL-36 beside CIVIL-11
            // for 緊急工事 and CIVIL-26 for 迅速工事. In each series, 小型構造物_残置する ends in 005 and
            // 小型構造物_残置しない ends in 006.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                string civilCode;

                if (モルタル型枠工CODE == CommonConst.人孔_モルタル型枠.小型構造物_残置する.GetHashCode())
                {
                    civilCode = "CIVIL-11-005";
                }
                else if (モルタル型枠工CODE == CommonConst.人孔_モルタル型枠.小型構造物_残置しない.GetHashCode())
                {
                    civilCode = "CIVIL-11-006";
                }
                else
                {
                    return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                string civilCode;

                if (モルタル型枠工CODE == CommonConst.人孔_モルタル型枠.小型構造物_残置する.GetHashCode())
                {
                    civilCode = "CIVIL-26-005";
                }
                else if (モルタル型枠工CODE == CommonConst.人孔_モルタル型枠.小型構造物_残置しない.GetHashCode())
                {
                    civilCode = "CIVIL-26-006";
                }
                else
                {
                    return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }
            else if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode())
            {
                string civilCode;

                if (モルタル型枠工CODE == CommonConst.人孔_モルタル型枠.小型構造物_残置する.GetHashCode())
                {
                    civilCode = "CIVIL-36-005";
                }
                else if (モルタル型枠工CODE == CommonConst.人孔_モルタル型枠.小型構造物_残置しない.GetHashCode())
                {
                    civilCode = "CIVIL-36-006";
                }
                else
                {
                    return NotFound単価();
                }

                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
            }

            // Any 単価区分CODE outside those three returns NotFound単価().
            return NotFound単価();
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（内副管取付工）
        /// </summary>
        /// <param name="本管径CODE"></param>
        /// <param name="副管高CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_内副管取付工(int 本管径CODE, int 副管高CODE)
        {
            // The table is rebuilt on every call. Keys are (本管径CODE, 副管高CODE) pairs with each
            // value from 0 to 6, so these codes are 0-based, unlike the switch-based lookups. The
            // suffix equals 17 + 7 × 本管径CODE + 副管高CODE: for example (2, 3) gives 17 + 14 + 3 = 34,
            // that is CIVIL-23-034. There is no 単価区分 parameter, so the CIVIL-23 series is always
            // used.
            var civilCodeDic = new Dictionary<Tuple<int, int>, string>
            {
                { Tuple.Create(0, 0), "CIVIL-23-017" },
                { Tuple.Create(0, 1), "CIVIL-23-018" },
                { Tuple.Create(0, 2), "CIVIL-23-019" },
                { Tuple.Create(0, 3), "CIVIL-23-020" },
                { Tuple.Create(0, 4), "CIVIL-23-021" },
                { Tuple.Create(0, 5), "CIVIL-23-022" },
                { Tuple.Create(0, 6), "CIVIL-23-023" },

                { Tuple.Create(1, 0), "CIVIL-23-024" },
                { Tuple.Create(1, 1), "CIVIL-23-025" },
                { Tuple.Create(1, 2), "CIVIL-23-026" },
                { Tuple.Create(1, 3), "CIVIL-23-027" },
                { Tuple.Create(1, 4), "CIVIL-23-028" },
                { Tuple.Create(1, 5), "CIVIL-23-029" },
                { Tuple.Create(1, 6), "CIVIL-23-030" },

                { Tuple.Create(2, 0), "CIVIL-23-031" },
                { Tuple.Create(2, 1), "CIVIL-23-032" },
                { Tuple.Create(2, 2), "CIVIL-23-033" },
                { Tuple.Create(2, 3), "CIVIL-23-034" },
                { Tuple.Create(2, 4), "CIVIL-23-035" },
                { Tuple.Create(2, 5), "CIVIL-23-036" },
                { Tuple.Create(2, 6), "CIVIL-23-037" },

                { Tuple.Create(3, 0), "CIVIL-23-038" },
                { Tuple.Create(3, 1), "CIVIL-23-039" },
                { Tuple.Create(3, 2), "CIVIL-23-040" },
                { Tuple.Create(3, 3), "CIVIL-23-041" },
                { Tuple.Create(3, 4), "CIVIL-23-042" },
                { Tuple.Create(3, 5), "CIVIL-23-043" },
                { Tuple.Create(3, 6), "CIVIL-23-044" },

                { Tuple.Create(4, 0), "CIVIL-23-045" },
                { Tuple.Create(4, 1), "CIVIL-23-046" },
                { Tuple.Create(4, 2), "CIVIL-23-047" },
                { Tuple.Create(4, 3), "CIVIL-23-048" },
                { Tuple.Create(4, 4), "CIVIL-23-049" },
                { Tuple.Create(4, 5), "CIVIL-23-050" },
                { Tuple.Create(4, 6), "CIVIL-23-051" },

                { Tuple.Create(5, 0), "CIVIL-23-052" },
                { Tuple.Create(5, 1), "CIVIL-23-053" },
                { Tuple.Create(5, 2), "CIVIL-23-054" },
                { Tuple.Create(5, 3), "CIVIL-23-055" },
                { Tuple.Create(5, 4), "CIVIL-23-056" },
                { Tuple.Create(5, 5), "CIVIL-23-057" },
                { Tuple.Create(5, 6), "CIVIL-23-058" },

                { Tuple.Create(6, 0), "CIVIL-23-059" },
                { Tuple.Create(6, 1), "CIVIL-23-060" },
                { Tuple.Create(6, 2), "CIVIL-23-061" },
                { Tuple.Create(6, 3), "CIVIL-23-062" },
                { Tuple.Create(6, 4), "CIVIL-23-063" },
                { Tuple.Create(6, 5), "CIVIL-23-064" },
                { Tuple.Create(6, 6), "CIVIL-23-065" },
            };

            // Tuple<int, int> compares by its component values, so this new key finds the entry
            // built from the same two numbers.
            var key = Tuple.Create(本管径CODE, 副管高CODE);

            // A pair with either value outside 0 to 6 is rejected here. Without this check the
            // indexer below would throw KeyNotFoundException.
            if (!civilCodeDic.ContainsKey(key))
            {
                return NotFound単価();
            }

            var civilCode = civilCodeDic[key];

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（足掛金物撤去取付工）
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_足掛金物撤去取付工(int 単価区分CODE)
        {
            // 足掛金物撤去取付工 needs no other code. 緊急工事 gives CIVIL-08-073, 迅速工事 gives CIVIL-23-073, and
            // any other 単価区分CODE gives NotFound単価().
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-073"));
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-23-073"));
            }

            return NotFound単価();
        }


        /// <summary>
        ///     【共有】【人孔】単価情報取得（内副管撤去工）
        /// </summary>
        /// <param name="副管高CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_内副管撤去工(int 副管高CODE)
        {
            // Depends only on 副管高CODE from 0 to 6, with suffix 66 + code, so code 4 gives
            // CIVIL-23-070. It uses the same 0-based height codes as 単価情報の取得_内副管取付工.
            var civilCodeDic = new Dictionary<int, string>
            {
                { 0, "CIVIL-23-066" },
                { 1, "CIVIL-23-067" },
                { 2, "CIVIL-23-068" },
                { 3, "CIVIL-23-069" },
                { 4, "CIVIL-23-070" },
                { 5, "CIVIL-23-071" },
                { 6, "CIVIL-23-072" },
            };

            if (!civilCodeDic.ContainsKey(副管高CODE))
            {
                return NotFound単価();
            }

            var civilCode = civilCodeDic[副管高CODE];

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（特殊内副管取付工）
        /// </summary>
        /// <param name="副管径_人孔形状_落差CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_特殊内副管取付工(int 副管径_人孔形状_落差CODE)
        {
            // 副管径_人孔形状_落差CODE is one combined index from 0 to 11 that maps to suffix 80 + code, so
            // 11 gives CIVIL-23-091. The three factors in its name are not split apart here, so
            // the caller must pass the combined index.
            var civilCodeDic = new Dictionary<int, string>
            {
                { 0, "CIVIL-23-080" },
                { 1, "CIVIL-23-081" },
                { 2, "CIVIL-23-082" },
                { 3, "CIVIL-23-083" },
                { 4, "CIVIL-23-084" },
                { 5, "CIVIL-23-085" },
                { 6, "CIVIL-23-086" },
                { 7, "CIVIL-23-087" },
                { 8, "CIVIL-23-088" },
                { 9, "CIVIL-23-089" },
                { 10, "CIVIL-23-090" },
                { 11, "CIVIL-23-091" },
            };

            if (!civilCodeDic.ContainsKey(副管径_人孔形状_落差CODE))
            {
                return NotFound単価();
            }

            var civilCode = civilCodeDic[副管径_人孔形状_落差CODE];

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（無筋コンクリート塊運搬工）
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_無筋コンクリート塊運搬工(int 単価区分CODE, int 施工区分CODE)
        {
            // 施工区分「昼間」で指定
            if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
            {
                // 単価区分緊急工事で指定
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    // Unlike the other methods, this one checks 施工区分 before 単価区分, and every branch
                    // returns a cache lookup. 昼間 gives suffix 003 and every other 施工区分 gives 004.
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-003"));
                }
                // 単価区分迅速修理で指定
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-003"));
                }
                else
                {
                    // Any 単価区分CODE other than 緊急工事 or 迅速工事, including 本復旧単独 or an unknown value,
                    // falls to the CIVIL-38 series. This method has no NotFound単価() path.
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-003"));
                }
            }
            // 施工区分「夜間」で指定
            else
            {
                // 単価区分緊急工事で指定
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    // Every 施工区分CODE that is not 昼間 lands in this branch, so an unknown value is
                    // priced the same as 夜間 with suffix 004.
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-004"));
                }
                // 単価区分迅速修理で指定
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-30-004"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-38-004"));
                }
            }
        }

        /// <summary>
        ///     【共有】【人孔】単価情報取得（汚水ます上部補修工）
        /// </summary>
        /// <param name="桝の種類CODE"></param>
        /// <param name="補修範囲CODE"></param>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_汚水ます上部補修工(int 桝の種類CODE, int 補修範囲CODE, int 単価区分CODE)
        {
            // civilCode starts with a value because not every case assigns it. For 桝の種類CODE 1 to 6
            // only 補修範囲CODE 1 or 2 sets it, while 7 to 9 ignore 補修範囲CODE.
            var civilCode = "";

            switch (桝の種類CODE)
            {
                // Types 1 to 6 give suffixes 011 to 022 in pairs: 2 × type + 9 for 補修範囲 1 and 2 ×
                // type + 10 for 補修範囲 2. For example, type 3 with 補修範囲 2 gives 6 + 10 = 16, that is
                // CIVIL-09-016.
                case 1:
                    if (補修範囲CODE == 1)
                    {
                        civilCode = "CIVIL-09-011";
                    }
                    else if (補修範囲CODE == 2)
                    {
                        civilCode = "CIVIL-09-012";
                    }
                    break;

                case 2:
                    if (補修範囲CODE == 1)
                    {
                        civilCode = "CIVIL-09-013";
                    }
                    else if (補修範囲CODE == 2)
                    {
                        civilCode = "CIVIL-09-014";
                    }
                    break;

                case 3:
                    if (補修範囲CODE == 1)
                    {
                        civilCode = "CIVIL-09-015";
                    }
                    else if (補修範囲CODE == 2)
                    {
                        civilCode = "CIVIL-09-016";
                    }
                    break;

                case 4:
                    if (補修範囲CODE == 1)
                    {
                        civilCode = "CIVIL-09-017";
                    }
                    else if (補修範囲CODE == 2)
                    {
                        civilCode = "CIVIL-09-018";
                    }
                    break;

                case 5:
                    if (補修範囲CODE == 1)
                    {
                        civilCode = "CIVIL-09-019";
                    }
                    else if (補修範囲CODE == 2)
                    {
                        civilCode = "CIVIL-09-020";
                    }
                    break;

                case 6:
                    if (補修範囲CODE == 1)
                    {
                        civilCode = "CIVIL-09-021";
                    }
                    else if (補修範囲CODE == 2)
                    {
                        civilCode = "CIVIL-09-022";
                    }
                    break;

                // Types 7 to 9 have one price each, suffixes 023 to 025, whatever 補修範囲CODE is.
                case 7:
                    civilCode = "CIVIL-09-023";
                    break;

                case 8:
                    civilCode = "CIVIL-09-024";
                    break;

                case 9:
                    civilCode = "CIVIL-09-025";

                    break;
                // Types outside 1 to 9 return NotFound単価() before the series rewrite below.
                default:
                    return NotFound単価();
            }

            //迅速の場合は単価コードの頭文字を変更
            if (CommonConst.単価区分.迅速工事.GetHashCode() == 単価区分CODE)
            {
                // The switch only lists CIVIL-09 codes. For 迅速工事 the prefix is swapped so the same
                // suffix is looked up in the CIVIL-24 series, turning CIVIL-09-016 into
                // CIVIL-24-016. Every other 単価区分CODE keeps the CIVIL-09 code.
                civilCode = civilCode.Replace("CIVIL-09", "CIVIL-24");
            }

            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));

        }
    }
}
