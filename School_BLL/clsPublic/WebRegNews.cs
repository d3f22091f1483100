/*
 * Loads and saves registration-news records in the table named by sTableName, using the same
 * query-then-map pattern as the other SkyTools subclasses. Keys are passed through Convert.ToInt64
 * before being joined into the query. BasicUpdateRegNewsByID inserts or updates depending on
 * whether iID is empty, and logs each successful save.
 */
using System.Data;
using System.Web;
using School_Entity;
using School_Tools;

namespace School_BLL.clsPublic
{
    public class WebRegNews : SkyTools
    {
        public string sTableName;
        //操作数据库
        public string sSQL;
       
        public School_Entity.S_SkyRegNews BasicGetRegNewsByID(string sID)
        {
            School_Entity.S_SkyRegNews pModel = default(School_Entity.S_SkyRegNews);
            // Convert.ToInt64 turns a null sID into 0 and throws for text that is not a 64-bit
            // integer before any query runs; for example "0012" becomes 12 in the query.
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184628) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184660) + System.Convert.ToInt64(sID);
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);

            // No row leaves pModel at the default value of S_SkyRegNews; only the first row is
            // mapped.
            if (pDT.Rows.Count > 0)
            {
                pModel = (School_Entity.S_SkyRegNews)SkyReflectionUpdate(pDT.Rows[0], pModel);
            }

            return pModel;
        }

        public string BasicUpdateRegNewsByID(S_SkyRegNews sGet, string sUserID)
        {
            string sReault = string.Empty;
            bool bResult = false;

            string sSQL;
            // Null or empty iID means a new record, so the insert query carries no key.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184684) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184716);
                bResult = this.SkyDataUpDate(sSQL, sGet, true);

                if (bResult)
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184740);
                    this.SkyWriteLog(SkyWriteLog_FuncID.T_SkyWeb, SkyWriteLog_OprType.Add, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184760), "", sUserID);
                }
                else
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184776);
                }
            }
            else
            {
                // Here iID is known to be non-empty, so non-numeric text throws from
                // Convert.ToInt64 and is not caught in this method.
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184796) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184828) + System.Convert.ToInt64(sGet.iID);
                bResult = this.SkyDataUpDate(sSQL, sGet, false);
                if (bResult)
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184852);
                    // The modify log records the edited iID, which the add log above cannot, since
                    // the new id is not read back.
                    this.SkyWriteLog(SkyWriteLog_FuncID.T_SkyWeb, SkyWriteLog_OprType.Modify, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184872), "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184888);
                }
            }

            return sReault;
        }

        
        public WebRegNews()//构造
        {
            // Both methods depend on this table name being set before use.
            sTableName = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184908);
            sSQL = string.Empty;
        }      
    }
}
