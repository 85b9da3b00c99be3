/*
 * Pairs an integer Id with a length kept as unparsed text.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
	public class 布設替取付管DataModel
	{
		public int Id { get; set; }
		public string Length { get; set; }
	}
}
