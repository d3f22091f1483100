namespace School_Entity
{
    /// <summary>
    /// 操作日志的功能模块，日志以 ToString() 写入名称
    /// </summary>
    public enum SkyWriteLog_FuncID : int
    {
        System = 0,
        User = 1,
        Sky_Menu = 2,
        School_Class = 3,
        s_Dictionary = 4,
        学生管理 = 5,
        学生信息管理 = 6,
        _现场工作人员 = 7,
        系统skulCCMS = 8,
        证明类型 = 9,
        證照紀錄維護 = 10,
    }

    /// <summary>
    /// 操作日志的操作类型，日志以 ToString() 写入名称
    /// </summary>
    public enum SkyWriteLog_OprType : int
    {
        Unknow = 0,
        Add = 1,
        Create = 2,
        Update = 3,
        Modify = 4,
        Edit = 5,
        新增 = 6,
        新加 = 7,
        增加 = 8,
        修改 = 9,
        _新增 = 10,
        _修改 = 11,
    }

    /// <summary>
    /// 配置开关
    /// </summary>
    public enum SkyDataSConfig : int
    {
        True = 1,
    }

    /// <summary>
    /// 学生状态
    /// </summary>
    public enum SkyStudentSState : int
    {
        inSchool = 1,
    }

    /// <summary>
    /// 性别
    /// </summary>
    public enum SkyDataSex : int
    {
        BoyGril = 0,
    }

    /// <summary>
    /// 学籍异动类型
    /// </summary>
    public enum SkyExpulsionType : int
    {
        修改 = 1,
    }

    /// <summary>
    /// 字典类型
    /// </summary>
    public enum Skydictionarytype : int
    {
        失效字段 = 1,
        失效字段英文 = 2,
    }

    /// <summary>
    /// 显示范围
    /// </summary>
    public enum SkyschoolInfoShow : int
    {
        仅显示全校 = 1,
    }

    /// <summary>
    /// 证明类型
    /// </summary>
    public enum SkyCertificateTypeID : int
    {
        学生动态 = 1,
    }
}
