/*
 * Holds the typed result rows of one whole-run 本管 calculation, one List per work item, beside a
 * raw two-dimensional cell grid. The constructor creates all seven lists empty so rows can be
 * added at once. SheetData stays null until assigned.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
	/// <summary>
	///     管渠計算パレットViewModel
	/// </summary>
	[Serializable]
	public class 本管全体計算ViewModel : BaseViewModel
	{


		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管補修延長> 本管補修延長List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.既設本管Coこわし> 既設本管CoこわしList { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管基礎掘削> 本管基礎掘削List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管基礎工> 本管基礎工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管布設工> 本管布設工List { get; set; }

		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.山留工> 山留工List { get; set; }


		public List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料> 材料List { get; set; }

		
		public object[,] SheetData { get; set; }

		/// <summary>
		/// The lists are created here rather than on first use, so code that iterates them sees
		/// zero rows instead of a null reference when a work item produced nothing.
		/// </summary>
		public 本管全体計算ViewModel()
		{


			this.本管補修延長List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管補修延長>();

			this.既設本管CoこわしList = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.既設本管Coこわし>();

			this.本管基礎掘削List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管基礎掘削>();

			this.本管基礎工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管基礎工>();

			this.本管布設工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体.本管布設工>();

			this.山留工List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.山留工>();

			this.材料List = new List<精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料>();
		}
	}
}
