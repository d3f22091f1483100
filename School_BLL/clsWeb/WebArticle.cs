/*
 * Reads and writes article rows through the SkyTools base class. Each public method concatenates a
 * query from pieces, sTableName and caller values, then runs it with SkyDataCreateDT,
 * SkyDataSQLOpr or SkyDataUpDate. It returns a DataTable, an article object or a status string.
 * String inputs pass through EscapeSqlValue before being joined, while integer inputs are joined
 * via ToString. The constructor sets sTableName, and the sSQL field holds only the most recently
 * built query, so interleaved calls on one instance overwrite each other's text.
 */
using System;
using SkyTools = School_DAL.SkyTools;
using School_Entity;
using System.Data;
using System.Runtime.CompilerServices;

namespace School_BLL.clsWeb
{
    public  class WebArticle : SkyTools
    {
        /// <summary>
        /// Joined into every query except those in BasicGetLastNext; it is set by the constructor
        /// and is public, so callers can point later calls at another table.
        /// </summary>
        public string sTableName;
        /// <summary>
        /// Each call replaces this text, except BasicUpdateWebArticleByID, whose local sSQL shadows
        /// this field and leaves it untouched.
        /// </summary>
        public string sSQL;

        /// <summary>
        /// 通过编号，获取对象，初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public S_SkyWebArticle BasicGetWebArticleByID(string sID)
        {
            // The ID is escaped so that a quote inside it is doubled rather than ending the
            // literal.
            this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108386) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108418) + EscapeSqlValue(sID);
            DataTable oDataTable = SkyDataCreateDT(sSQL);

            S_SkyWebArticle oArticle;
            // When no row matches, the method returns this default value unchanged.
            oArticle = default(S_SkyWebArticle);
            if (oDataTable.Rows.Count > 0)
            {
                // Only the first row is used; any further matching rows are ignored.
                oArticle = (S_SkyWebArticle)SkyReflectionUpdate(oDataTable.Rows[0], oArticle);
            }
            return oArticle;
        }
        /// <summary>
        /// 获得文章全部列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicGetWebArticleAll()
        {
            this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108442) + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;        
        }
        /// <summary>
        /// 获得文章的文章列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicGetWebArticleByPID(string sArticle)
        {
            DataTable dt;
            // A null argument does not equal "", so it takes the else branch, where EscapeSqlValue
            // returns null and string concatenation treats that null as empty text.
            if (sArticle=="")
            {
                this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108508) + this.sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108540);
            }
            else
            {
                this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108602) + this.sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108634) + EscapeSqlValue(sArticle) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108670);
            }
            dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        /// <summary>
        /// 用对象新增或更新文章
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BasicUpdateWebArticleByID(S_SkyWebArticle sGet, string sUserID)
        {
            string sResult=string.Empty;
            bool bResult=false;
            string sTable=this.sTableName;
            string sSQL;
            // A null or empty iID takes this branch, which passes true to SkyDataUpDate; any other
            // iID is escaped into the second query, which passes false.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108732) + sTable + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108764);
                bResult = SkyDataUpDate(sSQL, sGet,true);
                if (bResult)
                {
                    sResult = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108788);
                    // The log entry is written only when SkyDataUpDate reports success; a failed
                    // write leaves no log entry and returns the other status string.
                    SkyWriteLog(SkyWriteLog_FuncID.CmsArt, SkyWriteLog_OprType.Create, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108808), "", sUserID);
                }
                else
                {
                    sResult = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108820);
                }
            }
            else
            {
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108840) + sTable + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108872) + EscapeSqlValue(sGet.iID);
                bResult = SkyDataUpDate(sSQL, sGet,false);
                if (bResult)
                {
                    sResult = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108896);
                    // Unlike the create log, the update log also records the article's iID
                    // alongside the user.
                    SkyWriteLog(SkyWriteLog_FuncID.CmsArt, SkyWriteLog_OprType.Udpate, pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108916), "", sGet.iID,"", sUserID);
                }
                else
                {
                    sResult = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108928);
                }
            }
            
            return sResult;
        }
        /// <summary>
        /// 获得文章的文章列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicGetArticle(int iLanID,int iNumber)
        {
            // iNumber and iLanID are ints, so ToString yields only digits (with a leading minus
            // sign if negative) and they are joined without escaping; for example, iNumber 5 and
            // iLanID 2 put "5" and "2" into the text.
            this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108948) + iNumber.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108974) + this.sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(108996) + iLanID.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109032);
            DataTable dt;
            dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// 文章点击量+1
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BasicArticleFlux(string sID)
        {
            // The query runs through SkyDataSQLOpr and the method returns nothing, so the caller
            // gets no sign of whether any row changed.
            this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109094) + this.sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109112) + EscapeSqlValue(sID);
            SkyDataSQLOpr(sSQL);
        }
        /// <summary>
        /// 获得上下文章内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BasicGetLastNext(string sLanID, string sParentID,ref S_SkyWebArticle Last, ref S_SkyWebArticle next)
        {
                // The first query's row goes to next and the second query's row goes to Last;
                // either ref argument keeps whatever the caller passed in when its query returns
                // no rows.
                this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109172) + EscapeSqlValue(sParentID) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109274) + EscapeSqlValue(sLanID) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109294);
                DataTable oDataTable = SkyDataCreateDT(sSQL);
                if (oDataTable.Rows.Count > 0)
                {
                    next = (S_SkyWebArticle)SkyReflectionUpdate(oDataTable.Rows[0], next);
                }
                this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109330) + EscapeSqlValue(sParentID) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109432) + EscapeSqlValue(sLanID) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109452);
                oDataTable = SkyDataCreateDT(sSQL);
                if (oDataTable.Rows.Count > 0)
                {
                    Last = (S_SkyWebArticle)SkyReflectionUpdate(oDataTable.Rows[0], Last);
                }
        }
//0-表示最新，1-表示热门
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicArticleByNewFlex(int iType, int iNumber)
        {
            this.sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109490) + iNumber.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109516) + this.sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109536);
            // Any value other than 0, including negatives or 2, takes the else branch.
            if (iType == 0)
            {
                this.sSQL = this.sSQL + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109562);
            }
            else   
            {
                this.sSQL = this.sSQL + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109616);
            }
            return SkyDataCreateDT(sSQL);
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil; a null input returns null instead
        /// of throwing.
        /// </summary>
        private static string EscapeSqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

       [MethodImpl(MethodImplOptions.NoInlining)]
public WebArticle()
       {
           sTableName = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(109660);
           // sSQL stays empty until the first query method runs.
           sSQL = string.Empty;
        }
    }
}
