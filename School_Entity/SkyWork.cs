/*
 * Carries one course-assignment record as sixteen string fields with no behaviour of its own.
 * Three constructors give null, defaulted or caller-supplied starting values for all sixteen
 * fields, and properties read and overwrite them without checks.
 */
using System;

namespace School_Entity
{	
	/// <summary>
	/// 课程作业数据对象类 		
	/// </summary>
	public class SkyWork
	{
		#region 私有变量
		/// <summary>
		/// Every field is a string, IDs and dates included, so nothing here parses, bounds or
		/// cross-checks them.
		/// </summary>
		private string _iID;
		private string _sSkyDepartCourseID;
		private string _sSkyCID;
		private string _sWType;
		private string _sWName;
		private string _sWInfo;
		private string _sWNote;
		private string _sTeacherID;
		private string _sWAddr;
		private string _sStartDate;
		private string _sEndDate;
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
		public SkyWork()
		{
		}
		/// <summary>
		/// 初始化构造
		/// </summary>
		public SkyWork( bool b)
		{
			// Called with any bool, this overload blanks the fields so a new object has no nulls;
			// only the creation date and deletion flag get values.
			this._iID = "";
			this._sSkyDepartCourseID = "";
			this._sSkyCID = "";
			this._sWType = "";
			this._sWName = "";
			this._sWInfo = "";
			this._sWNote = "";
			this._sTeacherID = "";
			this._sWAddr = "";
			// The start and end dates begin blank, not stamped, and nothing ties their order.
			this._sStartDate = "";
			this._sEndDate = "";
			// Local time as text in 24-hour form, e.g. 3 PM gives 15 in the hour position.
			this._dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			this._sCreateBy = "";
			this._dUpdateDate = "";
			this._sUpdateBy = "";
			// The deletion flag starts as the text "0".
			this._iIsDel = "0";
		}
		/// <summary>
		/// 全属性构造
		/// </summary>
		public SkyWork(
			string iID,
			string sSkyDepartCourseID,
			string sSkyCID,
			string sWType,
			string sWName,
			string sWInfo,
			string sWNote,
			string sTeacherID,
			string sWAddr,
			string sStartDate,
			string sEndDate,
			string dCreateDate,
			string sCreateBy,
			string dUpdateDate,
			string sUpdateBy,
			string iIsDel
			)
		{
			// Copies the sixteen arguments in parameter order with no validation, so nulls and any
			// date format pass through unchanged.
			this._iID = iID; 
			this._sSkyDepartCourseID = sSkyDepartCourseID; 
			this._sSkyCID = sSkyCID; 
			this._sWType = sWType; 
			this._sWName = sWName; 
			this._sWInfo = sWInfo; 
			this._sWNote = sWNote; 
			this._sTeacherID = sTeacherID; 
			this._sWAddr = sWAddr; 
			this._sStartDate = sStartDate; 
			this._sEndDate = sEndDate; 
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
		public string sSkyDepartCourseID
		{ get{return _sSkyDepartCourseID;} set{_sSkyDepartCourseID = value;} }
		public string sSkyCID
		{ get{return _sSkyCID;} set{_sSkyCID = value;} }
		public string sWType
		{ get{return _sWType;} set{_sWType = value;} }
		public string sWName
		{ get{return _sWName;} set{_sWName = value;} }
		public string sWInfo
		{ get{return _sWInfo;} set{_sWInfo = value;} }
		public string sWNote
		{ get{return _sWNote;} set{_sWNote = value;} }
		public string sTeacherID
		{ get{return _sTeacherID;} set{_sTeacherID = value;} }
		public string sWAddr
		{ get{return _sWAddr;} set{_sWAddr = value;} }
		/// <summary>
		/// Stored as given; an end date earlier than this one is not rejected.
		/// </summary>
		public string sStartDate
		{ get{return _sStartDate;} set{_sStartDate = value;} }
		public string sEndDate
		{ get{return _sEndDate;} set{_sEndDate = value;} }
		public string dCreateDate
		{ get{return _dCreateDate;} set{_dCreateDate = value;} }
		public string sCreateBy
		{ get{return _sCreateBy;} set{_sCreateBy = value;} }
		public string dUpdateDate
		{ get{return _dUpdateDate;} set{_dUpdateDate = value;} }
		public string sUpdateBy
		{ get{return _sUpdateBy;} set{_sUpdateBy = value;} }
		/// <summary>
		/// Holds "0" after the bool constructor; any other text can be assigned here.
		/// </summary>
		public string iIsDel
		{ get{return _iIsDel;} set{_iIsDel = value;} }
		#endregion
		
	}
	
}
