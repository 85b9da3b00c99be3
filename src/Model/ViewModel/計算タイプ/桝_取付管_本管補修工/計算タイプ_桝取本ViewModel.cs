namespace 精算システム_維持補修.Model.ViewModel.計算タイプ.桝_取付管_本管補修工
{
    /// <summary>
    /// 計算タイプ_桝取本ViewModel
    /// </summary>
    public class 計算タイプ_桝取本ViewModel
    {
        /// <summary>
        /// 備考(桝)
        /// </summary>
        public string 桝_備考 { get; set; }
        
        /// <summary>
        /// 備考(取付管)
        /// </summary>
        public string 取付管_備考 { get; set; }

        /// <summary>
        /// 備考(本管)
        /// </summary>
        public string 本管_備考 { get; set; }

        /// <summary>
        /// 分割数(桝)
        /// </summary>
        public string 桝_分割数 { get; set; }

        /// <summary>
        /// 分割数(取付管)
        /// </summary>
        public string 取付管_分割数 { get; set; }

        /// <summary>
        /// 分割数(本管)
        /// </summary>
        public string 本管_分割数 { get; set; }

    }
}
