/*
 * Pages exam data rows with optional filters, and reads two lookups that merge the SkyExamDataB
 * and SkyExamDataC tables. GetList builds its query in the inherited sSQL and sSearch and passes
 * it to res.PaginationPage. The lookup methods fill a caller-supplied DataTable through
 * res.ExecuteSQL, and the entity reads and writes forward to res.
 */
using System;using System.Data;
using School_DAL;
using School_Tools;
using School_BLL;
using School_Entity;

namespace School_BLL.ver3.clsExam

{
    public class SkyExamDataService:SkyBasicV3,IService<SkyExamData>
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        #region IService<SkyExamData> 成员

        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetList(SkyExamData objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // Adds the template name from EXAMT. Through a second SkyExamData aliased E2, it also
            // adds the sDExamName of the row whose sDSortID equals the template's sBExamID. Both
            // joins are left joins, so unmatched rows keep null names.
            sSQL = "SELECT DDATA.*,EXAMT.sTExamName,E2.sDExamName as sBExamName FROM " + objType.GetType().Name + " DDATA";
            sSQL += @" LEFT JOIN EXAMT ON DDATA.fgTID = EXAMT.sTID
                    LEFT JOIN SkyExamData as E2 ON E2.sDSortID = EXAMT.sBExamID
                    WHERE DDATA.iValid = 1 ";
            sSearch = "";

            // IsNullOrEmpty skips both null and empty fields, and every value, including the id
            // fields, is compared as a quoted string.
            if (!string.IsNullOrEmpty(objType.sTID))
            {
                sSearch += " AND DDATA.fgTID='" + SqlText(objType.sTID) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sDGrade))
            {
                sSearch += " AND DDATA.sDGrade='" + SqlText(objType.sDGrade) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sDState))
            {
                sSearch += " AND DDATA.sDState='" + SqlText(objType.sDState) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.iPID))
            {
                sSearch += " AND DDATA.iPID='" + SqlText(objType.iPID) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.iSID))
            {
                sSearch += " AND DDATA.iSID='" + SqlText(objType.iSID) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.iParentID))
            {
                sSearch += " AND DDATA.iParentID='" + SqlText(objType.iParentID) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sDTitle))
            {
                sSearch += " AND DDATA.sDTitle LIKE '%" + SqlText(objType.sDTitle) + "%' ";
            }
            // Sorting by iSID, iPID, iParentID and then iPosition keeps sibling rows together in
            // position order.
            sSearch += " ORDER BY DDATA.iSID,DDATA.iPID,DDATA.iParentID,DDATA.iPosition";
            sSQL += sSearch;
            iReturn = res.PaginationPage(sSQL, ref pPage);
           return iReturn;
        }

        /// <summary>
        /// 按实体查询
        /// </summary>
        public SkyExamData GetEntityByEntity(SkyExamData entity)
        {
            return (SkyExamData)res.GetEntityByEntity(entity);
        }

        public SkyExamData GetEntityByEntitySQL(SkyExamData entity)
        {
            return (SkyExamData)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyExamData entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyExamData entity)
        {
            return res.UpdateByEntity(entity);
        }
        #endregion


        public int GetExamSortList(ref DataTable dt)
        {
           // DISTINCT keeps one row per combination of the five columns across both tables. SELECT
           // * in a UNION ALL needs both tables to have the same column count and compatible
           // types.
           sSQL =@"
            select distinct sDGrade,sDState,iPID,iSID,iParentID from (
            SELECT * FROM SkyExamDataB WHERE iValid=TRUE
            UNION ALL
            SELECT * FROM SkyExamDataC WHERE iValid=TRUE)  ddata 
            ";
            res.ExecuteSQL(sSQL, ref dt);
            // Always returns 0; the outcome of ExecuteSQL is not reported.
            return 0;
        }

        public int GetExamPointList(ref DataTable dt)
        {
            // sExamPointSerial1 records each row's source table, so B and C points can be told
            // apart after the union.
            sSQL = @"
            SELECT * FROM 
            (
            SELECT sDSortID as sExamPointCode,sDExamName as sExamPointName,iIsMaintaince,'SkyExamDataB' as sExamPointSerial1,iPID,iSID,iParentID,iPosition FROM SkyExamDataB where iValid=TRUE
            UNION ALL
            SELECT sDSortID as sExamPointCode,sDExamName as sExamPointName,iIsMaintaince,'SkyExamDataC' as sExamPointSerial1,iPID,iSID,iParentID,iPosition FROM SkyExamDataC where iValid=TRUE
            ) ddata
            ORDER BY iSID,iPID,iParentID,iPosition";
            res.ExecuteSQL(sSQL, ref dt);
            return 0;
        }
    }
}
