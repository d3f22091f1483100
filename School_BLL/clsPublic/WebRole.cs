/*
 * Reads and writes role records in the S_SkyRole table through SQL helpers inherited from
 * SkyTools. Each query method writes its statement into the shared sSQL field, runs it with
 * SkyDataCreateDT, and either returns the DataTable or maps the first row onto an S_SkyRole. ID
 * values go through CheckSqlValue before they are spliced into SQL, so a malformed ID raises
 * ArgumentException before any query runs. Saving a role inserts or updates depending on whether
 * iID is set, writes a log entry on success, and clears the RoleAll application entry.
 */
using School_Entity;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Web;

namespace School_BLL.clsPublic
{
    public class WebRole : SkyTools
    {
        /// <summary>
        /// Set once in the constructor; every statement in the class concatenates this name into
        /// its SQL text.
        /// </summary>
        public string sTableName;

        /// <summary>
        /// Holds the text of the most recent statement; each method overwrites it, so its value
        /// only reflects the last call.
        /// </summary>
        public string sSQL;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebRole()
        {
            this.sTableName = "S_SkyRole";
            this.sSQL = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public S_SkyRole BasicGetRoleByID(string sID)
        {
            // Unlike the other readers, there is no iInVal = 1 condition here, so a row is found
            // regardless of its iInVal value.
            sSQL = "Select * From " + this.sTableName + " Where iID =" + CheckSqlValue(sID);
            DataTable dataTable = this.SkyDataCreateDT(sSQL);
            S_SkyRole result = default(S_SkyRole);
            // When no row matches, the caller gets default(S_SkyRole); when several match, only
            // the first row is mapped.
            if (dataTable.Rows.Count > 0)
            {
                result = (S_SkyRole)this.SkyReflectionUpdate(dataTable.Rows[0], result);
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public S_SkyRole BasicGetRoleByRoleID(string sID)
        {
            // Matches on sRoleID and also requires iInVal = 1. A text role ID has to arrive
            // already quoted, for example "'abc'", or CheckSqlValue throws.
            this.sSQL = "Select * From " + this.sTableName + " Where sRoleID =" + CheckSqlValue(sID) + " And iInVal =1";
            DataTable dataTable = this.SkyDataCreateDT(sSQL);
            S_SkyRole result = default(S_SkyRole);
            if (dataTable.Rows.Count > 0)
            {
                result = (S_SkyRole)this.SkyReflectionUpdate(dataTable.Rows[0], result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BasicUpdateRoleByID(S_SkyRole sGet, string sUserID)
        {
            string result = string.Empty;
            bool flag = false;
            string strDataBase;
            // A null or empty iID selects the insert branch, and any other value selects the
            // update branch keyed on that iID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                strDataBase = "Insert Into " + sTableName + " ";
                // The third argument is true for the insert and false for the update below.
                // SkyDataUpDate's boolean result selects the message and decides whether a log
                // entry is written.
                flag = this.SkyDataUpDate(strDataBase, sGet, true);
                if (flag)
                {
                    result = "添加成功";
                    base.SkyWriteLog(SkyWriteLog_FuncID.Basic, SkyWriteLog_OprType.Add, "基础_角色管理_添加", "", sUserID);
                }
                else
                {
                    result = "添加失败";
                }
            }
            else
            {
                // CheckSqlValue runs before SkyDataUpDate, so an iID such as "x1" throws here, and
                // neither the write nor the RoleAll reset happens.
                strDataBase = "Update " + sTableName + " Set sID = @sID " + " Where iID = " + CheckSqlValue(sGet.iID);
                flag = this.SkyDataUpDate(strDataBase, sGet, false);
                if (flag)
                {
                    result = "修改成功";
                    base.SkyWriteLog(SkyWriteLog_FuncID.Basic, SkyWriteLog_OprType.Edit, "基础_角色管理_修改", "", sGet.iID, "", sUserID);
                }
                else
                {
                    result = "修改失败";
                }
            }
            // Runs after both branches, on success or failure, so the RoleAll entry is cleared
            // after every save that gets this far.
            HttpContext.Current.Application["RoleAll"] = null;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicGetRoleAll()
        {
            this.sSQL = "Select * From " + this.sTableName + " Where iInVal =1";
            DataTable result = this.SkyDataCreateDT(sSQL);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicGetRoleAllByUser()
        {
            // Active roles minus the three role IDs listed in the NOT IN clause.
            this.sSQL = "Select * From " + this.sTableName + " Where iInVal =1 AND sRoleID NOT IN ('any.guard','manage.studentwelfare','manage.teachercenter')";
            DataTable result = this.SkyDataCreateDT(sSQL);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicGetRoleAllByEducation()
        {
            // Active roles minus a longer fixed list of role IDs; a role is added to or removed
            // from this view only by editing the literal list.
            this.sSQL = "Select * From " + this.sTableName + " Where iInVal =1" + " AND sRoleID NOT IN ('business.administrator','manage.super','normal.registered','normal.user','normal.visitor','finance.administrator','business.registration','community.director','businessschool.director','employmentcenter.network','schoolenterprise.administrator','stuoffice.tutor','stuoffice.personnel','schoolsys.teachingmanagement')";
            DataTable result = this.SkyDataCreateDT(sSQL);
            return result;
        }

        /// <summary>
        /// Returns the value unchanged or throws. "42" or "-7" passes because long.TryParse accepts
        /// it. "'abc'" passes as a quoted literal. null, "", "abc" and "'a'b'" throw.
        /// </summary>
        private static string CheckSqlValue(string sValue)
        {
            long lValue;
            if (long.TryParse(sValue, out lValue))
            {
                return sValue;
            }
            // The text between the outer quotes may contain quotes only as doubled pairs. For
            // "'a''b'" the inner text "a''b" becomes "ab" once the pairs are removed, so it
            // passes; for "'a'b'" a lone quote remains, so it fails.
            if (sValue != null && sValue.Length >= 2 && sValue[0] == '\'' && sValue[sValue.Length - 1] == '\''
                && sValue.Substring(1, sValue.Length - 2).Replace("''", "").IndexOf('\'') < 0)
            {
                return sValue;
            }
            throw new ArgumentException("Invalid ID value.");
        }
    }
}
