/*
 * Holds one 管 record; only ID is an int, and sizes, cross-section area, deduction quantities, base
 * heights and Coこわし values are all strings.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 管EntityDataModel
  {

    public int ID { get; set; }             // 管ID
    public String コード { get; set; }      // コード


    public String 名称 { get; set; }         // 名称
    public String タイプ { get; set; }

    public String 区分 { get; set; }        // 区分
    /// <summary>
    /// These four flags are strings, not ints as in 舗装EntityDataModel.
    /// </summary>
    public String 既設本管フラグ { get; set; }
    public String 新設本管フラグ { get; set; }
    public String 既設取付管フラグ { get; set; }
    public String 新設取付管フラグ { get; set; }

    public String 呼び径 { get; set; }         // 呼び径
    public String 内径 { get; set; }         // 内径
    public String 外径 { get; set; }         // 外径
    public String 外径断面積 { get; set; }
    /// <summary>
    /// Numeric values such as 外径 and this deduction quantity need parsing before any arithmetic.
    /// </summary>
    public String m当たり掘削_埋戻控除m3 { get; set; }  // 1m掘削・埋戻控除量
    public String 基礎控除量90度 { get; set; }
    public String 基礎埋戻控除量90度 { get; set; }
    public String 基礎高Hmm { get; set; }
    public String 基礎高h1mm { get; set; }
    public String 基礎高h2mm { get; set; }
    public String Coこわし計算 { get; set; }
    public String Coこわし量m3 { get; set; }
    public String 管布設工緊急昼 { get; set; } // 単価資料コード　緊急昼
    public String 材料 { get; set; }

  }
}
