/*
 * Backs the online registration password log and student registration. GetList builds a paged,
 * filtered query over the log table, GetBigNumber and CheckUserID run scalar queries, and the
 * entity methods hand records to DbTools. Date filters use SQL Server or MySQL syntax depending on
 * the static DbTools.DbType. Each query-building method overwrites the shared sSQL field.
 */
using System;
using System.Linq;
using School_DAL;
using School_Entity;
using School_BLL.ver3;
using School_Entity.Model;
using School_Tools;

namespace School_BLL.ver3.clsBjOther
{
    public class SkyOnlineRegPwdLogService : IService<SkyOnlineRegPwdLog>
    {
        public DbTools res;
        public string sSQL;
        public string sSearch;
        /// <summary>
        /// Each row gets two computed columns. IsOpenAndClosed is the first sMPVariableValue stored
        /// under the 'IsOpenAndClosed' variable. MaxNumGUID is the largest sORGUID read as an
        /// integer among rows sharing the same sORTitle, iOSPrice and iOPrice. Results come newest
        /// dUpdateDate first.
        /// </summary>
        public int GetList(SkyOnlineRegPwdLog objType, ref PaginationPage pPage)
        {
            int iState = 0;
            sSQL = @"select m.*, "
                 + @" (select top 1 sMPVariableValue  "
                 + @" from SkyMasterOnlineRegPwd where sMPVariable = 'IsOpenAndClosed') as IsOpenAndClosed, "
                 + @"(select MAX(convert(int,sORGUID)) as MaxGUID from dbo."+objType.GetType().Name+" where sORTitle = m.sORTitle and iOSPrice = m.iOSPrice and iOPrice = m.iOPrice) as MaxNumGUID "
                 + @" from dbo." + objType.GetType().Name +" m where 1=1 ";
            sSearch = "";

            // Only an empty string skips the title filter; a null title passes this check, and
            // SqlText(null) adds nothing, which produces sORTitle = ''.
            if (objType.sORTitle != "")
            {
                sSearch += @" and sORTitle = '"+ SqlText(objType.sORTitle) + @"' ";
            }

            if (School_Tools.DbTools.DbType == "MSSQL")
            {
                // Style 120 renders the column as yyyy-mm-dd, while the string argument is just
                // cut to its first 10 characters, so the filter value must begin in that form to
                // match.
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
                // Any DbType other than MSSQL gets MySQL DATE_FORMAT, comparing only the day part
                // of both sides.
                if (!string.IsNullOrEmpty(objType.dCreateDate)) {
                    sSearch += @" and DATE_FORMAT(m.dCreateDate, '%Y-%m-%d') "
                             + @" = DATE_FORMAT('" + SqlText(objType.dCreateDate) + @"', '%Y-%m-%d') ";
                }
                if (!string.IsNullOrEmpty(objType.dUpdateDate))
                {
                    sSearch += @" and DATE_FORMAT(m.dUpdateDate, '%Y-%m-%d') "
                            + @" = DATE_FORMAT('" + SqlText(objType.dUpdateDate) + @"', '%Y-%m-%d') ";
                }
            } 

            sSearch += @" order by m.dUpdateDate desc ";

            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iState = res.PaginationPage(sSQL, ref pPage);

            return iState;
        }

        //取得单个实体
        public SkyOnlineRegPwdLog GetEntityByEntity(SkyOnlineRegPwdLog entity)
        {
            return (SkyOnlineRegPwdLog)res.GetEntityByEntity(entity);
        }

        public SkyOnlineRegPwdLog GetEntityByEntitySQL(SkyOnlineRegPwdLog entity)
        {
            sSQL = @" select * from dbo." + entity.GetType().Name + @"  "
                 + @" where sORGUID = '" + SqlText(entity.sORGUID) + @"' ";

            return (SkyOnlineRegPwdLog)res.GetEntityByEntity(entity,sSQL);
        }

        //增加实体
        public int AddByEntity(SkyOnlineRegPwdLog entity)
        {
            return res.AddByEntity(entity);
        }

        public int AddByEntity(SkyStudentReg entity)
        {
            return res.AddByEntity(entity);
        }

        //更新实体
        public int UpdateByEntity(SkyOnlineRegPwdLog entity)
        {
            return res.UpdateByEntity(entity);
        }

        //取报名编号
        public int GetBigNumber()
        {
            // Returns one more than the highest sRegUserID read as an integer, e.g. 41 gives 42;
            // when MAX yields no value, the empty check fails and the result stays 1.
            int iBigNumber = 1;
            object sBigNumber = new object();
            sSQL = @"select MAX(convert(int,sRegUserID)) from SkyStudentReg";
            res.ExecuteSQL(sSQL,ref sBigNumber);
            if (res.UsToolsIsDBNull(sBigNumber) != "")
            {
                iBigNumber = Convert.ToInt32(res.UsToolsIsDBNull(sBigNumber));
                iBigNumber++;
            }
            return iBigNumber;
        }

        //检查用户名在用户主表中是否有存在
        public int CheckUserID(string sUserID)
        {
            // Counts S_SkyUser rows whose sUserID or sUsername equals the input, so 0 means
            // neither field is taken; a row matching on both fields counts once.
            int iCount = 0;
            object objCount = new object();

            sSQL = @"select count(sUserID) AS itCount from dbo.S_SkyUser where sUserID='"+SqlText(sUserID)+"' or sUsername='"+SqlText(sUserID)+"' ";

            res.ExecuteSQL(sSQL,ref objCount);
            iCount = Convert.ToInt32(res.UsToolsIsDBNull(objCount));

            return iCount;
        }

        public SkyOnlineRegPwdLogService()
        {
            res = new DbTools();
            sSQL = "";
            sSearch = "";
        }

        /// <summary>
        /// Same quote doubling as the other services: a'b becomes a''b, and null stays null.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
