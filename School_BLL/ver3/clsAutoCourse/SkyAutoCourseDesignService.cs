/*
 * Serves SkyAutoCourseDesign entities by forwarding fetch, add and update calls to the inherited
 * res object and returning its results unchanged. GetList queries the table named after the
 * entity's runtime type, applies no filter, and lets res page the result into pPage.
 */
using School_DAL;
using School_Entity;
//=============================
namespace School_BLL.ver3.clsAutoCourse
{
    public class SkyAutoCourseDesignService : SkyBasicV3, IService<SkyAutoCourseDesign>
    {
        public int GetList(SkyAutoCourseDesign objType, ref PaginationPage pPage)
        {
            int iResult = 0;
            // The table name is objType.GetType().Name, so objType must not be null. An instance
            // of a subclass would query a table with the subclass's name.
            sSQL = @"SELECT * FROM  " + objType.GetType().Name + " WHERE ";
            // sSearch is set anew on each call.
            sSearch = @"1=1";
            sSQL += sSearch;
            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }

        public SkyAutoCourseDesign GetEntityByEntity(SkyAutoCourseDesign entity)
        {
            return (SkyAutoCourseDesign)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyAutoCourseDesign entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyAutoCourseDesign entity)
        {
            return res.UpdateByEntity(entity);
        }
    }

}
