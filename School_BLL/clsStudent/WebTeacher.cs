/*
 * Manages teacher and field-staff rows in the S_SkyTeacher table through the SkyTools base class.
 * It looks teachers up by id, by department, by parent department or by an id list. It also
 * inserts or updates single records and batch-creates numbered invigilator accounts. Query methods
 * build SQL into the shared sSQL field and run it through SkyDataCreateDT or
 * SkyDataSQLExecuteScalar, with quoted values passed through SqlText and id lists through
 * SqlIDList. Writes go through SkyDataUpDate, and each successful write is logged with
 * SkyWriteLog.
 */
using School_Entity;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using School_DAL;

namespace School_BLL.clsStudent
{
    public class WebTeacher : SkyTools
    {
        public string sTableName = "S_SkyTeacher";//查找表名
        public string sSQL;//查找语句

        #region  获取数据方法 教师ID

        /// <summary>
        /// 基本函数 获取指定用户ID的用户信息
        /// </summary>
        /// <param name="sID">用户表ID</param>
        /// <returns>用户表实体</returns>
        public S_SkyTeacher BasicGetTeacherByID(string sID)
        {
            // Only the first matching row is mapped. If nothing matches, the default value is
            // returned.
            sSQL = "Select * from " + sTableName + " Where iID ='" + SqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyTeacher model = default(S_SkyTeacher);
            if (dt.Rows.Count > 0)
            {
                model = (S_SkyTeacher)SkyReflectionUpdate(dt.Rows[0], model);

            }
            return model;
        }
        #endregion

        /// <summary>
        /// 基本函数 获取指定用户部门ID为$sID的教师
        /// </summary>
        /// <param name="sID">部门ID</param>
        /// <returns>人员表列表</returns>
        public DataTable BasicGetTeacherByDepartmentID(string sID)
        {
            // Only rows whose sSState is '教师' are returned, so other staff in the same department
            // are excluded.
            sSQL = "Select * from " + sTableName + "  where sSkyDID ='" + SqlText(sID) + "' And sSState = '教师'";
            DataTable dt = SkyDataCreateDT(sSQL);

            return dt;
        }

