/*
 * Reads and writes student rows in the S_SkyStudent table and records audit entries for status and
 * class changes. Query methods build SQL text in the shared sSQL field, pass it to the inherited
 * data helpers and return a DataTable or a reflected S_SkyStudent. Numeric input goes through
 * SqlInt or SqlIntList and text through SqlText before it is joined into SQL text. The save
 * methods run an existence count first, then an optional ID-card check, and only then the
 * parameterised insert or update. The status and class-change methods read the affected rows
 * before updating them, so the audit text built by SkyChangeLogs holds the values the rows had
 * before the change.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using School_Entity;
using School_Tools;

namespace School_BLL.clsStudent
{
    /// <summary>
    /// Data access comes from SkyTools: SkyDataCreateDT, SkyDataSQLExecuteScalar, SkyDataSQLOpr,
    /// SkyDataUpDate, SkyReflectionUpdate and SkyWriteLog are all called on this instance.
    /// </summary>
    public class WebStudent : SkyTools
    {
        /// <summary>
        /// Table every query in this class reads or writes; it is a public field, so a caller can
        /// point the same methods at another table.
        /// </summary>
        public string sTableName = "S_SkyStudent";
        /// <summary>
        /// Holds the SQL of the last query method called on this instance, because each one
        /// overwrites it, so one instance should not be shared by concurrent calls.
        /// </summary>
        public string sSQL = string.Empty;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '…' literal, for example O'Neil
        /// becomes O''Neil; null becomes an empty string, so the SQL compares against ''.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Null or blank input is returned unchanged; anything else must parse as a signed 64-bit
        /// integer, or long.Parse throws FormatException or OverflowException, so non-numeric text
        /// never reaches the SQL.
        /// </summary>
        private static string SqlInt(string sValue)
        {
            if (sValue == null || sValue.Trim().Length == 0)
            {
                return sValue;
            }
            // Round-tripping through long normalises the text, for example " 007 " becomes "7" and
            // "-12" stays "-12", with invariant culture so the server locale cannot change the
            // digits.
            return long.Parse(sValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits on commas and normalises each piece with SqlInt, so "3, 5,007" becomes "3,5,7";
        /// empty pieces stay empty ("3,,5" stays "3,,5"), and one bad piece throws before any SQL
        /// runs.
        /// </summary>
        private static string SqlIntList(string sValue)
        {
            if (sValue == null)
            {
                return sValue;
            }
            string[] sArr = sValue.Split(',');
            for (int i = 0; i < sArr.Length; i++)
            {
                sArr[i] = SqlInt(sArr[i]);
            }
            return string.Join(",", sArr);
        }

        /// <summary>
        /// Never returns null: when no row matches, the caller gets a new S_SkyStudent with default
        /// fields, so callers must test a field such as iID to tell found from not found.
        /// </summary>
        public S_SkyStudent BasicGetStudentByID(string sID)
        {
            sSQL = "Select * From " + sTableName + "  WHERE iID=" + SqlInt(sID);
            DataTable dt = this.SkyDataCreateDT(sSQL);
            S_SkyStudent p = new S_SkyStudent();
            // Only the first row is copied onto the entity through SkyReflectionUpdate; any
            // further rows are ignored.
            if (dt.Rows.Count > 0)
            {
                p = (S_SkyStudent)this.SkyReflectionUpdate(dt.Rows[0], p);
            }
            return p;
        }

        /// <summary>
        /// Same lookup as BasicGetStudentByID but keyed on sUserID; it also returns an empty entity
        /// rather than null when nothing matches.
        /// </summary>
        public S_SkyStudent BasicGetStudentByUserIDTrue(string sUserID)
        {
            sSQL = "Select * From " + sTableName + "  WHERE sUserID='" + SqlText(sUserID) + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            S_SkyStudent p = new S_SkyStudent();
            if (dt.Rows.Count > 0)
            {
                p = (S_SkyStudent)this.SkyReflectionUpdate(dt.Rows[0], p);
            }
            return p;
        }

        /// <summary>
        /// sIDList is a comma-separated list of iID values such as "4,9,12"; an empty list yields
        /// "in ()", which the database rejects.
        /// </summary>
        public DataTable BasicGetStudentByIDList(string sIDList)
        {
            sSQL = "Select * From " + sTableName + "  WHERE iID in (" + SqlIntList(sIDList) + ")";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// Selects students whose iClassID is one of the iTeachClassID values recorded in
        /// pub.Tables.SProIndexTable for the given iClassID, leaving out index rows whose iProState
        /// is '3'.
        /// </summary>
        public DataTable BasicGetStudentListByClassID(string sID)
        {
            sSQL = "Select * From " + sTableName + "  WHERE iClassID IN (select iTeachClassID from " + pub.Tables.SProIndexTable + "  WHERE iClassID=" + SqlInt(sID) + " and iProState<>'3')";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        //获取指定班级某容状态的学生
        public DataTable BasicGetStudentListByClassID(string sID, string sType)
        {
            // Unlike the one-argument overload, this version keeps index rows of every iProState
            // and instead keeps only students whose sSState equals sType.
            sSQL = "Select * From " + sTableName + "  WHERE iClassID IN (select iTeachClassID from " + pub.Tables.SProIndexTable + "  WHERE iClassID=" + SqlInt(sID) + ") and sSState='" + SqlText(sType) + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }
        
        /// <summary>
        /// Returns only iID, sUserName and iClassID, matching iClassID directly instead of going
        /// through the index table.
        /// </summary>
        public DataTable BasicGetStudentListByClassIDDrp(string sID)
        {
            sSQL = "Select iID,sUserName,iClassID From " + sTableName + "  WHERE iClassID =" + SqlInt(sID);
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// The second assignment replaces the first, so the query actually run joins the student
        /// and index tables on iTeachClassID, accepts a comma-separated list of class IDs and
        /// orders the rows by iProStart.
        /// </summary>
        public DataTable BasicGetStudentListByClassIDNull(string sClassID)
        {
            sSQL = "Select * From " + sTableName + "  WHERE iClassID IN ( " + SqlIntList(sClassID) + " )";
            
               sSQL = "select S.*,P.iProStart from "+ sTableName  +"  S,"+ pub.Tables.SProIndexTable+"  P   WHERE S.iClassID=P.iTeachClassID and P.iClassID IN (" + SqlIntList(sClassID) + ") ORDER BY iProStart";

            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// Returns every row whose sUserID matches as a DataTable; SkyChangeLogs(string, string)
        /// builds its audit text from these rows.
        /// </summary>
        public DataTable BasicGetStudentByUserID(string UserID)
        {
            sSQL = "Select * From " + sTableName + "  Where sUserID='" + SqlText(UserID) + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// Saves one student and returns a message for the user. A blank iID means insert or update
        /// by sUserID, and a filled iID means update by iID. When sConfig.iIsMustInd equals the
        /// True value, the ID card sSInd must be non-empty and unused, or the method logs and
        /// returns an error message before writing anything. Insert and update both pass sGet to
        /// SkyDataUpDate, which supplies the @ parameters named after its fields.
        /// </summary>
        public string BasicUpdateStudentByID(S_SkyStudent sGet, string sUserID, S_SkyConfigXML sConfig)
        {
            string sret = string.Empty;
            bool bret = false;
            string sexistsql;
            // Both null and "" count as a new record here, so a caller wanting an update by key
            // must set iID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sexistsql = "select count(*) from " + sTableName + "  where sUserID ='" + SqlText(sGet.sUserID) + "'";
                //判断是否存在该用户，sexist=="0"  不存在
                if (SkyDataSQLExecuteScalar(sexistsql) == "0")
                {
                    // iIsMustInd is compared as a string with the enum value's integer text, so it
                    // must hold exactly that digit text and no padding.
                    if (sConfig.iIsMustInd == ((int)SkyDataSConfig.True).ToString())
                    {
                        // The count query is only built here; it runs after the empty-card test,
                        // so an empty card is rejected without a database call. A null sSInd skips
                        // that test, reaches the query and is compared with '' by SqlText.
                        sexistsql = "select count(*) from " + sTableName + "  where sSInd ='" + SqlText(sGet.sSInd) + "'";
                        //判断是否存在该身份证，sexist=="0"  不存在

                        if (sGet.sSInd == "")
                        {
                            sret = "学生：" + sGet.sUserName + " 身份证号为空，注册失败！";
                            this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "文本信息注册失败原因:身份证号为空！", "", sUserID);
                            return sret;
                        }
                        else
                        {
                            if (SkyDataSQLExecuteScalar(sexistsql) != "0")
                            {
                                sret = "学生：" + sGet.sUserName + " 身份证号 " + sGet.sSInd + "，已存在！";
                                this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "文本信息注册失败原因:身份证号已存在！", "", sUserID);
                                return sret;
                            }
                        }
                    }
                    // The insert runs only after the sUserID count returned "0" and, when
                    // required, the card checks passed; the true argument to SkyDataUpDate marks
                    // it as an insert.
                    sexistsql = "insert into " + sTableName + "  (sUserName,sSPwd,sSState,iClassID,sUserID,sSIp,sSReg,sSSex,sNationality,sSInd,sNative,sPeople,sSTel,sSToCollege,dDate,sCadres,sPetition,sJoinin,sStaff,iInterceptID) values (@sUserName,@sSPwd,@sSState,@iClassID,@sUserID,@sSIp,@sSReg,@sSSex,@sNationality,@sSInd,@sNative,@sPeople,@sSTel,@sSToCollege,@dDate,@sCadres,@sPetition,@sJoinin,@sStaff,@iInterceptID)";
                    bret = this.SkyDataUpDate(sexistsql, sGet, true);
                    if (bret)
                    {
                        sret = "学生：" + sGet.sUserName + " 新建成功！";
                        this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "文本信息", "", sUserID);
                    }
                    else
                    {
                        sret = "学生：" + sGet.sUserName + " 新建失败！";
                    }
                }
                else
                {
                    // An existing sUserID with a blank iID is updated in place through the sUserID
                    // key rather than rejected, so importing the same user twice overwrites the
                    // earlier data.
                    sexistsql = "update " + sTableName + "  set iClassID=@iClassID,sSPwd=@sSPwd,sUserName=@sUserName,sSState=@sSState,sSIp=@sSIp,sSReg=@sSReg,sSSex=@sSSex,sNationality=@sNationality,sSInd=@sSInd,sNative=@sNative,sPeople=@sPeople,sSTel=@sSTel,sSToCollege=@sSToCollege,dDate=@dDate,sCadres=@sCadres,sPetition=@sPetition,sJoinin=@sJoinin,sStaff=@sStaff,iInterceptID=@iInterceptID where sUserID='" + SqlText(sGet.sUserID) + "'";
                    bret = this.SkyDataUpDate(sexistsql, sGet, false);
                    if (bret)
                    {
                        sret = "学生：" + sGet.sUserName + " 更新成功！";
                        this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.修改, "文本信息", "", sGet.iID, "", sUserID);
                    }
                    else
                    {
                        sret = "学生：" + sGet.sUserName + " 更新失败！";
                    }
                }
            }
            else //ID != 0  修改
            {
                // On update, the card check excludes rows with the same sUserID, so a student
                // keeping their own card number is not reported as a duplicate.
                if (sConfig.iIsMustInd == ((int)SkyDataSConfig.True).ToString())
                {
                    sexistsql = "select count(*) from " + sTableName + "  where sSInd ='" + SqlText(sGet.sSInd) + "' and sUserID!='" + SqlText(sGet.sUserID) + "'";
                    //判断是否存在该身份证，sexist=="0"  不存在
                    if (sGet.sSInd == "")
                    {
                        sret = "学生：" + sGet.sUserName + " 身份证号为空，新增失败！";
                        this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "文本信息注册失败原因:身份证号为空！", "", sUserID);
                        return sret;
                    }
                    else
                    {
                        if (SkyDataSQLExecuteScalar(sexistsql) != "0")
                        {
                            sret = "学生：" + sGet.sUserName + " 身份证号 " + sGet.sSInd + "，已存在！";
                            this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "文本信息注册失败原因:身份证号已存在！", "", sUserID);
                            return sret;
                        }
                    }
                }

                // SqlInt makes the iID key numeric, so a non-numeric iID throws here and never
                // builds an update.
                sexistsql = "update " + sTableName + "  set iClassID=@iClassID,sSPwd=@sSPwd,sUserName=@sUserName,sSState=@sSState,sSIp=@sSIp,sSReg=@sSReg,sSSex=@sSSex,sNationality=@sNationality,sSInd=@sSInd,sNative=@sNative,sPeople=@sPeople,sSTel=@sSTel,sSToCollege=@sSToCollege,dDate=@dDate,sCadres=@sCadres,sPetition=@sPetition,sJoinin=@sJoinin,sStaff=@sStaff,iInterceptID=@iInterceptID where iID=" + SqlInt(sGet.iID);
                bret = this.SkyDataUpDate(sexistsql, sGet, false);
                if (bret)
                {
                    sret = "学生：" + sGet.sUserName + " 更新成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.修改, "文本信息", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sret = "学生：" + sGet.sUserName + " 更新失败！";
                }

            }

            return sret;
        }

   
        /// <summary>
        /// Creates one student per integer from sStart to sEnd inclusive, all in the class already
        /// set on sGet, and returns a summary of successes and failures. For example, prefix "S"
        /// with start 8 and end 10 tries sUserIDs S08, S09 and S10. Convert.ToInt32 throws on
        /// non-numeric bounds and turns null into 0.
        /// </summary>
        public string BasicUpdateStudentAutoAdd(S_SkyStudent sGet, string sUserID,string sUserIDAdd,string sStart,string sEnd)
        {
            string sRet = "";
            bool bRet = false;
            int SuccessCount = 0;
            int Failed = 0;
            //自动产生数字之间的Start,End列表

            int iCount = Convert.ToInt32(sStart);
            // A start greater than the end returns a message without touching the database; equal
            // bounds create exactly one student.
            int iMax = Convert.ToInt32(sEnd);
            if (iCount > iMax)
            {
                sRet = "开始数值大于结束数值，请返回确认！";
                return sRet;
            }
            string sSuccess = "";
            string sF = "";
            // State and sex are fixed once before the loop, as the integer text of
            // SkyStudentSState.inSchool and SkyDataSex.BoyGril, and stay the same for every
            // generated student.
            sGet.sSState = "" + (int)SkyStudentSState.inSchool + "";
            sGet.sSSex = "" +(int)SkyDataSex.BoyGril+ "";
            for (;  iCount<= iMax; iCount++)
            {
                // The same sGet instance is reused and overwritten each pass, so after the call it
                // holds the last generated student's values.
                sGet.sUserID = sUserIDAdd + this.BasicUpdateUserIDCheck(iCount.ToString());
                sGet.sUserName = sGet.sUserID;
                // User name, sSPwd and sUserPwd are all set to the generated sUserID.
                sGet.sSPwd = sGet.sUserPwd = sGet.sUserID;

                bRet = this.BasicUpdateStudentAutoAddOne(sGet, sUserID);
                if (bRet)
                {
                    SuccessCount = SuccessCount + 1;
                    sSuccess = sSuccess + " " + sGet.sUserID + " 添加成功";
                }
                else
                {
                    Failed = Failed + 1;
                    sF = sF + " " + sGet.sUserID + " 添加失败";
                }
            }
            // The result text has the form "…[成功：2] S08 添加成功 S09 添加成功[失败：1] S10 添加失败", listing
            // each ID under its outcome.
            sRet = "增加学生用户操作结果如下：";
            sRet = sRet +  "[成功：" + SuccessCount.ToString() + "]" + sSuccess ;
            sRet = sRet + "[失败：" + Failed.ToString() + "]" + sF;
            return sRet;
        }



        /// <summary>
        /// Pads to two characters only when the input is exactly one character: "7" becomes "07",
        /// while "12", "123" and "-5" are returned unchanged.
        /// </summary>
        public string BasicUpdateUserIDCheck(string sUserID)
       {   //为不满两位的数字加前导0
            if (sUserID.Length == 1)
            {
                sUserID = "0" + sUserID;
            }
            return sUserID;
        } 

        /// <summary>
        /// Insert-only version of the save: returns true only when iID is blank, no row has this
        /// sUserID and the insert succeeds; an existing sUserID is logged and returns false without
        /// updating.
        /// </summary>
        public bool BasicUpdateStudentAutoAddOne(S_SkyStudent sGet, string sUserID)
        {
            bool bret = false;
            string sexistsql;
            // A non-blank iID skips every step and returns false without writing or logging, so
            // the loop in BasicUpdateStudentAutoAdd counts it as a failure.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sexistsql = "select count(*) from " + sTableName + "  where sUserID ='" + SqlText(sGet.sUserID) + "'";
                //判断是否存在该用户，sexist=="0"  不存在
                if (SkyDataSQLExecuteScalar(sexistsql) == "0")
                {
                    //ID=0 新增
                    sexistsql = "insert into " + sTableName + "  (sUserName,sSPwd,sSState,iClassID,sUserID,sSIp,sSReg,sSSex,sNationality,sSInd,sNative,sPeople,sSTel,sSToCollege,dDate,sCadres,sPetition,sJoinin,sStaff,iInterceptID) values (@sUserName,@sSPwd,@sSState,@iClassID,@sUserID,@sSIp,@sSReg,@sSSex,@sNationality,@sSInd,@sNative,@sPeople,@sSTel,@sSToCollege,@dDate,@sCadres,@sPetition,@sJoinin,@sStaff,@iInterceptID)";
                    bret = this.SkyDataUpDate(sexistsql, sGet, true);
                    if (bret)
                    {
                        this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "文本信息", "", sUserID);
                    }
                }
                else
                {
                    this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "用户ID和学生ID已存在", "", sUserID);
                }
            }
           
            return bret;
        }

        /// <summary>
        /// Sets sSState to sState for every iID in the comma-separated sStudentList and returns a
        /// message naming the students whose state actually changed. Rows are read and logged
        /// before the update runs, so the audit text keeps each student's previous values.
        /// </summary>
        public string SkyChangeStudentState(string sStudentList, string sState, string sStateName, string sUserID, string sBecause)
        {
            string sRet = "";
            string sStudent = "";
            string[] sArr = sStudentList.Split(',');
            int iStateRet = 0;
            // Loading before the update matters: after it, every row would already hold sState and
            // the filter below would match nothing.
            DataTable dt = this.BasicGetStudentByIDList(sStudentList);
            // DataTable.Select uses its own expression syntax, which also escapes quotes by
            // doubling, so SqlText works here too; rows already in sState are left out of both the
            // message and the log.
            DataRow[] drs = dt.Select("sSState<>'" + SqlText(sState) + "'"); //学生非当前状态
            for (int i = 0; i < drs.Length; i++)
            {
                sRet = sRet + drs[i]["sUserName"].ToString() + ";";
            }
            sRet = "操作：" + sStateName + "  学生学号为：" + sRet;

            //写日志
            this.SkyChangeLogs(drs, sStateName, sUserID, "" + (int)SkyExpulsionType.修改, sState, sBecause);

            // The update covers the whole list, including students already in sState, although
            // only the changed ones were logged and named.
            sStudent = "update  " + sTableName + "  set sSState ='" + SqlText(sState) + "' where iid in (" + SqlIntList(sStudentList) + ")";

            iStateRet = this.SkyDataSQLOpr(sStudent);


            return sRet;
        }

        /// <summary>
        /// Writes one expulsion record per row through WebExpulsion, using the certificate type for
        /// student changes as a text template and always returning true. Two dictionary lists are
        /// read in parallel: sArrC[a] is a placeholder key and sArrEC[a] the column whose value
        /// replaces it, so sArrEC must be at least as long as sArrC and each named column must
        /// exist in the rows.
        /// </summary>
        public  bool SkyChangeLogs(DataRow[] dr, string  sStateName, string sUserID, string sSType, string sState, string sBecause)
        {
            clsPublic.WebDictionary wD = new clsPublic.WebDictionary();
            // Entry a of this array is matched with entry a of sArrEC below, so both lists must
            // keep the same order.
            string[] sArrC = wD.BasicGetDictionaryByDTypeShowID(((int)Skydictionarytype.失效字段).ToString(), ((int)SkyschoolInfoShow.仅显示全校).ToString());
            string[] sArrEC = wD.BasicGetDictionaryByDTypeShowID(((int)Skydictionarytype.失效字段英文).ToString(), ((int)SkyschoolInfoShow.仅显示全校).ToString());
            clsCertificate.WebCertificateType wCT = new clsCertificate.WebCertificateType();
            // The template sCTInfo is loaded once and copied back into the loop variable for every
            // row, so each row starts from the untouched template.
            S_SkyCertificateType sCT = wCT.BasicGetCertificateTypeByID(((int)SkyCertificateTypeID.学生动态).ToString());
            WebExpulsion wE = new WebExpulsion();
            S_SkyExpulsion sE = new S_SkyExpulsion();
            string sCTInfo = "";
            string sC = "";
            string sEC = "";
            string sECDate = "";
            for (int i = 0; i < dr.Length; i++)
            {
                sCTInfo = sCT.sCTInfo;
                for (int a = 0; a < sArrC.Length; a++)
                {
                    // A placeholder has the form ",key=", and the whole token, comma and equals
                    // sign included, is replaced; for example ",K=" in "…,K=…" becomes the row's
                    // value for column sArrEC[a].
                    sC = "," + sArrC[a] + "=";
                    if (sCTInfo.IndexOf(sC) > -1)
                    {
                        sEC = sArrEC[a];
                        // Indexing a DataRow by a column name that the table lacks throws, so each
                        // English name in the dictionary must match a selected column.
                        sECDate = dr[i][sEC].ToString();
                        // Only these three column names are reformatted, and only when they hold a
                        // value, as yyyy-MM-dd HH:mm:ss; the stored text is parsed with
                        // Convert.ToDateTime under the current culture.
                        if (sEC.ToLower() == "ddate" || sEC.ToLower() == "dregdate" || sEC.ToLower() == "dlogindate")
                        {
                            if (sECDate != "")
                            {
                                //转日期
                                sECDate = Convert.ToDateTime(sECDate).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        // Replace changes every occurrence of the placeholder, so a key that
                        // appears twice in the template gets the same value in both places.
                        sCTInfo = sCTInfo.Replace(sC, sECDate);
                    }
                }
                // sE is one object reused for each row; every field below is set again on each
                // pass before BasicUpdateExpulsionByID, so no value carries over between rows.
                sE.dCreateDate = System.DateTime.Now.ToString();
                // HttpContext.Current is null outside an ASP.NET request, so this method only
                // works when called while a web request is being handled.
                sE.sIP = HttpContext.Current.Request.UserHostAddress;
                sE.sExInfo = sCTInfo;
                sE.sExName = "学生：" + dr[i]["sUserName"].ToString() + "操作：" + sStateName + "";
                sE.sSkyDID = dr[i]["iClassID"].ToString();
                sE.sSkyPID = dr[i]["iClassPID"].ToString();
                sE.sBecause = sBecause;  //事由
                sE.sSState = sState;   //处理状态
                sE.sSType = sSType; //勘误类型
                wE.BasicUpdateExpulsionByID(sE, sUserID);
            }
            return true;
        }


        /// <summary>
        /// Moves the students in the comma-separated sStudent list to a new department,
        /// professional and class, then writes the audit entries and returns a message naming the
        /// first student.
        /// </summary>
        public string SkyChagentStudentClass(string sStudent, string sDepartment, string sProfessional, string sClass, string sUserID, string sBecause)
        {
            string sRet = "";
            int iChk = 0;
            // The count is keyed on the sUserID argument, and the move only goes ahead when no
            // student row has that sUserID.
            string sql = "Select count(*) from " + sTableName + " where sUserID ='" + SqlText(sUserID) + "'";
            iChk = System.Convert.ToInt32(this.SkyDataSQLExecuteScalar(sql));
            if (iChk == 0)   //要转入的班级没有此用户
            {
                // All four IDs go through SqlInt, so any non-numeric one throws before the update
                // runs; the sUserID argument is written to iClassPID.
                sql = "update  " + sTableName + " set [iDepartmentID]=" + SqlInt(sDepartment) + ",[iProfessionalID]=" + SqlInt(sProfessional) + ",[iClassID]=" + SqlInt(sClass) + ",[iClassPID]=" + SqlInt(sUserID) + " where iid in (" + SqlIntList(sStudent) + ")";
                iChk = this.SkyDataSQLOpr(sql);
               
                // Rows are reloaded after the update, so the audit text shows the new class
                // values; when the list matches no rows, drs[0] below throws
                // IndexOutOfRangeException.
                DataTable dt = this.BasicGetStudentByIDList(sStudent);
                DataRow[] drs = dt.Select("");
                if (iChk == 0)
                {
                    SkyChangeLogs(drs , "转班操作", sUserID, ""+(int)SkyExpulsionType.修改,"", sBecause);
                    // The success text and the log are produced only when SkyDataSQLOpr returned
                    // 0; any other return value gives the failure text. sState is passed as "", so
                    // the audit records no state.
                    sRet = "学号：" + drs[0]["sUserName"].ToString() + " 的转班操作成功。";
                }
                else
                {
                    sRet = "学号：" + drs[0]["sUserName"].ToString() + " 的转班操作失败。";
                }

            }
            else
            {
                sRet = "转入的班级已存在该用户！";
            }
            return sRet;
        }

        /// <summary>
        /// Same read, message and update sequence as SkyChangeStudentState but without the
        /// SkyChangeLogs call, so no audit record is written.
        /// </summary>
        public string SkyChangeStudentStateZC(string sStudentList, string sState, string sStateName, string sUserID, string sBecause)
        {
            string sRet = "";
            string sStudent = "";
            string[] sArr = sStudentList.Split(',');
            int iStateRet = 0;
            DataTable dt = this.BasicGetStudentByIDList(sStudentList);
            DataRow[] drs = dt.Select("sSState<>'" + SqlText(sState) + "'"); //学生非当前状态
            for (int i = 0; i < drs.Length; i++)
            {
                sRet = sRet + drs[i]["sUserName"].ToString() + ";";
            }
            sRet = "操作：" + sStateName + "  学生学号为：" + sRet;

            sStudent = "update  " + sTableName + "  set sSState ='" + SqlText(sState) + "' where iid in (" + SqlIntList(sStudentList) + ")";

            iStateRet = this.SkyDataSQLOpr(sStudent);


            return sRet;
        }

        /// <summary>
        /// Identical in behaviour to SkyChangeStudentStateZC: it updates the state and returns the
        /// changed students' names without writing audit records.
        /// </summary>
        public string SkyChangeStudentStateJF(string sStudentList, string sState, string sStateName, string sUserID, string sBecause)
        {
            string sRet = "";
            string sStudent = "";
            string[] sArr = sStudentList.Split(',');
            int iStateRet = 0;
            DataTable dt = this.BasicGetStudentByIDList(sStudentList);
            DataRow[] drs = dt.Select("sSState<>'" + SqlText(sState) + "'"); //学生非当前状态
            for (int i = 0; i < drs.Length; i++)
            {
                sRet = sRet + drs[i]["sUserName"].ToString() + ";";
            }
            sRet = "操作：" + sStateName + "  学生学号为：" + sRet;

            sStudent = "update  " + sTableName + "  set sSState ='" + SqlText(sState) + "' where iid in (" + SqlIntList(sStudentList) + ")";

            iStateRet = this.SkyDataSQLOpr(sStudent);


            return sRet;
        }

        /// <summary>
        /// Fills the template of certificate type sCTypeID from the student rows with this sUserID,
        /// using the same placeholder replacement as the DataRow overload, and returns the text
        /// without saving anything.
        /// </summary>
        public string SkyChangeLogs(string sUserID, string sCTypeID)
        {
            string sRet = "";

            // If several rows share the sUserID, each one is processed in turn and only the last
            // row's text is returned.
            DataTable dt = this.BasicGetStudentByUserID(sUserID);
            DataRow[] drs = dt.Select("");

            clsPublic.WebDictionary wD = new clsPublic.WebDictionary();
            string[] sArrC = wD.BasicGetDictionaryByDTypeShowID(((int)Skydictionarytype.失效字段).ToString(), ((int)SkyschoolInfoShow.仅显示全校).ToString());
            string[] sArrEC = wD.BasicGetDictionaryByDTypeShowID(((int)Skydictionarytype.失效字段英文).ToString(), ((int)SkyschoolInfoShow.仅显示全校).ToString());
            clsCertificate.WebCertificateType wCT = new clsCertificate.WebCertificateType();
            S_SkyCertificateType sCT = wCT.BasicGetCertificateTypeByID(sCTypeID);
            WebExpulsion wE = new WebExpulsion();
            string sCTInfo = "";
            string sC = "";
            string sEC = "";
            string sECDate = "";
            for (int i = 0; i < drs.Length; i++)
            {
                sCTInfo = sCT.sCTInfo;
                for (int a = 0; a < sArrC.Length; a++)
                {
                    sC = "," + sArrC[a] + "=";
                    if (sCTInfo.IndexOf(sC) > -1)
                    {
                        sEC = sArrEC[a];
                        sECDate = drs[i][sEC].ToString();
                        if (sEC.ToLower() == "ddate" || sEC.ToLower() == "dregdate" || sEC.ToLower() == "dlogindate")
                        {
                            if (sECDate != "")
                            {
                                //转日期
                                sECDate = Convert.ToDateTime(sECDate).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        sCTInfo = sCTInfo.Replace(sC, sECDate);
                        // sRet changes only when a placeholder is found, so a template with no
                        // matching keys, or a user with no rows, returns "".
                        sRet = sCTInfo;
                    }
                }
            }
            return sRet;
        }

        /// <summary>
        /// Returns the iID of the row with this sUserID as text from SkyDataSQLExecuteScalar.
        /// </summary>
        public string BasicGetIDByUserID(string sUserID)
        {

            sSQL = "Select iID From " + sTableName + "  Where sUserID='" + SqlText(sUserID) + "'";
            return this.SkyDataSQLExecuteScalar(sSQL);
        }

        /// <summary>
        /// Same decision path as BasicUpdateStudentByID: existence by sUserID, the optional ID-card
        /// checks, then insert or update. It differs only in the log text it writes, which marks
        /// the change as coming from Excel.
        /// </summary>
        public string BasicUpdateStudentByIDExcel(S_SkyStudent sGet, string sUserID, S_SkyConfigXML sConfig)
        {
            string sret = string.Empty;
            bool bret = false;
            string sexistsql;
            if (sGet.iID == "" || sGet.iID == null)
            {
                sexistsql = "select count(*) from " + sTableName + "  where sUserID ='" + SqlText(sGet.sUserID) + "'";
                //判断是否存在该用户，sexist=="0"  不存在
                if (SkyDataSQLExecuteScalar(sexistsql) == "0")
                {
                    if (sConfig.iIsMustInd == ((int)SkyDataSConfig.True).ToString())
                    {
                        sexistsql = "select count(*) from " + sTableName + "  where sSInd ='" + SqlText(sGet.sSInd) + "'";
                        //判断是否存在该身份证，sexist=="0"  不存在

                        if (sGet.sSInd == "")
                        {
                            sret = "学生：" + sGet.sUserName + " 身份证号为空，注册失败！";
                            this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "Excel信息注册失败原因:身份证号为空！", "", sUserID);
                            return sret;
                        }
                        else
                        {
                            if (SkyDataSQLExecuteScalar(sexistsql) != "0")
                            {
                                sret = "学生：" + sGet.sUserName + " 身份证号 " + sGet.sSInd + "，已存在！";
                                this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "Excel信息注册失败原因:身份证号已存在！", "", sUserID);
                                return sret;
                            }
                        }
                    }
                    sexistsql = "insert into " + sTableName + "  (sUserName,sSPwd,sSState,iClassID,sUserID,sSIp,sSReg,sSSex,sNationality,sSInd,sNative,sPeople,sSTel,sSToCollege,dDate,sCadres,sPetition,sJoinin,sStaff,iInterceptID) values (@sUserName,@sSPwd,@sSState,@iClassID,@sUserID,@sSIp,@sSReg,@sSSex,@sNationality,@sSInd,@sNative,@sPeople,@sSTel,@sSToCollege,@dDate,@sCadres,@sPetition,@sJoinin,@sStaff,@iInterceptID)";
                    bret = this.SkyDataUpDate(sexistsql, sGet, true);
                    if (bret)
                    {
                        sret = "学生：" + sGet.sUserName + " 新建成功！";
                        this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "Excel信息", "", sUserID);
                    }
                    else
                    {
                        sret = "学生：" + sGet.sUserName + " 新建失败！";
                    }
                }
                else
                {
                    sexistsql = "update " + sTableName + "  set iClassID=@iClassID,sSPwd=@sSPwd,sUserName=@sUserName,sSState=@sSState,sSIp=@sSIp,sSReg=@sSReg,sSSex=@sSSex,sNationality=@sNationality,sSInd=@sSInd,sNative=@sNative,sPeople=@sPeople,sSTel=@sSTel,sSToCollege=@sSToCollege,dDate=@dDate,sCadres=@sCadres,sPetition=@sPetition,sJoinin=@sJoinin,sStaff=@sStaff,iInterceptID=@iInterceptID where sUserID='" + SqlText(sGet.sUserID) + "'";
                    bret = this.SkyDataUpDate(sexistsql, sGet, false);
                    if (bret)
                    {
                        sret = "学生：" + sGet.sUserName + " 更新成功！";
                        this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.修改, "Excel信息", "", sGet.iID, "", sUserID);
                    }
                    else
                    {
                        sret = "学生：" + sGet.sUserName + " 更新失败！";
                    }
                }
            }
            else //ID != 0  修改
            {
                // As in BasicUpdateStudentByID, the card duplicate check for an update excludes
                // the student's own sUserID.
                if (sConfig.iIsMustInd == ((int)SkyDataSConfig.True).ToString())
                {
                    sexistsql = "select count(*) from " + sTableName + "  where sSInd ='" + SqlText(sGet.sSInd) + "' and sUserID!='" + SqlText(sGet.sUserID) + "'";
                    //判断是否存在该身份证，sexist=="0"  不存在
                    if (sGet.sSInd == "")
                    {
                        sret = "学生：" + sGet.sUserName + " 身份证号为空，新增失败！";
                        this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "Excel信息注册失败原因:身份证号为空！", "", sUserID);
                        return sret;
                    }
                    else
                    {
                        if (SkyDataSQLExecuteScalar(sexistsql) != "0")
                        {
                            sret = "学生：" + sGet.sUserName + " 身份证号 " + sGet.sSInd + "，已存在！";
                            this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.新增, "Excel信息注册失败原因:身份证号已存在！", "", sUserID);
                            return sret;
                        }
                    }
                }

                sexistsql = "update " + sTableName + "  set iClassID=@iClassID,sSPwd=@sSPwd,sUserName=@sUserName,sSState=@sSState,sSIp=@sSIp,sSReg=@sSReg,sSSex=@sSSex,sNationality=@sNationality,sSInd=@sSInd,sNative=@sNative,sPeople=@sPeople,sSTel=@sSTel,sSToCollege=@sSToCollege,dDate=@dDate,sCadres=@sCadres,sPetition=@sPetition,sJoinin=@sJoinin,sStaff=@sStaff,iInterceptID=@iInterceptID where iID=" + SqlInt(sGet.iID);
                bret = this.SkyDataUpDate(sexistsql, sGet, false);
                if (bret)
                {
                    sret = "学生：" + sGet.sUserName + " 更新成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.学生管理, SkyWriteLog_OprType.修改, "Excel信息", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sret = "学生：" + sGet.sUserName + " 更新失败！";
                }

            }

            return sret;
        }
    }

}
