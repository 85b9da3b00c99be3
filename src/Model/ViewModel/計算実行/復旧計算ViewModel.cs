/*
 * Holds temporary and same-day restoration rows, materials and a raw cell grid. It has no base
 * class and no constructor, so every list starts null.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
	[Serializable]
	public class 復旧計算ViewModel
	{
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧.仮復旧> 仮復旧List { get; set; }
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧.即日復旧> 即日復旧List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料> 材料List { get; set; }

		public object[,] SheetData { get; set; }
	}
}
