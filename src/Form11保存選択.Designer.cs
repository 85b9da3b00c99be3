namespace 精算システム_維持補修
{
    partial class Form11保存選択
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
			this.lb保存先タイトル = new System.Windows.Forms.Label();
			this.lb保存先 = new System.Windows.Forms.Label();
			this.lb工事名 = new System.Windows.Forms.Label();
			this.tx保存先フォルダ名 = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btキャンセル = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lb保存先タイトル
			// 
			this.lb保存先タイトル.AutoSize = true;
			this.lb保存先タイトル.Location = new System.Drawing.Point(12, 15);
			this.lb保存先タイトル.Name = "lb保存先タイトル";
			this.lb保存先タイトル.Size = new System.Drawing.Size(41, 12);
			this.lb保存先タイトル.TabIndex = 0;
			this.lb保存先タイトル.Text = "保存先";
			// 
			// lb保存先
			// 
			this.lb保存先.AutoSize = true;
			this.lb保存先.Location = new System.Drawing.Point(70, 15);
			this.lb保存先.Name = "lb保存先";
			this.lb保存先.Size = new System.Drawing.Size(0, 12);
			this.lb保存先.TabIndex = 1;
			// 
			// lb工事名
			// 
			this.lb工事名.AutoSize = true;
			this.lb工事名.Location = new System.Drawing.Point(12, 45);
			this.lb工事名.Name = "lb工事名";
			this.lb工事名.Size = new System.Drawing.Size(41, 12);
			this.lb工事名.TabIndex = 2;
			this.lb工事名.Text = "工事名";
			// 
			// tx保存先フォルダ名
			// 
			this.tx保存先フォルダ名.Location = new System.Drawing.Point(70, 42);
			this.tx保存先フォルダ名.Name = "tx保存先フォルダ名";
			this.tx保存先フォルダ名.Size = new System.Drawing.Size(312, 19);
			this.tx保存先フォルダ名.TabIndex = 3;
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(388, 12);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(88, 23);
			this.btOK.TabIndex = 4;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btキャンセル
			// 
			this.btキャンセル.Location = new System.Drawing.Point(388, 41);
			this.btキャンセル.Name = "btキャンセル";
			this.btキャンセル.Size = new System.Drawing.Size(88, 23);
			this.btキャンセル.TabIndex = 5;
			this.btキャンセル.Text = "キャンセル";
			this.btキャンセル.UseVisualStyleBackColor = true;
			this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
			// 
			// Form11保存選択
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(488, 79);
			this.Controls.Add(this.lb保存先タイトル);
			this.Controls.Add(this.lb保存先);
			this.Controls.Add(this.lb工事名);
			this.Controls.Add(this.tx保存先フォルダ名);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btキャンセル);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form11保存選択";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "保存";
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lb保存先タイトル;
        private System.Windows.Forms.Label lb保存先;
        private System.Windows.Forms.Label lb工事名;
        private System.Windows.Forms.TextBox tx保存先フォルダ名;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btキャンセル;
    }
}
