/*
 * Builds report queries over student and teacher rows and passes each finished SQL string to the
 * inherited res pager, which fills pPage and returns the int that each method hands back. Most
 * methods share one shape: a fixed SELECT with an iValid condition, then an sSearch tail of
 * equality filters on sSkyDID, sSkyPID and sSkyCID, then an optional ORDER BY or GROUP BY, all
 * appended to sSQL. sSQL and sSearch are inherited fields that each method overwrites, so one
 * instance builds one query at a time. CASE expressions turn stored codes into text labels. LEFT
 * JOINs to ORG turn ids into names, with a fallback value when no ORG row matches.
 */
using System;
using School_DAL;
using School_Entity;

namespace School_BLL.ver3.clsReport
{
    /// <summary>
    /// Serves IService&lt;SkyStudent&gt;; the teacher reports below also take a SkyStudent and
    /// reuse its id and user fields as their filters.
    /// </summary>
    public class SkyReportService:SkyBasicV3,IService<SkyStudent>
    {

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string sValue)
        {
            // Quote doubling keeps a value such as a'b inside its literal as a''b; null passes
            // through as null.
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListBySex(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // Counts per group of sSName and iSex. iMan counts rows whose iSex is '1' and iWomen
            // those with '0', so within one group at most one of the two is non-zero.
            sSQL = @"SELECT SkyStudent.sSName,iSex,
                    SUM(CASE iSex WHEN '1' THEN 1 ELSE 0 END) AS iMan,
                    SUM(CASE iSex WHEN '0' THEN 1 ELSE 0 END) AS iWomen
                    FROM SkyStudent WHERE iValid=TRUE ";
            // sSearch is an inherited field, so it is cleared here before this method's tail is
            // built.
            sSearch = "";
            // A null field also passes this != "" test. SqlText then returns null, which C#
            // concatenates as empty, so the filter becomes sSkyDID=''.
            if (objType.sSkyDID != "")
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            // The grouping is appended after the filters, so every AND lands in the WHERE clause
            // ahead of it.
            sSearch += "GROUP BY sSName,iSex";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByAccount(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // sSCode is selected twice, once under the alias sSNum that the closing ORDER BY
            // names. The iCountry and iParental CASEs map '1' to the first label and any other
            // value, null included, to the second.
            sSQL = @"SELECT SkyStudent.sSName,
              SkyStudent.sSCode as sSNum,
                    SkyStudent.sSCode,
                    SkyStudent.iSex,
                    (CASE WHEN ORG.sName IS NULL THEN '' ELSE ORG.sName END) as sName,
                    (CASE SkyStudent.iCountry WHEN '1' THEN '中国' ELSE '外国' END)sCountry,
                    (CASE SkyStudent.iParental WHEN '1' THEN '父亲' ELSE '母亲' END)sPaperType,
                    SkyStudent.sPaperCode
                    FROM SkyStudent LEFT JOIN ORG ON SkyStudent.sSkyDID=ORG.sOrgID WHERE SkyStudent.iValid=TRUE ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            // Sorts on the sSNum alias from the select list.
            sSearch += " ORDER BY sSNum";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }

        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListBy3C(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;
                // Each CASE here names its known codes and sends any other value to 'x' or to an
                // empty string. For example, iHealth '3' becomes III, while '5' becomes x.
                sSQL= @"
           SELECT  SkyStudent.sSName,SkyStudent.sSClassName,SkyStudent.sSCode,
                    (CASE WHEN ORG.sName IS NULL THEN 'x' ELSE ORG.sName END)sName,
                    (CASE WHEN SkyStudent.iSex='1' THEN '男' WHEN SkyStudent.iSex='0' THEN '女' ELSE 'x' END)iSex,
                    SkyStudent.sbirthday,
                    (CASE WHEN SkyStudent.iHealth='1' THEN 'I' WHEN SkyStudent.iHealth='2' THEN 'II' WHEN SkyStudent.iHealth='3' THEN 'III' WHEN SkyStudent.iHealth='4' THEN 'IV' ELSE 'x' END)iHealth,
                    (CASE WHEN SkyStudent.iCountry='1' THEN '中国' WHEN SkyStudent.iCountry='0' THEN '外国' ELSE '' END)iCountry,
                    (CASE WHEN SkyStudent.iParental='1' THEN '父亲' WHEN SkyStudent.iParental='0' THEN '母亲' ELSE '' END)iParental,
                    SkyStudent.sPaperCode FROM SkyStudent LEFT JOIN ORG ON SkyStudent.sSkyDID=ORG.sOrgID WHERE SkyStudent.iValid=TRUE ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            // Rows are ordered by student code after the three optional filters.
            sSearch += " ORDER BY sSCode";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByEntryWay(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // The two scalar subqueries take the StudentFamilysRelation row flagged iMain for the
            // student's fgSID. Each must yield at most one row per student, or the query fails.
            sSQL = @"SELECT SkyStudent.sSName,
                    (CASE WHEN ORG.sName IS NULL THEN 'x' ELSE ORG.sName END)sName,          
                    (CASE SkyStudent.iParental WHEN '1' THEN '父亲' WHEN '0' THEN '母亲' ELSE 'x' END)sPaternalName,
                    SkyStudent.siPaternalPhone,
                    (SELECT StudentFamilysRelation.sParentalName FROM StudentFamilysRelation WHERE SkyStudent.fgSID=StudentFamilysRelation.sSID AND iMain=TRUE) as sMaternalName,
                    (SELECT StudentFamilysRelation.sParentalPhone FROM StudentFamilysRelation WHERE SkyStudent.fgSID=StudentFamilysRelation.sSID AND iMain=TRUE) as siMaternalPhone,
                    SkyStudent.sPerPhone,SkyStudent.sHomeAddr,
                    SkyStudent.sEntryClass,
                    SkyStudent.sEntryTime,SkyStudent.sOldSName,SkyStudent.sOldSchool FROM SkyStudent LEFT JOIN ORG ON SkyStudent.sSkyDID=ORG.sOrgID WHERE SkyStudent.iValid=TRUE ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            // Orders first by sSClassName, a SkyStudent column not in the select list, then by
            // sEntryClass.
            sSearch += " ORDER BY sSClassName,sEntryClass";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByState(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // iStudySources maps only '2' to its label and every other value to the catch-all
            // label. iLoss yields an empty string for any code other than '1' or '2'.
            sSQL = @"
            SELECT SkyStudent.sSName,SkyStudent.sSCode,
                    (CASE WHEN ORG.sName IS NULL THEN 'x' ELSE ORG.sName END)sName,
                    (CASE SkyStudent.iSex WHEN '1' THEN '男' WHEN '0' THEN '女' ELSE 'x' END)iSex,
                    (CASE SkyStudent.iStudySources WHEN '2' THEN '借读' ELSE '其他' END)iStudySources,
                    SkyStudent.sTemporaryaddress,
                    (CASE WHEN SkyStudent.iLoss='1' THEN '失踪' WHEN SkyStudent.iLoss='2' THEN '死亡' ELSE '' END)iLoss FROM SkyStudent LEFT JOIN ORG ON SkyStudent.sSkyDID=ORG.sOrgID WHERE SkyStudent.iValid=TRUE ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            sSearch += " ORDER BY sSClassName,sSCode";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByAge(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // ORG is joined three times under separate aliases, so sSkyPID, sSkyCID and sSkyDID
            // each resolve to their own name, with '' when a match is missing.
            sSQL = @"SELECT SkyStudent.sSName,
                    (CASE WHEN ORG.sName IS NULL THEN '' ELSE ORG.sName END)sPName,
                    (CASE WHEN ORG2.sName IS NULL THEN '' ELSE ORG2.sName END)sCName,
                    (CASE WHEN ORG3.sName IS NULL THEN '' ELSE ORG3.sName END)sGName FROM SkyStudent 
                    LEFT JOIN ORG ON SkyStudent.sSkyPID=ORG.sOrgID 
                    LEFT JOIN ORG ORG2 ON SkyStudent.sSkyCID=ORG2.sOrgID
                    LEFT JOIN ORG ORG3 ON SkyStudent.sSkyDID=ORG3.sOrgID
                    WHERE SkyStudent.iValid=TRUE ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            // No ordering is appended, so the row order is left to the database.
            sSearch += "";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByAgeAll(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // This is the same select as GetStudentListByAge, but it is sent with no sSearch tail,
            // so every row with iValid TRUE is paged.
            sSQL = @"SELECT SkyStudent.sSName,
                    (CASE WHEN ORG.sName IS NULL THEN '' ELSE ORG.sName END)sPName,
                    (CASE WHEN ORG2.sName IS NULL THEN '' ELSE ORG2.sName END)sCName,
                    (CASE WHEN ORG3.sName IS NULL THEN '' ELSE ORG3.sName END)sGName FROM SkyStudent 
                    LEFT JOIN ORG ON SkyStudent.sSkyPID=ORG.sOrgID 
                    LEFT JOIN ORG ORG2 ON SkyStudent.sSkyCID=ORG2.sOrgID
                    LEFT JOIN ORG ORG3 ON SkyStudent.sSkyDID=ORG3.sOrgID
                    WHERE SkyStudent.iValid=TRUE ";
            sSearch = "";
 

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListBySexAll(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // This is the unfiltered form of the sex count. GROUP BY sits in the fixed text
            // because no filters are inserted before it.
            sSQL = @"SELECT SkyStudent.sSName,iSex,
                    SUM(CASE iSex WHEN '1' THEN 1 ELSE 0 END) AS iMan,
                    SUM(CASE iSex WHEN '0' THEN 1 ELSE 0 END) AS iWomen
                    FROM SkyStudent WHERE iValid=TRUE 
                    GROUP BY sSName,iSex";


            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByArea(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;
            // The query ends in a {0} slot that receives the WHERE clause, or nothing when sSAdd1
            // is empty.
            sSearch = "";
            // The || operator joins the names from ORG5, ORG4, ORG3, ORG2 and ORG, then
            // sfulladdress, into one sAreaName string.
            sSQL = @"
            SELECT ORG5.sName||ORG4.sName||ORG3.sName||ORG2.sName||ORG.sName||SkyStudent.sfulladdress as sAreaName FROM SkyStudent 
            LEFT JOIN ORG ON SkyStudent.sSkyPID=ORG.sOrgID 
            LEFT JOIN ORG ORG2 ON SkyStudent.sSkyCID=ORG2.sOrgID
            LEFT JOIN ORG ORG3 ON SkyStudent.sSAdd1=ORG3.sOrgID
            LEFT JOIN ORG ORG4 ON SkyStudent.sSAdd2=ORG4.sOrgID
            LEFT JOIN ORG ORG5 ON SkyStudent.sSAdd3=ORG5.sOrgID
            {0}";
            if (objType.sSAdd1 != "")
            {
                // One input is matched as a substring against both columns. For input 12 the
                // clause reads sSAdd1 LIKE '%12%' OR sfulladdress LIKE '%12%'.
                sSearch += " WHERE SkyStudent.sSAdd1 LIKE '%" + SqlText(objType.sSAdd1) + "%' OR  SkyStudent.sfulladdress LIKE '%" + SqlText(objType.sSAdd1) + "%'";
            }
            // The format string holds only the {0} slot, and braces inside sSearch are treated as
            // argument data, not as placeholders.
            sSQL = string.Format(sSQL, sSearch);

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByProfessional(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // Reads teacher rows rather than student rows. sSkyDID is matched against t.sTDID, and
            // sUserName against user_name through the tuser join on fgTID.
            sSQL = @"SELECT t.sTName,t.sProTitle,
                    (CASE WHEN ORG.sName IS NULL THEN '' ELSE ORG.sName END)sName FROM teacher AS t 
                    LEFT JOIN ORG ON t.sTDID=ORG.sOrgID 
                    LEFT JOIN tuser u ON t.sTID=u.fgTID
                    WHERE t.iValid=TRUE ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += "AND t.sTDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sUserName != "")
            {
                sSearch += "AND u.user_name='" + SqlText(objType.sUserName) + "' ";
            }
            // This term starts with OR, and AND binds tighter in SQL. The WHERE therefore reads as
            // (all earlier conditions) OR t.sTID equal to sUserID, so a teacher with that sTID is
            // returned whatever the other filters say.
            if (objType.sUserID != "")
            {
                sSearch += "OR '" + SqlText(objType.sUserID) + "'=t.sTID ";
            }
            // Appended after every filter, including the OR term, so the ordering closes the
            // statement.
            sSearch += " ORDER BY sProTitle";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListBySZhengzhi(SkyStudent objType, ref PaginationPage pPage)
        {

            int iReturn = 0;

            // Lists teachers whose iZYType is 1. sType takes the ORG name for sTDID and sName
            // takes the ORG name for fgGradeID, each '' when no match is found.
            sSQL = @"SELECT t.sTName,
                    (CASE WHEN ORG.sName IS NULL THEN '' ELSE ORG.sName END)sType,
                    (CASE WHEN ORG1.sName IS NULL THEN '' ELSE ORG1.sName END)sName FROM teacher AS t 
                    LEFT JOIN ORG ON t.sTDID=ORG.sOrgID 
                    LEFT JOIN ORG ORG1 ON t.fgGradeID=ORG1.sOrgID 
                    WHERE t.iZYType=1 AND t.iValid=TRUE ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += "AND t.sTDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            // sSkyPID and sSkyCID are compared with teacher columns of the same name.
            if (objType.sSkyPID != "")
            {
                sSearch += "AND t.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND t.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            sSearch += "";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByStudentInType(SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";

            int iReturn = 0;

            // ORG3 is reached through ORG2's sParentID rather than a student column, so sPName is
            // the parent of the sSkyCID org. Only rows whose sStudentType equals the fixed literal
            // are kept.
            sSQL = @"SELECT SkyStudent.sSName,
                    (CASE WHEN ORG3.sName IS NULL THEN '' ELSE ORG3.sName END)sPName,
                    (CASE WHEN ORG2.sName IS NULL THEN '' ELSE ORG2.sName END)sCName,
                    (CASE WHEN ORG.sName IS NULL THEN '' ELSE ORG.sName END)sGName FROM SkyStudent 
                    LEFT JOIN ORG ON SkyStudent.sSkyPID=ORG.sOrgID 
                    LEFT JOIN ORG ORG2 ON SkyStudent.sSkyCID=ORG2.sOrgID
                    LEFT JOIN ORG ORG3 ON ORG3.sOrgID=ORG2.sParentID
                    WHERE SkyStudent.iValid=TRUE  AND SkyStudent.sStudentType='在校生'";
            // Each filter begins with AND, so it extends the WHERE clause after the sStudentType
            // condition.
            if (objType.sSkyDID != "")
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            sSearch += "";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }
        /// <summary>
        /// 按实体列出
        /// </summary>
        public int GetStudentListByClass(SkyStudent objType,ref PaginationPage pPage)
        {

            int iReturn = 0;

            // sAttr joins the four native-place columns and puts '|' only before a non-null part.
            // Province A, city null and county C give A|C, and a null province with city B gives
            // |B. sCondition joins height and weight with cm and kg text.
            sSQL = @"SELECT SkyStudent.sSName,SkyStudent.sSCode,SkyStudent.sSClassName,
                    (CASE WHEN ORG.sName IS NULL THEN 'x' ELSE ORG.sName END)sName,
                    (CASE WHEN SkyStudent.iSex='1' THEN '男' WHEN SkyStudent.iSex='0' THEN '女' ELSE 'x' END)iSex,
SkyStudent.sbirthday,(CASE WHEN SkyStudent.iDegree is null OR SkyStudent.iDegree='' THEN '' ELSE SkyStudent.iDegree end)iDegree,
                    SkyStudent.sPaperCode,
                    (CASE WHEN NOT(sNativeProvince IS NULL) THEN sNativeProvince ELSE '' END)||(CASE WHEN NOT(sNativeCity IS NULL) THEN '|'||sNativeCity ELSE '' END)||(CASE WHEN NOT(sNativeCounty IS NULL) THEN '|'||sNativeCounty ELSE '' END)||(CASE WHEN NOT(sNativeAddress IS NULL) THEN '|'||sNativeAddress ELSE '' END) as sAttr,
                    (CASE WHEN SkyStudent.iHealth='1' THEN 'I' WHEN SkyStudent.iHealth='2' THEN 'II' WHEN SkyStudent.iHealth='3' THEN 'III' WHEN SkyStudent.iHealth='4' THEN 'IV' ELSE 'x' END)iHealth,SkyStudent.fnHeight || 'cm ' || SkyStudent.FnWeight || 'kg'  sCondition,
                    (CASE WHEN SkyStudent.iCountry='1' THEN '中国' WHEN SkyStudent.iCountry='0' THEN '外国' ELSE '' END)iCountry,
                    (CASE WHEN SkyStudent.iHaveClub='1' THEN '免学费' ELSE '否' END)iHaveClub,
SkyStudent.sPhone FROM SkyStudent LEFT JOIN ORG ON SkyStudent.sSkyDID=ORG.sOrgID WHERE SkyStudent.iValid=TRUE ";
            sSearch = "";
            // IsNullOrEmpty is used here instead of != "", so a null id adds no filter rather than
            // a comparison with ''.
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += "AND SkyStudent.sSkyDID='" + SqlText(objType.sSkyDID) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sSkyPID))
            {
                sSearch += "AND SkyStudent.sSkyPID='" + SqlText(objType.sSkyPID) + "' ";
            }
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += "AND SkyStudent.sSkyCID='" + SqlText(objType.sSkyCID) + "' ";
            }
            // The sort uses qualified columns, by class name and then by student code.
            sSearch += " ORDER BY SkyStudent.sSClassName,SkyStudent.sSCode";
            sSQL += sSearch;

            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }


    }
}
