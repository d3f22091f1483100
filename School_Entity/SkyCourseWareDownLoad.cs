/*
 * Carries one course-attachment download record as nine string fields with no behaviour of its
 * own. Three constructors give null, defaulted or caller-supplied starting values, after which the
 * properties read and overwrite the fields directly.
 */
using System;

namespace School_Entity
{	
	/// <summary>
	/// 课程附件数据对象类 		
	/// </summary>
	public class SkyCourseWareDownLoad
	{
		#region 私有变量
		/// <summary>
		/// All fields are strings, dates and flag included, so any format or range is kept only by
		/// whoever assigns them.
		/// </summary>
		private string _iID;
		private string _sUserType;
		private string _sUserID;
		private string _sCWID;
		private string _dCreateDate;
		private string _sCreateBy;
		private string _dUpdateDate;
		private string _sUpdateBy;
		private string _iIsDel;
		#endregion
		
		#region 构造函数
		/// <summary>
		/// 空构造
		/// </summary>
		public SkyCourseWareDownLoad()
		{
		}
		/// <summary>
		/// 初始化构造
		/// </summary>
		public SkyCourseWareDownLoad( bool b)
		{
			// Called with any bool, this overload replaces the nulls of the empty constructor with
			// blanks, so fields can be compared or joined without null checks.
			this._iID = "";
			this._sUserType = "";
			this._sUserID = "";
			this._sCWID = "";
			// Stamps local time as text; HH is the 24-hour hour, so 3 PM is written as 15.
			this._dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			this._sCreateBy = "";
			this._dUpdateDate = "";
			this._sUpdateBy = "";
			this._iIsDel = "0";
		}
		/// <summary>
		/// 全属性构造
		/// </summary>
		public SkyCourseWareDownLoad(
			string iID,
			string sUserType,
			string sUserID,
			string sCWID,
			string dCreateDate,
			string sCreateBy,
			string dUpdateDate,
			string sUpdateBy,
			string iIsDel
			)
		{
			// Stores arguments as given, so nulls or differently formatted dates pass straight
			// through and no creation time is stamped.
			this._iID = iID; 
			this._sUserType = sUserType; 
			this._sUserID = sUserID; 
			this._sCWID = sCWID; 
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
		public string sUserType
		{ get{return _sUserType;} set{_sUserType = value;} }
		public string sUserID
		{ get{return _sUserID;} set{_sUserID = value;} }
		public string sCWID
		{ get{return _sCWID;} set{_sCWID = value;} }
		public string dCreateDate
		{ get{return _dCreateDate;} set{_dCreateDate = value;} }
		public string sCreateBy
		{ get{return _sCreateBy;} set{_sCreateBy = value;} }
		public string dUpdateDate
		{ get{return _dUpdateDate;} set{_dUpdateDate = value;} }
		public string sUpdateBy
		{ get{return _sUpdateBy;} set{_sUpdateBy = value;} }
		/// <summary>
		/// The deletion flag is "0" after the bool constructor and otherwise whatever text is
		/// assigned.
		/// </summary>
		public string iIsDel
		{ get{return _iIsDel;} set{_iIsDel = value;} }
		#endregion
		
	}
	
}
