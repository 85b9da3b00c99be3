/*
 * Builds the material rows for a manhole-repair excavation calculation and picks a pavement
 * structure for a restoration type. The material list takes one of two fixed sets of four CIVIL
 * codes, chosen by whether the work section is daytime, and looks up each code's name, unit and
 * price code through 単価Util. It then appends three fixed disposal-cost codes. The pavement method
 * maps codes 0 to 15 onto the view model's pavement properties. The two methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    /// <summary>
    /// 人孔補修工開削計算実行のサービスクラス。
    /// </summary>
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {
        #region privateメソッド
        /// <summary>
        /// 材料リストの作成
        /// </summary>
        /// <param name="item">工事入力データ</param>
        /// <returns>材料リスト</returns>
        private List<Model.ViewModel.計算実行.タイプ.材料> 材料List作成(人孔補修工開削入力DataModel item)
        {
            // Rows keep insertion order: the four cutting and haulage rows come first, then the
            // three disposal rows.
            List<Model.ViewModel.計算実行.タイプ.材料> 材料List = new List<Model.ViewModel.計算実行.タイプ.材料>();

            //「路面切削・殻運搬・処分（コンクリート）」
            List<string> path = new List<string> 
            { 
                "CIVIL-02-001",     //急速
                "CIVIL-02-003",     //（迅速・緊急）
                "CIVIL-02-007",     //（ﾛｰﾄﾞｶｯﾀｰ）急速
                "CIVIL-02-009"      //（ﾛｰﾄﾞｶｯﾀｰ）（迅速・緊急）
            };

            List<string> path1 = new List<string>
            {
                "CIVIL-02-002",     //急速
                "CIVIL-02-004" ,    //（迅速・緊急）
                "CIVIL-02-008",     //（ﾛｰﾄﾞｶｯﾀｰ）急速
                "CIVIL-02-010"      //（ﾛｰﾄﾞｶｯﾀｰ）（迅速・緊急）
            };

            List<string> civilcode = new List<string>();

            // Only the daytime code selects path; every other 施工区分CODE value falls through to
            // path1.
            if (item.施工区分CODE == (int)CommonConst.施工区分.昼間) 
            {
                civilcode = path;

            }
            else
            {
                civilcode = path1;

            }

            foreach(var code in civilcode)
            {
                // The name and unit are looked up from the CIVILコード carried by the returned price
                // data rather than from the loop's code string.
                var 単価data = Util.単価Util.単価情報の取得(code);
                string 名称 = 単価Util.単価名称の取得(単価data.CIVILコード);

                // 単価区分 depends on the looked-up name: any name containing 緊急 is classed as
                // emergency work, even one that also contains 迅速. Every other name is classed as
                // quick-response work.
                材料List.Add(new Model.ViewModel.計算実行.タイプ.材料()
                {
                    Key = 精算システム_維持補修.Const.CommonConst.計算Key.材料,
                    式 = 名称,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単価区分 = 名称.Contains("緊急") ? 単価区分判定((int)CommonConst.単価区分.緊急工事) : 単価区分判定((int)CommonConst.単価区分.迅速工事),
                    単位 = 単価Util.単位の取得(単価data.CIVILコード),
                    単価 = 単価data.単価コード,
                    CIVILコード = 単価data.CIVILコード,
                });

            }

            //処分費（天然ガラ・再生クラッシャラン）
            List<string> 転積み処分費 = new List<string>();

            // These three codes are added whatever the work section is. Their rows leave 施工区分 and
            // 単価区分 unset.
            転積み処分費.Add("CIVIL-03-189");
            転積み処分費.Add("CIVIL-03-190");
            転積み処分費.Add("CIVIL-03-191");

            foreach (var code in 転積み処分費)
            {
                var 単価data = Util.単価Util.単価情報の取得(code);

                材料List.Add(new Model.ViewModel.計算実行.タイプ.材料()
                {
                    Key = 精算システム_維持補修.Const.CommonConst.計算Key.材料,
                    式 = 単価Util.単価名称の取得(単価data.CIVILコード),
                    単位 = 単価Util.単位の取得(単価data.CIVILコード),
                    単価 = 単価data.単価コード,
                    CIVILコード = 単価data.CIVILコード,
                });
            }

            return 材料List;
        }

        /// <summary>
        /// 復旧タイプ別舗装データの取得。
        /// </summary>
        /// <param name="vm">舗装構成ビューモデル。</param>
        /// <param name="復旧タイプコード">復旧タイプコード。</param>
        /// <returns>舗装構成データモデル。</returns>
        public Model.ViewModel.舗装構成.舗装構成DataModel 復旧タイプ別_舗装データの取得(舗装構成ViewModel vm, int 復旧タイプコード)
        {
            // Several codes share a structure: 0, 3, 5, 8, 11 and 14 give temporary restoration
            // without the base laid first; 1, 4, 6, 9, 12 and 15 give temporary restoration with
            // the base laid first; 2 and 10 give permanent restoration; 7 and 13 give contracted
            // restoration.
            switch (復旧タイプコード)
            {
                case 0:
                    return vm.舗装構成_仮復旧_路盤先行なし;

                case 1:
                    return vm.舗装構成_仮復旧_路盤先行あり;

                case 2:
                    return vm.舗装構成_本復旧;

                case 3:
                    return vm.舗装構成_仮復旧_路盤先行なし;

                case 4:
                    return vm.舗装構成_仮復旧_路盤先行あり;

                case 5:
                    return vm.舗装構成_仮復旧_路盤先行なし;

                case 6:
                    return vm.舗装構成_仮復旧_路盤先行あり;

                case 7:
                    return vm.舗装構成_委託復旧;

                case 8:
                    return vm.舗装構成_仮復旧_路盤先行なし;

                case 9:
                    return vm.舗装構成_仮復旧_路盤先行あり;

                case 10:
                    return vm.舗装構成_本復旧;

                case 11:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 12:
                    return vm.舗装構成_仮復旧_路盤先行あり;

                case 13:
                    return vm.舗装構成_委託復旧;

                case 14:
                    return vm.舗装構成_仮復旧_路盤先行なし;

                case 15:
                    return vm.舗装構成_仮復旧_路盤先行あり;

                // Any code outside 0 to 15, including a negative one, falls back to temporary
                // restoration without the base laid first rather than throwing.
                default:
                    return vm.舗装構成_仮復旧_路盤先行なし;
            }

        }
        #endregion
    }
}
