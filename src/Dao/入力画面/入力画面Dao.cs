/*
 * Replaces the saved contents of the construction-data database with the contents of one
 * registration DTO. 保存 opens a connection and starts one transaction. It then passes each table
 * name with its matching DTO list to 入替. 入替 deletes every row of that table and inserts the given
 * objects, taking its columns from the element type's readable and writable properties. Tables are
 * rewritten in the fixed order below, and any failure rolls all of them back, so the database
 * keeps either the old set or the complete new one.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using Dapper;
using 精算システム_維持補修.DbConnection;

namespace 精算システム_維持補修.Dao.入力画面
{
    /// <summary>
    /// 入力画面用Dao（工事データDBへの保存）
    /// </summary>
    public class 入力画面Dao : BaseDao
    {
        /// <summary>
        /// 登録情報を工事データDBに保存する
        /// DataStroreDao.Select工事情報DBが読む全テーブルを、一つのトランザクションで入れ替える
        /// </summary>
        public void 保存(登録情報DTO dto)
        {
            // The connection is disposed when the using block ends, after the transaction has been
            // committed or rolled back.
            using (OleDbConnection conn = new 工事データDBConnection().GetConnection())
            {
                conn.Open();
                // Every 入替 call receives this transaction; a DELETE or INSERT run outside it would
                // not be undone by the rollback below.
                using (OleDbTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        // The single 工事情報 object is wrapped in a one-element array so it goes
                        // through the same delete-and-insert path as the lists; if it is null, 入替
                        // drops it and the table is left empty.
                        入替(conn, tran, "工事情報", new[] { dto.工事情報 });
                        入替(conn, tran, "入力情報", dto.入力情報List);
                        入替(conn, tran, "桝取本詳細", dto.桝取本詳細List);
                        入替(conn, tran, "桝_断面", dto.桝断面List);
                        入替(conn, tran, "桝_舗装構成", dto.桝断面舗装構成List);
                        入替(conn, tran, "桝_舗装構成_詳細", dto.桝断面舗装構成詳細List);
                        入替(conn, tran, "取付管_断面", dto.取付管断面List);
                        入替(conn, tran, "取付管_舗装構成", dto.取付管断面舗装構成List);
                        入替(conn, tran, "取付管_舗装構成_詳細", dto.取付管断面舗装構成詳細List);
                        入替(conn, tran, "本管_断面", dto.本管断面List);
                        入替(conn, tran, "本管_舗装構成", dto.本管断面舗装構成List);
                        入替(conn, tran, "本管_舗装構成_詳細", dto.本管断面舗装構成詳細List);
                        入替(conn, tran, "断面_舗装集計", dto.断面_舗装集計List);
                        入替(conn, tran, "舗装集計入力", dto.舗装集計入力List);
                        入替(conn, tran, "舗装集計入力_仮復旧", dto.舗装集計_仮復旧面積List);
                        入替(conn, tran, "舗装集計入力_街きょ面積", dto.舗装集計_街きょ面積List);
                        入替(conn, tran, "舗装集計入力_関連補修工事", dto.舗装集計_関連補修工事List);
                        入替(conn, tran, "舗装集計入力_追加工種", dto.舗装集計_追加工種List);
                        入替(conn, tran, "舗装集計入力_舗装復旧", dto.舗装集計_舗装復旧List);
                        入替(conn, tran, "舗装集計入力_路盤復旧", dto.舗装集計_路盤復旧List);
                        入替(conn, tran, "舗装集計_舗装構成", dto.舗装集計_舗装構成List);
                        入替(conn, tran, "舗装集計_舗装構成_詳細", dto.舗装集計_舗装構成詳細List);
                        入替(conn, tran, "本復旧単独", dto.本復旧単独List);
                        入替(conn, tran, "本復旧単独_仮復旧", dto.本復旧単独_仮復旧面積List);
                        入替(conn, tran, "本復旧単独_街きょ面積", dto.本復旧単独_街きょ面積List);
                        入替(conn, tran, "本復旧単独_関連補修工事", dto.本復旧単独_関連補修工事List);
                        入替(conn, tran, "本復旧単独_追加工種", dto.本復旧単独_追加工種List);
                        入替(conn, tran, "本復旧単独_舗装復旧", dto.本復旧単独_舗装復旧List);
                        入替(conn, tran, "本復旧単独_路盤復旧", dto.本復旧単独_路盤復旧List);
                        入替(conn, tran, "本復旧単独_舗装構成", dto.本復旧単独_舗装構成List);
                        入替(conn, tran, "本復旧単独_舗装構成_詳細", dto.本復旧単独_舗装構成詳細List);
                        入替(conn, tran, "陥没調査", dto.陥没調査List);
                        入替(conn, tran, "陥没調査_断面", dto.陥没調査断面List);
                        入替(conn, tran, "陥没調査_舗装構成", dto.陥没調査断面舗装構成List);
                        入替(conn, tran, "陥没調査_舗装構成_詳細", dto.陥没調査断面舗装構成詳細List);
                        入替(conn, tran, "桝上部", dto.桝上部List);
                        入替(conn, tran, "桝上部_舗装構成", dto.桝上部舗装構成List);
                        入替(conn, tran, "桝上部_舗装構成_詳細", dto.桝上部舗装構成詳細List);
                        入替(conn, tran, "内面被覆", dto.内面被覆List);
                        入替(conn, tran, "人孔補修工開削", dto.人孔補修工開削List);
                        入替(conn, tran, "人孔補修工開削_舗装構成", dto.人孔補修工開削舗装構成List);
                        入替(conn, tran, "人孔補修工開削_舗装構成_詳細", dto.人孔補修工開削舗装構成詳細List);
                        入替(conn, tran, "人孔補修工機械", dto.人孔補修工機械List);
                        入替(conn, tran, "人孔補修工機械_舗装構成", dto.人孔補修工機械舗装構成List);
                        入替(conn, tran, "人孔補修工機械_舗装構成_詳細", dto.人孔補修工機械舗装構成詳細List);
                        入替(conn, tran, "集計表_修正", dto.集計表_修正List);
                        // Reached only after every table has been replaced, so a partial save is
                        // not committed.
                        tran.Commit();
                    }
                    catch (System.Exception)
                    {
                        // Undoes every delete and insert made so far, then rethrows the original
                        // exception with its stack trace intact so the caller sees the failure.
                        tran.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// テーブルの全行を削除し、EntityDataModelの各行を登録する
        /// 列はEntityDataModelのプロパティ（DataStroreDaoが名前で読み戻す列）、値はパラメータで渡す
        /// </summary>
        private void 入替<T>(OleDbConnection conn, OleDbTransaction tran, string テーブル名, IEnumerable<T> rows)
        {
            // The table is emptied even when rows is empty or holds only nulls, so an empty list
            // clears that table in the saved data.
            conn.Execute(string.Format("DELETE FROM [{0}]", テーブル名), transaction: tran);

            // 派生クラスが同名で隠したプロパティ（桝取本_舗装構成詳細の舗装構成IDなど）は派生側の1列だけ
            var 列List = typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite)
                .GroupBy(p => p.Name).Select(g => g.FirstOrDefault(p => p.DeclaringType == typeof(T)) ?? g.First()).ToList();
            // For table X with columns A and B this yields INSERT INTO [X] ([A], [B]) VALUES (@A,
            // @B); each bracketed column is paired with a parameter of the same name.
            string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})",
                テーブル名,
                string.Join(", ", 列List.Select(a => "[" + a.Name + "]")),
                string.Join(", ", 列List.Select(a => "@" + a.Name)));

            // Null elements are dropped, and each remaining row becomes its own parameter set.
            var 登録List = rows.Where(a => a != null).Select(row =>
            {
                var param = new DynamicParameters();
                // Values are added in 列List order, the same order used for the column and
                // placeholder lists in sql, so names and positions line up.
                列List.ForEach(p => param.Add(p.Name, p.GetValue(row)));
                return param;
            }).ToList();
            // With nothing left to insert, the INSERT is skipped entirely.
            if (登録List.Any())
            {
                // Given a list of parameter sets, Dapper runs the INSERT once per set, all inside
                // the same transaction.
                conn.Execute(sql, 登録List, transaction: tran);
            }
        }
    }
}
