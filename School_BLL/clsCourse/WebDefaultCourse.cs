/*
 * Reads and saves rows of the skydefaultcourse table using helpers inherited from SkyTools. The
 * two getters build a select on iID or sCourseID, pass the first row and a new S_SkyDefaultCourse
 * to SkyReflectionUpdate, and return its result. The save method chooses insert or update by
 * whether the entity's iID is empty, then logs the outcome. Arguments are run through SqlText or
 * SqlNumber before being spliced into the SQL.
 */
using System;
using System.Linq;
using System.Data;
using School_Entity;
using School_Tools;

namespace School_BLL.clsCourse
{
    public class WebDefaultCourse : SkyTools
    {
        public string sTableName = "skydefaultcourse";
        /// <summary>
        /// Each query method overwrites this field, so after a call it holds the statement that
        /// call last built.
        /// </summary>
        public string sSQL = string.Empty;

        public S_SkyDefaultCourse BasicGetDefaultCourseByID(string sID)
        {
            sSQL = "select * from " + sTableName + " where iID = " + SqlNumber(sID);
            DataTable dtTemp = SkyDataCreateDT(sSQL);
            S_SkyDefaultCourse sReturn = new S_SkyDefaultCourse();

            // When nothing matches, the caller gets the new S_SkyDefaultCourse untouched rather
            // than null.
            if (dtTemp.Rows.Count > 0)
            {
                sReturn = (S_SkyDefaultCourse)SkyReflectionUpdate(dtTemp.Rows[0], sReturn);
            }
            return sReturn;
        }

        public S_SkyDefaultCourse BasicGetDefaultCourseByCourseID(string sID)
        {
            sSQL = "select * from " + sTableName + " where sCourseID = '" + SqlText(sID) + "'";
            DataTable dtTemp = SkyDataCreateDT(sSQL);
            S_SkyDefaultCourse sReturn = new S_SkyDefaultCourse();

            if (dtTemp.Rows.Count > 0)
            {
                sReturn = (S_SkyDefaultCourse)SkyReflectionUpdate(dtTemp.Rows[0], sReturn);
            }
            return sReturn;
        }

        public string BasicUpdateDefaultCourseByID(S_SkyDefaultCourse sGet, string sUserID)
        {
            string sReturn = string.Empty;
            bool isPass = false;
            string sSQLUpdateDefaultCourse;
            // A null or empty iID means a new record, which takes the insert path with true as the
            // third argument; any other iID takes the update path with false.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQLUpdateDefaultCourse = "insert into " + sTableName + " set ";
                isPass = SkyDataUpDate(sSQLUpdateDefaultCourse, sGet, true);
                
                if (isPass)
                {
                    sReturn = "操作成功!";
                    SkyWriteLog(SkyWriteLog_FuncID.DefaultCourse, SkyWriteLog_OprType.Add, "添加课表", "", sUserID);
                }
                else
                {
                    sReturn = "操作失败,请重试!";
                }
            }
            else
            {
                sSQLUpdateDefaultCourse = "update " + sTableName + " where iID = " + SqlNumber(sGet.iID);
                isPass = SkyDataUpDate(sSQLUpdateDefaultCourse, sGet, false);

                if (isPass)
                {
                    sReturn = "操作成功!";
                    // Unlike the add log, the modify log also passes the record's iID.
                    SkyWriteLog(SkyWriteLog_FuncID.DefaultCourse, SkyWriteLog_OprType.Modify, "修改课表", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReturn = "操作失败,请重试!";
                }
            }
            return sReturn;
        }

        ~WebDefaultCourse()
        {
        }

        private static string SqlText(string sValue)
        {
            // Doubles backslashes and single quotes, so O'Brien becomes O''Brien and a\b becomes
            // a\\b; null stays null.
            return sValue == null ? null : sValue.Replace("\\", "\\\\").Replace("'", "''");
        }

        private static string SqlNumber(string sValue)
        {
            long lValue;
            // Text that long.TryParse rejects becomes 0: "42" stays 42, while "abc", null or a
            // value past the long range all become 0, so an invalid ID queries iID = 0.
            return long.TryParse(sValue, out lValue) ? lValue.ToString() : "0";
        }
    }
}
