/*
 * Declares plain data holders for students, configuration flags, teachers, departments, majors,
 * enrollment changes and the logged-in user. Every field is a public string, including ones whose
 * names suggest numbers or dates, so callers convert values themselves. All of them except
 * S_SkyDepartment are structs, so an assignment copies every field and an unset field is null.
 */
namespace School_Entity
{
        /// <summary>
        /// 学生；列名同学生表，表单控件名同 sSkyDID 等
        /// </summary>
        public struct S_SkyStudent
        {
             public string iID;
             public string sUserID;
             public string sUserName;
             public string sUserPwd;
             public string sSPwd;
             public string sSState;
             public string sSkyDID;
             public string sSkyPID;
             public string sSkyCID;
             public string iClassID;
             public string sSIp;
             public string sSReg;
             public string sSSex;
             public string sNationality;
             public string sSInd;
             public string sNative;
             public string sPeople;
             public string sSTel;
             public string sSToCollege;
             public string dDate;
             public string sCadres;
             public string sPetition;
             public string sJoinin;
             public string sStaff;
             public string iInterceptID;
             public string sSBJ8;
             public string sSBJ9;
        }
        /// <summary>
        /// BasicWeb.SkyConfig returns this struct from a lookup of record "1", repeated on every
        /// access to that property.
        /// </summary>
        public struct S_SkyConfigXML
        {
             public string iID;
             public string iIsMustInd;
             public string iIsMustStudentAdd;
             public string iStudentYX;
             public string iStudentYXModifyNameInd;
        }
        public struct S_SkyTeacher
        {
             public string iID;
             public string sUserID;
             public string sUserName;
             public string sUserPwd;
             public string sSSex;
             public string sSState;
             public string sSkyDID;
             public string sSkyPID;
             public string sSkyCID;
        }
        /// <summary>
        /// 系部；是类，WebDepartment 以 null 表示未找到
        /// </summary>
        public class S_SkyDepartment
        {
             /// <summary>
             /// S_SkyDepartment is a class, so it can be null and copies of a reference share one
             /// instance, unlike the structs in this file.
             /// </summary>
             public string iID;
             public string sDName;
             public string iUsed;
        }
        public struct S_SkyProfessional
        {
             public string iID;
             public string iSchoolID;
             public string sSchoolName;
             public string iDID;
             public string sDName;
             public string sPName;
             public string iPoint;
        }
        public struct S_SkyExpulsion
        {
             public string iID;
             public string sExName;
             public string sExInfo;
             public string sSkyDID;
             public string sSkyPID;
             public string sBecause;
             public string sSState;
             public string sSType;
             public string dCreateDate;
             public string sIP;
        }
        /// <summary>
        /// 登录用户，登录后存于 Session["SkyLoginUser"]
        /// </summary>
        public struct S_SkyLoginUser
        {
             /// <summary>
             /// BasicWeb.SkyMustAdministrator lets a request through only when this value is
             /// exactly "admin".
             /// </summary>
             public string sUserType;
             public string sUserID;
             public string sUserName;
             public string sRoleID;
             public string sSkyCID;
             /// <summary>
             /// BasicWeb.SkyAdminDID turns a null department into "", the same as no user.
             /// </summary>
             public string sSkyDID;
             public string sNumber;
        }
}
