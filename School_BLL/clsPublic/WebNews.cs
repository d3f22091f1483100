/*
 * Reads and saves notice records (S_SkyNews) in the table named by sTableName. BasicGetNewsByID
 * maps one row onto a new entity. BasicUpdateNewsByID adds a record when iID is empty or null and
 * otherwise changes the row with that id, writes a log entry only on success, and returns a
 * message. Every id passes through SkySqlNumber before it is placed in the query.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using School_Entity;

namespace School_BLL.clsPublic
{
    /// <summary>
    /// 通知类
    /// </summary>
    public class WebNews : SkyTools
    {
        public String sTableName;   //表名
        public String sSQL;         //SQL语句

        /// <summary>
        /// The constructor leaves sTableName unset, so it must be assigned before any method builds
        /// a query.
        /// </summary>
        public WebNews()
        {
            sSQL = string.Empty;
        }

        #region 基础方法

        /// <summary>
        /// 获取通知根据ID
        /// </summary>
        /// <param name="sID">ID</param>
        /// <returns></returns>
        public S_SkyNews BasicGetNewsByID(String sID)
        {
            // With no matching row this empty entity is returned, never null.
            S_SkyNews sGet = new S_SkyNews();
            //获取数据
            sSQL = "select * from " + sTableName + " where iID=" + SkySqlNumber(sID);
            DataTable dt = this.SkyDataCreateDT(sSQL);

            if (dt.Rows.Count > 0)
            {
                //赋值
                sGet = (S_SkyNews)this.SkyReflectionUpdate(dt.Rows[0], sGet);
            }

            return sGet;
        }


        /// <summary>
        /// 更新通知
        /// </summary>
        /// <param name="sGet">S_SkyNews</param>
        /// <param name="sUserID">修改者用户ID</param>
        /// <returns></returns>
        public String BasicUpdateNewsByID(S_SkyNews sGet, String sUserID)
        {
            //返回值
            String ReturnValue = string.Empty;
            //结果
            bool Results = false;
            //表名
            //SQL语句
            String sSQL;

            //根据ID判断是否为新记录
            if (sGet.iID == "" || sGet.iID == null)
            {
                // The true flag passed with this select selects the add path of SkyDataUpDate.
                sSQL = "select * from " + sTableName;
                //执行操作过程，添加
                Results = this.SkyDataUpDate(sSQL, sGet, true); //添加
                // The update log below also records the row id; the add log has none.
                if (Results == true)
                {
                    //成功
                    ReturnValue = "成功添加通知!";
                    //写日志
                    SkyWriteLog(SkyWriteLog_FuncID.通知, SkyWriteLog_OprType.添加, "", "", sUserID);
                }
                else
                {
                    //失败
                    ReturnValue = "添加通知失败!";
                }
            }
            else
            {
                //直接修改
                sSQL = "select * from " + sTableName + " where iID=" + SkySqlNumber(sGet.iID);
                //执行操作过程，更新
                Results = this.SkyDataUpDate(sSQL, sGet, false); //非添加
                //成功
                if (Results == true)
                {
                    //成功
                    ReturnValue = "成功修改通知!";
                    //写日志
                    SkyWriteLog(SkyWriteLog_FuncID.通知, SkyWriteLog_OprType.修改, "", "", sGet.iID, "", sUserID);
                }
                else
                {
                    //失败
                    ReturnValue = "修改通知失败!";
                }
            }

            //返回
            return ReturnValue;
        }

        #endregion

        /// <summary>
        /// SQL数值格式化
        /// </summary>
        /// <param name="sValue">值</param>
        /// <returns></returns>
        private String SkySqlNumber(String sValue)
        {
            // Parsing and printing the number makes only digits and a sign reach the SQL, for
            // example " -7 " becomes "-7". A null id throws ArgumentNullException, text throws
            // FormatException, and a value beyond Int64 throws OverflowException, so no query
            // runs.
            return Int64.Parse(sValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
