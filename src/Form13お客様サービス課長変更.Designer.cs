namespace 精算システム_維持補修
{
    partial class Form13お客様サービス課長変更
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(精算システム_維持補修.Form13お客様サービス課長変更));
			this.btキャンセル = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.txお客様サービス課長名 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btキャンセル
			// 
			this.btキャンセル.Location = new System.Drawing.Point(388, 41);
			this.btキャンセル.Name = "btキャンセル";
			this.btキャンセル.Size = new System.Drawing.Size(88, 23);
			this.btキャンセル.TabIndex = 38;
			this.btキャンセル.Text = "キャンセル";
			this.btキャンセル.UseVisualStyleBackColor = true;
			this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(388, 12);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(88, 23);
			this.btOK.TabIndex = 37;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// txお客様サービス課長名
			// 
			this.txお客様サービス課長名.Location = new System.Drawing.Point(7, 28);
			this.txお客様サービス課長名.Name = "txお客様サービス課長名";
			this.txお客様サービス課長名.Size = new System.Drawing.Size(375, 19);
			this.txお客様サービス課長名.TabIndex = 36;
			// 
			// Form13お客様サービス課長変更
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(498, 79);
			this.Controls.Add(this.btキャンセル);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.txお客様サービス課長名);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form13お客様サービス課長変更";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "お客様サービス課長変更";
			this.Load += new System.EventHandler(this.Form13お客様サービス課長変更_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btキャンセル;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.TextBox txお客様サービス課長名;
    }
}
