/*
 * Builds the SQL for graduation, student and class-course lists and runs it through the res member
 * inherited from SkyBasicV3. Each list method writes a base SELECT into sSQL and collects AND
 * clauses for the filled-in filters in sSearch, with quotes escaped by EscapeSql. It then appends
 * them and hands the text to res.PaginationPage, which updates pPage by reference and returns a
 * count. Single-record helpers format one value into a query with SqlID or EscapeSql and read the
 * result through res.ExecuteSQL. Entity get, add and update calls are passed straight to res.
 */
#region

using System.Data;
using System.Runtime.CompilerServices;
using School_BLL.clsPublic;
using School_Entity;

#endregion

namespace School_BLL.ver3.clsGraduation
{
    /// <summary>
    ///     毕业逻辑
    /// </summary>
    public class SkyGraduationService : SkyBasicV3, IService<SkyGraduation>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyGraduation objType, ref PaginationPage pPage)
        {
            sSearch = "";
            var iCount = 0;
            // ROW_NUMBER numbers rows by ascending iID as rowNumber. The text ends after the FROM
            // clause so that the filter clauses and the closing ')t ORDER BY iID DESC' are
            // appended directly to it.
            sSQL = "SELECT distinct a.iID,a.sSkyDID,a.sSkyPID,a.sSkyCID,a.sUserID,a.sGState, "
                   + " a.sGInfo,a.sGInformation,a.sGRemark,a.sGOth,a.CreateBy,a.CreateTime,a.UpdateBy,a.UpdateTime,ROW_NUMBER() OVER(ORDER BY a.iID) rowNumber FROM	 "
                   + " SkyGraduation a ";
            if (objType.sSkyDID != "")
            {
                sSearch += " AND a.sSkyDID='" + EscapeSql(objType.sSkyDID) + "'";
            }

            if (objType.sSkyPID != "")
            {
                sSearch += " AND a.sSkyPID='" + EscapeSql(objType.sSkyPID) + "'";
            }

            if (objType.sSkyCID != "")
            {
                sSearch += " AND a.sSkyCID='" + EscapeSql(objType.sSkyCID) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sUserID))
                sSearch += "  AND a.sUserID='" + EscapeSql(objType.sUserID) + "'";
            // Matches records either created or last updated by this user. The parentheses keep
            // the OR from breaking out of the AND chain.
            if (!string.IsNullOrEmpty(objType.sUpdateBy))
                sSearch += " AND( a.CreateBy='" + EscapeSql(objType.sUpdateBy) + "' or a.UpdateBy='" + EscapeSql(objType.sUpdateBy)+"')";

            if (objType.sGState != "")
            {
                sSearch += " AND a.sGState='" + EscapeSql(objType.sGState) + "'";
            }

            if (objType.sGInfo != "")
            {
                sSearch += " AND a.sGInfo LIKE '%" + EscapeSql(objType.sGInfo) + "%'";
            }

            if (objType.sGInformation != "")
            {
                sSearch += " AND a.sGInformation LIKE '%" + EscapeSql(objType.sGInformation) + "%'";
            }

            sSearch += " )t ORDER BY iID DESC ";

            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyGraduation GetEntityByEntity(SkyGraduation entity)
        {
            return (SkyGraduation) res.GetEntityByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyGraduation entity)
        {
            return res.AddByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyGraduation entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        ///     根据iid获取学生信息
        /// </summary>
        /// <param name="sIID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetStudentByIID(string sIID)
        {
            // isnull turns missing columns into empty strings. The sSex code '0' reads as 男
            // (male), '1' as 女 (female), and anything else as empty.
            sSQL = @"select isnull(sRIID,'') as sRIID,isnull(sSName,'') as sSName, 
					(Case WHEN sSex='0' THEN '男' WHEN sSex='1' THEN '女' ELSE '' END) as sSex,
					isnull(sGrade,'') as sGrade,isnull(iCourseNum,'') as iCourseNum,
					isnull(sClassInfo,'') as sClassInfo,isnull(sSState,'') as sSState 
					from SkyStudent where iID={0}";

            // SqlID makes the ID numeric, so text that is not a number looks up iID=0.
            sSQL = string.Format(sSQL, SqlID(sIID));
            var dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        ///     获取学生集合
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            var iCount = 0;
           // For students recruited in 2008 or later whose class ID contains no '-0', the
           // displayed class ID gets '-' plus its 6th and 7th characters, so 'abcdefgh' becomes
           // 'abcdefgh-fg'. Missing sex and state default to 男 and 在校.
           sSQL= @"			
					Select DISTINCT a.iID,(case When Year(b.sRecruitDate)>=2008 And CharIndex('-0',b.sSkyCID)=0  Then b.sSkyCID+'-'+SUBSTRING(b.sSkyCID,6,2) 
					else b.sSkyCID END) as sSkyCID,b.sSkyPID,b.sSName,isnull(b.sRIID,'') as sRIID,
					isnull(b.sRSchoolDate,'') as sRSchoolDate,isnull(b.sSSex,'男') as sSSex,isnull(b.sSState,'在校') as sSState   
					From fennofen.dbo.SkyClass a 
					Left Join fennofen.dbo.SkyStudent b On a.sSkyCID=b.sSkyCID
					Where b.sSkyDID <>'' And b.sSkyPID <>'' And b.sSkyCID <>'' 
					And ((DateDiff(month,a.sBTime,GetDate())>=0 And DateDiff(month,a.sETime,GetDate())>0
					AND ((b.sSchoolType='另有'and b.sIsOutside is null and (b.sIteam is null or b.sIteam<>'另有')) or b.sSchoolType is null or b.sSchoolType<>'另有')
					AND (b.sSchoolType<>'停学' or b.sSchoolType is null))
					or b.sSchoolType='转学' and b.sSTime>=a.sBTime And Year(b.sRecruitDate)= Year(a.sBTime)) ";
            // The base WHERE keeps students that have department, program and class IDs in one of
            // two cases. In the first, the class has begun, its end month is before the current
            // month, and further conditions on sSchoolType hold. In the second, the student
            // transferred after the class began, in its start year. The clauses added next apply
            // to both cases.
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += " AND a.sSkyDID='" + EscapeSql(objType.sSkyDID) + "'";
            }

            if (objType.sSkyPID != "")
            {
                sSearch += " AND a.sSkyPID='" + EscapeSql(objType.sSkyPID) + "'";
            }

            if (objType.sSkyCID != "")
            {
                sSearch += " AND a.sSkyCID='" + EscapeSql(objType.sSkyCID) + "'";
            }

            // 全部 (all) or an empty value leaves student state unfiltered. The class filters above
            // use table a; this one uses table b.
            if (objType.sSState != "" && objType.sSState != "全部")
            {
                sSearch += " AND b.sSState='" + EscapeSql(objType.sSState) + "'";
            }

            sSearch += " ORDER BY a.iID desc ";

            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetClassInfo(string SkyCID,string sState)
        {
            // The placeholders take sShows, sSkyCID and sGrade in that order, so values A, B and C
            // give A年-B-C级. With no matching class, the template is returned with its placeholders
            // unfilled.
            string retValue = "{0}年-{1}-{2}级";
            sSQL = "SELECT top 1 sSkyCID, sSkyLevel sGrade,shows sShows FROM fennofen.dbo.SkyClass WHERE sSkyCID = '{0}' {1}";
            var bingguiState = "";
            // 全部 is treated like an empty state, which leaves out the sState condition.
            if (sState == "全部") sState = "";
            if(sState!="")
                bingguiState =" and sState='"+EscapeSql(sState)+"' ";
            sSQL = string.Format(sSQL, EscapeSql(SkyCID), bingguiState);
            var dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            if (dt.Rows.Count > 0)
                retValue = string.Format(retValue,
                    res.UsToolsIsDBNull(dt.Rows[0]["sShows"]),
                    res.UsToolsIsDBNull(dt.Rows[0]["sSkyCID"]),
                    res.UsToolsIsDBNull(dt.Rows[0]["sGrade"]));
            return retValue;
        }

        /// <summary>
        ///     获取课程集合
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="pPage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(S_SkyClassCourse objType, ref PaginationPage pPage)
        {
            sSearch = "";
            var iCount = 0;
            // The joins pick the course name and teacher name from rows sharing the record's
            // department, program and class IDs. The course is matched by sUserID and the teacher
            // by sTeacherID. Left joins keep records that have no match.
            sSQL = @" select a.iID,a.sSkyDID,a.sSkyPID,a.sSkyCID, 
					a.sUserID,b.sName as sCourseName,c.sName as sTeacherName
					,a.sClassWeek,a.sPResult,a.sResult,a.sResultBF,a.sResultRemark,a.sNotes,a.sRemark
					,ROW_NUMBER() OVER(ORDER BY a.iID) rowNumber from SkyClassCourse a left
					join SchoolCourse b on a.sSkyDID=b.sSkyDID and a.sSkyPID=b.sSkyPID and a.sSkyCID=b.sSkyCID and
					a.sUserID=b.sUserID left join SchoolUser c on a.sSkyDID=c.sSkyDID and a.sSkyPID=c.sSkyPID and 
					a.sSkyCID=c.sSkyCID and a.sTeacherID=c.sUserID 
					";

            if (objType.sSkyDID != "")
            {
                sSearch += " AND a.sSkyDID='" + EscapeSql(objType.sSkyDID) + "'";
            }           
            if (objType.sSkyPID != "")
            {
                sSearch += " AND a.sSkyPID='" + EscapeSql(objType.sSkyPID) + "'";
            }

            if (objType.sSkyCID != "")
            {
                sSearch += " AND a.sSkyCID='" + EscapeSql(objType.sSkyCID) + "'";
            }
            if (objType.sUserID != "")
            {
                sSearch += " AND a.sUserID='" + EscapeSql(objType.sUserID) + "'";
            }
            if (objType.sCourseName != "")
            {
                // This is a prefix match only: the course name must start with the given text.
                sSearch += " AND b.sName like '" + EscapeSql(objType.sCourseName) + "%'";
            }
            sSearch += " )t ORDER BY iID DESC";
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }

        private static string EscapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// long.TryParse leaves 0 on failure, so null or non-numeric input never throws.
        /// </summary>
        private static long SqlID(string sValue)
        {
            long iValue;
            long.TryParse(sValue, out iValue);
            return iValue;
        }
    }
}
