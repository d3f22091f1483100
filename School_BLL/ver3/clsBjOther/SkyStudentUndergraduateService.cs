/*
 * Service for undergraduate-application records (SkyStudentUndergraduate), built on SkyBasicV3;
 * its get, add and update methods forward the entity directly to res. The other methods work on
 * class, student and score tables. Paged list methods build a joined select, add AND conditions
 * for each non-empty filter value and pass the query to res.PaginationPage. Two batch methods
 * gather the user IDs of checked Repeater rows and set sState for those students, and one method
 * reads a single student's name. The query-building methods overwrite the inherited sSQL field,
 * and the list methods also reset sSearch, before use.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using School_DAL;
using School_Entity;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    /// SkyStudentUndergraduateService 的摘要说明
    /// </summary>
    public class SkyStudentUndergraduateService : SkyBasicV3,
        IService<SkyStudentUndergraduate>
    {

        /// <summary>
        /// 根据信息实体查询本科申请信息
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public SkyStudentUndergraduate GetEntityByEntity(SkyStudentUndergraduate entity)
        {
            return (SkyStudentUndergraduate)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int AddByEntity(SkyStudentUndergraduate entity)
        {
            return res.AddByEntity(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int UpdateByEntity(SkyStudentUndergraduate entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// 显示本科申请信息列表--学院端
        /// </summary>
        /// <param name="objType">班级实体</param>
        /// <param name="pPage">分页</param>
        /// <returns></returns>
        public int GetList(S_SkyClass objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iCount = 0;

            // Lists classes with department, professional and head-teacher names. The left outer
            // joins keep a class even when a code has no match, and the joined name is then null.
            // The class table name comes from the runtime type of objType.
            sSQL = @"select HObjClass.*,HObjDep.sName AS sSkyDIDName,
            HObjProfessional.sName AS sSkyPIDName,
            HObjClass.sName AS sSkyCIDName,
            HObjTeacher.sName AS sSkyTeacherPIDName from 
            " + objType.GetType().Name + @" as HObjClass 
            left outer join S_SkyDepartment as HObjDep 
            on HObjClass.sSkyDID=HObjDep.sSkyDID 
            left outer join S_SkyProfessional as HObjProfessional 
            on HObjClass.sSkyPID=HObjProfessional.sSkyPID 
            left outer join S_SkyTeacher as HObjTeacher 
            on HObjClass.sSkyTeacherPID=HObjTeacher.sSkyTeacherPID where 1=1 ";

            if (!(string.IsNullOrEmpty(objType.sSkyDID)))
            {
                // Every filter value has its single quotes doubled before being placed inside
                // quotes.
                sSearch += "and HObjClass.sSkyDID='" + objType.sSkyDID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyPID)))
            {
                sSearch += "and HObjClass.sSkyPID='" + objType.sSkyPID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyCID)))
            {
                sSearch += "and HObjClass.sSkyCID='" + objType.sSkyCID.Replace("'", "''") + "' ";
            }

            // Restricts the list to classes assigned to one head teacher.
            if (!(string.IsNullOrEmpty(objType.sSkyTeacherPID)))
            {
                sSearch += "and HObjClass.sSkyTeacherPID='" + objType.sSkyTeacherPID.Replace("'", "''") + "' ";
            }

            sSearch += " ";

            sSQL += sSearch;

            // Returns the count from res.PaginationPage; pPage is shared by ref.
            iCount = res.PaginationPage(sSQL, ref pPage);

            return iCount;
        }

        /// <summary>
        /// 获取本科申请信息列表
        /// </summary>
        /// <param name="objType">学生实体</param>
        /// <param name="pPage">分页</param>
        /// <returns></returns>
        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iCount = 0;

            // Lists students with department, professional and class names; missing matches give
            // null names because of the left outer joins.
            sSQL = @"select HObjStudent.*,HObjDep.sName AS sSkyDIDName,
            HObjProfessional.sName AS sSkyPIDName,
            HObjClass.sName AS sSkyCIDName 
            from " + objType.GetType().Name + @" as HObjStudent 
            LEFT OUTER JOIN S_SkyDepartment AS HObjDep 
            ON HObjStudent.sSkyDID=HObjDep.sSkyDID 
            LEFT OUTER JOIN S_SkyProfessional AS HObjProfessional 
            ON HObjStudent.sSkyPID=HObjProfessional.sSkyPID 
            LEFT OUTER JOIN S_SkyClass AS HObjClass 
            ON HObjStudent.sSkyCID=HObjClass.sSkyCID where 1=1 ";

            if (!(string.IsNullOrEmpty(objType.sSkyDID)))
            {
                sSearch += "and HObjStudent.sSkyDID='" + objType.sSkyDID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyPID)))
            {
                sSearch += "and HObjStudent.sSkyPID='" + objType.sSkyPID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyCID)))
            {
                sSearch += "and HObjStudent.sSkyCID='" + objType.sSkyCID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSAdd1)))
            {
                // sSAdd1 is a lower bound on dStartTime, counted in whole days. If dStartTime
                // falls two days after sSAdd1, DATEDIFF gives 2 and the row is kept; one day
                // before gives -1 and the row is dropped. The time of day is ignored, so the bound
                // is inclusive.
                sSearch += "and DATEDIFF(dd,'" + objType.sSAdd1.Replace("'", "''") + "',dStartTime)>=0 ";
            }

            if (!(string.IsNullOrEmpty(objType.sSAdd2)))
            {
                // sSAdd2 is an inclusive upper bound. Any dStartTime on the sSAdd2 day gives 0 and
                // is kept.
                sSearch += "and DATEDIFF(dd,dStartTime,'" + objType.sSAdd2.Replace("'", "''") + "')>=0 ";
            }

            sSearch += " ";

            sSQL += sSearch;

            iCount = res.PaginationPage(sSQL, ref pPage);

            return iCount;
        }

        /// <summary>
        /// 批量学生信息
        /// </summary>
        /// <param name="sState">学生状态</param>
        /// <param name="gvInfo">选中的学生</param>
        /// <returns></returns>
        public string UpdateState(string sState, Repeater gvInfo)
        {
            string Msg = "";
            // {0} is filled with the quoted state and {1} with the comma-joined user IDs gathered
            // below.
            sSQL = @"update S_SkyStudent set sState ='{0}'
                     where sUserID in( {1} )";
            string sValue = "";
            CheckBox chk;
            foreach (RepeaterItem r in gvInfo.Items)
            {
                // Each Repeater row must contain a CheckBox with the ID "CheckBox1". Otherwise the
                // cast throws, or chk is null and reading Checked throws.
                chk = (CheckBox)r.FindControl("CheckBox1");
                if (chk.Checked)
                {
                    // The student's sUserID is carried in the checkbox ToolTip. Two checked rows
                    // with 101 and 102 build "101,102,".
                    sValue += chk.ToolTip.ToString() + ",";
                }
            }
            // Removes the trailing comma, so "101,102," becomes "101,102". No checked rows leave
            // "".
            sValue = sValue.Trim(",".ToCharArray());
            // Only an empty string is rejected here. A null sState reaches the update and is
            // written as '' through the ?? below.
            if (sState == "")
            {
                Msg = "请选择学生状态";
            }
            else if (sValue == "")
            {
                Msg = "请选择要操作的学生";
            }
            else
            {
                // With state 1 and IDs 101,102 the statement becomes "update S_SkyStudent set
                // sState ='1' where sUserID in( 101,102 )".
                sSQL = string.Format(sSQL, (sState ?? "").Replace("'", "''"), sValue);
                res.ExecuteSQL(sSQL);
                Msg = "操作成功！";
            }
            return Msg;
        }


        /// <summary>
        /// 通过sUserID获取学生姓名
        /// </summary>
        /// <param name="sUserID">sUserID</param>
        /// <returns></returns>
        public string GetStudentNameByUserID(string sUserID)
        {
            sSQL = @"select sName from S_SkyStudent where sUserID='{0}' ";
            sSQL = string.Format(sSQL, (sUserID ?? "").Replace("'", "''"));
            // retObj starts as a non-null object; whatever res.ExecuteSQL stores through the ref
            // is turned into text.
            object retObj = new object();
            res.ExecuteSQL(sSQL, ref retObj);
            return retObj.ToString();
        }


        /// <summary>
        /// 获取学生信息列表--学生信息模块
        /// </summary>
        /// <param name="objType">学生实体</param>
        /// <param name="pPage">分页</param>
        /// <returns></returns>
        public int GetListStudent(S_SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iCount = 0;

            // Same joined student query as GetList(S_SkyStudent), but the date range below filters
            // on dCreateTime instead of dStartTime.
            sSQL = @"select HObjStudent.*,HObjDep.sName AS sSkyDIDName,
            HObjProfessional.sName AS sSkyPIDName,
            HObjClass.sName AS sSkyCIDName 
            from " + objType.GetType().Name + @" as HObjStudent 
            LEFT OUTER JOIN S_SkyDepartment AS HObjDep 
            ON HObjStudent.sSkyDID=HObjDep.sSkyDID 
            LEFT OUTER JOIN S_SkyProfessional AS HObjProfessional 
            ON HObjStudent.sSkyPID=HObjProfessional.sSkyPID 
            LEFT OUTER JOIN S_SkyClass AS HObjClass 
            ON HObjStudent.sSkyCID=HObjClass.sSkyCID where 1=1 ";

            if (!(string.IsNullOrEmpty(objType.sSkyDID)))
            {
                sSearch += "and HObjStudent.sSkyDID='" + objType.sSkyDID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyPID)))
            {
                sSearch += "and HObjStudent.sSkyPID='" + objType.sSkyPID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSkyCID)))
            {
                sSearch += "and HObjStudent.sSkyCID='" + objType.sSkyCID.Replace("'", "''") + "' ";
            }

            if (!(string.IsNullOrEmpty(objType.sSAdd1)))
            {
                // Inclusive whole-day lower bound on dCreateTime. A creation day equal to sSAdd1
                // gives 0 and is kept.
                sSearch += "and DATEDIFF(dd,'" + objType.sSAdd1.Replace("'", "''") + "',dCreateTime)>=0 ";
            }

            if (!(string.IsNullOrEmpty(objType.sSAdd2)))
            {
                // Inclusive whole-day upper bound on dCreateTime.
                sSearch += "and DATEDIFF(dd,dCreateTime,'" + objType.sSAdd2.Replace("'", "''") + "')>=0 ";
            }

            sSearch += " ";

            sSQL += sSearch;

            iCount = res.PaginationPage(sSQL, ref pPage);

            return iCount;
        }

        /// <summary>
        /// 批量学生信息
        /// </summary>
        /// <param name="sState">学生状态</param>
        /// <param name="gvInfo">选中的学生</param>
        /// <returns></returns>
        public string UpdateStateStudent(string sState, Repeater gvInfo)
        {
            // Follows the same steps and messages as UpdateState: validate the state, then the
            // selection, then update all checked students at once.
            string Msg = "";
            sSQL = @"update S_SkyStudent set sState ='{0}'
                     where sUserID in( {1} )";
            string sValue = "";
            CheckBox chk;
            foreach (RepeaterItem r in gvInfo.Items)
            {
                chk = (CheckBox)r.FindControl("CheckBox1");
                if (chk.Checked)
                {
                    sValue += chk.ToolTip.ToString() + ",";
                }
            }
            sValue = sValue.Trim(",".ToCharArray());
            if (sState == "")
            {
                Msg = "请选择学生状态";
            }
            else if (sValue == "")
            {
                Msg = "请选择要操作的学生";
            }
            else
            {
                // State quotes are doubled; the IDs come from the checkbox tooltips as gathered
                // above.
                sSQL = string.Format(sSQL, (sState ?? "").Replace("'", "''"), sValue);
                res.ExecuteSQL(sSQL);
                Msg = "操作成功！";
            }
            return Msg;
        }

        /// <summary>
        /// 获取选课信息列表--学生信息模块
        /// </summary>
        /// <param name="sUserID">学生</param>
        /// <param name="pPage">分页</param>
        /// <returns></returns>
        public int GetListStudentScore(string sUserID, ref PaginationPage pPage)
        {
            sSearch = "";
            int iCount = 0;

            // Only HObjS.* is selected, so no columns from the joined course table are returned.
            sSQL = @"SELECT HObjS.* 
            from S_SkyScore AS HObjS 
            LEFT OUTER JOIN S_SkyCourse AS HObjC 
            ON HObjS.sSCID=HObjC.sSCID
             where 1=1 ";

            if (!(string.IsNullOrEmpty(sUserID)))
            {
                // Filters scores by creator; an empty or null sUserID adds no condition and lists
                // every score row.
                sSearch += "and HObjS.sSCreator='" + sUserID.Replace("'", "''") + "' ";
            }

            sSearch += " ";

            sSQL += sSearch;

            iCount = res.PaginationPage(sSQL, ref pPage);

            return iCount;
        }


    }
}
