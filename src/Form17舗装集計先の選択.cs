/*
 * Chooses where the pavement of the input screen's sections goes in the pavement summaries. The
 * constructor loads the data for the tag through the service first, because both list fills read
 * it. It then lists each section that has a pavement composition and lists every pavement summary
 * held in DataStore. There are three actions: add a new summary, add to the selected summary, or
 * overwrite. Each one asks Yes/No, then passes _data and the section rows to the service, sets
 * closeFlag to true and closes. The close button, or closing from the title bar, leaves closeFlag
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.舗装集計先の選択;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 計算実行画面（桝取本・陥没調査）の断面の舗装を舗装集計へ送る先を選ぶ画面
    /// </summary>
    public partial class Form17舗装集計先の選択 : Form
    {
        private 入力ListViewTag _tag;
        private 入力ListViewModel _data;
        private 舗装集計先の選択Service _舗装集計先の選択Service = new 舗装集計先の選択Service();

        /// <summary>
        /// 舗装集計を作成・更新した場合true（呼出元の計算実行画面も閉じる）
        /// </summary>
        public bool closeFlag { get; private set; }

        public Form17舗装集計先の選択(入力ListViewTag tag)
        {
            InitializeComponent();
            this._tag = tag;
            this._data = this._舗装集計先の選択Service.データ読み込み(tag);
            this.Text = FormTitle.舗装集計先の選択;

            this.断面一覧の表示();
            this.舗装集計一覧の表示();
        }

        /// <summary>
        /// 舗装構成のある断面を一覧に表示する。列0の先頭文字（桝・取・本、それ以外は陥没調査）で断面の種類を表す
        /// </summary>
        private void 断面一覧の表示()
        {
            var 復旧タイプDic = this._舗装集計先の選択Service.復旧タイプComboBoxData取得();
            // For cave-in surveys the row name includes the title and a 1-based index; for
            // example, Index 0 under title "A" becomes "陥-A-1". This branch uses the main-pipe
            // road-status codes. The early return keeps 桝取本入力 from being read.
            if (this._data.計算タイプ == CommonConst.計算タイプ.陥没空洞調査)
            {
                var 路面状況Dic = this._舗装集計先の選択Service.本管_路面状況ComboBoxData取得();
                foreach (var dm in this._data.陥没調査入力.陥没調査入力DataModel)
                {
                    foreach (var item in dm.断面List.Where(a => a.舗装構成 != null))
                    {
                        this.断面行の追加($"陥-{dm.タイトル}-{item.Index + 1}", 路面状況Dic, item.路面状況CODE, 復旧タイプDic, item.復旧タイプCODE, item.舗装構成, item.陥没調査断面ID, item);
                    }
                }
                return;
            }

            // Each of the other three section kinds converts road status with its own dictionary,
            // while all of them share the recovery-type dictionary. The rows are added in the
            // order 桝, 取, 本.
            var vm = this._data.桝取本入力;
            var 桝路面状況Dic = this._舗装集計先の選択Service.桝_路面状況ComboBoxData取得();
            foreach (var item in vm.桝断面List.Where(a => a.舗装構成 != null))
            {
                this.断面行の追加($"桝-{item.Index + 1}", 桝路面状況Dic, item.路面状況CODE, 復旧タイプDic, item.復旧タイプCODE, item.舗装構成, item.桝断面ID, item);
            }
            var 取付管路面状況Dic = this._舗装集計先の選択Service.取付管_路面状況ComboBoxData取得();
            foreach (var item in vm.取付管断面List.Where(a => a.舗装構成 != null))
            {
                this.断面行の追加($"取-{item.Index + 1}", 取付管路面状況Dic, item.路面状況CODE, 復旧タイプDic, item.復旧タイプCODE, item.舗装構成, item.取付管断面ID, item);
            }
            var 本管路面状況Dic = this._舗装集計先の選択Service.本管_路面状況ComboBoxData取得();
            foreach (var item in vm.本管断面List.Where(a => a.舗装構成 != null))
            {
                this.断面行の追加($"本-{item.Index + 1}", 本管路面状況Dic, item.路面状況CODE, 復旧タイプDic, item.復旧タイプCODE, item.舗装構成, item.本管断面ID, item);
            }
        }

        private void 断面行の追加(string 名称, Dictionary<int, string> 路面状況Dic, int 路面状況CODE, Dictionary<int, string> 復旧タイプDic, int 復旧タイプCODE, 舗装構成ViewModel 舗装構成, string 断面ID, object 断面)
        {
            // The cell order matches the designer columns: section, road status, recovery type,
            // pavement composition, linked summary.
            var row = new ListViewItem(new[]
            {
                名称,
                this._舗装集計先の選択Service.ConvertKeyToValue(路面状況Dic, 路面状況CODE),
                this._舗装集計先の選択Service.ConvertKeyToValue(復旧タイプDic, 復旧タイプCODE),
                舗装Util.表示用名称の取得(舗装構成),
                this.紐付舗装集計名の取得(断面ID),
            });
            // The original section object is kept in Tag, so the service receives the sections
            // themselves through lv断面.Items.
            row.Tag = 断面;
            this.lv断面.Items.Add(row);
        }

        /// <summary>
        /// 断面が紐付いている舗装集計のタイトル。紐付が無い（または紐付先が無い）場合は空白
        /// </summary>
        private string 紐付舗装集計名の取得(string 断面ID)
        {
            // When the section has no link, the lookup of the linked ID is never made.
            if (!DataStore.断面舗装集計_紐付確認_断面ID(断面ID)) return string.Empty;

            var 舗装集計ID = DataStore.断面舗装集計_断面紐付舗装集計ID取得(断面ID);
            // Searches every summary for one whose data model list contains the linked ID and
            // returns the first match's title. If no summary matches, the result is empty.
            return DataStore.舗装集計入力一覧取得()
                .Where(a => a.Value.舗装集計入力.舗装集計入力DataModelList.Any(b => b.舗装集計入力ID == 舗装集計ID))
                .Select(a => a.Value.タイトル)
                .FirstOrDefault() ?? string.Empty;
        }

        private void 舗装集計一覧の表示()
        {
            foreach (var item in DataStore.舗装集計入力一覧取得())
            {
                // Tag holds the whole entry, and bt既存に追加_Click passes the selected row to the
                // service.
                this.lv舗装集計.Items.Add(new ListViewItem(item.Value.タイトル) { Tag = item });
            }
        }

        private void lv舗装集計_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer starts this button disabled, so it is only usable while a summary is
            // selected.
            this.bt既存に追加.Enabled = this.lv舗装集計.SelectedItems.Count > 0;
        }

        private void bt新規追加_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(SystemMessage.ConfirmMsgAdd舗装集計, FormTitle.舗装集計先の選択, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            this._舗装集計先の選択Service.新規追加(this._data, this.lv断面.Items);
            this.closeFlag = true;
            this.Close();
        }

        private void bt既存に追加_Click(object sender, EventArgs e)
        {
            if (this.lv舗装集計.SelectedItems.Count == 0) return;
            // MultiSelect is off, so at most one summary is selected.
            var selectData = this.lv舗装集計.SelectedItems[0];
            // The selected summary's title is inserted into the confirmation message.
            if (MessageBox.Show(string.Format(SystemMessage.ConfirmMsgAdd舗装集計2, selectData.Text), FormTitle.舗装集計先の選択, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            this._舗装集計先の選択Service.既存の舗装集計に追加(this.lv断面.Items, selectData, this._data);
            this.closeFlag = true;
            this.Close();
        }

        private void bt上書き_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(SystemMessage.ConfirmMsgOverWrite, FormTitle.舗装集計先の選択, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            this._舗装集計先の選択Service.全て上書き(this._data, this.lv断面.Items);
            // Only the overwrite action reports completion before closing.
            MessageBox.Show(SystemMessage.InfoMsg本復旧上書き完了, FormTitle.舗装集計先の選択, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.closeFlag = true;
            this.Close();
        }

        private void bt閉じる_Click(object sender, EventArgs e)
        {
            // False tells the caller to stay open, because nothing was changed.
            this.closeFlag = false;
            this.Close();
        }
    }
}
