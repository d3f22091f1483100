/*
 * Reads and writes school-area records in the Sky_SchoolArea table through the SkyTools base
 * class. It fetches one record by iID, lists every code/name pair, and inserts or updates a record
 * from an entity. Each update is followed by a log entry, and the method returns a Chinese status
 * message. Every value placed into SQL text first goes through SqlText.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using School_DAL;
using School_Entity;

namespace School_BLL.clsPublic
{
    public class WebSchoolArea : SkyTools
    {
        /// <summary>
        /// Each query method overwrites the public sSQL field. The update method declares its own
        /// local sSQL, so it leaves the field untouched.
        /// </summary>
        public string sTableName = "Sky_SchoolArea";     //查找表名
        public string sSQL;      //查找语句



        #region  获取数据方法 专项ID

        /// <summary>
        /// 基本函数 获取指定专项记录
        /// </summary>
        /// <param name="sID">专项ID</param>
        /// <returns>专项表实体</returns>
        public S_SkySchoolArea BasicGetSchoolAreaByID(string sID)
        {
            // Only the first row of the result is mapped. If no row matches, the entity's default
            // value is returned unchanged.
            sSQL = "Select * from " + sTableName + " Where iID ='" + SqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkySchoolArea model = default(S_SkySchoolArea);
            if (dt.Rows.Count > 0)
            {
                model = (S_SkySchoolArea)SkyReflectionUpdate(dt.Rows[0], model);

            }
            return model;
        }
        #endregion


        #region  更新数据方法

        /// <summary>
        /// 基本函数 更新专项表记录
        /// </summary>
        /// <param name="sGet">专项表实体</param>
        /// <param name="sUserID">操作人用户ID</param>
        /// <returns>处理结果</returns>
        public string BasicUpdateSchoolAreaByID(S_SkySchoolArea sGet, string sUserID)
        {
            string sReturn = string.Empty;
            bool bOk = false;
            string sSQL;
            // An empty or null iID selects the insert path. Any other value updates the row whose
            // iID matches it.
            if (sGet.iID == "" || sGet.iID == null)
            {


                // Only a bare statement prefix is passed to SkyDataUpDate together with the
                // entity. The third argument is true for the insert here and false for the update
                // below.
                sSQL = "INSERT INTO " + sTableName + "(";
                bOk = SkyDataUpDate(sSQL, sGet, true);
                if (bOk == true)
                {
                    sReturn = "添加成功！";
                    SkyWriteLog(SkyWriteLog_FuncID._修改个人密码, SkyWriteLog_OprType._新增, "新增基础数据", "", sUserID);

                }
                else
                {
                    sReturn = "添加失败！";

                }

            }
            else
            {

                sSQL = "UPDATE " + sTableName + " SET " + " WHERE iID = '" + SqlText(sGet.iID) + "'";
                bOk = SkyDataUpDate(sSQL, sGet, false);
                if (bOk == true)
                {
                    sReturn = "修改成功！";
                    SkyWriteLog(SkyWriteLog_FuncID._修改个人密码, SkyWriteLog_OprType._修改, "修改基础数据", "", sGet.iID, "", sUserID);

                }
                else
                {
                    sReturn = "修改失败！";
                }
            }

            return sReturn;
        }
        #endregion

        #region  获取列表数据方法


        /// <summary>
        /// 基本函数 获取所有专项记录
        /// </summary>
        /// <returns>专项表列表</returns>
        public DataTable BasicGetSchoolAreaAll()
        {
            // The columns are aliased as code and name, so callers see those column names rather
            // than sCode and sValue.
            sSQL = @"Select sCode code,sValue [name] from " + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }



        #endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null input returns null, which string concatenation turns into
        /// an empty literal.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #region 析构函数
        ~WebSchoolArea()
        {


        }
        #endregion
        public WebSchoolArea()
        {

            sSQL = string.Empty;
        }

    }
}
