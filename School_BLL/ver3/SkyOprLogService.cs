/*
 * Gives paged and single-record access to the SkyOprLog table by passing fixed or ID-based query
 * text to the DbTools instance held in res.
 */
using School_DAL;
using School_Entity;
using School_Tools;
using System.Runtime.CompilerServices;

namespace School_BLL.ver3
{
    /// <summary>
    /// Unlike the other services, this class does not derive from SkyBasicV3 and declares its own
    /// res, sSQL and sSearch.
    /// </summary>
    public class SkyOprLogService : IService<SkyOprLog>
    {
        public DbTools res = new DbTools();

        public string sSQL = "";
        public string sSearch = "";



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyOprLog objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;

            // The query has no WHERE clause and sSearch stays empty, so GetList pages over every
            // row of SkyOprLog, with the page settings passed in and back through pPage.
            sSQL = @"select * from SkyOprLog ";


            // sSearch is reset at the start of each call, so no text from earlier calls stays.
            sSearch += "";


            #region init

            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);
            #endregion
            return iReturn;
        }

        /// <summary>
        /// 取得物件屬性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyOprLog GetEntityByEntity(SkyOprLog entity)
        {
            return (SkyOprLog)res.GetEntityByEntity(entity);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyOprLog GetEntityByEntitySQL(SkyOprLog entity)
        {
            int iID;
            // A missing or non-numeric iID parses to 0, giving the query where iID = 0.
            int.TryParse(entity.iID, out iID);
            sSQL = @"select * from SkyOprLog where 1 = 1 and iID = " + iID;

            // This differs from GetEntityByEntity only by handing this explicit query text to res.
            return (SkyOprLog)res.GetEntityByEntity(entity, sSQL);
        }
        /// <summary>
        /// 新增物件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyOprLog entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 修改物件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyOprLog entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
