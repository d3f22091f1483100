/*
 * Builds filtered, paged queries over graduation issue data and home-page student results, and
 * forwards entity get, add and update calls to the inherited res object. Each list method clears
 * the inherited sSearch and starts sSQL from a base query text. It then adds an 'and' condition
 * for each filter field that is not the empty string and appends a closing clause. Finally it
 * hands the text and the page object to res.PaginationPage, whose int result it returns. Every
 * filter value passes through SqlSafe before being quoted.
 */
using School_DAL.clsGraduationIssueService;
using School_Entity;
using School_Tools;
using System;

namespace School_BLL.ver3.clsGraduation
{
    /// <summary>
    /// 毕业发放表
    /// </summary>
    public class SkyGraduationIssueService :  SkyBasicV3, IService<SkyGraduationIssue>
    {
        #region 自动化

        /// <summary>
        /// 获取毕业发放表列表，自动翻页获取查询对象根据传值获取查询条件
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetList(SkyGraduationIssue objType, ref PaginationPage pPage)
        {
            // sSearch is inherited state, so it is reset first; otherwise conditions from an
            // earlier call would be appended again.
            sSearch = "";
            int result = 0;
            sSQL = res.selectMLike;

            // Only the empty string skips a filter. A null field passes this test, SqlSafe returns
            // null, and the condition compares against '' instead.
            if (objType.sSkyTID != "")
            {
                sSearch += " and iPartGradID = '" + SqlSafe(objType.sSkyTID) + "' ";
            }
            if (objType.sSkyDID != "")
            {
                sSearch += " and iGradTransferID = '" + SqlSafe(objType.sSkyDID) + "' ";
            }
            if (objType.sUserID != "")
            {
                sSearch += " and sGradID = '" + SqlSafe(objType.sUserID) + "' ";
            }
            if (objType.sGIName != "")
            {
                sSearch += " and sGIName like '%" + SqlSafe(objType.sGIName) + "%' ";
            }
            sSearch += " order by ";
            sSQL += sSearch;
            // pPage goes by reference, so any change PaginationPage makes to it reaches the
            // caller.
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }

