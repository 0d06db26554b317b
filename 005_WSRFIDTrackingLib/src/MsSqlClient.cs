/*
 * Thin wrapper over one SqlConnection that runs raw SQL text and reports each connect, disconnect,
 * success and error through the OnSql event instead of throwing. Connect must succeed before
 * ExecuteReader or ExecuteNonQuery, which both use the stored connection; errors surface only as
 * an event message together with an empty list or a false result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace WS_RFIDTrackingLib {
    public class MsSqlClient {
        private SqlConnection sql;
        /// <summary>
        /// Handlers receive plain text messages; each message is raised only when at least one
        /// handler is attached, and query messages include the full SQL text.
        /// </summary>
        public delegate void OnSqlEvent(string message);
        public event OnSqlEvent OnSql;

        /// <summary>
        /// Returns true only when Open succeeds and the state is Open; an open failure is caught,
        /// reported through OnSql, and gives false.
        /// </summary>
        public bool Connect(string connectionString) {
            bool result = false;
            sql = new SqlConnection(connectionString);
            try {
                sql.Open();
                if (sql.State == ConnectionState.Open) {
                    result = true;
                    if (OnSql != null) {
                        OnSql("MsSqlClient -> connected");
                    }
                }
            } catch(Exception ex) {
                if (OnSql != null) {
                    OnSql("MsSqlClient connection error -> " + ex.Message);
                }
            }
            return result;
        }

        public void Disconnect() {
            if (sql != null) {
                sql.Close();
            }
            if (OnSql != null) {
                OnSql("MsSqlClient -> disconnected");
            }
        }

        /// <summary>
        /// Each row becomes an object[] of FieldCount values, with DBNull replaced by null. If
        /// reading fails partway, the rows already read are still returned: an error on the third
        /// row gives a list of two. Without a connection the command fails and an empty list comes
        /// back.
        /// </summary>
        public List<object[]> ExecuteReader(string sql_query) {
            List<object[]> result = new List<object[]>();
            SqlDataReader sqlReader = null;
            try {
                SqlCommand command = new SqlCommand(sql_query, sql);
                sqlReader = command.ExecuteReader();
                while (sqlReader.Read()) {
                    object[] entry = new object[sqlReader.FieldCount];
                    sqlReader.GetValues(entry);
                    for(int i=0; i<entry.Length; i++) {
                        if(sqlReader.IsDBNull(i)) {
                            entry[i] = null;
                        }
                    }
                    result.Add(entry);
                }
                if(OnSql != null) {
                    OnSql("MsSqlClient query successfully -> " + sql_query);
                }
            } catch(Exception ex) {
                if(OnSql != null) {
                    OnSql("MsSqlClient query error -> " + sql_query + "\r\n" + ex.Message);
                }
            } finally {
                // The reader is closed in finally, so the connection can run the next command even
                // after an error.
                if(sqlReader != null) {
                    sqlReader.Close();
                    sqlReader = null;
                }
            }
            return result;
        }

        /// <summary>
        /// True means the statement ran without an exception; the affected-row count is discarded.
        /// </summary>
        public bool ExecuteNonQuery(string sql_non_query) {
            bool result = false;
            try {
                SqlCommand command = new SqlCommand(sql_non_query, sql);
                command.ExecuteNonQuery();
                result = true;
                if (OnSql != null) {
                    OnSql("MsSqlClient non-query successfully -> " + sql_non_query);
                }
            } catch (Exception ex) {
                if (OnSql != null) {
                    OnSql("MsSqlClient non-query error -> " + sql_non_query + "\r\n" + ex.Message);
                }
            }
            return result;
        }
    }
}
