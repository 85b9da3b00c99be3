namespace 精算システム_維持補修
{
    partial class Form18舗装集計計算実行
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form18舗装集計計算実行));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt集計 = new System.Windows.Forms.Button();
            this.bt編集終了 = new System.Windows.Forms.Button();
            this.tbメイン = new System.Windows.Forms.TabControl();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem,
            this.保存ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(2014, 24);
            this.menuStrip1.TabIndex = 73;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // bt集計
            // 
            this.bt集計.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt集計.Location = new System.Drawing.Point(1773, 36);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new System.Drawing.Size(100, 23);
            this.bt集計.TabIndex = 76;
            this.bt集計.Text = "集計";
            this.bt集計.UseVisualStyleBackColor = true;
            this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
            // 
            // bt編集終了
            // 
            this.bt編集終了.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt編集終了.Location = new System.Drawing.Point(1902, 36);
            this.bt編集終了.Name = "bt編集終了";
            this.bt編集終了.Size = new System.Drawing.Size(100, 23);
            this.bt編集終了.TabIndex = 75;
            this.bt編集終了.Text = "編集終了";
            this.bt編集終了.UseVisualStyleBackColor = true;
            this.bt編集終了.Click += new System.EventHandler(this.bt編集終了_Click);
            // 
            // tbメイン
            // 
            this.tbメイン.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbメイン.Location = new System.Drawing.Point(12, 75);
            this.tbメイン.Name = "tbメイン";
            this.tbメイン.SelectedIndex = 0;
            this.tbメイン.Size = new System.Drawing.Size(1990, 942);
            this.tbメイン.TabIndex = 74;
            // 
            // Form18舗装集計計算実行
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2014, 1073);
            this.Controls.Add(this.bt集計);
            this.Controls.Add(this.bt編集終了);
            this.Controls.Add(this.tbメイン);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form18舗装集計計算実行";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "舗装集計計算実行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form18舗装集計計算実行_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        protected System.Windows.Forms.Button bt集計;
        protected System.Windows.Forms.Button bt編集終了;
        private System.Windows.Forms.TabControl tbメイン;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
    }
}
