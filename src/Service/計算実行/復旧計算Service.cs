/*
 * Builds a 復旧計算ViewModel from 桝取本入力ViewModel data. Serial numbers are adjusted across the 桝, 取付管
 * and 本管 section lists first. Sections that have a 舗装構成 are then split into a 仮復旧 group and a 即日復旧
 * group by 復旧タイプCODE. Each group goes to its own aggregating list builder, together with 桝_新設桝CODE
 * and 桝_掘削幅, while 材料List is built from the whole input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using Dapper;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 復旧計算Service : 計算BaseService
    {
        /// <summary>
        /// 画面データから計算データを作成する。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public 復旧計算ViewModel CreateViewModel(桝取本入力ViewModel data)
        {
            // This runs before any filtering and receives the full lists, including sections
            // without a 舗装構成, so both groups are built from the adjusted entries.
            断面の連番調整(data.桝断面List, data.取付管断面List, data.本管断面List);


            //仮復旧
            List<桝断面ViewModel> 仮復旧list_桝 = data.桝断面List.Where(a => a.舗装構成 != null).Where(a => !a.復旧タイプCODE.Equals(2)).ToList();
            List<取付管断面ViewModel> 仮復旧list_取 = data.取付管断面List.Where(a => a.舗装構成 != null).Where(a => !a.復旧タイプCODE.Equals(2)).ToList();
            List<本管断面ViewModel> 仮復旧list_本 = data.本管断面List.Where(a => a.舗装構成 != null).Where(a => !a.復旧タイプCODE.Equals(2)).ToList();
            // Sections without a pavement makeup fall into neither group; restoration type code 2
            // goes to one group and every other code to the other.
            //即日復旧（表層舗装）
            List<桝断面ViewModel> 即日復旧list_桝 = data.桝断面List.Where(a => a.舗装構成 != null).Where(a => a.復旧タイプCODE.Equals(2)).ToList();
            // In the code-2 group, 取付管 and 本管 sections whose 路面状況CODE is 街渠 are dropped and so
            // appear in neither list; 桝 sections get no such check.
            List<取付管断面ViewModel> 即日復旧list_取 = data.取付管断面List.Where(a => a.舗装構成 != null).Where(a => a.復旧タイプCODE.Equals(2)).Where(a => a.路面状況CODE != (int)CommonConst.取付管_路面状況.街渠).ToList();
            List<本管断面ViewModel> 即日復旧list_本 = data.本管断面List.Where(a => a.舗装構成 != null).Where(a => a.復旧タイプCODE.Equals(2)).Where(a => a.路面状況CODE != (int)CommonConst.本管_路面状況.街渠).ToList();


            //断面　ViewModel→Repositoryデータ
            復旧計算ViewModel model = new 復旧計算ViewModel()
            {
                仮復旧List = 仮復旧List作成_集計あり(仮復旧list_桝, 仮復旧list_取, 仮復旧list_本, data.桝_新設桝CODE, data.桝_掘削幅),
                即日復旧List = 即日復旧List作成_集計あり(即日復旧list_桝, 即日復旧list_取, 即日復旧list_本, data.桝_新設桝CODE, data.桝_掘削幅),
                材料List=材料List作成(data),
            };

            return model;
        }
    }
}
