/*
 * Holds one lid material record: an int ID and five string properties, among them 蓋種類, 蓋 and
 * 縁塊_人孔口環_人孔鉄枠.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 桝蓋材料EntityDataModel
  {
    public int ID { get; set; }

    public String コード { get; set; }

    public String 名称 { get; set; }

    public String 蓋種類 { get; set; }

    public String 蓋 { get; set; }

    public String 縁塊_人孔口環_人孔鉄枠 { get; set; }
  }
}
