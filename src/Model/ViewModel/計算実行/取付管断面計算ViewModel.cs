/*
 * Holds the inputs and typed result rows for one 取付管 cross-section calculation: the section's
 * 取付管断面ID and road-surface state, 計算諸元List of shared parameters, and one List per work item such
 * as excavation, paving cuts, backfill or restoration. There is no constructor, so every list and
 * SheetData start null and must be assigned before rows are added.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
	/// <summary>
	///     管路頭部工事単価計算パレットViewModel
	/// </summary>
	[Serializable]
	public class 取付管断面計算ViewModel : BaseViewModel
	{
		public string 取付管断面ID { get; set; }
		public CommonConst.取付管_路面状況 路面状況 { get; set; }

		public object[,] SheetData { get; set; }


		/// <summary>
		/// Shared calculation parameters, kept apart from the per-work-item row lists that follow.
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List { get; set; }


		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.L形側溝設置工> L形側溝設置工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.アスコン等処分工> アスコン等処分工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.コンクリートこわし工> コンクリートこわし工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝接続工> 桝接続工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削> 掘削工_路床掘削List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.復旧> 復旧List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> 舗装版切断工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工> 舗装版破砕工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工> 埋戻工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.客土埋戻工> 客土埋戻工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.客土掘削工> 客土掘削工List { get; set; }

	}
}
