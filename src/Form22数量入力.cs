/*
 * Dialog that asks for a quantity for a selected unit price, shows the price's code, name and
 * unit, and writes the entry back into the 単価選択DTO it was given.
 */
using System;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.単価の選択;

namespace 精算システム_維持補修
{
	public class Form22数量入力 : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Label lb単位;
		private Button btキャンセル;
		private Button btOK;
		private TextBox tb数量;
		private Label lb数量;
		private Label lb単価名;
		private Label lb単価コード;
		public 単価選択DTO 数量入力選択単価dto { get; set; }

		public Form22数量入力(単価選択DTO 選択単価dto)
		{
			this.InitializeComponent();

			this.Text = FormTitle.数量入力;

			this.数量入力選択単価dto = 選択単価dto;

			this.lb単位.Text     = 選択単価dto.単価edm.単位;
			this.lb単価コード.Text = "単価コード＝" + 選択単価dto.単価edm.単価コード;
			// A null name shows as an empty label.
			this.lb単価名.Text    = 選択単価dto.単価edm.名称 ?? "";

		}

		private void btOK_Click(object sender,EventArgs e)
		{
			// Only text that parses as a decimal in the current culture is kept, and it is stored
			// as typed, not as the parsed number. Anything else closes the dialog with 数量
			// unchanged and no message.
			if (decimal.TryParse(this.tb数量.Text,out var mm))
			{
				this.数量入力選択単価dto.数量 = this.tb数量.Text;
			}

			this.Close();
		}

		private void btキャンセル_Click(object sender,EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form22数量入力));
			this.lb単位 = new System.Windows.Forms.Label();
			this.btキャンセル = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.tb数量 = new System.Windows.Forms.TextBox();
			this.lb数量 = new System.Windows.Forms.Label();
			this.lb単価名 = new System.Windows.Forms.Label();
			this.lb単価コード = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lb単位
			// 
			this.lb単位.Location = new System.Drawing.Point(153,153);
			this.lb単位.Name = "lb単位";
			this.lb単位.Padding = new System.Windows.Forms.Padding(5,5,0,0);
			this.lb単位.Size = new System.Drawing.Size(37,23);
			this.lb単位.TabIndex = 13;
			this.lb単位.Text = "単位";
			// 
			// btキャンセル
			// 
			this.btキャンセル.Location = new System.Drawing.Point(533,83);
			this.btキャンセル.Name = "btキャンセル";
			this.btキャンセル.Size = new System.Drawing.Size(75,23);
			this.btキャンセル.TabIndex = 12;
			this.btキャンセル.Text = "キャンセル";
			this.btキャンセル.UseVisualStyleBackColor = true;
			this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(533,40);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(75,23);
			this.btOK.TabIndex = 11;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// tb数量
			// 
			this.tb数量.Location = new System.Drawing.Point(56,153);
			this.tb数量.Name = "tb数量";
			this.tb数量.Size = new System.Drawing.Size(91,19);
			this.tb数量.TabIndex = 10;
			// 
			// lb数量
			// 
			this.lb数量.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lb数量.Location = new System.Drawing.Point(12,153);
			this.lb数量.Name = "lb数量";
			this.lb数量.Padding = new System.Windows.Forms.Padding(5,5,0,0);
			this.lb数量.Size = new System.Drawing.Size(37,23);
			this.lb数量.TabIndex = 9;
			this.lb数量.Text = "数量";
			// 
			// lb単価名
			// 
			this.lb単価名.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lb単価名.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lb単価名.Location = new System.Drawing.Point(12,40);
			this.lb単価名.Name = "lb単価名";
			this.lb単価名.Padding = new System.Windows.Forms.Padding(0,5,0,0);
			this.lb単価名.Size = new System.Drawing.Size(468,100);
			this.lb単価名.TabIndex = 8;
			// 
			// lb単価コード
			// 
			this.lb単価コード.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lb単価コード.Location = new System.Drawing.Point(12,9);
			this.lb単価コード.Name = "lb単価コード";
			this.lb単価コード.Padding = new System.Windows.Forms.Padding(0,5,0,0);
			this.lb単価コード.Size = new System.Drawing.Size(300,23);
			this.lb単価コード.TabIndex = 7;
			this.lb単価コード.Text = "単価コード＝";
			// 
			// Form22数量入力
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(648,190);
			this.Controls.Add(this.lb単位);
			this.Controls.Add(this.btキャンセル);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.tb数量);
			this.Controls.Add(this.lb数量);
			this.Controls.Add(this.lb単価名);
			this.Controls.Add(this.lb単価コード);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form22数量入力";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数量入力";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
