/*
 * Reads and writes the database named by the "School" connection string entry, plus Excel
 * workbooks through OLE DB. The static constructor reads the provider and connection string once.
 * Each public method then opens its own connection, builds a command whose extra values are bound
 * in order as @p0, @p1 and so on, runs it, and disposes the connection. Read methods fill a
 * DataSet through the provider's data adapter. Write methods turn a DbException into a status
 * value. SkyDataUpDate reads an object's public members by reflection and can build the INSERT or
 * UPDATE from the table's column list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Reflection;
using System.Text.RegularExpressions;

namespace School_DAL
{
    /// <summary>
    /// 数据访问层：ADO.NET，连接串与提供程序取自配置 connectionStrings["School"]
    /// </summary>
    public class SkyData
    {
        /// <summary>
        /// Key looked up in the connectionStrings section of the application configuration.
        /// </summary>
        public const string sConnectionName = "School";

        //配置只读一次
        private static readonly DbProviderFactory factory;
        private static readonly string sConnection;

        /// <summary>
        /// An exception thrown here becomes a TypeInitializationException on the first use of
        /// SkyData, and the type stays unusable for the rest of the process.
        /// </summary>
        static SkyData()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[sConnectionName];
            if (cs == null)
            {
                throw new ConfigurationErrorsException("connectionStrings 缺少 " + sConnectionName);
            }
            // GetFactory throws if the configured providerName is not a registered ADO.NET
            // provider.
            factory = DbProviderFactories.GetFactory(cs.ProviderName);
            sConnection = cs.ConnectionString;
        }

        /// <summary>
        /// The caller owns the open connection, and every caller in this class disposes it with a
        /// using block.
        /// </summary>
        private DbConnection Open()
        {
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = sConnection;
            conn.Open();
            return conn;
        }

        //values 依次绑定到 @p0、@p1……
        private DbCommand Command(DbConnection conn, string sSQL, params object[] values)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sSQL;
            // The position of a value is its parameter name. For ("... WHERE a=@p0 AND b=@p1", 5,
            // "x"), @p0 is 5 and @p1 is "x". With no values the command has no parameters.
            for (int i = 0; i < values.Length; i++)
            {
                AddParameter(cmd, "p" + i, values[i]);
            }
            return cmd;
        }

        public DataTable DataskyDataCreateDT(string SkySQL, params object[] values)
        {
            // The other overloads give the table a name, but this one returns Tables[0], the only
            // table the fill creates.
            return DataskyDataCreateDs(SkySQL, "Table", 0, 0, values).Tables[0];
        }

        public DataSet DataskyDataCreateDs(string SkySQL, string TName)
        {
            return DataskyDataCreateDs(SkySQL, TName, 0, 0);
        }

        public DataSet DataskyDataCreateDs(string SkySql, int Cpage, int CPagesize)
        {
            return DataskyDataCreateDs(SkySql, "Table", Cpage, CPagesize);
        }

        /// <summary>
        /// 从第 Cpage 行起取 CPagesize 行；CPagesize 为 0 取全部
        /// </summary>
        public DataSet DataskyDataCreateDs(string SkySql, string skyTName, int Cpage, int CPagesize, params object[] values)
        {
            DataSet ds = new DataSet();
            // The connection closes when the block ends; the filled DataSet is disconnected and
            // can still be used.
            using (DbConnection conn = Open())
            {
                DbDataAdapter da = factory.CreateDataAdapter();
                da.SelectCommand = Command(conn, SkySql, values);
                // Cpage is a row offset, not a page number: Cpage 20 with CPagesize 10 keeps rows
                // 20 to 29, counting from zero. A maxRecords of 0 keeps every row after the
                // offset.
                da.Fill(ds, Cpage, CPagesize, skyTName);
            }
            return ds;
        }

        /// <summary>
        /// 执行语句，成功返回 0，数据库报错返回 -1
        /// </summary>
        public int DataskyDataSqlOpr(string SkySQL, params object[] values)
        {
            using (DbConnection conn = Open())
            {
                try
                {
                    // A failure to open the connection happens before this try, so it throws
                    // instead of returning -1. Only errors raised while executing are caught here.
                    Command(conn, SkySQL, values).ExecuteNonQuery();
                    return 0;
                }
                catch (DbException)
                {
                    return -1;
                }
            }
        }

        public string DataskyDataSQLExecuteScalar(string SkySQL, params object[] values)
        {
            using (DbConnection conn = Open())
            {
                object o = Command(conn, SkySQL, values).ExecuteScalar();
                // No result row gives null and a NULL column gives DBNull; both come back as an
                // empty string.
                return o == null || Convert.IsDBNull(o) ? "" : o.ToString();
            }
        }

        #region Excel
        public DataTable DataSkyDataCreateExcelDT(string sql, string Upath)
        {
            DataTable dt = new DataTable();
            DataSkyDataCreateExcelDT(sql, Upath, ref dt);
            return dt;
        }

        public void DataSkyDataCreateExcelDT(string sql, string Upath, ref DataTable dt)
        {
            // HDR=YES makes the first sheet row the column names. IMEX=1 reads mixed-type columns
            // as text. The ACE 12.0 OLE DB provider must be installed on the machine.
            string sExcel = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Upath + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1'";
            // The adapter opens and closes its own connection inside Fill, so nothing is opened
            // here.
            using (OleDbDataAdapter da = new OleDbDataAdapter(sql, sExcel))
            {
                da.Fill(dt);
            }
        }
        #endregion

        /// <summary>
        /// 以实体写入一行，成功且有行受影响返回 true，数据库报错返回 false。
        /// 语句含 @参数：各参数取实体同名成员。
        /// 否则语句只给出表（INSERT INTO / UPDATE / FROM 之后）与更新时的 WHERE：
        /// 实体中与表列同名的成员（iID 除外）作为参数写入。
        /// </summary>
        public bool SkyDataUpDate(string sSQL, object sRate, bool isAdd)
        {
            // Member names are looked up without regard to case, so a column named SSKYTID still
            // matches a member named sSkyTID.
            Dictionary<string, object> values = EntityValues(sRate);
            using (DbConnection conn = Open())
            {
                DbCommand cmd = Command(conn, sSQL);
                // A name used twice, as in "@id ... @id", gets only one parameter because of the
                // Contains check.
                MatchCollection names = Regex.Matches(sSQL, @"@(\w+)");
                if (names.Count > 0)
                {
                    foreach (Match m in names)
                    {
                        if (!cmd.Parameters.Contains("@" + m.Groups[1].Value))
                        {
                            object v;
                            if (!values.TryGetValue(m.Groups[1].Value, out v))
                            {
                                // The check runs before anything is executed, so a statement
                                // naming a member the object lacks never reaches the database.
                                throw new ArgumentException("实体没有成员 " + m.Groups[1].Value, "sRate");
                            }
                            AddParameter(cmd, m.Groups[1].Value, v);
                        }
                    }
                }
                else
                {
                    // The table is taken from the first INTO, UPDATE or FROM in the statement. For
                    // "update [S_X] set ? where iID=5" the table is "[S_X]", and the rest of the
                    // text before WHERE is ignored.
                    Match t = Regex.Match(sSQL, @"\b(?:into|update|from)\s+(\[?[\w.]+\]?)", RegexOptions.IgnoreCase);
                    if (!t.Success)
                    {
                        throw new ArgumentException("语句中没有表名：" + sSQL, "sSQL");
                    }
                    string sTable = t.Groups[1].Value;
                    // The group keeps everything after WHERE to the end of the statement. For "...
                    // where iID=5" it holds " iID=5", which is why " WHERE" is prefixed without a
                    // trailing space.
                    Match w = Regex.Match(sSQL, @"\bwhere\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    List<string> cols = new List<string>();
                    // "WHERE 1=0" returns the column schema with no rows. This opens a second
                    // connection while conn is still open.
                    foreach (DataColumn c in DataskyDataCreateDT("SELECT * FROM " + sTable + " WHERE 1=0").Columns)
                    {
                        // Only columns that match a member are written. iID is never written,
                        // whatever its case.
                        if (values.ContainsKey(c.ColumnName) && !c.ColumnName.Equals("iID", StringComparison.OrdinalIgnoreCase))
                        {
                            cols.Add(c.ColumnName);
                            AddParameter(cmd, c.ColumnName, values[c.ColumnName]);
                        }
                    }
                    if (isAdd)
                    {
                        // With columns a and b this gives "INSERT INTO T ([a],[b]) VALUES
                        // (@a,@b)".
                        cmd.CommandText = "INSERT INTO " + sTable + " ([" + string.Join("],[", cols) + "]) VALUES (@" + string.Join(",@", cols) + ")";
                    }
                    else
                    {
                        // With columns a and b and a WHERE tail of " iID=5", this gives "UPDATE T
                        // SET [a]=@a,[b]=@b WHERE iID=5". Without a WHERE in the input, the update
                        // covers every row of the table.
                        cmd.CommandText = "UPDATE " + sTable + " SET " + string.Join(",", cols.ConvertAll(c => "[" + c + "]=@" + c)) + (w.Success ? " WHERE" + w.Groups[1].Value : "");
                    }
                }
                try
                {
                    // A statement that runs but matches no rows also returns false.
                    return cmd.ExecuteNonQuery() > 0;
                }
                catch (DbException)
                {
                    return false;
                }
            }
        }

        private static void AddParameter(DbCommand cmd, string sName, object oValue)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = "@" + sName;
            // A null value is stored as DBNull.Value so the provider sends SQL NULL.
            p.Value = oValue ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }

        /// <summary>
        /// 实体的公有字段与公有属性，名称不分大小写
        /// </summary>
        private static Dictionary<string, object> EntityValues(object sRate)
        {
            // Properties are read after fields, so a property whose name differs from a field only
            // in case overwrites that field's entry. Write-only properties and indexers are
            // skipped.
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (FieldInfo f in sRate.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                values[f.Name] = f.GetValue(sRate);
            }
            foreach (PropertyInfo p in sRate.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                {
                    values[p.Name] = p.GetValue(sRate, null);
                }
            }
            return values;
        }
    }
}
