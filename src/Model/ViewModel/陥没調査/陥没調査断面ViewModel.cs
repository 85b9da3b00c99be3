using System;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査
{
	/// <summary>
	/// Each block of properties carries its own Cols numbering that restarts at zero, so the index
	/// is only meaningful within its block.
	/// </summary>
	[Serializable]
	public class 陥没調査断面ViewModel : IBase取付管本管断面ViewModel, IBaseInputViewModel
	{
		public string 陥没調査断面ID { get; set; }
		public int Index { get; set; }
		public int 路面状況CODE { get; set; }
		/// <summary>
		/// Dimensions are kept as strings, so empty or non-numeric input reaches this model
		/// unchanged.
		/// </summary>
		public string 掘削延長 { get; set; }
		public string 掘削幅 { get; set; }
		public string 掘削深_上流 { get; set; }
		public string 掘削深_下流 { get; set; }
		public string 段差 { get; set; }
		public int 斜め切断タイプCODE { get; set; }
		public string 斜め切断厚 { get; set; }
		public int 復旧タイプCODE { get; set; }

		public int 単価区分CODE { get; set; }
		public int 施工区分CODE { get; set; }
		public int 発生土処分方法CODE { get; set; }
		public int 改良土運搬方法CODE { get; set; }

		/// <summary>
		///  Cols.0
		/// </summary>
		public int 街渠_ブロックCODE { get; set; }
		/// <summary>
		///  Cols.1
		/// </summary>
		public string 街渠_後厚 { get; set; }
		/// <summary>
		///  Cols.2
		/// </summary>
		public string 街渠_前厚 { get; set; }
		/// <summary>
		///  Cols.3
		/// </summary>
		public string 街渠_調整Co厚 { get; set; }
		/// <summary>
		///  Cols.4
		/// </summary>
		public string 街渠_砕石厚 { get; set; }
		/// <summary>
		///  Cols.6
		/// </summary>
		public int 街渠_ブロック施工タイプCODE { get; set; }


		/// <summary>
		///  Cols.7
		/// </summary>
		public int 街渠_特殊堀タイプCODE { get; set; }
		/// <summary>
		///  Cols.8
		/// </summary>
		public string 街渠_特殊堀幅 { get; set; }
		/// <summary>
		///  Cols.9
		/// </summary>
		public string 街渠_特殊堀高 { get; set; }



		/// <summary>
		///  Cols.0
		/// </summary>
		public int L形側溝_ブロックCODE { get; set; }
		/// <summary>
		///  Cols.1
		/// </summary>
		public string L形側溝_ブロック厚 { get; set; }

		/// <summary>
		///  Cols.2
		/// </summary>
		public string L形側溝_基礎Co厚 { get; set; }

		/// <summary>
		///  Cols.3
		/// </summary>
		public string L形側溝_砕石厚 { get; set; }

		/// <summary>
		///  Cols.4
		/// </summary>
		public int L形側溝_ブロック施工タイプCODE { get; set; }



		/// <summary>
		///  Cols.0
		/// </summary>
		public int 境界ブロック_ブロックCODE { get; set; }
		/// <summary>
		///  Cols.1
		/// </summary>
		public string 境界ブロック_ブロック厚 { get; set; }
		/// <summary>
		///  Cols.2
		/// </summary>
		public string 境界ブロック_基礎Co厚 { get; set; }
		/// <summary>
		///  Cols.3
		/// </summary>
		public string 境界ブロック_砕石厚 { get; set; }
		/// <summary>
		///  Cols.5
		/// </summary>
		public int 境界ブロック_ブロック施工タイプCODE { get; set; }



		/// <summary>
		///  Cols.8
		/// </summary>
		public int 歩道止石_ブロックCODE { get; set; }
		/// <summary>
		///  Cols.9
		/// </summary>
		public string 歩道止石_ブロック厚 { get; set; }
		/// <summary>
		///  Cols.10
		/// </summary>
		public string 歩道止石_基礎Co厚 { get; set; }
		/// <summary>
		///  Cols.11
		/// </summary>
		public string 歩道止石_砕石厚 { get; set; }
		/// <summary>
		///  Cols.13
		/// </summary>
		public int 歩道止石_ブロック施工タイプCODE { get; set; }


		/// <summary>
		///  Cols.0
		/// </summary>
		public int 植栽ブロック_ブロックCODE { get; set; }
		/// <summary>
		///  Cols.1
		/// </summary>
		public string 植栽ブロック_ブロック厚 { get; set; }
		/// <summary>
		///  Cols.2
		/// </summary>
		public string 植栽ブロック_基礎Co厚 { get; set; }
		/// <summary>
		///  Cols.3
		/// </summary>
		public string 植栽ブロック_砕石厚 { get; set; }
		/// <summary>
		///  Cols.7
		/// </summary>
		public int 植栽ブロック_ブロック施工タイプCODE { get; set; }



		/// <summary>
		///  Cols.0
		/// </summary>
		public string U字溝_U字構厚 { get; set; }
		/// <summary>
		///  Cols.1
		/// </summary>
		public string U字溝_内空幅 { get; set; }
		/// <summary>
		///  Cols.2
		/// </summary>
		public string U字溝_内空高 { get; set; }
		/// <summary>
		///  Cols.5
		/// </summary>
		public string U字溝_基礎Co厚 { get; set; }
		/// <summary>
		///  Cols.3
		/// </summary>
		public string U字溝_砕石厚 { get; set; }
		//■Cols.7→上で掘削幅に統合

		/// <summary>
		///  Cols.0
		/// </summary>
		public string 植樹帯_客土厚 { get; set; }
		//■Cols.7→上で掘削幅に統合

		/// <summary>
		///  Cols.0
		/// </summary>
		public string 特殊堀_幅 { get; set; }
		/// <summary>
		///  Cols.1
		/// </summary>
		public string 特殊堀_高 { get; set; }
		/// <summary>
		///  Cols.2
		/// </summary>
		public string 特殊堀_備考 { get; set; }

		/// <summary>
		///  Cols.0
		/// </summary>
		public string 共通_掘削埋戻_切断控除長 { get; set; }
		/// <summary>
		///   Cols.1
		/// </summary>
		public string 共通_掘削埋戻_舗装控除面積 { get; set; }

		/// <summary>
		///   Cols.1
		/// </summary>
		public string 共通_掘削埋戻_掘削路床控除量 { get; set; }

		/// <summary>
		///   Cols.1
		/// </summary>
		public string 共通_掘削埋戻_埋戻控除量 { get; set; }


		/// <summary>
		/// Not set by either constructor, so it remains null until assigned elsewhere.
		/// </summary>
		public 舗装構成.舗装構成ViewModel 舗装構成 { get; set; }

		/// <summary>
		/// Unlike the string inputs above, this is a decimal and defaults to zero when nothing sets
		/// it.
		/// </summary>
		public decimal Cal_平均掘削深 { get; set; }
		public string Cal_上流側掘削深 { get; set; }
		public string Cal_下流側掘削深 { get; set; }
		public string Cal_掘削延長 { get; set; }

		/// <summary>
		/// Also not set by either constructor and starts as null.
		/// </summary>
		public 陥没調査断面計算ViewModel 陥没調査断面計算 { get; set; }

		/// <summary>
		/// A new section gets a fresh GUID string as its id, so two new sections never share an id.
		/// </summary>
		public 陥没調査断面ViewModel()
		{
			this.陥没調査断面ID = Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Keeps the stored id instead of generating one. Index, 舗装構成 and the Cal_ fields are not
		/// copied, so Index stays zero.
		/// </summary>
		public 陥没調査断面ViewModel(陥没調査断面EntityDataModel edm)
		{
			this.陥没調査断面ID = edm.陥没調査断面ID;
			this.路面状況CODE = edm.路面状況CODE;
			this.掘削延長 = edm.掘削延長;
			this.掘削幅 = edm.掘削幅;
			this.掘削深_上流 = edm.掘削深_上流;
			this.掘削深_下流 = edm.掘削深_下流;
			this.段差 = edm.段差;
			this.斜め切断タイプCODE = edm.斜め切断タイプCODE;
			this.斜め切断厚 = edm.斜め切断厚;
			this.復旧タイプCODE = edm.復旧タイプCODE;
			this.単価区分CODE = edm.単価区分CODE;
			this.施工区分CODE = edm.施工区分CODE;
			this.発生土処分方法CODE = edm.発生土処分方法CODE;
			this.改良土運搬方法CODE = edm.改良土運搬方法CODE;
			this.街渠_ブロックCODE = edm.街渠_ブロックCODE;
			this.街渠_後厚 = edm.街渠_後厚;
			this.街渠_前厚 = edm.街渠_前厚;
			this.街渠_調整Co厚 = edm.街渠_調整Co厚;
			this.街渠_砕石厚 = edm.街渠_砕石厚;
			this.街渠_ブロック施工タイプCODE = edm.街渠_ブロック施工タイプCODE;
			this.街渠_特殊堀タイプCODE = edm.街渠_特殊堀タイプCODE;
			this.街渠_特殊堀幅 = edm.街渠_特殊堀幅;
			this.街渠_特殊堀高 = edm.街渠_特殊堀高;
			this.L形側溝_ブロックCODE = edm.L形側溝_ブロックCODE;
			this.L形側溝_ブロック厚 = edm.L形側溝_ブロック厚;
			this.L形側溝_基礎Co厚 = edm.L形側溝_基礎Co厚;
			this.L形側溝_砕石厚 = edm.L形側溝_砕石厚;
			this.L形側溝_ブロック施工タイプCODE = edm.L形側溝_ブロック施工タイプCODE;
			this.境界ブロック_ブロックCODE = edm.境界ブロック_ブロックCODE;
			this.境界ブロック_ブロック厚 = edm.境界ブロック_ブロック厚;
			this.境界ブロック_基礎Co厚 = edm.境界ブロック_基礎Co厚;
			this.境界ブロック_砕石厚 = edm.境界ブロック_砕石厚;
			this.境界ブロック_ブロック施工タイプCODE = edm.境界ブロック_ブロック施工タイプCODE;
			this.歩道止石_ブロックCODE = edm.歩道止石_ブロックCODE;
			this.歩道止石_ブロック厚 = edm.歩道止石_ブロック厚;
			this.歩道止石_基礎Co厚 = edm.歩道止石_基礎Co厚;
			this.歩道止石_砕石厚 = edm.歩道止石_砕石厚;
			this.歩道止石_ブロック施工タイプCODE = edm.歩道止石_ブロック施工タイプCODE;
			this.植栽ブロック_ブロックCODE = edm.植栽ブロック_ブロックCODE;
			this.植栽ブロック_ブロック厚 = edm.植栽ブロック_ブロック厚;
			this.植栽ブロック_基礎Co厚 = edm.植栽ブロック_基礎Co厚;
			this.植栽ブロック_砕石厚 = edm.植栽ブロック_砕石厚;
			this.植栽ブロック_ブロック施工タイプCODE = edm.植栽ブロック_ブロック施工タイプCODE;
			this.U字溝_U字構厚 = edm.U字溝_U字構厚;
			this.U字溝_内空幅 = edm.U字溝_内空幅;
			this.U字溝_内空高 = edm.U字溝_内空高;
			this.U字溝_基礎Co厚 = edm.U字溝_基礎Co厚;
			this.U字溝_砕石厚 = edm.U字溝_砕石厚;
			this.植樹帯_客土厚 = edm.植樹帯_客土厚;
			this.特殊堀_幅 = edm.特殊堀_幅;
			this.特殊堀_高 = edm.特殊堀_高;
			this.特殊堀_備考 = edm.特殊堀_備考;
			this.共通_掘削埋戻_切断控除長 = edm.共通_掘削埋戻_切断控除長;
			this.共通_掘削埋戻_舗装控除面積 = edm.共通_掘削埋戻_舗装控除面積;
			this.共通_掘削埋戻_掘削路床控除量 = edm.共通_掘削埋戻_掘削路床控除量;
			this.共通_掘削埋戻_埋戻控除量 = edm.共通_掘削埋戻_埋戻控除量;
		}
	}
}
