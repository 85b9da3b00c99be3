using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;

namespace 精算システム_維持補修.Model.ViewModel.舗装構成
{
    /// <summary>
    /// A pavement setup as the screens hold it: the header of 舗装構成EntityDataModel and its five
    /// detail rows, one DataModel per 種別CODE (0 本復旧, 1 仮復旧 路盤先行なし, 2 仮復旧 路盤先行あり,
    /// 3 委託復旧, 4 現況舗装).
    /// </summary>
    [Serializable]
    public class 舗装構成ViewModel
    {
        public int Index { get; set; }
        /// <summary>
        /// Kind of section the setup belongs to (0 桝, 1 取付管, 2 本管, 4 陥没調査 and others).
        /// </summary>
        public int Type { get; set; }
        public int 施工区分CODE { get; set; }
        public string 地区名 { get; set; }
        public bool 歩車道区分_歩道 { get; set; }
        public bool 歩車道区分_車道 { get; set; }
        public string 舗装名称 { get; set; }
        public string 舗装識別番号 { get; set; }
        /// <summary>
        /// True when the setup was saved with 今回データに保存 on Form15.
        /// </summary>
        public bool 舗装構成_今回データフラグ { get; set; }
        public 舗装構成DataModel 舗装構成_本復旧 { get; set; } = new 舗装構成DataModel();
        public 舗装構成DataModel 舗装構成_仮復旧_路盤先行なし { get; set; } = new 舗装構成DataModel();
        public 舗装構成DataModel 舗装構成_仮復旧_路盤先行あり { get; set; } = new 舗装構成DataModel();
        public 舗装構成DataModel 舗装構成_委託復旧 { get; set; } = new 舗装構成DataModel();
        public 舗装構成DataModel 舗装構成_現況舗装 { get; set; } = new 舗装構成DataModel();

        public 舗装構成ViewModel()
        {
        }

        /// <summary>
        /// Builds the setup saved with a job (工事データ): the header row and its detail rows, matched
        /// on 種別CODE as 舗装構成Service.CreateViewModel does; a missing row leaves an empty DataModel.
        /// </summary>
        public 舗装構成ViewModel(int type, 桝取本_舗装構成EntityDataModel edm, List<桝取本_舗装構成詳細EntityDataModel> 詳細List)
        {
            Type = type;
            地区名 = edm.地区名;
            歩車道区分_歩道 = edm.歩車道区分 == 0;
            歩車道区分_車道 = edm.歩車道区分 == 1;
            舗装名称 = edm.舗装名称;
            舗装識別番号 = edm.識別番号;
            舗装構成_本復旧 = ConvertToDataModel(詳細List.FirstOrDefault(a => a.種別CODE.Equals(0)));
            舗装構成_仮復旧_路盤先行なし = ConvertToDataModel(詳細List.FirstOrDefault(a => a.種別CODE.Equals(1)));
            舗装構成_仮復旧_路盤先行あり = ConvertToDataModel(詳細List.FirstOrDefault(a => a.種別CODE.Equals(2)));
            舗装構成_委託復旧 = ConvertToDataModel(詳細List.FirstOrDefault(a => a.種別CODE.Equals(3)));
            舗装構成_現況舗装 = ConvertToDataModel(詳細List.FirstOrDefault(a => a.種別CODE.Equals(4)));
        }

        private static 舗装構成DataModel ConvertToDataModel(舗装構成詳細EntityDataModel edm)
        {
            var dm = new 舗装構成DataModel();
            if (edm == null) { return dm; }
            // The DataModel has the detail row's layer columns under the same names.
            foreach (var p in typeof(舗装構成DataModel).GetProperties())
            {
                p.SetValue(dm, typeof(舗装構成詳細EntityDataModel).GetProperty(p.Name).GetValue(edm));
            }
            return dm;
        }
    }
}
