/*
 * Builds SQL filters for job-student and student views and hands them to the shared res data
 * layer, either for paged lists or plain DataTables. Each list method clears the inherited sSearch
 * field, adds one equality condition for each non-empty filter property, appends an ORDER BY and
 * passes sSQL plus sSearch to res.PaginationPage. Every string value is run through SqlEscape
 * before it is put inside quotes. The entity methods pass their calls straight to res.
 */
using System;
using System.Data;
using System.Linq;
using School_DAL;
using School_Entity;
using School_Tools;

namespace School_BLL.ver3.clsJob
{
    public class SkyJobStudentService : SkyBasicV3, IService<SkyJobStudent>
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns whatever res.PaginationPage returns; paging input and output travel through
        /// pPage by reference.
        /// </summary>
        public int GetList(SkyJobStudent objType, ref PaginationPage pPage)
        {
            // sSearch is an inherited field that keeps its value between calls, so it must be
            // reset before conditions are appended.
            sSearch = "";
            int TmpSR = 0;

            sSQL = "SELECT  * from " + objType.GetType().Name + " where 1=1 ";
            sSQL = @"	Select iID,sUserID,uName,iIsPay,iCreateDate,nJobPrice,sJobName,sClassName,sRoleType ,s.sCID from v_SkyJobStudent s  where 1=1 ";
                            

            // Only sSInfo is also checked for null. A null value in the other properties passes
            // the != "" test, and since SqlEscape returns null, the condition becomes e.g. iCID =
            // ''.
            if (objType.iCID != "")
            {
                sSearch += " and iCID = '" + SqlEscape(objType.iCID) + "'";
            }
            if (objType.sUserID != "")
            {
                sSearch += " and sUserID = '" + SqlEscape(objType.sUserID) + "'";
            }
            if (objType.sIJobName != "")
            {
                sSearch += " and sIJobName  = '" + SqlEscape(objType.sIJobName) + "'";
            }
            if (objType.sSJobState != "")
            {
                sSearch += " and sSJobState = '" + SqlEscape(objType.sSJobState) + "'";
            }
            if (objType.sSInfo != null && objType.sSInfo != "")
            {
                sSearch += " and sSInfo ='" + SqlEscape(objType.sSInfo) + "'";
            }


            sSearch += " ORDER BY iID DESC";

            sSQL = sSQL + sSearch;

            TmpSR = res.PaginationPage(sSQL, ref pPage);

            return TmpSR;
        }

        public SkyJobStudent GetEntityByEntity(SkyJobStudent entity)
        {
            return (SkyJobStudent)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyJobStudent entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyJobStudent entity)
        {
            return res.UpdateByEntity(entity);
        }


        /// <summary>
        /// 通过UserID获取班级学生信息
        /// </summary>
        public SkyStudent getStudentByUserID(string sUserID)
        {
            // If no row matches, a new, unpopulated SkyStudent is returned rather than null.
            SkyStudent entity = new SkyStudent();
            sSQL = "select * from SkyStudent where sUserID='" + SqlEscape(sUserID) + "'";
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            if (dt.Rows.Count > 0)
            {
                entity = (SkyStudent)res.DataRowToEntity(dt.Rows[0], entity);
            }
            return entity;
        }


