/*
 * Holds one 桝上部補修材料 record; apart from the int ID every property is a string, including the 単価
 * entries, so any arithmetic on them needs a conversion first.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  using System;

  public class 桝上部補修材料EntityDataModel
  {
    public int ID { get; set; }
    public String 名称 { get; set; }
    public String 形式 { get; set; }
    public String 桝蓋名 { get; set; }
    public String タイプ { get; set; }
    public String 補修範囲 { get; set; }
    public String 鉄蓋種類 { get; set; }
    public String 小桝歩車道区分 { get; set; }
    public String 桝蓋単価 { get; set; }
    public String 縁塊_口環_鉄枠 { get; set; }
    public String 縁塊_口環_鉄枠単価 { get; set; }
    public String 異形塊_底板 { get; set; }
    public String 異形塊_底板単価 { get; set; }
    public String その他材料 { get; set; }
    public String その他材料単価 { get; set; }
  }
}
