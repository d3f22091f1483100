/*
 * Builds paged SQL queries for work items and for class-course lists and passes them to res,
 * inherited from SkyBasicV3, which runs them against pPage. Each list method first resets the
 * inherited sSearch, collects optional conditions in it, and then appends it to sSQL. Text is
 * escaped by doubling quotes, and IDs are checked by CheckSqlValue, which throws ArgumentException
 * on a value that is neither an integer nor a single quoted literal. Entity get, add and update
 * calls are passed straight through to res.
 */
using School_Entity;
using System;
using System.Runtime.CompilerServices;

namespace School_BLL.ver3.clsWork
{
    public class SkyWorkService : SkyBasicV3, IService<SkyWork>
    {
        // 获得分页列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyWork objType, ref PaginationPage pPage)
        {
            // sSearch is inherited state, so it has to be cleared here or conditions from an
            // earlier call on this instance would be appended again.
            sSearch = "";
            int iResult = 0;
            // 组合SQL语句
            this.sSQL = "SELECT [dbo].[S_SkyWork].dCreateTime,[dbo].[S_SkyWork].iTeam,[dbo].[S_SkyWork].iOrderNO,[dbo].[S_SkyWork].sWID,[dbo].[S_SkyWork].sWName,[dbo].[S_SkyWork].sWSchool,[dbo].[S_SkyWork].sSkyDepartCourseID,[dbo].[S_DepartCourse].sDID,[dbo].[S_DepartCourse].sCID,[dbo].[S_DepartCourse].sPID,[dbo].[S_DepartCourse].sCourseName,[dbo].[S_DepartCourse].sDepartName,[dbo].[S_DepartCourse].sMajorName,[dbo].[S_DepartCourse].sGradeName,[dbo].[S_DepartCourse].sInSchoolYears,[dbo].[S_DepartCourse].iGrade,[dbo].[S_SkyWork].sCID FROM [dbo].[S_SkyWork] LEFT JOIN [dbo].[S_DepartCourse] ON [dbo].[S_SkyWork].sSkyDepartCourseID = [dbo].[S_DepartCourse].sSkyDepartCourseID WHERE 1=1 ";
            // 条件查询
            if (objType.sWName != "")
            {
                // A name such as "O'Neil" becomes 'O''Neil' inside the LIKE pattern, so the quote
                // stays part of the text.
                this.sSearch = this.sSearch + " AND [dbo].[S_SkyWork].sWName LIKE '%" + EscapeSqlLiteral(objType.sWName) + "%' ";
            }
            if (objType.sSkyDepartCourseID != "")
            {
                // The != "" test lets null through to CheckSqlValue, which throws for null, so
                // callers must leave this as "" to skip the filter. A text ID must arrive quoted.
                this.sSearch = this.sSearch + " And [dbo].[S_SkyWork].sSkyDepartCourseID = " + CheckSqlValue(objType.sSkyDepartCourseID) + " ";
            }
            // Newest work first by creation time, after all filters, so PaginationPage pages over
            // that order.
            this.sSearch += " ORDER BY [dbo].[S_SkyWork].dCreateTime DESC";
            this.sSQL += this.sSearch;
            iResult = this.res.PaginationPage(this.sSQL, ref pPage);
            return iResult;
        }

        // 通过对象获得实体
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyWork GetEntityByEntity(SkyWork entity)
        {
            // These three methods return whatever res produces for the entity, with no checks
            // here.
            return (SkyWork)this.res.GetEntityByEntity(entity);
        }

        // 通过对象添加实体
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyWork entity)
        {
            return this.res.AddByEntity(entity);
        }

