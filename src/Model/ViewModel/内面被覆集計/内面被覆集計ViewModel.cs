using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.内面被覆集計
{
    /// <summary>
    /// 内面被覆集計ViewModelコンテンツアイテム
    /// </summary>
    public class 内面被覆集計DataModel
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
        /// 単価名称
        /// </summary>
        public string 単価名称 { get; set; }

        /// <summary>
        /// 本管形成工法
        /// </summary>
        public string 本管形成工法_数量 { get; set; }

        /// <summary>
        /// 本管止水工法
        /// </summary>
        public string 本管止水工法_数量 { get; set; }

        /// <summary>
        /// 取付管反転工法
        /// </summary>
        public string 取付管反転工法_数量 { get; set; }

        /// <summary>
        /// 緊昼
        /// </summary>
        public string 緊昼_数量 { get; set; }

        /// <summary>
        /// 緊夜
        /// </summary>
        public string 緊夜_数量 { get; set; }

        /// <summary>
        /// 迅昼
        /// </summary>
        public string 迅昼_数量 { get; set; }

        /// <summary>
        /// 迅夜
        /// </summary>
        public string 迅夜_数量 { get; set; }

        /// <summary>
        /// 合計
        /// </summary>
        public string 合計 { get; set; }

        /// <summary>
        /// 工法集計くくり
        /// </summary>
        public List<string> 工法 { get; set; }

        /// <summary>
        /// 単価区分集計くくり
        /// </summary>
        public List<string> 区分 { get; set; }

        /// <summary>
        /// 単価区分
        /// </summary>
        public string 単価区分 { get; set; }

        /// <summary>
        /// 施工区分
        /// </summary>
        public string 施工区分 { get; set; }

        /// <summary>
        /// CIVILコード
        /// </summary>
        public string CIVILコード { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public List<string> 数量 { get; set; }
    }
    /// <summary>
    /// 内面被覆集計画面のViewModel
    /// </summary>
    [Serializable]
    public class 内面被覆集計ViewModel : BaseViewModel
    {
        /// <summary>
        /// 内面被覆表示用のデータ
        /// </summary>
        public List<内面被覆集計DataModel> 集計DataModelList { get; set; }
    }
}
