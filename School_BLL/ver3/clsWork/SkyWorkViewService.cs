using School_Entity;

namespace School_BLL.ver3.clsWork
{
    //作业服务
    public class SkyWorkViewService : SkyBasicV3, IService<SkyWorkView>
    {
        /// <summary>
        /// 获取分页列表
        /// </summary>
        public int GetList(SkyWorkView objType, ref PaginationPage pPage)
        {
            int iAll = 0;
            // The table name is the runtime type name, so a subclass of SkyWorkView is read from a
            // different table.
            sSQL = "Select * from "+objType.GetType().Name + " where 1=1";
            // The search text is set after "where 1=1" so each added condition can start with AND.
            sSearch = " ";

            sSQL += sSearch;
            // The query fills pPage and returns the total row count.
            iAll = res.PaginationPage(sSQL,ref pPage);
            return iAll;
        }

    

        //获取实体根据实体
        public SkyWorkView GetEntityByEntity(SkyWorkView entity)
        {
           return (SkyWorkView)res.GetEntityByEntity(entity);
        }                


        //根据实体添加数据
        public int AddByEntity(SkyWorkView entity)
        {
            return res.AddByEntity(entity);
        }

        //根据实体跟新数据项
        public int UpdateByEntity(SkyWorkView entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