        // 通过对象修改实体
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyWork entity)
        {
            return this.res.UpdateByEntity(entity);
        }
        #region MyRegion
        /// <summary>
        /// 作业列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCourseList(S_SkyClassCourse objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;
            // 组合SQL语句
            this.sSQL = "SELECT COUNT([dbo].[S_SkyFinishWork].dSkyEndTime) AS iWorkTotal,[dbo].[S_SkyClassCourse].* FROM [dbo].[S_SkyFinishWork] right JOIN [dbo].[S_SkyClassCourse] ON [dbo].[S_SkyFinishWork].sCTID=[dbo].[S_SkyClassCourse].sSkyID WHERE [dbo].[S_SkyClassCourse].iInVal=1";
            // 条件查询
            if (objType.sSkyTID != "")
            {
                // Each ID filter is added only when the field is not "". A null field reaches
                // CheckSqlValue and throws.
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyTID = " + CheckSqlValue(objType.sSkyTID) + " ";
            }
            if (objType.sSkyDID != "")
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyDID = " + CheckSqlValue(objType.sSkyDID) + " ";
            }
            if (objType.sSkyPID != "")
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyPID = " + CheckSqlValue(objType.sSkyPID) + " ";
            }
            if (objType.sSkyCID != "")
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyCID = " + CheckSqlValue(objType.sSkyCID) + " ";
            }
            // Unlike the ID filters above, IsNullOrEmpty is used here, so a null sUserID simply
            // skips the filter instead of throwing.
            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sUserID = " + CheckSqlValue(objType.sUserID) + " ";
            }
            // SQL Server requires every non-aggregated selected column to be grouped, so this list
            // has to stay in step with the columns returned by [S_SkyClassCourse].*.
            this.sSearch += " GROUP BY [dbo].[S_SkyClassCourse].sSkyID,[dbo].[S_SkyClassCourse].iSkyAttendance,[dbo].[S_SkyClassCourse].iSkyYear,[dbo].[S_SkyClassCourse].iSkyDegree,[dbo].[S_SkyClassCourse].sUserID,[dbo].[S_SkyClassCourse].iSkyGrade,[dbo].[S_SkyClassCourse].iSkyClass,[dbo].[S_SkyClassCourse].iTeam,[dbo].[S_SkyClassCourse].sClassName,[dbo].[S_SkyClassCourse].sSkyCID,[dbo].[S_SkyClassCourse].sSkyDID,[dbo].[S_SkyClassCourse].sSkyPID,[dbo].[S_SkyClassCourse].sSkyTID,[dbo].[S_SkyClassCourse].sSkyTName,[dbo].[S_SkyClassCourse].sSkyDName,[dbo].[S_SkyClassCourse].sSkyPName,[dbo].[S_SkyClassCourse].sSkyCName,[dbo].[S_SkyClassCourse].sSkyCShotName,[dbo].[S_SkyClassCourse].sSkyCNumber";
            this.sSQL += this.sSearch;
            iResult = this.res.PaginationPage(this.sSQL, ref pPage);
            return iResult;
        }

        /// <summary>
        /// 作业列表数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCourseListSum(S_SkyClassCourse objType, ref PaginationPage pPage)
        {
            // Builds the same query as GetCourseList except that it has no sUserID filter, so it
            // covers every user's courses under the same ID conditions.
            sSearch = "";
            int iResult = 0;
            // 组合SQL语句
            this.sSQL = "SELECT COUNT([dbo].[S_SkyFinishWork].dSkyEndTime) AS iWorkTotal,[dbo].[S_SkyClassCourse].* FROM [dbo].[S_SkyFinishWork] right JOIN [dbo].[S_SkyClassCourse] ON [dbo].[S_SkyFinishWork].sCTID=[dbo].[S_SkyClassCourse].sSkyID WHERE [dbo].[S_SkyClassCourse].iInVal=1";
            // 条件查询
            if (objType.sSkyTID != "")
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyTID = " + CheckSqlValue(objType.sSkyTID) + " ";
            }
            if (objType.sSkyDID != "")
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyDID = " + CheckSqlValue(objType.sSkyDID) + " ";
            }
            if (objType.sSkyPID != "")
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyPID = " + CheckSqlValue(objType.sSkyPID) + " ";
            }
            if (objType.sSkyCID != "")
            {
                this.sSearch = this.sSearch + "  And [dbo].[S_SkyClassCourse].sSkyCID = " + CheckSqlValue(objType.sSkyCID) + " ";
            }
            this.sSearch += " GROUP BY [dbo].[S_SkyClassCourse].sSkyID,[dbo].[S_SkyClassCourse].iSkyAttendance,[dbo].[S_SkyClassCourse].iSkyYear,[dbo].[S_SkyClassCourse].iSkyDegree,[dbo].[S_SkyClassCourse].sUserID,[dbo].[S_SkyClassCourse].iSkyGrade,[dbo].[S_SkyClassCourse].iSkyClass,[dbo].[S_SkyClassCourse].iTeam,[dbo].[S_SkyClassCourse].sClassName,[dbo].[S_SkyClassCourse].sSkyCID,[dbo].[S_SkyClassCourse].sSkyDID,[dbo].[S_SkyClassCourse].sSkyPID,[dbo].[S_SkyClassCourse].sSkyTID,[dbo].[S_SkyClassCourse].sSkyTName,[dbo].[S_SkyClassCourse].sSkyDName,[dbo].[S_SkyClassCourse].sSkyPName,[dbo].[S_SkyClassCourse].sSkyCName,[dbo].[S_SkyClassCourse].sSkyCShotName,[dbo].[S_SkyClassCourse].sSkyCNumber";
            this.sSQL += this.sSearch;
            iResult = this.res.PaginationPage(this.sSQL, ref pPage);
            return iResult;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value cannot end the surrounding literal; null stays
        /// null and concatenates as empty.
        /// </summary>
        private static string EscapeSqlLiteral(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Same rule as the check used in WebRole: an integer string or a single-quoted literal
        /// whose inner quotes are all doubled passes unchanged, and anything else, including null
        /// and "", throws ArgumentException.
        /// </summary>
        private static string CheckSqlValue(string sValue)
        {
            long lValue;
            if (long.TryParse(sValue, out lValue))
            {
                return sValue;
            }
            if (sValue != null && sValue.Length >= 2 && sValue[0] == '\'' && sValue[sValue.Length - 1] == '\''
                && sValue.Substring(1, sValue.Length - 2).Replace("''", "").IndexOf('\'') < 0)
            {
                return sValue;
            }
            throw new ArgumentException("Invalid ID value.");
        }
    }
}
