/*
 * Builds the calculation rows for the whole main-pipe section. CreateViewModel stops with an empty
 * view model when the input has no sections. Otherwise it calls the base class's 平均掘削深の計算 on those
 * sections, then fills each cost category through a private builder. Each builder looks up pipe
 * records in CacheDataStore.管List by ID, converts inputs with ConvertTo3DP_計算用, derives a
 * quantity, and pairs it with unit-price data from 単価Util. Each row's 式 joins its text formula and
 * its numeric formula with a newline.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace 精算システム_維持補修.Service.計算実行
{
    /// <summary>
    /// 本管全体の Service
    /// </summary>
    public class 本管全体計算Service : 計算BaseService
    {
        /// <summary>
        /// 本管全体用の ViewModel を作成する
        /// </summary>
        /// <returns>本管全体用の ViewModel</returns>
        public 本管全体計算ViewModel CreateViewModel(桝取本入力ViewModel data)
        {
            本管全体計算ViewModel ViewModel = new 本管全体計算ViewModel();

            //ViewModelの作成
            if (!data.本管断面List.Any())
            {
                // Returning here skips every builder, including 材料List作成, which reads 本管断面List[0]
                // and so relies on this guard to never see an empty list.
                return ViewModel;
            }

            //共通-平均掘削深
            this.平均掘削深の計算(data.本管断面List);

            //共通-本管補修延長
            ViewModel.本管補修延長List = 本管補修延長List作成(data);

            //Coこわし　既設本管Coこわし
            ViewModel.既設本管CoこわしList = 既設本管CoこわしList作成(data);

            //本管基礎掘削
            ViewModel.本管基礎掘削List = 本管基礎掘削List作成(data);

            //本管基礎工
            ViewModel.本管基礎工List = 本管基礎工List作成(data);

            //本管布設工
            ViewModel.本管布設工List = 本管布設工List作成(data);

            //山留工
            ViewModel.山留工List = this.山留工List作成<本管断面ViewModel>(data.本管断面List, data.本管_山留タイプCODE, data.本管_単価区分CODE, data.本管_施工区分CODE);

            //材料
            ViewModel.材料List = 材料List作成(data);

            // Each private builder in this class returns an empty list rather than null when its
            // preconditions fail. So every list filled by them can be iterated without a null
            // check.
            return ViewModel;
        }

        /// <summary>
        /// 本管補修延長の情報を作成する
        /// </summary>
        /// <param name="data">桝取本入力ViewModel</param>
        /// <returns></returns>
        private List<本管補修延長> 本管補修延長List作成(桝取本入力ViewModel data)
        {
            // Produces one informational row: the repair length appears only inside the formula
            // text. 計算値 and all price fields are left empty, so this row carries no priced
            // quantity.
            var List = new List<本管補修延長>();
            //共通計算式
            var 計算式_文字 = string.Format("本管補修延長＝{0}", data.本管_補修延長.ConvertTo3DP_計算用());
            var 計算式_数式 = string.Empty;

            List.Add(new 本管補修延長()
            {
                Key = CommonConst.計算Key.本管補修延長,
                タイプ = "補修延長",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + Environment.NewLine + 計算式_数式,
                計算値 = string.Empty,
                単位 = 単位.長さm,
                単価 = string.Empty,
                単価名称 = string.Empty,
                単価区分 = string.Empty,
                施工区分 = string.Empty,
                CIVILコード = string.Empty
            });

            return List;
        }

        /// <summary>
        /// 既設本管Coこわしの情報を作成する
        /// </summary>
        /// <param name="data">桝取本入力ViewModel</param>
        /// <returns></returns>
        private List<既設本管Coこわし> 既設本管CoこわしList作成(桝取本入力ViewModel data)
        {
            var List = new List<既設本管Coこわし>();

            // The repair length is converted once here and used as the multiplier for the
            // concrete-breaking volume below.
            var 本管補修延長 = data.本管_補修延長.ConvertTo3DP_計算用();

            // FirstOrDefault yields null when no pipe record matches the existing-main code, which
            // the next check turns into an empty result.
            var 既設本管 = CacheDataStore.管List.Where(a => a.ID == data.本管_既設本管CODE).FirstOrDefault();
            // No rows are produced when the existing pipe is unknown or its per-metre breaking
            // volume converts to zero. This prevents zero-quantity breaking and disposal lines.
            if (既設本管 == null || 既設本管.Coこわし量m3.ConvertTo3DP_計算用() == 0)
            {
                return List;
            }

            var Coこわし量 = 既設本管.Coこわし量m3.ConvertTo3DP_計算用();
            // The numeric formula shows this as per-metre volume × repair length, e.g. 0.150 ×
            // 20.000 giving 3.000 for the breaking quantity.
            var コンクリートこわし工 = 計算Util.体積計算(Coこわし量, 本管補修延長);

            //共通計算式
            var 計算式_文字 = "ｍ当りCoこわし量×本管補修延長";
            var 計算式_数式 = string.Format("{0}×{1}＝{2}", Coこわし量, 本管補修延長, コンクリートこわし工);

            var コンクリートこわし工_単価情報 = 単価Util.単価情報の取得_コンクリートこわし工(data.本管_単価区分CODE, data.本管_施工区分CODE);
            List.Add(new 既設本管Coこわし()
            {
                Key = CommonConst.計算Key.既設本管Coこわし,
                タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + Environment.NewLine + 計算式_数式,
                計算値 = コンクリートこわし工.ConvertTo3DP_Str_計算用(),
                単位 = コンクリートこわし工_単価情報.単位,
                単価 = コンクリートこわし工_単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(コンクリートこわし工_単価情報.CIVILコード),
                単価区分 = 単価区分判定(data.本管_単価区分CODE),
                施工区分 = 施工区分判定(data.本管_施工区分CODE),
                CIVILコード = コンクリートこわし工_単価情報.CIVILコード
            });

            //共通計算式
            var 計算式_文字2 = "アスコン等処分工＝Coこわし量";
            // The numeric part is blank because the disposal quantity is not recomputed: it is the
            // breaking quantity carried over unchanged.
            var 計算式_数式2 = string.Empty;

            var Co処分 = 単価Util.単価情報の取得_無筋コンクリート塊運搬工(data.本管_単価区分CODE, data.本管_施工区分CODE);
            // The disposal row reuses コンクリートこわし工 as its 計算値, so the two rows always show the same
            // quantity but use different price lookups.
            List.Add(new 既設本管Coこわし()
            {
                Key = CommonConst.計算Key.既設本管Coこわし_Co処分,
                タイプ = "Co処分",
                計算式_文字 = 計算式_文字2,
                計算式_数式 = 計算式_数式2,
                式 = 計算式_文字2 + Environment.NewLine + 計算式_数式2,
                計算値 = コンクリートこわし工.ConvertTo3DP_Str_計算用(),
                単位 = Co処分.単位,
                単価 = Co処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(Co処分.CIVILコード),
                単価区分 = 単価区分判定(data.本管_単価区分CODE),
                施工区分 = 施工区分判定(data.本管_施工区分CODE),
                CIVILコード = Co処分.CIVILコード
            });

            return List;
        }

        /// <summary>
        /// 本管基礎掘削の情報を作成する
        /// </summary>
        /// <param name="data">桝取本入力ViewModel</param>
        /// <returns></returns>
        private List<本管基礎掘削> 本管基礎掘削List作成(桝取本入力ViewModel data)
        {
            var List = new List<本管基礎掘削>();

            // Foundation excavation rows exist only when the excavation code equals the numeric
            // value of 本管_基礎掘削.あり; any other code gives an empty list.
            if (data.本管_基礎掘削CODE != CommonConst.本管_基礎掘削.あり.GetHashCode())
            {
                return List;
            }

            // The existing and new mains are looked up here, and the absence of either ends the
            // method early.
            var 既設本管 = CacheDataStore.管List.Where(a => a.ID == data.本管_既設本管CODE).FirstOrDefault();
            var 新設本管 = CacheDataStore.管List.Where(a => a.ID == data.本管_新設本管CODE).FirstOrDefault();
            if (既設本管 == null || 新設本管 == null)
            {
                return List;
            }

            #region 本管基礎掘削　掘削工
            var 掘削幅 = data.本管_掘削幅.ConvertTo3DP_計算用();
            var 基礎厚 = 新設本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();
            var 既設管基礎控除量 = 既設本管.基礎控除量90度.ConvertTo3DP_計算用();
            var 本管補修延長 = data.本管_補修延長.ConvertTo3DP_計算用();
            // Trench cross-section minus the existing pipe's foundation deduction, times length.
            // E.g. width 1.200 × thickness 0.150 = 0.180, minus deduction 0.030 = 0.150, × length
            // 10.000 = 1.500.
            var 根掘量 = 計算Util.体積計算((計算Util.体積計算(掘削幅, 基礎厚) - 既設管基礎控除量), 本管補修延長);

            //共通計算式
            var 掘削工_計算式_文字 = "（掘削幅×基礎厚－既設管基礎控除量）×補修延長";
            var 掘削工_計算式_数式 = string.Format("（{0}×{1}－{2}）×{3}＝{4}", 掘削幅, 基礎厚, 既設管基礎控除量, 本管補修延長, 根掘量);

            // This price lookup takes only the unit-price category, unlike the other lookups here,
            // which also take the construction category.
            var 掘削工_単価 = 単価Util.単価情報の取得_本管路床_掘削工(data.本管_単価区分CODE);
            List.Add(new 本管基礎掘削()
            {
                Key = CommonConst.計算Key.本管基礎掘削,
                タイプ = "本管基礎掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 掘削工_計算式_文字,
                計算式_数式 = 掘削工_計算式_数式,
                式 = 掘削工_計算式_文字 + Environment.NewLine + 掘削工_計算式_数式,
                計算値 = 根掘量.ConvertTo3DP_Str_計算用(),
                単位 = 掘削工_単価.単位,
                単価 = 掘削工_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(掘削工_単価.CIVILコード),
                単価区分 = 単価区分判定(data.本管_単価区分CODE),
                施工区分 = 施工区分判定(data.本管_施工区分CODE),
                CIVILコード = 掘削工_単価.CIVILコード,
            });
            #endregion

            #region 本管基礎掘削　土砂処分
            //共通計算式
            var 土砂処分_計算式_文字 = "発生土処分工＝土砂掘削量";
            // Left blank because the disposal quantity equals the excavated volume 根掘量 above.
            var 土砂処分_計算式_数式 = string.Empty;

            // The literal "Co" and the disposal-method code select which disposal price applies;
            // the quantity is again 根掘量.
            var 土砂処分_単価 = 単価Util.単価情報の取得_発生土処分工("Co", data.本管_単価区分CODE, data.本管_施工区分CODE, data.本管_発生土処分方法CODE);
            List.Add(new 本管基礎掘削()
            {
                Key = CommonConst.計算Key.本管基礎掘削_土砂処分,
                タイプ = "土砂処分",
                計算式_文字 = 土砂処分_計算式_文字,
                計算式_数式 = 土砂処分_計算式_数式,
                式 = 土砂処分_計算式_文字 + Environment.NewLine + 土砂処分_計算式_数式,
                計算値 = 根掘量.ConvertTo3DP_Str_計算用(),
                単位 = 土砂処分_単価.単位,
                単価 = 土砂処分_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(土砂処分_単価.CIVILコード),
                単価区分 = 単価区分判定(data.本管_単価区分CODE),
                施工区分 = 施工区分判定(data.本管_施工区分CODE),
                CIVILコード = 土砂処分_単価.CIVILコード
            });
            #endregion

            return List;
        }

        /// <summary>
        /// 本管基礎工の情報を作成する
        /// </summary>
        /// <param name="data">桝取本入力ViewModel</param>
        /// <returns></returns>
        private List<本管基礎工> 本管基礎工List作成(桝取本入力ViewModel data)
        {
            var List = new List<本管基礎工>();

            // Uses the same excavation-code gate as 本管基礎掘削List作成, so foundation work and
            // foundation excavation appear or vanish together.
            if (data.本管_基礎掘削CODE != CommonConst.本管_基礎掘削.あり.GetHashCode())
            {
                return List;
            }

            var 新設本管 = CacheDataStore.管List.Where(a => a.ID == data.本管_新設本管CODE).FirstOrDefault();
            // Only the new pipe is needed here; a missing existing pipe does not suppress these
            // rows as it does for excavation.
            if (新設本管 == null)
            {
                return List;
            }

            var 掘削幅 = data.本管_掘削幅.ConvertTo3DP_計算用();
            var 基礎厚 = 新設本管.基礎高Hmm.ConvertMMToM().ConvertTo3DP_計算用();
            var 新設管基礎控除量 = 新設本管.基礎控除量90度.ConvertTo3DP_計算用();
            var 本管補修延長 = data.本管_補修延長.ConvertTo3DP_計算用();
            // Same shape as the excavation volume but subtracting the new pipe's deduction. So
            // this quantity can differ from the excavation row when the two pipes' deductions
            // differ.
            var 根掘量 = 計算Util.体積計算((計算Util.体積計算(掘削幅, 基礎厚) - 新設管基礎控除量), 本管補修延長);

            #region 本管基礎工　管基礎工
            //共通計算式
            var 管基礎工_計算式_文字 = "（掘削幅×基礎厚－新設管基礎控除量）×補修延長";
            var 管基礎工_計算式_数式 = string.Format("（{0}×{1}－{2}）×{3}＝{4}", 掘削幅, 基礎厚, 新設管基礎控除量, 本管補修延長, 根掘量);

            // The foundation-type code is passed into the price lookup, so the chosen foundation
            // material decides the price of the same volume.
            var 管基礎工_単価 = 単価Util.単価情報の取得_本管基礎工(data.本管_単価区分CODE, data.本管_施工区分CODE, data.本管_基礎工タイプCODE);
            List.Add(new 本管基礎工()
            {
                Key = CommonConst.計算Key.本管基礎工_管基礎工,
                タイプ = "本管基礎工" + Environment.NewLine + "管基礎工",
                計算式_文字 = 管基礎工_計算式_文字,
                計算式_数式 = 管基礎工_計算式_数式,
                式 = 管基礎工_計算式_文字 + Environment.NewLine + 管基礎工_計算式_数式,
                計算値 = 根掘量.ConvertTo3DP_Str_計算用(),
                単位 = 管基礎工_単価.単位,
                単価 = 管基礎工_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(管基礎工_単価.CIVILコード),
                単価区分 = 単価区分判定(data.本管_単価区分CODE),
                施工区分 = 施工区分判定(data.本管_施工区分CODE),
                CIVILコード = 管基礎工_単価.CIVILコード,
            });

            // Only the improved-soil foundation type adds a transport row; its quantity equals the
            // foundation volume, as the formula text states.
            if (data.本管_基礎工タイプCODE == CommonConst.本管_基礎工タイプ.改良土.GetHashCode())
            {
                //共通計算式
                var 改良土運搬工_計算式_文字 = "改良土運搬工＝管基礎工";
                var 改良土運搬工_計算式_数式 = string.Empty;

                var 改良土運搬工_単価 = 単価Util.単価情報の取得_改良土運搬工(data.本管_単価区分CODE, data.本管_施工区分CODE, data.本管_発生土処分方法CODE);
                List.Add(new 本管基礎工()
                {
                    Key = CommonConst.計算Key.本管基礎工_改良土運搬工,
                    タイプ = "改良土運搬工",
                    計算式_文字 = 改良土運搬工_計算式_文字,
                    計算式_数式 = 改良土運搬工_計算式_数式,
                    式 = 改良土運搬工_計算式_文字 + Environment.NewLine + 改良土運搬工_計算式_数式,
                    計算値 = 根掘量.ConvertTo3DP_Str_計算用(),
                    単位 = 改良土運搬工_単価.単位,
                    単価 = 改良土運搬工_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(改良土運搬工_単価.CIVILコード),
                    単価区分 = 単価区分判定(data.本管_単価区分CODE),
                    施工区分 = 施工区分判定(data.本管_施工区分CODE),
                    CIVILコード = 改良土運搬工_単価.CIVILコード
                });
            }
            #endregion

            return List;
        }

        /// <summary>
        /// 本管布設工の情報を作成する
        /// </summary>
        /// <param name="data">桝取本入力ViewModel</param>
        /// <returns></returns>
        private List<本管布設工> 本管布設工List作成(桝取本入力ViewModel data)
        {
            var List = new List<本管布設工>();

            var 新設本管 = CacheDataStore.管List.Where(a => a.ID == data.本管_新設本管CODE).FirstOrDefault();
            // Laying quantity is the repair length itself, with no volume calculation.
            var 本管補修延長 = data.本管_補修延長.ConvertTo3DP_計算用();

            //共通計算式
            var 計算式_文字 = string.Format("管布設工＝本管補修延長＝{0}", 本管補修延長);
            var 計算式_数式 = string.Empty;

            // The price is keyed by the new-pipe code plus the unit-price category, so different
            // pipe types get different laying prices.
            var 本管布設工_単価 = 単価Util.単価情報の取得_本管布設工(data.本管_新設本管CODE, data.本管_単価区分CODE);
            List.Add(new 本管布設工()
            {
                Key = CommonConst.計算Key.本管布設,
                タイプ = "本管布設",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = 計算式_文字 + Environment.NewLine + 計算式_数式,
                計算値 = 本管補修延長.ConvertTo3DP_Str_計算用(),
                単位 = 本管布設工_単価.単位,
                単価 = 本管布設工_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(本管布設工_単価.CIVILコード),
                単価区分 = 単価区分判定(data.本管_単価区分CODE),
                施工区分 = 施工区分判定(data.本管_施工区分CODE),
                CIVILコード = 本管布設工_単価.CIVILコード
            });

            return List;
        }
        /// <summary>
        /// 材料の情報を作成する
        /// </summary>
        /// <param name="data">桝取本入力ViewModel</param>
        /// <returns></returns>
        private List<材料> 材料List作成(桝取本入力ViewModel data)
        {
            var List = new List<材料>();

            // Only the first section's relaid lateral list is read; CreateViewModel's empty-list
            // guard ensures index 0 exists.
            var 布設替取付管List = Deserialize布設替取付管(data.本管断面List[0].布設替取付管List);

            // Starts with the new main's material, then adds one entry per relaid lateral that
            // resolves to a PVC material.
            List<string> 材料Name = new List<string> { 新設本管_材料取得(data.本管_新設本管CODE) };
            材料Name.AddRange(布設替取付管_材料取得(布設替取付管List));
            // Blank codes are dropped and equal codes are grouped, so the count becomes the
            // quantity. E.g. entries A, B, B and an empty string give A with 1 and B with 2.
            foreach (var tuple in 材料Name.Where(a => string.IsNullOrWhiteSpace(a) == false).GroupBy(item => item).Select(group => new { CivilCd = group.Key, Count = group.Count() }))
            {
                // The grouped material value is used directly as the CIVIL code for the price
                // lookup.
                var 材料_単価 = 単価Util.単価情報の取得(tuple.CivilCd);

                // 単価名称 stays empty here because the price name is placed in 式 instead.
                List.Add(new 材料()
                {
                    Key = CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(材料_単価.CIVILコード),
                    計算値 = tuple.Count.ToString().StrConvertTo3DP_Str(),
                    単位 = 材料_単価.単位,
                    単価 = 材料_単価.単価コード,
                    単価名称 = string.Empty,
                    CIVILコード = 材料_単価.CIVILコード,
                    デフォルト材料単価フラグ = true,
                    デフォルト材料CIVILコード = 材料_単価.CIVILコード,
                });
            }

            return List;
        }

        private string 新設本管_材料取得(int 本管_新設本管CODE)
        {
            // -1 stands for no new main selected; the empty string returned is removed by the
            // blank filter in 材料List作成.
            if (本管_新設本管CODE == -1)
            {
                return string.Empty;
            }

            // First throws InvalidOperationException when no pipe has this ID, and nothing here
            // catches it.
            return CacheDataStore.管List.Where(a => a.ID.Equals(本管_新設本管CODE)).First().材料;
        }

        /// <summary>
        /// Maps each relaid lateral to a PVC pipe material of the same nominal diameter as the pipe
        /// its Id refers to.
        /// </summary>
        private List<string> 布設替取付管_材料取得(List<布設替取付管DataModel> 布設替取付管List)
        {
            var List = new List<string>();

            foreach (var item in 布設替取付管List)
            {
                try
                {
                    var 本管 = CacheDataStore.管List.Where(a => a.ID.Equals(item.Id)).First();

                    // Matches on type "塩ﾋﾞ" and equal 呼び径, taking the first such record, so the
                    // material comes from that PVC pipe rather than from the lateral's own pipe.
                    var 塩ビ管 = CacheDataStore.管List.Where(a => a.タイプ == "塩ﾋﾞ" && a.呼び径 == 本管.呼び径).First();
                    List.Add(塩ビ管.材料);
                }
                catch (Exception)
                {
                    // When either lookup finds nothing, First throws and the lateral is skipped,
                    // so it contributes no material to the count.
                    continue;
                }
            }

            return List;
        }
    }
}
