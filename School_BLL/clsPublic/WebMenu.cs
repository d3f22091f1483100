/*
 * Builds SQL against one menu table named by sTableName and runs it through the SkyTools helpers
 * it inherits. It returns raw DataTables, fills an S_SkyMenu, or builds a line-by-line markup
 * string from rows. Every string-menu method ends in BasicGetMenuPower, which takes a finished
 * query and an optional target that overrides each row's link. The role-filtered variants first
 * run a scalar query for the role, then turn its '#'-separated result into a comma list and splice
 * that into the menu query. The single-record methods read, add, update or delete a row by ID and
 * report the outcome as one of two fixed strings.
 */
using System;
using System.Data;
using School_DAL.clsPublic;
using School_Entity.S_Function;
using School_Tools;

namespace School_BLL.clsPublic
{
    /// <summary>
    /// SkyDataCreateDT, SkyDataSQLExecuteScalar, SkyDataSQLOpr, SkyDataUpDate, SkyTool_DBNull, sT
    /// and sN are all inherited from SkyTools, since nothing here declares them.
    /// </summary>
    public class WebMenu : SkyTools
    {
        /// <summary>
        /// Concatenated unchanged into every query in this class, so reassigning this public field
        /// after construction redirects all reads and writes.
        /// </summary>
        public string sTableName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BasicGetMenu()
        {
            // An empty target tells BasicGetMenuPower to keep each row's stored URL and end value.
            return BasicGetMenu("");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BasicGetMenuEdit()
        {
            // A non-empty target makes every rendered item use this fixed value as its URL, with
            // sEnd rebuilt from a row column instead of the stored one.
            return BasicGetMenu(pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186398));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BasicGetMenu(string sTargetGo)
        {
            // Only sTableName varies in this query, so every row the fixed fragments select is
            // rendered, with no role filtering.
            string sSQLIn = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186422) + sTableName.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186454);
            return BasicGetMenuPower(sTargetGo, sSQLIn);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BasicGetMenuByPower(string RoleID)
        {
            // The role ID goes through SqlText before embedding, and the scalar result then
            // replaces RoleID entirely.
            RoleID = SkyDataSQLExecuteScalar(pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186544) + SqlText(RoleID) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186638));
            // Trim removes only leading and trailing '#', so interior separators survive for the
            // Replace below.
            RoleID = RoleID.Trim(new char[] { '#' });
            // For example, a scalar result "#3#7#" becomes "3#7" after Trim and "3,7" here, ready
            // to sit in a list inside the query.
            RoleID = RoleID.Replace('#', ',');
            // The comma list is spliced between fixed fragments without SqlText, because it came
            // from the database rather than the caller.
            string sSQLIn = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186644) + sTableName.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186676) + RoleID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186736);
            sSQLIn = sSQLIn + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186744);
            return BasicGetMenuPower("", sSQLIn);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable BasicGetMenuByPowerDt(string RoleID)
        {
            // This repeats BasicGetMenuByPower step for step but returns rows instead of markup.
            // Its fragments are separate rhAKPiOA5 lookups, so a query change must be made in both
            // methods.
            RoleID = SkyDataSQLExecuteScalar(pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186802) + SqlText(RoleID) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186896));
            RoleID = RoleID.Trim(new char[] { '#' });
            RoleID = RoleID.Replace('#', ',');
            string sSQLIn = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186902) + sTableName.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186934) + RoleID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(186994);
            sSQLIn = sSQLIn + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187002);
            return SkyDataCreateDT(sSQLIn);
        }

        /// <summary>
        /// Runs the given query and builds the menu text in two layers. The row lines go into
        /// sHtml, which is then wrapped in fixed opening and closing lines in sMenu. Every line
        /// starts with sT and most end with sN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BasicGetMenuPower(string sTargetGo, string sSQLIn)
        {
            string sSQL = sSQLIn;
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            string sHtml = string.Empty;

            // With zero rows, the header and item lines are skipped, but the closing fragments and
            // the outer wrapper are still added, so the result is never empty.
            if (dt.Rows.Count != 0)
            {
                sHtml = sT + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187066) + sN;
                sHtml = sHtml + sT + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187130) + sN;
                sHtml = sHtml + sT + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187178) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187214).ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187234) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187250).ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187270) + sN;

                string sLeft;
                int i;
                for (i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // Each column value passes through SkyTool_DBNull before concatenation, so
                    // database nulls are converted rather than indexed into directly.
                    sLeft = sT + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187298) + SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187316)]) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187324) + SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187334)]) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187354);
                    sLeft = sLeft + SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187364)]) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187378);
                    string sEnd = SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187388)]);
                    // When the stored end value equals this fixed text, it is blanked so nothing
                    // is appended after sLeft's prefix.
                    if (sEnd.ToString() == pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187400))
                    {
                        sEnd = "";
                    }
                    string sURL = SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187406)]);
                    // A non-empty target replaces both the URL and sEnd, which discards the
                    // blanking done just above.
                    if (sTargetGo != "")
                    {
                        sURL = sTargetGo;
                        sEnd = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187424) + SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187462)]);
                    }
                    sLeft = sLeft + sEnd + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187470);
                    string sIshow = SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187480)]);
                    string sToolTip = SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187498)]);
                    string sPic = SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187518)]);
                    string sID = SkyTool_DBNull(dt.Rows[i][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187536)]);
                    // Both branches emit tooltip, URL, picture and ID in the same order and differ
                    // only in the separator fragments. Any show value other than this exact text,
                    // including a converted null, takes the second branch.
                    if (sIshow.ToString() == pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187552))
                    {
                        sHtml = sHtml + sLeft + sToolTip + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187558) + sURL + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187568) + sPic + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187578) + sID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187588) + sN;
                    }
                    else
                    {
                        sHtml = sHtml + sLeft + sToolTip + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187598) + sURL + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187608) + sPic + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187618) + sID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187628) + sN;
                    }
                }
            }
            sHtml = sHtml + sT + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187648) + sN;
            sHtml = sHtml + sT + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187688);
            string sMenu = sT + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187710) + sN;
            sMenu = sMenu + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187892) + sN;
            sMenu = sMenu + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(187904) + sN;
            sMenu = sMenu + sHtml + sN;
            sMenu = sMenu + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188020) + sN;
            sMenu = sMenu + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188046) + sN;
            sMenu = sMenu + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188060) + sN;
            return sMenu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable BasicGetMenuDT()
        {
            string sSQL;

            // Returns every row the fixed fragments select from sTableName, with no role or ID
            // filter.
            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188086) + sTableName.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188118);
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);

            return dt;
        }

        /// <summary>
        /// Loads one row into the caller's sGet. Only the number parsed from sID reaches the SQL.
        /// Convert.ToInt64 throws on non-numeric text and turns a null string into 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BasicGetMenuByID(string sID, ref School_Entity.S_SkyMenu sGet)
        {

            string sSQL;

            sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188214) + sTableName.ToString() + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188246) + Convert.ToInt64(sID);
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);

            // If no row matches, sGet keeps whatever values it already held. Only the first row is
            // read when several match.
            if (dt.Rows.Count > 0)
            {
                // iID keeps the caller's original text, not the parsed number; for example "007"
                // queries 7 but stores "007".
                sGet.iID = sID;
                sGet.smName = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188270)]);
                sGet.smUrl = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188284)]);
                sGet.ishowID = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188296)]);
                sGet.smIOpen = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188312)]);
                sGet.smIClose = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188328)]);
                sGet.imExpand = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188346)]);
                sGet.iparentID = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188364)]);
                sGet.smTarget = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188384)]);
                sGet.smToolTip = SkyTool_DBNull(dt.Rows[0][pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188402)]);
            }
        }

        /// <summary>
        /// When bAdd is true, builds one insert holding all fields. In that insert, the text fields
        /// go through SqlText, while iID, iparentID, ishowID and imExpand are concatenated as
        /// given. Otherwise it updates the existing row through SkyDataUpDate. Either way, the
        /// outcome comes back as a fixed string, not as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BasicUpdateMenuByID(School_Entity.S_SkyMenu sGet, bool bAdd)
        {
            string sReturn = string.Empty;
            bool b;
            string sSQL;

            if (bAdd)
            {
                // Insert
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188422) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188450) + sGet.iID +
                                pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188624) + sGet.iparentID + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188630) + SqlText(sGet.smName) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188638) + sGet.ishowID +
                                pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188646) + SqlText(sGet.smToolTip) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188654) + SqlText(sGet.smUrl) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188664) + SqlText(sGet.smTarget) +
                                pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188674) + sGet.imExpand + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188682) + SqlText(sGet.smIOpen) + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188690) + SqlText(sGet.smIClose) +
                                pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188700);

                int nInsert = SkyDataSQLOpr(sSQL);
                // A zero affected-row count gives the first string; any other count gives the
                // second.
                if (nInsert == 0)
                {
                    sReturn = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188716);
                }
                else
                {
                    sReturn = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188736);
                }
            }
            else
            {
                // Parsing iID here means a non-numeric ID throws before SkyDataUpDate is reached.
                sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188756) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188788) + Convert.ToInt64(sGet.iID);
                // SkyDataUpDate receives the row-selecting query together with the whole entity
                // and returns whether it succeeded.
                b = SkyDataUpDate(sSQL, sGet, false);
                if (b == true)
                {
                    sReturn = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188812);
                }
                else
                {
                    sReturn = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188832);
                }
            }

            return sReturn;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BasicDeleteMenuByID(string sID)
        {
            // The ID is parsed with Convert.ToInt64, so non-numeric input throws before the delete
            // runs.
            string sSQL = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188852) + sTableName + pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188870) + Convert.ToInt64(sID);
            int nDel = SkyDataSQLOpr(sSQL);
            // A missing ID does not throw; it shows up as zero affected rows and returns the first
            // string.
            if (nDel == 0)
            {
                return pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188922);
            }
            else
            {
                return pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188956);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WebMenu()
        {
            A886fCgdsnF5OFyCrW.nvm0ScYKlbka3Dt7mA.w3WFSGjzaHOx8();
            // Sets the default table for every query; callers can overwrite the field afterwards.
            sTableName = pLUQt2sXq9QjOdNoWO.T9odyqkJTabHacJJ6D.rhAKPiOA5(188990);
        }

        //文本值中的单引号成对写出
        private static string SqlText(string sValue)
        {
            // Null stays null and becomes empty text when concatenated; for example "O'Neil"
            // becomes "O''Neil". Only role IDs and S_SkyMenu text fields pass through here.
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }

}
