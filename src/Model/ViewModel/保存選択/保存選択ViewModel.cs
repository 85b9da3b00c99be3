/*
 * Carries a single value, 保存先フォルダ名, on top of BaseViewModel.
 */
namespace 精算システム_維持補修.Model.ViewModel.保存選択
{
    public class 保存選択ViewModel : BaseViewModel
    {
        public string 保存先フォルダ名 { get; set; }


    }


}
