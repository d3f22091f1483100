/*
 * Base for the ver3 services: the constructor creates the DbTools instance they work through and
 * blanks both SQL strings.
 */
using System.Data.Common;
using School_Entity;
using School_Tools;

namespace School_BLL.ver3
{
    public class SkyBasicV3
    {
        public DbTools res;

        public string sSQL;
        public string sSearch;

        public SkyBasicV3()
        {
            res = new DbTools();
            sSQL = "";
            sSearch = "";
        }
    }
}
