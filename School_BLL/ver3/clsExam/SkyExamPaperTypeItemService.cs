/*
 * Runs paged searches over exam paper type items joined with their type, their add record and the
 * owning user. Other calls pass straight to res. GetList starts from a fixed four-table join and
 * appends an AND clause only for fields that are neither null nor empty, then an ORDER BY. The
 * text goes to res.PaginationPage, which fills pPage by reference. GetEntityByEntitySQL makes the
 * same call as GetEntityByEntity.
 */
using System;
using School_Entity;
using School_Tools;
using School_DAL;
using com.garsavel.school;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamPaperTypeItemService : SkyBasicV3, IService<SkyExamPaperTypeItem>
    {
        public int GetList(SkyExamPaperTypeItem objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRes = 0;
            // The joins link item to add record by SkyPTAddID, add record to type by iPaperTypeID,
            // and type to user by iUserID. An item missing any link is left out.
            sSQL = "SELECT "
                            + "   SkyExamPaperTypeItem.*, SkyExamPaperType.sTName,SkyExamPaperTypeItemAdd.sTAddName,Users.sTID "
                            + "FROM "
                            + "   SkyExamPaperTypeItem,SkyExamPaperType,SkyExamPaperTypeItemAdd,Users "
                            + "WHERE "
                            + "     SkyExamPaperTypeItem.sSkyPTAddID=SkyExamPaperTypeItemAdd.SkyPTAddID "
                            + "AND  SkyExamPaperTypeItemAdd.iPaperTypeID=SkyExamPaperType.iID "
                            + "AND SkyExamPaperType.iUserID=Users.iID AND 1=1";
            // IsNullOrEmpty skips both null and "" here. iID is text, so it is compared as a
            // quoted literal.
            if (!string.IsNullOrEmpty(objType.iID))
            {
                sSearch += "AND SkyExamPaperTypeItem.iID='" + SqlText(objType.iID) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sTName))
            {
                sSearch += "AND SkyExamPaperType.sTName LIKE '%" + SqlText(objType.sTName) + "%' ";
            }
            if (!string.IsNullOrEmpty(objType.sTAddName))
            {
                sSearch += "AND SkyExamPaperTypeItemAdd.sTAddName LIKE '%" + SqlText(objType.sTAddName) + "%' ";
            }
            if (!string.IsNullOrEmpty(objType.sTID))
            {
                // This filters on the item's own sTID column, not the Users.sTID that is selected.
                sSearch += "AND SkyExamPaperTypeItem.sTID LIKE '%" + SqlText(objType.sTID) + "%' ";
            }
            sSearch += "ORDER BY iID DESC ";
            sSQL +=sSearch;
            iRes = res.PaginationPage(sSQL, ref pPage);

            return iRes;
        }
        /// <summary>根据实体找到实体</summary>
        /// <param name="entity">查询的实体</param>
        /// <returns>返回实体</returns>
        public SkyExamPaperTypeItem GetEntityByEntity(SkyExamPaperTypeItem entity)
        {
           return ((SkyExamPaperTypeItem)res.GetEntityByEntity(entity));
        }
        /// <summary>
        /// Identical to GetEntityByEntity; no SQL of its own is built.
        /// </summary>
        public SkyExamPaperTypeItem GetEntityByEntitySQL(SkyExamPaperTypeItem entity)
        {
            return ((SkyExamPaperTypeItem)res.GetEntityByEntity(entity));
        }
        public int AddByEntity(SkyExamPaperTypeItem entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyExamPaperTypeItem entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Doubles single quotes so each value stays one literal; for example, a'b becomes a''b. A
        /// null is returned unchanged.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }
}
