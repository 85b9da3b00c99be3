/*
 * Dialog that edits a row's text formula and numeric formula in place on the 計算実行GridRowTag it is
 * given. The labels keep the original texts and the boxes the current ones. OK writes the boxes
 * back into the tag's Data, and Cancel closes without touching it.
 */
using 精算システム_維持補修.Model.ViewModel.計算式の編集;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using System;
using System.Windows.Forms;

namespace 精算システム_維持補修
{
	public class Form21計算式の編集 : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Button btキャンセル;
		private Button btOK;
		private TextBox tb計算数式;
		private Label lb計算数式;
		private TextBox tb計算式;
		private Label lb計算式;
		public 計算実行GridRowTag 編集対象Tag;

		public Form21計算式の編集(計算実行GridRowTag tag)
		{
			this.InitializeComponent();
			this.編集対象Tag = tag;
			this.BindToView(tag);
		}

		private void Form21計算式の編集_Load(object sender,EventArgs e)
		{
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// Data changes only here; closing by Cancel or the window's close box leaves it as it was.
		/// </summary>
		private void btOK_Click(object sender,EventArgs e)
		{
			this.CreateResult(this.BindToViewModel());

			this.Close();
		}

		private void btキャンセル_Click(object sender,EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Modelから生成したVMを画面にバインドします
		/// </summary>
		/// <param name="tag"></param>
		private void BindToView(計算実行GridRowTag tag)
		{
			this.lb計算式.Text   = tag.Data.計算式_文字_原本;
			this.lb計算数式.Text = tag.Data.計算式_数式_原本;
			this.tb計算式.Text   = tag.Data.計算式_文字;
			this.tb計算数式.Text = tag.Data.計算式_数式;
		}

		/// <summary>
		/// 画面の値からVMを生成します
		/// </summary>
		/// <returns></returns>
		private 計算式の編集ViewModel BindToViewModel()
		{
			return new 計算式の編集ViewModel()
				{
					計算式   = this.tb計算式.Text,
					計算数式 = this.tb計算数式.Text,
				};
		}

		/// <summary>
		/// VMからModelを生成して編集対象のTagのDataに反映します
		/// </summary>
		/// <param name="vm"></param>
		private void CreateResult(計算式の編集ViewModel vm)
		{
			this.編集対象Tag.Data.計算式_文字 = vm.計算式;
			this.編集対象Tag.Data.計算式_数式 = vm.計算数式;

			//念のため数式に変更がないか判定して数式変更フラグを操作します
			if ((this.編集対象Tag.Data.計算式_文字_原本 == vm.計算式) && (this.編集対象Tag.Data.計算式_数式_原本 == vm.計算数式))
			{
				this.編集対象Tag.Data.計算式変更フラグ = false;
			}
			else
			{
				this.編集対象Tag.Data.計算式変更フラグ = true;
			}


			// 式 holds the text formula alone when the numeric formula is blank or whitespace.
			// Otherwise both are joined by a newline, so "A×B" and "2×3" become "A×B", newline,
			// "2×3".
			if (string.IsNullOrWhiteSpace(vm.計算数式))
			{
				this.編集対象Tag.Data.式 = $"{vm.計算式}";
			}
			else
			{
				this.編集対象Tag.Data.式 = $"{vm.計算式}{Environment.NewLine}{vm.計算数式}";
			}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form21計算式の編集));
			this.btキャンセル = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.tb計算数式 = new System.Windows.Forms.TextBox();
			this.lb計算数式 = new System.Windows.Forms.Label();
			this.tb計算式 = new System.Windows.Forms.TextBox();
			this.lb計算式 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btキャンセル
			// 
			this.btキャンセル.Location = new System.Drawing.Point(556,153);
			this.btキャンセル.Name = "btキャンセル";
			this.btキャンセル.Size = new System.Drawing.Size(75,23);
			this.btキャンセル.TabIndex = 11;
			this.btキャンセル.Text = "キャンセル";
			this.btキャンセル.UseVisualStyleBackColor = true;
			this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(420,153);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(75,23);
			this.btOK.TabIndex = 10;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// tb計算数式
			// 
			this.tb計算数式.Location = new System.Drawing.Point(12,98);
			this.tb計算数式.Name = "tb計算数式";
			this.tb計算数式.Size = new System.Drawing.Size(981,19);
			this.tb計算数式.TabIndex = 9;
			// 
			// lb計算数式
			// 
			this.lb計算数式.AutoSize = true;
			this.lb計算数式.Location = new System.Drawing.Point(10,82);
			this.lb計算数式.Name = "lb計算数式";
			this.lb計算数式.Size = new System.Drawing.Size(53,12);
			this.lb計算数式.TabIndex = 8;
			this.lb計算数式.Text = "計算数式";
			// 
			// tb計算式
			// 
			this.tb計算式.Location = new System.Drawing.Point(12,30);
			this.tb計算式.Name = "tb計算式";
			this.tb計算式.Size = new System.Drawing.Size(981,19);
			this.tb計算式.TabIndex = 7;
			// 
			// lb計算式
			// 
			this.lb計算式.AutoSize = true;
			this.lb計算式.Location = new System.Drawing.Point(10,14);
			this.lb計算式.Name = "lb計算式";
			this.lb計算式.Size = new System.Drawing.Size(41,12);
			this.lb計算式.TabIndex = 6;
			this.lb計算式.Text = "計算式";
			// 
			// Form21計算式の編集
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1026,196);
			this.Controls.Add(this.btキャンセル);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.tb計算数式);
			this.Controls.Add(this.lb計算数式);
			this.Controls.Add(this.tb計算式);
			this.Controls.Add(this.lb計算式);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form21計算式の編集";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "計算式の編集";
			this.Load += new System.EventHandler(this.Form21計算式の編集_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
