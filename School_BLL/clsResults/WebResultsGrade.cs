/*
 * Reads and saves rows of the table named GlobSet.BDN plus ResultsGrade as S_SkyResultsGrade
 * objects, by iID or by the course key sSkyCID, and can return the whole table. A full-table
 * DataTable may be held in ASP.NET Application state under the table name. The all-rows read
 * returns that entry when it is present, and each successful insert or update sets the entry to
 * null so the next read goes to the database. All Application access goes through
 * HttpContext.Current, so these paths need a live request.
 */
using School_BLL;
using School_Entity;
using System.Data;
using System.Web;

namespace School_BLL.clsResults
{
    ///Ė<summary>
    /// WebResultsGrade 的摘要说明
    /// Ė</summary>
    public class WebResultsGrade : SkyTools
    {
        public string sTableName;
        public string sSQL;
        
        public S_SkyResultsGrade BasicGetResultsGradeByID(string sID)
        {
            sSQL = "SELECT * FROM  " + sTableName + "  where iID='" + SafeSql(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyResultsGrade sgtn = new S_SkyResultsGrade();
            if (dt.Rows.Count > 0)
            {
                sgtn = (S_SkyResultsGrade)this.SkyReflectionUpdate(dt.Rows[0], sgtn);
            }
            return sgtn;
        }
        /// 
        /// Ė<summary>
        /// 根据课程ID查询配置
        /// Ė</summary>
        /// Ė<param name="sID"></param>
        /// Ė<returns></returns>
        public S_SkyResultsGrade BasicGetResultsGradeByCourseID(string sID)
        {
            // Looks up by sSkyCID instead of iID; if several rows share the course key, only the
            // first returned is copied, and no match gives an empty entity.
            sSQL = "SELECT * FROM  " + sTableName + "  where sSkyCID='" + SafeSql(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyResultsGrade sgtn = new S_SkyResultsGrade();
            if (dt.Rows.Count > 0)
            {
                sgtn = (S_SkyResultsGrade)this.SkyReflectionUpdate(dt.Rows[0], sgtn);
            }
            return sgtn;
        }

        /// <summary>
        /// 修改根据ID
        /// Ė</summary>
        /// Ė<param name="sGet"></param>
        /// Ė<returns></returns>
        public string BasicUpdateResultsGradeByID(S_SkyResultsGrade sGet, string sUserID)
        {
            string sOut = string.Empty;
            bool bY = false;
            string sSQL2;
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL2 = "SELECT TOP 0 * FROM " + sTableName;
                bY = this.SkyDataUpDate(sSQL2, sGet, true);
                if (bY)
                {
                    sOut = "数据增加成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.ekuCourse, SkyWriteLog_OprType.AddRed, "数据增加成功！", "", sUserID);
                    // Clearing the cached table after the insert keeps
                    // BasicGetResultsGradeGradeALL from returning rows that predate this change;
                    // the update branch below does the same.
                    HttpContext.Current.Application[sTableName] = null;
                }
                else
                {
                    sOut = "数据增加失败！请联系管理员！！";
                }
            }
            else
            {
                sSQL2 = "SELECT TOP 1 * FROM " + sTableName + " where iID ='" + SafeSql(sGet.iID) + "'";
                bY = this.SkyDataUpDate(sSQL2, sGet, false);
                if (bY)
                {
                    sOut = "数据修改成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.ekuCourse, SkyWriteLog_OprType.Update, "数据修改成功！", "", sGet.iID, "", sUserID);
                    HttpContext.Current.Application[sTableName] = null;
                }
                else
                {
                    sOut = "数据修改失败！请联系管理员！！";
                }
            }
            return sOut;
        }
        /// 
        /// Ė<summary>
        /// 得到所有的课程配置信息,返回配置信息表
        /// Ė</summary>
        /// Ė<returns></returns>
        public DataTable BasicGetResultsGradeGradeALL()
        {
            DataTable dt;
            // The cache key is sTableName, the same key the save method clears. When the entry is
            // null, every call runs the full-table query; this method reads the entry but does not
            // write it.
            if (HttpContext.Current.Application[sTableName] == null)
            {
                sSQL = "SELECT * FROM  " + sTableName;
                dt = SkyDataCreateDT(sSQL);
            }
            else
            {
                dt = (DataTable)HttpContext.Current.Application[sTableName];
            }
            return dt;
        }
        /// <summary>
        /// 析构函数
        /// Ė</summary>
        ~WebResultsGrade()
        {
        }
        /// <summary>
        /// 构函数
        /// Ė</summary>
        public WebResultsGrade()
        {
            this.sTableName = GlobSet.BDN + "ResultsGrade";
            this.sSQL = string.Empty;
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil, which SQL Server reads back as one
        /// quote inside the quoted literal; null is passed through as null.
        /// </summary>
        private static string SafeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
