/*
 * Holds the inputs and typed result rows for one 桝 cross-section calculation: the section ID and
 * road-surface state, a list of shared parameters, and one List per work item from excavation and
 * paving cuts through backfill, pipe laying, box demolition and box foundation. Each list gets an
 * empty instance from its property initializer, so a newly constructed model exposes no null list
 * and rows can be appended directly. SheetData has no initializer and starts null. Unlike the 取付管,
 * 本管 and 桝全体 models, this class does not derive from BaseViewModel.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
	/// <summary>
	///     桝単価計算パレットViewModel
	/// </summary>
	[Serializable]
	public class 桝断面計算ViewModel
	{
		/// <summary>
		/// String key of the cross-section these rows were computed for. It is null until assigned.
		/// </summary>
		public string 桝断面ID { get; set; }

		/// <summary>
		/// Typed as CommonConst.桝_路面状況, a type distinct from the 路面状況 types used by the 取付管 and 本管
		/// section models.
		/// </summary>
		public CommonConst.桝_路面状況 路面状況 { get; set; }

		
		/// <summary>
		/// Raw two-dimensional grid kept beside the typed lists, indexed [row, column].
		/// </summary>
		public object[,] SheetData { get; set; }


		/// <summary>
		///     [Row:共通諸元]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.計算諸元>();

		/// <summary>
		///     [Row:桝接続工]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝接続工> 桝接続工List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝接続工>();

		/// <summary>
		///     [Row:掘削工 路盤掘削(砕石) 掘削]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石>();

		/// <summary>
		///     [Row:掘削工 路盤掘削(遮断砂) 掘削]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_遮断砂>();

		/// <summary>
		///     [Row:掘削工 路床掘削 掘削]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削> 掘削工_路床掘削List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削>();

		/// <summary>
		///     [Row:復旧工 復旧]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.復旧> 復旧List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.復旧>();

		/// <summary>
		///     [Row:舗装版切断工 舗装版切断工]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> 舗装版切断工List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工>();

		/// <summary>
		///     [Row:舗装版切断工 舗装版切断工_斜め切断]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断>();

		/// <summary>
		///     [Row:舗装版破砕工 舗装版破砕工]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工> 舗装版破砕工List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工>();

		/// <summary>
		///     [Row:埋戻工 埋戻工]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工> 埋戻工List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.埋戻工>();

		/// <summary>
		///     [Row:管布設工 管布設]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.管布設> 管布設List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.管布設>();

		/// <summary>
		///     [Row:撤去工 管撤去]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.桝こわし> 桝こわしList { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.桝こわし>();

		/// <summary>
		///     [Row:桝設置工 桝設置工]
		/// </summary>
		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.桝基礎工> 桝基礎工List { get; set; } = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面.桝基礎工>();
	}
}
