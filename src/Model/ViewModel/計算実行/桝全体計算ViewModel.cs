/*
 * Holds the whole-run 桝 calculation rows for box installation, earth retaining and materials,
 * beside a raw cell grid. The constructor creates the three lists empty and leaves SheetData null.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
	/// <summary>
	///     桝全体単価計算パレットViewModel
	/// </summary>
	[Serializable]
	public class 桝全体計算ViewModel : BaseViewModel
	{
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝全体.桝設置工> 桝設置工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.山留工> 山留工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料> 材料List { get; set; }

		
		public object[,] SheetData { get; set; }

		/// <summary>
		/// Creating the lists here lets callers append rows without null checks.
		/// </summary>
		public 桝全体計算ViewModel()
		{
			桝設置工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝全体.桝設置工>();
			山留工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.山留工>();
			材料List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料>();
		}
	}
}
