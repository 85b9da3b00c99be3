namespace 精算システム_維持補修
{
    partial class Form舗装構成Base
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.TextBox tx舗装名称;
        protected System.Windows.Forms.TextBox tx識別番号;
        protected System.Windows.Forms.RadioButton rd歩道;
        protected System.Windows.Forms.RadioButton rd車道;
        private unvell.ReoGrid.ReoGridControl rg舗装構成;
        protected System.Windows.Forms.RadioButton rb現況舗装;
        protected System.Windows.Forms.RadioButton rb仮復旧_路盤先行あり;
        protected System.Windows.Forms.RadioButton rb仮復旧_路盤先行なし;
        protected System.Windows.Forms.RadioButton rb本復旧;
        protected System.Windows.Forms.RadioButton rb委託復旧;
        protected System.Windows.Forms.TextBox tx地区名;
        protected System.Windows.Forms.GroupBox gb歩車道区分;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form舗装構成Base));
            this.tx舗装名称 = new System.Windows.Forms.TextBox();
            this.tx識別番号 = new System.Windows.Forms.TextBox();
            this.rd歩道 = new System.Windows.Forms.RadioButton();
            this.rd車道 = new System.Windows.Forms.RadioButton();
            this.rg舗装構成 = new unvell.ReoGrid.ReoGridControl();
            this.rb現況舗装 = new System.Windows.Forms.RadioButton();
            this.rb仮復旧_路盤先行あり = new System.Windows.Forms.RadioButton();
            this.rb仮復旧_路盤先行なし = new System.Windows.Forms.RadioButton();
            this.rb本復旧 = new System.Windows.Forms.RadioButton();
            this.rb委託復旧 = new System.Windows.Forms.RadioButton();
            this.tx地区名 = new System.Windows.Forms.TextBox();
            this.gb歩車道区分 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb歩車道区分.SuspendLayout();
            this.SuspendLayout();
            // 
            // tx舗装名称
            // 
            this.tx舗装名称.Location = new System.Drawing.Point(98, 54);
            this.tx舗装名称.Name = "tx舗装名称";
            this.tx舗装名称.Size = new System.Drawing.Size(469, 19);
            this.tx舗装名称.TabIndex = 62;
            // 
            // tx識別番号
            // 
            this.tx識別番号.Location = new System.Drawing.Point(375, 15);
            this.tx識別番号.Name = "tx識別番号";
            this.tx識別番号.Size = new System.Drawing.Size(157, 19);
            this.tx識別番号.TabIndex = 61;
            // 
            // rd歩道
            // 
            this.rd歩道.AutoSize = true;
            this.rd歩道.Location = new System.Drawing.Point(17, 52);
            this.rd歩道.Name = "rd歩道";
            this.rd歩道.Size = new System.Drawing.Size(47, 16);
            this.rd歩道.TabIndex = 1;
            this.rd歩道.TabStop = true;
            this.rd歩道.Text = "歩道";
            this.rd歩道.UseVisualStyleBackColor = true;
            // 
            // rd車道
            // 
            this.rd車道.AutoSize = true;
            this.rd車道.Location = new System.Drawing.Point(17, 28);
            this.rd車道.Name = "rd車道";
            this.rd車道.Size = new System.Drawing.Size(47, 16);
            this.rd車道.TabIndex = 0;
            this.rd車道.TabStop = true;
            this.rd車道.Text = "車道";
            this.rd車道.UseVisualStyleBackColor = true;
            // 
            // rg舗装構成
            // 
            this.rg舗装構成.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg舗装構成.ColumnHeaderContextMenuStrip = null;
            this.rg舗装構成.LeadHeaderContextMenuStrip = null;
            this.rg舗装構成.Location = new System.Drawing.Point(16, 120);
            this.rg舗装構成.Name = "rg舗装構成";
            this.rg舗装構成.RowHeaderContextMenuStrip = null;
            this.rg舗装構成.Script = null;
            this.rg舗装構成.SheetTabContextMenuStrip = null;
            this.rg舗装構成.SheetTabNewButtonVisible = true;
            this.rg舗装構成.SheetTabVisible = true;
            this.rg舗装構成.SheetTabWidth = 60;
            this.rg舗装構成.ShowScrollEndSpacing = true;
            this.rg舗装構成.Size = new System.Drawing.Size(923, 328);
            this.rg舗装構成.TabIndex = 72;
            this.rg舗装構成.Text = "reoGridControl1";
            // 
            // rb現況舗装
            // 
            this.rb現況舗装.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb現況舗装.Location = new System.Drawing.Point(507, 89);
            this.rb現況舗装.Name = "rb現況舗装";
            this.rb現況舗装.Size = new System.Drawing.Size(104, 24);
            this.rb現況舗装.TabIndex = 71;
            this.rb現況舗装.TabStop = true;
            this.rb現況舗装.Text = "現況舗装";
            this.rb現況舗装.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb現況舗装.UseVisualStyleBackColor = true;
            this.rb現況舗装.CheckedChanged += new System.EventHandler(this.rb現況舗装_CheckedChanged);
            // 
            // rb仮復旧_路盤先行あり
            // 
            this.rb仮復旧_路盤先行あり.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb仮復旧_路盤先行あり.Location = new System.Drawing.Point(256, 89);
            this.rb仮復旧_路盤先行あり.Name = "rb仮復旧_路盤先行あり";
            this.rb仮復旧_路盤先行あり.Size = new System.Drawing.Size(135, 24);
            this.rb仮復旧_路盤先行あり.TabIndex = 69;
            this.rb仮復旧_路盤先行あり.TabStop = true;
            this.rb仮復旧_路盤先行あり.Text = "仮復旧(路盤先行あり)";
            this.rb仮復旧_路盤先行あり.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb仮復旧_路盤先行あり.UseVisualStyleBackColor = true;
            this.rb仮復旧_路盤先行あり.CheckedChanged += new System.EventHandler(this.rb仮復旧_路盤先行あり_CheckedChanged);
            // 
            // rb仮復旧_路盤先行なし
            // 
            this.rb仮復旧_路盤先行なし.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb仮復旧_路盤先行なし.Location = new System.Drawing.Point(126, 89);
            this.rb仮復旧_路盤先行なし.Name = "rb仮復旧_路盤先行なし";
            this.rb仮復旧_路盤先行なし.Size = new System.Drawing.Size(124, 24);
            this.rb仮復旧_路盤先行なし.TabIndex = 68;
            this.rb仮復旧_路盤先行なし.TabStop = true;
            this.rb仮復旧_路盤先行なし.Text = "仮復旧(路盤先行なし)";
            this.rb仮復旧_路盤先行なし.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb仮復旧_路盤先行なし.UseVisualStyleBackColor = true;
            this.rb仮復旧_路盤先行なし.CheckedChanged += new System.EventHandler(this.rb仮復旧_路盤先行なし_CheckedChanged);
            // 
            // rb本復旧
            // 
            this.rb本復旧.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb本復旧.Location = new System.Drawing.Point(16, 89);
            this.rb本復旧.Name = "rb本復旧";
            this.rb本復旧.Size = new System.Drawing.Size(104, 24);
            this.rb本復旧.TabIndex = 67;
            this.rb本復旧.TabStop = true;
            this.rb本復旧.Text = "本復旧";
            this.rb本復旧.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb本復旧.UseVisualStyleBackColor = true;
            this.rb本復旧.CheckedChanged += new System.EventHandler(this.rb本復旧_CheckedChanged);
            // 
            // rb委託復旧
            // 
            this.rb委託復旧.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb委託復旧.Location = new System.Drawing.Point(397, 89);
            this.rb委託復旧.Name = "rb委託復旧";
            this.rb委託復旧.Size = new System.Drawing.Size(104, 24);
            this.rb委託復旧.TabIndex = 70;
            this.rb委託復旧.TabStop = true;
            this.rb委託復旧.Text = "委託復旧";
            this.rb委託復旧.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb委託復旧.UseVisualStyleBackColor = true;
            this.rb委託復旧.CheckedChanged += new System.EventHandler(this.rb委託復旧_CheckedChanged);
            // 
            // tx地区名
            // 
            this.tx地区名.Location = new System.Drawing.Point(98, 15);
            this.tx地区名.Name = "tx地区名";
            this.tx地区名.Size = new System.Drawing.Size(192, 19);
            this.tx地区名.TabIndex = 60;
            // 
            // gb歩車道区分
            // 
            this.gb歩車道区分.Controls.Add(this.rd歩道);
            this.gb歩車道区分.Controls.Add(this.rd車道);
            this.gb歩車道区分.Location = new System.Drawing.Point(573, 3);
            this.gb歩車道区分.Name = "gb歩車道区分";
            this.gb歩車道区分.Size = new System.Drawing.Size(82, 81);
            this.gb歩車道区分.TabIndex = 63;
            this.gb歩車道区分.TabStop = false;
            this.gb歩車道区分.Text = "歩車道区分";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(296, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 25);
            this.label3.TabIndex = 66;
            this.label3.Text = "識別番号";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(16, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 25);
            this.label2.TabIndex = 65;
            this.label2.Text = "舗装名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 25);
            this.label1.TabIndex = 64;
            this.label1.Text = "地区名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form舗装構成Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 462);
            this.Controls.Add(this.tx舗装名称);
            this.Controls.Add(this.tx識別番号);
            this.Controls.Add(this.rg舗装構成);
            this.Controls.Add(this.rb現況舗装);
            this.Controls.Add(this.rb仮復旧_路盤先行あり);
            this.Controls.Add(this.rb仮復旧_路盤先行なし);
            this.Controls.Add(this.rb本復旧);
            this.Controls.Add(this.rb委託復旧);
            this.Controls.Add(this.tx地区名);
            this.Controls.Add(this.gb歩車道区分);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form舗装構成Base";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form舗装構成Base";
            this.Load += new System.EventHandler(this.Form路面復旧単価マスタ設定Base_Load);
            this.gb歩車道区分.ResumeLayout(false);
            this.gb歩車道区分.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
