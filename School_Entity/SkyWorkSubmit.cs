/*
 * Carries one assignment-submission record as sixteen string fields with no behaviour of its own.
 * Three constructors give null, defaulted or caller-supplied starting values for all sixteen
 * fields, and properties read and overwrite them without checks.
 */
using System;

namespace School_Entity
{	
	/// <summary>
	/// 课程作业提交数据对象类 		
	/// </summary>
	public class SkyWorkSubmit
	{
		#region 私有变量
		/// <summary>
		/// Fields that look numeric, such as _iWID and _sWScore, are strings, so nothing here
		/// parses or bounds them.
		/// </summary>
		private string _iID;
		private string _iWID;
		private string _sUserID;
		private string _sWType;
		private string _sWTName;
		private string _sWTNote;
		private string _sWTAddr;
		private string _sWState;
		private string _sWScore;
		private string _sWFeedback;
		private string _sTeacherID;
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
		public SkyWorkSubmit()
		{
		}
		/// <summary>
		/// 初始化构造
		/// </summary>
		public SkyWorkSubmit( bool b)
		{
			// Called with any bool, this overload blanks every field except the creation date and
			// deletion flag, so a new object has no nulls.
			this._iID = "";
			this._iWID = "";
			this._sUserID = "";
			this._sWType = "";
			this._sWTName = "";
			this._sWTNote = "";
			this._sWTAddr = "";
			// State and score start blank rather than at any default value.
			this._sWState = "";
			this._sWScore = "";
			this._sWFeedback = "";
			this._sTeacherID = "";
			// Local time as text in 24-hour form, e.g. 3 PM gives 15 in the hour position.
			this._dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			this._sCreateBy = "";
			this._dUpdateDate = "";
			this._sUpdateBy = "";
			this._iIsDel = "0";
		}
		/// <summary>
		/// 全属性构造
		/// </summary>
		public SkyWorkSubmit(
			string iID,
			string iWID,
			string sUserID,
			string sWType,
			string sWTName,
			string sWTNote,
			string sWTAddr,
			string sWState,
			string sWScore,
			string sWFeedback,
			string sTeacherID,
			string dCreateDate,
			string sCreateBy,
			string dUpdateDate,
			string sUpdateBy,
			string iIsDel
			)
		{
			// Copies the sixteen arguments in parameter order without validation; swapping two
			// strings, such as sWState and sWScore, raises no error.
			this._iID = iID; 
			this._iWID = iWID; 
			this._sUserID = sUserID; 
			this._sWType = sWType; 
			this._sWTName = sWTName; 
			this._sWTNote = sWTNote; 
			this._sWTAddr = sWTAddr; 
			this._sWState = sWState; 
			this._sWScore = sWScore; 
			this._sWFeedback = sWFeedback; 
			this._sTeacherID = sTeacherID; 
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
		public string iWID
		{ get{return _iWID;} set{_iWID = value;} }
		public string sUserID
		{ get{return _sUserID;} set{_sUserID = value;} }
		public string sWType
		{ get{return _sWType;} set{_sWType = value;} }
		public string sWTName
		{ get{return _sWTName;} set{_sWTName = value;} }
		public string sWTNote
		{ get{return _sWTNote;} set{_sWTNote = value;} }
		public string sWTAddr
		{ get{return _sWTAddr;} set{_sWTAddr = value;} }
		public string sWState
		{ get{return _sWState;} set{_sWState = value;} }
		/// <summary>
		/// Any text is accepted, so a value like "abc" is stored as readily as "85".
		/// </summary>
		public string sWScore
		{ get{return _sWScore;} set{_sWScore = value;} }
		public string sWFeedback
		{ get{return _sWFeedback;} set{_sWFeedback = value;} }
		public string sTeacherID
		{ get{return _sTeacherID;} set{_sTeacherID = value;} }
		public string dCreateDate
		{ get{return _dCreateDate;} set{_dCreateDate = value;} }
		public string sCreateBy
		{ get{return _sCreateBy;} set{_sCreateBy = value;} }
		public string dUpdateDate
		{ get{return _dUpdateDate;} set{_dUpdateDate = value;} }
		public string sUpdateBy
		{ get{return _sUpdateBy;} set{_sUpdateBy = value;} }
		/// <summary>
		/// Holds "0" after the bool constructor; any other text can be assigned.
		/// </summary>
		public string iIsDel
		{ get{return _iIsDel;} set{_iIsDel = value;} }
		#endregion
		
	}
	
}
