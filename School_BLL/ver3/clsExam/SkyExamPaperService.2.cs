using System;
using System.Linq;
using School_Entity;
using System.Data.SqlClient;

namespace School_BLL.ver3.clsExam
{
    /// <summary>
    /// 等级考试
    /// </summary>
    public class SkyExamPaperService: SkyBasicV3,IService<SkyExamPaper>
    {
        #region IService<SkyExamPaper> 成员
        /// <summary>
        /// 获取实体根据分页
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetList(SkyExamPaper objType, ref PaginationPage pPage)
        {
            int iCount = 0;
            sSQL = @"select *,
			(select count(*) from S_SkyExamPaperInfo where S_SkyExamPaper.iPID = S_SkyExamPaperInfo.iPID ) as iCount
             from S_SkyExamPaper where 1=1 ";
            sSearch = "";
            // Each filter is added only when its field is not empty; a null field is not equal to
            // "" and still passes this check.
            if (objType.sPName != "")
            {
                // sSearch is a shared field; it is reset at the start of this method.
                sSearch += @" and S_SkyExamPaper.sPName like '%"+SqlValue(objType.sPName)+"%' ";
            }
            if (objType.sPInfo != "")
            {
                sSearch += @" and S_SkyExamPaper.sPInfo like '%"+SqlValue(objType.sPInfo)+"%' ";
            }
            if (objType.sPType != "")
            {
                sSearch += @" and S_SkyExamPaper.sPType = '" + SqlValue(objType.sPType) + "' ";
            }
            if (objType.sPCType != "")
            {
                // Papers are filtered by their child rows: a paper matches if any
                // S_SkyExamPaperInfo row with the same iPID has this sPCType.
                sSearch += @" and  iPID in (select iPID from S_SkyExamPaperInfo where S_SkyExamPaperInfo.sPCType = '" + SqlValue(objType.sPCType) + "' )  ";
            }
            // ORDER BY must stay last, after every filter, because the whole of sSQL is handed to
            // the pager as is.
            sSearch += @" ORDER BY dCreateTime DESC ";
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }

        /// <summary>
        /// 获取实体-实体传参
        /// </summary>
        /// <param name="entity">实体实例</param>
        /// <returns>实体</returns>
        public SkyExamPaper GetEntityByEntity(SkyExamPaper entity)
        {
            return (SkyExamPaper)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 通过自定义SQL来进行读取数据
        /// </summary>
        /// <param name="entity">自定义SQL</param>
        /// <returns>获得实体</returns>
        public SkyExamPaper GetEntityByEntitySQL(SkyExamPaper entity)
        {
            // This currently makes the same call as GetEntityByEntity.
            return (SkyExamPaper)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 增加实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>
        /// -1 -系统错误 
        /// -2 -数据错误
        /// -3 -数据异常
        /// 19 -唯一性限制错误或者主键错误，主要是由于数据重复引起
        /// 0 -无法知晓错误请返回原因
        /// 1 -成功
        /// 2 -没有影响任何行 
        /// </returns>
        public int AddByEntity(SkyExamPaper entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="entity">实体实例</param>
        /// <returns>
        /// -1 -系统错误 
        /// -2 -数据错误
        /// -3 -数据异常
        /// 19 -唯一性限制错误或者主键错误，主要是由于数据重复引起
        /// 0 -无法知晓错误请返回原因
        /// 1 -成功
        /// 2 -没有影响任何行 
        /// </returns>
        public int UpdateByEntity(SkyExamPaper entity)
        {
            return res.UpdateByEntity(entity);
        }
        #endregion

        private static string SqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
