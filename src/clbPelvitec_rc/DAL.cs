/*
 * Data access over one SQLite file. The static DbHelperSQLite opens a new connection for each
 * call, binds positional arguments as @p0, @p1 and so on, and either fills a DataSet or returns
 * the count of affected rows. The generic DbHelperSQLite<T> builds SQL by reflection, using T's
 * class name as the table and its public properties as columns, and runs that SQL through the
 * static helper. Add and Update number their parameters by each property's index in the same
 * cached array that Values reads, which keeps columns and values lined up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Web;
using Mono.Data.Sqlite;
using publicClass;

namespace clbPelvitec_rc.DAL
{
    /// <summary>
    /// SQLite 数据访问：库文件为 appSettings 的 db（相对站点目录），参数依次为 @p0、@p1…
    /// </summary>
    public class DbHelperSQLite
    {
        public static DataSet Query(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                DataSet ds = new DataSet();
                // The DataSet is filled while the connection is open and stays usable after the
                // using block disposes it, since it holds a disconnected copy of the rows.
                new SqliteDataAdapter(Command(conn, sql, args)).Fill(ds);
                return ds;
            }
        }

        public static int ExecuteSql(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        private static SqliteConnection Open()
        {
            // The database path is the application's disk folder joined to the appSettings value
            // "db", so that value must be relative to the site root.
            SqliteConnection conn = new SqliteConnection("Data Source=" + HttpRuntime.AppDomainAppPath + configCmd.getConfigString("db"));
            conn.Open();
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                // A null argument is bound as DBNull.Value, so it reaches SQLite as NULL.
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }
    }

    /// <summary>
    /// 按 Model 读写同名的表，列名即属性名
    /// </summary>
    public class DbHelperSQLite<T> where T : new()
    {
        /// <summary>
        /// Static fields in a generic class exist once per closed type, so each model's table name
        /// and property list are computed once and then reused.
        /// </summary>
        private static readonly string table = typeof(T).Name;
        private static readonly PropertyInfo[] props = typeof(T).GetProperties();

        public int GetMaxId()
        {
            // Returns the next id rather than the current maximum. Ids 1, 2 and 7 give 8, and an
            // empty table gives 0+1 = 1. Nothing reserves the value between this call and the
            // insert.
            return Convert.ToInt32(DbHelperSQLite.Query("select ifnull(max(id),0)+1 from " + table).Tables[0].Rows[0][0]);
        }

        public void Add(T model)
        {
            string cols = "", vals = "";
            for (int i = 0; i < props.Length; i++)
            {
                cols += (i > 0 ? "," : "") + props[i].Name;
                // For rc_jz this builds "insert into rc_jz(id,ci,ip) values(@p0,@p1,@p2)". id is
                // written like any other column, so a model whose id was never set inserts 0.
                vals += (i > 0 ? ",@p" : "@p") + i;
            }
            DbHelperSQLite.ExecuteSql("insert into " + table + "(" + cols + ") values(" + vals + ")", Values(model));
        }

        public bool Update(T model)
        {
            string sets = "";
            for (int i = 0; i < props.Length; i++)
            {
                sets += (i > 0 ? "," : "") + props[i].Name + "=@p" + i;
            }
            int idIndex = Array.FindIndex(props, p => p.Name == "id");
            // The set list rewrites id with its own value, and the where clause reuses that same
            // parameter. For rc_jz, id has index 0, giving "... set id=@p0,ci=@p1,ip=@p2 where
            // id=@p0". Returns true when at least one row changed.
            return DbHelperSQLite.ExecuteSql("update " + table + " set " + sets + " where id=@p" + idIndex, Values(model)) > 0;
        }

        /// <summary>
        /// 无此 id 时为 null
        /// </summary>
        public T GetModel(int id)
        {
            List<T> list = GetModelList("id=" + id);
            return list.Count == 0 ? default(T) : list[0];
        }

        public List<T> GetModelList(string strWhere)
        {
            // strWhere is spliced in raw. An empty or whitespace string returns every row, and a
            // null string throws at Trim.
            DataTable dt = DbHelperSQLite.Query("select * from " + table + (strWhere.Trim() == "" ? "" : " where " + strWhere)).Tables[0];
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T model = new T();
                foreach (PropertyInfo p in props)
                {
                    // A property with no matching column, or whose cell is NULL, keeps its default
                    // value; a NULL daoqi_date, for example, stays null.
                    if (dt.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    {
                        // Nullable properties are converted to their underlying type, so DateTime?
                        // receives a DateTime. SQLite's 64-bit integers are narrowed to int
                        // properties here.
                        p.SetValue(model, Convert.ChangeType(row[p.Name], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType), null);
                    }
                }
                list.Add(model);
            }
            return list;
        }

        private static object[] Values(T model)
        {
            // Values come out in the same order as props, which is what the @p indices built in
            // Add and Update rely on.
            return Array.ConvertAll(props, p => p.GetValue(model, null));
        }
    }
}
