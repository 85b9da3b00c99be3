/*
 * Carries the office name and お客様サービス課長 that BaseDao.Selectお客様サービス課長情報(int id) fills in.
 */
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Model.EntityDataModel.Master.複合テーブル
{
  /// <summary>
  /// 東京都23区＋下水道事務所
  /// </summary>
  public class 東京都23区_下水道事務所EntityDataModel
  {
    public string 下水道事務所名 { get; set; }
    public string お客様サービス課長 { get; set; }
  }
}
