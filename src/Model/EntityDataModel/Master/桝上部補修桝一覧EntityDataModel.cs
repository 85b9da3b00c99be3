/*
 * Holds one row of the 桝上部補修桝一覧 list with decimal lid sizes and deduction areas; 桝種類 is kept both
 * as text and as the int 桝種類_code.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 桝上部補修桝一覧EntityDataModel
  {
    public int ID { get; set; }
    public String コード { get; set; }
    public String 桝種類 { get; set; }
    public int 桝種類_code { get; set; }
    public String タイプ { get; set; }
    public decimal 丸桝蓋外径 { get; set; }
    public decimal L桝蓋長 { get; set; }
    public decimal L桝蓋幅 { get; set; }
    public decimal 蓋控除面積 { get; set; }
    public decimal 異形塊控除面積 { get; set; }
  }
}
