namespace 精算システム_維持補修.Model.ViewModel.舗装構成
{
    /// <summary>
    /// One registered pavement setup as Form04 lists it; ID is 舗装構成EntityDataModel.ID.
    /// </summary>
    public class 舗装データListViewModel
    {
        public int ID { get; set; }
        public string 地区名 { get; set; }
        public string 名称 { get; set; }
        public string 識別番号 { get; set; }
        /// <summary>
        /// 識別番号 with the sidewalk/roadway mark, e.g. "12A3:車".
        /// </summary>
        public string 識別番号_歩車道区分 { get; set; }
    }
}
