namespace 精算システム_維持補修
{
    partial class Form14計算実行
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form14計算実行));
            this.tbメイン = new System.Windows.Forms.TabControl();
            this.tp桝補修工 = new System.Windows.Forms.TabPage();
            this.tb桝 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.材料追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全単価から追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.材料削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tp取付管補修工 = new System.Windows.Forms.TabPage();
            this.tb取付管 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tp本管補修工 = new System.Windows.Forms.TabPage();
            this.tb本管 = new System.Windows.Forms.TabControl();
            this.tabpage = new System.Windows.Forms.TabPage();
            this.tp復旧 = new System.Windows.Forms.TabPage();
            this.tb復旧 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.bt本復旧計算 = new System.Windows.Forms.Button();
            this.bt編集終了 = new System.Windows.Forms.Button();
            this.bt集計 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbメイン.SuspendLayout();
            this.tp桝補修工.SuspendLayout();
            this.tb桝.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tp取付管補修工.SuspendLayout();
            this.tb取付管.SuspendLayout();
            this.tp本管補修工.SuspendLayout();
            this.tb本管.SuspendLayout();
            this.tp復旧.SuspendLayout();
            this.tb復旧.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbメイン
            // 
            this.tbメイン.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbメイン.Controls.Add(this.tp桝補修工);
            this.tbメイン.Controls.Add(this.tp取付管補修工);
            this.tbメイン.Controls.Add(this.tp本管補修工);
            this.tbメイン.Controls.Add(this.tp復旧);
            this.tbメイン.Location = new System.Drawing.Point(12, 62);
            this.tbメイン.Name = "tbメイン";
            this.tbメイン.SelectedIndex = 0;
            this.tbメイン.Size = new System.Drawing.Size(2028, 908);
            this.tbメイン.TabIndex = 0;
            // 
            // tp桝補修工
            // 
            this.tp桝補修工.Controls.Add(this.tb桝);
            this.tp桝補修工.Location = new System.Drawing.Point(4, 22);
            this.tp桝補修工.Name = "tp桝補修工";
            this.tp桝補修工.Padding = new System.Windows.Forms.Padding(3);
            this.tp桝補修工.Size = new System.Drawing.Size(2020, 882);
            this.tp桝補修工.TabIndex = 0;
            this.tp桝補修工.Text = "桝補修工";
            this.tp桝補修工.UseVisualStyleBackColor = true;
            // 
            // tb桝
            // 
            this.tb桝.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb桝.Controls.Add(this.tabPage3);
            this.tb桝.Location = new System.Drawing.Point(6, 6);
            this.tb桝.Name = "tb桝";
            this.tb桝.SelectedIndex = 0;
            this.tb桝.Size = new System.Drawing.Size(2008, 870);
            this.tb桝.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(2000, 844);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "桝全体";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.材料追加ToolStripMenuItem,
            this.全単価から追加ToolStripMenuItem,
            this.toolStripSeparator1,
            this.材料削除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 76);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 材料追加ToolStripMenuItem
            // 
            this.材料追加ToolStripMenuItem.Name = "材料追加ToolStripMenuItem";
            this.材料追加ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.材料追加ToolStripMenuItem.Text = "材料追加";
            this.材料追加ToolStripMenuItem.Click += new System.EventHandler(this.材料追加ToolStripMenuItem_Click);
            // 
            // 全単価から追加ToolStripMenuItem
            // 
            this.全単価から追加ToolStripMenuItem.Name = "全単価から追加ToolStripMenuItem";
            this.全単価から追加ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.全単価から追加ToolStripMenuItem.Text = "全単価から追加";
            this.全単価から追加ToolStripMenuItem.Click += new System.EventHandler(this.全単価から追加ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // 材料削除ToolStripMenuItem
            // 
            this.材料削除ToolStripMenuItem.Name = "材料削除ToolStripMenuItem";
            this.材料削除ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.材料削除ToolStripMenuItem.Text = "材料削除";
            this.材料削除ToolStripMenuItem.Click += new System.EventHandler(this.材料削除ToolStripMenuItem_Click);
            // 
            // tp取付管補修工
            // 
            this.tp取付管補修工.Controls.Add(this.tb取付管);
            this.tp取付管補修工.Location = new System.Drawing.Point(4, 22);
            this.tp取付管補修工.Name = "tp取付管補修工";
            this.tp取付管補修工.Padding = new System.Windows.Forms.Padding(3);
            this.tp取付管補修工.Size = new System.Drawing.Size(2020, 882);
            this.tp取付管補修工.TabIndex = 1;
            this.tp取付管補修工.Text = "取付管補修工";
            this.tp取付管補修工.UseVisualStyleBackColor = true;
            // 
            // tb取付管
            // 
            this.tb取付管.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb取付管.Controls.Add(this.tabPage6);
            this.tb取付管.Location = new System.Drawing.Point(6, 6);
            this.tb取付管.Name = "tb取付管";
            this.tb取付管.SelectedIndex = 0;
            this.tb取付管.Size = new System.Drawing.Size(2118, 870);
            this.tb取付管.TabIndex = 2;
            // 
            // tabPage6
            // 
            this.tabPage6.ContextMenuStrip = this.contextMenuStrip1;
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(2110, 844);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "取付管全体";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tp本管補修工
            // 
            this.tp本管補修工.Controls.Add(this.tb本管);
            this.tp本管補修工.Location = new System.Drawing.Point(4, 22);
            this.tp本管補修工.Name = "tp本管補修工";
            this.tp本管補修工.Padding = new System.Windows.Forms.Padding(3);
            this.tp本管補修工.Size = new System.Drawing.Size(2020, 882);
            this.tp本管補修工.TabIndex = 3;
            this.tp本管補修工.Text = "本管補修工";
            this.tp本管補修工.UseVisualStyleBackColor = true;
            // 
            // tb本管
            // 
            this.tb本管.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb本管.Controls.Add(this.tabpage);
            this.tb本管.Location = new System.Drawing.Point(6, 6);
            this.tb本管.Name = "tb本管";
            this.tb本管.SelectedIndex = 0;
            this.tb本管.Size = new System.Drawing.Size(2118, 870);
            this.tb本管.TabIndex = 3;
            // 
            // tabpage
            // 
            this.tabpage.ContextMenuStrip = this.contextMenuStrip1;
            this.tabpage.Location = new System.Drawing.Point(4, 22);
            this.tabpage.Name = "tabpage";
            this.tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.tabpage.Size = new System.Drawing.Size(2110, 844);
            this.tabpage.TabIndex = 0;
            this.tabpage.Text = "本管全体";
            this.tabpage.UseVisualStyleBackColor = true;
            // 
            // tp復旧
            // 
            this.tp復旧.Controls.Add(this.tb復旧);
            this.tp復旧.Location = new System.Drawing.Point(4, 22);
            this.tp復旧.Name = "tp復旧";
            this.tp復旧.Padding = new System.Windows.Forms.Padding(3);
            this.tp復旧.Size = new System.Drawing.Size(2020, 882);
            this.tp復旧.TabIndex = 2;
            this.tp復旧.Text = "復旧";
            this.tp復旧.UseVisualStyleBackColor = true;
            // 
            // tb復旧
            // 
            this.tb復旧.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb復旧.Controls.Add(this.tabPage8);
            this.tb復旧.Location = new System.Drawing.Point(6, 6);
            this.tb復旧.Name = "tb復旧";
            this.tb復旧.SelectedIndex = 0;
            this.tb復旧.Size = new System.Drawing.Size(2118, 870);
            this.tb復旧.TabIndex = 2;
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(2110, 844);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "復旧";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // bt本復旧計算
            // 
            this.bt本復旧計算.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt本復旧計算.Location = new System.Drawing.Point(1506, 31);
            this.bt本復旧計算.Name = "bt本復旧計算";
            this.bt本復旧計算.Size = new System.Drawing.Size(100, 23);
            this.bt本復旧計算.TabIndex = 67;
            this.bt本復旧計算.Text = "本復旧計算";
            this.bt本復旧計算.UseVisualStyleBackColor = true;
            this.bt本復旧計算.Click += new System.EventHandler(this.bt本復旧計算_Click);
            // 
            // bt編集終了
            // 
            this.bt編集終了.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt編集終了.Location = new System.Drawing.Point(1940, 31);
            this.bt編集終了.Name = "bt編集終了";
            this.bt編集終了.Size = new System.Drawing.Size(100, 23);
            this.bt編集終了.TabIndex = 68;
            this.bt編集終了.Text = "編集終了";
            this.bt編集終了.UseVisualStyleBackColor = true;
            this.bt編集終了.Click += new System.EventHandler(this.bt編集終了_Click);
            // 
            // bt集計
            // 
            this.bt集計.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt集計.Location = new System.Drawing.Point(1834, 31);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new System.Drawing.Size(100, 23);
            this.bt集計.TabIndex = 69;
            this.bt集計.Text = "集計";
            this.bt集計.UseVisualStyleBackColor = true;
            this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem,
            this.保存ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(2052, 24);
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
            // Form14計算実行
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2052, 982);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.bt集計);
            this.Controls.Add(this.bt編集終了);
            this.Controls.Add(this.bt本復旧計算);
            this.Controls.Add(this.tbメイン);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form14計算実行";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "計算実行";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form14計算実行_FormClosed);
            this.Load += new System.EventHandler(this.Form14計算実行_Load);
            this.tbメイン.ResumeLayout(false);
            this.tp桝補修工.ResumeLayout(false);
            this.tb桝.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tp取付管補修工.ResumeLayout(false);
            this.tb取付管.ResumeLayout(false);
            this.tp本管補修工.ResumeLayout(false);
            this.tb本管.ResumeLayout(false);
            this.tp復旧.ResumeLayout(false);
            this.tb復旧.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tbメイン;
        private System.Windows.Forms.TabPage tp桝補修工;
        private System.Windows.Forms.TabControl tb桝;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tp取付管補修工;
        private System.Windows.Forms.TabControl tb取付管;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tp復旧;
        private System.Windows.Forms.TabControl tb復旧;
        private System.Windows.Forms.TabPage tabPage8;
        protected System.Windows.Forms.Button bt本復旧計算;
        protected System.Windows.Forms.Button bt編集終了;
        protected System.Windows.Forms.Button bt集計;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 材料追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全単価から追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 材料削除ToolStripMenuItem;
        private System.Windows.Forms.TabPage tp本管補修工;
        private System.Windows.Forms.TabControl tb本管;
        private System.Windows.Forms.TabPage tabpage;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
    }
}
