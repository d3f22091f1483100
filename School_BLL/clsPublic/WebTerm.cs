/*
 * Manages term records: reading one term by id, all terms, or a single term chosen by a fixed
 * query, plus saving and switching the default term. Reads go through SkyDataCreateDT and map the
 * first row with SkyReflectionUpdate, keys passing through Convert.ToInt64 first.
 * BasicUpdateTermByID inserts or updates depending on iID and logs success.
 * BasicUpdateTermIsDefault runs three statements in sequence against the same table, then logs and
 * returns a message built from a value read back from the database.
 */
using System;
using System.Data;
using System.Web;
using School_Entity;
using School_Tools;

namespace School_BLL.clsPublic
{
    public class WebTerm : SkyTools //学期
    {
        public string sTableName;
        //操作数据库
        public string sSQL;

        #region 基础信息[学期信息]--公有方法
        //获取学期[学期]
        public School_Entity.S_SkyTerm BasicGetTermByID(string sID)
        {
            // Convert.ToInt64 maps a null sID to 0 and throws on non-numeric text before the query
            // is run.
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185680) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185712) + Convert.ToInt64(sID);
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);

            School_Entity.S_SkyTerm pModel = default(School_Entity.S_SkyTerm);
            if (pDT.Rows.Count > 0)
            {
                pModel = (School_Entity.S_SkyTerm)SkyReflectionUpdate(pDT.Rows[0], pModel);
            }

            return pModel;
        }
        //获取学期[学期]
        public System.Data.DataTable BasicGetTermAll()
        {
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185736) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185768);
            // Returns the raw result table; an empty table means no terms.
            return SkyDataCreateDT(sSQL);
        }
        //获取学期[学期]
        public School_Entity.S_SkyTerm BasicGetTermByID()
        {
            // No key is added here, so which row comes back depends entirely on the fixed query
            // pieces; only the first row is mapped.
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185812) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185844);
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);

            School_Entity.S_SkyTerm pModel = default(School_Entity.S_SkyTerm);
            if (pDT.Rows.Count > 0)
            {
                pModel = (School_Entity.S_SkyTerm)SkyReflectionUpdate(pDT.Rows[0], pModel);
            }
            return pModel;
        }
        public string BasicUpdateTermByID(S_SkyTerm sGet, string sUserID)
        {
            string sReault = string.Empty;
            bool bResult = false;

            string sSQL;
            // Null or empty iID selects the insert path, any other value updates that row.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185884) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185916);
                bResult = this.SkyDataUpDate(sSQL, sGet, true);

                if (bResult)
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185940);
                    this.SkyWriteLog(SkyWriteLog_FuncID.School_Term, SkyWriteLog_OprType.Add, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185960), "", sUserID);
                }
                else
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185972);
                }
            }
            else
            {
                // A non-empty but non-numeric iID throws here, uncaught by this method.
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185992) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186024) + Convert.ToInt64(sGet.iID);
                bResult = this.SkyDataUpDate(sSQL, sGet, false);
                if (bResult)
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186048);
                    this.SkyWriteLog(SkyWriteLog_FuncID.School_Term, SkyWriteLog_OprType.Modify, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186068), "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186080);
                }
            }

            return sReault;
        }
        #endregion



        public WebTerm()//构造
        {
            sTableName = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186380);
            sSQL = string.Empty;
        }
        ~WebTerm()
        {

        }

        //设置所有学期为非默认[学期]--公有方法
        public string BasicUpdateTermIsDefault(string sIsDefault ,string sUserID)
        {
            string sReault = string.Empty;
            bool bResult = false;

            try {
                string sSQL;

                // This first statement has no key in it, so it runs the same way whatever
                // sIsDefault holds.
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186100) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186118);
                this.SkyDataSQLOpr(sSQL);
                // Conversion happens after the first statement has already executed, so a
                // non-numeric sIsDefault throws here with that statement applied.
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186154) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186172) + Convert.ToInt64(sIsDefault);
                this.SkyDataSQLOpr(sSQL);


                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186228) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186274) + Convert.ToInt64(sIsDefault);
                // The scalar result is used both in the log entry and in the returned message.
                string sID = this.SkyDataSQLExecuteScalar(sSQL);

                // Unlike the other log calls, this passes the read-back value joined with
                // sIsDefault and the last query text.
                this.SkyWriteLog(SkyWriteLog_FuncID.School_Term, SkyWriteLog_OprType.Modify, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186298), pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186310), sID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186322) + sIsDefault, sSQL, sUserID);
                sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186328) + sID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186338);
            } catch (Exception)
            {
                // Exceptions from conversion, any statement or logging all end here and are
                // discarded, so the caller sees only this message.
                sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186360);
            }

            return sReault;
        }


    }
}
