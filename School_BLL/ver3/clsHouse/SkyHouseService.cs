/*
 * Lists and edits classes (houses) and lists class members through the res data layer inherited
 * from SkyBasicV3. Both GetList overloads reset the shared sSearch field, append optional filters
 * and a sort to a base query in sSQL, and hand it to res.PaginationPage with the caller's pPage.
 * The class list adds a per-class count of members whose status is 'Normal'. The single-entity
 * methods delegate directly to res.
 */
using System;
using System.Linq;
using System.Web;
using School_Entity;
using School_BLL;
using School_DAL;

namespace School_BLL.ver3.clsHouse
{
    /// <summary>
    /// 班级
    /// </summary>
    public class SkyHouseService : SkyBasicV3, IService<SkyHouse>
    {
        #region 通用方法

        public int GetList(SkyHouse objType, ref PaginationPage pPage)
        {
            // Clearing the inherited sSearch field stops filters from an earlier call from
            // carrying over.
            sSearch = "";
            int iRes = 0;
            // The subquery counts only 'Normal' members of each class as iCount. SkyHID and SkyJH
            // are aliased to SkyOID and sRoleID.
            sSQL = "SELECT A.SkyHID as SkyOID  ,A.*, (select COUNT(*) from S_SkyHouseUser B where B.sStatus = 'Normal' and B.SkyHID = A.SkyHID) as iCount, SkyJH as sRoleID  FROM S_SkyHouse A WHERE A.sStatus = 'Normal' ";

            // Only "" skips these filters, so a null reaches the ?? "" fallback. For sHName that
            // becomes like '%%', matching any non-null name; for sHID or sHTID it becomes = '',
            // matching only empty values.
            if (objType.sHName != "")
            {
                sSearch += " and A.sHName like '%" + (objType.sHName ?? "").Replace("'", "''") + "%'";
            }

            if (objType.sHID != "")
            {
                sSearch += " and A.sHID = '" + (objType.sHID ?? "").Replace("'", "''") + "'";
            }
            if (objType.sHTID != "")
            {
                sSearch += " and A.sHTID = '" + (objType.sHTID ?? "").Replace("'", "''") + "'";
            }

            // Results are sorted by class ID after all filters are applied.
            sSearch += " order by A.SkyHID";
            sSQL += sSearch;
            iRes = res.PaginationPage(sSQL, ref pPage);
            return iRes;
        }

        /// <summary>
        /// 根据具体实体获取到唯一的实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public SkyHouse GetEntityByEntity(SkyHouse entity)
        {
            return (SkyHouse)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyHouse entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyHouse entity)
        {
            return res.UpdateByEntity(entity);
        }
        #endregion
        #region 班级成员

        /// <summary>
        /// 获取班级成员列表
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="pPage"></param>
        /// <returns></returns>
        public int GetList(SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRes = 0;
            sSQL = "SELECT *  FROM S_SkyHouseUser A WHERE 1=1 ";

            // Unlike the class list, these filters use IsNullOrEmpty, so a null field adds no
            // condition, and every match is exact rather than a substring.
            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                sSearch += " and sUserID = '" + objType.sUserID.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += " and sUserName = '" + objType.sUserName.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += " and SkyDID = '" + objType.sSkyDID.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyPID))
            {
                sSearch += " and SkyPID = '" + objType.sSkyPID.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += " and SkyCID = '" + objType.sSkyCID.Replace("'", "''") + "'";
            }
            // The highest iID comes first.
            sSearch += " order by iID desc";
            sSQL += sSearch;
            iRes = res.PaginationPage(sSQL, ref pPage);
            return iRes;
        }
        #endregion


    }
}
