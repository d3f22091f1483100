/*
 * Reads and writes week-schedule rows in SkyCourseDate and SkyClassCourseDetail through a DbTools
 * instance created in the constructor. Read methods build SQL text with quote-escaped values, run
 * it into a DataTable and return it. The Ajax methods first look a row up by department course ID
 * plus course number. They then soft-delete it, insert a new one filled partly from the matching
 * SkyClassCourse, or update a field on it. Every query overwrites the shared sSQL field, so an
 * instance holds only the last statement and its calls should not overlap.
 */
using System;
using System.Linq;

using School_Tools;
using School_Entity;

namespace School_BLL.ver3.clsAutoCourse
{
    public class SkyCourseDateService : IService<School_Entity.SkyCourseDate>
    {
        public School_Tools.DbTools res;
        public String sSQL;
        public String sSearch;

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so a'b becomes a''b; null
        /// stays null, and concatenating null into the query yields an empty literal.
        /// </summary>
        private static String SqlText(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public int GetList(SkyCourseDate objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int Res = 0;

            // The table name comes from the runtime type name of objType. Unlike the limit
            // service, no condition is added, so every row, enabled or not, is paged.
            sSQL = " select * from " + objType.GetType().Name + " ";
            sSearch = sSearch + " ";
            sSQL += sSearch;
            Res = res.PaginationPage(sSQL, ref pPage);

            return Res;
        }

        public School_Entity.SkyCourseDate GetEntityByEntity(SkyCourseDate entity)
        {
            return (School_Entity.SkyCourseDate)res.GetEntityByEntity(entity);
        }

        public School_Entity.SkyCourseDate GetEntityByEntitySQL(SkyCourseDate entity)
        {
            // Builds its own statement keyed on department course ID and course number, and that
            // key is how Ajax1, Ajax2 and Ajax3 find an existing row.
            sSQL = "select * from SkyCourseDate where sSkyDepartCourseID = '"+ SqlText(entity.sSkyDepartCourseID) + "' and sCourseNID = '" + SqlText(entity.sCourseNID) + "' ";
            return (School_Entity.SkyCourseDate)res.GetEntityByEntity(entity,sSQL );
        }


        public int AddByEntity(SkyCourseDate entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyCourseDate entity)
        {
            return res.UpdateByEntity(entity);
        }


        public School_Entity.SkyClassCourse GetEntityByEntitySQL(SkyClassCourse entity)
        {
            // Keyed only on department course ID. Ajax1 and Ajax4 read the room, and Ajax1 also
            // the user, from the row this returns.
            sSQL = "select * from SkyClassCourse where sSkyDepartCourseID = '" + SqlText(entity.sSkyDepartCourseID) + "'  ";
            return (School_Entity.SkyClassCourse)res.GetEntityByEntity(entity, sSQL);
        }
        public School_Entity.SkyClassCourseDetail GetEntityByEntitySQL(SkyClassCourseDetail entity)
        {
            // The detail table names the course number sNID, so Ajax4 and Ajax6 copy their
            // sCourseNID argument into that field before calling here.
            sSQL = "select * from SkyClassCourseDetail where sSkyDepartCourseID = '" + SqlText(entity.sSkyDepartCourseID) + "' and sNID = '" + SqlText(entity.sNID) + "' ";
            return (School_Entity.SkyClassCourseDetail)res.GetEntityByEntity(entity, sSQL);
        }

        public System.Data.DataTable getALLLimitBySkyTID(String sSkyTID)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Only enabled rows (iEnabled '1') are returned, sorted by title.
            sSQL = "select * from SkyCourseDate where sSkyTID='" + SqlText(sSkyTID) + "' and iEnabled='1' order by sCTitle asc";
            res.ExecuteSQL(sSQL , ref dt);

            return dt;
        }

        //获取已经结束的课程
        public System.Data.DataTable getCourseDateFinish(String sSkyTID,String sSkyCID)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // sCType '3' selects the rows treated as finished; rows are sorted by course number,
            // then by date string.
            sSQL = "select *  from SkyCourseDate  where sSkyTID='{0}' and iEnabled='1' and sCType='3' and sSkyCID='{1}' order by sCourseNID asc,sDateString asc";

