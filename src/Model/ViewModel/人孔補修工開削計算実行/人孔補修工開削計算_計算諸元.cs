using System;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行
{
	/// <summary>
	/// 人孔補修工開削計算諸元_掘削埋戻_即日仮復旧
	/// </summary>
	[Serializable]
	public class 人孔補修工開削計算_計算諸元
	{
		/// <summary>掘削縦</summary>
		public decimal 掘削縦 { get; set; }

		/// <summary>掘削横</summary>
		public decimal 掘削横 { get; set; }

		/// <summary>掘削深</summary>
		public decimal 掘削深 { get; set; }

		/// <summary>本復旧掘削縦</summary>
		public decimal 本復旧_掘削縦 { get; set; }

		/// <summary>本復旧掘削横</summary>
		public decimal 本復旧_掘削横 { get; set; }

		//面積系

		/// <summary>舗装版破砕面積</summary>
		public decimal 舗装版破砕面積 { get; set; }

		/// <summary>既設口環＿鉄枠面積</summary>
		public decimal 既設口環_鉄枠面積 { get; set; }

		/// <summary>調整ブロック面積</summary>
		public decimal 調整ブロック面積 { get; set; }

		/// <summary>既設側塊面積</summary>
		public decimal 既設側塊面積 { get; set; }

		/// <summary>床版面積</summary>
		public decimal 床版面積 { get; set; }

		/// <summary>掘削面積A</summary>
		public decimal 掘削面積A { get; set; }

		/// <summary>掘削面積B</summary>
		public decimal 掘削面積B { get; set; }

		/// <summary>掘削面積C</summary>
		public decimal 掘削面積C { get; set; }

		/// <summary>掘削面積(路盤)</summary>
		public decimal 掘削面積_路盤 { get; set; }

		/// <summary>掘削面積(路床)</summary>
		public decimal 掘削面積_路床 { get; set; }

		/// <summary>新設側塊面積</summary>
		public decimal 新設側塊面積 { get; set; }

		/// <summary>新設口環＿鉄枠面積</summary>
		public decimal 新設口環_鉄枠面積 { get; set; }

		/// <summary>埋戻面積A</summary>
		public decimal 埋戻面積A { get; set; }

		/// <summary>埋戻面積B</summary>
		public decimal 埋戻面積B { get; set; }

		/// <summary>埋戻面積C</summary>
		public decimal 埋戻面積C { get; set; }

		/// <summary>復旧面積</summary>
		public decimal 復旧面積 { get; set; }

		/// <summary>復旧面積_表基層</summary>
		public decimal 復旧面積_表基層 { get; set; }

		/// <summary>復旧面積_路盤</summary>
		public decimal 復旧面積_路盤 { get; set; }


		//高系

		/// <summary>既設鉄枠高</summary>
		public decimal 既設鉄枠高 { get; set; }

		/// <summary>新設鉄枠高</summary>
		public decimal 新設鉄枠高 { get; set; }

		/// <summary>側塊高</summary>
		public decimal 側塊高 { get; set; }

		/// <summary>調整ブロック高</summary>
		public decimal 調整ブロック高 { get; set; }

	}

    /// <summary>
    /// 人孔補修工開削計算諸元_本復旧記録
    /// </summary>
	public class 人孔補修工開削計算_計算諸元_本復旧
	{
        /// <summary>舗装情報</summary>
        /// <summary>0:同一口径撤去復旧</summary>
        /// <summary>1:表層のみ復旧</summary>
        /// <summary>2:あり</summary>
        /// <summary>3:なし</summary>
        public string 舗装情報 { get; set; }

        /// <summary>新設人孔蓋CODE</summary>
        public int w新設人孔蓋CODE { get; set; }

        /// <summary>新設口環＿鉄枠面積</summary>
        public decimal 新設口環_鉄枠面積 { get; set; }

        /// <summary>仮復旧面積</summary>
        public decimal 仮復旧面積 { get; set; }

        /// <summary>舗装面積</summary>
        public decimal 舗装面積 { get; set; }

    }

}
