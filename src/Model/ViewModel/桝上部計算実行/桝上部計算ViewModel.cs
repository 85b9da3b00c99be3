/*
 * Holds the data for the 桝上部 calculation screen; none of these types has any behavior of its own.
 * 桝上部計算_計算諸元 is a flat set of decimal quantities: dimensions, areas, thicknesses and Co こわし
 * amounts, each 0 until assigned. 桝上部計算実行DataModel ties one 桝上部ID to two calculation view models,
 * one for 掘削埋戻_即日仮復旧 and one for 本復旧. 桝上部計算ViewModel collects those rows in 計算DataList, beside a
 * dictionary of 工種データ keyed by a five-part tuple.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.桝上部計算実行
{
    [Serializable]
    public class 桝上部計算_計算諸元
    {
        /// <summary>
        /// Every member of this class is a decimal auto-property, so a value never assigned reads
        /// as 0, not null. Code that divides by one of them throws DivideByZeroException when the
        /// input was left unset.
        /// </summary>
        public decimal 掘削幅 { get; set; }

        public decimal 掘削延長 { get; set; }

        public decimal 掘削深 { get; set; }

        public decimal 舗装版破砕面積 { get; set; }

        public decimal 舗装面積控除 { get; set; }

        public decimal 掘削面積 { get; set; }

        public decimal 掘削面積_路盤 { get; set; }

        public decimal 埋戻面積 { get; set; }

        public decimal 復旧面積 { get; set; }

        public decimal 復旧面積_表基層 { get; set; }

        public decimal 復旧面積_路盤 { get; set; }

        public decimal 仮復旧面積 { get; set; }

        /// <summary>
        /// 仮復旧L形面積 is a separate member from 仮復旧_L形面積 further down, and assigning one leaves the
        /// other unchanged.
        /// </summary>
        public decimal 仮復旧L形面積 { get; set; }

        public decimal 本復旧面積 { get; set; }

        /// <summary>
        /// 仮復旧_表層基層厚
        /// </summary>
        public decimal 仮復旧_表基厚 { get; set; }

        /// <summary>
        /// 本復旧_表層基層厚
        /// </summary>
        public decimal 本復旧_表基厚 { get; set; }

        /// <summary>
        /// 本復旧_掘削幅
        /// </summary>
        public decimal 本復旧_掘削幅 { get; set; }

        /// <summary>
        /// 本復旧_掘削延長
        /// </summary>
        public decimal 本復旧_掘削延長 { get; set; }

        /// <summary>
        /// 本復旧_掘削延長_L形
        /// </summary>
        public decimal 本復旧_掘削延長_L形 { get; set; }

        /// <summary>
        /// 本復旧_舗装切断控除
        /// </summary>
        public decimal 本復旧_舗装切断控除 { get; set; }

        /// <summary>
        /// 本復旧_斜め切断厚
        /// </summary>
        public decimal 本復旧_斜め切断厚 { get; set; }

        /// <summary>
        /// 本復旧_舗装面積控除
        /// </summary>
        public decimal 本復旧_舗装面積控除 { get; set; }

        /// <summary>
        /// L形幅
        /// </summary>
        public decimal L形幅 { get; set; }

        /// <summary>
        /// L桝蓋幅
        /// </summary>
        public decimal L桝蓋幅 { get; set; }

        /// <summary>
        /// L桝蓋長
        /// </summary>
        public decimal L桝蓋長 { get; set; }

        /// <summary>
        /// L桝蓋面積
        /// </summary>
        public decimal L桝蓋面積 { get; set; }
        /// <summary>
        /// L形側溝面積
        /// </summary>
        public decimal L形面積 { get; set; }

        /// <summary>
        /// 舗装部掘削面積
        /// </summary>
        public decimal 舗装部掘削面積 { get; set; }

        /// <summary>
        /// 舗装部掘削面積_路盤
        /// </summary>
        public decimal 舗装部掘削面積_路盤 { get; set; }

        /// <summary>
        /// 舗装部掘削面積_路床
        /// </summary>
        public decimal 舗装部掘削面積_路床 { get; set; }

        /// <summary>
        /// 舗装部埋戻面積
        /// </summary>
        public decimal 舗装部埋戻面積 { get; set; }

        /// <summary>
        /// 舗装部復旧面積
        /// </summary>
        public decimal 舗装部復旧面積 { get; set; }

        /// <summary>
        /// 舗装部復旧面積_表基層
        /// </summary>
        public decimal 舗装部復旧面積_表基層 { get; set; }

        /// <summary>
        /// 舗装部復旧面積_路盤
        /// </summary>
        public decimal 舗装部復旧面積_路盤 { get; set; }

        /// <summary>
        /// L形側溝・コンクリート厚
        /// </summary>
        public decimal L形側溝_ブロック厚 { get; set; }
        /// <summary>
        /// L形側溝・基礎コンクリート厚
        /// </summary>
        public decimal L形側溝_基礎Co厚 { get; set; }
        /// <summary>
        /// L形側溝・砕石厚
        /// </summary>
        public decimal L形側溝_砕石厚 { get; set; }
        /// <summary>
        /// L形側溝・総厚
        /// </summary>
        public decimal L形側溝_総厚 { get; set; }

        /// <summary>
        /// 仮復旧_L形面積
        /// </summary>
        public decimal 仮復旧_L形面積 { get; set; }

        public decimal 丸桝蓋外径 { get; set; }

        public decimal 蓋控除面積 { get; set; }

        public decimal 異形塊控除面積 { get; set; }

        public decimal 舗装部延長 { get; set; }

        public decimal 蓋Coこわし量 { get; set; }

        public decimal 縁塊_口環Coこわし量 { get; set; }

        public decimal 異形塊Coこわし量 { get; set; }

        public decimal 底板Coこわし量 { get; set; }

        /// <summary>
        /// Coこわし量合計 is stored, not computed from the four こわし量 members above. Whatever code sets
        /// those must also set this total, or it keeps its previous value, which is 0 by default.
        /// </summary>
        public decimal Coこわし量合計 { get; set; }

        public decimal 掘削埋戻控除 { get; set; }
    }

    [Serializable]
    public class 桝上部計算実行DataModel
    {
        public string 桝上部ID { get; set; }
        /// <summary>
        /// Both calculation members start null. A row created with new and never filled throws
        /// NullReferenceException when a member is read through them.
        /// </summary>
        public 桝上部計算実行_即日仮復旧ViewModel 掘削埋戻_即日仮復旧計算 { get; set; }
        public 桝上部計算実行_本復旧ViewModel 本復旧計算 { get; set; }
}

    [Serializable]
    public class 桝上部計算ViewModel : BaseViewModel
    {
        /// <summary>
        /// 計算DataList has no initializer and stays null until assigned, unlike 桝上部清算値 below, which
        /// starts as an empty dictionary.
        /// </summary>
        public List<桝上部計算実行DataModel> 計算DataList { get; set; }
        /// <summary>
        /// Keys compare by value on all five components; the element names key, table, setNo, cost
        /// and num are only labels. Add with an existing key throws ArgumentException, while the
        /// indexer setter overwrites the entry.
        /// </summary>
        public Dictionary<(string key,string table, string setNo, CommonConst.計算Key cost, string num), 工種データ> 桝上部清算値 { get; set; } = new Dictionary<(string key, string table, string setNo, CommonConst.計算Key cost, string num), 工種データ>();
    }
}