            sSQL = String.Format(sSQL , SqlText(sSkyTID),SqlText(sSkyCID));
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        //获取既是已经结束的课程又是上课的课程
        public int getCourseDateSYAnfFinist(String sSkyTID, String sSkyCID,ref System.Data.DataTable dtCourse,ref System.Data.DataTable dtFinish)
        {
            int IRes = 0;

            // The first table gets rows of type '1' or '3', and the second only type '3'. So every
            // row in dtFinish also appears in dtCourse, and the method always returns 0.
            sSQL = "select  * from  SkyCourseDate  where sSkyTID='{0}' and iEnabled='1' and sCType in ( '1','3') and sSkyCID='{1}' order by sCourseNID asc,sDateString asc";

            sSQL = String.Format(sSQL, SqlText(sSkyTID), SqlText(sSkyCID));
            res.ExecuteSQL(sSQL, ref dtCourse);


            sSQL = "select * from  SkyCourseDate  where sSkyTID='{0}' and iEnabled='1' and sCType ='3' and sSkyCID='{1}' order by sCourseNID asc,sDateString asc";

            sSQL = String.Format(sSQL, SqlText(sSkyTID), SqlText(sSkyCID));
            res.ExecuteSQL(sSQL, ref dtFinish);
            return IRes;
        } 






