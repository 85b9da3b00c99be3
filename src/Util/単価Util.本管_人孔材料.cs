/*
 * Maps estimate inputs to a single unit-price record. Each lookup turns codes such as 単価区分, 施工区分,
 * a type code or a diameter into a CIVIL code string, then finds the record with that CIVILコード in
 * CacheDataStore.単価List, or returns NotFound単価() when no code applies. In most methods the 単価区分
 * picks only the prefix (CIVIL-04 or CIVIL-19, CIVIL-08 or CIVIL-23, CIVIL-10, CIVIL-25 or
 * CIVIL-35) and the other inputs pick the numeric suffix; some methods build the variant by
 * replacing the prefix of a base code. The methods keep no fields and do not call each other; they
 * read the cached lists in CacheDataStore, and the pipe-connection lookup also reads 管List and
 * hands its code to the single-argument 単価情報の取得 overload.
 */
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.工事情報;

namespace 精算システム_維持補修.Util
{
    public partial class 単価Util
    {
        /// <summary>
        /// 単価情報取得_Co舗装版破砕工
        /// </summary>
        /// <param name="工事情報"></param>
        /// <param name="厚タイプ"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="積込タイプ"></param>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        private static 単価EntityDataModel 単価情報の取得_Co舗装版破砕工(工事情報ViewModel 工事情報, int 厚タイプ, int 施工区分CODE, int 積込タイプ, int 単価区分CODE)
        {
            // civil_code starts empty, so any 積込タイプ that matches no branch leaves it empty; the
            // prefix swap below keeps it empty, and the whitespace check then returns
            // NotFound単価().
            var civil_code = "";

            // Only the 昼間 code takes the daytime branch; every other 施工区分CODE value, not just 夜間,
            // falls through to the else-if chain below.
            if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
            {
                // Within each loading type, 厚タイプ 0, 1 and 2 pick distinct codes, and any other
                // value, negatives included, gets the last code of the group. Example: daytime,
                // 人力破砕_人力積込 and 厚タイプ 1 give CIVIL-10-104.
                if (積込タイプ.Equals((int)CommonConst.積込み.人力破砕_人力積込))
                {
                    if (厚タイプ.Equals(0)) { civil_code = "CIVIL-10-102"; }
                    else if (厚タイプ.Equals(1)) { civil_code = "CIVIL-10-104"; }
                    else if (厚タイプ.Equals(2)) { civil_code = "CIVIL-10-106"; }
                    else { civil_code = "CIVIL-10-108"; }
                }
                else if (積込タイプ.Equals((int)CommonConst.積込み.人力破砕_機械積込))
                {
                    // Manual breaking with machine loading uses the consecutive codes 110 to 113
                    // for 厚タイプ 0, 1, 2 and anything else.
                    if (厚タイプ.Equals(0)) { civil_code = "CIVIL-10-110"; }
                    else if (厚タイプ.Equals(1)) { civil_code = "CIVIL-10-111"; }
                    else if (厚タイプ.Equals(2)) { civil_code = "CIVIL-10-112"; }
                    else { civil_code = "CIVIL-10-113"; }
                }
                else if (積込タイプ.Equals((int)CommonConst.積込み.機械破砕_機械積込))
                {
                    // Machine breaking uses only two codes, split at 厚タイプ 2: values up to 2,
                    // negatives included, give CIVIL-10-117, and 3 or more give CIVIL-10-118.
                    if (厚タイプ <= 2) { civil_code = "CIVIL-10-117"; }
                    else { civil_code = "CIVIL-10-118"; }
                }
            }
            //夜間ver
            else if (積込タイプ.Equals((int)CommonConst.積込み.人力破砕_人力積込))
            {
                // Night manual loading uses the odd-numbered neighbours of the daytime codes, so
                // 厚タイプ 1 gives CIVIL-10-105 where daytime gives CIVIL-10-104.
                if (厚タイプ.Equals(0)) { civil_code = "CIVIL-10-103"; }
                else if (厚タイプ.Equals(1)) { civil_code = "CIVIL-10-105"; }
                else if (厚タイプ.Equals(2)) { civil_code = "CIVIL-10-107"; }
                else { civil_code = "CIVIL-10-109"; }
            }
            else if (積込タイプ.Equals((int)CommonConst.積込み.人力破砕_機械積込))
            {
                // This night branch and the machine-breaking branch below select the same codes as
                // their daytime counterparts.
                if (厚タイプ.Equals(0)) { civil_code = "CIVIL-10-110"; }
                else if (厚タイプ.Equals(1)) { civil_code = "CIVIL-10-111"; }
                else if (厚タイプ.Equals(2)) { civil_code = "CIVIL-10-112"; }
                else { civil_code = "CIVIL-10-113"; }
            }
            else if (積込タイプ.Equals((int)CommonConst.積込み.機械破砕_機械積込))
            {
                if (厚タイプ <= 2) { civil_code = "CIVIL-10-117"; }
                else { civil_code = "CIVIL-10-118"; }
            }
            // Every code chosen above starts with CIVIL-10; the 単価区分 only swaps that prefix and
            // keeps the suffix. Example: CIVIL-10-104 becomes CIVIL-25-104 for 迅速工事 and
            // CIVIL-35-104 for 本復旧単独, and any other 単価区分 keeps CIVIL-10-104.
            if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                civil_code = civil_code.Replace("CIVIL-10", "CIVIL-25");
            }
            else if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode())
            {
                civil_code = civil_code.Replace("CIVIL-10", "CIVIL-35");
            }
            //***ここまで
            if (string.IsNullOrWhiteSpace(civil_code))
            {
                // Reached when no loading-type branch matched; the replacements have already run
                // but leave an empty string unchanged.
                return NotFound単価();
            }

