/*
 * Validation always returns an empty string. Correction removes every non-digit character from the
 * nine date text fields (start, completion and appointment notice, each as year, month and day)
 * and returns the same view model instance.
 */
using 精算システム_維持補修.Model.ViewModel.工事情報;

namespace 精算システム_維持補修.Validation.工事情報
{
    public class 工事情報Validation : BaseValidation
    {
        public static string Validation(工事情報ViewModel viewModel)
        {

            return "";
        }

        public static 工事情報ViewModel Correction(工事情報ViewModel viewModel)
        {

            // The fields are changed in place, so the caller's object is modified as well as
            // returned.
            viewModel.工期_着手_令和年 = IntOnlyValidation(viewModel.工期_着手_令和年);
            viewModel.工期_着手_月 = IntOnlyValidation(viewModel.工期_着手_月);
            viewModel.工期_着手_日 = IntOnlyValidation(viewModel.工期_着手_日);
            viewModel.工期_完了_令和年 = IntOnlyValidation(viewModel.工期_完了_令和年);
            viewModel.工期_完了_月 = IntOnlyValidation(viewModel.工期_完了_月);
            viewModel.工期_完了_日 = IntOnlyValidation(viewModel.工期_完了_日);
            viewModel.選任届_令和年 = IntOnlyValidation(viewModel.選任届_令和年);
            viewModel.選任届_月 = IntOnlyValidation(viewModel.選任届_月);
            viewModel.選任届_日 = IntOnlyValidation(viewModel.選任届_日);

            return viewModel;
        }
    }
}