        /// <summary>
        /// 通过SkyCID获取班级学生信息联
        /// </summary>
        public int GetStudentJobList(S_SkyClassCourse objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int TmpSR = 0;

            sSQL = "Select * from" + objType.GetType().Name + "where 1=1";
            // The same query as GetStudentJobListPay, which differs only in sorting by sIJobName
            // instead of sSInfo.
            sSQL = @"select sUserID,sUserName,sJobPrice,sIJobName,sSInfo,form,sCName,sSkyCID,sSkyDID,sSkyPID from V_Sky_JobStudent where 1=1 ";

            if (objType.sSkyDID != "")
            {
                sSearch += " and sSkyDID = '" + SqlEscape(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " and sSkyPID = '" + SqlEscape(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " and sSkyCID = '" + SqlEscape(objType.sSkyCID) + "'";
            }

            sSearch += " order by sSInfo desc";

            sSQL = sSQL + sSearch;

            TmpSR = res.PaginationPage(sSQL, ref pPage);

            return TmpSR;
        }

        public DataTable GetStudentJobListBySkyCID(string SkyCID)
        {
            DataTable dt = new DataTable();
            // The escaped SkyCID fills the quoted {0} slot. The result is ordered by job name and
            // is empty when nothing matches.
            sSQL = @"select * from V_S_SkyJobStudent where sSkyCID = '{0}' order by sIJobName";
            sSQL = string.Format(sSQL, SqlEscape(SkyCID));
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// 通过SkyCID获取班级所有作业列表信息(传值是与S_SkyClassCourse类一致。利用模糊条件查询再读出附属表)
        /// </summary>
        public int GetStudentJobListPay(S_SkyClassCourse objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int TmpSR = 0;

            sSQL = "Select * from" + objType.GetType().Name + "where 1=1";
            sSQL = @"select sUserID,sUserName,sJobPrice,sIJobName,sSInfo,form,sCName,sSkyCID,sSkyDID,sSkyPID from V_Sky_JobStudent where 1=1 ";

            if (objType.sSkyDID != "")
            {
                sSearch += " and sSkyDID = '" + SqlEscape(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " and sSkyPID = '" + SqlEscape(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " and sSkyCID = '" + SqlEscape(objType.sSkyCID) + "'";
            }

            sSearch += " order by sIJobName desc";

            sSQL = sSQL + sSearch;

            TmpSR = res.PaginationPage(sSQL, ref pPage);
            return TmpSR;
        }

        /// <summary>
        /// TMP:通过SkyCID获取班级学生信息(传值用S_SkyStudent类。利用模糊条件查询再读出附属表)
        /// </summary>
        public int GetStudentNoJobStudentList(S_SkyStudent objType, ref PaginationPage pPage)
        {
        sSearch = "";
        int TmpSR = 0;

        sSQL = "Select * from" + objType.GetType().Name + "where 1=1";
        // Outer query: students with a non-empty sSkyDID, minus the user IDs returned by the
        // subquery that joins SkyJobStudent to SkyStudent. The subquery's opening parenthesis
        // stays open until the filters are added.
        sSQL = @"select  SkyStudent.sCnName as uName,SkyStudent.sEnName, SkyStudent.sUserID,SkyStudent.sSex,SkyStudent.sState from SkyStudent 
                 where  SkyStudent.sSkyDID<>''    " + "{0}" + "and  SkyStudent.sUserId  Not in (Select SkyStudent.sUserId from SkyJobStudent  join SkyStudent on SkyStudent.sUserID=SkyJobStudent.sUserID where 1=1";

        // These class, department and sex filters apply only inside the subquery.
        if (objType.sSkyDID != "")
        {
            sSearch += " and SkyJobStudent.sSkyDID = '" + SqlEscape(objType.sSkyDID) + "'";
        }
        if (objType.sSkyPID != "")
        {
            sSearch += " and SkyJobStudent.sSkyPID = '" + SqlEscape(objType.sSkyPID) + "'";
        }
        if (objType.sSkyCID != "")
        {
            sSearch += " and SkyJobStudent.sSkyCID = '" + SqlEscape(objType.sSkyCID) + "'";
        }

        // The value "全部" adds no condition; any other value is compared with sSex.
        if (objType.sSSex != "" && objType.sSSex != "全部")
        {
            sSearch += " and SkyStudent.sSex='" + SqlEscape(objType.sSSex) + "'";
        }
        if (objType.sSState != "" && objType.sSState != "全部")
        {
             // This condition goes into the subquery, and the same sState test is also placed in
             // the outer {0} slot.
             sSearch += " and SkyStudent.sState = '" + SqlEscape(objType.sSState) +"'";
             
            string TmpStr = "and SkyStudent.sState = '" + SqlEscape(objType.sSState) + "'";
            // Format runs on the template before sSearch is appended, so braces in user values are
            // never read as format slots.
            sSQL = string.Format(sSQL, TmpStr);
        }
        else
        {
            // The slot is still filled with an empty string; otherwise the literal {0} would
            // remain in the SQL.
            sSQL = string.Format(sSQL, "");
        }
            // Closes the subquery. For example, with sSkyCID C1 and sSState 全部, the subquery ends
            // as where 1=1 and SkyJobStudent.sSkyCID = 'C1' ).
            sSearch += " )";

            sSQL = sSQL + sSearch;

            TmpSR = res.PaginationPage(sSQL, ref pPage);

            return TmpSR;
        }
    }
}
