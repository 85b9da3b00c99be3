/*
 * Builds the tally view model for collapse surveys (陥没調査) from sheet grids held in the calculation
 * results. CreateViewModel calls 集計, which sums each 全体計算, 断面計算 and 復旧計算 sheet by the key (単価コード,
 * 単価区分, 施工区分) and turns those sums into display rows. Each survey gets its own row list, keyed by
 * 陥没調査ID, whose 数量 holds the overall value, one value per section and a row total. The combined
 * list then takes each survey's row total, adds the 復旧 value and a grand total. AdjustData is a
 * separate pass that blanks all-"0" survey rows and drops combined rows whose quantities convert
 * to zero.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;
using 精算システム_維持補修.Model.ViewModel.陥没調査集計;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using System.Linq;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Util;

#nullable enable

namespace 精算システム_維持補修.Service.陥没調査集計
{
	public class 陥没調査集計Service : BaseService
	{
		public 陥没調査集計ViewModel CreateViewModel(入力ListViewModel data)
		{
			陥没調査集計ViewModel vm = new();

			// With no calculation result there is nothing to tally, so a fresh model with two
			// empty, non-null lists is returned instead of vm.
			if (data.陥没調査入力.計算実行vm == null)
			{
				return new 陥没調査集計ViewModel
				{
					断面集計DataModelList = new(),
					合計集計DataModelList =new()
				};
			}

			集計(data, vm);

			return vm;
		}

		/// <summary>
		/// Cleans a model produced by CreateViewModel in place and returns the same instance.
		/// Survey rows are matched on the literal string "0", while combined rows are matched after
		/// ConvertToDecimal, so a combined row whose entries are all zero-valued is removed.
		/// </summary>
		public 陥没調査集計ViewModel AdjustData(陥没調査集計ViewModel vm)
		{
			//断面ごとに見た場合、数量がすべて単価コードしかついていない行が存在することがある
			//数量を削除する
			vm.断面集計DataModelList.SelectMany(kvp => kvp.Value)
												.Where(a => a.数量.All(x => x == "0"))
												.ToList()
												.ForEach(a =>
												{
													// Each entry is replaced by an empty string rather
													// than removed, keeping the list length so the row
													// still has one entry per column.
													a.数量 = a.数量.Select(_ => string.Empty).ToList();
												});

			//断面ごとに見た場合、すべて０の行が存在することがある
			//その行を削除する
			foreach (var x in vm.断面集計DataModelList)
			{
				x.Value.RemoveAll(a => a.数量.All(x => x == "0"));
			}
			//全体集計（真ん中）で抜けているかどうか
			vm.合計集計DataModelList.RemoveAll(a => a.数量.All(b => b.ConvertToDecimal() == 0));

			return vm;
		}

		#region 集計

		/// <summary>
		/// Fills vm in two stages: per-survey rows first, then the combined rows, which read the
		/// last 数量 entry of those per-survey rows, so the per-survey dictionary must be assigned
		/// before 合計集計 runs.
		/// </summary>
		private void 集計(入力ListViewModel data, 陥没調査集計ViewModel vm)
		{
			Dictionary<string, List<陥没調査集計DataModel>> 断面集計DataModelList = new();

			//計算結果リストの数だけ集計処理
			HashSet<(string, string, string)> 断面tallyKeyList = new();
			foreach ((var item, int index) in data.陥没調査入力.計算実行vm.計算DataModelList.Select((value, index) => (value, index)))
			{
				var 全体集計data = 全体集計(item.全体計算);
				var 断面集計data = 断面集計(item.断面計算);
				// Keys come from both the overall and section sums and are sorted by 単価コード; a key
				// present in only one source still gets a row, with blanks in the other columns.
				var 陥没調査KeyLst = KeyList作成(全体集計data, 断面集計data).OrderBy(a => a.Item1).ToHashSet();
				var 集計DataModelList = 陥没調査集計(全体集計data, 断面集計data, 陥没調査KeyLst);
				断面tallyKeyList.UnionWith(陥没調査KeyLst);
				// Dictionary.Add throws if two calculation results share a 陥没調査ID.
				断面集計DataModelList.Add(item.陥没調査ID, 集計DataModelList);
			}

			//最終削岩数量リスト
			Dictionary<(string, string, string), decimal> 復旧集計data = 復旧集計(data.陥没調査入力.計算実行vm.復旧計算DataModel);

			//中のForeachを合計
			HashSet<(string, string, string)> 合計KeyLst = new();
			foreach (KeyValuePair<(string, string, string), decimal> item in 復旧集計data)
			{
				合計KeyLst.Add(item.Key);
			}

			// Combined keys are every survey key plus every 復旧 key; keys with a null 単価コード are
			// dropped and the rest are sorted by code before being deduplicated.
			HashSet<(string, string, string)> 合計CHKList = 断面tallyKeyList.Concat(合計KeyLst).Where(a => a.Item1 != null).OrderBy(a => a.Item1).ToHashSet();

			vm.断面集計DataModelList = 断面集計DataModelList;
			vm.合計集計DataModelList = 合計集計(vm.断面集計DataModelList, 復旧集計data, 合計CHKList);
		}

		/// <summary>
		/// 全体集計 と 断面集計の結果Dataを使って単価コード,単価区分,施工区分の一式を作る
		/// </summary>
		/// <param name="全体集計"></param>
		/// <param name="断面集計data"></param>
		/// <returns></returns>
		private HashSet<(string, string, string)> KeyList作成(Dictionary<(string, string, string), decimal> 全体集計, Dictionary<int, Dictionary<(string, string, string), decimal>> 断面集計data)
		{
			// Starts from the keys of every section dictionary and adds the overall keys; the
			// HashSet removes keys that appear in several places.
			HashSet<(string, string, string)> CHKList = new(断面集計data.Values.SelectMany(x => x.Keys));

			foreach (var x in 全体集計)
			{
				CHKList.Add(x.Key);
			}

			return CHKList;
		}

		/// <summary>
		/// 陥没調査　集計
		/// </summary>
		/// <param name="data"></param>
		/// <returns>Dictionary<(単価コード, 単価区分, 施工区分)、(単位,数量)></returns>
		private Dictionary<(string, string, string), decimal> 全体集計(陥没調査全体計算ViewModel data)
		{
			var sheetData = data.SheetData;

			// Each sheet row is read by column: 7 is 単価コード, 5 is 単価区分, 6 is 施工区分, and the value is
			// column 3 unless it is blank, in which case column 2 is used. Rows without a code are
			// skipped and rows sharing the three keys are summed; for example, two rows of 1.2 and
			// 0.3 for the same key give 1.5.
			var temp = ArrayConvertToList(sheetData)
				.Where(x => x[7] != null)
				.Select(x => new { 単価コード = x[7].ConvertToString(), 単価区分 = x[5].ConvertToString(), 施工区分 = x[6].ConvertToString(), 値 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal() })
				.Where(x => x.単価コード != null)
				.GroupBy(z => new { 単価コード = z.単価コード, 単価区分 = z.単価区分, 施工区分 = z.施工区分 })
				.Select(g => new
				{
					単価コード = g.Key.単価コード.ConvertToString(),
					単価区分 = g.Key.単価区分.ConvertToString(),
					施工区分 = g.Key.施工区分.ConvertToString(),
					合計値 = g.Aggregate(0.0m, (sum, p) => sum + p.値)
				})
				.ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);

			return temp;
		}

		/// <summary>
		/// Applies the same column mapping as 全体集計 to each section sheet and stores each result
		/// under the section's position in dataList (0, 1, 2, …), which 陥没調査集計 relies on when it
		/// looks sections up by index.
		/// </summary>
		private Dictionary<int, Dictionary<(string, string, string), decimal>> 断面集計(List<陥没調査断面計算ViewModel> dataList)
		{
			Dictionary<int, Dictionary<(string, string, string), decimal>> 断面集計data = new();
			var list = dataList.Select(a => a.SheetData).ToList();

			foreach (var item in list.Select((value, index) => (value, index)))
			{
				var data = item.index;
				var temp = ArrayConvertToList(list[data])
					.Where(x => x[7] != null)
					.Select(x => new { 単価コード = x[7].ConvertToString(), 単価区分 = x[5].ConvertToString(), 施工区分 = x[6].ConvertToString(), 値 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal() })
					.Where(x => x.単価コード != null)
					.GroupBy(z => new { 単価コード = z.単価コード, 単価区分 = z.単価区分, 施工区分 = z.施工区分 })
					.Select(g => new
					{
						単価コード = g.Key.単価コード.ConvertToString(),
						単価区分 = g.Key.単価区分.ConvertToString(),
						施工区分 = g.Key.施工区分.ConvertToString(),
						合計値 = g.Aggregate(0.0m, (sum, p) => sum + p.値)
					})
					.ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);

				断面集計data.Add(data, temp);
			}

			return 断面集計data;
		}

		/// <summary>
		/// 陥没調査 (最終)
		/// </summary>
		/// <returns></returns>
		private Dictionary<(string, string, string), decimal> 復旧集計(復旧計算ViewModel 復旧計算vm)
		{
			var sheetData = 復旧計算vm.SheetData;

			// Same mapping as 全体集計, except groups whose sum is zero are dropped, so a key whose 復旧
			// rows cancel out contributes no value to the combined rows.
			var temp = ArrayConvertToList(sheetData)
				.Where(x => x[7] != null)
				.Select(x =>
				new
				{
					単価コード = x[7].ConvertToString(),
					単価区分 = x[5].ConvertToString(),
					施工区分 = x[6].ConvertToString(),
					値 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
				})
				.GroupBy(z => new
				{
					単価コード = z.単価コード,
					単価区分 = z.単価区分,
					施工区分 = z.施工区分
				})
				.Select(g => new
				{
					単価コード = g.Key.単価コード.ConvertToString(),
					単価区分 = g.Key.単価区分.ConvertToString(),
					施工区分 = g.Key.施工区分.ConvertToString(),
					合計値 = g.Aggregate(0.0m, (sum, p) => sum + p.値)
				})
				.Where(a => a.合計値 != 0.0m)
				.ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);

			return temp;
		}

		/// <summary>
		/// Builds one display row per key. Name, shape and unit come from 単価Util via the CIVIL code
		/// of 単価コード, and 数量 gets the overall sum, then one entry per section, then their total.
		/// With two sections a row therefore holds four entries, and a missing value is an empty
		/// string.
		/// </summary>
		private List<陥没調査集計DataModel> 陥没調査集計(
			Dictionary<(string, string, string), decimal> 陥没調査全体集計data, Dictionary<int, Dictionary<(string, string, string), decimal>> 取陥没調査断面集計data
			, HashSet<(string, string, string)> 陥没調査KeyLst)
		{
			List<陥没調査集計DataModel> 陥没調査集計DataModelLst = new();

			foreach (var item in 陥没調査KeyLst)
			{
				var data = Util.単価Util.単価情報の取得(Util.単価Util.CIVILコードの取得(item.Item1));

				var 陥没調査集計DataModel = new 陥没調査集計DataModel()
				{
					単価コード = item.Item1,
					単価区分 = item.Item2,
					施工区分 = item.Item3,
					工種 = data.名称,
					形状 = data.形状,
					単位 = data.単位
				};

				var 数量 = new List<string>();

				//陥没調査全体数量
				if (陥没調査全体集計data.Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).Any())
				{
					数量.Add(陥没調査全体集計data.Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).First().Value.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
				}
				else
				{
					数量.Add("");
				}

				//深さによる集計数量
				foreach ((var val, var index) in 取陥没調査断面集計data.Select((value, index) => (value, index)))
				{
					// Sections are visited by index, matching the 0-based keys written by 断面集計.
					if (取陥没調査断面集計data[index].Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).Any())
					{
						数量.Add(取陥没調査断面集計data[index].Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).First().Value.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
					}
					else
					{
						数量.Add("");
					}
				}

				// The total adds the overall value and every section value, each converted back
				// from its formatted string.
				数量.Add(数量.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));

				陥没調査集計DataModel.数量 = 数量;

				陥没調査集計DataModelLst.Add(陥没調査集計DataModel);
			}

			return 陥没調査集計DataModelLst;
		}

		/// <summary>
		/// 陥没調査　合計
		/// </summary>
		/// <param name="集計DataModelDictionary"></param>
		/// <param name="復旧集計data"></param>
		/// <param name="合計KeyLst"></param>
		/// <returns></returns>
		private List<陥没調査集計DataModel> 合計集計(Dictionary<string, List<陥没調査集計DataModel>> 集計DataModelDictionary, Dictionary<(string, string, string), decimal> 復旧集計data, HashSet<(string, string, string)> 合計KeyLst)
		{
			// Builds the combined rows. For each key it adds one entry per survey, taken from that
			// survey's row total, then the 復旧 sum, then a grand total, so the list has the survey
			// count plus two entries.
			List<陥没調査集計DataModel> 陥没合計集計DataModelLst = new();

			foreach (var item in 合計KeyLst)
			{
				var data = Util.単価Util.単価情報の取得(Util.単価Util.CIVILコードの取得(item.Item1));

				var 陥没合計集計DataModel = new 陥没調査集計DataModel()
				{
					単価コード = item.Item1,
					単価区分 = item.Item2,
					施工区分 = item.Item3,
					工種 = data.名称,
					形状 = data.形状,
					単位 = data.単位
				};

				var 数量 = new List<string>();

				//深さによる集計数量
				var row = item;
				// Surveys are visited in the dictionary's enumeration order; row is a copy of the
				// key that the lambdas capture.
				foreach ((var val, var index) in 集計DataModelDictionary.Select((value, index) => (value, index)))
				{
					//元々の断面ごとの集計結果から検索を行い、順番を合わせてデータリストへ渡す	
					if (val.Value.Where(a => a.単価コード == row.Item1).Where(a => a.単価区分 == row.Item2).Where(a => a.施工区分 == row.Item3).Any())
					{
						var 件数 = val.Value.Where(a => a.単価コード == row.Item1).Where(a => a.単価区分 == row.Item2).Where(a => a.施工区分 == row.Item3).First();
						// The last entry of a survey row is the total computed in 陥没調査集計, so this
						// column holds the survey's whole quantity for the key.
						数量.Add(件数.数量.Last());
					}
					else
					{
						数量.Add("");
					}
				}

				//陥没調査全体数量
				if (復旧集計data.Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).Any())
				{
					数量.Add(復旧集計data.Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).First().Value.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
				}
				else
				{
					数量.Add("");
				}

				// Grand total of all survey totals plus the 復旧 value.
				数量.Add(数量.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));

				陥没合計集計DataModel.数量 = 数量;

				陥没合計集計DataModelLst.Add(陥没合計集計DataModel);
			}

			return 陥没合計集計DataModelLst;
		}

		/// <summary>
		/// Copies a two-dimensional sheet grid into a list of row arrays so rows can be queried
		/// with LINQ; a null grid gives an empty list, which makes the resulting sums empty
		/// dictionaries.
		/// </summary>
		private List<object[]> ArrayConvertToList(object[,] list)
		{
			List<object[]> arrayList = new();

			if (list == null) return arrayList;

			for (int i = 0; i < list.GetLength(0); i++)
			{
				object[] currentRow = new object[list.GetLength(1)];

				for (int j = 0; j < list.GetLength(1); j++)
				{
					currentRow[j] = list[i, j];
				}

				arrayList.Add(currentRow);

			}
			return arrayList;
		}

		#endregion
	}
}
