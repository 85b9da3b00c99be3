/*
 * Carries the data for one calculation-sheet workbook: a title and two row lists, one of
 * 計算表計算諸元DataModel and one of 計算表計算書DataModel. Neither list is created here, so both stay null
 * until assigned.
 */
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ExcelModel.入力画面.計算表
{
    public class 計算表ExcelModel
    {
        public string タイトル { get; set; }
        public List<計算表計算諸元DataModel> 計算表計算諸元DataModelList { get; set; }
        public List<計算表計算書DataModel>   計算表計算書DataModelList { get; set; }
    }

    public class 計算表計算書DataModel
    {
        public string 単価番号 { get; set; }
        public string 施工区分 { get; set; }
        public string 工種 { get; set; }
        public string 形状 { get; set; }
        public string 断面の場所 { get; set; }
        public string 断面の路面状況 { get; set; }
        public string 計算式 { get; set; }
        public string 単位 { get; set; }
        /// <summary>
        /// Both values are text, and nothing here rounds or links 計算値 to 清算値.
        /// </summary>
        public string 計算値 { get; set; }
        public string 清算値 { get; set; }
    }

    public class 計算表計算諸元DataModel
    {
        public string 断面の場所 { get; set; }
        public string 断面の路面状況 { get; set; }
        public string タイプ { get; set; }
        public string 計算式 { get; set; }
        public string 単位 { get; set; }
    }
}
