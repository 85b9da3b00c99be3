/*
 * Runs the whole-survey step. It computes the average excavation depth over all sections, then
 * builds the 山留工 rows from the sections and the survey's 山留タイプ, 単価区分 and 施工区分 codes.
 */
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査全体の計算処理：断面の平均掘削深と山留工。材料は計算では作らず、画面で追加したものだけになる
    /// </summary>
    public class 陥没調査_全体計算Service : Service.計算実行.計算BaseService
    {
        public 陥没調査全体計算ViewModel CreateViewModel(陥没調査入力DataModel data)
        {
            var viewModel = new 陥没調査全体計算ViewModel();

            // 断面がなければ計算しない
            if (!data.断面List.Any())
            {
                // With no sections, the average depth is not computed and the view model returns
                // with 山留工List left as its constructor made it.
                return viewModel;
            }

            //共通-平均掘削深（断面の計算諸元はこの結果を使う）
            平均掘削深の計算(data.断面List);

            //山留工
            viewModel.山留工List = 山留工List作成(data.断面List, data.陥没調査_山留タイプCODE, data.陥没調査_単価区分CODE, data.陥没調査_施工区分CODE);

            return viewModel;
        }
    }
}
