/*
 * Holds the layer details for one pavement structure, linked through the int 舗装構成ID. Each of ten
 * layers (two 表層, four 基層 and four 路盤) has the same four string fields: 名称CODE, 厚, 転圧回数 and
 * 瀝青材CODE. Even codes and counts are text, so parsing is left to whoever reads them.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.舗装構成
{
    public class 舗装構成詳細EntityDataModel
    {
        public int ID { get; set; }
        /// <summary>
        /// This is an int here, but the repair entities store 舗装構成ID as a string, so joining them
        /// needs a conversion such as "12" to 12.
        /// </summary>
        public int 舗装構成ID { get; set; }
        public int 種別CODE { get; set; }
        
        /// <summary>
        /// Any unused layer may stay null, and the type enforces no order between layers.
        /// </summary>
        public string 表層1_名称CODE { get; set; }
        public string 表層1_厚 { get; set; }
        public string 表層1_転圧回数 { get; set; }
        public string 表層1_瀝青材CODE { get; set; }

        public string 表層2_名称CODE { get; set; }
        public string 表層2_厚 { get; set; }
        public string 表層2_転圧回数 { get; set; }
        public string 表層2_瀝青材CODE { get; set; }
        
        public string 基層1_名称CODE { get; set; }
        public string 基層1_厚 { get; set; }
        public string 基層1_転圧回数 { get; set; }
        public string 基層1_瀝青材CODE { get; set; }
        public string 基層2_名称CODE { get; set; }
        
        public string 基層2_厚 { get; set; }
        public string 基層2_転圧回数 { get; set; }
        public string 基層2_瀝青材CODE { get; set; }
        
        public string 基層3_名称CODE { get; set; }
        public string 基層3_厚 { get; set; }
        public string 基層3_転圧回数 { get; set; }        
        public string 基層3_瀝青材CODE { get;set; }
        
        public string 基層4_名称CODE { get; set; }
        public string 基層4_厚 { get; set; }
        public string 基層4_転圧回数 { get; set; }
        public string 基層4_瀝青材CODE { get; set; }
                
        public string 路盤1_名称CODE { get; set; }
        public string 路盤1_厚 { get; set; }
        public string 路盤1_転圧回数 { get; set; }
        public string 路盤1_瀝青材CODE { get; set; }
        
        public string 路盤2_名称CODE { get; set; }
        public string 路盤2_厚 { get; set; }
        public string 路盤2_転圧回数 { get; set; }
        public string 路盤2_瀝青材CODE { get; set; }
        
        public string 路盤3_名称CODE { get; set; }
        public string 路盤3_厚 { get; set; }
        public string 路盤3_転圧回数 { get; set; }
        public string 路盤3_瀝青材CODE { get; set; }
        
        public string 路盤4_名称CODE { get; set; }
        public string 路盤4_厚 { get; set; }
        public string 路盤4_転圧回数 { get; set; }
        public string 路盤4_瀝青材CODE { get; set; }
    }
}
