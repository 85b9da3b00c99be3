using System;
using System.Drawing;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Views;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Service.登録されている舗装データ呼出;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修
{
    partial class Form04登録されている舗装データ呼出
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form04登録されている舗装データ呼出));
            this.rg舗装構成 = new unvell.ReoGrid.ReoGridControl();
            this.rb現況舗装 = new System.Windows.Forms.RadioButton();
            this.rb仮復旧_路盤先行あり = new System.Windows.Forms.RadioButton();
            this.rb仮復旧_路盤先行なし = new System.Windows.Forms.RadioButton();
            this.rb本復旧 = new System.Windows.Forms.RadioButton();
            this.rb委託復旧 = new System.Windows.Forms.RadioButton();
            this.lv舗装データ = new System.Windows.Forms.ListView();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.bt呼出 = new System.Windows.Forms.Button();
            this.cb地区名 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rg舗装構成
            // 
            this.rg舗装構成.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg舗装構成.ColumnHeaderContextMenuStrip = null;
            this.rg舗装構成.LeadHeaderContextMenuStrip = null;
            this.rg舗装構成.Location = new System.Drawing.Point(546, 71);
            this.rg舗装構成.Name = "rg舗装構成";
            this.rg舗装構成.RowHeaderContextMenuStrip = null;
            this.rg舗装構成.Script = null;
            this.rg舗装構成.SheetTabContextMenuStrip = null;
            this.rg舗装構成.SheetTabNewButtonVisible = true;
            this.rg舗装構成.SheetTabVisible = true;
            this.rg舗装構成.SheetTabWidth = 60;
            this.rg舗装構成.ShowScrollEndSpacing = true;
            this.rg舗装構成.Size = new System.Drawing.Size(847, 417);
            this.rg舗装構成.TabIndex = 75;
            this.rg舗装構成.Text = "reoGridControl1";
            // 
            // rb現況舗装
            // 
            this.rb現況舗装.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb現況舗装.Location = new System.Drawing.Point(1037, 41);
            this.rb現況舗装.Name = "rb現況舗装";
            this.rb現況舗装.Size = new System.Drawing.Size(104, 24);
            this.rb現況舗装.TabIndex = 74;
            this.rb現況舗装.TabStop = true;
            this.rb現況舗装.Text = "現況舗装";
            this.rb現況舗装.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb現況舗装.UseVisualStyleBackColor = true;
            this.rb現況舗装.CheckedChanged += new System.EventHandler(this.rb現況舗装_CheckedChanged);
            // 
            // rb仮復旧_路盤先行あり
            // 
            this.rb仮復旧_路盤先行あり.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb仮復旧_路盤先行あり.Location = new System.Drawing.Point(786, 41);
            this.rb仮復旧_路盤先行あり.Name = "rb仮復旧_路盤先行あり";
            this.rb仮復旧_路盤先行あり.Size = new System.Drawing.Size(135, 24);
            this.rb仮復旧_路盤先行あり.TabIndex = 72;
            this.rb仮復旧_路盤先行あり.TabStop = true;
            this.rb仮復旧_路盤先行あり.Text = "仮復旧(路盤先行あり)";
            this.rb仮復旧_路盤先行あり.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb仮復旧_路盤先行あり.UseVisualStyleBackColor = true;
            this.rb仮復旧_路盤先行あり.CheckedChanged += new System.EventHandler(this.rb仮復旧_路盤先行あり_CheckedChanged);
            // 
            // rb仮復旧_路盤先行なし
            // 
            this.rb仮復旧_路盤先行なし.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb仮復旧_路盤先行なし.Location = new System.Drawing.Point(656, 41);
            this.rb仮復旧_路盤先行なし.Name = "rb仮復旧_路盤先行なし";
            this.rb仮復旧_路盤先行なし.Size = new System.Drawing.Size(124, 24);
            this.rb仮復旧_路盤先行なし.TabIndex = 71;
            this.rb仮復旧_路盤先行なし.TabStop = true;
            this.rb仮復旧_路盤先行なし.Text = "仮復旧(路盤先行なし)";
            this.rb仮復旧_路盤先行なし.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb仮復旧_路盤先行なし.UseVisualStyleBackColor = true;
            this.rb仮復旧_路盤先行なし.CheckedChanged += new System.EventHandler(this.rb仮復旧_路盤先行なし_CheckedChanged);
            // 
            // rb本復旧
            // 
            this.rb本復旧.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb本復旧.Location = new System.Drawing.Point(546, 41);
            this.rb本復旧.Name = "rb本復旧";
            this.rb本復旧.Size = new System.Drawing.Size(104, 24);
            this.rb本復旧.TabIndex = 70;
            this.rb本復旧.TabStop = true;
            this.rb本復旧.Text = "本復旧";
            this.rb本復旧.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb本復旧.UseVisualStyleBackColor = true;
            this.rb本復旧.CheckedChanged += new System.EventHandler(this.rb本復旧_CheckedChanged);
            // 
            // rb委託復旧
            // 
            this.rb委託復旧.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb委託復旧.Location = new System.Drawing.Point(927, 41);
            this.rb委託復旧.Name = "rb委託復旧";
            this.rb委託復旧.Size = new System.Drawing.Size(104, 24);
            this.rb委託復旧.TabIndex = 73;
            this.rb委託復旧.TabStop = true;
            this.rb委託復旧.Text = "委託復旧";
            this.rb委託復旧.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb委託復旧.UseVisualStyleBackColor = true;
            this.rb委託復旧.CheckedChanged += new System.EventHandler(this.rb委託復旧_CheckedChanged);
            // 
            // lv舗装データ
            // 
            this.lv舗装データ.HideSelection = false;
            this.lv舗装データ.Location = new System.Drawing.Point(10, 71);
            this.lv舗装データ.Name = "lv舗装データ";
            this.lv舗装データ.Size = new System.Drawing.Size(529, 417);
            this.lv舗装データ.TabIndex = 69;
            this.lv舗装データ.UseCompatibleStateImageBehavior = false;
            this.lv舗装データ.SelectedIndexChanged += new System.EventHandler(this.lv舗装データ_SelectedIndexChanged);
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(640, 9);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(88, 23);
            this.btキャンセル.TabIndex = 67;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click_1);
            // 
            // bt呼出
            // 
            this.bt呼出.Location = new System.Drawing.Point(546, 9);
            this.bt呼出.Name = "bt呼出";
            this.bt呼出.Size = new System.Drawing.Size(88, 23);
            this.bt呼出.TabIndex = 66;
            this.bt呼出.Text = "呼出";
            this.bt呼出.UseVisualStyleBackColor = true;
            this.bt呼出.Click += new System.EventHandler(this.bt呼出_Click);
            // 
            // cb地区名
            // 
            this.cb地区名.FormattingEnabled = true;
            this.cb地区名.Location = new System.Drawing.Point(91, 12);
            this.cb地区名.Name = "cb地区名";
            this.cb地区名.Size = new System.Drawing.Size(105, 20);
            this.cb地区名.TabIndex = 65;
            this.cb地区名.SelectedIndexChanged += new System.EventHandler(this.cb地区名_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 25);
            this.label1.TabIndex = 68;
            this.label1.Text = "地区名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form04登録されている舗装データ呼出
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1395, 507);
            this.Controls.Add(this.rg舗装構成);
            this.Controls.Add(this.rb現況舗装);
            this.Controls.Add(this.rb仮復旧_路盤先行あり);
            this.Controls.Add(this.rb仮復旧_路盤先行なし);
            this.Controls.Add(this.rb本復旧);
            this.Controls.Add(this.rb委託復旧);
            this.Controls.Add(this.lv舗装データ);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.bt呼出);
            this.Controls.Add(this.cb地区名);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form04登録されている舗装データ呼出";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登録されている舗装データ呼出";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form04登録されている舗装データ呼出_FormClosing);
            this.Load += new System.EventHandler(this.Form04登録されている舗装データ呼出_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private ReoGridControl rg舗装構成;
        protected RadioButton rb現況舗装;
        protected RadioButton rb仮復旧_路盤先行あり;
        protected RadioButton rb仮復旧_路盤先行なし;
        protected RadioButton rb本復旧;
        protected RadioButton rb委託復旧;
        private ListView lv舗装データ;
        private Button btキャンセル;
        private Button bt呼出;
        private ComboBox cb地区名;
        private Label label1;
        // ReSharper disable once InconsistentNaming
        private 登録されている舗装データ呼出Service _登録されている舗装データ呼出Service =
            new 登録されている舗装データ呼出Service();
        // ReSharper disable once RedundantDefaultMemberInitializer
        private short _mode = 0;
    }
}
