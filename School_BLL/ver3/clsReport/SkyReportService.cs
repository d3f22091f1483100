/*
 * Builds SQL text for the student report pages and hands each query to res.PaginationPage, which
 * pages the result into the PaginationPage passed by ref and returns the method's int result. Most
 * methods start from a fixed select and append optional filter clauses to sSearch, which is
 * inherited from SkyBasicV3 along with sSQL and res. The methods ending in All take no filters and
 * return fixed lookup lists built from constant rows. The class methods compute directory names
 * and head counts through correlated subqueries. Every text value taken from the entity passes
 * through SqlText before it is placed inside a quoted literal.
 */
using System;
using School_Entity;
using School_DAL;
namespace School_BLL.ver3.clsReport
{
	public class SkyReportService:School_BLL.ver3.clsBasic.SkyBasicV3, School_BLL.ver3.IService<School_Entity.SkyStudent>
	{
        /// <summary>
        /// Doubles each single quote so the value stays inside one quoted SQL literal, for example
        /// a'b becomes a''b; null is returned as null, and string concatenation then adds nothing.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        //学生情况报表
        //按性别登记
        public int GetStudentListBySex(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            // A filter is added only when the field differs from the empty string; a null field is
            // not equal to "" and still adds the clause, with the null concatenating as nothing.
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            // Restricts the rows to those with sSwitch='1'. This condition is appended whether or
            // not any ID filter was added.
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            // Keeps the final query text on the page object before paging, so the caller can read
            // back the statement that was run.
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }
        /// <summary>
        /// 按帐号类型登记
        /// </summary>
        public int GetStudentListByAccount(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            // Takes the same three optional ID filters and the same sSwitch condition as
            // GetStudentListBySex, so the resulting query text is identical.
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按化妆登记
        /// </summary>
        public int GetStudentListBy3C(SkyStudent objType, ref PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            // Builds the same filters as the methods above; only the method name and summary
            // differ.
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按入学方式登记
        /// </summary>
        public int GetStudentListByEntryWay(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            // Same filter sequence: each non-empty ID adds an equality clause, then sSwitch='1' is
            // appended.
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按学籍状态登记 
        /// </summary>
        public int GetStudentListByState(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            // Same filter sequence as the other list methods; the order of the clauses does not
            // change the rows they select.
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按学生年龄登记 
        /// </summary>
        public int GetStudentListByAge(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            // Same filter sequence as the other list methods; no age condition is built here.
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        public int GetStudentListByAgeAll(SkyStudent objType, ref PaginationPage pPage)
        {
            int iReturn = 0;

            // Produces 61 constant rows through UNION, one per label from 0岁 to 60岁. Each agerange
            // equals the label's number, except the 0岁 row, which carries '-1'. Because every row
            // is distinct, UNION keeps all of them, and paging splits this list like any other
            // result.
            sSQL = "(select '0岁' as agename,'-1' as agerange ) union (select '1岁' as agename,'1' as agerange) union (select '2岁' as agename,'2' as agerange) union (select '3岁' as agename,'3' as agerange) union (select '4岁' as agename,'4' as agerange) union (select '5岁' as agename,'5' as agerange) union (select '6岁' as agename,'6' as agerange) union (select '7岁' as agename,'7' as agerange) union (select '8岁' as agename,'8' as agerange) union (select '9岁' as agename,'9' as agerange) union (select '10岁' as agename,'10' as agerange) union (select '11岁' as agename,'11' as agerange) union (select '12岁' as agename,'12' as agerange) union (select '13岁' as agename,'13' as agerange) union (select '14岁' as agename,'14' as agerange) union (select '15岁' as agename,'15' as agerange) union (select '16岁' as agename,'16' as agerange) union (select '17岁' as agename,'17' as agerange) union (select '18岁' as agename,'18' as agerange) union (select '19岁' as agename,'19' as agerange) union (select '20岁' as agename,'20' as agerange) union (select '21岁' as agename,'21' as agerange) union (select '22岁' as agename,'22' as agerange) union (select '23岁' as agename,'23' as agerange) union (select '24岁' as agename,'24' as agerange) union (select '25岁' as agename,'25' as agerange) union (select '26岁' as agename,'26' as agerange) union (select '27岁' as agename,'27' as agerange) union (select '28岁' as agename,'28' as agerange) union (select '29岁' as agename,'29' as agerange) union (select '30岁' as agename,'30' as agerange) union (select '31岁' as agename,'31' as agerange) union (select '32岁' as agename,'32' as agerange) union (select '33岁' as agename,'33' as agerange) union (select '34岁' as agename,'34' as agerange) union (select '35岁' as agename,'35' as agerange) union (select '36岁' as agename,'36' as agerange) union (select '37岁' as agename,'37' as agerange) union (select '38岁' as agename,'38' as agerange) union (select '39岁' as agename,'39' as agerange) union (select '40岁' as agename,'40' as agerange) union (select '41岁' as agename,'41' as agerange) union (select '42岁' as agename,'42' as agerange) union (select '43岁' as agename,'43' as agerange) union (select '44岁' as agename,'44' as agerange) union (select '45岁' as agename,'45' as agerange) union (select '46岁' as agename,'46' as agerange) union (select '47岁' as agename,'47' as agerange) union (select '48岁' as agename,'48' as agerange) union (select '49岁' as agename,'49' as agerange) union (select '50岁' as agename,'50' as agerange) union (select '51岁' as agename,'51' as agerange) union (select '52岁' as agename,'52' as agerange) union (select '53岁' as agename,'53' as agerange) union (select '54岁' as agename,'54' as agerange) union (select '55岁' as agename,'55' as agerange) union (select '56岁' as agename,'56' as agerange) union (select '57岁' as agename,'57' as agerange) union (select '58岁' as agename,'58' as agerange) union (select '59岁' as agename,'59' as agerange) union (select '60岁' as agename,'60' as agerange)";

            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        public int GetStudentListBySexAll(SkyStudent objType, ref PaginationPage pPage)
        {
            int iReturn = 0;

            // Three constant rows in which the display name and the range value are the same text.
            // No student table is read.
            sSQL = "(select '男' as sexname,'男' as sexrange ) union (select '女' as sexname,'女' as sexrange ) union (select '其他' as sexname,'其他' as sexrange )";

            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按学生地区登记 
        /// </summary>
        public int GetStudentListByArea(SkyStudent objType, ref PaginationPage pPage)
        {
            int iReturn = 0;
            // Unlike the other list methods, this one clears sSearch first, so the formatted query
            // contains only this call's condition.
            sSearch = "";
            // The {0} placeholder sits right after tblStudent inside the derived table. It is
            // filled by string.Format below, so an empty sSearch leaves one constant 市 row per
            // student row. The '[SCity],count(*) as rowCount' value is returned as a plain string
            // column and is not evaluated.
            sSQL = "select Area.fromat,Area.fromtable,Area.tofromat,Area.range,Area.tablename, Area.filedname from (select '市' as fromat,'[SCity],count(*) as rowCount' as fromtable,'市' as tofromat ,'市' as range,'fAreaCity' as tablename , 'fACID' as filedname from tblStudent" + "{0})" + " as Area";

            if (objType.sSAdd1 != "")
            {

                // When an address value is given, restricts the 市 branch to students with that
                // sSAdd1 and adds a UNION branch producing 县 rows for the same students. The value
                // is quoted through SqlText in both places.
                sSearch += "  WHERE sSAdd1='" + SqlText(objType.sSAdd1) + "' union select '县' as fromat,'[SCounty] ,count(*) as rowCount' as fromtable ,'县' as tofromat ,'县' as range,'fAreaCounty' as tablename , 'fACID' as filedname from tblStudent" + "  WHERE sSAdd1='" + SqlText(objType.sSAdd1) + "'";
            }

            // Only the format string is parsed for placeholders, so braces inside the user's
            // sSAdd1 are inserted literally.
            sSQL = string.Format(sSQL, sSearch);
            if (objType.sSAdd1 != "")
            {
                // The outer filter follows the derived table's alias.
                sSQL += " where Area.range in('市','区') ";
            }
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }

        public int GetStudentListByProfessional(SkyStudent objType, ref PaginationPage pPage)
        {
            int iReturn = 0;

            // Selects every column of fAreaprofessional and adds two empty text columns,
            // studentList and studentCount, which this query does not fill.
            sSQL = "SELECT ID,*,'' as studentList,'' as studentCount FROM fAreaprofessional where 1=1 ";
            sSearch = "";

            if (objType.sSkyDID != "")
            {
                // Every clause begins with and, after the where 1=1 above.
                sSearch += " and sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sUserName != "")
            {
                // Keeps rows whose sVID belongs to an active student taught by a type '3' user
                // whose sHeadID points at a user whose name contains the given text. SqlText
                // escapes only quotes, so % or _ in the name act as LIKE wildcards.
                sSearch += "  and sVID  IN (select sVID FROM tblStudent where sSwitch='1'  and  sTeacherID in(select sUserID from tblUser  where sSkyType='3' and  sHeadID in(select sUserID from tblUser where sUserName like'%" + SqlText(objType.sUserName) + "%' )))";
            }
            if (objType.sUserID != "")
            {
                // Same chain as the name filter, but it matches sHeadID exactly against the given
                // user ID instead of searching names.
                sSearch += "  and sVID  IN (select sVID FROM tblStudent where sSwitch='1'  and  sTeacherID in(select sUserID from tblUser  where sSkyType='3' and  sHeadID = '" + SqlText(objType.sUserID) + "' ))";
            }
            sSearch += " and sSwitch='1' ";
            sSQL += sSearch;
            // This method does not copy the query into pPage.sSQL before paging, unlike the other
            // methods.
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }
        /// <summary>
        /// 按政治面貌登记 
        /// </summary>
        public int GetStudentListBySZhengzhi(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按学生籍类型登记 
        /// </summary>
        public int GetStudentListByStudentInType(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            sSQL = "SELECT ID,sSName,sSkyID FROM tblStudent WHERE 1=1 ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " AND sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按班级统计人数
        /// </summary>
        public int GetStudentListByClass(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;
            // Each directory name comes from tblSkyDirectory by matching its ID to the class's
            // sSkyDID, sSkyPID or sSkyCID. studentCount counts the students whose sSkyCID equals
            // this class's sClassID and whose sSwitch is 1.
            sSQL = "select sClassName,dSchoolTime,(select sSkyName FROM tblSkyDirectory WHERE ID=sSkyDID and sClassID!='') sClassType, (select sSkyName FROM tblSkyDirectory WHERE ID=sSkyPID and sClassID!='') sZhuanYeName, (select sSkyName FROM tblSkyDirectory WHERE ID=sSkyCID and sClassID!='') sLevel,sClassID,(select count(*)FROM tblStudent WHERE sSkyCID=sClassID and tblStudent.sSwitch=1) studentCount FROM tblClass ";
            // Here IsNullOrEmpty is used, so a null ID skips its filter as well as an empty one.
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += " and sSkyDID='" + SqlText(objType.sSkyDID) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyPID))
            {
                sSearch += " and sSkyPID='" + SqlText(objType.sSkyPID) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += " and sSkyCID='" + SqlText(objType.sSkyCID) + "'";
            }
            sSearch += " and sSwitch='1'";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }

        /// <summary>
        /// 按班级人数登记 
        /// </summary>
        public int GetStudentListtjhx1(School_Entity.SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            int iReturn = 0;
            // Adds statistics1 and statistics2, which count active students in the class with sSex
            // '男' and '女'. A student with any other sSex value is counted only in studentCount, so
            // studentCount can exceed statistics1 plus statistics2. No filters are applied; every
            // tblClass row is paged.
            sSQL = "select sClassName,dSchoolTime,(select sSkyName FROM tblSkyDirectory WHERE ID=sSkyDID and sClassID!='') sClassType, (select sSkyName FROM tblSkyDirectory WHERE ID=sSkyPID and sClassID!='') sZhuanYeName, (select sSkyName FROM tblSkyDirectory WHERE ID=sSkyCID and sClassID!='') sLevel,sClassID,(select count(*)FROM tblStudent WHERE sSkyCID=sClassID and tblStudent.sSwitch=1) studentCount,(select count(*)FROM tblStudent WHERE sSkyCID=sClassID and tblStudent.sSwitch=1 and sSex='男') statistics1 ,(select count(*)FROM tblStudent WHERE sSkyCID=sClassID and tblStudent.sSwitch=1 and sSex='女') statistics2 FROM tblClass ";
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }
    }
}
