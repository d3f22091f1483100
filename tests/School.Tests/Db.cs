using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace School.Tests
{
    /// <summary>Test helpers: parameterised reads of the test database, and a request context.</summary>
    internal static class Db
    {
        // Read before any request context turns the configuration over to ASP.NET's.
        private static readonly ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["School"];
        private static readonly DbProviderFactory f = DbProviderFactories.GetFactory(cs.ProviderName);

        public static DataTable Rows(string sql, params object[] values)
        {
            using (DbConnection conn = f.CreateConnection())
            {
                conn.ConnectionString = cs.ConnectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                DataTable dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }

        /// <summary>A unique text for the data one test makes.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>Sets HttpContext.Current to a request from 127.0.0.1, as the log reads its address.</summary>
        public static void Request()
        {
            // The data layer, like this helper, reads its configuration once: before the context.
            new School_DAL.SkyData();
            f.GetType();
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("/", Path.GetTempPath(), "default.aspx", "", new StringWriter()));
        }
    }
}
