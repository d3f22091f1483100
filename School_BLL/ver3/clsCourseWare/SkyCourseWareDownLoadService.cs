/*
 * Serves course-material download records and two statistics listings. GetList filters downloads,
 * GetListSum filters the course-material table itself, and GetListSumOther builds a full joined
 * query with department and position names. Each of them stores its SQL on pPage and returns the
 * result of res.PaginationPage. SqlText escapes single values and SqlInList rebuilds a comma list
 * for an IN clause, while the entity methods forward to the inherited res.
 */
using System;
using System.Globalization;
using System.Linq;
using School_Entity;
using System.Runtime.CompilerServices;

namespace School_BLL.ver3.clsCourseWare
{
    /// <summary>
    /// 课件下载记录
    /// </summary>
    public class SkyCourseWareDownLoadService : SkyBasicV3, IService<SkyCourseWareDownLoad>
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyCourseWareDownLoad objType, ref PaginationPage pPage)
        {
            int iResult = 0;
            //条件分页SQL获得
            this.sSQL = "select {0} from " + objType.GetType().Name + " where 1=1 ";
            this.sSearch = "";

            if (objType.sUserID != "")
            {
                // User and material ids are exact matches, whereas sUpdateBy and sCreateBy are
                // contains matches.
                sSearch += @" and sUserID = '" + SqlText(objType.sUserID) + "' ";
            }
            if (objType.sCWID != "")
            {
                sSearch += @" and sCWID = '" + SqlText(objType.sCWID) + "' ";
            }
            if (objType.sUpdateBy != "")
            {
                sSearch += @" and sUpdateBy like '%" + SqlText(objType.sUpdateBy) + "%'";
            }
            if (objType.sCreateBy != "")
            {
                sSearch += @" and sCreateBy like '%" + SqlText(objType.sCreateBy) + "%'";
            }
            // Ordered by dUpdateDate descending, so the most recently updated rows come first.
            sSearch += @" order by dUpdateDate  desc";
            this.sSQL = this.sSQL + sSearch;

            pPage.sSQL = sSQL;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyCourseWareDownLoad GetEntityByEntity(SkyCourseWareDownLoad entity)
        {
            return (SkyCourseWareDownLoad)(res.GetEntityByEntity(entity));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyCourseWareDownLoad GetEntityByEntitySQL(SkyCourseWareDownLoad entity)
        {
            return (SkyCourseWareDownLoad)(res.GetEntityByEntity(entity));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyCourseWareDownLoad entity)
        {
            return res.AddByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyCourseWareDownLoad entity)
        {
            return res.UpdateByEntity(entity);
        }



        /// <summary>
        /// GetListSum
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetListSum(SkyCourseWare objType, ref PaginationPage pPage)
        {
            int iResult = 0;
            //条件分页SQL获得
            this.sSQL = "select {0} from " + objType.GetType().Name + " where 1=1 ";
            this.sSearch = "";

            // The probe here is a SkyCourseWare rather than a download row, so these filters apply
            // to course-material columns.
            if (objType.sCWID != "")
            {
                sSearch += @" and sCWID = '" + SqlText(objType.sCWID) + "' ";
            }
            if (objType.sCWName != "")
            {
                sSearch += @" and sCWName like '%" + SqlText(objType.sCWName) + "%' ";
            }
            if (objType.sCWTID != "")
            {
                sSearch += @" and sCWTID = '" + SqlText(objType.sCWTID) + "' ";
            }
            if (objType.sCWState != "")
            {
                sSearch += @" and sCWState = '" + SqlText(objType.sCWState) + "' ";
            }
            if (!String.IsNullOrEmpty(objType.sCType))
            {
                // sCType may hold several comma-separated values, which SqlInList rebuilds into
                // the IN list.
                sSearch += @" and sCType in (" + SqlInList(objType.sCType) + ") ";
            }
            // Results are sorted by material name.
            sSearch += @" order by sCWName";
            this.sSQL = this.sSQL + sSearch;

            pPage.sSQL = sSQL;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }

        /// <summary>
        /// 课件统计自己的(个人)--详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetListSumOther(SkyCourseWareDownLoad objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;
            //条件分页SQL获得
            this.sSQL = "select {0} from " + objType.GetType().Name + " where 1=1 ";
            // {0} is the only placeholder and receives the filter clauses. The CASE turns sCWTID
            // '1' and '2' into labels and leaves other values null, and the LEFT JOINs keep a
            // download row even when its material, department or position has no match.
            this.sSQL = @"select s.sCWName as 课件名称,d.sUserName as 姓名 ,m.sSkyDName as 部门,p.sSkyPName as 头衔,d.sSUClassPosition as 职务
                        ,s.iCMaxCount as 最大人数,(CASE sCWTID WHEN '1' THEN '点播课程' WHEN '2' THEN '直播课程' END) as 类型 FROM [SkyCourseWareDownLoad] d
                        LEFT JOIN SkyCourseWare s ON d.sCWID=s.sCWID 
                        LEFT JOIN SkyDepartment m ON d.sSkyDID=m.sSkyDID
                        LEFT join SkyPosition p ON d.sSkyPID=p.sSkyPID where 1=1 {0};";

            if (objType.sUserID!= "")
            {
                sSearch += @" and sUserID = '" + SqlText(objType.sUserID) + "' ";
            }
            if (objType.sCWID != "")
            {
                // The material filter is qualified with s, the alias of the joined SkyCourseWare
                // table.
                sSearch += @" and s.sCWID = '" + SqlText(objType.sCWID) + "' ";
            }

            // sSearch is a format argument, not part of the format string, so braces inside filter
            // values do not disturb string.Format.
            sSQL = string.Format(sSQL, sSearch);

            pPage.sSQL = sSQL;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static string SqlInList(string value)
        {
            // Splits on commas, trims each item and drops blank ones, so "1, ,2" yields two items.
            var items = value.Split(',')
                .Select(s => s.Trim())
                .Where(s => s.Length > 0)
                .Select(s =>
                {
                    // An item already wrapped in single quotes is unwrapped and its doubled quotes
                    // collapsed before re-escaping, so it is not escaped twice: 'a''b' becomes
                    // a'b, then 'a''b' again.
                    if (s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'"))
                    {
                        s = s.Substring(1, s.Length - 2).Replace("''", "'");
                        return "'" + SqlText(s) + "'";
                    }
                    long number;
                    // Whole numbers pass unquoted in invariant form, so "007" becomes 7 and "-5"
                    // stays -5; values outside the long range fall through to quoting.
                    if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                    {
                        return number.ToString(CultureInfo.InvariantCulture);
                    }
                    // Anything else is quoted and escaped, so the input "1, 'a''b', x" joins to
                    // 1,'a''b','x'.
                    return "'" + SqlText(s) + "'";
                });
            return string.Join(",", items);
        }
    }
}
