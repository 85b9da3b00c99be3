/*
 * 入力ListViewModel is one entry of the input list. It records a calculation type, a title, and the
 * remarks and split counts for 桝, 取付管 and 本管, and it has one sub-view-model slot per calculation
 * type. It can be built from a stored 入力情報EntityDataModel, which turns numeric fields into
 * strings, and it can be deep-copied by a binary serialize-then-deserialize round trip.
 * 入力画面ViewModel gathers these entries in a string-keyed dictionary together with a form title,
 * version, office and date.
 */
using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.入力画面
{
    [Serializable]
    public class 入力ListViewModel : BaseViewModel
    {
        public Const.CommonConst.計算タイプ 計算タイプ { get; set; }
        public string タイトル { get; set; }
        public string 桝_備考 { get; set; }
        public string 桝_分割数 { get; set; }
        public string 取付管_備考 { get; set; }
        public string 取付管_分割数 { get; set; }
        public string 本管_備考 { get; set; }
        public string 本管_分割数 { get; set; }

        public Model.ViewModel.桝取本入力.桝取本入力ViewModel 桝取本入力 { get; set; }
        /// <summary>
        /// 本復旧単独入力 and 舗装集計入力 share the same type, so the property chosen, not the object, tells
        /// the two apart.
        /// </summary>
        public Model.ViewModel.舗装集計入力.舗装集計入力ViewModel 本復旧単独入力 { get; set; }
        public Model.ViewModel.舗装集計入力.舗装集計入力ViewModel 舗装集計入力 { get; set; }
        public Model.ViewModel.陥没調査.陥没調査入力ViewModel 陥没調査入力 { get; set; }
        public Model.ViewModel.桝上部入力.桝上部入力ViewModel 桝上部入力 { get; set; }
        public Model.ViewModel.人孔補修工開削.人孔補修工開削入力ViewModel 人孔補修工開削入力 { get; set; }
        public Model.ViewModel.内面被覆入力.内面被覆入力ViewModel 内面被覆入力 { get; set; }
        public Model.ViewModel.人孔補修工機械.人孔補修工機械入力ViewModel 人孔補修工機械入力 { get; set; }

        public string 箇所数 { get; set; }

        public int 並び順 { get; set; }

        /// <summary>
        /// オブジェクトのディープコピーインスタンスを生成する。
        /// <see cref="System.Runtime.Serialization.Formatters.Binary.BinaryFormatter" />を使用
        /// </summary>
        /// <returns>元となるオブジェクトのディープコピー</returns>
        public 入力ListViewModel CloneCopy()
        {
            // The copy serializes the whole object graph into memory and reads it back. Every
            // object reached, including the base class and any assigned sub-view-models, must be
            // marked [Serializable], or Serialize throws.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ser 
                = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            //オブジェクトをシリアル化する
            ser.Serialize(ms, this);
            // Rewinds to the start; without this, Deserialize would begin reading at the end of
            // the written data.
            ms.Seek(0, System.IO.SeekOrigin.Begin);

            //シリアル化したデータを逆シリアル化して、オブジェクト参照を元のオブジェクトに戻す
            入力ListViewModel obj = (入力ListViewModel)ser.Deserialize(ms);
            ms.Close();

            return obj;
        }

        /// <summary>
        /// Leaves every field null and 計算タイプ at its enum's zero value.
        /// </summary>
        public 入力ListViewModel(){}


        /// <summary>
        /// Maps the stored integer 種別 onto 計算タイプ only for the eight types tested below. Any other
        /// 種別 leaves 計算タイプ at its default, and a null edm throws NullReferenceException.
        /// </summary>
        public 入力ListViewModel(Model.EntityDataModel.工事データ.入力情報EntityDataModel edm)
        {
            // For example, a 種別 equal to (int)計算タイプ.人孔補修工開削 fails the earlier tests and sets 計算タイプ
            // to 人孔補修工開削.
            if (edm.種別 == (int)Const.CommonConst.計算タイプ.桝_取付管_本管補修工)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.桝_取付管_本管補修工;
            }
            else if (edm.種別 == (int)Const.CommonConst.計算タイプ.本復旧単独)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.本復旧単独;
            }
            else if (edm.種別 == (int)Const.CommonConst.計算タイプ.舗装集計)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.舗装集計;
            }
            else if (edm.種別 == (int)Const.CommonConst.計算タイプ.陥没空洞調査)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.陥没空洞調査;
            }
            else if (edm.種別 == (int)Const.CommonConst.計算タイプ.ます上部補修工)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.ます上部補修工;
            }
            else if (edm.種別 == (int)Const.CommonConst.計算タイプ.人孔補修工開削)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.人孔補修工開削;
            }
            else if (edm.種別 == (int)Const.CommonConst.計算タイプ.内面被覆)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.内面被覆;
            }
            else if (edm.種別 == (int)Const.CommonConst.計算タイプ.人孔補修工機械)
            {
                this.計算タイプ = Const.CommonConst.計算タイプ.人孔補修工機械;
            }

            //桝取本・陥没調査・桝上部・人孔補修開削・内面被膜
            this.タイトル = edm.タイトル;
            this.桝_備考 = edm.桝_備考;
            this.桝_分割数 = edm.桝_分割数.ToString();
            this.取付管_備考 = edm.取付管_備考;
            this.取付管_分割数 = edm.取付管_分割数.ToString();
            this.本管_備考 = edm.本管_備考;
            this.本管_分割数 = edm.本管_分割数.ToString();
            this.箇所数 = edm.箇所数.ToString();
            this.並び順 = edm.並び順;
        }
    }
    /// <summary>
    /// 画面１入力処理
    /// </summary>
    public class 入力画面ViewModel : BaseViewModel 
    {
        public string FormTitle { get; set; }
        /// <summary>
        /// バージョン
        /// </summary>
        public string バージョン { get; set; }
        public string 出張所 { get; set; }
        public string 日付 { get; set; }
        /// <summary>
        /// Keyed by string; Dictionary rejects a duplicate key through Add, while the indexer
        /// overwrites the existing entry.
        /// </summary>
        public Dictionary<string,入力ListViewModel> 入力情報List { get; set; }
    }
}
