namespace 精算システム_維持補修.Model.ViewModel.桝取本入力
{
    /// <summary>
    /// 入力画面のViewModelであることを示す
    /// </summary>
    public interface IBaseInputViewModel
    {
    }
}
