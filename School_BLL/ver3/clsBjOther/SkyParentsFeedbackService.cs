/*
 * Serves parent feedback records. GetList builds a paged query filtered by feedback fields and by
 * creation or update day, GetParentsFeedbackByClassIDExcel returns one class's feedback as a
 * DataTable, and the remaining methods hand entities to DbTools. Values are embedded as quoted
 * literals after SqlText escaping, and sSQL is overwritten by each query built.
 */
using System;
using System.Linq;
using School_DAL;
using School_Entity;
using School_BLL.ver3;
using School_Entity.Model;
using School_Tools;
using System.Data;

namespace School_BLL.ver3.clsBjOther
{
    public class SkyParentsFeedbackService : IService<SkyParentsFeedback>
    {
        public DbTools res;
        public string sSQL;
        public string sSearch;
        /// <summary>
        /// sPFStudentState is the sState of the first row with the same sPFName and sPFUser whose
        /// sPFState is '1', or NULL when no such row exists. Each text filter is added only when
        /// its value is not the empty string, and rows come oldest dCreateDate first.
        /// </summary>
        public int GetList(SkyParentsFeedback objType, ref PaginationPage pPage)
        {
            int iState = 0;
            sSQL = @"select m.*,(select top 1 sState from dbo.SkyParentsFeedback where sPFName = m.sPFName and sPFUser = m.sPFUser and sPFState = '1') "
                 + @"as sPFStudentState from dbo."+objType.GetType().Name+" m ";

            // The always-true condition lets every following filter begin with ' and'.
            sSQL += @" where 1 = 1 ";
            sSearch = "";

            if (objType.sPFName != "")
            {
                sSearch += @" and m.sPFName = '" + SqlText(objType.sPFName) + @"' ";
            }

            if (objType.sPFUser != "")
            {
                sSearch += @" and m.sPFUser = '" + SqlText(objType.sPFUser) + @"' ";
            }

            if (objType.sUserID != "")
            {
                sSearch += @" and m.sUserID = '" + SqlText(objType.sUserID) + @"' ";
            }

            if (objType.sPFYesInfo != "")
            {
                sSearch += @" and m.sPFYesInfo = '" + SqlText(objType.sPFYesInfo) + @"' ";
            }

            if (objType.sPFState != "")
            {
                sSearch += @" and m.sPFState = '" + SqlText(objType.sPFState) + @"'";
            }

            // The day comparison uses SQL Server CONVERT style 120 or MySQL DATE_FORMAT according
            // to DbTools.DbType; any setting other than "MSSQL" gets the MySQL form.
            if (School_Tools.DbTools.DbType == "MSSQL")
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += @" and CONVERT(Varchar(10), m.dCreateDate, 120) "
                                + @" =  CONVERT(Varchar(10),'" + SqlText(objType.dCreateDate) + @"', 120) ";
                }
                if (!string.IsNullOrEmpty(objType.dUpdateDate))
                {
                    sSearch += @" and CONVERT(Varchar(10), m.dUpdateDate, 120) "
                                + @" =  CONVERT(Varchar(10),'" + SqlText(objType.dUpdateDate) + @"', 120) ";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += @" and DATE_FORMAT(m.dCreateDate, '%Y-%m-%d') "
                             + @" = DATE_FORMAT('" + SqlText(objType.dCreateDate) + @"', '%Y-%m-%d') ";
                }
                if (!string.IsNullOrEmpty(objType.dUpdateDate))
                {
                    sSearch += @" and DATE_FORMAT(m.dUpdateDate, '%Y-%m-%d') "
                            + @" = DATE_FORMAT('" + SqlText(objType.dUpdateDate) + @"', '%Y-%m-%d') ";
                }
            }

            sSearch += @" order by m.dCreateDate asc ";

            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iState = res.PaginationPage(sSQL, ref pPage);

            return iState;
        }

        //取得单个实体
        public SkyParentsFeedback GetEntityByEntity(SkyParentsFeedback entity)
        {
            return (SkyParentsFeedback)res.GetEntityByEntity(entity);
        }

        public SkyParentsFeedback GetEntityByEntitySQL(SkyParentsFeedback entity)
        {
            // Builds no SQL of its own and behaves exactly like GetEntityByEntity.
            return (SkyParentsFeedback)res.GetEntityByEntity(entity);
        }

        //增加实体
        public int AddByEntity(SkyParentsFeedback entity)
        {
            return res.AddByEntity(entity);
        }

        //更新实体
        public int UpdateByEntity(SkyParentsFeedback entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// 按班级代码查询家长反馈信息
        /// </summary>
        public DataTable GetParentsFeedbackByClassIDExcel(string sClassID)
        {
            // Keeps rows with sState '1' whose sPFName is the user name of any S_SkyUser in the
            // given class; when the class has no users, no rows match.
            DataTable dt = new DataTable();
            sSQL = @"select * from dbo.SkyParentsFeedback where sState='1' ";

            //组装班级查询
            sSQL += @" and sPFName in (select sUserName from dbo.S_SkyUser where sClassID = '" + SqlText(sClassID) + @"') ";

            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Each service instance owns its own DbTools and starts with empty query strings.
        /// </summary>
        public SkyParentsFeedbackService()
        {
            res = new DbTools();
            sSQL = "";
            sSearch = "";
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its literal, e.g. a'b becomes a''b; null
        /// is passed through.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
