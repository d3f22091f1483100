/*
 * Checks a web user's ID and password against the database and sets up the logged-in state.
 * SkyUserLogin builds a filter clause for the chosen login type and queries it. On a match it
 * fills an S_SkyLoginUser from the first row, writes a login log and an online record, and shows a
 * welcome message with a redirect. It then sets the "SkyLogin" cookie and stores the user in the
 * session; with no match it logs the failure and shows an error. Every step works on
 * HttpContext.Current, so it must run inside a request that has session state.
 */
using System;
using System.Data;

using System.Web;

using School_Entity;

using School_Tools;

namespace School_BLL.clsPublic
{
    /// <summary>
    /// Gets its data access, messaging and logging helpers (SkyDataCreateDT, SkyToolMessage,
    /// SkyWriteLog, SkyTool_DBNull) from the SkyTools base class.
    /// </summary>
    public class WebUserLogin : SkyTools
    {

        //sTableName:表名
        public string sTableName;
        //sSQL,SQL语句
        public string sSQL;

        public WebUserLogin()
        {
            sTableName = "TABLE_NAME_PLACEHOLDER";
            sSQL = string.Empty;
        }

        /// <summary>
        /// sUserType picks both the filter columns and how the result row is read. Any value not
        /// listed falls to the default branch, which also requires the row's UserType column to
        /// equal sUserType. Only the exact string "Open" in sIsOpen selects the script-based
        /// message.
        /// </summary>
        public void SkyUserLogin(string sUserType, string sUserID, string sUserPwd, string sIsOpen)
        {
            //内置密码取自配置 AdminPassword、ClassVipPassword；未配置时不可用
            string sAdminPassword = System.Configuration.ConfigurationManager.AppSettings["AdminPassword"];
            // Both built-in password checks below test IsNullOrEmpty first, so an unset or empty
            // setting never matches a typed password.
            string sClassVipPassword = System.Configuration.ConfigurationManager.AppSettings["ClassVipPassword"];
            // Keeps the typed ID for the VIP class path, because sUserID is replaced by a
            // looked-up class_id before the query runs.
            string sVipID = "";
            string sIDType = "", sWhere = "";
            sIDType = "";
            sWhere = "";
            // Each branch sets the ID column and the where clause. Every user value goes through
            // SqlSafe, so an ID such as O'Neil is written as O''Neil inside the quotes.
            switch (sUserType)
            {
                case "统一登录":
                    sIDType = "ID_Number";
                    sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "' and password = '" + SqlSafe(sUserPwd) + "'";
                    break;
                // Builds the same clause as the unified login; the two cases differ only when the
                // row is read, where only the unified login takes class_id.
                case "学生登录":
                    sIDType = "ID_Number";
                    sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "' and password = '" + SqlSafe(sUserPwd) + "'";
                    break;
                case "admin":
                    sIDType = "admin";
                    if (sUserID == "admin" && !string.IsNullOrEmpty(sAdminPassword) && sUserPwd == sAdminPassword) { sWhere = " Where " + sIDType; }
                    else { string sPwd = sUserPwd; sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "' and UserPassword = '" + SqlSafe(sPwd) + "'"; }
                    break;
                case "教师登录":
                    sIDType = "teacher_id";
                    sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "' and password = '" + SqlSafe(sUserPwd) + "'";
                    break;
                case "班级登录":
                    sIDType = "class_id";
                    // When the configured class VIP password matches, the typed ID is used as an
                    // institution_id to find a class_id, and the class is then matched by class_id
                    // alone, with no password condition.
                    if (!string.IsNullOrEmpty(sClassVipPassword) && sUserPwd == sClassVipPassword)
                    {
                        sVipID = sUserID;
                        string sSQLClass = "select class_id from base_class_info where institution_id='" + SqlSafe(sUserID) + "'";
                        sUserID = SkyDataSQLExecuteScalar(sSQLClass);
                        // If the lookup returns null rather than "", the test still passes, but
                        // SqlSafe returns null and string concatenation treats it as empty. The
                        // clause is then the same class_id = '' filter as the else branch.
                        if (sUserID != "")
                        {
                            sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "'";
                        }
                        else { sWhere = " Where " + sIDType + " = ''"; }
                    }
                    else
                    {
                        sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "' and password = '" + SqlSafe(sUserPwd) + "'";
                    }
                    break;
                case "运营商登录":
                    sIDType = "OperatorsAccounts";
                    sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "'" + " and OperatorsPassword = '" + SqlSafe(sUserPwd) + "'";
                    break;
                case "学校登录":
                    sIDType = "UserID";
                    sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "'" + " and UserPassword = '" + SqlSafe(sUserPwd) + "'";
                    break;
                default:
                    sIDType = "ID_Number";
                    if (sUserID == "admin" && !string.IsNullOrEmpty(sAdminPassword) && sUserPwd == sAdminPassword) { sWhere = " Where " + sIDType; }
                    else { string sPwd = sUserPwd; sWhere = " Where " + sIDType + " = '" + SqlSafe(sUserID) + "' and password = '" + SqlSafe(sPwd) + "' and UserType = '" + SqlSafe(sUserType) + "'"; }
                    break;
            }

            // Runs the query for the clause built above; the rest of the method depends only on
            // whether any row came back.
            DataTable dtTemp = SkyDataCreateDT(sWhere);

            // If several rows match, only the first one is read.
            if (dtTemp.Rows.Count > 0)
            {
                S_SkyLoginUser ItemLogin = new S_SkyLoginUser();
                ItemLogin.sUserType = sUserType;
                // Each branch reads different columns, so the returned table must contain them.
                // DataRow throws ArgumentException for an unknown column name.
                switch (sUserType)
                {
                    case "统一登录":
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["ID_Number"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["name"]);
                        // Unlike the student branch below, the unified login also fills sSkyCID
                        // with the student's class.
                        ItemLogin.sRoleID = "学生";
                        ItemLogin.sSkyCID = SkyTool_DBNull(dtTemp.Rows[0]["class_id"]);

                        break;
                    case "学生登录":
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["ID_Number"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["name"]);
                        ItemLogin.sRoleID = "学生";

                        break;
                    case "admin":
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["user_id"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["user_name"]);
                        ItemLogin.sRoleID = SkyTool_DBNull(dtTemp.Rows[0]["role_id"]);
                        ItemLogin.sSkyCID = SkyTool_DBNull(dtTemp.Rows[0]["SkyCID"]);
                        break;
                    case "教师登录":
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["teacher_id"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["teacher_name"]);
                        ItemLogin.sRoleID = "教师";

                        break;
                    case "班级登录":
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["class_id"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["name"]);
                        ItemLogin.sRoleID = "班级";
                        // Repeats the VIP password test from the filter step so that only VIP
                        // logins are marked "vip". The institution ID typed in is kept as sNumber.
                        if (!string.IsNullOrEmpty(sClassVipPassword) && sUserPwd == sClassVipPassword)
                        {
                            ItemLogin.sSkyCID = "vip";
                            ItemLogin.sNumber = sVipID;
                        }
                        else { ItemLogin.sSkyCID = ""; }
                        break;
                    case "运营商登录":
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["OperatorsAccounts"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["OperatorsName"]);
                        ItemLogin.sRoleID = "运营商";
                        // The operator's account is passed to getTeacherClass as a teacher_id, so
                        // sSkyCID becomes a comma-joined class list, or empty if there are no
                        // matches.
                        ItemLogin.sSkyCID = getTeacherClass(ItemLogin.sUserID);
                        break;
                    case "学校登录":
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["UserID"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["UserName"]);
                        // For school logins the role comes from the row's UserType column. This
                        // value, like role_id in the admin branch, decides whether the 超级管理员
                        // redirect is taken below.
                        ItemLogin.sRoleID = SkyTool_DBNull(dtTemp.Rows[0]["UserType"]);
                        ItemLogin.sSkyCID = SkyTool_DBNull(dtTemp.Rows[0]["SkyCID"]);
                        break;
                    default:
                        ItemLogin.sUserID = SkyTool_DBNull(dtTemp.Rows[0]["ID_Number"]);
                        ItemLogin.sUserName = SkyTool_DBNull(dtTemp.Rows[0]["name"]);
                        ItemLogin.sRoleID = sUserType;
                        ItemLogin.sSkyCID = SkyTool_DBNull(dtTemp.Rows[0]["class_id"]);
                        break;
                }

                //***********写登陆Log*************

                S_SkyLoginLog ItemLoginLog = new S_SkyLoginLog();
                // A null user agent is replaced with "" because UserSysType calls Contains on it,
                // which would throw on null.
                string sUserAgent = System.Web.HttpContext.Current.Request.UserAgent == null ? "" : System.Web.HttpContext.Current.Request.UserAgent;
                ItemLoginLog.sRoleType = ItemLogin.sRoleID;
                ItemLoginLog.sUserID = ItemLogin.sUserID;
                ItemLoginLog.sUserName = ItemLogin.sUserName;
                ItemLoginLog.sUserIE = getUserIE();
                ItemLoginLog.sIP = System.Web.HttpContext.Current.Request.UserHostAddress;
                ItemLoginLog.sUserSys = UserSysType(sUserAgent);
                // The timestamp is the server's local time, formatted as a culture-dependent
                // string. The online record below reuses it, so both entries carry the same time.
                ItemLoginLog.dCreateDate = DateTime.Now.ToString();
                WebLoginLog LoginLog = new WebLoginLog();

                LoginLog.BasicUpdateLoginLogByID(ItemLoginLog);

                //***************写Online*************** 

                S_SkyOnline ItemOnline = new S_SkyOnline();
                ItemOnline.sUserID = ItemLoginLog.sUserID;
                ItemOnline.sUserName = ItemLogin.sUserName;
                ItemOnline.sUserIE = ItemLoginLog.sUserIE;
                ItemOnline.sIP = ItemLoginLog.sIP;
                ItemOnline.sUserSys = ItemLoginLog.sUserSys;
                ItemOnline.dCreateDate = ItemLoginLog.dCreateDate;
                ItemOnline.sUserType = ItemLogin.sRoleID;
                // If session state is off, Session is null and this line throws.
                ItemOnline.sSessionID = System.Web.HttpContext.Current.Session.SessionID.ToString();

                WebOnline onln = new WebOnline();
                // The online record is keyed by user ID, so ItemOnline.sUserID is passed again as
                // the key.
                onln.BasicUpdateOnlineByID(ItemOnline, ItemOnline.sUserID);




                //***************************************

                if (ItemLogin.sRoleID == "超级管理员")
                {
                    // Super administrators go to reg.aspx, class logins to index.html and everyone
                    // else to index.aspx.
                    SkyShowUserLoginInfo("欢迎你,超级管理员!", "reg.aspx", sIsOpen);
                }
                else
                {

                    if (sUserType == "班级登录")
                    {
                        SkyShowUserLoginInfo("欢迎班级" + ItemLogin.sUserName + "登录！", "index.html", sIsOpen);

                    }
                    else
                    {
                        SkyShowUserLoginInfo("欢迎" + ItemLogin.sUserName + "登录！", "index.aspx", sIsOpen);
                    }
                }
                // The name is URL-encoded only after the welcome message is built, so the message
                // shows the raw name. The cookie gets the encoded form, and so does the session
                // object, because it is the same ItemLogin instance.
                ItemLogin.sUserName = System.Web.HttpContext.Current.Server.UrlEncode(ItemLogin.sUserName);
                SetLoginCookies(ItemLogin.sUserID, ItemLogin.sUserName, ItemLogin.sRoleID, ItemLogin.sSkyCID);
                System.Web.HttpContext.Current.Session["SkyLoginUser"] = ItemLogin;
            }
            else
            {
                // The failure log records the ID and login type but writes asterisks in place of
                // the password.
                SkyWriteLog(SkyWriteLog_FuncID.LogFunction_Login, SkyWriteLog_OprType.LogOprType_Login, sUserID + " 登录失败", "用户名：" + sUserID + " 密码：" + "******" + " 类型：" + sUserType, sUserID);
                SkyShowError("您的帐号错误或已失去作用，请联系我们以获得帮助！");
            }
        }


