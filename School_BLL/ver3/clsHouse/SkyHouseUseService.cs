/*
 * Reads and writes records linking students to houses. Generic list, read, add and update calls go
 * through the inherited res object. The custom methods build SQL text, double the single quotes in
 * caller values, and run it through res. They return DataTables of students joined to house, bed,
 * class group and, for the Excel variants, grade. SetStudentHID turns the items of a list box into
 * a batch of update and insert statements run in one call. GetList and the custom methods
 * overwrite the inherited sSQL, so it reflects only the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using School_Entity;
using School_DAL;
using School_Tools;


namespace School_BLL.ver3.clsHouse
{
    public class SkyHouseUseService : SkyBasicV3, IService<SkyHouseUse>
    {

        /// <summary>
        /// The table name is the runtime type name of objType and "where 1=1" adds no filter.
        /// res.PaginationPage receives the query and pPage by reference, and its return value is
        /// passed back.
        /// </summary>
        public int GetList(SkyHouseUse objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;
            sSQL = "SELECT * FROM " + objType.GetType().Name;
            sSearch += " where 1=1 ";
            sSQL += sSearch;
            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }
        /// <summary>
        /// This method and the two below pass the entity straight to res and return its result
        /// unchanged.
        /// </summary>
        public SkyHouseUse GetEntityByEntity(SkyHouseUse entity)
        {
            return (SkyHouseUse)res.GetEntityByEntity(entity);
        }
        public int AddByEntity(SkyHouseUse entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyHouseUse entity)
        {
            return res.UpdateByEntity(entity);
        }

        #region "Custom Method"

        /// <summary>
        /// Lists houses (SkyHouse, not SkyHouseUse) with their type name, paged the same way as
        /// GetList.
        /// </summary>
        public int GetListSum(SkyHouse objType, ref PaginationPage pPage)
        {
            int iResult = 0;
            // "where 1=1" lets each optional filter below begin with " and".
            sSQL = @"SELECT H.*,HT.sHTName FROM SkyHouse H Left Join SkyHouseType HT ON H.SHTID = HT.sHTID where 1=1 ";
            sSearch = "";
            // A filter is skipped only for an empty string. A null field still adds one, because
            // EscapeSqlText(null) concatenates as empty; for example, a null sHID gives " and
            // H.sHID= ''". sHName uses a contains match.
            if (objType.sHName != "") { sSearch += " and H.sHName like '%" + EscapeSqlText(objType.sHName) + "%'"; }
            if (objType.sHID != "") { sSearch += " and H.sHID= '" + EscapeSqlText(objType.sHID) + "'"; }
            if (objType.sHTID != "") { sSearch += " and H.sHTID= '" + EscapeSqlText(objType.sHTID) + "'"; }

            // Ordering by the house type's iLevel is appended after all filters.
            sSearch += " Order by HT.iLevel ASC";
            sSQL += sSearch;
            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }

        /// <summary>
        /// 取得房舍住寢學生名單
        /// </summary>
        /// <param name="sHID"></param>
        /// <returns></returns>
        public DataTable GetStudentByHID(string sHID)
        {
            // The where clause on HU.sHID drops students without a matching use row, so only
            // students assigned to that house are returned.
            sSQL = @"select ST.sStudentNumber,ST.sName,ST.iSex,H.sHName from SkyStudent ST 
Left join SkyHouseUse HU ON ST.sStudentNumber = HU.sStudentNumber 
left join SkyHouse H ON ST.sStudentNumber = HU.sStudentNumber and HU.sHID = H.sHID 
Left Join SkyClassGroup CG On CG.sClassID=ST.sClassID
where HU.sHID = '{0}'";

            sSQL = string.Format(sSQL, EscapeSqlText(sHID));
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }



        /// <summary>
        /// 取得班級學生名單
        /// </summary>
        /// <param name="sClassID"></param>
        /// <returns></returns>
        public DataTable GetStudentByClassID(string sClassID)
        {
            // Left joins keep every student of the class even without a house or bed, leaving
            // sHID, sHName and sBedNumber null. iSex values 0 and 1 get their own labels, and any
            // other value gets a third label.
            sSQL = @"SELECT 
ST.sStudentNumber,
ST.sName,
CASE ST.iSex 
WHEN  0 THEN '女'
WHEN  1 THEN '男'
ELSE '錯誤'
END AS sSex,
ST.sClassID,
CG.sClassGroupName,
H.sHID,
H.sHName,
BD.sBedNumber 
FROM SkyStudent ST  
Left Join SkyHouseUse HU ON ST.sStudentNumber = HU.sStudentNumber  
Left join SkyHouse H ON  HU.sHID = H.sHID and ST.sStudentNumber = HU.sStudentNumber  
Left Join SkyClassGroup CG On CG.sClassID=ST.sClassID  
Left Join SkyHouseBed BD on BD.sStudentNumber = ST.sStudentNumber 
where ST.sClassID = '{0}' Order By ST.sStudentNumber";
            sSQL = string.Format(sSQL, EscapeSqlText(sClassID));
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// 設定學生房舍
        /// </summary>
        /// <param name="sHID"></param>
        /// <param name="drp"></param>
        /// <param name="dt"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        public string SetStudentHID(string sHID, System.Web.UI.WebControls.ListBox drp, DataTable dt, int iCount)
        {
            string sResult = "";

            #region"ver 2.0 設置住寢學生名單"
            // Every statement is collected here so that all of them run in one ExecuteSQL call.
            List<string> sSQLList = new List<string>();
            List<string> sNoHID = new List<string>();
            DataRow[] DR;
            string sHousAdd = "insert into SkyHouseUse (sHID,sIP,sStudentNumber,sBedNumber) values ('{0}','{1}','{2}','{3}')";

            string sStu = "";

            int iResult = 0;

            // sHID is escaped once here, so later statements use it without escaping it again.
            sHID = EscapeSqlText(sHID);

            // Each list box value is looked up in dt. Matches join a quoted, comma-separated list
            // for one update, and the rest go into sNoHID to become new rows.
            for (int i = 0; i < drp.Items.Count; i++)
            {

                // DataTable filter expressions also escape by doubling single quotes, so the same
                // helper applies here.
                DR = dt.Select("sStudentNumber = '" + EscapeSqlText(drp.Items[i].Value.ToString()) + "'");
                if (DR.Length > 0)
                {
                    sStu = sStu + "'" + EscapeSqlText(DR[0]["sStudentNumber"].ToString()) + "',";

                }
                else
                {
                    sNoHID.Add(EscapeSqlText(drp.Items[i].Value.ToString()));

                }


            }

            if (sStu != "")
            {
                // Trimming commas removes the trailing one, e.g. "'A','B'," becomes "'A','B'".
                sStu = sStu.Trim(",".ToCharArray());
                sSQL = "update SkyHouseUse set dEntryTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', sHID = '" + sHID + "' where sStudentNumber in (" + sStu + ")";
                sSQLList.Add(sSQL);
            }
            else
            {
                // When no student matched, a row holding only dEntryTime and sHID is inserted
                // instead.
                sSQL = "insert into SkyHouseUse (dEntryTime,sHID) values ('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + sHID + "')";
                sSQLList.Add(sSQL);
            }


            int iBedCount = 0;
            for (int i = 0; i < sNoHID.Count; i++)
            {

                // Bed numbers continue after iCount; for example, iCount 3 and two new students
                // give beds 4 and 5.
                iBedCount = iCount + i + 1;
                sSQL = sHousAdd;
                sSQL = string.Format(sSQL, sHID, "", sNoHID[i], iBedCount.ToString());
                sSQLList.Add(sSQL);
            }

            // A result of 0 is the only value reported as success.
            iResult = res.ExecuteSQL(sSQLList);
            if (iResult == 0)
            {
                sResult = "學生設置成功。";
            }
            else
            {
                sResult = "學生設置失敗。";
            }
            #endregion
            return sResult;
        }

        /// <summary>
        /// 學生資料
        /// 轉出excel用包含年級資料
        /// </summary>
        /// <param name="sClassID"></param>
        /// <returns></returns>
        public DataTable GetStudentByClassIDExcel(string sClassID)
        {
            // Same as GetStudentByClassID plus the grade name, reached through the class group's
            // sGradeNumber.
            sSQL = @"SELECT 
                    ST.sStudentNumber,
                    ST.sName,
                    CASE ST.iSex 
                        WHEN  0 THEN '女'
                        WHEN  1 THEN '男'
                        ELSE '錯誤'
                        END AS sSex,
                    ST.sClassID,
                    CG.sClassGroupName,
                    H.sHID,
                    H.sHName,
                    BD.sBedNumber,
					G.sGName
                FROM SkyStudent ST  
                Left Join SkyHouseUse HU ON ST.sStudentNumber = HU.sStudentNumber  
                Left join SkyHouse H ON  HU.sHID = H.sHID and ST.sStudentNumber = HU.sStudentNumber  
                Left Join SkyClassGroup CG On CG.sClassID=ST.sClassID 
				Left Join SkyGrade G on G.sGradeNumber = CG.sGradeNumber
                Left Join SkyHouseBed BD on BD.sStudentNumber = ST.sStudentNumber 
where ST.sClassID = '{0}' Order By ST.sStudentNumber";
            sSQL = string.Format(sSQL, EscapeSqlText(sClassID));
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// 取得房舍住寢學生名單
        /// 轉出Excel 用
        /// </summary>
        /// <param name="sHID"></param>
        /// <returns></returns>
        public DataTable GetStudentByHIDExcel(string sHID)
        {
            // Adds class group, house iSex and grade to GetStudentByHID's columns. The bed join
            // also matches on house, and a student iSex other than 0 or 1 gets a different third
            // label than GetStudentByClassID uses.
            sSQL = @"select 
                    ST.sStudentNumber,
                    ST.sName,
                    ST.iSex,
                    H.sHName,
                    CG.sClassGroupName,
                    H.iSex,
                    CASE ST.iSex 
                        When 0 Then '女'
                        When 1 Then '男' 
                        Else '男女混合' 
                        End AS sSex,
                    BD.sBedNumber,
                    G.sGName
                from SkyStudent ST 
                Left join SkyHouseUse HU ON ST.sStudentNumber = HU.sStudentNumber 
                left join SkyHouse H ON ST.sStudentNumber = HU.sStudentNumber and HU.sHID = H.sHID 
                Left Join SkyClassGroup CG On CG.sClassID=ST.sClassID 
                Left Join SkyHouseBed BD on BD.sHID = H.sHID and BD.sStudentNumber = ST.sStudentNumber  
                Left Join SkyGrade G on G.sGradeNumber = CG.sGradeNumber
                where HU.sHID = '{0}'";

            sSQL = string.Format(sSQL, EscapeSqlText(sHID));
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Doubles single quotes, e.g. O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #endregion
    }
}
