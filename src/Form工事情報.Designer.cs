namespace 精算システム_維持補修
{
    partial class Form工事情報
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.pl工事情報 = new System.Windows.Forms.Panel();
			this.lb工事番号_名 = new System.Windows.Forms.Label();
			this.cb工事番号 = new System.Windows.Forms.ComboBox();
			this.lb維補第号_名 = new System.Windows.Forms.Label();
			this.tx維補第号 = new System.Windows.Forms.TextBox();
			this.lb施工場所1_名 = new System.Windows.Forms.Label();
			this.tx施工場所1 = new System.Windows.Forms.TextBox();
			this.lb施工場所2_名 = new System.Windows.Forms.Label();
			this.tx施工場所2 = new System.Windows.Forms.TextBox();
			this.lb工期_着手_令和年_名 = new System.Windows.Forms.Label();
			this.tx工期_着手_令和年 = new System.Windows.Forms.TextBox();
			this.lb工期_着手_月_名 = new System.Windows.Forms.Label();
			this.tx工期_着手_月 = new System.Windows.Forms.TextBox();
			this.lb工期_着手_日_名 = new System.Windows.Forms.Label();
			this.tx工期_着手_日 = new System.Windows.Forms.TextBox();
			this.lb工期_完了_令和年_名 = new System.Windows.Forms.Label();
			this.tx工期_完了_令和年 = new System.Windows.Forms.TextBox();
			this.lb工期_完了_月_名 = new System.Windows.Forms.Label();
			this.tx工期_完了_月 = new System.Windows.Forms.TextBox();
			this.lb工期_完了_日_名 = new System.Windows.Forms.Label();
			this.tx工期_完了_日 = new System.Windows.Forms.TextBox();
			this.lb主たる単価区分_名 = new System.Windows.Forms.Label();
			this.cb主たる単価区分 = new System.Windows.Forms.ComboBox();
			this.lb主たる施工区分_名 = new System.Windows.Forms.Label();
			this.cb主たる施工区分 = new System.Windows.Forms.ComboBox();
			this.ck他企業復旧調整費を使用する = new System.Windows.Forms.CheckBox();
			this.lb下水道事務所_名 = new System.Windows.Forms.Label();
			this.lb下水道事務所 = new System.Windows.Forms.Label();
			this.lbお客さまサービス課長_名 = new System.Windows.Forms.Label();
			this.lbお客さまサービス課長 = new System.Windows.Forms.Label();
			this.lb施工会社名_名 = new System.Windows.Forms.Label();
			this.tx施工会社名 = new System.Windows.Forms.TextBox();
			this.lb会社番号_名 = new System.Windows.Forms.Label();
			this.tx会社番号 = new System.Windows.Forms.TextBox();
			this.lb会社住所1_名 = new System.Windows.Forms.Label();
			this.tx会社住所1 = new System.Windows.Forms.TextBox();
			this.lb会社住所2_名 = new System.Windows.Forms.Label();
			this.tx会社住所2 = new System.Windows.Forms.TextBox();
			this.lb代表者名_名 = new System.Windows.Forms.Label();
			this.tx代表者名 = new System.Windows.Forms.TextBox();
			this.lb電話番号_名 = new System.Windows.Forms.Label();
			this.tx電話番号 = new System.Windows.Forms.TextBox();
			this.lb担当者_名 = new System.Windows.Forms.Label();
			this.tx担当者 = new System.Windows.Forms.TextBox();
			this.lbメンテ代表理事_名 = new System.Windows.Forms.Label();
			this.txメンテ代表理事 = new System.Windows.Forms.TextBox();
			this.lb現場管理者_名 = new System.Windows.Forms.Label();
			this.tx現場管理者 = new System.Windows.Forms.TextBox();
			this.lb選任届_令和年_名 = new System.Windows.Forms.Label();
			this.tx選任届_令和年 = new System.Windows.Forms.TextBox();
			this.lb選任届_月_名 = new System.Windows.Forms.Label();
			this.tx選任届_月 = new System.Windows.Forms.TextBox();
			this.lb選任届_日_名 = new System.Windows.Forms.Label();
			this.tx選任届_日 = new System.Windows.Forms.TextBox();
			this.lb選任届_維補_名 = new System.Windows.Forms.Label();
			this.tx選任届_維補 = new System.Windows.Forms.TextBox();
			this.ck報告書表示タイプ_代表取締役 = new System.Windows.Forms.CheckBox();
			this.ck報告書表示タイプ_代表取締役社長 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック1 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック2 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック3 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック4 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック5 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック6 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック7 = new System.Windows.Forms.CheckBox();
			this.ck完了届一行目項目チェック8 = new System.Windows.Forms.CheckBox();
			this.lb完了届一行目項目名1_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名1 = new System.Windows.Forms.TextBox();
			this.lb完了届一行目項目名2_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名2 = new System.Windows.Forms.TextBox();
			this.lb完了届一行目項目名3_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名3 = new System.Windows.Forms.TextBox();
			this.lb完了届一行目項目名4_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名4 = new System.Windows.Forms.TextBox();
			this.lb完了届一行目項目名5_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名5 = new System.Windows.Forms.TextBox();
			this.lb完了届一行目項目名6_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名6 = new System.Windows.Forms.TextBox();
			this.lb完了届一行目項目名7_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名7 = new System.Windows.Forms.TextBox();
			this.lb完了届一行目項目名8_名 = new System.Windows.Forms.Label();
			this.tx完了届一行目項目名8 = new System.Windows.Forms.TextBox();
			this.lb完了届備考2_名 = new System.Windows.Forms.Label();
			this.tx完了届備考2 = new System.Windows.Forms.TextBox();
			this.lb完了届備考3_名 = new System.Windows.Forms.Label();
			this.tx完了届備考3 = new System.Windows.Forms.TextBox();
			this.lb完了届備考4_名 = new System.Windows.Forms.Label();
			this.tx完了届備考4 = new System.Windows.Forms.TextBox();
			this.lb完了届備考5_名 = new System.Windows.Forms.Label();
			this.tx完了届備考5 = new System.Windows.Forms.TextBox();
			this.lb完了届備考6_名 = new System.Windows.Forms.Label();
			this.tx完了届備考6 = new System.Windows.Forms.TextBox();
			this.lb完了届備考7_名 = new System.Windows.Forms.Label();
			this.tx完了届備考7 = new System.Windows.Forms.TextBox();
			this.ck汚水上部ます打ち消し = new System.Windows.Forms.CheckBox();
			this.lb埋戻工の選択_名 = new System.Windows.Forms.Label();
			this.tx埋戻工の選択 = new System.Windows.Forms.TextBox();
			this.lb本管埋戻工の選択_名 = new System.Windows.Forms.Label();
			this.tx本管埋戻工の選択 = new System.Windows.Forms.TextBox();
			this.lb改良土運搬工の選択_名 = new System.Windows.Forms.Label();
			this.cb改良土運搬工の選択 = new System.Windows.Forms.ComboBox();
			this.ck改良土運搬工の選択_小菅不可平和島使用 = new System.Windows.Forms.CheckBox();
			this.lb発生土運搬工の選択_名 = new System.Windows.Forms.Label();
			this.cb発生土運搬工の選択 = new System.Windows.Forms.ComboBox();
			this.ck発生土運搬工の選択_小菅不可平和島使用 = new System.Windows.Forms.CheckBox();
			this.lb路床掘削_名 = new System.Windows.Forms.Label();
			this.tx路床掘削 = new System.Windows.Forms.TextBox();
			this.lb路盤砕石掘削_名 = new System.Windows.Forms.Label();
			this.tx路盤砕石掘削 = new System.Windows.Forms.TextBox();
			this.lb路盤遮断砂掘削_名 = new System.Windows.Forms.Label();
			this.tx路盤遮断砂掘削 = new System.Windows.Forms.TextBox();
			this.lb本管路床掘削_名 = new System.Windows.Forms.Label();
			this.tx本管路床掘削 = new System.Windows.Forms.TextBox();
			this.lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名 = new System.Windows.Forms.Label();
			this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修 = new System.Windows.Forms.ComboBox();
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法 = new System.Windows.Forms.CheckBox();
			this.lb舗装版破砕工_仮復旧CODE_本管補修工_名 = new System.Windows.Forms.Label();
			this.cb舗装版破砕工_仮復旧CODE_本管補修工 = new System.Windows.Forms.ComboBox();
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法 = new System.Windows.Forms.CheckBox();
			this.lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名 = new System.Windows.Forms.Label();
			this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査 = new System.Windows.Forms.ComboBox();
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法 = new System.Windows.Forms.CheckBox();
			this.lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名 = new System.Windows.Forms.Label();
			this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械 = new System.Windows.Forms.ComboBox();
			this.lb舗装版破砕工_本復旧CODE_名 = new System.Windows.Forms.Label();
			this.cb舗装版破砕工_本復旧CODE = new System.Windows.Forms.ComboBox();
			this.ck舗装版破砕工_本復旧_補助工法 = new System.Windows.Forms.CheckBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btキャンセル = new System.Windows.Forms.Button();
			this.bt初期化 = new System.Windows.Forms.Button();
			this.btデフォルト登録 = new System.Windows.Forms.Button();
			this.bt扉印刷 = new System.Windows.Forms.Button();
			this.bt選任届印刷 = new System.Windows.Forms.Button();
			this.bt写真帳印刷 = new System.Windows.Forms.Button();
			this.pl工事情報.SuspendLayout();
			this.SuspendLayout();
			// 
			// pl工事情報
			// 
			this.pl工事情報.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pl工事情報.AutoScroll = true;
			this.pl工事情報.Controls.Add(this.lb工事番号_名);
			this.pl工事情報.Controls.Add(this.cb工事番号);
			this.pl工事情報.Controls.Add(this.lb維補第号_名);
			this.pl工事情報.Controls.Add(this.tx維補第号);
			this.pl工事情報.Controls.Add(this.lb施工場所1_名);
			this.pl工事情報.Controls.Add(this.tx施工場所1);
			this.pl工事情報.Controls.Add(this.lb施工場所2_名);
			this.pl工事情報.Controls.Add(this.tx施工場所2);
			this.pl工事情報.Controls.Add(this.lb工期_着手_令和年_名);
			this.pl工事情報.Controls.Add(this.tx工期_着手_令和年);
			this.pl工事情報.Controls.Add(this.lb工期_着手_月_名);
			this.pl工事情報.Controls.Add(this.tx工期_着手_月);
			this.pl工事情報.Controls.Add(this.lb工期_着手_日_名);
			this.pl工事情報.Controls.Add(this.tx工期_着手_日);
			this.pl工事情報.Controls.Add(this.lb工期_完了_令和年_名);
			this.pl工事情報.Controls.Add(this.tx工期_完了_令和年);
			this.pl工事情報.Controls.Add(this.lb工期_完了_月_名);
			this.pl工事情報.Controls.Add(this.tx工期_完了_月);
			this.pl工事情報.Controls.Add(this.lb工期_完了_日_名);
			this.pl工事情報.Controls.Add(this.tx工期_完了_日);
			this.pl工事情報.Controls.Add(this.lb主たる単価区分_名);
			this.pl工事情報.Controls.Add(this.cb主たる単価区分);
			this.pl工事情報.Controls.Add(this.lb主たる施工区分_名);
			this.pl工事情報.Controls.Add(this.cb主たる施工区分);
			this.pl工事情報.Controls.Add(this.ck他企業復旧調整費を使用する);
			this.pl工事情報.Controls.Add(this.lb下水道事務所_名);
			this.pl工事情報.Controls.Add(this.lb下水道事務所);
			this.pl工事情報.Controls.Add(this.lbお客さまサービス課長_名);
			this.pl工事情報.Controls.Add(this.lbお客さまサービス課長);
			this.pl工事情報.Controls.Add(this.lb施工会社名_名);
			this.pl工事情報.Controls.Add(this.tx施工会社名);
			this.pl工事情報.Controls.Add(this.lb会社番号_名);
			this.pl工事情報.Controls.Add(this.tx会社番号);
			this.pl工事情報.Controls.Add(this.lb会社住所1_名);
			this.pl工事情報.Controls.Add(this.tx会社住所1);
			this.pl工事情報.Controls.Add(this.lb会社住所2_名);
			this.pl工事情報.Controls.Add(this.tx会社住所2);
			this.pl工事情報.Controls.Add(this.lb代表者名_名);
			this.pl工事情報.Controls.Add(this.tx代表者名);
			this.pl工事情報.Controls.Add(this.lb電話番号_名);
			this.pl工事情報.Controls.Add(this.tx電話番号);
			this.pl工事情報.Controls.Add(this.lb担当者_名);
			this.pl工事情報.Controls.Add(this.tx担当者);
			this.pl工事情報.Controls.Add(this.lbメンテ代表理事_名);
			this.pl工事情報.Controls.Add(this.txメンテ代表理事);
			this.pl工事情報.Controls.Add(this.lb現場管理者_名);
			this.pl工事情報.Controls.Add(this.tx現場管理者);
			this.pl工事情報.Controls.Add(this.lb選任届_令和年_名);
			this.pl工事情報.Controls.Add(this.tx選任届_令和年);
			this.pl工事情報.Controls.Add(this.lb選任届_月_名);
			this.pl工事情報.Controls.Add(this.tx選任届_月);
			this.pl工事情報.Controls.Add(this.lb選任届_日_名);
			this.pl工事情報.Controls.Add(this.tx選任届_日);
			this.pl工事情報.Controls.Add(this.lb選任届_維補_名);
			this.pl工事情報.Controls.Add(this.tx選任届_維補);
			this.pl工事情報.Controls.Add(this.ck報告書表示タイプ_代表取締役);
			this.pl工事情報.Controls.Add(this.ck報告書表示タイプ_代表取締役社長);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック1);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック2);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック3);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック4);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック5);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック6);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック7);
			this.pl工事情報.Controls.Add(this.ck完了届一行目項目チェック8);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名1_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名1);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名2_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名2);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名3_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名3);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名4_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名4);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名5_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名5);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名6_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名6);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名7_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名7);
			this.pl工事情報.Controls.Add(this.lb完了届一行目項目名8_名);
			this.pl工事情報.Controls.Add(this.tx完了届一行目項目名8);
			this.pl工事情報.Controls.Add(this.lb完了届備考2_名);
			this.pl工事情報.Controls.Add(this.tx完了届備考2);
			this.pl工事情報.Controls.Add(this.lb完了届備考3_名);
			this.pl工事情報.Controls.Add(this.tx完了届備考3);
			this.pl工事情報.Controls.Add(this.lb完了届備考4_名);
			this.pl工事情報.Controls.Add(this.tx完了届備考4);
			this.pl工事情報.Controls.Add(this.lb完了届備考5_名);
			this.pl工事情報.Controls.Add(this.tx完了届備考5);
			this.pl工事情報.Controls.Add(this.lb完了届備考6_名);
			this.pl工事情報.Controls.Add(this.tx完了届備考6);
			this.pl工事情報.Controls.Add(this.lb完了届備考7_名);
			this.pl工事情報.Controls.Add(this.tx完了届備考7);
			this.pl工事情報.Controls.Add(this.ck汚水上部ます打ち消し);
			this.pl工事情報.Controls.Add(this.lb埋戻工の選択_名);
			this.pl工事情報.Controls.Add(this.tx埋戻工の選択);
			this.pl工事情報.Controls.Add(this.lb本管埋戻工の選択_名);
			this.pl工事情報.Controls.Add(this.tx本管埋戻工の選択);
			this.pl工事情報.Controls.Add(this.lb改良土運搬工の選択_名);
			this.pl工事情報.Controls.Add(this.cb改良土運搬工の選択);
			this.pl工事情報.Controls.Add(this.ck改良土運搬工の選択_小菅不可平和島使用);
			this.pl工事情報.Controls.Add(this.lb発生土運搬工の選択_名);
			this.pl工事情報.Controls.Add(this.cb発生土運搬工の選択);
			this.pl工事情報.Controls.Add(this.ck発生土運搬工の選択_小菅不可平和島使用);
			this.pl工事情報.Controls.Add(this.lb路床掘削_名);
			this.pl工事情報.Controls.Add(this.tx路床掘削);
			this.pl工事情報.Controls.Add(this.lb路盤砕石掘削_名);
			this.pl工事情報.Controls.Add(this.tx路盤砕石掘削);
			this.pl工事情報.Controls.Add(this.lb路盤遮断砂掘削_名);
			this.pl工事情報.Controls.Add(this.tx路盤遮断砂掘削);
			this.pl工事情報.Controls.Add(this.lb本管路床掘削_名);
			this.pl工事情報.Controls.Add(this.tx本管路床掘削);
			this.pl工事情報.Controls.Add(this.lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名);
			this.pl工事情報.Controls.Add(this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修);
			this.pl工事情報.Controls.Add(this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法);
			this.pl工事情報.Controls.Add(this.lb舗装版破砕工_仮復旧CODE_本管補修工_名);
			this.pl工事情報.Controls.Add(this.cb舗装版破砕工_仮復旧CODE_本管補修工);
			this.pl工事情報.Controls.Add(this.ck舗装版破砕工_仮復旧_本管補修工_補助工法);
			this.pl工事情報.Controls.Add(this.lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名);
			this.pl工事情報.Controls.Add(this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査);
			this.pl工事情報.Controls.Add(this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法);
			this.pl工事情報.Controls.Add(this.lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名);
			this.pl工事情報.Controls.Add(this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械);
			this.pl工事情報.Controls.Add(this.lb舗装版破砕工_本復旧CODE_名);
			this.pl工事情報.Controls.Add(this.cb舗装版破砕工_本復旧CODE);
			this.pl工事情報.Controls.Add(this.ck舗装版破砕工_本復旧_補助工法);
			this.pl工事情報.Location = new System.Drawing.Point(12, 12);
			this.pl工事情報.Name = "pl工事情報";
			this.pl工事情報.Size = new System.Drawing.Size(760, 560);
			this.pl工事情報.TabIndex = 0;
			// 
			// lb工事番号_名
			// 
			this.lb工事番号_名.AutoSize = true;
			this.lb工事番号_名.Location = new System.Drawing.Point(8, 12);
			this.lb工事番号_名.Name = "lb工事番号_名";
			this.lb工事番号_名.Size = new System.Drawing.Size(150, 12);
			this.lb工事番号_名.Text = "出張所";
			// 
			// cb工事番号
			// 
			this.cb工事番号.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb工事番号.FormattingEnabled = true;
			this.cb工事番号.Location = new System.Drawing.Point(168, 8);
			this.cb工事番号.Name = "cb工事番号";
			this.cb工事番号.Size = new System.Drawing.Size(195, 19);
			this.cb工事番号.TabIndex = 1;
			this.cb工事番号.SelectedIndexChanged += new System.EventHandler(this.cb工事番号_SelectedIndexChanged);
			// 
			// lb維補第号_名
			// 
			this.lb維補第号_名.AutoSize = true;
			this.lb維補第号_名.Location = new System.Drawing.Point(8, 38);
			this.lb維補第号_名.Name = "lb維補第号_名";
			this.lb維補第号_名.Size = new System.Drawing.Size(150, 12);
			this.lb維補第号_名.Text = "維補第号";
			// 
			// tx維補第号
			// 
			this.tx維補第号.Location = new System.Drawing.Point(168, 34);
			this.tx維補第号.Name = "tx維補第号";
			this.tx維補第号.Size = new System.Drawing.Size(195, 19);
			this.tx維補第号.TabIndex = 2;
			// 
			// lb施工場所1_名
			// 
			this.lb施工場所1_名.AutoSize = true;
			this.lb施工場所1_名.Location = new System.Drawing.Point(8, 64);
			this.lb施工場所1_名.Name = "lb施工場所1_名";
			this.lb施工場所1_名.Size = new System.Drawing.Size(150, 12);
			this.lb施工場所1_名.Text = "施工場所Ⅰ";
			// 
			// tx施工場所1
			// 
			this.tx施工場所1.Location = new System.Drawing.Point(168, 60);
			this.tx施工場所1.Name = "tx施工場所1";
			this.tx施工場所1.Size = new System.Drawing.Size(195, 19);
			this.tx施工場所1.TabIndex = 3;
			// 
			// lb施工場所2_名
			// 
			this.lb施工場所2_名.AutoSize = true;
			this.lb施工場所2_名.Location = new System.Drawing.Point(8, 90);
			this.lb施工場所2_名.Name = "lb施工場所2_名";
			this.lb施工場所2_名.Size = new System.Drawing.Size(150, 12);
			this.lb施工場所2_名.Text = "施工場所Ⅱ";
			// 
			// tx施工場所2
			// 
			this.tx施工場所2.Location = new System.Drawing.Point(168, 86);
			this.tx施工場所2.Name = "tx施工場所2";
			this.tx施工場所2.Size = new System.Drawing.Size(195, 19);
			this.tx施工場所2.TabIndex = 4;
			// 
			// lb工期_着手_令和年_名
			// 
			this.lb工期_着手_令和年_名.AutoSize = true;
			this.lb工期_着手_令和年_名.Location = new System.Drawing.Point(8, 116);
			this.lb工期_着手_令和年_名.Name = "lb工期_着手_令和年_名";
			this.lb工期_着手_令和年_名.Size = new System.Drawing.Size(150, 12);
			this.lb工期_着手_令和年_名.Text = "工期 着手 令和年";
			// 
			// tx工期_着手_令和年
			// 
			this.tx工期_着手_令和年.Location = new System.Drawing.Point(168, 112);
			this.tx工期_着手_令和年.Name = "tx工期_着手_令和年";
			this.tx工期_着手_令和年.Size = new System.Drawing.Size(195, 19);
			this.tx工期_着手_令和年.TabIndex = 5;
			// 
			// lb工期_着手_月_名
			// 
			this.lb工期_着手_月_名.AutoSize = true;
			this.lb工期_着手_月_名.Location = new System.Drawing.Point(8, 142);
			this.lb工期_着手_月_名.Name = "lb工期_着手_月_名";
			this.lb工期_着手_月_名.Size = new System.Drawing.Size(150, 12);
			this.lb工期_着手_月_名.Text = "工期 着手 月";
			// 
			// tx工期_着手_月
			// 
			this.tx工期_着手_月.Location = new System.Drawing.Point(168, 138);
			this.tx工期_着手_月.Name = "tx工期_着手_月";
			this.tx工期_着手_月.Size = new System.Drawing.Size(195, 19);
			this.tx工期_着手_月.TabIndex = 6;
			// 
			// lb工期_着手_日_名
			// 
			this.lb工期_着手_日_名.AutoSize = true;
			this.lb工期_着手_日_名.Location = new System.Drawing.Point(8, 168);
			this.lb工期_着手_日_名.Name = "lb工期_着手_日_名";
			this.lb工期_着手_日_名.Size = new System.Drawing.Size(150, 12);
			this.lb工期_着手_日_名.Text = "工期 着手 日";
			// 
			// tx工期_着手_日
			// 
			this.tx工期_着手_日.Location = new System.Drawing.Point(168, 164);
			this.tx工期_着手_日.Name = "tx工期_着手_日";
			this.tx工期_着手_日.Size = new System.Drawing.Size(195, 19);
			this.tx工期_着手_日.TabIndex = 7;
			// 
			// lb工期_完了_令和年_名
			// 
			this.lb工期_完了_令和年_名.AutoSize = true;
			this.lb工期_完了_令和年_名.Location = new System.Drawing.Point(8, 194);
			this.lb工期_完了_令和年_名.Name = "lb工期_完了_令和年_名";
			this.lb工期_完了_令和年_名.Size = new System.Drawing.Size(150, 12);
			this.lb工期_完了_令和年_名.Text = "工期 完了 令和年";
			// 
			// tx工期_完了_令和年
			// 
			this.tx工期_完了_令和年.Location = new System.Drawing.Point(168, 190);
			this.tx工期_完了_令和年.Name = "tx工期_完了_令和年";
			this.tx工期_完了_令和年.Size = new System.Drawing.Size(195, 19);
			this.tx工期_完了_令和年.TabIndex = 8;
			// 
			// lb工期_完了_月_名
			// 
			this.lb工期_完了_月_名.AutoSize = true;
			this.lb工期_完了_月_名.Location = new System.Drawing.Point(8, 220);
			this.lb工期_完了_月_名.Name = "lb工期_完了_月_名";
			this.lb工期_完了_月_名.Size = new System.Drawing.Size(150, 12);
			this.lb工期_完了_月_名.Text = "工期 完了 月";
			// 
			// tx工期_完了_月
			// 
			this.tx工期_完了_月.Location = new System.Drawing.Point(168, 216);
			this.tx工期_完了_月.Name = "tx工期_完了_月";
			this.tx工期_完了_月.Size = new System.Drawing.Size(195, 19);
			this.tx工期_完了_月.TabIndex = 9;
			// 
			// lb工期_完了_日_名
			// 
			this.lb工期_完了_日_名.AutoSize = true;
			this.lb工期_完了_日_名.Location = new System.Drawing.Point(8, 246);
			this.lb工期_完了_日_名.Name = "lb工期_完了_日_名";
			this.lb工期_完了_日_名.Size = new System.Drawing.Size(150, 12);
			this.lb工期_完了_日_名.Text = "工期 完了 日";
			// 
			// tx工期_完了_日
			// 
			this.tx工期_完了_日.Location = new System.Drawing.Point(168, 242);
			this.tx工期_完了_日.Name = "tx工期_完了_日";
			this.tx工期_完了_日.Size = new System.Drawing.Size(195, 19);
			this.tx工期_完了_日.TabIndex = 10;
			// 
			// lb主たる単価区分_名
			// 
			this.lb主たる単価区分_名.AutoSize = true;
			this.lb主たる単価区分_名.Location = new System.Drawing.Point(8, 272);
			this.lb主たる単価区分_名.Name = "lb主たる単価区分_名";
			this.lb主たる単価区分_名.Size = new System.Drawing.Size(150, 12);
			this.lb主たる単価区分_名.Text = "主たる単価区分";
			// 
			// cb主たる単価区分
			// 
			this.cb主たる単価区分.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb主たる単価区分.FormattingEnabled = true;
			this.cb主たる単価区分.Location = new System.Drawing.Point(168, 268);
			this.cb主たる単価区分.Name = "cb主たる単価区分";
			this.cb主たる単価区分.Size = new System.Drawing.Size(195, 19);
			this.cb主たる単価区分.TabIndex = 11;
			// 
			// lb主たる施工区分_名
			// 
			this.lb主たる施工区分_名.AutoSize = true;
			this.lb主たる施工区分_名.Location = new System.Drawing.Point(8, 298);
			this.lb主たる施工区分_名.Name = "lb主たる施工区分_名";
			this.lb主たる施工区分_名.Size = new System.Drawing.Size(150, 12);
			this.lb主たる施工区分_名.Text = "主たる施工区分";
			// 
			// cb主たる施工区分
			// 
			this.cb主たる施工区分.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb主たる施工区分.FormattingEnabled = true;
			this.cb主たる施工区分.Location = new System.Drawing.Point(168, 294);
			this.cb主たる施工区分.Name = "cb主たる施工区分";
			this.cb主たる施工区分.Size = new System.Drawing.Size(195, 19);
			this.cb主たる施工区分.TabIndex = 12;
			// 
			// ck他企業復旧調整費を使用する
			// 
			this.ck他企業復旧調整費を使用する.AutoSize = true;
			this.ck他企業復旧調整費を使用する.Location = new System.Drawing.Point(8, 322);
			this.ck他企業復旧調整費を使用する.Name = "ck他企業復旧調整費を使用する";
			this.ck他企業復旧調整費を使用する.Size = new System.Drawing.Size(300, 16);
			this.ck他企業復旧調整費を使用する.Text = "他企業復旧調整費を使用する";
			this.ck他企業復旧調整費を使用する.UseVisualStyleBackColor = true;
			this.ck他企業復旧調整費を使用する.TabIndex = 13;
			// 
			// lb下水道事務所_名
			// 
			this.lb下水道事務所_名.AutoSize = true;
			this.lb下水道事務所_名.Location = new System.Drawing.Point(8, 350);
			this.lb下水道事務所_名.Name = "lb下水道事務所_名";
			this.lb下水道事務所_名.Size = new System.Drawing.Size(150, 12);
			this.lb下水道事務所_名.Text = "下水道事務所";
			// 
			// lb下水道事務所
			// 
			this.lb下水道事務所.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb下水道事務所.Location = new System.Drawing.Point(168, 346);
			this.lb下水道事務所.Name = "lb下水道事務所";
			this.lb下水道事務所.Size = new System.Drawing.Size(195, 19);
			this.lb下水道事務所.TabIndex = 14;
			// 
			// lbお客さまサービス課長_名
			// 
			this.lbお客さまサービス課長_名.AutoSize = true;
			this.lbお客さまサービス課長_名.Location = new System.Drawing.Point(8, 376);
			this.lbお客さまサービス課長_名.Name = "lbお客さまサービス課長_名";
			this.lbお客さまサービス課長_名.Size = new System.Drawing.Size(150, 12);
			this.lbお客さまサービス課長_名.Text = "お客さまサービス課長";
			// 
			// lbお客さまサービス課長
			// 
			this.lbお客さまサービス課長.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbお客さまサービス課長.Location = new System.Drawing.Point(168, 372);
			this.lbお客さまサービス課長.Name = "lbお客さまサービス課長";
			this.lbお客さまサービス課長.Size = new System.Drawing.Size(195, 19);
			this.lbお客さまサービス課長.TabIndex = 15;
			// 
			// lb施工会社名_名
			// 
			this.lb施工会社名_名.AutoSize = true;
			this.lb施工会社名_名.Location = new System.Drawing.Point(8, 402);
			this.lb施工会社名_名.Name = "lb施工会社名_名";
			this.lb施工会社名_名.Size = new System.Drawing.Size(150, 12);
			this.lb施工会社名_名.Text = "施工会社名";
			// 
			// tx施工会社名
			// 
			this.tx施工会社名.Location = new System.Drawing.Point(168, 398);
			this.tx施工会社名.Name = "tx施工会社名";
			this.tx施工会社名.Size = new System.Drawing.Size(195, 19);
			this.tx施工会社名.TabIndex = 16;
			// 
			// lb会社番号_名
			// 
			this.lb会社番号_名.AutoSize = true;
			this.lb会社番号_名.Location = new System.Drawing.Point(8, 428);
			this.lb会社番号_名.Name = "lb会社番号_名";
			this.lb会社番号_名.Size = new System.Drawing.Size(150, 12);
			this.lb会社番号_名.Text = "会社番号";
			// 
			// tx会社番号
			// 
			this.tx会社番号.Location = new System.Drawing.Point(168, 424);
			this.tx会社番号.Name = "tx会社番号";
			this.tx会社番号.Size = new System.Drawing.Size(195, 19);
			this.tx会社番号.TabIndex = 17;
			// 
			// lb会社住所1_名
			// 
			this.lb会社住所1_名.AutoSize = true;
			this.lb会社住所1_名.Location = new System.Drawing.Point(8, 454);
			this.lb会社住所1_名.Name = "lb会社住所1_名";
			this.lb会社住所1_名.Size = new System.Drawing.Size(150, 12);
			this.lb会社住所1_名.Text = "会社住所Ⅰ";
			// 
			// tx会社住所1
			// 
			this.tx会社住所1.Location = new System.Drawing.Point(168, 450);
			this.tx会社住所1.Name = "tx会社住所1";
			this.tx会社住所1.Size = new System.Drawing.Size(195, 19);
			this.tx会社住所1.TabIndex = 18;
			// 
			// lb会社住所2_名
			// 
			this.lb会社住所2_名.AutoSize = true;
			this.lb会社住所2_名.Location = new System.Drawing.Point(8, 480);
			this.lb会社住所2_名.Name = "lb会社住所2_名";
			this.lb会社住所2_名.Size = new System.Drawing.Size(150, 12);
			this.lb会社住所2_名.Text = "会社住所Ⅱ";
			// 
			// tx会社住所2
			// 
			this.tx会社住所2.Location = new System.Drawing.Point(168, 476);
			this.tx会社住所2.Name = "tx会社住所2";
			this.tx会社住所2.Size = new System.Drawing.Size(195, 19);
			this.tx会社住所2.TabIndex = 19;
			// 
			// lb代表者名_名
			// 
			this.lb代表者名_名.AutoSize = true;
			this.lb代表者名_名.Location = new System.Drawing.Point(8, 506);
			this.lb代表者名_名.Name = "lb代表者名_名";
			this.lb代表者名_名.Size = new System.Drawing.Size(150, 12);
			this.lb代表者名_名.Text = "代表者名";
			// 
			// tx代表者名
			// 
			this.tx代表者名.Location = new System.Drawing.Point(168, 502);
			this.tx代表者名.Name = "tx代表者名";
			this.tx代表者名.Size = new System.Drawing.Size(195, 19);
			this.tx代表者名.TabIndex = 20;
			// 
			// lb電話番号_名
			// 
			this.lb電話番号_名.AutoSize = true;
			this.lb電話番号_名.Location = new System.Drawing.Point(8, 532);
			this.lb電話番号_名.Name = "lb電話番号_名";
			this.lb電話番号_名.Size = new System.Drawing.Size(150, 12);
			this.lb電話番号_名.Text = "電話番号";
			// 
			// tx電話番号
			// 
			this.tx電話番号.Location = new System.Drawing.Point(168, 528);
			this.tx電話番号.Name = "tx電話番号";
			this.tx電話番号.Size = new System.Drawing.Size(195, 19);
			this.tx電話番号.TabIndex = 21;
			// 
			// lb担当者_名
			// 
			this.lb担当者_名.AutoSize = true;
			this.lb担当者_名.Location = new System.Drawing.Point(8, 558);
			this.lb担当者_名.Name = "lb担当者_名";
			this.lb担当者_名.Size = new System.Drawing.Size(150, 12);
			this.lb担当者_名.Text = "担当者";
			// 
			// tx担当者
			// 
			this.tx担当者.Location = new System.Drawing.Point(168, 554);
			this.tx担当者.Name = "tx担当者";
			this.tx担当者.Size = new System.Drawing.Size(195, 19);
			this.tx担当者.TabIndex = 22;
			// 
			// lbメンテ代表理事_名
			// 
			this.lbメンテ代表理事_名.AutoSize = true;
			this.lbメンテ代表理事_名.Location = new System.Drawing.Point(8, 584);
			this.lbメンテ代表理事_名.Name = "lbメンテ代表理事_名";
			this.lbメンテ代表理事_名.Size = new System.Drawing.Size(150, 12);
			this.lbメンテ代表理事_名.Text = "メンテ代表理事";
			// 
			// txメンテ代表理事
			// 
			this.txメンテ代表理事.Location = new System.Drawing.Point(168, 580);
			this.txメンテ代表理事.Name = "txメンテ代表理事";
			this.txメンテ代表理事.Size = new System.Drawing.Size(195, 19);
			this.txメンテ代表理事.TabIndex = 23;
			// 
			// lb現場管理者_名
			// 
			this.lb現場管理者_名.AutoSize = true;
			this.lb現場管理者_名.Location = new System.Drawing.Point(8, 610);
			this.lb現場管理者_名.Name = "lb現場管理者_名";
			this.lb現場管理者_名.Size = new System.Drawing.Size(150, 12);
			this.lb現場管理者_名.Text = "現場管理者";
			// 
			// tx現場管理者
			// 
			this.tx現場管理者.Location = new System.Drawing.Point(168, 606);
			this.tx現場管理者.Name = "tx現場管理者";
			this.tx現場管理者.Size = new System.Drawing.Size(195, 19);
			this.tx現場管理者.TabIndex = 24;
			// 
			// lb選任届_令和年_名
			// 
			this.lb選任届_令和年_名.AutoSize = true;
			this.lb選任届_令和年_名.Location = new System.Drawing.Point(8, 636);
			this.lb選任届_令和年_名.Name = "lb選任届_令和年_名";
			this.lb選任届_令和年_名.Size = new System.Drawing.Size(150, 12);
			this.lb選任届_令和年_名.Text = "選任届 令和年";
			// 
			// tx選任届_令和年
			// 
			this.tx選任届_令和年.Location = new System.Drawing.Point(168, 632);
			this.tx選任届_令和年.Name = "tx選任届_令和年";
			this.tx選任届_令和年.Size = new System.Drawing.Size(195, 19);
			this.tx選任届_令和年.TabIndex = 25;
			// 
			// lb選任届_月_名
			// 
			this.lb選任届_月_名.AutoSize = true;
			this.lb選任届_月_名.Location = new System.Drawing.Point(8, 662);
			this.lb選任届_月_名.Name = "lb選任届_月_名";
			this.lb選任届_月_名.Size = new System.Drawing.Size(150, 12);
			this.lb選任届_月_名.Text = "選任届 月";
			// 
			// tx選任届_月
			// 
			this.tx選任届_月.Location = new System.Drawing.Point(168, 658);
			this.tx選任届_月.Name = "tx選任届_月";
			this.tx選任届_月.Size = new System.Drawing.Size(195, 19);
			this.tx選任届_月.TabIndex = 26;
			// 
			// lb選任届_日_名
			// 
			this.lb選任届_日_名.AutoSize = true;
			this.lb選任届_日_名.Location = new System.Drawing.Point(8, 688);
			this.lb選任届_日_名.Name = "lb選任届_日_名";
			this.lb選任届_日_名.Size = new System.Drawing.Size(150, 12);
			this.lb選任届_日_名.Text = "選任届 日";
			// 
			// tx選任届_日
			// 
			this.tx選任届_日.Location = new System.Drawing.Point(168, 684);
			this.tx選任届_日.Name = "tx選任届_日";
			this.tx選任届_日.Size = new System.Drawing.Size(195, 19);
			this.tx選任届_日.TabIndex = 27;
			// 
			// lb選任届_維補_名
			// 
			this.lb選任届_維補_名.AutoSize = true;
			this.lb選任届_維補_名.Location = new System.Drawing.Point(8, 714);
			this.lb選任届_維補_名.Name = "lb選任届_維補_名";
			this.lb選任届_維補_名.Size = new System.Drawing.Size(150, 12);
			this.lb選任届_維補_名.Text = "選任届 維補";
			// 
			// tx選任届_維補
			// 
			this.tx選任届_維補.Location = new System.Drawing.Point(168, 710);
			this.tx選任届_維補.Name = "tx選任届_維補";
			this.tx選任届_維補.Size = new System.Drawing.Size(195, 19);
			this.tx選任届_維補.TabIndex = 28;
			// 
			// ck報告書表示タイプ_代表取締役
			// 
			this.ck報告書表示タイプ_代表取締役.AutoSize = true;
			this.ck報告書表示タイプ_代表取締役.Location = new System.Drawing.Point(8, 738);
			this.ck報告書表示タイプ_代表取締役.Name = "ck報告書表示タイプ_代表取締役";
			this.ck報告書表示タイプ_代表取締役.Size = new System.Drawing.Size(300, 16);
			this.ck報告書表示タイプ_代表取締役.Text = "代表取締役";
			this.ck報告書表示タイプ_代表取締役.UseVisualStyleBackColor = true;
			this.ck報告書表示タイプ_代表取締役.TabIndex = 29;
			// 
			// ck報告書表示タイプ_代表取締役社長
			// 
			this.ck報告書表示タイプ_代表取締役社長.AutoSize = true;
			this.ck報告書表示タイプ_代表取締役社長.Location = new System.Drawing.Point(8, 764);
			this.ck報告書表示タイプ_代表取締役社長.Name = "ck報告書表示タイプ_代表取締役社長";
			this.ck報告書表示タイプ_代表取締役社長.Size = new System.Drawing.Size(300, 16);
			this.ck報告書表示タイプ_代表取締役社長.Text = "代表取締役社長";
			this.ck報告書表示タイプ_代表取締役社長.UseVisualStyleBackColor = true;
			this.ck報告書表示タイプ_代表取締役社長.TabIndex = 30;
			// 
			// ck完了届一行目項目チェック1
			// 
			this.ck完了届一行目項目チェック1.AutoSize = true;
			this.ck完了届一行目項目チェック1.Location = new System.Drawing.Point(8, 790);
			this.ck完了届一行目項目チェック1.Name = "ck完了届一行目項目チェック1";
			this.ck完了届一行目項目チェック1.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック1.Text = "完了届 一行目 1";
			this.ck完了届一行目項目チェック1.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック1.TabIndex = 31;
			// 
			// ck完了届一行目項目チェック2
			// 
			this.ck完了届一行目項目チェック2.AutoSize = true;
			this.ck完了届一行目項目チェック2.Location = new System.Drawing.Point(8, 816);
			this.ck完了届一行目項目チェック2.Name = "ck完了届一行目項目チェック2";
			this.ck完了届一行目項目チェック2.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック2.Text = "完了届 一行目 2";
			this.ck完了届一行目項目チェック2.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック2.TabIndex = 32;
			// 
			// ck完了届一行目項目チェック3
			// 
			this.ck完了届一行目項目チェック3.AutoSize = true;
			this.ck完了届一行目項目チェック3.Location = new System.Drawing.Point(8, 842);
			this.ck完了届一行目項目チェック3.Name = "ck完了届一行目項目チェック3";
			this.ck完了届一行目項目チェック3.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック3.Text = "完了届 一行目 3";
			this.ck完了届一行目項目チェック3.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック3.TabIndex = 33;
			// 
			// ck完了届一行目項目チェック4
			// 
			this.ck完了届一行目項目チェック4.AutoSize = true;
			this.ck完了届一行目項目チェック4.Location = new System.Drawing.Point(8, 868);
			this.ck完了届一行目項目チェック4.Name = "ck完了届一行目項目チェック4";
			this.ck完了届一行目項目チェック4.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック4.Text = "完了届 一行目 4";
			this.ck完了届一行目項目チェック4.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック4.TabIndex = 34;
			// 
			// ck完了届一行目項目チェック5
			// 
			this.ck完了届一行目項目チェック5.AutoSize = true;
			this.ck完了届一行目項目チェック5.Location = new System.Drawing.Point(8, 894);
			this.ck完了届一行目項目チェック5.Name = "ck完了届一行目項目チェック5";
			this.ck完了届一行目項目チェック5.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック5.Text = "完了届 一行目 5";
			this.ck完了届一行目項目チェック5.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック5.TabIndex = 35;
			// 
			// ck完了届一行目項目チェック6
			// 
			this.ck完了届一行目項目チェック6.AutoSize = true;
			this.ck完了届一行目項目チェック6.Location = new System.Drawing.Point(8, 920);
			this.ck完了届一行目項目チェック6.Name = "ck完了届一行目項目チェック6";
			this.ck完了届一行目項目チェック6.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック6.Text = "完了届 一行目 6";
			this.ck完了届一行目項目チェック6.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック6.TabIndex = 36;
			// 
			// ck完了届一行目項目チェック7
			// 
			this.ck完了届一行目項目チェック7.AutoSize = true;
			this.ck完了届一行目項目チェック7.Location = new System.Drawing.Point(383, 10);
			this.ck完了届一行目項目チェック7.Name = "ck完了届一行目項目チェック7";
			this.ck完了届一行目項目チェック7.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック7.Text = "完了届 一行目 7";
			this.ck完了届一行目項目チェック7.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック7.TabIndex = 37;
			// 
			// ck完了届一行目項目チェック8
			// 
			this.ck完了届一行目項目チェック8.AutoSize = true;
			this.ck完了届一行目項目チェック8.Location = new System.Drawing.Point(383, 36);
			this.ck完了届一行目項目チェック8.Name = "ck完了届一行目項目チェック8";
			this.ck完了届一行目項目チェック8.Size = new System.Drawing.Size(300, 16);
			this.ck完了届一行目項目チェック8.Text = "完了届 一行目 8";
			this.ck完了届一行目項目チェック8.UseVisualStyleBackColor = true;
			this.ck完了届一行目項目チェック8.TabIndex = 38;
			// 
			// lb完了届一行目項目名1_名
			// 
			this.lb完了届一行目項目名1_名.AutoSize = true;
			this.lb完了届一行目項目名1_名.Location = new System.Drawing.Point(383, 64);
			this.lb完了届一行目項目名1_名.Name = "lb完了届一行目項目名1_名";
			this.lb完了届一行目項目名1_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名1_名.Text = "完了届 一行目 項目名1";
			// 
			// tx完了届一行目項目名1
			// 
			this.tx完了届一行目項目名1.Location = new System.Drawing.Point(543, 60);
			this.tx完了届一行目項目名1.Name = "tx完了届一行目項目名1";
			this.tx完了届一行目項目名1.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名1.TabIndex = 39;
			// 
			// lb完了届一行目項目名2_名
			// 
			this.lb完了届一行目項目名2_名.AutoSize = true;
			this.lb完了届一行目項目名2_名.Location = new System.Drawing.Point(383, 90);
			this.lb完了届一行目項目名2_名.Name = "lb完了届一行目項目名2_名";
			this.lb完了届一行目項目名2_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名2_名.Text = "完了届 一行目 項目名2";
			// 
			// tx完了届一行目項目名2
			// 
			this.tx完了届一行目項目名2.Location = new System.Drawing.Point(543, 86);
			this.tx完了届一行目項目名2.Name = "tx完了届一行目項目名2";
			this.tx完了届一行目項目名2.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名2.TabIndex = 40;
			// 
			// lb完了届一行目項目名3_名
			// 
			this.lb完了届一行目項目名3_名.AutoSize = true;
			this.lb完了届一行目項目名3_名.Location = new System.Drawing.Point(383, 116);
			this.lb完了届一行目項目名3_名.Name = "lb完了届一行目項目名3_名";
			this.lb完了届一行目項目名3_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名3_名.Text = "完了届 一行目 項目名3";
			// 
			// tx完了届一行目項目名3
			// 
			this.tx完了届一行目項目名3.Location = new System.Drawing.Point(543, 112);
			this.tx完了届一行目項目名3.Name = "tx完了届一行目項目名3";
			this.tx完了届一行目項目名3.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名3.TabIndex = 41;
			// 
			// lb完了届一行目項目名4_名
			// 
			this.lb完了届一行目項目名4_名.AutoSize = true;
			this.lb完了届一行目項目名4_名.Location = new System.Drawing.Point(383, 142);
			this.lb完了届一行目項目名4_名.Name = "lb完了届一行目項目名4_名";
			this.lb完了届一行目項目名4_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名4_名.Text = "完了届 一行目 項目名4";
			// 
			// tx完了届一行目項目名4
			// 
			this.tx完了届一行目項目名4.Location = new System.Drawing.Point(543, 138);
			this.tx完了届一行目項目名4.Name = "tx完了届一行目項目名4";
			this.tx完了届一行目項目名4.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名4.TabIndex = 42;
			// 
			// lb完了届一行目項目名5_名
			// 
			this.lb完了届一行目項目名5_名.AutoSize = true;
			this.lb完了届一行目項目名5_名.Location = new System.Drawing.Point(383, 168);
			this.lb完了届一行目項目名5_名.Name = "lb完了届一行目項目名5_名";
			this.lb完了届一行目項目名5_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名5_名.Text = "完了届 一行目 項目名5";
			// 
			// tx完了届一行目項目名5
			// 
			this.tx完了届一行目項目名5.Location = new System.Drawing.Point(543, 164);
			this.tx完了届一行目項目名5.Name = "tx完了届一行目項目名5";
			this.tx完了届一行目項目名5.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名5.TabIndex = 43;
			// 
			// lb完了届一行目項目名6_名
			// 
			this.lb完了届一行目項目名6_名.AutoSize = true;
			this.lb完了届一行目項目名6_名.Location = new System.Drawing.Point(383, 194);
			this.lb完了届一行目項目名6_名.Name = "lb完了届一行目項目名6_名";
			this.lb完了届一行目項目名6_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名6_名.Text = "完了届 一行目 項目名6";
			// 
			// tx完了届一行目項目名6
			// 
			this.tx完了届一行目項目名6.Location = new System.Drawing.Point(543, 190);
			this.tx完了届一行目項目名6.Name = "tx完了届一行目項目名6";
			this.tx完了届一行目項目名6.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名6.TabIndex = 44;
			// 
			// lb完了届一行目項目名7_名
			// 
			this.lb完了届一行目項目名7_名.AutoSize = true;
			this.lb完了届一行目項目名7_名.Location = new System.Drawing.Point(383, 220);
			this.lb完了届一行目項目名7_名.Name = "lb完了届一行目項目名7_名";
			this.lb完了届一行目項目名7_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名7_名.Text = "完了届 一行目 項目名7";
			// 
			// tx完了届一行目項目名7
			// 
			this.tx完了届一行目項目名7.Location = new System.Drawing.Point(543, 216);
			this.tx完了届一行目項目名7.Name = "tx完了届一行目項目名7";
			this.tx完了届一行目項目名7.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名7.TabIndex = 45;
			// 
			// lb完了届一行目項目名8_名
			// 
			this.lb完了届一行目項目名8_名.AutoSize = true;
			this.lb完了届一行目項目名8_名.Location = new System.Drawing.Point(383, 246);
			this.lb完了届一行目項目名8_名.Name = "lb完了届一行目項目名8_名";
			this.lb完了届一行目項目名8_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届一行目項目名8_名.Text = "完了届 一行目 項目名8";
			// 
			// tx完了届一行目項目名8
			// 
			this.tx完了届一行目項目名8.Location = new System.Drawing.Point(543, 242);
			this.tx完了届一行目項目名8.Name = "tx完了届一行目項目名8";
			this.tx完了届一行目項目名8.Size = new System.Drawing.Size(195, 19);
			this.tx完了届一行目項目名8.TabIndex = 46;
			// 
			// lb完了届備考2_名
			// 
			this.lb完了届備考2_名.AutoSize = true;
			this.lb完了届備考2_名.Location = new System.Drawing.Point(383, 272);
			this.lb完了届備考2_名.Name = "lb完了届備考2_名";
			this.lb完了届備考2_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届備考2_名.Text = "完了届 備考2";
			// 
			// tx完了届備考2
			// 
			this.tx完了届備考2.Location = new System.Drawing.Point(543, 268);
			this.tx完了届備考2.Name = "tx完了届備考2";
			this.tx完了届備考2.Size = new System.Drawing.Size(195, 19);
			this.tx完了届備考2.TabIndex = 47;
			// 
			// lb完了届備考3_名
			// 
			this.lb完了届備考3_名.AutoSize = true;
			this.lb完了届備考3_名.Location = new System.Drawing.Point(383, 298);
			this.lb完了届備考3_名.Name = "lb完了届備考3_名";
			this.lb完了届備考3_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届備考3_名.Text = "完了届 備考3";
			// 
			// tx完了届備考3
			// 
			this.tx完了届備考3.Location = new System.Drawing.Point(543, 294);
			this.tx完了届備考3.Name = "tx完了届備考3";
			this.tx完了届備考3.Size = new System.Drawing.Size(195, 19);
			this.tx完了届備考3.TabIndex = 48;
			// 
			// lb完了届備考4_名
			// 
			this.lb完了届備考4_名.AutoSize = true;
			this.lb完了届備考4_名.Location = new System.Drawing.Point(383, 324);
			this.lb完了届備考4_名.Name = "lb完了届備考4_名";
			this.lb完了届備考4_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届備考4_名.Text = "完了届 備考4";
			// 
			// tx完了届備考4
			// 
			this.tx完了届備考4.Location = new System.Drawing.Point(543, 320);
			this.tx完了届備考4.Name = "tx完了届備考4";
			this.tx完了届備考4.Size = new System.Drawing.Size(195, 19);
			this.tx完了届備考4.TabIndex = 49;
			// 
			// lb完了届備考5_名
			// 
			this.lb完了届備考5_名.AutoSize = true;
			this.lb完了届備考5_名.Location = new System.Drawing.Point(383, 350);
			this.lb完了届備考5_名.Name = "lb完了届備考5_名";
			this.lb完了届備考5_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届備考5_名.Text = "完了届 備考5";
			// 
			// tx完了届備考5
			// 
			this.tx完了届備考5.Location = new System.Drawing.Point(543, 346);
			this.tx完了届備考5.Name = "tx完了届備考5";
			this.tx完了届備考5.Size = new System.Drawing.Size(195, 19);
			this.tx完了届備考5.TabIndex = 50;
			// 
			// lb完了届備考6_名
			// 
			this.lb完了届備考6_名.AutoSize = true;
			this.lb完了届備考6_名.Location = new System.Drawing.Point(383, 376);
			this.lb完了届備考6_名.Name = "lb完了届備考6_名";
			this.lb完了届備考6_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届備考6_名.Text = "完了届 備考6";
			// 
			// tx完了届備考6
			// 
			this.tx完了届備考6.Location = new System.Drawing.Point(543, 372);
			this.tx完了届備考6.Name = "tx完了届備考6";
			this.tx完了届備考6.Size = new System.Drawing.Size(195, 19);
			this.tx完了届備考6.TabIndex = 51;
			// 
			// lb完了届備考7_名
			// 
			this.lb完了届備考7_名.AutoSize = true;
			this.lb完了届備考7_名.Location = new System.Drawing.Point(383, 402);
			this.lb完了届備考7_名.Name = "lb完了届備考7_名";
			this.lb完了届備考7_名.Size = new System.Drawing.Size(150, 12);
			this.lb完了届備考7_名.Text = "完了届 備考7";
			// 
			// tx完了届備考7
			// 
			this.tx完了届備考7.Location = new System.Drawing.Point(543, 398);
			this.tx完了届備考7.Name = "tx完了届備考7";
			this.tx完了届備考7.Size = new System.Drawing.Size(195, 19);
			this.tx完了届備考7.TabIndex = 52;
			// 
			// ck汚水上部ます打ち消し
			// 
			this.ck汚水上部ます打ち消し.AutoSize = true;
			this.ck汚水上部ます打ち消し.Location = new System.Drawing.Point(383, 426);
			this.ck汚水上部ます打ち消し.Name = "ck汚水上部ます打ち消し";
			this.ck汚水上部ます打ち消し.Size = new System.Drawing.Size(300, 16);
			this.ck汚水上部ます打ち消し.Text = "汚水上部ます 打ち消し";
			this.ck汚水上部ます打ち消し.UseVisualStyleBackColor = true;
			this.ck汚水上部ます打ち消し.TabIndex = 53;
			// 
			// lb埋戻工の選択_名
			// 
			this.lb埋戻工の選択_名.AutoSize = true;
			this.lb埋戻工の選択_名.Location = new System.Drawing.Point(383, 454);
			this.lb埋戻工の選択_名.Name = "lb埋戻工の選択_名";
			this.lb埋戻工の選択_名.Size = new System.Drawing.Size(150, 12);
			this.lb埋戻工の選択_名.Text = "埋戻工の選択";
			// 
			// tx埋戻工の選択
			// 
			this.tx埋戻工の選択.Location = new System.Drawing.Point(543, 450);
			this.tx埋戻工の選択.Name = "tx埋戻工の選択";
			this.tx埋戻工の選択.Size = new System.Drawing.Size(195, 19);
			this.tx埋戻工の選択.TabIndex = 54;
			// 
			// lb本管埋戻工の選択_名
			// 
			this.lb本管埋戻工の選択_名.AutoSize = true;
			this.lb本管埋戻工の選択_名.Location = new System.Drawing.Point(383, 480);
			this.lb本管埋戻工の選択_名.Name = "lb本管埋戻工の選択_名";
			this.lb本管埋戻工の選択_名.Size = new System.Drawing.Size(150, 12);
			this.lb本管埋戻工の選択_名.Text = "本管埋戻工の選択";
			// 
			// tx本管埋戻工の選択
			// 
			this.tx本管埋戻工の選択.Location = new System.Drawing.Point(543, 476);
			this.tx本管埋戻工の選択.Name = "tx本管埋戻工の選択";
			this.tx本管埋戻工の選択.Size = new System.Drawing.Size(195, 19);
			this.tx本管埋戻工の選択.TabIndex = 55;
			// 
			// lb改良土運搬工の選択_名
			// 
			this.lb改良土運搬工の選択_名.AutoSize = true;
			this.lb改良土運搬工の選択_名.Location = new System.Drawing.Point(383, 506);
			this.lb改良土運搬工の選択_名.Name = "lb改良土運搬工の選択_名";
			this.lb改良土運搬工の選択_名.Size = new System.Drawing.Size(150, 12);
			this.lb改良土運搬工の選択_名.Text = "改良土運搬工の選択";
			// 
			// cb改良土運搬工の選択
			// 
			this.cb改良土運搬工の選択.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb改良土運搬工の選択.FormattingEnabled = true;
			this.cb改良土運搬工の選択.Location = new System.Drawing.Point(543, 502);
			this.cb改良土運搬工の選択.Name = "cb改良土運搬工の選択";
			this.cb改良土運搬工の選択.Size = new System.Drawing.Size(195, 19);
			this.cb改良土運搬工の選択.TabIndex = 56;
			// 
			// ck改良土運搬工の選択_小菅不可平和島使用
			// 
			this.ck改良土運搬工の選択_小菅不可平和島使用.AutoSize = true;
			this.ck改良土運搬工の選択_小菅不可平和島使用.Location = new System.Drawing.Point(383, 530);
			this.ck改良土運搬工の選択_小菅不可平和島使用.Name = "ck改良土運搬工の選択_小菅不可平和島使用";
			this.ck改良土運搬工の選択_小菅不可平和島使用.Size = new System.Drawing.Size(300, 16);
			this.ck改良土運搬工の選択_小菅不可平和島使用.Text = "改良土運搬工 小菅不可(平和島使用)";
			this.ck改良土運搬工の選択_小菅不可平和島使用.UseVisualStyleBackColor = true;
			this.ck改良土運搬工の選択_小菅不可平和島使用.TabIndex = 57;
			// 
			// lb発生土運搬工の選択_名
			// 
			this.lb発生土運搬工の選択_名.AutoSize = true;
			this.lb発生土運搬工の選択_名.Location = new System.Drawing.Point(383, 558);
			this.lb発生土運搬工の選択_名.Name = "lb発生土運搬工の選択_名";
			this.lb発生土運搬工の選択_名.Size = new System.Drawing.Size(150, 12);
			this.lb発生土運搬工の選択_名.Text = "発生土運搬工の選択";
			// 
			// cb発生土運搬工の選択
			// 
			this.cb発生土運搬工の選択.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb発生土運搬工の選択.FormattingEnabled = true;
			this.cb発生土運搬工の選択.Location = new System.Drawing.Point(543, 554);
			this.cb発生土運搬工の選択.Name = "cb発生土運搬工の選択";
			this.cb発生土運搬工の選択.Size = new System.Drawing.Size(195, 19);
			this.cb発生土運搬工の選択.TabIndex = 58;
			// 
			// ck発生土運搬工の選択_小菅不可平和島使用
			// 
			this.ck発生土運搬工の選択_小菅不可平和島使用.AutoSize = true;
			this.ck発生土運搬工の選択_小菅不可平和島使用.Location = new System.Drawing.Point(383, 582);
			this.ck発生土運搬工の選択_小菅不可平和島使用.Name = "ck発生土運搬工の選択_小菅不可平和島使用";
			this.ck発生土運搬工の選択_小菅不可平和島使用.Size = new System.Drawing.Size(300, 16);
			this.ck発生土運搬工の選択_小菅不可平和島使用.Text = "発生土運搬工 小菅不可(平和島使用)";
			this.ck発生土運搬工の選択_小菅不可平和島使用.UseVisualStyleBackColor = true;
			this.ck発生土運搬工の選択_小菅不可平和島使用.TabIndex = 59;
			// 
			// lb路床掘削_名
			// 
			this.lb路床掘削_名.AutoSize = true;
			this.lb路床掘削_名.Location = new System.Drawing.Point(383, 610);
			this.lb路床掘削_名.Name = "lb路床掘削_名";
			this.lb路床掘削_名.Size = new System.Drawing.Size(150, 12);
			this.lb路床掘削_名.Text = "路床掘削";
			// 
			// tx路床掘削
			// 
			this.tx路床掘削.Location = new System.Drawing.Point(543, 606);
			this.tx路床掘削.Name = "tx路床掘削";
			this.tx路床掘削.Size = new System.Drawing.Size(195, 19);
			this.tx路床掘削.TabIndex = 60;
			// 
			// lb路盤砕石掘削_名
			// 
			this.lb路盤砕石掘削_名.AutoSize = true;
			this.lb路盤砕石掘削_名.Location = new System.Drawing.Point(383, 636);
			this.lb路盤砕石掘削_名.Name = "lb路盤砕石掘削_名";
			this.lb路盤砕石掘削_名.Size = new System.Drawing.Size(150, 12);
			this.lb路盤砕石掘削_名.Text = "路盤砕石掘削";
			// 
			// tx路盤砕石掘削
			// 
			this.tx路盤砕石掘削.Location = new System.Drawing.Point(543, 632);
			this.tx路盤砕石掘削.Name = "tx路盤砕石掘削";
			this.tx路盤砕石掘削.Size = new System.Drawing.Size(195, 19);
			this.tx路盤砕石掘削.TabIndex = 61;
			// 
			// lb路盤遮断砂掘削_名
			// 
			this.lb路盤遮断砂掘削_名.AutoSize = true;
			this.lb路盤遮断砂掘削_名.Location = new System.Drawing.Point(383, 662);
			this.lb路盤遮断砂掘削_名.Name = "lb路盤遮断砂掘削_名";
			this.lb路盤遮断砂掘削_名.Size = new System.Drawing.Size(150, 12);
			this.lb路盤遮断砂掘削_名.Text = "路盤遮断砂掘削";
			// 
			// tx路盤遮断砂掘削
			// 
			this.tx路盤遮断砂掘削.Location = new System.Drawing.Point(543, 658);
			this.tx路盤遮断砂掘削.Name = "tx路盤遮断砂掘削";
			this.tx路盤遮断砂掘削.Size = new System.Drawing.Size(195, 19);
			this.tx路盤遮断砂掘削.TabIndex = 62;
			// 
			// lb本管路床掘削_名
			// 
			this.lb本管路床掘削_名.AutoSize = true;
			this.lb本管路床掘削_名.Location = new System.Drawing.Point(383, 688);
			this.lb本管路床掘削_名.Name = "lb本管路床掘削_名";
			this.lb本管路床掘削_名.Size = new System.Drawing.Size(150, 12);
			this.lb本管路床掘削_名.Text = "本管路床掘削";
			// 
			// tx本管路床掘削
			// 
			this.tx本管路床掘削.Location = new System.Drawing.Point(543, 684);
			this.tx本管路床掘削.Name = "tx本管路床掘削";
			this.tx本管路床掘削.Size = new System.Drawing.Size(195, 19);
			this.tx本管路床掘削.TabIndex = 63;
			// 
			// lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名
			// 
			this.lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名.AutoSize = true;
			this.lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名.Location = new System.Drawing.Point(383, 714);
			this.lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名.Name = "lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名";
			this.lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名.Size = new System.Drawing.Size(150, 12);
			this.lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名.Text = "舗装版破砕工 仮復旧 ます補修工・取付管補修";
			// 
			// cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修
			// 
			this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.FormattingEnabled = true;
			this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.Location = new System.Drawing.Point(543, 710);
			this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.Name = "cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修";
			this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.Size = new System.Drawing.Size(195, 19);
			this.cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修.TabIndex = 64;
			// 
			// ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法
			// 
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.AutoSize = true;
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.Location = new System.Drawing.Point(383, 738);
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.Name = "ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法";
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.Size = new System.Drawing.Size(300, 16);
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.Text = "　補助工法";
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.UseVisualStyleBackColor = true;
			this.ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法.TabIndex = 65;
			// 
			// lb舗装版破砕工_仮復旧CODE_本管補修工_名
			// 
			this.lb舗装版破砕工_仮復旧CODE_本管補修工_名.AutoSize = true;
			this.lb舗装版破砕工_仮復旧CODE_本管補修工_名.Location = new System.Drawing.Point(383, 766);
			this.lb舗装版破砕工_仮復旧CODE_本管補修工_名.Name = "lb舗装版破砕工_仮復旧CODE_本管補修工_名";
			this.lb舗装版破砕工_仮復旧CODE_本管補修工_名.Size = new System.Drawing.Size(150, 12);
			this.lb舗装版破砕工_仮復旧CODE_本管補修工_名.Text = "舗装版破砕工 仮復旧 本管補修工";
			// 
			// cb舗装版破砕工_仮復旧CODE_本管補修工
			// 
			this.cb舗装版破砕工_仮復旧CODE_本管補修工.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb舗装版破砕工_仮復旧CODE_本管補修工.FormattingEnabled = true;
			this.cb舗装版破砕工_仮復旧CODE_本管補修工.Location = new System.Drawing.Point(543, 762);
			this.cb舗装版破砕工_仮復旧CODE_本管補修工.Name = "cb舗装版破砕工_仮復旧CODE_本管補修工";
			this.cb舗装版破砕工_仮復旧CODE_本管補修工.Size = new System.Drawing.Size(195, 19);
			this.cb舗装版破砕工_仮復旧CODE_本管補修工.TabIndex = 66;
			// 
			// ck舗装版破砕工_仮復旧_本管補修工_補助工法
			// 
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法.AutoSize = true;
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法.Location = new System.Drawing.Point(383, 790);
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法.Name = "ck舗装版破砕工_仮復旧_本管補修工_補助工法";
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法.Size = new System.Drawing.Size(300, 16);
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法.Text = "　補助工法";
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法.UseVisualStyleBackColor = true;
			this.ck舗装版破砕工_仮復旧_本管補修工_補助工法.TabIndex = 67;
			// 
			// lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名
			// 
			this.lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名.AutoSize = true;
			this.lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名.Location = new System.Drawing.Point(383, 818);
			this.lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名.Name = "lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名";
			this.lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名.Size = new System.Drawing.Size(150, 12);
			this.lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名.Text = "舗装版破砕工 仮復旧 人孔補修(開削)・陥没空洞調査";
			// 
			// cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査
			// 
			this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.FormattingEnabled = true;
			this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.Location = new System.Drawing.Point(543, 814);
			this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.Name = "cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査";
			this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.Size = new System.Drawing.Size(195, 19);
			this.cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査.TabIndex = 68;
			// 
			// ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法
			// 
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.AutoSize = true;
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.Location = new System.Drawing.Point(383, 842);
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.Name = "ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法";
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.Size = new System.Drawing.Size(300, 16);
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.Text = "　補助工法";
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.UseVisualStyleBackColor = true;
			this.ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法.TabIndex = 69;
			// 
			// lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名
			// 
			this.lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名.AutoSize = true;
			this.lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名.Location = new System.Drawing.Point(383, 870);
			this.lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名.Name = "lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名";
			this.lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名.Size = new System.Drawing.Size(150, 12);
			this.lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名.Text = "舗装版破砕工 仮復旧 ます上部補修・人孔補修(機械)";
			// 
			// cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械
			// 
			this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.FormattingEnabled = true;
			this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.Location = new System.Drawing.Point(543, 866);
			this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.Name = "cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械";
			this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.Size = new System.Drawing.Size(195, 19);
			this.cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械.TabIndex = 70;
			// 
			// lb舗装版破砕工_本復旧CODE_名
			// 
			this.lb舗装版破砕工_本復旧CODE_名.AutoSize = true;
			this.lb舗装版破砕工_本復旧CODE_名.Location = new System.Drawing.Point(383, 896);
			this.lb舗装版破砕工_本復旧CODE_名.Name = "lb舗装版破砕工_本復旧CODE_名";
			this.lb舗装版破砕工_本復旧CODE_名.Size = new System.Drawing.Size(150, 12);
			this.lb舗装版破砕工_本復旧CODE_名.Text = "舗装版破砕工 本復旧";
			// 
			// cb舗装版破砕工_本復旧CODE
			// 
			this.cb舗装版破砕工_本復旧CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb舗装版破砕工_本復旧CODE.FormattingEnabled = true;
			this.cb舗装版破砕工_本復旧CODE.Location = new System.Drawing.Point(543, 892);
			this.cb舗装版破砕工_本復旧CODE.Name = "cb舗装版破砕工_本復旧CODE";
			this.cb舗装版破砕工_本復旧CODE.Size = new System.Drawing.Size(195, 19);
			this.cb舗装版破砕工_本復旧CODE.TabIndex = 71;
			// 
			// ck舗装版破砕工_本復旧_補助工法
			// 
			this.ck舗装版破砕工_本復旧_補助工法.AutoSize = true;
			this.ck舗装版破砕工_本復旧_補助工法.Location = new System.Drawing.Point(383, 920);
			this.ck舗装版破砕工_本復旧_補助工法.Name = "ck舗装版破砕工_本復旧_補助工法";
			this.ck舗装版破砕工_本復旧_補助工法.Size = new System.Drawing.Size(300, 16);
			this.ck舗装版破砕工_本復旧_補助工法.Text = "　補助工法";
			this.ck舗装版破砕工_本復旧_補助工法.UseVisualStyleBackColor = true;
			this.ck舗装版破砕工_本復旧_補助工法.TabIndex = 72;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.Location = new System.Drawing.Point(784, 12);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(100, 23);
			this.btOK.TabIndex = 100;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btキャンセル
			// 
			this.btキャンセル.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btキャンセル.Location = new System.Drawing.Point(784, 41);
			this.btキャンセル.Name = "btキャンセル";
			this.btキャンセル.Size = new System.Drawing.Size(100, 23);
			this.btキャンセル.TabIndex = 101;
			this.btキャンセル.Text = "キャンセル";
			this.btキャンセル.UseVisualStyleBackColor = true;
			this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
			// 
			// bt初期化
			// 
			this.bt初期化.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt初期化.Location = new System.Drawing.Point(784, 70);
			this.bt初期化.Name = "bt初期化";
			this.bt初期化.Size = new System.Drawing.Size(100, 23);
			this.bt初期化.TabIndex = 102;
			this.bt初期化.Text = "完了届 初期化";
			this.bt初期化.UseVisualStyleBackColor = true;
			this.bt初期化.Click += new System.EventHandler(this.bt初期化_Click);
			// 
			// btデフォルト登録
			// 
			this.btデフォルト登録.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btデフォルト登録.Location = new System.Drawing.Point(784, 99);
			this.btデフォルト登録.Name = "btデフォルト登録";
			this.btデフォルト登録.Size = new System.Drawing.Size(100, 23);
			this.btデフォルト登録.TabIndex = 103;
			this.btデフォルト登録.Text = "デフォルト登録";
			this.btデフォルト登録.UseVisualStyleBackColor = true;
			this.btデフォルト登録.Click += new System.EventHandler(this.btデフォルト登録_Click);
			// 
			// bt扉印刷
			// 
			this.bt扉印刷.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt扉印刷.Location = new System.Drawing.Point(784, 128);
			this.bt扉印刷.Name = "bt扉印刷";
			this.bt扉印刷.Size = new System.Drawing.Size(100, 23);
			this.bt扉印刷.TabIndex = 104;
			this.bt扉印刷.Text = "扉 印刷";
			this.bt扉印刷.UseVisualStyleBackColor = true;
			this.bt扉印刷.Click += new System.EventHandler(this.bt扉印刷_Click);
			// 
			// bt選任届印刷
			// 
			this.bt選任届印刷.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt選任届印刷.Location = new System.Drawing.Point(784, 157);
			this.bt選任届印刷.Name = "bt選任届印刷";
			this.bt選任届印刷.Size = new System.Drawing.Size(100, 23);
			this.bt選任届印刷.TabIndex = 105;
			this.bt選任届印刷.Text = "選任届 印刷";
			this.bt選任届印刷.UseVisualStyleBackColor = true;
			this.bt選任届印刷.Click += new System.EventHandler(this.bt選任届印刷_Click);
			// 
			// bt写真帳印刷
			// 
			this.bt写真帳印刷.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt写真帳印刷.Location = new System.Drawing.Point(784, 186);
			this.bt写真帳印刷.Name = "bt写真帳印刷";
			this.bt写真帳印刷.Size = new System.Drawing.Size(100, 23);
			this.bt写真帳印刷.TabIndex = 106;
			this.bt写真帳印刷.Text = "写真帳 印刷";
			this.bt写真帳印刷.UseVisualStyleBackColor = true;
			this.bt写真帳印刷.Click += new System.EventHandler(this.bt写真帳印刷_Click);
			// 
			// Form工事情報
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(896, 584);
			this.Controls.Add(this.pl工事情報);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btキャンセル);
			this.Controls.Add(this.bt初期化);
			this.Controls.Add(this.btデフォルト登録);
			this.Controls.Add(this.bt扉印刷);
			this.Controls.Add(this.bt選任届印刷);
			this.Controls.Add(this.bt写真帳印刷);
			this.Name = "Form工事情報";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "工事情報";
			this.Load += new System.EventHandler(this.Form工事情報_Load);
			this.pl工事情報.ResumeLayout(false);
			this.pl工事情報.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pl工事情報;
        private System.Windows.Forms.Label lb工事番号_名;
        private System.Windows.Forms.ComboBox cb工事番号;
        private System.Windows.Forms.Label lb維補第号_名;
        private System.Windows.Forms.TextBox tx維補第号;
        private System.Windows.Forms.Label lb施工場所1_名;
        private System.Windows.Forms.TextBox tx施工場所1;
        private System.Windows.Forms.Label lb施工場所2_名;
        private System.Windows.Forms.TextBox tx施工場所2;
        private System.Windows.Forms.Label lb工期_着手_令和年_名;
        private System.Windows.Forms.TextBox tx工期_着手_令和年;
        private System.Windows.Forms.Label lb工期_着手_月_名;
        private System.Windows.Forms.TextBox tx工期_着手_月;
        private System.Windows.Forms.Label lb工期_着手_日_名;
        private System.Windows.Forms.TextBox tx工期_着手_日;
        private System.Windows.Forms.Label lb工期_完了_令和年_名;
        private System.Windows.Forms.TextBox tx工期_完了_令和年;
        private System.Windows.Forms.Label lb工期_完了_月_名;
        private System.Windows.Forms.TextBox tx工期_完了_月;
        private System.Windows.Forms.Label lb工期_完了_日_名;
        private System.Windows.Forms.TextBox tx工期_完了_日;
        private System.Windows.Forms.Label lb主たる単価区分_名;
        private System.Windows.Forms.ComboBox cb主たる単価区分;
        private System.Windows.Forms.Label lb主たる施工区分_名;
        private System.Windows.Forms.ComboBox cb主たる施工区分;
        private System.Windows.Forms.CheckBox ck他企業復旧調整費を使用する;
        private System.Windows.Forms.Label lb下水道事務所_名;
        private System.Windows.Forms.Label lb下水道事務所;
        private System.Windows.Forms.Label lbお客さまサービス課長_名;
        private System.Windows.Forms.Label lbお客さまサービス課長;
        private System.Windows.Forms.Label lb施工会社名_名;
        private System.Windows.Forms.TextBox tx施工会社名;
        private System.Windows.Forms.Label lb会社番号_名;
        private System.Windows.Forms.TextBox tx会社番号;
        private System.Windows.Forms.Label lb会社住所1_名;
        private System.Windows.Forms.TextBox tx会社住所1;
        private System.Windows.Forms.Label lb会社住所2_名;
        private System.Windows.Forms.TextBox tx会社住所2;
        private System.Windows.Forms.Label lb代表者名_名;
        private System.Windows.Forms.TextBox tx代表者名;
        private System.Windows.Forms.Label lb電話番号_名;
        private System.Windows.Forms.TextBox tx電話番号;
        private System.Windows.Forms.Label lb担当者_名;
        private System.Windows.Forms.TextBox tx担当者;
        private System.Windows.Forms.Label lbメンテ代表理事_名;
        private System.Windows.Forms.TextBox txメンテ代表理事;
        private System.Windows.Forms.Label lb現場管理者_名;
        private System.Windows.Forms.TextBox tx現場管理者;
        private System.Windows.Forms.Label lb選任届_令和年_名;
        private System.Windows.Forms.TextBox tx選任届_令和年;
        private System.Windows.Forms.Label lb選任届_月_名;
        private System.Windows.Forms.TextBox tx選任届_月;
        private System.Windows.Forms.Label lb選任届_日_名;
        private System.Windows.Forms.TextBox tx選任届_日;
        private System.Windows.Forms.Label lb選任届_維補_名;
        private System.Windows.Forms.TextBox tx選任届_維補;
        private System.Windows.Forms.CheckBox ck報告書表示タイプ_代表取締役;
        private System.Windows.Forms.CheckBox ck報告書表示タイプ_代表取締役社長;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック1;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック2;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック3;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック4;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック5;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック6;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック7;
        private System.Windows.Forms.CheckBox ck完了届一行目項目チェック8;
        private System.Windows.Forms.Label lb完了届一行目項目名1_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名1;
        private System.Windows.Forms.Label lb完了届一行目項目名2_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名2;
        private System.Windows.Forms.Label lb完了届一行目項目名3_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名3;
        private System.Windows.Forms.Label lb完了届一行目項目名4_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名4;
        private System.Windows.Forms.Label lb完了届一行目項目名5_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名5;
        private System.Windows.Forms.Label lb完了届一行目項目名6_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名6;
        private System.Windows.Forms.Label lb完了届一行目項目名7_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名7;
        private System.Windows.Forms.Label lb完了届一行目項目名8_名;
        private System.Windows.Forms.TextBox tx完了届一行目項目名8;
        private System.Windows.Forms.Label lb完了届備考2_名;
        private System.Windows.Forms.TextBox tx完了届備考2;
        private System.Windows.Forms.Label lb完了届備考3_名;
        private System.Windows.Forms.TextBox tx完了届備考3;
        private System.Windows.Forms.Label lb完了届備考4_名;
        private System.Windows.Forms.TextBox tx完了届備考4;
        private System.Windows.Forms.Label lb完了届備考5_名;
        private System.Windows.Forms.TextBox tx完了届備考5;
        private System.Windows.Forms.Label lb完了届備考6_名;
        private System.Windows.Forms.TextBox tx完了届備考6;
        private System.Windows.Forms.Label lb完了届備考7_名;
        private System.Windows.Forms.TextBox tx完了届備考7;
        private System.Windows.Forms.CheckBox ck汚水上部ます打ち消し;
        private System.Windows.Forms.Label lb埋戻工の選択_名;
        private System.Windows.Forms.TextBox tx埋戻工の選択;
        private System.Windows.Forms.Label lb本管埋戻工の選択_名;
        private System.Windows.Forms.TextBox tx本管埋戻工の選択;
        private System.Windows.Forms.Label lb改良土運搬工の選択_名;
        private System.Windows.Forms.ComboBox cb改良土運搬工の選択;
        private System.Windows.Forms.CheckBox ck改良土運搬工の選択_小菅不可平和島使用;
        private System.Windows.Forms.Label lb発生土運搬工の選択_名;
        private System.Windows.Forms.ComboBox cb発生土運搬工の選択;
        private System.Windows.Forms.CheckBox ck発生土運搬工の選択_小菅不可平和島使用;
        private System.Windows.Forms.Label lb路床掘削_名;
        private System.Windows.Forms.TextBox tx路床掘削;
        private System.Windows.Forms.Label lb路盤砕石掘削_名;
        private System.Windows.Forms.TextBox tx路盤砕石掘削;
        private System.Windows.Forms.Label lb路盤遮断砂掘削_名;
        private System.Windows.Forms.TextBox tx路盤遮断砂掘削;
        private System.Windows.Forms.Label lb本管路床掘削_名;
        private System.Windows.Forms.TextBox tx本管路床掘削;
        private System.Windows.Forms.Label lb舗装版破砕工_仮復旧CODE_ます補修工取付管補修_名;
        private System.Windows.Forms.ComboBox cb舗装版破砕工_仮復旧CODE_ます補修工取付管補修;
        private System.Windows.Forms.CheckBox ck舗装版破砕工_仮復旧_ます補修工取付管補修_補助工法;
        private System.Windows.Forms.Label lb舗装版破砕工_仮復旧CODE_本管補修工_名;
        private System.Windows.Forms.ComboBox cb舗装版破砕工_仮復旧CODE_本管補修工;
        private System.Windows.Forms.CheckBox ck舗装版破砕工_仮復旧_本管補修工_補助工法;
        private System.Windows.Forms.Label lb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査_名;
        private System.Windows.Forms.ComboBox cb舗装版破砕工_仮復旧CODE_人孔補修開削_陥没空洞調査;
        private System.Windows.Forms.CheckBox ck舗装版破砕工_仮復旧_人孔補修開削_陥没空洞調査_補助工法;
        private System.Windows.Forms.Label lb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械_名;
        private System.Windows.Forms.ComboBox cb舗装版破砕工_仮復旧CODE_ます上部補修_人孔補修機械;
        private System.Windows.Forms.Label lb舗装版破砕工_本復旧CODE_名;
        private System.Windows.Forms.ComboBox cb舗装版破砕工_本復旧CODE;
        private System.Windows.Forms.CheckBox ck舗装版破砕工_本復旧_補助工法;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btキャンセル;
        private System.Windows.Forms.Button bt初期化;
        private System.Windows.Forms.Button btデフォルト登録;
        private System.Windows.Forms.Button bt扉印刷;
        private System.Windows.Forms.Button bt選任届印刷;
        private System.Windows.Forms.Button bt写真帳印刷;
    }
}
