/*
 * Maps a 桝名称 to six int flags, one per lid kind; there is no ID property, and 桝名称 is its only
 * non-flag field.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  using System;

  public class 桝名称_桝蓋EntityDataModel
  {
    public String 桝名称 { get; set; }
    public int Co蓋フラグ { get; set; }
    public int 鉄蓋フラグ { get; set; }
    public int タイル蓋フラグ { get; set; }
    public int レンガ蓋フラグ { get; set; }
    public int 鉄蓋_T20フラグ { get; set; }
    public int 鉄蓋_T25フラグ { get; set; }

  }
}
