/*
 * Loads, saves and uses the outgoing-mail account settings kept in the S_SkyEmail table.
 * BasicGetEmailByID reads one account row into an S_SkyEmail and caches it in ASP.NET application
 * state under sApplicationName. BasicUpdateEmailByID inserts or updates that row and then empties
 * the cache so the next read goes back to the database. The BasicEmailSend overloads build an HTML
 * message and send it over SMTP with the stored host, user name and password; the three-argument
 * form gets its settings from the cached read.
 */
using System;
using System.Web;
using System.Net.Mail;
using System.Net;
using School_Entity;
using School_Tools;
using System.Data;

namespace School_BLL.clsPublic
{
    public class WebEmail : SkyTools
    {
        public string sTableName;
        public string sSQL;
        public string sApplicationName;

        /// <summary>
        /// Sets the table, the application-state key and an empty query; the other methods read
        /// these instance fields.
        /// </summary>
        public WebEmail()
        {
            sTableName = "S_SkyEmail";
            sSQL = string.Empty;
            sApplicationName = "Email";
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g.
            // O'Brien becomes O''Brien; null is returned unchanged.
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// 取得邮箱参数
        /// </summary>
        public S_SkyEmail BasicGetEmailByID(string sID)
        {
            S_SkyEmail sInfo = default(S_SkyEmail);
            // The cache holds one entry whatever sID is, so after the first load every call
            // returns that same object until BasicUpdateEmailByID empties the slot.
            if (HttpContext.Current.Application[sApplicationName] == null)
            {
                sSQL = "SELECT * FROM " + sTableName + " WHERE iID='" + SqlEscape(sID) + "'";
                DataTable dTable = this.SkyDataCreateDT(sSQL);
                if (dTable.Rows.Count > 0)
                {
                    sInfo = (S_SkyEmail)this.SkyReflectionUpdate(dTable.Rows[0], sInfo);
                }
                // If no row matched, the default value is stored.
                HttpContext.Current.Application[sApplicationName] = sInfo;
            }
            else
            {
                sInfo = (S_SkyEmail)HttpContext.Current.Application[sApplicationName] ;
            }
            return sInfo ;
        }

        /// <summary>
        /// 保存邮件参数
        /// </summary>
        public string BasicUpdateEmailByID(S_SkyEmail sGet,string sUserID)
        {
            string sStatus = string.Empty;
            bool blIsSaveSql = false;
            string sSql;
            // A null or empty iID takes the insert path; any other value updates the row with that
            // iID.
            if ((sGet.iID == "") || (sGet.iID == null))
            {
                // The condition matches no rows, so only the column layout comes back for the new
                // record; the true flag is passed on this insert path and false on the update
                // path.
                sSql = "SELECT * FROM " + sTableName + " WHERE 1<>1";
                blIsSaveSql = this.SkyDataUpDate(sSql, sGet, true);
                if (blIsSaveSql)
                {
                    sStatus = "写入成功!";
                    this.SkyWriteLog(SkyWriteLog_FuncID.SkyLog, SkyWriteLog_OprType.SkyInsert, "", "", sUserID);
                }
                else
                {
                    sStatus = "写入失败!";
                }
            }
            else
            {
                sSql = "SELECT * FROM " + sTableName + " WHERE iID='" + SqlEscape(sGet.iID) + "'";
                blIsSaveSql = this.SkyDataUpDate (sSql, sGet, false);
                if (blIsSaveSql)
                {
                    sStatus = "修改成功!";
                    this.SkyWriteLog(SkyWriteLog_FuncID.SkyLog, SkyWriteLog_OprType.SkyUpdate, "", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sStatus = "修改失败!";
                }
            }
            // Emptied even when the save failed, so the next BasicGetEmailByID reloads from the
            // table.
            HttpContext.Current.Application[sApplicationName] = null;
            return sStatus ;
        }

        /// <summary>
        /// 邮件发送(当把账号，密码，SMTP记录存到数据库中实例化类并进行发送)
        /// </summary>
        /// <param name="MTo"></param>
        /// <param name="Mtitle"></param>
        /// <param name="Minfo"></param>
        public bool BasicEmailSend(string MTo, string Mtitle, string Minfo, School_Entity.S_SkyEmail sTmpInfo)
        {
            // The account user name doubles as the sender address. The MailAddress and To.Add
            // calls sit outside the try, so a malformed address throws instead of returning false.
            MailAddress from = new MailAddress(sTmpInfo.sEUserName);
            MailMessage message = new MailMessage();
            message.From = from;
            message.To.Add(MTo);
            message.Subject = Mtitle;
            message.Body = Minfo;
            message.IsBodyHtml = true;
            message.Priority = MailPriority.High;
            string smtp = sTmpInfo.sESMTP;
            string username = sTmpInfo.sEUserName;
            string password = sTmpInfo.sEUserPwd;
            SmtpClient SendEmail = new SmtpClient();
            SendEmail.Host = smtp;
            SendEmail.Port = 25;
            SendEmail.Credentials = new NetworkCredential(username, password);
            // Any send failure is turned into false, and the exception details are dropped.
            try
            {
                SendEmail.Send(message);
            }
            catch (System.Exception)
            {
                return false ;
            }
            return true ;
        }

        /// <summary>
        /// 邮件发送(从账号，密码，SMTP记录存到数据库中读取并进行发送 )
        /// </summary>
        /// <param name="MTo"></param>
        /// <param name="Mtitle"></param>
        /// <param name="Minfo"></param>
        public bool BasicEmailSend(string MTo, string Mtitle, string Minfo)
        {
            // Always reads the record with iID "1" through the application cache.
            School_Entity.S_SkyEmail sTmpInfo = BasicGetEmailByID("1");
            return BasicEmailSend(MTo, Mtitle, Minfo, sTmpInfo);
        }
    }
}
