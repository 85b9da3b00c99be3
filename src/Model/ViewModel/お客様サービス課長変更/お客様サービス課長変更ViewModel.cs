/*
 * Carries an ID and a name for editing one entry, on top of BaseViewModel.
 */
namespace 精算システム_維持補修.Model.ViewModel.お客様サービス課長変更
{
    public class お客様サービス課長変更ViewModel : BaseViewModel
    {
        public int ID { get; set; }
        public string お客様サービス課長名 { get; set; }
    }
}
