/*
 * Builds paged teacher listings. Each list method resets the inherited sSearch field, writes a
 * SELECT into the inherited sSQL field, appends optional filters and an ORDER BY, and hands the
 * text with the page object to res.PaginationPage, returning its result. The joins link teachers
 * to their S_TSkyCourse rows and those rows to classes, and a grouped subquery over S_SkyTable
 * adds a per-teacher row count and score sum. Because sSQL and sSearch are overwritten on every
 * call, one instance should build one query at a time. GetEntityByEntity, GetEntityByEntitySQL,
 * AddByEntity and UpdateByEntity throw NotSupportedException.
 */
using System;
using System.Linq;
using School_Entity;
using System.Data.SqlClient;

namespace School_BLL.ver3.clsAutoCourse
{
    /// <summary>
    /// 课程-老师-班级
    /// </summary>
    public class SkyTeacherCourseService : SkyBasicV3, IService<SkyTeacher>
    {
        #region IService<SkyTeacher> 成员
        /// <summary>
        /// 获取实体根据分页
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetList(SkyTeacher objType, ref PaginationPage pPage)
        {
            // sSearch is reset here so filters from an earlier call on this instance are not
            // carried into this query.
            sSearch = "";
            int iCount = 0;
            sSQL = @"
           SELECT S_SkyTeacher.iSTID,S_SkyTeacher.iID,S_SkyTeacher.iSInd,S_SkyTeacher.iSSInd,S_SkyTeacher.sUserID,S_SkyTeacher.sUserName,S_SkyTeacher.sUserPwd,S_TSkyCourse.iTCID,S_TSkyCourse.iID,S_TSkyCourse.iSinc,S_TSkyCourse.iState,S_TSkyCourse.sRes FROM S_SkyTeacher
LEFT JOIN S_TSkyCourse
ON  S_SkyTeacher.iID = S_TSkyCourse.iID WHERE 1=1 ";
          
            // WHERE 1=1 lets every optional filter begin with AND. Each filter is added only when
            // its field is neither null nor empty. sSInd is compared for equality, unlike the LIKE
            // filters below.
            if (!string.IsNullOrEmpty(objType.sSInd))
            {
                sSearch += " AND S_SkyTeacher.iSInd = '" + SqlValue(objType.sSInd) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += " AND S_SkyTeacher.iSkyDID LIKE '%" + SqlValue(objType.sSkyDID) + @"%'";
            }
            // LIKE with % on both sides is a substring match, so sUserID 12 matches 312 and 1200.
            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                sSearch += " AND S_SkyTeacher.sUserID LIKE '%" + SqlValue(objType.sUserID) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += @" AND S_SkyTeacher.sUserName LIKE '%" + SqlValue(objType.sUserName) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sUserPwd))
            {
                sSearch += " AND S_SkyTeacher.sUserPwd LIKE '%" + SqlValue(objType.sUserPwd) + @"%'";
            }
            /* 修改排序 */
            sSearch += " ORDER BY S_SkyTeacher.iSTID";
            // ORDER BY is appended after every filter, so it stays the last clause of the
            // statement.
            sSQL += sSearch;
            // The count returned is whatever res.PaginationPage reports for this SQL and page.
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }
        
        /// <summary>
        /// 获取实体-实体传参
        /// </summary>
        /// <param name="entity">实体实例</param>
        /// <returns>实体</returns>
        public SkyTeacher GetEntityByEntity(SkyTeacher entity)
        {
            // Not supported here; calling it always throws.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 通过自定义SQL来进行读取数据
        /// </summary>
        /// <param name="entity">自定义SQL</param>
        /// <returns>获得实体</returns>
        public SkyTeacher GetEntityByEntitySQL(SkyTeacher entity)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 增加实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>
        /// -1 -系统错误 
        /// -2 -数据错误
        /// -3 -数据异常
        /// 19 -唯一性限制错误或者主键错误，主要是由于数据重复引起
        /// 0 -无法知晓错误请返回原因
        /// 1 -成功
        /// 2 -没有影响任何行 
        /// </returns>
        public int AddByEntity(SkyTeacher entity)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="entity">实体实例</param>
        /// <returns>
        /// -1 -系统错误 
        /// -2 -数据错误
        /// -3 -数据异常
        /// 19 -唯一性限制错误或者主键错误，主要是由于数据重复引起
        /// 0 -无法知晓错误请返回原因
        /// 1 -成功
        /// 2 -没有影响任何行 
        /// </returns>
        public int UpdateByEntity(SkyTeacher entity)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 根据学校用户名得到skyDID
        /// </summary>
        /// <param name="sUserID">学校用户名</param>
        /// <returns>
        /// skyDID
        /// </returns>
        public string GetTeacherSkyDID(string sUserID)
        {

            // This selects all columns of the S_SkyTable rows whose sUserName matches.
            // res.ExecuteSQL chooses the single value handed back through sTemp.
            sSQL = "select * from S_SkyTable where sUserName='"+SqlValue(sUserID)+"'";
            // sTemp starts as a plain object, so if res.ExecuteSQL leaves it unchanged the method
            // returns the text System.Object.
            object sTemp=new object();
            res.ExecuteSQL(sSQL, ref sTemp);
            return sTemp.ToString();
        }
        /// <summary>
        /// 获取实体根据分页
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetListSum(SkyTeacher objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iCount = 0;
            // DISTINCT drops identical joined rows. The temp subquery groups S_SkyTable by
            // iTeacherID, giving each teacher one iCount and one iScore. A teacher with no such
            // rows gets nulls from the LEFT JOIN. {0} is the slot for a table name placed before
            // the alias S_SkyTeacher.
            sSQL = @"
          SELECT distinct S_SkyTeacher.iSinc,S_SkyTeacher.iSTID,S_SkyTeacher.iID,S_SkyTeacher.iSInd,S_SkyTeacher.iSkyDID,S_SkyTeacher.sUserID,S_SkyTeacher.sUserName,S_SkyTeacher.sUserPwd,S_TSkyCourse.iTCID, S_SkyClass.iCID,S_SkyClass.sCID,S_SkyClass.iSkyDID,S_SkyClass.iCSInd,S_SkyClass.iSInc,S_SkyClass.iState,S_SkyClass.sRes,sCName,S_TSkyCourse.iPID,S_TSkyCourse.sRes,S_TSkyCourse.iState,S_SkyClass.iStudentCount,temp.iCount,temp.iScore
          FROM {0} S_SkyTeacher 
LEFT JOIN  S_TSkyCourse
ON S_SkyTeacher.iID = S_TSkyCourse.iID
LEFT JOIN S_SkyClass
ON S_TSkyCourse.iClassAUTOID = S_SkyClass.iCID

LEFT JOIN
(SELECT S_SkyTable.iTeacherID,count() as iCount,sum(S_SkyTable.iScore) as iScore 
FROM S_SkyTable Group BY S_SkyTable.iTeacherID
) as temp
ON  S_SkyTeacher.iID=temp.iTeacherID WHERE 1=1 ";
            if (!string.IsNullOrEmpty(objType.sSInd))
            {
                // Here sSInd is a table name, not a filter value. SqlName turns School.T into
                // [School].[T], so the query reads FROM [School].[T] S_SkyTeacher and the rest of
                // the text uses that table under the same alias.
                sSQL = string.Format(sSQL, SqlName(objType.sSInd));
            }
            else
            {
                // When sSInd is empty, {0} is dropped and S_SkyTeacher is the table itself.
                sSQL = sSQL.Replace("{0}", "");
            }
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += " AND S_SkyTeacher.iSkyDID LIKE '%" + SqlValue(objType.sSkyDID) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                sSearch += " AND S_SkyTeacher.sUserID LIKE '%" + SqlValue(objType.sUserID) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += @" AND S_SkyTeacher.sUserName LIKE '%" + SqlValue(objType.sUserName) + @"%'";
            }
           
            /* 修改排序 */
            sSearch += " ORDER BY S_SkyTeacher.iID";
            // Unlike GetList, this method has no sSInd or sUserPwd filter, and it sorts by iID
            // instead of iSTID.
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }

        /// <summary>
        /// 获取实体根据分页
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetListSumClass(SkyTeacher objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iCount = 0;
            // Same query as GetListSum, except that sCName is qualified with S_SkyClass.
            sSQL = @"
          SELECT distinct S_SkyTeacher.iSinc,S_SkyTeacher.iSTID,S_SkyTeacher.iID,S_SkyTeacher.iSInd,S_SkyTeacher.iSkyDID,S_SkyTeacher.sUserID,S_SkyTeacher.sUserName,S_SkyTeacher.sUserPwd,S_TSkyCourse.iTCID, S_SkyClass.iCID,S_SkyClass.sCID,S_SkyClass.iSkyDID,S_SkyClass.iCSInd,S_SkyClass.iSInc,S_SkyClass.iState,S_SkyClass.sRes,S_SkyClass.sCName,S_TSkyCourse.iPID,S_TSkyCourse.sRes,S_TSkyCourse.iState,S_SkyClass.iStudentCount,temp.iCount,temp.iScore
          FROM {0} S_SkyTeacher 
LEFT JOIN  S_TSkyCourse
ON S_SkyTeacher.iID = S_TSkyCourse.iID
LEFT JOIN S_SkyClass
ON S_TSkyCourse.iClassAUTOID = S_SkyClass.iCID

LEFT JOIN
(SELECT S_SkyTable.iTeacherID,count() as iCount,sum(S_SkyTable.iScore) as iScore 
FROM S_SkyTable Group BY S_SkyTable.iTeacherID
) as temp
ON  S_SkyTeacher.iID=temp.iTeacherID WHERE 1=1 ";
            if (!string.IsNullOrEmpty(objType.sSInd))
            {
                // The same rule applies here: a non-empty sSInd replaces {0}, else it is dropped.
                sSQL = string.Format(sSQL, SqlName(objType.sSInd));
            }
            else
            {
                sSQL = sSQL.Replace("{0}", "");
            }
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += " AND S_SkyTeacher.iSkyDID LIKE '%" + SqlValue(objType.sSkyDID) + @"%'";
            }
            // sSkyPID and sSkyCID filter on the course row's iPID and iClassAutoID, so only joined
            // rows whose course link matches remain. A teacher without a matching course link
            // drops out.
            if (!string.IsNullOrEmpty(objType.sSkyPID))
            {
                sSearch += " AND S_TSkyCourse.iPID LIKE '%" + SqlValue(objType.sSkyPID) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += " AND S_TSkyCourse.iClassAutoID  LIKE '%" + SqlValue(objType.sSkyCID) + @"%'";
            }
            // In this method sUserName is matched against the class name sCName, not the teacher's
            // user name.
            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += @" AND S_SkyClass.sCName LIKE '%" + SqlValue(objType.sUserName) + @"%'";
            }

            /* 修改排序 */
            sSearch += " ORDER BY S_SkyTeacher.iID";
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }


        /// <summary>
        /// 获取实体根据分页
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetListByClass(SkyTeacher objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iCount = 0;
            // Same joins as GetListSumClass, but the table is always S_SkyTeacher, with no {0}
            // slot to fill.
            sSQL = @"
          SELECT distinct S_SkyTeacher.iSinc,S_SkyTeacher.iSTID,S_SkyTeacher.iID,S_SkyTeacher.iSInd,S_SkyTeacher.iSkyDID,S_SkyTeacher.sUserID,S_SkyTeacher.sUserName,S_SkyTeacher.sUserPwd,S_TSkyCourse.iTCID, S_SkyClass.iCID,S_SkyClass.sCID,S_SkyClass.iSkyDID,S_SkyClass.iCSInd,S_SkyClass.iSInc,S_SkyClass.iState,S_SkyClass.sRes, S_SkyClass.sCName,S_TSkyCourse.iPID,S_TSkyCourse.sRes,S_TSkyCourse.iState,S_SkyClass.iStudentCount,temp.iCount,temp.iScore
          FROM S_SkyTeacher 
LEFT JOIN  S_TSkyCourse
ON S_SkyTeacher.iID = S_TSkyCourse.iID
LEFT JOIN S_SkyClass
ON S_TSkyCourse.iClassAUTOID = S_SkyClass.iCID

LEFT JOIN
(SELECT S_SkyTable.iTeacherID,count() as iCount,sum(S_SkyTable.iScore) as iScore 
FROM S_SkyTable Group BY S_SkyTable.iTeacherID
) as temp
ON  S_SkyTeacher.iID=temp.iTeacherID WHERE 1=1 ";
            // Here sSInd filters iSInd by equality, instead of naming a table as it does in
            // GetListSum and GetListSumClass.
            if (!string.IsNullOrEmpty(objType.sSInd))
            {
                sSearch += " AND S_SkyTeacher.iSInd = '" + SqlValue(objType.sSInd) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += " AND S_SkyTeacher.iSkyDID LIKE '%" + SqlValue(objType.sSkyDID) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyPID))
            {
                sSearch += " AND S_TSkyCourse.iPID LIKE '%" + SqlValue(objType.sSkyPID) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += " AND S_TSkyCourse.iClassAutoID LIKE '%" + SqlValue(objType.sSkyCID) + @"%'";
            }
            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += @" AND S_SkyClass.sCName LIKE '%" + SqlValue(objType.sUserName) + @"%'";
            }

            /* 修改排序 */
            sSearch += " ORDER BY S_SkyTeacher.iID";
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null input returns null, which string concatenation turns into empty
        /// text.
        /// </summary>
        private static string SqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Splits a dotted name, trims brackets from the ends of each part, doubles any inner ],
        /// and wraps each part in brackets: dbo.T becomes [dbo].[T], and [T] stays [T]. A null name
        /// would throw on Split, so callers pass it only after an empty check.
        /// </summary>
        private static string SqlName(string sName)
        {
            return string.Join(".", sName.Split('.').Select(s => "[" + s.Trim('[', ']').Replace("]", "]]") + "]").ToArray());
        }
    }
}
