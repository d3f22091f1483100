/*
 * Loads one row of a configuration table into an S_SkySoftConfig and keeps it in ASP.NET
 * application state under sApplicationName. It also writes that row back as an insert or an
 * update. A read queries the table only when no entry is stored yet. A write always clears the
 * entry, so the next read reloads from the database. sTableName and sApplicationName must be set
 * before either method is called, since they become the table in the query text and the cache key.
 */
using School_DAL;
using School_Entity;
using System;
using System.Data.SqlClient;


using System.Web;
using System.Data;
using System.Runtime.CompilerServices;

namespace School_BLL.clsPublic
{
    public class WebSoftConfig : SkyTools
    {
        public string sTableName;
        public string sSQL;
        public string sApplicationName;
        /// <summary>
        /// 取得預設值
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public S_SkySoftConfig BasicGetSoftConfigByID(string sID)
        {
            S_SkySoftConfig syInfo = new S_SkySoftConfig();
            // Once an entry exists under sApplicationName, the stored object is returned and sID
            // is not read, so every caller sharing that key gets the same instance.
            if (HttpContext.Current.Application[sApplicationName] == null)
            {
                int iID;
                // A non-numeric sID leaves iID at 0, so "abc" queries where iID=0 while "12"
                // queries where iID=12.
                int.TryParse(sID, out iID);
                sSQL = @"select * from " + sTableName + @" where iID=" + iID;

                DataTable dtTable = SkyDataCreateDT(sSQL);
                if (dtTable.Rows.Count > 0)
                {
                    syInfo = (S_SkySoftConfig)SkyReflectionUpdate(dtTable.Rows[0], syInfo);
                }

                // The object is cached even when no row matched, so an empty S_SkySoftConfig is
                // served until the next update clears the entry.
                HttpContext.Current.Application[sApplicationName] = syInfo;
            }
            else
            {
                //20140304 --> 有 Object 狀態，改由 Application 去取得值。
                syInfo = (S_SkySoftConfig)HttpContext.Current.Application[sApplicationName];
            }
            return syInfo;
        }

        /// <summary>
        /// 資料異動
        /// </summary>
        /// <param name="sGet"></param>
        /// <param name="sUserID"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BasicUpdateSoftConfigByID(S_SkySoftConfig sGet, string sUserID)
        {
            string sErr = "";
            bool bExecute = false;
            string sUpdate;

            #region ★判別為 0  則做新增動作

            // An empty or null iID means a new record; the select with 1<>1 matches no rows and so
            // supplies only the table's column layout for the insert.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sUpdate = @"select *  from " + sTableName + @" where 1<>1";
                bExecute = SkyDataUpDate(sUpdate, sGet, true);

                if (bExecute == true)
                {
                    sErr = "新增成功";
                    this.SkyWriteLog(SkyWriteLog_FuncID.設定檔管理,
                                              SkyWriteLog_OprType.Add,
                                              "新增成功",
                                              "", sUserID);
                }
                else
                {
                    sErr = "新增失敗";
                }
            }
            #endregion
            #region ★判別不為 0  則做修改動作

            else
            {
                int iID;
                // As in the read path, a non-numeric iID becomes 0 and the update targets the row
                // where iID=0.
                int.TryParse(sGet.iID, out iID);
                sUpdate = @"select *  from " + sTableName + @" where iID=" + iID;
                bExecute = SkyDataUpDate(sUpdate, sGet, false);

                if (bExecute == true)
                {
                    sErr = "修改成功";
                    this.SkyWriteLog(SkyWriteLog_FuncID.設定檔管理,
                                              SkyWriteLog_OprType.Update,
                                              "修改成功",
                                              "", sGet.iID, "", sUserID);
                }
                else
                {
                    sErr = "修改失敗";
                }
            }
            #endregion

            //20140304 --> 若有資料異動時，則會清除 Application 的物件。
            HttpContext.Current.Application[sApplicationName] = null;

            // The cache entry is cleared whether the write succeeded or failed; the returned text
            // is a Chinese success or failure message for the insert or update.
            return sErr;
        }
    }
}
