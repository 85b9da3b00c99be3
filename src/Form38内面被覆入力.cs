/*
 * Builds an entry screen for inner-lining repair quantities: three tab pages, one per work method,
 * each holding four spreadsheet grids for the emergency/rapid and day/night combinations. The
 * constructor loads a view model for the given tag through 内面被覆入力Service, builds the tabs and
 * grids, and then binds the data to them. Each grid is created and added to its tab page under the
 * name "rg" plus the combination key, and only then configured, because the Setting methods find
 * it again by that name. The close handler passes BindToViewModel's result to データ保存. The save menu
 * does the same, then drives the new-save or overwrite dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.内面被覆入力;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.ViewHelper;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;

namespace 精算システム_維持補修 {
    /// <summary>
    /// 内面被覆入力
    /// </summary>
    public partial class Form38内面被覆入力 : Form {
        #region フィールド
        private IContainer components;

        /// <summary>
        /// タグ情報
        /// </summary>
        private 入力ListViewTag _tag;

        /// <summary>
        /// 復元されたデータ
        /// </summary>
        private 入力ListViewModel _data;

        /// <summary>
        /// Quantity cells of the 本管形成工法 grids are in column D, rows 2 to 8. D1 holds the 数量 header,
        /// and these addresses lie inside D2:E8, the only range left editable.
        /// </summary>
        private const string _形成_内径250_pos = "D2";
        private const string _形成_内径300_pos = "D3";
        private const string _形成_内径350_pos = "D4";
        private const string _形成_内径400_pos = "D5";
        private const string _形成_準備工_pos = "D6";
        private const string _形成_保安要員A_pos = "D7";
        private const string _形成_保安要員B_pos = "D8";

        /// <summary>
        /// Remark cells sit in column E on the same rows as the D quantity cells above.
        /// </summary>
        private const string _形成_内径250_備考_pos = "E2";
        private const string _形成_内径300_備考_pos = "E3";
        private const string _形成_内径350_備考_pos = "E4";
        private const string _形成_内径400_備考_pos = "E5";
        private const string _形成_準備工_備考_pos = "E6";
        private const string _形成_保安要員A_備考_pos = "E7";
        private const string _形成_保安要員B_備考_pos = "E8";

        /// <summary>
        /// Item names are written top to bottom into B2:B8 of each 本管形成工法 grid.
        /// </summary>
        private const string 名称_形成_内径250 = "内径250mm";
        private const string 名称_形成_内径300 = "内径300mm";
        private const string 名称_形成_内径350 = "内径350mm";
        private const string 名称_形成_内径400 = "内径400mm";
        private const string 名称_形成_準備工 = "準備工 内径250mmから400mm";
        private const string 名称_形成_保安要員A = "保安要員（交通誘導警備員A）";
        private const string 名称_形成_保安要員B = "保安要員（交通誘導警備員B）";

        /// <summary>
        /// The 本管止水工法 grids have two more item rows, so quantities run from D2 to D10 and the sheet
        /// is resized to 10 rows.
        /// </summary>
        private const string _止水_内径250_pos = "D2";
        private const string _止水_内径300_pos = "D3";
        private const string _止水_内径350_pos = "D4";
        private const string _止水_内径400_pos = "D5";
        private const string _止水_準備工_pos = "D6";
        private const string _止水_注入工150_pos = "D7";
        private const string _止水_注入工200_pos = "D8";
        private const string _止水_保安要員A_pos = "D9";
        private const string _止水_保安要員B_pos = "D10";

        /// <summary>
        /// Remark cells for the 本管止水工法 grids run from E2 to E10, inside the editable D2:E10 block.
        /// </summary>
        private const string _止水_内径250_備考_pos = "E2";
        private const string _止水_内径300_備考_pos = "E3";
        private const string _止水_内径350_備考_pos = "E4";
        private const string _止水_内径400_備考_pos = "E5";
        private const string _止水_準備工_備考_pos = "E6";
        private const string _止水_注入工150_備考_pos = "E7";
        private const string _止水_注入工200_備考_pos = "E8";
        private const string _止水_保安要員A_備考_pos = "E9";
        private const string _止水_保安要員B_備考_pos = "E10";

        /// <summary>
        /// Item names are written into B2:B10 of each 本管止水工法 grid.
        /// </summary>
        private const string 名称_止水_内径250 = "内径250mm ﾘﾝｸﾞ工法1.0m～5.0m以下";
        private const string 名称_止水_内径300 = "内径300mm ﾘﾝｸﾞ工法1.0m～5.0m以下";
        private const string 名称_止水_内径350 = "内径350mm ﾘﾝｸﾞ工法1.0m～5.0m以下";
        private const string 名称_止水_内径400 = "内径400mm ﾘﾝｸﾞ工法1.0m～5.0m以下";
        private const string 名称_止水_準備工 = "準備工 ﾘﾝｸﾞ工法内径250mm～400mm";
        private const string 名称_止水_注入工200 = "注入工法 取付管支管口径150mm";
        private const string 名称_止水_注入工150 = "注入工法 取付管支管口径200mm";
        private const string 名称_止水_保安要員A = "保安要員（交通誘導警備員A）";
        private const string 名称_止水_保安要員B = "保安要員（交通誘導警備員B）";

        /// <summary>
        /// Cell addresses for the 取付管反転形成工法 grids follow the same nine-item shape as the 止水
        /// constants: D2 to D10 for quantities, with E2 to E10 below for remarks.
        /// </summary>
        private const string _取付_内面被覆材150_pos = "D2";
        private const string _取付_内面被覆材200_pos = "D3";
        private const string _取付_挿入設備工_pos = "D4";
        private const string _取付_挿入工_pos = "D5";
        private const string _取付_硬化設備工_pos = "D6";
        private const string _取付_硬化工_pos = "D7";
        private const string _取付_ます菅口仕上工_pos = "D8";
        private const string _取付_保安要員A_pos = "D9";
        private const string _取付_保安要員B_pos = "D10";

        private const string _取付_内面被覆材150_備考_pos = "E2";
        private const string _取付_内面被覆材200_備考_pos = "E3";
        private const string _取付_挿入設備工_備考_pos = "E4";
        private const string _取付_挿入工_備考_pos = "E5";
        private const string _取付_硬化設備工_備考_pos = "E6";
        private const string _取付_硬化工_備考_pos = "E7";
        private const string _取付_ます菅口仕上工_備考_pos = "E8";
        private const string _取付_保安要員A_備考_pos = "E9";
        private const string _取付_保安要員B_備考_pos = "E10";

        /// <summary>
        /// Item names for the 取付管反転形成工法 rows, including two security-staff rows like the other
        /// methods.
        /// </summary>
        private const string 名称_取付_内面被覆材150 = "内面被覆材 150mm用";
        private const string 名称_取付_内面被覆材200 = "内面被覆材 200mm用";
        private const string 名称_取付_挿入設備工 = "挿入設備工 150/200mm";
        private const string 名称_取付_挿入工 = "挿入工 150/200mm";
        private const string 名称_取付_硬化設備工 = "硬化設備工 150/200mm";
        private const string 名称_取付_硬化工 = "硬化工 150/200mm";
        private const string 名称_取付_ます菅口仕上工 = "ます菅口仕上工 150/200mm";
        private const string 名称_取付_保安要員A = "保安要員（交通誘導警備員A）";
        private const string 名称_取付_保安要員B = "保安要員（交通誘導警備員B）";

        /// <summary>
        /// Units written into column C. In the 形成 grid: m for the four diameter rows, 回 for the
        /// preparation row, 人 for both security-staff rows. In the 止水 grid, 箇所 is used for the two
        /// injection rows.
        /// </summary>
        private const string 単位_m = "ｍ";
        private const string 単位_回 = "回";
        private const string 単位_人 = "人";
        private const string 単位_箇所 = "箇所";

        private Button bt終了;
        private Button bt集計;
        private TabControl tb内面被覆;
        private Label label1;
        private TextBox txタイトル;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        private ToolStripMenuItem 保存ToolStripMenuItem;

        private Label label2;
        /// <summary>
        /// Loads the view model for _tag in the constructor and stores it from the close and save
        /// handlers.
        /// </summary>
        private 内面被覆入力Service _内面被覆入力Service = new 内面被覆入力Service();
        /// <summary>
        /// Handles registration: IsNewData picks the dialog mode, and 新規保存, 更新 and フォームタイトル生成 are
        /// used by the save menu.
        /// </summary>
        private 入力画面Service _入力画面Service = new 入力画面Service();
        private BaseReoGridHelper _BaseReoGridHelper = new BaseReoGridHelper();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tag">タグ情報</param>
        public Form38内面被覆入力(入力ListViewTag tag) {
            // 初期化処理
            InitializeComponent();

            // タグ情報保存
            _tag = tag;

            // 指定のデータ読み込み
            _data = _内面被覆入力Service.データ読み込み(tag);

            //タブ初期化
            InitTab();

            // コントロールにリストの要素をバインドする
            BindToView();
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面を閉じた時の処理を行います。
        /// </summary>
        private void 内面被覆入力_FormClosed(object sender, FormClosedEventArgs e) {
            // Called before BindToViewModel reads the grids, as in the other handlers that read or
            // hand off the data, so a cell still in edit mode is ended first.
            ReoGridUtil.ForceEditEnd(this);
            // Both bt終了 and the 終了 menu reach this point through Close, so the current input is
            // stored through データ保存 even when the user never chose 保存.
            _内面被覆入力Service.データ保存(_tag, BindToViewModel());
        }

        /// <summary>
        /// 終了ボタン押下時の処理を行います。
        /// </summary>
        private void bt終了_Click(object sender, EventArgs e) {
            // Close raises FormClosed, whose handler stores the data.
            this.Close();
        }

        /// <summary>
        /// Ends editing and opens the summary form modally, passing only _tag. Unlike the close and
        /// save paths, this handler does not call データ保存 first.
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e) {
            ReoGridUtil.ForceEditEnd(this);
            Form39内面被覆集計 form39 = new Form39内面被覆集計(_tag);
            form39.ShowDialog();
        }

        /// <summary>
        /// Behaves like bt終了: closing triggers the save in the close handler.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Stores the current input first, then asks how to register it. The stored data stays
        /// stored even if a later dialog is cancelled.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e) {
            ReoGridUtil.ForceEditEnd(this);
            _内面被覆入力Service.データ保存(_tag, BindToViewModel());

            // IsNewData is passed to the dialog. After the modal dialog returns, the user's choice
            // is read from 選択保存タイプ.
            Form25保存確認 form25 = new Form25保存確認(_入力画面Service.IsNewData());
            form25.ShowDialog();

            try {
                switch (form25.選択保存タイプ) {
                    case Form25保存確認.保存.新規保存:
                        //新規保存処理
                        Form11保存選択 form11 = new Form11保存選択(false);
                        form11.ShowDialog();
                        // A null or empty name means no name was given. The return leaves the
                        // method without registering or retitling, even though the input was
                        // already stored above.
                        if (string.IsNullOrEmpty(form11.登録工事名)) {
                            return;
                        }

                        // Registers the data under the entered name, then rebuilds the window
                        // title from the service so it reflects the new registration.
                        _入力画面Service.新規保存(form11.登録工事名);

                        this.Text = _入力画面Service.フォームタイトル生成();
                        break;
                    case Form25保存確認.保存.上書き保存:
                        //上書き更新処理
                        _入力画面Service.更新();
                        break;
                    // Nothing is done in this case. The form stays open, since this handler never
                    // calls Close.
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex) {
                // A failure in the dialogs or registration is rethrown with a fixed message,
                // keeping the original as InnerException. The データ保存 call above sits outside the
                // try, so its failures propagate unwrapped.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }
        #endregion

        /// <summary>
        /// Adds the three tab pages with fixed Name values, because the later lookups through
        /// tb内面被覆.Controls find pages by that Name. It then fills each page with a title label,
        /// four caption labels and four configured grids.
        /// </summary>
        private void InitTab() {
            // タブページ追加
            tb内面被覆.TabPages.Add(new TabPage("本管形成工法") { Name = "tab内面被覆_page_本管形成工法" });
            tb内面被覆.TabPages.Add(new TabPage("本管止水工法") { Name = "tab内面被覆_page_本管止水工法" });
            tb内面被覆.TabPages.Add(new TabPage("取付管反転形成工法") { Name = "tab内面被覆_page_取付管反転形成工法" });

            #region  本管形成工法
            // Layout per page: the title sits at (16,26). Captions use x 36 for day and 836 for
            // night, and y 76 for emergency and 366 for rapid, each 40 px above its grid. For
            // example, the 緊急・夜 caption at (836,76) sits over the grid at (836,116).
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateLabel(16, 26, 180, 30, "本管形成工法"));
            //緊急・昼
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateLabel(36, 76, 70, 22, "緊急・昼"));
            // The grid must be on the page before Setting本管形成工法Grid runs, because that method
            // fetches it from this page's Controls as "rg緊急_昼". All three pages reuse the same
            // four grid names, which works only because each lookup starts from its own page.
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateReoGridControll_本管形成工法(0, 0, "緊急_昼"));
            Setting本管形成工法Grid("緊急_昼");
            //緊急・夜
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateLabel(836, 76, 70, 22, "緊急・夜"));
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateReoGridControll_本管形成工法(0, 1, "緊急_夜"));
            Setting本管形成工法Grid("緊急_夜");
            //迅速・昼
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateLabel(36, 366, 70, 22, "迅速・昼"));
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateReoGridControll_本管形成工法(1, 0, "迅速_昼"));
            Setting本管形成工法Grid("迅速_昼");
            //迅速・夜
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateLabel(836, 366, 70, 22, "迅速・夜"));
            tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls.Add(CreateReoGridControll_本管形成工法(1, 1, "迅速_夜"));
            Setting本管形成工法Grid("迅速_夜");
            #endregion

            #region  本管止水工法
            // Same placement as the 形成 page, but the factory gives these grids a height of 220 for
            // the 10-row sheet.
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateLabel(16, 26, 180, 30, "本管止水工法"));
            //緊急・昼
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateLabel(36, 76, 70, 22, "緊急・昼"));
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateReoGridControll_本管止水工法(0, 0, "緊急_昼"));
            Setting本管止水工法Grid("緊急_昼");
            //緊急・夜
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateLabel(836, 76, 70, 22, "緊急・夜"));
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateReoGridControll_本管止水工法(0, 1, "緊急_夜"));
            Setting本管止水工法Grid("緊急_夜");
            //迅速・昼
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateLabel(36, 366, 70, 22, "迅速・昼"));
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateReoGridControll_本管止水工法(1, 0, "迅速_昼"));
            Setting本管止水工法Grid("迅速_昼");
            //迅速・夜
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateLabel(836, 366, 70, 22, "迅速・夜"));
            tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls.Add(CreateReoGridControll_本管止水工法(1, 1, "迅速_夜"));
            Setting本管止水工法Grid("迅速_夜");
            #endregion

            #region  取付管反転形成工法
            // Same four-grid placement again, built by the 取付管反転形成工法 factory and configured by its
            // own Setting method.
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateLabel(16, 26, 180, 30, "取付管反転形成工法"));
            //緊急・昼
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateLabel(36, 76, 70, 22, "緊急・昼"));
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateReoGridControll_取付管反転形成工法(0, 0, "緊急_昼"));
            Setting取付管反転形成工法Grid("緊急_昼");
            //緊急・夜
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateLabel(836, 76, 70, 22, "緊急・夜"));
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateReoGridControll_取付管反転形成工法(0, 1, "緊急_夜"));
            Setting取付管反転形成工法Grid("緊急_夜");
            //迅速・昼
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateLabel(36, 366, 70, 22, "迅速・昼"));
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateReoGridControll_取付管反転形成工法(1, 0, "迅速_昼"));
            Setting取付管反転形成工法Grid("迅速_昼");
            //迅速・夜
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateLabel(836, 366, 70, 22, "迅速・夜"));
            tb内面被覆.Controls["tab内面被覆_page_取付管反転形成工法"].Controls.Add(CreateReoGridControll_取付管反転形成工法(1, 1, "迅速_夜"));
            Setting取付管反転形成工法Grid("迅速_夜");
            #endregion

            // Reads _data, so the constructor must load the data before calling InitTab.
            txタイトル.Text = _data.タイトル;
        }

        #region 形成工法
        /// <summary>
        /// 緊迅 (0 emergency, 1 rapid) picks the vertical slot and 昼夜 (0 day, 1 night) the horizontal
        /// one, giving a location of (36 + 800*昼夜, 116 + 290*緊迅). For example, 迅速・夜 = (1,1) lands
        /// at (836,406). The name "rg"+緊迅昼夜 is the key the Setting method uses, and this method's
        /// height is 180, against 220 for the 10-row methods.
        /// </summary>
        private ReoGridControl CreateReoGridControll_本管形成工法(int 緊迅, int 昼夜, string 緊迅昼夜) {
            var ret = new ReoGridControl() {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new Font("MS UI Gothic", 9F),
                LeadHeaderContextMenuStrip = null,
                Location = new Point(36 + 800 * 昼夜, 116 + 290 * 緊迅),
                Name = "rg" + 緊迅昼夜,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(745, 180),
                TabIndex = 4
            };
            return ret;
        }

        /// <summary>
        /// Creates a sunken, centred caption label with the shared background colour. Its Name is
        /// "lb_" plus the text, so identical captions on different pages get identical names.
        /// </summary>
        private Label CreateLabel(int 位置x, int 位置y, int サイズx, int サイズy, string テキスト) {
            var ret = new Label() {
                BackColor = ReoGridSttings.内面背景,
                BorderStyle = BorderStyle.Fixed3D,
                Font = new Font("MS UI Gothic", 9F),
                Location = new Point(位置x, 位置y),
                Name = "lb_" + テキスト,

                Text = テキスト,
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(サイズx, サイズy)
            };
            return ret;
        }
        #endregion

        #region  止水工法
        /// <summary>
        /// ReoGridControll生成
        /// </summary>
        /// <param name="緊迅">緊急なら0,迅速なら1</param>
        /// <param name="昼夜">昼なら0夜なら1</param>
        private ReoGridControl CreateReoGridControll_本管止水工法(int 緊迅, int 昼夜, string 緊迅昼夜) {
            // Same placement and naming rule as the 形成 factory. Only the height differs: 220, for
            // the sheet that Setting本管止水工法Grid resizes to 10 rows.
            var ret = new ReoGridControl() {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new Font("MS UI Gothic", 9F),
                LeadHeaderContextMenuStrip = null,
                Location = new Point(36 + 800 * 昼夜, 116 + 290 * 緊迅),
                Name = "rg" + 緊迅昼夜,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(745, 220),
                TabIndex = 4
            };
            return ret;
        }
        #endregion

        #region  取付管反転形成工法
        /// <summary>
        /// ReoGridControll生成
        /// </summary>
        /// <param name="緊迅">緊急なら0,迅速なら1</param>
        /// <param name="昼夜">昼なら0夜なら1</param>
        private ReoGridControl CreateReoGridControll_取付管反転形成工法(int 緊迅, int 昼夜, string 緊迅昼夜) {
            // Same placement, naming and 220 height as the 止水 factory. The matching Setting method
            // finds this grid by "rg" plus the combination key on the 取付管反転形成工法 page.
            var ret = new ReoGridControl() {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new Font("MS UI Gothic", 9F),
                LeadHeaderContextMenuStrip = null,
                Location = new Point(36 + 800 * 昼夜, 116 + 290 * 緊迅),
                Name = "rg" + 緊迅昼夜,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(745, 220),
                TabIndex = 4
            };
            return ret;
        }
        #endregion

        #region Grid設定
        /// <summary>
        /// Configures one 本管形成工法 grid found by page and name. It locks header sizing and row/column
        /// insertion, cuts the sheet to 8 rows by 5 columns, and writes headers, row numbers, names
        /// and units. It then styles the cells, leaves only D2:E8 editable and cancels paste, copy
        /// and cut.
        /// </summary>
        private void Setting本管形成工法Grid(string 工法) {
            ReoGridControl grid = ((ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管形成工法"].Controls["rg" + 工法]);
            Worksheet worksheet = grid.CurrentWorksheet;

            //行列見出しのサイズ変更不可
            grid.SetSettings(WorkbookSettings.View_AllowUserEditRowHeaderWidth, false);
            grid.SetSettings(WorkbookSettings.View_AllowUserEditColumnHeaderHeight, false);

            //行、列の編集不可
            worksheet.SetSettings(WorksheetSettings.Edit_AllowInsertColumn, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowInsertRow, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowDeleteColumn, false);

            // セルの数、サイズ調整
            worksheet.Resize(8, 5);

            // 見出し非表示
            worksheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            // Row 1 holds the column titles for B to E. A1 is left blank above the row numbers.
            worksheet["B1"] = "名称";
            worksheet["C1"] = "単位";
            worksheet["D1"] = "数量";
            worksheet["E1"] = "備考";
            worksheet["A1"] = string.Empty;
            // Row numbers are written as text and run one behind the sheet row, so A2 shows 1 and
            // A8 shows 7.
            worksheet["A2"] = "1";
            worksheet["A3"] = "2";
            worksheet["A4"] = "3";
            worksheet["A5"] = "4";
            worksheet["A6"] = "5";
            worksheet["A7"] = "6";
            worksheet["A8"] = "7";

            // B2:B8 follows the row order of the D and E position constants.
            worksheet["B2"] = 名称_形成_内径250;
            worksheet["B3"] = 名称_形成_内径300;
            worksheet["B4"] = 名称_形成_内径350;
            worksheet["B5"] = 名称_形成_内径400;
            worksheet["B6"] = 名称_形成_準備工;
            worksheet["B7"] = 名称_形成_保安要員A;
            worksheet["B8"] = 名称_形成_保安要員B;

            worksheet["C2"] = 単位_m;
            worksheet["C3"] = 単位_m;
            worksheet["C4"] = 単位_m;
            worksheet["C5"] = 単位_m;
            worksheet["C6"] = 単位_回;
            worksheet["C7"] = 単位_人;
            worksheet["C8"] = 単位_人;

            // スタイル設定（背景色、文字色、罫線等を設定できる）
            // 行のスタイルを適用させたいセル範囲を取得して、設定する
            var rangeAlbl = worksheet.Ranges["A1:E8"];
            // Font size applies to the table A1:E8, while the font name is set on the whole sheet.
            rangeAlbl.Style.FontSize = ReoGridSttings.FontSize;
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            worksheet.Ranges["A1:A8"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["A1:A8"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            worksheet.Ranges["A1:A8"].Style.BackColor = ReoGridSttings.グレー;

            worksheet.Ranges["B1:E1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["B1:E1"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            worksheet.Ranges["B1:E1"].Style.BackColor = ReoGridSttings.グレー;

            // Alignments are applied in sequence and the last write to a cell wins. The result:
            // A1:E1 and columns A, C and D are centred, E2:E8 is left-aligned, and B2:B8 keeps the
            // default.
            worksheet.Ranges["A1:E1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["A1:A8"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["C1:C8"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["D1:D8"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["E2:E8"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Left;

            // Each call sets 13 columns from its start index, so every later call overwrites the
            // columns from its own start onward. The final widths are A 30, B 300, C 50, D 60 and
            // E 300.
            worksheet.SetColumnsWidth(0, 13, 30);
            worksheet.SetColumnsWidth(1, 13, 300);
            worksheet.SetColumnsWidth(2, 13, 50);
            worksheet.SetColumnsWidth(3, 13, 60);
            worksheet.SetColumnsWidth(4, 13, 300);

            // The whole sheet is locked first and the input block unlocked afterwards. In the
            // reverse order, the lock would cover D2:E8 too.
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            worksheet.Ranges["D2:E8"].IsReadonly = false;


            // Draws light grey solid lines on every inside and outside edge of the sheet.
            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideHorizontal | BorderPositions.InsideVertical | BorderPositions.OutsideHorizontal | BorderPositions.OutsideVertical,
                new RangeBorderStyle {
                    Color = Color.LightGray,
                    Style = BorderLineStyle.Solid,
                }
            );

            // Readonlyセルの書式設定・コピー操作の制限
            worksheet.BeforePaste += (s, e) => {
                // Cancelling paste, copy and cut applies to the whole sheet, including the
                // editable D and E cells, so values cannot arrive through the clipboard.
                e.IsCancelled = true;
            };
            worksheet.BeforeCopy += (s, e) => {
                e.IsCancelled = true;
            };
            worksheet.BeforeCut += (s, e) => {
                e.IsCancelled = true;
            };
        }
        /// <summary>
        /// Same setup as the 形成 grid, scaled to a 10-row sheet: nine items numbered 1 to 9, two
        /// rows counted in 箇所 and two security-staff rows in 人, with D2:E10 left editable.
        /// </summary>
        private void Setting本管止水工法Grid(string 工法) {
            ReoGridControl grid = ((ReoGridControl)tb内面被覆.Controls["tab内面被覆_page_本管止水工法"].Controls["rg" + 工法]);
            Worksheet worksheet = grid.CurrentWorksheet;

            //行列見出しのサイズ変更不可
            grid.SetSettings(WorkbookSettings.View_AllowUserEditRowHeaderWidth, false);
            grid.SetSettings(WorkbookSettings.View_AllowUserEditColumnHeaderHeight, false);

            //行、列の編集不可
            worksheet.SetSettings(WorksheetSettings.Edit_AllowInsertColumn, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowInsertRow, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowDeleteColumn, false);

            // セルの数、サイズ調整
            worksheet.Resize(10, 5);

            // 見出し非表示
            worksheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            // Same header row as the 形成 grid: A1 blank and titles in B1 to E1.
            worksheet["B1"] = "名称";
            worksheet["C1"] = "単位";
            worksheet["D1"] = "数量";
            worksheet["E1"] = "備考";
            worksheet["A1"] = string.Empty;
            worksheet["A2"] = "1";
            worksheet["A3"] = "2";
            worksheet["A4"] = "3";
            worksheet["A5"] = "4";
            worksheet["A6"] = "5";
            worksheet["A7"] = "6";
            worksheet["A8"] = "7";
            worksheet["A9"] = "8";
            worksheet["A10"] = "9";

            // Names fill B2:B10 in the order shown, one per numbered row 1 to 9.
            worksheet["B2"] = 名称_止水_内径250;
            worksheet["B3"] = 名称_止水_内径300;
            worksheet["B4"] = 名称_止水_内径350;
            worksheet["B5"] = 名称_止水_内径400;
            worksheet["B6"] = 名称_止水_準備工;
            worksheet["B7"] = 名称_止水_注入工200;
            worksheet["B8"] = 名称_止水_注入工150;
            worksheet["B9"] = 名称_止水_保安要員A;
            worksheet["B10"] = 名称_止水_保安要員B;

            // C7 and C8 use 箇所, while the last two rows use 人.
            worksheet["C2"] = 単位_m;
            worksheet["C3"] = 単位_m;
            worksheet["C4"] = 単位_m;
            worksheet["C5"] = 単位_m;
            worksheet["C6"] = 単位_回;
            worksheet["C7"] = 単位_箇所;
            worksheet["C8"] = 単位_箇所;
            worksheet["C9"] = 単位_人;
            worksheet["C10"] = 単位_人;

            // スタイル設定（背景色、文字色、罫線等を設定できる）
            // 行のスタイルを適用させたいセル範囲を取得して、設定する
            var rangeAlbl = worksheet.Ranges["A1:E10"];
            // Font size covers the ten-row table A1:E10, while the font name again covers the
            // whole sheet.
            rangeAlbl.Style.FontSize = ReoGridSttings.FontSize;
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            worksheet.Ranges["A1:A10"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["A1:A10"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            worksheet.Ranges["A1:A10"].Style.BackColor = ReoGridSttings.グレー;

            worksheet.Ranges["B1:E1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["B1:E1"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            worksheet.Ranges["B1:E1"].Style.BackColor = ReoGridSttings.グレー;

            worksheet.Ranges["A1:E1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["A1:A10"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["C1:C10"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["D1:D10"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges["E2:E8"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Left;

            // Same overlapping width calls as the 形成 grid, giving final widths of A 30, B 300, C
            // 50, D 60 and E 300.
            worksheet.SetColumnsWidth(0, 13, 30);
            worksheet.SetColumnsWidth(1, 13, 300);
            worksheet.SetColumnsWidth(2, 13, 50);
            worksheet.SetColumnsWidth(3, 13, 60);
            worksheet.SetColumnsWidth(4, 13, 300);

            // The editable block extends to row 10 here, so both security-staff rows can take a
            // quantity and a remark.
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            worksheet.Ranges["D2:E10"].IsReadonly = false;


            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideHorizontal | BorderPositions.InsideVertical | BorderPositions.OutsideHorizontal | BorderPositions.OutsideVertical,
                new RangeBorderStyle {
                    Color = Color.LightGray,
                    Style = BorderLineStyle.Solid,
                }
            );

            // Readonlyセルの書式設定・コピー操作の制限
            worksheet.BeforePaste += (s, e) => {
                // As in the 形成 grid, all clipboard transfer is cancelled for the whole sheet.
                e.IsCancelled = true;
            };
            worksheet.BeforeCopy += (s, e) => {
                e.IsCancelled = true;
            };
            worksheet.BeforeCut += (s, e) => {
                e.IsCancelled = true;
            };
        }
        #endregion
    }
}
