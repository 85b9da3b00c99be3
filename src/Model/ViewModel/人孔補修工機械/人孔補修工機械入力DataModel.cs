/*
 * Holds one 人孔補修工機械 input as edited on screen and converts it to and from 人孔補修工機械EntityDataModel.
 * ConvertToEdm copies the stored fields into a new entity, and the edm constructor copies them
 * back, mapping タイトル to 備考 and Index to タブ並び順. SheetData and 舗装構成 exist only on this side, so a
 * save and reload through the entity drops them.
 */
using System;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工機械
{
    /// <summary>
    /// Runtime serialization of an instance also needs SheetData's elements and the 舗装構成 object to
    /// be serializable whenever they are set.
    /// </summary>
    [Serializable]
    public class 人孔補修工機械入力DataModel
    {
        /// <summary>
        /// A two-dimensional grid of cell values that neither mapping copies, so it is empty after
        /// loading from an entity.
        /// </summary>
        public object[,] SheetData { get; set; }

        public string 人孔補修工機械ID { get; set; }
        public string タイトル { get; set; }
        public int Index { get; set; }

        public string 舗装構成ID { get; set; }
        public string 入力情報ID { get; set; }

        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 補修範囲CODE { get; set; }

        /// <summary>
        /// These initial values apply only through the parameterless constructor: "初期表示" here, -1
        /// for each CODE below and "0" for counts. 単価区分CODE, 施工区分CODE and 補修範囲CODE start at 0, and
        /// 施工径_m and アンカーボルト数 start null.
        /// </summary>
        public string 補修名称 { get; set; } = "初期表示";
        public int 既設人孔蓋CODE { get; set; } = -1;

        public int 新設人孔蓋CODE { get; set; } = -1;
        public int 工法CODE { get; set; } = -1;

        public string 施工径_m { get; set; }
        public int 特殊施工径CODE { get; set; } = -1;
        public int 調整ブロック1CODE { get; set; } = -1;
        public int 調整ブロック2CODE { get; set; } = -1;

        public string アンカーボルト数 { get; set; }
        /// <summary>
        /// Counts default to "0" rather than null, so a fresh instance saves "0" for this and for
        /// each 箇所.
        /// </summary>
        public string 足掛金物撤去据付本数 { get; set; } = "0";

        public int 副管据付工_内副管1_本管径CODE { get; set; } = -1;
        public int 副管据付工_内副管1_副管高CODE { get; set; } = -1;
        public string 副管据付工_内副管1_箇所 { get; set; } = "0";

        public int 副管据付工_内副管2_本管径CODE { get; set; } = -1;
        public int 副管据付工_内副管2_副管高CODE { get; set; } = -1;
        public string 副管据付工_内副管2_箇所 { get; set; } = "0";

        public int 副管据付工_内副管3_本管径CODE { get; set; } = -1;
        public int 副管据付工_内副管3_副管高CODE { get; set; } = -1;
        public string 副管据付工_内副管3_箇所 { get; set; } = "0";

        public int 副管撤去工_内副管1_副管高CODE { get; set; } = -1;
        public string 副管撤去工_内副管1_箇所 { get; set; } = "0";

        public int 副管撤去工_内副管2_副管高CODE { get; set; } = -1;
        public string 副管撤去工_内副管2_箇所 { get; set; } = "0";

        public int 副管撤去工_内副管3_副管高CODE { get; set; } = -1;
        public string 副管撤去工_内副管3_箇所 { get; set; } = "0";

        public int 特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE { get; set; } = -1;
        public string 特殊内副管取付工_内副管1_箇所 { get; set; } = "0";

        public int 特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE { get; set; } = -1;
        public string 特殊内副管取付工_内副管2_箇所 { get; set; } = "0";

        public int 特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE { get; set; } = -1;
        public string 特殊内副管取付工_内副管3_箇所 { get; set; } = "0";

        /// <summary>
        /// Only 舗装構成ID crosses to the entity, so this object has to be set separately after
        /// loading.
        /// </summary>
        public Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成 { get; set; }


        /// <summary>
        /// Builds a new entity on each call by direct assignment, with no check or parse: "1.2"
        /// stays "1.2" and null stays null. Later changes to this instance do not reach the
        /// returned entity.
        /// </summary>
        public Model.EntityDataModel.工事データ.人孔補修工機械EntityDataModel ConvertToEdm()
        {
            return new Model.EntityDataModel.工事データ.人孔補修工機械EntityDataModel
            {
                人孔補修工機械ID = 人孔補修工機械ID,
                入力情報ID = 入力情報ID,
                備考 = タイトル,
                タブ並び順 = Index,

                補修名称 = 補修名称,

                舗装構成ID = 舗装構成ID,

                単価区分CODE = 単価区分CODE,
                施工区分CODE = 施工区分CODE,
                補修範囲CODE = 補修範囲CODE,
                既設人孔蓋CODE = 既設人孔蓋CODE,

                新設人孔蓋CODE = 新設人孔蓋CODE,
                工法CODE = 工法CODE,

                施工径_m = 施工径_m,
                特殊施工径CODE = 特殊施工径CODE,
                調整ブロック1CODE = 調整ブロック1CODE,
                調整ブロック2CODE = 調整ブロック2CODE,

                アンカーボルト数 = アンカーボルト数,
                足掛金物撤去据付本数 = 足掛金物撤去据付本数,

                副管据付工_内副管1_本管径CODE = 副管据付工_内副管1_本管径CODE,
                副管据付工_内副管1_副管高CODE = 副管据付工_内副管1_副管高CODE,
                副管据付工_内副管1_箇所 = 副管据付工_内副管1_箇所,

                副管据付工_内副管2_本管径CODE = 副管据付工_内副管2_本管径CODE,
                副管据付工_内副管2_副管高CODE = 副管据付工_内副管2_副管高CODE,
                副管据付工_内副管2_箇所 = 副管据付工_内副管2_箇所,

                副管据付工_内副管3_本管径CODE = 副管据付工_内副管3_本管径CODE,
                副管据付工_内副管3_副管高CODE = 副管据付工_内副管3_副管高CODE,
                副管据付工_内副管3_箇所 = 副管据付工_内副管3_箇所,

                副管撤去工_内副管1_副管高CODE = 副管撤去工_内副管1_副管高CODE,
                副管撤去工_内副管1_箇所 = 副管撤去工_内副管1_箇所,

                副管撤去工_内副管2_副管高CODE = 副管撤去工_内副管2_副管高CODE,
                副管撤去工_内副管2_箇所 = 副管撤去工_内副管2_箇所,

                副管撤去工_内副管3_副管高CODE = 副管撤去工_内副管3_副管高CODE,
                副管撤去工_内副管3_箇所 = 副管撤去工_内副管3_箇所,

                特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE = 特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE,
                特殊内副管取付工_内副管1_箇所= 特殊内副管取付工_内副管1_箇所,

                特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE = 特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE,
                特殊内副管取付工_内副管2_箇所= 特殊内副管取付工_内副管2_箇所,

                特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE = 特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE,
                特殊内副管取付工_内副管3_箇所= 特殊内副管取付工_内副管3_箇所,
            };
        }

        /// <summary>
        /// Rebuilds an input from a stored entity field by field, and a null edm throws
        /// NullReferenceException at the first read. Entity values replace the initial values, so a
        /// null 箇所 stays null instead of becoming "0".
        /// </summary>
        public 人孔補修工機械入力DataModel(
            Model.EntityDataModel.工事データ.人孔補修工機械EntityDataModel edm)
        {
            人孔補修工機械ID = edm.人孔補修工機械ID;
            入力情報ID = edm.入力情報ID;
            // This reverses ConvertToEdm, turning 備考 back into タイトル and タブ並び順 back into Index.
            タイトル = edm.備考;
            Index = edm.タブ並び順;

            補修名称 = edm.補修名称;

            舗装構成ID = edm.舗装構成ID;

            単価区分CODE = edm.単価区分CODE;
            施工区分CODE = edm.施工区分CODE;
            補修範囲CODE = edm.補修範囲CODE;
            既設人孔蓋CODE = edm.既設人孔蓋CODE;

            新設人孔蓋CODE = edm.新設人孔蓋CODE;
            工法CODE = edm.工法CODE;

            施工径_m = edm.施工径_m;

            特殊施工径CODE = edm.特殊施工径CODE;
            調整ブロック1CODE = edm.調整ブロック1CODE;
            調整ブロック2CODE = edm.調整ブロック2CODE;

            アンカーボルト数 = edm.アンカーボルト数;
            足掛金物撤去据付本数 = edm.足掛金物撤去据付本数;

            副管据付工_内副管1_本管径CODE = edm.副管据付工_内副管1_本管径CODE;
            副管据付工_内副管1_副管高CODE = edm.副管据付工_内副管1_副管高CODE;
            副管据付工_内副管1_箇所 = edm.副管据付工_内副管1_箇所;

            副管据付工_内副管2_本管径CODE = edm.副管据付工_内副管2_本管径CODE;
            副管据付工_内副管2_副管高CODE = edm.副管据付工_内副管2_副管高CODE;
            副管据付工_内副管2_箇所 = edm.副管据付工_内副管2_箇所;

            副管据付工_内副管3_本管径CODE = edm.副管据付工_内副管3_本管径CODE;
            副管据付工_内副管3_副管高CODE = edm.副管据付工_内副管3_副管高CODE;
            副管据付工_内副管3_箇所 = edm.副管据付工_内副管3_箇所;

            副管撤去工_内副管1_副管高CODE = edm.副管撤去工_内副管1_副管高CODE;
            副管撤去工_内副管1_箇所 = edm.副管撤去工_内副管1_箇所;

            副管撤去工_内副管2_副管高CODE = edm.副管撤去工_内副管2_副管高CODE;
            副管撤去工_内副管2_箇所 = edm.副管撤去工_内副管2_箇所;

            副管撤去工_内副管3_副管高CODE = edm.副管撤去工_内副管3_副管高CODE;
            副管撤去工_内副管3_箇所 = edm.副管撤去工_内副管3_箇所;

            特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE = edm.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE;
            特殊内副管取付工_内副管1_箇所 = edm.特殊内副管取付工_内副管1_箇所;

            特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE = edm.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE;
            特殊内副管取付工_内副管2_箇所 = edm.特殊内副管取付工_内副管2_箇所;

            特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE = edm.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE;
            特殊内副管取付工_内副管3_箇所 = edm.特殊内副管取付工_内副管3_箇所;
        }

        /// <summary>
        /// Keeps every initializer default, so this path yields "初期表示" and -1 codes, with SheetData
        /// and 舗装構成 null.
        /// </summary>
        public 人孔補修工機械入力DataModel()
        { }
    }
}
