/*
 * Handles user rows in School.S_SkyUser through the SkyTools data helpers: fetching one user by
 * iID, listing users by iDID, saving a user, and mapping a sUserID value to its iUID column. The
 * constructor runs SkyInitialize and sets the table name before any query is built. Each method
 * overwrites the public sSQL field, so it holds the last statement run. Saving decides between
 * INSERT and UPDATE by whether the entity's iID is empty, and writes a log entry only when
 * SkyDataUpDate reports success.
 */
using School_Entity;

namespace School_BLL.clsPublic
{
    /// <summary>
    /// 前台用户操作
    /// </summary>
    public class WebUser : SkyTools
    {
        #region 全局变量
        public string sTableName;
        public string sSQL;
        #endregion

        #region 析构函数
        /// <summary>
        /// 析构函数
        /// </summary>
        ~WebUser()
        {
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public WebUser()
        {
            SkyInitialize();
            sTableName = "School.S_SkyUser";
            sSQL = string.Empty;
        }
        #endregion

        #region 根据ID获取用户信息
        /// <summary>
        /// 根据ID获取用户信息
        /// </summary>
        /// <returns>用户信息</returns>
        public School_Entity.S_SkyUser BasicGetUserByID(string sID)
        {
            School_Entity.S_SkyUser entity = default(School_Entity.S_SkyUser);
            // Matches on iid; quote doubling keeps the ID a single literal, and a null ID searches
            // for an empty one.
            sSQL = "SELECT * FROM " + sTableName + " where iid='" + (sID ?? "").Replace("'", "''") + "'";
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            // Returns the entity type's default value when no row matches.
            if (dt.Rows.Count > 0) entity = (School_Entity.S_SkyUser)SkyReflectionUpdate(dt.Rows[0], entity);
            return entity;
        }
        #endregion

        #region 根据ID更改用户信息
        /// <summary>
        /// 根据ID更改信息
        /// </summary>
        /// <param name="sGet">信息项</param>
        /// <returns>运行信息</returns>
        public string BasicUpdateUserByID(School_Entity.S_SkyUser sGet, string sUserID)
        {
            string sMsg = string.Empty;
            bool bFlage = false;
            // Empty and null iID both lead to INSERT; a null sGet throws on this test.
            if (sGet.iID == "" || sGet.iID == null)
            {
                // The seven listed columns, sPassword included, are filled from the @ parameters
                // passed with sGet; iID is not listed.
                string cmd = "INSERT INTO " + sTableName + "([sName],[sPassword],[sPhone],[sEmail],[iDID],[sUserManaul],[sSystemMessage])" + " SELECT @sName,@sPassword,@sPhone,@sEmail,@iDID,@sUserManaul,@sSystemMessage";
                bFlage = SkyDataUpDate(cmd, sGet, true);
                if (bFlage)
                {
                    sMsg = "操作成功";
                    SkyWriteLog(SkyWriteLog_FuncID.User, SkyWriteLog_OprType.Unknow, "用户管理", "", sUserID);
                }
                else
                {
                    sMsg = "操作失败";
                }
            }
            else {
                // UPDATE sets all seven columns at once rather than only changed ones, so sGet
                // should carry the full record, e.g. an entity loaded with BasicGetUserByID and
                // then edited.
                string cmd = "UPDATE " + sTableName + " SET [sName]=@sName,[sPassword]=@sPassword,[sPhone]=@sPhone,[sEmail]=@sEmail,[iDID]=@iDID,[sUserManaul]=@sUserManaul,[sSystemMessage]=@sSystemMessage WHERE iID ='" + sGet.iID.Replace("'", "''") + "'";
                bFlage = SkyDataUpDate(cmd, sGet, false);
                if (bFlage)
                {
                    sMsg = "操作成功";
                    SkyWriteLog(SkyWriteLog_FuncID.User, SkyWriteLog_OprType.Update, "用户管理", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sMsg = "操作失败";
                }
            }
            return sMsg;
        }
        #endregion

        #region 根据DID获取用户信息
        /// <summary>
        /// 根据DID获取用户信息
        /// </summary>
        /// <returns>用户信息集合</returns>
        public System.Data.DataTable BasicGetUserByDID(string sDID)
        {
            // Users sharing one iDID, sorted by sName; a null sDID searches for iDID = ''.
            sSQL = "SELECT * FROM " + sTableName + " where iDID='" + (sDID ?? "").Replace("'", "''") + "' Order By sName ASC";
            System.Data.DataTable dtUser = SkyDataCreateDT(sSQL);
            return dtUser;
        }
        #endregion

        #region 根据userid获取iUID信息
        /// <summary>
        /// 根据 userid 获取iUID信息
        /// </summary>
        /// <param name="sUserID"></param>
        /// <returns>iUID</returns>
        public string BasicGetIDByUserID(string sUserID)
        {
            // Looks the user up by the sUserID column rather than iID and returns that row's iUID
            // value as a string from a scalar query.
            sSQL = "SELECT iUID FROM " + sTableName + " where sUserID='" + (sUserID ?? "").Replace("'", "''") + "'";
            return SkyDataSQLExecuteScalar(sSQL);
        }
        #endregion
    }
}
