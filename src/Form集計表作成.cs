/*
 * Shows the job's summary table, lets the user enter only 清算値 and 備考, and outputs the table. The
 * constructor builds the ViewModel once through the service and lays it out as grid columns and
 * rows. On output, the two editable cells are read back into the same ViewModel items. The result
 * of 集計表備考登録 is saved through DataStore, and the file name returned by 集計表作成 is opened with
 * Process.Start.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.集計表作成;
using 精算システム_維持補修.Service.集計表作成;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 集計表作成画面（清算値・備考を入力して集計表を出力する）
    /// </summary>
    public partial class Form集計表作成 : Form
    {
        private 集計表作成Service _集計表作成Service = new 集計表作成Service();
        private 集計表作成ViewModel _vm;

        public Form集計表作成()
        {
            InitializeComponent();
            Text = AppConfig.工事名 + " " + FormTitle.集計表作成;
            _vm = _集計表作成Service.CreateViewModel();
            BindToView();
        }

        /// <summary>
        /// 単価コード・区分・工種・形状・単位、頁ごとの数量と合計、清算値と備考（この2列だけ入力可）
        /// </summary>
        private void BindToView()
        {
            dgv集計表.Columns.Add("単価コード", "単価コード");
            dgv集計表.Columns.Add("区分", "区分");
            dgv集計表.Columns.Add("工種", "工種");
            dgv集計表.Columns.Add("形状", "形状");
            dgv集計表.Columns.Add("単位", "単位");
            foreach (string 集計対象名 in _vm.集計対象名List)
            {
                // Per-target columns get a null name, so only the fixed columns can be looked up
                // by name.
                dgv集計表.Columns.Add(null, 集計対象名);
            }
            dgv集計表.Columns.Add("合計", "合計");
            // Every column added so far is locked; 清算値 and 備考 are added after this loop, so only
            // those two stay editable.
            foreach (DataGridViewColumn column in dgv集計表.Columns)
            {
                column.ReadOnly = true;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv集計表.Columns.Add("清算値", "清算値");
            dgv集計表.Columns.Add("備考", "備考");

            foreach (集計表作成DataModel item in _vm.集計表作成DataModelList)
            {
                // Values must follow the column order, so 数量 needs one entry per target plus the
                // total for 清算値 and 備考 to land in their own columns.
                dgv集計表.Rows.Add(new object[] { item.単価コード, item.単価区分 + item.施工区分, item.工種, item.形状, item.単位 }
                    .Concat(item.数量).Concat(new object[] { item.清算値, item.備考 }).ToArray());
            }
        }

        private void BindToViewModel()
        {
            // Commits a cell still in edit so its typed value is read below.
            dgv集計表.EndEdit();
            // Rows are paired with items by position; this holds because columns are unsortable
            // and the designer forbids adding or deleting rows. Empty cells come back as null.
            foreach (var (item, index) in _vm.集計表作成DataModelList.Select((value, index) => (value, index)))
            {
                item.清算値 = dgv集計表.Rows[index].Cells["清算値"].Value?.ToString();
                item.備考 = dgv集計表.Rows[index].Cells["備考"].Value?.ToString();
            }
        }

        /// <summary>
        /// 清算値・備考を登録して集計表を出力し、開く
        /// </summary>
        private void bt出力_Click(object sender, EventArgs e)
        {
            BindToViewModel();
            DataStore.集計表集計Listデータ保存(_集計表作成Service.集計表備考登録(_vm));
            Process.Start(_集計表作成Service.集計表作成(_vm));
        }

        private void bt閉じる_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
