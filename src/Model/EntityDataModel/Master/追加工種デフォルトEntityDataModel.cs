/*
 * Holds one default additional work item: a CIVILコード string with int 施工区分コード, 並び順 and 種別コード.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 追加工種デフォルトEntityDataModel
  {
    public int ID { get; set; }
    public String CIVILコード { get; set; }
    public int 施工区分コード { get; set; }
    public int 並び順 { get; set; }
    public int 種別コード { get; set; }
  }
}
