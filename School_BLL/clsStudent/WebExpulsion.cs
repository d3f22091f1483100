/*
 * Loads one expulsion row by its numeric ID, and saves a record as an insert when it has no ID or
 * as an update keyed on its ID. Save returns a message for the user and, on success, writes a log
 * entry through the inherited SkyTools helpers. Both paths pass the ID through TryFormatID before
 * it is joined into SQL text.
 */
namespace School_BLL.clsStudent
{
    using School_Entity;
    using System.Data;
    using System.Globalization;

    /// <summary>
    ///  (只有取與增加才繼承)
    /// </summary>
    public class WebExpulsion : SkyTools
    {
        public string sTableName;
        public string sSQL;

        public WebExpulsion()
        {
            this.sTableName = "S_SkyExpulsion";
            this.sSQL = string.Empty;
        }

        ~WebExpulsion()
        {
        }

        public S_SkyExpulsion BasicGetExpulsionByID(string sID)
        {
            S_SkyExpulsion expulsion = default(S_SkyExpulsion);
            string sIDValue;
            // A null or non-integer ID, such as "12a", returns the default value without running
            // any query.
            if (!TryFormatID(sID, out sIDValue))
            {
                return expulsion;
            }
            this.sSQL = "SELECT * FROM " + this.sTableName + " WHERE iID = " + sIDValue;
            DataTable oDt = base.SkyDataCreateDT(this.sSQL);
            if (oDt.Rows.Count > 0)
            {
                // Only the first matching row is mapped onto the record; any further rows are
                // ignored.
                expulsion = (S_SkyExpulsion) base.SkyReflectionUpdate(oDt.Rows[0], expulsion);
            }
            return expulsion;
        }

        public string BasicUpdateExpulsionByID(S_SkyExpulsion sGet, string sUserID)
        {
            string sMessage = string.Empty;
            bool bReturn = false;
            string sWhere;
            // Both a null and an empty ID take the insert path.
            if (sGet.iID == "" || sGet.iID == null) // 若沒有ID表示要做"自動產生"的新增動作
            {
                sWhere = "insert into " + sTableName + " select *";
                bReturn = base.SkyDataUpDate(sWhere, sGet, true);
                if (bReturn)
                {
                    sMessage = "新增成功！";
                    base.SkyWriteLog(SkyWriteLog_FuncID.System, SkyWriteLog_OprType.Add,
                        "做了新增動作.", "", sUserID);
                }
                else
                {
                    sMessage = "新增失敗！";
                }
            }
            else // 若收到了ID表示要做"更新"的動作
            {
                string sIDValue;
                // If the ID does not parse, no update runs and bReturn stays false, so the failure
                // message is returned.
                if (TryFormatID(sGet.iID, out sIDValue))
                {
                    sWhere = "update " + sTableName + " set * where iID = " + sIDValue;
                    bReturn = base.SkyDataUpDate(sWhere, sGet, false);
                }
                if (bReturn)
                {
                    sMessage = "更新成功！";
                    base.SkyWriteLog(SkyWriteLog_FuncID.System, SkyWriteLog_OprType.Edit,
                        "做了更新動作.", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sMessage = "新增失敗！";
                }
            }
            return sMessage;
        }

        /// <summary>
        /// Parses with invariant culture and re-renders the number, so " 042" becomes "42" and "-7"
        /// stays "-7". Null, out-of-range or non-numeric input returns false with a null value.
        /// </summary>
        private static bool TryFormatID(string sID, out string sValue)
        {
            long lID;
            if (sID != null && long.TryParse(sID, NumberStyles.Integer, CultureInfo.InvariantCulture, out lID))
            {
                sValue = lID.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            sValue = null;
            return false;
        }

    }
} // END