            // Looks up the record whose CIVILコード equals the final code by ordinal string equality.
            var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civil_code));

            return 名称From単価TBL;
        }

        /// <summary>
        /// 単価情報取得_本管布設工
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_本管布設工(int 本管_新設本管CODE, int 本管_単価区分CODE)
        {
            //***Co情報
            string civilCode;
            // The pipe code picks a CIVIL-04 base code; codes 1 to 4 and any value outside 1 to 16
            // return NotFound単価() before the 単価区分 is looked at, and codes 11 and 12 share
            // CIVIL-04-007.
            switch (本管_新設本管CODE)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return NotFound単価();
                case 5:
                    civilCode = "CIVIL-04-010";
                    break;
                case 6:
                    civilCode = "CIVIL-04-011";
                    break;
                case 7:
                    civilCode = "CIVIL-04-008";
                    break;
                case 8:
                    civilCode = "CIVIL-04-009";
                    break;
                case 9:
                    civilCode = "CIVIL-04-005";
                    break;
                case 10:
                    civilCode = "CIVIL-04-006";
                    break;
                case 11:
                case 12:
                    civilCode = "CIVIL-04-007";
                    break;
                case 13:
                    civilCode = "CIVIL-04-001";
                    break;
                case 14:
                    civilCode = "CIVIL-04-002";
                    break;
                case 15:
                    civilCode = "CIVIL-04-003";
                    break;
                case 16:
                    civilCode = "CIVIL-04-004";
                    break;
                default:
                    return NotFound単価();
            }
            //***ここまで

            if (本管_単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                // 緊急工事 uses the base code unchanged, so pipe code 9 gives CIVIL-04-005.
                var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));

                return 名称From単価TBL;
            }
            else if (本管_単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                // 迅速工事 swaps the CIVIL-04 prefix for CIVIL-19, so pipe code 9 gives CIVIL-19-005.
                var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode.Replace("CIVIL-04", "CIVIL-19")));

                return 名称From単価TBL;
            }
            // Any other 単価区分 returns NotFound単価(), even when the pipe code was valid.
            return NotFound単価();
        }

        /// <summary>
        /// 単価情報取得_不陸整正工
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_不陸整正工(int 単価区分CODE)
        {
            // Takes only the 単価区分 and never returns NotFound単価(): 緊急工事 gives CIVIL-10-026, 迅速工事
            // gives CIVIL-25-176, and every other value falls to CIVIL-35-176.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-026"));

                return 名称From単価TBL;
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-25-176"));

                return 名称From単価TBL;
            }
            else
            {
                // The else catches all remaining 単価区分 values, unknown ones included.
                var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-35-176"));

                return 名称From単価TBL;
            }

        }
        /// <summary>
        /// 単価情報取得_本管基礎工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        public static 単価EntityDataModel 単価情報の取得_本管基礎工(int 単価区分CODE, int 施工区分CODE, int 本管_基礎工タイプCODE)
        {
            // Three choices build the code: the base type picks the suffix pair (019 and 020 for
            // 遮断砂, 021 and 022 otherwise), the 施工区分 picks the first of the pair for 昼間 and the
            // second otherwise, and the 単価区分 picks CIVIL-19 for 迅速工事 and CIVIL-04 for everything
            // else. No path returns NotFound単価().
            if (本管_基礎工タイプCODE == CommonConst.本管_基礎工タイプ.遮断砂.GetHashCode())
            {
                // Any 施工区分 other than 昼間 takes the night code 020.
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    //昼間
                    if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-019"));

                        return 名称From単価TBL;
                    }
                    else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-019"));

                        return 名称From単価TBL;
                    }
                    else
                    {
                        // Values other than 緊急工事 and 迅速工事 get the same CIVIL-04 code as 緊急工事.
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-019"));

                        return 名称From単価TBL;
                    }
                }
                else
                {
                    //夜間
                    if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-020"));
                        return 名称From単価TBL;
                    }
                    else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-020"));

                        return 名称From単価TBL;
                    }
                    else
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-020"));

                        return 名称From単価TBL;
                    }
                }
            }
            else//本管_基礎工タイプ "割栗石"or"null"
            {
                // Same layout as the 遮断砂 branch with suffix 021 for daytime and 022 otherwise; for
                // example 夜間 with 迅速工事 gives CIVIL-19-022.
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-021"));

                        return 名称From単価TBL;
                    }
                    else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-021"));
                        return 名称From単価TBL;
                    }
                    else
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-021"));

                        return 名称From単価TBL;
                    }
                }
                else
                {
                    if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-022"));

                        return 名称From単価TBL;
                    }
                    else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-022"));

                        return 名称From単価TBL;
                    }
                    else
                    {
                        var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-022"));

                        return 名称From単価TBL;
                    }
                }
            }

        }

        /// <summary>
        /// 単価情報取得_取付管布設工(材料含)_特殊推進工開削部
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_取付管布設工_材料含_特殊推進工開削部(int 単価区分CODE, int 施工区分CODE)
        {
            // Daytime uses suffix 023 and every other 施工区分 uses 025; within each, 緊急工事 takes the
            // CIVIL-04 prefix and 迅速工事 CIVIL-19. The two checks are separate ifs, but each
            // returns, so at most one of them applies.
            if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
            {
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-023"));
                    return 名称From単価TBL;
                }
                if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-023"));

                    return 名称From単価TBL;
                }
            }
            else
            {
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-025"));

                    return 名称From単価TBL;
                }
                if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-025"));

                    return 名称From単価TBL;
                }
            }

            // Reached for any 単価区分 other than 緊急工事 and 迅速工事, whatever the 施工区分.
            return NotFound単価();
        }
        /// <summary>
        /// 単価情報取得_特殊ソケット取付工
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_特殊ソケット取付工(int 単価区分CODE, int 施工区分CODE)
        {
            // Both 施工区分 branches select the same codes, CIVIL-04-027 for 緊急工事 and CIVIL-19-027 for
            // 迅速工事, so only 単価区分CODE changes the result; any other 単価区分 returns NotFound単価().
            if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
            {
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-027"));

                    return 名称From単価TBL;
                }
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-027"));

                    return 名称From単価TBL;
                }
                else
                {
                    return NotFound単価();
                }
            }
            else
            {
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-04-027"));
                    return 名称From単価TBL;
                }
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-027"));

                    return 名称From単価TBL;
                }
                else
                {
                    return NotFound単価();
                }
            }
        }

        /// <summary>
        /// 単価情報取得_取付管閉塞工
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_取付管閉塞工(int 単価区分CODE, int 施工区分CODE)
        {
            // Same structure with the CIVIL-17 and CIVIL-32 pair: either 施工区分 gives CIVIL-17-024
            // for 緊急工事 and CIVIL-32-024 for 迅速工事, and anything else gives NotFound単価().
            if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
            {
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-024"));

                    return 名称From単価TBL;
                }
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-32-024"));

                    return 名称From単価TBL;
                }
                else
                {
                    return NotFound単価();
                }
            }
            else
            {
                if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-024"));
                    return 名称From単価TBL;

                }
                else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-32-024"));

                    return 名称From単価TBL;
                }
                else
                {
                    return NotFound単価();
                }
            }
        }

        /// <summary>
        /// 単価情報取得_人孔材料取外工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        public static 単価EntityDataModel 単価情報の取得_人孔材料取外工_側塊取外工(int 単価区分CODE)
        {
            // Takes no 施工区分: 緊急工事 gives CIVIL-08-016, 迅速工事 gives the CIVIL-23 code with the same
            // suffix, and any other value gives NotFound単価().
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-016"));

                return 名称From単価TBL;

            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-23-016"));

                return 名称From単価TBL;
            }
            else
            {
                return NotFound単価();
            }

        }

        /// <summary>
        /// 単価情報取得_人孔_床版撤去工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        public static 単価EntityDataModel 単価情報の取得_人孔材料取外工_床版撤去工(int 単価区分CODE, int 施工区分CODE)
        {
            // Here 単価区分 is tested first, and 施工区分 must equal 昼間 or 夜間 explicitly. An unrecognised
            // 施工区分 returns NotFound単価() rather than taking the night code. Suffix 078 is daytime
            // and 079 is night.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-078"));

                    return 名称From単価TBL;
                }
                else if (施工区分CODE == CommonConst.施工区分.夜間.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-079"));

                    return 名称From単価TBL;
                }
                else
                {
                    return NotFound単価();
                }

            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                // 迅速工事 mirrors the 緊急工事 branch with the CIVIL-23 prefix, so 夜間 gives CIVIL-23-079.
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-23-078"));

                    return 名称From単価TBL;
                }
                else if (施工区分CODE == CommonConst.施工区分.夜間.GetHashCode())
                {
                    var 名称From単価TBL = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-23-079"));

                    return 名称From単価TBL;
                }
                else
                {
                    return NotFound単価();
                }
            }

            // Reached for any 単価区分 other than 緊急工事 and 迅速工事.
            return NotFound単価();
        }

        /// <summary>
        /// 単価情報取得_取付管
        /// </summary>
        /// <param name="施工単価使用CODE"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="取付管_単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_取付管(int 施工単価使用CODE, int 新設取付管CODE, int 取付管_単価区分CODE)
        {
            // A 新設取付管CODE of -1 is treated as no pipe selected and ends the lookup before any list
            // is read.
            if (新設取付管CODE == -1) { return NotFound単価(); }

            string code;
            //この部分は深すぎます。
            if (施工単価使用CODE == CommonConst.施工単価の使用.しない.GetHashCode())
            {
                // Only when 施工単価の使用 is しない is the code read from the pipe list: the 管List entry
                // whose ID equals 新設取付管CODE supplies its 材料 field, which is used directly as a
                // unit-price code. Any other 施工単価使用CODE returns NotFound単価() at once.
                code = CacheDataStore.管List
                .Where(a => a.ID == 新設取付管CODE).FirstOrDefault().材料;
            }
            else { return NotFound単価(); }

            // A null 材料 skips both branches and ends at NotFound単価().
            if (code != null)
            {
                if (取付管_単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
                {
                    // 緊急工事 passes the stored code unchanged to the single-argument 単価情報の取得
                    // overload.
                    return 単価情報の取得(code);
                }
            }
            if (code != null)
            {
                if (取付管_単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    // 迅速工事 swaps CIVIL-04 for CIVIL-19 before the lookup; a stored code without
                    // that prefix is passed on unchanged.
                    return 単価情報の取得(code.Replace("CIVIL-04", "CIVIL-19"));
                }
            }

            // Any other 単価区分 ends here.
            return NotFound単価();
        }

        /// <summary>
        /// 単価情報取得_開削_人孔蓋撤去据付工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        public static 単価EntityDataModel 単価情報の取得_開削_人孔蓋撤去据付工(int 単価区分CODE, int 新設人孔蓋CODE)
        {
            // Every switch arm that does not return assigns civilCode, so the Find calls below
            // always receive a value.
            string civilCode;
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                // Lid codes map by range: 1 to suffix 004, 2 to 8 to suffix 001, 9 to 14 to suffix
                // 002, and 15 to suffix 003; anything else returns NotFound単価(). Example: lid code
                // 10 under 緊急工事 gives CIVIL-08-002.
                switch (新設人孔蓋CODE)
                {
                    case 1:
                        //RCH-80UH-T100
                        civilCode = "CIVIL-08-004";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        //RCH-80UH-CP100
                        civilCode = "CIVIL-08-001";
                        break;
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                        //"RCH-70UH-CP100",
                        civilCode = "CIVIL-08-002";
                        break;
                    case 15:
                        //"RCH-50UH-CP100
                        civilCode = "CIVIL-08-003";
                        break;
                    default:
                        return NotFound単価();
                }

                var entity = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));

                return entity;
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                // Same lid-code ranges as the 緊急工事 switch but with the CIVIL-23 prefix, so lid
                // code 10 gives CIVIL-23-002.
                switch (新設人孔蓋CODE)
                {
                    case 1:
                        //RCH-80UH-T100
                        civilCode = "CIVIL-23-004";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        //RCH-80UH-CP100
                        civilCode = "CIVIL-23-001";
                        break;
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                        //"RCH-70UH-CP100",
                        civilCode = "CIVIL-23-002";
                        break;
                    case 15:
                        //"RCH-50UH-CP100
                        civilCode = "CIVIL-23-003";
                        break;
                    default:
                        return NotFound単価();
                }

                var entity = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));

                return entity;
            }
            else
            {
                // Any other 単価区分 returns NotFound単価() without reading the lid code.
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価情報取得_機械_人孔蓋撤去据付工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="特殊施工径CODE"></param>
        /// <param name="工法CODE"></param>
        public static 単価EntityDataModel 単価情報の取得_機械_人孔蓋撤去据付工(int 単価区分CODE, int 特殊施工径CODE, int 工法CODE, decimal 施工径)
        {
            // Suffix selection is the same in both 単価区分 branches; only the prefix differs,
            // CIVIL-08 for 緊急工事 and CIVIL-23 for 迅速工事.
            string civilCode;
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                // 特殊施工径CODE 0 selects suffix 013 whatever 工法CODE and 施工径 hold; any other value
                // goes on to the method and diameter tables.
                if (特殊施工径CODE == 0)
                {
                    //特殊
                    civilCode = "CIVIL-08-013";
                }
                else
                {
                    //通常
                    if (工法CODE == 0)
                    {
                        //ｽﾗｲﾄﾞ工法
                        if (施工径 == 1.0m)
                        {
                            // For 工法CODE 0, diameters 1.0, 1.25, 1.15 and 1.40 map to suffixes
                            // 006, 007, 008 and 009. Decimal equality ignores trailing zeros, so
                            // 1.4m matches 1.40m, and a diameter not listed, such as 1.30, returns
                            // NotFound単価().
                            civilCode = "CIVIL-08-006";
                        }
                        else if (施工径 == 1.25m)
                        {
                            civilCode = "CIVIL-08-007";
                        }
                        else if (施工径 == 1.15m)
                        {
                            civilCode = "CIVIL-08-008";
                        }
                        else if (施工径 == 1.40m)
                        {
                            civilCode = "CIVIL-08-009";
                        }
                        else
                        {
                            return NotFound単価();
                        }
                    }
                    else if (工法CODE == 1 || 工法CODE == 2)
                    {
                        //置き換え工法
                        if (施工径 == 0.95m)
                        {
                            // 工法CODE 1 and 2 share one table: 0.95, 1.20, 1.15 and 1.40 give
                            // suffixes 010, 011, 012 and 014. The same diameter can map
                            // differently by method; 1.15 gives 008 under 工法CODE 0 but 012 here.
                            civilCode = "CIVIL-08-010";
                        }
                        else if (施工径 == 1.20m)
                        {
                            civilCode = "CIVIL-08-011";
                        }
                        else if (施工径 == 1.15m)
                        {
                            civilCode = "CIVIL-08-012";
                        }
                        else if (施工径 == 1.40m)
                        {
                            civilCode = "CIVIL-08-014";
                        }
                        else
                        {
                            return NotFound単価();
                        }

                    }
                    else
                    {
                        // When the diameter is not special, any 工法CODE other than 0, 1 or 2
                        // returns NotFound単価().
                        return NotFound単価();
                    }
                }

                // Every path that reaches this lookup has assigned civilCode.
                var entity = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));

                return entity;
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                // 迅速工事 repeats the 緊急工事 decision tree with the CIVIL-23 prefix; for example 工法CODE
                // 2 with 施工径 1.15 gives CIVIL-23-012.
                if (特殊施工径CODE == 0)
                {
                    //特殊
                    civilCode = "CIVIL-23-013";
                }
                else
                {
                    //通常
                    if (工法CODE == 0)
                    {
                        //ｽﾗｲﾄﾞ工法
                        if (施工径 == 1.0m)
                        {
                            civilCode = "CIVIL-23-006";
                        }
                        else if (施工径 == 1.25m)
                        {
                            civilCode = "CIVIL-23-007";
                        }
                        else if (施工径 == 1.15m)
                        {
                            civilCode = "CIVIL-23-008";
                        }
                        else if (施工径 == 1.40m)
                        {
                            civilCode = "CIVIL-23-009";
                        }
                        else
                        {
                            return NotFound単価();
                        }
                    }
                    else if (工法CODE == 1 || 工法CODE == 2)
                    {
                        //置き換え工法
                        if (施工径 == 0.95m)
                        {
                            civilCode = "CIVIL-23-010";
                        }
                        else if (施工径 == 1.20m)
                        {
                            civilCode = "CIVIL-23-011";
                        }
                        else if (施工径 == 1.15m)
                        {
                            civilCode = "CIVIL-23-012";
                        }
                        else if (施工径 == 1.40m)
                        {
                            civilCode = "CIVIL-23-014";
                        }
                        else
                        {
                            return NotFound単価();
                        }

                    }
                    else
                    {
                        return NotFound単価();
                    }
                }

                var entity = CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilCode));

                return entity;
            }
            else
            {
                // Any other 単価区分 returns NotFound単価() before the diameter inputs are examined.
                return NotFound単価();
            }
        }
    }
}
