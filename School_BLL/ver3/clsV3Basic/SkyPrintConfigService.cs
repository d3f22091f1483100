/*
 * Builds SpreadsheetML workbooks from print settings stored in the SkyPrintConfig and
 * SkyPrintConfigColumn tables. The keyed constructor loads the report's configuration and the
 * shared "default" one. It fills empty header, footer, margin and style settings from the default,
 * and turns the configured column list into per-column header text, width and cell type. Each
 * AddSheet overload renders one worksheet, either from a DataTable laid out column by column or
 * from a stored template with &lt;%name%&gt; placeholders, and stores it in DSheet under a
 * counter-prefixed name. ExportWorkSheet joins the workbook header, the configured styles and
 * every stored sheet, and writes the result to a timestamped file under the web root. The keyed
 * constructor must run before any sheet method, because only it creates DSheet, ReplaceModel and
 * the column list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using School_DAL;
using School_Entity;
using School_BLL.ver3.clsV3Basic;
using System.Web;
using School_Tools;

namespace School_BLL.ver3.clsV3Basic
{
    /// <summary>
    /// All sheet state lives on the instance, so one instance builds one workbook; the sheet
    /// counter and DSheet only ever grow, and sLastSheet is overwritten by each AddSheet.
    /// </summary>
    public class SkyPrintConfigService : SkyBasicV3 , IService<SkyPrintConfig>
    {
        /// <summary>
        /// 套表代碼
        /// </summary>
        private string _sPKey;
        /// <summary>
        /// 工作表集合
        /// </summary>
        public Dictionary<string, string> DSheet;
        /// <summary>
        /// 套表關鍵字轉換 (ex: 列印日期 import from system)
        /// </summary>
        public Dictionary<string, string> ReplaceModel;
        /// <summary>
        /// 系統預設表頭
        /// </summary>
        public SkyPrintConfig PCsystem;
        /// <summary>
        /// 當次週期表頭
        /// </summary>
        public SkyPrintConfig PCOne;
        /// <summary>
        /// 工作表計數
        /// </summary>
        private int _iWorkSheet;
        /// <summary>
        /// 工作表起始行
        /// </summary>
        private int _iSTop;
        /// <summary>
        /// 片段分隔字串
        /// </summary>
        private string _onesheetXML;
        /// <summary>
        /// 套表欄位設定
        /// </summary>
        private DataTable dt2;
        /// <summary>
        /// 預設欄寬
        /// </summary>
        private int _DefaultRowHeight;
        /// <summary>
        /// 當次套表的欄位
        /// </summary>
        private string[] arrayColumnShow;

        /// <summary>
        /// 表頭欄位屬性設定
        /// </summary>
        private Dictionary<string, wColumnData> DcolumdAttribute;
        /// <summary>
        /// 最後產生的工作表內容
        /// </summary>
        public string sLastSheet;

        #region 內部類別
        /// <summary>
        /// 表頭欄位屬性
        /// </summary>
        private class wColumnData
        {
            /// <summary>
            /// 欄位名稱 (查詢欄位)
            /// </summary>
            public string sName;
            /// <summary>
            /// 欄位中文 (顯示在表頭)
            /// </summary>
            public string sCheSe;
            /// <summary>
            /// 欄位長度 px
            /// </summary>
            public int iLength;
            /// <summary>
            /// 欄位資料型別
            /// </summary>
            public string sSource;

        }
        #endregion

        /// <summary>
        /// Number of comma-separated entries in sPColumnShow, set by the keyed constructor;
        /// AddSheet passes iPage-1 to the title and note rows, so five shown columns give 4.
        /// </summary>
        private int iPage;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and maps null to
        /// an empty string; O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a filtered, paged query over the table named after the entity's runtime type, so
        /// a SkyPrintConfig argument queries SkyPrintConfig. The filters go into the inherited
        /// sSearch and the finished text into sSQL.
        /// </summary>
        public int GetList(SkyPrintConfig objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;
            sSQL = "SELECT  a.* FROM " + objType.GetType().Name +
                   " a WHERE ";
            // The parenthesised group opens with 1=1 so each optional filter below can start with
            // "and", whether or not an earlier filter was added.
            sSQL += "(";
            sSQL += "1=1 ";
            // Only an empty string skips a filter; a null sPName differs from "" and passes, and
            // SqlValue turns it into "", giving like '%%'.
            if (objType.sPName != "")
            {
                sSearch = sSearch + "and sPName  like   '%" + SqlValue(objType.sPName) + "%' ";
            }
            if (objType.sPKey != "")
            {
                sSearch = sSearch + " and sPKey like '%" + SqlValue(objType.sPKey) + "%' ";
            }
            // Closes the group opened above and orders rows by iSortKey, then by sPKey.
            sSearch = sSearch + ") ORDER BY iSortKey,sPKey";
            sSQL += sSearch;
            pPage.sSQL = sSQL;// 記錄SQL

            // res.PaginationPage runs the query with pPage's paging settings, and its result is
            // returned unchanged.
            iResult = res.PaginationPage(sSQL, ref pPage);

            return iResult;
        }
        public SkyPrintConfig GetEntityByEntity(SkyPrintConfig entity)
        {
            return (SkyPrintConfig)res.GetEntityByEntity(entity);
        }
        public SkyPrintConfig GetEntityByEntitySQL(SkyPrintConfig entity)
        {
            // Loads the configuration row for entity.sPKey, with the key quoted through SqlValue
            // and rows ordered by iSelectKey. The keyed constructor calls this for both the report
            // key and "default".
            sSQL = "SELECT *  FROM SkyPrintConfig WHERE sPKey='" + SqlValue(entity.sPKey) + "'" +
                   " ORDER BY  iSelectKey ";
            return (SkyPrintConfig)res.GetEntityByEntity(entity, sSQL);
            
        }
        public int AddByEntity(SkyPrintConfig entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyPrintConfig entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// This form only resets the counters and the column map; DSheet, ReplaceModel, PCOne and
        /// the column list stay null, so the substitution and sheet-building methods need an
        /// instance from the keyed constructor.
        /// </summary>
        public SkyPrintConfigService() {
            _sPKey = "";
            _iWorkSheet = 0;
            _iSTop = 0;
            _onesheetXML = "";
            _DefaultRowHeight = 60;
            DcolumdAttribute = new Dictionary<string, wColumnData>();
            sLastSheet = "";
        }

        #region 主要欄位屬性
        /// <summary>
        /// Width of a column: the iLength from its settings, else _DefaultRowHeight. That value is
        /// 60 unless the keyed constructor replaced it with the report's iPHTableColumn, so a key
        /// with no SkyPrintConfigColumn row gets that default.
        /// </summary>
        private int f_GetCHTable_nwidth( string sColumnName )
        {
            int iResult = _DefaultRowHeight;
            if (DcolumdAttribute.ContainsKey(sColumnName))
            {
                iResult = DcolumdAttribute[sColumnName].iLength;
            }
            else { 
            }
            return iResult;

        }

        /// <summary>
        /// 中文資料顯示
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        private string f_GetCHTable_Che( string sColumnName )
        {
            string sResult = "";
            // Header text comes from sDCheSe when the column has settings; otherwise the key
            // itself is shown.
            if (DcolumdAttribute.ContainsKey(sColumnName))
            {
                sResult = DcolumdAttribute[sColumnName].sCheSe;
            }
            else { 
                sResult=sColumnName;
                // Trim treats "$value$" as a set of the characters $, v, a, l, u and e and strips
                // any of them from both ends, so a key such as "$合計$" shows as "合計".
                sResult = sResult.Trim("$value$".ToCharArray());
            }
            return sResult;

        }

        /// <summary>
        /// 資料庫顯示欄位
        /// </summary>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        private string f_GetCHTable_Title( string sColumnName )
        {
            string sResult = "";
            // Returns the sSource setting, which AddSheet writes as the ss:Type of every data cell
            // in that column; a column without settings gets the literal type "no_access".
            if (DcolumdAttribute.ContainsKey(sColumnName))
            {
                sResult = DcolumdAttribute[sColumnName].sSource;
            }
            else { 
                sResult="no_access";
            }
            return sResult;
        }

        /// <summary>
        /// Maps reserved column keys to fixed cell text and returns true when it did. For any other
        /// key it returns false and leaves sResult untouched, telling callers to read a real field.
        /// The checks run in order: "index" becomes blank, "order" becomes the one-based row number
        /// (row i=0 gives "1"), any key starting with "id" becomes blank, and a key starting with
        /// "$" becomes literal text without its dollar signs, e.g. "$備註$" gives "備註".
        /// </summary>
        private bool TryGetSpecialValue(int i,ref string sResult) {
            bool bRes = true;
            if (sResult == "index")
            {
                sResult = "";
            }
            else if (sResult == "order")
            {
                sResult = (i + 1).ToString();
            }
            else if (sResult.Length >= 2 && sResult.Substring(0, 2) == "id")
            {
                sResult = "";
            }
            else if (sResult.Length >= 1 && sResult.Substring(0, 1) == "$")
            {
                // Only the dollar signs at the ends are removed; any inside the text stay.
                sResult = sResult.Trim('$');
            }
            else {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// Cell text for padding rows past the end of the data. Reserved keys still render, so an
        /// "order" column keeps numbering the blank rows; every other column is blank.
        /// </summary>
        private string GetEmptyCellData(int i,string sResult) {
            if ( !TryGetSpecialValue(
                 i,ref sResult
                 )
            )
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// Cell text for a real data row. A non-reserved key is used as the DataRow column name, so
        /// a key that is not a column of the table makes the indexer throw. The value passes
        /// through res.UsToolsIsDBNull and then SecurityElement.Escape, which turns &lt;, &gt;,
        /// &amp;, quotes and apostrophes into XML entities. Reserved-key text is returned without
        /// escaping.
        /// </summary>
        private string GetRowCellData(int i,string sResult,System.Data.DataRow dr) {
            string sData = "";
            if (!TryGetSpecialValue(i,ref sResult))
            {
                sData = System.Security.SecurityElement.Escape(res.UsToolsIsDBNull(dr[sResult]));
            }
            else
            {
                sData = sResult;
            }
            return sData;
        }

        #endregion 主要欄位屬性

        /// <summary>
        /// 取得套表關鍵字轉換：列印日期...等
        /// </summary>
        public string GetReplaceModelString(string sInfo)
        {
            // Replaces each "$MR$"+key token with its value, one key after another, so a value
            // that itself contains a later token is replaced too. With the keyed constructor,
            // "$MR$【列印日期】" becomes the formatted print time.
            string sResult = sInfo;
            foreach (KeyValuePair<string, string> item in ReplaceModel)
            {
                sResult = sResult.Replace("$MR$" + item.Key, item.Value.ToString());
            }

            return sResult;
        }

        /// <summary>
        /// 取得套表關鍵字轉換：列印日期...等
        /// ex: &lt;%item_1%&gt;
        /// </summary>
        public string GetReplaceModelString2(string sInfo)
        {
            // Same substitution for the HTML-escaped placeholder form, where <%key%> is stored as
            // &lt;%key%&gt;. The template AddSheet runs this after filling data columns, so a data
            // column named like a key is filled first.
            string sResult = sInfo;
            foreach (KeyValuePair<string, string> item in ReplaceModel)
            {
                sResult = sResult.Replace("&lt;%"+item.Key + "%&gt;", item.Value.ToString());
            }

            return sResult;
        }

        /// <summary>
        /// Loads the report configuration for pKey plus the shared "default" one, and prepares
        /// everything AddSheet reads. Order matters: iPage, the default width, the fallbacks and
        /// the column map all read PCOne, so PCOne must be loaded first.
        /// </summary>
        public SkyPrintConfigService(string pKey)
        {
            _sPKey = "";
            _iWorkSheet = 0;
            _iSTop = 0;
            _onesheetXML = "";
            _DefaultRowHeight = 60;
            DcolumdAttribute = new Dictionary<string, wColumnData>();
            sLastSheet = "";

            DSheet = new Dictionary<string, string>();
            ReplaceModel = new Dictionary<string, string>();
            PCsystem = new SkyPrintConfig();
            PCOne = new SkyPrintConfig();

            _sPKey = pKey;

            // 取得系統預設
            PCsystem.sPKey = "default";
            // The default row supplies fallbacks for the settings the report leaves empty.
            PCsystem = GetEntityByEntitySQL(PCsystem);

            // 取得真正的容器了
            PCOne.sPKey = pKey;
            PCOne = GetEntityByEntitySQL(PCOne);

            // 取得要顯示但不是容器的格子數目
            string tmpString = PCOne.sPColumnShow; //1,2,3,9...
            // Split keeps empty entries, so "1,2,3" gives 3 and an empty list still gives 1; a
            // null sPColumnShow throws here.
            iPage = tmpString.Split(",".ToCharArray()).Length;

            // 取得預設欄寬
            _DefaultRowHeight = Convert.ToInt32(PCOne.iPHTableColumn);

            // Header, margins, footer and style markup each fall back separately to the default
            // configuration when null or empty, so a report stores only the parts it overrides.
            if (String.IsNullOrEmpty(PCOne.sPCHeader))
            {
                PCOne.sPCHeader = PCsystem.sPCHeader;
            }
            if (String.IsNullOrEmpty(PCOne.sPCMargins))
            {
                PCOne.sPCMargins = PCsystem.sPCMargins;
            }
            if (String.IsNullOrEmpty(PCOne.sPCFooter))
            {
                PCOne.sPCFooter = PCsystem.sPCFooter;
            }
            if (String.IsNullOrEmpty(PCOne.sPOCss))
            {
                PCOne.sPOCss = PCsystem.sPOCss;
            }
            // Column settings for this key; the loop below matches them to the shown columns
            // through sDKey.
            dt2 = GetPrintColumn(pKey);
            // 進行資料整理
            string tmpColumn = PCOne.sPColumnShow;
            arrayColumnShow = tmpColumn.Split(",".ToCharArray());

            // Builds the column map used by the width, header text and cell type lookups. A key
            // already present is skipped, so a column listed twice is looked up once. When several
            // setting rows share one sDKey only the first is used. A shown column with no row is
            // left out and falls back to the default width, its key as text and "no_access".
            for (int i = 0; i < arrayColumnShow.Length; i++)
            {
                if (!DcolumdAttribute.ContainsKey(arrayColumnShow[i]))
                {
                    wColumnData wc = new wColumnData();
                    wc.sName = arrayColumnShow[i].ToString().Trim();
                    DataRow[] drs = dt2.Select("sDKey='" + wc.sName + "'");
                    if (drs.Length > 0)
                    {
                        wc.sCheSe = res.UsToolsIsDBNull(drs[0]["sDCheSe"]);
                        wc.sSource = res.UsToolsIsDBNull(drs[0]["sDSource"]);
                        // The length text goes through Convert.ToInt32, so a value that is not an
                        // integer string throws here and stops construction.
                        wc.iLength = Convert.ToInt32(
                            res.UsToolsIsDBNull(drs[0]["iDLength"])
                         );
                        DcolumdAttribute.Add(wc.sName, wc);
                    }
                }
            }
            // Tokens for the $MR$ and &lt;%...%&gt; substitutions, stamped once at construction,
            // so every sheet of this instance shows the same time. "yyy" pads the year to at least
            // three digits, "tt" is the culture's AM/PM designator and "hh" a 12-hour hour.
            ReplaceModel.Add("【列印日期】", DateTime.Now.ToString("yyy年 M月 d日  tthh:mm:ss"));
            // Day of month and 12-hour time, with no year or month.
            ReplaceModel.Add("【後勤五】", DateTime.Now.ToString("dd-hh:mm:ss"));

        }

        #region 工作表

        /// <summary>
        /// 新增工作表
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int AddSheet(string sName, DataTable dt)
        {
            // The numbered name is also the sheet's key in DSheet. A key already present returns 1
            // and adds nothing; otherwise the method returns 0.
            sName = GetSheetName(sName);
            if (DSheet.ContainsKey(sName))
            {
                return 1;
            }
            _iSTop = dt.Rows.Count + 4;
           

            string sResult = "";
            string sItem = "";
            string tmpString = "";

            tmpString = "<Worksheet ss:Name=\"@1@\">"; // 主循環-Sheet
            // Opens the sheet and its table, with the sheet name as {0}.
            sItem = "<Worksheet ss:Name=\"{0}\"><Table>" + _onesheetXML;
            sItem = string.Format(sItem,sName,iPage.ToString());

            sResult = sItem;

            tmpString = "<Column ss:AutoFitWidth=\"0\" ss:Width=\"{0}\" />"; // 欄寬
            // 開始放表頭資料
            int iwidth = 0,
            iMwidth = 0;
            // 決定自動寬度
            sItem = "";
            int i2 = 0;
            // Sums column widths as it goes, so the last column can take up the remaining space.
            // With sPHAutoWidth "yes" the target total is 560 in Landscape and 800 otherwise.
            // Widths 100, 150 and 200 total 450, so in portrait the last becomes 800-450+200 =
            // 550, and in landscape 560-450+200 = 310. A total already at or above the target
            // leaves the last width unchanged.
            for (i2 = 0; i2 < arrayColumnShow.Length; i2++)
            {
                // iwidth是單欄格式
                iwidth = f_GetCHTable_nwidth(arrayColumnShow[i2]);
                iMwidth += iwidth;
                if (i2 == arrayColumnShow.Length - 1)
                {
                    if (PCOne.sPHAutoWidth == "yes")
                    {
                        int iMwidthH = 560,
                        iMwidthW = 800;
                        if (PCOne.sPCOrientation == "Landscape")
                        {
                            if (iMwidthH > iMwidth)
                            {
                                iwidth = iMwidthH - iMwidth + iwidth;
                            }
                        }
                        else
                        {
                            if (iMwidthW > iMwidth)
                            {
                                iwidth = iMwidthW - iMwidth + iwidth;
                            }
                        }
                    }
                }
                sItem = sItem + string.Format(
                    tmpString, iwidth.ToString()
                )+ _onesheetXML;
            }
            sResult += sItem;
            // XXXXXXXXXXXXXXXXXXXXXXXXX

            tmpString = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"{0}\"><Cell ss:MergeAcross=\"{1}\"><Data ss:Type=\"String\">{2}</Data></Cell></Row>";
            tmpString += _onesheetXML;
            string sTitle = PCOne.sPContentTitle;
            // Title text from the configuration, with $MR$ tokens such as the print date filled in
            // before it is written.
            sTitle = GetReplaceModelString(sTitle);
            // Format arguments: row height iPHTitle as {0}, iPage-1 (one less than the number of
            // shown columns) as {1}, and the title text as {2}.
            sItem = string.Format(tmpString, PCOne.iPHTitle.ToString(),(iPage-1).ToString(), sTitle);
            sResult += sItem;
            // XXXXXXXXXXXXXXXXXXXXXXXXX

            tmpString = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"{0}\"><Cell ss:MergeAcross=\"{1}\"><Data ss:Type=\"String\">{2}</Data></Cell></Row>";
            tmpString += _onesheetXML;
            sTitle = PCOne.sPContentATitle;
            sTitle = GetReplaceModelString(sTitle);
            // Second title row, with the same argument pattern using height iPHATitle and
            // sPContentATitle.
            sItem = string.Format(tmpString, PCOne.iPHATitle.ToString(),
                 (iPage - 1).ToString(), sTitle);
            sResult += sItem;
            // XXXXXXXXXXXXXXXXXXXXXXXXX

            // 表格標題
            tmpString = "<Row ss:AutoFitHeight=\"0\">";
            // The header row starts with a cell spanning iPHTableTitle extra columns and one extra
            // row down in style m68; one cell per shown column follows.
            sItem = tmpString + string.Format(
                "<Cell ss:MergeAcross=\"{0}\" "
                + "ss:MergeDown=\"1\" ss:StyleID=\"m68\"/>" + _onesheetXML,
                PCOne.iPHTableTitle
                );
            // Border styles: m112 on the first column, m122 on the last and m102 between. With a
            // single column both tests match, and m122 wins because it is checked second. The data
            // rows use the same rule.
            for (i2 = 0; i2 < arrayColumnShow.Length; i2++)
            {
                string styleID = "m102";
                if (i2 == 0)
                {
                    styleID = "m112";
                }
                if (i2 == arrayColumnShow.Length - 1)
                {
                    styleID = "m122";
                }
                // Header text is written without XML escaping, so a & or < in sDCheSe goes into
                // the file as it is.
                string sColumnName = f_GetCHTable_Che(arrayColumnShow[i2]);
                sItem += string.Format(
                    "<Cell ss:StyleID=\"" + styleID + "\">" +
                    "<Data ss:Type=\"String\">{0}</Data>" +
                    "</Cell>", sColumnName
                );
            }
            // Closes the row with an empty m96 cell placed at absolute column 8 through ss:Index.
            sItem = sItem + "<Cell ss:Index=\"8\" ss:StyleID=\"m96\"/></Row>";
            sResult += sItem;

            // XXXXXXXXXXXXXXXXXXXXXXXXX

            // 放入資料 
            tmpString = "<Row ss:AutoFitHeight=\"0\">";
            // Row count is the larger of the data row count and iPHRowCount. Three data rows with
            // iPHRowCount 10 give 10 rows, the last 7 filled by GetEmptyCellData; 12 data rows
            // give 12.
            int Rows= Convert.ToInt32( PCOne.iPHRowCount);
            int iCountR = dt.Rows.Count;
            if(iCountR<Rows)
            {
                iCountR = Rows;
            }

            for (int i = 0; i < iCountR; i++)
            {
                sItem = tmpString + string.Format(
                   "<Cell ss:MergeAcross=\"{0}\" " + "ss:MergeDown=\"1\" ss:StyleID=\"m102\"/>" + _onesheetXML
                    , PCOne.iPHTableItem);
                for (i2 = 0; i2 < arrayColumnShow.Length; i2++)
                {
                    string styleID = "m102";
                    if (i2 == 0)
                    {
                        styleID = "m112";
                    }
                    if (i2 == arrayColumnShow.Length - 1)
                    {
                        styleID = "m122";
                    }
                    string cellData="";
                    
                    // Rows past the data use padding text; real rows read dt.Rows[i].
                    if (i >= dt.Rows.Count)
                    {
                        cellData =GetEmptyCellData(
                             i , arrayColumnShow[i2]
                             );
                    }
                    else {
                        cellData = GetRowCellData(
                            i , arrayColumnShow[i2], dt.Rows[i]
                        );
                    }
                    string cellType = "String";
                    // The cell's ss:Type comes from the column's sSource setting, replacing the
                    // "String" set just above.
                    cellType = f_GetCHTable_Title(arrayColumnShow[i2]);
                    sItem = sItem+
                         " <Cell ss:StyleID=\"" + styleID + "\">" +
                         "<Data ss:Type=\"" + cellType + "\">" +
                         String.Format("{0}", cellData) +
                         "</Data>" +
                         "</Cell>";
                    // 如果需要換行,在加入以下
                    sItem += _onesheetXML;

                }
                // Each data row ends with an empty m56 cell at absolute column 8.
                sItem = sItem + "<Cell ss:Index=\"8\" ss:StyleID=\"m56\"/></Row>" + _onesheetXML;
                sResult += sItem;
            }
            // XXXXXXXXXXXXXXXXXXXXXXXXX
            //---含跨欄
            tmpString = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"{0}\"><Cell ss:MergeAcross=\"{1}\"><Data ss:Type=\"String\">{2}</Data></Cell></Row>" + _onesheetXML;
            // The note row is written only when sPContentNote has text, with the same argument
            // pattern as the title rows and height iPHNote.
            if (!String.IsNullOrEmpty(PCOne.sPContentNote)) {
                // 注意事項
                sItem = PCOne.sPContentNote;
                sItem = GetReplaceModelString(sItem);
                sItem = string.Format(tmpString,
                    PCOne.iPHNote.ToString(),
                    (iPage - 1).ToString(),
                    sItem);
                sResult += sItem;
            }


            // 加入一個空白列
            sResult = sResult + "<Row ab=\"0\" ss:AutoFitHeight=\"0\"/>" + _onesheetXML;
            // XXXXXXXXXXXXXXXXXXXXXXXXX

            //---強制分頁
            tmpString = "<PageBreak>";

            sItem = "";
            // Sheet options: a fixed view position (top row 15, left column 2, active column 5),
            // then landscape mode, the center-print element, and the header, footer and margin
            // markup copied as they are from the configuration.
            sItem = sItem
                        + "</DisplayColumns>"
                        + "<TopRowVisible>15</TopRowVisible>"
                        + "<LeftColumnVisible>2</LeftColumnVisible>"+ _onesheetXML;
                        // 表格樣式處理
            if ((PCOne.sPCOrientation) == "Landscape")
            {
                // Only the exact value "Landscape" adds the element; any other value, including
                // null, leaves it out.
                tmpString = "<LandscapeMode></LandscapeMode>";
            }
            else
            {
                tmpString = "";
            }

            string sCenter;
            // Only the exact value "yes" adds the center-print element.
            if ( (PCOne.sPCCenterPrint) == "yes")
            {
                sCenter = "<HorizontalResolution>600</HorizontalResolution>";
            }
            else
            {
                sCenter = "";
            }

            sItem = sItem
                + tmpString
                + _onesheetXML
                + sCenter
                + _onesheetXML;
            // 可自行加入 頁首_H
            sItem = sItem + PCOne.sPCHeader + _onesheetXML;
            // 可自行加入 頁尾_V
            sItem = sItem + PCOne.sPCFooter + _onesheetXML;
            // 可自行加入Margin_H,V
            sItem = sItem + PCOne.sPCMargins + _onesheetXML;
            sItem = sItem + "<ActiveCol>5</ActiveCol>";
            sItem = sItem + _onesheetXML;
            sResult += sItem;
            // XXXXXXXXXXXXXXXXXXXXXXXXX

            sResult = sResult + "</Table></WorksheetOptions></Worksheet>\n";

            // 加入敘述，以便自行使用
            DSheet.Add(sName, sResult);
            // The finished sheet is kept both in DSheet for export and in sLastSheet for callers
            // that want only the latest sheet.
            sLastSheet = sResult;
            return 0;

        } // function AddSheet(...)
        #endregion

        #region add other 

        /// <summary>
        /// Renders one sheet from the stored template sPOShow instead of building rows. $title$
        /// becomes the numbered sheet name, every &amp;lt;%column%&amp;gt; placeholder is filled
        /// from row iIndex of dt, and ReplaceModel tokens are filled last. When dt has columns,
        /// iIndex must be a valid row index, or the row lookup throws IndexOutOfRangeException.
        /// </summary>
        public int AddSheet(string sName, DataTable dt
            , string sTsColumn
            , string sTsColumnLength
            ,int iIndex
            )
        {
            sName = GetSheetName(sName);
            string sSheetData = ""; // get from db printconfig in sqlserver
            if (DSheet.ContainsKey(sName))
            {
                return 1;
            }
            sSheetData = PCOne.sPOShow; 
            // $title$ gets the numbered name, such as "2-Scores", not the name the caller passed.
            sSheetData = sSheetData.Replace("$title$", sName); // 綁定標題與內容
            string bData = "";
            string bName = "";

            //-------------------------------------
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                bName = dt.Columns[i].ColumnName.ToString();
                bData = "&lt;%"+bName+"%&gt;";
                // Values are XML-escaped, so "A&B" is inserted as "A&amp;B". Placeholders whose
                // column is not in dt wait for the ReplaceModel pass, and any still unmatched stay
                // in the text.
                sSheetData = sSheetData.Replace(
                    bData,
                    System.Security.SecurityElement.Escape(res.UsToolsIsDBNull(dt.Rows[iIndex][bName])));
            }
            sSheetData = GetReplaceModelString2(sSheetData);
            sLastSheet = sSheetData;
            DSheet.Add(sName, sSheetData);
            return 0;
        }
        #endregion add other


        /// <summary>
        /// Prefixes the name with a counter that grows on every call, even when the caller then
        /// rejects the name, and removes all spaces after trimming: the third call with " Class A "
        /// gives "3-ClassA". The counter always ends at the first "-", so two calls on one instance
        /// never produce the same name.
        /// </summary>
        string GetSheetName(string o)
        {
            string s = "";
            _iWorkSheet++;
            o = o.Trim().Replace(" ","");
            s = _iWorkSheet.ToString()+"-"+o;
            return s;
        }


        /// <summary>
        /// 新增工作表(dev1)
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="sSheetInfo"></param>
        /// <returns></returns>
        public int AddSheet(string sName, string sSheetInfo)
        {
            // Stores caller-supplied sheet markup unchanged; export joins it as it is between the
            // workbook header and the closing Workbook tag.
            sName = GetSheetName(sName);
            if (DSheet.ContainsKey(sName))
            {
                return 1;
            }
            sLastSheet = sSheetInfo;
            DSheet.Add(sName, sSheetInfo);
            return 0;
        }

        /// <summary>
        /// 刪除工作表
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public int DeleteSheet(string sName)
        {
            return 0;
        }

        /// <summary>
        /// 產生Excel檔案
        /// </summary>
        /// <param name="sFileName"></param>
        public bool ExportWorkSheet(ref string sFileName)
        {
                string value = "";
                // Workbook body: the configured style markup sPOCss first, then every stored sheet
                // in DSheet's enumeration order.
                value = PCOne.sPOCss;
                foreach (KeyValuePair<string, string> item in DSheet)
                {
                    value += item.Value.ToString();
                }

                //--------------
                value = GetWorkBookString()+ value + "</Workbook>\n";
                // 結尾處理
                sFileName = "/UploadBoj/excel/" + sFileName + "_"+ DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") +".xml";
                // 絕對路徑
                string FileName = System.Web.HttpContext.Current.Server.MapPath(sFileName);
                // sFileName is rewritten to a virtual path and returned to the caller through ref:
                // "score" becomes "/UploadBoj/excel/score_" plus a
                // year_month_day_hour_minute_second stamp and ".xml". Two exports with the same
                // name in the same second get the same path. MapPath needs HttpContext.Current, so
                // this works only inside a web request. The file is written as UTF-8, the encoding
                // the XML declaration defaults to.
                SkyFile.FileWritePhysics(FileName, value.ToString(), true, Encoding.UTF8);
                // 是否成功,或者返回檔名
                return true;
        }


        /// <summary>
        /// 取得表格檔頭、樣式
        /// </summary>
        /// <returns></returns>
        public string GetWorkBookString()
        {
            string value = "";
            // Workbook prologue up to the closing Styles tag. The mso-application instruction lets
            // the file open as a spreadsheet, and both Created stamps use DateTime.Now in the
            // server culture's format. Style IDs m68, m96, m56, m102, m112 and m122 are the ones
            // AddSheet's table cells refer to.
            value = "<?xml version=\"1.0\"?>"
                    + "<?mso-application progid=\"Excel.Sheet\"?>"
                    + "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\""
                    + " xmlns:o=\"urn:schemas-microsoft-com:office:office\""
                    + " xmlns:x=\"urn:schemas-microsoft-com:office:excel\""
                    + " xmlns:ss=\"urn:schemas-microsoft-com:"
                    + "office:spreadsheet\" xmlns:html=\"http://www.w3.org/TR/REC-html40\""
                    + " xmlns:dt=\"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882\">"
                    + "<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">"
                    + "<Author>author@school.example</Author>"
                    + "<LastAuthor>author@school.example</LastAuthor>"
                    + "<Created>" + DateTime.Now.ToString() + "</Created>"
                    + "<Created>" + DateTime.Now.ToString() + "</Created>"
                    // 上次更新時間
                    + "<Version>16.00</Version>"
                    + "</DocumentProperties>\n"
                    + "<CustomDocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">"
                    + "<wip_x002c__x0020_Only_x0020_Blocked_x0020_or_x0020_Flagged_x0020_MCs-id dt:dt=\"string\">52975</wip_x002c__x0020_Only_x0020_Blocked_x0020_or_x0020_Flagged_x0020_MCs-id>"
                    + "</CustomDocumentProperties>\n"
                    + "<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">"
                    + "<WindowHeight>6888</WindowHeight>"
                    + "<WindowWidth>20400</WindowWidth>"
                    + "<WindowTopX>0</WindowTopX>"
                    + "<WindowTopY>0</WindowTopY>"
                    + "<TabRatio>752</TabRatio>"
                    + "<ActiveSheet>4</ActiveSheet>"
                    + "<ProtectStructure>False</ProtectStructure>"
                    + "<ProtectWindows>False</ProtectWindows>"
                    + "</ExcelWorkbook>"
                    + "<Styles>"
                    + "<Style ss:ID=\"Default\" ss:Name=\"Normal\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders></Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\""
                    + " ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "<NumberFormat></NumberFormat>"
                    + "<Protection></Protection>"
                    + "</Style>"
                    + "<Style ss:ID=\"m66\" ss:Name=\"Hyperlink\"><Font ss:FontName=\"新細明體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#0563C1\"/>"
                    + "</Style>"
                    //4行
                    + "<Style ss:ID=\"m68\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border></Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior ss:Color=\"#D9E1F2\" ss:Pattern=\"Solid\"></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m96\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border> "
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border></Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m56\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m102\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border></Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m112\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m122\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "<NumberFormat ss:Format=\"@\"></NumberFormat>"
                    + "</Style>"
                    + "<Style ss:ID=\"m150\">"
                    + "<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m152\">"
                    + "<Alignment ss:Horizontal=\"Left\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m154\">"//表頭
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"20\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m166\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"18\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m188\">"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "</Style>"
                    + "<Style ss:ID=\"m200\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m214\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "<Interior ss:Color=\"#F2F2F2\" ss:Pattern=\"Solid\"></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m216\">"
                    + "<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "<Interior ss:Color=\"#F2F2F2\" ss:Pattern=\"Solid\"></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m230\">"
                    + "<Alignment ss:Horizontal=\"Center\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "<Interior ss:Color=\"#F2F2F2\" ss:Pattern=\"Solid\"></Interior>"
                    + "<NumberFormat ss:Format=\"Short Date\"></NumberFormat>"
                    + "</Style>"
                    + "<Style ss:ID=\"m246\">"
                    + "<Alignment ss:Horizontal=\"Center\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "<Interior ss:Color=\"#F2F2F2\" ss:Pattern=\"Solid\"></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m252\">"
                    + "<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "<Interior ss:Color=\"#F2F2F2\" ss:Pattern=\"Solid\"></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m68\">"
                    + "<Alignment ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"微軟正黑體\" x:CharSet=\"136\" ss:Size=\"12\" ss:Color=\"#000000\"></Font>"// 表格色號
                    + "<Interior ss:Color=\"#00B0F0\" ss:Pattern=\"Solid\"></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m168\">"
                    + "<Alignment ss:Horizontal=\"Left\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Double\" ss:Weight=\"3\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"新細明體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "<Interior></Interior>"
                    + "</Style>"
                    + "<Style ss:ID=\"m180\">"
                    + "<Alignment ss:Horizontal=\"Center\" ss:Vertical=\"Center\"></Alignment>"
                    + "<Borders>"
                    + "<Border ss:Position=\"Bottom\" ss:LineStyle=\"Double\" ss:Weight=\"3\"></Border>"
                    + "</Borders>"
                    + "<Font ss:FontName=\"新細明體\" x:CharSet=\"136\" ss:Size=\"14\" ss:Color=\"#000000\"></Font>"
                    + "</Style>"
                    + "</Styles>\n";
            // The returned text has no closing Workbook tag; ExportWorkSheet adds it after the
            // sheets.
            return value;
        }
        #region sqlserver printconfig

        /// <summary>
        /// Column settings for one report key, read by the keyed constructor through sDKey,
        /// sDCheSe, sDSource and iDLength. The key is quoted with SqlValue and rows are ordered by
        /// iCpage.
        /// </summary>
        public DataTable GetPrintColumn(string sPKey)
        {
            DataTable dt = new DataTable();
            // 查詢table column
            sSQL = "select * from SkyPrintConfigColumn where sPKey='"
                + SqlValue(sPKey) + "' order by iCpage,iCpage";
            // res.ExecuteSQL fills dt through the ref parameter.
            res.ExecuteSQL(sSQL, ref dt);

            return dt;
        }
        #endregion sqlserver printconfig

        /// <summary>
        /// Runs the caller's SQL text as given, with no quoting applied here, and returns the
        /// filled table.
        /// </summary>
        public DataTable GetDataTableBySQL(string sSQL)
        {
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }
        
    }
    // END CLASS
}