        /// <summary>
        /// In "Open" mode it writes a script that shows an alert and then moves the parent window,
        /// which suits a login form inside a frame. JavaScriptStringEncode keeps a quote in a user
        /// name from ending the script string. CompleteRequest skips the later pipeline events but
        /// does not stop this call, so the caller still sets the cookie and session afterwards.
        /// </summary>
        protected void SkyShowUserLoginInfo(string sInfo, string sUrl, string isOpen)
        {
            if (isOpen == "Open")
            {
                string Script = string.Empty;
                sInfo = sInfo.Replace("11111111111111111111", "");
                Script = "<Script Language='JavaScript'>";
                Script = Script + "alert('" + HttpUtility.JavaScriptStringEncode(sInfo) + "');";
                Script = Script + "window.parent.location.href='" + HttpUtility.JavaScriptStringEncode(sUrl) + "';</Script>";
                HttpContext.Current.Response.Write(Script);
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            else
            {
                SkyToolMessage(sInfo, sUrl);
            }
        }


        protected void SkyShowError(string sInfo)
        {
            SkyToolMessage(sInfo);
        }


        /// <summary>
        /// Writes five values into one "SkyLogin" cookie that expires an hour after the server's
        /// current local time. The values are not encoded here, which is why the caller URL-encodes
        /// the name first.
        /// </summary>
        public void SetLoginCookies(string sUserID, string sLoginName, string sUserRole, string sSkyCID)
        {
            System.Web.HttpCookie cookieTemp;
            cookieTemp = new System.Web.HttpCookie("SkyLogin");
            cookieTemp.Values["sUserID"] = sUserID;
            cookieTemp.Values["sRoleID"] = sUserRole;
            cookieTemp.Values["LastLogin"] = System.DateTime.Now.ToString();
            cookieTemp.Values["sSkyCID"] = sSkyCID;
            cookieTemp.Values["LoginName"] = sLoginName;
            cookieTemp.Expires = System.DateTime.Now.AddHours(1);
            System.Web.HttpContext.Current.Response.AppendCookie(cookieTemp);
        }


        ~WebUserLogin()
        {

        }

        /// <summary> 
        /// 判断用户系统 
        /// </summary> 
        /// <param name="userAgent"></param> 
        /// <returns></returns> 
        private string UserSysType(string userAgent)
        {
            // The tests run top to bottom and the first match wins, with case-sensitive Contains.
            // "Windows NT 5.1" is tested before "Windows NT 5" because the longer text contains
            // the shorter, so an XP agent is not reported as Windows 2000. An agent with "Windows
            // NT 10.0" matches none of these and stays "Other". An Android agent contains "Linux"
            // and returns "Linux".
            string sType = "Other";
            if (userAgent.Contains("Windows NT 6.0"))
            {
                sType = "Windows Vista/Server 2008";
            }
            else if (userAgent.Contains("Windows NT 5.2"))
            {
                sType = "Windows Server 2003";
            }
            else if (userAgent.Contains("Windows NT 5.1"))
            {
                sType = "Windows XP";
            }
            else if (userAgent.Contains("Windows NT 5"))
            {
                sType = "Windows 2000";
            }
            else if (userAgent.Contains("Windows NT 4"))
            {
                sType = "Windows NT4";
            }
            else if (userAgent.Contains("Windows 98"))
            {
                sType = "Windows 98";
            }
            else if (userAgent.Contains("Windows 95"))
            {
                sType = "Windows 95";
            }
            else if (userAgent.Contains("Windows ME"))
            {
                sType = "Windows ME";
            }
            else if (userAgent.Contains("Unix"))
            {
                sType = "UNIX";
            }
            else if (userAgent.Contains("Linux"))
            {
                sType = "Linux";
            }
            else if (userAgent.Contains("SunOS"))
            {
                sType = "SunOS";
            }
            else if (userAgent.Contains("BSD"))
            {
                sType = "FreeBSD";
            }
            else if (userAgent.Contains("Mac"))
            {
                sType = "Mac";
            }
            else if (userAgent.Contains("NetBSD"))
            {
                sType = "NetBSD";
            }
            return sType;
        }

        /// <summary> 
        /// 判断客户端使用的浏览器 
        /// </summary> 
        /// <returns></returns> 
        private string getUserIE()
        {
            // Joins the browser name and version from ASP.NET's browser capabilities with a space,
            // for example "Chrome 120.0".
            string browserName = string.Empty;
            HttpBrowserCapabilities bc = HttpContext.Current.Request.Browser;
            browserName = bc.Browser + " " + bc.Version;
            return browserName;
        }

        /// <summary> 
        /// 判断用户系统 
        /// </summary> 
        /// <returns></returns> 
        private string getUserStstem()
        {
            // Returns the platform name reported by the request's browser capabilities, not a
            // value parsed from the user agent.
            string browserName = string.Empty;
            HttpBrowserCapabilities bc = HttpContext.Current.Request.Browser;
            browserName = bc.Platform;
            return browserName;
        }

        /// <summary>
        /// Collects every class_id assigned to the teacher into one comma-separated string. For
        /// rows 3 and 7 the loop builds "3,7," and the trim gives "3,7"; with no rows the result is
        /// "".
        /// </summary>
        public string getTeacherClass(string sUserID)
        {
            string sResult = "";
            string sSQL = "select class_id from base_class_teachers where teacher_id='{0}';";
            sSQL = string.Format(sSQL, SqlSafe(sUserID));
            DataTable dt = SkyDataCreateDT(sSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sResult = sResult + SkyTool_DBNull(dt.Rows[i]["class_id"]) + ",";
                }
                // Trim removes commas from both ends, so a class_id that itself begins or ends
                // with a comma loses it too.
                sResult = sResult.Trim(",".ToCharArray());
            }
            return sResult;
        }

        private string SqlSafe(string sValue)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; null is
            // passed through unchanged.
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
