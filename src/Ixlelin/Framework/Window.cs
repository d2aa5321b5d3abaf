/*
 * Builds and drives one web screen. Window.OnInit copies posted values into the form controls, the
 * lookup and the panel state, while WebCellsPanel.OnInit picks the list's page. After callers add
 * filters, WebCellsPanel.Process queries one page into its Wxf grid. Window.Render then writes the
 * whole page, calling WebCellsPanel.Html for the list. State lives in the posted form: hidden
 * status, event, panel and page fields go out with each page and come back on the next post, where
 * the OnInit methods read them. The embedded script turns tab, toolbar, row and page clicks into a
 * submit carrying the event fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>The list of a screen: a page of query USQL_CODE; a row click picks it up.</summary>
	public class WebCellsPanel
	{
		private string _ZZMUKI_EDITION = "";
		/// <summary>
		/// Prefix of the hidden page field Name + "_PAGE". Html writes this field, and OnInit and
		/// the ZZPage script read it back, so two lists on one page need distinct names.
		/// </summary>
		private string _Name = "Wxf";
		private string _UID_CODE = "";
		private string _USQL_CODE = "";
		private string _STATUS_CODE = "";
		private bool _IsRender = true;
		private string _DbName = "";
		private int _PageSize = 15;
		private bool _WxfLook_Up = false;
		private StreamContext _Trans;
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private string _ZZEventArgs = "";
		private string _Pointer_Value = "";
		private VContexts _VIEW_STATUS = new VContexts();
		/// <summary>
		/// The filter lists are never cleared, so each Process, including its rerun on page 1,
		/// applies every clause added so far.
		/// </summary>
		private List<string> _SimpleWhere = new List<string>();
		private List<string[]> _XWhere = new List<string[]>();
		private Wxf _Wxf = new Wxf();
		/// <summary>
		/// Set by Process when a row beyond PageSize is read; Html offers the next-page button only
		/// then.
		/// </summary>
		private bool _HasNext = false;

		public string ZZMUKI_EDITION
		{
			get { return _ZZMUKI_EDITION; }
			set { _ZZMUKI_EDITION = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string USQL_CODE
		{
			get { return _USQL_CODE; }
			set { _USQL_CODE = value; }
		}

		public string STATUS_CODE
		{
			get { return _STATUS_CODE; }
			set { _STATUS_CODE = value; }
		}

		public bool IsRender
		{
			get { return _IsRender; }
			set { _IsRender = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public int PageSize
		{
			get { return _PageSize; }
			set { _PageSize = value; }
		}

		public bool WxfLook_Up
		{
			get { return _WxfLook_Up; }
			set { _WxfLook_Up = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string VIEW_STATUS_CODE
		{
			get { return _VIEW_STATUS_CODE; }
			set { _VIEW_STATUS_CODE = value; }
		}

		public string VIEW_STAGEU_CODE
		{
			get { return _VIEW_STAGEU_CODE; }
			set { _VIEW_STAGEU_CODE = value; }
		}

		public string ZZEventArgs
		{
			get { return _ZZEventArgs; }
			set { _ZZEventArgs = value; }
		}

		/// <summary>The PK_DATA of the row shown in the form.</summary>
		public string Pointer_Value
		{
			get { return _Pointer_Value; }
			set { _Pointer_Value = value; }
		}

		/// <summary>The list's state: PAGE.</summary>
		public VContexts VIEW_STATUS
		{
			get { return _VIEW_STATUS; }
			// A null assignment becomes an empty context, so Page never reads from null.
			set { _VIEW_STATUS = value ?? new VContexts(); }
		}

		public Wxf Wxf
		{
			get { return _Wxf; }
		}

		private int Page
		{
			// Any stored value below 1 reads as 1.
			get { return Math.Max(1, _VIEW_STATUS.getInteger("PAGE")); }
			set { _VIEW_STATUS["PAGE"] = value.ToString(); }
		}

		/// <summary>The page: the list's own field, else the state kept in the panels.</summary>
		public void OnInit(HttpContext objHttpContext)
		{
			// The list's own hidden field wins over the panel state, so a ZZPage click, which sets
			// that field, takes effect even when the panel state holds another page.
			string objPage = objHttpContext.Request[_Name + "_PAGE"];
			if (objPage == null)
			{
				objPage = VContexts.Parse(objHttpContext.Request["ZZPanels." + _UID_CODE + ".view_status"]).getValue("PAGE");
			}
			_VIEW_STATUS["PAGE"] = objPage;
			// Writes the clamped page back; for example, a posted "0" is stored as "1" before
			// Process uses it for the offset.
			Page = Page;
		}

		public void AddSimpleWhereClause(string objTable, string objColumn, string objValue)
		{
			// An empty or null value adds no filter. Otherwise the table.column name is quoted as
			// an identifier, the value goes through ZZData.Quote, and the two are joined with " =
			// ".
			if (!string.IsNullOrEmpty(objValue))
			{
				_SimpleWhere.Add(AttributeMapping.Quote(objTable + "." + objColumn) + " = " + ZZData.Quote(objValue));
			}
		}

		public void AddXWhereClause(string objKind, string objColumns, string objValue)
		{
			_XWhere.Add(new string[] { objKind, objColumns, objValue });
		}

		/// <summary>
		/// Must follow OnInit, which sets the page, and precede Html, which reads the rows, the
		/// page and the next-page flag. PageSize + 1 rows are read: the extra row only proves that
		/// a next page exists.
		/// </summary>
		public void Process()
		{
			ZZSQLStatement objStatement = new ZZSQLStatement();
			objStatement.Trans = _Trans;
			objStatement.UID_CODE = _UID_CODE;
			objStatement.Restrict = _PageSize + 1;
			objStatement.Process(_USQL_CODE);
			ZZQLite objZZQLite = objStatement.oZZQLite;
			foreach (string objTerm in _SimpleWhere) objZZQLite.AddWhereClause(objTerm);
			foreach (string[] objX in _XWhere) objZZQLite.AddXWhereClause(objX[0], objX[1], objX[2]);
			// Skips the earlier pages. PageSize 15 on page 3 gives offset 30, and with the limit
			// of 16 the query yields rows 31 to 46 at most.
			objZZQLite.Offset = (Page - 1) * _PageSize;
			objZZQLite.Make();

			QueryRows objRows = new QueryRows(_Trans);
			objRows.CommandText = objZZQLite.SQLStatement;
			objRows.Top = _PageSize + 1;
			objRows.Open();
			// A page past the end (say page 4 after rows were deleted) resets to page 1 and reruns
			// the whole query. The rerun cannot recurse again because Page is then 1.
			if (objRows.EOF && Page > 1)
			{
				objRows.Close();
				Page = 1;
				Process();
				return;
			}
			ZZCOLUMN objZZCOLUMN = new ZZCOLUMN();
			objZZCOLUMN.Trans = _Trans;
			// A fresh grid on each run; a Wxf reference taken before Process keeps the old rows.
			_Wxf = new Wxf();
			_Wxf.XDeclareStart();
			foreach (AttributeMapping objMapping in objZZQLite.AttributeMappings) _Wxf.XDeclare(objMapping);
			_Wxf.XDeclareFinal();
			_HasNext = false;
			// objCount counts the rows added. Reaching PageSize means the extra row was read,
			// which sets the flag without adding that row.
			for (int objCount = 0; !objRows.EOF; objCount++, objRows.MoveNext())
			{
				if (objCount == _PageSize)
				{
					_HasNext = true;
					break;
				}
				_Wxf.AddNew();
				List<string> objKeys = new List<string>();
				for (int I = 0; I < objZZQLite.AttributeMappings.Count; I++)
				{
					AttributeMapping objMapping = objZZQLite.AttributeMappings[I];
					_Wxf[objMapping.Name] = objRows[I];
					objZZCOLUMN.getDefault(objMapping.TableName, objMapping.ColumnName);
					// A column counts as a key when ZZCOLUMN, loaded by getDefault for its table
					// and column, reports PK_COLUMN_BIT. The encoded part is COLUMN=value, and a
					// null value gives "COLUMN=".
					if (objZZCOLUMN.PK_COLUMN_BIT) objKeys.Add(ZZGeneral.Base64Encoder(objMapping.ColumnName + "=" + objRows[I]));
				}
				// Key parts are joined with "|" in mapping order. This string is what ZZPick posts
				// and what Pointer_Value must equal for the row to be marked.
				_Wxf.PK_DATA = string.Join("|", objKeys);
				_Wxf.Update();
			}
			objRows.Close();
		}

		/// <summary>
		/// Uses the grid and flag from the last Process; captions and cell values are HTML-encoded,
		/// with cells first passed through XConvert.ToString.
		/// </summary>
		public string Html(ZZCaptions objCaptions)
		{
			XConvert objConvert = new XConvert();
			// The hidden page field carries the page shown, which is already reset to 1 if Process
			// found the requested page empty.
			StringBuilder objHtml = new StringBuilder("<div class=\"list\"><input type=\"hidden\" name=\"" + _Name + "_PAGE\" value=\"" + Page + "\"><table class=\"list\"><tr>");
			foreach (AttributeMapping objMapping in _Wxf.Columns)
			{
				objHtml.Append("<th>" + HttpUtility.HtmlEncode(objCaptions.Caption(_UID_CODE, "lbl_" + objMapping.ColumnName)) + "</th>");
			}
			objHtml.Append("</tr>\n");
			foreach (Dictionary<string, object> objRow in _Wxf.Rows)
			{
				string objPK = Convert.ToString(objRow["PK_DATA"]);
				// Marking compares the whole PK_DATA string, so a Pointer_Value built with the key
				// columns in another order marks nothing. Rows are clickable only when WxfLook_Up
				// is set.
				objHtml.Append("<tr" + (objPK == _Pointer_Value ? " class=\"marked\"" : "")
					+ (_WxfLook_Up ? " onclick=\"ZZPick('" + HttpUtility.HtmlAttributeEncode(objPK) + "')\"" : "") + ">");
				foreach (AttributeMapping objMapping in _Wxf.Columns)
				{
					objHtml.Append("<td>" + HttpUtility.HtmlEncode(objConvert.ToString(objRow[objMapping.Name])) + "</td>");
				}
				objHtml.Append("</tr>\n");
			}
			objHtml.Append("</table>");
			// The previous-page button appears from page 2 on; the next-page button appears only
			// when the last Process saw an extra row.
			if (Page > 1)
			{
				objHtml.Append("<button type=\"button\" onclick=\"ZZPage('" + _Name + "_PAGE'," + (Page - 1) + ")\">" + HttpUtility.HtmlEncode(objCaptions.Caption("lbl_PREV_PAGE")) + "</button> ");
			}
			objHtml.Append("<span class=\"page\">" + Page + "</span>");
			if (_HasNext)
			{
				objHtml.Append(" <button type=\"button\" onclick=\"ZZPage('" + _Name + "_PAGE'," + (Page + 1) + ")\">" + HttpUtility.HtmlEncode(objCaptions.Caption("lbl_NEXT_PAGE")) + "</button>");
			}
			return objHtml.Append("</div>\n").ToString();
		}
	}

	/// <summary>The page of a screen: status fields, tabs, toolbar, lookup, errors, form and list.</summary>
	public class Window
	{
		/// <summary>
		/// ZZFire fills ZZEventArgs, ZZEventStatus and ZZEventOpts and submits ZZForm. ZZSet skips
		/// names with no element, so those hidden inputs must be on the page for an event to
		/// travel. RefreshData fires DEFAULT only in ADDNEW or UPDATE status, and only when the
		/// named field differs from its value at load.
		/// </summary>
		private const string SCRIPT = "<script>\n"
			+ "function ZZSet(n,v){var e=document.getElementsByName(n)[0];if(e)e.value=v;}\n"
			+ "function ZZFire(a,s,o){ZZSet('ZZEventArgs',a);ZZSet('ZZEventStatus',s);ZZSet('ZZEventOpts',o||'');document.getElementById('ZZForm').submit();}\n"
			+ "function ZZPick(k){ZZFire('RETRIEVE;PICKUP','VIEW',k);}\n"
			+ "function ZZPage(n,p){ZZSet(n,p);ZZFire('RETRIEVE','VIEW');}\n"
			+ "function RefreshData(u,m,f){var s=document.getElementsByName('ZZVIEW_STATUS_CODE')[0].value,e=document.getElementsByName(f)[0];"
			+ "if((s=='ADDNEW'||s=='UPDATE')&&e&&e.value!=e.defaultValue)ZZFire('DEFAULT',s);}\n"
			+ "</script>\n";
		private const string STYLE = "<style>body{font-family:sans-serif;font-size:14px}th{text-align:left;font-weight:normal;color:#444}"
			+ ".req{color:#c00}.errors{color:#c00}.tabs span,.tabs button{margin-right:8px}.toolbar{margin:8px 0}"
			+ "table.list{border-collapse:collapse;margin-top:12px}table.list td,table.list th{border:1px solid #ccc;padding:2px 6px}"
			+ "table.list tr:hover{background:#eef}tr.marked{background:#ffd}input[readonly],textarea[readonly]{background:#f2f2f2}</style>\n";

		private StreamContext _Trans;
		private string _ZZLiveBlock = "";
		private string _LOGON_LANG = "";
		private string _DbName = "";
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private XStatus _WindowsStatus = new XStatus();
		private string _UID_CODE = "";
		private string _Template = "";
		private List<LogisticException> _Exceptions = new List<LogisticException>();
		private WebPanels _Panels = new WebPanels();
		private WebLookup _Lookup;
		private List<XForm> _Forms = new List<XForm>();
		private WebCellsPanel _WxfPanel;
		private WebBTNS _ToolBar = new WebBTNS();

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string ZZLiveBlock
		{
			get { return _ZZLiveBlock; }
			set { _ZZLiveBlock = value; }
		}

		public string LOGON_LANG
		{
			get { return _LOGON_LANG; }
			set { _LOGON_LANG = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public string VIEW_STATUS_CODE
		{
			get { return _VIEW_STATUS_CODE; }
			set { _VIEW_STATUS_CODE = value; }
		}

		public string VIEW_STAGEU_CODE
		{
			get { return _VIEW_STAGEU_CODE; }
			set { _VIEW_STAGEU_CODE = value; }
		}

		public XStatus WindowsStatus
		{
			get { return _WindowsStatus; }
			set { _WindowsStatus = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string Template
		{
			get { return _Template; }
			set { _Template = value; }
		}

		public List<LogisticException> Exceptions
		{
			get { return _Exceptions; }
			set { _Exceptions = value; }
		}

		/// <summary>
		/// Unlike AddWebForm, which appends, these Add methods replace the single panels, lookup,
		/// list or toolbar object.
		/// </summary>
		public void AddPanels(WebPanels objPanels)
		{
			_Panels = objPanels;
		}

		public void AddLookUp(WebLookup objLookup)
		{
			_Lookup = objLookup;
		}

		public void AddWebForm(XForm objForm)
		{
			_Forms.Add(objForm);
		}

		public void AddWxfPanel(WebCellsPanel objPanel)
		{
			_WxfPanel = objPanel;
		}

		public void AddToolBar(WebBTNS objBTNS)
		{
			_ToolBar = objBTNS;
		}

		/// <summary>Loads the request's values into the controls, the lookup, its option and the panels.</summary>
		public void OnInit(HttpContext objHttpContext)
		{
			HttpRequest objRequest = objHttpContext.Request;
			foreach (XForm objForm in _Forms)
			{
				foreach (AComponent objComponent in objForm.Controls.Concat(objForm.AuthControls))
				{
					// A control keeps its current Text unless the request carries its name; a
					// posted empty value still overwrites it.
					if (objRequest[objComponent.Name] != null) objComponent.Text = objRequest[objComponent.Name];
				}
			}
			if (_Lookup != null)
			{
				if (objRequest["Txt_Quick_Lookup"] != null) _Lookup.Text = objRequest["Txt_Quick_Lookup"];
				if (objRequest[_Lookup.XWebOption.Name] != null) _Lookup.XWebOption.Text = objRequest[_Lookup.XWebOption.Name];
			}
			// AllKeys may hold null for a nameless entry, hence the null check below. The value
			// comes from the request indexer, which looks in the query string before the form.
			foreach (string objKey in objRequest.QueryString.AllKeys.Concat(objRequest.Form.AllKeys))
			{
				// The dot after "ZZPanels." must lie past index 9, so the panel name is not empty.
				// "ZZPanels.P1.view_status" sets panel "P1", field "view_status"; any further dots
				// stay in the field name.
				if (objKey != null && objKey.StartsWith("ZZPanels.") && objKey.IndexOf('.', 9) > 9)
				{
					int objAt = objKey.IndexOf('.', 9);
					_Panels[objKey.Substring(9, objAt - 9), objKey.Substring(objAt + 1)] = objRequest[objKey];
				}
			}
		}

		private static string Hidden(string objName, string objValue)
		{
			return "<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(objName) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(objValue) + "\">";
		}

		/// <summary>
		/// Exact match against a comma-separated list with no trimming: "VIEW,UPDATE" holds
		/// "UPDATE" but "VIEW, UPDATE" does not. A null list throws.
		/// </summary>
		private static bool Holds(string objList, string objStatus)
		{
			return Array.IndexOf(objList.Split(','), objStatus) >= 0;
		}

		/// <summary>
		/// Writes the visible controls as caption and value cells in table rows, starting a row at
		/// the first control and at each NEW_LINE. Hidden controls go to objHidden, which is shared
		/// across forms, so Render can output them after all form tables.
		/// </summary>
		private string Controls(List<AComponent> objControls, string objStatus, StringBuilder objHidden)
		{
			StringBuilder objHtml = new StringBuilder("<table class=\"form\">");
			bool objOpen = false;
			foreach (AComponent objComponent in objControls)
			{
				if (objComponent.IsHidden || objComponent is WebHideBox)
				{
					objHidden.Append(objComponent.Html(objStatus));
					continue;
				}
				if (!objOpen || objComponent.NEW_LINE)
				{
					objHtml.Append(objOpen ? "</tr>\n<tr>" : "<tr>");
					objOpen = true;
				}
				objHtml.Append("<th>" + HttpUtility.HtmlEncode(objComponent.Caption) + (objComponent.Compulsory ? "<span class=\"req\">*</span>" : "") + "</th>");
				// Each control takes a caption cell and a value cell. COLSPAN 2 therefore gives
				// colspan 3, spanning the next pair as well. A COLSPAN or ROWSPAN below 1 yields
				// 1.
				objHtml.Append("<td colspan=\"" + Math.Max(1, 2 * objComponent.COLSPAN - 1) + "\" rowspan=\"" + Math.Max(1, objComponent.ROWSPAN) + "\">" + objComponent.Html(objStatus));
				WebTextBox objTextBox = objComponent as WebTextBox;
				// The browse helper appears only for text boxes that have a Browser and are
				// editable in the current status.
				if (objTextBox != null && objTextBox.Browser != null && objComponent.Editable(objStatus))
				{
					objHtml.Append(objTextBox.Browser.Html(_Trans, objComponent.Name));
				}
				objHtml.Append("</td>");
			}
			// With no visible control no row was opened, so only the table is closed.
			return objHtml.Append(objOpen ? "</tr></table>\n" : "</table>\n").ToString();
		}

		public void Render(HtmlTextWriter objTextWriter)
		{
			ZZCaptions objCaptions = new ZZCaptions();
			objCaptions.DbName = _DbName;
			objCaptions.LoadCaption();
			// An empty status renders as VIEW, which also governs toolbar filtering and control
			// rendering.
			string objStatus = _VIEW_STATUS_CODE == "" ? "VIEW" : _VIEW_STATUS_CODE;
			StringBuilder objHtml = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>"
				+ HttpUtility.HtmlEncode(_UID_CODE + " " + objCaptions.Caption(_UID_CODE, "lbl_TITLE")) + "</title>\n" + STYLE + SCRIPT + "</head><body>\n");
			// Posts to "?", so the page's query string is dropped; state rides in the hidden
			// inputs that follow.
			objHtml.Append("<form id=\"ZZForm\" method=\"post\" action=\"?\">\n");
			foreach (string objName in XStatus.STATUS_FIELDS) objHtml.Append(Hidden(objName, _WindowsStatus[objName]));
			objHtml.Append(Hidden("LOGON_LANG", _LOGON_LANG) + Hidden("IsPostBack", "1"));
			// Event fields go out blank, so a post not made through ZZFire carries no event left
			// from an earlier one.
			foreach (string objName in XStatus.EVENT_FIELDS) objHtml.Append(Hidden(objName, ""));
			// Panel values return under the ZZPanels. prefix that OnInit parses on the next post.
			foreach (KeyValuePair<string, string> objPanel in _Panels.Values) objHtml.Append(Hidden("ZZPanels." + objPanel.Key, objPanel.Value));

			objHtml.Append("\n<div class=\"tabs\">");
			foreach (VContexts objTab in _Panels.Tabs)
			{
				string objCaption = HttpUtility.HtmlEncode(objCaptions.Caption(objTab.getValue("LABEL_ID")));
				// Only this screen's own tab is a button, firing RETRIEVE;ACTIVETAB; other tabs
				// are plain labels.
				objHtml.Append(objTab.getValue("TAB_UID_CODE") == _UID_CODE
					? "<button type=\"button\" onclick=\"ZZFire('RETRIEVE;ACTIVETAB','VIEW')\"><b>" + objCaption + "</b></button>"
					: "<span>" + objCaption + "</span>");
			}
			objHtml.Append("</div>\n<div class=\"toolbar\">");
			foreach (VContexts objButton in _ToolBar.Buttons)
			{
				// A button shows only when the current status is in its VIEW_STATUS_CODE list.
				if (!Holds(objButton.getValue("VIEW_STATUS_CODE"), objStatus)) continue;
				objHtml.Append("<button type=\"button\" onclick=\"ZZFire('" + HttpUtility.HtmlAttributeEncode(objButton.getValue("EVENT_ARGS")) + "','"
					+ HttpUtility.HtmlAttributeEncode(objButton.getValue("EVENT_STATUS")) + "')\">"
					+ HttpUtility.HtmlEncode(objCaptions.Caption(_UID_CODE, objButton.getValue("LABEL_ID"))) + "</button> ");
			}
			objHtml.Append("</div>\n");
			if (_Lookup != null) objHtml.Append("<div class=\"lookup\">" + _Lookup.Html(objCaptions.Caption(_UID_CODE, "lbl_LOOKUP")) + "</div>\n");
			if (_Exceptions.Count > 0)
			{
				objHtml.Append("<ul class=\"errors\">");
				foreach (LogisticException objException in _Exceptions)
				{
					objHtml.Append("<li>" + HttpUtility.HtmlEncode(objException.Name + ": " + objException.Logistic + " (" + objException.Refx + ")") + "</li>");
				}
				objHtml.Append("</ul>\n");
			}
			StringBuilder objHidden = new StringBuilder();
			foreach (XForm objForm in _Forms)
			{
				// Controls follow their Index order, while AuthControls keep list order in a table
				// of their own.
				objHtml.Append(Controls(objForm.Controls.OrderBy(x => x.Index).ToList(), objStatus, objHidden));
				if (objForm.AuthControls.Count > 0) objHtml.Append(Controls(objForm.AuthControls, objStatus, objHidden));
			}
			// The hidden inputs of all forms go after every form table but inside the form, so
			// they still post.
			objHtml.Append(objHidden.ToString() + "\n");
			// The list renders only when one was added and its IsRender is true; its Html needs
			// Process to have run first.
			if (_WxfPanel != null && _WxfPanel.IsRender) objHtml.Append(_WxfPanel.Html(objCaptions));
			objHtml.Append("</form></body></html>\n");
			objTextWriter.Write(objHtml.ToString());
		}
	}
}
