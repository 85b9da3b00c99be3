/*
 * Builds the final-restoration (本復旧) quantity sheet for one catch-basin top record.
 * CreateViewModel handles only the 仮復旧_As路 restoration method. It first derives one 桝上部計算_計算諸元
 * from the input and the cached basin tables, then passes that same object to every list builder.
 * Each builder turns those areas, lengths and thicknesses into display rows that hold a formula
 * text, a value formatted by ConvertTo3DP_Str_計算用, and the unit price found through 単価Util. 計算諸元作成
 * must therefore run before any builder. Afterwards, 清算値保存データ作成 copies rows that carry a
 * settlement value or an edited formula or price into the view model's dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.桝上部計算実行

{
    /// <summary>
    /// Declares no fields of its own. Every method works only on its arguments and on
    /// CacheDataStore or 単価Util lookups. 単価区分判定, 施工区分判定 and Is路盤先行 are called unqualified and are
    /// not defined in this class, so they come from 計算実行.計算BaseService.
    /// </summary>
    public class 桝上部_本復旧_計算実行Service : 計算実行.計算BaseService
    {


        /// <summary>
        /// 桝上部 本復旧計算の項目作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算結果ViewModel</returns>
        public Model.ViewModel.桝上部計算実行.桝上部計算実行_本復旧ViewModel CreateViewModel(桝上部入力DataModel item, int index)
        {
            // For any restoration method other than 仮復旧_As路, this view model is returned as the
            // constructor left it, so the caller gets no lists and no error.
            Model.ViewModel.桝上部計算実行.桝上部計算実行_本復旧ViewModel vm = new Model.ViewModel.桝上部計算実行.桝上部計算実行_本復旧ViewModel();

            List<Model.ViewModel.桝上部計算実行.桝上部計算実行DataModel> modelList = new List<Model.ViewModel.桝上部計算実行.桝上部計算実行DataModel>();

            Model.ViewModel.桝上部計算実行.桝上部計算実行DataModel model = new Model.ViewModel.桝上部計算実行.桝上部計算実行DataModel();
            model.桝上部ID = item.桝上部ID;
            model.本復旧計算 = new Model.ViewModel.桝上部計算実行.桝上部計算実行_本復旧ViewModel();

            // The enum is cast to int because 舗装_復旧方法CODE holds the raw code. Only this one method
            // gets any rows.
            if (item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路))
            {
                // Built once and shared by reference with every builder below. None of them
                // assigns to it, so each list sees the same excavation size, areas and
                // thicknesses.
                Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元 = 計算諸元作成(item);

                //諸元
                vm.計算諸元List = 計算諸元List作成(計算諸元, item);
                //舗装版切断工
                vm.舗装版切断工List = 舗装版切断工List作成(計算諸元, item);
                //舗装版切断工_斜め切断工
                vm.舗装版切断工_斜め切断工List = 舗装版切断工_斜め切断List作成(計算諸元, item);
                //仮復旧部_舗装版破砕工
                vm.仮復旧部_舗装版破砕工List = 仮復旧部_舗装版破砕工List作成(計算諸元, item);
                //路盤砕石掘削List
                vm.路盤砕石掘削List = 掘削工_路盤砕石List作成(計算諸元, item, item.舗装構成);
                //影響範囲部_舗装版破砕工
                vm.影響範囲部_舗装版破砕工List = 影響範囲部_舗装版破砕工List作成(計算諸元, item);
                //舗装復旧
                vm.舗装復旧List = 舗装復旧List作成(計算諸元, item);
                //材料その他
                vm.材料List = 材料その他List作成(計算諸元, item);
            }

            // Reached in both cases. With the method check failing, nothing above the return has
            // touched vm.
            return vm;
        }

        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Rows here are display text for the 諸元 section only; none sets a Key or a unit price.
            // Each row shows a formula followed by the same formula with the numbers from 計算諸元
            // filled in. Because those numbers come from 計算諸元作成, changing a formula there also
            // needs the matching text here, or the sheet will show one calculation and use
            // another.
            List<Model.ViewModel.計算実行.タイプ.計算諸元> returnList = new List<Model.ViewModel.計算実行.タイプ.計算諸元>();

            // First row identifies the pavement composition by its identifier, district name and
            // pavement name, so the reader knows which layer thicknesses the later rows used.
            returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                タイプ = "",
                式 = $"{item.舗装構成.舗装識別番号} {item.舗装構成.地区名}:{item.舗装構成.舗装名称}"
            });
            returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                タイプ = "",
                式 = $"掘削幅＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅)} 掘削延長＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長)}",
                単位 = 単位.長さm
            });
            // Codes 1, 2, 8 and 9 are the L桝 group. 計算諸元作成 tests the same four codes to decide
            // whether L桝蓋面積 or 蓋控除面積 is subtracted, so both lists of codes must change together.
            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"L桝蓋面積＝L桝蓋幅×L桝蓋長{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.L桝蓋幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.L桝蓋長)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.L桝蓋面積)}",
                    単位 = 単位.面積
                });
                //仮復旧L形面積＝(掘削幅－L桝蓋幅)×L形幅 

                if (計算諸元.L形幅 > 0)
                {
                    // Shown only when an L形 width was entered; with width 0 the strip area is 0
                    // and the row is left out. Example: (1.200－0.400)×0.500＝0.400.
                    returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = $"仮復旧L形面積＝(掘削幅－L桝蓋幅)×L形幅{Environment.NewLine}" +
                              $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.L桝蓋幅)})" +
                              $"×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.L形幅)}={DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧L形面積)}",
                        単位 = 単位.面積
                    });
                }
            }
            //仮復旧面積
            if (item.桝の種類CODE == 7)
            {
                // Types 7, 3/5 and 4/6 differ only in the lid label (蓋, Co蓋, 鉄蓋), and all three
                // print 蓋控除面積 from the basin list. A type code outside 1 to 9 matches no branch
                // and gets no 仮復旧面積 row.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"仮復旧面積＝掘削幅×掘削延長－蓋面積－舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.蓋控除面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    単位 = 単位.面積
                });
            }
            else if (item.桝の種類CODE == 3 || item.桝の種類CODE == 5)
            {
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"仮復旧面積＝掘削幅×掘削延長－Co蓋面積－舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.蓋控除面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    単位 = 単位.面積
                });
            }
            else if (item.桝の種類CODE == 4 || item.桝の種類CODE == 6)
            {
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"仮復旧面積＝掘削幅×掘削延長－鉄蓋面積－舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.蓋控除面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    単位 = 単位.面積
                });
            }
            else if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                // For the L桝 group the lid term is L桝蓋面積 and the L形 strip is removed as well, as
                // in 計算諸元作成. Example: 1.200×1.500－0.240－0.400－0.100＝1.060.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"仮復旧面積＝掘削幅×掘削延長－L桝蓋面積－仮復旧L形面積－舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長)}－" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.L桝蓋面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧L形面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    単位 = 単位.面積
                });
            }
            //本復旧掘削幅 本復旧掘削延長
            if (item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                // For types 8 and 9, a blank 舗装_掘削延長 is the case where 計算諸元作成 shortened the final
                // length by the L形 width. That derivation is shown across two rows here, while an
                // entered value is printed as is on one row.
                if (item.舗装_掘削延長 == "")
                {
                    returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = $"本復旧掘削幅＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}",
                        単位 = 単位.長さm
                    });
                    // 本復旧_掘削延長_L形 holds the length before subtraction. Example: 1.500－0.500＝1.000,
                    // and that 1.000 is the final length used by the cutting and paving rows.
                    returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = $"本復旧掘削延長＝掘削延長－L形幅＝{計算諸元.本復旧_掘削延長_L形}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.L形幅)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}",
                        単位 = 単位.長さm
                    });

                }
                else
                {
                    returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                    {
                        タイプ = "",
                        式 = $"本復旧掘削幅＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)} 本復旧掘削延長＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}",
                        単位 = 単位.長さm,
                    });
                }
            }
            else
            {
                // Every type other than 8 and 9 shows width and length together on one row,
                // whether they were entered or taken from the excavation size.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"本復旧掘削幅＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)} 本復旧掘削延長＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}",
                    単位 = 単位.長さm,
                });
            }
            //舗装面積
            if (item.桝の種類CODE == 7)
            {
                // The 舗装面積 row always prints 本復旧面積. For types 7, 3/5 and 4/6 the lid area is part
                // of the formula, because 計算諸元作成 subtracts 蓋控除面積 from the final area for every
                // type outside the L桝 group.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    式 = $"舗装面積＝本復旧掘削幅×本復旧掘削延長－蓋面積－本復旧舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.蓋控除面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}",
                    単位 = 単位.面積
                });
            }
            else if (item.桝の種類CODE == 3 || item.桝の種類CODE == 5)
            {
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"舗装面積＝本復旧掘削幅×本復旧掘削延長－Co蓋面積－本復旧舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.蓋控除面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}",
                    単位 = 単位.面積
                });
            }
            else if (item.桝の種類CODE == 4 || item.桝の種類CODE == 6)
            {
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    タイプ = "",
                    式 = $"舗装面積＝本復旧掘削幅×本復旧掘削延長－鉄蓋面積－本復旧舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.蓋控除面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}",
                    単位 = 単位.面積
                });
            }
            else if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                // The L桝 group subtracts no lid from the final area, since 計算諸元作成 computes it as
                // width×length－deduction only. Example: 1.200×1.000－0.000＝1.200.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
                {
                    式 = $"舗装面積＝本復旧掘削幅×本復旧掘削延長－本復旧舗装控除面積{Environment.NewLine}" +
                          $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}×{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_舗装面積控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}",
                    単位 = 単位.面積
                });
            }

            // Rows come in a fixed order: pavement, excavation size, L桝 lid and L形 strip (L桝 group
            // only), temporary area, final size, final area.
            return returnList;
        }

        /// <summary>
        /// 計算諸元 作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算諸元</returns>
        private Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元作成(桝上部入力DataModel item)
        {
            // Turns 補修範囲CODE into the value compared with 補修範囲 in 桝上部補修桝List. Code 2 gives 1 and
            // code 1 gives 0; a code of 0 or below also gives 0.
            int 補修範囲 = 0;
            if (item.補修範囲CODE > 0)
            {
                補修範囲 = item.補修範囲CODE - 1;
            }
            else
            {
                補修範囲 = 0;
            }

            // First() throws InvalidOperationException when no cached row has this basin type, so
            // any type code reaching this point needs an entry in 桝上部補修桝一覧List.
            var 桝上部補修桝一覧 = CacheDataStore.桝上部補修桝一覧List.Where((a) => a.桝種類_code.Equals(item.桝の種類CODE)).First();

            // The pair of basin type and 補修範囲 must exist here too, or First() throws and no 計算諸元
            // is produced for the record.
            var 桝上部補修桝データ = CacheDataStore.桝上部補修桝List.Where((a) => a.桝種類_code == item.桝の種類CODE && a.補修範囲 == 補修範囲).First();
            //必要な数値
            //丸桝蓋外径
            decimal 丸桝蓋外径 = 桝上部補修桝一覧.丸桝蓋外径;
            //蓋控除面積
            decimal 蓋控除面積 = 桝上部補修桝一覧.蓋控除面積;
            //異形塊控除面積
            decimal 異形塊控除面積 = 桝上部補修桝一覧.異形塊控除面積;
            //蓋Coこわし量
            decimal 蓋Coこわし量 = Convert.ToDecimal(桝上部補修桝データ.蓋Coこわし量);
            //縁塊・口環Coこわし量
            decimal 縁塊_口環Coこわし量 = Convert.ToDecimal(桝上部補修桝データ.縁塊_口環Coこわし量);
            //異形塊Coこわし量
            decimal 異形塊Coこわし量 = Convert.ToDecimal(桝上部補修桝データ.異形塊Coこわし量);
            //底板Coこわし量
            decimal 底板Coこわし量 = Convert.ToDecimal(桝上部補修桝データ.底板Coこわし量);
            //Coこわし量合計
            decimal Coこわし量合計 = Convert.ToDecimal(桝上部補修桝データ.Coこわし量合計);

            //掘削幅
            decimal 掘削幅 = item.掘削幅.ConvertToDecimal();
            //掘削延長
            decimal 掘削延長 = item.掘削延長.ConvertToDecimal();
            //掘削深
            decimal 掘削深 = item.掘削深.ConvertToDecimal();
            //舗装掘削幅
            decimal 舗装_掘削幅 = item.舗装_掘削幅.ConvertToDecimal();
            //舗装掘削延長
            decimal 舗装_掘削延長 = item.舗装_掘削延長.ConvertToDecimal();
            //舗装掘削深
            decimal 舗装_掘削深 = item.舗装_掘削深.ConvertToDecimal();

            // Stays 0 unless the L形 shortening below runs. Only the 諸元 text for types 8 and 9
            // reads it.
            decimal 本復旧_掘削延長_L形 = 0;

            // Each final-restoration (舗装_) dimension that is not positive falls back to the
            // matching excavation dimension, and each is checked on its own. Example: 舗装_掘削幅 0
            // with 掘削幅 1.200 gives a final width of 1.200.
            if (item.舗装_掘削幅.ConvertToDecimal() <= 0)
            {
                舗装_掘削幅 = 掘削幅;
            }

            if (item.舗装_掘削延長.ConvertToDecimal() <= 0)
            {
                舗装_掘削延長 = 掘削延長;
            }

            if (item.舗装_掘削深.ConvertToDecimal() <= 0)
            {
                舗装_掘削深 = 掘削深;
            }

            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                // The test is a literal empty-string check, not the numeric test above. So a
                // 舗装_掘削延長 typed as "0" takes the fallback length without losing the L形 width.
                if (item.舗装_掘削延長 == "")
                {
                    // The length before subtraction is kept for the 諸元 text. Example: 1.500 less
                    // an L形 width of 0.500 leaves 1.000 as the final length.
                    本復旧_掘削延長_L形 = 舗装_掘削延長;
                    舗装_掘削延長 = 本復旧_掘削延長_L形 - item.L形側溝_幅.ConvertToDecimal();
                }
            }

            // Lid size comes from 桝List, matched on the basin list's タイプ. FirstOrDefault gives
            // null when nothing matches, and that case uses 0 for both lid dimensions, so L桝蓋面積
            // becomes 0 instead of throwing.
            var 桝 = CacheDataStore.桝List.Where((a) => a.タイプ == 桝上部補修桝一覧.タイプ).FirstOrDefault();

            //L形側溝幅
            decimal L形側溝_幅 = item.L形側溝_幅.ConvertToDecimal();
            decimal L桝蓋長;
            decimal L桝蓋幅;

            if (桝 == null)
            {
                L桝蓋長 = 0;
                L桝蓋幅 = 0;
            }
            else
            {
                //L桝蓋長
                L桝蓋長 = 桝.L桝蓋長;
                //L桝蓋幅
                L桝蓋幅 = 桝.L桝蓋幅;
            }
            //L桝蓋面積
            decimal L桝蓋面積 = L桝蓋幅 * L桝蓋長;

            //舗装面積・仮復旧面積
            decimal 掘削延長差 = 掘削延長 - L形側溝_幅;
            // Computed for every basin type, not only the L桝 group, and subtracted from 仮復旧面積 in
            // both branches below. It is 0 whenever no L形 width was entered. Example:
            // (1.200－0.400)×0.500＝0.400.
            decimal 仮復旧L形面積 = (掘削幅 - L桝蓋幅) * L形側溝_幅;
            decimal 舗装面積控除 = item.舗装面積控除.ConvertToDecimal();
            decimal 本復旧_舗装面積控除 = item.舗装_舗装面積控除.ConvertToDecimal();

            // 舗装部延長 is the excavation length less the L形 width, e.g. 1.500－0.500＝1.000. The three
            // 舗装部 areas share the same base, and only the last also subtracts the pavement
            // deduction.
            decimal 舗装部延長 = 掘削延長差;
            decimal 舗装部掘削面積 = (掘削幅 * 掘削延長) - L桝蓋面積 - 仮復旧L形面積;
            decimal 舗装部埋戻面積 = (掘削幅 * 掘削延長) - L桝蓋面積 - 仮復旧L形面積;
            decimal 舗装部復旧面積 = (掘削幅 * 掘削延長) - L桝蓋面積 - 仮復旧L形面積 - 舗装面積控除;

            //L形側溝
            decimal L形側溝_ブロック厚 = item.L形側溝_ブロック厚.ConvertToDecimal();
            decimal L形側溝_基礎Co厚 = item.L形側溝_基礎Co厚.ConvertToDecimal();
            decimal L形側溝_砕石厚 = item.L形側溝_砕石厚.ConvertToDecimal();
            // Total L形 section thickness is block plus base concrete plus crushed stone, e.g.
            // 0.150＋0.100＋0.100＝0.350.
            decimal L形側溝_総厚 = L形側溝_ブロック厚 + L形側溝_基礎Co厚 + L形側溝_砕石厚;

            decimal 仮復旧面積;
            decimal 本復旧面積;
            //本復旧面積＝本復旧掘削幅×本復旧掘削延長−蓋面積−本復旧舗装控除面積
            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                // The L桝 group subtracts the L桝 lid from the temporary area. Its final area takes
                // no lid at all, only the final deduction. Example: 1.200×1.000－0.000＝1.200.
                仮復旧面積 = (掘削幅 * 掘削延長) - L桝蓋面積 - 仮復旧L形面積 - 舗装面積控除;
                本復旧面積 = (舗装_掘削幅 * 舗装_掘削延長) - 本復旧_舗装面積控除;
            }
            else
            {
                // Other types subtract 蓋控除面積 from both areas. The L形 strip term is still
                // subtracted from the temporary area but is 0 without an L形 width. Example with
                // lid 0.200 and deduction 0.100: 1.800－0.200－0－0.100＝1.500.
                仮復旧面積 = (掘削幅 * 掘削延長) - 蓋控除面積 - 仮復旧L形面積 - 舗装面積控除;
                本復旧面積 = (舗装_掘削幅 * 舗装_掘削延長) - 蓋控除面積 - 本復旧_舗装面積控除;
            }

            // Both stay 0 unless 補修範囲CODE is 1 or 2.
            decimal 掘削面積 = 0;
            decimal 埋戻面積 = 0;

            //本復旧表基厚
            decimal 本復旧_表基厚 = item.舗装_本復旧_表基厚.ConvertToDecimal();
            //仮復旧表基厚
            decimal 仮復旧_表基厚 = item.舗装_仮復旧_表基厚.ConvertToDecimal();
            //本復旧舗装切断控除
            decimal 本復旧_舗装切断控除 = item.舗装_舗装切断控除.ConvertToDecimal();
            //本復旧斜め切断厚
            decimal 本復旧_斜め切断厚 = item.舗装_斜め切断厚.ConvertToDecimal();

            // Code 1 removes the lid area and code 2 removes the 異形塊 area from the full excavation
            // rectangle. Within each branch the excavation and backfill areas are equal. Example:
            // 1.800－0.200＝1.600.
            if (item.補修範囲CODE == 1)
            {
                掘削面積 = (掘削幅 * 掘削延長) - 蓋控除面積;
                埋戻面積 = (掘削幅 * 掘削延長) - 蓋控除面積;
            }
            else if (item.補修範囲CODE == 2)
            {
                掘削面積 = (掘削幅 * 掘削延長) - 異形塊控除面積;
                埋戻面積 = (掘削幅 * 掘削延長) - 異形塊控除面積;
            }

            // 本復旧_掘削幅 and 本復旧_掘削延長 are filled from the 舗装_ locals after the fallback and any L形
            // shortening. Every builder reads the final size from here, not from the raw input
            // strings.
            Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 returnModel =
                new Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元
                {
                    掘削幅 = 掘削幅,
                    掘削延長 = 掘削延長,
                    掘削深 = 掘削深,
                    掘削面積 = 掘削面積,
                    埋戻面積 = 埋戻面積,

                    仮復旧面積 = 仮復旧面積,
                    本復旧面積 = 本復旧面積,

                    仮復旧L形面積 = 仮復旧L形面積,
                    舗装面積控除 = 舗装面積控除,
                    舗装部延長 = 舗装部延長,
                    舗装部掘削面積 = 舗装部掘削面積,
                    舗装部埋戻面積 = 舗装部埋戻面積,
                    舗装部復旧面積 = 舗装部復旧面積,
                    L形側溝_ブロック厚 = L形側溝_ブロック厚,
                    L形側溝_基礎Co厚 = L形側溝_基礎Co厚,
                    L形側溝_砕石厚 = L形側溝_砕石厚,
                    L形側溝_総厚 = L形側溝_総厚,
                    丸桝蓋外径 = 丸桝蓋外径,
                    L桝蓋長 = L桝蓋長,
                    L桝蓋幅 = L桝蓋幅,
                    L桝蓋面積 = L桝蓋面積,
                    L形幅 = L形側溝_幅,
                    本復旧_掘削延長_L形 = 本復旧_掘削延長_L形,
                    蓋控除面積 = 蓋控除面積,
                    異形塊控除面積 = 異形塊控除面積,
                    蓋Coこわし量 = 蓋Coこわし量,
                    縁塊_口環Coこわし量 = 縁塊_口環Coこわし量,
                    異形塊Coこわし量 = 異形塊Coこわし量,
                    底板Coこわし量 = 底板Coこわし量,
                    Coこわし量合計 = Coこわし量合計,

                    本復旧_表基厚 = 本復旧_表基厚,
                    仮復旧_表基厚 = 仮復旧_表基厚,
                    本復旧_舗装面積控除 = 本復旧_舗装面積控除,
                    本復旧_舗装切断控除 = 本復旧_舗装切断控除,
                    本復旧_掘削幅 = 舗装_掘削幅,
                    本復旧_掘削延長 = 舗装_掘削延長,
                    本復旧_斜め切断厚 = 本復旧_斜め切断厚
                };


            // A new object is returned for each call, so two records never share one 計算諸元.
            return returnModel;
        }
        /// <summary>
        /// 舗装版切断工 作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算諸元</returns>
        private List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> 舗装版切断工List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Produces exactly one cutting row. When surface layer 1 holds ILB or 特B, the row is
            // still made, but with prefix Co, a 清算値 preset to "0" and a note. Otherwise the
            // surface layer decides the As or Co prefix and the thickness sent to the unit-price
            // lookup.
            List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> returnList = new List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工>();

            string strataPrefix, 清算値 = "";
            string 備考 = "";
            decimal 表基層厚;

            // Every prefix uses this same Key, so As, Co, ILB and 特B straight cuts all share one
            // key in the settlement dictionary.
            CommonConst.計算Key 計算Key = CommonConst.計算Key.本復旧_As_舗装版切断工;

            //表層1にインターロッキングまたは特Bブロックが含まれているか確認
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                // The preset "0" settlement value makes the row count for nothing while the priced
                // line stays visible. The note below tells which block caused it.
                strataPrefix = "Co";
                清算値 = "0";

                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.舗装_復旧方法CODE))
                {
                    表基層厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    備考 = "※インターロッキングの為計上しない。";
                }
                else
                {
                    表基層厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    備考 = "※特殊ブロックの為計上しない。";
                }
            }
            //それ以外（通常構成）
            else
            {
                //表層にAsまたはCoを含むか確認
                strataPrefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.舗装_復旧方法CODE);

                //AsならAs厚、それ以外はCo厚
                if (strataPrefix.Equals("As"))
                {
                    表基層厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                }
                else
                {
                    表基層厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                }
            }

            // The chosen thickness only selects the unit price. The quantity itself is a length.
            decimal 本復旧舗装版切断工 = 表基層厚;
            var 本復旧舗装切断控除m = item.舗装切断控除.ConvertToDecimal();
            decimal 数量値 = 計算諸元.掘削幅 + 計算諸元.舗装部延長 * 2.0m - 計算諸元.本復旧_舗装切断控除;

            string 式;
            string 式_数式;
            var item_ = 単価Util.単価情報の取得_舗装切断工(strataPrefix, 本復旧舗装版切断工, item.舗装_単価区分CODE);
            // A blank deduction text leaves the subtraction out of both the value and the formula.
            // Example: length 1.000 and width 1.200 give 1.000×2＋1.200＝3.200; with a deduction of
            // 0.300 the other branch gives 2.900.
            if (string.IsNullOrWhiteSpace(item.舗装_舗装切断控除))
            {
                数量値 = 計算諸元.本復旧_掘削延長 * 2.0m + 計算諸元.本復旧_掘削幅;
                式 = "舗装版切断工＝本復旧掘削延長×2＋本復旧掘削幅";
                式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}×2＋{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(数量値)}";
            }
            else
            {
                数量値 = 計算諸元.本復旧_掘削延長 * 2.0m + 計算諸元.本復旧_掘削幅 - 計算諸元.本復旧_舗装切断控除;
                式 = "舗装版切断工＝本復旧掘削延長×2＋本復旧掘削幅－本復旧切断控除延長 ";
                式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}×2＋{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_舗装切断控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(数量値)}";
            }

            // 式 joins the text formula, the numeric formula and the note, so a preset-zero row
            // explains itself on screen. 計算値 still shows the computed length.
            returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版切断工
            {
                Key = 計算Key,
                タイプ = $"{strataPrefix}切断{Environment.NewLine}舗装版切断工",
                式 = $"{式}{Environment.NewLine}{式_数式} {備考}",
                計算式_文字 = 式,
                計算式_数式 = 式_数式,
                計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(数量値),
                清算値 = 清算値,
                単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                単位 = item_.単位,
                単価 = item_.単価コード,
                単価名称 = item_.名称 + item_.形状,
                CIVILコード = item_.CIVILコード
            });

            return returnList;
        }


        /// <summary>
        /// 斜め切断工 作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算諸元</returns>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            //表基層にAsが無い場合は何も保存しない。
            if (!舗装Util.Is表基層にAs含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                // A null return, not an empty list, means there is no As in the surface or base
                // layers. CreateViewModel stores it unchanged, so readers of 舗装版切断工_斜め切断工List must
                // allow for null.
                return null;
            }

            var returnList = new List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断>();

            //斜め切断タイプが「切断のみ」なら何も出力しない
            if (item.舗装_斜め切断タイプCODE.Equals(0))
            {
                // Diagonal type code 0 yields an empty list, so neither the cut row nor the
                // disposal row is made.
                return returnList;
            }

            // The disposal price is always looked up as As, whatever prefix the cut row gets
            // below.
            var item処分 = 単価Util.単価情報の取得_アスコン等処分工("As", item.舗装_単価区分CODE, item.舗装_施工区分CODE);
            var 本復旧舗装切断控除m = item.舗装切断控除.ConvertToDecimal();

            decimal 表基層厚;
            string strataPrefix;
            CommonConst.計算Key 計算Key;
            String 備考式 = "";

            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                strataPrefix = "Co";

                // With ILB or 特B on surface layer 1, the row is labelled Co but keyed as the As
                // diagonal cut. Unlike the straight cut, no 清算値 is preset, so only the note marks
                // it.
                計算Key = CommonConst.計算Key.舗装版切断工_As斜め切断工;
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.舗装_復旧方法CODE))
                {
                    表基層厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    備考式 = $"※インターロッキングの為計上しない。";
                }
                else
                {
                    表基層厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    備考式 = $"※特殊ブロックの為計上しない。";
                }
            }
            //それ以外（通常構成）
            else
            {
                //表層にAsまたはCoを含むか確認
                strataPrefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.舗装_復旧方法CODE);

                //AsならAs厚、それ以外はCo厚
                if (strataPrefix.Equals("As"))
                {
                    表基層厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    // As and Co surfaces get distinct keys here, and 清算値保存データ作成 stores rows under
                    // those keys.
                    計算Key = CommonConst.計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    表基層厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                    計算Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            var item_ = 単価Util.単価情報の取得_舗装切断工_斜め(item.舗装_斜め切断タイプCODE, item.舗装_単価区分CODE);

            //舗装版切断工＝本復旧掘削延長×2＋本復旧掘削幅－本復旧切断控除
            decimal 数量値 = 計算諸元.本復旧_掘削延長 * 2.0m + 計算諸元.本復旧_掘削幅 - 計算諸元.本復旧_舗装切断控除;

            string 式;
            string 式_数式;

            if (string.IsNullOrWhiteSpace(item.舗装_舗装切断控除))
            {
                式 = "舗装版切断工＝本復旧掘削延長×2＋本復旧掘削幅";
                式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}×2＋{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(数量値)}";

            }
            else
            {
                式 = "舗装版切断工＝本復旧掘削延長×2＋本復旧掘削幅－本復旧切断控除長";
                式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削延長)}×2＋{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_掘削幅)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧_舗装切断控除)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(数量値)}";
            }


            // The first row prices the diagonal cut with the price for the chosen cut type. Its
            // length is reused as the wedge length for disposal below.
            returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断
            {
                Key = 計算Key,
                タイプ = strataPrefix + "斜め切断",
                式 = $"{式}{Environment.NewLine}{式_数式} {備考式}",
                計算式_文字 = 式,
                計算式_数式 = 式_数式,
                計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(数量値),
                単位 = item_.単位,
                単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                単価 = item_.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                CIVILコード = item_.CIVILコード,
            });
            // The wedge thickness defaults to 0.15 for diagonal type 2 and 0.10 otherwise. It
            // reads the same 舗装_ prefixed code tested above.
            var 本復旧材料厚 = item.舗装_斜め切断タイプCODE.Equals(2) ? decimal.Parse("0.15") : decimal.Parse("0.10");
            // An entered thickness replaces the default. Example: nothing entered with type 1
            // leaves 0.10.
            if (!string.IsNullOrWhiteSpace(item.舗装_斜め切断厚))
            {
                本復旧材料厚 = item.舗装_斜め切断厚.ConvertToDecimal();
            }
            var 本復旧切断量 = 数量値;
            // The volume is the triangular wedge thickness×thickness×length/2, matching the
            // formula text. Example: 0.10×0.10×2.900/2＝0.0145 before formatting.
            decimal 本復旧複合体積 = 計算Util.体積計算(本復旧材料厚, 本復旧材料厚, 本復旧切断量) / 2;
            式 = "As厚×As厚×切断延長/2";
            式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧材料厚)}×{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧材料厚)}×{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧切断量)}/2＝{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧複合体積)}";

            // The second row is the As disposal of that wedge, under its own fixed Key.
            returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断
            {
                Key = CommonConst.計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = $"As処分{Environment.NewLine}アスコン等処分工",
                式 = $"{式}{Environment.NewLine}{式_数式}",
                計算式_文字 = 式,
                計算式_数式 = 式_数式,
                計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(本復旧複合体積),
                単位 = item処分.単位,
                単価 = item処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                CIVILコード = item処分.CIVILコード
            });

            return returnList;
        }


        /// <summary>
        /// 仮復旧部_舗装版破砕工 作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算諸元</returns>
        public List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // The material tests below are independent, so a composition with several materials
            // gets a pair of rows for each: a breaking or demolition row and a disposal row. Every
            // quantity rests on 仮復旧面積.
            List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工> returnList = new List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工>();

            // Surface-layer-1 thicknesses are read once for the As and Co cases. They feed both
            // the unit-price lookup and the disposal volume. Example: 仮復旧面積 1.060×As厚 0.050＝0.053.
            decimal as厚 = 舗装Util.本復旧計算用_仮復旧部_表層1のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
            decimal より銭複合体積 = 計算Util.体積計算(計算諸元.仮復旧面積, as厚);
            decimal Co厚 = 舗装Util.本復旧計算用_仮復旧部_表層1のCo厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
            decimal より銭複合体積2 = 計算Util.体積計算(計算諸元.仮復旧面積, Co厚);

            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                // As breaking is priced on area. The As thickness, 計算タイプ.本復旧単独 and false are
                // passed unchanged to the lookup.
                var item_ = 単価Util.単価情報の取得_舗装版破砕工("As", as厚, item.舗装_単価区分CODE, item.舗装_施工区分CODE, CommonConst.計算タイプ.本復旧単独, false);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工("As", item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_As舗装版破砕工,
                    タイプ = $"As舗装版破砕",
                    式 = $"舗装版破砕工＝仮復旧面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    計算式_文字 = $"舗装版破砕工＝仮復旧面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    計算式_数式 = "",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });

                // Disposal is priced on volume, area×As thickness, reusing the figure computed at
                // the top.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    式 = "仮復旧面積×As厚" + Environment.NewLine + $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(as厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積)}",
                    計算式_文字 = $"仮復旧面積×As厚",
                    計算式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(as厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積)}",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item処分.CIVILコード
                });

            }
            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                // Reinforced concrete switches both the breaking and the disposal lookups to the
                // Co有筋 standard.
                string 規格 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.舗装_復旧方法CODE) ? "Co有筋" : "Co";

                var item_ = 単価Util.単価情報の取得_舗装版破砕工(規格, Co厚, item.舗装_単価区分CODE, item.舗装_施工区分CODE, CommonConst.計算タイプ.本復旧単独, false);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工(規格, item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    式 = $"舗装版破砕工＝舗装版破砕面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    計算式_文字 = $"舗装版破砕工＝舗装版破砕面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}",
                    計算式_数式 = "",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });

                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = $"Co処分",
                    式 = $"仮復旧面積×Co厚" + Environment.NewLine + $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(Co厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積2)}",
                    計算式_文字 = $"仮復旧面積×Co厚",
                    計算式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(Co厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積2)}",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積2),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item処分.CIVILコード
                });

            }
            // 特B blocks are removed with the concrete demolition item and disposed of as Co. Both
            // rows carry the volume area×block thickness.
            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                var item_ = 単価Util.単価情報の取得_コンクリートこわし工(item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                decimal 特殊ブロック厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.舗装_復旧方法CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    式 = $"仮復旧面積×特殊ブロック厚" + Environment.NewLine + $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(特殊ブロック厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, 特殊ブロック厚))}",
                    計算式_文字 = $"仮復旧面積×特殊ブロック厚",
                    計算式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(特殊ブロック厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, 特殊ブロック厚))}",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, 特殊ブロック厚)),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });

                // The disposal quantity repeats the demolition volume, and only the text formula
                // is shown.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = "",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, 特殊ブロック厚)),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    CIVILコード = item処分.CIVILコード
                });
            }
            // ILB follows the same pattern as 特B, using the interlocking thickness.
            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                var item_ = 単価Util.単価情報の取得_コンクリートこわし工(item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                decimal ILB厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    式 = $"仮復旧面積×インターロッキング厚" + Environment.NewLine + $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(ILB厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, ILB厚))}",
                    計算式_文字 = $"仮復旧面積×インターロッキング厚" ,
                    計算式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(ILB厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, ILB厚))}",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, ILB厚)),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.桝上部本復旧_舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = "",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算Util.体積計算(計算諸元.仮復旧面積, ILB厚)),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item処分.CIVILコード
                });

            }
            return returnList;
        }

        /// <summary>
        /// 路盤砕石掘削 作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算諸元</returns>
        protected List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石> 掘削工_路盤砕石List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item, Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm)
        {
            // Always returns two rows: excavation of the crushed stone between the temporary and
            // final surface-base depths, and its disposal as surplus soil. The thicknesses come
            // from 舗装構成vm, which CreateViewModel passes as item.舗装構成.
            List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石> returnList = new List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石>();

            decimal as厚 = 舗装Util.本復旧計算用_仮復旧部_表層1のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
            decimal 舗装用地厚 = 舗装Util.発生材厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
            decimal 本復旧表基厚 = 舗装Util.本復旧計算用_本復旧表基厚の取得(舗装構成vm, item.舗装_復旧方法CODE);
            decimal 仮復旧表基厚 = 舗装Util.本復旧計算用_仮復旧表基厚の取得(舗装構成vm, item.舗装_復旧方法CODE);
            // Volume is 仮復旧面積×(本復旧表基厚－仮復旧表基厚), e.g. 1.060×(0.150－0.050)＝0.106. If the temporary
            // depth is the larger one, the difference and the quantity are negative, since nothing
            // here limits them.
            decimal より銭複合体積 = 計算Util.体積計算(計算諸元.仮復旧面積, 本復旧表基厚 - 仮復旧表基厚);

            var item_ = 単価Util.単価情報の取得_砕石_掘削工(item.舗装_単価区分CODE);
            // The disposal price also depends on the surplus-soil disposal method code, besides
            // the price and construction classes.
            var item処分 = 単価Util.単価情報の取得_発生土処分工("砕石", item.舗装_単価区分CODE, item.舗装_施工区分CODE, item.発生土処分方法CODE);
            returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_掘削工 ,
                タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                式 = $"仮復旧面積×(本復旧表基厚－仮復旧表基厚)" + Environment.NewLine + $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×({DecimalExtension.ConvertTo3DP_Str_計算用(本復旧表基厚)}－{DecimalExtension.ConvertTo3DP_Str_計算用(仮復旧表基厚)})＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積)}",
                計算式_文字 = "仮復旧面積×(本復旧表基厚－仮復旧表基厚)",
                計算式_数式 = $"{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}×({DecimalExtension.ConvertTo3DP_Str_計算用(本復旧表基厚)}－{DecimalExtension.ConvertTo3DP_Str_計算用(仮復旧表基厚)})＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積)}",
                計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積),
                単位 = item_.単位,
                単価 = item_.単価コード,
                単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                CIVILコード = item_.CIVILコード
            });

            // The disposal quantity equals the excavation volume.
            returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石
            {
                Key = CommonConst.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                式 = $"発生土処分工＝砕石掘削量",
                計算式_文字 = $"発生土処分工＝砕石掘削量",
                計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積),
                単位 = item処分.単位,
                単価 = item処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                CIVILコード = item処分.CIVILコード
            });

            return returnList;
        }


        /// <summary>
        /// 影響範囲部_舗装版破砕工 作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算諸元</returns>
        public List<Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Prices the ring between the final and temporary areas. Its quantity is 本復旧面積－仮復旧面積,
            // e.g. 1.400－1.060＝0.340. As in the temporary part, each material present adds its own
            // pair of rows.
            List<Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工> returnList = new List<Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工>();

            decimal As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
            decimal Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
            // The quantity text is formatted once and shared by the As and Co breaking rows, so
            // those rows show the same formula and value.
            string 数量値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積 - 計算諸元.仮復旧面積);
            string 式 = $"舗装版破砕工＝舗装復旧面積－仮復旧面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)}＝{数量値}";
            string 式_数式 = "";
            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                var item_ = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.舗装_単価区分CODE, item.舗装_施工区分CODE, CommonConst.計算タイプ.本復旧単独, false);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工("As", item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_As舗装版破砕工,
                    タイプ = $"As舗装版破砕",
                    式 = 式,
                    計算式_文字 = 式,
                    計算式_数式 = 式_数式,
                    計算値 = 数量値,
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });

                // The disposal volume is the ring area×As thickness, e.g. 0.340×0.050＝0.017.
                decimal より銭複合体積 = 計算Util.体積計算(計算諸元.本復旧面積 - 計算諸元.仮復旧面積, As厚);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    式 = $"(舗装復旧面積－仮復旧面積)×As厚" + Environment.NewLine + $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)})×{DecimalExtension.ConvertTo3DP_Str_計算用(As厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積)}",
                    計算式_文字 = $"(舗装復旧面積－仮復旧面積)×As厚",
                    計算式_数式 = $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)})×{DecimalExtension.ConvertTo3DP_Str_計算用(As厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積)}",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item処分.CIVILコード
                });
            }
            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                string 規格 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.舗装_復旧方法CODE) ? "Co有筋" : "Co";

                var item_ = 単価Util.単価情報の取得_舗装版破砕工(規格, Co厚, item.舗装_単価区分CODE, item.舗装_施工区分CODE, CommonConst.計算タイプ.本復旧単独, false);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工(規格, item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし"  + Environment.NewLine + "コンクリートこわし工",
                    式 = 式,
                    計算式_文字 = 式,
                    計算式_数式 = 式_数式,
                    計算値 = 数量値,
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });
                // Co disposal uses the Co thickness. 規格, set above, decides whether it is priced
                // as reinforced.
                decimal Co処分体積 = 計算Util.体積計算(計算諸元.本復旧面積 - 計算諸元.仮復旧面積, Co厚);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    式 = "(舗装復旧面積－仮復旧面積)×Co厚" + Environment.NewLine + $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)})×{DecimalExtension.ConvertTo3DP_Str_計算用(Co厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(Co処分体積)}",
                    計算式_文字 = $"(舗装復旧面積－仮復旧面積)×Co厚",
                    計算式_数式 = $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)})×{DecimalExtension.ConvertTo3DP_Str_計算用(Co厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(Co処分体積)}",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(Co処分体積),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item処分.CIVILコード
                });
            }
            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                var item_ = 単価Util.単価情報の取得_コンクリートこわし工(item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                decimal 特殊ブロック厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                // One volume feeds both the demolition row and the disposal row.
                decimal 特B体積 = 計算Util.体積計算(計算諸元.本復旧面積 - 計算諸元.仮復旧面積, 特殊ブロック厚);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    式 = "(舗装復旧面積－仮復旧面積)×特殊ブロック厚" + Environment.NewLine + $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)})×{DecimalExtension.ConvertTo3DP_Str_計算用(特殊ブロック厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(特B体積)}",
                    計算式_文字 = $"(舗装復旧面積－仮復旧面積)×特殊ブロック厚",
                    計算式_数式 = $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)})×{DecimalExtension.ConvertTo3DP_Str_計算用(特殊ブロック厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(特B体積)}",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(特B体積),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });

                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = "",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(特B体積),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    CIVILコード = item処分.CIVILコード
                });
            }
            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.舗装_復旧方法CODE))
            {
                var item_ = 単価Util.単価情報の取得_コンクリートこわし工(item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                var item処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                // ILB pairs its rows the same way, using the interlocking thickness.
                decimal ILB厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
                decimal ILB体積 = 計算Util.体積計算(計算諸元.本復旧面積 - 計算諸元.仮復旧面積, ILB厚);
                string 計算式_文字 = "(舗装復旧面積－仮復旧面積)×インターロッキング厚";
                // The numeric text, the label and the value all use the influence area.
                string 計算式_数式 = $"({DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}－{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.仮復旧面積)})×{DecimalExtension.ConvertTo3DP_Str_計算用(ILB厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(ILB体積)}";
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    式 = 計算式_文字 + Environment.NewLine + 計算式_数式,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(ILB体積),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item_.CIVILコード
                });
                returnList.Add(new Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工
                {
                    Key = CommonConst.計算Key.影響範囲部_舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    式 = $"アスコン等処分工＝Coこわし量",
                    計算式_文字 = $"アスコン等処分工＝Coこわし量",
                    計算式_数式 = "",
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(ILB体積),
                    単位 = item処分.単位,
                    単価 = item処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item処分.CIVILコード),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    CIVILコード = item処分.CIVILコード
                });

            }
            return returnList;
        }


        /// <summary>
        /// 舗装復旧 作成
        /// </summary>
        /// <param name="item">入力データ</param>
        /// <returns>計算諸元</returns>
        private List<Model.ViewModel.計算実行.タイプ.断面.復旧> 舗装復旧List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Rows come in a fixed order: surface 1 to 2, base 1 to 4, bitumen spray for each
            // layer, then either 不陸整正工 or road-base volumes. A layer without a name code adds
            // nothing. Paving and road-base rows are also dropped when their price lookup returns
            // 単価設定なし.
            List<Model.ViewModel.計算実行.タイプ.断面.復旧> returnList = new List<Model.ViewModel.計算実行.タイプ.断面.復旧>();

            // The composition used for final restoration is resolved from the input composition
            // and the method. Every layer field below is read from it.
            Model.ViewModel.舗装構成.舗装構成DataModel 本復旧_舗装構成 = 舗装Util.本復旧計算用_復旧タイプ別の舗装構成詳細の取得_舗装復旧(item.舗装構成, item.舗装_復旧方法CODE);

            if (!string.IsNullOrEmpty(本復旧_舗装構成.表層1_名称CODE))
            {
                //本復旧計算
                decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.表層1_厚);
                // The area passed in is 本復旧面積. Create舗装復旧 decides whether the quantity is that
                // area or area×thickness.
                var 舗装復旧 = Create舗装復旧(
                    "表層"
                     , 本復旧_舗装構成.表層1_名称CODE
                     , 舗装厚
                     , item.舗装_単価区分CODE
                     , item.舗装_施工区分CODE
                    , 計算諸元.本復旧面積
                    , CommonConst.計算Key.舗装復旧_表層1
                );
                // A row whose price lookup found nothing is left out entirely, not shown with an
                // empty price.
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    returnList.Add(舗装復旧);
                }
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.表層2_名称CODE))
            {
                //本復旧計算
                decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.表層2_厚);
                var 舗装復旧 = Create舗装復旧(
                   "表層"
                        , 本復旧_舗装構成.表層2_名称CODE
                        , 舗装厚
                        , item.舗装_単価区分CODE
                        , item.舗装_施工区分CODE
                        , 計算諸元.本復旧面積
                       , CommonConst.計算Key.舗装復旧_表層2
                   );
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    returnList.Add(舗装復旧);
                }
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層1_名称CODE))
            {
                //本復旧計算
                decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.基層1_厚);
                var 舗装復旧 = Create舗装復旧(
                    "基層"
                     , 本復旧_舗装構成.基層1_名称CODE
                     , 舗装厚
                     , item.舗装_単価区分CODE
                     , item.舗装_施工区分CODE
                    , 計算諸元.本復旧面積
                    , CommonConst.計算Key.舗装復旧_基層1
                );
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    returnList.Add(舗装復旧);
                }
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層2_名称CODE))
            {
                //本復旧計算
                decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.基層2_厚);
                var 舗装復旧 = Create舗装復旧(
                   "基層"
                        , 本復旧_舗装構成.基層2_名称CODE
                        , 舗装厚
                        , item.舗装_単価区分CODE
                        , item.舗装_施工区分CODE
                        , 計算諸元.本復旧面積
                       , CommonConst.計算Key.舗装復旧_基層2
                   );
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    returnList.Add(舗装復旧);
                }
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層3_名称CODE))
            {
                //本復旧計算
                decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.基層3_厚);
                var 舗装復旧 = Create舗装復旧(
                    "基層"
                     , 本復旧_舗装構成.基層3_名称CODE
                     , 舗装厚
                     , item.舗装_単価区分CODE
                     , item.舗装_施工区分CODE
                    , 計算諸元.本復旧面積
                    , CommonConst.計算Key.舗装復旧_基層3
                );
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    returnList.Add(舗装復旧);
                }
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層4_名称CODE))
            {
                //本復旧計算
                decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.基層4_厚);
                var 舗装復旧 = Create舗装復旧(
                   "基層"
                        , 本復旧_舗装構成.基層4_名称CODE
                        , 舗装厚
                        , item.舗装_単価区分CODE
                        , item.舗装_施工区分CODE
                        , 計算諸元.本復旧面積
                       , CommonConst.計算Key.舗装復旧_基層4
                   );
                if (舗装復旧.CIVILコード != 単価Util.単価設定なし)
                {
                    returnList.Add(舗装復旧);
                }
            }
            // Bitumen spray is priced per area, so its quantity is 本復旧面積 for each layer that names
            // a material. Each layer has its own Key, 瀝青材散布工1 to 10, so the rows stay distinct in
            // the settlement dictionary.
            if (!string.IsNullOrEmpty(本復旧_舗装構成.表層1_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.表層1_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                // When the price's CIVILコード begins with CIVIL-03, the row gets blank 単価区分 and
                // 施工区分. Any other code gets both labels.
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.表層1_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工1,
                    タイプ = 瀝青材タイプ,
                    式 = 計算式_文字,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.表層2_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.表層2_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.表層2_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工2,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層1_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.基層1_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.基層1_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工3,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層2_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.基層2_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.基層2_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工4,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層3_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.基層3_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.基層3_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工5,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.基層4_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.基層4_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.基層4_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工6,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            // Road-base layers use the same final area, labelled 路盤面積 in the text.
            if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤1_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.路盤1_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝路盤面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤1_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工7,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤2_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.路盤2_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝路盤面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤2_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工8,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤3_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.路盤3_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝路盤面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤3_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工9,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤4_瀝青材CODE))
            {
                //本復旧計算
                var 瀝青材タイプ = 舗装Util.瀝青材料タイプの取得(本復旧_舗装構成.路盤4_瀝青材CODE);
                string 計算式_文字 = $"瀝青材散布工＝路盤面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                string 計算式_数式 = "";
                var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤4_瀝青材CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.瀝青材散布工10,
                    タイプ = 瀝青材タイプ,
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積),
                    単価区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = item_.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }

            // When Is路盤先行 is true for the method, only 不陸整正工 over the pavement area is added.
            // Otherwise each road-base layer with a name code gets a volume row.
            if (Is路盤先行(item.舗装_復旧方法CODE))
            {
                //不陸整正工
                //本復旧計算
                var item_ = 単価Util.単価情報の取得_不陸整正工(item.舗装_単価区分CODE);
                decimal 本復旧表基厚;
                string 計算式_文字 = "";
                string 計算式_数式 = "";

                // 本復旧表基厚 carries 本復旧面積 here, and that area is the 不陸整正工 quantity.
                本復旧表基厚 = 計算諸元.本復旧面積;

                計算式_文字 = $"不陸整正工＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}";
                計算式_数式 = $"";

                returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                {
                    Key = CommonConst.計算Key.不陸整正工,
                    タイプ = $"不陸整正工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(本復旧表基厚),
                    単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    単位 = item_.単位,
                    単価 = item_.単価コード,
                    単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                    CIVILコード = item_.CIVILコード
                });
            }
            else
            {
                //本復旧計算

                if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤1_名称CODE))
                {
                    decimal 本復旧復合体積計算式の値;
                    string 計算式_文字 = "";
                    string 計算式_数式 = "";
                    decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.路盤1_厚);

                    // The road-base volume is final area×layer thickness, e.g. 1.400×0.150＝0.210.
                    // The text is built only when a price exists.
                    本復旧復合体積計算式の値 = 計算Util.体積計算(計算諸元.本復旧面積, 舗装厚);
                    var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤1_名称CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);

                    // As with the paving layers, a layer without a price adds no row.
                    if (item_.CIVILコード != 単価Util.単価設定なし)
                    {
                        計算式_文字 = $"路盤工＝路盤面積×路盤厚＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(舗装厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値)}";
                        計算式_数式 = $"";

                        returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                        {
                            Key = CommonConst.計算Key.舗装復旧_路盤1,
                            タイプ = $"路盤",
                            計算式_文字 = 計算式_文字,
                            計算式_数式 = 計算式_数式,
                            式 = 計算式_文字,
                            計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値),
                            単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                            施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                            単位 = item_.単位,
                            単価 = item_.単価コード,
                            単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                            CIVILコード = item_.CIVILコード
                        });
                    }
                }

                if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤2_名称CODE))
                {
                    decimal 本復旧復合体積計算式の値;
                    string 計算式_文字 = "";
                    string 計算式_数式 = "";
                    decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.路盤2_厚);

                    本復旧復合体積計算式の値 = 計算Util.体積計算(計算諸元.本復旧面積, 舗装厚);
                    var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤2_名称CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                    if (item_.CIVILコード != 単価Util.単価設定なし)
                    {
                        計算式_文字 = $"路盤工＝路盤面積×路盤厚＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(舗装厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値)}";
                        計算式_数式 = $"";

                        returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                        {
                            Key = CommonConst.計算Key.舗装復旧_路盤2,
                            タイプ = $"路盤",
                            計算式_文字 = 計算式_文字,
                            計算式_数式 = 計算式_数式,
                            式 = 計算式_文字,
                            計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値),
                            単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                            施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                            単位 = item_.単位,
                            単価 = item_.単価コード,
                            単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                            CIVILコード = item_.CIVILコード
                        });
                    }
                }

                if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤3_名称CODE))
                {
                    decimal 本復旧復合体積計算式の値;
                    string 計算式_文字 = "";
                    string 計算式_数式 = "";
                    decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.路盤3_厚);

                    本復旧復合体積計算式の値 = 計算Util.体積計算(計算諸元.本復旧面積, 舗装厚);
                    var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤3_名称CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                    if (item_.CIVILコード != 単価Util.単価設定なし)
                    {

                        計算式_文字 = $"路盤工＝路盤面積×路盤厚＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(舗装厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値)}";
                        計算式_数式 = $"";

                        returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                        {
                            Key = CommonConst.計算Key.舗装復旧_路盤3,
                            タイプ = $"路盤",
                            計算式_文字 = 計算式_文字,
                            計算式_数式 = 計算式_数式,
                            式 = 計算式_文字,
                            計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値),
                            単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                            施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                            単位 = item_.単位,
                            単価 = item_.単価コード,
                            単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                            CIVILコード = item_.CIVILコード
                        });
                    }
                }

                if (!string.IsNullOrEmpty(本復旧_舗装構成.路盤4_名称CODE))
                {
                    decimal 本復旧復合体積計算式の値;
                    string 計算式_文字 = "";
                    string 計算式_数式 = "";
                    decimal 舗装厚 = 舗装Util.舗装厚の取得(本復旧_舗装構成.路盤4_厚);

                    本復旧復合体積計算式の値 = 計算Util.体積計算(計算諸元.本復旧面積, 舗装厚);
                    var item_ = 単価Util.単価情報の取得_舗装コード(本復旧_舗装構成.路盤4_名称CODE, item.舗装_単価区分CODE, item.舗装_施工区分CODE);
                    if (item_.CIVILコード != 単価Util.単価設定なし)
                    {
                        計算式_文字 = $"路盤工＝路盤面積×路盤厚＝{DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.本復旧面積)}×{DecimalExtension.ConvertTo3DP_Str_計算用(舗装厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値)}";
                        計算式_数式 = $"";

                        returnList.Add(new Model.ViewModel.計算実行.タイプ.断面.復旧
                        {
                            Key = CommonConst.計算Key.舗装復旧_路盤4,
                            タイプ = $"路盤",
                            計算式_文字 = 計算式_文字,
                            計算式_数式 = 計算式_数式,
                            式 = 計算式_文字,
                            計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(本復旧復合体積計算式の値),
                            単価区分 = 単価区分判定(item.舗装_単価区分CODE),
                            施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                            単位 = item_.単位,
                            単価 = item_.単価コード,
                            単価名称 = 単価Util.単価名称の取得(item_.CIVILコード),
                            CIVILコード = item_.CIVILコード
                        });
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// 舗装復旧 作成
        /// </summary>
        /// <param name="表基層名"></param>
        /// <param name="舗装名称CODE"></param>
        /// <param name="舗装厚"></param>
        /// <param name="単価区分CODE"></param>
        /// <param name="施工区分CODE"></param>
        /// <param name="舗装_自己負担面積合計"></param>
        /// <param name="key"></param>
        private Model.ViewModel.計算実行.タイプ.断面.復旧 Create舗装復旧(string 表基層名, string 舗装名称CODE, decimal 舗装厚, int 単価区分CODE, int 施工区分CODE, decimal 舗装_自己負担面積合計, CommonConst.計算Key key)
        {
            // ILB and 特B are counted per area, so their quantity is the area itself. Every other
            // material is area×thickness.
            bool IsILB = 舗装Util.IsILB(舗装名称CODE);
            bool Is特B = 舗装Util.Is特B(舗装名称CODE);
            decimal より銭複合体積計算式の値;
            string 計算式_文字;
            string 計算式_数式;
            var item = 単価Util.単価情報の取得_舗装コード(舗装名称CODE, 単価区分CODE, 施工区分CODE);
            if (IsILB || Is特B)
            {
                より銭複合体積計算式の値 = 舗装_自己負担面積合計;
                string 処理名;
                if (IsILB)
                {
                    // Only the process name in the text differs between ILB and 特B; the quantity
                    // rule is the same.
                    処理名 = "インターロッキング撤去設置工";
                }
                else
                {
                    処理名 = "特殊ブロック設置工";
                }

                計算式_文字 = $"{処理名}＝舗装面積＝{DecimalExtension.ConvertTo3DP_Str_計算用(舗装_自己負担面積合計)}";
                計算式_数式 = "";
            }
            else
            {
                // The thickness passes through ConvertTo3DP_計算用 before the multiply; the area does
                // not. Example: 1.400×0.050＝0.070.
                より銭複合体積計算式の値 = 舗装_自己負担面積合計 * DecimalExtension.ConvertTo3DP_計算用(舗装厚);
                計算式_文字 = $"アスファルト舗装工＝舗装面積×舗装厚＝{DecimalExtension.ConvertTo3DP_Str_計算用(舗装_自己負担面積合計)}×{DecimalExtension.ConvertTo3DP_Str_計算用(舗装厚)}＝{DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積計算式の値)}";
                計算式_数式 = "";
            }

            // タイプ receives the group label (表層 or 基層) from the caller, while the Key identifies
            // the exact layer.
            return new Model.ViewModel.計算実行.タイプ.断面.復旧
            {
                Key = key,
                タイプ = 表基層名,
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字,
                計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(より銭複合体積計算式の値),
                単価区分 = 単価区分判定(単価区分CODE),
                施工区分 = 施工区分判定(施工区分CODE),
                単位 = item.単位,
                単価 = item.単価コード,
                単価名称 = 単価Util.単価名称の取得(item.CIVILコード),
                CIVILコード = item.CIVILコード
            };

        }

        /// <summary>
        /// 材料その他作成
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<Model.ViewModel.計算実行.タイプ.材料> 材料その他List作成(Model.ViewModel.桝上部計算実行.桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
        {
            // Adds four material rows chosen by construction class, then three fixed codes. No
            // quantity is computed here; only name, unit and price are filled.
            List<Model.ViewModel.計算実行.タイプ.材料> returnList = new List<Model.ViewModel.計算実行.タイプ.材料>();

            //材料_初
            List<string> 初期材料コードList = new List<string> { "CIVIL-02-001", "CIVIL-02-003", "CIVIL-02-007", "CIVIL-02-009" };
            //材料_緊急
            List<string> 緊急材料コードList = new List<string> { "CIVIL-02-002", "CIVIL-02-004", "CIVIL-02-008", "CIVIL-02-010" };

            List<string> 保有しているコードList = new List<string>();
            // Daytime (昼間) work uses the first code list. Any other 施工区分 value uses the second.
            if (item.舗装_施工区分CODE == (int)CommonConst.施工区分.昼間)
            {
                保有しているコードList = 初期材料コードList;
            }
            else
            {
                保有しているコードList = 緊急材料コードList;
            }

            foreach (string 保有しているコード in 保有しているコードList)
            {
                var item_ = 単価Util.単価情報の取得(保有しているコード);
                string 材料名称 = 単価Util.単価名称の取得(item_.CIVILコード);
                // A material's 単価区分 is decided from its name: a name containing 緊急 is labelled
                // 緊急工事, and any other name 迅速工事. The input's own 単価区分 plays no part.
                returnList.Add(new Model.ViewModel.計算実行.タイプ.材料
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 材料名称,
                    施工区分 = 施工区分判定(item.舗装_施工区分CODE),
                    単価区分 = 材料名称.Contains("緊急") ? 単価区分判定((int)CommonConst.単価区分.緊急工事) : 単価区分判定((int)CommonConst.単価区分.迅速工事),
                    単位 = 単価Util.単位の取得(item_.CIVILコード),
                    単価 = item_.単価コード,
                    CIVILコード = item_.CIVILコード,
                });
            }
            // These three codes get rows without 施工区分 or 単価区分.
            List<string> 処理方法を聞く必要がある材料コードList = new List<string>();
            処理方法を聞く必要がある材料コードList.Add("CIVIL-03-189");
            処理方法を聞く必要がある材料コードList.Add("CIVIL-03-190");
            処理方法を聞く必要がある材料コードList.Add("CIVIL-03-191");

            foreach (string 処理方法を聞く必要がある材料コード in 処理方法を聞く必要がある材料コードList)
            {
                var item_ = 単価Util.単価情報の取得(処理方法を聞く必要がある材料コード);
                returnList.Add(new Model.ViewModel.計算実行.タイプ.材料
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(item_.CIVILコード),
                    単位 = 単価Util.単位の取得(item_.CIVILコード),
                    単価 = item_.単価コード,
                    CIVILコード = item_.CIVILコード,
                });
            }
            return returnList;
        }


        /// <summary>
        /// 清算データ作成
        /// </summary>
        /// <param name="vm"></param>
        public void 清算値保存データ作成(Model.ViewModel.桝上部計算実行.桝上部計算ViewModel vm)
        {
            // Writes into the dictionary read from vm.桝上部清算値. The tuple key is record ID, the
            // sheet name 本復旧, the row's TypeName, the calculation Key and, for materials only, the
            // CIVIL code.
            Dictionary<(string 入力データID, string strataName, string itemTypeName, CommonConst.計算Key key, string 材料コード), Model.ViewModel.計算実行.タイプ.工種データ> dict
                = vm.桝上部清算値;
            // Every key added by this method carries this sheet name.
            string sheetName = "本復旧";

            // Each list is copied in its own try block. An exception in one group, such as a null
            // list or Dictionary.Add meeting a key already present, stops only that group for this
            // record. Rows of that group after the failing one are not stored, and the other
            // groups still run.
            foreach (Model.ViewModel.桝上部計算実行.桝上部計算実行DataModel dataModel in vm.計算DataList)
            {
                try
                {
                    // A row is kept when it has a non-blank 清算値 or either change flag. This group
                    // excludes only the 舗装版切断工_As切断舗装版切断工 key, not the default key. Rows that
                    // 舗装版切断工List作成 builds for ILB or 特B surfaces carry 清算値 "0", which is not
                    // blank, so they pass.
                    foreach (var item in dataModel.本復旧計算.舗装版切断工List.Where((a) => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != CommonConst.計算Key.舗装版切断工_As切断舗装版切断工))
                    {
                        dict.Add((dataModel.桝上部ID, sheetName, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception)
                {
                    // Only a debug log line records the failure; the caller gets no signal.
                    LogService.OutputDebugLog("Error:清算値保存データ 本復旧 舗装版切断工");
                }



                try
                {
                    // Rows still at the default Key are skipped. 舗装版切断工_斜め切断List作成 can return
                    // null, and Where then throws ArgumentNullException, which the catch logs.
                    foreach (var item in dataModel.本復旧計算.舗装版切断工_斜め切断工List.Where((a) => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != default(CommonConst.計算Key)))
                    {
                        dict.Add((dataModel.桝上部ID, sheetName, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 本復旧 斜め切断工");
                }
                try
                {

                    foreach (var item in dataModel.本復旧計算.仮復旧部_舗装版破砕工List.Where((a) => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != default(CommonConst.計算Key)))
                    {
                        dict.Add((dataModel.桝上部ID, sheetName, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 本復旧 仮復旧部_舗装版破砕工");
                }

                try
                {
                    foreach (var item in dataModel.本復旧計算.影響範囲部_舗装版破砕工List.Where((a) => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != default(CommonConst.計算Key)))
                    {
                        dict.Add((dataModel.桝上部ID, sheetName, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 本復旧 影響範囲部_舗装版破砕工");
                }

                try
                {
                    foreach (var item in dataModel.本復旧計算.舗装復旧List.Where((a) => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != default(CommonConst.計算Key)))
                    {
                        dict.Add((dataModel.桝上部ID, sheetName, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 本復旧 舗装復旧");
                }
                try
                {
                    foreach (var item in dataModel.本復旧計算.路盤砕石掘削List.Where((a) => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != default(CommonConst.計算Key)))
                    {
                        dict.Add((dataModel.桝上部ID, sheetName, item.TypeName, item.Key, ""), item);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 本復旧 路盤砕石掘削");
                }


                try
                {
                    // Every material row shares Key 材料, so the CIVIL code is added to the tuple to
                    // keep the keys apart. Without it, the second material would collide and Add
                    // would throw.
                    foreach (var item in dataModel.本復旧計算.材料List.Where((a) => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != default(CommonConst.計算Key)))
                    {
                        dict.Add((dataModel.桝上部ID, sheetName, item.TypeName, item.Key, item.CIVILコード), item);
                    }
                }
                catch (Exception)
                {
                    LogService.OutputDebugLog("Error:清算値保存データ 本復旧 材料その他");
                }

            }
            // The same dictionary instance read at the start is stored back on the view model.
            vm.桝上部清算値 = dict;
        }
    }
}
