/*
 * Copies previously stored settlement values (清算値) onto each pavement-total calculation item in
 * the view model, matching rows by a four-part tuple key and then overwriting formula and
 * unit-price fields when the stored row carries the matching change flag. For each entry of
 * 計算DataList it looks in the dictionary 舗装集計清算値, which is shared by every entry, and walks ten
 * item lists in a fixed order. A dto without a matching key keeps whatever values it already
 * holds. Exceptions inside one entry are caught and discarded, so processing moves on to the next
 * entry, while an exception outside that inner block is written to the debug log.
 */
using Dapper;
using Microsoft.Win32;
using System;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Service.Log;

namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計計算実行Service
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算実行.計算BaseService
    {
        /// <summary>
        /// 清算値の設定
        /// </summary>
        /// <param name="計算実行vm"></param>
        private void 清算値の設定(
            舗装集計計算実行ViewModel 計算実行vm)
        {
            // The outer catch only sees failures outside the inner try, such as a throwing
            // 計算DataList getter or enumeration; it logs a debug message and the method returns
            // normally, leaving already-updated dtos as they are.
            try
            {
                // A null list is replaced by an empty sequence, so the method does nothing instead
                // of throwing when there is no calculation data.
                foreach (var data in 計算実行vm.計算DataList ?? Enumerable.Empty<舗装集計計算DataModel>())
                {
                    // The same dictionary is read on every iteration; it is not filtered per
                    // entry, and the 舗装集計入力ID in each key is what ties a stored row to this entry.
                    var データ = 計算実行vm.舗装集計清算値;
                    // When the dictionary is null or empty this check fails for every entry alike,
                    // so no dto is changed and the whole loop only iterates.
                    if (データ != null && データ.Any())
                    {
                        // Failures here are swallowed with no logging: an exception in, for
                        // example, list ⑤ leaves lists ①–④ of this entry updated, ⑥–⑩ untouched,
                        // and the loop continues with the next entry.
                        try
                        {
                            // ①仮復旧部【掘削工（路盤掘削　砕石）】
                            foreach (var dto in data.仮復旧部_掘削工_路盤_砕石_掘削List)
                            {
                                // Keys are (入力ID, section name, dto.Key, dto.TypeName); for ID 7,
                                // a dto with Key k and TypeName t is looked up as (7, "仮復旧部", k,
                                // t). Lists ① and ② use the same section name, so their dtos are
                                // told apart only by Key and TypeName.
                                if (データ.ContainsKey((data.舗装集計入力ID, "仮復旧部", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "仮復旧部", dto.Key, dto.TypeName)];
                                    // The settlement value is copied unconditionally whenever the
                                    // key exists, even when neither change flag is set.
                                    dto.清算値 = value.清算値;
                                    // Formula fields are copied only when the stored flag is true,
                                    // so a stored false never clears a flag or formula the dto
                                    // already has; this list copies no unit-price fields, unlike ②
                                    // through ⑨.
                                    if (value.計算式変更フラグ)
                                    {
                                        // Assigning the flag from value here always sets it to
                                        // true, because this branch runs only when value.計算式変更フラグ
                                        // is true.
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                }
                            }
                            // ②仮復旧部【舗装版破砕工】
                            foreach (var dto in data.仮復旧部_舗装版破砕工List)
                            {
                                if (データ.ContainsKey((data.舗装集計入力ID, "仮復旧部", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "仮復旧部", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    // The unit-price block is independent of the formula block: a
                                    // stored row may carry either change, both, or neither, and
                                    // each set of fields is copied only under its own flag.
                                    if (value.単価変更フラグ)
                                    {
                                        // This copies the code, unit, price, price name and the
                                        // two classification fields as one group, so the dto keeps
                                        // the stored row's combination instead of mixing stored
                                        // and calculated unit-price data.
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ③影響範囲部【掘削工（路盤掘削　砕石）】
                            foreach (var dto in data.影響範囲部_掘削工_路盤_砕石List)
                            {
                                // Lists ③, ④ and ⑤ all use the section name "影響範囲部", so, as with ①
                                // and ②, matching depends on Key and TypeName differing between
                                // those lists.
                                if (データ.ContainsKey((data.舗装集計入力ID, "影響範囲部", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "影響範囲部", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    if (value.単価変更フラグ)
                                    {
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ④ 影響範囲部【掘削工（路盤掘削　遮断砂）】
                            foreach (var dto in data.影響範囲部_掘削工_路盤_遮断砂List)
                            {
                                if (データ.ContainsKey((data.舗装集計入力ID, "影響範囲部", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "影響範囲部", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    if (value.単価変更フラグ)
                                    {
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ⑤ 影響範囲部【舗装版破砕工】
                            foreach (var dto in data.影響範囲部_舗装版破砕工List)
                            {
                                if (データ.ContainsKey((data.舗装集計入力ID, "影響範囲部", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "影響範囲部", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    if (value.単価変更フラグ)
                                    {
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ⑥舗装復旧
                            foreach ((var dto, var index) in data.舗装復旧List.Select((value, index) => (value, index)))
                            {
                                // The 舗装復旧 list is enumerated with positions through Select, but
                                // the lookup and copying use only the dto, exactly as in the other
                                // lists.
                                if (データ.ContainsKey((data.舗装集計入力ID, "舗装復旧", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "舗装復旧", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    if (value.単価変更フラグ)
                                    {
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ⑦舗装版切断工
                            foreach (var dto in data.舗装版切断工List)
                            {
                                // 舗装版切断工 uses its own section name in the key and copies the same
                                // settlement, formula and unit-price fields as lists ② to ⑥.
                                if (データ.ContainsKey((data.舗装集計入力ID, "舗装版切断工", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "舗装版切断工", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    if (value.単価変更フラグ)
                                    {
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ⑧街きょ面積
                            foreach (var dto in data.街きょ面積List)
                            {
                                // The section name includes the dto's DataNo, so a dto with DataNo
                                // 2 is looked up under "街きょ面積2", and items with different DataNo
                                // but equal Key and TypeName map to different stored rows.
                                if (データ.ContainsKey((data.舗装集計入力ID, $"街きょ面積{dto.DataNo}", dto.Key, dto.TypeName)))
                                {
                                    // The key string is rebuilt here with the same interpolation
                                    // as in the ContainsKey check, so both lookups must stay
                                    // identical or the indexer would throw KeyNotFoundException,
                                    // which the inner catch would then silently absorb.
                                    var value = データ[(data.舗装集計入力ID, $"街きょ面積{dto.DataNo}", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    if (value.単価変更フラグ)
                                    {
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ⑨関連補修工事
                            foreach (var dto in data.関連補修工事List)
                            {
                                // 関連補修工事 follows the same pattern as ⑥ and ⑦, with its own section
                                // name as the second key part.
                                if (データ.ContainsKey((data.舗装集計入力ID, "関連補修工事", dto.Key, dto.TypeName)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "関連補修工事", dto.Key, dto.TypeName)];
                                    dto.清算値 = value.清算値;
                                    if (value.計算式変更フラグ)
                                    {
                                        dto.計算式変更フラグ = value.計算式変更フラグ;
                                        dto.計算式_文字 = value.計算式_文字;
                                        dto.計算式_数式 = value.計算式_数式;
                                        dto.式 = value.式;
                                    }
                                    if (value.単価変更フラグ)
                                    {
                                        dto.単価変更フラグ = value.単価変更フラグ;
                                        dto.CIVILコード = value.CIVILコード;
                                        dto.単位 = value.単位;
                                        dto.単価 = value.単価;
                                        dto.単価名称 = value.単価名称;
                                        dto.施工区分 = value.施工区分;
                                        dto.単価区分 = value.単価区分;
                                    }
                                }
                            }
                            // ⑩ 追加工種
                            foreach (var dto in data.追加工種List)
                            {
                                // Additional work types are keyed by CIVILコード in the fourth
                                // position instead of TypeName, so the stored rows for this
                                // section must have been saved with the CIVIL code in that slot.
                                if (データ.ContainsKey((data.舗装集計入力ID, "追加工種", dto.Key, dto.CIVILコード)))
                                {
                                    var value = データ[(data.舗装集計入力ID, "追加工種", dto.Key, dto.CIVILコード)];
                                    // Only the settlement value is restored for additional work
                                    // types; formula and unit-price fields are not copied even
                                    // when the stored row's flags are set.
                                    dto.清算値 = value.清算値;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Only a fixed text is logged; the exception itself is discarded, and the caller
                // gets no sign that the update stopped partway.
                LogService.OutputDebugLog("Error:清算値の設定");
            }
        }
    }
}
