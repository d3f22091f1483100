/*
 * Reads, lists and saves certificate-type records in the table named by sTableName, using the
 * SkyTools base for data access, entity filling and logging. Each read writes its SQL into the
 * public sSQL field and fetches a DataTable. A single-row read copies the first row's columns onto
 * a new S_SkyCertificateType by reflection. The save method chooses insert or update by whether
 * the entity's iID is empty, passes a SQL prefix and the entity to SkyDataUpDate, and writes a log
 * entry only when that call succeeds.
 */
#region

using System.Data;
using School_Entity;

#endregion

namespace School_BLL.clsCertificate
{
    /// <summary>
    /// 证明类型 日志逻辑类
    /// </summary>
    public class WebCertificateType : SkyTools
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string sTableName;

        /// <summary>
        /// 查询语句
        /// </summary>
        public string sSQL;

        /// <summary>
        /// 取1条证明类型记录
        /// </summary>
        /// <param name="sID">ID</param>
        /// <returns>证明类型实体</returns>
        public S_SkyCertificateType BasicGetCertificateTypeByID(string sID)
        {
            // SqlID turns the ID text into a number, so "12" gives iID=12 and a null or
            // non-numeric ID gives iID=0; only the number is placed in the SQL.
            sSQL = "SELECT TOP 1 * FROM " + sTableName + " WHERE iID=" + SqlID(sID);
            DataTable tab = SkyDataCreateDT(sSQL);

            // When no row matches, the caller gets this empty entity rather than null.
            var TimetableInfo = new S_SkyCertificateType();
            //反射实体赋值
            if (tab.Rows.Count > 0)
            {
                TimetableInfo = (S_SkyCertificateType) SkyReflectionUpdate(tab.Rows[0], TimetableInfo);
            }

            //返回数据
            return TimetableInfo;
        }

        /// <summary>
        /// 更新证明类型其中1条记录信息
        /// </summary>
        /// <param name="sGet">证明类型实体</param>
        /// <param name="sUserID">操作人</param>
        /// <returns>1条记录</returns>
        public string BasicUpdateCertificateTypeByID(S_SkyCertificateType sGet,string sUserID)
        {
            string sErr = string.Empty;
            bool bOK = false;

            string sSQLExec;
            // An empty or null iID means a new record. Any other value is taken as the key of an
            // existing row.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQLExec = "INSERT INTO " + sTableName + "  VALUES(";

                bOK = SkyDataUpDate(sSQLExec, sGet, true);
                if (bOK)
                {
                    sErr = "证明类型 信息，新加成功";
                    SkyWriteLog(SkyWriteLog_FuncID.证明类型, SkyWriteLog_OprType.新加, "", "", sUserID);
                }
                else
                {
                    sErr = "证明类型 信息，新加失败";
                }
            }
            else
            {
                sSQLExec = "UPDATE " + sTableName + " SET WHERE iID=" + SqlID(sGet.iID);
                bOK = SkyDataUpDate(sSQLExec, sGet, false);

                if (bOK)
                {
                    sErr = "证明类型 信息，修改成功";
                    SkyWriteLog(SkyWriteLog_FuncID.证明类型, SkyWriteLog_OprType.修改, "", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sErr = "证明类型 信息，修改失败";
                }
            }

            return sErr;
        }

        /// <summary>
        /// 获取证明类型所有信息
        /// </summary>
        /// <returns>证明类型 DataTable</returns>
        public DataTable BasicGetCertificateTypeAll()
        {
            sSQL = "SELECT * FROM " + sTableName + "   ORDER BY iID DESC ";
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// long.TryParse leaves 0 when parsing fails, so bad input maps to 0 instead of throwing.
        /// </summary>
        private static long SqlID(string sValue)
        {
            long iValue;
            long.TryParse(sValue, out iValue);
            return iValue;
        }

        ~WebCertificateType()
        {
        }

        public WebCertificateType()
        {
            sTableName = "CertificateTypeTable";
            sSQL = string.Empty;
        }
    }
}
