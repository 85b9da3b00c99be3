/*
 * Holds one 歩道止石 record with the same property set as 植栽ブロックEntityDataModel: an int ID, and
 * strings for dimensions, material price code and work price entries.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 歩道止石EntityDataModel
  {
    public int ID { get; set; }
    public String コード { get; set; }             // コード
    public String 名称 { get; set; }               // 名称
    public String タイプ { get; set; }
    public String ブロック幅m { get; set; }
    public String ブロック厚m { get; set; }
    public String 基礎Co厚m { get; set; }
    public String 砕石厚m { get; set; }
    public String 材料単価コード { get; set; }
    public String 舗装補修工緊急昼 { get; set; }
    public String 取外工単価 { get; set; }
    public String 再利用設置工単価 { get; set; }
  }
}
