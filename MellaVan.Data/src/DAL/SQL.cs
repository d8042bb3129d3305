/*
 * Wraps raw SQL calls on a LINQ to SQL DataContext. It also keeps a process-wide, in-memory list
 * of SqlMessage entries that any thread can append to and query by caller id or time. The list is
 * static, and every access to it takes _log_lock.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using CYDENOR.Common;

namespace MellaVan.Data.DAL {
    /// <summary>
    /// Доступ к базе на уровне SQL
    /// </summary>
    class SQL {
        #region Log
        /// <summary>
        /// No method of this class removes entries, so the list only grows.
        /// </summary>
        private static List<SqlMessage> Log = new List<SqlMessage>();
        private static Object _log_lock = new Object();

        /// <summary>
        /// A null or empty callerId returns a copy of every entry; otherwise only entries with that
        /// caller id are returned. Callers get an array, so later AddLog calls don't change what
        /// they hold.
        /// </summary>
        public static SqlMessage[] GetAllLog(string callerId) {
            SqlMessage[] res;
            lock (_log_lock) {
                if (String.IsNullOrEmpty(callerId)) {
                    res = new SqlMessage[Log.Count];
                    Log.CopyTo(res);
                } else {
                    res = Log.Where(o => o.CallerId == callerId).ToArray();
                }
            }
            return res;
        }

        public static void AddLog(SqlMessage message) {
            lock (_log_lock) {
                Log.Add(message);
            }
        }

        public static SqlMessage[] GetNewerThan(DateTime date, string callerId) {
            SqlMessage[] res = new SqlMessage[0];

            lock (_log_lock) {
                if (String.IsNullOrEmpty(callerId)) {
                    // Only entries strictly later than date are returned, oldest first.
                    res = Log.Where(o => o.Date > date).OrderBy(o => o.Date).ToArray();
                } else {
                    res = Log.Where(o => o.CallerId == callerId && o.Date > date).OrderBy(o => o.Date).ToArray();
                }
            }
            return res;
        }
        #endregion // Log

        #region Sql
        /// <summary>
        /// ExecuteQuery fills the {0}, {1} placeholders in sql from parameters. The method returns
        /// default(T) when no row comes back.
        /// </summary>
        public static T QueryFirst<T>(DataContext context, string sql, params object[] parameters) {
            var rows = context.ExecuteQuery<T>(sql, parameters).FirstOrDefault();
            return rows;
        }

        private static List<T> QueryAll<T>(DataContext context, string sql, params object[] parameters) {
            var rows = context.ExecuteQuery<T>(sql, parameters).ToList();
            return rows;
        }

        /// <summary>
        /// fireInfoMessageEventOnUserErrors is not read, so this behaves like the other overload.
        /// </summary>
        public static void Exec(DataContext context, bool fireInfoMessageEventOnUserErrors, string sql, params object[] parameters) {
            context.ExecuteCommand(sql, parameters);
        }

        public static void Exec(DataContext context, string sql, params object[] parameters) {
            context.ExecuteCommand(sql, parameters);
        }

        #endregion // Sql
        #region Helpers

        /// <summary>
        /// Drops duplicates, strips single quotes from each id and wraps it in quotes: ["a", "b'c",
        /// "a"] becomes 'a', 'bc'.
        /// </summary>
        public static string ToIN(string[] ids) {
            ids = ids.Distinct().ToArray();
            string res = Helper.Join(ids.Select(o=> Helper.Fill("'{0}'", o.Replace("'", ""))), ", ");
            return res;
        }

        /// <summary>
        /// Duplicates are dropped in first-seen order: [3, 1, 3] gives 3, 1.
        /// </summary>
        public static string ToIN(long[] ids) {
            string res = Helper.Join(ids.Distinct().Select(o=> o.ToString()), ", ");
            return res;
        }
        #endregion // Helpers
    }
}
