using System;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査計算実行
{
    /// <summary>
    /// 陥没調査計算実行DataModel
    /// </summary>
    [Serializable]
    public class 陥没調査計算実行DataModel
    {
        /// <summary>
        /// 陥没調査ID
        /// </summary>
        public string 陥没調査ID { get; set; }

        /// <summary>
        /// 全体計算ViewModel
        /// </summary>
        public 陥没調査全体計算ViewModel 全体計算 { get; set; }

        /// <summary>
        /// 断面計算 ViewModel
        /// </summary>
        public System.Collections.Generic.List<陥没調査断面計算ViewModel> 断面計算 { get; set; }
    }
}
