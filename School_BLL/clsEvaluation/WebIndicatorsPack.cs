/*
 * Reads, lists and saves indicator-pack records for routine teaching evaluation in the table named
 * by sTableName, through the SkyTools base. Each read writes its SQL into the public sSQL field
 * and runs it with SkyDataCreateDT. The single-row read copies the first row onto a new
 * S_SkyIndicatorsPack by reflection, and it returns that empty entity when nothing matches. The
 * save method inserts when iID is empty, after a lookup by sPackID that can stop the insert.
 * Otherwise it updates the row keyed by iID. It logs only successful writes.
 */
#region

using System.Data;
using System.Runtime.CompilerServices;
using School_Entity;

#endregion

namespace School_BLL.clsEvaluation
{
    /// <summary>
    /// 常规教学评估 指标包
    /// </summary>
    public class WebIndicatorsPack : SkyTools
    {
        public string sTableName;
        public string sSQL;

        #region 指标包 常规教学评估 信息 与 Web 管理部分

        /// <summary>
        /// 取表中 1条 记录
        /// </summary>
        /// <param name="sID">表ID</param>
        /// <returns>1条记录</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public S_SkyIndicatorsPack BasicGetEvaluationIndicatorsPackByID(string sID)
        {
            // The number from SqlID is used, so a null or non-numeric sID queries iID=0.
            sSQL = "select top 1 * from " + sTableName + " where iID=" + SqlID(sID);
            DataTable tab = SkyDataCreateDT(sSQL);
            S_SkyIndicatorsPack TeacherEvaluationINfo;
            TeacherEvaluationINfo = new S_SkyIndicatorsPack();
            if (tab.Rows.Count > 0)
            {
                TeacherEvaluationINfo = (S_SkyIndicatorsPack) SkyReflectionUpdate(tab.Rows[0], TeacherEvaluationINfo);
            }

            return TeacherEvaluationINfo;
        }

        /// <summary>
        /// 所有记录
        /// </summary>
        /// <returns>所有记录 DataTable</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable BasicGetEvaluationIndicatorsPackALL()
        {
            // Newest rows come first, by descending iID.
            sSQL = " Select * from " + sTableName + " order by iID desc ";
            DataTable dt;
            dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// 更新 1 条 记录
        /// </summary>
        /// <param name="sGet">指标包实体</param>
        /// <param name="sUserID">操作人ID</param>
        /// <returns>更新操作结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BasicUpdateEvaluationIndicatorsPackByID(S_SkyIndicatorsPack sGet,string sUserID)
        {
            string sErr = string.Empty;
            bool bOK = false;
            string sSQLExec;
            if (sGet.iID == "" || sGet.iID == null)
            {
                S_SkyIndicatorsPack sStudent;
                sStudent = new S_SkyIndicatorsPack();
                // The pack ID is parsed by SqlID inside the lookup and compared with the iID
                // column. If the returned entity has a non-null iID, the method returns the
                // already-exists message at once and writes nothing.
                sStudent = BasicGetEvaluationIndicatorsPackByID(sGet.sPackID);
                if (sStudent.iID != null)
                {
                    return "指定的教学记录档案:" + sGet.sPackID + "已经存在！";
                }
                sSQLExec = "insert into " + sTableName + "  values(";

                bOK = SkyDataUpDate(sSQLExec, sGet, true);
                if (bOK)
                {
                    sErr = "档案 新加成功";
                    SkyWriteLog(SkyWriteLog_FuncID.常规教学评估指标设置, SkyWriteLog_OprType.新加, "Web上新加", "", sUserID);
                }
                else
                {
                    sErr = "档案 新加失败";
                }
            }
            else
            {
                // Rows are addressed by the parsed iID. SkyDataUpDate receives false here and true
                // on the insert branch.
                sSQLExec = "update " + sTableName + " set  where iID=" + SqlID(sGet.iID);
                bOK = SkyDataUpDate(sSQLExec, sGet, false);
                if (bOK)
                {
                    sErr = "教学评估 修改更新成功";
                    SkyWriteLog(SkyWriteLog_FuncID.常规教学评估指标设置, SkyWriteLog_OprType.修改,"Web上修改", "", sGet.iID, "",sUserID);
                }
                else
                {
                    sErr = "档案 新加失败";
                }
            }

            return sErr;
        }

        #endregion

        /// <summary>
        /// Returns 0 when the text is null or is not a whole number within long's range, because
        /// TryParse fails without throwing.
        /// </summary>
        private static long SqlID(string sValue)
        {
            long iValue;
            long.TryParse(sValue, out iValue);
            return iValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~WebIndicatorsPack()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebIndicatorsPack()
        {
            sTableName = "IndicatorsPackTable";
            sSQL = string.Empty;
        }
    }
}
