/*
 * Reads and saves rows of the skyexamplan table using helpers inherited from SkyTools. The getter
 * selects by numeric iID and returns the first row as mapped by SkyReflectionUpdate. The save
 * method picks insert or update from the entity's iID and logs the result.
 */
using System.Linq;
using System.Data;
using School_Entity;
using School_Tools;

namespace School_BLL.clsExamPlan
{
    public class WebExamPlan : SkyTools
    {
        public string sTableName = "skyexamplan";
        public string sSQL = string.Empty;

        public S_SkyExamPlan BasicGetExamPlanByID(string sID)
        {
            // SqlNumber turns a non-numeric or out-of-range sID into 0, so such input queries iID
            // = 0 and does not alter the SQL text.
            sSQL = "select * from " + sTableName + " where iID = " + SqlNumber(sID);
            DataTable dtTemp = SkyDataCreateDT(sSQL);
            S_SkyExamPlan sReturn = new S_SkyExamPlan();

            // If no row matches, the empty S_SkyExamPlan is returned, never null.
            if (dtTemp.Rows.Count > 0)
            {
                sReturn = (S_SkyExamPlan)SkyReflectionUpdate(dtTemp.Rows[0], sReturn);
            }
            return sReturn;
        }

        public string BasicUpdateExamPlanByID(S_SkyExamPlan sGet, string sUserID)
        {
            string sReturn = string.Empty;
            bool isPass = false;
            string sSQLUpdateExamPlan;

            // Both null and "" count as a new plan. SkyDataUpDate gets true on this insert path
            // and false on the update path, whose WHERE clause carries the parsed iID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQLUpdateExamPlan = "insert into " + sTableName + " set ";
                isPass = SkyDataUpDate(sSQLUpdateExamPlan, sGet, true);

                if (isPass)
                {
                    sReturn = "操作成功!";
                    SkyWriteLog(SkyWriteLog_FuncID.ExamPlan, SkyWriteLog_OprType.Add, "添加考试", "", sUserID);
                }
                else
                {
                    sReturn = "操作失败,请重试!";
                }
            }
            else
            {
                sSQLUpdateExamPlan = "update " + sTableName + " where iID = " + SqlNumber(sGet.iID);
                isPass = SkyDataUpDate(sSQLUpdateExamPlan, sGet, false);
                if (isPass)
                {
                    sReturn = "操作成功!";
                    // The modify log also passes the plan's iID, which the add log omits.
                    SkyWriteLog(SkyWriteLog_FuncID.ExamPlan, SkyWriteLog_OprType.Modify, "修改考试", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReturn = "操作失败,请重试!";
                }
            }
            return sReturn;
        }

        ~WebExamPlan()
        {
        }

        /// <summary>
        /// Returns the parsed value's plain digits, so " 7" gives 7 and "+5" gives 5; anything
        /// unparsable gives 0.
        /// </summary>
        private static string SqlNumber(string sValue)
        {
            long lValue;
            return long.TryParse(sValue, out lValue) ? lValue.ToString() : "0";
        }
    }
}
