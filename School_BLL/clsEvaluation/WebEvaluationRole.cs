/*
 * Saves and reads an ordered list of items for each pair of role and kcsType in the table named by
 * sTableName, which defaults to t_evaluation_role. Saving first deletes every row for the pair and
 * then inserts one row per array element, numbering [order] from 1. Reading returns every row for
 * the pair as a DataTable. Both methods build their SQL in the shared public sSQL field, pass each
 * value through a private helper that doubles single quotes, and run the text through inherited
 * SkyTools methods.
 */
using System;
using System.Linq;
using School_Tools;
using School_Entity;
using System.Data;
//===================================================
namespace School_BLL.clsEvaluation
{
    public class WebEvaluationRole : SkyTools
    {
        #region　测评角色


        public string sTableName;
        public string sSQL;
        /// <summary>
        /// 【保存】测评角色参数
        /// </summary>
        /// <param name="RoleID"></param>
        /// <param name="CourseSType"></param>
        /// <param name="sZ"></param>
        /// <returns></returns>
        public string BasicSetEvaluationRole(string RoleID, string CourseSType, string[] sZ)
        {
            string sResult = "";
            // An empty array returns the prompt and leaves the table untouched. A null array
            // throws here.
            if (sZ.Length <= 0)
            {
                sResult = "请选择";
                return sResult;
            }
            // Deleting first makes a save replace the whole set for the pair. Duplicate entries in
            // sZ each get their own row.
            sSQL = @"delete from  " + sTableName +
            "  where role_ID='{0}' and kcsType = '{1}'";
            sSQL = string.Format(sSQL, SkySqlText(RoleID), SkySqlText(CourseSType));
            //执行删除动作
            SkyDataSQLOpr(sSQL);
            string sSQL_insert = "INSERT INTO " + sTableName +
            "(role_ID,kcsType,s_ID,[order]) values (" +
            "'{0}','{1}','{2}','{3}') ";

            //循环写入
            for (int i = 0; i < sZ.Length; i++)
            {
                // The position in sZ becomes [order]. For example, sZ = {"a","b"} inserts "a" with
                // order 1 and "b" with order 2.
                sSQL = string.Format(sSQL_insert, SkySqlText(RoleID), SkySqlText(CourseSType), SkySqlText(sZ[i]), (i + 1).ToString());
                SkyDataSQLOpr(sSQL);
            }

            sResult = "ok";
            return sResult;
        }

        ~WebEvaluationRole()
        {
        }


        /// <summary>
        /// 【获取】权限
        /// </summary>
        /// <param name="RoleID"></param>
        /// <param name="CourseSType"></param>
        /// <returns></returns>
        public DataTable BasicGetEvaluationRole(string RoleID, string CourseSType)
        {
            sSQL = "select * from " + sTableName + "  where role_ID='{0}' and kcsType = '{1}'";
            sSQL = string.Format(sSQL, SkySqlText(RoleID), SkySqlText(CourseSType));
            DataTable dt1 = SkyDataCreateDT(sSQL);
            return dt1;
        }

        #endregion

        public WebEvaluationRole()
        {
            sTableName = "t_evaluation_role";
            sSQL = string.Empty;
        }

        /// <summary>
        /// A null value becomes an empty string, and O'Neil becomes O''Neil, so the value stays
        /// inside its quoted SQL literal.
        /// </summary>
        private static string SkySqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
    }
}
