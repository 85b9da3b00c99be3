/*
 * Builds the quantity rows for an L-type catch basin (L桝) cross-section: pavement cutting,
 * pavement breaking, base-course gravel and sand excavation, subgrade excavation, backfill and
 * L-shaped gutter restoration. Each public method takes the section view model and the precomputed
 * 桝_計算諸元 and returns a list of rows. Each row carries a 3-decimal quantity string, a worded
 * formula and a numeric formula, and price data looked up through 単価Util and the inherited 単価区分判定
 * and 施工区分判定 helpers. Rows are grouped into 舗装部, L桝部 and L形部 sections, each led by a label-only
 * row with 変更不可行フラグ set. L形部 rows appear only when the L形こわし code selects removal. The class
 * declares no fields, so each method reads only its arguments, the shared utilities and the
 * inherited helpers.
 */
using 精算システム_維持補修.Model.EntityDataModel.Master;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using System;

namespace 精算システム_維持補修.Service.計算実行.桝
{
	/// <summary>
	/// Adds only the L桝-specific quantities to 桝断面計算BaseService. The base class supplies the
	/// category helpers, 掘削工_路盤砕石List作成, and the two pipe-deduction builders used by the subgrade
	/// and backfill methods.
	/// </summary>
	public class Lます計算Service : 桝断面計算BaseService
	{
		/// <summary>
		/// 舗装版切断工リストを作成します。
		/// </summary>
		/// <param name="item">復旧工法ViewModel</param>
		/// <param name="取付管掘削幅">取付管掘削幅</param>
		/// <returns>List舗装版切断工</returns>
		/// <remarks>2024/08/28 施工単価の内訳書を参考に</remarks>
		public List<舗装版切断工> 舗装版切断工List作成(桝断面ViewModel item, decimal 取付管掘削幅, 桝_計算諸元 計算諸元, bool is最終断面flg)
		{
			List<舗装版切断工> list = new List<舗装版切断工>();
			// The cut deduction is parsed once here, and both pavement branches subtract it from
			// the cut length. The L形部 length converts the same text again with DecimalExtension,
			// so changing one conversion does not change the other.
			decimal 控除長 = StringExtension.ConvertToDecimal(item.共通_掘削埋戻_切断控除長);
			// Splits on whether surface layer 1 is interlocking or special block. Those cuts are
			// priced as Co cuts using the block thickness. The else branch chooses As or Co from
			// the surface and base layers.
			if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
			{
				// ILB または 特B
				decimal 舗装版切断工_舗装部 = (is最終断面flg && 取付管掘削幅 > 0m)
					? 計算Util.延長計算(計算諸元.舗装部延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 控除長
					: 計算Util.延長計算(計算諸元.舗装部延長, 2) - 控除長;

				// タイプ is used only in the note appended to 式, which explains why the pavement cut
				// is not counted for this block type.
				string タイプ = 舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE) ? "インターロッキング" : "特殊ブロック";
				decimal 厚み = 舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE)
					? 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE)
					: 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);

