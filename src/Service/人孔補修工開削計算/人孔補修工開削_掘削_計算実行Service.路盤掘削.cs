/*
 * Builds the roadbed excavation line items for a manhole repair open-cut calculation. One method
 * produces crushed-stone excavation and its disposal; the other produces cut-off sand excavation
 * and its disposal. Both make the identical call to derive the cut-off sand thickness and choose
 * the area by the same test: full restoration with repair range code 0 and both excavation
 * dimensions nonzero uses the roadbed excavation area, otherwise the pavement breaking area. The
 * stone volume takes the sand thickness off the roadbed depth, so the two lists split that depth
 * between them. Each item carries a word formula, a numeric formula, a three-decimal value and
 * unit-price details.
 */
using System;
using System.Collections.Generic;

using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// 人孔補修工開削計算実行Service（掘削）
    /// </summary>
    /// <remarks>
    /// 人孔補修工開削計算の実行用Service（掘削）
    /// </remarks>
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 路盤・砕石リストの作成
        /// </summary>
        /// <param name="計算諸元">画面項目に入力された計算の諸元</param>
        /// <param name="item">入力データ</param>
        /// <returns>路盤・砕石リスト</returns>
        protected List<掘削工_路盤掘削_砕石> 掘削工_路盤砕石List作成(人孔補修工開削計算_計算諸元 計算諸元, 人孔補修工開削入力DataModel item)
        {
            // Stays empty when the roadbed thickness is zero; otherwise it receives exactly two
            // items, excavation first and disposal second.
            List<掘削工_路盤掘削_砕石> list = new List<掘削工_路盤掘削_砕石>();

            // Only the left-side layer fields are summed, and dividing by 1000 turns millimetres
            // into metres, e.g. 150 + 100 + 0 + 0 mm gives 0.25.
            decimal _路盤厚さ = (item.舗装_左側_路盤1_厚_mm.ConvertToDecimal() + item.舗装_左側_路盤2_厚_mm.ConvertToDecimal() + item.舗装_左側_路盤3_厚_mm.ConvertToDecimal() + item.舗装_左側_路盤4_厚_mm.ConvertToDecimal()) / 1000;
            // This value is subtracted from the roadbed thickness below, so it must be in the same
            // unit; the sand layer is priced separately by the sand list method.
            decimal _遮断砂厚 = 舗装Util.遮断砂厚の取得_掘削深考慮(item.舗装構成, item.復旧方法CODE, item.舗装_左側_路盤1_厚_mm, item.舗装_左側_路盤2_厚_mm, item.舗装_左側_路盤3_厚_mm, item.舗装_左側_路盤4_厚_mm, false);
            // A zero result switches the disposal item to the wording that equates disposal with
            // the stone excavation volume, with an empty numeric formula.
            decimal _発生材厚 = 舗装Util.発生材厚の取得(item.舗装構成, item.復旧方法CODE);
            decimal _数量 = 0;
            const string _砕石タイプ = "砕石";

            // Both price lookups run before the zero-thickness check, so they happen even when an
            // empty list is returned.
            単価EntityDataModel _単価_掘削工 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
            単価EntityDataModel _単価_発生土処分 = 単価Util.単価情報の取得_発生土処分工(_砕石タイプ, item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            // 路盤厚さが0の場合は、掘削・発生土処分もないので、処理を抜ける
            if (_路盤厚さ.Equals(decimal.Zero))
            {
                // No roadbed means neither stone excavation nor disposal is listed.
                return list;
            }
            // 本復旧で、掘削サイズが入力されていたら、掘削面積（路盤）を使用する
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != decimal.Zero && 計算諸元.本復旧_掘削横 != decimal.Zero)
            {
                // Depth is roadbed thickness minus sand thickness, e.g. area 2.000 with 0.250 and
                // 0.050 is shown as 2.000×(0.250－0.050).
                _数量 = 計算Util.体積計算(計算諸元.掘削面積_路盤, _路盤厚さ - _遮断砂厚);

                // The word formula and numeric formula are also joined with a newline into the
                // combined 式 field of the item.
                string _文字式;
                string _数式;
                // 遮断砂厚が0の場合は、遮断砂関連の項目が表示されないので、式も異なるものになるため、遮断砂厚が0の場合は、括弧を付けない
                if (_遮断砂厚.Equals(decimal.Zero))
                {
                    // 文字式
                    _文字式 = $@"掘削面積(路盤)×路盤厚";
                    // 数式
                    _数式 = $@"{ 計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()}×{ _路盤厚さ.ConvertTo3DP_Str_計算用()}＝{ _数量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // 文字式
                    _文字式 = $@"掘削面積(路盤)×(路盤厚－遮断砂厚)";
                    // 数式
                    _数式 = $@"{ 計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()}×({ _路盤厚さ.ConvertTo3DP_Str_計算用()}－{ _遮断砂厚.ConvertTo3DP_Str_計算用()})＝{ _数量.ConvertTo3DP_Str_計算用()}";
                }

                // The display type embeds a newline so the label prints on two lines.
                list.Add(new 掘削工_路盤掘削_砕石()
                {
                    Key = CommonConst.計算Key.路盤砕石掘削工_掘削工,
                    タイプ = $@"{_砕石タイプ}掘削{Environment.NewLine}掘削工",
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = $@"{_文字式}{Environment.NewLine}{_数式}",
                    計算値 = _数量.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_掘削工.単位,
                    単価 = _単価_掘削工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_掘削工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_掘削工.CIVILコード
                });
            }
            else
            {
                // Reached for any other repair range, for any restoration other than full, or when
                // either excavation dimension is zero.
                _数量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, _路盤厚さ - _遮断砂厚);

                string _文字式;
                string _数式;
                // 遮断砂厚が0の場合は、遮断砂関連の項目が表示されないので、式も異なるものになるため、遮断砂厚が0の場合は、括弧を付けない
                if (_遮断砂厚.Equals(decimal.Zero))
                {
                    // 文字式
                    _文字式 = $@"舗装版破砕面積×路盤厚";
                    // 数式
                    _数式 = $@"{ 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{ _路盤厚さ.ConvertTo3DP_Str_計算用()}＝{ _数量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // 文字式
                    _文字式 = $@"舗装版破砕面積×(路盤厚－遮断砂厚)";
                    // 数式
                    _数式 = $@"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×({ _路盤厚さ.ConvertTo3DP_Str_計算用()}－{ _遮断砂厚.ConvertTo3DP_Str_計算用()})＝{ _数量.ConvertTo3DP_Str_計算用()}";
                }

                list.Add(new 掘削工_路盤掘削_砕石()
                {
                    Key = CommonConst.計算Key.路盤砕石掘削工_掘削工,
                    タイプ = $@"{_砕石タイプ}掘削{Environment.NewLine}掘削工",
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = $@"{_文字式}{Environment.NewLine}{_数式}",
                    計算値 = _数量.ConvertTo3DP_Str_計算用(),
                    単位 = _単価_掘削工.単位,
                    単価 = _単価_掘削工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(_単価_掘削工.CIVILコード),
                    単価区分 = 単価区分判定(item.単価区分CODE),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = _単価_掘削工.CIVILコード
                });
            }

            // Every path below assigns all three strings, since the disposal item is always added
            // after this block.
            string _発生土処分_タイプ;
            string _発生土処分_文字式;
            string _発生土処分_数式;
            // With zero generated-material thickness the subtraction removes nothing, so disposal
            // equals the excavation volume and only the word formula is meaningful.
            if (_発生材厚.Equals(decimal.Zero))
            {
                _発生土処分_タイプ = @"砕石処分";
                _発生土処分_文字式 = @"発生土処分工＝砕石掘削量";
                _発生土処分_数式 = string.Empty;
                // 本復旧で、掘削サイズが入力されていたら、掘削面積（路盤）を使用する
                if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != decimal.Zero && 計算諸元.本復旧_掘削横 != decimal.Zero)
                {
                    // Same area choice as the excavation item, so disposal and excavation are
                    // measured over the same area.
                    _数量 = 計算Util.体積計算(計算諸元.掘削面積_路盤, _路盤厚さ - _遮断砂厚 - _発生材厚);
                }
                else
                {
                    _数量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, _路盤厚さ - _遮断砂厚 - _発生材厚);
                }
            }
            else if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != decimal.Zero && 計算諸元.本復旧_掘削横 != decimal.Zero)
            {
                // The generated-material thickness is also taken off the depth, so disposal is
                // smaller than excavation by area times that thickness.
                _数量 = 計算Util.体積計算(計算諸元.掘削面積_路盤, _路盤厚さ - _遮断砂厚 - _発生材厚);

                // 遮断砂厚が0の場合は、遮断砂関連の項目が表示されないので、式も異なるものになるため、遮断砂厚が0の場合は、遮断砂厚を含めない
                if (_遮断砂厚.Equals(decimal.Zero))
                {
                    // タイプ
                    _発生土処分_タイプ = @"砕石処分" + Environment.NewLine + @"発生土処分工";
                    // 文字式
                    _発生土処分_文字式 = @"掘削面積(路盤)×(路盤厚－発生材厚)";
                    // 数式
                    _発生土処分_数式 = $@"{計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()}×({ _路盤厚さ.ConvertTo3DP_Str_計算用()}－{ _発生材厚.ConvertTo3DP_Str_計算用()})＝{ _数量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // タイプ
                    _発生土処分_タイプ = @"砕石処分" + Environment.NewLine + @"発生土処分工";
                    // 文字式
                    _発生土処分_文字式 = @"掘削面積(路盤)×(路盤厚－遮断砂厚－発生材厚)";
                    // 数式
                    _発生土処分_数式 = $@"{計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()}×({ _路盤厚さ.ConvertTo3DP_Str_計算用()}－{_遮断砂厚.ConvertTo3DP_Str_計算用()}－{ _発生材厚.ConvertTo3DP_Str_計算用()})＝{ _数量.ConvertTo3DP_Str_計算用()}";

                }
            }
            else
            {
                _数量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, _路盤厚さ - _遮断砂厚 - _発生材厚);

                // 遮断砂厚が0の場合は、遮断砂関連の項目が表示されないので、式も異なるものになるため、遮断砂厚が0の場合は、遮断砂厚を含めない
                if (_遮断砂厚.Equals(decimal.Zero))
                {
                    // タイプ
                    _発生土処分_タイプ = @"砕石処分" + Environment.NewLine + @"発生土処分工";
                    // 文字式
                    _発生土処分_文字式 = @"舗装版破砕面積×(路盤厚－発生材厚)";
                    // 数式
                    _発生土処分_数式 = $@"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×({ _路盤厚さ.ConvertTo3DP_Str_計算用()}－{ _発生材厚.ConvertTo3DP_Str_計算用()})＝{ _数量.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // タイプ
                    _発生土処分_タイプ = @"砕石処分" + Environment.NewLine + @"発生土処分工";
                    // 文字式
                    _発生土処分_文字式 = @"舗装版破砕面積×(路盤厚－遮断砂厚－発生材厚)";
                    // 数式
                    _発生土処分_数式 = $@"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×({ _路盤厚さ.ConvertTo3DP_Str_計算用()}－{_遮断砂厚.ConvertTo3DP_Str_計算用()}－{ _発生材厚.ConvertTo3DP_Str_計算用()})＝{ _数量.ConvertTo3DP_Str_計算用()}";
                }
            }
            // 式 shows only the word formula when both generated-material and sand thicknesses are
            // zero; otherwise it appends the numeric formula on a new line.
            list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = _発生土処分_タイプ,
                計算式_文字 = _発生土処分_文字式,
                計算式_数式 = _発生土処分_数式,
                式 = _発生材厚.Equals(decimal.Zero) && _遮断砂厚.Equals(decimal.Zero) ? _発生土処分_文字式 : $@"{_発生土処分_文字式}{Environment.NewLine}{_発生土処分_数式}",
                計算値 = _数量.ConvertTo3DP_Str_計算用(),
                単位 = _単価_発生土処分.単位,
                単価 = _単価_発生土処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(_単価_発生土処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = _単価_発生土処分.CIVILコード
            });

            // The excavation item precedes the disposal item, and both use the same price, work
            // and Key scheme.
            return list;
        }

        /// <summary>
        /// 路盤・遮断砂リストの作成
        /// </summary>
        /// <param name="計算諸元">画面項目に入力された計算の諸元</param>
        /// <param name="item">入力データ</param>
        /// <returns>路盤・遮断砂リスト</returns>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(人孔補修工開削計算_計算諸元 計算諸元, 人孔補修工開削入力DataModel item)
        {
            // Empty when the sand thickness is zero; otherwise it holds exactly two items,
            // excavation then disposal.
            List<掘削工_路盤掘削_遮断砂> list = new List<掘削工_路盤掘削_遮断砂>();

            // This uses the same arguments as the stone method, so the sand thickness removed
            // there is exactly the one priced here.
            decimal _遮断砂厚 = 舗装Util.遮断砂厚の取得_掘削深考慮(item.舗装構成, item.復旧方法CODE, item.舗装_左側_路盤1_厚_mm, item.舗装_左側_路盤2_厚_mm, item.舗装_左側_路盤3_厚_mm, item.舗装_左側_路盤4_厚_mm, false);
            // 遮断砂が0の場合は、処理を抜ける
            if (_遮断砂厚.Equals(decimal.Zero))
            {
                // Price lookups come after this return, unlike in the stone method, so no lookup
                // runs when there is no sand.
                return list;
            }

            // A single quantity serves both items, because sand disposal equals sand excavation.
            decimal _数量 = 0;

            単価EntityDataModel _単価_掘削工 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);
            // The disposal price is looked up with the fixed material label "遮断砂" together with
            // the price, work and disposal-method codes.
            単価EntityDataModel _単価_発生土処分 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);

            string _文字式 = "";
            string _数式 = "";

            // 本復旧で、掘削サイズが入力されていたら、掘削面積（路盤）を使用する
            if (item.補修範囲CODE == 0 && item.復旧方法CODE == (int)CommonConst.舗装_復旧方法.完全復旧 && 計算諸元.本復旧_掘削縦 != decimal.Zero && 計算諸元.本復旧_掘削横 != decimal.Zero)
            {
                // Volume is area times sand thickness alone, e.g. area 2.000 and thickness 0.050
                // is shown as 2.000×0.050.
                _数量 = 計算Util.体積計算(計算諸元.掘削面積_路盤, _遮断砂厚);

                // 文字式
                _文字式 = $@"掘削面積(路盤)×遮断砂厚";
                // 数式
                _数式 = $@"{計算諸元.掘削面積_路盤.ConvertTo3DP_Str_計算用()}×{ _遮断砂厚.ConvertTo3DP_Str_計算用()}＝{ _数量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                // Pavement breaking area applies whenever the full-restoration-with-dimensions
                // test fails.
                _数量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, _遮断砂厚);

                // 文字式
                _文字式 = $@"舗装版破砕面積×遮断砂厚";
                // 数式
                _数式 = $@"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{ _遮断砂厚.ConvertTo3DP_Str_計算用()}＝{ _数量.ConvertTo3DP_Str_計算用()}";
            }

            // Unlike the disposal item, this item fills both formula fields and joins them with a
            // newline in 式.
            list.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ = $@"遮断砂掘削{Environment.NewLine}掘削工",
                計算式_文字 = _文字式,
                計算式_数式 = _数式,
                式 = $@"{_文字式}{Environment.NewLine}{_数式}",
                計算値 = _数量.ConvertTo3DP_Str_計算用(),
                単位 = _単価_掘削工.単位,
                単価 = _単価_掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(_単価_掘削工.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = _単価_掘削工.CIVILコード
            });

            // The quantity is reused with no generated-material deduction, so the numeric formula
            // is left empty and 式 holds only the word formula.
            list.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = CommonConst.計算Key.遮断砂掘削工_遮断砂処分,
                タイプ = $@"遮断砂処分",
                計算式_文字 = @"発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = @"発生土処分工＝遮断砂掘削量",
                計算値 = _数量.ConvertTo3DP_Str_計算用(),
                単位 = _単価_発生土処分.単位,
                単価 = _単価_発生土処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(_単価_発生土処分.CIVILコード),
                単価区分 = 単価区分判定(item.単価区分CODE),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = _単価_発生土処分.CIVILコード
            });

            // The list holds either nothing or the excavation item followed by the disposal item.
            return list;
        }
    }
}
