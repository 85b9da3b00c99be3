namespace 精算システム_維持補修
{
    partial class Form16単価の選択
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form16単価の選択));
            this.btキャンセル = new System.Windows.Forms.Button();
            this.bt選択OK = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(586, 41);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(100, 23);
            this.btキャンセル.TabIndex = 69;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // bt選択OK
            // 
            this.bt選択OK.Location = new System.Drawing.Point(586, 12);
            this.bt選択OK.Name = "bt選択OK";
            this.bt選択OK.Size = new System.Drawing.Size(100, 23);
            this.bt選択OK.TabIndex = 68;
            this.bt選択OK.Text = "選択OK";
            this.bt選択OK.UseVisualStyleBackColor = true;
            this.bt選択OK.Click += new System.EventHandler(this.bt選択OK_Click);
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(545, 661);
            this.treeView1.TabIndex = 67;
            // 
            // Form16単価の選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 694);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.bt選択OK);
            this.Controls.Add(this.treeView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form16単価の選択";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "単価の選択";
            this.Load += new System.EventHandler(this.Form16単価の選択_Load);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Button btキャンセル;
        protected System.Windows.Forms.Button bt選択OK;
        private System.Windows.Forms.TreeView treeView1;
    }
}