				// Block pavements always use the "Co" cutting rate, keyed by the interlocking or
				// special-block thickness and the unit-price class.
				var 取得結果_舗装部切断 = 単価Util.単価情報の取得_舗装切断工("Co", 厚み, item.単価区分CODE);
				string 計算式_文字_舗装部, 計算式_数式_舗装部;
				// The formula text checks the same condition used to compute the length above, so
				// the printed terms always match the value shown after ＝.
				if (is最終断面flg && 取付管掘削幅 > 0m)
				{
					計算式_文字_舗装部 = $"舗装部延長×2＋掘削幅－取付管掘削幅－控除長";
					計算式_数式_舗装部 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{取付管掘削幅.ConvertTo3DP_Str_計算用()}－{StringExtension.StrConvertTo3DP_Str(item.共通_掘削埋戻_切断控除長)}＝{舗装版切断工_舗装部.ConvertTo3DP_Str_計算用()}";
				}
				else
				{
					計算式_文字_舗装部 = $"舗装部延長×2－控除長";
					計算式_数式_舗装部 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2－{StringExtension.StrConvertTo3DP_Str(item.共通_掘削埋戻_切断控除長)}＝{舗装版切断工_舗装部.ConvertTo3DP_Str_計算用()}";
				}
				// A zero length or a null 舗装構成 skips the pavement row. The L形部 rows below are
				// still added independently.
				if (舗装版切断工_舗装部 != 0m && item.舗装構成 != null)
				{
					// The "舗装部" label row is added only when L形 removal is selected, so the
					// pavement row is separated from the L形部 rows that follow.
					if (item.桝_L型側溝_L形こわしCODE.Equals(1))
						list.Add(new 舗装版切断工 { 変更不可行フラグ = true, 式 = "舗装部" });
					// The row keeps full price data, but 清算値 is "0" and 式 carries the not-counted
					// note. The cut length is shown but settles at zero.
					list.Add(new 舗装版切断工
					{
						Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工_舗装部,
						タイプ = "Co切断" + Environment.NewLine + "舗装版切断工",
						計算式_文字 = 計算式_文字_舗装部,
						計算式_数式 = 計算式_数式_舗装部,
						式 = $"{計算式_文字_舗装部}{Environment.NewLine}{計算式_数式_舗装部} ※{タイプ}の為計上しない。",
						計算値 = 舗装版切断工_舗装部.ConvertTo3DP_Str_計算用(),
						清算値 = "0",
						単位 = 取得結果_舗装部切断.単位,
						単価 = 取得結果_舗装部切断.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_舗装部切断.CIVILコード),
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 取得結果_舗装部切断.CIVILコード,
					});
				}
				// L形部 cut rows depend only on 桝_L型側溝_L形こわしCODE being 1, whether or not a pavement
				// row was produced.
				if (item.桝_L型側溝_L形こわしCODE.Equals(1))
				{
					list.Add(new 舗装版切断工 { 変更不可行フラグ = true, 式 = "L形部" });
					decimal 舗装版切断工_L形部;
					string 計算式_文字_L形部, 計算式_数式_L形部;
					// If the excavation is at least as wide as the L形, the deduction is
					// subtracted; a narrower excavation keeps the full width ×2. For example, with
					// a gutter width of 0.450 and a deduction of 0.050, this gives
					// 0.900－0.050＝0.850, or 0.900 without the deduction.
					if (計算諸元.掘削幅 >= 計算諸元.L形幅)
					{
						舗装版切断工_L形部 = 計算Util.面積計算(StringExtension.ConvertToDecimal(item.桝_L型側溝_幅), 2) - DecimalExtension.ConvertTo3DP_計算用(item.共通_掘削埋戻_切断控除長);
						計算式_文字_L形部 = "街きょ幅×2－控除長";
						計算式_数式_L形部 = $"{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}×2－{StringExtension.StrConvertTo3DP_Str(item.共通_掘削埋戻_切断控除長)}＝{舗装版切断工_L形部.ConvertTo3DP_Str_計算用()}";
					}
					else
					{
						舗装版切断工_L形部 = 計算Util.面積計算(StringExtension.ConvertToDecimal(item.桝_L型側溝_幅), 2);
						計算式_文字_L形部 = "街きょ幅×2";
						計算式_数式_L形部 = $"{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}×2＝{舗装版切断工_L形部.ConvertTo3DP_Str_計算用()}";
					}
					// The L形 cut is always priced as a Co cut, keyed by the L形側溝 total thickness
					// rounded with ConvertTo3DP_計算用.
					var 取得結果_L形部切断 = 単価Util.単価情報の取得_舗装切断工("Co", DecimalExtension.ConvertTo3DP_計算用(計算諸元.L形側溝総厚), item.単価区分CODE);
					list.Add(new 舗装版切断工
					{
						Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工_L形部,
						タイプ = "Co切断" + Environment.NewLine + "舗装版切断工",
						計算式_文字 = 計算式_文字_L形部,
						計算式_数式 = 計算式_数式_L形部,
						式 = $"{計算式_文字_L形部}{Environment.NewLine}{計算式_数式_L形部}",
						計算値 = 舗装版切断工_L形部.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_L形部切断.単位,
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						単価 = 取得結果_L形部切断.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_L形部切断.CIVILコード),
						CIVILコード = 取得結果_L形部切断.CIVILコード,
					});
				}
			}
			else
			{
				// As または Co
				string Prefix = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
				// The As thickness is used only when the prefix is exactly "As". Any other prefix
				// reads the Co thickness.
				decimal 厚み = (Prefix == "As")
					? 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE)
					: 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);

				// On the final section with a positive pipe-trench width, the cut also crosses the
				// excavation width less that trench. For example, with 延長 1.200, 掘削幅 0.800, 取付管掘削幅
				// 0.500 and 控除長 0.100, the formula text gives 1.200×2＋0.800－0.500－0.100＝2.600.
				// Otherwise it gives 1.200×2－0.100＝2.300.
				decimal 舗装版切断工_舗装部 = (is最終断面flg && 取付管掘削幅 > 0m)
					? 計算Util.延長計算(計算諸元.舗装部延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 控除長
					: 計算Util.延長計算(計算諸元.舗装部延長, 2) - 控除長;

				// The price lookup uses the same prefix as the thickness, so As and Co surfaces
				// get their own cutting rates.
				var 取得結果_舗装部切断 = 単価Util.単価情報の取得_舗装切断工(Prefix, 厚み, item.単価区分CODE);
				// Unlike the block branch, this branch also requires a nonzero 舗装部延長. A final
				// section with zero length therefore adds no pavement row, even if the width term
				// alone would be nonzero.
				if (舗装版切断工_舗装部 != 0m && item.舗装構成 != null && 計算諸元.舗装部延長 != 0m)
				{
					if (item.桝_L型側溝_L形こわしCODE.Equals(1))
						list.Add(new 舗装版切断工 { 変更不可行フラグ = true, 式 = "舗装部" });
					string 計算式_文字_舗装部, 計算式_数式_舗装部;
					if (is最終断面flg && 取付管掘削幅 > 0m)
					{
						計算式_文字_舗装部 = $"舗装部延長×2＋掘削幅－取付管掘削幅－控除長";
						計算式_数式_舗装部 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{取付管掘削幅.ConvertTo3DP_Str_計算用()}－{StringExtension.StrConvertTo3DP_Str(item.共通_掘削埋戻_切断控除長)}＝{舗装版切断工_舗装部.ConvertTo3DP_Str_計算用()}";
					}
					else
					{
						計算式_文字_舗装部 = $"舗装部延長×2－控除長";
						計算式_数式_舗装部 = $"{計算諸元.舗装部延長.ConvertTo3DP_Str_計算用()}×2－{StringExtension.StrConvertTo3DP_Str(item.共通_掘削埋戻_切断控除長)}＝{舗装版切断工_舗装部.ConvertTo3DP_Str_計算用()}";
					}
					// The Key follows the prefix: "As" maps to the As cut key and anything else to
					// the Co cut key. タイプ prints the prefix text as given.
					CommonConst.計算Key CIVILコード_切断 = (Prefix == "As") ? CommonConst.計算Key.舗装版切断工_As切断舗装版切断工_舗装部 : CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工_舗装部;
					list.Add(new 舗装版切断工
					{
						Key = CIVILコード_切断,
						タイプ = $"{Prefix}切断{Environment.NewLine}舗装版切断工",
						計算式_文字 = 計算式_文字_舗装部,
						計算式_数式 = 計算式_数式_舗装部,
						式 = $"{計算式_文字_舗装部}{Environment.NewLine}{計算式_数式_舗装部}",
						計算値 = 舗装版切断工_舗装部.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_舗装部切断.単位,
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						単価 = 取得結果_舗装部切断.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_舗装部切断.CIVILコード),
						CIVILコード = 取得結果_舗装部切断.CIVILコード,
					});
				}
				// The L形部 handling matches the block branch: a label row, a length depending on
				// whether the excavation covers the L形 width, and a Co cut priced by total
				// thickness.
				if (item.桝_L型側溝_L形こわしCODE.Equals(1))
				{
					list.Add(new 舗装版切断工 { 変更不可行フラグ = true, 式 = "L形部" });
					decimal 舗装版切断工_L形部;
					string 計算式_文字_L形部, 計算式_数式_L形部;
					if (計算諸元.掘削幅 >= 計算諸元.L形幅)
					{
						舗装版切断工_L形部 = 計算Util.面積計算(StringExtension.ConvertToDecimal(item.桝_L型側溝_幅), 2) - DecimalExtension.ConvertTo3DP_計算用(item.共通_掘削埋戻_切断控除長);
						計算式_文字_L形部 = "街きょ幅×2－控除長";
						計算式_数式_L形部 = $"{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}×2－{StringExtension.StrConvertTo3DP_Str(item.共通_掘削埋戻_切断控除長)}＝{舗装版切断工_L形部.ConvertTo3DP_Str_計算用()}";
					}
					else
					{
						舗装版切断工_L形部 = 計算Util.面積計算(StringExtension.ConvertToDecimal(item.桝_L型側溝_幅), 2);
						計算式_文字_L形部 = "街きょ幅×2";
						計算式_数式_L形部 = $"{計算諸元.L形幅.ConvertTo3DP_Str_計算用()}×2＝{舗装版切断工_L形部.ConvertTo3DP_Str_計算用()}";
					}
					// The thickness is rounded before the price lookup so the rate is chosen with
					// the same 3-decimal value used elsewhere in the calculation.
					decimal L形厚さ = DecimalExtension.ConvertTo3DP_計算用(計算諸元.L形側溝総厚);
					var 取得結果_L形部切断 = 単価Util.単価情報の取得_舗装切断工("Co", L形厚さ, item.単価区分CODE);
					list.Add(new 舗装版切断工
					{
						Key = CommonConst.計算Key.舗装版切断工_Co切断舗装版切断工_L形部,
						タイプ = "Co切断" + Environment.NewLine + "舗装版切断工",
						計算式_文字 = 計算式_文字_L形部,
						計算式_数式 = 計算式_数式_L形部,
						式 = $"{計算式_文字_L形部}{Environment.NewLine}{計算式_数式_L形部}",
						計算値 = 舗装版切断工_L形部.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_L形部切断.単位,
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						単価 = 取得結果_L形部切断.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_L形部切断.CIVILコード),
						CIVILコード = 取得結果_L形部切断.CIVILコード,
					});
				}
			}
			// The list is empty when neither a pavement cut nor L形 removal applies.
			return list;
		}

		/// <summary>
		/// 舗装版破砕工リストを作成します。
		/// </summary>
		/// <param name="item">復旧工法ViewModel</param>
		/// <returns>List舗装版破砕工</returns>
		/// <remarks>2024/08/28 施工単価の内訳書を参考に</remarks>
		public List<舗装版破砕工> 舗装版破砕工List作成(桝断面ViewModel item, 桝_計算諸元 計算諸元)
		{
			List<舗装版破砕工> list = new List<舗装版破砕工>();
			// Every pavement-material block below is skipped when this breaking area is zero.
			decimal 破砕面積 = 計算諸元.舗装版破砕面積;
			decimal AS厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
			// As and Co disposal volumes are computed up front as area × thickness. For example,
			// 2.000 × 0.050 gives 0.100. They are used only by the As and Co blocks.
			decimal AS廃棄量 = 計算Util.体積計算(破砕面積, AS厚);
			decimal Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
			decimal Co廃棄量 = 計算Util.体積計算(破砕面積, Co厚);
			// The ILB, As, special-block and Co checks are separate ifs, not else-ifs. A
			// composition containing several materials gets rows for each, in that order.
			if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE) && 破砕面積 != 0m)
			{
				// ILB
				var 取得結果_舗装部 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
				decimal 厚み = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
				// The "舗装部" label row is added only when an L形部 section will also appear. It can
				// be added once for each material block that matches.
				if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 破砕面積 != 0m && 計算諸元.L形部破砕面積 != 0m)
				{
					list.Add(new 舗装版破砕工 { 変更不可行フラグ = true, 式 = "舗装部" });
				}
				string 計算式_文字_舗装部 = "舗装版破砕面積×インターロッキング厚";
				// The volume is recomputed inline as breaking area × ILB thickness. The numeric
				// formula and the 計算値 use the same expression.
				string 計算式_数式_舗装部 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{厚み.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 厚み).ConvertTo3DP_Str_計算用()}";
				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_インターロッキング_Coこわしコンクリートこわし工,
					タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_舗装部,
					計算式_数式 = 計算式_数式_舗装部,
					式 = $"{計算式_文字_舗装部}{Environment.NewLine}{計算式_数式_舗装部}",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚み).ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_舗装部.単位,
					単価 = 取得結果_舗装部.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_舗装部.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_舗装部.CIVILコード,
				});
				var 取得結果_舗装部2 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_インターロッキング_Co処分,
					タイプ = "Co処分",
					計算式_文字 = "アスコン等処分工＝Coこわし量",
					計算式_数式 = string.Empty,
					式 = "アスコン等処分工＝Coこわし量",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚み).ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_舗装部2.単位,
					単価 = 取得結果_舗装部2.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_舗装部2.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_舗装部2.CIVILコード,
				});
			}
			if (舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE) && 破砕面積 != 0m)
			{
				// As breaking is quantified by area, while the following disposal row uses AS廃棄量,
				// the area × As thickness.
				var 取得結果_舗装部 = 単価Util.単価情報の取得_舗装版破砕工("As", AS厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.桝_取付管_本管補修工, false);
				var 取得結果_アスコン未処分 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

				if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 破砕面積 != 0m && 計算諸元.L形部破砕面積 != 0m)
				{
					list.Add(new 舗装版破砕工 { 変更不可行フラグ = true, 式 = "舗装部" });
				}

				string 計算式_文字_舗装部 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_As舗装版破砕工,
					タイプ = "As舗装版破砕",
					計算式_文字 = 計算式_文字_舗装部,
					計算式_数式 = string.Empty,
					式 = 計算式_文字_舗装部,
					計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_舗装部.単位,
					単価 = 取得結果_舗装部.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_舗装部.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_舗装部.CIVILコード,
				});
				string SetumeiReport = "舗装版破砕面積×As厚";
				string shikiReport = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{AS厚.ConvertTo3DP_Str_計算用()}＝{AS廃棄量.ConvertTo3DP_Str_計算用()}";
				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_As処分アスコン等処分工,
					タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
					計算式_文字 = SetumeiReport,
					計算式_数式 = shikiReport,
					式 = $"{SetumeiReport}{Environment.NewLine}{shikiReport}",
					計算値 = AS廃棄量.ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_アスコン未処分.単位,
					単価 = 取得結果_アスコン未処分.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_アスコン未処分.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_アスコン未処分.CIVILコード,
				});
			}
			if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE) && 破砕面積 != 0m)
			{
				// The special-block rows mirror the ILB rows, using the special-block thickness
				// for the concrete-breaking and Co disposal volumes.
				var 取得結果_舗装部 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
				decimal 厚み = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
				if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 破砕面積 != 0m && 計算諸元.L形部破砕面積 != 0m)
				{
					list.Add(new 舗装版破砕工 { 変更不可行フラグ = true, 式 = "舗装部" });
				}
				string 計算式_文字_舗装部 = "舗装版破砕面積×特殊ブロック厚";
				string 計算式_数式_舗装部 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{厚み.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 厚み).ConvertTo3DP_Str_計算用()}";
				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_特殊ブロック_Coこわしコンクリートこわし工,
					タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_舗装部,
					計算式_数式 = 計算式_数式_舗装部,
					式 = $"{計算式_文字_舗装部}{Environment.NewLine}{計算式_数式_舗装部}",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚み).ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_舗装部.単位,
					単価 = 取得結果_舗装部.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_舗装部.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_舗装部.CIVILコード,
				});
				var 取得結果_舗装部2 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_特殊ブロック_Co処分,
					タイプ = "Co処分",
					計算式_文字 = "アスコン等処分工＝Coこわし量",
					計算式_数式 = string.Empty,
					式 = "アスコン等処分工＝Coこわし量",
					計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 厚み).ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_舗装部2.単位,
					単価 = 取得結果_舗装部2.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_舗装部2.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_舗装部2.CIVILコード,
				});
			}
			if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧タイプCODE) && 破砕面積 != 0m)
			{
				// If the surface or base contains reinforced concrete, the work class becomes
				// "Co有筋" for both the breaking and disposal price lookups.
				string 工事区分名 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE) ? "Co有筋" : "Co";
				var 取得結果_Co舗装部 = 単価Util.単価情報の取得_舗装版破砕工(工事区分名, Co厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.桝_取付管_本管補修工, false);
				var 取得結果_Co舗装部アスコン等未処分 = 単価Util.単価情報の取得_アスコン等処分工(工事区分名, item.単価区分CODE, item.施工区分CODE);
				if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 破砕面積 != 0m && 計算諸元.L形部破砕面積 != 0m)
				{
					list.Add(new 舗装版破砕工 { 変更不可行フラグ = true, 式 = "舗装部" });
				}
				string 計算式_文字_舗装部 = $"舗装版破砕面積×Co厚";
				// Both the breaking row and its disposal row use the precomputed Co廃棄量, so they
				// always carry the same volume.
				string 計算式_数式_舗装部 = $"{破砕面積.ConvertTo3DP_Str_計算用()}×{Co厚.ConvertTo3DP_Str_計算用()}＝{Co廃棄量.ConvertTo3DP_Str_計算用()}";
				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_Co_Coこわしコンクリートこわし工,
					タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
					計算式_文字 = 計算式_文字_舗装部,
					計算式_数式 = 計算式_数式_舗装部,
					式 = $"{計算式_文字_舗装部}{Environment.NewLine}{計算式_数式_舗装部}",
					計算値 = Co廃棄量.ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_Co舗装部.単位,
					単価 = 取得結果_Co舗装部.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_Co舗装部.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_Co舗装部.CIVILコード,
				});

				list.Add(new 舗装版破砕工
				{
					Key = CommonConst.計算Key.舗装版破砕工_舗装部_Co_Co処分,
					タイプ = "Co処分",
					計算式_文字 = "アスコン等処分工＝Coこわし量",
					計算式_数式 = string.Empty,
					式 = "アスコン等処分工＝Coこわし量",
					計算値 = Co廃棄量.ConvertTo3DP_Str_計算用(),
					単位 = 取得結果_Co舗装部アスコン等未処分.単位,
					単価 = 取得結果_Co舗装部アスコン等未処分.単価コード,
					単価名称 = 単価Util.単価名称の取得(取得結果_Co舗装部アスコン等未処分.CIVILコード),
					単価区分 = 単価区分判定(item.単価区分CODE),
					施工区分 = 施工区分判定(item.施工区分CODE),
					CIVILコード = 取得結果_Co舗装部アスコン等未処分.CIVILコード,
				});
			}

			// L形部 rows are block breaking and base-concrete breaking, each followed by a Co
			// disposal row of equal volume. Both breaking rows share one concrete-breaking price.
			if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode())
			{
				var 取得結果_L形部 = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
				var 取得結果_L形部2 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);
				if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 計算諸元.L形部破砕面積 != 0m)
				{
					list.Add(new 舗装版破砕工 { 変更不可行フラグ = true, 式 = "L形部" });
					// For example, an L形部 breaking area of 0.600 × a block thickness of 0.150
					// gives 0.090, used for both the block-breaking row and its disposal row.
					decimal L形B廃棄量 = 計算Util.体積計算(計算諸元.L形部破砕面積, 計算諸元.L形側溝_ブロック厚);
					string 計算式_文字_L形部 = $"L形部破砕面積×ブロック厚";
					string 計算式_数式_L形部 = $"{計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_ブロック厚.ConvertTo3DP_Str_計算用()}＝{L形B廃棄量.ConvertTo3DP_Str_計算用()}";
					list.Add(new 舗装版破砕工
					{
						Key = CommonConst.計算Key.舗装版破砕工_L形部_ブロックこわしコンクリートこわし工,
						タイプ = "ブロックこわし" + Environment.NewLine + "コンクリートこわし工",
						計算式_文字 = 計算式_文字_L形部,
						計算式_数式 = 計算式_数式_L形部,
						式 = $"{計算式_文字_L形部}{Environment.NewLine}{計算式_数式_L形部}",
						計算値 = L形B廃棄量.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_L形部.単位,
						単価 = 取得結果_L形部.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_L形部.CIVILコード),
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 取得結果_L形部.CIVILコード,
					});
					list.Add(new 舗装版破砕工
					{
						Key = CommonConst.計算Key.舗装版破砕工_L形部_ブロックこわしコンクリートこわし工_Co処分,
						タイプ = "Co処分",
						計算式_文字 = "アスコン等処分工＝Coこわし量",
						計算式_数式 = string.Empty,
						式 = "アスコン等処分工＝Coこわし量",
						計算値 = L形B廃棄量.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_L形部2.単位,
						単価 = 取得結果_L形部2.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_L形部2.CIVILコード),
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 取得結果_L形部2.CIVILコード,
					});

					// The base-concrete volume uses the same L形部 area with the base Co thickness.
					// For example, 0.600 × 0.100 gives 0.060.
					decimal L形B枕廃棄量 = 計算Util.体積計算(計算諸元.L形部破砕面積, 計算諸元.L形側溝_基礎Co厚);
					string 計算式_文字_L形部2 = $"L形部破砕面積×基礎Co厚";
					string 計算式_数式_L形部2 = $"{計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()}＝{L形B枕廃棄量.ConvertTo3DP_Str_計算用()}";
					list.Add(new 舗装版破砕工
					{
						Key = CommonConst.計算Key.舗装版破砕工_L形部_基礎Coこわしコンクリートこわし工,
						タイプ = "基礎Coこわし" + Environment.NewLine + "コンクリートこわし工",
						計算式_文字 = 計算式_文字_L形部2,
						計算式_数式 = 計算式_数式_L形部2,
						式 = $"{計算式_文字_L形部2}{Environment.NewLine}{計算式_数式_L形部2}",
						計算値 = L形B枕廃棄量.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_L形部.単位,
						単価 = 取得結果_L形部.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_L形部.CIVILコード),
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 取得結果_L形部.CIVILコード,
					});
					list.Add(new 舗装版破砕工
					{
						Key = CommonConst.計算Key.舗装版破砕工_L形部_基礎Coこわしコンクリートこわし工_Co処分,
						タイプ = "Co処分",
						計算式_文字 = "アスコン等処分工＝Coこわし量",
						計算式_数式 = string.Empty,
						式 = "アスコン等処分工＝Coこわし量",
						計算値 = L形B枕廃棄量.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_L形部2.単位,
						単価 = 取得結果_L形部2.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_L形部2.CIVILコード),
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 取得結果_L形部2.CIVILコード,
					});
				}
			}
			return list;
		}

		/// <summary>
		/// 掘削工_路盤掘削_砕石リストを作成します。
		/// </summary>
		/// <param name="item">復旧工法ViewModel</param>
		/// <returns>List掘削工_路盤掘削_砕石</returns>
		/// <remarks>2024/08/28 施工単価の内訳書を参考に</remarks>
		public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(桝断面ViewModel item, 桝_計算諸元 計算諸元)
		{
			List<掘削工_路盤掘削_砕石> list = new List<掘削工_路盤掘削_砕石>();
			var 路盤厚 = 舗装Util.路盤厚の取得(item.舗装構成, item.復旧タイプCODE);
			// The gravel excavation and disposal prices are looked up once and used only by the
			// L形部 rows. Pavement-part rows get their prices inside the base helper.
			var 取得結果_砕石掘削 = 単価Util.単価情報の取得_砕石_掘削工(item.単価区分CODE);
			var 取得結果_砕石処分 = 単価Util.単価情報の取得_発生土処分工("砕石", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
			// The label row needs a non-null 舗装構成 in addition to both breaking areas being
			// nonzero.
			if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 計算諸元.舗装版破砕面積 != 0m && item.舗装構成 != null && 計算諸元.L形部破砕面積 != 0m)
			{
				list.Add(new 掘削工_路盤掘削_砕石 { 変更不可行フラグ = true, 式 = "舗装部" });
			}
			if (計算諸元.舗装版破砕面積 != 0m)
			{
				// Paved-part gravel rows are produced by the inherited 掘削工_路盤砕石List作成 from the
				// breaking area and pavement composition.
				list.AddRange(掘削工_路盤砕石List作成(item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE, item.復旧タイプCODE, 計算諸元.舗装版破砕面積, item.舗装構成));
			}
			if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode())
			{
				if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 計算諸元.L形部破砕面積 != 0m)
				{
					list.Add(new 掘削工_路盤掘削_砕石 { 変更不可行フラグ = true, 式 = "L形部" });
					// The L形部 gravel volume is the L形部 breaking area × base gravel thickness. For
					// example, 0.600 × 0.100 gives 0.060, which is reused as the disposal
					// quantity.
					decimal L形部路盤砕石厚 = 計算Util.体積計算(計算諸元.L形部破砕面積, 計算諸元.L形側溝_基礎砕石厚);
					string 計算式_文字_L形部路盤砕石厚 = $"L形部破砕面積×砕石厚";
					string 計算式_数式_L形部路盤砕石厚 = $"{計算諸元.L形部破砕面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_基礎砕石厚.ConvertTo3DP_Str_計算用()}＝{L形部路盤砕石厚.ConvertTo3DP_Str_計算用()}";
					list.Add(new 掘削工_路盤掘削_砕石
					{
						Key = CommonConst.計算Key.路盤砕石掘削工_L形部_砕石掘削掘削工,
						タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
						計算式_文字 = 計算式_文字_L形部路盤砕石厚,
						計算式_数式 = 計算式_数式_L形部路盤砕石厚,
						式 = $"{計算式_文字_L形部路盤砕石厚}{Environment.NewLine}{計算式_数式_L形部路盤砕石厚}",
						計算値 = L形部路盤砕石厚.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_砕石掘削.単位,
						単価 = 取得結果_砕石掘削.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_砕石掘削.CIVILコード),
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 取得結果_砕石掘削.CIVILコード,
					});
					list.Add(new 掘削工_路盤掘削_砕石
					{
						Key = CommonConst.計算Key.路盤砕石掘削工_L形部_砕石処分,
						タイプ = "砕石処分",
						計算式_文字 = "発生土処分工＝砕石掘削量",
						計算式_数式 = string.Empty,
						式 = "発生土処分工＝砕石掘削量",
						計算値 = L形部路盤砕石厚.ConvertTo3DP_Str_計算用(),
						単位 = 取得結果_砕石処分.単位,
						単価 = 取得結果_砕石処分.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_砕石処分.CIVILコード),
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						CIVILコード = 取得結果_砕石処分.CIVILコード,
					});
				}
			}
			return list;
		}

		/// <summary>
		/// 掘削工_路盤掘削_遮断砂リストを作成します。
		/// </summary>
		/// <param name="item">復旧工法ViewModel</param>
		/// <returns>List掘削工_路盤掘削_遮断砂</returns>
		/// <remarks>2024/08/28 施工単価の内訳書を参考に</remarks>
		public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(桝断面ViewModel item, 桝_計算諸元 計算諸元)
		{
			List<掘削工_路盤掘削_遮断砂> list = new List<掘削工_路盤掘削_遮断砂>();
			decimal 遮断砂厚 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);
			// The method returns an empty list, with no price lookups, when the pavement has no
			// sand layer or there is no breaking area.
			if (遮断砂厚.Equals(0m) || 計算諸元.舗装版破砕面積 == 0m)
			{
				return list;
			}
			// For example, 2.000 × 0.050 gives 0.100. This volume feeds both the excavation row
			// and the disposal row.
			decimal 遮断砂掘削量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂厚);
			var 取得結果_遮断砂掘削 = 単価Util.単価情報の取得_遮断砂_掘削工(item.単価区分CODE);
			var 取得結果_遮断砂処分 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
			string 計算式_文字_遮断砂掘削 = $"舗装版破砕面積×遮断砂厚";
			string 計算式_数式_遮断砂掘削 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{遮断砂厚.ConvertTo3DP_Str_計算用()}＝{遮断砂掘削量.ConvertTo3DP_Str_計算用()}";
			list.Add(new 掘削工_路盤掘削_遮断砂
			{
				Key = CommonConst.計算Key.遮断砂掘削工_遮断砂掘削掘削工,
				タイプ = "遮断砂掘削" + Environment.NewLine + "掘削工",
				計算式_文字 = 計算式_文字_遮断砂掘削,
				計算式_数式 = 計算式_数式_遮断砂掘削,
				式 = $"{計算式_文字_遮断砂掘削}{Environment.NewLine}{計算式_数式_遮断砂掘削}",
				計算値 = 遮断砂掘削量.ConvertTo3DP_Str_計算用(),
				単位 = 取得結果_遮断砂掘削.単位,
				単価 = 取得結果_遮断砂掘削.単価コード,
				単価名称 = 単価Util.単価名称の取得(取得結果_遮断砂掘削.CIVILコード),
				単価区分 = 単価区分判定(item.単価区分CODE),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 取得結果_遮断砂掘削.CIVILコード,
			});
			list.Add(new 掘削工_路盤掘削_遮断砂
			{
				Key = CommonConst.計算Key.遮断砂掘削工_遮断砂処分,
				タイプ = "遮断砂処分",
				計算式_文字 = "発生土処分工＝遮断砂掘削量",
				計算式_数式 = string.Empty,
				式 = "発生土処分工＝遮断砂掘削量",
				計算値 = 遮断砂掘削量.ConvertTo3DP_Str_計算用(),
				単位 = 取得結果_遮断砂処分.単位,
				単価 = 取得結果_遮断砂処分.単価コード,
				単価名称 = 単価Util.単価名称の取得(取得結果_遮断砂処分.CIVILコード),
				単価区分 = 単価区分判定(item.単価区分CODE),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 取得結果_遮断砂処分.CIVILコード,
			});
			return list;
		}
		/// <summary>
		/// Builds subgrade excavation rows for the 舗装部, L桝部 and L形部 parts. Only the 計 row and its
		/// disposal row carry a quantity and price. The per-part rows before them only explain the
		/// total, and the pipe-deduction rows are appended last.
		/// </summary>
		public List<掘削工_路床掘削> 掘削工_路床掘削List作成(桝断面ViewModel item, 桝_計算諸元 計算諸元, int 既設取付管CODE, bool is施工単価使用, 桝EntityDataModel 既設桝データ, 桝EntityDataModel 新設桝データ, int 桝_既設桝蓋CODE)
		{
			List<掘削工_路床掘削> list = new List<掘削工_路床掘削>();
			List<掘削工_路床掘削> shuriList = new List<掘削工_路床掘削>();
			// The base helper returns the pipe-deduction total used in 計 and also fills shuriList
			// with its own rows.
			decimal 管控除合計 = 丸桝L桝断面用共通_路床掘削_管控除List作成(item, is施工単価使用, 既設取付管CODE, 既設桝データ, 計算諸元, shuriList);
			decimal 舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
			// The existing L桝 height depends on both the existing 桝 data and its lid code. It is
			// the depth reduction for the L桝 part unless the same-small-L case below applies.
			decimal 既設桝高 = L桝高の取得(既設桝データ, 桝_既設桝蓋CODE);
			decimal 掘削控除量 = StringExtension.ConvertToDecimal(item.共通_掘削埋戻_掘削路床控除量);
			decimal 裏管土量 = StringExtension.ConvertToDecimal(item.桝_裏管土量);
			decimal 上部構造厚 = 桝Util.桝上部構造厚の取得(既設桝データ.ID);
			// The pavement part is the excavation area × (excavation depth − existing pavement
			// thickness). For example, 1.000 × (1.200 − 0.100) gives 1.100.
			decimal 路床掘削工_舗装部 = 計算Util.体積計算(計算諸元.舗装部掘削面積_掘削面積, 計算諸元.掘削深 - 舗装厚);
			decimal 路床掘削工_L型 = 0;
			decimal 路床掘削工_L形 = 計算Util.体積計算(計算諸元.L形部掘削面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚);

			// The upper-structure thickness replaces the existing 桝 height only when the existing
			// and new 桝 have the same ID and both are small L types.
			bool is同桝同士の小L =
					   既設桝データ.ID == 新設桝データ.ID
					&& Util.桝Util.Is小L型桝(既設桝データ.ID)
					&& Util.桝Util.Is小L型桝(新設桝データ.ID);

			if (is同桝同士の小L)
			{
				路床掘削工_L型 = 計算Util.体積計算(計算諸元.L桝部掘削面積, 計算諸元.掘削深 - 上部構造厚);
			}
			else
			{
				路床掘削工_L型 = 計算Util.体積計算(計算諸元.L桝部掘削面積, 計算諸元.掘削深 - 既設桝高);
			}
			// The L形 volume must be zeroed before 計 is summed. The L形部 row below checks the あり
			// value separately.
			if (item.桝_L型側溝_L形こわしCODE == 0)
			{
				路床掘削工_L形 = 0;
			}
			// For example, 1.100 + 0.300 + 0.200 − 0.050 − 0.020 + 0.010 gives 1.540.
			decimal 計 = 路床掘削工_舗装部 + 路床掘削工_L型 + 路床掘削工_L形 - 管控除合計 - 掘削控除量 + 裏管土量;
			var 取得結果_路床掘削 = 単価Util.単価情報の取得_路床_掘削工(item.単価区分CODE);
			var 取得結果_路床土砂 = 単価Util.単価情報の取得_発生土処分工("路床", item.単価区分CODE, item.施工区分CODE, item.発生土処分方法CODE);
			string 土量 = "";
			string 計式 = "";
			// 裏管土量 appears in the formula text only when positive, but it is always added into 計.
			if (裏管土量 > 0m)
			{
				土量 = "＋裏管土量";
				計式 = "＋" + 裏管土量.ConvertTo3DP_Str_計算用();
			}
			// Rows keyed 計算書出力対象 carry formulas and the volume unit but no 計算値 or price. They
			// document how the total is built.
			if (路床掘削工_舗装部 != 0m)
			{
				list.Add(new 掘削工_路床掘削 { 変更不可行フラグ = true, 式 = "舗装部" });
				string SetumeiReport = $"舗装部掘削面積×(掘削深－既設舗装厚)";
				string shikiReport = $"{計算諸元.舗装部掘削面積_掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{舗装厚.ConvertTo3DP_Str_計算用()})＝{路床掘削工_舗装部.ConvertTo3DP_Str_計算用()}";
				list.Add(new 掘削工_路床掘削
				{
					Key = CommonConst.計算Key.L形桝_舗装部_路床掘削工_計算書出力対象,
					変更不可行フラグ = true,
					タイプ = "路床掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = SetumeiReport,
					計算式_数式 = shikiReport,
					式 = $"{SetumeiReport}{Environment.NewLine}{shikiReport}",
					単位 = Const.単位.体積,
				});
			}
			// The L桝部 label and row are always added, even when its volume is zero.
			list.Add(new 掘削工_路床掘削 { 変更不可行フラグ = true, 式 = "L桝部" });
			string SetumeiReport2 = is同桝同士の小L
				? $"L桝部掘削面積×(掘削深－桝上部構造厚)"
				: $"L桝部掘削面積×(掘削深－既設L桝高)";
			string shikiReport2 = is同桝同士の小L
				? $"{計算諸元.L桝部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{上部構造厚.ConvertTo3DP_Str_計算用()})＝{路床掘削工_L型.ConvertTo3DP_Str_計算用()}"
				: $"{計算諸元.L桝部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設桝高.ConvertTo3DP_Str_計算用()})＝{路床掘削工_L型.ConvertTo3DP_Str_計算用()}";

			list.Add(new 掘削工_路床掘削
			{
				Key = CommonConst.計算Key.L形桝_L桝部_路床掘削工_計算書出力対象,
				変更不可行フラグ = true,
				タイプ = "路床掘削" + Environment.NewLine + "掘削工",
				計算式_文字 = SetumeiReport2,
				計算式_数式 = shikiReport2,
				式 = $"{SetumeiReport2}{Environment.NewLine}{shikiReport2}",
				単位 = Const.単位.体積,
			});
			if (item.桝_L型側溝_L形こわしCODE == CommonConst.L形こわし.あり.GetHashCode() && 計算諸元.L形部掘削面積 > 0m)
			{
				list.Add(new 掘削工_路床掘削 { 変更不可行フラグ = true, 式 = "L形部" });
				string SetumeiReport3 = $"L形部掘削面積×(掘削深－L形側溝総厚)";
				string shikiReport3 = $"{計算諸元.L形部掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()})＝{路床掘削工_L形.ConvertTo3DP_Str_計算用()}";
				list.Add(new 掘削工_路床掘削
				{
					Key = CommonConst.計算Key.L形桝_L形部_路床掘削工_計算書出力対象,
					変更不可行フラグ = true,
					タイプ = "路床掘削" + Environment.NewLine + "掘削工",
					計算式_文字 = SetumeiReport3,
					計算式_数式 = shikiReport3,
					式 = $"{SetumeiReport3}{Environment.NewLine}{shikiReport3}", 
					単位 = Const.単位.体積,
				});
			}
			list.Add(new 掘削工_路床掘削 { 変更不可行フラグ = true, 式 = "計" });
			string 計算式_文字_路床掘削 = "";
			string 計算式_数式_路床掘削 = "";
			// This chain only chooses which terms the total's formula text lists, based on which
			// parts are zero. 計 always sums every term.
			if (路床掘削工_舗装部 != 0m && 路床掘削工_L型 > 0m && 路床掘削工_L形 > 0m && item.桝_L型側溝_L形こわしCODE == 1)
			{
				計算式_文字_路床掘削 = "舗装部＋L桝部＋L形部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_舗装部.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L型.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else if (路床掘削工_舗装部 != 0m && 路床掘削工_L型 > 0m && 路床掘削工_L形 == 0m)
			{
				計算式_文字_路床掘削 = "舗装部＋L桝部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_舗装部.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L型.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else if (路床掘削工_舗装部 != 0m && 路床掘削工_L型 == 0m && 路床掘削工_L形 == 0m)
			{
				計算式_文字_路床掘削 = "舗装部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_舗装部.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else if (路床掘削工_舗装部 == 0m && 路床掘削工_L型 > 0m && 路床掘削工_L形 > 0m && item.桝_L型側溝_L形こわしCODE == 1)
			{
				計算式_文字_路床掘削 = "L桝部＋L形部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_L型.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else if (路床掘削工_舗装部 == 0m && 路床掘削工_L型 == 0m && 路床掘削工_L形 > 0m && item.桝_L型側溝_L形こわしCODE == 1)
			{
				計算式_文字_路床掘削 = "L形部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else if (路床掘削工_舗装部 == 0m && 路床掘削工_L型 > 0m && 路床掘削工_L形 == 0m)
			{
				計算式_文字_路床掘削 = "L桝部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_L型.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else if (路床掘削工_舗装部 > 0m && 路床掘削工_L型 == 0m && 路床掘削工_L形 > 0m && item.桝_L型側溝_L形こわしCODE == 1)
			{
				計算式_文字_路床掘削 = "舗装部＋L形部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_舗装部.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else if (路床掘削工_L形 > 0m && item.桝_L型側溝_L形こわしCODE == 1)
			{
				// This fallback lists all three parts whenever the L形 volume is positive and
				// removal is coded 1 but no earlier case matched.
				計算式_文字_路床掘削 = "舗装部＋L桝部＋L形部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_舗装部.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L型.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			else
			{
				// Every remaining combination prints the 舗装部＋L桝部 form.
				計算式_文字_路床掘削 = "舗装部＋L桝部－管控除－掘削控除量" + 土量;
				計算式_数式_路床掘削 = $"{路床掘削工_舗装部.ConvertTo3DP_Str_計算用()}＋{路床掘削工_L型.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}{計式}＝{計.ConvertTo3DP_Str_計算用()}";
			}
			list.Add(new 掘削工_路床掘削
			{
				Key = CommonConst.計算Key.路床掘削工_計_路床掘削掘削工,
				タイプ = "路床掘削" + Environment.NewLine + "掘削工",
				計算式_文字 = 計算式_文字_路床掘削,
				計算式_数式 = 計算式_数式_路床掘削,
				式 = $"{計算式_文字_路床掘削}{Environment.NewLine}{計算式_数式_路床掘削}",
				計算値 = 計.ConvertTo3DP_Str_計算用(),
				単位 = 取得結果_路床掘削.単位,
				単価 = 取得結果_路床掘削.単価コード,
				単価名称 = 単価Util.単価名称の取得(取得結果_路床掘削.CIVILコード),
				単価区分 = 単価区分判定(item.単価区分CODE),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 取得結果_路床掘削.CIVILコード,
			});
			// Disposal uses the same 計, priced by the 発生土処分方法 given for the subgrade material.
			list.Add(new 掘削工_路床掘削
			{
				Key = CommonConst.計算Key.路床掘削工_計_土砂処分,
				タイプ = "発生土処分",
				計算式_文字 = $"発生土処分工＝路床掘削量",
				計算式_数式 = string.Empty,
				式 = $"発生土処分工＝路床掘削量",
				計算値 = 計.ConvertTo3DP_Str_計算用(),
				単位 = 取得結果_路床土砂.単位,
				単価 = 取得結果_路床土砂.単価コード,
				単価名称 = 単価Util.単価名称の取得(取得結果_路床土砂.CIVILコード),
				単価区分 = 単価区分判定(item.単価区分CODE),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 取得結果_路床土砂.CIVILコード,
			});
			// Pipe-deduction rows from the helper go last, after the total and disposal rows.
			list.AddRange(shuriList);
			return list;
		}
		/// <summary>
		/// Builds backfill rows for the three parts. The 計 row is priced for backfill, and a
		/// transport row with the same quantity follows it. Pipe-deduction rows come next, and the
		/// 桝基礎加算分 explanation row, when present, is last.
		/// </summary>
		public List<埋戻工> 埋戻工List作成(桝断面ViewModel item, bool is施工単価使用, int 新設取付管CODE, string 桝_掘削幅, string 桝_新設基礎幅, string 桝_新設基礎延長, 桝EntityDataModel 既設桝データ, 桝EntityDataModel 新設桝データ, 桝_計算諸元 計算諸元)
		{
			List<埋戻工> list = new List<埋戻工>();
			List<埋戻工> shuriList = new List<埋戻工>();
			// lMasu holds the small-L types. They subtract the upper-structure thickness for the
			// L桝 part and never receive the base addition.
			List<string> lMasu = new List<string> { "小L30", "小L35", "小L30雨", "小L35雨" };
			// The helper returns the pipe-deduction total for 埋戻工_計 and fills shuriList, which is
			// appended after the priced rows.
			decimal 管控除合計 = 丸桝L桝断面用共通_埋戻工_管控除List作成(item, is施工単価使用, 新設取付管CODE, 桝_掘削幅, 新設桝データ, 計算諸元, shuriList);
			decimal 舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE).ConvertTo3DP_計算用();
			decimal 桝基礎厚 = 桝Util.桝基礎厚の取得(新設桝データ.ID);
			decimal 上部構造厚 = 桝Util.桝上部構造厚の取得(新設桝データ.ID);
			decimal 控除土量 = StringExtension.ConvertToDecimal(item.桝_裏管土量);
			bool is同桝同士 = 既設桝データ.ID == 新設桝データ.ID;
			// is雨かさ上げ桝 is true when the new 桝 type does not contain "雨". When it is false, 桝基礎厚 is
			// set to zero before any volume uses it.
			bool is雨かさ上げ桝 = !(新設桝データ.タイプ.Contains("雨"));
			// The base addition applies only when both new base width and length are given and the
			// new type is not in lMasu.
			bool is雨Lます基礎施工単価加算 = !string.IsNullOrWhiteSpace(桝_新設基礎幅)
											 && !string.IsNullOrWhiteSpace(桝_新設基礎延長)
											 && !lMasu.Contains(新設桝データ.タイプ);

			// 雨かさ上げ桝の場合、新設桝基礎は加味しない
			if (!is雨かさ上げ桝)
			{
				桝基礎厚 = 0;
			}


			// The base dimensions are converted once and reused in the addition volume and its
			// explanation row.
			decimal 桝_新設基礎幅_def = 桝_新設基礎幅.ConvertTo3DP_計算用();
			decimal 桝_新設基礎延長_def = 桝_新設基礎延長.ConvertTo3DP_計算用();

			// 雨Lます基礎施工単価加算 
			decimal 雨Lます基礎施工単価加算_掘削量 = is雨Lます基礎施工単価加算
				? 計算Util.体積計算(
					計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長)
					- 計算Util.面積計算(桝_新設基礎幅_def, 桝_新設基礎延長_def),
					桝基礎厚)
				: decimal.Zero;

			// The pavement backfill height is depth − new pavement thickness − base thickness. For
			// example, 1.000 × (1.200 − 0.100 − 0.100) gives 1.000.
			decimal 埋戻工_舗装部 = 計算Util.体積計算(計算諸元.舗装部埋戻面積_埋戻面積, 計算諸元.掘削深 - 舗装厚 - 桝基礎厚);
			decimal 埋戻工_L型;
			decimal 埋戻工_L形;
			// Small-L types subtract the upper-structure thickness for the L桝 part; all other
			// types subtract the L形側溝 total thickness.
			if (lMasu.Contains(新設桝データ.タイプ))
			{
				埋戻工_L型 = 計算Util.体積計算(計算諸元.L桝部埋戻面積, 計算諸元.掘削深 - 上部構造厚 - 桝基礎厚);
			}
			else
			{
				埋戻工_L型 = 計算Util.体積計算(計算諸元.L桝部埋戻面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚 - 桝基礎厚);
			}
			// When the existing and new 桝 match, the L形部 depth leaves out the base thickness.
			if (is同桝同士)
			{
				埋戻工_L形 = 計算Util.体積計算(計算諸元.L形部埋戻面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚);
			}
			else
			{
				埋戻工_L形 = 計算Util.体積計算(計算諸元.L形部埋戻面積, 計算諸元.掘削深 - 計算諸元.L形側溝総厚 - 桝基礎厚);
			}
			var 取得結果_埋戻工 = 単価Util.単価情報の取得_埋戻工(item.単価区分CODE);
			var 取得結果_改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.単価区分CODE, item.施工区分CODE, item.改良土運搬方法CODE);
			// Each suffix is added only when its term applies: the new pavement thickness when
			// positive, and the base thickness when is雨かさ上げ桝 holds. The numeric suffix prints the
			// raw decimals.
			string SetumeiReport = (舗装厚 > 0m ? "－新設舗装厚" : string.Empty) + (is雨かさ上げ桝 ? "－新設桝基礎厚" : string.Empty);
			string shikiReport = (舗装厚 > 0m ? $"－{舗装厚}" : string.Empty) + (is雨かさ上げ桝 ? $"－{桝基礎厚}" : string.Empty);
			string 計算式_文字;
			string 計算式_数式;
			if (計算諸元.舗装部埋戻面積_埋戻面積 != 0m)
			{
				list.Add(new 埋戻工 { 変更不可行フラグ = true, 式 = "舗装部" });
				string SetumeiReport_舗装部 = $"舗装部埋戻面積×(掘削深{SetumeiReport})";
				string 	shikiReport_舗装部 = $"{計算諸元.舗装部埋戻面積_埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}{shikiReport})＝{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}";
				list.Add(new 埋戻工
				{
					Key = CommonConst.計算Key.L形桝_舗装部_埋戻工_計算書出力対象,
					変更不可行フラグ = true,
					タイプ = "埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = SetumeiReport_舗装部,
					計算式_数式 = shikiReport_舗装部,
					式 = $"{SetumeiReport_舗装部}{Environment.NewLine}{shikiReport_舗装部}",
					単位 = Const.単位.体積,
				});
			}
			list.Add(new 埋戻工 { 変更不可行フラグ = true, 式 = "L桝部" });
			計算式_文字 = is雨かさ上げ桝 ? "－新設桝基礎厚" : string.Empty;
			計算式_数式 = is雨かさ上げ桝 ? $"－{桝基礎厚}" : string.Empty;
			var SetumeiReport2 = lMasu.Contains(新設桝データ.タイプ)
				? $"L桝部埋戻面積×(掘削深－桝上部構造厚{計算式_文字})"
				: $"L桝部埋戻面積×(掘削深－L形側溝総厚{計算式_文字})";
			var shikiReport2 = lMasu.Contains(新設桝データ.タイプ)
				? $"{計算諸元.L桝部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{上部構造厚.ConvertTo3DP_Str_計算用()}{計算式_数式})＝{埋戻工_L型.ConvertTo3DP_Str_計算用()}"
				: $"{計算諸元.L桝部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()}{計算式_数式})＝{埋戻工_L型.ConvertTo3DP_Str_計算用()}";
			list.Add(new 埋戻工
			{
				Key = CommonConst.計算Key.L形桝_L桝部_埋戻工_計算書出力対象,
				変更不可行フラグ = true,
				タイプ = "埋戻" + Environment.NewLine + "埋戻工",
				計算式_文字 = SetumeiReport2,
				計算式_数式 = shikiReport2,
				式 = $"{SetumeiReport2}{Environment.NewLine}{shikiReport2}", 
				単位 = Const.単位.体積,
			});
			// The L形部 text omits the base term for same-桝 pairs, matching how 埋戻工_L形 was computed.
			計算式_文字 = (is雨かさ上げ桝 && !is同桝同士) ? "－新設桝基礎厚" : string.Empty;
			計算式_数式 = (is雨かさ上げ桝 && !is同桝同士) ? $"－{桝基礎厚}" : string.Empty;
			// Without L形 removal coded 1 or a positive L形部 area, 埋戻工_L形 is zeroed here. This must
			// happen before 埋戻工_計 is summed on the next lines.
			if (item.桝_L型側溝_L形こわしCODE.Equals(1) && 計算諸元.L形部埋戻面積 > 0m)
			{
				list.Add(new 埋戻工 { 変更不可行フラグ = true, 式 = "L形部" });
				string SetumeiReport_L形部 = $"L形部埋戻面積×(掘削深－L形側溝総厚{計算式_文字})";
				string shikiReport_L形部 = $"{計算諸元.L形部埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.L形側溝総厚.ConvertTo3DP_Str_計算用()}{計算式_数式})＝{埋戻工_L形.ConvertTo3DP_Str_計算用()}";
				list.Add(new 埋戻工
				{
					Key = CommonConst.計算Key.L形桝_L形部_埋戻工_計算書出力対象,
					変更不可行フラグ = true,
					タイプ = "埋戻" + Environment.NewLine + "埋戻工",
					計算式_文字 = SetumeiReport_L形部,
					計算式_数式 = shikiReport_L形部,
					式 = $"{SetumeiReport_L形部}{Environment.NewLine}{shikiReport_L形部}", 
					単位 = Const.単位.体積,
				});
			}
			else
			{
				埋戻工_L形 = 0;
			}
			list.Add(new 埋戻工 { 変更不可行フラグ = true, 式 = "計" });
			// For example, 1.000 + 0.400 + 0.200 − 0.050 − 0.030 + 0.010 + 0.084 gives 1.614,
			// before any rain-type reduction.
			var 埋戻工_計 = 埋戻工_舗装部 + 埋戻工_L型 + 埋戻工_L形 - 管控除合計 - StringExtension.ConvertToDecimal(item.共通_掘削埋戻_埋戻控除量) + 控除土量 + 雨Lます基礎施工単価加算_掘削量;

			string 計算式_文字_埋戻工 = "";
			string 計算式_数式_埋戻工 = "";
			string 計算式_文字_雨増し = "";
			string 計算式_数式_雨増し = "";

			// The 裏管土量 term is added to the text whenever it is zero or more. The total always
			// includes it.
			if (控除土量 >= 0m)
			{
				計算式_文字_埋戻工 = "＋裏管土量";
				計算式_数式_埋戻工 = "＋" + 控除土量.ConvertTo3DP_Str_計算用();
			}

			// The base addition is appended after the 裏管土量 term, so it prints in the same order as
			// it is summed.
			if (is雨Lます基礎施工単価加算)
			{
				計算式_文字_埋戻工 += "＋桝基礎加算分";
				計算式_数式_埋戻工 += "＋" + 雨Lます基礎施工単価加算_掘削量.ConvertTo3DP_Str_計算用();
			}

			// Rain types subtract a fixed amount from the already summed total: 0.388 for L30雨 and
			// L35雨, and 0.390 for the small-L rain types. It is printed under the 敷砂・単粒４号控除 label.
			if (新設桝データ.タイプ.Equals("L30雨") || 新設桝データ.タイプ.Equals("L35雨") || 新設桝データ.タイプ.Equals("小L30雨") || 新設桝データ.タイプ.Equals("小L35雨"))
			{
				string 排除率;
				if (新設桝データ.タイプ.Equals("L30雨") || 新設桝データ.タイプ.Equals("L35雨"))
				{
					埋戻工_計 -= decimal.Parse("0.388");
					排除率 = "0.388";
				}
				else
				{
					埋戻工_計 -= decimal.Parse("0.390");
					排除率 = "0.390";
				}

				// As with the subgrade total, these cases choose only which parts the text names.
				// The printed result after ＝ already includes the rain reduction.
				if (埋戻工_舗装部 > 0m && 埋戻工_L型 > 0m && 埋戻工_L形 > 0m)
				{
					計算式_文字_雨増し = "舗装部＋L桝部＋L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 計算式_文字_埋戻工;
					計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}＋{埋戻工_L型.ConvertTo3DP_Str_計算用()}＋{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{排除率}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
				}
				else if (埋戻工_舗装部 > 0m && 埋戻工_L型 > 0m && 埋戻工_L形 == 0m)
				{
					計算式_文字_雨増し = "舗装部＋L桝部－敷砂・単粒４号控除－管控除－埋戻控除量" + 計算式_文字_埋戻工;
					計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}＋{埋戻工_L型.ConvertTo3DP_Str_計算用()}－{排除率}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
				}
				else if (埋戻工_舗装部 > 0m && 埋戻工_L型 == 0m && 埋戻工_L形 == 0m)
				{
					計算式_文字_雨増し = "舗装部－敷砂・単粒４号控除－管控除－埋戻控除量" + 計算式_文字_埋戻工;
					計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}－{排除率}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
				}
				else if (埋戻工_舗装部 == 0m && 埋戻工_L型 > 0m && 埋戻工_L形 > 0m)
				{
					計算式_文字_雨増し = "L桝部＋L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 計算式_文字_埋戻工;
					計算式_数式_雨増し = $"{埋戻工_L型.ConvertTo3DP_Str_計算用()}＋{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{排除率}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
				}
				else if (埋戻工_舗装部 == 0m && 埋戻工_L型 == 0m && 埋戻工_L形 > 0m)
				{
					計算式_文字_雨増し = "L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 計算式_文字_埋戻工;
					計算式_数式_雨増し = $"{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{排除率}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
				}
				else if (埋戻工_舗装部 == 0m && 埋戻工_L型 > 0m && 埋戻工_L形 == 0m)
				{
					計算式_文字_雨増し = "L桝部－敷砂・単粒４号控除－管控除－埋戻控除量" + 計算式_文字_埋戻工;
					計算式_数式_雨増し = $"{埋戻工_L型.ConvertTo3DP_Str_計算用()}－{排除率}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
				}
				else
				{
					計算式_文字_雨増し = "舗装部＋L桝部＋L形部－敷砂・単粒４号控除－管控除－埋戻控除量" + 計算式_文字_埋戻工;
					計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}＋{埋戻工_L型.ConvertTo3DP_Str_計算用()}＋{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{排除率}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
				}
			}
			else if (埋戻工_舗装部 > 0m && 埋戻工_L型 > 0m && 埋戻工_L形 > 0m && item.桝_L型側溝_L形こわしCODE != 0)
			{
				計算式_文字_雨増し = "舗装部＋L桝部＋L形部－管控除－埋戻控除量" + 計算式_文字_埋戻工;
				計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}＋{埋戻工_L型.ConvertTo3DP_Str_計算用()}＋{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
			}
			else if (埋戻工_舗装部 > 0m && 埋戻工_L型 > 0m && 埋戻工_L形 == 0m)
			{
				計算式_文字_雨増し = "舗装部＋L桝部－管控除－埋戻控除量" + 計算式_文字_埋戻工;
				計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}＋{埋戻工_L型.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
			}
			else if (埋戻工_舗装部 > 0m && 埋戻工_L型 == 0m && 埋戻工_L形 == 0m)
			{
				計算式_文字_雨増し = "舗装部－管控除－埋戻控除量" + 計算式_文字_埋戻工;
				計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
			}
			else if (埋戻工_舗装部 == 0m && 埋戻工_L型 > 0m && 埋戻工_L形 > 0m && item.桝_L型側溝_L形こわしCODE != 0)
			{
				計算式_文字_雨増し = "L桝部＋L形部－管控除－埋戻控除量" + 計算式_文字_埋戻工;
				計算式_数式_雨増し = $"{埋戻工_L型.ConvertTo3DP_Str_計算用()}＋{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
			}
			else if (埋戻工_舗装部 == 0m && 埋戻工_L型 == 0m && 埋戻工_L形 > 0m && item.桝_L型側溝_L形こわしCODE != 0)
			{
				計算式_文字_雨増し = "L形部－管控除－埋戻控除量" + 計算式_文字_埋戻工;
				計算式_数式_雨増し = $"{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
			}
			else if (埋戻工_舗装部 == 0m && 埋戻工_L型 > 0m && 埋戻工_L形 == 0m)
			{
				計算式_文字_雨増し = "L桝部－管控除－埋戻控除量" + 計算式_文字_埋戻工;
				計算式_数式_雨増し = $"{埋戻工_L型.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
			}
			else
			{
				計算式_文字_雨増し = "舗装部＋L桝部＋L形部－管控除－埋戻控除量" + 計算式_文字_埋戻工;
				計算式_数式_雨増し = $"{埋戻工_舗装部.ConvertTo3DP_Str_計算用()}＋{埋戻工_L型.ConvertTo3DP_Str_計算用()}＋{埋戻工_L形.ConvertTo3DP_Str_計算用()}－{管控除合計.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}{計算式_数式_埋戻工}＝{埋戻工_計.ConvertTo3DP_Str_計算用()}";
			}
			list.Add(new 埋戻工
			{
				Key = CommonConst.計算Key.埋戻工_計_埋戻埋戻工,
				タイプ = "埋戻" + Environment.NewLine + "埋戻工",
				計算式_文字 = 計算式_文字_雨増し,
				計算式_数式 = 計算式_数式_雨増し,
				式 = $"{計算式_文字_雨増し}{Environment.NewLine}{計算式_数式_雨増し}", 
				計算値 = 埋戻工_計.ConvertTo3DP_Str_計算用(),
				単位 = 取得結果_埋戻工.単位,
				単価 = 取得結果_埋戻工.単価コード,
				単価名称 = 単価Util.単価名称の取得(取得結果_埋戻工.CIVILコード),
				単価区分 = 単価区分判定(item.単価区分CODE),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 取得結果_埋戻工.CIVILコード,
			});
			// The transport row has the same quantity as the backfill total, priced by the 改良土運搬方法
			// code, and has no タイプ.
			list.Add(new 埋戻工
			{
				Key = CommonConst.計算Key.埋戻工_計_埋戻運搬工,
				計算式_文字 = $"埋戻運搬工＝埋戻工",
				計算式_数式 = string.Empty,
				式 = $"埋戻運搬工＝埋戻工",
				計算値 = 埋戻工_計.ConvertTo3DP_Str_計算用(),
				単位 = 取得結果_改良土運搬工.単位,
				単価 = 取得結果_改良土運搬工.単価コード,
				単価名称 = 単価Util.単価名称の取得(取得結果_改良土運搬工.CIVILコード),
				単価区分 = 単価区分判定(item.単価区分CODE),
				施工区分 = 施工区分判定(item.施工区分CODE),
				CIVILコード = 取得結果_改良土運搬工.CIVILコード,
			});
			list.AddRange(shuriList);

			// 雨Lます基礎施工単価加算
			if (is雨Lます基礎施工単価加算)
			{
				// For example, (1.000×1.200 − 0.600×0.600)×0.100 gives 0.084. Because the base
				// thickness is zeroed for types containing "雨", an L30雨 base addition always comes
				// out as zero.
				string SetumeiReport_R = $"(掘削幅×掘削延長－新設基礎幅×新設基礎延長)×桝基礎厚";
				string shikiReport_R = $"({計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{桝_新設基礎幅_def.ConvertTo3DP_Str_計算用()}×{桝_新設基礎延長_def.ConvertTo3DP_Str_計算用()})×{桝基礎厚.ConvertTo3DP_Str_計算用()}＝{雨Lます基礎施工単価加算_掘削量.ConvertTo3DP_Str_計算用()}";
				list.Add(new 埋戻工()
				{
					Key = CommonConst.計算Key.埋戻工_桝基礎加算分,
					タイプ = $"桝基礎加算分",
					変更不可行フラグ = true,
					計算式_文字 = SetumeiReport_R,
					計算式_数式 = shikiReport_R,
					式 = $"{SetumeiReport_R}{Environment.NewLine}{shikiReport_R}",
					単位 = Const.単位.体積,
				});
			}
			return list;
		}
		/// <summary>
		/// Restoration here produces only an L形 gutter installation row, and only when removal is
		/// coded 1.
		/// </summary>
		public List<復旧> 復旧List作成(桝断面ViewModel item, 桝_計算諸元 計算諸元)
		{
			List<復旧> list = new List<復旧>();
			if (item.桝_L型側溝_L形こわしCODE.Equals(1))
			{
				// The gutter length is the excavation width less the new L桝 lid width. For
				// example, 1.000 − 0.400 gives 0.600. A zero result returns the empty list with no
				// label row.
				var L形側溝幅 = 計算諸元.掘削幅 - 計算諸元.新設L桝蓋幅;
				if (L形側溝幅 == 0m)
				{
					return list;
				}
				else
				{
					list.Add(new 復旧 { 変更不可行フラグ = true, 式 = "L形部" });
					string 単価名称と施工区分_L形側溝設置工 = string.Empty;
					string 計算式_文字_L形側溝設置工 = $"L形側溝設置工＝掘削幅－L桝蓋幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{計算諸元.新設L桝蓋幅.ConvertTo3DP_Str_計算用()}＝{L形側溝幅.ConvertTo3DP_Str_計算用()}";
					// The installation price is chosen by the L形 block code and the unit-price
					// class; 計算式_数式 stays an empty string.
					var 取得結果_L形側溝設置工 = 単価Util.単価情報の取得_L形側溝設置工(item.桝_L型側溝_ブロックCODE, item.単価区分CODE);
					list.Add(new 復旧
					{
						Key = CommonConst.計算Key.L形側溝設置工,
						計算式_文字 = 計算式_文字_L形側溝設置工,
						計算式_数式 = 単価名称と施工区分_L形側溝設置工,
						タイプ = "L形側溝設置",
						式 = 計算式_文字_L形側溝設置工,
						単価区分 = 単価区分判定(item.単価区分CODE),
						施工区分 = 施工区分判定(item.施工区分CODE),
						計算値 = L形側溝幅.ConvertTo3DP_Str_計算用(),
						単価 = 取得結果_L形側溝設置工.単価コード,
						単価名称 = 単価Util.単価名称の取得(取得結果_L形側溝設置工.CIVILコード),
						単位 = 取得結果_L形側溝設置工.単位,
						CIVILコード = 取得結果_L形側溝設置工.CIVILコード,
					});
				}
			}
			// The list is empty when removal is not coded 1.
			return list;
		}
	}
}
