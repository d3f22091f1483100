/*
 * Reads and writes class records in one table whose name is set in the constructor and kept in
 * sTableName. Each read builds its query by joining fixed text pieces from rhAKPiOA5 with
 * sTableName and the caller's key, then runs it through SkyDataCreateDT. The result is either
 * returned as a DataTable or its first row is mapped into an S_SkyClass through
 * SkyReflectionUpdate. BasicUpdateClassByID decides between insert and update by whether the
 * record's iID is empty, and writes a log entry only when the save succeeds. Read methods leave
 * their query in the public sSQL field, so after a read it holds the last query text.
 */
using System.Data;
using System.Web;
using School_Entity;
using School_Tools;

namespace School_BLL.clsPublic
{
    public class WebClass : SkyTools
    {
        /// <summary>
        /// Spliced into every query; being public, a caller that changes it redirects all later
        /// calls on this instance to another table.
        /// </summary>
        public string sTableName;
        //操作数据库
        public string sSQL;

        #region 基础信息[班级信息]--公有方法
        //获取班级信息ById
        public School_Entity.S_SkyClass BasicGetClassByID(string sID)
        {
            // sID is appended exactly as given, with no numeric conversion, so the text passed in
            // becomes part of the query.
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184932) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184964) + sID;
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);

            School_Entity.S_SkyClass pModel = default(School_Entity.S_SkyClass);
            // With no matching row, the default value of S_SkyClass is returned; with several
            // rows, only the first is mapped.
            if (pDT.Rows.Count > 0)
            {
                pModel = (School_Entity.S_SkyClass)SkyReflectionUpdate(pDT.Rows[0], pModel);
            }

            return pModel;
        }

        public School_Entity.S_SkyClass BasicGetClassByCID(string sID)
        {
            // Same lookup shape as BasicGetClassByID, but a third fixed piece follows sID, so the
            // key sits inside the query rather than ending it.
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(184988) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185020) + sID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185054);
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);

            School_Entity.S_SkyClass pModel = default(School_Entity.S_SkyClass);
            if (pDT.Rows.Count > 0)
            {
                pModel = (School_Entity.S_SkyClass)SkyReflectionUpdate(pDT.Rows[0], pModel);
            }
            return pModel;
        }


        /// <summary>
        /// Inserts when sGet.iID is null or empty, otherwise updates the row with that iID; the
        /// caller gets one of four fixed messages, one per branch and outcome, instead of bResult.
        /// </summary>
        public string BasicUpdateClassByID(S_SkyClass sGet, string sUserID)
        {
            string sReault = string.Empty;
            bool bResult = false;

            // This local sSQL shadows the field, so saving leaves the sSQL field holding the last
            // read query.
            string sSQL;
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185060) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185092);
                // True selects insert handling in SkyDataUpDate; the update branch below passes
                // false.
                bResult = this.SkyDataUpDate(sSQL, sGet, true);

                if (bResult)
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185116);
                    // The add log carries no record id, while the modify log below also passes
                    // sGet.iID.
                    this.SkyWriteLog(SkyWriteLog_FuncID.School_Class, SkyWriteLog_OprType.Add, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185136), "", sUserID);
                }
                else
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185148);
                }
            }
            else
            {
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185168) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185200) + sGet.iID;
                bResult = this.SkyDataUpDate(sSQL, sGet, false);
                if (bResult)
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185224);
                    this.SkyWriteLog(SkyWriteLog_FuncID.School_Class, SkyWriteLog_OprType.Modify, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185244), "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReault = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185256);
                }
            }

            return sReault;
        }


        public System.Data.DataTable BasicGetClassByPID(string sPID)
        {
            // Returns the whole result table, possibly empty, instead of mapping a single record.
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185276) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185336) + sPID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185370);
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);
            return pDT;
        }

        public System.Data.DataTable BasicGetClassByDID(string sDID)
        {
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185406) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185466) + sDID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185500);
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);
            return pDT;
        }

        public System.Data.DataTable BasicGetClassALL()
        {
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185536) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185624);
            System.Data.DataTable pDT = SkyDataCreateDT(sSQL);
            return pDT;
        }
        #endregion



        public WebClass()//构造
        {
            // Every query built by this class depends on this table name.
            sTableName = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(185660);
            sSQL = string.Empty;
        }
        ~WebClass()
        {

        }

    }
}
