/*
 * Builds one calculation view model for each attachment-pipe section of a basin input, picking a
 * per-surface calculation service from the section's surface code. CreateViewModel first gathers
 * shared context: the excavation width, whether a construction unit price applies, whether the new
 * basin is L-type, and whether the basin section's excavation length equals its L-type gutter
 * width. It then walks 取付管断面List in order. For each section, the chosen service builds a parameter
 * object first, and every work-item list for that section is derived from that object.
 * Single-section inputs get an extra pass over the lists, and each result is both returned and
 * attached back to its source section.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Service.計算実行.取付管断面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System.Collections.Generic;
using System.Linq;
using 計算諸元データ = 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;
namespace 精算システム_維持補修.Service.計算実行
{
	public class 取付管断面計算Service : 計算BaseService
	{
		/// <summary>
		/// These eleven per-surface services are created once per instance and reused for every
		/// section on every call; each branch below uses exactly one of them.
		/// </summary>
		private 舗装計算Service _舗装計算Service = new 舗装計算Service();

		private L形側溝計算Service _L形側溝計算Service = new L形側溝計算Service();

		private U字溝計算Service _U字溝計算Service = new U字溝計算Service();

		private 街渠_特殊堀あり計算Service _街渠_特殊堀あり計算Service = new 街渠_特殊堀あり計算Service();

		private 街渠_特殊堀なし計算Service _街渠_特殊堀なし計算Service = new 街渠_特殊堀なし計算Service();

		private 境界ブロック計算Service _境界ブロック計算Service = new 境界ブロック計算Service();

		private 植栽ブロック計算Service _植栽ブロック計算Service = new 植栽ブロック計算Service();

		private 植樹帯計算Service _植樹帯計算Service = new 植樹帯計算Service();

		private 土砂堀計算Service _土砂堀計算Service = new 土砂堀計算Service();

		private 特殊堀計算Service _特殊堀計算Service = new 特殊堀計算Service();

		private 歩道止石計算Service _歩道止石計算Service = new 歩道止石計算Service();

		/// <summary>
		/// Returns one view model per entry of data.取付管断面List, in the same order; an empty section
		/// list yields an empty list. A section whose surface code matches no branch still yields a
		/// view model with only its ID set, plus the single-section pass.
		/// </summary>
		public List<取付管断面計算ViewModel> CreateViewModel(桝取本入力ViewModel data)
		{
			List<取付管断面計算ViewModel> list = new List<取付管断面計算ViewModel>();
			// Starts as the basin's own excavation width and may be replaced by the basin
			// section's width below; only the pavement cut lists receive it.
			string 桝_掘削幅 = data.桝_掘削幅;
			// True only when the code equals exactly 1; every 路床掘削 and 埋戻工 builder receives this
			// flag.
			bool is施工単価有り = data.施工単価使用CODE.Equals(1);
			bool isL桝 = 桝Util.IsL型桝(data.桝_新設桝CODE);
			// Only the first basin section with surface code 0 is consulted; when none exists the
			// basin's own excavation width and a false is舗装切断延長Zero are kept.
			桝断面ViewModel 桝断面 = data.桝断面List.Where((桝断面ViewModel a) => a.路面状況CODE == (int)CommonConst.桝_路面状況.桝).FirstOrDefault();
			bool is舗装切断延長Zero = false;
			if (桝断面 != null)
			{
				if (!string.IsNullOrWhiteSpace(桝断面.掘削幅))
				{
					桝_掘削幅 = 桝断面.掘削幅;
				}
				// Both lengths go through the same ConvertTo3DP_計算用 conversion before comparing,
				// so the flag follows the converted values rather than the raw strings.
				is舗装切断延長Zero = (桝断面.掘削延長.ConvertTo3DP_計算用() == 桝断面.桝_L型側溝_幅.ConvertTo3DP_計算用());
			}
			foreach (取付管断面ViewModel item in data.取付管断面List)
			{
				取付管断面計算ViewModel 取付管断面計算ViewModel = new 取付管断面計算ViewModel();
				取付管断面計算ViewModel.取付管断面ID = item.取付管断面ID;
				// first and last compare the current item with the list's first and last elements;
				// with a single section both are true.
				bool first = item == data.取付管断面List[0];
				bool last = item == data.取付管断面List[data.取付管断面List.Count - 1];
				// Pedestrian and vehicle pavement share one branch; the only difference is the
				// 路面状況 value recorded.
				if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.舗装_歩) || item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.舗装_車))
				{
					if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.舗装_歩))
					{
						取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.舗装_歩;
					}
					else
					{
						取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.舗装_車;
					}
					// The parameters use data.取付管_掘削幅, the pipe's width, while 桝_掘削幅 is passed
					// only to the two cut builders.
					計算諸元データ.取付管断面.舗装_計算諸元 舗装_計算諸元 = this._舗装計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._舗装計算Service.計算諸元List作成(item, 舗装_計算諸元);
					// The straight and diagonal cut lists receive the same context: the chosen
					// excavation width, whether basin and main pipe sections exist, the section
					// count, isL桝 and is舗装切断延長Zero.
					取付管断面計算ViewModel.舗装版切断工List = this._舗装計算Service.舗装版切断工List作成(item, 舗装_計算諸元, first, last, 桝_掘削幅, data.桝断面List.Any(), data.取付管断面List.Count, data.本管断面List.Any(), isL桝, is舗装切断延長Zero);
					取付管断面計算ViewModel.舗装版切断工_斜め切断工List = this._舗装計算Service.舗装版切断工_斜め切断List作成(item, 舗装_計算諸元, first, last, 桝_掘削幅, data.桝断面List.Any(), data.取付管断面List.Count, data.本管断面List.Any(), isL桝, is舗装切断延長Zero);
					// The remaining pavement lists depend only on the section and its parameters,
					// not on its position or the basin context.
					取付管断面計算ViewModel.舗装版破砕工List = this._舗装計算Service.舗装版破砕工List作成(item, 舗装_計算諸元);
					取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List = this._舗装計算Service.掘削工_路盤_砕石_掘削List作成(item, 舗装_計算諸元);
					取付管断面計算ViewModel.掘削工_路盤_遮断砂_掘削List = this._舗装計算Service.掘削工_路盤_遮断砂_掘削List作成(item, 舗装_計算諸元);
					// Across all branches, 路床掘削 builders receive the existing-pipe code and 埋戻工
					// builders the new-pipe code.
					取付管断面計算ViewModel.掘削工_路床掘削List = this._舗装計算Service.掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 舗装_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._舗装計算Service.埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 舗装_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.街渠) && item.街渠_特殊堀タイプCODE.Equals(0))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.街渠;
					計算諸元データ.取付管断面.街渠_計算諸元 街渠_計算諸元 = this._街渠_特殊堀なし計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._街渠_特殊堀なし計算Service.計算諸元List作成(item, 街渠_計算諸元);
					取付管断面計算ViewModel.舗装版切断工List = this._街渠_特殊堀なし計算Service.舗装版切断工List作成(item, 街渠_計算諸元);
					取付管断面計算ViewModel.舗装版破砕工List = this._街渠_特殊堀なし計算Service.舗装版破砕工List作成(item, 街渠_計算諸元);
					取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List = this._街渠_特殊堀なし計算Service.掘削工_砕石掘削List作成(item, 街渠_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._街渠_特殊堀なし計算Service.掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 街渠_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._街渠_特殊堀なし計算Service.埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 街渠_計算諸元);
					取付管断面計算ViewModel.復旧List = this._街渠_特殊堀なし計算Service.復旧List作成(item, 街渠_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.街渠) && item.街渠_特殊堀タイプCODE.Equals(1))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.街渠;
					// With special excavation, only the parameter, subgrade-excavation and
					// backfill lists are produced. No cut, crushing, crushed-stone or restoration
					// lists are filled.
					計算諸元データ.取付管断面.街渠_計算諸元 街渠_計算諸元 = this._街渠_特殊堀あり計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._街渠_特殊堀あり計算Service.計算諸元List作成(item, 街渠_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._街渠_特殊堀あり計算Service.掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 街渠_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._街渠_特殊堀あり計算Service.埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 街渠_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.L形側溝))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.L形側溝;
					計算諸元データ.取付管断面.L形側溝_計算諸元 l形側溝_計算諸元 = this._L形側溝計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._L形側溝計算Service.計算諸元List作成(item, l形側溝_計算諸元);
					// L形側溝 is the only branch that uses the 共通_計上あり cut builder; the other
					// block-type surfaces use 共通_計上なし. Each passes its own block thickness and
					// foundation concrete thickness fields.
					取付管断面計算ViewModel.舗装版切断工List = this._L形側溝計算Service.共通_計上あり_舗装版切断工List作成(item, l形側溝_計算諸元, item.L形側溝_ブロック厚, item.L形側溝_基礎Co厚);
					// The surface code is passed so that the shared block-type crushing builder
					// receives which block surface it is handling.
					取付管断面計算ViewModel.舗装版破砕工List = this._L形側溝計算Service.共通_ブロック系_舗装版破砕工List作成(item, l形側溝_計算諸元, CommonConst.取付管_路面状況.L形側溝);
					取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List = this._L形側溝計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, l形側溝_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._L形側溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, l形側溝_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._L形側溝計算Service.共通_ブロック系_埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, l形側溝_計算諸元);
					取付管断面計算ViewModel.復旧List = this._L形側溝計算Service.復旧List作成(item, l形側溝_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.境界ブロック))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.境界ブロック;
					計算諸元データ.取付管断面.境界ブロック_計算諸元 境界ブロック_計算諸元 = this._境界ブロック計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._境界ブロック計算Service.計算諸元List作成(item, 境界ブロック_計算諸元);
					取付管断面計算ViewModel.舗装版切断工List = this._境界ブロック計算Service.共通_計上なし_舗装版切断工List作成(item, 境界ブロック_計算諸元, item.境界ブロック_ブロック厚, item.境界ブロック_基礎Co厚);
					取付管断面計算ViewModel.舗装版破砕工List = this._境界ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(item, 境界ブロック_計算諸元, CommonConst.取付管_路面状況.境界ブロック);
					取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List = this._境界ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, 境界ブロック_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._境界ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 境界ブロック_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._境界ブロック計算Service.共通_ブロック系_埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 境界ブロック_計算諸元);
					取付管断面計算ViewModel.復旧List = this._境界ブロック計算Service.復旧List作成(item, 境界ブロック_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.歩道止石))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.歩道止石;
					計算諸元データ.取付管断面.歩道止石_計算諸元 歩道止石_計算諸元 = this._歩道止石計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._歩道止石計算Service.計算諸元List作成(item, 歩道止石_計算諸元);
					取付管断面計算ViewModel.舗装版切断工List = this._歩道止石計算Service.共通_計上なし_舗装版切断工List作成(item, 歩道止石_計算諸元, item.歩道止石_ブロック厚, item.歩道止石_基礎Co厚);
					取付管断面計算ViewModel.舗装版破砕工List = this._歩道止石計算Service.共通_ブロック系_舗装版破砕工List作成(item, 歩道止石_計算諸元, CommonConst.取付管_路面状況.歩道止石);
					取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List = this._歩道止石計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, 歩道止石_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._歩道止石計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 歩道止石_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._歩道止石計算Service.共通_ブロック系_埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 歩道止石_計算諸元);
					取付管断面計算ViewModel.復旧List = this._歩道止石計算Service.復旧List作成(item, 歩道止石_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.U字溝))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.U字溝;
					計算諸元データ.取付管断面.U字溝_計算諸元 u字溝_計算諸元 = this._U字溝計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._U字溝計算Service.計算諸元List作成(item, u字溝_計算諸元);
					// U字溝 passes the U-groove thickness field where block branches pass block
					// thickness.
					取付管断面計算ViewModel.舗装版切断工List = this._U字溝計算Service.共通_計上なし_舗装版切断工List作成(item, u字溝_計算諸元, item.U字溝_U字構厚, item.U字溝_基礎Co厚);
					// Unlike the block branches, U字溝 uses its own crushing and crushed-stone
					// builders, but shares the block-type subgrade and backfill builders.
					取付管断面計算ViewModel.舗装版破砕工List = this._U字溝計算Service.舗装版破砕工List作成(item, u字溝_計算諸元);
					取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List = this._U字溝計算Service.掘削工_砕石掘削List作成(item, u字溝_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._U字溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, u字溝_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._U字溝計算Service.共通_ブロック系_埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, u字溝_計算諸元);
					取付管断面計算ViewModel.復旧List = this._U字溝計算Service.復旧List作成(item, u字溝_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.植栽ブロック))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.植栽ブロック;
					計算諸元データ.取付管断面.植栽ブロック_計算諸元 植栽ブロック_計算諸元 = this._植栽ブロック計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._植栽ブロック計算Service.計算諸元List作成(item, 植栽ブロック_計算諸元);
					取付管断面計算ViewModel.舗装版切断工List = this._植栽ブロック計算Service.共通_計上なし_舗装版切断工List作成(item, 植栽ブロック_計算諸元, item.植栽ブロック_ブロック厚, item.植栽ブロック_基礎Co厚);
					取付管断面計算ViewModel.舗装版破砕工List = this._植栽ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(item, 植栽ブロック_計算諸元, CommonConst.取付管_路面状況.植栽ブロック);
					取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List = this._植栽ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(item, 植栽ブロック_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._植栽ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 植栽ブロック_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._植栽ブロック計算Service.共通_ブロック系_埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 植栽ブロック_計算諸元);
					取付管断面計算ViewModel.復旧List = this._植栽ブロック計算Service.復旧List作成(item, 植栽ブロック_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.植樹帯))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.植樹帯;
					計算諸元データ.取付管断面.植樹帯_計算諸元 植樹帯_計算諸元 = this._植樹帯計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._植樹帯計算Service.計算諸元List作成(item, 植樹帯_計算諸元);
					// 植樹帯 fills the two 客土 lists instead of pavement cut, crushing and
					// crushed-stone lists.
					取付管断面計算ViewModel.客土掘削工List = this._植樹帯計算Service.掘削工_客土掘削List作成(item, 植樹帯_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._植樹帯計算Service.掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 植樹帯_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._植樹帯計算Service.埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 植樹帯_計算諸元);
					取付管断面計算ViewModel.客土埋戻工List = this._植樹帯計算Service.客土埋戻工List作成(item, 植樹帯_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.土砂堀))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.土砂堀;
					計算諸元データ.取付管断面.土砂堀_計算諸元 土砂堀_計算諸元 = this._土砂堀計算Service.計算諸元作成(data.取付管_掘削幅, item);
					取付管断面計算ViewModel.計算諸元List = this._土砂堀計算Service.計算諸元List作成(item, 土砂堀_計算諸元);
					// 土砂堀 produces only parameters, subgrade excavation and backfill, and uses the
					// 共通_ builder variants for the last two.
					取付管断面計算ViewModel.掘削工_路床掘削List = this._土砂堀計算Service.共通_掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 土砂堀_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._土砂堀計算Service.共通_埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 土砂堀_計算諸元);
				}
				else if (item.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.特殊堀))
				{
					取付管断面計算ViewModel.路面状況 = CommonConst.取付管_路面状況.特殊堀;
					// This is the only branch whose parameters are built from the section alone,
					// without data.取付管_掘削幅.
					計算諸元データ.取付管断面.特殊堀_計算諸元 特殊堀_計算諸元 = this._特殊堀計算Service.計算諸元作成(item);
					取付管断面計算ViewModel.計算諸元List = this._特殊堀計算Service.計算諸元List作成(item, 特殊堀_計算諸元);
					取付管断面計算ViewModel.掘削工_路床掘削List = this._特殊堀計算Service.掘削工_路床掘削List作成(item, is施工単価有り, data.既設取付管CODE, 特殊堀_計算諸元);
					取付管断面計算ViewModel.埋戻工List = this._特殊堀計算Service.埋戻工List作成(item, is施工単価有り, data.新設取付管CODE, 特殊堀_計算諸元);
				}
				// This pass runs only when the input has exactly one section, and it covers every
				// list the view model exposes. The four lists this method never assigns (L形側溝設置工,
				// アスコン等処分工, コンクリートこわし工, 桝接続工) are passed with whatever values the view model
				// already holds. Lists a branch did not fill are passed as well.
				if (data.取付管断面List.Count == 1)
				{
					平均掘削深to掘削深(取付管断面計算ViewModel.計算諸元List);
					平均掘削深to掘削深(取付管断面計算ViewModel.L形側溝設置工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.アスコン等処分工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.コンクリートこわし工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.桝接続工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.掘削工_路盤_遮断砂_掘削List);
					平均掘削深to掘削深(取付管断面計算ViewModel.舗装版切断工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.舗装版破砕工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.掘削工_路盤_砕石_掘削List);
					平均掘削深to掘削深(取付管断面計算ViewModel.客土埋戻工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.客土掘削工List);
					平均掘削深to掘削深(取付管断面計算ViewModel.掘削工_路床掘削List);
					平均掘削深to掘削深(取付管断面計算ViewModel.埋戻工List);
				}
				// Adding inside the loop keeps the output aligned index by index with
				// data.取付管断面List.
				list.Add(取付管断面計算ViewModel);
				// The same instance goes into the returned list and onto the input section, so
				// later code can reach a section's result from either side.
				item.取付管断面計算 = 取付管断面計算ViewModel;
			}
			return list;
		}
	}
}
