/*
 * Service for SkyAutoCourseLimit records, built on SkyBasicV3 and implementing
 * IService<SkyAutoCourseLimit>. GetList turns each non-empty field of a filter entity into an AND
 * condition on a select over the table named after the entity's type. It then hands the query and
 * paging object to res.PaginationPage and returns the count that call gives back. The other
 * methods pass the entity straight to res. GetList keeps its query text in the inherited sSQL and
 * sSearch fields and resets both on each call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using School_DAL;
using School_Entity;

namespace School_BLL.ver3.clsAutoCourse
{
    /// <summary>
    /// SkyAutoCourseLimitService 的摘要说明
    /// </summary>
    public class SkyAutoCourseLimitService : SkyBasicV3,
        IService<SkyAutoCourseLimit>
    {
        /// <summary>
        /// 获取限制信息列表
        /// </summary>
        /// <param name="objType">用户分配实体</param>
        /// <param name="pPage">分页</param>
        /// <returns></returns>
        public int GetList(SkyAutoCourseLimit objType, ref PaginationPage pPage)
        {
            int iCount = 0;

            // The table name comes from the runtime type name of objType. "where 1=1" lets every
            // filter below start uniformly with "and".
            sSQL = @"select * from " + objType.GetType().Name + @" as HObjLimit where 1=1 ";
            sSearch = "";

            if (!(string.IsNullOrEmpty(objType.sSkyTID)))
            {
                // Single quotes are doubled before being embedded; for example, O'Neil becomes
                // 'O''Neil'.
                sSearch += "and HObjLimit.sSkyTID='" + objType.sSkyTID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyDID)))
            {
                sSearch += "and HObjLimit.sSkyDID='" + objType.sSkyDID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyPID)))
            {
                sSearch += "and HObjLimit.sSkyPID='" + objType.sSkyPID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyCID)))
            {
                // This column and sUserID are left unqualified; they resolve because the query has
                // only the one table.
                sSearch += "and sSkyCID='" + objType.sSkyCID.Replace("'", "''") + "' ";
            }


            if (!(string.IsNullOrEmpty(objType.sUserID)))
            {
                sSearch += "and sUserID='" + objType.sUserID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sLType)))
            {
                long iLType;
                // sLType must parse as a long. "3" adds "and sLType =3". A non-numeric value adds
                // "and 1=0", which matches no rows instead of dropping the filter.
                if (long.TryParse(objType.sLType, out iLType))
                {
                    sSearch += "and sLType =" + iLType;
                }
                else
                {
                    sSearch += "and 1=0 ";
                }

            }
            // The sLType condition has no trailing space and is the last one added, so this space
            // is what separates it from anything appended later.
            sSearch += " ";

            sSQL += sSearch;

            // pPage is passed by ref, so the caller's paging object is shared with
            // res.PaginationPage.
            iCount = res.PaginationPage(sSQL, ref pPage);

            return iCount;
        }

        /// <summary>
        /// 根据信息实体查询限制信息
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public SkyAutoCourseLimit GetEntityByEntity(SkyAutoCourseLimit entity)
        {
            // res returns a general type that is cast back to SkyAutoCourseLimit.
            return (SkyAutoCourseLimit)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int AddByEntity(SkyAutoCourseLimit entity)
        {
            return res.AddByEntity(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int UpdateByEntity(SkyAutoCourseLimit entity)
        {
            return res.UpdateByEntity(entity);
        }


    }
}
