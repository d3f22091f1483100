/*
 * Queries and maintains operation-log records of type SkyOprLog as an IService<SkyOprLog>,
 * building on SkyBasicV3. GetList assembles a filtered SELECT in the inherited sSQL and sSearch
 * fields. It hands that query, with the caller's PaginationPage, to res.PaginationPage and returns
 * the count that comes back. The other methods pass the entity straight to the matching res
 * method. Every method is marked NoInlining, which keeps the JIT from inlining it.
 */
using System.Runtime.CompilerServices;
using School_Entity;
using System;
using School_Tools;

namespace School_BLL.ver3.clsV3Basic
{
    public class SkyOprLogService : SkyBasicV3, IService<School_Entity.SkyOprLog>
    {
        /// <summary>
        /// Each non-empty field of objType adds one AND clause after WHERE 1=1. sRoleID, sUserName,
        /// sIP and sLType are matched by equality, and sUserID, sLName and sLFID by substring LIKE.
        /// A "0" in sLFID or sLType counts as no filter. E.g. sUserID "ad" with sLType "0" gives
        /// WHERE 1=1 AND sUserID like '%ad%' plus the status and ordering tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(School_Entity.SkyOprLog objType, ref PaginationPage pPage)
        {
            var iCount = 0;
            // The table name is the runtime class name of objType, so a plain SkyOprLog instance
            // queries the SkyOprLog table.
            sSQL =  @"SELECT * FROM "+ objType.GetType().Name + " ";
            sSearch = @" WHERE 1=1 ";
            if(!string.IsNullOrEmpty(objType.sRoleID)) sSearch+=@" AND sRoleID = '"+objType.sRoleID.Replace("'", "''")+"'";
            if(!string.IsNullOrEmpty(objType.sUserID)) sSearch+=@" AND sUserID like '%"+objType.sUserID.Replace("'", "''")+"%'";
            if(!string.IsNullOrEmpty(objType.sUserName)) sSearch+=@" AND sUserName = '"+objType.sUserName.Replace("'", "''")+"'";
            if(!string.IsNullOrEmpty(objType.sLName)) sSearch+=@" AND sLName like '%"+objType.sLName.Replace("'", "''")+"%'";
            if(!string.IsNullOrEmpty(objType.sIP)) sSearch+=@" AND sIP = '"+objType.sIP.Replace("'", "''")+"'";
            if(!string.IsNullOrEmpty(objType.sLFID) && objType.sLFID!= "0") sSearch+=@" AND sLFID like '%"+objType.sLFID.Replace("'", "''")+"%'";
            if(!string.IsNullOrEmpty(objType.sLType) && objType.sLType!= "0") sSearch+=@" AND sLType = '"+objType.sLType.Replace("'", "''")+"'";
            // With the SQL setting, the date is compared exactly, time included. Otherwise only
            // the year-month-day part is compared, in the other database's own date format.
            if(DbTools.DbType=="SQL")
            {
                if(!string.IsNullOrEmpty(objType.dCreateDate)) sSearch+=@" AND dCreateDate = '"+objType.dCreateDate.Replace("'", "''")+"'";
                if(!string.IsNullOrEmpty(objType.iID)) sSearch+=@" AND iID = '"+objType.iID.Replace("'", "''")+"' ";
            }else{
                if(!string.IsNullOrEmpty(objType.dCreateDate)) sSearch+=@" AND DATE_FORMAT(dCreateDate, '%Y-%m-%d') = DATE_FORMAT('"+objType.dCreateDate.Replace("'", "''")+@"', '%Y-%m-%d') ";
                if(!string.IsNullOrEmpty(objType.iID)) sSearch+=@" AND iID = '"+objType.iID.Replace("'", "''")+"' ";
            }
            // Only rows with iStatus 1 are listed, newest iID first; pPage goes by ref so the
            // paging call can update it.
            sSearch+=@" AND iStatus = 1 AND iStatus=1 Order By iID Desc ";
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }
        
        /// <summary>
        /// 实体带参查询数据
        /// 根据实体中不为空的字段查询相同的值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public School_Entity.SkyOprLog GetEntityByEntity(School_Entity.SkyOprLog entity)
        {
            return (School_Entity.SkyOprLog)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// Forwards to the same res.GetEntityByEntity call as the method above, so both return the
        /// same result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public School_Entity.SkyOprLog GetEntityByEntitySQL(School_Entity.SkyOprLog entity)
        {
            return (School_Entity.SkyOprLog)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 实体添加数据
        /// 根据实体中不为空的字段添加数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(School_Entity.SkyOprLog entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 实体更新数据
        /// 根据实体中的主键字段,把其他字段不为null和''的更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(School_Entity.SkyOprLog entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
