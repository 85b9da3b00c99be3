/*
 * Holds the serializable calculation data for 人孔補修工開削 work. 人孔補修工開削計算ViewModel carries a list of
 * 人孔補修工開削計算実行DataModel entries, and each entry pairs two calculations under one 人孔補修工開削ID. One is
 * the excavation, backfill and same-day temporary restoration calculation; the other is the
 * permanent restoration calculation. Each calculation view model holds lists of calculation
 * parameters, per-work-type rows and materials, plus a two-dimensional SheetData array for a
 * worksheet. The top-level model also keeps a dictionary of settled values keyed by a five-part
 * tuple.
 */
using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行
{
    /// <summary>
    /// 計算諸元までが繋がる
    /// </summary>
	[Serializable]
    public class 人孔補修工開削_本復旧計算ViewModel : BaseViewModel
	{
        #region フィールド

        /// <summary>
        /// 人孔補修工開削ID
        /// </summary>
        public string 人孔補修工開削ID { get; set; }

        /// <summary>
        /// 復旧方法
        /// </summary>
        public int 復旧方法CODE { get; set; }

        /// <summary>計算諸元</summary>
        public List<Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List { get; set; }

        /// <summary>舗装版切断工</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> 舗装版切断工List { get; set; }

        /// <summary>舗装版切断工＿斜め切断</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; }

        /// <summary>
        /// 仮復旧_舗装版破砕工
        /// </summary>
        public List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List { get; set; }

        /// <summary>掘削工＿路盤_砕石＿掘削</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; }

        /// <summary>影響範囲部_舗装版破砕工</summary>
        public List<Model.ViewModel.計算実行.タイプ.復旧.影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List { get; set; }

        /// <summary>本復旧_舗装</summary>
        public List<Model.ViewModel.計算実行.タイプ.復旧.本復旧_舗装復旧> 舗装復旧List { get; set; }

        /// <summary>
        /// 材料
        /// </summary>
        public List<Model.ViewModel.計算実行.タイプ.材料> 材料List { get; set; }


        // エクセル用計算シート
        public object[,] SheetData { get; set; }

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// The constructor does nothing, so every list and SheetData start as null and must be
        /// assigned before they are enumerated or indexed.
        /// </summary>
        public 人孔補修工開削_本復旧計算ViewModel() { }
        #endregion コンストラクタ
    }


    /// <summary>
    /// 画面２と３の繋がり
    /// </summary>
	[Serializable]
	public class 人孔補修工開削計算ViewModel : BaseViewModel
    {
        /// <summary>
        /// Creates the settled-value dictionary up front so callers can add to it without a null
        /// check. 計算DataList is not created here and stays null until it is assigned.
        /// </summary>
        public 人孔補修工開削計算ViewModel()
        {
            // The key is a value tuple compared element by element, and the element names play no
            // part in equality. Two entries with the same 単価コード, 形状, 単位, 計算Key and 名称 therefore
            // collide. Add throws on such a duplicate, while the indexer overwrites the earlier
            // entry.
            人孔補修工開削清算値 = new Dictionary<(string 単価コード, string 形状, string 単位, Const.CommonConst.計算Key, string 名称), Model.ViewModel.計算実行.タイプ.工種データ>();
        }

        /// <summary>
        /// Each entry links one 人孔補修工開削ID to both of its calculation stages.
        /// </summary>
        public List<人孔補修工開削計算実行DataModel> 計算DataList { get; set; }

        /// <summary>
        /// The setter is public, so assigning a new value replaces the dictionary made in the
        /// constructor, and assigning null undoes it.
        /// </summary>
        public Dictionary<(string 単価コード, string 形状, string 単位, Const.CommonConst.計算Key, string 名称), Model.ViewModel.計算実行.タイプ.工種データ> 人孔補修工開削清算値 { get; set; }

    }

    /// <summary>
    /// 画面２と３の繋がり
    /// </summary>
    [Serializable]
	public class 人孔補修工開削計算実行DataModel
	{
        #region プロパティ

        /// <summary>
        /// 人孔補修工開削ID
        /// </summary>
        public string 人孔補修工開削ID { get; set; }

        /// <summary>人孔補修工開削 計算入力　掘削埋戻_即日仮復旧</summary>
        public Model.ViewModel.人孔補修工開削計算実行.人孔補修工開削_掘削埋戻_即日仮復旧計算ViewModel 掘削埋戻_即日仮復旧計算 { get; set; }


        /// <summary>人孔補修工開削 計算入力　本復旧</summary>
        public Model.ViewModel.人孔補修工開削計算実行.人孔補修工開削_本復旧計算ViewModel 本復旧計算 { get; set; }




        #endregion プロパティ
    }


    /// <summary>
    /// 計算諸元までが繋がる
    /// </summary>
	[Serializable]
    public class 人孔補修工開削_掘削埋戻_即日仮復旧計算ViewModel : BaseViewModel
	{
        #region フィールド

        /// <summary>
        /// 人孔補修工開削ID
        /// </summary>
        public string 人孔補修工開削ID { get; set; }

        /// <summary>
        /// 復旧方法
        /// </summary>
        public int 復旧方法CODE { get; set; }

        /// <summary>計算諸元</summary>
        public List<Model.ViewModel.計算実行.タイプ.計算諸元> 計算諸元List { get; set; }

        /// <summary>舗装版切断工</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工> 舗装版切断工List { get; set; }

        /// <summary>舗装版切断工＿斜め切断</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; }

        /// <summary>舗装版破砕工</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工> 舗装版破砕工List { get; set; }

        /// <summary>掘削工＿路盤_砕石＿掘削</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; }

        /// <summary>掘削工＿路盤_遮断砂＿掘削</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List { get; set; }

        /// <summary>掘削工＿路床掘削</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削> 掘削工_路床掘削List { get; set; }

        /// <summary>埋戻工</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.埋戻工> 埋戻工List { get; set; }

        /// <summary>人孔材料取外工</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.人孔材料取外工> 人孔材料取外工List { get; set; }

        /// <summary>人孔材料Coこわし</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.人孔材料Coこわし> 人孔材料CoこわしList { get; set; }

        /// <summary>復旧</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.復旧> 復旧List { get; set; }

        /// <summary>人孔内部補修工</summary>
        public List<Model.ViewModel.計算実行.タイプ.断面.人孔内部補修> 人孔内部補修List { get; set; }

        /// <summary>仮復旧路</summary>
        public List<Model.ViewModel.計算実行.タイプ.復旧.仮復旧> 仮復旧List { get; set; }

        /// <summary>即日復旧</summary>
        public List<Model.ViewModel.計算実行.タイプ.復旧.即日復旧> 即日復旧List { get; set; }


        /// <summary>
        /// 材料
        /// </summary>
        public List<Model.ViewModel.計算実行.タイプ.材料> 材料List { get; set; }


        // エクセル用計算シート
        public object[,] SheetData { get; set; }

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// Like the permanent-restoration model, it creates no lists, so each list and SheetData
        /// stay null until set.
        /// </summary>
        public 人孔補修工開削_掘削埋戻_即日仮復旧計算ViewModel() { }
        #endregion コンストラクタ
    }
}
