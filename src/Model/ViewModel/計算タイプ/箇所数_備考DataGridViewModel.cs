namespace 精算システム_維持補修.Model.ViewModel.計算タイプ
{
    /// <summary>
    /// 箇所数_備考DataGridViewModel
    /// </summary>
    public class 箇所数_備考DataGridViewModel
    {
        /// <summary>
        /// 備考
        /// </summary>
        public string 備考 { get; set; }
    }
}
