/*
 * Gives paged access to practice records and to student rows, plus a per-class score table. The
 * entity GetList queries the table named after the entity's runtime type, in the database set by
 * SessionOrCookie. The student GetList appends optional AND filters and an ORDER BY for
 * res.PaginationPage. GetStudentScoure joins practice rows to SkyOther for the students of one
 * class. The filter methods share the inherited sSQL and sSearch fields.
 */
using System;
using School_Entity;
using School_Tools;
using School_DAL;
using System.Data;
using com.garsavel.school;


namespace School_BLL.ver3.clsBjOther
{
    public class SkyStudentPracticeService : SkyBasicV3, IService<SkyStudentPractice>
    {
        public int GetList(SkyStudentPractice objType, ref PaginationPage pPage)
        {
            int iRes = 0;
            // USE switches the batch to the school's database. The table name comes from
            // GetType().Name, so a SkyStudentPractice object gives FROM SkyStudentPractice; the
            // cast does not change it. None of objType's field values filter the rows.
            sSQL = "USE " + SessionOrCookie.UsSchoolName + " SELECT * FROM " + ((School_Entity.ISkyBasic)objType).GetType().Name + " WHERE 1=1 ";
            // This list is ordered by sSkyPID, not iID.
            sSearch = " ORDER BY sSkyPID DESC";

            sSQL = sSQL + sSearch;

            iRes = res.PaginationPage(sSQL, ref pPage);

            return iRes;
        }

        /// <summary>
        /// 实体是否存在
        /// </summary>
        /// <param name="entity">查询实体</param>
        /// <returns>返回存在的实体和不存在的实体</returns>
        public SkyStudentPractice GetEntityByEntity(SkyStudentPractice entity)
        {
            return ((SkyStudentPractice)res.GetEntityByEntity(entity));
        }

        /// <summary>
        /// Not in use; any call throws.
        /// </summary>
        public School_Entity.SkyStudentPractice GetEntityByEntitySQL(School_Entity.SkyStudentPractice entity)
        {
            //没有启用
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// 增加 SkyStudentPractice
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int AddByEntity(SkyStudentPractice entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 修改 SkyStudentPractice
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByEntity(SkyStudentPractice entity)
        {
            return res.UpdateByEntity(entity);
        }


        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            int iRes = 0;
            // This starts with AND, so PaginationPage must supply the SELECT and FROM; the
            // ORDER BY comes last.
            sSQL = "AND SkyFstp.iSkyFlag <> '1' AND SkyFstp.iSkyFlag <> '2' ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID LIKE'%"+SqlText(objType.sSkyDID)+"%'"; 
            }
            if(objType.sSkyPID!="")
            {
                sSearch += " AND sSkyPID LIKE'%" + SqlText(objType.sSkyPID) + "%'"; 
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID LIKE'%" + SqlText(objType.sSkyCID) + "%'"; 
            }
            // Here sSAdd1 is compared with the column of the same name. The other sSAdd fields
            // below map to Schooluser columns or to the student ID.
            if (objType.sSAdd1 != "") 
            {
                sSearch += " AND sSAdd1 LIKE'%" + SqlText(objType.sSAdd1) + "%'";
            }
            if (objType.sUserID != "")
            {
                sSearch += " AND sSkyStudentID IN "
                       + "(SELECT Users.sTID FROM Users WHERE Users.sTName LIKE '%" + SqlText(objType.sUserID) + "%')";
            }
            if (objType.sSAdd2 != "")
            {
                // sSAdd2 filters on Schooluser.sSex, joined through sLoginName = sSkyStudentID.
                sSearch += " AND sSkyStudentID IN "
                       + "(SELECT SkyStudent.sSkyStudentID FROM SkyStudent,Schooluser WHERE " 
                       + " SkyStudent.sSkyStudentID=Schooluser.sLoginName AND Schooluser.sSex LIKE '%" + SqlText(objType.sSAdd2) + "%')";
            }
            if (objType.sSAdd3 != "")
            {
                sSearch += " AND sSkyStudentID IN "
                       + "(SELECT SkyStudent.sSkyStudentID FROM SkyStudent,Schooluser WHERE "
                       + " SkyStudent.sSkyStudentID=Schooluser.sLoginName AND Schooluser.sStrType LIKE '%" + SqlText(objType.sSAdd3) + "%')";
            }
            if (objType.sSAdd4 != "") 
            {
                // Prefix match only. For example, 2023 gives LIKE '2023%', so IDs that merely
                // contain 2023 are left out.
                sSearch += " AND sSkyStudentID LIKE '" + SqlText(objType.sSAdd4) + "%'";
            }
            sSearch += " ORDER BY iID DESC ";
            sSQL += sSearch;

            iRes = res.PaginationPage(sSQL, ref pPage);

            return iRes;
        }

        /// <summary>
        /// 获取学生课外作为得分情况
        /// </summary>
        /// <param name="sClassID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetStudentScoure(string sClassID)
        {
            // Pairs each practice row with the SkyOther row whose iSkyID equals iSAdd1. It keeps
            // only SkyOther rows with iIsUse = 0 and drops flags 1 and 2. It is limited to
            // students listed in SkyClassStu for the class. {0} is filled below.
            sSQL = "SELECT SkyStudentPractice.iSAdd1,SkyOther.iScoure,SkyOther.iExtraOutScore,* "
                 + "FROM SkyStudentPractice, SkyOther WHERE SkyStudentPractice.iSAdd1=SkyOther.iSkyID "
                 + "AND SkyStudentPractice.iSkyFlag<>1 AND SkyStudentPractice.iSkyFlag<>2 AND SkyOther.iIsUse = 0 "
                 + "AND SkyStudentPractice.sSkyPID IN "
                 + "(SELECT SkyClassStu.sSkyStudentID FROM SkyClassStu WHERE SkyClassStu.sSkyClassID=N'{0}')";

            // The class ID has its quotes doubled before it is put into the N'' literal.
            sSQL = string.Format(sSQL, SqlText(sClassID));

            DataTable dt = new DataTable();
            // ExecuteSQL fills dt by reference. If nothing matches, an empty table is returned.
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }
}
