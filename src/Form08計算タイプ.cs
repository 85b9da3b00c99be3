/*
 * Shows a dialog where the user picks one of seven repair calculation types, gives a title and,
 * for most types, a site count with one remark row per site, then saves the choice. The caller
 * sets 選択データTag before the form loads: left null, the form starts blank and OK stores a new entry
 * with 一時保存; set, Init looks up the saved entry by its Key, locks the type buttons to that entry's
 * type, fills the controls, and OK overwrites the entry with 一時保存の上書き. The field _mode, set by
 * Init and by タイプ切り替え from whichever type button is checked, decides which panel is shown, how
 * tx箇所数 resizes the grids and which rule Validation applies. On OK, BindToViewModel reads the
 * controls into a 計算タイプViewModel, which is checked before it is passed to the service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.計算タイプ;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Service.計算タイプ選択;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;

using 桝_取付管_本管補修工 = 精算システム_維持補修.Model.ViewModel.計算タイプ.桝_取付管_本管補修工;
using 桝上部入力 = 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 人孔補修工開削 = 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 人孔補修工機械 = 精算システム_維持補修.Model.ViewModel.人孔補修工機械;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 計算画面
    /// </summary>
    public partial class Form08計算タイプ : Form
    {
        /// <summary>
        /// 計算タイプWork
        /// </summary>
        public 入力ListViewTag 選択データTag;
        /// <summary>
        /// Current screen type. Until Init or タイプ切り替え assigns it, it holds the enum's zero value,
        /// 桝取本. TextChanged, Validation and BindToView all branch on it.
        /// </summary>
        private Mode _mode;

        /// <summary>
        /// 計算タイプService
        /// </summary>
        private 計算タイプService _計算タイプService = new 計算タイプService();

        /// <summary>
        /// 計算タイプ
        /// </summary>
        public Form08計算タイプ()
        {
            InitializeComponent();
            this.AdjustFormSize();
            // The three grids get their columns here, before Load runs Init and BindToView.
            // BindToView writes cells by column index, so the columns must already exist.
            InitDataGridView桝取本();
            InitDataGridView備考のみ();
            InitDataGridView備考分割();
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form08計算タイプ_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, because 選択データTag is a public field that
            // the caller sets after constructing the form and before showing it.
            Init();
        }


        /// <summary>
        /// Sets up the screen for either a new entry or an edit. For an edit it also loads the
        /// saved record and binds it. It relies on 選択データTag being set before Load fires.
        /// </summary>
        private void Init()
        {
            // 新規作成
            if (選択データTag == null)
            {
                // With no saved entry, no type button is checked yet. All three panels are hidden
                // and the site count box is disabled until a button click runs タイプ切り替え.
                this.pl桝取本.Visible = false;
                this.pl箇所数_備考.Visible = false;
                this.pl箇所数_備考_分割数.Visible = false;
                this.lb箇所数.Enabled = false;
                this.tx箇所数.Enabled = false;
                return;
            }

            // 保存データ編集
            this.rb桝取本.Enabled = false;
            // When editing, every type button is disabled first. The switch below then re-enables
            // only the button for the saved type in some of its branches, so the type cannot be
            // changed to another one.
            this.rb本復旧単独.Enabled = false;
            this.rbます上部補修工.Enabled = false;
            this.rb人孔補修工開削.Enabled = false;
            this.rb人孔補修工機械.Enabled = false;
            this.rb陥没_空洞調査.Enabled = false;
            this.rb内面被覆.Enabled = false;

            // Setting a button's Checked raises its CheckedChanged event, and that runs タイプ切り替え.
            // As a result, the panel and count settings made here are applied a second time, from
            // the button that is now checked.
            switch (選択データTag.Type)
            {
                case CommonConst.計算タイプ.桝_取付管_本管補修工:
                    this._mode = Mode.桝取本;
                    this.rb桝取本.Enabled = true;
                    this.rb桝取本.Checked = true;
                    this.groupBox1.Text = "桝・取付管・本管補修工";
                    this.pl桝取本.Visible = true;
                    this.pl箇所数_備考.Visible = false;
                    this.pl箇所数_備考_分割数.Visible = false;
                    this.lb箇所数.Enabled = false;
                    this.tx箇所数.Enabled = false;
                    break;
                case CommonConst.計算タイプ.舗装集計:
                // A saved 舗装集計 entry shares this branch, so it is shown and edited as 本復旧単独.
                case CommonConst.計算タイプ.本復旧単独:
                    this._mode = Mode.本復旧単独;
                    this.rb本復旧単独.Enabled = true;
                    this.rb本復旧単独.Checked = true;
                    this.groupBox1.Text = "本復旧単独";
                    this.pl桝取本.Visible = false;
                    // Only one of the three panels is visible at a time. The panels all sit at the
                    // same location inside groupBox1, so whichever one is visible is the one the
                    // user sees.
                    this.pl箇所数_備考.Visible = true;
                    this.pl箇所数_備考_分割数.Visible = false;
                    this.lb箇所数.Enabled = true;
                    this.tx箇所数.Enabled = true;
                    break;
                case CommonConst.計算タイプ.陥没空洞調査:
                    this._mode = Mode.陥没空洞調査;
                    this.rb陥没_空洞調査.Enabled = true;
                    this.rb陥没_空洞調査.Checked = true;
                    this.groupBox1.Text = "陥没・空洞調査";
                    this.pl桝取本.Visible = false;
                    this.pl箇所数_備考.Visible = false;
                    this.pl箇所数_備考_分割数.Visible = true;
                    this.lb箇所数.Enabled = true;
                    this.tx箇所数.Enabled = true;
                    break;
                case CommonConst.計算タイプ.ます上部補修工:
                    this._mode = Mode.ます上部補修工;
                    this.rbます上部補修工.Checked = true;
                    this.groupBox1.Text = "ます上部補修工";
                    break;
                case CommonConst.計算タイプ.内面被覆:
                    this._mode = Mode.内面被覆;
                    this.pl桝取本.Visible = false;
                    this.pl桝取本.Visible = false;
                    this.lb箇所数.Enabled = false;
                    this.tx箇所数.Enabled = false;
                    this.rb内面被覆.Checked = true;
                    this.groupBox1.Text = "内面被覆";
                    break;
                case CommonConst.計算タイプ.人孔補修工開削:
                    this._mode = Mode.人孔補修工開削;
                    this.rb人孔補修工開削.Checked = true;
                    this.groupBox1.Text = "人孔補修工(開削)";
                    this.pl桝取本.Visible = false;
                    this.pl箇所数_備考.Visible = true;
                    this.pl箇所数_備考_分割数.Visible = false;
                    this.lb箇所数.Enabled = true;
                    this.tx箇所数.Enabled = true;
                    break;
                case CommonConst.計算タイプ.人孔補修工機械:
                    this._mode = Mode.人孔補修工機械;
                    this.rb人孔補修工機械.Checked = true;
                    this.groupBox1.Text = "人孔補修工(機械)";
                    this.pl桝取本.Visible = false;
                    this.pl箇所数_備考.Visible = true;
                    this.pl箇所数_備考_分割数.Visible = false;
                    this.lb箇所数.Enabled = true;
                    this.tx箇所数.Enabled = true;
                    break;
            }
            // Looks up the saved record by the tag's Key in the store returned by 入力情報_保存データ呼出,
            // converts it to the screen model and fills the controls. This runs after _mode is
            // set, because BindToView branches on _mode.
            BindToView(ConvertToViewModel(DataStore.入力情報_保存データ呼出()[選択データTag.Key]));
        }


        /// <summary>
        /// 画面描写
        /// </summary>
        /// <param name="viewModel">画面用ViewModel</param>
        private void BindToView(計算タイプViewModel viewModel)
        {
            // Unchecking every button fires CheckedChanged each time, but タイプ切り替え only assigns
            // _mode for a button that is checked, so _mode keeps the value Init gave it. The
            // switch below then re-checks the button that matches _mode.
            rb桝取本.Checked = false;
            rb本復旧単独.Checked = false;
            rb人孔補修工開削.Checked = false;
            rb人孔補修工機械.Checked = false;
            rbます上部補修工.Checked = false;
            rb内面被覆.Checked = false;
            rb陥没_空洞調査.Checked = false;

            // The title is written for every type. Each type's data comes from the one sub-model
            // that ConvertToViewModel filled for it.
            txタイトル.Text = viewModel.タイトル;
            switch (_mode)
            {
                case Mode.桝取本:
                    this.rb桝取本.Checked = true;
                    // The DataGridView indexer takes the column first and the row second. So [0,
                    // 0] is the 備考 cell of row 0 (桝), and [1, 2] is the 分割数 cell of row 2 (本管),
                    // matching the rows built in InitDataGridView桝取本.
                    dgv桝取本[0, 0].Value = viewModel.桝取本入力vm.桝_備考;
                    dgv桝取本[1, 0].Value = viewModel.桝取本入力vm.桝_分割数;
                    dgv桝取本[0, 1].Value = viewModel.桝取本入力vm.取付管_備考;
                    dgv桝取本[1, 1].Value = viewModel.桝取本入力vm.取付管_分割数;
                    dgv桝取本[0, 2].Value = viewModel.桝取本入力vm.本管_備考;
                    dgv桝取本[1, 2].Value = viewModel.桝取本入力vm.本管_分割数;
                    break;

                case Mode.舗装集計:
                    this.dgv箇所数_備考.RowCount = viewModel.箇所数_備考vm.DataList.Count();
                    tx箇所数.Text = viewModel.箇所数_備考vm.箇所数;
                    foreach ((var value, int index) in viewModel.箇所数_備考vm.DataList.Select((value, index) => (value, index)))
                    {
                        this.dgv箇所数_備考[0, index].Value = value.備考;
                    }
                    break;
                case Mode.本復旧単独:
                    this.rb本復旧単独.Checked = true;
                    // RowCount is set before the text because setting tx箇所数.Text raises
                    // TextChanged. In edit mode that handler only trims or appends rows, so it
                    // finds the count already matching and only renumbers the row headers. For
                    // example, with 3 saved entries, RowCount becomes 3, the text becomes "3", no
                    // rows change, and the headers read 1 to 3.
                    this.dgv箇所数_備考.RowCount = viewModel.箇所数_備考vm.DataList.Count();
                    tx箇所数.Text = viewModel.箇所数_備考vm.箇所数;
                    // Pairs each list item with its position, so item n is written to grid row n.
                    // The row count was set to the list length just above, so every index exists.
                    foreach ((var value, int index) in viewModel.箇所数_備考vm.DataList.Select((value, index) => (value, index)))
                    {
                        this.dgv箇所数_備考[0, index].Value = value.備考;
                    }
                    break;
                case Mode.陥没空洞調査:
                    rb陥没_空洞調査.Checked = true;
                    // Same sequence as the remark grid, with a second column for the split count.
                    // For example, a saved survey whose two sites have 3 and 1 sections gives two
                    // rows, holding 3 and 1 in the 分割数 column.
                    this.dgv箇所数_備考_分割数.RowCount = viewModel.箇所数_備考_分割数vm.DataList.Count();
                    tx箇所数.Text = viewModel.箇所数_備考_分割数vm.箇所数;
                    foreach ((var value, int index) in viewModel.箇所数_備考_分割数vm.DataList.Select((value, index) => (value, index)))
                    {
                        this.dgv箇所数_備考_分割数[0, index].Value = value.備考;
                        this.dgv箇所数_備考_分割数[1, index].Value = value.分割数;
                    }
                    break;
                case Mode.ます上部補修工:
                    rbます上部補修工.Checked = true;
                    this.dgv箇所数_備考.RowCount = viewModel.箇所数_備考vm.DataList.Count();
                    tx箇所数.Text = viewModel.箇所数_備考vm.箇所数;
                    foreach ((var value, int index) in viewModel.箇所数_備考vm.DataList.Select((value, index) => (value, index)))
                    {
                        this.dgv箇所数_備考[0, index].Value = value.備考;
                    }
                    break;
                case Mode.内面被覆:
                    this.rb内面被覆.Checked = true;
                    // For 内面被覆 no count or remarks are loaded; the grid is sized to one row and
                    // its panel stays hidden.
                    this.dgv箇所数_備考_分割数.RowCount = 1;
                    break;
                case Mode.人孔補修工開削:
                    this.rb人孔補修工開削.Checked = true;
                    this.dgv箇所数_備考.RowCount = viewModel.箇所数_備考vm.DataList.Count();
                    tx箇所数.Text = viewModel.箇所数_備考vm.箇所数;
                    foreach ((var value, int index) in viewModel.箇所数_備考vm.DataList.Select((value, index) => (value, index)))
                    {
                        this.dgv箇所数_備考[0, index].Value = value.備考;
                    }
                    break;
                case Mode.人孔補修工機械:
                    this.rb人孔補修工機械.Checked = true;
                    this.dgv箇所数_備考.RowCount = viewModel.箇所数_備考vm.DataList.Count();
                    tx箇所数.Text = viewModel.箇所数_備考vm.箇所数;
                    foreach ((var value, int index) in viewModel.箇所数_備考vm.DataList.Select((value, index) => (value, index)))
                    {
                        this.dgv箇所数_備考[0, index].Value = value.備考;
                    }
                    break;
            }
        }

        /// <summary>
        /// 計算タイプのViewModelへのコンバーター
        /// </summary>
        /// <param name="lvm"></param>
        private 計算タイプViewModel ConvertToViewModel(入力ListViewModel lvm)
        {
            var viewModel = new 計算タイプViewModel()
            {
                タイトル = lvm.タイトル
            };

            // The site count is not stored separately. It is derived from the number of saved
            // detail items and turned into text for tx箇所数, so a record with 4 items shows "4" and
            // four remark rows titled from each item's タイトル.
            switch (lvm.計算タイプ)
            {
                case CommonConst.計算タイプ.桝_取付管_本管補修工:
                    viewModel.桝取本入力vm = new 桝_取付管_本管補修工.計算タイプ_桝取本ViewModel()
                    {
                        桝_備考 = lvm.桝_備考,
                        桝_分割数 = lvm.桝_分割数,
                        取付管_備考 = lvm.取付管_備考,
                        取付管_分割数 = lvm.取付管_分割数,
                        本管_備考 = lvm.本管_備考,
                        本管_分割数 = lvm.本管_分割数,
                    };
                    break;
                case CommonConst.計算タイプ.本復旧単独:
                    viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                    {
                        箇所数 = lvm.本復旧単独入力.舗装集計入力DataModelList.Count.ToString(),
                        DataList = lvm.本復旧単独入力.舗装集計入力DataModelList.Select(x => new 箇所数_備考DataGridViewModel()
                        {
                            備考 = x.タイトル
                        }).ToList()
                    };
                    break;
                // 舗装集計 reads its own input model but produces the same count-and-remarks shape as
                // 本復旧単独, which is why BindToView can show both in dgv箇所数_備考.
                case CommonConst.計算タイプ.舗装集計:
                    viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                    {
                        箇所数 = lvm.舗装集計入力.舗装集計入力DataModelList.Count.ToString(),
                        DataList = lvm.舗装集計入力.舗装集計入力DataModelList.Select(x => new 箇所数_備考DataGridViewModel()
                        {
                            備考 = x.タイトル
                        }).ToList()
                    };
                    break;
                case CommonConst.計算タイプ.陥没空洞調査:
                    // Each survey site's split count is the number of entries in its 断面List, so
                    // the grid shows how many sections that site already has.
                    viewModel.箇所数_備考_分割数vm = new 計算タイプ_箇所数_備考_分割数ViewModel()
                    {
                        箇所数 = lvm.陥没調査入力.陥没調査入力DataModel.Count.ToString(),
                        DataList = lvm.陥没調査入力.陥没調査入力DataModel.Select(x => new 箇所数_備考_分割数DataGridViewModel()
                        {
                            備考 = x.タイトル,
                            分割数 = x.断面List.Count,
                        }).ToList()
                    };
                    break;
                case CommonConst.計算タイプ.ます上部補修工:
                    viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                    {
                        箇所数 = lvm.桝上部入力.桝上部入力DataModel.Count.ToString(),
                        DataList = lvm.桝上部入力.桝上部入力DataModel.Select(x => new 箇所数_備考DataGridViewModel()
                        {
                            備考 = x.タイトル
                        }).ToList()
                    };
                    break;
                case CommonConst.計算タイプ.人孔補修工開削:
                    viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                    {
                        箇所数 = lvm.人孔補修工開削入力.人孔補修工開削入力DataModel.Count.ToString(),
                        DataList = lvm.人孔補修工開削入力.人孔補修工開削入力DataModel.Select(x => new 箇所数_備考DataGridViewModel()
                        {
                            備考 = x.タイトル
                        }).ToList()
                    };
                    break;
                case CommonConst.計算タイプ.人孔補修工機械:
                    viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                    {
                        箇所数 = lvm.人孔補修工機械入力.人孔補修工機械入力DataModel.Count.ToString(),
                        DataList = lvm.人孔補修工機械入力.人孔補修工機械入力DataModel.Select(x => new 箇所数_備考DataGridViewModel()
                        {
                            備考 = x.タイトル
                        }).ToList()
                    };
                    break;
                default:
                    break;
            }
            return viewModel;
        }

        /// <summary>
        /// 入力Controlの値をViewModelに変換します
        /// </summary>
        /// <returns></returns>
        private 計算タイプViewModel BindToViewModel()
        {
            // Reads the controls into a new view model. Each type button has its own independent
            // if block, and the buttons share one parent, so normally only the block for the
            // checked button fills a sub-model and sets 計算タイプ. With no button checked, only the
            // title is filled.
            var viewModel = new 計算タイプViewModel()
            {
                タイトル = txタイトル.Text
            };

            if (rb桝取本.Checked)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.桝_取付管_本管補修工;
                // The three rows are fixed at indexes 0 to 2 by InitDataGridView桝取本, so each
                // part's remark and split count are read by position. GetCellValue returns what
                // the cell holds, and the values are kept as they are for Validation to convert.
                viewModel.桝取本入力vm = new 桝_取付管_本管補修工.計算タイプ_桝取本ViewModel()
                {
                    桝_備考 = DataGridViewUitl.GetCellValue(this.dgv桝取本.Rows[0].Cells[0]),
                    桝_分割数 = DataGridViewUitl.GetCellValue(this.dgv桝取本.Rows[0].Cells[1]),
                    取付管_備考 = DataGridViewUitl.GetCellValue(this.dgv桝取本.Rows[1].Cells[0]),
                    取付管_分割数 = DataGridViewUitl.GetCellValue(this.dgv桝取本.Rows[1].Cells[1]),
                    本管_備考 = DataGridViewUitl.GetCellValue(this.dgv桝取本.Rows[2].Cells[0]),
                    本管_分割数 = DataGridViewUitl.GetCellValue(this.dgv桝取本.Rows[2].Cells[1]),
                };
            }
            if (rb本復旧単独.Checked)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.本復旧単独;
                viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                {
                    箇所数 = this.tx箇所数.Text,
                    DataList = new List<箇所数_備考DataGridViewModel>()
                };

                // Every grid row becomes one list item. This works because AllowUserToAddRows is
                // off for this grid, so Rows holds no trailing blank new-row placeholder that
                // would add an extra empty remark.
                foreach (DataGridViewRow row in dgv箇所数_備考.Rows)
                {
                    var model = new 箇所数_備考DataGridViewModel()
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0]),
                    };
                    viewModel.箇所数_備考vm.DataList.Add(model);
                }
            }
            // This block runs on _mode, not on a button, and it records the type as 本復旧単独.
            if (_mode == Mode.舗装集計)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.本復旧単独;
                viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                {
                    箇所数 = this.tx箇所数.Text,
                    DataList = new List<箇所数_備考DataGridViewModel>()
                };

                foreach (DataGridViewRow row in dgv箇所数_備考.Rows)
                {
                    var model = new 箇所数_備考DataGridViewModel()
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0]),
                    };
                    viewModel.箇所数_備考vm.DataList.Add(model);
                }
            }
            if (rb陥没_空洞調査.Checked)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.陥没空洞調査;
                viewModel.箇所数_備考_分割数vm = new 計算タイプ_箇所数_備考_分割数ViewModel()
                {
                    箇所数 = this.tx箇所数.Text,
                    DataList = new List<箇所数_備考_分割数DataGridViewModel>()
                };

                foreach (DataGridViewRow row in dgv箇所数_備考_分割数.Rows)
                {
                    var model = new 箇所数_備考_分割数DataGridViewModel()
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0]),
                        分割数 = DataGridViewUitl.GetCellValue(row.Cells[1]).ConvertToInt(),
                    };
                    viewModel.箇所数_備考_分割数vm.DataList.Add(model);
                }
            }
            if (rbます上部補修工.Checked)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.ます上部補修工;
                viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                {
                    箇所数 = this.tx箇所数.Text,
                    DataList = new List<箇所数_備考DataGridViewModel>()
                };

                foreach (DataGridViewRow row in dgv箇所数_備考.Rows)
                {
                    var model = new 箇所数_備考DataGridViewModel()
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0]),
                    };
                    viewModel.箇所数_備考vm.DataList.Add(model);
                }
            }
            if (rb内面被覆.Checked)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.内面被覆;
                viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                {
                    箇所数 = "1",
                    DataList = new List<箇所数_備考DataGridViewModel>()
                };
            }
            if (rb人孔補修工開削.Checked)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.人孔補修工開削;
                viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                {
                    箇所数 = this.tx箇所数.Text,
                    DataList = new List<箇所数_備考DataGridViewModel>()
                };

                foreach (DataGridViewRow row in dgv箇所数_備考.Rows)
                {
                    var model = new 箇所数_備考DataGridViewModel()
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0]),
                    };
                    viewModel.箇所数_備考vm.DataList.Add(model);
                }
            }
            if (rb人孔補修工機械.Checked)
            {
                viewModel.計算タイプ = CommonConst.計算タイプ.人孔補修工機械;
                viewModel.箇所数_備考vm = new 計算タイプ_箇所数_備考ViewModel()
                {
                    箇所数 = this.tx箇所数.Text,
                    DataList = new List<箇所数_備考DataGridViewModel>()
                };

                foreach (DataGridViewRow row in dgv箇所数_備考.Rows)
                {
                    var model = new 箇所数_備考DataGridViewModel()
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0]),
                    };
                    viewModel.箇所数_備考vm.DataList.Add(model);
                }
            }
            return viewModel;
        }


        /// <summary>
        /// バリデーション
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="_mode"></param>
        /// <returns></returns>
        private string Validation(計算タイプViewModel viewModel, Mode _mode)
        {
            if (_mode == Mode.本復旧単独 || _mode == Mode.舗装集計)
            {
                // The count is read again from tx箇所数, not from the model. Either an empty remark
                // list or a count that converts to zero fails. For example, typing "0" in a new
                // entry clears the grid, so both tests catch it.
                if (viewModel.箇所数_備考vm.DataList.Count == 0 || this.tx箇所数.Text.ConvertToDecimal() == 0)
                {
                    return "箇所数が0です。";
                }
            }

            if (_mode == Mode.桝取本)
            {
                // Only the sum of the three split counts is checked, so for example 0, 0 and 2
                // pass. Blank cells are passed to ConvertToDecimal as they are. With no type
                // chosen there are no counts, which is reported the same way.
                if (viewModel.桝取本入力vm == null || viewModel.桝取本入力vm.桝_分割数.ConvertToDecimal() + viewModel.桝取本入力vm.取付管_分割数.ConvertToDecimal() + viewModel.桝取本入力vm.本管_分割数.ConvertToDecimal() == 0)
                {
                    return "分割数が0です。";
                }
            }

            if (_mode == Mode.陥没空洞調査)
            {
                // Only the site count and the number of rows are checked here. The split counts in
                // each row are not checked by this method.
                if (viewModel.箇所数_備考_分割数vm.DataList.Count == 0 || this.tx箇所数.Text.ConvertToDecimal() == 0)
                {
                    return "箇所数が0です。";
                }
            }

            if (_mode == Mode.ます上部補修工)
            {
                if (viewModel.箇所数_備考vm.DataList.Count == 0 || this.tx箇所数.Text.ConvertToDecimal() == 0)
                {
                    return "箇所数が0です。";
                }
            }

            if (_mode == Mode.人孔補修工開削 || _mode == Mode.人孔補修工機械)
            {
                if (viewModel.箇所数_備考vm.DataList.Count == 0 || this.tx箇所数.Text.ConvertToDecimal() == 0)
                {
                    return "箇所数が0です。";
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOK_Click(object sender, EventArgs e)
        {
            var viewModel = BindToViewModel();
            // The message is produced by calling Validation a second time with the same model and
            // mode. Since it reads only the model and tx箇所数, the second call returns the same text
            // as the first. On error the form stays open with the user's input intact.
            if (Validation(viewModel, this._mode) != string.Empty)
            {
                MessageBox.Show(Validation(viewModel, this._mode), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 新規作成
            if (選択データTag == null)
            {
                // A new entry is stored through the service and the dialog closes. The model is
                // passed as built, with its 計算タイプ set from the checked button.
                _計算タイプService.一時保存(viewModel);
                Close();
                return;
            }
            // When editing, the tag identifies which saved entry the service overwrites. The form
            // then closes without returning any result.
            _計算タイプService.一時保存の上書き(viewModel, 選択データTag);
            Close();
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btキャンセル_Click(object sender, EventArgs e)
        {
            // Closes without reading or saving anything, so edits made in the dialog are
            // discarded.
            Close();
        }

        /// <summary>
        /// DataGridViewを初期化
        /// </summary>
        private void InitDataGridView桝取本()
        {
            // Builds the fixed table for the 桝, 取付管 and 本管 parts: two text columns, remark and
            // split count, and exactly three rows labelled in the row headers.
            var columnList = new List<DataGridViewColumn>();
            columnList.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty()
            {
                ColumnName = "備考",
                Width = 150,
            }));
            columnList.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty()
            {
                ColumnName = "分割数",
                Width = 150,
            }));

            dgv桝取本.Columns.AddRange(columnList.ToArray());
            // This must be set before RowCount. While adding is allowed, RowCount includes the
            // blank new row, so setting it to 3 would leave only two data rows, and row index 2,
            // which BindToView and BindToViewModel use, would be the placeholder.
            dgv桝取本.AllowUserToAddRows = false; // 行追加機能をOFF
            dgv桝取本.RowCount = 3;
            dgv桝取本.RowHeadersWidth = 150;

            dgv桝取本.Rows[0].HeaderCell.Value = "桝";
            dgv桝取本.Rows[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv桝取本.Rows[1].HeaderCell.Value = "取付管";
            dgv桝取本.Rows[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv桝取本.Rows[2].HeaderCell.Value = "本管";
            dgv桝取本.Rows[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Single remark column for the count-based types. No rows are created here; rows come from
        /// tx箇所数_TextChanged or BindToView. Turning off AllowUserToAddRows keeps Rows equal to the
        /// site count.
        /// </summary>
        private void InitDataGridView備考のみ()
        {
            var columnList = new List<DataGridViewColumn>();
            columnList.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty()
            {
                ColumnName = "備考",
                Width = 350,
            }));

            dgv箇所数_備考.Columns.AddRange(columnList.ToArray());
            dgv箇所数_備考.RowHeadersWidth = 100;
            dgv箇所数_備考.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Remark and split count columns for the 陥没・空洞調査 grid. Like the remark-only grid, it
        /// starts with no rows and never shows a new-row placeholder.
        /// </summary>
        private void InitDataGridView備考分割()
        {
            var columnList = new List<DataGridViewColumn>();
            columnList.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty()
            {
                ColumnName = "備考",
                Width = 200,
            }));
            columnList.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty()
            {
                ColumnName = "分割数",
                Width = 150,
            }));

            dgv箇所数_備考_分割数.Columns.AddRange(columnList.ToArray());
            dgv箇所数_備考_分割数.RowHeadersWidth = 100;
            dgv箇所数_備考_分割数.AllowUserToAddRows = false;
        }

        /// <summary>
        /// テキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tx箇所数_TextChanged(object sender, EventArgs e)
        {
            // An empty box returns early and leaves the grid as it is. This lets the user clear
            // the box before typing a new number without losing the rows they already have.
            if (string.IsNullOrEmpty(tx箇所数.Text)) return;
            var 箇所数 = tx箇所数.Text.ConvertToInt();

            // These four modes share dgv箇所数_備考. Of them, 本復旧単独 and the two 人孔補修工 modes can be
            // reached from the buttons.
            if ((this._mode == Mode.本復旧単独 || this._mode == Mode.舗装集計 || this._mode == Mode.人孔補修工開削 || this._mode == Mode.人孔補修工機械))
            {
                // 通常
                if (this.選択データTag == null)
                {
                    // For a new entry, the grid is rebuilt from scratch on every change, so
                    // remarks typed so far are lost. Typing "12" fires twice: first the grid gets
                    // 1 row, then it is rebuilt with 12.
                    this.dgv箇所数_備考.Rows.Clear();
                    for (int row = 0; row < 箇所数; row++)
                    {
                        this.dgv箇所数_備考.Rows.Add();
                        this.dgv箇所数_備考.Rows[row].HeaderCell.Value = (row + 1).ToString();
                        this.dgv箇所数_備考.Rows[row].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                else
                {
                    // 今まで以上の場合（行削除）
                    if (this.dgv箇所数_備考.Rows.Count > 箇所数)
                    {
                        // When editing, rows are removed from the bottom until the count matches,
                        // so the remaining rows keep their remarks. For example, 5 rows and a new
                        // value of "3" drop rows 4 and 5.
                        while (this.dgv箇所数_備考.Rows.Count > 箇所数)
                        {
                            this.dgv箇所数_備考.Rows.RemoveAt(this.dgv箇所数_備考.Rows.Count - 1);
                        }
                    }
                    // 今まで以下の場合（行追加）
                    if (this.dgv箇所数_備考.Rows.Count < 箇所数)
                    {
                        // Rows are appended at the bottom when the count grows, so existing
                        // remarks stay in place and the new rows start empty.
                        while (this.dgv箇所数_備考.Rows.Count < 箇所数)
                        {
                            this.dgv箇所数_備考.Rows.Add();
                        }
                    }
                }

                // DataGridViewの行に現場番号を割当
                for (int i = 0; i < this.dgv箇所数_備考.Rows.Count; i++)
                {
                    // Headers are renumbered from 1 after any change, so an edited grid always
                    // shows 1 to n, whether rows were trimmed or added.
                    this.dgv箇所数_備考.Rows[i].HeaderCell.Value = (i + 1).ToString();
                    this.dgv箇所数_備考.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                return;
            }

            if (this._mode == Mode.陥没空洞調査)
            {
                // 通常
                if (this.選択データTag == null)
                {
                    // Same rebuild as the remark grid, for the two-column survey grid. Typed
                    // remarks and split counts are discarded when the count changes on a new
                    // entry.
                    this.dgv箇所数_備考_分割数.Rows.Clear();
                    for (int row = 0; row < 箇所数; row++)
                    {
                        this.dgv箇所数_備考_分割数.Rows.Add();
                        this.dgv箇所数_備考_分割数.Rows[row].HeaderCell.Value = (row + 1).ToString();
                        this.dgv箇所数_備考_分割数.Rows[row].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    return;
                }
                // 今まで以上の場合（行削除）
                if (this.dgv箇所数_備考_分割数.Rows.Count > 箇所数)
                {
                    // In edit mode only the bottom rows are removed, so the remaining sites keep
                    // their remarks and split counts. This path returns without renumbering the
                    // headers.
                    while (this.dgv箇所数_備考_分割数.Rows.Count > 箇所数)
                    {
                        this.dgv箇所数_備考_分割数.Rows.RemoveAt(this.dgv箇所数_備考_分割数.Rows.Count - 1);
                    }
                    return;
                }

                // 今まで以下の場合（行追加）
                if (this.dgv箇所数_備考_分割数.Rows.Count < 箇所数)
                {
                    while (this.dgv箇所数_備考_分割数.Rows.Count < 箇所数)
                    {
                        this.dgv箇所数_備考_分割数.Rows.Add();
                    }
                    // DataGridViewの行に現場番号を割当
                    for (int i = 0; i < this.dgv箇所数_備考_分割数.Rows.Count; i++)
                    {
                        // Headers are renumbered here only after rows were appended. If the new
                        // count equals the current row count, neither branch runs and the grid is
                        // left unchanged.
                        this.dgv箇所数_備考_分割数.Rows[i].HeaderCell.Value = (i + 1).ToString();
                        this.dgv箇所数_備考_分割数.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    return;
                }
            }

            if (this._mode == Mode.ます上部補修工)
            {
                // 通常
                if (this.選択データTag == null)
                {
                    // ます上部補修工 also uses dgv箇所数_備考, with the same rebuild for a new entry and
                    // trim-or-append for an edit.
                    this.dgv箇所数_備考.Rows.Clear();
                    for (int row = 0; row < 箇所数; row++)
                    {
                        this.dgv箇所数_備考.Rows.Add();
                        this.dgv箇所数_備考.Rows[row].HeaderCell.Value = (row + 1).ToString();
                        this.dgv箇所数_備考.Rows[row].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    return;
                }

                // 今まで以上の場合（行削除）
                if (this.dgv箇所数_備考.Rows.Count > 箇所数)
                {
                    while (this.dgv箇所数_備考.Rows.Count > 箇所数)
                    {
                        this.dgv箇所数_備考.Rows.RemoveAt(this.dgv箇所数_備考.Rows.Count - 1);
                    }
                    return;
                }

                // 今まで以下の場合（行追加）
                if (this.dgv箇所数_備考.Rows.Count < 箇所数)
                {
                    while (this.dgv箇所数_備考.Rows.Count < 箇所数)
                    {
                        this.dgv箇所数_備考.Rows.Add();
                    }
                    // DataGridViewの行に現場番号を割当
                    for (int i = 0; i < this.dgv箇所数_備考.Rows.Count; i++)
                    {
                        this.dgv箇所数_備考.Rows[i].HeaderCell.Value = (i + 1).ToString();
                        this.dgv箇所数_備考.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
            }
        }

        /// <summary>
        /// タイプ切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb桝取本_CheckedChanged(object sender, EventArgs e)
        {
            // Every type button's CheckedChanged leads to the same method. The event fires both
            // when a button is checked and when it is unchecked, so タイプ切り替え can run twice for one
            // click; each run works from the buttons' current state, so the repeated call ends the
            // same way.
            タイプ切り替え();
        }

        /// <summary>
        /// タイプ切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbます上部補修工_CheckedChanged(object sender, EventArgs e)
        {
            タイプ切り替え();
        }

        /// <summary>
        /// タイプ切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb人孔補修工_開削_CheckedChanged(object sender, EventArgs e)
        {
            タイプ切り替え();
        }

        private void rb人孔補修工_機械施工_CheckedChanged(object sender, EventArgs e)
        {
            タイプ切り替え();
        }

        /// <summary>
        /// タイプ切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb本復旧単独_CheckedChanged(object sender, EventArgs e)
        {
            タイプ切り替え();
        }

        /// <summary>
        /// タイプ切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb陥没_空洞調査_CheckedChanged(object sender, EventArgs e)
        {
            タイプ切り替え();
        }

        private void rb内面被覆_CheckedChanged(object sender, EventArgs e)
        {
            タイプ切り替え();
        }

        /// <summary>
        /// Makes the screen match the checked button: it sets _mode, the group title, which of the
        /// three panels is visible, and whether the site count can be edited. It does not clear the
        /// grids or tx箇所数, so values entered under one type are still there if the user switches
        /// back.
        /// </summary>
        private void タイプ切り替え()
        {
            // This controls only the grid inside its panel; the panel's own Visible setting below
            // decides whether the grid is seen.
            this.dgv箇所数_備考.Visible = true;

            if (this.rb桝取本.Checked)
            {
                // 桝取本 uses the fixed three-row table, so the site count box is disabled; its rows
                // do not depend on a count.
                this._mode = Mode.桝取本;
                this.groupBox1.Text = "桝・取付管・本管補修工";
                this.pl桝取本.Visible = true;
                this.pl箇所数_備考.Visible = false;
                this.pl箇所数_備考_分割数.Visible = false;
                this.lb箇所数.Enabled = false;
                this.tx箇所数.Enabled = false;
            }
            if (this.rb本復旧単独.Checked)
            {
                this._mode = Mode.本復旧単独;
                this.groupBox1.Text = "本復旧単独";
                this.pl桝取本.Visible = false;
                this.pl箇所数_備考.Visible = true;
                this.pl箇所数_備考_分割数.Visible = false;
                this.lb箇所数.Enabled = true;
                this.tx箇所数.Enabled = true;
            }
            if (rb陥没_空洞調査.Checked)
            {
                // 陥没・空洞調査 is the only type that shows the two-column grid, because each site also
                // needs a split count.
                this._mode = Mode.陥没空洞調査;
                this.groupBox1.Text = "陥没・空洞調査";
                this.pl桝取本.Visible = false;
                this.pl箇所数_備考.Visible = false;
                this.pl箇所数_備考_分割数.Visible = true;
                this.lb箇所数.Enabled = true;
                this.tx箇所数.Enabled = true;
            }
            if (rbます上部補修工.Checked)
            {
                this._mode = Mode.ます上部補修工;
                this.groupBox1.Text = "ます上部補修工";
                this.pl桝取本.Visible = false;
                this.pl箇所数_備考.Visible = true;
                this.pl箇所数_備考_分割数.Visible = false;
                this.lb箇所数.Enabled = true;
                this.tx箇所数.Enabled = true;
            }
            if (rb人孔補修工開削.Checked)
            {
                this._mode = Mode.人孔補修工開削;
                this.groupBox1.Text = "人孔補修工(開削)";
                this.pl桝取本.Visible = false;
                this.pl箇所数_備考.Visible = true;
                this.pl箇所数_備考_分割数.Visible = false;
                this.lb箇所数.Enabled = true;
                this.tx箇所数.Enabled = true;
            }
            if (rb人孔補修工機械.Checked)
            {
                this._mode = Mode.人孔補修工機械;
                this.groupBox1.Text = "人孔補修工(機械)";
                this.pl桝取本.Visible = false;
                this.pl箇所数_備考.Visible = true;
                this.pl箇所数_備考_分割数.Visible = false;
                this.lb箇所数.Enabled = true;
                this.tx箇所数.Enabled = true;
            }
            if (this.rb内面被覆.Checked)
            {
                // 内面被覆 hides all three panels and disables the count box, since BindToViewModel
                // saves it as a single site with no remarks.
                this._mode = Mode.内面被覆;
                this.groupBox1.Text = "内面被覆";
                this.pl桝取本.Visible = false;
                this.pl箇所数_備考.Visible = false;
                this.pl箇所数_備考_分割数.Visible = false;
                this.lb箇所数.Enabled = false;
                this.tx箇所数.Enabled = false;
            }
        }


        private void dgv桝取本_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// 画面モード
        /// </summary>
        private enum Mode
        {
            /// <summary>
            /// The enum values define what _mode holds. Zero is 桝取本, so _mode reads as 桝取本 before
            /// any type is chosen. That is why a new form with no button checked is validated under
            /// the 桝取本 rule.
            /// </summary>
            桝取本 = 0,
            ます上部補修工 = 1,
            人孔補修工開削 = 2,
            人孔補修工機械 = 3,
            本復旧単独 = 4,
            舗装集計 = 5,
            陥没空洞調査 = 6,
            内面被覆 = 7,
        }
    }
}
