/*
 * Holds shared string constants; currently one table name nested under Tables.
 */
namespace School_Tools
{
    /// <summary>
    /// 公用名称
    /// </summary>
    public class pub
    {
        public class Tables
        {
            //班级与教学班对照表
            public const string SProIndexTable = "S_SkyProIndex";
        }
    }
}
