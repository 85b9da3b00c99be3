/*
 * Maps pit-top and lateral-pipe work conditions to a CIVIL unit-price code and fetches the
 * matching price entry. Each lookup method branches on integer codes (pit type, reuse flag, frame
 * type, repair range) or on a pipe's nominal diameter and length. It either settles on one code
 * string or returns NotFound単価() as soon as the combination has no price. The ます上部 methods then
 * search CacheDataStore.単価List directly by exact code. The two lateral-pipe methods instead go
 * through 単価情報の取得, after choosing between the CIVIL-04 and CIVIL-19 code series by 単価区分CODE.
 */
using System;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Util
{
    public partial class 単価Util
    {
        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）人孔蓋・枠（その他を参照
        /// 工種区分：人孔蓋・枠        表示工種名：据付　　杭No.983 
        /// CIVILコード：CIVIL-03-109       memo内容：再利用
        /// CIVILコード：CIVIL-14-253       memo内容：【初版-HVLf】
        /// CIVILコード：CIVIL-14-254       memo内容：【初版-TVLf】
        /// 工種区分：人孔蓋・枠        表示工種名: 特殊作業(吊上げ）２人以下　　杭No.1068
        /// CIVILコード：CIVIL-03-153       memo内容：再利用（普通長）
        /// CIVILコード：CIVIL-56-2590      memo内容：-
        ///
        /// 工種区分：人孔蓋・枠        表示工種名: 特殊作業(吊上げ）２人以下　　杭No.1078
        /// CIVILコード：CIVIL-03-156       memo内容：再利用（短尺）
        /// CIVILコード：CIVIL-56-2590      memo内容：-
        /// </summary>
        public static string 単価設定なし = "単価設定なし";

        public static 単価EntityDataModel 単価情報の取得_ます上部_人孔蓋枠(int 桝の種類CODE, int 蓋枠再利用, int 鉄枠種類)
        {
            string civilコード;
            // A reuse flag other than 1 has no price here, so only reused covers and frames reach
            // the pit-type check; for example 蓋枠再利用 = 0 returns NotFound単価() whatever the other
            // codes are.
            if (蓋枠再利用 == 1)
            {
                if (桝の種類CODE == 4) //コンクリート枠
                {
                    civilコード = "CIVIL-03-109";
                }
                else if (桝の種類CODE == 6) //現場築造
                {
                    // For a site-built pit the frame type splits the code: 1 to 4 give
                    // CIVIL-03-153 and 5 or 6 give CIVIL-03-156, so 鉄枠種類 = 5 with 桝の種類CODE = 6
                    // yields CIVIL-03-156, and any other frame type has no price.
                    if (鉄枠種類 == 1 || 鉄枠種類 == 2 || 鉄枠種類 == 3 || 鉄枠種類 == 4)
                    {
                        civilコード = "CIVIL-03-153";
                    }
                    else if (鉄枠種類 == 5 || 鉄枠種類 == 6)
                    {
                        civilコード = "CIVIL-03-156";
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
            else
            {
                return NotFound単価();
            }
            // Every branch above either assigns civilコード or returns, so the code is always set
            // here. The match is an exact, case-sensitive string comparison; if the cache holds no
            // entry with this code, the result is whatever Find gives on no match, not
            // NotFound単価().
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）蓋その他を参照
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.984 
        /// CIVILコード：CIVIL-03-097       memo内容：(鉄輪１個)-HVLf
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.985 
        /// CIVILコード：CIVIL-03-098       memo内容：(鉄輪１個)-TVLf
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.986
        /// CIVILコード：CIVIL-03-099       memo内容：(鉄輪１個)-TVLf.Eff
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.987 
        /// CIVILコード：CIVIL-03-100       memo内容：(鉄輪２個)-HVLf
        /// CIVILコード：CIVIL-14-255       memo内容：【初版-HVLf】
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.988 
        /// CIVILコード：CIVIL-03-101       memo内容：(鉄輪２個)-TVLf
        /// CIVILコード：CIVIL-14-256       memo内容：【初版-TVLf】
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.989 
        /// CIVILコード：CIVIL-03-102       memo内容：(鉄輪２個)-TVLf.Eff
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.993 
        /// CIVILコード：CIVIL-03-104       memo内容：HVLｆ蓋
        /// 工種区分：人孔蓋・枠        表示工種名：据付　　杭No.999
        /// CIVILコード：CIVIL-03-138       memo内容：HVLｆ蓋
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.1000 
        /// CIVILコード：CIVIL-03-139       memo内容：(鉄輪１個)-HVLf
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.1001
        /// CIVILコード：CIVIL-03-140       memo内容：(鉄輪１個)-TVLf
        /// CIVILコード：CIVIL-14-259       memo内容：【初版-TVLf】
        /// 工種区分：人孔蓋・枠        表示工種名：特殊作業(吊上げ）４人以下　 杭No.1007
        /// CIVILコード：CIVIL-03-144       memo内容：(HVLf蓋)
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.1002
        /// CIVILコード：CIVIL-03-146       memo内容：(鉄輪２個)-HVLf
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.1003
        /// CIVILコード：CIVIL-03-147       memo内容：(鉄輪２個)-TVLf
        /// CIVILコード：CIVIL-14-260       memo内容：【初版-TVLf】
        /// 工種区分：人孔蓋・枠        表示工種名：特殊作業(吊上げ）４人以下　 杭No.1008
        /// CIVILコード：CIVIL-03-148       memo内容：(HVLf蓋)
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_ます上部_人孔蓋(int 桝の種類CODE, int 蓋枠再利用, int 鉄枠種類)
        {
            string civilコード;
            // As in the frame lookup, only a reuse flag of 1 leads to a price; every other value
            // returns NotFound単価() before the pit type is examined.
            if (蓋枠再利用 == 1)
            {
                // Pit types share codes in pairs: 1 and 8 map to CIVIL-03-097 and 2 and 9 to
                // CIVIL-03-098, while 3, 5 and 7 each have one fixed code, and 4 and 6 also depend
                // on the frame type.
                switch (桝の種類CODE)
                {
                    case 1: //В
                    case 8: //A
                        civilコード = "CIVIL-03-097";
                        break;

                    case 2: //В
                    case 9: //A
                        civilコード = "CIVIL-03-098";
                        break;

                    case 3: //В
                        civilコード = "CIVIL-03-099";
                        break;

                    case 4: //コンクリート枠
                        {
                            // Concrete-frame pits accept only frame types 1 to 3; for example 鉄枠種類
                            // = 2 gives CIVIL-03-101 and 鉄枠種類 = 4 returns NotFound単価().
                            switch (鉄枠種類)
                            {
                                case 1:
                                    civilコード = "CIVIL-03-100";
                                    break;

                                case 2:
                                    civilコード = "CIVIL-03-101";
                                    break;

                                case 3:
                                    civilコード = "CIVIL-03-102";
                                    break;

                                default:
                                    return NotFound単価();
                            }
                        }
                        // This break leaves the outer switch; the inner switch's own break only
                        // ends the inner switch, so without it the case would not compile.
                        break;

                    case 5: //現場築造(300)
                        civilコード = "CIVIL-03-138";
                        break;

                    case 6: //現場築造(600)
                        {
                            // The 600 site-built pit maps each frame type 1 to 6 to its own code,
                            // in order CIVIL-03-139, 140, 144, 146, 147 and 148; frame type 0 or 7
                            // has no price.
                            switch (鉄枠種類)
                            {
                                case 1:
                                    civilコード = "CIVIL-03-139";
                                    break;

                                case 2:
                                    civilコード = "CIVIL-03-140";
                                    break;

                                case 3:
                                    civilコード = "CIVIL-03-144";
                                    break;

                                case 4:
                                    civilコード = "CIVIL-03-146";
                                    break;

                                case 5:
                                    civilコード = "CIVIL-03-147";
                                    break;

                                case 6:
                                    civilコード = "CIVIL-03-148";
                                    break;

                                default:
                                    return NotFound単価();
                            }
                        }
                        break;

                    case 7: // 現場築造(900)
                        civilコード = "CIVIL-03-104";
                        break;

                    default:
                        return NotFound単価();
                }
            }
            else
            {
                return NotFound単価();
            }
            // Reached only once a code was chosen, and uses the same exact-code lookup as the
            // other ます上部 methods.
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）縁塊を参照
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.991 
        /// CIVILコード：CIVIL-03-106       memo内容：-HVLf
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.992 
        /// CIVILコード：CIVIL-03-107       memo内容：-TVLf
        /// 工種区分：人孔蓋・枠        表示工種名：据付　　杭No.996 
        /// CIVILコード：CIVIL-03-108       memo内容：TVLf.Eff's
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_ます上部_縁塊(int 桝の種類CODE, int 蓋枠再利用)
        {
            string civilコード;
            if (蓋枠再利用 == 1)
            {
                // Only pit types 1, 2, 3, 8 and 9 have an edge-block price, with 1 paired with 8
                // and 2 paired with 9, the same pairing as the cover lookup.
                switch (桝の種類CODE)
                {
                    case 1: //В
                    case 8: //A
                        civilコード = "CIVIL-03-106";
                        break;

                    case 2: //В
                    case 9: //A
                        civilコード = "CIVIL-03-107";
                        break;

                    case 3: //В
                        civilコード = "CIVIL-03-108";
                        break;

                    default:
                        return NotFound単価();
                }
            }
            else
            {
                return NotFound単価();
            }
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）異形塊を参照
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.994 
        /// CIVILコード：CIVIL-03-110       memo内容：再利用(軸回転)
        /// CIVILコード：CIVIL-03-111       memo内容：再利用
        /// CIVILコード：CIVIL-03-114       memo内容：再利用（55度）
        /// </summary>
        /// <param name="補修範囲CODE"></param>
        public static 単価EntityDataModel 単価情報の取得_ます上部_異形塊(int 桝の種類CODE, int 補修範囲CODE, int 蓋枠再利用)
        {
            string civilコード;
            // Both conditions are required: a reused cover with 補修範囲CODE other than 2 returns
            // NotFound単価() even for a listed pit type, and so does 補修範囲CODE = 2 without reuse.
            if (蓋枠再利用 == 1 && 補修範囲CODE == 2) //開削
            {
                // Unlike the cover methods, pit 2 groups with 5 and 6 under CIVIL-03-114, and pit
                // 3 with 4 under CIVIL-03-111; types 7, 8 and 9 have no price.
                switch (桝の種類CODE)
                {
                    case 1: //В
                        civilコード = "CIVIL-03-110";
                        break;

                    case 3: //В
                    case 4: //コンクリート枠
                        civilコード = "CIVIL-03-111";
                        break;

                    case 2: //В
                    case 5: //現場築造(300)
                    case 6: //現場築造(600)
                        civilコード = "CIVIL-03-114";
                        break;

                    default:
                        return NotFound単価();
                }
            }
            else
            {
                return NotFound単価();
            }
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）底板を参照
        /// 
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.995 
        /// CIVILコード：CIVIL-03-120       memo内容：基礎良(-A)
        /// CIVILコード：CIVIL-56-2590      memo内容：-
        /// 工種区分：人孔蓋・枠        表示工種名：撤去＋据付　　杭No.996 
        /// CIVILコード：CIVIL-03-121       memo内容：基礎良（-A）
        /// CIVILコード：CIVIL-56-2590      memo内容：-
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_ます上部_底板(int 桝の種類CODE, int 蓋枠再利用)
        {
            string civilコード;
            if (蓋枠再利用 == 1)
            {
                // Only pit types 8 and 9 have a base-plate price, each with its own code.
                switch (桝の種類CODE)
                {
                    case 8://A
                        civilコード = "CIVIL-03-120";
                        break;

                    case 9://A
                        civilコード = "CIVIL-03-121";
                        break;

                    default:
                        return NotFound単価();
                }
            }
            else
            {
                return NotFound単価();
            }
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）年号表示キャップを参照
        /// 工種区分：人孔蓋・枠        表示工種名：特殊作業（吊上げ）９人以上　杭No.1091
        /// CIVILコード：CIVIL-03-151       memo内容：再利用
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_ます上部_年号表示キャップ(int 桝の種類CODE, int 蓋枠再利用)
        {
            string civilコード;
            if (蓋枠再利用 == 1)
            {
                // Only pit type 6 has a price for this cap; any other type returns NotFound単価()
                // even when reused.
                if (桝の種類CODE == 6) //現場築造(600)
                {
                    civilコード = "CIVIL-03-151";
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
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）口環を参照
        /// 工種区分：人孔蓋・枠        表示工種名：特殊作業（吊上げ）５人以上　杭No.1092
        /// CIVILコード：CIVIL-03-152       memo内容：再利用
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_ます上部_口環(int 桝の種類CODE, int 蓋枠再利用)
        {
            string civilコード;
            if (蓋枠再利用 == 1)
            {
                // Only pit type 5 has a price for this ring; any other type returns NotFound単価().
                if (桝の種類CODE == 5) //現場築造(300)
                {
                    civilコード = "CIVIL-03-152";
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
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）L形側溝設置工を参照
        /// 工種区分：側溝工（その他）      表示工種名：随時　杭No.1649
        /// CIVILコード：CIVIL-25-153       memo内容：標準
        /// 工種区分：側溝工（その他）      表示工種名：随時　杭No.1650
        /// CIVILコード：CIVIL-25-154       memo内容：R無し
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_ます上部_L形側溝設置工(int 桝の種類CODE)
        {
            string civilコード;
            // No reuse flag is checked here: types 1 and 2 share one code, 8 and 9 another, and
            // every other type gets NotFound単価().
            switch (桝の種類CODE)
            {
                case 1: //В
                case 2: //В
                    civilコード = "CIVIL-25-153";
                    break;

                case 8: //A
                case 9: //A
                    civilコード = "CIVIL-25-154";
                    break;

                default:
                    return NotFound単価();
            }
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 2022/08/19 : CIVIL単価基準表_20220324
        /// （ます上部）L形側溝材料を参照
        /// 工種区分：側溝工（その他）     表示工種名：L型側溝製品（１種Ａ）600 杭No.1780
        /// CIVILコード：CIVIL-03-181      memo内容：標準
        /// 工種区分：側溝工（その他）      表示工種名：L型側溝製品（１種Ａ）900 杭No.1781
        /// CIVILコード：CIVIL-03-182       memo内容：R無し
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_ます上部_L形側溝材料(int 桝の種類CODE)
        {
            string civilコード;
            // Uses the same pit-type grouping as the L-shaped gutter installation lookup, but
            // points at the material codes.
            switch (桝の種類CODE)
            {
                case 1: //В
                case 2: //В
                    civilコード = "CIVIL-03-181";
                    break;

                case 8: //A
                case 9: //A
                    civilコード = "CIVIL-03-182";
                    break;

                default:
                    return NotFound単価();
            }
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(civilコード));
        }

        /// <summary>
        /// 呼び径 is compared as a string, so "150" matches but "150.0" or " 150" would not and would
        /// return NotFound単価(). A null pipe also returns NotFound単価().
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_布設替_取付管布設工(管EntityDataModel 取付管, int 単価区分CODE)
        {
            string civilコード;
            
            if (取付管?.呼び径 == "150")
            {
                civilコード = "CIVIL-04-008";
            }
            else if (取付管?.呼び径 == "200")
            {
                civilコード = "CIVIL-04-009";
            }
            else
            {
                return NotFound単価();
            }

            // The CIVIL-04 code chosen above serves as the emergency-work price. For 迅速工事 only the
            // prefix is swapped, so CIVIL-04-009 becomes CIVIL-19-009. Any other category returns
            // NotFound単価() even though a diameter matched.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                return 単価情報の取得(civilコード);
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                return 単価情報の取得(civilコード.Replace("CIVIL-04", "CIVIL-19"));
            }
            return NotFound単価();
        }

        /// <summary>
        /// Picks a lateral-pipe laying and branch-fitting code by diameter and length band, then
        /// applies the same category rule as 単価情報の取得_布設替_取付管布設工. 取付管 is read without a null check,
        /// so callers must pass a pipe.
        /// </summary>
        public static 単価EntityDataModel 単価情報の取得_取付管布設及び支管取付工(管EntityDataModel 取付管, int 単価区分CODE, int 施工区分CODE, decimal 管延長)
        {
            string civilコード;

            if (取付管.呼び径 == "150")
            {
                // Length bands are upper-exclusive: below 3, from 3 to below 5, and from 5 to
                // below 12. For example, 管延長 = 3 gives CIVIL-04-013, and 12 or more has no price.
                if (管延長 < 3M)
                {
                    civilコード = "CIVIL-04-012";
                }
                else if (管延長 < 5M)
                {
                    civilコード = "CIVIL-04-013";
                }
                else if (管延長 < 12M)
                {
                    civilコード = "CIVIL-04-014";
                }
                else
                {
                    return NotFound単価();
                }
            }
            else if (取付管.呼び径 == "200")
            {
                // The 200 pipe uses the same bands with its own codes; for example, a length of
                // 4.5 gives CIVIL-04-016.
                if (管延長 < 3M)
                {
                    civilコード = "CIVIL-04-015";
                }
                else if (管延長 < 5M)
                {
                    civilコード = "CIVIL-04-016";
                }
                else if (管延長 < 12M)
                {
                    civilコード = "CIVIL-04-017";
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

            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode())
            {
                return 単価情報の取得(civilコード);
            }
            else if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
            {
                // For 迅速工事 the length band is kept and only the series changes, for example
                // CIVIL-04-014 becomes CIVIL-19-014.
                return 単価情報の取得(civilコード.Replace("CIVIL-04", "CIVIL-19"));
            }
            return NotFound単価();
        }
    }
}
