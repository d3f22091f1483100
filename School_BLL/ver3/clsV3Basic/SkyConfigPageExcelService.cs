/*
 * Stores and retrieves page export settings. Listing returns all records newest first, and a
 * lookup finds a setting by a fragment of its page path.
 */
using School_DAL;
using School_Entity;
using School_Tools;
using System;

namespace School_BLL.ver3.clsV3Basic
{
    /// <summary>
    /// 功能：导出通用服务类
    /// </summary>
    public class SkyConfigPageExcelService : SkyBasicV3,IService<SkyConfigPageExcel>
    {
        public int GetList(SkyConfigPageExcel objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int o = 0;
            sSQL = @"
SELECT {Service1}.* FROM {Service2} AS {Service1} ".Replace("{Service1}", DbTools.Tbfirst).Replace("{Service2}", this.GetType().Name);
            // No filters apply: every record is listed, newest dCreateTime first.
            sSearch += @"
WHERE 1 = 1 ORDER BY {Service1}.dCreateTime DESC ";
            sSQL += sSearch.Replace("{Service1}", DbTools.Tbfirst);
            o = res.PaginationPage(sSQL, ref pPage);
            return o;
        }



        public  SkyConfigPageExcel GetEntityByEntity(SkyConfigPageExcel entity)
        {
            return (SkyConfigPageExcel)res.GetEntityByEntity(entity);
        }

        public SkyConfigPageExcel GetEntityByEntitySQL(SkyConfigPageExcel entity)
        {
            // Single quotes are doubled so the path stays inside the SQL string literal. Null
            // becomes "", which gives LIKE '%%' and matches any row with a non-null path.
            string sPagePath = (entity.sPagePath ?? "").Replace("'", "''");
            // This is a contains match: a value of "student" matches "/page/student/list.aspx".
            sSQL = " SELECT {Service1}.* FROM {Service2} AS {Service1} WHERE 1 = 1 AND {Service1}.sPagePath LIKE '%" + sPagePath + "%' ";
            return (SkyConfigPageExcel)res.GetEntityByEntity(entity,sSQL);
        }
        public int  AddByEntity(SkyConfigPageExcel entity)
        {
           return res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyConfigPageExcel entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
