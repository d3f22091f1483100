/*
 * Loads one certificate record by ID, and saves a certificate either as a new row or as an update
 * of the row with that ID, logging each successful save. Single quotes in IDs are doubled before
 * they are placed in the SQL text.
 */
using System;
using System.Data;
using School_DAL;
using School_Entity;

namespace School_BLL.clsCertificate
{
    public class WebCertificate : SkyTools
    {
        public string sTableName = "S_SkyCertificate";
        public string sSQL = string.Empty;

        public S_SkyCertificate BasicGetCertificateByID(String sID)
        {
            // This assigns the shared sSQL field, so the last query text stays on the instance.
            // When no row matches, default(S_SkyCertificate) is returned.
            sSQL = "select * From " + sTableName + " where iID = '" + SqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyCertificate Certificate = default(S_SkyCertificate);
            if (dt.Rows.Count > 0)
            {
                Certificate = (S_SkyCertificate)SkyReflectionUpdate(dt.Rows[0], Certificate);
            }
            return Certificate;
        }
        public string BasicUpdateCertificateByID(S_SkyCertificate sGet, String sUserID)
        {
            string sMessage = string.Empty;
            Boolean bOK = false;
            string sSQL;
            // A null or empty iID means a new record. In that case WHERE 0=1 selects no row, only
            // the column layout, and true is passed to SkyDataUpDate. Otherwise the existing row
            // is selected by iID. The local sSQL hides the field, so the field stays unchanged
            // here.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = "SELECT * FROM " + sTableName + " WHERE 0=1";
                bOK = SkyDataUpDate(sSQL, sGet, true);
                if (bOK)
                {
                    sMessage = "儲存成功";
                    this.SkyWriteLog(School_Entity.SkyWriteLog_FuncID.證照紀錄維護, SkyWriteLog_OprType.Create, "Success", "", sUserID);
                }
                else
                {
                    sMessage = "儲存失敗";
                }
            }
            else
            {
                sSQL = "SELECT * FROM " + sTableName + " WHERE iID='" + SqlText(sGet.iID) + "'";
                bOK = SkyDataUpDate(sSQL, sGet, false);
                if (bOK)
                {
                    sMessage = "更新成功";
                    this.SkyWriteLog(School_Entity.SkyWriteLog_FuncID.證照紀錄維護, SkyWriteLog_OprType.Edit, "Success", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sMessage = "更新失敗";
                }
            }
            return sMessage;
        }

        ~WebCertificate()
        {
        }

        private static string SqlText(string sValue)
        {
            // Doubles single quotes so the value stays inside its quoted literal, for example a'b
            // becomes a''b. A null value is returned as it is.
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

    }
}
