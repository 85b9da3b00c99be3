/*
 * Holds one 桝上部補修桝 record; ID, 桝種類_code and 補修範囲 are ints.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 桝上部補修桝EntityDataModel
  {
    public int ID { get; set; }
    public String 名称 { get; set; }
    public String 形式 { get; set; }
    public String タイプ { get; set; }
    public int 桝種類_code { get; set; }
    public int 補修範囲 { get; set; }
    /// <summary>
    /// Excavation sizes and Coこわし quantities, including Coこわし量合計, are stored as strings and must be
    /// parsed before use in calculations.
    /// </summary>
    public String 掘削幅m { get; set; }
    public String 掘削延長m { get; set; }
    public String 掘削深m { get; set; }
    public String 蓋Coこわし量 { get; set; }
    public String 縁塊_口環Coこわし量 { get; set; }
    public String 異形塊Coこわし量 { get; set; }
    public String 底板Coこわし量 { get; set; }
    public String Coこわし量合計 { get; set; }
    public String 上部補修工単価 { get; set; }
  }
}
