/*
 * Lets the user call up, save and delete pavement compositions keyed by district name and
 * identification number. Each button reads the screen into a view model with BindToViewModel.
 * Calling up and deleting open Form04 modally with 0 or 1 as the last argument. Saving checks
 * required fields, then asks the service whether the key exists to choose update or new
 * registration.
 */
using System;
using System.Windows.Forms;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
	public partial class Form03登録されている舗装構成 : Form舗装構成Base
	{
		public Form03登録されている舗装構成()
		{
			InitializeComponent();
			FormUtil.AdjustFormSize(this);
		}

		private void Form03登録されている舗装構成_Load(object sender, EventArgs e)
		{
			this.StartPosition = FormStartPosition.CenterParent;
			// Each load starts with the 車道 radio button selected.
			this.rd車道.Checked = true;
		}

		#region button

		// 呼出
		private void bt呼出_Click(object sender, EventArgs e)
		{
			var vm = BindToViewModel();
			var form04 = new Form04登録されている舗装データ呼出(vm.地区名, vm.舗装識別番号, 0);
			form04.ShowDialog();
			// Null means the dialog closed without a selection, so the screen is left unchanged.
			if (form04.選択舗装構成 != null)
			{
				BindToView(_舗装構成Service.CreateViewModel(form04.選択舗装構成.ID));
			}
		}

		// 終了
		private void bt終了_Click(object sender, EventArgs e)
		{
			Close();
		}

		// 登録・上書
		private void bt登録_上書_Click(object sender, EventArgs e)
		{
			// Ends any grid cell edit in progress so the typed value reaches the view model read
			// next.
			ReoGridUtil.ForceEditEnd(this);

			var vm = BindToViewModel();

			// 入力のチェック
			var sb = new System.Text.StringBuilder();
			if (string.IsNullOrWhiteSpace(vm.地区名))
			{
				sb.Append("地区名");
			}
			if (string.IsNullOrWhiteSpace(vm.舗装識別番号))
			{
				// A separator goes only between names; with all three blank the message reads
				// 地区名、識別番号、舗装構成名称が入力されていません。
				if (!sb.Length.Equals(0))
				{
					sb.Append("、");
				}
				sb.Append("識別番号");
			}
			if (string.IsNullOrWhiteSpace(vm.舗装名称))
			{
				if (!sb.Length.Equals(0))
				{
					sb.Append("、");
				}
				sb.Append("舗装構成名称");
			}
			if (!sb.Length.Equals(0))
			{
				MessageBox.Show(sb.Append("が入力されていません。").ToString(), "舗装構成の登録", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}

			// True when the district and number pair already exists, which leads to the overwrite
			// prompt instead of the add prompt.
			if (_舗装構成Service.登録チェック(vm.地区名, vm.舗装識別番号))
			{
				// 「同じ識別番号があります。上書きしてもよろしいですか？」
				var result = MessageBox.Show("同じ識別番号があります。上書きしてもよろしいですか？", "舗装構成の上書き", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes)
				{
					_舗装構成Service.更新(vm);
					MessageBox.Show("元データに保存しました。", AppConfig.システム名, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				var result = MessageBox.Show("追加して保存してもよろしいですか？", "舗装構成の登録", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes)
				{
					_舗装構成Service.新規登録(vm);
					MessageBox.Show("元データに保存しました。", AppConfig.システム名, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}

		// 削除
		private void bt削除_Click(object sender, EventArgs e)
		{
			var vm = BindToViewModel();
			// Same dialog as calling up but with 1 as its last argument, and nothing is reloaded
			// afterward.
			var form04 = new Form04登録されている舗装データ呼出(vm.地区名, vm.舗装識別番号, 1);
			form04.ShowDialog();
		}

		#endregion button
	}
}
