/*
 * Lists exam paper plans and the targets they can be assigned to. The plan list joins each plan to
 * its teacher, class, department, student, paper and semester, and shows readable names from
 * whichever source is filled. Four picker queries page departments, student classes, students and
 * teachers. They share the column aliases sFullPath and sCardNo, and all of them build their
 * filter in the inherited sSearch before res.PaginationPage runs it.
 */
using System;
using School_Entity;
using System.Data.SqlClient;
using School_DAL;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamPaperPlanService : SkyBasicV3, IService<SkyExamPaperPlan>
    {
        public int GetList(SkyExamPaperPlan objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            sSQL = "select " + objType.GetType().Name + ".*,(CASE WHEN sEppMode=1 THEN '固定试卷' ELSE '随机组卷' END) AS sModeInfo ";
            // sModeInfo shows the first label when sEppMode is 1 and the second label for any
            // other value, including null.
            sSQL = "select Sky_ExamPaperPlan.*,(CASE WHEN sEppMode=1 THEN '固定试卷' ELSE '随机组卷' END) AS sModeInfo ";
            sSQL = sSQL + " ,Sky_StudentInfo.sRegistrationCard ";
            sSQL = sSQL + " ,Sky_StudentInfo.sRegisterName ";
            sSQL = sSQL + " ,Sky_StudentInfo.sTeacher,Sky_StudentInfo.sClass,Sky_ExamPaper.sPName ";
            // Uses the class sSortString with '/' shown as '>>' (A/B gives A>>B), and falls back
            // to the teacher name when that string is null or empty.
            sSQL = sSQL + " ,(CASE WHEN ISNULL(T2.sSortString,'')='' THEN CONVERT(NVARCHAR(50),T1.sTeacherName) ELSE REPLACE(T2.sSortString,'/','>>') END) AS sTeacherSortName";
            // When the teacher view has no class name, the class name is built from the plan's own
            // student class as Sclass, a space and sRemark.
            sSQL = sSQL + " ,(CASE WHEN ISNULL(T1.sClassName,'')='' THEN CONVERT(NVARCHAR(50),T4.Sclass+' '+T4.sRemark) ELSE CONVERT(NVARCHAR(50),T1.sClassName) END) AS sClassName";
            sSQL = sSQL + " ,(CASE WHEN ISNULL(T3.sFullPath,'')='' THEN CONVERT(NVARCHAR(50),T1.sDepartmentName) ELSE REPLACE(T3.sFullPath,'/','>>') END) AS sDepartmentSortName";
            sSQL = sSQL + ",T5.semName,T5.sMYear,T5.TheTimeSlot";
            sSQL = sSQL + "  FROM Sky_ExamPaperPlan";
            // Every join is a LEFT JOIN, so a plan still appears when its teacher, student, paper,
            // class or semester is missing, and the joined columns come back null.
            sSQL = sSQL + " LEFT JOIN Sky_VTeacher AS T1 ON T1.instructorsId = Sky_ExamPaperPlan.sTeacherID";
            sSQL = sSQL + " LEFT JOIN Sky_Class AS T2 ON T2.id = T1.classesID";
            sSQL = sSQL + " LEFT JOIN Sky_Department AS T3 ON T3.id = T1.departmentId ";
            sSQL = sSQL + " LEFT JOIN Sky_StudentInfo ON Sky_StudentInfo.sID = Sky_ExamPaperPlan.sStudentID";
            sSQL = sSQL + " LEFT JOIN Sky_ExamPaper ON Sky_ExamPaper.sEPID=Sky_ExamPaperPlan.sEPID";
            sSQL = sSQL + " LEFT JOIN Sky_StudentClass AS T4 ON T4.ID=Sky_ExamPaperPlan.sClassID";
            sSQL = sSQL + " LEFT JOIN Sky_Semester AS T5 ON T5.semNo = Sky_ExamPaperPlan.semId";
            sSQL = sSQL + "  where 1=1";
            // Only non-empty filter fields narrow the list. The name filter uses LIKE, and the
            // paper id, mode and type filters use exact, quote-escaped equality.
            if (objType.sEppName != "")
            {
                sSearch = sSearch + " and Sky_ExamPaperPlan.sEppName like '%" + ("" + objType.sEppName).Replace("'", "''") + "%'";
            }
            if (objType.sEPID != "")
            {
                sSearch = sSearch + " and Sky_ExamPaperPlan.sEPID = '" + ("" + objType.sEPID).Replace("'", "''") + "'";
            }
            if (objType.sEppMode != "")
            {
                sSearch = sSearch + " and Sky_ExamPaperPlan.sEppMode = '" + ("" + objType.sEppMode).Replace("'", "''") + "'";
            }
            if (objType.sEppType != "")
            {
                sSearch = sSearch + " and Sky_ExamPaperPlan.sEppType = '" + ("" + objType.sEppType).Replace("'", "''") + "'";
            }
            sSearch = sSearch + " Order by Sky_ExamPaperPlan.creationTime Desc";
            sSQL = sSQL + sSearch;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }

        public SkyExamPaperPlan GetEntityByEntity(SkyExamPaperPlan entity)
        {
            return (SkyExamPaperPlan)res.GetEntityByEntity(entity);
        }

        public SkyExamPaperPlan GetEntityByEntitySQL(SkyExamPaperPlan entity)
        {
            return (SkyExamPaperPlan)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyExamPaperPlan entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyExamPaperPlan entity)
        {
            return res.UpdateByEntity(entity);
        }
        public int GetListDepartMent(string sCode, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            // The INNER JOIN drops departments that have no matching Sky_Class row. sFullPath
            // joins the parent department's sortString, the class name and a slash with the
            // department's own sortString.
            sSQL = "SELECT top 99.99999999999999999 PERCENT T.id, T.classesID,T.searilNumber,T.name,T.sortString,sFullPath=T2.sortString+T1.studentClassName+'/'+T.sortString,sCardNo=ISNULL(sCardNo,'')  FROM dbo.Sky_Department AS T INNER JOIN dbo.Sky_Class AS T1 ON T.classesID=T1.id LEFT JOIN Sky_Department AS T2 ON T.superSearilNumber=T2.searilNumber WHERE 1=1";
            if (!string.IsNullOrEmpty(sCode))
            {
                sCode = sCode.Replace("'", "''");
                sCode = "%" + sCode + "%";
                sSearch = sSearch + " and T.name LIKE '" + sCode + "'";
            }
            sSearch = sSearch + " Order by T.name";
            sSQL = sSQL + sSearch;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public int GetListClass(string sCode, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            // sClassName and sFullPath both combine Sclass with sRemark, using a space and a dash
            // respectively. Rows are sorted by gradeId from high to low.
            sSQL = "SELECT top 99.99999999999999999 PERCENT ID, searilNumber,Sclass,sRemark,Sclass+' '+sRemark AS sClassName,gradeId,sFullPath=Sclass+'-'+sRemark,sCardNo=ISNULL(sCardNo,'')  FROM dbo.Sky_StudentClass WHERE 1=1";
            if (!string.IsNullOrEmpty(sCode))
            {
                sCode = sCode.Replace("'", "''");
                sCode = "%" + sCode + "%";
                // The search text is wrapped in % and matched against either Sclass or sRemark.
                sSearch = sSearch + " and (Sclass LIKE '" + sCode + "') OR (sRemark LIKE '" + sCode + "')";
            }
            sSearch = sSearch + " Order by gradeId DESC";
            sSQL = sSQL + sSearch;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public int GetListStudent(string sCode, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            // Blank department columns and the sFullPath and sCardNo aliases give student rows the
            // same column names that the other picker lists return.
            sSQL = "SELECT top 99.99999999999999999 PERCENT sID,sRegistrationCard,sRegisterName,sTeacher,sClass ,CONVERT(NVARCHAR(255),'')AS sDepartmentID,CONVERT(NVARCHAR(255), '' )AS sDepartmentName,sRegisterName AS sFullPath,sClass AS sCardNo FROM Sky_StudentInfo WHERE 1=1";
            if (!string.IsNullOrEmpty(sCode))
            {
                sCode = sCode.Replace("'", "''");
                sCode = "%" + sCode + "%";
                sSearch = sSearch + " and (sRegisterName LIKE '" + sCode + "') OR (sRegistrationCard LIKE '" + sCode + "') OR (sClass LIKE '" + sCode + "')";
            }
            sSearch = sSearch + " Order by sRegistrationCard";
            sSQL = sSQL + sSearch;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public int GetListTeacher(string sCode, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            // Only rows with IsTeacher equal to 1 are listed. sortString is the class name, a
            // slash and the teacher name, and sCardNo is the work number.
            sSQL = "SELECT top 99.99999999999999999 PERCENT instructorsId,workNumber,teacherName,classesID,classesName,departmentID,departmentName,sortString=classesName+'/'+teacherName,sCardNo=workNumber FROM dbo.Sky_VTeacher WHERE IsTeacher=1 ";
            if (!string.IsNullOrEmpty(sCode))
            {
                sCode = sCode.Replace("'", "''");
                sCode = "%" + sCode + "%";
                sSearch = sSearch + " and teacherName LIKE '" + sCode + "'";
            }
            sSearch = sSearch + " Order by teacherName";
            sSQL = sSQL + sSearch;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
    }
}
