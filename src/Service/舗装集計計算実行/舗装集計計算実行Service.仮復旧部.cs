/*
 * Builds the detail rows of a pavement summary calculation for pavement restoration and for the
 * temporary-restoration part. Each row pairs a quantity with the formula text shown for it, plus
 * the unit, price code, price name and CIVIL code looked up through 単価Util. Create舗装復旧 makes one
 * area- or volume-based restoration row. The two list builders read the pavement structure and
 * restoration type of a 舗装集計入力DataModel through 舗装Util, take the temporary-restoration area total
 * from 計算諸元, and emit rows for breaking, cutting, disposal and excavation work. Quantities are
 * formatted with ConvertTo3DP_Str_計算用, and the only other state read is the saved auxiliary-method
 * flag from DataStore.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 計算Key = 精算システム_維持補修.Const.CommonConst.計算Key;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計書の計算実行を行うサービスクラス
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算実行.計算BaseService
    {
        /// <summary>
        /// 舗装復旧の明細作成処理
        /// </summary>
        /// <param name="表基層名"></param>
        /// <param name="舗装厚"></param>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="舗装_自己負担面積合計"></param>
        private 舗装復旧 Create舗装復旧(string 表基層名, string 舗装名称CODE, decimal 舗装厚, int 単価区分CODE, int 施工区分CODE, decimal 舗装_自己負担面積合計, 精算システム_維持補修.Const.CommonConst.計算Key key)
        {
            //インターロッキング/特殊ブロック判定
            var IsIlb = 精算システム_維持補修.Util.舗装Util.IsILB(舗装名称CODE);
            // 舗装名称CODE decides the formula: an interlocking or special block code switches the
            // quantity from a volume to a plain area.
            var Is特B = 精算システム_維持補修.Util.舗装Util.Is特B(舗装名称CODE);
            //決まり字
            decimal 求積 = 0;
            // Both formula strings start empty and are reassigned below. 式_数式 stays empty in both
            // branches, so the returned row has no numeric formula and 式 repeats the text formula.
            string 式_文字 = string.Empty;
            string 式_数式 = string.Empty;

            // Price info is looked up once by pavement code plus price and construction
            // categories, and it feeds every price field of the returned row.
            var 単価情報 = 精算システム_維持補修.Util.単価Util.単価情報の取得_舗装コード(舗装名称CODE, 単価区分CODE, 施工区分CODE);

            // Block pavements are priced per area, so the self-paid area total becomes the
            // quantity directly, with no thickness involved.
            if (IsIlb || Is特B)
            {
                //求積計算
                求積 = 舗装_自己負担面積合計;
                //決まりどおしの作成
                式_文字 = $"{(IsIlb ? "インターロッキング撤去設置工" : "特殊ブロック設置工")}＝舗装面積＝{求積.ConvertTo3DP_Str_計算用()}";
                式_数式 = string.Empty;
            }
            else
            {
                //求積計算
                求積 = 舗装_自己負担面積合計 * 舗装厚.ConvertTo3DP_計算用();
                //決まりどおしの作成
                式_文字 = $"{"アスファルト舗装工"}＝舗装面積×舗装厚＝{舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}×{舗装厚.ConvertTo3DP_Str_計算用()}＝{求積.ConvertTo3DP_Str_計算用()}";
                式_数式 = string.Empty;
            }

            // The returned row keeps the caller's key and uses 表基層名 as its type label. In the
            // asphalt branch the thickness is first passed through ConvertTo3DP_計算用 and then
            // multiplied by the area. For example, area 12.000 and thickness 0.050 give 求積 0.600,
            // shown as 12.000×0.050＝0.600.
            return new 舗装復旧
            {
                Key = key,
                タイプ = 表基層名,
                計算式_文字 = 式_文字,
                計算式_数式 = 式_数式,
                式 = 式_文字,
                計算値 = 求積.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(単価区分CODE),
                施工区分 = 施工区分判定(施工区分CODE),
                単位 = 単価情報.単位,
                単価 = 単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                CIVILコード = 単価情報.CIVILコード
            };
        }

        /// <summary>
        /// 仮復旧部_舗装版破砕工List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Rows are appended in a fixed order: breaking, cutting, asphalt disposal, plain
            // concrete, reinforced concrete, interlocking, then special block. A structure with
            // none of these materials yields an empty list.
            var list = new List<仮復旧部_舗装版破砕工>();
            // Each thickness stays 0 for any material the structure lacks. 本復旧表基厚 ends up holding
            // whichever material's thickness is assigned last.
            decimal As厚 = 0;
            decimal Co厚_無筋 = 0;
            decimal Co厚_有筋 = 0;
            decimal ILB厚 = 0;
            decimal 特B厚 = 0;
            decimal 本復旧表基厚 = 0;
            // These five flags are independent, so more than one can be true at once, for example
            // asphalt together with interlocking; the later branches handle such mixes.
            var _Is表基層にAs含む = 舗装Util.本復旧計算用_仮復旧部_Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE);
            var _Is表基層に無筋Co含む = 舗装Util.本復旧計算用_仮復旧部_Is表基層に無筋Co含む(item.舗装構成, item.復旧タイプCODE);
            var _Is表基層に有筋Co含む = 舗装Util.本復旧計算用_仮復旧部_Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE);
            var _Is表基層にILB含む = 舗装Util.本復旧計算用_仮復旧部_Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE);
            var _Is表基層に特B含む = 舗装Util.本復旧計算用_仮復旧部_Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE);

            // The assignments run As, plain Co, reinforced Co, ILB, then special block, so the
            // last material present wins 本復旧表基厚. With asphalt 0.050 and interlocking 0.080 it ends
            // as 0.080, and that value drives the breaking and cutting price lookups.
            if (_Is表基層にAs含む)
            {
                As厚 = 舗装Util.本復旧計算用_仮復旧部_As厚の取得(item.舗装構成, item.復旧タイプCODE);
                本復旧表基厚 = As厚;
            }
            if (_Is表基層に無筋Co含む)
            {
                Co厚_無筋 = 舗装Util.本復旧計算用_仮復旧部_無筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                本復旧表基厚 = Co厚_無筋;
            }
            if (_Is表基層に有筋Co含む)
            {
                Co厚_有筋 = 舗装Util.本復旧計算用_仮復旧部_有筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                本復旧表基厚 = Co厚_有筋;
            }
            if (_Is表基層にILB含む)
            {
                ILB厚 = 舗装Util.本復旧計算用_仮復旧部_ILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                本復旧表基厚 = ILB厚;
            }
            if (_Is表基層に特B含む)
            {
                特B厚 = 舗装Util.本復旧計算用_仮復旧部_特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                本復旧表基厚 = 特B厚;
            }


            // The surface-layer prefix is only a fallback, because the next two lines override it.
            // The Co line runs after the As line, so Co wins when asphalt and concrete are both
            // present.
            var AsOrCo = 舗装Util.本復旧計算用_仮復旧部_表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
            if (_Is表基層にAs含む) AsOrCo = "As";
            if (_Is表基層に無筋Co含む | _Is表基層に有筋Co含む) AsOrCo = "Co";

            //舗装版破砕工
            {
                // The breaking quantity is the area itself rather than a volume, and both breaking
                // rows below share this formula text whether or not the auxiliary method applies.
                var 式_文字 = $"舗装版破砕工＝仮復旧面積＝{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}";
                var 式_数式 = string.Empty;
                // The first lookup uses the 本復旧単独 calculation type with the surface-base thickness
                // chosen above.
                var 単価情報 = 単価Util.単価情報の取得_舗装版破砕工(AsOrCo, 本復旧表基厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.本復旧単独);
                // The key is fixed here from AsOrCo before the auxiliary-method block can change
                // AsOrCo. A Co structure therefore keeps the Co key even when its label becomes
                // As.
                var key = AsOrCo == "As" ? 計算Key.本復旧_As_舗装版破砕 : 計算Key.本復旧_Co_舗装版破砕工_Co;
                //なぜかAs or Co 取得用メソッドではAsが取れないので上部で取ってきた厚で判定する
                var 補助工法有無 = DataStore.工事情報_保存データ呼出().舗装版破砕工_本復旧_補助工法;
                // The auxiliary-method price applies only when there is an As or Co layer, the
                // saved flag is on, and the surface-base thickness is above 0.150; a thickness of
                // exactly 0.150 keeps the first lookup.
                if ((_Is表基層にAs含む | _Is表基層に無筋Co含む | _Is表基層に有筋Co含む) && 補助工法有無 &&
                    本復旧表基厚 > 0.150M)
                {
                    //見た目の帳票出す上で変数を更新する（表層にAsを追加して単価取得しなおす
                    AsOrCo = "As";
                    // This re-lookup uses a fixed 0.15 thickness under the 舗装集計 type with is補助工法
                    // set, and it replaces the price info used by the breaking rows below.
                    単価情報 = 単価Util.単価情報の取得_舗装版破砕工(AsOrCo, 0.15M, item.単価区分CODE, item.施工区分CODE,
                        CommonConst.計算タイプ.舗装集計, is補助工法: true);
                }

                // Without interlocking or special block, one breaking row is added whenever any
                // asphalt or concrete layer exists.
                if (!_Is表基層にILB含む && !_Is表基層に特B含む && (_Is表基層にAs含む | _Is表基層に無筋Co含む | _Is表基層に有筋Co含む))
                    list.Add(new 仮復旧部_舗装版破砕工()
                    {
                        Key = key,
                        タイプ = AsOrCo + "舗装版破砕",
                        計算式_文字 = 式_文字,
                        計算式_数式 = 式_数式,
                        式 = 式_文字,
                        計算値 = 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                        CIVILコード = 単価情報.CIVILコード
                    });

                // With interlocking or special block present, a breaking row is added only if
                // asphalt is also present, so concrete alongside blocks gets no breaking row. This
                // condition and the previous one exclude each other, so at most one breaking row
                // is produced.
                if (_Is表基層にILB含む | _Is表基層に特B含む)
                    if (_Is表基層にAs含む)
                    {
                        list.Add(new 仮復旧部_舗装版破砕工()
                        {
                            Key = key,
                            タイプ = AsOrCo + "舗装版破砕",
                            計算式_文字 = 式_文字,
                            計算式_数式 = 式_数式,
                            式 = 式_文字,
                            計算値 = 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価情報.単位,
                            単価 = 単価情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                            CIVILコード = 単価情報.CIVILコード
                        });
                    }
            }
            //舗装切断工
            if (!_Is表基層にILB含む && !_Is表基層に特B含む)
            {
                // Cutting rows need all of the following: no block material, an As or Co layer, at
                // least one of those layers thicker than 0.150, and the saved auxiliary-method
                // flag.
                if (_Is表基層にAs含む | _Is表基層に無筋Co含む | _Is表基層に有筋Co含む)
                {
                    if (_Is表基層にAs含む && As厚 > 0.150M ||
                        _Is表基層に無筋Co含む && Co厚_無筋 > 0.150M ||
                        _Is表基層に有筋Co含む && Co厚_有筋 > 0.150M)
                    {
                        // The As/Co part repeats the check already passed above, so _As here
                        // equals the saved auxiliary-method flag.
                        var _As = (_Is表基層にAs含む || _Is表基層に無筋Co含む || _Is表基層に有筋Co含む) &&
                                  DataStore.工事情報_保存データ呼出().舗装版破砕工_本復旧_補助工法;
                        if (_As)
                        {
                            // The quantity is the area scaled by 3.8 through 体積計算. For an area of
                            // 20.000 the numeric formula reads 20.000×3.8＝ followed by the
                            // computed value.
                            var 求積_補助工法あり = 計算Util.体積計算(計算諸元.仮復旧_面積合計, 3.8M);
                            var 式_文字_補助工法あり = $"{"舗装版破砕工"}×3.8　※補助工法適用";
                            var 式_数式_補助工法あり =
                                $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×3.8＝{求積_補助工法あり.ConvertTo3DP_Str_計算用()}";
                            // Here asphalt takes precedence over concrete, the reverse of AsOrCo
                            // above. A mixed As and Co structure is therefore cut as As but broken
                            // under the Co key.
                            var AsまたはCoFlag = _Is表基層にAs含む ? "As" : "Co";
                            // The price is looked up by the last-assigned surface-base thickness
                            // without the construction category, although the row still records
                            // the item's construction category.
                            var 単価情報 = Util.単価Util.単価情報の取得_舗装切断工(AsまたはCoFlag, 本復旧表基厚, item.単価区分CODE);
                            var key = AsまたはCoFlag == "As" ? 計算Key.本復旧_As_舗装切断 : 計算Key.本復旧_Co_舗装切断;
                            list.Add(new 仮復旧部_舗装版破砕工()
                            {
                                Key = key,
                                タイプ = $"{AsまたはCoFlag}切断" + "\r\n" + "舗装版切断工",
                                計算式_文字 = 式_文字_補助工法あり,
                                計算式_数式 = 式_数式_補助工法あり,
                                式 = $"{式_文字_補助工法あり}\r\n{式_数式_補助工法あり}",
                                計算値 = 求積_補助工法あり.ConvertTo3DP_Str_計算用(),
                                単価区分 = 単価区分判定(item.単価区分CODE),
                                施工区分 = 施工区分判定(item.施工区分CODE),
                                単位 = 単価情報.単位,
                                単価 = 単価情報.単価コード,
                                単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                                CIVILコード = 単価情報.CIVILコード
                            });
                        }
                    }
                }
            }

            //アスコン等処分工
            if (_Is表基層にAs含む)
            {
                // The disposal quantity uses the asphalt thickness itself, not 本復旧表基厚, so a mixed
                // structure disposes only the asphalt volume.
                var 求積 = 計算Util.体積計算(計算諸元.仮復旧_面積合計, As厚);
                var 式_文字 = $"{"仮復旧面積"}×{"As厚"}";
                var 式_数式 =
                    $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×{As厚.ConvertTo3DP_Str_計算用()}＝{求積.ConvertTo3DP_Str_計算用()}";
                // The disposal price is looked up with the fixed material "As" and does not depend
                // on thickness.
                var 単価情報 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_As_アスコン等処分工,
                    タイプ = "As処分" + "\r\n" + "アスコン等処分工",
                    計算式_文字 = 式_文字,
                    計算式_数式 = 式_数式,
                    式 = $"{式_文字}\r\n{式_数式}",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }

            //コンクリートこわし工
            if (_Is表基層に無筋Co含む)
            {
                // The plain concrete volume uses its own thickness, and the same volume is reused
                // as the disposal quantity when a second row is added.
                var 求積 = 計算Util.体積計算(計算諸元.仮復旧_面積合計, Co厚_無筋);
                var 式_文字 = $"{"仮復旧面積"}×{"Co厚"}";
                var 式_数式 =
                    $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×{Co厚_無筋.ConvertTo3DP_Str_計算用()}＝{求積.ConvertTo3DP_Str_計算用()}";
                var コンクリートこわし工_単価情報 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var アスコン等処分工_単価情報 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                // When blocks are also present, concrete breaking and disposal become two rows
                // with the same quantity. Otherwise a single row keyed as concrete breaking is
                // priced and labelled as asphalt-concrete disposal.
                var isAdd = _Is表基層にILB含む || _Is表基層に特B含む;
                var 単価 = isAdd ? コンクリートこわし工_単価情報 : アスコン等処分工_単価情報;
                var Hashtxt = isAdd
                    ? "Coこわし" + "\r\n" + "コンクリートこわし工"
                    : "Coこわし" + "\r\n" + "アスコン等処分工";
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_Co無筋,
                    タイプ = Hashtxt,
                    計算式_文字 = 式_文字,
                    計算式_数式 = 式_数式,
                    式 = $"{式_文字}\r\n{式_数式}",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード
                });
                // The extra disposal row repeats the volume under the disposal price and its own
                // key, with a text-only formula.
                if (isAdd)
                {
                    list.Add(new 仮復旧部_舗装版破砕工()
                    {
                        Key = 計算Key.本復旧_Co処分_Co無筋,
                        タイプ = "Co処分",
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = "アスコン等処分工＝Coこわし量",
                        計算値 = 求積.ConvertTo3DP_Str_計算用(),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = アスコン等処分工_単価情報.単位,
                        単価 = アスコン等処分工_単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(アスコン等処分工_単価情報.CIVILコード),
                        CIVILコード = アスコン等処分工_単価情報.CIVILコード
                    });
                }
            }

            // Reinforced concrete follows the same pattern as plain concrete, using its own
            // thickness and keys.
            if (_Is表基層に有筋Co含む)
            {
                var 求積 = 計算Util.体積計算(計算諸元.仮復旧_面積合計, Co厚_有筋);
                var 式_文字 = $"{"仮復旧面積"}×{"Co厚"}";
                var 式_数式 =
                    $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×{Co厚_有筋.ConvertTo3DP_Str_計算用()}＝{求積.ConvertTo3DP_Str_計算用()}";
                var コンクリートこわし工_単価情報 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                // The disposal price for reinforced concrete is looked up with "Co有筋" rather than
                // "Co".
                var アスコン等処分工_単価情報 = 単価Util.単価情報の取得_アスコン等処分工("Co有筋", item.単価区分CODE, item.施工区分CODE);
                var isAdd = _Is表基層にILB含む || _Is表基層に特B含む;
                var 単価 = isAdd ? コンクリートこわし工_単価情報 : アスコン等処分工_単価情報;
                var Hashtxt = isAdd
                    ? "Coこわし" + "\r\n" + "コンクリートこわし工"
                    : "Coこわし" + "\r\n" + "アスコン等処分工";
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_Co有筋,
                    タイプ = Hashtxt,
                    計算式_文字 = 式_文字,
                    計算式_数式 = 式_数式,
                    式 = $"{式_文字}\r\n{式_数式}",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード
                });

                if (isAdd)
                {
                    list.Add(new 仮復旧部_舗装版破砕工()
                    {
                        Key = 計算Key.本復旧_Co処分_Co有筋,
                        タイプ = "Co処分",
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = "アスコン等処分工＝Coこわし量",
                        計算値 = 求積.ConvertTo3DP_Str_計算用(),
                        単価区分 = 単価区分判定(item.単価区分CODE),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = アスコン等処分工_単価情報.単位,
                        単価 = アスコン等処分工_単価情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(アスコン等処分工_単価情報.CIVILコード),
                        CIVILコード = アスコン等処分工_単価情報.CIVILコード
                    });
                }
            }

            //ILB
            if (_Is表基層にILB含む)
            {
                // Interlocking always yields two rows, breaking then disposal, and both carry the
                // area × ILB thickness volume. The disposal lookup uses "Co".
                var 求積 = 計算Util.体積計算(計算諸元.仮復旧_面積合計, ILB厚);
                var 式_文字 = $"{"仮復旧面積"}×{"インターロッキング厚"}";
                var 式_数式 =
                    $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×{ILB厚.ConvertTo3DP_Str_計算用()}＝{求積.ConvertTo3DP_Str_計算用()}";
                var コンクリートこわし工_単価情報 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var アスコン等処分工_単価情報 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_ILB,
                    タイプ = "Coこわし" + "\r\n" + "コンクリートこわし工",
                    計算式_文字 = 式_文字,
                    計算式_数式 = 式_数式,
                    式 = $"{式_文字}\r\n{式_数式}",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = コンクリートこわし工_単価情報.単位,
                    単価 = コンクリートこわし工_単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(コンクリートこわし工_単価情報.CIVILコード),
                    CIVILコード = コンクリートこわし工_単価情報.CIVILコード
                });
                // The disposal row carries no numeric formula; its quantity is the breaking volume
                // computed above.
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co処分_ILB,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = アスコン等処分工_単価情報.単位,
                    単価 = アスコン等処分工_単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アスコン等処分工_単価情報.CIVILコード),
                    CIVILコード = アスコン等処分工_単価情報.CIVILコード
                });
            }

            // Special block mirrors the interlocking case, using its own thickness and keys.
            if (_Is表基層に特B含む)
            {
                var 求積 = 計算Util.体積計算(計算諸元.仮復旧_面積合計, 特B厚);
                var 式_文字 = $"{"仮復旧面積"}×{"特殊ブロック厚"}";
                var 式_数式 =
                    $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×{特B厚.ConvertTo3DP_Str_計算用()}＝{求積.ConvertTo3DP_Str_計算用()}";
                var コンクリートこわし工_単価情報 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
                var アスコン等処分工_単価情報 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_特B,
                    タイプ = "Coこわし" + "\r\n" + "コンクリートこわし工",
                    計算式_文字 = 式_文字,
                    計算式_数式 = 式_数式,
                    式 = $"{式_文字}\r\n{式_数式}",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = コンクリートこわし工_単価情報.単位,
                    単価 = コンクリートこわし工_単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(コンクリートこわし工_単価情報.CIVILコード),
                    CIVILコード = コンクリートこわし工_単価情報.CIVILコード
                });
                list.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co処分_特B,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = アスコン等処分工_単価情報.単位,
                    単価 = アスコン等処分工_単価情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アスコン等処分工_単価情報.CIVILコード),
                    CIVILコード = アスコン等処分工_単価情報.CIVILコード
                });
            }
            // The list may mix rows from several sections when the structure has more than one
            // material.
            return list;
        }

        /// <summary>
        /// 仮復旧部_掘削工_路盤_砕石_掘削List作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<仮復旧部_掘削工_路盤掘削_砕石> 仮復旧部_掘削工_路盤_砕石_掘削List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // The result always holds exactly two rows: one excavation row and one disposal row
            // with the same volume.
            var list = new List<仮復旧部_掘削工_路盤掘削_砕石>();
            // 求積 is left unassigned here. Both branches below set it, and the disposal row after
            // them reads it.
            decimal 求積;
            // Both price lookups happen before branching because both rows need them. The disposal
            // price also depends on the item's surplus-soil disposal method code.
            var 単価情報_掘削工掘削_砕石 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            var 単価情報_砕石 = Util.単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
            // Restoration types 1, 6, 9 and 12 excavate only the crushed stone between the final
            // and temporary surface-base levels. Every other type excavates the whole base-course
            // thickness.
            if (item.復旧タイプCODE == 1 || item.復旧タイプCODE == 6 || item.復旧タイプCODE == 9 || item.復旧タイプCODE == 12)
            {
                var 本復旧表基厚 = 舗装Util.本復旧計算用_本復旧表基厚の取得(item.舗装構成, item.復旧タイプCODE);
                var 仮復旧表基厚 = 舗装Util.本復旧計算用_仮復旧表基厚の取得(item.舗装構成, item.復旧タイプCODE);
                // For example, area 10.000 with a final surface-base of 0.100 and a temporary one
                // of 0.050 gives a depth of 0.050. The numeric formula then reads
                // 10.000×(0.100－0.050)＝ followed by the computed volume.
                求積 = 計算Util.体積計算(計算諸元.仮復旧_面積合計, 本復旧表基厚 - 仮復旧表基厚);
                var 式_文字 = $"{"仮復旧面積"}×({"本復旧表基厚"}－{"仮復旧表基厚"})";
                var 式_数式 =
                    $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×({本復旧表基厚.ConvertTo3DP_Str_計算用()}－{仮復旧表基厚.ConvertTo3DP_Str_計算用()})＝{求積.ConvertTo3DP_Str_計算用()}";
                list.Add(new 仮復旧部_掘削工_路盤掘削_砕石()
                {
                    Key = 計算Key.本復旧_砕石掘削掘削工,
                    タイプ = "砕石掘削" + "\r\n" + $"{"掘削工"}",
                    計算式_文字 = 式_文字,
                    計算式_数式 = 式_数式,
                    式 = $"{式_文字}\r\n{式_数式}",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価情報_掘削工掘削_砕石.単位,
                    単価 = 単価情報_掘削工掘削_砕石.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報_掘削工掘削_砕石.CIVILコード),
                    CIVILコード = 単価情報_掘削工掘削_砕石.CIVILコード
                });
            }
            else
            {
                var _路盤厚 = 舗装Util.本復旧計算用_仮復旧部_路盤厚の取得(item.舗装構成, item.復旧タイプCODE);
                // This branch uses the same key and label as the other branch, and only the depth
                // differs, so downstream code sees one excavation row either way.
                求積 = 計算Util.体積計算(計算諸元.仮復旧_面積合計, _路盤厚);
                var 式_文字 = $"{"仮復旧面積"}×{"路盤厚"}";
                var 式_数式 =
                    $"{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}×{_路盤厚.ConvertTo3DP_Str_計算用()}＝{求積.ConvertTo3DP_Str_計算用()}";
                list.Add(new 仮復旧部_掘削工_路盤掘削_砕石()
                {
                    Key = 計算Key.本復旧_砕石掘削掘削工,
                    タイプ = "砕石掘削" + "\r\n" + $"{"掘削工"}",
                    計算式_文字 = 式_文字,
                    計算式_数式 = 式_数式,
                    式 = $"{式_文字}\r\n{式_数式}",
                    計算値 = 求積.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価情報_掘削工掘削_砕石.単位,
                    単価 = 単価情報_掘削工掘削_砕石.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価情報_掘削工掘削_砕石.CIVILコード),
                    CIVILコード = 単価情報_掘削工掘削_砕石.CIVILコード
                });
            }
            // The disposal row is appended after either branch, with the excavated volume as its
            // quantity and a text-only formula.
            list.Add(new 仮復旧部_掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.本復旧_砕石処分,
                タイプ = $"{"砕石処分"}",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 求積.ConvertTo3DP_Str_計算用(),
                清算値 = "",
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単位 = 単価情報_砕石.単位,
                単価 = 単価情報_砕石.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報_砕石.CIVILコード),
                CIVILコード = 単価情報_砕石.CIVILコード
            });
            return list;
        }
    }
}
