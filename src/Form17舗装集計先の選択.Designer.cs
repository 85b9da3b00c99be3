namespace 精算システム_維持補修
{
    partial class Form17舗装集計先の選択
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
            this.lb断面 = new System.Windows.Forms.Label();
            this.lv断面 = new System.Windows.Forms.ListView();
            this.ch断面 = new System.Windows.Forms.ColumnHeader();
            this.ch路面状況 = new System.Windows.Forms.ColumnHeader();
            this.ch復旧タイプ = new System.Windows.Forms.ColumnHeader();
            this.ch舗装構成 = new System.Windows.Forms.ColumnHeader();
            this.ch舗装集計先 = new System.Windows.Forms.ColumnHeader();
            this.lb舗装集計 = new System.Windows.Forms.Label();
            this.lv舗装集計 = new System.Windows.Forms.ListView();
            this.chタイトル = new System.Windows.Forms.ColumnHeader();
            this.bt新規追加 = new System.Windows.Forms.Button();
            this.bt既存に追加 = new System.Windows.Forms.Button();
            this.bt上書き = new System.Windows.Forms.Button();
            this.bt閉じる = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb断面
            // 
            this.lb断面.AutoSize = true;
            this.lb断面.Location = new System.Drawing.Point(12, 9);
            this.lb断面.Name = "lb断面";
            this.lb断面.Size = new System.Drawing.Size(29, 12);
            this.lb断面.TabIndex = 0;
            this.lb断面.Text = "断面";
            // 
            // lv断面
            // 
            this.lv断面.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch断面,
            this.ch路面状況,
            this.ch復旧タイプ,
            this.ch舗装構成,
            this.ch舗装集計先});
            this.lv断面.FullRowSelect = true;
            this.lv断面.GridLines = true;
            this.lv断面.HideSelection = false;
            this.lv断面.Location = new System.Drawing.Point(12, 24);
            this.lv断面.Name = "lv断面";
            this.lv断面.Size = new System.Drawing.Size(760, 220);
            this.lv断面.TabIndex = 1;
            this.lv断面.UseCompatibleStateImageBehavior = false;
            this.lv断面.View = System.Windows.Forms.View.Details;
            // 
            // ch断面
            // 
            this.ch断面.Text = "断面";
            this.ch断面.Width = 100;
            // 
            // ch路面状況
            // 
            this.ch路面状況.Text = "路面状況";
            this.ch路面状況.Width = 110;
            // 
            // ch復旧タイプ
            // 
            this.ch復旧タイプ.Text = "復旧タイプ";
            this.ch復旧タイプ.Width = 150;
            // 
            // ch舗装構成
            // 
            this.ch舗装構成.Text = "舗装構成";
            this.ch舗装構成.Width = 220;
            // 
            // ch舗装集計先
            // 
            this.ch舗装集計先.Text = "舗装集計";
            this.ch舗装集計先.Width = 160;
            // 
            // lb舗装集計
            // 
            this.lb舗装集計.AutoSize = true;
            this.lb舗装集計.Location = new System.Drawing.Point(12, 253);
            this.lb舗装集計.Name = "lb舗装集計";
            this.lb舗装集計.Size = new System.Drawing.Size(53, 12);
            this.lb舗装集計.TabIndex = 2;
            this.lb舗装集計.Text = "舗装集計";
            // 
            // lv舗装集計
            // 
            this.lv舗装集計.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chタイトル});
            this.lv舗装集計.FullRowSelect = true;
            this.lv舗装集計.GridLines = true;
            this.lv舗装集計.HideSelection = false;
            this.lv舗装集計.Location = new System.Drawing.Point(12, 268);
            this.lv舗装集計.MultiSelect = false;
            this.lv舗装集計.Name = "lv舗装集計";
            this.lv舗装集計.Size = new System.Drawing.Size(560, 130);
            this.lv舗装集計.TabIndex = 3;
            this.lv舗装集計.UseCompatibleStateImageBehavior = false;
            this.lv舗装集計.View = System.Windows.Forms.View.Details;
            this.lv舗装集計.SelectedIndexChanged += new System.EventHandler(this.lv舗装集計_SelectedIndexChanged);
            // 
            // chタイトル
            // 
            this.chタイトル.Text = "タイトル";
            this.chタイトル.Width = 530;
            // 
            // bt新規追加
            // 
            this.bt新規追加.Location = new System.Drawing.Point(592, 268);
            this.bt新規追加.Name = "bt新規追加";
            this.bt新規追加.Size = new System.Drawing.Size(180, 27);
            this.bt新規追加.TabIndex = 4;
            this.bt新規追加.Text = "新規追加";
            this.bt新規追加.UseVisualStyleBackColor = true;
            this.bt新規追加.Click += new System.EventHandler(this.bt新規追加_Click);
            // 
            // bt既存に追加
            // 
            this.bt既存に追加.Enabled = false;
            this.bt既存に追加.Location = new System.Drawing.Point(592, 301);
            this.bt既存に追加.Name = "bt既存に追加";
            this.bt既存に追加.Size = new System.Drawing.Size(180, 27);
            this.bt既存に追加.TabIndex = 5;
            this.bt既存に追加.Text = "選択した舗装集計に追加";
            this.bt既存に追加.UseVisualStyleBackColor = true;
            this.bt既存に追加.Click += new System.EventHandler(this.bt既存に追加_Click);
            // 
            // bt上書き
            // 
            this.bt上書き.Location = new System.Drawing.Point(592, 334);
            this.bt上書き.Name = "bt上書き";
            this.bt上書き.Size = new System.Drawing.Size(180, 27);
            this.bt上書き.TabIndex = 6;
            this.bt上書き.Text = "上書き";
            this.bt上書き.UseVisualStyleBackColor = true;
            this.bt上書き.Click += new System.EventHandler(this.bt上書き_Click);
            // 
            // bt閉じる
            // 
            this.bt閉じる.Location = new System.Drawing.Point(592, 371);
            this.bt閉じる.Name = "bt閉じる";
            this.bt閉じる.Size = new System.Drawing.Size(180, 27);
            this.bt閉じる.TabIndex = 7;
            this.bt閉じる.Text = "閉じる";
            this.bt閉じる.UseVisualStyleBackColor = true;
            this.bt閉じる.Click += new System.EventHandler(this.bt閉じる_Click);
            // 
            // Form17舗装集計先の選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 410);
            this.Controls.Add(this.lb断面);
            this.Controls.Add(this.lv断面);
            this.Controls.Add(this.lb舗装集計);
            this.Controls.Add(this.lv舗装集計);
            this.Controls.Add(this.bt新規追加);
            this.Controls.Add(this.bt既存に追加);
            this.Controls.Add(this.bt上書き);
            this.Controls.Add(this.bt閉じる);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form17舗装集計先の選択";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "舗装集計先の選択";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lb断面;
        private System.Windows.Forms.ListView lv断面;
        private System.Windows.Forms.ColumnHeader ch断面;
        private System.Windows.Forms.ColumnHeader ch路面状況;
        private System.Windows.Forms.ColumnHeader ch復旧タイプ;
        private System.Windows.Forms.ColumnHeader ch舗装構成;
        private System.Windows.Forms.ColumnHeader ch舗装集計先;
        private System.Windows.Forms.Label lb舗装集計;
        private System.Windows.Forms.ListView lv舗装集計;
        private System.Windows.Forms.ColumnHeader chタイトル;
        private System.Windows.Forms.Button bt新規追加;
        private System.Windows.Forms.Button bt既存に追加;
        private System.Windows.Forms.Button bt上書き;
        private System.Windows.Forms.Button bt閉じる;
    }
}
