/*
 * Reads and writes department rows in S_SkyDepartment with the same pattern as the course
 * settings. A row is looked up by numeric ID and mapped into an entity, insert or update is chosen
 * by whether the entity's iID is empty, and a list returns all rows not marked with iUsed 99. The
 * read methods store their query in the public sSQL field before running it, and successful writes
 * are logged under the student information function.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using School_DAL;
using System.Data;
using School_Entity;

namespace School_BLL.clsPublic
{
    public class WebDepartment : SkyTools
    {

        public String sTableName;
        public String sSQL;

        public WebDepartment()
        {
            sTableName = "S_SkyDepartment";
            sSQL = String.Empty;


        }

        ~WebDepartment()
        {
        }

        /// <summary>
        /// 根据ID得到系部信息
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public S_SkyDepartment BasicGetDepartmentByID(String sID)
        {

            // SqlNumber turns a non-numeric ID into NULL, which matches no row, so the result is
            // null just as when the ID is absent.
            sSQL = " SELECT * FROM " + sTableName + " WHERE iID = " + SqlNumber(sID);
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyDepartment sRe = null;
            if (dt.Rows.Count > 0)
            {
                sRe = (S_SkyDepartment)SkyReflectionUpdate(dt.Rows[0], new S_SkyDepartment());
            }

            return sRe;

        }

        #region   BasicUpdateDepartmentByID

        /// <summary>
        /// 新增或修改系部信息
        /// </summary>
        /// <param name="sGet"></param>
        /// <param name="sUserID"></param>
        public String BasicUpdateDepartmentByID(S_SkyDepartment sGet, String sUserID)
        {
            String sRe = String.Empty;

            Boolean bRe = false;


            String sUpSQL;

            // An empty or null iID means a new department. The success and failure texts match the
            // course settings class, but the log uses the student information function ID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sUpSQL = " INSERT INTO [" + sTableName + "] SELECT ";

                bRe = SkyDataUpDate(sUpSQL, sGet, true);

                if (bRe == true)
                {
                    sRe = "操作成功";
                    SkyWriteLog(SkyWriteLog_FuncID.学生信息管理, SkyWriteLog_OprType.增加,
                        "学生信息管理--基本信息设置新增成功", "", sUserID);
                }
                else
                {
                    sRe = "操作失败，请查看是否存在重复";
                }

                return sRe;
            }

            sUpSQL = " UPDATE [" + sTableName + "] SET   WHERE iID = " + SqlNumber(sGet.iID);
            bRe = SkyDataUpDate(sUpSQL, sGet, false);

            if (bRe == true)
            {
                sRe = "操作成功";
                SkyWriteLog(SkyWriteLog_FuncID.学生信息管理, SkyWriteLog_OprType.修改,
                    "学生信息管理--设置修改成功", "", sGet.iID, "", sUserID);
            }
            else
            {
                sRe = "操作失败，请查看是否存在重复";
            }

            return sRe;


        }


        #endregion



        /// <summary>
        /// 查看系和部门列表
        /// </summary>
        /// <returns></returns>
        public DataTable BasicGetDepartmentAll()
        {
            // Rows with iUsed equal to 99 are left out, and so are rows whose iUsed is NULL, since
            // NULL <> 99 is not true; no order is set.
            sSQL = "  SELECT * FROM " + sTableName + " WHERE iUsed<>99";
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// Same conversion as in the course class: "17" gives 17, and anything Int64.TryParse
        /// rejects gives NULL.
        /// </summary>
        private static String SqlNumber(String sValue)
        {
            Int64 iValue;
            return Int64.TryParse(sValue, out iValue) ? iValue.ToString() : "NULL";
        }

    }
}
