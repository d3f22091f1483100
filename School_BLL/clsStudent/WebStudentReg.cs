/*
 * Reads and writes student registration rows through the inherited SkyTools data helpers. Each SQL
 * string is built by joining values that first pass through one of three helpers: SkySqlText
 * doubles single quotes, while SkySqlNumber and SkySqlNumberList re-render integers. Single and
 * batch inserts go through SkyDataUpDate with a select over the table, and a record with an empty
 * or null iID is treated as new. State changes and class moves first look up the affected rows and
 * pass them to SkyChangeLogs. SkyChangeLogs fills a template from a certificate type and stores
 * one expulsion record per row through WebExpulsion. Most writes also call SkyWriteLog with the
 * acting user's ID.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using School_Entity;

namespace School_BLL.clsStudent
{
    /// <summary>
    /// 学生注册类
    /// </summary>
    public class WebStudentReg : SkyTools
    {
        /// <summary>
        /// The constructor does not assign this, and every query joins it into its SQL text, so a
        /// caller has to set it before calling any method.
        /// </summary>
        public String sTableName;   //表名
        public String sSQL;         //SQL语句


        public WebStudentReg()
        {
            sSQL = string.Empty;
        }


        #region 基础方法

        /// <summary>
        /// 获取学生注册根据ID
        /// </summary>
        /// <param name="sID">ID</param>
        /// <returns></returns>
        public S_SkyStudentReg BasicGetStudentRegByID(String sID)
        {
            // SkySqlNumber throws for null or non-integer input, so a bad ID fails before any
            // query runs.
            sSQL = "select * from " + sTableName + " where iID=" + SkySqlNumber(sID);
            DataTable dt = this.SkyDataCreateDT(sSQL);
            // When no row matches, the caller gets this new, unfilled entity back rather than
            // null.
            S_SkyStudentReg sGet = new S_SkyStudentReg();
            if (dt.Rows.Count > 0)
            {
                //赋值
                sGet = (S_SkyStudentReg)this.SkyReflectionUpdate(dt.Rows[0], sGet);
            }

            return sGet;
        }


        public DataTable BasicGetStudentRegByIDList(String sIDList)
        {
            // Items split on the characters of DicSign.Douhao are parsed one by one, which drops
            // surrounding spaces and leading zeros. An empty string or a trailing separator leaves
            // an empty item, which throws.
            sSQL = "select * from " + sTableName + " where iID in (" + SkySqlNumberList(sIDList) + ")";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }


        /// <summary>
        /// 获取学生注册根据sUserID
        /// </summary>
        /// <param name="sUserID">账号</param>
        /// <param name="sState">状态</param>
        /// <param name="sStateName">状态名</param>
        public void BasicGetStudentRegByID(String sUserID, ref String sState, ref String sStateName)
        {
            // When no row has this sUserID, sState and sStateName keep whatever the caller passed
            // in.
            sSQL = "select * from " + sTableName + " where sUserID='" + SkySqlText(sUserID) + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            if (dt.Rows.Count > 0)
            {
                sState = this.SkyTool_DBNull(dt.Rows[0]["iState"]);
                sStateName = this.SkyTool_DBNull(dt.Rows[0]["sSkyStateName"]);
            }
        }


        /// <summary>
        /// 获取学生注册根据班级ID列表
        /// </summary>
        /// <param name="sID">ID</param>
        /// <returns></returns>
        public DataTable BasicGetStudentRegListByClassID(String sID)
        {
            // A null sID joins as '' and so matches rows whose sClassID is empty text. Results are
            // sorted by iState, then by sUserID.
            sSQL = "select * from " + sTableName + " where sClassID='" + SkySqlText(sID) + "' order by iState,sUserID";
            DataTable dt = this.SkyDataCreateDT(sSQL);

            return dt;
        }


        /// <summary>
        /// 获取学生注册根据班级ID列表，仅用于下拉列表
        /// </summary>
        /// <param name="sID">ID</param>
        /// <returns></returns>
        public DataTable BasicGetStudentRegListByClassIDDrp(String sID)
        {
            // Returns only a Value column (the row iID) and a Text column built as name, then
            // account and sex in brackets, ordered by account.
            sSQL = "select iID AS Value,sTrueName + ' (' + sUserID + '-' + sSex + ')' AS Text from " + sTableName + " where sClassID='" + SkySqlText(sID) + "' order by sUserID";
            DataTable dt = this.SkyDataCreateDT(sSQL);

            return dt;
        }


        /// <summary>
        /// 更新学生注册
        /// 系统扩展性强，包括记录是否存在，全部逻辑判断都封装在函数中。方便统一管理。
        /// </summary>
        /// <param name="sGet">S_SkyStudentReg</param>
        /// <param name="sUserID">修改者用户ID</param>
        /// <returns></returns>
        public String BasicUpdateStudentRegByID(S_SkyStudentReg sGet, String sUserID)
        {
            //返回值
            String ReturnValue = string.Empty;
            //结果
            bool Results = false;

            //表名
            //SQL语句
            String sSQL;

            //根据账号查询此账号是否存在！
            if (sGet.iID == "" || sGet.iID == null)
            {
                //检查账号是否存在
                sSQL = "select count(sUserID) from " + sTableName + " where sUserID='" + SkySqlText(sGet.sUserID) + "'";

                // The scalar comes back as text, so only the exact string "0" lets the insert go
                // ahead. Any existing row with this sUserID returns the duplicate message without
                // writing. The update branch below makes no such check.
                if (this.SkyDataSQLExecuteScalar(sSQL) == "0")
                {
                    //账号不存在
                    sSQL = "select * from " + sTableName;
                    //执行操作过程，添加
                    Results = this.SkyDataUpDate(sSQL, sGet, true); //添加
                    if (Results == true)
                    {
                        //成功
                        ReturnValue = "成功添加账号:" + sGet.sUserName + "!";
                        //写日志
                        SkyWriteLog(SkyWriteLog_FuncID.学生注册, SkyWriteLog_OprType.添加, "", "", sUserID);
                    }
                    else
                    {
                        //失败
                        ReturnValue = "添加账号:" + sGet.sUserName + "失败!";
                    }
                }
                else
                {
                    //账号存在
                    ReturnValue = "添加账号失败，账号系统中已经存在:" + sGet.sUserID + "!";
                }
            }
            else
            {
                //直接修改
                sSQL = "select * from " + sTableName + " where iID=" + SkySqlNumber(sGet.iID);

                //执行操作过程，更新
                Results = this.SkyDataUpDate(sSQL, sGet, false); //非添加
                //成功
                if (Results == true)
                {
                    //成功
                    ReturnValue = "成功修改账号:" + sGet.sUserName + "!";
                    //写日志
                    SkyWriteLog(SkyWriteLog_FuncID.学生注册, SkyWriteLog_OprType.修改, "", "", sGet.iID, "", sUserID);
                }
                else
                {
                    //失败
                    ReturnValue = "修改账号:" + sGet.sUserName + "失败!";
                }
            }

            //返回
            return ReturnValue;
        }


        /// <summary>
        /// 添加学生注册
        /// 系统扩展性强，包括记录是否存在，全部逻辑判断都封装在函数中。方便统一管理。
        /// </summary>
        /// <param name="sGet">S_SkyStudentReg</param>
        /// <param name="sUserID">修改者用户ID</param>
        /// <returns></returns>
        public String BasicInsertStudentRegByID(S_SkyStudentReg sGet, String sUserID)
        {
            //返回值
            String ReturnValue = string.Empty;
            //结果
            bool Results = false;

            //表名

            //根据ID判断是否为新记录
            if (sGet.iID == "" || sGet.iID == null)
            {
                // The local sSQL hides the field here. The whole-table select passed to
                // SkyDataUpDate with true is the insert form used throughout this class.
                String sSQL = "select * from " + sTableName;
                //执行操作过程，添加
                Results = this.SkyDataUpDate(sSQL, sGet, true); //添加
                if (Results == true)
                {
                    //获取IID
                    sSQL = "select iID from " + sTableName + " where sUserID='" + SkySqlText(sGet.sUserID) + "'";
                    // After a successful insert, the new row's iID is read back by sUserID and
                    // returned. An empty string is returned on failure, and also when sGet already
                    // has an iID, because nothing is inserted then.
                    ReturnValue = this.SkyDataSQLExecuteScalar(sSQL);
                    //写日志
                    SkyWriteLog(SkyWriteLog_FuncID.学生注册, SkyWriteLog_OprType.添加, "", "", sUserID);
                }
                else
                {
                    //失败
                    ReturnValue = "";
                }
            }

            //返回
            return ReturnValue;
        }


        /// <summary>
        /// 更新学生注册状态
        /// 系统扩展性强，包括记录是否存在，全部逻辑判断都封装在函数中。方便统一管理。
        /// </summary>
        /// <param name="sID">ID</param>
        /// <param name="siState">状态码</param>
        /// <param name="sUserID">修改者用户ID</param>
        /// <returns></returns>
        public bool BasicUpdateStudentRegByID(String sID, String siState, String sUserID)
        {
            // Both values must parse as integers or SkySqlNumber throws before the update.
            // Otherwise the log is written and true is returned whatever the update affected, so
            // an ID matching no row still reports success.
            sSQL = "update " + sTableName + " set iState=" + SkySqlNumber(siState) + " where iID=" + SkySqlNumber(sID);
            this.SkyDataSQLOpr(sSQL);
            //写日志
            SkyWriteLog(SkyWriteLog_FuncID.学生注册, SkyWriteLog_OprType.修改, "", "", sID, "", sUserID);

            //返回
            return true;
        }


        /// <summary>
        /// 学生注册批量添加
        /// </summary>
        /// <param name="sGet">S_SkyStudentReg</param>
        /// <param name="sUserID">修改者用户ID</param>
        /// <param name="sUserIDAdd">添加者用户ID开始，只添加后续部分</param>
        /// <param name="sStart">开始</param>
        /// <param name="sEnd">结束</param>
        /// <returns></returns>
        public String BasicUpdateStudentRegAutoAdd(S_SkyStudentReg sGet, String sUserID, String sUserIDAdd, String sStart, String sEnd)
        {
            //结果
            String siResult = "";
            bool bResult = false;

            //添加计数器
            int iAdd = 0;
            int iNoAdd = 0;
            //信息
            String sAdd = "";
            String sNoAdd = "";

            //账户的i判断与开始值判断
            int iStart = Convert.ToInt32(sStart);
            // Convert.ToInt32 turns a null string into 0 and throws on non-numeric text, so both
            // bounds must be integer text or null. A start above the end returns only the error
            // message.
            int iEnd = Convert.ToInt32(sEnd);
            if (iStart > iEnd)
            {
                siResult = "开始序号不得大于截止序号!";
            }
            else
            {
                //用户类型
                sGet.sSState = "正式生";
                // Every account created in this batch gets the same fixed sSState and sSSex
                // values.
                sGet.sSSex = "男";

                //循环序列
                for (int i = iStart; i <= iEnd; i++)
                {
                    //处理SUserID
                    sGet.sUserID = sUserIDAdd + BasicUpdateUserIDCheck(i.ToString());
                    // The account is the prefix plus the padded sequence number: prefix "S" and i
                    // = 7 give "S0007", and that text also becomes the user name and password. One
                    // sGet object is reused for every pass, so its iID must be empty or null.
                    // Otherwise BasicUpdateStudentRegAutoAddOne adds nothing and every account
                    // counts as failed.
                    sGet.sUserName = sGet.sUserID;
                    //密码
                    sGet.sUserPwd = sGet.sUserID;
                    //添加条目
                    bResult = BasicUpdateStudentRegAutoAddOne(sGet, sUserID);
                    if (bResult == true)
                    {
                        //成功
                        iAdd++;
                        // Each account is followed by a "、" separator, so each list ends with one.
                        // The final text joins both lists with <br/> tags, so it is meant to be
                        // shown as HTML.
                        sAdd += "【" + sGet.sUserID + "】、";
                    }
                    else
                    {
                        //失败
                        iNoAdd++;
                        sNoAdd += "【" + sGet.sUserID + "】、";
                    }
                }

                //信息返回
                siResult = "【执行结果】：<br/>";
                siResult += "成功执行添加操作：" + iAdd.ToString() + "条，包括如下账号：<br/>";
                siResult += sAdd + "<br/>";
                siResult += "失败执行添加操作：" + iNoAdd.ToString() + "条，包括如下账号：<br/>";
                siResult += sNoAdd + "<br/>";
            }

            return siResult;
        }


        /// <summary>
        /// 学生注册,账号补充
        /// </summary>
        /// <param name="sUserID">账号</param>
        /// <returns></returns>
        public String BasicUpdateUserIDCheck(String sUserID)
        {
            // Pads to at least four characters: "7" becomes "0007", while "12345" stays as it is.
            // A null argument throws.
            if (sUserID.Length < 4)
            {
                sUserID = sUserID.PadLeft(4, '0');
            }

            return sUserID;
        }


        /// <summary>
        /// 批量添加学生注册,API专用，主处理模块
        /// 组合成单个最大语句逐步添加
        /// </summary>
        /// <param name="sGet">S_SkyStudentReg</param>
        /// <param name="sUserID">修改者用户ID</param>
        /// <returns></returns>
        public bool BasicUpdateStudentRegAutoAddOne(S_SkyStudentReg sGet, String sUserID)
        {
            bool bResult = false;

            //表名

            if (sGet.iID == "" || sGet.iID == null)
            {
                // Inserts only when sGet has no iID. Otherwise it returns false without touching
                // the table. The log is written only after a successful insert.
                String sSQL = "select * from " + sTableName;

                //执行操作过程，添加
                bResult = this.SkyDataUpDate(sSQL, sGet, true); //添加
                //成功
                if (bResult == true)
                {
                    //写日志
                    SkyWriteLog(SkyWriteLog_FuncID.学生注册, SkyWriteLog_OprType.添加, "", "", sUserID);
                }
            }

            return bResult;
        }
        #endregion


        #region 业务方法

        /// <summary>
        /// 学生注册变更状态操作
        /// </summary>
        /// <param name="sStudentRegList">学生注册列表</param>
        /// <param name="sState">状态码</param>
        /// <param name="sStateName">状态名</param>
        /// <param name="sUserID">修改者用户ID</param>
        /// <returns></returns>
        public String SkyChangeStudentRegState(String sStudentRegList, String sState, String sStateName,String sUserID)
        {
            //返回
            String siResult = "";

            //更新SQL
            String sUSQL = "";
            String[] strs = sStudentRegList.Split(DicSign.Douhao.ToCharArray());
            int iResult = 0;

            //获取数据表
            DataTable dt = this.BasicGetStudentRegByIDList(sStudentRegList);

            //筛选状态将被改变的学生
            DataRow[] rows = dt.Select("iState<>" + SkySqlNumber(sState));
            // rows holds only the listed students whose iState differs from the new state.
            // Students already in that state are left out of both the result text and the change
            // logs.
            for (int i = 0; i < rows.Length; i++)
            {
                siResult = siResult + rows[i]["sUserID"].ToString() + "，";
            }

            //最终结果为
            siResult = "【执行结果】(" + sStateName + ")：" + "<br/>" + siResult;

            //登记变更日志
            this.SkyChangeLogs(rows, sStateName, sUserID);
            //修改
            sUSQL = "update " + sTableName + " set iState=" + SkySqlNumber(sState) + " where iSkyISEnabled=1 and iID in (" + SkySqlNumberList(sStudentRegList) + ")";
            // The update runs after the logs are written and covers every listed ID with
            // iSkyISEnabled = 1. The returned text lists the user IDs from rows, each followed by
            // "，".
            iResult = this.SkyDataSQLOpr(sUSQL);
            //返回
            return siResult;
        }


        /// <summary>
        /// 登记变更日志
        /// </summary>
        /// <param name="dr">数据行数组</param>
        /// <param name="sStateName">状态名</param>
        /// <param name="sUserID">修改者用户ID</param>
        public bool SkyChangeLogs(DataRow[] dr, String sStateName,String sUserID)
        {
            //调用字典方法
            School_BLL.clsPublic.WebDictionary wDictionary = new School_BLL.clsPublic.WebDictionary();
            // The value and alias arrays are read as pairs by index. sDAlias must therefore have
            // at least as many entries as sDValue, and each alias must name a column of the rows
            // passed in, or the DataRow indexer throws.
            String[] sDValue = wDictionary.BasicGetDictionaryByDTypeShowID("Status", "Value");
            String[] sDAlias = wDictionary.BasicGetDictionaryByDTypeShowID("Status", "Alias");

            //通过证书类型获取
            School_BLL.clsCertificate.WebCertificateType wEBCertificateType = new School_BLL.clsCertificate.WebCertificateType();
            // Certificate type "3" supplies sCTInfo, the template whose #value# markers are
            // replaced for each row.
            S_SkyCertificateType s = wEBCertificateType.BasicGetCertificateTypeByID("3");
            //开除记录
            WebExpulsion wE = new WebExpulsion();
            S_SkyExpulsion sSGet = new S_SkyExpulsion();
            //处理
            String sInfo = "";
            String sValue = "";
            String sAlise = "";
            String sAlias = "";
            // sSGet is one object reused for every row. Its iID is never set, so each
            // BasicUpdateExpulsionByID call takes the insert path and adds a new expulsion record.
            // Setting sIP reads HttpContext.Current, so this only works inside a web request.
            for (int i = 0; i < dr.Length; i++)
            {
                // The template is reset for each row, so replacements from the previous row do not
                // carry over.
                sInfo = s.sCTInfo;
                for (int j = 0; j < sDValue.Length; j++)
                {
                    sValue = "#" + sDValue[j] + "#";
                    //检查的值在信息中
                    if (sInfo.IndexOf(sValue) > -1)
                    {
                        // String.Replace swaps every occurrence of the marker. For a value X whose
                        // alias is dBirthday, each #X# in the template becomes that row's
                        // dBirthday text.
                        sAlise = sDAlias[j];
                        sAlias = dr[i][sAlise].ToString();
                        // The alias check ignores case, so non-empty dChgDate, dGraduationDate and
                        // dBirthday values are shortened to yyyy-MM-dd. A non-empty value that is
                        // not a date makes Convert.ToDateTime throw.
                        if (sAlise.ToLower() == "dchgdate".ToLower() || sAlise.ToLower() == "dgraduationdate".ToLower() || sAlise.ToLower() == "dbirthday".ToLower())
                        {
                            if (sAlias != "")
                            {
                                sAlias = Convert.ToDateTime(sAlias).ToString("yyyy-MM-dd");
                            }
                        }
                        //进行替换
                        sInfo = sInfo.Replace(sValue, sAlias);
                    }
                }
                //储存时间
                sSGet.dCreateDate = DateTime.Now.ToString();
                //IP
                sSGet.sIP = HttpContext.Current.Request.UserHostAddress;
                //信息
                sSGet.sExInfo = sInfo;
                //名字
                sSGet.sExName = dr[i]["sUserID"].ToString() + "-" + sStateName;

                //顶层ID
                sSGet.sSkyDID = dr[i]["iID"].ToString();
                //父层ID
                sSGet.sSkyPID = dr[i]["sClassID"].ToString();
                //储存
                wE.BasicUpdateExpulsionByID(sSGet, sUserID);
            }
            // Returns true for every call that reaches here; a failed save in
            // BasicUpdateExpulsionByID is not reported to the caller.
            return true;
        }


        /// <summary>
        /// 学生注册调班
        /// </summary>
        /// <param name="sStudentReg"></param>
        /// <param name="sDepartment"></param>
        /// <param name="sProfessional"></param>
        /// <param name="sClass"></param>
        /// <param name="sUserID">用户ID</param>
        /// <returns></returns>
        public String SkyChagentStudentRegClass(String sStudentReg, String sDepartment, String sProfessional, String sClass, String sUserID)
        {
            //最终结果
            String siResult = "";
            int iChgClass = 0;
            DataRow[] drSR;
            DataTable dtI;

            String sSQL = "";

            // The move goes ahead only when no row has an iID equal to sUserID. Otherwise the
            // fixed refusal message below is returned and nothing changes.
            sSQL = "select count(*) as icco from " + sTableName + " where iID=" + SkySqlNumber(sUserID);
            iChgClass = Convert.ToInt32(this.SkyDataSQLExecuteScalar(sSQL));
            if (iChgClass == 0)
            {
                // One statement writes the department, professional and class IDs and the acting
                // user to every listed enabled row. Each value must parse as an integer or
                // SkySqlNumber throws before anything runs.
                sSQL = "update " + sTableName + " set iDID=" + SkySqlNumber(sDepartment) + ",iPID=" + SkySqlNumber(sProfessional);
                sSQL = sSQL + ",iCID=" + SkySqlNumber(sClass) + ",iUpdateID=" + SkySqlNumber(sUserID) + " where iSkyISEnabled=1 and iID in (" + SkySqlNumberList(sStudentReg) + ")";

                //执行
                iChgClass = this.SkyDataSQLOpr(sSQL);
                dtI = this.BasicGetStudentRegByIDList(sStudentReg);
                // Select("") returns all rows of the reloaded list. The messages name only the
                // first row's sUserID, so an ID list matching no rows makes drSR[0] throw.
                drSR = dtI.Select("");

                if (iChgClass == 0)
                {
                    //登记日志
                    this.SkyChangeLogs(drSR, "学生注册调班", sUserID);
                    siResult = "操作成功！用户：" + drSR[0]["sUserID"].ToString() + "调班成功";
                }
                else
                {
                    siResult = "操作失败！用户：" + drSR[0]["sUserID"].ToString() + "调班失败";
                }
            }
            else
            {
                //不进行操作，返回信息
                siResult = "学生注册调班操作失败：更改班级不可以直接操作";
            }

            //返回
            return siResult;
        }
        #endregion

        /// <summary>
        /// 修改学生注册状态
        /// </summary>
        /// <param name="sUserID">账号</param>
        /// <param name="siState">状态码</param>
        /// <returns></returns>
        public bool BasicUpdateStudentRegByID(String sUserID, String siState)
        {
            // This overload stores the state as a quoted text value and picks rows by sUserID
            // rather than iID. It writes no log and returns true however many rows change.
            sSQL = "update " + sTableName + " set iState='" + SkySqlText(siState) + "' where sUserID='" + SkySqlText(sUserID) + "'";
            this.SkyDataSQLOpr(sSQL);

            return true;
        }

        /// <summary>
        /// 修改用户密码
        /// </summary>
        /// <param name="sUserID">账号</param>
        /// <param name="OldPwd">原密码</param>
        /// <param name="NewPwd">新密码</param>
        /// <returns></returns>
        public String BasicUpdateStudentRegPwdByID(String sUserID, String OldPwd, String NewPwd)
        {
            String strReturn = "";
            sSQL = "select sUserPwd from " + sTableName + " where sUserID='" + SkySqlText(sUserID) + "'";
            // The stored password is compared to OldPwd as plain strings. An empty result is read
            // as an unknown account, so an account whose stored password is empty also gets that
            // message.
            String strID = this.SkyDataSQLExecuteScalar(sSQL);
            if (strID == "")
            {
                strReturn = "_请输入正确的学号！";
            }
            else if (strID == OldPwd)
            {
                // The new password is written only when OldPwd equals the stored value exactly,
                // with case and spaces counted.
                sSQL = "update " + sTableName + " set sUserPwd='" + SkySqlText(NewPwd) + "'  where sUserID='" + SkySqlText(sUserID) + "'";
                this.SkyDataSQLExecuteScalar(sSQL);
                strReturn = "_密码修改成功！";
            }
            else
            {
                strReturn = "_密码输入有误！";
            }

            return strReturn;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="sValue">值</param>
        /// <returns></returns>
        private String SkySqlText(String sValue)
        {
            // Doubles each single quote, so ab'c becomes ab''c inside the surrounding quotes. Null
            // is returned as null, which string concatenation joins as empty text.
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// SQL数值格式化
        /// </summary>
        /// <param name="sValue">值</param>
        /// <returns></returns>
        private String SkySqlNumber(String sValue)
        {
            // Parses with invariant culture and re-renders the number, so " 042" becomes "42" and
            // "-7" stays "-7". Null throws ArgumentNullException, "1.5" throws FormatException,
            // and values beyond the Int64 range throw OverflowException.
            return Int64.Parse(sValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL数值列表格式化
        /// </summary>
        /// <param name="sValue">值列表</param>
        /// <returns></returns>
        private String SkySqlNumberList(String sValue)
        {
            // Each item is parsed by SkySqlNumber and the results are rejoined with commas. One
            // bad item makes the whole list throw, so no partial list ever reaches a query.
            return String.Join(",", sValue.Split(DicSign.Douhao.ToCharArray()).Select(x => SkySqlNumber(x)).ToArray());
        }

        ~WebStudentReg()
        {
        }
    }
}
