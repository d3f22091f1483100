/*
 * Reads and writes rows of the School.S_SkyProfessional table through the data helpers inherited
 * from SkyTools. The constructor runs SkyInitialize and then fixes the table name that every query
 * concatenates. Each method overwrites the public sSQL field with the text it builds, so after a
 * call sSQL holds the last statement sent. Lookups return either one row mapped onto an
 * S_SkyProfessional entity by SkyReflectionUpdate or a raw DataTable. The save method chooses
 * INSERT or UPDATE from the entity's iID and logs only successful writes.
 */
using School_Entity;

namespace School_BLL.clsPublic
{
    /// <summary>
    /// 前台专业操作
    /// </summary>
    public class WebProfessional : SkyTools
    {
        #region 全局变量
        /// <summary>
        /// Schema-qualified table name, set once by the constructor and spliced into every
        /// statement below.
        /// </summary>
        public string sTableName;
        public string sSQL;
        #endregion

        #region 析构函数
        /// <summary>
        /// 析构函数
        /// </summary>
        ~WebProfessional()
        {
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public WebProfessional()
        {
            SkyInitialize();
            sTableName = "School.S_SkyProfessional";
            sSQL = string.Empty;
        }
        #endregion

        #region 根据ID获取专业信息
        /// <summary>
        /// 根据id获取专业信息
        /// </summary>
        public School_Entity.S_SkyProfessional BasicGetProfessionalByID(string sID)
        {
            School_Entity.S_SkyProfessional entity = default(School_Entity.S_SkyProfessional);
            // Doubling each single quote keeps the ID inside one quoted literal, e.g. a'b becomes
            // 'a''b'; a null ID becomes an empty string, so the query then looks for iID = ''.
            sSQL = "SELECT * FROM " + sTableName + " Where iID = '" + (sID ?? "").Replace("'", "''") + "'";
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            // Only the first row is mapped; with no match the method returns the entity type's
            // default value.
            if (dt.Rows.Count > 0) entity = (School_Entity.S_SkyProfessional)SkyReflectionUpdate(dt.Rows[0], entity);
            return entity;
        }
        #endregion

        #region 根据ID更改专业信息
        /// <summary>
        /// 根据ID更改信息
        /// </summary>
        /// <param name="sGet">信息项</param>
        /// <returns>运行信息</returns>
        public string BasicUpdateProfessionalByID(School_Entity.S_SkyProfessional sGet, string sUserID)
        {
            string sMsg = string.Empty;
            bool bFlage = false;
            // An empty or null iID means a new record: iID "" takes the INSERT path, while iID "7"
            // updates WHERE iID ='7'. A null sGet throws here.
            if (sGet.iID == "" || sGet.iID == null)
            {
                // INSERT ... SELECT with only parameters adds exactly one row; iID is not listed,
                // so this statement gives it no value.
                string cmd = "INSERT INTO " + sTableName + "([iSchoolID],[sSchoolName],[iDID],[sDName],[sPName],[iPoint])" + " SELECT @iSchoolID,@sSchoolName,@iDID,@sDName,@sPName,@iPoint";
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
                string cmd = "UPDATE " + sTableName + " SET [iSchoolID]=@iSchoolID,[sSchoolName]=@sSchoolName,[iDID]=@iDID,[sDName]=@sDName,[sPName]=@sPName,[iPoint]=@iPoint WHERE iID ='" + sGet.iID.Replace("'", "''") + "'";
                bFlage = SkyDataUpDate(cmd, sGet, false);
                if (bFlage)
                {
                    sMsg = "操作成功";
                    // The update log carries the edited record's iID, which the insert log above
                    // has no value for.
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

        #region 根据DID获取专业信息集合
        /// <summary>
        /// 根据DID获取专业信息集合
        /// </summary>
        /// <param name="sDID"></param>
        /// <returns>专业信息集合</returns>
        public System.Data.DataTable BasicGetProfessionalByDID(string sDID)
        {
            sSQL = "SELECT * FROM " + sTableName + " where iDID='" + (sDID ?? "").Replace("'", "''") + "' Order By iID ASC";
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        #endregion

        #region 获取专业信息集合
        /// <summary>
        /// 获取专业信息集合
        /// </summary>
        /// <returns>专业信息集合</returns>
        public System.Data.DataTable BasicGetProfessionalALL()
        {
            // The column list leaves out iID, so rows are ordered by it but callers cannot read it
            // from this table.
            sSQL = "SELECT iSchoolID,sSchoolName,iDID,sDName,sPName,iPoint FROM " + sTableName + " Order By iID ASC";
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        #endregion
    }
}
