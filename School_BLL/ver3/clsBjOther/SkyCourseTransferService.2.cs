/*
 * Builds paged SQL lists of class-transfer records and of students, and passes single-record get,
 * add and update straight to res. The transfer list wraps the table named after the entity's
 * runtime type in a derived table t. Inside t, lookup subqueries add readable names for the
 * department, person, course, class, account state, eight manager states, transfer state, school
 * department and role. The student overload reads S_SkyStudent the same way, keeps rows with
 * bState 1, appends optional substring filters and sorts by iID descending. Both lists build their
 * text in the inherited sSQL and sSearch fields and hand it to res.PaginationPage with the page
 * passed by ref.
 */
using School_DAL;
using School_Entity;
using System;
using System.Web;
using System.Web.SessionState;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    /// 【班级调班学生审核】
    /// </summary>
    public class SkyCourseTransferService : SkyBasicV3, IService<SkyCourseTransfer>
    {
        /// <summary>
        /// No field of objType is used as a filter, so every transfer record is listed, newest iID
        /// first.
        /// </summary>
        public int GetList(SkyCourseTransfer objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            // Each lookup is a scalar subquery, so it must find at most one row per record; SQL
            // Server raises an error if it finds more, and a lookup that finds nothing yields
            // null.
            sSQL = @"select * from
                (
                select a.iID,a.bstate,
                (select [_DepartmentName] from SkyPDepartment where _IntID = a.sSkyDID) sSkyDName,
				(select sSkyPNo from SkyPBasic where iID = a.sSkyPID) sSkyPName,
				(select sCourseNo from SkyCourse where iID = a.sSkyCID) sCourseNo,
				(select [sClassNo] from SkyClass where iID = a.sSkyCID) sSkyCName,
                (select [sClassYear] from SkyClass where iID = a.sSkyCID) sSkyCYear,
				(select sEName from S_SkyState where iStateID = a.sStateID) sSkyStateName,
				(select sEName from S_SkyTransferSState where iID = a.sAccState) sAccStateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage1State) sManage1StateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage2State) sManage2StateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage3State) sManage3StateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage4State) sManage4StateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage5State) sManage5StateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage6State) sManage6StateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage7State) sManage7StateName,
                (select sEName from S_SkyTransferSState where iID = a.sManage8State) sManage8StateName,
                (select sETName from S_SkyTransferTState where iID = a.sTransferState) sTransferStateName,
                (select SchDName from SkyPDepartment where _IntID in (select Department_IntID from Portal_View_UserRolePost where [UserId]=a.sUserID)) sSchoolDep,
                (select RuleName from Portal_View_UserRolePost where [UserId]=a.sUserID) sRuleName
			    from " + (objType.GetType()).Name + @" a 
                ) t ";
            // This sorts by t's iID, which is taken from a.iID.
            sSearch += @" order by iID desc ";

            sSQL += sSearch;
            iRet = this.res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        /// <summary>
        /// Returns res's result cast to SkyCourseTransfer; the add and update methods below return
        /// res's integer result unchanged.
        /// </summary>
        public SkyCourseTransfer GetEntityByEntity(SkyCourseTransfer entity)
        {
            return (SkyCourseTransfer)this.res.GetEntityByEntity(entity);
        }
        public int AddByEntity(SkyCourseTransfer entity)
        {
            return this.res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyCourseTransfer entity)
        {
            return this.res.UpdateByEntity(entity);
        }

        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            sSQL = @"select * from
                (
                select a.iID,a.bstate,a.sSkyDID,a.sSkyPID,a.sSkyCID,a.bBoarding,a.bAllowDeduct,a.sSAdd1,a.sUserID,a.sSAdd2,a.sSAdd3,a.sSAdd4,
                (select [_DepartmentName] from SkyPDepartment where _IntID = a.sSkyDID) sSkyDName,
			     (select sSkyPNo from SkyPBasic where iID = a.sSkyPID) sSkyPName,
			     (select sCourseNo from SkyCourse where iID = a.sSkyCID) sClassNo,
				(select [sClassNo] from SkyClass where iID = a.sSkyCID) sSkyCName,
                (select [sClassYear] from SkyClass where iID = a.sSkyCID) sSkyCYear,
				(select [sEName] from S_SkyTransferSState where iID = a.sAccState) sAccStateName,
                (select SchDName from SkyPDepartment where _IntID = (select Department_IntID from Portal_View_UserRolePost where [UserId]=a.sUserID)) sSchoolDep,
                (select RuleName from Portal_View_UserRolePost where [UserId]=a.sUserID) sRuleName
			    from " + (objType.GetType()).Name + @" a 
                ) t ";
            // This text replaces the one built above. The derived table reads S_SkyStudent by that
            // fixed name and adds the lookup names, and the outer WHERE keeps only rows with
            // bState 1.
            sSQL = @" select * from
                (
                select a.*,
                (select [_DepartmentName] from SkyPDepartment where _IntID = a.sSkyDID) sSkyDName,
				(select sSkyPNo from SkyPBasic where iID = a.sSkyPID) sSkyPName,
				(select sCourseNo from SkyCourse where iID = a.sSkyCID) sClassNo,
				(select [sClassNo] from SkyClass where iID = a.sSkyCID) sSkyCName,
                (select [sClassYear] from SkyClass where iID = a.sSkyCID) sSkyCYear
				from S_SkyStudent a 
                ) t 
                where 1=1 
			     and bState = 1 ";
            // Every filter here is a substring LIKE, so sSkyDID "1" also matches "10" and "21".
            // The filters are appended after "bState = 1", so each one narrows that result.
            if (objType.sSkyDID != "")
            {
                sSearch += @" and sSkyDID like '%" + SqlText(objType.sSkyDID) + @"%'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += @" and sSkyPID like '%" + SqlText(objType.sSkyPID) + @"%'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += @" and sSkyCID like '%" + SqlText(objType.sSkyCID) + @"%'";
            }
            if (objType.sSAdd1 != "")
            {
                sSearch += @" and sSAdd1 like '%" + SqlText(objType.sSAdd1) + @"%'";
            }
            if (objType.sUserID != "")
            {
                sSearch += @" and sUserID like '%" + SqlText(objType.sUserID) + @"%'";
            }
            if (objType.sSAdd2 != "")
            {
                sSearch += @" and sSAdd2 like '%" + SqlText(objType.sSAdd2) + @"%'";
            }
            if (objType.sSAdd3 != "")
            {
                sSearch += @" and sSAdd3 like '%" + SqlText(objType.sSAdd3) + @"%'";
            }
            if (objType.sSAdd4 != "")
            {
                sSearch += @" and sSAdd4 like '%" + SqlText(objType.sSAdd4) + @"%'";
            }
            // The ORDER BY is added last, after all filters.
            sSearch += @" order by iID desc ";

            sSQL += sSearch;

            iRet = this.res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }

        /// <summary>
        /// Doubles single quotes so a value such as O'Neil stays inside its literal as O''Neil;
        /// null stays null.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
