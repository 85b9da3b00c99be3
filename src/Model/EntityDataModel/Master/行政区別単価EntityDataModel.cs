/*
 * Holds one 行政区 row with its 埋戻 and 発生土処分工 prices in 仮置, 仮置2, 民間プラント昼 and 民間プラント夜 variants; each
 * is a string, so it needs converting before arithmetic.
 */
using System;

namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 行政区別単価EntityDataModel
  {
    public int ID { get; set; }                      // 行政ID
    public String 行政区 { get; set; }                  // 行政区
    public String 埋戻仮置 { get; set; }            // 区部埋戻仮置き料
    public String 埋戻仮置2 { get; set; }           // 30km以内埋戻仮置き料
    public String 埋戻民間プラント昼 { get; set; }  // 区部民間プラント昼
    public String 埋戻民間プラント夜 { get; set; }
    public String 発生土処分工仮置 { get; set; }    // 区部発生土仮置き料
    public String 発生土処分工仮置2 { get; set; }   // 30km以内発生土仮置き料
    public String 発生土処分工民間プラント昼 { get; set; }
    public String 発生土処分工民間プラント夜 { get; set; }
  }
}
