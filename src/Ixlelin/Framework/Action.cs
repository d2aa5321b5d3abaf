/*
 * Request plumbing for a screen. BaseAction splits the event string ZZEventArgs on ';' and calls
 * one virtual handler, which a subclass overrides. XStatus copies named request fields into a
 * VContexts, and WebPanels stores values under UID.KEY keys. dbTab, ZZBTNS and dbToolbar load a
 * screen's tab and button rows through ZZData.Rows, handing it their Trans as is, so set Trans
 * before calling Create or Process. dbToolbar copies its settings into a fresh ZZBTNS, runs it and
 * keeps that object's WebBTNS.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>An action: Process dispatches the request's ZZEventArgs to its handler.</summary>
	public class BaseAction
	{
		private StreamContext _Trans;
		private string _DbName = "";
		private string _ZZEventArgs = "";
		private string _ZZVIEW_STATUS_CODE = "";

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public string ZZEventArgs
		{
			get { return _ZZEventArgs; }
			// Null becomes "", so Process can always split the value; Trans and the other strings
			// here have no such guard.
			set { _ZZEventArgs = value ?? ""; }
		}

		public string ZZVIEW_STATUS_CODE
		{
			get { return _ZZVIEW_STATUS_CODE; }
			set { _ZZVIEW_STATUS_CODE = value; }
		}

		public virtual void OnRetrieve(string cDefined_Code) { }

		public virtual void OnDefault() { }

		public virtual void OnUpdate() { }

		public virtual void OnAddNew() { }

		public virtual void OnDelete() { }

		public virtual void OnUserDef(string cAction_Code, string cDefined_Code) { }

		public virtual void OnInit(HttpContext objHttpContext) { }

		public virtual void Render(HtmlTextWriter objTextWriter) { }

		/// <summary>"" or RETRIEVE[;code], DEFAULT, ADDNEW, UPDATE, DELETE, USERDEF;action;defined.</summary>
		public virtual void Process()
		{
			// Split always yields at least one element, so arrayArgs[0] exists even for "". For
			// example, "USERDEF;A;B" gives {"USERDEF","A","B"}.
			string[] arrayArgs = _ZZEventArgs.Split(';');
			// Matching is exact and case-sensitive, and there is no default case, so any other
			// first part, such as "update", calls no handler.
			switch (arrayArgs[0])
			{
				case "":
				case "RETRIEVE":
					// A missing part becomes "" instead of causing an index error: "RETRIEVE"
					// alone calls OnRetrieve(""), and "RETRIEVE;LOOKUP" calls
					// OnRetrieve("LOOKUP").
					OnRetrieve(arrayArgs.Length > 1 ? arrayArgs[1] : "");
					break;
				case "DEFAULT":
					OnDefault();
					break;
				case "ADDNEW":
					OnAddNew();
					break;
				case "UPDATE":
					OnUpdate();
					break;
				case "DELETE":
					OnDelete();
					break;
				case "USERDEF":
					// Parts after the third are ignored, and a short string fills the gaps with
					// "": "USERDEF;A" calls OnUserDef("A", "").
					OnUserDef(arrayArgs.Length > 1 ? arrayArgs[1] : "", arrayArgs.Length > 2 ? arrayArgs[2] : "");
					break;
			}
		}
	}

	/// <summary>The status and event fields of the request, written back by the window.</summary>
	public class XStatus
	{
		/// <summary>
		/// These names, plus LOGON_LANG and IsPostBack, are the keys OnInit reads. The array
		/// references are readonly, but their elements can still be changed.
		/// </summary>
		public static readonly string[] STATUS_FIELDS = { "ZZLiveBlock", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE", "ZZXUID_CODE", "ZZUSQL_CODE" };
		public static readonly string[] EVENT_FIELDS = { "ZZEventArgs", "ZZEventStatus", "ZZEventStage", "ZZEventOpts" };
		private VContexts _Values = new VContexts();

		public void OnInit(HttpContext objHttpContext)
		{
			List<string> objNames = new List<string>(STATUS_FIELDS);
			objNames.AddRange(EVENT_FIELDS);
			objNames.Add("LOGON_LANG");
			objNames.Add("IsPostBack");
			foreach (string objName in objNames)
			{
				// The HttpRequest indexer looks through query string, form, cookies and server
				// variables; an absent field is stored as "" so later reads don't meet null.
				_Values[objName] = objHttpContext.Request[objName] ?? "";
			}
		}

		public string this[string objKey]
		{
			get { return _Values.getValue(objKey); }
			set { _Values[objKey] = value; }
		}
	}

	/// <summary>Values the tabs of a document share, kept across requests as ZZPanels.UID.KEY fields; and the tab strip.</summary>
	public class WebPanels
	{
		private VContexts _Values = new VContexts();
		private List<VContexts> _Tabs = new List<VContexts>();

		public string this[string objUID_CODE, string objKey]
		{
			// The key joins UID and key with a dot, so UID "A" with key "B" reads and writes entry
			// "A.B".
			get { return _Values.getValue(objUID_CODE + "." + objKey); }
			set { _Values[objUID_CODE + "." + objKey] = value; }
		}

		public VContexts getVContexts(string objUID_CODE, string objKey)
		{
			// Round-trips with setValue: a VContexts is stored as its ToString text and rebuilt
			// with VContexts.Parse when read.
			return VContexts.Parse(this[objUID_CODE, objKey]);
		}

		public void setValue(string objUID_CODE, string objKey, VContexts objValue)
		{
			this[objUID_CODE, objKey] = objValue.ToString();
		}

		public VContexts Values
		{
			get { return _Values; }
		}

		public List<VContexts> Tabs
		{
			get { return _Tabs; }
			set { _Tabs = value; }
		}
	}

	/// <summary>Creates the panels of a screen with its tabs (ZZTAB).</summary>
	public class dbTab
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private WebPanels _Panels = new WebPanels();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public WebPanels Panels
		{
			get { return _Panels; }
		}

		public void Create()
		{
			// Create replaces the WebPanels object, so values put into Panels before the call are
			// dropped, and a reference to the old Panels no longer sees the new tabs.
			_Panels = new WebPanels();
			// _UID_CODE is passed as the {0} argument; the rows come back in ordinal order, each a
			// VContexts holding tab_uid_code and label_id.
			_Panels.Tabs = ZZData.Rows(_Trans, "SELECT tab_uid_code, label_id FROM zztab WHERE uid_code = {0} ORDER BY ordinal", _UID_CODE);
		}
	}

	/// <summary>
	/// Holds only a UID code and a Trans; no member here reads them.
	/// </summary>
	public class XOption
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}
	}

	/// <summary>The buttons (ZZBTNS rows) of a toolbar.</summary>
	public class WebBTNS
	{
		private List<VContexts> _Buttons = new List<VContexts>();

		public List<VContexts> Buttons
		{
			get { return _Buttons; }
		}
	}

	/// <summary>ZZBTNS rows of the ;-listed codes (of BTN_CLASS_CODE when set); NEED_VERIFIED ones only on Verified data.</summary>
	public class ZZBTNS
	{
		private string _BTNS_CODE = "";
		private string _UID_CODE = "";
		private string _BTN_CLASS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private string _DATA_STATUS_CODE = "";
		private StreamContext _Trans;
		private WebBTNS _BTNS = new WebBTNS();

		public string BTNS_CODE
		{
			get { return _BTNS_CODE; }
			set { _BTNS_CODE = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string BTN_CLASS_CODE
		{
			get { return _BTN_CLASS_CODE; }
			set { _BTN_CLASS_CODE = value; }
		}

		public string VIEW_STAGEU_CODE
		{
			get { return _VIEW_STAGEU_CODE; }
			set { _VIEW_STAGEU_CODE = value; }
		}

		public string DATA_STATUS_CODE
		{
			get { return _DATA_STATUS_CODE; }
			set { _DATA_STATUS_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public WebBTNS BTNS
		{
			get { return _BTNS; }
		}

		public void Process()
		{
			// Each run starts a new WebBTNS, so repeated calls don't pile up buttons, and a BTNS
			// reference taken earlier keeps the old list.
			_BTNS = new WebBTNS();
			foreach (string objCode in _BTNS_CODE.Split(';'))
			{
				// Empty parts from a leading, trailing or doubled ';' are skipped; for example,
				// "A;;B;" queries codes A and B only.
				if (objCode == "") continue;
				// Buttons come out grouped by code in BTNS_CODE order, each group in ordinal
				// order; a code listed twice adds its rows twice.
				foreach (VContexts objRow in ZZData.Rows(_Trans, "SELECT * FROM zzbtns WHERE btns_code = {0} ORDER BY ordinal", objCode))
				{
					// With BTN_CLASS_CODE empty every class passes; otherwise the match is exact
					// and case-sensitive.
					if (_BTN_CLASS_CODE != "" && objRow.getValue("BTN_CLASS_CODE") != _BTN_CLASS_CODE) continue;
					// A NEED_VERIFIED button is kept only when DATA_STATUS_CODE is exactly
					// "Verified".
					if (objRow.getBoolean("NEED_VERIFIED") && _DATA_STATUS_CODE != "Verified") continue;
					_BTNS.Buttons.Add(objRow);
				}
			}
		}
	}

	public class dbToolbar
	{
		private string _BTNS_CODE = "";
		private string _UID_CODE = "";
		private string _DATA_STATUS_CODE = "";
		private StreamContext _Trans;
		private WebBTNS _XWebBTNS = new WebBTNS();

		public string BTNS_CODE
		{
			get { return _BTNS_CODE; }
			set { _BTNS_CODE = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string DATA_STATUS_CODE
		{
			get { return _DATA_STATUS_CODE; }
			set { _DATA_STATUS_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public WebBTNS XWebBTNS
		{
			get { return _XWebBTNS; }
		}

		public void Process()
		{
			// BTN_CLASS_CODE is not copied over, so it stays "" and no class filter applies to
			// toolbar buttons.
			ZZBTNS objBTNS = new ZZBTNS();
			objBTNS.BTNS_CODE = _BTNS_CODE;
			objBTNS.UID_CODE = _UID_CODE;
			objBTNS.Trans = _Trans;
			objBTNS.DATA_STATUS_CODE = _DATA_STATUS_CODE;
			objBTNS.Process();
			_XWebBTNS = objBTNS.BTNS;
		}
	}
}
