/*
 * Reads and writes student registration rows in SkyStudentReg through one DbTools instance,
 * building SQL text by concatenation with single quotes doubled by SqlText. GetList assembles a
 * joined, filtered query and hands it to the paging helper, while the entity methods delegate
 * straight to DbTools. UserReg draws random digit strings from GetByRndNum until an unused user ID
 * is found, stores an MD5 hash of a random password, and hands the plain password back through its
 * ref argument. getAutoStudentUserIDByClass derives the next sequential two-digit ID for a class
 * prefix.
 */
using System;
using School_Entity;
using School_Entity.EntityBase;
using School_Tools;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    /// 类名：SkyStudentRegService：
    /// 作用：业务层：.BLL
    /// 使用说明：只要调用相应的函数名，即可完成所有操作
    /// </summary>
    public class SkyStudentRegService : IService<SkyStudentReg>
    {
        /// <summary>
        /// Every method uses this helper; sSQL and sSearch are overwritten by each call that builds
        /// SQL, so they hold only the latest statement.
        /// </summary>
        public DbTools res = new DbTools();
        public string sSQL = "";
        public string sSearch = "";
        public int GetList(School_Entity.SkyStudentReg objType, ref PaginationPage pPage)
        {
            int iResult = 0;//0  默认不成功
            // The table name comes from the entity's runtime type name, and "where 1=1" lets every
            // filter start with " and". The left join keeps registrations with no class, and
            // SkySysCode supplies sUserStateName. The inner joins to schoolInfo, schoolorg,
            // schoolpart and NianJi require matching rows there.
            sSQL = " select re.*,cl.arrSubject,cs.sClassName,cs.sInfo, sd.sSkyDName,sc.sSkyCName,sp.sSkyPName , nj.iNgName  " +
                        " ,r1.sState2    sUserStateName from " + objType.GetType().Name +
                        " re left join (select b.* from SchoolClass  b " +
                        " JOIN SchoolClass3Stu c on b.iClassID=c.iClassID) cs   " +
                        " on (re.sSkyDID=cs.sSkyDID and re.sSkyPID=cs.sSkyPID and re.sSkyCID=cs.sSkyCID  " +
                        " and re.sUserID=cs.sUserID)full outer join SkyClass3 cl " +
                         " on (cl.iClassID=cs.iClassID)" +
                        "join schoolInfo sd on re.sSkyDID=sd.sSkyDID   " +
                        "join schoolorg sc on  re.sSkyDID=sc.sSkyDID and re.sSkyPID=sc.sSkyPID and re.sSkyCID=sc.sSkyCID " +
                        "join schoolpart sp on  re.sSkyDID=sp.sSkyDID and re.sSkyPID=sp.sSkyPID  " +
                        " join NianJi nj on  re.sINjID=nj.iNjID" +
                        " left join SkySysCode r1 on (r1.sState=re.sSState and  r1.sType='AMT006_Status' and r1.sSource='Y'   ) " +
                        " where   1=1   ";
            // Reset so filters from an earlier call are not carried over; each non-empty field
            // below adds one AND clause, and empty or null fields add none.
            sSearch = "";

            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                sSearch += " and re.sUserID ='" + SqlText(objType.sUserID) + "'";
            }

            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                // The name is matched anywhere in the column, e.g. "Li" matches both "Lin" and
                // "Ali".
                sSearch += " and re.sUserName like '%" + SqlText(objType.sUserName) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += " and re.sSkyDID ='" + SqlText(objType.sSkyDID) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyPID))
            {
                sSearch += " and re.sSkyPID ='" + SqlText(objType.sSkyPID) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += " and re.sSkyCID ='" + SqlText(objType.sSkyCID) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSCompany))
            {
                sSearch += " and re.sSCompany ='" + SqlText(objType.sSCompany) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSSex))
            {
                sSearch += " and re.sSSex ='" + SqlText(objType.sSSex) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sSState))
            {
                sSearch += " and re.sSState ='" + SqlText(objType.sSState) + "'";
            }

            // On SQL Server the date filter uses re.dCreateDate; on any other database type it
            // uses the unqualified createtime column, both with a strict greater-than against the
            // text as given.
            if (DbTools.DbType == "mssql")
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += " and re.dCreateDate >'" + SqlText(objType.dCreateDate) + "'";
                }
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    sSearch += " and re.iID ='" + SqlText(objType.iID) + "'";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += " and createtime >'" + SqlText(objType.dCreateDate) + "'";
                }
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    sSearch += " and re.iID ='" + SqlText(objType.iID) + "'";
                }
            }


            // Rows in state D are excluded whatever filters were set.
            sSearch += " and re.sSState<>'D' ";
            sSQL += sSearch;
            // The final text is stored on the page object and also passed to PaginationPage, whose
            // result is returned unchanged.
            pPage.sSQL = sSQL;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }
        public SkyStudentReg GetEntityByEntity(SkyStudentReg entity)
        {
            return (SkyStudentReg)res.GetEntityByEntity(entity);
        }
        public SkyStudentReg GetEntityByEntitySQL(SkyStudentReg entity)
        {
            return (SkyStudentReg)res.GetEntityByEntity(entity);
        }
        public int AddByEntity(SkyStudentReg entity)
        {
            return (int)res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyStudentReg entity)
        {
            return (int)res.UpdateByEntity(entity);
        }


        public string getAutoStudentUserIDByClass(string sClass)
        {
            string sResult = "";
            #region
            // Takes the user ID with the largest iID among those made of sClass plus exactly two
            // digits, using the SQL Server LIKE digit pattern. With sClass "A1": no match gives
            // "A100", "A107" gives "A108", "A109" gives "A110", and "A199" gives an empty string.
            sSQL = "select top 1 sUserID from  SkyStudentReg where  1=1 and sUserID like '" + SqlText(sClass) + "[0-9][0-9]' order by iID desc";
            sResult = res.ExecuteSQLScalar(sSQL);
            if (sResult == "") { sResult = sClass + "00"; }
            else
            {
                String sNumber = "";
                sNumber = sResult.Substring(sResult.Length - 2, 2);
                if (sNumber == "99")
                {
                    sResult = "";
                }
                else
                {
                    int iNo = Convert.ToInt32(sNumber) + 1;
                    if (iNo > 9)
                    {
                        sResult = sClass + iNo.ToString();
                    }
                    else
                    {
                        sResult = sClass + "0" + iNo.ToString();
                    }
                }
            }
            #endregion  
            return sResult;
        }
        //循环 保证 init 的sUserID 是唯一
        public int UserReg(ref SkyStudentReg objType)
        {
            int iResult = 0;
            string sUserID = "";
            string sResult = "";
            //写入的SkyStudentReg数据
            do
            {
                // The candidate is the class ID followed by eight digits from 3 to 9; the loop
                // repeats until the lookup returns an empty result.
                sUserID = objType.sClassID + this.GetByRndNum(8);//sUserID
                sSQL = "select sUserID from SkyStudentReg  where sUserID='" + SqlText(sUserID) + "'";
                sResult = res.ExecuteSQLScalar(sSQL);
            }
            while (sResult != "");
            objType.sUserID = sUserID;
            // Only the MD5 hash, with an empty key, is written by AddByEntity; afterwards sUserPwd
            // is set back to the plain password so the caller receives it.
            string sPassword = GetByRndNum(8);
            objType.sUserPwd = MD5Encrypt2013(sPassword, "");
            iResult = (int)this.AddByEntity(objType);
            objType.sUserPwd = sPassword;
            return iResult;
        }

        /// <summary>
        /// Appends Key to the text, hashes its UTF-8 bytes with MD5 and writes each byte in
        /// lowercase hex; any exception yields an empty string.
        /// </summary>
        public static string MD5Encrypt2013(string pToEncrypt, string Key)
        {
            //32位小写
            string cl = pToEncrypt + Key;
            string pwd = "";
            try
            {
                System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();//实例化一个md5对像
                // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
                byte[] s = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(cl));
                // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得
                for (int i = 0; i < s.Length; i++)
                {
                    // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符 
                    pwd = pwd + s[i].ToString("x");
                }
                return pwd;
            }
            catch (Exception)
            {
                return "";
            }
        }
        public string GetByRndNum(int VcodeNum)
        {
            //验证码可以显示的字符集合  
            string Vchar = "3,4,5,6,7,8,9";
            string[] VcArray = Vchar.Split(',');
            string VNum = "";

            using (System.Security.Cryptography.RandomNumberGenerator rand = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 1; i < VcodeNum + 1; i++)
                {
                    rand.GetBytes(buffer);
                    // Each 32-bit random value is taken modulo 7 to pick a digit; for example 20
                    // gives index 6, the digit '9'. VcodeNum of zero or less skips the loop and
                    // returns an empty string.
                    int t = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)VcArray.Length);
                    // Pauses for t milliseconds, between 0 and 6, before appending the digit.
                    System.Threading.Thread.Sleep(t);
                    VNum += VcArray[t];
                }
            }
            return VNum;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal; null stays
            // null, which concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