        /// <summary>
        /// 基本函数 获取指定用户各ID为$sIDList的教师
        /// </summary>
        /// <param name="sIDList">用户列表</param>
        /// <returns>人员表列表</returns>
        public DataTable BasicGetTeacherByIDList(string sIDList)
        {
            // The id list is not quoted, so it is filtered to digits and commas first.
            sSQL = "Select * from S_SkyTeacher where iID in (" + SqlIDList(sIDList) + ")";
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// 基本函数 获取全局的人员的列表
        /// </summary>
        /// <param name="sID">部门ID</param>
        /// <returns>人员表列表</returns>
        public DataTable BasicGetTeacherListByDeprmentID(string sID)
        {
            // Returns teachers in any department whose parent is sID, not in sID itself. The rows
            // are further limited to sSkyCID 'A001' and sSState '教师'.
            sSQL = @"SELECT * FROM S_SkyTeacher where sSkyDID in   
                (SELECT iID FROM S_SkyDepartment WHERE sSkyPID= '" + SqlText(sID) + @"') AND sSkyCID ='A001' and sSState = '教师'";
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// 基本函数 更新指定教师记录根据ID
        /// </summary>
        /// <param name="sGet">用户表实体</param>
        /// <param name="sUserID">操作人用户ID</param>
        /// <returns>处理结果</returns>
        public string BasicUpdateTeacherByID(S_SkyTeacher sGet, string sUserID)
        {
            string sReturn = string.Empty;
            bool bOk = false;
            string sSQL;
            // Without an iID, the method first counts rows whose sUserName equals the entity's
            // sUserID. It inserts only when that count is "0". Otherwise it updates the existing
            // row matched by that user name.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = "SELECT count(iID) FROM " + sTableName + " Where sUserName = '" + SqlText(sGet.sUserID) + "'";
                if (SkyDataSQLExecuteScalar(sSQL) == "0")
                {
                    sSQL = "INSERT INTO " + sTableName + "(";
                    bOk = SkyDataUpDate(sSQL, sGet, true);
                    if (bOk == true)
                    {
                        sReturn = "用户名：" + sGet.sUserName + " 添加成功！";
                        SkyWriteLog(SkyWriteLog_FuncID._现场工作人员, SkyWriteLog_OprType._新增, "新增现场工作人员", "", sUserID);

                    }
                    else
                    {
                        sReturn = "用户名：" + sGet.sUserName + " 添加失败！";

                    }
                }
                else
                {
                    // A row with this user name already exists, so this branch updates it instead
                    // of inserting a duplicate.
                    sSQL = "UPDATE " + sTableName + " SET " +
              " WHERE sUserName = '" + SqlText(sGet.sUserID) + "'";
                    bOk = SkyDataUpDate(sSQL, sGet, false);
                    if (bOk == true)
                    {
                        sReturn = "用户名：" + sGet.sUserName + " 修改成功！";
                        SkyWriteLog(SkyWriteLog_FuncID._现场工作人员, SkyWriteLog_OprType._修改, "修改现场工作人员", "", sGet.iID, "", sUserID);

                    }
                    else
                    {
                        sReturn = "用户名：" + sGet.sUserName + " 修改失败，请检查原因！";
                    }
                }

            }
            else
            {

                // With an iID, no duplicate check is made and the row is updated by its key.
                sSQL = "UPDATE " + sTableName + " SET " +
              " WHERE iID = '" + SqlText(sGet.iID) + "'";
                bOk = SkyDataUpDate(sSQL, sGet, false);
                if (bOk == true)
                {
                    sReturn = "用户名：" + sGet.sUserName + " 修改成功！";
                    SkyWriteLog(SkyWriteLog_FuncID._现场工作人员, SkyWriteLog_OprType._修改, "修改现场工作人员", "", sGet.iID, "", sUserID);

                }
                else
                {
                    sReturn = "用户名：" + sGet.sUserName + " 修改失败！";
                }
            }

            return sReturn;
        }


        public string BasicUpdateTeacherAutoAdd(S_SkyTeacher sGet, string sUserID, string sUserIDAdd, string sStart, string sEnd)
        {
            string sReturn = "";

            bool bOk = false;
            int iOk = 0, iNo = 0;
            // Convert.ToInt32 throws on non-numeric text and turns null into 0.
            int iStart = Convert.ToInt32(sStart);
            int iEnd = Convert.ToInt32(sEnd);

            // If the start is greater than the end, nothing is created and only the message is
            // returned.
            if (iStart > iEnd)
            {
                sReturn = "起始位置大于终止位置，请重新选择！";
            }
            else
            {
                string sOkIDs = "", sNoIDs = "";

                sGet.sSSex = "男";
                sGet.sSState = "监考员";
                for (int i = iStart; i <= iEnd; i++)
                {
                    // One entity instance is reused and overwritten on every pass. The account id
                    // joins sUserIDAdd, sSkyPID, sSkyCID and the counter formatted to at least two
                    // digits. For example, "D01", "P", "C" and i = 3 give "D01PC03", and i = 123
                    // gives "D01PC123". The same id is used as the user name and the password.
                    sGet.sUserID = sUserIDAdd + sGet.sSkyPID + sGet.sSkyCID + i.ToString("00");
                    sGet.sUserName = sGet.sUserID;
                    sGet.sUserPwd = sGet.sUserID;
                    sGet.sSkyDID = sUserIDAdd;
                    sGet.sSState = "监考员";

                    // A pass counts as a failure when the user name already exists, when the
                    // insert fails, or when sGet.iID is non-empty.
                    bOk = BasicUpdateTeacherAutoAddOne(sGet, sUserID);
                    if (bOk == true)
                    {
                        iOk++;
                        sOkIDs = sOkIDs + "<br>&nbsp;&nbsp;&nbsp;" + sGet.sUserID + "&nbsp;;&nbsp;";
                    }
                    else
                    {
                        iNo++;
                        sNoIDs = sNoIDs + "<br>&nbsp;&nbsp;&nbsp;" + sGet.sUserID + "&nbsp;;&nbsp;";
                    }
                }
                // The report is HTML with <br> line breaks. It lists the success and failure
                // counts, each followed by the ids concerned.
                sReturn = "处理完成。<br>";
                sReturn = sReturn + "成功新增：" + iOk.ToString() + " 个，分别为：<br>";
                sReturn = sReturn + sOkIDs + "<br>";
                sReturn = sReturn + "失败新增：" + iNo.ToString() + " 个，分别为：<br>";
                sReturn = sReturn + sNoIDs + "<br>";
            }
            return sReturn;
        }

        public bool BasicUpdateTeacherAutoAddOne(S_SkyTeacher sGet, string sUserID)
        {
            bool bOk = false;
            // Only inserts. An entity that already has an iID returns false without touching the
            // database.
            if (sGet.iID == "" || sGet.iID == null)
            {
                string sSQL;
                sSQL = "SELECT count(iID) FROM " + sTableName + " Where sUserName = '" + SqlText(sGet.sUserID) + "'";
                if (SkyDataSQLExecuteScalar(sSQL) == "0")
                {
                    sSQL = "INSERT INTO " + sTableName + "(";
                    bOk = SkyDataUpDate(sSQL, sGet, true);
                    if (bOk == true)
                    {
                        SkyWriteLog(SkyWriteLog_FuncID._现场工作人员, SkyWriteLog_OprType._新增, "批量生成并新增现场工作人员", "", sUserID);
                    }
                }
                else
                {
                    // Duplicates are logged but still return false, so the batch caller counts
                    // them as failures.
                    SkyWriteLog(SkyWriteLog_FuncID._现场工作人员, SkyWriteLog_OprType._新增, "批量生成并新增现场工作人员重复", "", sUserID);
                }
            }

            return bOk;
        }


        /// <summary>
        /// 基本函数 获取所有教师记录
        /// </summary>
        /// <returns>人员表列表</returns>
        public DataTable BasicGetTeacherAll()
        {
            // The inner joins drop teachers whose sSkyDID or sSkyCID has no matching department or
            // corporation row. sWBUser is '否' when sTState is '非编外' and '是' otherwise.
            sSQL = @"Select sUserName,sUserKey,sTName,sDName,sCollgeName,sSkyDID,sState,sDState,sCState,sTState,case when sTState='非编外' THEN '否' ELSE '是' END AS sWBUser,A.iID   from " + sTableName + @" A 
                       inner join S_SkyDepartment  B on A.sSkyDID=B.iID
                       inner join S_SkyCorporation C on A.sSkyCID=C.iID";
            return SkyDataCreateDT(sSQL);
        }

        /// <summary>
        /// 函数 根据用户ID（手机号码）获取主键值
        /// </summary>
        /// <param name="sUserID">用户ID（手机号码）</param>
        /// <returns>主键值</returns>
        public string BasicGetIDByUserID(string sUserID)
        {
            // Matches sUserName and returns whatever SkyDataSQLExecuteScalar gives for the first
            // iID found.
            sSQL = "Select iID from " + sTableName + " Where sUserName = '" + SqlText(sUserID) + "'";
            return SkyDataSQLExecuteScalar(sSQL);
        }

        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits and commas and drops every other character. For example, "1, 2,x3"
        /// becomes "1,2,3". A null input stays null, and input with no digits or commas yields an
        /// empty string.
        /// </summary>
        private static string SqlIDList(string sIDList)
        {
            if (sIDList == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in sIDList)
            {
                if ((c >= '0' && c <= '9') || c == ',')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        #region 析构函数
        ~WebTeacher()
        {
        }
        #endregion
        /// <summary>
        /// Starts the shared query field empty before any method sets it.
        /// </summary>
        public WebTeacher()
        {
            sSQL = string.Empty;
        }
    }
}
