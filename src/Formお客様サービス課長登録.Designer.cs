namespace 精算システム_維持補修
{
    partial class Formお客様サービス課長登録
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
			this.lvお客様サービス課長 = new System.Windows.Forms.ListView();
			this.ch下水道事務所 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.chお客様サービス課長 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.bt変更 = new System.Windows.Forms.Button();
			this.bt閉じる = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvお客様サービス課長
			// 
			this.lvお客様サービス課長.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch下水道事務所,
            this.chお客様サービス課長});
			this.lvお客様サービス課長.FullRowSelect = true;
			this.lvお客様サービス課長.HideSelection = false;
			this.lvお客様サービス課長.Location = new System.Drawing.Point(12, 12);
			this.lvお客様サービス課長.MultiSelect = false;
			this.lvお客様サービス課長.Name = "lvお客様サービス課長";
			this.lvお客様サービス課長.Size = new System.Drawing.Size(370, 220);
			this.lvお客様サービス課長.TabIndex = 0;
			this.lvお客様サービス課長.UseCompatibleStateImageBehavior = false;
			this.lvお客様サービス課長.View = System.Windows.Forms.View.Details;
			this.lvお客様サービス課長.DoubleClick += new System.EventHandler(this.bt変更_Click);
			// 
			// ch下水道事務所
			// 
			this.ch下水道事務所.Text = "下水道事務所";
			this.ch下水道事務所.Width = 150;
			// 
			// chお客様サービス課長
			// 
			this.chお客様サービス課長.Text = "お客さまサービス課長";
			this.chお客様サービス課長.Width = 200;
			// 
			// bt変更
			// 
			this.bt変更.Location = new System.Drawing.Point(388, 12);
			this.bt変更.Name = "bt変更";
			this.bt変更.Size = new System.Drawing.Size(88, 23);
			this.bt変更.TabIndex = 1;
			this.bt変更.Text = "変更";
			this.bt変更.UseVisualStyleBackColor = true;
			this.bt変更.Click += new System.EventHandler(this.bt変更_Click);
			// 
			// bt閉じる
			// 
			this.bt閉じる.Location = new System.Drawing.Point(388, 41);
			this.bt閉じる.Name = "bt閉じる";
			this.bt閉じる.Size = new System.Drawing.Size(88, 23);
			this.bt閉じる.TabIndex = 2;
			this.bt閉じる.Text = "閉じる";
			this.bt閉じる.UseVisualStyleBackColor = true;
			this.bt閉じる.Click += new System.EventHandler(this.bt閉じる_Click);
			// 
			// Formお客様サービス課長登録
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(488, 244);
			this.Controls.Add(this.lvお客様サービス課長);
			this.Controls.Add(this.bt変更);
			this.Controls.Add(this.bt閉じる);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Formお客様サービス課長登録";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "下水道事務所のお客さまサービス課長";
			this.Load += new System.EventHandler(this.Formお客様サービス課長登録_Load);
			this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListView lvお客様サービス課長;
        private System.Windows.Forms.ColumnHeader ch下水道事務所;
        private System.Windows.Forms.ColumnHeader chお客様サービス課長;
        private System.Windows.Forms.Button bt変更;
        private System.Windows.Forms.Button bt閉じる;
    }
}
