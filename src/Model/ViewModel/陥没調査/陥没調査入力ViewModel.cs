/*
 * Converts a 陥没調査 record between its entity form and an editable model, and groups those models
 * for the input screen. The entity constructor and ConvertToEdm copy the same ten scalar fields in
 * opposite directions, mapping Index to 並び順 and dropping the 陥没調査_ prefix from the codes. 断面List
 * and both saved-value dictionaries are carried by neither and start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査
{
	[Serializable]
	public class 陥没調査入力DataModel
	{
		public string 陥没調査ID { get; set; }
		public string タイトル { get; set; }
		public int Index { get; set; }
		public int 陥没調査_単価区分CODE { get; set; }
		public int 陥没調査_施工区分CODE { get; set; }
		public int 陥没調査_発生土処分方法CODE { get; set; }
		public int 陥没調査_改良土運搬方法CODE { get; set; }
		public int 陥没調査_復旧タイプCODE { get; set; }
		public int 陥没調査_山留タイプCODE { get; set; }
		public string 陥没調査_掘削幅 { get; set; }

		public 陥没調査EntityDataModel ConvertToEdm()
		{
			return new 陥没調査EntityDataModel
			{
				陥没調査ID = this.陥没調査ID,
				タイトル = this.タイトル,
				並び順 = this.Index,


				単価区分CODE = this.陥没調査_単価区分CODE,
				施工区分CODE = this.陥没調査_施工区分CODE,
				発生土処分方法CODE = this.陥没調査_発生土処分方法CODE,
				改良土運搬方法CODE = this.陥没調査_改良土運搬方法CODE,
				復旧タイプCODE = this.陥没調査_復旧タイプCODE,
				山留タイプCODE = this.陥没調査_山留タイプCODE,
				掘削幅 = this.陥没調査_掘削幅
			};
		}

		public List<陥没調査断面ViewModel> 断面List { get; set; } = new List<陥没調査断面ViewModel>();
		/// <summary>
		/// Keys are value tuples, so two entries clash only when key, type and 数式 all match. Add
		/// with an existing tuple throws, while the indexer overwrites.
		/// </summary>
		public Dictionary<(string key, CommonConst.計算Key type, string 数式), Model.ViewModel.計算実行.タイプ.工種データ>
			清算値保存dic { get; set; } = new Dictionary<(string key, CommonConst.計算Key type, string 数式), Model.ViewModel.計算実行.タイプ.工種データ>();

		public Dictionary<(string tid, string did, int index), Model.ViewModel.計算実行.タイプ.工種データ>
			復旧清算値保存dic { get; set; } = new Dictionary<(string tid, string did, int index), Model.ViewModel.計算実行.タイプ.工種データ>();

		public 陥没調査入力DataModel(陥没調査EntityDataModel edm)
		{
			this.陥没調査ID = edm.陥没調査ID;
			this.タイトル = edm.タイトル;
			this.Index = edm.並び順;


			this.陥没調査_単価区分CODE = edm.単価区分CODE;
			this.陥没調査_施工区分CODE = edm.施工区分CODE;
			this.陥没調査_発生土処分方法CODE = edm.発生土処分方法CODE;
			this.陥没調査_改良土運搬方法CODE = edm.改良土運搬方法CODE;

			this.陥没調査_復旧タイプCODE = edm.復旧タイプCODE;
			this.陥没調査_山留タイプCODE = edm.山留タイプCODE;
			this.陥没調査_掘削幅 = edm.掘削幅;




		}
		
		/// <summary>
		/// Leaves every code at 0 and every string null. The collections still start empty through
		/// their initializers.
		/// </summary>
		public 陥没調査入力DataModel()
		{
		}
	}


	[Serializable]
	public class 陥没調査入力ViewModel : BaseViewModel
	{
		public List<陥没調査入力DataModel> 陥没調査入力DataModel { get; set; }

		public 陥没調査計算実行ViewModel 計算実行vm { get; set; }
	}
}
