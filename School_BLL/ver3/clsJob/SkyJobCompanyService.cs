/*
 * Serves SkyJobCompany records through IService. GetList builds a call to the SkyGetListV3
 * procedure, appends search clauses, and lets DbTools.PaginationPage run it and fill the paging
 * model. The get, add and update methods forward the entity to the inherited DbTools instance.
 */
using School_Entity;

namespace School_BLL.ver3.clsJob
{
    /// <summary>
    /// 类名： SkyJobCompanyService
    /// 说明：简历库的 数据表的服务类 的实现类
    /// </summary>
    public class SkyJobCompanyService : SkyBasicV3, IService<SkyJobCompany>
    {
        #region IService<T> 成员
        /// <summary>
        /// 获得列表
        /// </summary>
        /// <param name="objType">实体类</param>  
        /// <param name="pPage">分页模型</param>
        /// <returns>结果</returns>
        public int GetList(SkyJobCompany objType, ref PaginationPage pPage)
        {
            int iResult = 0;
            // The procedure receives the entity's runtime type name; @pFields sits inside the
            // quotes, so it is literal text, not a bound parameter.
            sSQL = "exec SkyGetListV3 N'" + objType.GetType().Name + "',N'@pFields'";
            sSearch = "";

            // A filter is added only when its property is not ""; a null property still passes and
            // becomes like N'%%', which matches any non-null value.
            if (objType.sCName != "")
            {
                sSearch += " and skyCName like N'%" + (objType.sCName ?? "").Replace("'", "''") + "%'";
            }
            if (objType.sCUser != "")
            {
                sSearch += " and skyCUser like N'%" + (objType.sCUser ?? "").Replace("'", "''") + "%'";
            }
            if (objType.sCTel != "")
            {
                sSearch += " and skyCTel like N'%" + (objType.sCTel ?? "").Replace("'", "''") + "%'";
            }
            if (objType.sCompanyType != "")
            {
                sSearch += " and skyCompanyType like N'%" + (objType.sCompanyType ?? "").Replace("'", "''") + "%'";
            }
            // Rows flagged isDelete are excluded whatever filters were set.
            sSearch += " and isDelete=0";
            sSQL += sSearch;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }


        /// <summary>
        /// 获得数据表实体通过实体
        /// </summary>
        /// <param name="entity">简历库实体</param>
        /// <returns>结果</returns>
        public SkyJobCompany GetEntityByEntity(SkyJobCompany entity)
        {
            return (SkyJobCompany)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">简历库实体</param>
        /// <returns>结果</returns>
        public int AddByEntity(SkyJobCompany entity)
        {
            return res.AddByEntity(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByEntity(SkyJobCompany entity)
        {
            return res.UpdateByEntity(entity);
        }

        #endregion
    }
}
