/*
 * Builds SQL for student practice records and student lists, runs it through the inherited res,
 * and returns either the paging result or a DataTable. Each query method resets and refills the
 * shared sSQL and sSearch fields before calling res, so those fields hold the last query built.
 * Text filters are quote-escaped by SqlText, and the class id is parsed to a number.
 */
using School_DAL;
using School_Entity;
using School_Entity.EntityBase;
using System;
using System.Data;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    /// 类名：SkyStudentPracticeService：
    /// 作用：业务层：.BLL
    /// 使用说明：只要调用相应的函数名，即可完成所有操作
    /// </summary>
    public class SkyStudentPracticeService : SkyBasicV3, IService<SkyStudentPractice>
    {
        /// <summary>
        /// Joins each practice row to its school by sSkyDID, and left joins a registration that
        /// matches the school's three ids and the user id, so sUserName is null when none matches.
        /// No objType field is used as a filter, so every row is paged.
        /// </summary>
        public int GetList(SkyStudentPractice objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;//0  默认不成功
            sSQL = "select sp.*,sy.sSchoolName,re.sUserName from " + objType.GetType().Name + " sp " +
                        "join SchoolInfo sy on sp.sSkyDID=sy.sSkyDID " +
                        "left join SkyStudentReg re on (re.sSkyPID=sy.sSkyPID and re.sSkyCID=sy.sSkyCID and re.sSkyDID=sy.sSkyDID and re.sUserId=sp.sUserID ) " +
                        "where  ";
            sSearch += " 1=1  ";
            sSQL += sSearch;
            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }

        public SkyStudentPractice GetEntityByEntity(SkyStudentPractice entity)
        {
            return (SkyStudentPractice)res.GetEntityByEntity(entity);
        }


        public int AddByEntity(SkyStudentPractice entity) {
            return (int)res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyStudentPractice entity) {
            return (int)res.UpdateByEntity(entity);
        }


        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;//0  默认不成功
            // Left joins to class membership and class keep a student who has no class row, with
            // null iClassID and class columns.
            sSQL = "SELECT  st.* , O.sSkyDName,O.sSkyCName,nd.iNgName,p.sSkyPName, cs.sClassName,cs.sInfo ,SQ.iClassID  FROM  " + objType.GetType().Name + " st  " +
                                                                                                                    "JOIN schoolorg o  ON  st.sSkyDID=O.sSkyDID and st.sSkyPID=O.sSkyPID   " +
                                                                                                                    "and st.sSkyCID=o.sSkyCID " +
                                                                                                                    "JOIN NianJi nd  ON nd.iNjID=st.sINjID " +
                                                                                                                    "JOIN SchoolPart p ON p.sSkyPID=st.sSkyPID left JOIN SchoolClass3Stu SQ  on SQ.sUserID=st.sUserID and  SQ.sSkyDID=O.sSkyDID and SQ.sSkyPID=p.sSkyPID and SQ.sSkyCID=O.sSkyCID " +
                                                                                                                    "LEFT JOIN  schoolclass cs  ON   SQ.iClassID=cs.iClassID WHERE   1=1   ";

            sSearch += " and sState<>'D' "; //默认查成功的，排除删除
            // Wrapping the join as derived table a lets the filters below use bare column names
            // such as sSkyDID.
            sSQL = "select * from ( " + sSQL + " ) a where  1=1   ";
            // A field is skipped only when it equals ""; for a null field SqlText returns null,
            // which concatenates as nothing, giving sSkyDID=''.
            if (objType.sSkyDID != "") { sSearch += " and sSkyDID='" + SqlText(objType.sSkyDID) + "'"; }
            if (objType.sSkyPID != "") { sSearch += " and sSkyPID='" + SqlText(objType.sSkyPID) + "'"; }
            if (objType.sSkyCID != "") { sSearch += " and sSkyCID='" + SqlText(objType.sSkyCID) + "'"; }

            if (objType.sSAdd1 != "") { sSearch += " and sSAdd1='" + SqlText(objType.sSAdd1) + "'"; } //行政班
            if (objType.sUserID != "") { sSearch += " and sUserID='" + SqlText(objType.sUserID) + "'"; }

            if (objType.sSAdd2 != "") { sSearch += " and sSAdd2='" + SqlText(objType.sSAdd2) + "'"; } //性别
            if (objType.sSAdd3 != "") { sSearch += " and sSAdd3='" + SqlText(objType.sSAdd3) + "'"; } //备注
            if (objType.sSAdd4 != "") { sSearch += " and sSAdd4='" + SqlText(objType.sSAdd4) + "'"; } //学籍号 

            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }
        /// <summary>
        /// 获取积分的学生
        /// </summary>
        /// <param name="sClassID"></param>
        /// <returns></returns>
        public DataTable GetStudentScoure(string sClassID)
        {
            // Starting from class membership returns only students enrolled in the class; the
            // reward left join gives one row per reward, or one row with null reward columns.
            sSQL = @"Select S.* ,TR.* from 
                        SchoolClass3Stu CS 
                        Join S_SkyStudent S on CS.sUserID=S.sUserID   
                        left join TableReward TR on S.sUserID= TR.sUserID
                         where  1=1  ";
            long iClassID = 0;
            // A non-numeric sClassID leaves iClassID at 0, so the filter becomes CS.iClassID=0; a
            // number needs no quoting.
            long.TryParse(sClassID, out iClassID);
            sSQL += " and CS.iClassID=" + iClassID;
                         
            sSearch = @" 

                    ";
            sSQL += sSearch;

            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref  dt);
            return dt;
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value fits inside a SQL literal: O'Neil becomes
            // O''Neil. Null comes back unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
