/*
 * Runs parameterised SQL through Npgsql and returns either rows as Hashtables or an affected-row
 * count. select and update both go through execute. execute binds every :name placeholder as a
 * text parameter, taking values from a caller-supplied lookup. It either joins the caller's
 * transaction or opens and closes its own connection, which open creates from the connection
 * setting.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace torrelio
{
    /// <summary>
    /// データベース(汎用マスタ)の読み書きです。接続先は settings.xml の connection です。
    /// </summary>
    public class DbUtil
    {
        /// <summary>
        /// 値を前後の空白を除かずに文字列で返します。null、DBNull は "" です。
        /// </summary>
        public static string getDbStringNoTrim(object value)
        {
            // Values other than strings, such as numbers and dates, are formatted with the current
            // culture.
            return Convert.ToString(value);
        }

        /// <summary>
        /// sql を実行し、全行を列名をキーとする Hashtable の ArrayList で返します。
        /// </summary>
        internal static ArrayList select(string sql, NpgsqlTransaction tran, Func<string, object> values)
        {
            ArrayList rows = new ArrayList();
            execute(sql, tran, values, command =>
            {
                // The reader is disposed before execute's finally block closes the connection.
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Hashtable row = new Hashtable();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // DBNull becomes null, so a NULL column and an absent key both read as
                            // null through the Hashtable indexer. If two columns share a name, the
                            // later one's value is kept.
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
            });
            return rows;
        }

        /// <summary>
        /// sql を実行し、処理した行数を返します。
        /// </summary>
        internal static int update(string sql, NpgsqlTransaction tran, Func<string, object> values)
        {
            int count = 0;
            // The lambda writes the captured count, which is read after execute returns.
            execute(sql, tran, values, command => count = command.ExecuteNonQuery());
            return count;
        }

        internal static NpgsqlConnection open()
        {
            // Each call opens a new connection that the caller owns and must close. execute,
            // commitTran and rollbackTran close the connections they get from here.
            NpgsqlConnection connection = new NpgsqlConnection(Settings.get("connection"));
            connection.Open();
            return connection;
        }

        /// <summary>
        /// sql 中の :名前 はすべてパラメータとして渡し、その値は values から取ります。
        /// tran がある時はそのトランザクションで、無い時は接続を開いて実行し、閉じます。
        /// </summary>
        private static void execute(string sql, NpgsqlTransaction tran, Func<string, object> values, Action<NpgsqlCommand> run)
        {
            // With a transaction, its connection is reused and left open for later statements.
            NpgsqlConnection connection = tran != null ? tran.Connection : open();
            try
            {
                using (NpgsqlCommand command = new NpgsqlCommand(sql, connection, tran))
                {
                    // The lookbehind skips PostgreSQL casts. For example, ":kbn AND x::int" binds
                    // only kbn.
                    foreach (Match match in Regex.Matches(sql, @"(?<!:):(\w+)"))
                    {
                        string name = match.Groups[1].Value;
                        // A name that appears more than once in the SQL is bound once, and values
                        // is called once for it.
                        if (!command.Parameters.Contains(name))
                        {
                            object value = values(name);
                            // Every value is sent as text through Convert.ToString; null becomes
                            // SQL NULL.
                            command.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Text)
                            {
                                Value = value == null ? DBNull.Value : (object)Convert.ToString(value)
                            });
                        }
                    }
                    run(command);
                }
            }
            finally
            {
                // Only a connection opened here is closed. A transaction's connection stays open
                // for commitTran or rollbackTran.
                if (tran == null)
                {
                    connection.Close();
                }
            }
        }
    }
}
