/*
 * Maps job codes to a CIVIL code string and looks up the matching 単価EntityDataModel in
 * CacheDataStore.単価List, with one public static method per kind of work. Most methods pick a fixed
 * code by 単価区分CODE: 緊急工事, 迅速工事 and the remaining division usually differ only in the code's middle
 * segment. Some methods build a base code first and then rewrite that segment with Replace.
 * 単価情報の取得_舗装版破砕工 and 単価情報の取得_遮断砂_掘削工 also read the saved 工事情報ViewModel from DataStore, and the
 * former hands its result off to the private As routine or to its concrete counterpart. When no
 * code applies, methods return NotFound単価() instead of searching.
 */
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using System;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Util
{
    public partial class 単価Util
    {
        /// <summary>
        /// 単価情報の取得を行います。街きょの設置工 
        /// </summary>
        /// <remarks>予定施工区分は使用しません</remarks>
        public static 単価EntityDataModel 単価情報の取得_街きょ設置工(int 街渠_ブロックCODE, int 単価区分CODE)
        {
            //取得条件
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                //緊急工事
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-10-145"));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                //迅速工事
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-25-145"));
            }
            else
            {       
                //舗装工               
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-35-145"));
            }

        }

        /// <summary>
        /// 単価情報の取得を行います。街渠の設置工 
        /// </summary>
        /// <remarks>予定施工区分は使用しません</remarks>
        public static 単価EntityDataModel 単価情報の取得_街渠材料(int 街渠_ブロックCODE)
        {
            //取得条件
            if (街渠_ブロックCODE == 街渠ブロック.街渠ブロック155用.GetHashCode())
            {               
                // Each block type maps to its own code in one fixed series. This method takes no
                // division code, so the same row comes back whatever the job's division is.
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-03-178"));
            }
            else if (街渠_ブロックCODE == 街渠ブロック.街渠ブロック205用.GetHashCode())
            {           
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-03-179"));
            }
            else if (街渠_ブロックCODE == 街渠ブロック.街渠ブロック150x170x200x600.GetHashCode())
            {                
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-03-175"));
            }
            else if (街渠_ブロックCODE == 街渠ブロック.街渠ブロック180x205x250x600.GetHashCode())
            {               
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-03-176"));
            }

            // Any block code other than the four compared above falls through to the not-found
            // result.
            return NotFound単価();

        }





        /// <summary>
        /// 単価情報の取得を行います。取付管布設工
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_取付管布設工(int 取付管CODE, int 単価区分CODE, int 施工単価使用CODE, decimal 取付管延長)
        {

            //取得条件
            if (取付管CODE == -1)
            {
                //D40・50
                return NotFound単価();
            }
            // Exactly one switch below fills this in. Every path that cannot assign it returns
            // early, so it is definitely assigned before the division check.
            string 単価コード;
            //昼施工ではない場合の条件
            if (施工単価使用CODE == (施工単価の使用.しない.GetHashCode()))
            {
                // Without daytime rates the pipe code alone decides the price: 1, 5 and 7 share
                // CIVIL-04-008, and 2, 6 and 8 share CIVIL-04-009. The length plays no part here.
                switch (取付管CODE)
                {
                    case 1:
                    case 5:
                    case 7:
                        単価コード = "CIVIL-04-008";
                        break;
                    case 2:
                    case 6:
                    case 8:
                        単価コード = "CIVIL-04-009";
                        break;
                    // These codes are listed only to show their grouping. They fall into default
                    // and give the not-found result, like any unlisted code.
                    case 3:
                    case 4:
                    case 9:
                    case 10:
                    case 11:
                    case 12:

                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    // D40・50に該当する場合は、null
                    default:
                        return NotFound単価();
                }
            }
            else
            {
                //昼施工の場合の条件                
                switch (取付管CODE)
                {
                    // With daytime rates only codes 1 to 4 are priced, and the length picks the
                    // band: under 3, under 5 or under 12. For example, code 3 with 取付管延長 4.5 fails
                    // the first test and passes the second, giving CIVIL-04-016.
                    case 1:
                    case 2:

                        if (取付管延長 < (decimal)3)
                        {
                            単価コード = "CIVIL-04-012";
                        }
                        else if (取付管延長 < (decimal)5)
                        {
                            単価コード = "CIVIL-04-013";

                        }
                        else if (取付管延長 < (decimal)12)
                        {
                            単価コード = "CIVIL-04-014";
                        }
                        else
                        {
                            // A length of 12 or more has no band, so no price is returned.
                            return NotFound単価();
                        }
                        break;
                    case 3:
                    case 4:
                        if (取付管延長 < (decimal)3)
                        {
                            単価コード = "CIVIL-04-015";
                        }
                        else if (取付管延長 < (decimal)5)
                        {
                            単価コード = "CIVIL-04-016";

                        }
                        else if (取付管延長 < (decimal)12)
                        {
                            単価コード = "CIVIL-04-017";
                        }
                        else
                        {
                            return NotFound単価();
                        }
                        break;

                    // Any other code has no daytime price, including 5 to 8, which do have a price
                    // without daytime rates.
                    default:
                        return NotFound単価();
                }
            }

            // The division is applied last, to whichever base code was chosen. Emergency work
            // passes the CIVIL-04 code unchanged to the string overload 単価情報の取得.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                return 単価情報の取得(単価コード);
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                // Rapid work reuses the same suffix under the CIVIL-19 prefix. For example,
                // CIVIL-04-013 becomes CIVIL-19-013.
                return 単価情報の取得(単価コード.Replace("CIVIL-04", "CIVIL-19"));
            }
            else
            {
                // Any other division has no price for this work, even when a base code was found.
                return NotFound単価();

            }
        }


        /// <summary>
        /// 単価情報の取得を行います。舗装切断工_斜め
        /// </summary>
        /// <param name="斜め切断タイプCODE"></param>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_舗装切断工_斜め(int 斜め切断タイプCODE, int 単価区分CODE)
        {

            // The cut type picks the suffix (1 gives -125, 2 gives -126) and the division picks
            // the series. Type 0 and any unknown type give no price in every division.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                switch (斜め切断タイプCODE)
                {
                    case 0:
                        return NotFound単価();
                    case 1:
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-10-125"));
                    case 2:
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-10-126"));
                    default:
                        return NotFound単価();
                }

            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                switch (斜め切断タイプCODE)
                {
                    case 0:
                        return NotFound単価();
                    case 1:
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-25-125"));
                    case 2:
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-25-126"));
                    default:
                        return NotFound単価();
                }
            }
            else
            {
                // The remaining division is priced from the CIVIL-35 series.
                switch (斜め切断タイプCODE)
                {
                    case 0:
                        return NotFound単価();
                    case 1:
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-35-125"));
                    case 2:
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-35-126"));
                    default:
                        return NotFound単価();
                }
            }


        }


        /// <summary>
        /// 単価情報の取得を行います。ます接続工
        /// </summary>
        /// <remarks>予定施工区分は使用しません</remarks>
        public static 単価EntityDataModel 単価情報の取得_ます接続工(int 単価区分CODE)
        {

            //取得条件
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                //緊急工事
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-04-018"));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                //迅速工事
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-19-018"));
            }
            else
            {
                // Only emergency and rapid work are priced; every other division ends here.
                return NotFound単価();
            }

        }


        /// <summary>
        ///  単価情報の取得を行います。桝設置工
        /// </summary>
        /// <param name="桝_新設桝CODE"></param>
        /// <param name="桝_単価区分CODE"></param>
        /// <param name="桝_施工区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_桝設置工(int 桝_新設桝CODE, int 桝_単価区分CODE, int 桝_施工区分CODE)
        {
            //トリガーに使用する桝区分CODEで検索
            桝EntityDataModel 桝 = CacheDataStore.桝List.Find(x => x.ID == 桝_新設桝CODE);
            // The 桝 is found by matching its ID to the new-basin code. An unknown ID stops here,
            // before any code conversion.
            if (桝 == null) return NotFound単価();

            //緊急昼用の単価を使って入力
            string 桝単価コード = 桝.単価コード緊急昼;

            //桝単価コードから、計算実行用変数があるか確認。あったら施工単価使用CODEチェックして値入れる
            string 桝単価コード区分 = 単価区分.緊急工事.GetHashCode() == 桝_単価区分CODE ? "緊" :
                単価区分.迅速工事.GetHashCode() == 桝_単価区分CODE ? "迅" : "舗";
            // Division and shift are reduced to single characters. Any division other than 緊急工事 or
            // 迅速工事 becomes 舗, and any shift other than 昼間 becomes 夜, so unknown codes are priced
            // under those rather than rejected.
            string 桝単価コード施工 = 施工区分.昼間.GetHashCode() == 桝_施工区分CODE ? "昼" : "夜";
            // The 桝's 単価コード緊急昼 is always the starting code, passed with the two characters to
            // 計算実行用_区分の変更. Only the third item of the returned tuple is used.
            var 単価 = 計算実行用_区分の変更(桝単価コード, 桝単価コード区分, 桝単価コード施工);
            // The CIVILコード from that item is looked up again in 単価List, so the row returned is the
            // cached entry carrying that code.
            return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals(単価.Item3.CIVILコード));
        }


        /// <summary>
        /// 単価情報の取得を行います。舗装版破砕工
        /// </summary>
        /// <param name="舗装タイプ"></param>
        /// <param name="舗装厚"></param>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="計算タイプ"></param>
        /// <returns></returns>
        /// <remarks>12/16 主管路(直床・路盤)の内の且つ本復旧CODEが主管路の時は計算方法が違うが別処理に変更</remarks>
        public static 単価EntityDataModel 単価情報の取得_舗装版破砕工(string 舗装タイプ, decimal 舗装厚, int 単価区分CODE, int 施工区分CODE, 計算タイプ 計算タイプ, bool is補助工法=false)
        {
            // Everything runs inside this try, including reading the saved 工事情報 and comparing
            // 舗装タイプ. Any exception, such as one from a null 舗装タイプ, becomes the not-found result.
            try
            {
                //計算タイプで仮復旧の積込みを選択
                工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();

                //厚みタイプの特定
                int 厚タイプ;
                // Thickness is bucketed with inclusive upper bounds: up to 0.04 is type 0, up to
                // 0.1 is type 1, up to 0.15 is type 2, and anything thicker is type 3. For
                // example, 0.12 gives type 2, and exactly 0.1 gives type 1.
                if (舗装厚 <= decimal.Parse("0.04"))
                {
                    厚タイプ = 0;
                }
                else if (舗装厚 <= decimal.Parse("0.1"))
                {
                    厚タイプ = 1;
                }
                else if (舗装厚 <= decimal.Parse("0.15"))
                {
                    厚タイプ = 2;
                }
                else
                {
                    厚タイプ = 3;
                }


                // The loading method comes from the saved job data, and the calculation type
                // decides which saved field is read. Several types share a field; for example,
                // 舗装集計 and 本復旧単独 both read 舗装版破砕工_本復旧CODE.
                int 仮復旧区分;
                switch (計算タイプ)
                {
                    case 計算タイプ.桝_取付管_本管補修工:
                        仮復旧区分 = 工事情報.舗装版破砕工_仮復旧CODE_ます補修工取付管補修;
                        break;
                    case 計算タイプ.舗装集計:
                        仮復旧区分 = 工事情報.舗装版破砕工_本復旧CODE;
                        break;
                    case 計算タイプ.本復旧単独:
                        仮復旧区分 = 工事情報.舗装版破砕工_本復旧CODE;
                        break;
                    case 計算タイプ.ます上部補修工:
                        仮復旧区分 = 工事情報.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械;
                        break;
                    case 計算タイプ.人孔補修工開削:
                        仮復旧区分 = 工事情報.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査;
                        break;
                    case 計算タイプ.人孔補修工機械:
                        仮復旧区分 = 工事情報.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械;
                        break;
                    case 計算タイプ.陥没空洞調査:
                        仮復旧区分 = 工事情報.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査;
                        break;
                    case 計算タイプ.本管補修工:
                        仮復旧区分 = 工事情報.舗装版破砕工_仮復旧CODE_本管補修工;
                        break;
                    // A calculation type not listed above returns no price at once, even when
                    // is補助工法 is set.
                    default:
                        return NotFound単価();
                }

                // For auxiliary methods the saved choice is overridden with machine breaking and
                // machine loading, whatever the calculation type.
                if ( is補助工法)
                {
                    仮復旧区分 = 積込み.機械破砕_機械積込.GetHashCode();
                }

                //舗装のタイプを判定
                if (舗装タイプ.Equals("As"))
                {
                    // Only the exact, case-sensitive string As goes to the asphalt table; every
                    // other value is priced as concrete.
                    return 単価情報の取得_As舗装版破砕工(工事情報, 厚タイプ, 施工区分CODE, 仮復旧区分, 単価区分CODE);
                }
                else
                {
                    //As以外 コンクリート
                    return 単価情報の取得_Co舗装版破砕工(工事情報, 厚タイプ, 施工区分CODE, 仮復旧区分, 単価区分CODE);
                }


            }
            catch (Exception)
            {
                return NotFound単価();
            }

        }
        /// <summary>
        /// 単価情報の取得を行います。遮断砂_掘削工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_遮断砂_掘削工(int 単価区分CODE)
        {
            //路床(路盤)遮断砂掘削で判断する
            try
            {
                // The excavation choice saved in the job data picks the suffix 001 to 004 (人力, 併用,
                // 機械, BF併用). The division picks the series: CIVIL-05 for emergency, CIVIL-20 for
                // rapid, and CIVIL-34 otherwise.
                工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();
                if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
                {
                    if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-05-001"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-05-002"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-05-003"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-05-004"));
                    }
                    else
                    {
                        //該当なし時 null
                        return NotFound単価();
                    }

                }
                else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
                {
                    if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-20-001"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-20-002"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-20-003"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-20-004"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    // Unlike several methods here, the remaining division is priced, from the
                    // CIVIL-34 series.
                    if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.人力.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-34-001"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.併用.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-34-002"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.機械.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-34-003"));
                    }
                    else if (工事情報.路盤遮断砂掘削 == 路床_路盤砕石_路盤遮断砂_本管路床_掘削.BF併用.GetHashCode())
                    {
                        return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-34-004"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }



            }
            catch 
            {
                // Any failure, for example a null 工事情報 being dereferenced, is reported as not
                // found.
                return NotFound単価();
            }

        }


        /// <summary>
        /// 単価情報の取得を行います。桝基礎工
        /// </summary>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_桝基礎工(int 単価区分CODE, int 施工区分CODE)
        {
            //施工区分CODEは不要
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                // Emergency and rapid work share the suffix 026 under different series.
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-09-026"));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals("CIVIL-24-026"));
            }
            else
            {
                // No price for any other division.
                return NotFound単価();
            }

        }

        /// <summary>
        /// 単価情報の取得を行います。布設取付管
        /// </summary>
        /// <param name="取付管CODE"></param>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_布設取付管(int 取付管CODE, int 単価区分CODE)
        {
            //取得条件
            string civilCode;
            // Uses the same grouping as the non-daytime branch of 単価情報の取得_取付管布設工: codes 1, 5, 7
            // share one code and 2, 6, 8 share another. Every other value, including -1, gives no
            // price.
            switch (取付管CODE)
            {
                case 1:
                case 5:
                case 7:
                    civilCode = "CIVIL-04-008";
                    break;
                case 2:
                case 6:
                case 8:
                    civilCode = "CIVIL-04-009";
                    break;
                case 3:
                case 4:
                case 9:
                case 10:
                case 11:
                case 12:

                case 13:
                case 14:
                case 15:
                case 16:
                // D40・50に該当する場合は、null
                default:
                    return NotFound単価();
            }

            // The division check comes after the code choice, so an unpriced pipe code returns not
            // found whatever the division.
            if (単価区分CODE == 単価区分.緊急工事.GetHashCode())
            {
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals(civilCode));
            }
            else if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                // Rapid work swaps the CIVIL-04 prefix for CIVIL-19 and keeps the suffix.
                return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals(civilCode.Replace("CIVIL-04", "CIVIL-19")));
            }
            else
            {
                // No price for any other division.
                return NotFound単価();

            }


        }


        /// <summary>
        /// 舗装版破砕工(As)単価の検索
        /// </summary>
        /// <param name="工事情報"></param>
        /// <param name="厚タイプ"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="積込タイプ"></param>
        /// <param name="単価区分CODE"></param>
        /// <returns></returns>
        private static 単価EntityDataModel 単価情報の取得_As舗装版破砕工(工事情報ViewModel 工事情報, int 厚タイプ, int 施工区分CODE, int 積込タイプ, int 単価区分CODE)
        {
            string civilコード = "";


            //施工区分が昼間以外の場合、積込っみの昼間時以外と迅速工事などの変換をおこなう
            if (施工区分CODE == 施工区分.昼間.GetHashCode())
            {

                // In the daytime branch, hand breaking with hand loading uses the even suffixes
                // 102 to 108 by thickness type. The branch for other shifts uses the odd suffixes
                // 103 to 109 instead.
                if (積込タイプ.Equals(積込み.人力破砕_人力積込.GetHashCode()))
                {
                    if (厚タイプ.Equals(0))
                    {
                        civilコード = "CIVIL-10-102";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        civilコード = "CIVIL-10-104";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        civilコード = "CIVIL-10-106";
                    }
                    else
                    {
                        //30cmを
                        civilコード = "CIVIL-10-108";
                    }

                }
                else if (積込タイプ.Equals(積込み.人力破砕_機械積込.GetHashCode()))
                {
                    // Hand breaking with machine loading gives 110 to 113 by thickness type. The
                    // same codes appear in both shift branches.
                    if (厚タイプ.Equals(0))
                    {
                        civilコード = "CIVIL-10-110";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        civilコード = "CIVIL-10-111";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        civilコード = "CIVIL-10-112";
                    }
                    else
                    {
                        //30cmを
                        civilコード = "CIVIL-10-113";
                    }

                }
                else if (積込タイプ.Equals(積込み.機械破砕_機械積込.GetHashCode()))
                {
                    // Machine breaking with machine loading has only two rates: thickness types 0
                    // to 2 share 114, and type 3 uses 115.
                    if (厚タイプ <= 2)
                    {
                        civilコード = "CIVIL-10-114";
                    }
                    else
                    {
                        civilコード = "CIVIL-10-115";
                    }
                }
            }
            else
            {
                // Any shift other than 昼間 lands here. Only the hand breaking with hand loading
                // codes differ from the daytime branch.
                if (積込タイプ.Equals(積込み.人力破砕_人力積込.GetHashCode()))
                {
                    if (厚タイプ.Equals(0))
                    {
                        civilコード = "CIVIL-10-103";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        civilコード = "CIVIL-10-105";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        civilコード = "CIVIL-10-107";
                    }
                    else
                    {
                        //30cmを
                        civilコード = "CIVIL-10-109";
                    }

                }
                else if (積込タイプ.Equals(積込み.人力破砕_機械積込.GetHashCode()))
                {
                    if (厚タイプ.Equals(0))
                    {
                        civilコード = "CIVIL-10-110";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        civilコード = "CIVIL-10-111";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        civilコード = "CIVIL-10-112";
                    }
                    else
                    {
                        //30cmを
                        civilコード = "CIVIL-10-113";
                    }

                }
                else if (積込タイプ.Equals(積込み.機械破砕_機械積込.GetHashCode()))
                {
                    if (厚タイプ <= 2)
                    {
                        civilコード = "CIVIL-10-114";
                    }
                    else
                    {
                        civilコード = "CIVIL-10-115";
                    }
                }
            }

            //単価区分が迅速工事の場合は、保存日付が迅速工事用になるため変換。単価区分が本復旧単独の場合は、舗装工
            if (単価区分CODE == 単価区分.迅速工事.GetHashCode())
            {
                // Codes are built in the CIVIL-10 series and moved afterwards: rapid work to
                // CIVIL-25 and 本復旧単独 to CIVIL-35, while every other division stays in CIVIL-10.
                // Example: thickness 0.12, daytime, hand breaking with hand loading, rapid work
                // gives CIVIL-10-106, then CIVIL-25-106.
                civilコード = civilコード.Replace("CIVIL-10", "CIVIL-25");
            }
            else if (単価区分CODE == 単価区分.本復旧単独.GetHashCode())
            {
                civilコード = civilコード.Replace("CIVIL-10", "CIVIL-35");
            }

            // List.Find returns null when no cached row carries the code.
            return CacheDataStore.単価List.Find(x => x.CIVILコード.Equals(civilコード));
        }
    }
}
