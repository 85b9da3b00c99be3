using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.桝上部集計
{
    /// <summary>
    /// 桝上部集計ViewModelコンテンツアイテム
    /// </summary>
    public class 桝上部集計DataModel
    {
        /// <summary>
        /// 単価コード
        /// </summary>
        public string 単価コード { get; set; }

        /// <summary>
        /// 工種
        /// </summary>
        public string 工種 { get; set; }

        /// <summary>
        /// 形状
        /// </summary>
        public string 形状 { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string 単位 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public List<string> 数量 { get; set; }

        /// <summary>
        /// 単価区分  
        /// </summary>
        public string 単価区分 { get; set; }

        /// <summary>
        /// 施工区分
        /// </summary>
        public string 施工区分 { get; set; }
    }

    /// <summary>
    /// 桝上部集計画面のViewModel
    /// </summary>
    public class 桝上部集計ViewModel : BaseViewModel
    {
        /// <summary>
        /// 桝上部表示用のデータ
        /// </summary>
        public List<桝上部集計DataModel> 集計DataModelList { get; set; }
    }
}
