/*
 * Holds the input for one ます upper-part repair record and converts it to and from
 * 桝上部EntityDataModel. The entity constructor and ConvertToEdm copy the same set of fields,
 * renaming タイトル to 備考, Index to 並び順 and 舗装_舗装切断控除 to 舗装_切断控除 along the way. Codes travel as
 * integers and measurements as strings, with no parsing or checks. The pavement layer thicknesses,
 * 舗装_掘削深, 舗装構成 and the two result dictionaries are in neither conversion, so they exist only on
 * the in-memory object.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Model.ViewModel.桝上部入力
{
    /// <summary>
    /// Under binary serialization, every property type held here, including 舗装構成ViewModel and
    /// 工種データ, must itself be serializable for a copy to succeed.
    /// </summary>
    [System.Serializable]
    public class 桝上部入力DataModel
    {
        /// <summary>桝上部ID</summary>
        public string 桝上部ID { get; set; }
        /// <summary>備考</summary>
        public string タイトル { get; set; }
        /// <summary>並び順</summary>
        public int Index { get; set; }
        /// <summary>
        /// Properties ending in CODE are integer selections; a record made with the empty
        /// constructor has 0 in each of them.
        /// </summary>
        public int 単価区分CODE { get; set; }
        public string 補修名称 { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public int 桝の種類CODE { get; set; }
        public int 補修範囲CODE { get; set; }
        public int 蓋枠再利用CODE { get; set; }
        public int 異形塊底板再利用CODE { get; set; }
        public int 調整ブロック1CODE { get; set; }
        public int 調整ブロック2CODE { get; set; }
        /// <summary>
        /// Counts and dimensions are strings, so empty or non-numeric text is stored and returned
        /// as entered.
        /// </summary>
        public string アンカーボルト数 { get; set; }
        public string モルタル型枠高 { get; set; }
        public int モルタル型枠工CODE { get; set; }
        public int 鉄枠種類CODE { get; set; }
        public int 小桝歩車区分CODE { get; set; }
        public string 掘削幅 { get; set; }
        public string 掘削延長 { get; set; }
        public string 掘削深 { get; set; }
        public string 舗装面積控除 { get; set; }
        public string 舗装切断控除 { get; set; }
        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚 { get; set; }
        public string 掘削埋戻控除 { get; set; }
        public int L形側溝_ブロックCODE { get; set; }
        public string L形側溝_幅 { get; set; }
        public string L形側溝_ブロック厚 { get; set; }
        public string L形側溝_基礎Co厚 { get; set; }
        public string L形側溝_砕石厚 { get; set; }
        public int L形側溝_L形こわしCODE { get; set; }

        /// <summary>
        /// 舗装_掘削深 and the 本復旧 and 仮復旧 thicknesses below are neither written by ConvertToEdm nor
        /// read by the entity constructor, so they are null on any record rebuilt from its entity.
        /// </summary>
        public string 舗装_掘削深 {get;set;}

        public string 舗装_本復旧_表基厚 { get; set; }
        public string 舗装_本復旧_路盤1厚 { get; set; }
        public string 舗装_本復旧_路盤2厚 { get; set; }
        public string 舗装_本復旧_路盤3厚 { get; set; }
        public string 舗装_本復旧_路盤4厚 { get; set; }

        public string 舗装_仮復旧_表基厚 { get; set; }
        public string 舗装_仮復旧_路盤1厚 { get; set; }
        public string 舗装_仮復旧_路盤2厚 { get; set; }
        public string 舗装_仮復旧_路盤3厚 { get; set; }
        public string 舗装_仮復旧_路盤4厚 { get; set; }
        /// <summary>
        /// A record made with the empty constructor keeps 1 here; the entity constructor overwrites
        /// it with the stored value, even 0.
        /// </summary>
        public int 舗装_復旧方法CODE { get;set;}=1;
        public int 舗装_単価区分CODE { get; set; }
        public int 舗装_施工区分CODE { get; set; }
        public int 舗装_発生土処分方法CODE { get; set; }
        public int 舗装_改良土運搬方法CODE { get; set; }
        public string 舗装_掘削幅 { get; set; }
        public string 舗装_掘削延長 { get; set; }
        public string 舗装_舗装切断控除 { get; set; }
        public string 舗装_舗装面積控除 { get; set; }
        public int 舗装_斜め切断タイプCODE { get; set; }
        public string 舗装_斜め切断厚 { get; set; }
        /// <summary>
        /// 舗装構成 and the two result dictionaries below are outside both conversions: 舗装構成 starts as
        /// null and the dictionaries start empty, including on records built from an entity.
        /// </summary>
        public 舗装構成ViewModel 舗装構成 { get; set; }

        /// <summary> 清算値保存dic </summary>
        public Dictionary<(string, 計算Key, string), 工種データ> 清算値保存dic { get; set; } = new Dictionary<(string, 計算Key, string), 工種データ>();
        /// <summary> 復旧清算値保存dic </summary>
        public Dictionary<(string, string, int), 工種データ > 復旧清算値保存dic { get; set; } = new Dictionary<(string, string, int), 工種データ>();

        /// <summary>
        /// Creates a fresh entity on each call and leaves this record unchanged; entity members not
        /// named in the initializer keep their defaults.
        /// </summary>
        public Model.EntityDataModel.工事データ.桝上部EntityDataModel ConvertToEdm()
        {
            // The display title goes to 備考 and Index goes to 並び順; the record constructor reads
            // 備考 and 並び順, so keep the two directions in step when renaming.
            var ret = new Model.EntityDataModel.工事データ.桝上部EntityDataModel()
            {
                桝上部ID = this.桝上部ID,
                備考 = this.タイトル,
                並び順 = this.Index,
                補修名称 = this.補修名称,
                単価区分CODE = this.単価区分CODE,
                施工区分CODE = this.施工区分CODE,
                発生土処分方法CODE= this.発生土処分方法CODE,
                改良土運搬方法CODE = this.改良土運搬方法CODE,
                桝の種類CODE = this.桝の種類CODE,
                補修範囲CODE = this.補修範囲CODE,
                蓋枠再利用CODE = this.蓋枠再利用CODE,
                異形塊底板再利用CODE = this.異形塊底板再利用CODE,
                調整ブロック1CODE = this.調整ブロック1CODE,
                調整ブロック2CODE = this.調整ブロック2CODE,
                アンカーボルト数 = this.アンカーボルト数,
                モルタル型枠高 = this.モルタル型枠高,
                モルタル型枠工CODE = this.モルタル型枠工CODE,
                鉄枠種類CODE = this.鉄枠種類CODE,
                小桝歩車区分CODE = this.小桝歩車区分CODE,
                掘削幅 = this.掘削幅,
                掘削延長 = this.掘削延長,
                掘削深 = this.掘削深,
                舗装面積控除 = this.舗装面積控除,
                舗装切断控除 = this.舗装切断控除,
                斜め切断タイプCODE = this.斜め切断タイプCODE,
                斜め切断厚 = this.斜め切断厚,
                掘削埋戻控除 = this.掘削埋戻控除,
                L形側溝_ブロックCODE = this.L形側溝_ブロックCODE,
                L形側溝_ブロック厚 = this.L形側溝_ブロック厚,
                L形側溝_幅 = this.L形側溝_幅,
                L形側溝_基礎Co厚 = this.L形側溝_基礎Co厚,
                L形側溝_砕石厚 = this.L形側溝_砕石厚,
                L形側溝_L形こわしCODE = this.L形側溝_L形こわしCODE,
                舗装_復旧方法CODE = this.舗装_復旧方法CODE,
                舗装_単価区分CODE = this.舗装_単価区分CODE,
                舗装_施工区分CODE = this.舗装_施工区分CODE,
                舗装_発生土処分方法CODE = this.舗装_発生土処分方法CODE,
                舗装_改良土運搬方法CODE = this.舗装_改良土運搬方法CODE,
                舗装_掘削幅 = this.舗装_掘削幅,
                舗装_掘削延長 = this.舗装_掘削延長,
                舗装_切断控除 = this.舗装_舗装切断控除,
                舗装_舗装面積控除 = this.舗装_舗装面積控除,
                舗装_斜め切断タイプCODE = this.舗装_斜め切断タイプCODE,
                舗装_斜め切断厚 = this.舗装_斜め切断厚

            };
            return ret;
        }

        /// <summary>
        /// Entity values replace the property initializers, so 舗装_復旧方法CODE ends up as the stored
        /// value rather than 1. A null entity throws at the first member access.
        /// </summary>
        public 桝上部入力DataModel(EntityDataModel.工事データ.桝上部EntityDataModel edm)
        {
            this.桝上部ID = edm.桝上部ID;
            this.タイトル = edm.備考;
            // Reads 並び順, where ConvertToEdm writes Index.
            this.Index = edm.並び順;
            this.単価区分CODE = edm.単価区分CODE;
            this.補修名称 = edm.補修名称;
            this.単価区分CODE = edm.単価区分CODE;
            this.施工区分CODE = edm.施工区分CODE;
            this.発生土処分方法CODE = edm.発生土処分方法CODE;
            this.改良土運搬方法CODE = edm.改良土運搬方法CODE;
            this.桝の種類CODE = edm.桝の種類CODE;
            this.補修範囲CODE = edm.補修範囲CODE;
            this.蓋枠再利用CODE = edm.蓋枠再利用CODE;
            this.異形塊底板再利用CODE = edm.異形塊底板再利用CODE;
            this.調整ブロック1CODE = edm.調整ブロック1CODE;
            this.調整ブロック2CODE = edm.調整ブロック2CODE;
            this.アンカーボルト数 = edm.アンカーボルト数;
            this.モルタル型枠高 = edm.モルタル型枠高;
            this.モルタル型枠工CODE = edm.モルタル型枠工CODE;
            this.鉄枠種類CODE = edm.鉄枠種類CODE;
            this.小桝歩車区分CODE = edm.小桝歩車区分CODE;
            this.掘削幅 = edm.掘削幅;
            this.掘削延長 = edm.掘削延長;
            this.掘削深 = edm.掘削深;
            this.舗装面積控除 = edm.舗装面積控除;
            this.舗装切断控除 = edm.舗装切断控除;
            this.斜め切断タイプCODE = edm.斜め切断タイプCODE;
            this.斜め切断厚 = edm.斜め切断厚;
            this.掘削埋戻控除 = edm.掘削埋戻控除;
            this.L形側溝_ブロックCODE = edm.L形側溝_ブロックCODE;
            this.L形側溝_幅 = edm.L形側溝_幅;
            this.L形側溝_ブロック厚 = edm.L形側溝_ブロック厚;
            this.L形側溝_基礎Co厚 = edm.L形側溝_基礎Co厚;
            this.L形側溝_砕石厚 = edm.L形側溝_砕石厚;
            this.L形側溝_L形こわしCODE = edm.L形側溝_L形こわしCODE;
            this.舗装_復旧方法CODE = edm.舗装_復旧方法CODE;
            this.舗装_単価区分CODE = edm.舗装_単価区分CODE;
            this.舗装_施工区分CODE = edm.舗装_施工区分CODE;
            this.舗装_発生土処分方法CODE = edm.舗装_発生土処分方法CODE;
            this.舗装_改良土運搬方法CODE = edm.舗装_改良土運搬方法CODE;
            this.舗装_掘削幅 = edm.舗装_掘削幅;
            this.舗装_掘削延長 = edm.舗装_掘削延長;
            // The entity member 舗装_切断控除 fills 舗装_舗装切断控除; ConvertToEdm maps it back the same way.
            this.舗装_舗装切断控除 = edm.舗装_切断控除;
            this.舗装_舗装面積控除 = edm.舗装_舗装面積控除;
            this.舗装_斜め切断タイプCODE = edm.舗装_斜め切断タイプCODE;
            this.舗装_斜め切断厚 = edm.舗装_斜め切断厚;
        }

        /// <summary>
        /// Leaves codes at 0, strings null, 舗装_復旧方法CODE at 1 and both dictionaries empty.
        /// </summary>
        public 桝上部入力DataModel()
        {
        }
    }
}
