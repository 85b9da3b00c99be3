namespace 精算システム_維持補修
{
    partial class Form39内面被覆集計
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form39内面被覆集計));
            this.bt集計終了 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt集計終了
            // 
            this.bt集計終了.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt集計終了.Location = new System.Drawing.Point(1274, 10);
            this.bt集計終了.Name = "bt集計終了";
            this.bt集計終了.Size = new System.Drawing.Size(94, 23);
            this.bt集計終了.TabIndex = 4;
            this.bt集計終了.Text = "集計終了";
            this.bt集計終了.UseVisualStyleBackColor = true;
            this.bt集計終了.Click += new System.EventHandler(this.bt集計終了_Click);
            // 
            // Form39内面被覆集計
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1374, 675);
            this.Controls.Add(this.bt集計終了);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form39内面被覆集計";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "内面被覆集計";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button bt集計終了;
    }
}
