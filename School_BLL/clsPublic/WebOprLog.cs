/*
 * Writes operation-log records to the S_SkyOprLog table through the inherited SkyTools data
 * helpers. SkyWriteLog turns a function enum, an operation enum, a title, details, a key, SQL text
 * and a user ID into a SkyOprLog, stamps it with the current time and the request's client
 * address, and saves it through BasicUpdateOprLogByID. That method chooses a new-record or edit
 * path by whether iID is empty.
 */
using School_Entity;
using School_Tools;
using System;
using System.Web;
using System.Data;


namespace School_BLL.clsPublic
{
    /// <summary>
    /// 写入操作日志
    /// </summary>
    public class WebOprLog : SkyTools
    {
        public string sTableName;
        public string sSQL;

        private static string SafeSqlNumber(string sValue)
        {
            long lValue;
            return long.TryParse(sValue, out lValue) ? lValue.ToString() : "NULL";
        }

        public SkyOprLog BasicGetOprLogByID(string sID)
        {
            // A non-numeric or out-of-range ID becomes NULL here, so no row matches and an
            // unfilled SkyOprLog is returned.
            this.sSQL = "select * from " + this.sTableName + " Where iID=" + SafeSqlNumber(sID);
            DataTable dt_get = base.SkyDataCreateDT(this.sSQL);
            SkyOprLog objGet = new SkyOprLog();
            if (dt_get.Rows.Count > 0)
            {
                objGet = (SkyOprLog)SkyReflectionUpdate(dt_get.Rows[0], objGet);
            }

            return objGet;
        }

        public string BasicUpdateOprLogByID(SkyOprLog sGet)
        {
            string sResult = string.Empty;
            bool bResult = false;
            string sSQL = "";
            // Status strings start with 1 on success and 0 on failure; this path passes true with
            // an iID=-99999 query, the other passes false with the parsed iID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = "select * from " + sTableName + " where iID=-99999";
                bResult = base.SkyDataUpDate(sSQL, sGet, true);
                if (bResult)
                {
                    sResult = "1|SUCCESS";
                }
                else
                {
                    sResult = "0|Failed!!!";
                }
            }
            else
            {
                sSQL = "select * from " + sTableName + " where iID=" + SafeSqlNumber(sGet.iID);
                bResult = base.SkyDataUpDate(sSQL, sGet, false);
                if (bResult)
                {
                    sResult = "1|SUCCESS";
                }
                else
                {
                    sResult = "0|Failed!!!";
                }
            }
            return sResult;
        }


        public void SkyWriteLog(SkyWriteLog_FuncID FunC, SkyWriteLog_OprType OprType, string sTitle, string sInfo, string sKeyID, string sSQL, string sUserID)
        {
            SkyOprLog objLog = new SkyOprLog();
            // Enum values are stored by their names, not their numbers.
            objLog.sLFID = FunC.ToString();
            objLog.sLType = OprType.ToString(); 
            objLog.sLName = sTitle;
            objLog.sLInfo = sInfo;
            objLog.sLKeyID = sKeyID;
            objLog.sLSQL = sSQL;
            // DateTime.Now.ToString() gives local time in the current culture's format, so the
            // stored text depends on server settings.
            objLog.dCreateDate = DateTime.Now.ToString();
            // Needs an active ASP.NET request, since HttpContext.Current is null outside one.
            objLog.sIP = HttpContext.Current.Request.UserHostAddress;
            objLog.sUserID = sUserID;
            // The status string is dropped, so callers get no indication of whether the save
            // worked.
            this.BasicUpdateOprLogByID(objLog);
        }

        public void SkyWriteLog(SkyWriteLog_FuncID FunC, SkyWriteLog_OprType OprType, string sTitle, string sInfo, string sUserID)
        {
            // Passes empty strings for the key and SQL text.
            this.SkyWriteLog(FunC, OprType, sTitle, sInfo, "", "", sUserID);
        }

        ~WebOprLog()
        {
        }

        public WebOprLog()
        {
            this.sTableName = "S_SkyOprLog";
            this.sSQL = string.Empty;
        }
    }
}
