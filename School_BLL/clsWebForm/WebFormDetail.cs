/*
 * Loads and saves rows of the S_SkyWebFormDetail table and turns one field definition into an HTML
 * input fragment. Reads and writes build SQL as text, with iID quoted after its single quotes are
 * doubled, and pass it to inherited SkyTools helpers. BasicGetHTMLInfo does not touch the
 * database. It picks a markup template by a type keyword, splits a delimited option list for the
 * choice types, and encodes values with HtmlText.
 */
using School_Entity;
using System;
using System.Data;
using System.Web;

namespace School_BLL.clsWebForm
{
    /// <summary>
    /// 功能項目細項
    /// 對應table : S_SkyWebFormDetail
    /// </summary>
    public class WebFormDetail : SkyTools
    {
        public string sTableName;
        public string sSQL;

        #region "Basic Class"
        /// <summary>
        /// Only the first matching row is mapped; when none matches the result is
        /// default(S_SkyWebFormDetail).
        /// </summary>
        public S_SkyWebFormDetail BasicGetWebFormDetailByID(string sID)
        {
            sSQL = "select * from " + sTableName + " where iID = '" + EscapeSqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyWebFormDetail objWebFormDetail = default(S_SkyWebFormDetail);
            if (dt.Rows.Count > 0)
            {
                objWebFormDetail = (S_SkyWebFormDetail)(SkyReflectionUpdate(dt.Rows[0], objWebFormDetail));
            }

            return objWebFormDetail;
        }
        public System.Data.DataTable BasicGetWebFormDetailAll()
        {
            // No filter or ordering is added, so every row comes back in whatever order the
            // database returns it.
            sSQL = "select * from " + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        /// <summary>
        /// A null or empty iID means insert and anything else means an update of that iID; the
        /// local sSQL hides the field.
        /// </summary>
        public string BasicUpdateWebFormDetailByID(S_SkyWebFormDetail sGet, string sUserID)
        {
            string sResult = string.Empty;
            Boolean bEO = false;
            string sSQL;
            if (sGet.iID == "" || sGet.iID == null)
            {
                // Placeholders {0} and {2} are left unquoted while {1}, {3} and {4} are quoted,
                // following the column list order; SkyDataUpDate receives this template together
                // with the entity.
                sSQL = "Insert into " + sTableName + " (iWorkID,sKpiName,iKpiType,sInputExample,sDefaultValue) values({0},'{1}',{2},'{3}','{4}')";
                bEO = SkyDataUpDate(sSQL,sGet , true);

                if (bEO)
               {
                    sResult = "新增報表功能細項成功。";
                    SkyWriteLog(SkyWriteLog_FuncID.報表功能細項, SkyWriteLog_OprType.新增, "新增報表功能細項成功", "", sUserID);
                }
                else
                {
                    sResult = "新增報表功能細項失敗。";
                }
            }
            else
            {
                sSQL = "Update " + sTableName + " set iWorkID = {0},sKpiName = '{1}',iKpiType = {2},sInputExample= '{3}',sDefaultValue= '{4}' where iID = '" + EscapeSqlText(sGet.iID) + "'";
                bEO = SkyDataUpDate(sSQL, sGet, false);

                if (bEO)
                {
                    sResult = "修改報表功能細項成功";
                    SkyWriteLog(SkyWriteLog_FuncID.報表功能細項, SkyWriteLog_OprType.修改, "修改報表功能細項成功", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sResult = "修改報表功能細項失敗";
                }
            }
            return sResult;
        }

        #endregion

        /// <summary>
        /// 產生HTML The end 
        /// 1.產生 input
        /// 2.產生 down list
        /// 3.產生 check box
        /// 4.產生 radio
        /// 5.產生 日曆
        /// 6.產生年月下拉表(202008)
        /// 7.產生年度下拉表(2020)
        /// Structure:
        /// 400->024->(Kpiinputname)_(KpiID)->html
        /// </summary>
        /// <param name="sID">ID</param>
        /// <param name="sType">頁面類型</param>
        /// <param name="sValue">default 值</param>
        /// <param name="sDefaultValue">default  預設值</param>
        /// <returns></returns>
        public string BasicGetHTMLInfo(string sID,string sType,string sValue,string sDefaultValue)
        {
            // The element name is sKpiInputName, sKpiInputSplit and the given ID joined and
            // HTML-encoded, and every template below uses it for name and id.
            sID = HtmlText(sKpiInputName + sKpiInputSplit + sID);
            string sResult = "";
            // Indexes 0 to 5 are format templates: text, radio, checkbox, select, textarea and
            // date text box. Templates 6 and 7 have no placeholders, so their cases return them
            // unchanged and ignore sID and the values.
            string[] sHTML = {
                @"<input type='text' name='{0}' id='{1}' value='{2}' class='input_Normal_column' onfocus=GetFocus(this); onblur=LostFocus(this); >"//0
                ,@"<input type='radio' class='input_radiocheckboxColumn' name='{0}' sName='{1}' id='{0}' sID='{0}' value='{2}' {3} />{2}"
                ,@"<input type='checkbox' class='input_radiocheckboxColumn' name='{0}' sName='{1}' id='{0}' value='{2}' {3} />{2}"
                ,@"<select ID='{0}' Name='{1}' class='input_Normal_column'>{2}</select>"
                ,@"<textarea rows='4' ID='{0}' Name='{1}' cols='20' class='input_Normal_column'>{2}</textarea>"
                ,@"<input type='text' name='{0}' id='{1}' value='{2}' class='input_Normal_column' onfocus=GetFocus(this); onblur=LostFocus(this); cuKpiID='DatePicker'>"//5
                ,@"<input type='text' name='KpiInput_000' id='KpiInput_000' value='202008' class='input_Normal_column' onfocus=GetFocus(this); onblur=LostFocus(this); >"//2020/08
                ,@"<input type='text' name='KpiInput_000' id='KpiInput_000' value='2020' class='input_Normal_column' onfocus=GetFocus(this); onblur=LostFocus(this); >"//2020

            };
            // Matching is exact and case-sensitive after trimming, so "Date" is recognized but
            // "date" falls through to the text box fallback.
            sType = sType.Trim();
            string sHTMLChild = "";
            string[] sValueSPList;
            string sDefaultOpt = "";
            int i;
            string sDef;
            string sItem;
            switch (sType)
            {
                case "input":
                    sResult = String.Format(sHTML[0],sID, sID, HtmlText(sDefaultValue));
                    break;
                case "radio":
                    sResult = "";
                    // Split(char[]) treats each character of sDefaultSplit as a separator and
                    // always returns at least one item, so an empty sValue still produces one
                    // empty option.
                    sValueSPList = sValue.Split(sDefaultSplit.ToCharArray());
                    // When sDefaultValue is null the else branch runs, and since no split item
                    // equals null, nothing is checked.
                    if (sDefaultValue == "") //如果前面沒有選任何 default
                    {
                        for (i = 0; i < sValueSPList.Length; i++)
                        {
                            if (i == 0) { sDefaultOpt = " checked"; } else { sDefaultOpt = ""; }
                            sItem = HtmlText(sValueSPList[i]);
                            sHTMLChild = String.Format(sHTML[1], (sID + sKpiInputSplit +i), sID, sItem, sDefaultOpt);
                            // The radio's name and id are sID, the split text and the index, while
                            // sName carries the shared sID. This hidden field repeats the encoded
                            // option text under sID, "_", the split text and the index. For
                            // example, with a split of "-" and index 2, the radio id ends in "-2"
                            // and the hidden id ends in "_-2".
                            sHTMLChild = sHTMLChild += "<input type='hidden' name='" + sID + "_" + sKpiInputSplit+i + "' id='" + sID + "_" + sKpiInputSplit + i + "' value='" + sItem + "'>";
                            sResult += sHTMLChild;
                        }
                    }
                    else
                    {
                        for (i = 0; i < sValueSPList.Length; i++)
                        {
                            // Only exact text matches are checked, so two identical options would
                            // both be checked.
                            if (sValueSPList[i] == sDefaultValue) { sDefaultOpt = " checked";} else { sDefaultOpt = ""; }
                            sItem = HtmlText(sValueSPList[i]);
                            sHTMLChild = String.Format(sHTML[1], (sID + sKpiInputSplit + i), sID, sItem, sDefaultOpt);
                            sHTMLChild = sHTMLChild += "<input type='hidden' name='" + sID + "_" + sKpiInputSplit + i + "' id='" + sID + "_" + sKpiInputSplit + i + "' value='" + sItem + "'>";
                            sResult += sHTMLChild;
                        }
                    }
                    break;
                case "checkbox":
                    sResult = "";
                    sValueSPList = sValue.Split(sDefaultSplit.ToCharArray());
                    // Appending "" turns a null default into "", so the IndexOf call below cannot
                    // throw.
                    sDefaultValue = sDefaultValue + "";
                    for (i = 0; i < sValueSPList.Length; i++)
                    {
                        // This is a substring test. An option "A" is checked when the default is
                        // "A;B" or "BA", and an empty option is always checked because IndexOf("")
                        // returns 0.
                        if (sDefaultValue.IndexOf(sValueSPList[i] + "") >= 0) { sDefaultOpt = " checked"; } else { sDefaultOpt = ""; }
                        sItem = HtmlText(sValueSPList[i]);
                        sHTMLChild = String.Format(sHTML[2], (sID + sKpiInputSplit +i), sID, sItem, sDefaultOpt);
                        sHTMLChild = sHTMLChild += "<input type='hidden' name='" + sID + "_" + sKpiInputSplit + i + "' id='" + sID + "_" + sKpiInputSplit + i + "' value='" + sItem + "'>";
                        sResult += sHTMLChild;
                    }
                    break;
                case "down list":
                    sResult = "";
                    sValueSPList = sValue.Split(sDefaultSplit.ToCharArray());
                    for (i = 0; i < sValueSPList.Length; i++)
                    {
                        // The item is compared after removing the sDefaultSplit text and CR LF
                        // pairs, so an option "B\r\n" is selected for default "B". The displayed
                        // option text is left as it was, apart from encoding.
                        if (sDefaultValue != sValueSPList[i].Replace(sDefaultSplit, "").Replace("\r\n", ""))
                        {
                            sHTMLChild = String.Format(@"<option>{0}</option>", HtmlText(sValueSPList[i]));
                        }
                        else
                        {
                            sHTMLChild = String.Format(@"<option selected>{0}</option>", HtmlText(sValueSPList[i]));
                        }
                        sResult += sHTMLChild;
                    }
                    sResult = String.Format(sHTML[3], sID, sID,sResult);
                    break;
                case "multi-text":
                    sResult = String.Format(sHTML[4], sID, sID, HtmlText(sDefaultValue));
                    break;
                case "Date":
                    // Today's date is the default; "/" in a custom format string is replaced by
                    // the current culture's date separator.
                    sDef= DateTime.Now.ToString("yyyy/MM/dd");
                    // Only an exactly empty default keeps today's date. A null default replaces it
                    // with null, which String.Format renders as empty text.
                    if (sDefaultValue != "")
                    {
                        sDef = sDefaultValue;
                    }
                    sResult = String.Format(sHTML[5], sID, sID, HtmlText(sDef));
                    break;
                case "yyyyMM":
                    sResult =sHTML[6];
                    break;
                case "yyyy":
                    sResult = sHTML[7];
                    break;
            }

            // Every recognized case produces non-empty markup, so this fallback only runs for a
            // type keyword that matched no case.
            if(sResult == "")// 預設成文字輸入
            {
                sResult = String.Format(sHTML[0], sID, sID, HtmlText(sDefaultValue));
            }
            return sResult;
        }

        /// <summary>
        /// Entity-encodes characters such as &lt;, &gt;, &amp; and quotes, so option text and
        /// defaults are inserted into attributes and element content as text.
        /// </summary>
        private static string HtmlText(string sValue)
        {
            return HttpUtility.HtmlEncode(sValue);
        }

        /// <summary>
        /// Doubles each single quote, e.g. O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }


        public WebFormDetail()
        {
            SkyDataConnConstructor();
            this.sTableName = "S_SkyWebFormDetail";
            sSQL = string.Empty;
        }

    }
}
