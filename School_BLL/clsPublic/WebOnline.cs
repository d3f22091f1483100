/*
 * Tracks online users in the skyonline table using SkyTools helpers. Saving first runs the session
 * delete, which also clears day-old rows. It then looks the user up by sUserID and reuses that
 * row's iID to choose between insert and update. BasicGetOnlineNumber counts distinct users among
 * the remaining rows.
 */
using System;
using System.Data;

using School_Entity;
using School_Tools;

namespace School_BLL.clsPublic
{
    public class WebOnline : SkyTools
    {
        public string sTableName = "skyonline";
        public string sSQL = string.Empty;

        public S_SkyOnline BasicGetOnlineByID(string sID)
        {
            sSQL = "select * from " + sTableName + " where iID = " + SqlNumber(sID);
            DataTable dtTemp = SkyDataCreateDT(sSQL);
            S_SkyOnline sReturn = new S_SkyOnline();

            if (dtTemp.Rows.Count > 0)
            {
                sReturn = (S_SkyOnline)SkyReflectionUpdate(dtTemp.Rows[0], sReturn);
            }
            return sReturn;
        }

        public S_SkyOnline BasicGetOnlineByUserID(string sUserID)
        {
            // There is no ORDER BY, so when a user has several rows, the row used is whichever the
            // database lists first.
            sSQL = "select * from " + sTableName + " where sUserID = '" + SqlText(sUserID) + "'";
            DataTable dtTemp = SkyDataCreateDT(sSQL);
            S_SkyOnline sReturn = new S_SkyOnline();

            if (dtTemp.Rows.Count > 0)
            {
                sReturn = (S_SkyOnline)SkyReflectionUpdate(dtTemp.Rows[0], sReturn);
            }
            return sReturn;
        }
        
        public string BasicUpdateOnlineByID(S_SkyOnline sGet, string sUserID)
        {
            string sReturn = string.Empty;
            bool isPass = false;
            // The delete must run before the lookup. With user u1 holding iID 5 under session A, a
            // call with session B updates row 5. A call with session A deletes row 5 and inserts a
            // new one.
            BasicDeleteOnlineBySessionID(sGet.sSessionID);

            string sSQLUpdateOnline;
            S_SkyOnline sTempOnline = new S_SkyOnline();
            // The lookup uses sGet.sUserID, not the sUserID parameter, which only feeds the log.
            // Any iID the caller set on sGet is replaced here.
            sTempOnline = BasicGetOnlineByUserID(sGet.sUserID);
            sGet.iID = sTempOnline.iID;

            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQLUpdateOnline = "insert into " + sTableName + " set ";
                isPass = SkyDataUpDate(sSQLUpdateOnline, sGet, true);

                if (isPass)
                {
                    sReturn = "操作成功!";
                    SkyWriteLog(SkyWriteLog_FuncID.Other, SkyWriteLog_OprType.Add, "用户上线", "", sUserID);
                }
                else
                {
                    sReturn = "操作失败,请重试!";
                }
            }
            else
            {
                sSQLUpdateOnline = "update " + sTableName + " where iID = " + SqlNumber(sGet.iID);
                isPass = SkyDataUpDate(sSQLUpdateOnline, sGet, false);
                
                if (isPass)
                {
                    sReturn = "操作成功!";
                    SkyWriteLog(SkyWriteLog_FuncID.Other, SkyWriteLog_OprType.Modify, "上线更新", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReturn = "操作失败,请重试!";
                }
            }
            return sReturn;
        }

        public void BasicDeleteOnlineBySessionID(string sSessionID)
        {
            // Because of the OR, every call also purges any user's rows whose dtLast, read as a
            // Unix timestamp and formatted as a date, is earlier than one day ago.
            sSQL = "delete from " + sTableName + " where sSessionID = '" + SqlText(sSessionID) + "' or FROM_UNIXTIME(dtLast,'%Y-%m-%d') <DATE_SUB(now(),INTERVAL 1 DAY)";
            SkyDataSQLOpr(sSQL);
        }

        public int BasicGetOnlineNumber()
        {
            // The distinct means a user with several rows is counted once.
            sSQL = "select count(distinct sUserID) from " + sTableName;
            return Convert.ToInt32(SkyDataSQLExecuteScalar(sSQL));
        }

        ~WebOnline()
        {
        }

        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("\\", "\\\\").Replace("'", "''");
        }

        private static string SqlNumber(string sValue)
        {
            long lValue;
            return long.TryParse(sValue, out lValue) ? lValue.ToString() : "0";
        }
    }
}
