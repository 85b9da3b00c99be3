/*
 * Holds one composite unit price row; apart from the int ID all fields, including 桝深 and 複合単価, are
 * strings.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 桝複合単価EntityDataModel
  {
    public int ID { get; set; }
    public String コード { get; set; }
    public String 名称 { get; set; }
    public String 桝深 { get; set; }
    public String 蓋種類 { get; set; }
    public String タイプ { get; set; }
    public String 複合単価 { get; set; }
  }
}
