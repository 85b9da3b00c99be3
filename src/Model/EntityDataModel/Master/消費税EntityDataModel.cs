/*
 * Pairs an ID with the consumption tax value held as a decimal.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.Master
{
  public class 消費税EntityDataModel
  {
    public int ID { get; set; }
    public decimal 消費税 { get; set; }
  }
}
