/*
 * Pages paper plans through the SkyGetListV3 stored procedure, passing the entity's type name as
 * the table name.
 */
using School_Entity;

namespace School_BLL.ver3.clsExam
{
    /// <summary>
    /// 类名： SkyExamPaperPlanService
    /// 说明：题目库表的 数据表的服务类 的实现类
    /// </summary>
    public class SkyExamPaperPlanService : SkyBasicV3, IService<SkyExamPaperPlan>
    {
        #region IService<T> 成员        
        /// <summary>
        /// 获得列表
        /// </summary>
        /// <param name="objType">实体类</param>  
        /// <param name="pPage">分页模型</param>
        /// <returns>结果</returns>
        public int GetList(SkyExamPaperPlan objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;
            // @pFields sits inside an N'' literal, so it is sent as text, not as a bound
            // parameter. The isDelete filter is appended after the procedure's arguments.
            sSQL = "exec SkyGetListV3 N'" + objType.GetType().Name + "',N'@pFields'";

            sSearch += " and isDelete=0";
            sSQL += sSearch;
            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }

        #endregion
    }
}
