namespace 精算システム_維持補修.Model.ViewModel.計算タイプ
{
    /// <summary>
    /// 箇所数_備考_分割数DataGridViewModel
    /// </summary>
    public class 箇所数_備考_分割数DataGridViewModel
    {
        /// <summary>
        /// 備考
        /// </summary>
        public string 備考 { get; set; }

        /// <summary>
        /// 分割数
        /// </summary>
        public int 分割数 { get; set; }
    }
}
