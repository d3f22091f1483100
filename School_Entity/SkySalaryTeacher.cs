/// <summary>
/// 教师工资条 实体层
/// </summary>

namespace School_Entity
{
    /// <summary>
    /// Holds one teacher's payslip row as strings, with year and month in separate properties. Each
    /// public property has a Chinese name while its backing field has an English one, so mapping by
    /// property name uses the Chinese names.
    /// </summary>
    public class SkySalaryTeacher
    {
        private string _sID;
        /// <summary>
        /// iID reads and writes _sID. Binding by property name must use iID.
        /// </summary>
        public string iID
        {
            set { _sID = value; }
            get { return _sID; }
        }



        /// <summary>
        /// s用户编号 and s姓名 are stored as given. The class does not check that the name matches the
        /// user number.
        /// </summary>
        private string _sSkyUserID;
        /// <summary>
        /// 用户编号
        /// </summary>
        public string s用户编号
        {
            set { _sSkyUserID = value; }
            get { return _sSkyUserID; }
        }

        private string _sSkyUserName;
        /// <summary>
        /// 姓名
        /// </summary>
        public string s姓名
        {
            set { _sSkyUserName = value; }
            get { return _sSkyUserName; }
        }

        /// <summary>
        /// Amounts are strings, so they keep whatever formatting the source supplied and must be
        /// parsed before arithmetic.
        /// </summary>
        private string _sBaseSalary;
        /// <summary>
        /// 基本工资
        /// </summary>
        public string s基本工资
        {
            set { _sBaseSalary = value; }
            get { return _sBaseSalary; }
        }

        private string _sSubsidiesBonus;
        /// <summary>
        /// 补助(或满勤奖)
        /// </summary>
        public string s补助或满勤奖
        {
            set { _sSubsidiesBonus = value; }
            get { return _sSubsidiesBonus; }
        }

        private string _sOldAgeInsurance;
        /// <summary>
        /// 养老保险
        /// </summary>
        public string s养老保险
        {
            set { _sOldAgeInsurance = value; }
            get { return _sOldAgeInsurance; }
        }


        private string _sUnemploymentInsurance;
        /// <summary>
        /// 失业保险
        /// </summary>
        public string s失业保险
        {
            set { _sUnemploymentInsurance = value; }
            get { return _sUnemploymentInsurance; }
        }


        /// <summary>
        /// s个人承担社保合计 is backed by _sPersonalMedicalInsurance, and s医保个人 by _sMedicalIndividual.
        /// These are two separate fields, so assigning one does not alter the other.
        /// </summary>
        private string _sPersonalMedicalInsurance;
        /// <summary>
        /// 个人承担社保合计
        /// </summary>
        public string s个人承担社保合计
        {
            set { _sPersonalMedicalInsurance = value; }
            get { return _sPersonalMedicalInsurance; }
        }

        /// <summary>
        /// s实发金额 is a stored value and is not derived from any other column here. The caller keeps
        /// it consistent with the pay and deduction fields.
        /// </summary>
        private string _sAmountPaid;
        /// <summary>
        /// 实发金额
        /// </summary>
        public string s实发金额
        {
            set { _sAmountPaid = value; }
            get { return _sAmountPaid; }
        }
        private string _sRemark;
        /// <summary>
        /// 备注
        /// </summary>
        public string s备注
        {
            set { _sRemark = value; }
            get { return _sRemark; }
        }

        /// <summary>
        /// s年 and s月 are independent strings. No range check keeps the month within 1 to 12.
        /// </summary>
        private string _sYear;
        /// <summary>
        /// 年
        /// </summary>
        public string s年
        {
            set { _sYear = value; }
            get { return _sYear; }
        }

        private string _sMonth;
        /// <summary>
        /// 月
        /// </summary>
        public string s月
        {
            set { _sMonth = value; }
            get { return _sMonth; }
        }
        private string _sLeaveSalary;
        /// <summary>
        /// 请假迟到扣款
        /// </summary>
        public string s请假迟到扣款
        {
            set { _sLeaveSalary = value; }
            get { return _sLeaveSalary; }
        }
        /// <summary>
        /// s应发合计 is likewise stored rather than summed from base pay and subsidies, so it reflects
        /// only what was assigned.
        /// </summary>
        private string _sShouldBeAccounted;
        /// <summary>
        /// 应发合计
        /// </summary>
        public string s应发合计
        {
            set { _sShouldBeAccounted = value; }
            get { return _sShouldBeAccounted; }
        }

        private string _sMedicalIndividual;
        /// <summary>
        /// 个人承担的医保
        /// </summary>
        public string s医保个人
        {
            set { _sMedicalIndividual = value; }
            get { return _sMedicalIndividual; }
        }





    }
}
