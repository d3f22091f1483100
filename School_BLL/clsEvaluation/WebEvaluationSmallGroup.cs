/*
 * Reads and saves rows of the S_SkyEvaluationSmallGroup table through the SkyTools base helpers.
 * Each lookup builds a SQL string, stores it in sSQL, runs it with SkyDataCreateDT and, for single
 * records, copies the first row onto a new entity with SkyReflectionUpdate. The save method picks
 * insert or update from whether iID is empty. Before an insert it calls the sSkySID lookup to
 * refuse a duplicate. Success or failure is reported as a message string, and each successful save
 * is logged.
 */
using System.Linq;
using System.Data;
using School_Entity;

namespace School_BLL.clsEvaluation
{
    public class WebEvaluationSmallGroup : SkyTools
    {
        //------------------------------------------------小小群組--开始------------------------------------------------//
        public string sTableName;
        /// <summary>
        /// Holds the text of the most recent query; every lookup overwrites it.
        /// </summary>
        public string sSQL;
        public WebEvaluationSmallGroup()
        {
            sTableName = "S_SkyEvaluationSmallGroup";
            sSQL = string.Empty;
        }

        ~WebEvaluationSmallGroup()
        {
        }

        public S_SkyEvaluationSmallGroup BasicGetEvaluationSmallGroupByID(string sID)
        {
            // Doubling single quotes keeps the ID inside the SQL literal, and a null ID is treated
            // as an empty string.
            sSQL = "select * from " + sTableName + " where iID = '" + (sID ?? "").Replace("'", "''") + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            S_SkyEvaluationSmallGroup _msg = new S_SkyEvaluationSmallGroup();
            // With no matching row the freshly constructed entity is returned, not null, so
            // callers test its fields instead.
            if (dt.Rows.Count > 0)
            {
                _msg = (S_SkyEvaluationSmallGroup)SkyReflectionUpdate(dt.Rows[0], _msg);
            }
            return _msg;
        }

        public S_SkyEvaluationSmallGroup BasicGetEvaluationSmallGroupBySkySID(string sID)
        {
            // Rows whose status is 'Del' are left out, so a deleted record does not block a new
            // one with the same sSkySID.
            sSQL = "select * from " + sTableName + " where sSkySID = '" + (sID ?? "").Replace("'", "''") + "' and sStatus<> 'Del'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            S_SkyEvaluationSmallGroup _msg = new S_SkyEvaluationSmallGroup();
            if (dt.Rows.Count > 0)
            {
                _msg = (S_SkyEvaluationSmallGroup)SkyReflectionUpdate(dt.Rows[0], _msg);
            }
            return _msg;
        }

        public DataTable BasicGetEvaluationSmallGroupAll()
        {
            sSQL = "select * from " + sTableName;
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        public DataTable BasicGetEvaluationSmallGroupAll(string SkyGID)
        {
            sSQL = "select * from " + sTableName + " where SkyGID = '" + (SkyGID ?? "").Replace("'", "''") + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        public string BasicUpdateEvaluationSmallGroupByID(S_SkyEvaluationSmallGroup sGet, string sUserID)
        {
            string msg = string.Empty;
            bool bRes = false;
            string strSql;
            // An empty or null iID marks a new record; any other value updates the row with that
            // ID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                S_SkyEvaluationSmallGroup o = this.BasicGetEvaluationSmallGroupBySkySID(sGet.sSkySID);
                // A non-null iID on the looked-up entity means an undeleted row with this sSkySID
                // already exists, so the insert is refused.
                if (o.iID != null)
                {
                    return "该学号课程已经存在，请修改对应课程！学号：" + sGet.sSkySID + "不能重复";
                }
                // The 1=2 condition returns no rows, so this query supplies only the table's
                // columns; inserts pass true to SkyDataUpDate.
                strSql = "select * from " + sTableName + " where 1=2 ";
                bRes = this.SkyDataUpDate(strSql, sGet, true);
                if (bRes)
                {
                    msg = "保存成功！";
                    SkyWriteLog(SkyWriteLog_FuncID.Web底层系统管理, SkyWriteLog_OprType.Add, "Web小小群组", "", sUserID);
                }
                else
                {
                    msg = "保存失败！";
                }
            }
            else
            {
                // iID is non-empty on this branch, so Replace is not called on null.
                strSql = "select * from " + sTableName + " where iID = '" + sGet.iID.Replace("'", "''") + "'";
                bRes = this.SkyDataUpDate(strSql, sGet, false);
                if (bRes)
                {
                    msg = "更新成功";
                    // Unlike the add log, which has no record ID, the update log includes the iID
                    // that was changed.
                    SkyWriteLog(SkyWriteLog_FuncID.Web底层系统管理, SkyWriteLog_OprType.Update, "Web小小群组", "", sGet.iID, "", sUserID);
                }
                else
                {
                    msg = "更新失败";
                }
            }
            return msg;
        }





        //------------------------------------------------小小群組--結束------------------------------------------------//
    }
}
