namespace Sky
{
    /// <summary>
    /// 页面参数名与提示文字
    /// </summary>
    public static class Const
    {
        public const string C_PRM_IID = "iID";
        public const string C_STR_CheckLRight = "您没有此操作的权限！";
        public const string C_STR_CUserIDClassID = "学号必须包含班级编号，且不能与班级编号相同！";
        public const string C_STR_CUserPWD = "密码不能少于3位！";
        public const string C_STR_CUserPWD_Null = "新增学生必须填写密码！";
    }
}
