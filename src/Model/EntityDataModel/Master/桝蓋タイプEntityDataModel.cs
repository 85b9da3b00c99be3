/*
 * Holds one lid type with its deduction area as a string and an int 並び順 for ordering.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 桝蓋タイプEntityDataModel
  {
    public int ID { get; set; }
    public String 桝タイプ名称 { get; set; }
    public String 桝蓋控除面積 { get; set; }
    public int 並び順 { get; set; }                 // 並び順
  }
}
