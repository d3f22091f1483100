/*
 * Carries one recruiting-company record as fifteen string fields with no behaviour of its own.
 * Three constructors give null, defaulted or caller-supplied starting values, and properties read
 * and overwrite the fields without checks; one field, sCSType, is reachable only through its
 * property.
 */
using System;

namespace School_Entity
{	
	/// <summary>
	/// 招聘公司数据对象类 		
	/// </summary>
	public class SkyJobCompany
	{
		#region 私有变量
		/// <summary>
		/// Dates and the deletion flag are held as text like everything else, so no type or range
		/// is enforced here.
		/// </summary>
		private string _iID;
		private string _sCName;
		private string _sCUser;
		private string _sCTel;
		private string _sCAddr;
		private string _sCURL;
		private string _sCEmail;
		private string _sCInfo;
		private string _sCompanyType;
		private string _dCreateDate;
		private string _sCreateBy;
		private string _dUpdateDate;
		private string _sUpdateBy;
		private string _iIsDel;
		/// <summary>
		/// Neither filling constructor assigns _sCSType, so it stays null until its property is
		/// set.
		/// </summary>
		private string _sCSType;
		#endregion
		
		#region 构造函数
		/// <summary>
		/// 空构造
		/// </summary>
		public SkyJobCompany()
		{
		}
		/// <summary>
		/// 初始化构造
		/// </summary>
		public SkyJobCompany( bool b)
		{
			// Called with any bool, this overload sets the first fourteen fields to blanks or
			// defaults instead of null.
			this._iID = "";
			this._sCName = "";
			this._sCUser = "";
			this._sCTel = "";
			this._sCAddr = "";
			this._sCURL = "";
			this._sCEmail = "";
			this._sCInfo = "";
			this._sCompanyType = "";
			// Creation time is local time as text in 24-hour form, e.g. 3 PM gives hour 15.
			this._dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			this._sCreateBy = "";
			this._dUpdateDate = "";
			this._sUpdateBy = "";
			this._iIsDel = "0";
		}
		/// <summary>
		/// 全属性构造
		/// </summary>
		public SkyJobCompany(
			string iID,
			string sCName,
			string sCUser,
			string sCTel,
			string sCAddr,
			string sCURL,
			string sCEmail,
			string sCInfo,
			string sCompanyType,
			string dCreateDate,
			string sCreateBy,
			string dUpdateDate,
			string sUpdateBy,
			string iIsDel
			)
		{
			// Copies the fourteen arguments in parameter order with no validation; a caller
			// swapping two strings, such as sCTel and sCAddr, gets no error.
			this._iID = iID; 
			this._sCName = sCName; 
			this._sCUser = sCUser; 
			this._sCTel = sCTel; 
			this._sCAddr = sCAddr; 
			this._sCURL = sCURL; 
			this._sCEmail = sCEmail; 
			this._sCInfo = sCInfo; 
			this._sCompanyType = sCompanyType; 
			this._dCreateDate = dCreateDate; 
			this._sCreateBy = sCreateBy; 
			this._dUpdateDate = dUpdateDate; 
			this._sUpdateBy = sUpdateBy; 
			this._iIsDel = iIsDel; 
		}
		#endregion
		#region 公共属性
		
		public string iID
		{ get{return _iID;} set{_iID = value;} }
		public string sCName
		{ get{return _sCName;} set{_sCName = value;} }
		public string sCUser
		{ get{return _sCUser;} set{_sCUser = value;} }
		public string sCTel
		{ get{return _sCTel;} set{_sCTel = value;} }
		public string sCAddr
		{ get{return _sCAddr;} set{_sCAddr = value;} }
		public string sCURL
		{ get{return _sCURL;} set{_sCURL = value;} }
		public string sCEmail
		{ get{return _sCEmail;} set{_sCEmail = value;} }
		public string sCInfo
		{ get{return _sCInfo;} set{_sCInfo = value;} }
		public string sCompanyType
		{ get{return _sCompanyType;} set{_sCompanyType = value;} }
		public string dCreateDate
		{ get{return _dCreateDate;} set{_dCreateDate = value;} }
		public string sCreateBy
		{ get{return _sCreateBy;} set{_sCreateBy = value;} }
		public string dUpdateDate
		{ get{return _dUpdateDate;} set{_dUpdateDate = value;} }
		public string sUpdateBy
		{ get{return _sUpdateBy;} set{_sUpdateBy = value;} }
		public string iIsDel
		{ get{return _iIsDel;} set{_iIsDel = value;} }
		/// <summary>
		/// The only way to give sCSType a value; objects from any constructor hold null here until
		/// this setter runs.
		/// </summary>
		public string sCSType
		{ get{return _sCSType;} set{_sCSType = value;} }
		#endregion
		
	}
	
}
