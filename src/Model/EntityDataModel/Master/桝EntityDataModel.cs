/*
 * Holds one 桝 record as plain settable properties with no logic: ID is an int, sizes, depths,
 * thicknesses and deduction areas are decimal, and codes, flags, types and calculation entries are
 * strings.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  using System;

  public class 桝EntityDataModel
  {
    public int ID { get; set; }               
    public String コード { get; set; }             
    public String 名称 { get; set; }               
    public decimal 桝深 { get; set; }               
    public String タイプ { get; set; }               
    public String 区分 { get; set; }               
    /// <summary>
    /// ますフラグ is a string, unlike the int flags in 舗装EntityDataModel, so checks must compare string
    /// values.
    /// </summary>
    public String ますフラグ { get; set; }               
    public decimal 桝基礎厚 { get; set; }               
    public decimal 底塊厚 { get; set; }               
    public decimal 掘削深 { get; set; }               
    /// <summary>
    /// Excavation width and length come in two sets, 桝単独 and 取付同時, kept side by side.
    /// </summary>
    public decimal 桝単独桝掘削巾 { get; set; }               
    public decimal 桝単独桝掘削長 { get; set; }               
    public decimal 取付同時桝掘削巾 { get; set; }
    public decimal 取付同時桝掘削長 { get; set; }
    public decimal 桝本体外径 { get; set; }               
    public decimal Co蓋外径 { get; set; }               
    public decimal 鉄蓋外径 { get; set; }               
    public decimal L桝蓋長 { get; set; }               
    public decimal L桝蓋幅 { get; set; }               
    public decimal Co蓋高 { get; set; }               
    public decimal 鉄蓋高 { get; set; }               
    /// <summary>
    /// The 計算 entries are strings while the areas next to them are decimal values.
    /// </summary>
    public String Co蓋控除面積計算 { get; set; }               
    public decimal Co舗装控除面積 { get; set; }               
    public String 鉄蓋控除面積計算 { get; set; }               
    public decimal 鉄舗装控除面積 { get; set; }               
    public decimal 上部構造厚 { get; set; }               
    public String 本体控除面積計算 { get; set; }               
    public decimal 掘削_埋戻控除面積 { get; set; }               
    public String CoこわしCo蓋 { get; set; }               
    public String Coこわし鉄蓋 { get; set; }               
    /// <summary>
    /// 単価コード緊急昼 is held as a string code, not a number.
    /// </summary>
    public String 単価コード緊急昼 { get; set; }
  }
}
