/*
 * Holds one 舗装 record with two name parts, string 区分 and 単価コード緊急昼, and three int flags: 表基層フラグ,
 * 路盤フラグ and 瀝青材フラグ.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 舗装EntityDataModel
  {
    public int ID { get; set; }                 // 舗装ID
    public String コード { get; set; }          // コード

    public String 名称1 { get; set; }           // 名称1
    public String 名称2 { get; set; }           // 名称2
    public String タイプ { get; set; }
    public String 区分 { get; set; }           // 区分 
    public int 表基層フラグ { get; set; }
    public int 路盤フラグ { get; set; }
    public int 瀝青材フラグ { get; set; }
    public String 単価コード緊急昼 { get; set; } // 単価資料コード　緊急昼
  }
}
