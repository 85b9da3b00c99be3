/*
 * Groups the typed result rows of one whole-run 取付管 calculation, one List per work-item type, next
 * to a raw two-dimensional cell grid in SheetData. The constructor creates all six lists empty, so
 * code filling the model can call Add without null checks. SheetData is left null until something
 * assigns it.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
	/// <summary>
	///     取付管全体単価計算パレットViewModel
	/// </summary>
	[Serializable]
	public class 取付管全体計算ViewModel : BaseViewModel
	{
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体.取付管占有延長> 取付管占有延長List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体.取付管布設工> 取付管布設工List { get; set; }
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体.既設取付管Coこわし> 既設取付管CoこわしList { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.山留工> 山留工List { get; set; }
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝接続工> 桝接続工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料> 材料List { get; set; }

		/// <summary>
		/// Typed as object[,] so cells of different kinds can share one rectangular grid, addressed
		/// as [row, column].
		/// </summary>
		public object[,] SheetData { get; set; }

		public 取付管全体計算ViewModel()
		{
			取付管占有延長List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体.取付管占有延長>();
			取付管布設工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体.取付管布設工>();
			既設取付管CoこわしList = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体.既設取付管Coこわし>();
			山留工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.山留工>();
			桝接続工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝接続工>();
			材料List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料>();
		}
	}
}
