namespace 精算システム_維持補修
{
    partial class Form02入力画面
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
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.計算タイプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.計算タイプの追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.計算タイプの編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.パターン追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.工事情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.帳票出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.計算表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.集計表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.完了届内訳書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.図面配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.添付ファイル作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.マスタToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.登録されている舗装構成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.お客様サービス課長ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.挿入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cms入力 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tv入力 = new System.Windows.Forms.TreeView();
			this.lbバージョン = new System.Windows.Forms.Label();
			this.lb出張所 = new System.Windows.Forms.Label();
			this.lb期間 = new System.Windows.Forms.Label();
			this.bt入力 = new System.Windows.Forms.Button();
			this.menuStrip1.SuspendLayout();
			this.cms入力.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.計算タイプToolStripMenuItem,
            this.工事情報ToolStripMenuItem,
            this.帳票出力ToolStripMenuItem,
            this.マスタToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(684, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ファイルToolStripMenuItem
			// 
			this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成ToolStripMenuItem,
            this.開くToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.終了ToolStripMenuItem});
			this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
			this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// 新規作成ToolStripMenuItem
			// 
			this.新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
			this.新規作成ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.新規作成ToolStripMenuItem.Text = "新規作成";
			this.新規作成ToolStripMenuItem.Click += new System.EventHandler(this.新規作成ToolStripMenuItem_Click);
			// 
			// 開くToolStripMenuItem
			// 
			this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
			this.開くToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.開くToolStripMenuItem.Text = "開く";
			this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
			// 
			// 保存ToolStripMenuItem
			// 
			this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
			this.保存ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.保存ToolStripMenuItem.Text = "保存";
			this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
			// 
			// 終了ToolStripMenuItem
			// 
			this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
			this.終了ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.終了ToolStripMenuItem.Text = "終了";
			this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
			// 
			// 計算タイプToolStripMenuItem
			// 
			this.計算タイプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.計算タイプの追加ToolStripMenuItem,
            this.計算タイプの編集ToolStripMenuItem,
            this.パターン追加ToolStripMenuItem});
			this.計算タイプToolStripMenuItem.Name = "計算タイプToolStripMenuItem";
			this.計算タイプToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.計算タイプToolStripMenuItem.Text = "計算タイプ";
			// 
			// 計算タイプの追加ToolStripMenuItem
			// 
			this.計算タイプの追加ToolStripMenuItem.Name = "計算タイプの追加ToolStripMenuItem";
			this.計算タイプの追加ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.計算タイプの追加ToolStripMenuItem.Text = "計算タイプの追加";
			this.計算タイプの追加ToolStripMenuItem.Click += new System.EventHandler(this.計算タイプの追加ToolStripMenuItem_Click);
			// 
			// 計算タイプの編集ToolStripMenuItem
			// 
			this.計算タイプの編集ToolStripMenuItem.Name = "計算タイプの編集ToolStripMenuItem";
			this.計算タイプの編集ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.計算タイプの編集ToolStripMenuItem.Text = "計算タイプの編集";
			this.計算タイプの編集ToolStripMenuItem.Click += new System.EventHandler(this.計算タイプの編集ToolStripMenuItem_Click);
			// 
			// パターン追加ToolStripMenuItem
			// 
			this.パターン追加ToolStripMenuItem.Name = "パターン追加ToolStripMenuItem";
			this.パターン追加ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.パターン追加ToolStripMenuItem.Text = "維持補修計算パターンの追加";
			this.パターン追加ToolStripMenuItem.Click += new System.EventHandler(this.パターン追加ToolStripMenuItem_Click);
			// 
			// 工事情報ToolStripMenuItem
			// 
			this.工事情報ToolStripMenuItem.Name = "工事情報ToolStripMenuItem";
			this.工事情報ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.工事情報ToolStripMenuItem.Text = "工事情報";
			this.工事情報ToolStripMenuItem.Click += new System.EventHandler(this.工事情報ToolStripMenuItem_Click);
			// 
			// 帳票出力ToolStripMenuItem
			// 
			this.帳票出力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.計算表ToolStripMenuItem,
            this.集計表ToolStripMenuItem,
            this.完了届内訳書ToolStripMenuItem,
            this.図面配置ToolStripMenuItem,
            this.添付ファイル作成ToolStripMenuItem});
			this.帳票出力ToolStripMenuItem.Name = "帳票出力ToolStripMenuItem";
			this.帳票出力ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.帳票出力ToolStripMenuItem.Text = "帳票出力";
			// 
			// 計算表ToolStripMenuItem
			// 
			this.計算表ToolStripMenuItem.Name = "計算表ToolStripMenuItem";
			this.計算表ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.計算表ToolStripMenuItem.Text = "計算表";
			this.計算表ToolStripMenuItem.Click += new System.EventHandler(this.計算表ToolStripMenuItem_Click);
			// 
			// 集計表ToolStripMenuItem
			// 
			this.集計表ToolStripMenuItem.Name = "集計表ToolStripMenuItem";
			this.集計表ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.集計表ToolStripMenuItem.Text = "集計表";
			this.集計表ToolStripMenuItem.Click += new System.EventHandler(this.集計表ToolStripMenuItem_Click);
			// 
			// 完了届内訳書ToolStripMenuItem
			// 
			this.完了届内訳書ToolStripMenuItem.Name = "完了届内訳書ToolStripMenuItem";
			this.完了届内訳書ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.完了届内訳書ToolStripMenuItem.Text = "完了届・内訳書";
			this.完了届内訳書ToolStripMenuItem.Click += new System.EventHandler(this.完了届内訳書ToolStripMenuItem_Click);
			// 
			// 図面配置ToolStripMenuItem
			// 
			this.図面配置ToolStripMenuItem.Name = "図面配置ToolStripMenuItem";
			this.図面配置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.図面配置ToolStripMenuItem.Text = "図面配置";
			this.図面配置ToolStripMenuItem.Click += new System.EventHandler(this.図面配置ToolStripMenuItem_Click);
			// 
			// 添付ファイル作成ToolStripMenuItem
			// 
			this.添付ファイル作成ToolStripMenuItem.Name = "添付ファイル作成ToolStripMenuItem";
			this.添付ファイル作成ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.添付ファイル作成ToolStripMenuItem.Text = "添付ファイル作成";
			this.添付ファイル作成ToolStripMenuItem.Click += new System.EventHandler(this.添付ファイル作成ToolStripMenuItem_Click);
			// 
			// マスタToolStripMenuItem
			// 
			this.マスタToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.登録されている舗装構成ToolStripMenuItem,
            this.お客様サービス課長ToolStripMenuItem});
			this.マスタToolStripMenuItem.Name = "マスタToolStripMenuItem";
			this.マスタToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.マスタToolStripMenuItem.Text = "マスタ";
			// 
			// 登録されている舗装構成ToolStripMenuItem
			// 
			this.登録されている舗装構成ToolStripMenuItem.Name = "登録されている舗装構成ToolStripMenuItem";
			this.登録されている舗装構成ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.登録されている舗装構成ToolStripMenuItem.Text = "登録されている舗装構成";
			this.登録されている舗装構成ToolStripMenuItem.Click += new System.EventHandler(this.登録されている舗装構成ToolStripMenuItem_Click);
			// 
			// お客様サービス課長ToolStripMenuItem
			// 
			this.お客様サービス課長ToolStripMenuItem.Name = "お客様サービス課長ToolStripMenuItem";
			this.お客様サービス課長ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.お客様サービス課長ToolStripMenuItem.Text = "お客さまサービス課長";
			this.お客様サービス課長ToolStripMenuItem.Click += new System.EventHandler(this.お客様サービス課長ToolStripMenuItem_Click);
			// 
			// コピーToolStripMenuItem
			// 
			this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
			this.コピーToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.コピーToolStripMenuItem.Text = "コピー";
			this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
			// 
			// 削除ToolStripMenuItem
			// 
			this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
			this.削除ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.削除ToolStripMenuItem.Text = "削除";
			this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
			// 
			// 挿入ToolStripMenuItem
			// 
			this.挿入ToolStripMenuItem.Name = "挿入ToolStripMenuItem";
			this.挿入ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.挿入ToolStripMenuItem.Text = "挿入";
			this.挿入ToolStripMenuItem.Click += new System.EventHandler(this.挿入ToolStripMenuItem_Click);
			// 
			// 追加ToolStripMenuItem
			// 
			this.追加ToolStripMenuItem.Name = "追加ToolStripMenuItem";
			this.追加ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.追加ToolStripMenuItem.Text = "追加";
			this.追加ToolStripMenuItem.Click += new System.EventHandler(this.追加ToolStripMenuItem_Click);
			// 
			// cms入力
			// 
			this.cms入力.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.コピーToolStripMenuItem,
            this.削除ToolStripMenuItem,
            this.挿入ToolStripMenuItem,
            this.追加ToolStripMenuItem});
			this.cms入力.Name = "cms入力";
			this.cms入力.Size = new System.Drawing.Size(181, 92);
			// 
			// tv入力
			// 
			this.tv入力.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tv入力.ContextMenuStrip = this.cms入力;
			this.tv入力.HideSelection = false;
			this.tv入力.Location = new System.Drawing.Point(12, 84);
			this.tv入力.Name = "tv入力";
			this.tv入力.Size = new System.Drawing.Size(660, 435);
			this.tv入力.TabIndex = 4;
			this.tv入力.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv入力_NodeMouseClick);
			this.tv入力.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv入力_NodeMouseDoubleClick);
			// 
			// lbバージョン
			// 
			this.lbバージョン.AutoSize = true;
			this.lbバージョン.Location = new System.Drawing.Point(12, 32);
			this.lbバージョン.Name = "lbバージョン";
			this.lbバージョン.Size = new System.Drawing.Size(0, 12);
			this.lbバージョン.TabIndex = 1;
			// 
			// lb出張所
			// 
			this.lb出張所.AutoSize = true;
			this.lb出張所.Location = new System.Drawing.Point(12, 50);
			this.lb出張所.Name = "lb出張所";
			this.lb出張所.Size = new System.Drawing.Size(0, 12);
			this.lb出張所.TabIndex = 2;
			// 
			// lb期間
			// 
			this.lb期間.AutoSize = true;
			this.lb期間.Location = new System.Drawing.Point(12, 66);
			this.lb期間.Name = "lb期間";
			this.lb期間.Size = new System.Drawing.Size(0, 12);
			this.lb期間.TabIndex = 3;
			// 
			// bt入力
			// 
			this.bt入力.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt入力.Location = new System.Drawing.Point(584, 55);
			this.bt入力.Name = "bt入力";
			this.bt入力.Size = new System.Drawing.Size(88, 23);
			this.bt入力.TabIndex = 5;
			this.bt入力.Text = "入力";
			this.bt入力.UseVisualStyleBackColor = true;
			this.bt入力.Click += new System.EventHandler(this.bt入力_Click);
			// 
			// Form02入力画面
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 531);
			this.Controls.Add(this.lbバージョン);
			this.Controls.Add(this.lb出張所);
			this.Controls.Add(this.lb期間);
			this.Controls.Add(this.bt入力);
			this.Controls.Add(this.tv入力);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form02入力画面";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "維持補修精算システム";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form02入力画面_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.cms入力.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 計算タイプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 計算タイプの追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 計算タイプの編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem パターン追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工事情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帳票出力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 計算表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 集計表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 完了届内訳書ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 図面配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添付ファイル作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem マスタToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 登録されている舗装構成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem お客様サービス課長ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 挿入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 追加ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cms入力;
        private System.Windows.Forms.TreeView tv入力;
        private System.Windows.Forms.Label lbバージョン;
        private System.Windows.Forms.Label lb出張所;
        private System.Windows.Forms.Label lb期間;
        private System.Windows.Forms.Button bt入力;
    }
}
