/*
 * Pages, reads, adds and updates user login log entries. GetList adds an equality condition with a
 * named parameter for each non-empty text filter, plus a range condition for creation date and iID
 * whose form depends on DbTools.DbType. It then hands the query to res.PaginationPage and keeps it
 * on the page object, while the entity methods pass straight through to res.
 */
using School_DAL;
using School_Entity;
using School_Tools;
using System;

namespace School_BLL.ver3.clsV3Basic
{
    /// <summary>
    /// 用户登录日志表服务
    /// </summary>
    public class SkyLoginLogService : SkyBasicV3, IService<SkyLoginLog>
    {
        public int GetList(SkyLoginLog objType, ref PaginationPage pPage)
        {
            int o = 0;
            sSQL = @"
SELECT {Service1}.* FROM {Service2} AS {Service1} ".Replace("{Service1}", DbTools.Tbfirst).Replace("{Service2}", this.GetType().Name);
            sSQL += @" 
WHERE 1 = 1 ";
            sSearch = "";
            // IsNullOrEmpty means both null and empty filter fields are left out of the query.
            if (!string.IsNullOrEmpty(objType.sRoleType))
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sRoleType = @sRoleType ";
            }
            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sUserID = @sUserID ";
            }
            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sUserName = @sUserName ";
            }
            if (!string.IsNullOrEmpty(objType.sUserSys))
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sUserSys = @sUserSys ";
            }
            if (!string.IsNullOrEmpty(objType.sUserIE))
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sUserIE = @sUserIE ";
            }
            if (!string.IsNullOrEmpty(objType.sIP))
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sIP = @sIP ";
            }
            // With DbType "SQL", BETWEEN makes both bounds inclusive, using the _s and _e
            // parameters.
            if (DbTools.DbType == "SQL")
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += @" AND " + DbTools.Tbfirst + @".dCreateDate BETWEEN @dCreateDate_s AND @dCreateDate_e ";
                }
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    sSearch += @" AND " + DbTools.Tbfirst + @".iID BETWEEN @iID_s AND @iID_e ";
                }
            }
            else
            {
                // Otherwise the range is half-open with the end widened by 86400: a row passes
                // when value >= start and value < end + 86400. For example, start 1000 and end
                // 1000 accept 1000 through 87399.
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += @" AND " + DbTools.Tbfirst + @".dCreateDate < @dCreateDate_e + 86400  AND " + DbTools.Tbfirst + @".dCreateDate >= @dCreateDate_s ";
                }
                // The iID range uses the same widened, half-open form as the date range.
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    sSearch += @" AND " + DbTools.Tbfirst + @".iID < @iID_e + 86400  AND " + DbTools.Tbfirst + @".iID >= @iID_s ";
                }
            }
            // Newest logins come first.
            sSearch += @" ORDER BY  dCreateDate DESC";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            o = res.PaginationPage(sSQL, ref pPage);
            return o;
        }



        public SkyLoginLog GetEntityByEntity(SkyLoginLog entity )
        {
            return (SkyLoginLog)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// Passes no SQL of its own, so it gives the same result as GetEntityByEntity.
        /// </summary>
        public SkyLoginLog GetEntityByEntitySQL(SkyLoginLog entity) {
            return (SkyLoginLog)res.GetEntityByEntity(entity); 
        }
        public int AddByEntity(SkyLoginLog entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyLoginLog entity)
        {
            return res.UpdateByEntity(entity);
        }
    

}
}
