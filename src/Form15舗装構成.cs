/*
 * Edits one pavement structure and hands the screen's values back to the caller. The constructor
 * that takes a view model selects 本復旧, sets up the grid and binds the model to the screen. The
 * buttons can load a registered record into the screen, write the screen to the master data after
 * checking the required fields, or only mark the screen as this time's data. Both the end button
 * and FormClosing copy the screen into 選択舗装構成ViewModel, so after the dialog closes the caller can
 * read it together with is今回データ.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace 精算システム_維持補修
{
    public partial class Form15舗装構成 : Form舗装構成Base
    {
        /// <summary>
        /// 今回書面に対して処理したらtrue
        /// </summary>
        public bool is今回データ { get; set; } = false;

        /// <summary>
        /// Only builds the controls and fits the size to the display; unlike the other constructor
        /// it binds no data and sets up no grid.
        /// </summary>
        public Form15舗装構成()
        {
            InitializeComponent();

            // ディスプレイ解像度に合うサイズに調整
            Util.UI.FormUtil.AdjustFormSize(this);
        }

        public Form15舗装構成(精算システム_維持補修.Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm)
        {
            InitializeComponent();

            // 本復旧 is selected and the grid is set up before BindToView writes the given view
            // model's values into the screen.
            this.rb本復旧.Select();
            this.InitGrid();
            this.BindToView(舗装構成vm);
        }

        private void Form15舗装構成_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt終了_Click(object sender, EventArgs e)
        {
            //現在値を選択データに保管
            選択舗装構成ViewModel = this.BindToViewModel();
            // Close also raises FormClosing, which stores the screen's values into 選択舗装構成ViewModel
            // again.
            Close();
        }

        private void bt元データ呼出_Click(object sender, EventArgs e)
        {
            //現在値を選択データに保管
            var vm = this.BindToViewModel();

            // The lookup dialog gets the 地区名 and 識別番号 currently on the screen.
            var form = new Form04登録されている舗装データ呼出(vm.地区名, vm.舗装識別番号, 0);

            form.ShowDialog();

            // 舗装構成を抽出したら、そのデータを画面に返す
            if (form.選択舗装構成 != null)
            {
                // First throws InvalidOperationException if the chosen ID is not in the cached
                // list.
                var extracted = CacheDataStore.舗装構成List.Where(a => a.ID.Equals(form.選択舗装構成.ID)).First();
                var extracted詳細List = CacheDataStore.舗装構成詳細List.Where(a => a.舗装構成ID.Equals(form.選択舗装構成.ID)).ToList();
                if (form.選択舗装構成 != null)
                    this.BindToView(_舗装構成Service.CreateViewModel(form.選択舗装構成.ID));
                // The screen now shows master data, so it no longer counts as this time's data.
                is今回データ = false;
            }
        }

        private void bt元データに上書_Click(object sender, EventArgs e)
        {
            // Runs before BindToViewModel so the grid's editing is ended before the screen is
            // read.
            Util.ReoGridUtil.ForceEditEnd(this);

            // 画面内の値により生成したViewModelを取得
            var vm = BindToViewModel();

            // Collects the names of the blank required fields, with 、 put between names only after
            // the first one; e.g. blank 地区名 and 舗装名称 give "地区名、舗装構成名称が入力されていません。".
            var sb = new StringBuilder();

            if (string.IsNullOrWhiteSpace(vm.地区名))
                sb.Append("地区名");

            if (string.IsNullOrWhiteSpace(vm.舗装識別番号))
            {
                if (!sb.Length.Equals(0))
                    sb.Append("、");
                sb.Append("識別番号");
            }

            if (string.IsNullOrWhiteSpace(vm.舗装名称))
            {
                if (!sb.Length.Equals(0))
                    sb.Append("、");
                sb.Append("舗装構成名称");
            }

            if (!sb.Length.Equals(0))
            {
                MessageBox.Show(sb.Append("が入力されていません。").ToString(), "舗装構成の登録", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // 登録されているかチェック
            if (_舗装構成Service.登録チェック(vm.地区名, vm.舗装識別番号))
            {
                _舗装構成Service.更新(vm);
                System.Windows.Forms.MessageBox.Show("元データに保存しました。", AppConfig.システム名,
                                                     System.Windows.Forms.MessageBoxButtons.YesNo,
                                                     System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                     System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            else
            {
                // テーブルに新規登録
                _舗装構成Service.新規登録(vm);
                System.Windows.Forms.MessageBox.Show("元データに保存しました。", AppConfig.システム名,
                                                     System.Windows.Forms.MessageBoxButtons.YesNo,
                                                     System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                     System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void bt今回データに保存_Click(object sender, EventArgs e)
        {
            // Only sets the flag and ends grid editing; the values reach the caller through
            // 選択舗装構成ViewModel when the form closes.
            is今回データ = true;
            Util.ReoGridUtil.ForceEditEnd(this);
            MessageBox.Show("今回データに保存しました。", AppConfig.システム名, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Runs on every way of closing, including the window's close box.
        /// </summary>
        private void Form15舗装構成_FormClosing(object sender, FormClosingEventArgs e)
        {
            //現在値を選択データに保管
            選択舗装構成ViewModel = this.BindToViewModel();
        }
    }
}
