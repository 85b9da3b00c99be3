/*
 * Lists entries as ID, office and name rows, and the list is null until assigned. The row's name
 * property is お客様サービス課長, while the edit model uses お客様サービス課長名.
 */
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.お客様サービス課長登録
{
    public class お客様サービス課長ListViewModel
    {
        public int ID { get; set; }
        public string 下水道事務所 { get; set; }
        public string お客様サービス課長 { get; set; }
    }
    public class お客様サービス課長登録ViewModel
    {
        public List<お客様サービス課長ListViewModel> お客様サービス課長List { get; set; }
    }
}
