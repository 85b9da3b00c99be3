/*
 * Defines the calculation table's column numbers, the sub-services the calculation holds, and the
 * step that puts saved restoration 清算値 back onto freshly calculated rows. Rows of the 仮復旧 and 即日復旧
 * lists are matched to saved data by a key built while walking the rows in order. Materials are
 * matched by type name and CIVILコード with the count fixed at 0. A match copies 清算値, and copies
 * formula or unit-price fields only when the saved row's matching change flag is set.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 計算実行Service : BaseService
    {
        /// <summary>
        /// 計算表の列（0列目は行番号）
        /// </summary>
        public static class 行Field
        {
            public const int タイプ_工種 = 1;
            public const int 式_工種名称 = 2;
            public const int 計算値 = 3;
            public const int 清算値 = 4;
            public const int 単位 = 5;
            public const int 単価区分 = 6;
            public const int 施工区分 = 7;
            public const int 単価 = 8;
            public const int 単価名称 = 9;
        }

        /// <summary>
        /// タイプ_工種から単価名称までの列数
        /// </summary>
        public const int 行END = 行Field.単価名称;

        /// <summary>
        /// Each sub-service is created once per 計算実行Service instance and kept for that instance's
        /// lifetime.
        /// </summary>
        private readonly 桝全体計算Service _桝全体計算Service = new 桝全体計算Service();
        private readonly 桝断面計算Service _桝断面計算Service = new 桝断面計算Service();
        private readonly 取付管全体計算Service _取付管全体計算Service = new 取付管全体計算Service();
        private readonly 取付管断面計算Service _取付管断面計算Service = new 取付管断面計算Service();
        private readonly 本管全体計算Service _本管全体計算Service = new 本管全体計算Service();
        private readonly 本管断面計算Service _本管断面計算Service = new 本管断面計算Service();
        private readonly 復旧計算Service _復旧計算Service = new 復旧計算Service();

        /// <summary>
        /// 保存した復旧の清算値を計算実行ViewModelへ反映する。
        /// 行の数え方は復旧清算値保存データ作成と同じ（見出し行で番号を1に戻し、見出し後の最初の式行で式の後半を決める）
        /// </summary>
        private void 復旧清算値の設定(Dictionary<(string TypeName, string key, int Qty), 工種データ> data, 計算実行ViewModel 計算実行vm)
        {
            復旧清算値の設定(data, 計算実行vm.復旧計算vm.仮復旧List);
            復旧清算値の設定(data, 計算実行vm.復旧計算vm.即日復旧List);
            // A null material list is treated as empty. A material's key does not depend on its
            // position in the list.
            foreach (var item in 計算実行vm.復旧計算vm.材料List ?? Enumerable.Empty<材料>())
            {
                if (data.TryGetValue((item.TypeName, item.CIVILコード, 0), out var 保存値))
                {
                    清算値の反映(item, 保存値);
                }
            }
        }

        private void 復旧清算値の設定<T>(Dictionary<(string TypeName, string key, int Qty), 工種データ> data, IEnumerable<T> list) where T : 工種データ
        {
            // The key is (TypeName, prefix plus suffix, count), and it is rebuilt as rows go by.
            // Rows before the first header are looked up with an empty prefix and suffix.
            int no = 1;
            string 式前半 = "";
            string 式後半 = "";
            foreach (var item in list ?? Enumerable.Empty<T>())
            {
                if (item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && !string.IsNullOrWhiteSpace(item.タイプ))
                {
                    式前半 = item.タイプ + item.式;
                    式後半 = "";
                    no = 1;
                    continue;
                }
                if (!item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式) && string.IsNullOrWhiteSpace(item.タイプ))
                {
                    if (string.IsNullOrWhiteSpace(式後半))
                    {
                        // Only the first 式 row after a header sets the suffix. For example,
                        // "A(1)xyz" gives "A(1)", and a 式 with no ')' keeps the whole text and
                        // gets ')' appended.
                        式後半 = item.式.Split(')')[0] + ")";
                    }
                    no++;
                    continue;
                }
                // After a header and one 式 row, the next two rows are looked up with counts 2 and
                // 3, because the 式 row also advances the count.
                if (data.TryGetValue((item.TypeName, 式前半 + 式後半, no), out var 保存値))
                {
                    清算値の反映(item, 保存値);
                }
                no++;
            }
        }

        /// <summary>
        /// 清算値は常に、式と単価は変更フラグが立っているときだけ戻す
        /// </summary>
        private void 清算値の反映(工種データ item, 工種データ 保存値)
        {
            item.清算値 = 保存値.清算値;
            if (保存値.計算式変更フラグ)
            {
                // The change flag is set on the new row as well, so it keeps the changed mark
                // along with the restored 計算式_文字, 計算式_数式 and 式.
                item.計算式変更フラグ = true;
                item.計算式_文字 = 保存値.計算式_文字;
                item.計算式_数式 = 保存値.計算式_数式;
                item.式 = 保存値.式;
            }
            if (保存値.単価変更フラグ)
            {
                // The full unit-price set is restored together (code, unit, price, name, 施工区分 and
                // 単価区分), so no field mixes saved and recalculated values.
                item.単価変更フラグ = true;
                item.CIVILコード = 保存値.CIVILコード;
                item.単位 = 保存値.単位;
                item.単価 = 保存値.単価;
                item.単価名称 = 保存値.単価名称;
                item.施工区分 = 保存値.施工区分;
                item.単価区分 = 保存値.単価区分;
            }
        }
    }
}
