/*
 * Builds the line items for removing manhole materials and for breaking up and disposing of their
 * concrete, within the excavation calculation of open-cut manhole repair. 人孔材料取外工List作成 picks
 * fixed-quantity removal items from 補修範囲CODE. 人孔材料CoこわしList作成 reads concrete volumes from cached
 * master lists for the lid, adjustment blocks, side block and slab, and emits a breaking item and
 * a Co disposal item with the same quantity for each. Every item takes its unit, price code and
 * CIVILコード from a 単価Util lookup, and its category labels from 単価区分判定 and 施工区分判定. Neither method
 * keeps state between calls; each builds and returns a new list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;


namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算実行.計算BaseService
    {
        /// <summary>
        /// Result depends only on 補修範囲CODE. Code 0 returns an empty list, code 1 returns one 取外工
        /// item, and code 2 returns 取外工 followed by 撤去工. Any other value matches neither condition
        /// and also returns an empty list. Both items have the fixed quantity "1".
        /// </summary>
        public List<人孔材料取外工> 人孔材料取外工List作成(人孔補修工開削入力DataModel item)
        {
            // The list is created before the guard so that every path, including the early return,
            // hands back a non-null list.
            var 人孔材料取外工List = new List<人孔材料取外工>();

            if (item.補修範囲CODE == 0)
            {
                //補修範囲で【全面補修】が選択されている場合、以下の明細は作成しない。
                return 人孔材料取外工List;
            }

            // Codes 1 and 2 both produce the 取外工 item. Its price comes from the side-block removal
            // lookup, which takes only 単価区分CODE.
            if (item.補修範囲CODE == 1 || item.補修範囲CODE == 2) {

                //人孔材料取外工　取外工
                var _取外工 = "1";
                // The text "取外工＝1" serves as both 計算式_文字 and 式, while 計算式_数式 stays empty.
                var _取外工計算式 = $"取外工＝{_取外工}";
                var _取外工式 = string.Empty;
                //単価情報を取得
                var _取外工単価Model = 単価Util.単価情報の取得_人孔材料取外工_側塊取外工(item.単価区分CODE);
                人孔材料取外工List.Add(new 人孔材料取外工 {
                    Key = CommonConst.計算Key.人孔材料取外工_取外工,
                    タイプ = "人孔材料取外",
                    計算式_文字 = _取外工計算式,
                    計算式_数式 = _取外工式,
                    式 = _取外工計算式,
                    計算値 = _取外工.ConvertToString(),
                    単位 = _取外工単価Model.単位,
                    単価 = _取外工単価Model.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_取外工単価Model.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _取外工単価Model.CIVILコード
                });
            }

            // Only code 2 reaches this block, so the 撤去工 item always follows the 取外工 item added
            // above.
            if (item.補修範囲CODE == 2)
            {

                //人孔材料取外工　撤去工
                var _撤去工 = "1";
                var _撤去工計算式 = $"撤去工＝{_撤去工}";
                var _撤去工式 = string.Empty;
                //単価情報を取得
                var _撤去工単価Model = 単価Util.単価情報の取得_人孔材料取外工_床版撤去工(item.単価区分CODE, item.施工区分CODE);
                // Unlike the removal item, this price comes from the slab removal lookup, which
                // also takes 施工区分CODE. The 撤去工 key lets later steps tell this row apart from the
                // 取外工 row.
                人孔材料取外工List.Add(new 人孔材料取外工 {
                    Key = CommonConst.計算Key.人孔材料取外工_撤去工,
                    タイプ = "人孔材料取外",
                    計算式_文字 = _撤去工計算式,
                    計算式_数式 = _撤去工式,
                    式 = _撤去工計算式,
                    計算値 = _撤去工.ConvertToString(),
                    単位 = _撤去工単価Model.単位,
                    単価 = _撤去工単価Model.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_撤去工単価Model.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード =_撤去工単価Model.CIVILコード
                });
            }

            // The caller gets zero, one or two items, in the order they were added.
            return 人孔材料取外工List;
        }

        /// <summary>
        /// Four independent sections run in a fixed order: lid, adjustment blocks, side block and
        /// slab. Each one either adds nothing or adds a breaking item followed by a "Co処分" disposal
        /// item, so the list holds zero to eight items. Every master lookup ends in First(), which
        /// throws InvalidOperationException when no row has the requested ID.
        /// </summary>
        public List<人孔材料Coこわし> 人孔材料CoこわしList作成(人孔補修工開削入力DataModel item)
        {
            var 人孔材料CoこわしList = new List<人孔材料Coこわし>();

            #region 既設人孔蓋

            // The lid pair needs both codes to equal 1. Because 既設人孔蓋CODE is then 1, the lookup
            // below always searches the lid master for ID 1.
            if (item.蓋枠_再利用_新品CODE == 1 && item.既設人孔蓋CODE == 1)
            {

                // The master volume is converted to decimal and passed through
                // ConvertTo3DP_計算用_四捨五入 once. The formula text and both quantities reuse this
                // single value, so they cannot drift apart.
                var _人孔蓋Coこわし量m3 = CacheDataStore.人孔蓋List.Where((精算システム_維持補修.Model.EntityDataModel.Master.人孔蓋EntityDataModel a) =>  {
                    return a.ID.Equals(item.既設人孔蓋CODE);
                }).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                // The formula only restates the looked-up volume, for example "Coこわし量＝" followed
                // by the same 3DP string that 計算値 holds.
                var _人孔蓋Coこわし量m3計算式 = "Coこわし量＝" + _人孔蓋Coこわし量m3.ConvertTo3DP_Str_計算用();
                var _人孔蓋Coこわし量m3式 = string.Empty;
                //単価情報を取得
                var _こわし工単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_蓋_こわし,
                    タイプ = "人孔蓋こわし" + Environment.NewLine + "ｺﾝｸﾘｰﾄこわし工",
                    計算式_文字 = _人孔蓋Coこわし量m3計算式,
                    計算式_数式 = _人孔蓋Coこわし量m3式,
                    式 = _人孔蓋Coこわし量m3計算式,
                    計算値 = _人孔蓋Coこわし量m3.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _こわし工単価.単位,
                    単価 = _こわし工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_こわし工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _こわし工単価.CIVILコード
                });

                //アスコン等処分工
                var _人孔蓋アスコン等処分工 = "アスコン等処分工＝Coこわし量";
                // The disposal formula names the breaking volume in words rather than as a number.
                // Its 計算値 reuses that same volume string, so the breaking and disposal quantities
                // always match.
                var _人孔蓋アスコン等処分工式 = string.Empty;
                //単価情報を取得
                var _アスコン等処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                // Passing "Co" makes the disposal lookup price concrete, using the same 単価区分CODE
                // and 施工区分CODE as the breaking item.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_蓋_Co処分,
                    タイプ = "Co処分",
                    計算式_文字 = _人孔蓋アスコン等処分工,
                    計算式_数式 = _人孔蓋アスコン等処分工式,
                    式 = _人孔蓋アスコン等処分工,
                    計算値 =_人孔蓋Coこわし量m3.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _アスコン等処分工単価.単位,
                    単価 = _アスコン等処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_アスコン等処分工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _アスコン等処分工単価.CIVILコード
                });
            }

            #endregion

            #region 調整ブロック

            // Block 2 is checked first. When it is set, the volumes of block 1 and block 2 are
            // summed. Block 1 is still looked up with 調整ブロック1CODE, so a block 1 code that has no
            // master row makes First() throw even though block 2 is valid.
            if (item.調整ブロック2CODE >= 1)
            {
                // 調整ブロック2が選択されている場合
                var _調整ブロック1CoKg変換後m3 = CacheDataStore.人孔調整ブロックList.Where((精算システム_維持補修.Model.EntityDataModel.Master.人孔調整ブロックEntityDataModel a) => {
                    return a.ID.Equals(item.調整ブロック1CODE);
                }).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                var _調整ブロック2CoKg変換後m3 = CacheDataStore.人孔調整ブロックList.Where((精算システム_維持補修.Model.EntityDataModel.Master.人孔調整ブロックEntityDataModel a) => {
                    return a.ID.Equals(item.調整ブロック2CODE);
                }).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                // Each block volume is rounded before the sum, so the total is the sum of rounded
                // values. For example, 0.125 and 0.080 give 0.205, and the formula text shows both
                // addends and the total.
                var _人孔調整ブロック合計Coこわし量 = _調整ブロック1CoKg変換後m3 + _調整ブロック2CoKg変換後m3;
                var _人孔調整ブロック合計Coこわし量計算式 = $"Coこわし量＝{_調整ブロック1CoKg変換後m3.ConvertTo3DP_Str_計算用()}＋{_調整ブロック2CoKg変換後m3.ConvertTo3DP_Str_計算用()}＝{_人孔調整ブロック合計Coこわし量.ConvertTo3DP_Str_計算用()}";
                var _人孔調整ブロック合計Coこわし量式 = string.Empty;
                //単価情報を取得
                var _こわし工単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                // The breaking key is the same in both branches, so later steps see one
                // adjustment-block pair whether one or two blocks were chosen.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_こわし,
                    タイプ = "人孔調整ﾌﾞﾛｯｸCo" + Environment.NewLine + "ｺﾝｸﾘｰﾄこわし工",
                    計算式_文字 = _人孔調整ブロック合計Coこわし量計算式,
                    計算式_数式 = _人孔調整ブロック合計Coこわし量式,
                    式 = _人孔調整ブロック合計Coこわし量計算式,
                    計算値 =_人孔調整ブロック合計Coこわし量.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _こわし工単価.単位,
                    単価 = _こわし工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_こわし工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _こわし工単価.CIVILコード
                });

                //アスコン等処分工
                var _人孔蓋アスコン等処分工 = "アスコン等処分工＝Coこわし量";
                var _人孔蓋アスコン等処分工式 = string.Empty;
                //単価情報を取得
                var _アスコン等処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                // The disposal quantity is the summed volume, not the volume of either block
                // alone.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_Co処分,
                    タイプ = "Co処分",
                    計算式_文字 = _人孔蓋アスコン等処分工,
                    計算式_数式 = _人孔蓋アスコン等処分工式,
                    式 = _人孔蓋アスコン等処分工,
                    計算値 = _人孔調整ブロック合計Coこわし量.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _アスコン等処分工単価.単位,
                    単価 = _アスコン等処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_アスコン等処分工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _アスコン等処分工単価.CIVILコード
                });

            }
            else if (item.調整ブロック1CODE >= 1)
            {
                // 調整ブロック1が選択されている場合
                var _調整ブロック1CoKg変換後m3 = CacheDataStore.人孔調整ブロックList.Where((精算システム_維持補修.Model.EntityDataModel.Master.人孔調整ブロックEntityDataModel a) => {
                    return a.ID.Equals(item.調整ブロック1CODE);
                }).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                // With only block 1 selected, the total is that block's volume, and the formula
                // shows a single value with no addition.
                var _人孔調整ブロック合計Coこわし量 = _調整ブロック1CoKg変換後m3;
                var _人孔調整ブロック合計Coこわし量計算式 = $"Coこわし量＝{_調整ブロック1CoKg変換後m3.ConvertTo3DP_Str_計算用()}";
                var _人孔調整ブロック合計Coこわし量式 = string.Empty;
                //単価情報を取得
                var _こわし工単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                // This item uses the same key and type label as the two-block branch and differs
                // only in its formula text.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_こわし,
                    タイプ = "人孔調整ﾌﾞﾛｯｸCo" + Environment.NewLine + "ｺﾝｸﾘｰﾄこわし工",
                    計算式_文字 = _人孔調整ブロック合計Coこわし量計算式,
                    計算式_数式 = _人孔調整ブロック合計Coこわし量式,
                    式 = _人孔調整ブロック合計Coこわし量計算式,
                    計算値 =_人孔調整ブロック合計Coこわし量.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _こわし工単価.単位,
                    単価 = _こわし工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_こわし工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _こわし工単価.CIVILコード
                });

                //アスコン等処分工
                var _人孔蓋アスコン等処分工 = "アスコン等処分工＝Coこわし量";
                var _人孔蓋アスコン等処分工式 = string.Empty;
                //単価情報を取得
                var _アスコン等処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                // The quantity is again the breaking volume, which keeps the disposal item equal
                // to the breaking item.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_調整ブロック_Co処分,
                    タイプ = "Co処分",
                    計算式_文字 = _人孔蓋アスコン等処分工,
                    計算式_数式 = _人孔蓋アスコン等処分工式,
                    式 = _人孔蓋アスコン等処分工,
                    計算値 = _人孔調整ブロック合計Coこわし量.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _アスコン等処分工単価.単位,
                    単価 = _アスコン等処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_アスコン等処分工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _アスコン等処分工単価.CIVILコード
                });
            }

            #endregion

            #region 既設側塊

            // The side-block pair depends only on 側塊_再利用_新品CODE being 1. The volume is then looked
            // up in the side-block master by 既設側塊CODE.
            if (item.側塊_再利用_新品CODE == 1 )
            {

                var _側塊Coこわし量m3 = CacheDataStore.人孔側塊List.Where((精算システム_維持補修.Model.EntityDataModel.Master.人孔側塊EntityDataModel a) => {
                    return a.ID.Equals(item.既設側塊CODE);
                }).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                // As in the lid section, the formula text is just the rounded master volume.
                var _側塊Coこわし量m3計算式 = "Coこわし量＝" + _側塊Coこわし量m3.ConvertTo3DP_Str_計算用();
                var _側塊Coこわし量m3式 = string.Empty;
                //単価情報を取得
                var _側塊こわし工単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                // The type label joins two lines with Environment.NewLine, so the displayed text
                // breaks according to the platform's newline.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_側塊_こわし,
                    タイプ = "人孔側塊こわし" + Environment.NewLine + "ｺﾝｸﾘｰﾄこわし工",
                    計算式_文字 = _側塊Coこわし量m3計算式,
                    計算式_数式 = _側塊Coこわし量m3式,
                    式 = _側塊Coこわし量m3計算式,
                    計算値 = _側塊Coこわし量m3.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _側塊こわし工単価.単位,
                    単価 = _側塊こわし工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_側塊こわし工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _側塊こわし工単価.CIVILコード
                });

                //アスコン等処分工
                var _側塊アスコン等処分工 = "アスコン等処分工＝Coこわし量";
                var _側塊アスコン等処分工式 = string.Empty;
                //単価情報を取得
                var _側塊アスコン等処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                // The side block uses its own keys for breaking and disposal, which keeps it
                // separate from the lid and adjustment-block pairs even though the prices are the
                // same.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_側塊_Co処分,
                    タイプ = "Co処分",
                    計算式_文字 = _側塊アスコン等処分工,
                    計算式_数式 = _側塊アスコン等処分工式,
                    式 = _側塊アスコン等処分工,
                    計算値 = _側塊Coこわし量m3.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _側塊アスコン等処分工単価.単位,
                    単価 = _側塊アスコン等処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_側塊アスコン等処分工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _側塊アスコン等処分工単価.CIVILコード
                });
            }

            #endregion

            #region 既設床版

            // The slab pair depends only on 床版_再利用_新品CODE being 1, and the lookup uses 床版CODE.
            if (item.床版_再利用_新品CODE == 1 )
            {
                //床版のマスタからCoこわし量を取得
                var _床版Coこわし量m3 = CacheDataStore.人孔床版List.Where((精算システム_維持補修.Model.EntityDataModel.Master.人孔床版EntityDataModel a) => {
                    return a.ID.Equals(item.床版CODE);
                }).First().Coこわし量m3.ConvertToDecimal().ConvertTo3DP_計算用_四捨五入();
                var _床版Coこわし量m3計算式 = "Coこわし量＝" + _床版Coこわし量m3.ConvertTo3DP_Str_計算用();
                var _床版Coこわし量m3式 = string.Empty;
                //単価情報を取得
                var _床版こわし工単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                // The breaking price uses the same concrete-breaking lookup as every other
                // section, so any difference between rows comes only from the volume.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_床版_こわし,
                    タイプ = "人孔床版こわし" + Environment.NewLine + "ｺﾝｸﾘｰﾄこわし工",
                    計算式_文字 = _床版Coこわし量m3計算式,
                    計算式_数式 = _床版Coこわし量m3式,
                    式 = _床版Coこわし量m3計算式,
                    計算値 = _床版Coこわし量m3.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _床版こわし工単価.単位,
                    単価 = _床版こわし工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_床版こわし工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _床版こわし工単価.CIVILコード
                });

                //アスコン等処分工
                var _床版アスコン等処分工 = "アスコン等処分工＝Coこわし量";
                var _床版アスコン等処分工式 = string.Empty;
                //単価情報を取得
                var _床版アスコン等処分工単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                // The slab disposal quantity repeats the slab breaking volume, like every other
                // disposal row.
                人孔材料CoこわしList.Add(new 人孔材料Coこわし {
                    Key = CommonConst.計算Key.人孔材料Coこわし_床版_Co処分,
                    タイプ = "Co処分",
                    計算式_文字 = _床版アスコン等処分工,
                    計算式_数式 = _床版アスコン等処分工式,
                    式 = _床版アスコン等処分工,
                    計算値 = _床版Coこわし量m3.ConvertTo3DP_Str_計算用(),
                    清算値 = string.Empty,
                    単位 = _床版アスコン等処分工単価.単位,
                    単価 = _床版アスコン等処分工単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_床版アスコン等処分工単価.CIVILコード),
                    単価区分 = this.単価区分判定(item.単価区分CODE),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    CIVILコード = _床版アスコン等処分工単価.CIVILコード
                });
            }

            #endregion

            // Items come back in section order, and within each pair the breaking item comes
            // before the disposal item.
            return 人孔材料CoこわしList;
        }

    }
}