        /// <summary>
        /// 获取实体根据传值获取查询条件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public SkyGraduationIssue GetEntityByEntity(SkyGraduationIssue entity)
        {
            // Delegates to res and casts its result back to SkyGraduationIssue; the cast throws if
            // res returns an object of another type.
            return (SkyGraduationIssue)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 添加毕业发放表实体数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int AddByEntity(SkyGraduationIssue entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 更新毕业发放表实体数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByEntity(SkyGraduationIssue entity)
        {
            // Add and update both return res's int result unchanged.
            return res.UpdateByEntity(entity);
        }
        /// <summary>
        /// 查看学生毕业状态
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetListSelect(SkyGraduationIssue objType, ref PaginationPage pPage)
        {
            sSearch = "";

            int result = 0;
            // Same filters as GetList, but with columns qualified by [SkyGraduationIssue] and the
            // DAL's group clause in place of an order by.
            sSQL = SkyGraduationIssue_DAL.selectGetListSelect;

            if (objType.sSkyTID != "")
            {
                sSearch += " and [SkyGraduationIssue].iPartGradID = '" + SqlSafe(objType.sSkyTID) + "' ";
            }
            if (objType.sSkyDID != "")
            {
                sSearch += " and [SkyGraduationIssue].iGradTransferID = '" + SqlSafe(objType.sSkyDID) + "' ";
            }
            if (objType.sUserID != "")
            {
                sSearch += " and [SkyGraduationIssue].sGradID = '" + SqlSafe(objType.sUserID) + "' ";
            }
            if (objType.sGIName != "")
            {
                sSearch += " and [SkyGraduationIssue].sGIName like '%" + SqlSafe(objType.sGIName) + "%' ";
            }
            // The group text follows the filters, so every 'and' condition lands before the
            // grouping.
            sSearch += SkyGraduationIssue_DAL.groupGetListSelect;
            sSQL += sSearch;
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }
        /// <summary>
        /// 首页统计学校毕业发放情况
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetListSelectSum(SkyGraduationIssue objType, ref PaginationPage pPage)
        {
            sSearch = "";

            int result = 0;
            // The filter fields are reused with other meanings here: sSkyTID matches OOO.ID,
            // sSkyDID matches CCC.ID and sUserID matches Value.
            sSQL = SkyGraduationIssue_DAL.selectGetList;

            if (objType.sSkyTID != "")
            {
                sSearch += "  and OOO.ID = '" + SqlSafe(objType.sSkyTID) + "'  ";
            }
            if (objType.sSkyDID != "")
            {
                sSearch += "  and CCC.ID = '" + SqlSafe(objType.sSkyDID) + "'  ";
            }
            if (objType.sUserID != "")
            {
                sSearch += "  and Value = '" + SqlSafe(objType.sUserID) + "'  ";
            }
            if (objType.sGIName != "")
            {
                sSearch += "  and sGIName like '%" + SqlSafe(objType.sGIName) + "%'   ";
            }
            sSearch += SkyGraduationIssue_DAL.groupGetList;
            sSQL += sSearch;
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }
        /// <summary>
        /// 首页班级学生毕业情况统计
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetListSelectGreadeSum(SkyGraduationIssue objType, ref PaginationPage pPage)
        {
            sSearch = "";

            int result = 0;
            // Here sSkyTID matches CCC.SkyTID and sSkyDID matches CCC.SkyPID, with the class-level
            // group clause appended after.
            sSQL = SkyGraduationIssue_DAL.selectGetListGread;

            if (objType.sSkyTID != "")
            {
                sSearch += " and CCC.SkyTID = '" + SqlSafe(objType.sSkyTID)+"'";
            }
            if (objType.sSkyDID != "")
            {
                sSearch += "  and CCC.SkyPID = '" + SqlSafe(objType.sSkyDID) + "'  ";
            }
            if (objType.sUserID != "")
            {
                sSearch += "  and Value = '" + SqlSafe(objType.sUserID) + "'  ";
            }
            if (objType.sGIName != "")
            {
                sSearch += "  and sGIName like '%" + SqlSafe(objType.sGIName) + "%'   ";
            }
            sSearch += SkyGraduationIssue_DAL.groupGetListGread;
            sSQL += sSearch;
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }
        /// <summary>
        /// 首页学部毕业情况统计
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetListSelectTermSum(SkyGraduation objType, ref PaginationPage pPage)
        {
            sSearch = "";

            int result = 0;
            // Takes a SkyGraduation and filters in two places. dCreateDate, compared with
            // CCC.sAYear, goes into sSearch ahead of the group text, while the other three fields
            // collect in searchTwo.
            sSQL = SkyGraduation_DAL.selectGetListTermSum;

            if (objType.dCreateDate != "")
            {
                sSearch += "  and CCC.sAYear = '" + SqlSafe(objType.dCreateDate) + "'  ";
            }
            // searchTwo is never appended directly; it replaces the AND_SEARCH_ONE marker once the
            // query is assembled.
            string searchTwo = "";
            if (objType.sSkyDID != "")
            {
                searchTwo += "  and CCC.sCRoomGradeCodeFirstValue = '" + SqlSafe(objType.sSkyDID) + "'  ";
              
            }
            if (objType.sSkyPID != "")
            {
                searchTwo += "  and CCC.sPCGradeRoll = '" + SqlSafe(objType.sSkyPID) + "'  ";
              
            }
            if (objType.sSkyCID != "")
            {
                searchTwo += "  and CCC.sCRoomGradeCodeSecondValue = '" + SqlSafe(objType.sSkyCID) + "'  ";
            }
            sSearch += SkyGraduation_DAL.groupGetListTermSum;
            sSQL += sSearch;
            // Runs after the group text is appended, so a marker in either the base query or the
            // group text is replaced; with all three fields empty it becomes nothing. E.g. sSkyPID
            // '2' alone puts "and CCC.sPCGradeRoll = '2'" in its place.
            sSQL = sSQL.Replace("AND_SEARCH_ONE",searchTwo);
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }

        /// <summary>
        /// 首页学生成绩查询，自动翻页获取查询对象根据传值获取查询条件
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetListStudentCJ(SkyStudent objType, ref PaginationPage pPage)
        {
            int result = 0;
            sSearch = "";
            // The three student queries share one shape: only sUserID filters, matched against
            // sNumber, then ' order by ' is appended before paging.
            sSQL = SkyStudent_DAL.GetListStudentCJ;
            if (objType.sUserID != "")
            {
                sSearch += " and sNumber = '" + SqlSafe(objType.sUserID) + "' ";
            }
            sSearch +=" order by ";            
            sSQL += sSearch;
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }
        /// <summary>
        /// 首页学生毕业查询，自动翻页获取查询对象根据传值获取查询条件
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetListStudentGraduation(SkyStudent objType, ref PaginationPage pPage)
        {
            int result = 0;
            sSearch = "";
            // Same shape as GetListStudentCJ, starting from the graduation query text.
            sSQL = SkyStudent_DAL.GetListStudentGraduation;
            if (objType.sUserID != "")
            {
                sSearch += " and sNumber = '" + SqlSafe(objType.sUserID) + "' ";
            }
            sSearch += " order by ";
            sSQL += sSearch;
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }
        /// <summary>
        /// 首页学生就业查询，自动翻页获取查询对象根据传值获取查询条件
        /// </summary>
        /// <param name="objType">包含属性值</param>
        /// <param name="pPage">分页对象</param>
        /// <returns></returns>
        public int GetListStudentJob(SkyStudent objType, ref PaginationPage pPage)
        {
            int result = 0;
            sSearch = "";
            // Same shape again, starting from the job query text.
            sSQL = SkyStudent_DAL.GetListStudentJob;
            if (objType.sUserID != "")
            {
                sSearch += " and sNumber = '" + SqlSafe(objType.sUserID) + "' ";
            }
            sSearch += " order by ";
            sSQL += sSearch;
            result = res.PaginationPage(sSQL, ref pPage);
            return result;
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a quote in a value stays part of its quoted literal, e.g. a'b
        /// becomes a''b; null returns null.
        /// </summary>
        private static string SqlSafe(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }
}
