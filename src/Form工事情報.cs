using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.工事情報;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Validation.工事情報;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 工事情報画面クラス
    /// </summary>
    public partial class Form工事情報 : Form
    {
        private 工事情報Service _工事情報Service = new 工事情報Service();
        private 入力画面Service _入力画面Service = new 入力画面Service();
        private 印刷ExcelService _印刷ExcelService = new 印刷ExcelService();
        private 選任届ExcelService _選任届ExcelService = new 選任届ExcelService();
        private 写真帳ExcelService _写真帳ExcelService = new 写真帳ExcelService();

        private Dictionary<int, string> _工事番号Data;
        private Dictionary<int, string> _主たる単価区分Data;
        private Dictionary<int, string> _主たる施工区分Data;
        private Dictionary<int, string> _改良土運搬工の選択Data;
        private Dictionary<int, string> _発生土運搬工の選択Data;
        private Dictionary<int, string> _舗装版破砕工_仮復旧CODE_ます補修工取付管補修Data;
        private Dictionary<int, string> _舗装版破砕工_仮復旧CODE_本管補修工Data;
        private Dictionary<int, string> _舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査Data;
        private Dictionary<int, string> _舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械Data;
        private Dictionary<int, string> _舗装版破砕工_本復旧CODEData;

        public Form工事情報()
        {
            InitializeComponent();
            Text = AppConfig.工事名 + FormTitle.工事情報報;
            _工事番号Data = _工事情報Service.Create工事番号ComboBoxData();
            cb工事番号.Items.AddRange(_工事情報Service.ComboBoxListData作成(_工事番号Data).ToArray());
            _主たる単価区分Data = _工事情報Service.単価区分ComboBoxData取得(false);
            cb主たる単価区分.Items.AddRange(_工事情報Service.ComboBoxListData作成(_主たる単価区分Data).ToArray());
            _主たる施工区分Data = _工事情報Service.施工区分ComboBoxData取得(false);
            cb主たる施工区分.Items.AddRange(_工事情報Service.ComboBoxListData作成(_主たる施工区分Data).ToArray());
            _改良土運搬工の選択Data = _工事情報Service.改良土運搬方法ComboBoxData取得(false);
            cb改良土運搬工の選択.Items.AddRange(_工事情報Service.ComboBoxListData作成(_改良土運搬工の選択Data).ToArray());
            _発生土運搬工の選択Data = _工事情報Service.発生土処分方法ComboBoxData取得(false);
            cb発生土運搬工の選択.Items.AddRange(_工事情報Service.ComboBoxListData作成(_発生土運搬工の選択Data).ToArray());
            _舗装版破砕工_仮復旧CODE_ます補修工取付管補修Data = _工事情報Service.Create舗装版破砕工ComboBoxData();
            cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.Items.AddRange(_工事情報Service.ComboBoxListData作成(_舗装版破砕工_仮復旧CODE_ます補修工取付管補修Data).ToArray());
            _舗装版破砕工_仮復旧CODE_本管補修工Data = _工事情報Service.Create舗装版破砕工ComboBoxData();
            cb舗装版破砕工_仮復旧CODE_本管補修工.Items.AddRange(_工事情報Service.ComboBoxListData作成(_舗装版破砕工_仮復旧CODE_本管補修工Data).ToArray());
            _舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査Data = _工事情報Service.Create舗装版破砕工ComboBoxData();
            cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.Items.AddRange(_工事情報Service.ComboBoxListData作成(_舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査Data).ToArray());
            _舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械Data = _工事情報Service.Create舗装版破砕工ComboBoxData();
            cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.Items.AddRange(_工事情報Service.ComboBoxListData作成(_舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械Data).ToArray());
            _舗装版破砕工_本復旧CODEData = _工事情報Service.Create舗装版破砕工ComboBoxData();
            cb舗装版破砕工_本復旧CODE.Items.AddRange(_工事情報Service.ComboBoxListData作成(_舗装版破砕工_本復旧CODEData).ToArray());
        }

        private void Form工事情報_Load(object sender, EventArgs e)
        {
            // 一時保存されている工事情報を表示する
            BindToView(DataStore.工事情報_保存データ呼出());
        }

        private void BindToView(工事情報ViewModel viewModel)
        {
            cb工事番号.SelectedItem = _工事情報Service.ConvertKeyToValue(_工事番号Data, viewModel.工事番号);
            tx維補第号.Text = viewModel.維補第号;
            tx施工場所1.Text = viewModel.施工場所1;
            tx施工場所2.Text = viewModel.施工場所2;
            tx工期_着手_令和年.Text = viewModel.工期_着手_令和年;
            tx工期_着手_月.Text = viewModel.工期_着手_月;
            tx工期_着手_日.Text = viewModel.工期_着手_日;
            tx工期_完了_令和年.Text = viewModel.工期_完了_令和年;
            tx工期_完了_月.Text = viewModel.工期_完了_月;
            tx工期_完了_日.Text = viewModel.工期_完了_日;
            cb主たる単価区分.SelectedItem = _工事情報Service.ConvertKeyToValue(_主たる単価区分Data, viewModel.主たる単価区分);
            cb主たる施工区分.SelectedItem = _工事情報Service.ConvertKeyToValue(_主たる施工区分Data, viewModel.主たる施工区分);
            ck他企業復旧調整費を使用する.Checked = viewModel.他企業復旧調整費を使用する;
            lb下水道事務所.Text = viewModel.下水道事務所;
            lbお客さまサービス課長.Text = viewModel.お客さまサービス課長;
            tx施工会社名.Text = viewModel.施工会社名;
            tx会社番号.Text = viewModel.会社番号;
            tx会社住所1.Text = viewModel.会社住所1;
            tx会社住所2.Text = viewModel.会社住所2;
            tx代表者名.Text = viewModel.代表者名;
            tx電話番号.Text = viewModel.電話番号;
            tx担当者.Text = viewModel.担当者;
            txメンテ代表理事.Text = viewModel.メンテ代表理事;
            tx現場管理者.Text = viewModel.現場管理者;
            tx選任届_令和年.Text = viewModel.選任届_令和年;
            tx選任届_月.Text = viewModel.選任届_月;
            tx選任届_日.Text = viewModel.選任届_日;
            tx選任届_維補.Text = viewModel.選任届_維補;
            ck報告書表示タイプ_代表取締役.Checked = viewModel.報告書表示タイプ_代表取締役;
            ck報告書表示タイプ_代表取締役社長.Checked = viewModel.報告書表示タイプ_代表取締役社長;
            ck完了届一行目項目チェック1.Checked = viewModel.完了届一行目項目チェック1;
            ck完了届一行目項目チェック2.Checked = viewModel.完了届一行目項目チェック2;
            ck完了届一行目項目チェック3.Checked = viewModel.完了届一行目項目チェック3;
            ck完了届一行目項目チェック4.Checked = viewModel.完了届一行目項目チェック4;
            ck完了届一行目項目チェック5.Checked = viewModel.完了届一行目項目チェック5;
            ck完了届一行目項目チェック6.Checked = viewModel.完了届一行目項目チェック6;
            ck完了届一行目項目チェック7.Checked = viewModel.完了届一行目項目チェック7;
            ck完了届一行目項目チェック8.Checked = viewModel.完了届一行目項目チェック8;
            tx完了届一行目項目名1.Text = viewModel.完了届一行目項目名1;
            tx完了届一行目項目名2.Text = viewModel.完了届一行目項目名2;
            tx完了届一行目項目名3.Text = viewModel.完了届一行目項目名3;
            tx完了届一行目項目名4.Text = viewModel.完了届一行目項目名4;
            tx完了届一行目項目名5.Text = viewModel.完了届一行目項目名5;
            tx完了届一行目項目名6.Text = viewModel.完了届一行目項目名6;
            tx完了届一行目項目名7.Text = viewModel.完了届一行目項目名7;
            tx完了届一行目項目名8.Text = viewModel.完了届一行目項目名8;
            tx完了届備考2.Text = viewModel.完了届備考2;
            tx完了届備考3.Text = viewModel.完了届備考3;
            tx完了届備考4.Text = viewModel.完了届備考4;
            tx完了届備考5.Text = viewModel.完了届備考5;
            tx完了届備考6.Text = viewModel.完了届備考6;
            tx完了届備考7.Text = viewModel.完了届備考7;
            ck汚水上部ます打ち消し.Checked = viewModel.汚水上部ます打ち消し;
            tx埋戻工の選択.Text = viewModel.埋戻工の選択.ToString();
            tx本管埋戻工の選択.Text = viewModel.本管埋戻工の選択.ToString();
            cb改良土運搬工の選択.SelectedItem = _工事情報Service.ConvertKeyToValue(_改良土運搬工の選択Data, viewModel.改良土運搬工の選択);
            ck改良土運搬工の選択_小菅不可平和島使用.Checked = viewModel.改良土運搬工の選択_小菅不可平和島使用;
            cb発生土運搬工の選択.SelectedItem = _工事情報Service.ConvertKeyToValue(_発生土運搬工の選択Data, viewModel.発生土運搬工の選択);
            ck発生土運搬工の選択_小菅不可平和島使用.Checked = viewModel.発生土運搬工の選択_小菅不可平和島使用;
            tx路床掘削.Text = viewModel.路床掘削.ToString();
            tx路盤砕石掘削.Text = viewModel.路盤砕石掘削.ToString();
            tx路盤遮断砂掘削.Text = viewModel.路盤遮断砂掘削.ToString();
            tx本管路床掘削.Text = viewModel.本管路床掘削.ToString();
            cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.SelectedItem = _工事情報Service.ConvertKeyToValue(_舗装版破砕工_仮復旧CODE_ます補修工取付管補修Data, viewModel.舗装版破砕工_仮復旧CODE_ます補修工取付管補修);
            ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.Checked = viewModel.舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法;
            cb舗装版破砕工_仮復旧CODE_本管補修工.SelectedItem = _工事情報Service.ConvertKeyToValue(_舗装版破砕工_仮復旧CODE_本管補修工Data, viewModel.舗装版破砕工_仮復旧CODE_本管補修工);
            ck舗装版破砕工_仮復旧_本管補修工_補助工法.Checked = viewModel.舗装版破砕工_仮復旧_本管補修工_補助工法;
            cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.SelectedItem = _工事情報Service.ConvertKeyToValue(_舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査Data, viewModel.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査);
            ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.Checked = viewModel.舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法;
            cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.SelectedItem = _工事情報Service.ConvertKeyToValue(_舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械Data, viewModel.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械);
            cb舗装版破砕工_本復旧CODE.SelectedItem = _工事情報Service.ConvertKeyToValue(_舗装版破砕工_本復旧CODEData, viewModel.舗装版破砕工_本復旧CODE);
            ck舗装版破砕工_本復旧_補助工法.Checked = viewModel.舗装版破砕工_本復旧_補助工法;
        }

        private 工事情報ViewModel BindToViewModel()
        {
            var viewModel = new 工事情報ViewModel();
            viewModel.工事番号 = _工事情報Service.ConvertValueToKey(_工事番号Data, cb工事番号.SelectedItem as string);
            viewModel.維補第号 = tx維補第号.Text;
            viewModel.施工場所1 = tx施工場所1.Text;
            viewModel.施工場所2 = tx施工場所2.Text;
            viewModel.工期_着手_令和年 = tx工期_着手_令和年.Text;
            viewModel.工期_着手_月 = tx工期_着手_月.Text;
            viewModel.工期_着手_日 = tx工期_着手_日.Text;
            viewModel.工期_完了_令和年 = tx工期_完了_令和年.Text;
            viewModel.工期_完了_月 = tx工期_完了_月.Text;
            viewModel.工期_完了_日 = tx工期_完了_日.Text;
            viewModel.主たる単価区分 = _工事情報Service.ConvertValueToKey(_主たる単価区分Data, cb主たる単価区分.SelectedItem as string);
            viewModel.主たる施工区分 = _工事情報Service.ConvertValueToKey(_主たる施工区分Data, cb主たる施工区分.SelectedItem as string);
            viewModel.他企業復旧調整費を使用する = ck他企業復旧調整費を使用する.Checked;
            viewModel.下水道事務所 = lb下水道事務所.Text;
            viewModel.お客さまサービス課長 = lbお客さまサービス課長.Text;
            viewModel.施工会社名 = tx施工会社名.Text;
            viewModel.会社番号 = tx会社番号.Text;
            viewModel.会社住所1 = tx会社住所1.Text;
            viewModel.会社住所2 = tx会社住所2.Text;
            viewModel.代表者名 = tx代表者名.Text;
            viewModel.電話番号 = tx電話番号.Text;
            viewModel.担当者 = tx担当者.Text;
            viewModel.メンテ代表理事 = txメンテ代表理事.Text;
            viewModel.現場管理者 = tx現場管理者.Text;
            viewModel.選任届_令和年 = tx選任届_令和年.Text;
            viewModel.選任届_月 = tx選任届_月.Text;
            viewModel.選任届_日 = tx選任届_日.Text;
            viewModel.選任届_維補 = tx選任届_維補.Text;
            viewModel.報告書表示タイプ_代表取締役 = ck報告書表示タイプ_代表取締役.Checked;
            viewModel.報告書表示タイプ_代表取締役社長 = ck報告書表示タイプ_代表取締役社長.Checked;
            viewModel.完了届一行目項目チェック1 = ck完了届一行目項目チェック1.Checked;
            viewModel.完了届一行目項目チェック2 = ck完了届一行目項目チェック2.Checked;
            viewModel.完了届一行目項目チェック3 = ck完了届一行目項目チェック3.Checked;
            viewModel.完了届一行目項目チェック4 = ck完了届一行目項目チェック4.Checked;
            viewModel.完了届一行目項目チェック5 = ck完了届一行目項目チェック5.Checked;
            viewModel.完了届一行目項目チェック6 = ck完了届一行目項目チェック6.Checked;
            viewModel.完了届一行目項目チェック7 = ck完了届一行目項目チェック7.Checked;
            viewModel.完了届一行目項目チェック8 = ck完了届一行目項目チェック8.Checked;
            viewModel.完了届一行目項目名1 = tx完了届一行目項目名1.Text;
            viewModel.完了届一行目項目名2 = tx完了届一行目項目名2.Text;
            viewModel.完了届一行目項目名3 = tx完了届一行目項目名3.Text;
            viewModel.完了届一行目項目名4 = tx完了届一行目項目名4.Text;
            viewModel.完了届一行目項目名5 = tx完了届一行目項目名5.Text;
            viewModel.完了届一行目項目名6 = tx完了届一行目項目名6.Text;
            viewModel.完了届一行目項目名7 = tx完了届一行目項目名7.Text;
            viewModel.完了届一行目項目名8 = tx完了届一行目項目名8.Text;
            viewModel.完了届備考2 = tx完了届備考2.Text;
            viewModel.完了届備考3 = tx完了届備考3.Text;
            viewModel.完了届備考4 = tx完了届備考4.Text;
            viewModel.完了届備考5 = tx完了届備考5.Text;
            viewModel.完了届備考6 = tx完了届備考6.Text;
            viewModel.完了届備考7 = tx完了届備考7.Text;
            viewModel.汚水上部ます打ち消し = ck汚水上部ます打ち消し.Checked;
            viewModel.埋戻工の選択 = tx埋戻工の選択.Text.ConvertToInt();
            viewModel.本管埋戻工の選択 = tx本管埋戻工の選択.Text.ConvertToInt();
            viewModel.改良土運搬工の選択 = _工事情報Service.ConvertValueToKey(_改良土運搬工の選択Data, cb改良土運搬工の選択.SelectedItem as string);
            viewModel.改良土運搬工の選択_小菅不可平和島使用 = ck改良土運搬工の選択_小菅不可平和島使用.Checked;
            viewModel.発生土運搬工の選択 = _工事情報Service.ConvertValueToKey(_発生土運搬工の選択Data, cb発生土運搬工の選択.SelectedItem as string);
            viewModel.発生土運搬工の選択_小菅不可平和島使用 = ck発生土運搬工の選択_小菅不可平和島使用.Checked;
            viewModel.路床掘削 = tx路床掘削.Text.ConvertToInt();
            viewModel.路盤砕石掘削 = tx路盤砕石掘削.Text.ConvertToInt();
            viewModel.路盤遮断砂掘削 = tx路盤遮断砂掘削.Text.ConvertToInt();
            viewModel.本管路床掘削 = tx本管路床掘削.Text.ConvertToInt();
            viewModel.舗装版破砕工_仮復旧CODE_ます補修工取付管補修 = _工事情報Service.ConvertValueToKey(_舗装版破砕工_仮復旧CODE_ます補修工取付管補修Data, cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.SelectedItem as string);
            viewModel.舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法 = ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.Checked;
            viewModel.舗装版破砕工_仮復旧CODE_本管補修工 = _工事情報Service.ConvertValueToKey(_舗装版破砕工_仮復旧CODE_本管補修工Data, cb舗装版破砕工_仮復旧CODE_本管補修工.SelectedItem as string);
            viewModel.舗装版破砕工_仮復旧_本管補修工_補助工法 = ck舗装版破砕工_仮復旧_本管補修工_補助工法.Checked;
            viewModel.舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 = _工事情報Service.ConvertValueToKey(_舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査Data, cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.SelectedItem as string);
            viewModel.舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 = ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.Checked;
            viewModel.舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 = _工事情報Service.ConvertValueToKey(_舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械Data, cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.SelectedItem as string);
            viewModel.舗装版破砕工_本復旧CODE = _工事情報Service.ConvertValueToKey(_舗装版破砕工_本復旧CODEData, cb舗装版破砕工_本復旧CODE.SelectedItem as string);
            viewModel.舗装版破砕工_本復旧_補助工法 = ck舗装版破砕工_本復旧_補助工法.Checked;
            return 工事情報Validation.Correction(viewModel);
        }

        /// <summary>
        /// 出張所を選んだら下水道事務所とお客さまサービス課長を表示する
        /// </summary>
        private void cb工事番号_SelectedIndexChanged(object sender, EventArgs e)
        {
            var viewModel = new 工事情報ViewModel
            {
                工事番号 = _工事情報Service.ConvertValueToKey(_工事番号Data, cb工事番号.SelectedItem as string),
                下水道事務所 = lb下水道事務所.Text,
                お客さまサービス課長 = lbお客さまサービス課長.Text
            };
            _工事情報Service.お客様サービス課長呼出(viewModel);
            lb下水道事務所.Text = viewModel.下水道事務所;
            lbお客さまサービス課長.Text = viewModel.お客さまサービス課長;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            var viewModel = BindToViewModel();
            var message = 工事情報Validation.Validation(viewModel);
            if (message != string.Empty)
            {
                MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataStore.工事情報_保存(viewModel);
            Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 完了届の項目名・備考を初期値に戻す
        /// </summary>
        private void bt初期化_Click(object sender, EventArgs e)
        {
            BindToView(_工事情報Service.初期化(BindToViewModel()));
        }

        /// <summary>
        /// 入力内容を初期設定ファイルに登録する
        /// </summary>
        private void btデフォルト登録_Click(object sender, EventArgs e)
        {
            _工事情報Service.デフォルト登録(BindToViewModel());
            MessageBox.Show(SystemMessage.InfoMsgSave, AppConfig.システム名, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 印刷（出力先は保存されている工事のフォルダ）
        /// </summary>
        private void 印刷(Action<工事情報ViewModel> 出力)
        {
            if (_入力画面Service.IsNewData())
            {
                MessageBox.Show(SystemMessage.ErrMsgNoSaveData, AppConfig.システム名, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            出力(BindToViewModel());
        }

        private void bt扉印刷_Click(object sender, EventArgs e)
        {
            印刷(_印刷ExcelService.出力);
        }

        private void bt選任届印刷_Click(object sender, EventArgs e)
        {
            印刷(_選任届ExcelService.出力);
        }

        private void bt写真帳印刷_Click(object sender, EventArgs e)
        {
            印刷(_写真帳ExcelService.出力);
        }
    }
}
