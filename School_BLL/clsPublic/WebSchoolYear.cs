/*
 * Reads and writes school-year rows in the S_SkySchoolYear table through helpers inherited from
 * SkyTools. It offers three operations: a lookup by ID, an insert-or-update chosen by whether the
 * entity's iID is empty, and a listing of all years with the newest first.
 */
using System.Linq;
using School_DAL;
using School_Entity;
using School_Tools;
using System.Data;

namespace School_BLL.clsPublic
{
    public class WebSchoolYear : SkyTools
    {
        public string sTableName;
        public string sSQL;

        public WebSchoolYear()
        {
            sTableName = "S_SkySchoolYear";
            sSQL = string.Empty;
        }

        #region 新

        #region 以学年端的ID获取学年
        public S_SkySchoolYear BasicGetSchoolYearByID(string sID)
        {
            long lID;
            // The ID is parsed to long before it goes into the SQL, so only a number reaches the
            // query; a string such as "abc" returns an empty entity without querying.
            if (!long.TryParse(sID, out lID))
            {
                return new S_SkySchoolYear();
            }
            sSQL = @"select * from " + sTableName + @" where sID=" + lID;
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkySchoolYear SGetS = new S_SkySchoolYear();
            // With no matching row, the freshly constructed empty entity is returned, the same as
            // for an unparsable ID.
            if (dt.Rows.Count > 0)
            {
                SGetS = (S_SkySchoolYear)SkyReflectionUpdate(dt.Rows[0], SGetS);

            }

            return SGetS;

        }
        #endregion

        #region 更新或执行

        public string BasicUpdateSchoolYearByID(S_SkySchoolYear sGet, string sUserID)
        {
            string sReturnMes = string.Empty;
            bool bIsSuccess = false;
            // This local hides the sSQL field, so the field keeps whatever the last lookup or
            // listing stored.
            string sSQL;
            //当ID为空的时候增加值
            if (sGet.iID == "" || sGet.iID == null)
            {
                // The always-false condition 1<>1 selects no rows and yields only the table's
                // column layout for the add path.
                sSQL = @"select * from " + sTableName + @" where 1<>1";
                bIsSuccess = SkyDataUpDate(sSQL, sGet, true);
                if (bIsSuccess)
                {
                    sReturnMes = "添加数据成功!";
                    this.SkyWriteLog(SkyWriteLog_FuncID.None, SkyWriteLog_OprType.None, "", "", sUserID);
                }
                else
                {
                    sReturnMes = "添加数据失败!";
                }

            }
            //否则执行下面指令
            else
            {
                long lID;
                // A non-empty iID that is not numeric, e.g. "12a", returns the failure message
                // without touching the table or the log.
                if (!long.TryParse(sGet.iID, out lID))
                {
                    return "修改数据失败!";
                }
                sSQL = @"select * from " + sTableName + @" where sID=" + lID;
                bIsSuccess = SkyDataUpDate(sSQL, sGet, false);
                if (bIsSuccess)
                {
                    sReturnMes = "修改数据成功!";
                    this.SkyWriteLog(SkyWriteLog_FuncID.None, SkyWriteLog_OprType.Change, "", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReturnMes = "修改数据失败!";
                }
            }
            //返回内容
            return sReturnMes;
        }


        #endregion

        #region 获取学年范局
        public DataTable BasicGetYearAll()
        {
            // Only these four columns come back, ordered by sYear descending so the latest year is
            // first.
            sSQL = @"select " +
                    " [sID],[sYear] ,[sBeginDate],[sEndDate]" +
                "from " + sTableName + " order by sYear desc";
            return SkyDataCreateDT(sSQL);
        }
        #endregion

        #endregion
    }
}
