namespace 精算システム_維持補修
{
    partial class Form集計表作成
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dgv集計表 = new System.Windows.Forms.DataGridView();
            this.bt出力 = new System.Windows.Forms.Button();
            this.bt閉じる = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv集計表)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv集計表
            // 
            this.dgv集計表.AllowUserToAddRows = false;
            this.dgv集計表.AllowUserToDeleteRows = false;
            this.dgv集計表.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv集計表.Location = new System.Drawing.Point(12, 12);
            this.dgv集計表.Name = "dgv集計表";
            this.dgv集計表.RowHeadersVisible = false;
            this.dgv集計表.Size = new System.Drawing.Size(960, 500);
            this.dgv集計表.TabIndex = 0;
            // 
            // bt出力
            // 
            this.bt出力.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt出力.Location = new System.Drawing.Point(766, 524);
            this.bt出力.Name = "bt出力";
            this.bt出力.Size = new System.Drawing.Size(100, 30);
            this.bt出力.TabIndex = 1;
            this.bt出力.Text = "集計表出力";
            this.bt出力.UseVisualStyleBackColor = true;
            this.bt出力.Click += new System.EventHandler(this.bt出力_Click);
            // 
            // bt閉じる
            // 
            this.bt閉じる.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt閉じる.Location = new System.Drawing.Point(872, 524);
            this.bt閉じる.Name = "bt閉じる";
            this.bt閉じる.Size = new System.Drawing.Size(100, 30);
            this.bt閉じる.TabIndex = 2;
            this.bt閉じる.Text = "閉じる";
            this.bt閉じる.UseVisualStyleBackColor = true;
            this.bt閉じる.Click += new System.EventHandler(this.bt閉じる_Click);
            // 
            // Form集計表作成
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 566);
            this.Controls.Add(this.dgv集計表);
            this.Controls.Add(this.bt出力);
            this.Controls.Add(this.bt閉じる);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "Form集計表作成";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "集計表作成";
            ((System.ComponentModel.ISupportInitialize)(this.dgv集計表)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv集計表;
        private System.Windows.Forms.Button bt出力;
        private System.Windows.Forms.Button bt閉じる;
    }
}
