/*
 * Carries the chosen pattern index, name and edited title to the add service.
 */
namespace 精算システム_維持補修.Model.ViewModel.維補計算パターンの追加
{
    public class 維補計算パターンの追加ViewModel : BaseViewModel
    {
        /// <summary>
        /// パターン番号（0～5）
        /// </summary>
        public int パターン { get; set; }

        public string パターン名 { get; set; }

        public string タイトル { get; set; }
    }
}
