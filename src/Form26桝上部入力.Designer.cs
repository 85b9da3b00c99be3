namespace 精算システム_維持補修
{
    partial class Form26桝上部入力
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form26桝上部入力));
            this.tb桝上部 = new System.Windows.Forms.TabControl();
            this.bt終了 = new System.Windows.Forms.Button();
            this.bt集計 = new System.Windows.Forms.Button();
            this.bt計算書編集 = new System.Windows.Forms.Button();
            this.bt計算実行 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb桝上部
            // 
            this.tb桝上部.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb桝上部.Location = new System.Drawing.Point(12, 63);
            this.tb桝上部.Name = "tb桝上部";
            this.tb桝上部.SelectedIndex = 0;
            this.tb桝上部.Size = new System.Drawing.Size(1438, 745);
            this.tb桝上部.TabIndex = 159;
            // 
            // bt終了
            // 
            this.bt終了.Location = new System.Drawing.Point(1362, 32);
            this.bt終了.Name = "bt終了";
            this.bt終了.Size = new System.Drawing.Size(88, 23);
            this.bt終了.TabIndex = 163;
            this.bt終了.Text = "終了";
            this.bt終了.UseVisualStyleBackColor = true;
            this.bt終了.Click += new System.EventHandler(this.bt終了_Click);
            // 
            // bt集計
            // 
            this.bt集計.Location = new System.Drawing.Point(1268, 32);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new System.Drawing.Size(88, 23);
            this.bt集計.TabIndex = 162;
            this.bt集計.Text = "集計";
            this.bt集計.UseVisualStyleBackColor = true;
            this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
            // 
            // bt計算書編集
            // 
            this.bt計算書編集.Location = new System.Drawing.Point(1174, 32);
            this.bt計算書編集.Name = "bt計算書編集";
            this.bt計算書編集.Size = new System.Drawing.Size(88, 23);
            this.bt計算書編集.TabIndex = 161;
            this.bt計算書編集.Text = "計算書編集";
            this.bt計算書編集.UseVisualStyleBackColor = true;
            this.bt計算書編集.Click += new System.EventHandler(this.bt計算書編集_Click);
            // 
            // bt計算実行
            // 
            this.bt計算実行.Location = new System.Drawing.Point(1080, 32);
            this.bt計算実行.Name = "bt計算実行";
            this.bt計算実行.Size = new System.Drawing.Size(88, 23);
            this.bt計算実行.TabIndex = 160;
            this.bt計算実行.Text = "計算実行";
            this.bt計算実行.UseVisualStyleBackColor = true;
            this.bt計算実行.Click += new System.EventHandler(this.bt計算実行_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem,
            this.保存ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1469, 24);
            this.menuStrip1.TabIndex = 164;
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
            // Form26桝上部入力
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1469, 820);
            this.Controls.Add(this.bt終了);
            this.Controls.Add(this.bt集計);
            this.Controls.Add(this.bt計算書編集);
            this.Controls.Add(this.bt計算実行);
            this.Controls.Add(this.tb桝上部);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form26桝上部入力";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桝上部入力";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.桝上部入力_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tb桝上部;
        private System.Windows.Forms.Button bt終了;
        private System.Windows.Forms.Button bt集計;
        private System.Windows.Forms.Button bt計算書編集;
        private System.Windows.Forms.Button bt計算実行;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
    }
}
