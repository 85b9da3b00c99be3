namespace 精算システム_維持補修
{
    partial class Form維補計算パターンの追加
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
			this.lbパターン = new System.Windows.Forms.ListBox();
			this.lbタイトル = new System.Windows.Forms.Label();
			this.txタイトル = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btキャンセル = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbパターン
			// 
			this.lbパターン.FormattingEnabled = true;
			this.lbパターン.ItemHeight = 12;
			this.lbパターン.Location = new System.Drawing.Point(12, 12);
			this.lbパターン.Name = "lbパターン";
			this.lbパターン.Size = new System.Drawing.Size(370, 88);
			this.lbパターン.TabIndex = 0;
			this.lbパターン.SelectedIndexChanged += new System.EventHandler(this.lbパターン_SelectedIndexChanged);
			// 
			// lbタイトル
			// 
			this.lbタイトル.AutoSize = true;
			this.lbタイトル.Location = new System.Drawing.Point(12, 113);
			this.lbタイトル.Name = "lbタイトル";
			this.lbタイトル.Size = new System.Drawing.Size(41, 12);
			this.lbタイトル.TabIndex = 1;
			this.lbタイトル.Text = "タイトル";
			// 
			// txタイトル
			// 
			this.txタイトル.Location = new System.Drawing.Point(70, 110);
			this.txタイトル.Name = "txタイトル";
			this.txタイトル.Size = new System.Drawing.Size(312, 19);
			this.txタイトル.TabIndex = 2;
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(388, 12);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(88, 23);
			this.btOK.TabIndex = 3;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btキャンセル
			// 
			this.btキャンセル.Location = new System.Drawing.Point(388, 41);
			this.btキャンセル.Name = "btキャンセル";
			this.btキャンセル.Size = new System.Drawing.Size(88, 23);
			this.btキャンセル.TabIndex = 4;
			this.btキャンセル.Text = "キャンセル";
			this.btキャンセル.UseVisualStyleBackColor = true;
			this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
			// 
			// Form維補計算パターンの追加
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(488, 141);
			this.Controls.Add(this.lbパターン);
			this.Controls.Add(this.lbタイトル);
			this.Controls.Add(this.txタイトル);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btキャンセル);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form維補計算パターンの追加";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "維持補修計算パターンの追加";
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ListBox lbパターン;
        private System.Windows.Forms.Label lbタイトル;
        private System.Windows.Forms.TextBox txタイトル;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btキャンセル;
    }
}
