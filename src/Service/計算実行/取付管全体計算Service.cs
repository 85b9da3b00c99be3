/*
 * Turns a 桝取本入力ViewModel into the rows of a 取付管全体計算ViewModel. Each row carries a readable formula,
 * a quantity string and unit-price data looked up through 単価Util. CreateViewModel builds the lists
 * in a fixed order. The 取付管占有延長 row comes first because the Coこわし rows parse its formula text back
 * into a number. Apart from the input data, the builders share only static lookups
 * (CacheDataStore, ApplicationSettings, 単価Util), so each list depends only on the input and on
 * rows built earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 平均掘削深の計算, 山留工List作成, 単価区分判定 and 施工区分判定 are called unqualified and are not declared here, so
    /// they come from 計算BaseService.
    /// </summary>
    public class 取付管全体計算Service : 計算BaseService
    {
        /// <summary>
        /// Entry point: returns a view model whose lists are filled in one pass over the input, or
        /// an untouched view model when there are no 取付管 sections.
        /// </summary>
        public 取付管全体計算ViewModel CreateViewModel(桝取本入力ViewModel data)
        {
            var viewmodel = new 取付管全体計算ViewModel();

            // With no 取付管 sections nothing is calculated, not even 桝接続工 or 材料, even when 桝 or 本管
            // sections exist.
            if (!data.取付管断面List.Any())
            {
                return viewmodel;
            }

            // Runs on the section list before any builder, so every list below sees the sections
            // as this base-class step leaves them.
            平均掘削深の計算(data.取付管断面List);

            viewmodel.取付管占有延長List = 取付管占有延長List作成(data);
            // Must come after the 占有延長 list is built, because the Coこわし quantity is read from that
            // list's first row.
            viewmodel.既設取付管CoこわしList = 既設取付管CoこわしList作成(data, viewmodel.取付管占有延長List);
            viewmodel.取付管布設工List = 取付管布設工List作成(data);
            viewmodel.山留工List = 山留工List作成(data.取付管断面List, data.取付管_山留タイプCODE, data.取付管_単価区分CODE, data.取付管_施工区分CODE);
            viewmodel.桝接続工List = 桝接続工List作成(data);
            viewmodel.材料List = 材料List作成(data, viewmodel.取付管布設工List);

            return viewmodel;
        }

        /// <summary>
        /// Produces a concrete-breaking row and a disposal row for the listed existing-pipe codes,
        /// or an empty list for every other code.
        /// </summary>
        private List<既設取付管Coこわし> 既設取付管CoこわしList作成(桝取本入力ViewModel data, List<取付管占有延長> 取付管占有延長List)
        {
            var list = new List<既設取付管Coこわし>();

            switch (data.既設取付管CODE)
            {
                case (int)CommonConst.取付管_新設_施工単価使用しない.スパンパイプ_150:
                case (int)CommonConst.取付管_新設_施工単価使用しない.スパンパイプ_200:
                case (int)CommonConst.取付管_新設_施工単価使用しない.Co管_250:
                case (int)CommonConst.取付管_新設_施工単価使用しない.Co管_300:
                case (int)CommonConst.取付管_新設_施工単価使用しない.Co管_350:
                case (int)CommonConst.取付管_新設_施工単価使用しない.Co管_400:
                    // First() throws if 管List has no entry whose ID equals the code, so every code
                    // listed above must exist in the cached pipe master.
                    var CoこわしInfo = CacheDataStore.管List.Where(a => a.ID.Equals(data.既設取付管CODE)).First();

                    // The length comes back as text (the part after the last '＝' of the 占有延長
                    // formula) and is converted to decimal only in the volume calculation.
                    var 占有延長 = 取付管占有延長取得(取付管占有延長List);

                    var Coこわし数量_取付管 = 単価Util.単価情報の取得_コンクリートこわし工(data.取付管_単価区分CODE, data.取付管_施工区分CODE);

                    // Volume is per-metre Coこわし量 times the 占有延長; for example 0.050 m3/m over 4.900
                    // m gives 0.245, shown rounded at the 4th decimal.
                    var tai = 計算Util.体積計算(CoこわしInfo.Coこわし量m3.ConvertToDecimal(), 占有延長.ConvertToDecimal());

                    list.Add(new 既設取付管Coこわし()
                    {
                        Key = CommonConst.計算Key.既設取付管Coこわし,
                        計算式_文字 = "m当りCoこわし量×取付管占有延長",
                        計算式_数式 = $"{CoこわしInfo.Coこわし量m3.StrConvertTo3DP_Str()}×{占有延長.StrConvertTo3DP_Str()}＝{tai.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}",
                        タイプ = $"Coこわし{Environment.NewLine}コンクリートこわし工",
                        式 = $"m当りCoこわし量×取付管占有延長{Environment.NewLine}{CoこわしInfo.Coこわし量m3.StrConvertTo3DP_Str()}×{占有延長.StrConvertTo3DP_Str()}＝{tai.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}",
                        計算値 = $"{tai.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}",
                        単位 = Coこわし数量_取付管.単位,
                        単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                        施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                        単価 = Coこわし数量_取付管.単価コード,
                        単価名称 = 単価Util.単価名称の取得(Coこわし数量_取付管.CIVILコード),
                        CIVILコード = Coこわし数量_取付管.CIVILコード,
                    });

                    // The disposal row reuses the same volume tai as its quantity, so breaking and
                    // disposal quantities always match.
                    var shori = 単価Util.単価情報の取得_アスコン等処分工("Co", data.取付管_単価区分CODE, data.取付管_施工区分CODE);

                    list.Add(new 既設取付管Coこわし()
                    {
                        Key = CommonConst.計算Key.既設取付管Co処分,
                        計算式_文字 = "アスコン等処分工",
                        計算式_数式 = string.Empty,
                        タイプ = $"Co処分",
                        式 = "アスコン等処分工 ＝ Coこわし量",
                        計算値 = $"{tai.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}",
                        単位 = shori.単位,
                        単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                        施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                        単価 = shori.単価コード,
                        単価名称 = 単価Util.単価名称の取得(shori.CIVILコード),
                        CIVILコード = shori.CIVILコード,
                    });

                    break;

                default:
                    // 無し
                    break;
            }

            return list;
        }

        /// <summary>
        /// Recovers the numeric 占有延長 from the display text of the first row: with 式 "…＝4.900",
        /// Split('＝').Last() yields "4.900".
        /// </summary>
        private string 取付管占有延長取得(List<取付管占有延長> 取付管占有延長List)
        {
            try
            {
                return $"{取付管占有延長List[0].式.Split('＝').ToList().Last()}";
            }
            catch (Exception)
            {
                // Any exception, such as an empty list, makes the length "0", which yields a zero
                // Coこわし volume rather than a failure.
                return "0";
            }
        }

        private List<取付管布設工> 取付管布設工List作成(桝取本入力ViewModel data)
        {
            var list = new List<取付管布設工>();

            // -1 means no new pipe was chosen; the price lookup then uses 塩ビ_150.
            int kouji = data.新設取付管CODE;

            if (kouji == -1)
            {
                kouji = (int)CommonConst.取付管_新設_施工単価使用しない.塩ビ_150;
            }

            var 桝布設工延長 = data.桝断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum();

            // Plain sum of both section lists, e.g. 取付管 2.0 + 1.5 and 桝 0.8 give 4.3. Unlike the
            // 占有延長 row, no 本管掘削幅/2 is added and the 21/22 rule that stops the 桝 sum at the first 桝
            // section does not apply.
            var 布設工延長 = data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum() + 桝布設工延長;

            // An entered 占用延長 replaces the summed length entirely, matching how the 占有延長 row
            // treats it.
            if (!string.IsNullOrWhiteSpace(data.占用延長))
            {
                布設工延長 = data.占用延長.ConvertToDecimal();
            }

            // Code 0 prices the work per length, so the quantity is the length rounded at the 4th
            // decimal; any other code books it as a single unit.
            if (data.施工単価使用CODE.Equals(0))
            {
                var Info = 単価Util.単価情報の取得_取付管布設工(kouji, data.取付管_単価区分CODE, data.施工単価使用CODE, 布設工延長);

                var haiseishoyuencho = 布設工延長.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);

                list.Add(new 取付管布設工()
                {
                    Key = CommonConst.計算Key.取付管布設工,
                    計算式_文字 = $"管布設工＝取付管占有延長＝{haiseishoyuencho}",
                    計算式_数式 = string.Empty,
                    タイプ = "取付管布設工",
                    式 = $"管布設工＝取付管占有延長＝{haiseishoyuencho}",
                    計算値 = $"{haiseishoyuencho}",
                    単位 = Info.単位,
                    単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                    施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                    単価 = Info.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Info.CIVILコード),
                    CIVILコード = Info.CIVILコード
                });
            }
            else
            {
                // The length is still passed to the price lookup even though the row's quantity is
                // fixed at "1".
                var Info = 単価Util.単価情報の取得_取付管布設工(kouji, data.取付管_単価区分CODE, data.施工単価使用CODE, 布設工延長);

                list.Add(new 取付管布設工()
                {
                    Key = CommonConst.計算Key.取付管布設工,
                    タイプ = "取付管布設工",
                    計算式_文字 = "管布設工＝1",
                    計算式_数式 = string.Empty,
                    式 = "管布設工＝1",
                    計算値 = "1",
                    単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                    施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                    単位 = Info.単位,
                    単価 = Info.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Info.CIVILコード),
                    CIVILコード = Info.CIVILコード
                });
            }

            return list;
        }

        /// <summary>
        /// Builds the single 占用延長 row. Its value exists only inside the 式 text: a formula line,
        /// then a line of the numbers substituted into it.
        /// </summary>
        private List<取付管占有延長> 取付管占有延長List作成(桝取本入力ViewModel data)
        {
            var list = new List<取付管占有延長>();

            decimal nagasa;
            string shiki;

            // 取付管占有延長が未入力の場合
            if (string.IsNullOrWhiteSpace(data.占用延長))
            {
                switch (data.新設取付管CODE)
                {
                    // For new-pipe codes 21 and 22 the 桝 part counts only the 桝 sections that come
                    // before the first section whose 路面状況 is 桝, plus the 桝 excavation width.
                    case 21:
                    case 22:
                        decimal bukoboriNagasaGoukei = 0;

                        foreach (var item in data.桝断面List)
                        {
                            // break, not continue: the 桝 section itself and every section after it
                            // are left out of the sum.
                            if (item.路面状況CODE == (int)CommonConst.桝_路面状況.桝) break;
                            bukoboriNagasaGoukei += item.掘削延長.ConvertToDecimal();
                        }

                        // 桝_掘削幅 is added even when 桝断面List is empty, so it is then part of nagasa
                        // but not named in the formula text.
                        bukoboriNagasaGoukei += data.桝_掘削幅.ConvertToDecimal();

                        var nagasaCal = data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum();

                        // Example: 桝 sections 0.5 (not 桝), 0.3 (桝), 0.4 with 桝_掘削幅 0.8 give 1.3;
                        // with 取付管 sections summing 3.0, nagasa is 4.3.
                        nagasa = nagasaCal + bukoboriNagasaGoukei;

                        // 桝の断面と本管断面がある場合
                        if (data.桝断面List.Any() && data.本管断面List.Any())
                        {
                            decimal 本管掘削幅 = 本管掘削幅の取得(data);

                            // Half the 本管 width is rounded to 3 decimals before it is added;
                            // continuing the example, a width of 1.2 adds 0.6 for 4.9.
                            nagasa += (本管掘削幅 / 2).ConvertTo3DP_計算用();

                            shiki = $"取付管占用延長＝取付管部延長合計＋桝部延長合計（桝掘削幅）＋本管掘削幅/2{Environment.NewLine}{nagasaCal.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{bukoboriNagasaGoukei.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{本管掘削幅.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}/2＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else if (data.桝断面List.Any() && !data.本管断面List.Any())
                        {
                            shiki = $"取付管占用延長＝取付管部延長合計＋桝部延長合計（桝掘削幅）{Environment.NewLine}{nagasaCal.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{bukoboriNagasaGoukei.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else if (!data.桝断面List.Any() && data.本管断面List.Any())
                        {
                            decimal 本管掘削幅 = 本管掘削幅の取得(data);

                            nagasa += (本管掘削幅 / 2).ConvertTo3DP_計算用();

                            shiki = $"取付管占用延長＝取付管部延長合計＋本管掘削幅/2{Environment.NewLine}{nagasaCal.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{本管掘削幅.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}/2＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else if (!data.桝断面List.Any() && !data.本管断面List.Any())
                        {
                            shiki = $"取付管占用延長＝取付管部延長合計＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else
                        {
                            shiki = string.Empty;
                        }

                        break;

                    // All other codes simply add both section sums; 本管掘削幅/2 is added under the
                    // same conditions as above.
                    default:
                        nagasa = data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum() + data.桝断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum();

                        // 桝の断面と本管断面がある場合
                        if (data.桝断面List.Any() && data.本管断面List.Any())
                        {
                            decimal 本管掘削幅 = 本管掘削幅の取得(data);

                            nagasa += (本管掘削幅 / 2).ConvertTo3DP_計算用();

                            shiki = $"取付管占用延長＝取付管部延長合計＋桝部延長合計＋本管掘削幅/2{Environment.NewLine}{data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{data.桝断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{本管掘削幅.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}/2＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else if (data.桝断面List.Any() && !data.本管断面List.Any())
                        {
                            shiki = $"取付管占用延長＝取付管部延長合計＋桝部延長合計{Environment.NewLine}{data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{data.桝断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else if (!data.桝断面List.Any() && data.本管断面List.Any())
                        {
                            decimal 本管掘削幅 = 本管掘削幅の取得(data);

                            nagasa += (本管掘削幅 / 2).ConvertTo3DP_計算用();

                            shiki = $"取付管占用延長＝取付管部延長合計＋本管掘削幅/2{Environment.NewLine}{data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{本管掘削幅.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}/2＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else if (!data.桝断面List.Any() && !data.本管断面List.Any())
                        {
                            shiki = $"取付管占用延長＝取付管部延長合計＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                        }
                        else
                        {
                            shiki = string.Empty;
                        }

                        break;
                }
            }
            else
            {
                // An entered value is used as is, with no section sums or 本管 width.
                nagasa = data.占用延長.ConvertToDecimal();
                shiki = $"取付管占用延長＝{nagasa.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
            }

            // The row is flagged 変更不可 and carries no 計算値. 既設取付管CoこわしList作成 reads the number after
            // the last '＝' in 式, so that number must stay last in every formula text.
            list.Add(new 取付管占有延長()
            {
                Key = CommonConst.計算Key.取付管占用延長,
                変更不可行フラグ = true,
                タイプ = "管占用延長",
                式 = $"{shiki}",
                単位 = Const.単位.長さm,
            });

            return list;
        }

        /// <summary>
        /// Returns the same number as the 占有延長 row, computed the same way but without building any
        /// text.
        /// </summary>
        private decimal 取付管占有延長の取得(桝取本入力ViewModel data)
        {
            decimal nagasa;

            // 取付管占有延長が未入力の場合
            if (string.IsNullOrWhiteSpace(data.占用延長))
            {
                switch (data.新設取付管CODE)
                {
                    case 21:
                    case 22:
                        decimal bukoboriNagasaGoukei = 0;

                        foreach (var item in data.桝断面List)
                        {
                            if (item.路面状況CODE == (int)CommonConst.桝_路面状況.桝) break;
                            bukoboriNagasaGoukei += item.掘削延長.ConvertToDecimal();
                        }

                        bukoboriNagasaGoukei += data.桝_掘削幅.ConvertToDecimal();

                        nagasa = data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum() + bukoboriNagasaGoukei;

                        break;

                    default:
                        var 取付管部延長合計 = data.取付管断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum();
                        var 桝部延長合計 = data.桝断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum();

                        nagasa = 取付管部延長合計 + 桝部延長合計;

                        break;
                }

                // 本管の断面がある場合
                if (data.本管断面List.Any())
                {
                    decimal 本管掘削幅 = 本管掘削幅の取得(data);

                    nagasa += (本管掘削幅 / 2).ConvertTo3DP_計算用();
                }
            }
            else
            {
                nagasa = data.占用延長.ConvertToDecimal();
            }

            return nagasa;
        }

        /// <summary>
        /// An entered 本管_掘削幅 takes priority; otherwise the first 本管 section's 掘削幅 is used. Both
        /// values are rounded to 3 decimals.
        /// </summary>
        private decimal 本管掘削幅の取得(桝取本入力ViewModel data)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(data.本管_掘削幅))
                {
                    return data.本管断面List.First().掘削幅.ConvertTo3DP_計算用();
                }
                else
                {
                    return data.本管_掘削幅.ConvertTo3DP_計算用();
                }
            }
            catch (Exception)
            {
                // Any exception, such as First() on an empty 本管断面List, makes the width 0 and adds
                // nothing to the length.
                return decimal.Zero;
            }
        }

        /// <summary>
        /// At most one row: one 桝接続 whenever any 桝 section exists.
        /// </summary>
        private List<桝接続工> 桝接続工List作成(桝取本入力ViewModel data)
        {
            var list = new List<桝接続工>();

            // 桝の断面がない場合
            if (!data.桝断面List.Any())
            {
                return list;
            }

            var shiki = $"桝接続工＝{1}";
            var prefix = "";
            var 桝接続工 = 単価Util.単価情報の取得_ます接続工(data.取付管_単価区分CODE);
            // When 施工単価使用CODE is 1, 清算値 is preset to "0"; otherwise it is left empty.
            var b = data.施工単価使用CODE == 1;

            list.Add(new 桝接続工()
            {
                Key = CommonConst.計算Key.桝接続工_桝接続,
                タイプ = "桝接続",
                計算式_文字 = $"{shiki}",
                計算式_数式 = prefix,
                式 = $"{shiki}",
                計算値 = "1",
                清算値 = b ? "0" : "",
                単位 = 桝接続工.単位,
                単価 = 桝接続工.単価コード,
                単価名称 = 単価Util.単価名称の取得(桝接続工.CIVILコード),
                単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                CIVILコード = 桝接続工.CIVILコード,
            });

            return list;
        }

        /// <summary>
        /// Material rows each have a 清算値 of "1.000" and are marked as default material prices,
        /// keeping the CIVIL code they defaulted to.
        /// </summary>
        private List<材料> 材料List作成(桝取本入力ViewModel data, List<取付管布設工> 取付管布設工List)
        {
            var list = new List<材料>();
            var 布設工延長 = data.取付管断面List.Select(a => a.Cal_掘削延長.ConvertToDecimal()).Sum();

            // Without a chosen new pipe (-1) no pipe material row is added. This differs from
            // 取付管布設工, which falls back to 塩ビ_150.
            if (data.新設取付管CODE != -1)
            {
                var 取付管 = 単価Util.単価情報の取得_取付管(data.施工単価使用CODE, data.新設取付管CODE, data.取付管_単価区分CODE);

                // A lookup result whose CIVILコード is "?" is skipped. Unlike the 本管 rows below, this
                // row sets no 単価区分 or 施工区分.
                if (取付管.CIVILコード != "?")
                {
                    list.Add(new 材料()
                    {
                        Key = CommonConst.計算Key.材料,
                        式 = 単価Util.単価名称の取得(取付管.CIVILコード),
                        清算値 = "1.000",
                        単位 = 単価Util.単位の取得(取付管.CIVILコード),
                        単価 = 単価Util.単価コードの取得(取付管.CIVILコード),
                        CIVILコード = 取付管.CIVILコード,
                        デフォルト材料単価フラグ = true,
                        デフォルト材料CIVILコード = 取付管.CIVILコード
                    });
                }
            }

            // With any 本管 section, three fixed items follow in this order: 特殊推進工開削部 laying
            // including material, 特殊ソケット取付工 and 取付管閉塞工.
            if (data.本管断面List.Any())
            {
                var 布設工＿材料含＿特殊推進工開削部 = 単価Util.単価情報の取得_取付管布設工_材料含_特殊推進工開削部(data.取付管_単価区分CODE, data.取付管_施工区分CODE);

                list.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(布設工＿材料含＿特殊推進工開削部.CIVILコード),
                    清算値 = "1.000",
                    単位 = 単価Util.単位の取得(布設工＿材料含＿特殊推進工開削部.CIVILコード),
                    単価 = 単価Util.単価コードの取得(布設工＿材料含＿特殊推進工開削部.CIVILコード),
                    CIVILコード = 布設工＿材料含＿特殊推進工開削部.CIVILコード,
                    単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                    施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                    デフォルト材料単価フラグ = true,
                    デフォルト材料CIVILコード = 布設工＿材料含＿特殊推進工開削部.CIVILコード
                });

                var 特殊ソケット取付工 = 単価Util.単価情報の取得_特殊ソケット取付工(data.取付管_単価区分CODE, data.取付管_施工区分CODE);

                list.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(特殊ソケット取付工.CIVILコード),
                    清算値 = "1.000",
                    単位 = 単価Util.単位の取得(特殊ソケット取付工.CIVILコード),
                    単価 = 単価Util.単価コードの取得(特殊ソケット取付工.CIVILコード),
                    CIVILコード = 特殊ソケット取付工.CIVILコード,
                    単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                    施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                    デフォルト材料単価フラグ = true,
                    デフォルト材料CIVILコード = 特殊ソケット取付工.CIVILコード
                });

                var 取付管閉塞工 = 単価Util.単価情報の取得_取付管閉塞工(data.取付管_単価区分CODE, data.取付管_施工区分CODE);

                list.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(取付管閉塞工.CIVILコード),
                    清算値 = "1.000",
                    単位 = 単価Util.単位の取得(取付管閉塞工.CIVILコード),
                    単価 = 単価Util.単価コードの取得(取付管閉塞工.CIVILコード),
                    CIVILコード = 取付管閉塞工.CIVILコード,
                    単価区分 = 単価区分判定(data.取付管_単価区分CODE),
                    施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                    デフォルト材料単価フラグ = true,
                    デフォルト材料CIVILコード = 取付管閉塞工.CIVILコード
                });
            }

            return list;
        }
    }
}
