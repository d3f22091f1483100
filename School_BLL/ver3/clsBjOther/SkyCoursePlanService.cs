/*
 * Lists and edits course plans through the res data layer inherited from SkyBasicV3. It also
 * fetches user lists by role. GetList builds one SQL string in the shared sSQL and sSearch fields.
 * It appends a filter for each non-empty search field, then a sort, and passes the result to
 * res.PaginationPage, which works with the caller's pPage. The single-entity methods pass straight
 * through to res.
 */
using System;
using School_DAL;
using System.Data;
using School_Entity;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    /// 排课
    /// </summary>
    public class SkyCoursePlanService : SkyBasicV3, IService<SkyCoursePlan>
    {
        #region 通用方法

        public int GetList(SkyCoursePlan objType, ref PaginationPage pPage)
        {
            // sSearch is an inherited field, so it is cleared first; otherwise filters from an
            // earlier call would be appended again.
            sSearch = "";
            int iRes = 0;
            sSQL = "SELECT A.SkyOID ,*  FROM " + objType.GetType().Name + " A WHERE A.sStatus = 'Normal' ";

            // Keeps plans with status 'Normal' and also 'Invalid' plans of type 'xfqd'. Left joins
            // keep plans that have no matching user or course, with the joined names left null.
            sSQL = " SELECT A.iID  as SkyOID,A.* , UR.UserName as sReceiveUserName,SC.sSkyDescription as sSkyCourseName ,UR.sTX FROM S_SkyCoursePlan A LEFT JOIN App_AllUserRole UR ON A.sReceiveUserID = UR.UserID LEFT JOIN S_SkyCourse SC ON A.sSkyCourse = SC.sSkySID WHERE 1=1 and ((A.sStatus = 'Normal') or (A.sStatus = 'Invalid' and sSCPType = 'xfqd')) ";

            if (!string.IsNullOrEmpty(objType.sSCPTitle))
            {
                sSearch += " and A.sSCPTitle like '%" + objType.sSCPTitle.Replace("'", "''") + "%'";
            }

            if (!string.IsNullOrEmpty(objType.sReceiveUserName))
            {
                // One search text matches either the receiver's real name or their user ID as a
                // substring.
                sSearch += " and (UR.sUserRealName like '%" + objType.sReceiveUserName.Replace("'", "''") + "%' or A.sReceiveUserID like '%" + objType.sReceiveUserName.Replace("'", "''") + "%')";
            }
            if (!string.IsNullOrEmpty(objType.sSCPType))
            {
                sSearch += " and A.sSCPType = '" + objType.sSCPType.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                sSearch += " and A.sUserID = '" + objType.sUserID.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(objType.sReceiveUserID))
            {
                sSearch += " and sReceiveUserID = '" + objType.sReceiveUserID.Replace("'", "''") + "'";
            }
            // The sort clause is appended after all filters so they stay in the WHERE clause.
            sSearch += "  order by A.dCreateDate desc";
            sSQL += sSearch;
            // pPage is passed by ref to the paging call, and its integer result is returned
            // unchanged.
            iRes = res.PaginationPage(sSQL, ref pPage);
            return iRes;
        }

        /// <summary>
        /// 根据具体实体获取到唯一的实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public SkyCoursePlan GetEntityByEntity(SkyCoursePlan entity)
        {
            // The cast assumes res returns a SkyCoursePlan for a SkyCoursePlan argument.
            return (SkyCoursePlan)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyCoursePlan entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyCoursePlan entity)
        {
            return res.UpdateByEntity(entity);
        }
        #endregion

        public DataTable GetUserALL(string sRoleID)
        {
            // The two listed role IDs each select a fixed query; any other role ID is placed
            // between the shared prefix and suffix text.
            switch (sRoleID)
            {
                case "ROLE_A":
                    sSQL = "ROLE_A_USERS_SQL";
                    break;
                case "ROLE_B":
                    sSQL = "ROLE_B_USERS_SQL";
                    break;
                default:
                    sSQL = "ROLE_USERS_SQL_PREFIX" + sRoleID + "ROLE_USERS_SQL_SUFFIX";
                    break;
            }
            DataTable dt = new DataTable();
            // The table is filled by reference and returned to the caller.
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

    }
}
