/*
 * Reads 下水道事務所 data from two places: the M_02_下水道事務所 table in the master Access database, and
 * tab-separated entries in the dictionary returned by DataStore.デフォルトデータファイル読み込み. The int overload
 * of Selectお客様サービス課長情報 joins them, taking a ward row's 下水道事務所ID from M_01_東京都23区 and then reading
 * that office from the file data. No state is kept between calls; each call opens its own
 * connection or calls the loader again.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Dao
{
  /// <summary>
  /// 基本クラス
  /// </summary>
  public class BaseDao
  {
    public List<下水道事務所EntityDataModel> Selectお客様サービス課長情報()
    {
      using (var cnDb = new DbConnection.MasterDBConnection().GetConnection())
      {
        // Dapper opens the closed connection for the query and maps every column of every row onto
        // the model by name.
        return cnDb.Query<下水道事務所EntityDataModel>("SELECT * FROM M_02_下水道事務所").ToList();
      }
    }

    private 東京都23区EntityDataModel Select東京23区(int id)
    {
      using (var cnDb = new DbConnection.MasterDBConnection().GetConnection())
      {
        string query = "SELECT * FROM M_01_東京都23区 WHERE ID = @p1";
        // Returns null when no row has this ID.
        return cnDb.QueryFirstOrDefault<東京都23区EntityDataModel>(query, new { p1 = id });
      }
    }

    public 東京都23区_下水道事務所EntityDataModel Selectお客様サービス課長情報(int id)
    {
      var tb東京都23区 = Select東京23区(id);    // 東京都区部ID取得
      // The id must exist in M_01_東京都23区, since a null row makes reading 下水道事務所ID throw; an office
      // code missing from the file gives a model with no properties set.
      var tb下水道事務所EntityDataModel = Get下水道事務所(tb東京都23区.下水道事務所ID.ConvertToInt());

      return new 東京都23区_下水道事務所EntityDataModel
      {
        お客様サービス課長 = tb下水道事務所EntityDataModel.お客様サービス課長, //　お客様サービス課
        下水道事務所名 = tb下水道事務所EntityDataModel.下水道事務所名,
      };
    }

    /// <summary>
    /// 下水道事務所取得
    /// </summary>
    /// <returns>下水道事務所EntityDataModel</returns>
    public 下水道事務所EntityDataModel Get下水道事務所(int code)
    {
      var datas = global::精算システム_維持補修.DataStore.デフォルトデータファイル読み込み();

      // Keys are 下水道事務所 followed by the code, so code 3 looks up 下水道事務所3; fields 2 to 5 of the
      // tab-split value are read, so it must hold at least six fields.
      if (datas.ContainsKey($"下水道事務所{code}"))
      {
        var data = datas[$"下水道事務所{code}"].Split('\t');
        return new 下水道事務所EntityDataModel
        {
          ID = code,
          下水道事務所名 = data[2],
          所長名 = data[3],
          お客様サービス課長 = data[4],
          並び順 = data[5],
        };
      }

      // An unknown code returns a model with no properties set rather than null.
      return new 下水道事務所EntityDataModel
      {
      };
    }

    /// <summary>
    /// 下水道事務所取得
    /// </summary>
    /// <returns>下水道事務所EntityDataModel</returns>
    public List<下水道事務所EntityDataModel> Get下水道事務所List()
    {
      var datas = global::精算システム_維持補修.DataStore.デフォルトデータファイル読み込み();
      var result = new List<下水道事務所EntityDataModel>();
      // Codes 1 to 7 are tried in order and missing keys are skipped, so the list can be shorter
      // and is ordered by code, not by 並び順.
      for (int code = 1; code < 8; code++)     // Ｍ０２：下水道事務所
      {
        if (datas.ContainsKey($"下水道事務所{code}"))
        {
          var data = datas[$"下水道事務所{code}"].Split('\t');
          result.Add(new 下水道事務所EntityDataModel
          {
            ID = code,
            下水道事務所名 = data[2],
            所長名 = data[3],
            お客様サービス課長 = data[4],
            並び順 = data[5],
          });
        }
      }
      return result;
    }
  }
}
