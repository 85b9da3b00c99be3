/*
 * Works out a row count from a view model by totalling, for each entry in its calculation data
 * list, the sizes of that entry's ten detail lists, then returning the largest of those totals.
 */
using System;
using System.Linq;

using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Service.計算実行;


namespace 精算システム_維持補修.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計の計算実行に関するServiceクラスです。
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// ビューモデルの行数を返します。
        /// </summary>
        /// <param name="vm">ビューモデル</param>
        /// <returns>行数</returns>
        public int RowCount(舗装集計計算実行ViewModel vm)
        {
            // A null or empty list returns 0, which also keeps Max from throwing on an empty
            // sequence.
            if (vm.計算DataList == null || !vm.計算DataList.Any()) { return 0; }
            // Totals are taken per entry and are not added across entries: if two entries total 3
            // and 7 items, the result is 7.
            return vm.計算DataList.Select(a =>
                a.計算諸元List.Count() +
                a.舗装版切断工List.Count() +
                a.舗装復旧List.Count() +
                a.追加工種List.Count() +
                a.街きょ面積List.Count() +
                a.仮復旧部_掘削工_路盤_砕石_掘削List.Count() +
                a.仮復旧部_舗装版破砕工List.Count() +
                a.影響範囲部_掘削工_路盤_砕石List.Count() +
                a.影響範囲部_掘削工_路盤_遮断砂List.Count() +
                a.影響範囲部_舗装版破砕工List.Count()
            ).Max();
        }
    }
}
