/*
 * Carries a single Password string on top of BaseViewModel.
 */
namespace 精算システム_維持補修.Model.ViewModel.パスワード入力
{
    public class パスワード入力ViewModel : BaseViewModel
    {
        public string Password { get; set; }
    }
}
