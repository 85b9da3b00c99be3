/*
 * Adds 単価 and 金額 text columns to the row fields inherited from 集計表作成DataModel.
 */
using 精算システム_維持補修.Model.ViewModel.集計表作成;

namespace 精算システム_維持補修.Model.ExcelModel.入力画面.完了届
{
    public class 完了届内訳書ExcelDataModel : 集計表作成DataModel
    {
        public string 単価 { get; set; }
        public string 金額 { get; set; }
    }
}
