/*
 * Carries one job-posting record as eighteen string fields with no behaviour of its own. Three
 * constructors give null, defaulted or caller-supplied starting values; properties then read and
 * overwrite the fields without checks. sSArea sits outside both filling constructors and is set
 * only through its property.
 */
using System;

namespace School_Entity
{	
	/// <summary>
	/// 招聘信息数据对象类 		
	/// </summary>
	public class SkyJobInfo
	{
		#region 私有变量
		/// <summary>
		/// Numeric-looking and date-looking fields such as _iCID, _sINumber and _sIOutDate are
		/// strings, so nothing here parses or bounds them.
		/// </summary>
		private string _iID;
		private string _sIName;
		private string _sIKey;
		private string _sIJobName;
		private string _sIJobClaim;
		private string _sINumber;
		private string _sIPay;
		private string _sIWelfare;
		private string _sIOutDate;
		private string _sIInDate;
		private string _sIInfo;
		private string _iCID;
		private string _dCreateDate;
		private string _sCreateBy;
		private string _dUpdateDate;
		private string _sUpdateBy;
		private string _iIsDel;
		/// <summary>
		/// Left out of both filling constructors, so it is null on every new object until its
		/// setter runs.
		/// </summary>
		private string _sSArea;
		#endregion
		
		#region 构造函数
		/// <summary>
		/// 空构造
		/// </summary>
		public SkyJobInfo()
		{
		}
		/// <summary>
		/// 初始化构造
		/// </summary>
		public SkyJobInfo( bool b)
		{
			// Called with any bool, this overload blanks seventeen fields; only the creation date
			// and deletion flag get non-empty values.
			this._iID = "";
			this._sIName = "";
			this._sIKey = "";
			this._sIJobName = "";
			this._sIJobClaim = "";
			this._sINumber = "";
			this._sIPay = "";
			this._sIWelfare = "";
			// Unlike the creation date, these two date fields start blank rather than stamped.
			this._sIOutDate = "";
			this._sIInDate = "";
			this._sIInfo = "";
			this._iCID = "";
			// Local time as text, 24-hour, e.g. 3 PM gives 15 in the hour position.
			this._dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			this._sCreateBy = "";
			this._dUpdateDate = "";
			this._sUpdateBy = "";
			this._iIsDel = "0";
		}
		/// <summary>
		/// 全属性构造
		/// </summary>
		public SkyJobInfo(
			string iID,
			string sIName,
			string sIKey,
			string sIJobName,
			string sIJobClaim,
			string sINumber,
			string sIPay,
			string sIWelfare,
			string sIOutDate,
			string sIInDate,
			string sIInfo,
			string iCID,
			string dCreateDate,
			string sCreateBy,
			string dUpdateDate,
			string sUpdateBy,
			string iIsDel
			)
		{
			// Copies seventeen arguments in parameter order without checks; sSArea has no
			// parameter and stays null.
			this._iID = iID; 
			this._sIName = sIName; 
			this._sIKey = sIKey; 
			this._sIJobName = sIJobName; 
			this._sIJobClaim = sIJobClaim; 
			this._sINumber = sINumber; 
			this._sIPay = sIPay; 
			this._sIWelfare = sIWelfare; 
			this._sIOutDate = sIOutDate; 
			this._sIInDate = sIInDate; 
			this._sIInfo = sIInfo; 
			this._iCID = iCID; 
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
		public string sIName
		{ get{return _sIName;} set{_sIName = value;} }
		public string sIKey
		{ get{return _sIKey;} set{_sIKey = value;} }
		public string sIJobName
		{ get{return _sIJobName;} set{_sIJobName = value;} }
		public string sIJobClaim
		{ get{return _sIJobClaim;} set{_sIJobClaim = value;} }
		public string sINumber
		{ get{return _sINumber;} set{_sINumber = value;} }
		public string sIPay
		{ get{return _sIPay;} set{_sIPay = value;} }
		public string sIWelfare
		{ get{return _sIWelfare;} set{_sIWelfare = value;} }
		/// <summary>
		/// Stored and returned as given; no ordering against sIInDate is enforced.
		/// </summary>
		public string sIOutDate
		{ get{return _sIOutDate;} set{_sIOutDate = value;} }
		public string sIInDate
		{ get{return _sIInDate;} set{_sIInDate = value;} }
		public string sIInfo
		{ get{return _sIInfo;} set{_sIInfo = value;} }
		public string iCID
		{ get{return _iCID;} set{_iCID = value;} }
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
		/// Getter returns null unless this setter was called after construction.
		/// </summary>
		public string sSArea
		{ get{return _sSArea;} set{_sSArea = value;} }
		#endregion
		
	}
	
}
