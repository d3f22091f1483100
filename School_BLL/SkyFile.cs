/*
 * Reads and writes whole text files, either at a physical disk path or at a virtual path under the
 * running web application. The virtual-path overloads turn their path into a physical one with
 * HttpContext.Current.Server.MapPath and then end in the matching physical-path method. The
 * shorter overloads fill in defaults before forwarding: UTF-8 encoding, and overwrite mode for
 * writes. Writes report success or failure as a bool, and reads return an empty string when the
 * file does not exist.
 */
using System.IO;
using System.Text;
using System.Web;

namespace School_BLL
{
    /// <summary>
    /// 文件类
    /// </summary>
    public class SkyFile
    {
        #region 物理路径的文件操作
        /// <summary>
        /// 在指定路径写入指定内容的文件（物理路径）
        /// </summary>
        /// <param name="sPath">物理路径</param>
        /// <param name="sInfo">写入内容</param>
        /// <param name="bCoverage">True==覆盖，False==衔接</param>
        /// <param name="sType">Encoding.ASCII(ANSI)|Encoding.Unicode|Encoding.Utf8</param>
        /// <returns>True==成功，False==失败</returns>
        public static bool FileWritePhysics(string sPath, string sInfo, bool bCoverage, Encoding sType)
        {
            // Any exception raised while opening or writing is swallowed and turned into false, so
            // the caller gets no detail about why it failed. Typical causes are a missing
            // directory or a denied path.
            try
            {
                // StreamWriter's second argument means "append", so bCoverage is inverted here.
                // With true, append is false and the file is truncated or created. With false, the
                // text is added to the end of the existing file.
                StreamWriter sw = new StreamWriter(sPath, !bCoverage, sType);
                sw.Write(sInfo);
                // Close flushes the buffered text to disk; until it runs, the content may not be
                // written.
                sw.Close();
                sw.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 在指定路径写入指定内容的文件（物理路径）
        /// </summary>
        /// <param name="sPath">物理路径</param>
        /// <param name="sInfo">写入内容</param>
        /// <param name="bCoverage">True==覆盖，False==衔接</param>
        /// <returns>True==成功，False==失败</returns>
        public static bool FileWritePhysics(string sPath, string sInfo, bool bCoverage)
        {
            // Encoding.UTF8 makes StreamWriter write a byte order mark when it starts a new or
            // truncated file.
            return FileWritePhysics(sPath, sInfo, bCoverage, Encoding.UTF8);
        }

        /// <summary>
        /// 在指定路径写入指定内容的文件（物理路径）
        /// </summary>
        /// <param name="sPath">物理路径</param>
        /// <param name="sInfo">写入内容</param>
        /// <returns>True==成功，False==失败</returns>
        public static bool FileWritePhysics(string sPath, string sInfo)
        {
            // The default is true, which overwrites any existing content instead of appending.
            return FileWritePhysics(sPath, sInfo, true);

        }

        /// <summary>
        /// 在指定路径写入指定内容的文件（虚拟路径）
        /// </summary>
        /// <param name="sPath">虚拟路径</param>
        /// <param name="sInfo">写入内容</param>
        /// <param name="bCoverage">True==覆盖，False==衔接</param>
        /// <param name="sType">Encoding.ASCII(ANSI)|Encoding.Unicode|Encoding.Utf8</param>
        /// <returns>True==成功，False==失败</returns>
        public static bool FileWriteVirtual(string sPath, string sInfo, bool bCoverage, Encoding sType)
        {
            // MapPath needs a current HTTP request. Outside a request HttpContext.Current is null,
            // and the resulting exception is thrown here, before the try block in FileWritePhysics
            // is reached.
            string appath = HttpContext.Current.Server.MapPath(sPath);
            return FileWritePhysics(appath, sInfo, bCoverage, sType);
        }

        /// <summary>
        /// 在指定路径写入指定内容的文件（虚拟路径）
        /// </summary>
        /// <param name="sPath">虚拟路径</param>
        /// <param name="sInfo">写入内容</param>
        /// <param name="bCoverage">True==覆盖，False==衔接</param>
        /// <returns>True==成功，False==失败</returns>
        public static bool FileWriteVirtual(string sPath, string sInfo, bool bCoverage)
        {
            string appath = HttpContext.Current.Server.MapPath(sPath);
            return FileWritePhysics(appath, sInfo, bCoverage);
        }

        /// <summary>
        /// 在指定路径写入指定内容的文件（虚拟路径）
        /// </summary>
        /// <param name="sPath">虚拟路径</param>
        /// <param name="sInfo">写入内容</param>
        /// <returns>True==成功，False==失败</returns>
        public static bool FileWriteVirtual(string sPath, string sInfo)
        {
            // Defaults to overwrite mode; UTF-8 is then filled in by the three-argument physical
            // overload.
            return FileWriteVirtual(sPath, sInfo, true);
        }

        /// <summary>
        /// 指定路径的文件内容（物理路径）
        /// </summary>
        /// <param name="sPath">物理路径</param>
        /// <param name="sType">Encoding.ASCII(ANSI)|Encoding.Unicode|Encoding.Utf8</param>
        /// <returns>文件内容</returns>
        public static string FileReadPhysics(string sPath, Encoding sType)
        {
            string sTemp = "";
            // A missing file gives "", the same result as an existing empty file, so callers
            // cannot tell the two apart.
            if (File.Exists(sPath))
            {
                // This StreamReader constructor still honours a byte order mark in the file, which
                // takes precedence over sType.
                StreamReader sr = new StreamReader(sPath, sType);
                sTemp = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
            }
            else
            {
                sTemp = "";
            }

            return sTemp;
        }

        /// <summary>
        /// 指定路径的文件内容（物理路径）
        /// </summary>
        /// <param name="sPath">物理路径</param>
        /// <returns>文件内容</returns>
        public static string FileReadPhysics(string sPath)
        {
            return FileReadPhysics(sPath, Encoding.UTF8);
        }

        /// <summary>
        /// 指定路径的文件内容（虚拟路径）
        /// </summary>
        /// <param name="sPath">虚拟路径</param>
        /// <param name="sType">Encoding.ASCII(ANSI)|Encoding.Unicode|Encoding.Utf8</param>
        /// <returns>文件内容</returns>
        public static string FileReadVirtual(string sPath, Encoding sType)
        {
            // Like the virtual write methods, this needs a live HttpContext to map the path.
            string appath = HttpContext.Current.Server.MapPath(sPath);
            return FileReadPhysics(appath, sType);
        }

        /// <summary>
        /// 指定路径的文件内容（虚拟路径）
        /// </summary>
        /// <param name="sPath">虚拟路径</param>
        /// <returns>文件内容</returns>
        public static string FileReadVirtual(string sPath)
        {
            return FileReadVirtual(sPath, Encoding.UTF8);
        }
        #endregion

    }
}