        //获取教室
        public System.Data.DataTable getRoom()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // Returns every enabled room, with no teacher or class filter.
            sSQL = "select * from Room where iEnabled='1' ";
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }
        //获取符合 ID 的数据
        public System.Data.DataTable getCourseDateForShow(String sKey, String sSkyTID, String sKeyValue)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // sKey picks the column matched against sKeyValue: "RoomID" matches sRoomID, "UserID"
            // matches sUserID, and any other value, null included, matches sSkyDepartCourseID.
            if (sKey == "RoomID")
            {
                sSQL = " select * from SkyCourseDate where sSkyTID='{0}' and iEnabled='1' and sRoomID='{1}' ";
                sSQL = string.Format(sSQL, SqlText(sSkyTID), SqlText(sKeyValue));
            }
            else if (sKey == "UserID")
            {
                sSQL = " select * from SkyCourseDate where sSkyTID='{0}' and iEnabled='1' and sUserID='{1}' ";
                sSQL = string.Format(sSQL, SqlText(sSkyTID), SqlText(sKeyValue));
            }
            else
            {
                sSQL = " select * from SkyCourseDate where sSkyTID='{0}' and iEnabled='1' and sSkyDepartCourseID='{1}' ";
                sSQL = string.Format(sSQL, SqlText(sSkyTID), SqlText(sKeyValue));
            }
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }
        ///////////////////////////////////////////////////////////////////////////////////////////  
        /// <summary>
        /// 周课程限定
        /// </summary>
        /// <param name="sSkyTID"></param>
        /// <param name="sSkyDepartCourseID"></param>
        /// <param name="sCourseNID"></param>
        /// <param name="CType"></param>
        /// <param name="sDateString"></param>
        /// <param name="sSkyCID"></param>
        /// <param name="sTitle"></param>
        /// <param name="sInfo"></param>
        /// <returns></returns>
        public int Ajax1(String sSkyTID, String sSkyDepartCourseID, String sCourseNID, String CType, String sDateString, String sSkyCID, String sTitle, String sInfo)
        {
            // IRes is never changed, so the method always returns 0 whatever happens.
            int IRes = 0;

            //删除课程
            if (CType == "2")
            {
                // CType "2" does not delete the row. It sets iEnabled to '2' and stamps the update
                // date, which keeps the row out of every read here that requires iEnabled '1'.
                sSQL = "update SkyCourseDate set iEnabled='2',sSkyUpdateDate=getdate()  where sSkyDepartCourseID='" + SqlText(sSkyDepartCourseID) + "' and sCourseNID='" + SqlText(sCourseNID) + "'";
                res.ExecuteSQL(sSQL);

            }
            else
            {
                SkyCourseDate skyCourseDate = new SkyCourseDate();
                skyCourseDate.sCourseNID = sCourseNID;
                skyCourseDate.sSkyDepartCourseID = sSkyDepartCourseID;
                skyCourseDate = this.GetEntityByEntitySQL(skyCourseDate);
                // An empty iID is taken to mean no row exists for this course and course number,
                // so a new one is built on the returned entity.
                if (String.IsNullOrEmpty(skyCourseDate.iID))
                {
                    skyCourseDate.sDateString = sDateString;
                    skyCourseDate.sSkyDepartCourseID = sSkyDepartCourseID;
                    skyCourseDate.sCourseNID = sCourseNID;
                    skyCourseDate.sCType = CType;
                    skyCourseDate.sSkyTID = sSkyTID;
                    skyCourseDate.sCTitle = sTitle;
                    skyCourseDate.sCInfo = sInfo;
                    skyCourseDate.sSkyCID = sSkyCID;
                    // A new row starts with iShowID "0", and its room and user are copied from the
                    // SkyClassCourse with the same department course ID.
                    skyCourseDate.iShowID = "0";

                    School_Entity.SkyClassCourse skyClassCourse = new SkyClassCourse();
                    skyClassCourse.sSkyDepartCourseID = sSkyDepartCourseID;
                    skyClassCourse = this.GetEntityByEntitySQL(skyClassCourse);
                    skyCourseDate.sRoomID = skyClassCourse.iRoomID;
                    skyCourseDate.sUserID = skyClassCourse.sUserID;

                    res.AddByEntity(skyCourseDate);
                }
                else
                {
                    // For an existing row only the date string changes; the title, info and CType
                    // arguments are ignored on this path.
                    skyCourseDate.sDateString = sDateString;
                    res.UpdateByEntity(skyCourseDate);
                }
            }
            return IRes;
        }
        /// <summary>
        /// 周界面修改课程标题
        /// </summary>
        /// <param name="sSkyDepartCourseID"></param>
        /// <param name="sCourseNID"></param>
        /// <param name="CType"></param>
        /// <param name="sTitle"></param>
        /// <param name="sInfo"></param>
        /// <returns></returns>
        public int Ajax2(String sSkyDepartCourseID, String sCourseNID, String CType, String sTitle, String sInfo)
        {
            int IRes = 0;

            SkyCourseDate skyCourseDate = new SkyCourseDate();
            skyCourseDate.sCourseNID = sCourseNID;
            skyCourseDate.sSkyDepartCourseID = sSkyDepartCourseID;
            // There is no empty-iID check here, so the update goes ahead on whatever entity the
            // lookup returns.
            skyCourseDate = this.GetEntityByEntitySQL(skyCourseDate);
            skyCourseDate.sCTitle = sTitle;
            skyCourseDate.sCInfo = sInfo;
            res.UpdateByEntity(skyCourseDate);
            return IRes;
        }
        /// <summary>
        /// 上课课程講将老师换教室
        /// </summary>
        /// <param name="sSkyDepartCourseID"></param>
        /// <param name="sCourseNID"></param>
        /// <param name="sRoomID"></param>
        /// <returns></returns>
        public int Ajax3(String sSkyDepartCourseID, String sCourseNID, String sRoomID)
        {
            int IRes = 0;

            SkyCourseDate skyCourseDate = new SkyCourseDate();
            skyCourseDate.sCourseNID = sCourseNID;
            skyCourseDate.sSkyDepartCourseID = sSkyDepartCourseID;
            skyCourseDate = this.GetEntityByEntitySQL(skyCourseDate);
            // Only the room of this single dated course changes; the SkyClassCourse row keeps its
            // own room.
            skyCourseDate.sRoomID = sRoomID;

            res.UpdateByEntity(skyCourseDate);
            return IRes;
        }


        //获取符合 ID 的数据
        public System.Data.DataTable getWeekLimitBySkyTIDCID(String sSkyTID ,String sSkyCID)
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            // sSkyTID is already inlined in the text and the format string has no {0}, so
            // String.Format only fills {1} with sSkyCID.
            sSQL = "select * from SkyCourseDate where sSkyTID='" + SqlText(sSkyTID) + "' and iEnabled='1'  and sSkyCID='{1}'  order by sCTitle asc";

            sSQL = String.Format(sSQL, SqlText(sSkyTID), SqlText(sSkyCID));
            res.ExecuteSQL(sSQL, ref dt);

            return dt;
        }

        //获取符合 ID 的数据
        public System.Data.DataTable getWeekCourseFinish(String sSkyTID, String sSkyCID)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // Finished rows (sCType '3'), newest department course ID first; getWeekCourseNoFinish
            // returns the complementary set.
            sSQL = "select * from SkyCourseDate where sSkyTID='{0}' and iEnabled='1' and sCType in ('3') and sSkyCID='{1}' order by sSkyDepartCourseID desc";

            sSQL = String.Format(sSQL, SqlText(sSkyTID), SqlText(sSkyCID));
            res.ExecuteSQL(sSQL, ref dt);

            return dt;
        }
        public System.Data.DataTable getWeekCourseNoFinish(String sSkyTID, String sSkyCID)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // sCType <> '3' leaves out rows where sCType is NULL, since SQL comparisons with NULL
            // are not true, so those rows appear in neither week list.
            sSQL = "select * from SkyCourseDate where sSkyTID='{0}' and iEnabled='1' and sCType <>'3' and sSkyCID='{1}' order by sSkyDepartCourseID desc";

            sSQL = String.Format(sSQL, SqlText(sSkyTID), SqlText(sSkyCID));
            res.ExecuteSQL(sSQL, ref dt);

            return dt;
        }


        /// <summary>
        /// 周修改课程详情
        /// </summary>
        /// <param name="sSkyTID"></param>
        /// <param name="sSkyDepartCourseID"></param>
        /// <param name="sCourseNID"></param>
        /// <param name="CType"></param>
        /// <param name="sDateString"></param>
        /// <param name="sSkyCID"></param>
        /// <param name="sTitle"></param>
        /// <param name="sInfo"></param>
        /// <returns></returns>
        public int Ajax4(String sSkyTID, String sSkyDepartCourseID, String sCourseNID, String CType, String sDateString, String sSkyCID, String sTitle, String sInfo)
        {
            // This mirrors Ajax1 but works on SkyClassCourseDetail keyed by sNID. sSkyTID,
            // sSkyCID, sTitle and sInfo are not used, and the method always returns 0.
            int IRes = 0;

            //删除课程
            if (CType == "2")
            {
                // Soft delete: iEnabled becomes '2' and the update date is stamped; the row is
                // kept.
                sSQL = "update SkyClassCourseDetail set iEnabled='2',sSkyUpdateDate=getdate()  where sSkyDepartCourseID='" + SqlText(sSkyDepartCourseID) + "' and sNID='" + SqlText(sCourseNID) + "'";
                res.ExecuteSQL(sSQL);

            }
            else
            {
                SkyClassCourseDetail skyCourseDate = new SkyClassCourseDetail();
                skyCourseDate.sNID = sCourseNID;
                skyCourseDate.sSkyDepartCourseID = sSkyDepartCourseID;
                skyCourseDate = this.GetEntityByEntitySQL(skyCourseDate);
                // No matching detail row, so one is inserted with sIsUser "0" and the room of the
                // parent SkyClassCourse. Unlike Ajax1, no user or type is set.
                if (String.IsNullOrEmpty(skyCourseDate.iID))
                {
                    skyCourseDate.sDateString = sDateString;
                    skyCourseDate.sSkyDepartCourseID = sSkyDepartCourseID;
                    skyCourseDate.sNID = sCourseNID;

                    //没有用到的数据
                    skyCourseDate.sIsUser = "0";

                    School_Entity.SkyClassCourse skyClassCourse = new SkyClassCourse();
                    skyClassCourse.sSkyDepartCourseID = sSkyDepartCourseID;
                    skyClassCourse = this.GetEntityByEntitySQL(skyClassCourse);
                    skyCourseDate.sRoomID = skyClassCourse.iRoomID;

                    res.AddByEntity(skyCourseDate);
                }
                else
                {
                    // An existing detail row gets only its date string updated.
                    skyCourseDate.sDateString = sDateString;
                    res.UpdateByEntity(skyCourseDate);
                }
            }
            return IRes;
        }
        /// <summary>
        /// 周详细界面换教室
        /// </summary>
        /// <param name="sSkyDepartCourseID"></param>
        /// <param name="sCourseNID"></param>
        /// <param name="sRoomID"></param>
        /// <returns></returns>
        public int Ajax6(String sSkyDepartCourseID, String sCourseNID, String sRoomID)
        {
            int IRes = 0;

            SkyClassCourseDetail skyCourseDate = new SkyClassCourseDetail();
            skyCourseDate.sNID = sCourseNID;
            skyCourseDate.sSkyDepartCourseID = sSkyDepartCourseID;
            skyCourseDate = this.GetEntityByEntitySQL(skyCourseDate);
            // Changes the room of one detail row only. Like Ajax3, it updates without checking
            // whether the lookup found a row.
            skyCourseDate.sRoomID = sRoomID;

            res.UpdateByEntity(skyCourseDate);
            return IRes;
        }


        public SkyCourseDateService()
        {
            // Each service creates its own DbTools, and the SQL fields start empty rather than
            // null.
            res = new DbTools();
            sSQL = "";
            sSearch = "";

        }
    }
}
