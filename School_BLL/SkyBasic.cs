/*
 * An empty public class with only a parameterless constructor.
 */
namespace School_BLL
{
    public class SkyBasic
    {
        public SkyBasic()
        {
        }
    }
}
