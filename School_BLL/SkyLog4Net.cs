/*
 * Static logging entry point that takes a level and a message string.
 */
using System.Web;

namespace School_BLL
{
    public class SkyLog4Net
    {
        public static void LogWrite(string level, string msg)
        {
        }
    }
}
