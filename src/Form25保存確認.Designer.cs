namespace 精算システム_維持補修
{
    partial class Form25保存確認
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
			this.lbメッセージ = new System.Windows.Forms.Label();
			this.bt新規保存 = new System.Windows.Forms.Button();
			this.bt上書き保存 = new System.Windows.Forms.Button();
			this.bt保存せずに閉じる = new System.Windows.Forms.Button();
			this.btキャンセル = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbメッセージ
			// 
			this.lbメッセージ.AutoSize = true;
			this.lbメッセージ.Location = new System.Drawing.Point(12, 15);
			this.lbメッセージ.Name = "lbメッセージ";
			this.lbメッセージ.Size = new System.Drawing.Size(180, 12);
			this.lbメッセージ.TabIndex = 0;
			this.lbメッセージ.Text = "工事データを保存しますか？";
			// 
			// bt新規保存
			// 
			this.bt新規保存.Location = new System.Drawing.Point(12, 42);
			this.bt新規保存.Name = "bt新規保存";
			this.bt新規保存.Size = new System.Drawing.Size(110, 23);
			this.bt新規保存.TabIndex = 1;
			this.bt新規保存.Text = "新規保存";
			this.bt新規保存.UseVisualStyleBackColor = true;
			this.bt新規保存.Click += new System.EventHandler(this.bt新規保存_Click);
			// 
			// bt上書き保存
			// 
			this.bt上書き保存.Location = new System.Drawing.Point(128, 42);
			this.bt上書き保存.Name = "bt上書き保存";
			this.bt上書き保存.Size = new System.Drawing.Size(110, 23);
			this.bt上書き保存.TabIndex = 2;
			this.bt上書き保存.Text = "上書き保存";
			this.bt上書き保存.UseVisualStyleBackColor = true;
			this.bt上書き保存.Click += new System.EventHandler(this.bt上書き保存_Click);
			// 
			// bt保存せずに閉じる
			// 
			this.bt保存せずに閉じる.Location = new System.Drawing.Point(244, 42);
			this.bt保存せずに閉じる.Name = "bt保存せずに閉じる";
			this.bt保存せずに閉じる.Size = new System.Drawing.Size(110, 23);
			this.bt保存せずに閉じる.TabIndex = 3;
			this.bt保存せずに閉じる.Text = "保存せずに閉じる";
			this.bt保存せずに閉じる.UseVisualStyleBackColor = true;
			this.bt保存せずに閉じる.Click += new System.EventHandler(this.bt保存せずに閉じる_Click);
			// 
			// btキャンセル
			// 
			this.btキャンセル.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btキャンセル.Location = new System.Drawing.Point(360, 42);
			this.btキャンセル.Name = "btキャンセル";
			this.btキャンセル.Size = new System.Drawing.Size(88, 23);
			this.btキャンセル.TabIndex = 4;
			this.btキャンセル.Text = "キャンセル";
			this.btキャンセル.UseVisualStyleBackColor = true;
			this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
			// 
			// Form25保存確認
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btキャンセル;
			this.ClientSize = new System.Drawing.Size(460, 79);
			this.Controls.Add(this.lbメッセージ);
			this.Controls.Add(this.bt新規保存);
			this.Controls.Add(this.bt上書き保存);
			this.Controls.Add(this.bt保存せずに閉じる);
			this.Controls.Add(this.btキャンセル);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form25保存確認";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "保存";
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lbメッセージ;
        private System.Windows.Forms.Button bt新規保存;
        private System.Windows.Forms.Button bt上書き保存;
        private System.Windows.Forms.Button bt保存せずに閉じる;
        private System.Windows.Forms.Button btキャンセル;
    }
}
