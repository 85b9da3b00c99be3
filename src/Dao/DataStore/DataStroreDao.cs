/*
 * Reads the whole stored project from the project database into one 登録情報DTO in a single call. It
 * opens one connection, reads each table in turn with a plain SELECT *, and copies each result
 * into the matching DTO property before the connection closes. The 舗装構成 and 舗装構成_詳細 tables of the
 * different sections all map to the same two entity types, so they share one row shape. The query
 * takes no parameters, and each call returns a new DTO.
 */
using System.Linq;
using Dapper;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Dao.入力画面;

namespace 精算システム_維持補修.Dao.DataStore
{
    /// <summary>
    /// The class has no fields, and each call to Select工事情報DB opens and closes its own connection,
    /// so an instance carries nothing from one call to the next.
    /// </summary>
    public class DataStroreDao
    {
        /// <summary>
        /// 工事情報DBから工事情報を取得
        /// </summary>
        /// <returns>工事情報</returns>
        public 登録情報DTO Select工事情報DB()
        {
            // The using block disposes the connection only after the return expression has been
            // fully evaluated. Every list is built with ToList, so the returned DTO holds no open
            // reader and stays usable after the connection closes. The queries run one after
            // another on this single connection, in the order they are written.
            using (var conn = new 工事データDBConnection().GetConnection())
            {
                // 工事情報 uses QuerySingleOrDefault, so it is null when the 工事情報 table is empty, and
                // Dapper throws when the table has more than one row. Every other property is a
                // list, and an empty table gives an empty list rather than null. Only the tables
                // queried with ORDER BY 並び順, or タブ並び順 for the two 人孔補修工 tables, come back in a
                // defined order. The rest come in whatever order the database returns.
                // string.Format is called with no arguments, so each SQL text is used unchanged.
                // If any query fails, the exception propagates and no DTO is returned.
                return new 登録情報DTO
                {
                    工事情報 = conn.QuerySingleOrDefault<工事情報EntityDataModel>(string.Format("SELECT * FROM 工事情報")),
                    入力情報List = conn.Query<入力情報EntityDataModel>(string.Format("SELECT * FROM 入力情報 ORDER BY 並び順")).ToList(),
                    桝取本詳細List = conn.Query<桝取本詳細EntityDataModel>(string.Format("SELECT * FROM 桝取本詳細")).ToList(),
                    桝断面List = conn.Query<桝断面EntityDataModel>(string.Format("SELECT * FROM 桝_断面 ORDER BY 並び順")).ToList(),
                    桝断面舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 桝_舗装構成")).ToList(),
                    桝断面舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 桝_舗装構成_詳細")).ToList(),
                    取付管断面List = conn.Query<取付管断面EntityDataModel>(string.Format("SELECT * FROM 取付管_断面 ORDER BY 並び順")).ToList(),
                    取付管断面舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 取付管_舗装構成")).ToList(),
                    取付管断面舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 取付管_舗装構成_詳細")).ToList(),
                    本管断面List = conn.Query<本管断面EntityDataModel>(string.Format("SELECT * FROM 本管_断面 ORDER BY 並び順")).ToList(),
                    本管断面舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 本管_舗装構成")).ToList(),
                    本管断面舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 本管_舗装構成_詳細")).ToList(),
                    断面_舗装集計List = conn.Query<断面_舗装集計EntityDataModel>(string.Format("SELECT * FROM 断面_舗装集計")).ToList(),
                    舗装集計入力List = conn.Query<舗装集計入力EntityDataModel>(string.Format("SELECT * FROM 舗装集計入力")).ToList(),
                    舗装集計_仮復旧面積List = conn.Query<舗装集計_仮復旧面積EntityDataModel>(string.Format("SELECT * FROM 舗装集計入力_仮復旧")).ToList(),
                    舗装集計_街きょ面積List = conn.Query<舗装集計_街きょ面積EntityDataModel>(string.Format("SELECT * FROM 舗装集計入力_街きょ面積")).ToList(),
                    舗装集計_関連補修工事List = conn.Query<舗装集計_関連補修工事EntityDataModel>(string.Format("SELECT * FROM 舗装集計入力_関連補修工事")).ToList(),
                    舗装集計_追加工種List = conn.Query<舗装集計_追加工種EntityDataModel>(string.Format("SELECT * FROM 舗装集計入力_追加工種")).ToList(),
                    舗装集計_舗装復旧List = conn.Query<舗装集計_舗装復旧EntityDataModel>(string.Format("SELECT * FROM 舗装集計入力_舗装復旧")).ToList(),
                    舗装集計_路盤復旧List = conn.Query<舗装集計_路盤復旧EntityDataModel>(string.Format("SELECT * FROM 舗装集計入力_路盤復旧")).ToList(),
                    舗装集計_舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 舗装集計_舗装構成")).ToList(),
                    舗装集計_舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 舗装集計_舗装構成_詳細")).ToList(),
                    /* 本復旧単独*/
                    本復旧単独List = conn.Query<舗装集計入力EntityDataModel>(string.Format("SELECT * FROM 本復旧単独")).ToList(),
                    本復旧単独_仮復旧面積List = conn.Query<舗装集計_仮復旧面積EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_仮復旧")).ToList(),
                    本復旧単独_街きょ面積List = conn.Query<舗装集計_街きょ面積EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_街きょ面積")).ToList(),
                    本復旧単独_関連補修工事List = conn.Query<舗装集計_関連補修工事EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_関連補修工事")).ToList(),
                    本復旧単独_追加工種List = conn.Query<舗装集計_追加工種EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_追加工種")).ToList(),
                    本復旧単独_舗装復旧List = conn.Query<舗装集計_舗装復旧EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_舗装復旧")).ToList(),
                    本復旧単独_路盤復旧List = conn.Query<舗装集計_路盤復旧EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_路盤復旧")).ToList(),
                    本復旧単独_舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_舗装構成")).ToList(),
                    本復旧単独_舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 本復旧単独_舗装構成_詳細")).ToList(),
                    /* 陥没調査*/
                    陥没調査List = conn.Query<陥没調査EntityDataModel>(string.Format("SELECT * FROM 陥没調査")).ToList(),
                    陥没調査断面List = conn.Query<陥没調査断面EntityDataModel>(string.Format("SELECT * FROM 陥没調査_断面 ORDER BY 並び順")).ToList(),
                    陥没調査断面舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 陥没調査_舗装構成")).ToList(),
                    陥没調査断面舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 陥没調査_舗装構成_詳細")).ToList(),
                    /* 桝上部*/
                    桝上部List = conn.Query<桝上部EntityDataModel>(string.Format("SELECT * FROM 桝上部")).ToList(),
                    桝上部舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 桝上部_舗装構成")).ToList(),
                    桝上部舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 桝上部_舗装構成_詳細")).ToList(),
                    /* 内面被覆補修*/
                    内面被覆List = conn.Query<内面被覆EntityDataModel>(string.Format("SELECT * FROM 内面被覆")).ToList(),
                    /* 人孔補修工（開削）*/
                    人孔補修工開削List = conn.Query<人孔補修工開削EntityDataModel>(string.Format("SELECT * FROM 人孔補修工開削 ORDER BY タブ並び順")).ToList(),
                    人孔補修工開削舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 人孔補修工開削_舗装構成")).ToList(),
                    人孔補修工開削舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 人孔補修工開削_舗装構成_詳細")).ToList(),

                    /* 人孔補修工（機械）*/
                    人孔補修工機械List = conn.Query<人孔補修工機械EntityDataModel>(string.Format("SELECT * FROM 人孔補修工機械 ORDER BY タブ並び順")).ToList(),
                    人孔補修工機械舗装構成List = conn.Query<桝取本_舗装構成EntityDataModel>(string.Format("SELECT * FROM 人孔補修工機械_舗装構成")).ToList(),
                    人孔補修工機械舗装構成詳細List = conn.Query<桝取本_舗装構成詳細EntityDataModel>(string.Format("SELECT * FROM 人孔補修工機械_舗装構成_詳細")).ToList(),
                    /* 集計表修正*/
                    集計表_修正List = conn.Query<集計表_修正EntityDataModel>(string.Format("SELECT * FROM 集計表_修正")).ToList(),
                };
            }
        }
    }
}
