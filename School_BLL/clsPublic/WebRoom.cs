/*
 * Looks up and saves classroom rows in School.S_SkyRoom using the SkyTools data helpers. The
 * constructor runs SkyInitialize and sets the table name, and each call rewrites the public sSQL
 * field with its own query. Single lookups map the first matching row onto an S_SkyRoom entity,
 * and list lookups return DataTables. The save method inserts when iID is empty or null, otherwise
 * updates, and logs only on success.
 */
using School_Entity;

namespace School_BLL.clsPublic
{
    /// <summary>
    /// 前台教室操作
    /// </summary>
    public class WebRoom : SkyTools
    {
        #region 全局变量
        public string sTableName;
        public string sSQL;
        #endregion

        #region 析构函数
        /// <summary>
        /// 析构函数
        /// </summary>
        ~WebRoom()
        {
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public WebRoom()
        {
            SkyInitialize();
            sTableName = "School.S_SkyRoom";
            sSQL = string.Empty;
        }
        #endregion

        #region 根据ID获取课室信息
        /// <summary>
        /// 根据id获取教室信息
        /// </summary>
        public School_Entity.S_SkyRoom BasicGetRoomByID(string sID)
        {
            School_Entity.S_SkyRoom entity = default(School_Entity.S_SkyRoom);
            // A null sID becomes an empty string; quotes are doubled so the value stays one
            // literal.
            sSQL = "SELECT * FROM " + sTableName + " Where iID = '" + (sID ?? "").Replace("'", "''") + "'";
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            // With no matching row the entity type's default value is returned.
            if (dt.Rows.Count > 0) entity = (School_Entity.S_SkyRoom)SkyReflectionUpdate(dt.Rows[0], entity);
            return entity;
        }
        #endregion
 
        #region 根据clid找课室信息
        /// <summary>
        /// 根据clid找课室信息
        /// </summary>
        public System.Data.DataTable BasicGetRoomByAID(string sID)
        {
            // Filters on the iDID column, not on iID; rows come newest iID first.
            sSQL = "SELECT * FROM " + sTableName + " Where iDID = '" + (sID ?? "").Replace("'", "''") + "' Order By iID DESC";
            return SkyDataCreateDT(sSQL);
        }
        #endregion

        #region 根据ID更改信息
        /// <summary>
        /// 根据ID更改信息
        /// </summary>
        /// <param name="sGet">信息项</param>
        /// <returns>运行信息</returns>
        public string BasicUpdateRoomByID(School_Entity.S_SkyRoom sGet, string sUserID)
        {
            string sMsg = string.Empty;
            bool bFlage = false;
            if (sGet.iID == "" || sGet.iID == null)
            {
                // Only sName and iDID are written; iID is not supplied.
                string cmd = "INSERT INTO " + sTableName + "([sName],[iDID])" + " SELECT @sName,@iDID";
                bFlage = SkyDataUpDate(cmd, sGet, true);
                if (bFlage)
                {
                    sMsg = "操作成功";
                    SkyWriteLog(SkyWriteLog_FuncID.User, SkyWriteLog_OprType.Unknow, "教室管理", "", sUserID);
                }
                else
                {
                    sMsg = "操作失败";
                }
            }
            else {
                // Any non-empty iID takes this branch, rewriting both columns of the row it names.
                string cmd = "UPDATE " + sTableName + " SET [sName]=@sName,[iDID]=@iDID WHERE iID ='" + sGet.iID.Replace("'", "''") + "'";
                bFlage = SkyDataUpDate(cmd, sGet, false);
                if (bFlage)
                {
                    sMsg = "操作成功";
                    SkyWriteLog(SkyWriteLog_FuncID.User, SkyWriteLog_OprType.Update, "课室管理", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sMsg = "操作失败";
                }
            }
            return sMsg;
        }
        #endregion

        /// <summary>
        /// 获取信息集合
        /// </summary>
        /// <returns>信息集合</returns>
        public System.Data.DataTable BasicGetRoomAll()
        {
            // For each room the correlated subquery picks the URL of its lowest-iID attachment of
            // type 'Room', returned as sImg3; a room with no such attachment gets NULL there.
            sSQL = "SELECT Room.*,(SELECT Top 1 sURL FROM S_SkyAttachments WHERE iAID =  Room.iID AND sType = 'Room' Order By iID asc  ) AS sImg3 FROM " + sTableName + " Room";
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
    }
}
