/*
 * Holds one stored 人孔補修工開削 record as plain settable properties, with no logic. Besides the fields
 * it shares with 人孔補修工機械EntityDataModel, it carries excavation sizes, deductions, cutting
 * settings, left and right layer thicknesses, and a second set of 本復旧_ fields. Numeric inputs are
 * strings and selections are int fields ending in CODE, so parsing and range checks fall to the
 * code that reads it.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 人孔補修工開削EntityDataModel
    {
        public string 入力情報ID { get; set; }
        public string 備考 { get; set; }

        public string 人孔補修工開削ID { get; set; }
        public int タブ並び順 { get; set; }

        public string 補修名称 { get; set; }

        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }

        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }

        public int 補修範囲CODE { get; set; }

        public int 既設人孔蓋CODE { get; set; }
        /// <summary>
        /// Each 再利用_新品CODE sits beside the item it goes with: 蓋枠 after 既設人孔蓋CODE, 側塊 among the side
        /// block codes, and 床版 just before 床版CODE.
        /// </summary>
        public int 蓋枠_再利用_新品CODE { get; set; }


        public int 新設人孔蓋CODE { get; set; }
        /// <summary>
        /// The height is in metres and held as text, like every _m field here; 0.3 m would be
        /// stored as "0.3".
        /// </summary>
        public string モルタル型枠高_m { get; set; }
        public int モルタル型枠工CODE { get; set; }

        public int 調整ブロック1CODE { get; set; }
        public int 調整ブロック2CODE { get; set; }

        public string アンカーボルト数 { get; set; }


        public int 既設側塊CODE { get; set; }
        public int 側塊_再利用_新品CODE { get; set; }
        public int 新設側塊CODE { get; set; }

        public int 床版_再利用_新品CODE { get; set; }
        public int 床版CODE { get; set; }
        public string 掘削縦_m { get; set; }
        public string 掘削横_m { get; set; }
        public string 掘削深_m { get; set; }


        /// <summary>
        /// The area deduction is in m2 and the cutting deduction in m, both as text, so a reader
        /// must parse them before subtracting.
        /// </summary>
        public string 舗装面積控除_m2 { get; set; }
        public string 舗装切断控除_m { get; set; }

        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚_m { get; set; }

        public string 足掛金物撤去据付本数 { get; set; }

        public int 副管据付工_内副管1_本管径CODE { get; set; }
        public int 副管据付工_内副管1_副管高CODE { get; set; }
        public string 副管据付工_内副管1_箇所 { get; set; }

        public int 副管据付工_内副管2_本管径CODE { get; set; }
        public int 副管据付工_内副管2_副管高CODE { get; set; }
        public string 副管据付工_内副管2_箇所 { get; set; }

        public int 副管据付工_内副管3_本管径CODE { get; set; }
        public int 副管据付工_内副管3_副管高CODE { get; set; }
        public string 副管据付工_内副管3_箇所 { get; set; }

        public int 副管撤去工_内副管1_副管高CODE { get; set; }
        public string 副管撤去工_内副管1_箇所 { get; set; }

        public int 副管撤去工_内副管2_副管高CODE { get; set; }
        public string 副管撤去工_内副管2_箇所 { get; set; }

        public int 副管撤去工_内副管3_副管高CODE { get; set; }
        public string 副管撤去工_内副管3_箇所 { get; set; }

        public int 特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE { get; set; }
        public string 特殊内副管取付工_内副管1_箇所 { get; set; }

        public int 特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE { get; set; }
        public string 特殊内副管取付工_内副管2_箇所 { get; set; }

        public int 特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE { get; set; }
        public string 特殊内副管取付工_内副管3_箇所 { get; set; }

        /// <summary>
        /// This is a string here, while 舗装構成EntityDataModel.ID is an int, so matching the two needs
        /// a conversion such as "12" to 12.
        /// </summary>
        public string 舗装構成ID { get; set; }

        /// <summary>
        /// Layer thicknesses are in millimetres while excavation sizes are in metres, so combining
        /// them needs a factor of 1000; for example, 50 mm is 0.05 m.
        /// </summary>
        public string 舗装_左側_表基_厚_mm { get; set; }
        public string 舗装_左側_路盤1_厚_mm { get; set; }
        public string 舗装_左側_路盤2_厚_mm { get; set; }
        public string 舗装_左側_路盤3_厚_mm { get; set; }
        public string 舗装_左側_路盤4_厚_mm { get; set; }

        public string 舗装_右側_表基_厚_mm { get; set; }
        public string 舗装_右側_路盤1_厚_mm { get; set; }
        public string 舗装_右側_路盤2_厚_mm { get; set; }
        public string 舗装_右側_路盤3_厚_mm { get; set; }
        public string 舗装_右側_路盤4_厚_mm { get; set; }

        /// <summary>
        /// As an int this reads 0 when unset. The 本復旧_ fields below repeat the pricing, soil,
        /// excavation-size, deduction and cutting settings, but they have no 掘削深_m counterpart.
        /// </summary>
        public int 復旧方法CODE { get; set; }

        public int 本復旧_単価区分CODE { get; set; }
        public int 本復旧_施工区分CODE { get; set; }

        public int 本復旧_発生土処分方法CODE { get; set; }
        public int 本復旧_改良土運搬方法CODE { get; set; }

        public string 本復旧_掘削縦_m { get; set; }
        public string 本復旧_掘削横_m { get; set; }

        public string 本復旧_舗装面積控除_m2 { get; set; }
        public string 本復旧_舗装切断控除_m { get; set; }

        public int 本復旧_斜め切断タイプCODE { get; set; }
        public string 本復旧_斜め切断厚_m { get; set; }
    }
}
