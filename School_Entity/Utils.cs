using System.Reflection;
using System.Runtime.CompilerServices;

// 有关程序集的一般信息由以下
// 控制。更改这些特性值可修改
// 与程序集关联的信息。

[assembly: AssemblyTitle("示例教务管理系统")]
[assembly: AssemblyDescription("官方网站:http://www.school-admin.example 联系电话:010-00000000")]
[assembly: AssemblyCompany("示例工作室")]
[assembly: AssemblyProduct("示例教务管理系统")]
[assembly: AssemblyCopyright("Copyright © 2009-2015 示例工作室 Inc. All Rights Reserved")]
[assembly: AssemblyVersion("6.8")]
[assembly: AssemblyFileVersion("6.9.6.0924")]

namespace School_Entity
{
    /// <summary>
    /// Constants are copied into calling assemblies at build time, so an edit here reaches callers
    /// only after they are rebuilt. Each constant must also be edited together with its matching
    /// attribute above, or the two will disagree.
    /// </summary>
    public  class Utils
    {
        public const string AssemblyTitle = "示例教务管理系统";
        public const string AssemblyDescription = "官方网站:http://www.school-admin.example 联系电话:010-00000000";
        public const string AssemblyConfiguration = "AssemblyConfiguration";

        public const string AssemblyCompany = "示例工作室";
        public const string AssemblyProduct = "示例教务管理系统";
        public const string AssemblyCopyright = "Copyright © 2009-2015 示例工作室 Inc. All Rights Reserved";
        public const string AssemblyTrademark = "";

        public const string AssemblyCulture = "";

        public const string AssemblyVersion = "6.8";
        public const string AssemblyFileVersion = "6.9.6.0924";


    }
}
