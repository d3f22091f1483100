/*
 * Groups thirteen public string fields with no properties, constructor logic or validation. Each
 * starts as null, and callers read and assign them directly, with nothing checking their contents.
 */
namespace School_Entity
{
    public class UserLicInfo
    {
        public string WebIP;
        public string WebMac;
        public string WebUrl;
        public string WebPort;
        public string WebRegdate;
        public string WebEnddate;
        public string WebRegtype;
        public string WebOnline;
        public string WebName;
        public string WebUserName;
        public string WebTel;
        public string WebAssemblyVersion;
        public string WebModelLic;

        public UserLicInfo()
        {
        }
    }
}
