namespace 精算システム_維持補修
{
    partial class Form19桝取本集計
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt集計終了;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp桝;
        private System.Windows.Forms.TabPage tp取付管;
        private System.Windows.Forms.TabPage tp合計;
        private System.Windows.Forms.TabPage tp本管;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form19桝取本集計));
            this.bt集計終了 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp桝 = new System.Windows.Forms.TabPage();
            this.tp取付管 = new System.Windows.Forms.TabPage();
            this.tp本管 = new System.Windows.Forms.TabPage();
            this.tp合計 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt集計終了
            // 
            this.bt集計終了.Location = new System.Drawing.Point(1394, 12);
            this.bt集計終了.Name = "bt集計終了";
            this.bt集計終了.Size = new System.Drawing.Size(83, 23);
            this.bt集計終了.TabIndex = 3;
            this.bt集計終了.Text = "集計終了";
            this.bt集計終了.UseVisualStyleBackColor = true;
            this.bt集計終了.Click += new System.EventHandler(this.bt集計終了_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp桝);
            this.tabControl1.Controls.Add(this.tp取付管);
            this.tabControl1.Controls.Add(this.tp本管);
            this.tabControl1.Controls.Add(this.tp合計);
            this.tabControl1.Location = new System.Drawing.Point(16, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1462, 807);
            this.tabControl1.TabIndex = 4;
            // 
            // tp桝
            // 
            this.tp桝.Location = new System.Drawing.Point(4, 22);
            this.tp桝.Name = "tp桝";
            this.tp桝.Padding = new System.Windows.Forms.Padding(3);
            this.tp桝.Size = new System.Drawing.Size(1454, 781);
            this.tp桝.TabIndex = 0;
            this.tp桝.Text = "桝補修工";
            this.tp桝.UseVisualStyleBackColor = true;
            // 
            // tp取付管
            // 
            this.tp取付管.Location = new System.Drawing.Point(4, 22);
            this.tp取付管.Name = "tp取付管";
            this.tp取付管.Padding = new System.Windows.Forms.Padding(3);
            this.tp取付管.Size = new System.Drawing.Size(1454, 781);
            this.tp取付管.TabIndex = 1;
            this.tp取付管.Text = "取付管補修工";
            this.tp取付管.UseVisualStyleBackColor = true;
            // 
            // tp本管
            // 
            this.tp本管.Location = new System.Drawing.Point(4, 22);
            this.tp本管.Name = "tp本管";
            this.tp本管.Padding = new System.Windows.Forms.Padding(3);
            this.tp本管.Size = new System.Drawing.Size(1454, 781);
            this.tp本管.TabIndex = 3;
            this.tp本管.Text = "本管補修工";
            this.tp本管.UseVisualStyleBackColor = true;
            // 
            // tp合計
            // 
            this.tp合計.Location = new System.Drawing.Point(4, 22);
            this.tp合計.Name = "tp合計";
            this.tp合計.Padding = new System.Windows.Forms.Padding(3);
            this.tp合計.Size = new System.Drawing.Size(1454, 781);
            this.tp合計.TabIndex = 2;
            this.tp合計.Text = "合計";
            this.tp合計.UseVisualStyleBackColor = true;
            // 
            // Form19桝取本集計
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1491, 859);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bt集計終了);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form19桝取本集計";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桝・取付管・本管補修工 集計";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
