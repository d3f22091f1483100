/*
 * Carries one assignment-view record as eight string fields with no behaviour of its own. Three
 * constructors give null, defaulted or caller-supplied starting values, and properties read and
 * overwrite the fields without checks.
 */
using System;

namespace School_Entity
{	
	/// <summary>
	/// 课程作业关联查看数据对象类 		
	/// </summary>
	public class SkyWorkView
	{
		#region 私有变量
		private string _iID;
		private string _iWID;
		private string _sUserID;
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
		public SkyWorkView()
		{
		}
		/// <summary>
		/// 初始化构造
		/// </summary>
		public SkyWorkView( bool b)
		{
			// Called with any bool, this overload blanks the fields, stamps the creation time and
			// sets the deletion flag to "0", so nothing starts null.
			this._iID = "";
			this._iWID = "";
			this._sUserID = "";
			// 24-hour local time as text, e.g. 3 PM gives 15 in the hour position.
			this._dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			this._sCreateBy = "";
			this._dUpdateDate = "";
			this._sUpdateBy = "";
			this._iIsDel = "0";
		}
		/// <summary>
		/// 全属性构造
		/// </summary>
		public SkyWorkView(
			string iID,
			string iWID,
			string sUserID,
			string dCreateDate,
			string sCreateBy,
			string dUpdateDate,
			string sUpdateBy,
			string iIsDel
			)
		{
			// Copies the eight arguments in parameter order with no validation.
			this._iID = iID; 
			this._iWID = iWID; 
			this._sUserID = sUserID; 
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
		/// <summary>
		/// _iWID is text; nothing here confirms it matches any other record.
		/// </summary>
		public string iWID
		{ get{return _iWID;} set{_iWID = value;} }
		public string sUserID
		{ get{return _sUserID;} set{_sUserID = value;} }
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
		#endregion
		
	}
	
}
