/*
 * Lists up to six materials for one 桝 record, each 材料N name paired with a 材料N個数 count; both are
 * strings, while 桝深 is decimal.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  using System;

  public class 桝材料EntityDataModel
  {
    public int ID { get; set; }               
    public String コード { get; set; }             
    public String 名称 { get; set; }               
    public decimal 桝深 { get; set; }               
    public String 材料1 { get; set; }               
    /// <summary>
    /// Counts are strings, so they need converting before being multiplied or summed.
    /// </summary>
    public String 材料1個数 { get; set; }               
    public String 材料2 { get; set; }               
    public String 材料2個数 { get; set; }               
    public String 材料3 { get; set; }               
    public String 材料3個数 { get; set; }               
    public String 材料4 { get; set; }               
    public String 材料4個数 { get; set; }               
    public String 材料5 { get; set; }               
    public String 材料5個数 { get; set; }               
    public String 材料6 { get; set; }               
    public String 材料6個数 { get; set; }
  }
}
