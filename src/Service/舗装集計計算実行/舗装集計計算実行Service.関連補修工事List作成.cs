/*
 * Builds the related repair work lines for one paving input record by matching each entry's
 * selected type to a block master and its unit prices. 関連補修工事List作成 builds the type combo
 * dictionary once. It then walks item.舗装集計_関連補修工事DataModelList in input order. For each recognised
 * pattern it takes the block dimensions from the matching CacheDataStore list and fetches
 * installation and material customer prices through 単価Util. It passes these, with the record's
 * 単価区分CODE and 施工区分CODE and the entry's 自己負担延長, to Create関連補修工事List and appends whatever that
 * returns. Is自己負担のみ is a separate check on a self-pay rate string.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Properties;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計計算Service
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算実行.計算BaseService
    {
        /// <summary>
        /// Returns true only when the rate converts to exactly 100 or exactly 0, so "100" or "0"
        /// give true and "50" gives false. The string goes through ConvertToDecimal once for each
        /// comparison.
        /// </summary>
        private bool Is自己負担のみ(string 自己負担率)
        {
            if (自己負担率.ConvertToDecimal() == 100 || 自己負担率.ConvertToDecimal() == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 関連補修工事Listを作成する
        /// </summary>
        private List<関連補修工事> 関連補修工事List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Starts empty and is returned as is when the input has no entries or none of them has
            // a recognised type, so the caller gets an empty list rather than null.
            var list = new List<関連補修工事>();

            //タイプのコンボリストを取得
            var タイプDic = ComboBoxUtil.ListConvertToDic("C031", false);

            // Each entry with a blank or whitespace type is skipped. Otherwise its type text is
            // reverse-looked-up in the dictionary: the first key whose value equals the text
            // becomes パターン. A text with no match yields the default key 0, which matches no
            // branch, so that entry adds nothing.
            foreach (var item関連補修工事 in item.舗装集計_関連補修工事DataModelList)
            {
                //タイプが入力されている場合
                if (!string.IsNullOrWhiteSpace(item関連補修工事.タイプ))
                {
                    //タイプのキーを取得
                    var パターン = タイプDic
                        .Where(a => a.Value == item関連補修工事.タイプ)
                        .Select(a => a.Key)
                        .FirstOrDefault();

                    //L形側溝
                    if (パターン == 1)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.L形側溝List.First(a => a.ID == 1);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_L形側溝設置工(CommonConst.関連補修工事.タイプ_250B.GetHashCode(), item.単価区分CODE);
                        // Patterns 1 to 3 read the L形側溝 master whose ID equals the pattern number.
                        // First throws if the cached list has no such row. Width, thickness and
                        // base concrete thickness are each passed through ConvertTo3DP_計算用 before
                        // Create関連補修工事List receives them.
                        var 材料顧客単価 = 単価Util.単価情報の取得_L形側溝材料((int)CommonConst.L形側溝ブロック.ブロック250B);

                        //作成
                        list.AddRange(Create関連補修工事List("L形側溝", "250B", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                            マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                            マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                            マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                            設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_250B.GetHashCode()));
                    }
                    else if (パターン == 2)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.L形側溝List.First(a => a.ID == 2);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_L形側溝設置工((int)CommonConst.L形側溝ブロック.ブロック300B, item.単価区分CODE);
                        // For 300B, master ID 2 is used, and both price lookups use the ブロック300B
                        // block code, with the installation price also keyed by 単価区分CODE. The
                        // created lines are labelled "300B" with the タイプ_300B type code.
                        var 材料顧客単価 = 単価Util.単価情報の取得_L形側溝材料((int)CommonConst.L形側溝ブロック.ブロック300B);

                        //作成
                        list.AddRange(Create関連補修工事List("L形側溝", "300B", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                            マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                            マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                            マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                            設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_300B.GetHashCode()));
                    }
                    else if (パターン == 3)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.L形側溝List.First(a => a.ID == 3);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_L形側溝設置工((int)CommonConst.L形側溝ブロック.ブロック350B, item.単価区分CODE);
                        // For 350B, master ID 3 is used, and both price lookups use the ブロック350B
                        // block code. The created lines are labelled "350B" with the タイプ_350B type
                        // code.
                        var 材料顧客単価 = 単価Util.単価情報の取得_L形側溝材料((int)CommonConst.L形側溝ブロック.ブロック350B);

                        //作成
                        list.AddRange(Create関連補修工事List("L形側溝", "350B", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                            マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                            マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                            マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                            設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_350B.GetHashCode()));
                    }
                    //歩道止石
                    else if (パターン == 4)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.歩道止石List.First(a => a.ID == 1);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_歩道止石設置工((int)CommonConst.歩道止石ブロック.ブロック_150x170x200x600, item.単価区分CODE);
                        // Patterns 4 to 7 read the 歩道止石 master with IDs 1 to 4 in turn. Pattern 4
                        // fetches both prices with the 150x170x200x600 block code, and the
                        // installation price also depends on 単価区分CODE. The label and type code
                        // passed on are both the 150X170X200X600 variant.
                        var 材料顧客単価 = 単価Util.単価情報の取得_歩道止石材料((int)CommonConst.歩道止石ブロック.ブロック_150x170x200x600);

                        //作成
                        list.AddRange(Create関連補修工事List("歩道止石", "150X170X200X600", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                              マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                              マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                              マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                              設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_150X170X200X600.GetHashCode()));
                    }
                    else if (パターン == 5)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.歩道止石List.First(a => a.ID == 2);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_歩道止石設置工((int)CommonConst.歩道止石ブロック.ブロック_180x205x250x600, item.単価区分CODE);
                        // The master comes from ID 2, and both prices are fetched with the
                        // 180x205x250x600 block code. The type code passed on is 180X205X250X600.
                        var 材料顧客単価 = 単価Util.単価情報の取得_歩道止石材料((int)CommonConst.歩道止石ブロック.ブロック_180x205x250x600);

                        //作成
                        list.AddRange(Create関連補修工事List("歩道止石", "180X205X250X600", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                             マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                             マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                             マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                             設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_180X205X250X600.GetHashCode()));
                    }
                    else if (パターン == 6)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.歩道止石List.First(a => a.ID == 3);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_歩道止石設置工(マスタ.ID, item.単価区分CODE);
                        // The 155用 block code (master ID 3) is used for both price lookups, and the
                        // 155用 type code for the created lines.
                        var 材料顧客単価 = 単価Util.単価情報の取得_歩道止石材料(マスタ.ID);

                        //作成
                        list.AddRange(Create関連補修工事List("歩道止石", "155用", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                             マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                             マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                             マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                             設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_155用.GetHashCode()));
                    }
                    else if (パターン == 7)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.歩道止石List.First(a => a.ID == 4);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_歩道止石設置工(マスタ.ID, item.単価区分CODE);
                        // The 205用 block code (master ID 4) is used for both price lookups, and the
                        // 205用 type code for the created lines.
                        var 材料顧客単価 = 単価Util.単価情報の取得_歩道止石材料(マスタ.ID);

                        //作成
                        list.AddRange(Create関連補修工事List("歩道止石", "205用", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                              マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                              マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                              マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                              設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_205用.GetHashCode()));
                    }
                    //境界ブロック
                    else if (パターン == 8)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.境界ブロックList.First(a => a.ID == 1);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_境界ブロック設置工(item.単価区分CODE);
                        // 境界ブロック has a single pattern, 8. Its installation price depends only on
                        // 単価区分CODE. The material price is fetched with the fixed block number 1,
                        // the same number as the master ID read above.
                        var 材料顧客単価 = 単価Util.単価情報の取得_境界ブロック材料(1);

                        //作成
                        list.AddRange(Create関連補修工事List("境界ブロック", "150X120X600", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                              マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                              マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                              マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                              設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_150X120X600.GetHashCode()));
                    }
                    //植栽ブロック
                    else if (パターン == 9)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.植栽ブロックList.First(a => a.ID == 1);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_植栽ブロック設置工(item.単価区分CODE);
                        // Patterns 9 to 11 read the 植栽ブロック master with IDs 1 to 3 in turn. Unlike
                        // the other groups, the material price here is keyed by both master ID and
                        // 単価区分CODE, while the installation price is keyed by 単価区分CODE alone and is
                        // the same for all three sizes.
                        var 材料顧客単価 = 単価Util.単価情報の取得_植栽ブロック材料(マスタ.ID, item.単価区分CODE);

                        //作成
                        list.AddRange(Create関連補修工事List("植栽ブロック", "150X180X900", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                              マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                              マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                              マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                              設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_1号_150X180X900.GetHashCode()));
                    }
                    else if (パターン == 10)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.植栽ブロックList.First(a => a.ID == 2);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_植栽ブロック設置工(item.単価区分CODE);
                        // Pattern 10 uses master ID 2, size 150X180X600 and the タイプ_2号 type code.
                        // It differs from pattern 9 only in these values; the price calls have the
                        // same shape.
                        var 材料顧客単価 = 単価Util.単価情報の取得_植栽ブロック材料(マスタ.ID, item.単価区分CODE);

                        //作成
                        list.AddRange(Create関連補修工事List("植栽ブロック", "150X180X600", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                              マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                              マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                              マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                              設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_2号_150X180X600.GetHashCode()));
                    }
                    else if (パターン == 11)
                    {
                        //選択したブロックのマスタ
                        var マスタ = CacheDataStore.植栽ブロックList.First(a => a.ID == 3);
                        //単価情報
                        var 設置工顧客単価 = 単価Util.単価情報の取得_植栽ブロック設置工(item.単価区分CODE);
                        // Pattern 11 uses master ID 3, size 150X180X300 and the タイプ_5号 type code.
                        // Any pattern value outside 1 to 11 reaches no branch, and that entry adds
                        // no lines.
                        var 材料顧客単価 = 単価Util.単価情報の取得_植栽ブロック材料(マスタ.ID, item.単価区分CODE);

                        //作成
                        list.AddRange(Create関連補修工事List("植栽ブロック", "150X180X300", item.単価区分CODE, item.施工区分CODE, item関連補修工事.自己負担延長,
                              マスタ.ブロック幅m.ConvertTo3DP_計算用(),
                              マスタ.ブロック厚m.ConvertTo3DP_計算用(),
                              マスタ.基礎Co厚m.ConvertTo3DP_計算用(),
                              設置工顧客単価, 材料顧客単価, CommonConst.関連補修工事.タイプ_5号_150X180X300.GetHashCode()));
                    }
                }
            }
            // Holds the lines from every recognised entry, grouped by entry in input order. A new
            // list is built on each call, so the caller can change it without affecting later
            // calls.
            return list;
        }
    }
}
