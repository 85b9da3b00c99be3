/*
 * Turns section rows of excavation data into derived values and pay-item lists for the calculation
 * screens. 平均掘削深の計算 copies each row's input depths and length into Cal_ working fields. It then
 * repeats three passes (adjusting neighbours, averaging, proportional split) until every row has
 * an average depth. 山留工List作成 reads those same Cal_ fields to share each row's length among
 * retaining-work depth bands. The other members are separate helpers: they pick a trench width,
 * test a restoration type code, build material lines, reword formulas and choose a default price
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Service.Log;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// Base for calculation services. It holds no state of its own, so every method works only on
    /// the lists and values passed in.
    /// </summary>
    public class 計算BaseService : BaseService
    {
        /// <summary>
        /// Prefix that 山留工List作成 swaps in its unit-price codes to switch code families by price
        /// category.
        /// </summary>
        private const string 山留工_CIVIL_CD = "CIVIL-16";

        #region 取付管掘削幅計算

        /// <summary>
        /// 取付管掘削幅の取得
        /// </summary>
        /// <param name="桝掘削幅"></param>
        /// <param name="桝断面掘削幅"></param>
        /// <param name="取付管掘削幅"></param>
        /// <param name="取付管断面vmList"></param>
        /// <returns></returns>
        protected decimal 取付管掘削幅の取得(string 桝掘削幅, string 桝断面掘削幅, string 取付管掘削幅, List<取付管断面ViewModel> 取付管断面vmList)
        {
            // Any exception from parsing or lookup makes the method return 0 instead of a width.
            try
            {
                //桝掘削幅取得（桝基礎データ入力優先）
                bool isNullOrWhiteSpaceFlag = string.IsNullOrWhiteSpace(桝掘削幅);
                // A blank basin width falls back to the basin cross-section width.
                decimal decimal桝掘削幅 = isNullOrWhiteSpaceFlag == true
                    ? 桝断面掘削幅.ConvertToDecimal() : 桝掘削幅.ConvertToDecimal();

                //取付管掘削幅取得（入力が全て0またはnullならば0を設定）
                var decimal取付管掘削幅 = 0M;

                // Taken before the empty check so it can be reused. When the list is empty, the
                // early return below means this null is never read.
                var 取付管断面vm = 取付管断面vmList.FirstOrDefault();
                // An empty section list gives 0 however the width strings are filled.
                bool すべての取付管断面の情報が0かnullの場合 = (取付管断面vmList.Any() == false);
                if (すべての取付管断面の情報が0かnullの場合)
                {
                    return 0M;
                }

                // This value is overwritten by the next if/else. The final width comes from the
                // first section's 掘削幅 when it is non-blank, otherwise from the 取付管掘削幅 argument.
                if (string.IsNullOrWhiteSpace(取付管掘削幅) == false)
                {
                    decimal取付管掘削幅 = 取付管掘削幅.ConvertToDecimal();
                }
                else
                {
                    decimal取付管掘削幅 = 取付管断面vm.掘削幅.ConvertToDecimal();
                }
                if (取付管断面vm != null && string.IsNullOrWhiteSpace(取付管断面vm.掘削幅) == false)
                {
                    decimal取付管掘削幅 = 取付管断面vm.掘削幅.ConvertToDecimal();
                }
                else
                {
                    decimal取付管掘削幅 = 取付管掘削幅.ConvertToDecimal();
                }

                //小さい方を採用する
                if (decimal桝掘削幅 < decimal取付管掘削幅)
                {
                    // The smaller of the two widths wins. For example, basin 0.8 and pipe 0.6
                    // returns 0.6.
                    return decimal桝掘削幅;
                }
                else
                {
                    return decimal取付管掘削幅;
                }
            }
            catch (Exception)
            {
                return 0M;
            }
        }

        #endregion

        #region 掘削深返還、路盤先行判定

        /// <summary>
        /// 路盤先行判定
        /// </summary>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        protected bool Is路盤先行(int 復旧タイプコード)
        {
            bool result = false;
            // Codes 1, 4, 6, 9, 12 and 15 give true. Every other value, including any outside 0 to
            // 15, gives false.
            switch (復旧タイプコード)
            {
                case 0:
                case 2:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 11:
                case 13:
                case 14:
                    result = false;
                    break;
                case 1:
                case 4:
                case 6:
                case 9:
                case 12:
                case 15:
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }

        #endregion

        #region 平均掘削深計算

        /// <summary>
        /// 平均掘削深計算
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        public void 平均掘削深の計算<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            // An empty list leaves every row untouched, including its Cal_ fields.
            if (dataList.Count == 0)
            {
                return;
            }

            // The first row must have an upstream depth and the last row a downstream depth. 調整
            // relies on this, because it only looks at index-1 or index+1 when the matching Cal_
            // end is empty, and these two ends are never empty.
            if (string.IsNullOrEmpty(dataList[0].掘削深_上流))
            {
                return;
            }

            if (string.IsNullOrEmpty(dataList[dataList.Count - 1].掘削深_下流))
            {
                return;
            }

            // Resets all Cal_ fields, so each call starts from the raw inputs rather than from an
            // earlier run.
            準備(dataList);
            int loop = 0;

            // A row counts as pending while its average is zero. A row whose two depths really are
            // both 0 also averages to zero, so it keeps the loop running until the cap.
            while (dataList.Where(a => a.Cal_平均掘削深.Equals(0)).Count() > 0)
            {
                // Allows at most 501 passes (loop 0 to 500). After that the method returns and
                // leaves any rows still at zero.
                if (loop > 500)
                {
                    return;
                }

                // The order matters. 調整 fills gaps from neighbours, 平均掘削深計算 averages rows that now
                // have both ends, and 比例按分計算 interpolates a missing downstream depth that the next
                // pass's 調整 then passes to the following row.
                調整(dataList);
                平均掘削深計算(dataList);
                比例按分計算(dataList);
                loop += 1;
            }
        }

        /// <summary>
        /// 準備
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        private void 準備<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            // Copies only non-blank inputs. Blank ones stay string.Empty, which the later passes
            // treat as unknown.
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var data = value;
                data.Cal_上流側掘削深 = string.Empty;
                data.Cal_下流側掘削深 = string.Empty;
                data.Cal_掘削延長 = string.Empty;
                if (string.IsNullOrWhiteSpace(data.掘削深_上流) == false)
                {
                    data.Cal_上流側掘削深 = data.掘削深_上流;
                }
                if (string.IsNullOrWhiteSpace(data.掘削深_下流) == false)
                {
                    data.Cal_下流側掘削深 = data.掘削深_下流;
                }
                if (string.IsNullOrWhiteSpace(data.掘削延長) == false)
                {
                    data.Cal_掘削延長 = data.掘削延長;
                }
                // Zero marks the row as not yet averaged for the loop in 平均掘削深の計算.
                data.Cal_平均掘削深 = 0;
            }
        }

        /// <summary>
        /// 調整
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        private void 調整<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var data = value;

                // A missing upstream depth takes the previous row's downstream depth, so adjoining
                // rows share one depth at their boundary.
                if (string.IsNullOrEmpty(data.Cal_上流側掘削深))
                {
                    if (string.IsNullOrEmpty(dataList[index - 1].Cal_下流側掘削深) == false)
                    {
                        data.Cal_上流側掘削深 = dataList[index - 1].Cal_下流側掘削深;
                    }
                }
                // A missing downstream depth takes the next row's upstream depth once that is
                // known.
                if (string.IsNullOrEmpty(data.Cal_下流側掘削深))
                {
                    if (string.IsNullOrEmpty(dataList[index + 1].Cal_上流側掘削深) == false)
                    {
                        if (dataList[index + 1].路面状況CODE.Equals((int)CommonConst.路面状況.街渠)) // ガタの可能性があるため、段差を調整する
                        {
                            // For a following 街渠 row, its 段差 is added. For example, next upstream
                            // 1.200 with 段差 0.050 gives 1.250, written to three decimals with
                            // fourth-place rounding.
                            data.Cal_下流側掘削深 = (dataList[index + 1].Cal_上流側掘削深.ConvertToDecimal() + dataList[index + 1].段差.ConvertToDecimal()).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
                        }
                        else
                        {
                            data.Cal_下流側掘削深 = dataList[index + 1].Cal_上流側掘削深;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 平均掘削深計算
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        public void 平均掘削深計算<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var data = value;
                // Rows still missing either end are skipped and keep their zero average for the
                // next pass.
                if (string.IsNullOrEmpty(data.Cal_上流側掘削深) == false &&
                    string.IsNullOrEmpty(data.Cal_下流側掘削深) == false)
                {
                    LogService.OutputDebugLog("上流側掘削深:" + data.Cal_上流側掘削深 + " 下流側掘削深:" + data.Cal_下流側掘削深);
                    // Each end is brought to three decimals before averaging. For example, 1.2 and
                    // 1.8 give 1.5.
                    data.Cal_平均掘削深 = (decimal.Parse(data.Cal_上流側掘削深).ConvertTo3DP_計算用() + decimal.Parse(data.Cal_下流側掘削深).ConvertTo3DP_計算用()) / 2;
                    LogService.OutputDebugLog($"平均掘削深:{data.Cal_平均掘削深}");
                }
            }
        }

        /// <summary>
        /// 比例按分計算
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        public void 比例按分計算<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var data = value;

                // Only handles rows that are still unaveraged and know their upstream depth but
                // not their downstream one.
                if (data.Cal_平均掘削深.Equals(0) &&
                    string.IsNullOrEmpty(data.Cal_上流側掘削深) == false &&
                    string.IsNullOrEmpty(data.Cal_下流側掘削深))
                {
                    // Gathers lengths from this row forward up to the first row with a known
                    // downstream depth. Index 0 is this row's own length.
                    List<decimal> extensionLengths = new List<decimal>();
                    extensionLengths.Add(decimal.Parse(data.Cal_掘削延長));

                    // If no later row has a downstream depth, nothing is assigned and the row
                    // stays pending.
                    for (int addIndex = index + 1; addIndex < dataList.Count(); addIndex++)
                    {
                        extensionLengths.Add(decimal.Parse(dataList[addIndex].Cal_掘削延長));

                        if (string.IsNullOrEmpty(dataList[addIndex].Cal_下流側掘削深) == false)
                        {
                            // The depth rise from this row's upstream end to the known downstream
                            // point is shared in proportion to length.
                            decimal depth = decimal.Parse(dataList[addIndex].Cal_下流側掘削深) - decimal.Parse(data.Cal_上流側掘削深);
                            decimal sum = extensionLengths.Sum();
                            // Example: this row has upstream 1.2 and length 10, and the next row
                            // has length 30 and downstream 2.0. The rise is 0.8, the total length
                            // is 40, and the share is 10×0.8/40 = 0.2.
                            decimal result = 計算Util.Divide(extensionLengths[0] * depth, sum);
                            // Continuing the example, this row's downstream becomes 1.4. On the
                            // next pass 調整 copies 1.4 as the next row's upstream depth.
                            data.Cal_下流側掘削深 = (decimal.Parse(data.Cal_上流側掘削深) + result).ToString();
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region ﾍ山留工計算

        /// <summary>
        /// 山留工List作成
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        /// <param name="山留タイプCODE"></param>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <returns></returns>
        protected List<山留工> 山留工List作成<T>(List<T> dataList, int 山留タイプCODE, int 単価区分CODE, int 施工区分CODE)
            where T : IBase取付管本管断面ViewModel
        {
            // Stays empty when the retaining type is 0.
            List<山留工> list山留工 = new List<山留工>();

            // Defaults are CIVIL-16 codes. The last band in each set reuses the code of the band
            // before it.
            string lowStrengthCivilCode = "CIVIL-16-001";
            string forThe150To200CivilCode = "CIVIL-16-002";
            string forThe200To250CivilCode = "CIVIL-16-003";
            string forThe250OverCivilCode = "CIVIL-16-003";

            string forThe150To200CivilCode_two = "CIVIL-16-004";
            string forThe200To250CivilCode_two = "CIVIL-16-005";
            string forThe250OverCivilCode_two = "CIVIL-16-006";
            string forThe300OverCivilCode_two = "CIVIL-16-006";

            // The 緊急工事 category keeps the CIVIL-16 codes. Any category other than 迅速工事 and 本復旧単独
            // also keeps them.
            if (単価区分CODE != CommonConst.単価区分.緊急工事.GetHashCode())
            {
                if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode())
                {
                    // Replaces the prefix. For example, "CIVIL-16-002" becomes "CIVIL-31-002".
                    lowStrengthCivilCode = lowStrengthCivilCode.Replace(山留工_CIVIL_CD, "CIVIL-31");
                    forThe150To200CivilCode = forThe150To200CivilCode.Replace(山留工_CIVIL_CD, "CIVIL-31");
                    forThe200To250CivilCode = forThe200To250CivilCode.Replace(山留工_CIVIL_CD, "CIVIL-31");
                    forThe250OverCivilCode = forThe250OverCivilCode.Replace(山留工_CIVIL_CD, "CIVIL-31");

                    forThe150To200CivilCode_two = forThe150To200CivilCode_two.Replace(山留工_CIVIL_CD, "CIVIL-31");
                    forThe200To250CivilCode_two = forThe200To250CivilCode_two.Replace(山留工_CIVIL_CD, "CIVIL-31");
                    forThe250OverCivilCode_two = forThe250OverCivilCode_two.Replace(山留工_CIVIL_CD, "CIVIL-31");
                    forThe300OverCivilCode_two = forThe300OverCivilCode_two.Replace(山留工_CIVIL_CD, "CIVIL-31");
                }
                else if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode())
                {
                    // Deletes the prefix. For example, "CIVIL-16-002" becomes "-002".
                    lowStrengthCivilCode = lowStrengthCivilCode.Replace(山留工_CIVIL_CD, "");
                    forThe150To200CivilCode = forThe150To200CivilCode.Replace(山留工_CIVIL_CD, "");
                    forThe200To250CivilCode = forThe200To250CivilCode.Replace(山留工_CIVIL_CD, "");
                    forThe250OverCivilCode = forThe250OverCivilCode.Replace(山留工_CIVIL_CD, "");

                    forThe150To200CivilCode_two = forThe150To200CivilCode_two.Replace(山留工_CIVIL_CD, "");
                    forThe200To250CivilCode_two = forThe200To250CivilCode_two.Replace(山留工_CIVIL_CD, "");
                    forThe250OverCivilCode_two = forThe250OverCivilCode_two.Replace(山留工_CIVIL_CD, "");
                    forThe300OverCivilCode_two = forThe300OverCivilCode_two.Replace(山留工_CIVIL_CD, "");
                }
            }


            // Each of cases 1 and 2 adds exactly four entries in rising depth order. 山留工の選択 reads
            // them by position 0 to 3.
            switch (山留タイプCODE)
            {
                // Returns before selection and common settings, so an empty list is returned as
                // is.
                case 0:// 無し
                    return list山留工;
                // Case 1 uses the first code set and case 2 uses the _two set. For both, the price
                // and price name are looked up from the chosen CIVIL code.
                case 1:
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板建込工_1_5,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 1.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 1.5m)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(lowStrengthCivilCode),
                        単価名称 = 単価Util.単価名称の取得(lowStrengthCivilCode),
                        CIVILコード = lowStrengthCivilCode
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板建込工_2_0,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 2.0m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 2.0m)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(forThe150To200CivilCode),
                        単価名称 = 単価Util.単価名称の取得(forThe150To200CivilCode),
                        CIVILコード = forThe150To200CivilCode
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板建込工_2_5,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 2.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 2.5m)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(forThe200To250CivilCode),
                        単価名称 = 単価Util.単価名称の取得(forThe200To250CivilCode),
                        CIVILコード = forThe200To250CivilCode
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板建込工_2_5over,
                        計算式_文字 = "軽量鋼矢板建込工(掘削深 2.5m以上)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板建込工(掘削深 2.5m以上)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(forThe250OverCivilCode),
                        単価名称 = 単価Util.単価名称の取得(forThe250OverCivilCode),
                        CIVILコード = forThe250OverCivilCode
                    });
                    break;
                case 2:
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板圧入工_1_5,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(forThe150To200CivilCode_two),
                        単価名称 = 単価Util.単価名称の取得(forThe150To200CivilCode_two),
                        CIVILコード = forThe150To200CivilCode_two
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板圧入工_2_0,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(forThe200To250CivilCode_two),
                        単価名称 = 単価Util.単価名称の取得(forThe200To250CivilCode_two),
                        CIVILコード = forThe200To250CivilCode_two
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板圧入工_2_5,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(forThe250OverCivilCode_two),
                        単価名称 = 単価Util.単価名称の取得(forThe250OverCivilCode_two),
                        CIVILコード = forThe250OverCivilCode_two
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = CommonConst.計算Key.軽量鋼矢板圧入工_3_0over,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        計算式_数式 = string.Empty,
                        式 = "軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        単位 = Const.単位.長さm,
                        単価 = 単価Util.単価コードの取得(forThe300OverCivilCode_two),
                        単価名称 = 単価Util.単価名称の取得(forThe300OverCivilCode_two),
                        CIVILコード = forThe300OverCivilCode_two
                    });
                    break;
                default:
                    break;
            }

            // Needs the Cal_ depths and lengths filled by 平均掘削深の計算 first, because the band lengths
            // are computed from them.
            山留工の選択(dataList, list山留工);
            // Runs after selection and replaces each entry's 単価 with the code matched to its
            // category and time of work.
            山留工の共通項目の設定(list山留工, 山留タイプCODE, 単価区分CODE, 施工区分CODE);
            return list山留工;
        }

        /// <summary>
        /// 山留工の選択
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        /// <param name="list山留工"></param>
        private void 山留工の選択<T>(List<T> dataList, List<山留工> list山留工) where T : IBase取付管本管断面ViewModel
        {
            // Each band's total is a length in metres: the part of every row whose depth lies
            // within that band.
            var ratio150To200 = 山留め比率計算_150_200(dataList);
            var ratio200To250 = 山留め比率計算_200_250(dataList);
            var ratio250Over = 山留め比率計算_250over(dataList);
            // The first entry (1.5m) is always deselected with a settled value of 0.000. No band
            // total is computed for it.
            list山留工[0].選択フラグ = false;
            list山留工[0].清算値 = "0.000";
            // Entries 1, 2 and 3 get the 150–200, 200–250 and over-250 totals. A band with a
            // positive total is selected and its value is appended to both formula strings after
            // "＝". A band with zero or less keeps 0.000.
            if (ratio150To200 > 0)
            {
                list山留工[1].選択フラグ = true;
                list山留工[1].計算値 = ratio150To200.ConvertTo3DP_Str_計算用();
                list山留工[1].式 += "＝" + ratio150To200.ConvertTo3DP_Str_計算用();
                list山留工[1].計算式_文字 += "＝" + ratio150To200.ConvertTo3DP_Str_計算用();
            }
            else
            {
                list山留工[1].清算値 = "0.000";
            }
            if (ratio200To250 > 0)
            {
                list山留工[2].選択フラグ = true;
                list山留工[2].計算値 = ratio200To250.ConvertTo3DP_Str_計算用();
                list山留工[2].式 += "＝" + ratio200To250.ConvertTo3DP_Str_計算用();
                list山留工[2].計算式_文字 += "＝" + ratio200To250.ConvertTo3DP_Str_計算用();
            }
            else
            {
                list山留工[2].清算値 = "0.000";
            }
            if (ratio250Over > 0)
            {
                list山留工[3].選択フラグ = true;
                list山留工[3].計算値 = ratio250Over.ConvertTo3DP_Str_計算用();
                list山留工[3].式 += "＝" + ratio250Over.ConvertTo3DP_Str_計算用();
                list山留工[3].計算式_文字 += "＝" + ratio250Over.ConvertTo3DP_Str_計算用();
            }
            else
            {
                list山留工[3].清算値 = "0.000";
            }
        }

        /// <summary>
        /// 山留工の共通項目の設定
        /// </summary>
        /// <param name="list山留工"></param>
        /// <param name="山留タイプCODE"></param>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        private void 山留工の共通項目の設定(List<山留工> list山留工, int 山留タイプCODE, int 単価区分CODE, int 施工区分CODE)
        {
            // Sets the same unit, price category and work category on every entry. Only the third
            // tuple item from the category change is used.
            foreach (var item in list山留工)
            {
                item.単位 = Const.単位.長さm;
                item.単価区分 = 単価区分判定(単価区分CODE);
                item.施工区分 = 施工区分判定(施工区分CODE);
                // The two category values passed here are the ones assigned on the lines just
                // above.
                var (_, __, data) = 単価Util.計算実行用_区分の変更(item.CIVILコード, item.単価区分, item.施工区分);
                item.単価 = data.単価コード;
            }
        }

        /// <summary>
        /// 山留め比率計算(150～200)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private decimal 山留め比率計算_150_200<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            // Adds up, over all rows, the length whose depth lies between 1.5m and 2.0m. Depth is
            // taken to change linearly from the upstream end to the downstream end.
            decimal ratio = default(decimal);

            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var data = value;
                decimal depthCalcUp = data.Cal_上流側掘削深.ConvertTo3DP_計算用();
                decimal depthCalcDown = data.Cal_下流側掘削深.ConvertTo3DP_計算用();
                decimal 掘削延長計 = data.Cal_掘削延長.ConvertTo3DP_計算用();
                decimal 掘削深比較計 = depthCalcDown - depthCalcUp;

                #region 掘削深が上限しきい値と同じ場合
                // A row that is flat at exactly 2.0m belongs to this band. 山留め比率計算_200_250
                // therefore skips this case, so the length is not counted twice.
                if (depthCalcUp == 2.0M && depthCalcDown == 2.0M)
                {
                    ratio += 掘削延長計;
                    continue;
                }
                #endregion

                #region 掘削深が範囲外の場合は、何もせずに抜ける。
                // Rows that lie wholly at or below 1.5m, or start at or above 2.0m, add nothing.
                if (depthCalcDown <= 1.5M || depthCalcUp >= 2.0M)
                {
                    continue;
                }
                #endregion

                #region 深浅がしきい値内に収まっている場合
                // A row that lies wholly within the band adds its full length.
                if ((depthCalcUp >= 1.5M && depthCalcDown <= 2.0M))
                {
                    ratio += 掘削延長計;
                    continue;
                }
                #endregion

                #region 延長換算を行う。
                 // 初期化
                decimal ratioVal1 = 0M;
                decimal ratioVal2 = 0M;

                // The row enters the band partway and ends inside it. Example: upstream 1.2,
                // downstream 1.8, length 6 gives 6×0.3/0.6 = 3.0 before 1.5m, so 3.0 is added.
                if (depthCalcDown < 2.0M)
                {
                    // Length from the upstream end until the depth reaches 1.5m.
                    ratioVal2 = 計算Util.Divide(掘削延長計 * (1.5M - depthCalcUp), 掘削深比較計).ConvertTo3DP_計算用();
                    ratio += 掘削延長計 - ratioVal2;
                }
                else
                {
                    // The row ends below 2.0m, so the in-band part runs from the 1.5m point to the
                    // 2.0m point. Example: upstream 1.2, downstream 2.2, length 10 gives 8 − 3 =
                    // 5.
                    ratioVal1 = 計算Util.Divide(掘削延長計 * (2.0M - depthCalcUp), 掘削深比較計).ConvertTo3DP_計算用();
                    ratioVal2 = 計算Util.Divide(掘削延長計 * (1.5M - depthCalcUp), 掘削深比較計).ConvertTo3DP_計算用();
                    // An upstream depth already above 1.5m makes this negative. Clamping to 0
                    // counts from the row's start instead.
                    if (ratioVal2 < 0)
                    {
                        ratioVal2 = 0;
                    }
                    ratio += ratioVal1 - ratioVal2;
                }
                #endregion

            }
            return ratio;
        }

        /// <summary>
        /// 山留め比率計算(200～250)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        /// <returns></returns> 
        private decimal 山留め比率計算_200_250<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            decimal ratio = default(decimal);

            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var data = value;
                decimal depthCalcUp = data.Cal_上流側掘削深.ConvertTo3DP_計算用();
                decimal depthCalcDown = data.Cal_下流側掘削深.ConvertTo3DP_計算用();
                decimal 掘削延長計 = data.Cal_掘削延長.ConvertTo3DP_計算用();
                decimal 掘削深比較計 = depthCalcDown - depthCalcUp;

                #region 掘削深が下限しきい値と同じ場合は、何もせずに抜ける。
                // A row flat at exactly 2.0m was already counted by the 150–200 band.
                if (depthCalcUp == 2.0M && depthCalcDown == 2.0M)
                {
                    continue;
                }
                #endregion

                #region 掘削深が上限しきい値と同じ場合
                // A row flat at exactly 2.5m counts here, and is kept out of the over-250 band by
                // its strict > 2.5 test.
                if (depthCalcUp == 2.5M && depthCalcDown == 2.5M)
                {
                    ratio += 掘削延長計;
                    continue;
                }
                #endregion

                #region 掘削深が範囲外の場合
                // 計算しない
                if (depthCalcDown < 2.0M || depthCalcUp >= 2.5M)
                {
                    // Rows ending above 2.0m but below 2.5m fall through to the interpolation
                    // below.
                    continue;
                }
                #endregion

                #region 深浅がしきい値内に収まっている場合
                // A row that lies wholly within 2.0m to 2.5m adds its full length.
                if ((depthCalcUp >= 2.0M && depthCalcDown <= 2.5M))
                {
                    ratio += 掘削延長計;
                    continue;
                }
                #endregion

                #region 延長換算を行う。
                 // 初期化
                decimal ratioVal1 = 0M;
                decimal ratioVal2 = 0M;

                // Adds the length past the 2.0m point. Example: upstream 1.8, downstream 2.3,
                // length 5 gives 5×0.2/0.5 = 2.0 before 2.0m, so 3.0 is added.
                if (depthCalcDown < 2.5M)
                {
                    ratioVal2 = 計算Util.Divide(掘削延長計 * (2.0M - depthCalcUp), 掘削深比較計).ConvertTo3DP_計算用();
                    ratio += 掘削延長計 - ratioVal2;
                }
                else
                {
                    // The part from the 2.0m point to the 2.5m point. The 2.0m offset is clamped
                    // to 0 when the row already starts at or above 2.0m.
                    ratioVal1 = 計算Util.Divide(掘削延長計 * (2.5M - depthCalcUp), 掘削深比較計).ConvertTo3DP_計算用();
                    ratioVal2 = 計算Util.Divide(掘削延長計 * (2.0M - depthCalcUp), 掘削深比較計).ConvertTo3DP_計算用();
                    if (ratioVal2 < 0)
                    {
                        ratioVal2 = 0;
                    }
                    ratio += ratioVal1 - ratioVal2;
                }
                #endregion

            }
            return ratio;
        }

        /// <summary>
        /// 山留め比率計算(250over)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private decimal 山留め比率計算_250over<T>(List<T> dataList) where T : IBase取付管本管断面ViewModel
        {
            decimal ratio = default(decimal);

            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var data = value;

                decimal 掘削深計算Up = data.Cal_上流側掘削深.ConvertTo3DP_計算用();
                decimal 掘削深計算Down = data.Cal_下流側掘削深.ConvertTo3DP_計算用();
                decimal 掘削延長計 = data.Cal_掘削延長.ConvertTo3DP_計算用();
                decimal 掘削深比較計 = 掘削深計算Down - 掘削深計算Up;
                // Distance from the upstream depth down to 2.5m. It is negative when the row
                // starts deeper than 2.5m.
                decimal 掘削深最小値 = 2.5M - 掘削深計算Up;
                decimal ratio250over = 0M;

                // Only rows ending strictly deeper than 2.5m add anything.
                if (掘削深計算Down > 2.5M)
                {
                    // Length before the 2.5m point. Example: upstream 2.0, downstream 3.0, length
                    // 10 gives 10×0.5/1.0 = 5, so 5 is added.
                    ratio250over = 計算Util.Divide(掘削延長計 * 掘削深最小値, 掘削深比較計).ConvertTo3DP_計算用();
                    // A row starting deeper than 2.5m gives a negative share. Clamping to 0 adds
                    // its full length.
                    if (ratio250over < 0)
                    {
                        ratio250over = 0;
                    }
                    ratio += 掘削延長計 - ratio250over;
                }
            }

            return ratio;
        }

        #endregion

        #region 布設替取付管計算

        /// <summary>
        /// 布設替取付管材料追加処理
        /// </summary>
        /// <param name="dataLsit"></param>
        /// <returns></returns>
        public List<材料> 布設替取付管材料List作成(List<布設替取付管DataModel> dataLsit)
        {
            // Builds one material line per row with a non-blank Length. The quantity is always
            // 1.000 whatever the length value.
            List<材料> list材料 = new List<材料>();
            foreach (var item in dataLsit)
            {
                if (string.IsNullOrWhiteSpace(item.Length))
                {
                    continue;
                }

                // Each Id is expected to match an entry in the cached pipe list. Its material key
                // is then used to fetch price info.
                var data = 単価Util.単価情報の取得(CacheDataStore.管List.Where(a => a.ID == item.Id).FirstOrDefault().材料);
                list材料.Add(new 材料
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(data.CIVILコード),
                    計算値 = "1.000",
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = string.Empty,
                    CIVILコード = data.CIVILコード
                });
            }
            return list材料;
        }

        #endregion

        #region ﾍ平均掘削深→掘削深

        /// <summary>
        /// 平均掘削深to掘削深
        /// </summary>
        /// <param name="list"></param>
        public void 平均掘削深to掘削深(IEnumerable<工種データ> list)
        {
            if (list == null)
            {
                return;
            }
            // Keep each item's original strings so a failure part-way through an item can restore
            // it.
            string 式 = string.Empty;
            string 計算式_文字 = string.Empty;
            string 計算式_文字_原本 = string.Empty;

            foreach (var item in list)
            {
                // Any exception while rewriting an item restores that item's three strings, and
                // the loop moves on to the next item.
                try
                {
                    式 = item.式;
                    計算式_文字 = item.計算式_文字;
                    計算式_文字_原本 = item.計算式_文字_原本;

                    // Items with a blank 式 are left unchanged.
                    if (string.IsNullOrWhiteSpace(item.式))
                    {
                        continue;
                    }
                    // Only items whose 式 contains 平均掘削深 are rewritten. Every occurrence becomes
                    // 掘削深.
                    if (item.式.Contains("平均掘削深"))
                    {
                        item.式 = item.式.Replace("平均掘削深", "掘削深");
                        if (string.IsNullOrWhiteSpace(item.計算式_文字) == false)
                        {
                            item.計算式_文字 = item.計算式_文字.Replace("平均掘削深", "掘削深");
                        }
                        // After the rewrite, 原本 is set to the rewritten text, so the original
                        // wording is no longer kept on the item.
                        item.計算式_文字_原本 = item.計算式_文字;
                    }
                }
                catch (Exception)
                {
                    item.式 = 式;
                    item.計算式_文字 = 計算式_文字;
                    item.計算式_文字_原本 = 計算式_文字_原本;
                }
            }
        }
        #endregion

        #region ﾍ

        /// <summary>
        /// Result of デフォルト単価CODE判定. Fields left unset stay 0 and null.
        /// </summary>
        public class デフォルト単価判定
        {
            public int 単価区分CODE { get; set; }
            public int 施工区分CODE { get; set; }
            public string CivilCode { get; set; }
        }

        /// <summary>
        /// Picks a price category, work category and CIVIL code from a price-category record. The
        /// record's flag strings take priority over the 単価区分CODE argument.
        /// </summary>
        public デフォルト単価判定 デフォルト単価CODE判定(単価区分EntityDataModel data, int 単価区分CODE, int 施工区分CODE)
        {
            デフォルト単価判定 result = new デフォルト単価判定();

            // The flags are tested in a fixed order (緊急, then 迅速, then 本復旧単独), each against its
            // exact string. The first match wins, even when the caller asked for another category.
            if (data.緊急フラグ == "11")
            {
                result.単価区分CODE = CommonConst.単価区分.緊急工事.GetHashCode();
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    result.施工区分CODE = CommonConst.施工区分.昼間.GetHashCode();
                    result.CivilCode = data.緊急昼;
                }
                else
                {
                    result.施工区分CODE = CommonConst.施工区分.夜間.GetHashCode();
                    result.CivilCode = data.緊急深夜間;
                }
                result.単価区分CODE = CommonConst.単価区分.緊急工事.GetHashCode();
                return result;
            }
            // Any 施工区分CODE other than 昼間 falls to 夜間 and uses the 深夜間 code. The same holds in
            // every branch.
            if (data.迅速フラグ == "12")
            {
                result.単価区分CODE = CommonConst.単価区分.迅速工事.GetHashCode();
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    result.施工区分CODE = CommonConst.施工区分.昼間.GetHashCode();
                    result.CivilCode = data.迅速昼;
                }
                else
                {
                    result.施工区分CODE = CommonConst.施工区分.夜間.GetHashCode();
                    result.CivilCode = data.迅速深夜間;
                }
                result.単価区分CODE = CommonConst.単価区分.迅速工事.GetHashCode();
                return result;
            }
            // Unlike the two branches before it, this one sets 単価区分CODE only at the end, after
            // choosing the code.
            if (data.本復旧単独フラグ == "13")
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    result.施工区分CODE = CommonConst.施工区分.昼間.GetHashCode();
                    result.CivilCode = data.本復旧単独昼;
                }
                else
                {
                    result.施工区分CODE = CommonConst.施工区分.夜間.GetHashCode();
                    result.CivilCode = data.本復旧単独深夜間;
                }
                result.単価区分CODE = CommonConst.単価区分.本復旧単独.GetHashCode();
                return result;
            }
            // When no flag has its exact value, the caller's category is used, as long as that
            // category's flag string is not empty.
            if (単価区分CODE == CommonConst.単価区分.緊急工事.GetHashCode() && data.緊急フラグ != string.Empty)
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    result.施工区分CODE = CommonConst.施工区分.昼間.GetHashCode();
                    result.CivilCode = data.緊急昼;
                }
                else
                {
                    result.施工区分CODE = CommonConst.施工区分.夜間.GetHashCode();
                    result.CivilCode = data.緊急深夜間;
                }
                result.単価区分CODE = CommonConst.単価区分.緊急工事.GetHashCode();
                return result;
            }
            if (単価区分CODE == CommonConst.単価区分.迅速工事.GetHashCode() && data.迅速フラグ != string.Empty)
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    result.施工区分CODE = CommonConst.施工区分.昼間.GetHashCode();
                    result.CivilCode = data.迅速昼;

                }
                else
                {
                    result.施工区分CODE = CommonConst.施工区分.夜間.GetHashCode();
                    result.CivilCode = data.迅速深夜間;
                }
                result.単価区分CODE = CommonConst.単価区分.迅速工事.GetHashCode();
                return result;
            }
            if (単価区分CODE == CommonConst.単価区分.本復旧単独.GetHashCode() && data.本復旧単独フラグ != string.Empty)
            {
                if (施工区分CODE == CommonConst.施工区分.昼間.GetHashCode())
                {
                    result.施工区分CODE = CommonConst.施工区分.昼間.GetHashCode();
                    result.CivilCode = data.本復旧単独昼;
                }
                else
                {
                    result.施工区分CODE = CommonConst.施工区分.夜間.GetHashCode();
                    result.CivilCode = data.本復旧単独深夜間;
                }
                result.単価区分CODE = CommonConst.単価区分.本復旧単独.GetHashCode();
                return result;
            }

            // No match returns categories 0 and a null CivilCode. Callers must handle that result.
            return result;
        }

        #endregion
    }
}
