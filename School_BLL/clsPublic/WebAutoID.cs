/*
 * Reads and writes rows of the table named by sTableName through the SkyTools helpers. sTableName
 * must be set first, because it is pasted straight into every statement. The lookup selects by
 * skyID and maps the first row into an S_SkyAutoID with SkyReflectionUpdate. The update method
 * inserts when iID is empty and otherwise updates that row. It hands the entity to SkyDataUpDate
 * with the SQL, writes an operation log on success and returns a status message.
 */
using System;
using System.Data;
using School_Entity;

namespace School_BLL.clsPublic
{
    public class WebAutoID : SkyTools
    {
        public string sTableName;
        /// <summary>
        /// Holds the last lookup query; the update method declares its own local sSQL, so this
        /// field is not touched there.
        /// </summary>
        public string sSQL;

        #region 基本方法
        /// <summary>
        /// 获得AutoID
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public S_SkyAutoID BasicGetAutoIDByID(string sID)
        {
            sSQL = "select * from " + sTableName + " where skyID = '" + (sID ?? "").Replace("'", "''") + "'";

            DataTable myDT = SkyDataCreateDT(sSQL);
            S_SkyAutoID cEntitySearch = new S_SkyAutoID();
            // With no matching row the fresh, unfilled entity is returned rather than null.
            if (myDT.Rows.Count < 1)
            { }
            else
            { cEntitySearch = (S_SkyAutoID)SkyReflectionUpdate(myDT.Rows[0], cEntitySearch); }
            return cEntitySearch;
        }


        /// <summary>
        /// 更新Autoid
        /// </summary>
        /// <param name="sGet"></param>
        /// <returns></returns>
        public string BasicUpdateAutoIDByID(S_SkyAutoID sGet,string sUserID)
        {
            string strReturn = string.Empty;
            bool IsSucc = false;
            string sSQL;



            // A null or empty iID selects the insert branch; any other value keys the row to
            // update.
            if (sGet.iID == "" || sGet.iID == null)
            {
                //新增
                sSQL = "insert into " + sTableName + " ";
                sSQL += " (skyID,skyName,skyID_Length,skyID_Type,skyID_date,skyID_FirstSeries,skyID_ID,skyID_SecondSeries,skyID_numbers,skyingUserID,CWriteDateTime,skyMemo,isInitID)";
                sSQL += " values ";
                // CWriteDateTime comes from the server clock via getdate(), not from the entity.
                sSQL += "(@skyID,@skyName,@skyID_Length,@skyID_Type,@skyID_date,@skyID_FirstSeries,@skyID_ID,@skyID_SecondSeries,@skyID_numbers,@skyingUserID,getdate(),@skyMemo,@isInitID)";

                IsSucc = SkyDataUpDate(sSQL, sGet, true);

                if (IsSucc == true)
                {
                    strReturn = "新增成功！";
                    //写入日志
                    SkyWriteLog(SkyWriteLog_FuncID.Sky_Menu, SkyWriteLog_OprType.Add, "新建SkyID", "", sUserID);
                }
                else
                { strReturn = "新增失败！"; }
            }
            else
            {
                //修改
                sSQL = "Update " + sTableName + " set " +
                    "skyName  =@skyName,skyID_Length=@skyID_Length,skyID_Type=@skyID_Type,skyID_date=@skyID_date," +
                    "skyID_FirstSeries=@skyID_FirstSeries,skyID_ID=@skyID_ID,skyID_SecondSeries=@skyID_SecondSeries," +
                    "skyID_numbers=@skyID_numbers,skyingUserID=@skyingUserID,CWriteDateTime=getdate(),skyMemo= @skyMemo,isInitID=@isInitID where iID='" + sGet.iID.Replace("'", "''") + "'";
                IsSucc = SkyDataUpDate(sSQL, sGet, false);

                if (IsSucc == true)
                {
                    strReturn = "更新成功！";
                    //写入日志
                    SkyWriteLog(SkyWriteLog_FuncID.Sky_Menu, SkyWriteLog_OprType.Update, "修改SkyID", "", sGet.iID, "", sUserID);
                }
                else
                { strReturn = "更新失败！"; }
            }

            return strReturn;
        }

        ~WebAutoID()
        {
        }

        #endregion  
    }
}
