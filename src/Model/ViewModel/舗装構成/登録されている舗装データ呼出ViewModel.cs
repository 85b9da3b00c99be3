using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.舗装構成
{
    /// <summary>
    /// State of Form04: the districts offered, the one chosen and its registered setups.
    /// </summary>
    public class 登録されている舗装データ呼出ViewModel
    {
        public Dictionary<string, string> 地区リスト { get; set; } = new Dictionary<string, string>();
        public string 選択地区名 { get; set; }
        public List<舗装データListViewModel> 舗装データList { get; set; } = new List<舗装データListViewModel>();
    }
}
