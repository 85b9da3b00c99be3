namespace 精算システム_維持補修
{
	partial class Form03登録されている舗装構成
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form03登録されている舗装構成));
			this.bt終了 = new System.Windows.Forms.Button();
			this.bt削除 = new System.Windows.Forms.Button();
			this.bt登録_上書 = new System.Windows.Forms.Button();
			this.bt呼出 = new System.Windows.Forms.Button();
			this.gb歩車道区分.SuspendLayout();
			this.SuspendLayout();
			// 
			// bt終了
			// 
			this.bt終了.Location = new System.Drawing.Point(782, 11);
			this.bt終了.Name = "bt終了";
			this.bt終了.Size = new System.Drawing.Size(88, 23);
			this.bt終了.TabIndex = 76;
			this.bt終了.Text = "終了";
			this.bt終了.UseVisualStyleBackColor = true;
			this.bt終了.Click += new System.EventHandler(this.bt終了_Click);
			// 
			// bt削除
			// 
			this.bt削除.Location = new System.Drawing.Point(677, 69);
			this.bt削除.Name = "bt削除";
			this.bt削除.Size = new System.Drawing.Size(88, 23);
			this.bt削除.TabIndex = 75;
			this.bt削除.Text = "削除";
			this.bt削除.UseVisualStyleBackColor = true;
			this.bt削除.Click += new System.EventHandler(this.bt削除_Click);
			// 
			// bt登録_上書
			// 
			this.bt登録_上書.Location = new System.Drawing.Point(677, 40);
			this.bt登録_上書.Name = "bt登録_上書";
			this.bt登録_上書.Size = new System.Drawing.Size(88, 23);
			this.bt登録_上書.TabIndex = 74;
			this.bt登録_上書.Text = "登録・上書";
			this.bt登録_上書.UseVisualStyleBackColor = true;
			this.bt登録_上書.Click += new System.EventHandler(this.bt登録_上書_Click);
			// 
			// bt呼出
			// 
			this.bt呼出.Location = new System.Drawing.Point(677, 11);
			this.bt呼出.Name = "bt呼出";
			this.bt呼出.Size = new System.Drawing.Size(88, 23);
			this.bt呼出.TabIndex = 73;
			this.bt呼出.Text = "呼出";
			this.bt呼出.UseVisualStyleBackColor = true;
			this.bt呼出.Click += new System.EventHandler(this.bt呼出_Click);
			// 
			// Form03登録されている舗装構成
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1014, 450);
			this.Controls.Add(this.bt終了);
			this.Controls.Add(this.bt削除);
			this.Controls.Add(this.bt登録_上書);
			this.Controls.Add(this.bt呼出);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form03登録されている舗装構成";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "登録されている舗装構成";
			this.Load += new System.EventHandler(this.Form03登録されている舗装構成_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.gb歩車道区分, 0);
			this.Controls.SetChildIndex(this.tx地区名, 0);
			this.Controls.SetChildIndex(this.rb委託復旧, 0);
			this.Controls.SetChildIndex(this.rb本復旧, 0);
			this.Controls.SetChildIndex(this.rb仮復旧_路盤先行なし, 0);
			this.Controls.SetChildIndex(this.rb仮復旧_路盤先行あり, 0);
			this.Controls.SetChildIndex(this.rb現況舗装, 0);
			this.Controls.SetChildIndex(this.tx識別番号, 0);
			this.Controls.SetChildIndex(this.tx舗装名称, 0);
			this.Controls.SetChildIndex(this.bt呼出, 0);
			this.Controls.SetChildIndex(this.bt登録_上書, 0);
			this.Controls.SetChildIndex(this.bt削除, 0);
			this.Controls.SetChildIndex(this.bt終了, 0);
			this.gb歩車道区分.ResumeLayout(false);
			this.gb歩車道区分.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		protected System.Windows.Forms.Button bt終了;
		protected System.Windows.Forms.Button bt削除;
		protected System.Windows.Forms.Button bt登録_上書;
		protected System.Windows.Forms.Button bt呼出;
	}
}
