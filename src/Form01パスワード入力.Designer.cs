namespace 精算システム_維持補修
{
    partial class Form01パスワード入力
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form01パスワード入力));
            this.btキャンセル = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.txパスワード = new System.Windows.Forms.TextBox();
            this.lbパスワード = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(306, 69);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(75, 23);
            this.btキャンセル.TabIndex = 7;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(306, 37);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // txパスワード
            // 
            this.txパスワード.Location = new System.Drawing.Point(27, 68);
            this.txパスワード.Name = "txパスワード";
            this.txパスワード.Size = new System.Drawing.Size(150, 19);
            this.txパスワード.TabIndex = 5;
            this.txパスワード.UseSystemPasswordChar = true;
            this.txパスワード.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txパスワード_KeyDown);
            // 
            // lbパスワード
            // 
            this.lbパスワード.AutoSize = true;
            this.lbパスワード.Location = new System.Drawing.Point(24, 37);
            this.lbパスワード.Name = "lbパスワード";
            this.lbパスワード.Size = new System.Drawing.Size(141, 12);
            this.lbパスワード.TabIndex = 4;
            this.lbパスワード.Text = "パスワードを入力して下さい。";
            // 
            // Form01パスワード入力
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 112);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txパスワード);
            this.Controls.Add(this.lbパスワード);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form01パスワード入力";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パスワード入力";
            this.Load += new System.EventHandler(this.Form01パスワード入力_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btキャンセル;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.TextBox txパスワード;
        private System.Windows.Forms.Label lbパスワード;
    }
}
