/*
 * Moves one open-cut manhole repair input record between its entity form and a view-model form.
 * The entity constructor copies each persisted field in, and ConvertToEdm builds a fresh entity
 * from the same set of fields, renaming タイトル to 備考 and Index to タブ並び順 in both directions.
 * SheetData and 舗装構成 sit outside this mapping. The wrapping view model holds a list of these
 * records and a single calculation view model.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工開削
{
    /// <summary>
    /// Values come either from initializers through the parameterless constructor or from an entity
    /// row. Optional part codes default to -1, place counts default to the string "0", and
    /// measurements are kept as strings, so parsing and blank handling fall to whatever code reads
    /// them.
    /// </summary>
    [Serializable]
    public class 人孔補修工開削入力DataModel
    {
        /// <summary>
        /// 人孔補修工開削テーブル
        /// </summary>
        #region 基本情報

        /// <summary>
        /// キー：人孔補修工開削ID
        /// </summary>
        public string 人孔補修工開削ID { get; set; }

        /// <summary>
        /// 入力情報ID
        /// </summary>
        public string 入力情報ID { get; set; }

        /// <summary>
        /// タイトル名
        /// </summary>
        public string タイトル { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// _補修名称
        /// </summary>
        public string 補修名称 { get; set; } = "初期表示";
        #endregion

        #region フラグ

        /// <summary>
        /// 単価区分CODE
        /// </summary>
        public int 単価区分CODE { get; set; }

        /// <summary>
        /// 施工区分CODE
        /// </summary>
        public int 施工区分CODE { get; set; }

        /// <summary>
        /// 発生土処分方法CODE
        /// </summary>
        public int 発生土処分方法CODE { get; set; }

        /// <summary>
        /// 改良土運搬方法CODE
        /// </summary>
        public int 改良土運搬方法CODE { get; set; }

        /// <summary>
        /// 補修範囲CODE
        /// </summary>
        public int 補修範囲CODE { get; set; }

        /// <summary>
        /// 蓋枠_再利用_新品CODE (既設人孔蓋)
        /// </summary>
        public int 蓋枠_再利用_新品CODE { get; set; }

        /// <summary>
        /// 既設人孔蓋CODE
        /// </summary>
        public int 既設人孔蓋CODE { get; set; } = -1;

        /// <summary>
        /// 新設人孔蓋CODE
        /// </summary>
        public int 新設人孔蓋CODE { get; set; } = -1;

        /// <summary>
        /// モルタル型枠工CODE
        /// </summary>
        public int モルタル型枠工CODE { get; set; } = -1;

        /// <summary>
        /// 調整ブロック1CODE
        /// </summary>
        public int 調整ブロック1CODE { get; set; } = -1;

        /// <summary>
        /// 調整ブロック2CODE
        /// </summary>
        public int 調整ブロック2CODE { get; set; } = -1;

        /// <summary>
        /// 既設側塊CODE
        /// </summary>
        public int 既設側塊CODE { get; set; } = -1;

        /// <summary>
        /// 側塊_再利用_新品CODE
        /// </summary>
        public int 側塊_再利用_新品CODE { get; set; } = -1;

        /// <summary>
        /// 新設側塊CODE
        /// </summary>
        public int 新設側塊CODE { get; set; } = -1;

        /// <summary>
        /// 床版_再利用_新品CODE
        /// </summary>
        public int 床版_再利用_新品CODE { get; set; } = -1;

        /// <summary>
        /// 床版CODE
        /// </summary>
        public int 床版CODE { get; set; } = -1;

        /// <summary>
        /// 足掛金物撤去据付本数
        /// </summary>
        public string 足掛金物撤去据付本数 { get; set; } = "0";

        /// <summary>
        /// 副管据付工_内副管1_本管径CODE
        /// </summary>
        public int 副管据付工_内副管1_本管径CODE { get; set; } = -1;

        /// <summary>
        /// 副管据付工_内副管1_副管高CODE
        /// </summary>
        public int 副管据付工_内副管1_副管高CODE { get; set; } = -1;

        /// <summary>
        /// 副管据付工_内副管1_箇所
        /// </summary>
        public string 副管据付工_内副管1_箇所 { get; set; } = "0";

        /// <summary>
        /// 副管据付工_内副管2_本管径CODE
        /// </summary>
        public int 副管据付工_内副管2_本管径CODE { get; set; } = -1;

        /// <summary>
        /// 副管据付工_内副管2_副管高CODE
        /// </summary>
        public int 副管据付工_内副管2_副管高CODE { get; set; } = -1;

        /// <summary>
        /// 副管据付工_内副管2_箇所
        /// </summary>
        public string 副管据付工_内副管2_箇所 { get; set; } = "0";

        /// <summary>
        /// 副管据付工_内副管3_本管径CODE
        /// </summary>
        public int 副管据付工_内副管3_本管径CODE { get; set; } = -1;

        /// <summary>
        /// 副管据付工_内副管3_副管高CODE
        /// </summary>
        public int 副管据付工_内副管3_副管高CODE { get; set; } = -1;

        /// <summary>
        /// 副管据付工_内副管3_箇所
        /// </summary>
        public string 副管据付工_内副管3_箇所 { get; set; } = "0";

        /// <summary>
        /// 副管撤去工_内副管1_副管高CODE
        /// </summary>
        public int 副管撤去工_内副管1_副管高CODE { get; set; } = -1;

        /// <summary>
        /// 副管撤去工_内副管1_箇所
        /// </summary>
        public string 副管撤去工_内副管1_箇所 { get; set; } = "0";

        /// <summary>
        /// 副管撤去工_内副管2_副管高CODE
        /// </summary>
        public int 副管撤去工_内副管2_副管高CODE { get; set; } = -1;

        /// <summary>
        /// 副管撤去工_内副管2_箇所
        /// </summary>
        public string 副管撤去工_内副管2_箇所 { get; set; } = "0";

        /// <summary>
        /// 副管撤去工_内副管3_副管高CODE
        /// </summary>
        public int 副管撤去工_内副管3_副管高CODE { get; set; } = -1;

        /// <summary>
        /// 副管撤去工_内副管3_箇所
        /// </summary>
        public string 副管撤去工_内副管3_箇所 { get; set; } = "0";

        /// <summary>
        /// 特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE
        /// </summary>
        public int 特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE { get; set; } = -1;

        /// <summary>
        /// 特殊内副管取付工_内副管1_箇所
        /// </summary>
        public string 特殊内副管取付工_内副管1_箇所 { get; set; } = "0";

        /// <summary>
        /// 特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE
        /// </summary>
        public int 特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE { get; set; } = -1;

        /// <summary>
        /// 特殊内副管取付工_内副管2_箇所
        /// </summary>
        public string 特殊内副管取付工_内副管2_箇所 { get; set; } = "0";

        /// <summary>
        /// 特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE
        /// </summary>
        public int 特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE { get; set; } = -1;

        /// <summary>
        /// 特殊内副管取付工_内副管3_箇所
        /// </summary>
        public string 特殊内副管取付工_内副管3_箇所 { get; set; } = "0";




        /// <summary>
        /// 復旧方法CODE
        /// </summary>
        public int 復旧方法CODE { get; set; } = 1;

        #endregion

        /// <summary>
        /// 人孔補修工開削計算ViewModel
        /// </summary>
        #region 数値情報

        /// <summary>
        /// モルタル型枠高_m
        /// </summary>
        public string モルタル型枠高_m { get; set; }

        /// <summary>
        /// アンカーボルト数
        /// </summary>
        public string アンカーボルト数 { get; set; }

        /// <summary>
        /// 掘削縦_m
        /// </summary>
        public string 掘削縦_m { get; set; }

        /// <summary>
        /// 掘削横_m
        /// </summary>
        public string 掘削横_m { get; set; }

        /// <summary>
        ///  掘削深_m
        /// </summary>
        public string 掘削深_m { get; set; }

        /// <summary>
        /// 舗装面積控除_m2
        /// </summary>
        public string 舗装面積控除_m2 { get; set; }

        /// <summary>
        /// 舗装切断控除_m
        /// </summary>
        public string 舗装切断控除_m { get; set; }

        /// <summary>
        /// 斜め切断タイプCODE
        /// </summary>
        public int 斜め切断タイプCODE { get; set; }

        /// <summary>
        /// 斜め切断厚_m
        /// </summary>
        public string 斜め切断厚_m { get; set; }


        #endregion

        #region 舗装構成情報(左，右)

        /// <summary>
        /// 舗装構成ID
        /// </summary>
        public string 舗装構成ID { get; set; }

        #region 左側
        /// <summary>
        /// 舗装_左側_表基_厚_mm
        /// </summary>
        public string 舗装_左側_表基_厚_mm { get; set; }

        /// <summary>
        /// 舗装_左側_路盤1_厚_mm
        /// </summary>
        public string 舗装_左側_路盤1_厚_mm { get; set; }

        /// <summary>
        /// 舗装_左側_路盤2_厚_mm
        /// </summary>
        public string 舗装_左側_路盤2_厚_mm { get; set; }

        /// <summary>
        /// 舗装_左側_路盤3_厚_mm
        /// </summary>
        public string 舗装_左側_路盤3_厚_mm { get; set; }

        /// <summary>
        /// 舗装_左側_路盤4_厚_mm
        /// </summary>
        public string 舗装_左側_路盤4_厚_mm { get; set; }
        #endregion

        #region 右側
        /// <summary>
        /// 舗装_右側_表基_厚_mm
        /// </summary>
        public string 舗装_右側_表基_厚_mm { get; set; }

        /// <summary>
        /// 舗装_右側_路盤1_厚_mm
        /// </summary>
        public string 舗装_右側_路盤1_厚_mm { get; set; }

        /// <summary>
        /// 舗装_右側_路盤2_厚_mm
        /// </summary>
        public string 舗装_右側_路盤2_厚_mm { get; set; }

        /// <summary>
        /// 舗装_右側_路盤3_厚_mm
        /// </summary>
        public string 舗装_右側_路盤3_厚_mm { get; set; }

        /// <summary>
        /// 舗装_右側_路盤4_厚_mm
        /// </summary>
        public string 舗装_右側_路盤4_厚_mm { get; set; }
        #endregion
        #endregion

        #region 本復旧情報（振り分け）
        /// <summary>
        /// 本復旧_単価区分CODE
        /// </summary>
        public int 本復旧_単価区分CODE { get; set; }

        /// <summary>
        /// 本復旧_施工区分CODE
        /// </summary>
        public int 本復旧_施工区分CODE { get; set; }

        /// <summary>
        /// 本復旧_発生土処分方法CODE
        /// </summary>
        public int 本復旧_発生土処分方法CODE { get; set; }

        /// <summary>
        /// 本復旧_改良土運搬方法CODE
        /// </summary>
        public int 本復旧_改良土運搬方法CODE { get; set; }

        /// <summary>
        /// 本復旧_掘削縦_m
        /// </summary>
        public string 本復旧_掘削縦_m { get; set; }

        /// <summary>
        /// 本復旧_掘削横_m
        /// </summary>
        public string 本復旧_掘削横_m { get; set; }

        /// <summary>
        /// 本復旧_舗装面積控除_m2
        /// </summary>
        public string 本復旧_舗装面積控除_m2 { get; set; }

        /// <summary>
        /// 本復旧_舗装切断控除_m
        /// </summary>
        public string 本復旧_舗装切断控除_m { get; set; }

        /// <summary>
        /// 本復旧_斜め切断タイプCODE
        /// </summary>
        public int 本復旧_斜め切断タイプCODE { get; set; }

        /// <summary>
        /// 本復旧_斜め切断厚_m
        /// </summary>
        public string 本復旧_斜め切断厚_m { get; set; }

        #endregion

        #region 戻りデータ

        /// <summary>
        /// 接続情報(戻り値 -> 復旧SEC_数量算出へセット) ※DataGrid表示用
        /// </summary>
        public 舗装構成ViewModel 舗装構成 { get; set; }

        #endregion

        /// <summary>
        /// Leaves every property at its initializer: 既設人孔蓋CODE is -1, 足掛金物撤去据付本数 is "0", 復旧方法CODE
        /// is 1 and 補修名称 is "初期表示". Codes without an initializer, such as 単価区分CODE, are 0, and
        /// string measurements and 舗装構成 are null.
        /// </summary>
        public 人孔補修工開削入力DataModel()
        {
        }
        /// <summary>
        /// Copies each persisted column of edm into the matching property and overwrites every
        /// initializer default, so a null 補修名称 in the entity gives null here rather than "初期表示". A
        /// null edm throws NullReferenceException on the first read. SheetData and 舗装構成 are not
        /// touched and stay null.
        /// </summary>
        public 人孔補修工開削入力DataModel(人孔補修工開削EntityDataModel edm)
        {
            // The identity fields are written back unchanged by ConvertToEdm, so a record that is
            // read and converted back carries the same keys.
            人孔補修工開削ID = edm.人孔補修工開削ID;
            入力情報ID = edm.入力情報ID;
            // The model's タイトル is stored in the entity's 備考 column, and ConvertToEdm reverses
            // this, so a changed タイトル is saved as 備考.
            タイトル = edm.備考;
            // Index mirrors タブ並び順: an entity with タブ並び順 2 gives Index 2, and ConvertToEdm writes 2
            // back, so a new order persists only if Index is changed.
            Index = edm.タブ並び順;
            補修名称 = edm.補修名称;
            // These four classification codes have no initializer, so outside this constructor
            // they start at 0; their 本復旧_ counterparts are copied separately further down.
            単価区分CODE = edm.単価区分CODE;
            施工区分CODE = edm.施工区分CODE;
            発生土処分方法CODE = edm.発生土処分方法CODE;
            改良土運搬方法CODE = edm.改良土運搬方法CODE;
            補修範囲CODE = edm.補修範囲CODE;
            // The cover, block, side-block and slab codes use -1 as their initializer, but here
            // they take whatever the entity holds, so an entity value of 0 or -1 passes through
            // unchanged.
            既設人孔蓋CODE = edm.既設人孔蓋CODE;
            蓋枠_再利用_新品CODE = edm.蓋枠_再利用_新品CODE;
            新設人孔蓋CODE = edm.新設人孔蓋CODE;
            // モルタル型枠高_m and, below, アンカーボルト数 are strings copied as they are; no numeric conversion
            // or check happens here.
            モルタル型枠高_m = edm.モルタル型枠高_m;
            モルタル型枠工CODE = edm.モルタル型枠工CODE;
            調整ブロック1CODE = edm.調整ブロック1CODE;
            調整ブロック2CODE = edm.調整ブロック2CODE;
            アンカーボルト数 = edm.アンカーボルト数;
            既設側塊CODE = edm.既設側塊CODE;
            側塊_再利用_新品CODE = edm.側塊_再利用_新品CODE;
            新設側塊CODE = edm.新設側塊CODE;
            床版_再利用_新品CODE = edm.床版_再利用_新品CODE;
            床版CODE = edm.床版CODE;
            // Excavation length, width and depth and the two deductions are strings, so an empty
            // or non-numeric entity value is carried through untouched.
            掘削縦_m = edm.掘削縦_m;
            掘削横_m = edm.掘削横_m;
            掘削深_m = edm.掘削深_m;
            舗装面積控除_m2 = edm.舗装面積控除_m2;
            舗装切断控除_m = edm.舗装切断控除_m;
            // The slant-cut type is an int and its thickness is a string; the same pair appears
            // again in the 本復旧_ group.
            斜め切断タイプCODE = edm.斜め切断タイプCODE;
            斜め切断厚_m = edm.斜め切断厚_m;
            // The step-fitting count is a string that defaults to "0" only in the parameterless
            // path; from the entity it is taken verbatim.
            足掛金物撤去据付本数 = edm.足掛金物撤去据付本数;

            // There are three 副管据付工 slots with three values each (本管径CODE, 副管高CODE, 箇所), nine
            // assignments in all. A fourth slot would need new properties, new lines here and
            // matching lines in ConvertToEdm.
            副管据付工_内副管1_本管径CODE = edm.副管据付工_内副管1_本管径CODE;
            副管据付工_内副管1_副管高CODE = edm.副管据付工_内副管1_副管高CODE;
            副管据付工_内副管1_箇所 = edm.副管据付工_内副管1_箇所;

            副管据付工_内副管2_本管径CODE = edm.副管据付工_内副管2_本管径CODE;
            副管据付工_内副管2_副管高CODE = edm.副管据付工_内副管2_副管高CODE;
            副管据付工_内副管2_箇所 = edm.副管据付工_内副管2_箇所;

            副管据付工_内副管3_本管径CODE = edm.副管据付工_内副管3_本管径CODE;
            副管据付工_内副管3_副管高CODE = edm.副管据付工_内副管3_副管高CODE;
            副管据付工_内副管3_箇所 = edm.副管据付工_内副管3_箇所;

            // The 副管撤去工 slots carry only 副管高CODE and 箇所, two values for each of three slots, six
            // assignments, with no 本管径 code unlike the 据付工 group.
            副管撤去工_内副管1_副管高CODE = edm.副管撤去工_内副管1_副管高CODE;
            副管撤去工_内副管1_箇所 = edm.副管撤去工_内副管1_箇所;

            副管撤去工_内副管2_副管高CODE = edm.副管撤去工_内副管2_副管高CODE;
            副管撤去工_内副管2_箇所 = edm.副管撤去工_内副管2_箇所;

            副管撤去工_内副管3_副管高CODE = edm.副管撤去工_内副管3_副管高CODE;
            副管撤去工_内副管3_箇所 = edm.副管撤去工_内副管3_箇所;

            // Each 特殊内副管取付工 slot holds one combined code for pipe diameter, manhole shape and drop
            // plus a 箇所 string, again two values for each of three slots.
            特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE = edm.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE;
            特殊内副管取付工_内副管1_箇所 = edm.特殊内副管取付工_内副管1_箇所;

            特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE = edm.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE;
            特殊内副管取付工_内副管2_箇所 = edm.特殊内副管取付工_内副管2_箇所;

            特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE = edm.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE;
            特殊内副管取付工_内副管3_箇所 = edm.特殊内副管取付工_内副管3_箇所;

            // Only the ID is copied; the 舗装構成 view model property is not built from it here.
            舗装構成ID = edm.舗装構成ID;
            // 復旧方法CODE starts at 1 in the parameterless path, but here the entity value wins even
            // when it is 0.
            復旧方法CODE = edm.復旧方法CODE;
            // The pavement layer thicknesses are five strings per side (表基 plus 路盤1 to 路盤4), ten
            // assignments in all, and ConvertToEdm writes them back in the same order.
            舗装_左側_表基_厚_mm = edm.舗装_左側_表基_厚_mm;
            舗装_左側_路盤1_厚_mm = edm.舗装_左側_路盤1_厚_mm;
            舗装_左側_路盤2_厚_mm = edm.舗装_左側_路盤2_厚_mm;
            舗装_左側_路盤3_厚_mm = edm.舗装_左側_路盤3_厚_mm;
            舗装_左側_路盤4_厚_mm = edm.舗装_左側_路盤4_厚_mm;
            舗装_右側_表基_厚_mm = edm.舗装_右側_表基_厚_mm;
            舗装_右側_路盤1_厚_mm = edm.舗装_右側_路盤1_厚_mm;
            舗装_右側_路盤2_厚_mm = edm.舗装_右側_路盤2_厚_mm;
            舗装_右側_路盤3_厚_mm = edm.舗装_右側_路盤3_厚_mm;
            舗装_右側_路盤4_厚_mm = edm.舗装_右側_路盤4_厚_mm;
            // The 本復旧_ group repeats the classification codes, excavation sizes, deductions and
            // slant-cut settings independently of the fields above, so the two sets can differ. It
            // has length and width but no 本復旧_ depth field.
            本復旧_単価区分CODE = edm.本復旧_単価区分CODE;
            本復旧_施工区分CODE = edm.本復旧_施工区分CODE;
            本復旧_発生土処分方法CODE = edm.本復旧_発生土処分方法CODE;
            本復旧_改良土運搬方法CODE = edm.本復旧_改良土運搬方法CODE;
            本復旧_掘削縦_m = edm.本復旧_掘削縦_m;
            本復旧_掘削横_m = edm.本復旧_掘削横_m;
            本復旧_舗装面積控除_m2 = edm.本復旧_舗装面積控除_m2;
            本復旧_舗装切断控除_m = edm.本復旧_舗装切断控除_m;
            本復旧_斜め切断タイプCODE = edm.本復旧_斜め切断タイプCODE;
            本復旧_斜め切断厚_m = edm.本復旧_斜め切断厚_m;
        }

        /// <summary>
        /// SheetData is a two-dimensional object grid that neither the entity constructor nor
        /// ConvertToEdm touches, so it never reaches the entity.
        /// </summary>
        public object[,] SheetData { get; set; }

        /// <summary>
        /// Builds a new entity from exactly the field set the entity constructor reads, mapping
        /// タイトル to 備考 and Index to タブ並び順. A model built from an entity and converted straight back
        /// assigns the same values to every mapped column, and each call returns a distinct object.
        /// </summary>
        public 人孔補修工開削EntityDataModel ConvertToEdm()
        {
            // Entity members not listed in this initializer keep whatever the entity's own
            // constructor and initializers give them.
            var edm = new 人孔補修工開削EntityDataModel
            {
                人孔補修工開削ID     = this.人孔補修工開削ID,
                入力情報ID        = this.入力情報ID,
                備考              = this.タイトル,
                タブ並び順           = this.Index,
                補修名称           = this.補修名称,
                単価区分CODE       = this.単価区分CODE,
                施工区分CODE       = this.施工区分CODE,
                発生土処分方法CODE   = this.発生土処分方法CODE,
                改良土運搬方法CODE   = this.改良土運搬方法CODE,
                補修範囲CODE       = this.補修範囲CODE,
                既設人孔蓋CODE      = this.既設人孔蓋CODE,
                蓋枠_再利用_新品CODE = this.蓋枠_再利用_新品CODE,
                新設人孔蓋CODE      = this.新設人孔蓋CODE,
                モルタル型枠高_m    = this.モルタル型枠高_m,
                モルタル型枠工CODE   = this.モルタル型枠工CODE,
                調整ブロック1CODE  = this.調整ブロック1CODE,
                調整ブロック2CODE  = this.調整ブロック2CODE,
                アンカーボルト数    = this.アンカーボルト数,
                既設側塊CODE       = this.既設側塊CODE,
                側塊_再利用_新品CODE = this.側塊_再利用_新品CODE,
                新設側塊CODE       = this.新設側塊CODE,
                床版_再利用_新品CODE = this.床版_再利用_新品CODE,
                床版CODE          = this.床版CODE,
                掘削縦_m         = this.掘削縦_m,
                掘削横_m         = this.掘削横_m,
                掘削深_m         = this.掘削深_m,
                舗装面積控除_m2     = this.舗装面積控除_m2,
                舗装切断控除_m      = this.舗装切断控除_m,
                斜め切断タイプCODE  = this.斜め切断タイプCODE,
                斜め切断厚_m       = this.斜め切断厚_m,
                足掛金物撤去据付本数 = this.足掛金物撤去据付本数,

                副管据付工_内副管1_本管径CODE = this.副管据付工_内副管1_本管径CODE,
                副管据付工_内副管1_副管高CODE = this.副管据付工_内副管1_副管高CODE,
                副管据付工_内副管1_箇所    = this.副管据付工_内副管1_箇所,

                副管据付工_内副管2_本管径CODE = this.副管据付工_内副管2_本管径CODE,
                副管据付工_内副管2_副管高CODE = this.副管据付工_内副管2_副管高CODE,
                副管据付工_内副管2_箇所    = this.副管据付工_内副管2_箇所,

                副管据付工_内副管3_本管径CODE = this.副管据付工_内副管3_本管径CODE,
                副管据付工_内副管3_副管高CODE = this.副管据付工_内副管3_副管高CODE,
                副管据付工_内副管3_箇所    = this.副管据付工_内副管3_箇所,

                副管撤去工_内副管1_副管高CODE = this.副管撤去工_内副管1_副管高CODE,
                副管撤去工_内副管1_箇所    = this.副管撤去工_内副管1_箇所,
                
                副管撤去工_内副管2_副管高CODE = this.副管撤去工_内副管2_副管高CODE,
                副管撤去工_内副管2_箇所    = this.副管撤去工_内副管2_箇所,

                副管撤去工_内副管3_副管高CODE = this.副管撤去工_内副管3_副管高CODE,
                副管撤去工_内副管3_箇所    = this.副管撤去工_内副管3_箇所,

                特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE = this.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE,
                特殊内副管取付工_内副管1_箇所                     = this.特殊内副管取付工_内副管1_箇所,

                特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE = this.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE,
                特殊内副管取付工_内副管2_箇所                     = this.特殊内副管取付工_内副管2_箇所,

                特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE = this.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE,
                特殊内副管取付工_内副管3_箇所                     = this.特殊内副管取付工_内副管3_箇所,


                舗装構成ID = this.舗装構成ID,
                復旧方法CODE = this.復旧方法CODE,
                舗装_左側_表基_厚_mm = this.舗装_左側_表基_厚_mm,
                舗装_左側_路盤1_厚_mm = this.舗装_左側_路盤1_厚_mm,
                舗装_左側_路盤2_厚_mm = this.舗装_左側_路盤2_厚_mm,
                舗装_左側_路盤3_厚_mm = this.舗装_左側_路盤3_厚_mm,
                舗装_左側_路盤4_厚_mm = this.舗装_左側_路盤4_厚_mm,
                舗装_右側_表基_厚_mm = this.舗装_右側_表基_厚_mm,
                舗装_右側_路盤1_厚_mm = this.舗装_右側_路盤1_厚_mm,
                舗装_右側_路盤2_厚_mm = this.舗装_右側_路盤2_厚_mm,
                舗装_右側_路盤3_厚_mm = this.舗装_右側_路盤3_厚_mm,
                舗装_右側_路盤4_厚_mm = this.舗装_右側_路盤4_厚_mm,
                本復旧_単価区分CODE = this.本復旧_単価区分CODE,
                本復旧_施工区分CODE = this.本復旧_施工区分CODE,
                本復旧_発生土処分方法CODE = this.本復旧_発生土処分方法CODE,
                本復旧_改良土運搬方法CODE = this.本復旧_改良土運搬方法CODE,
                本復旧_掘削縦_m = this.本復旧_掘削縦_m,
                本復旧_掘削横_m = this.本復旧_掘削横_m,
                本復旧_舗装面積控除_m2 = this.本復旧_舗装面積控除_m2,
                本復旧_舗装切断控除_m = this.本復旧_舗装切断控除_m,
                本復旧_斜め切断タイプCODE = this.本復旧_斜め切断タイプCODE,
                本復旧_斜め切断厚_m = this.本復旧_斜め切断厚_m
            };

            // The model keeps no reference to the returned entity, and all copied values are ints
            // or strings, so later edits on either side do not reach the other.
            return edm;
        }
    }
    /// <summary>
    /// Holds the list of input rows and one calculation view model; both start null until they are
    /// assigned.
    /// </summary>
    [Serializable]
    public class 人孔補修工開削入力ViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts null, so callers must assign a list before adding rows.
        /// </summary>
        public List<人孔補修工開削入力DataModel> 人孔補修工開削入力DataModel { get; set; }
        /// <summary>
        /// A single calculation view model serves the whole list, not one per row.
        /// </summary>
        public 人孔補修工開削計算ViewModel 人孔補修工開削計算vm { get; set; }
    }
}
