/*
 * Builds a web entry and view form for detail rows keyed by REC_NO and SERIAL_NO, with vendor,
 * purchase order, item, unit and quantity fields, moves values between its controls and a
 * UID08022BE entity, and renders the window with a toolbar and a paged list. OnInit must run
 * first: it reads the request's status values, creates the shared StreamContext Trans, builds
 * every control and registers the controls, lookup and list panel with oXForm and oWindow.
 * setValue copies control text into the entity with type conversion, and getValue copies the
 * entity back into the controls as strings. Render depends on the Trans and panels that OnInit set
 * up. It builds the toolbar, writes the view status and stage back into the status data for the
 * next request, filters the list, and then writes the window's HTML.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Ixlelin.Entity;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// User Interface for Document entry form & view status
	/// Class'name = UID08022BV [UID08022BV.cs]
	/// Gen by VUIDCodeGen  Date : 2010/10/09
	/// </summary>
	public class UID08022BV
	{
		#region VAR_FILENAME

		/// <summary>
		/// Source tag passed as the first argument of every ZZTrace call in this class.
		/// </summary>
		private const string ZFILE_NAME = "UID08022BV";

		/// <summary>
		/// Edition value handed to the list panel through ZZMUKI_EDITION in OnInit.
		/// </summary>
		private const string IXLELIN_EDITION = "MIN";

		#endregion

		//basic class
		private Ixlelin.Framework.UI.XForm oXForm;
		/// <summary>
		/// Created once in OnInit from DbName and handed to the converter, permission checker, tab
		/// builder, window, lookup, setting, dependency, custom-field, toolbar and list objects so
		/// they all share one context. It is null until OnInit runs, so Render cannot be called
		/// before OnInit.
		/// </summary>
		private Dot.StreamObject.StreamContext Trans;

		#region var_cntrls

		//Panels
		private Ixlelin.Framework.UI.WebPanels objWebPanels = new Ixlelin.Framework.UI.WebPanels();
		//variable tools
		private Ixlelin.Framework.Business.XEventArgs objXEventArgs = new Ixlelin.Framework.Business.XEventArgs();
		/// <summary>
		/// Given Trans in OnInit and asked once whether the logged-on user has SECURITY_CODE
		/// access; the answer decides whether the audit and security captions are attached to the
		/// form.
		/// </summary>
		private Ixlelin.Framework.ZZDocsPermission _DocsPermission = new Ixlelin.Framework.ZZDocsPermission();
		//lookup document object
		//system field
		private Ixlelin.Framework.UI.XStatus _STATUS_DATA=new Ixlelin.Framework.UI.XStatus();
		/// <summary>
		/// Holds the search text typed by the user. Render only builds a search filter when both
		/// this text and the option text are non-empty.
		/// </summary>
		private Ixlelin.Framework.UI.WebLookup _WebLookup = new Ixlelin.Framework.UI.WebLookup();
		/// <summary>
		/// Holds the column choice for the quick search. Its Text is a single column key, the
		/// any-column key, or a semicolon-separated list, and Render picks the where-clause form
		/// from that.
		/// </summary>
		private Ixlelin.Framework.UI.WebOption _WebOption = new Ixlelin.Framework.UI.WebOption();
		//for Inherits from aspx
		private Ixlelin.Framework.UI.Window oWindow =new Ixlelin.Framework.UI.Window();
		//Business_Objects
		private Ixlelin.Framework.UI.WebBTNS objWebBTNS = new Ixlelin.Framework.UI.WebBTNS();
		//List-Only
		private Ixlelin.Framework.UI.WebCellsPanel _WebCellsPanel = new Ixlelin.Framework.UI.WebCellsPanel(); 		
		//ToolTips
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USECURITY_CODE1 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USECURITY_CODE2 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USECURITY_CODE3 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USECURITY_CODE4 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USECURITY_CODE5 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USECURITY_CODE6 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_UZADD_DATE = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_UZADD_USER = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_UZCHG_DATE = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_UZCHG_USER = new Ixlelin.Framework.UI.WebCaption();
		/// <summary>
		/// Shows the entity's USECURITY_RIGHT converted with ToString in getValue, unlike the other
		/// captions, which are assigned directly.
		/// </summary>
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USECURITY_RIGHT = new Ixlelin.Framework.UI.WebCaption();
		/// <summary>
		/// Gets its text in Render from the current view stage code, not from the entity.
		/// </summary>
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_USTAGE_CODE = new Ixlelin.Framework.UI.WebCaption();
		/// <summary>
		/// Hidden box that is added with AddObject whether or not the permission check passes; its
		/// Index 102002 falls just after REC_NO's 102000.
		/// </summary>
		private Ixlelin.Framework.UI.WebHideBox objDATA_VFS_UXDIR_CODE = new Ixlelin.Framework.UI.WebHideBox();
		//Hidden
		private Ixlelin.Framework.UI.WebCaption objGRNDTLM_XUID_CODE= new Ixlelin.Framework.UI.WebCaption();
		/// <summary>
		/// Collects every control built from the custom-field rows in OnInit, in row order; the
		/// same controls are also added to oXForm.
		/// </summary>
		private List<Ixlelin.Framework.Business.AComponent> _ZZCDFElect = new List<Ixlelin.Framework.Business.AComponent>();
		//EXCEPTIONS
		public List<LogisticException> Exceptions = new List<LogisticException>();
		#endregion

		#region var_zfield

		//#### for WebBTNS
		private string _ATVT_CODE = "";
		//basic_var for UID_CODE
		private string UID_CODE = "UID08022B";
		//basic-object
		private string _DbName="";
		//basic-parameter
		private string _DATA_STATUS_CODE="NONE";
		/// <summary>
		/// Filled from the status data first; OnInit only falls back to the live block's LOGON_LANG
		/// when the status value is empty.
		/// </summary>
		private string _LOGON_LANG="";
		/// <summary>
		/// Key into XLiveManagement for the logon values; also passed to the converter and the
		/// window.
		/// </summary>
		private string _ZZLiveBlock = "";
		private string _ZZEventOpts = "";
		/// <summary>
		/// View status carried between requests: OnInit reads it from the status data and Render
		/// writes it back.
		/// </summary>
		private string _ZZVIEW_STATUS_CODE = "";
		/// <summary>
		/// View stage carried the same way as the view status; Render also shows it in the stage
		/// caption and passes it to the advance buttons and list panel.
		/// </summary>
		private string _ZZVIEW_STAGEU_CODE = "";
		//Event args for fire
		private string _ZZEventStatus="";
		/// <summary>
		/// Read from the status data in OnInit; nothing else in this class reads it.
		/// </summary>
		private string _ZZEventStage="";
		/// <summary>
		/// Read from the status data in OnInit and passed to the list panel in Render.
		/// </summary>
		private string _ZZEventArgs = "";

		/// <summary>
		/// Read from the live block in OnInit and used as the user for the document permission
		/// check.
		/// </summary>
		private string _ZZLOGON_ID = "";
		#endregion

		#region VAR_UTIL

		/// <summary>
		/// Bound to the live block and Trans in OnInit; every value that setValue and getValue move
		/// between controls and the entity passes through it.
		/// </summary>
		private XConvert _Convert = new XConvert();
		/// <summary>
		/// Replaced by a fresh instance in OnInit, which sets DbName and calls LoadCaption before
		/// any Caption lookup is made.
		/// </summary>
		private ZZCaptions _Captions = new ZZCaptions();

		#endregion

		//entity
		private UID08022BE _UID08022BEntity = new UID08022BE();

		#region var_basic_objects

		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_REC_NO = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objGRNDTLM_REC_NOBrw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_REC_DT = new Ixlelin.Framework.UI.WebTextBox();
		//for WebDigitBox
		private Ixlelin.Framework.UI.WebDigitBox objGRNDTLM_SERIAL_NO = new Ixlelin.Framework.UI.WebDigitBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objVARIABLE_VEN_CODE = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objVARIABLE_VEN_CODEBrw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objVARIABLE_VEN_NAME01 = new Ixlelin.Framework.UI.WebTextBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objVARIABLE_TRANS_CODE = new Ixlelin.Framework.UI.WebTextBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objVARIABLE_WH_CODE = new Ixlelin.Framework.UI.WebTextBox();
		//for WebDateBox
		private Ixlelin.Framework.UI.WebDateBox objVARIABLE_TRANS_DATE = new Ixlelin.Framework.UI.WebDateBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_TRANS_PO_DT = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objGRNDTLM_TRANS_PO_DTBrw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_TRANS_PO_NO = new Ixlelin.Framework.UI.WebTextBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_ITEM_NO = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objGRNDTLM_ITEM_NOBrw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objVARIABLE_ITEM_NAME01 = new Ixlelin.Framework.UI.WebTextBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_UOM_CODE = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objGRNDTLM_UOM_CODEBrw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objVARIABLE_ITEM_NAME02 = new Ixlelin.Framework.UI.WebTextBox();
		//for WebFloatBox
		private Ixlelin.Framework.UI.WebFloatBox objVARIABLE_PU_REQ_QTY = new Ixlelin.Framework.UI.WebFloatBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objVARIABLE_PU_UOM_CODE = new Ixlelin.Framework.UI.WebTextBox();
		//for WebFloatBox
		private Ixlelin.Framework.UI.WebFloatBox objVARIABLE_PO_REQ_QTY = new Ixlelin.Framework.UI.WebFloatBox();
		//for WebFloatBox
		private Ixlelin.Framework.UI.WebFloatBox objVARIABLE_PO_BAL_QTY = new Ixlelin.Framework.UI.WebFloatBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_TRANS_UDFX1 = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objGRNDTLM_TRANS_UDFX1Brw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_TRANS_UDFX3 = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objGRNDTLM_TRANS_UDFX3Brw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_TRANS_UDFX4 = new Ixlelin.Framework.UI.WebTextBox();
		//for WebBrowser
		private Ixlelin.Framework.UI.WebBrowser objGRNDTLM_TRANS_UDFX4Brw = new Ixlelin.Framework.UI.WebBrowser();
		//for WebFloatBox
		private Ixlelin.Framework.UI.WebFloatBox objGRNDTLM_TRANS_QTY = new Ixlelin.Framework.UI.WebFloatBox();
		//for WebTextBox
		private Ixlelin.Framework.UI.WebTextBox objGRNDTLM_REFX_NO = new Ixlelin.Framework.UI.WebTextBox();
		//for WebMemoBox
		private Ixlelin.Framework.UI.WebMemoBox objGRNDTLM_TRANS_RMK = new Ixlelin.Framework.UI.WebMemoBox();
		
		#endregion

		#region Get_Set_Public_Property

		/// <summary>
		/// Entity that setValue fills and getValue reads; assigning a new one swaps what both
		/// methods work on, and Render reads its DATA_STATUS_CODE and PK_DATA.
		/// </summary>
		public UID08022BE Entity
		{
			// Returns the entity instance that setValue and getValue share.
			get { return _UID08022BEntity; }
			// Replaces the shared entity instance.
			set { _UID08022BEntity = value; }
		}

		/// <summary>
		/// Proxies the lookup control's text, which Render uses as the search value.
		/// </summary>
		public string ZZLookup
		{
			// Reads the search text straight from the lookup control.
			get { return _WebLookup.Text; }
			// Writes the search text straight into the lookup control.
			set { _WebLookup.Text = value; }
		}

		/// <summary>
		/// Proxies the option control's text, which Render uses to choose the search column or
		/// columns.
		/// </summary>
		public string ZZWebOption
		{
			// Reads the chosen column key from the option control.
			get { return _WebOption.Text; }
			// Writes the column key into the option control.
			set { _WebOption.Text = value; }
		}

		/// <summary>
		/// OnInit replaces this field with the panels built by dbTab, so a value set before OnInit
		/// is lost.
		/// </summary>
		public Ixlelin.Framework.UI.WebPanels ZZPanels 
		{
			// Returns the panels that Render and getValue use to exchange values keyed by form
			// code.
			get { return objWebPanels; }
			// Replaces the panels field.
			set { objWebPanels = value; }
		}

		/// <summary>
		/// OnInit overwrites this from ZZGeneral.DbName(), so a value set before OnInit does not
		/// survive it.
		/// </summary>
		public string DbName
		{
			// Returns the database name used for Trans and the helpers.
			get { return _DbName; }
			// Stores the database name.
			set { _DbName = value; }
		}

		/// <summary>
		/// OnInit overwrites this from the status data before using it as the live block key.
		/// </summary>
		public string ZZLiveBlock
		{
			// Returns the live block key.
			get { return _ZZLiveBlock; }
			// Stores the live block key.
			set { _ZZLiveBlock = value; }
		}

		/// <summary>
		/// OnInit sets this from the live block's LOGON_ID.
		/// </summary>
		public string ZZLOGON_ID
		{
			// Returns the logged-on user used in the permission check.
			get { return _ZZLOGON_ID; }
			// Stores the logged-on user.
			set { _ZZLOGON_ID = value; }
		}

		/// <summary>
		/// Set from the status data in OnInit.
		/// </summary>
		public string ZZEventOpts 
		{
			// Returns the event options string.
			get { return _ZZEventOpts; }
			// Stores the event options string.
			set { _ZZEventOpts = value; }
		}

		/// <summary>
		/// Setting this before Render changes what Render stores back into the status data and
		/// passes to the window and list.
		/// </summary>
		public string ZZVIEW_STATUS_CODE
		{
			// Returns the view status.
			get { return _ZZVIEW_STATUS_CODE; }
			// Stores the view status.
			set { _ZZVIEW_STATUS_CODE = value; }
		}

		/// <summary>
		/// Setting this before Render changes the stage shown, stored and passed to the buttons and
		/// list.
		/// </summary>
		public string ZZVIEW_STAGEU_CODE
		{
			// Returns the view stage.
			get { return _ZZVIEW_STAGEU_CODE; }
			// Stores the view stage.
			set { _ZZVIEW_STAGEU_CODE = value; }
		}

		/// <summary>
		/// Set from the status data in OnInit.
		/// </summary>
		public string ZZEventStatus
		{
			// Returns the event status.
			get { return _ZZEventStatus; }
			// Stores the event status.
			set { _ZZEventStatus = value; }
		}
		public string ZZEventStage
		{
			// Returns the event stage.
			get { return _ZZEventStage; }
			// Stores the event stage.
			set { _ZZEventStage = value; }
		}

		/// <summary>
		/// Render passes this value to the list panel.
		/// </summary>
		public string ZZEventArgs
		{
			// Returns the event arguments.
			get { return _ZZEventArgs; }
			// Stores the event arguments.
			set { _ZZEventArgs = value; }
		}

		/// <summary>
		/// OnInit fills this from the status data or, when that is empty, from the live block, and
		/// gives it to the window.
		/// </summary>
		public string LOGON_LANG
		{
			// Returns the logon language.
			get { return _LOGON_LANG; }
			// Stores the logon language.
			set { _LOGON_LANG = value; }
		}

		/// <summary>
		/// Defaults to an empty string.
		/// </summary>
		public string ATVT_CODE
		{
			// Returns the activity code.
			get { return _ATVT_CODE; }
			// Stores the activity code.
			set { _ATVT_CODE = value; }
		}

		/// <summary>
		/// Defaults to NONE; the toolbar builders in Render take the entity's DATA_STATUS_CODE
		/// instead of this property.
		/// </summary>
		public string DATA_STATUS_CODE
		{
			// Returns the data status code.
			get { return _DATA_STATUS_CODE; }
			// Stores the data status code.
			set { _DATA_STATUS_CODE = value; }
		}
		#endregion

		#region Init
		
		/// <summary>
		/// Initialize Variable & Object
		/// User Interface for Document entry form & view status
		/// Gen by VUIDCodeGen  Date : 2010/10/09
		/// </summary>
		public void OnInit(System.Web.HttpContext objHttpContext)
		{
		
			// Form code used as the key for captions, tabs, dependencies, custom fields,
			// permission and the list panel.
			UID_CODE = "UID08022B";
			// Takes the database name from ZZGeneral; it must be set before Trans is created
			// below.
			DbName=ZZGeneral.DbName();
			 
			// The status data has to be bound to the request before any key is written or read.
			_STATUS_DATA.OnInit(objHttpContext);
			// Writes the form and query codes into the status data before the other keys are read,
			// so the window status carries them when Render hands it over.
			_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
			_STATUS_DATA["ZZUSQL_CODE"] = "QID08022B";
			 
			// Picks up the values stored on the previous request; the view status and stage read
			// here are the ones Render wrote back.
			ZZEventOpts=_STATUS_DATA["ZZEventOpts"];
			ZZLiveBlock=_STATUS_DATA["ZZLiveBlock"];
			LOGON_LANG=_STATUS_DATA["LOGON_LANG"];
			ZZEventStatus=_STATUS_DATA["ZZEventStatus"];
			ZZEventStage=_STATUS_DATA["ZZEventStage"];
			ZZEventArgs=_STATUS_DATA["ZZEventArgs"];
			ZZVIEW_STATUS_CODE=_STATUS_DATA["ZZVIEW_STATUS_CODE"];
			ZZVIEW_STAGEU_CODE=_STATUS_DATA["ZZVIEW_STAGEU_CODE"];
			
			// One context for the whole request; every helper configured below receives this same
			// Trans.
			Trans = new StreamContext(DbName);
			// Traces the live block key under this class's source tag.
			ZZTrace.Debug(ZFILE_NAME,"...123456...---"+ZZLiveBlock);
			// Gets the live management instance and sets its database before it is indexed by the
			// live block key.
			Ixlelin.Framework.XLiveManagement manager=Ixlelin.Framework.XLiveManagement.getInstance();
			manager.DbName=DbName;
			// Reads the logged-on user stored under the current live block.
			ZZLOGON_ID=manager[ZZLiveBlock].getValue("LOGON_ID");
			// A language carried in the status data wins; the live block value is used only when
			// that one is empty.
			if(LOGON_LANG==""){
			LOGON_LANG=manager[ZZLiveBlock].getValue("LOGON_LANG");
			}
			// The converter needs the live block and Trans before setValue or getValue run.
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;

			// Caption
			_Captions= new ZZCaptions();
			// Captions need the database name before LoadCaption runs further down.
			_Captions.DbName=DbName;
 
			// _DocsPermission
			_DocsPermission.Trans = Trans;
 
			#region  Layout [WebTable & WebCells]
			// Web Activity Panels
			dbTab objdbTab = new dbTab();
			// dbTab builds the activity panels for this form code using Trans.
			objdbTab.UID_CODE = UID_CODE;
			objdbTab.Trans = Trans;
			// Create must run before Panels is read on the next line.
			objdbTab.Create();
			// Replaces the panels field, so later reads and writes through the objWebPanels
			// indexer go to these panels.
			objWebPanels = objdbTab.Panels;
			// Registers the panels with the window.
			oWindow.AddPanels(objWebPanels);
			     
			#endregion
			
			// Gives the window the shared context.
			oWindow.Trans = Trans;
			
			//ProgramID
			oWindow.ZZLiveBlock = ZZLiveBlock;
			// Language for the window's text, resolved from the status data or the live block
			// above.
			oWindow.LOGON_LANG = LOGON_LANG;
 
			//ZZ-Setting It's from Table:ZZSETTING
			ZZSetting objZZSetting = new ZZSetting();
			// Settings are read through the shared context.
			objZZSetting.Trans = Trans;

			// Caption
			_Captions.LoadCaption();

			// The option control's client name, matching the other Txt_ names on the page.
			_WebOption.Name = "Txt_Quick_Field";
			// Default status for the option list; it may be changed to HIDDEN just below.
			_WebOption.STATUS_CODE = "VIEW";
			_WebOption.VIEW_STATUS_CODE = "VIEW";
			// Reads ZZLOOKUP_ANY_COLUMN with YES as the second argument; when the result is true,
			// an any-column entry is put at the top of the list and the option control is marked
			// HIDDEN.
			bool llookup_any_column=objZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN","YES");
			if(llookup_any_column){
			// Adds the any-column key, which Render expands into the full column list.
			_WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
			_WebOption.STATUS_CODE="HIDDEN";
			_WebOption.VIEW_STAGEU_CODE="HIDDEN";
			}
			// One entry per searchable column. The keys must stay in step with the
			// LOOKUP_COLUMN_NAME list built in Render, which names the same eleven GRNDTLM
			// columns.
			_WebOption.Add("GRNDTLM.REC_NO", _Captions.Caption(UID_CODE, "lbl_REC_NO"));
			_WebOption.Add("GRNDTLM.REC_DT", _Captions.Caption(UID_CODE, "lbl_REC_DT"));
			_WebOption.Add("GRNDTLM.TRANS_PO_DT", _Captions.Caption(UID_CODE, "lbl_TRANS_PO_DT"));
			_WebOption.Add("GRNDTLM.TRANS_PO_NO", _Captions.Caption(UID_CODE, "lbl_TRANS_PO_NO"));
			_WebOption.Add("GRNDTLM.ITEM_NO", _Captions.Caption(UID_CODE, "lbl_ITEM_NO"));
			_WebOption.Add("GRNDTLM.UOM_CODE", _Captions.Caption(UID_CODE, "lbl_UOM_CODE"));
			_WebOption.Add("GRNDTLM.TRANS_UDFX1", _Captions.Caption(UID_CODE, "lbl_TRANS_UDFX1"));
			_WebOption.Add("GRNDTLM.TRANS_UDFX3", _Captions.Caption(UID_CODE, "lbl_TRANS_UDFX3"));
			_WebOption.Add("GRNDTLM.TRANS_UDFX4", _Captions.Caption(UID_CODE, "lbl_TRANS_UDFX4"));
			_WebOption.Add("GRNDTLM.REFX_NO", _Captions.Caption(UID_CODE, "lbl_REFX_NO"));
			_WebOption.Add("GRNDTLM.TRANS_RMK", _Captions.Caption(UID_CODE, "lbl_TRANS_RMK"));

			// Lookup query code; the lookup shares Trans and DbName and carries the option list so
			// the window can render both together.
			_WebLookup.UGET_CODE = "QDD08022B";
			_WebLookup.Trans = Trans;
			_WebLookup.DbName = DbName;
			_WebLookup.XWebOption = _WebOption;
			// Registers the lookup with the window.
			oWindow.AddLookUp(_WebLookup);

			// Option helper for this form code, bound to the shared context.
			XOption objOption = new XOption();
			objOption.UID_CODE = UID_CODE;
			// Binds the option helper to the shared context.
			objOption.Trans = Trans;
			
			//###### SYSTEM_DEFINE ######

			Ixlelin.Framework.XDepend objXDepend = new Ixlelin.Framework.XDepend();
			// Dependency rules for this form code; they are processed after all controls have been
			// added.
			objXDepend.UID_CODE="UID08022B";
			// Binds the dependency helper to the shared context.
			objXDepend.Trans=Trans;
			//For Update condition. ZZCDF
            ZZCDF objZZCDF =new ZZCDF();
			// Custom-field definitions for this form code; Process runs after the fixed fields so
			// the extra controls are appended after them.
			objZZCDF.UID_CODE="UID08022B";
			// Binds the custom-field helper to the shared context.
			objZZCDF.Trans=Trans;

			// Form that receives every fixed, custom and audit control built below.
			oXForm = new XForm();
			oXForm.UID_CODE = UID_CODE;
			// The form reads its data from the same database as the rest of the request.
			oXForm.DbName = DbName;
			 
			//VDTB : Table='GRNHDTM'
			//ColumnName	='REC_NO'	KeyPriority=1

			#region oobjGRNDTLM_REC_NO
			objGRNDTLM_REC_NO.Name = "Txt_GRNDTLM_REC_NO";
			// Starts with no blur script; the browser section below sets it.
			objGRNDTLM_REC_NO.OnBlurEvents = "";
			// Maximum length of 12 characters.
			objGRNDTLM_REC_NO.Length = 12;
			// Height 0 for a single-line box.
			objGRNDTLM_REC_NO.Height = 0;
			// Decimal_Point 0, as the value is text.
			objGRNDTLM_REC_NO.Decimal_Point = 0;
			// An empty STATUS_CODE, unlike the HIDDEN and ADDNEW,UPDATE values set on other
			// fields.
			objGRNDTLM_REC_NO.STATUS_CODE = "";
			// Record number is compulsory.
			objGRNDTLM_REC_NO.Compulsory =true;
			// Caption from this form's captions.
			objGRNDTLM_REC_NO.Caption = _Captions.Caption(UID_CODE, "lbl_REC_NO");
			// Takes one column and one row.
			objGRNDTLM_REC_NO.COLSPAN = 1;
			objGRNDTLM_REC_NO.ROWSPAN = 1;
			// Index values step by 1000 from 102000 to 131000 across the fixed fields; REC_NO has
			// the lowest.
			objGRNDTLM_REC_NO.Index = 102000;
			// NEW_LINE true starts a new row, and NEW_CELL true gives the control its own cell.
			objGRNDTLM_REC_NO.NEW_LINE = true;
			objGRNDTLM_REC_NO.NEW_CELL = true;
			// LINE_REVEAL is false here and true only on TRANS_PO_DT.
			objGRNDTLM_REC_NO.LINE_REVEAL = false;


			// Adds the box to the form, where it appears with the other controls.
			oXForm.AddObject(objGRNDTLM_REC_NO);
		
			//Browser
			objGRNDTLM_REC_NO.Browser=objGRNDTLM_REC_NOBrw;
			// Picker for the record number: UGET_CODE picks its query, and ACTIVE_FIELD
			// GRNHDTM.REC_NO is the column it fills from. The blur script passes the same code, a
			// mode and the control name, so the name must match the Name set above.
			objGRNDTLM_REC_NOBrw.UGET_CODE="BXD20066A";
			// No data viewer is set for this picker.
			objGRNDTLM_REC_NOBrw.Data_Viewer="";
			// Column taken from the picker's row.
			objGRNDTLM_REC_NOBrw.ACTIVE_FIELD = "GRNHDTM.REC_NO";
			objGRNDTLM_REC_NO.OnBlurEvents = "RefreshData('BXD20066A','XREF','Txt_GRNDTLM_REC_NO');";
			objGRNDTLM_REC_NO.OnBlurEvents = "RefreshData('BXD20066A','VIEW','Txt_GRNDTLM_REC_NO');";
			// The box carries the same picker code as its browser.
			objGRNDTLM_REC_NO.UGET_CODE="BXD20066A";
			#endregion
            		 
			//VDTB : Table='GRNHDTM'
			//ColumnName	='REC_DT'	KeyPriority=2

			#region oobjGRNDTLM_REC_DT
			objGRNDTLM_REC_DT.Name = "Txt_GRNDTLM_REC_DT";
			// No blur script; this field has no browser.
			objGRNDTLM_REC_DT.OnBlurEvents = "";
			// Maximum length of 16.
			objGRNDTLM_REC_DT.Length = 16;
			objGRNDTLM_REC_DT.Height = 0;
			objGRNDTLM_REC_DT.Decimal_Point = 0;
			// Hidden on the form, but setValue and getValue still move its value, and getValue
			// also stores it in the panels.
			objGRNDTLM_REC_DT.STATUS_CODE = "HIDDEN";
			// Not compulsory.
			objGRNDTLM_REC_DT.Compulsory =false;
			objGRNDTLM_REC_DT.Caption = _Captions.Caption(UID_CODE, "lbl_REC_DT");
			objGRNDTLM_REC_DT.COLSPAN = 1;
			objGRNDTLM_REC_DT.ROWSPAN = 1;
			// Index 103000 places it after REC_NO; NEW_LINE false keeps it on the same row.
			objGRNDTLM_REC_DT.Index = 103000;
			objGRNDTLM_REC_DT.NEW_LINE = false;
			objGRNDTLM_REC_DT.NEW_CELL = true;
			objGRNDTLM_REC_DT.LINE_REVEAL = false;


			// Adds the hidden date box to the form.
			oXForm.AddObject(objGRNDTLM_REC_DT);
		
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='SERIAL_NO'	KeyPriority=3

			#region oobjGRNDTLM_SERIAL_NO
			objGRNDTLM_SERIAL_NO.Name = "Txt_GRNDTLM_SERIAL_NO";
			// No blur script for the serial number.
			objGRNDTLM_SERIAL_NO.OnBlurEvents = "";
			// Digit box of length 5; setValue converts its text with ToInt.
			objGRNDTLM_SERIAL_NO.Length = 5;
			objGRNDTLM_SERIAL_NO.Height = 0;
			objGRNDTLM_SERIAL_NO.Decimal_Point = 0;
			// Empty STATUS_CODE.
			objGRNDTLM_SERIAL_NO.STATUS_CODE = "";
			objGRNDTLM_SERIAL_NO.Compulsory =false;
			objGRNDTLM_SERIAL_NO.Caption = _Captions.Caption(UID_CODE, "lbl_SERIAL_NO");
			objGRNDTLM_SERIAL_NO.COLSPAN = 1;
			objGRNDTLM_SERIAL_NO.ROWSPAN = 1;
			// Index 104000, on the same row as REC_NO and REC_DT.
			objGRNDTLM_SERIAL_NO.Index = 104000;
			objGRNDTLM_SERIAL_NO.NEW_LINE = false;
			objGRNDTLM_SERIAL_NO.NEW_CELL = true;
			objGRNDTLM_SERIAL_NO.LINE_REVEAL = false;


			// Adds the serial number box to the form.
			oXForm.AddObject(objGRNDTLM_SERIAL_NO);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='VEN_CODE'	KeyPriority=3

			#region oobjVARIABLE_VEN_CODE
			objVARIABLE_VEN_CODE.Name = "Txt_VARIABLE_VEN_CODE";
			// The browser section replaces this empty blur script.
			objVARIABLE_VEN_CODE.OnBlurEvents = "";
			// Vendor code holds up to 8 characters.
			objVARIABLE_VEN_CODE.Length = 8;
			objVARIABLE_VEN_CODE.Height = 0;
			objVARIABLE_VEN_CODE.Decimal_Point = 0;
			objVARIABLE_VEN_CODE.STATUS_CODE = "";
			objVARIABLE_VEN_CODE.Compulsory =false;
			objVARIABLE_VEN_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_VEN_CODE");
			objVARIABLE_VEN_CODE.COLSPAN = 1;
			objVARIABLE_VEN_CODE.ROWSPAN = 1;
			// Index 105000; NEW_LINE true starts the vendor row.
			objVARIABLE_VEN_CODE.Index = 105000;
			objVARIABLE_VEN_CODE.NEW_LINE = true;
			objVARIABLE_VEN_CODE.NEW_CELL = true;
			objVARIABLE_VEN_CODE.LINE_REVEAL = false;


			// Adds the vendor code box to the form.
			oXForm.AddObject(objVARIABLE_VEN_CODE);
		
			//Browser
			objVARIABLE_VEN_CODE.Browser=objVARIABLE_VEN_CODEBrw;
			// Vendor picker with its own query code; the blur script passes that code and this
			// box's name.
			objVARIABLE_VEN_CODEBrw.UGET_CODE="BXD20146A";
			objVARIABLE_VEN_CODEBrw.Data_Viewer="";
			objVARIABLE_VEN_CODEBrw.ACTIVE_FIELD = ".";
			objVARIABLE_VEN_CODE.OnBlurEvents = "RefreshData('BXD20146A','XREF','Txt_VARIABLE_VEN_CODE');";
			objVARIABLE_VEN_CODE.OnBlurEvents = "RefreshData('BXD20146A','VIEW','Txt_VARIABLE_VEN_CODE');";
			// The box carries the same picker code as its browser.
			objVARIABLE_VEN_CODE.UGET_CODE="BXD20146A";
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='VEN_NAME01'	KeyPriority=3

			#region oobjVARIABLE_VEN_NAME01
			objVARIABLE_VEN_NAME01.Name = "Txt_VARIABLE_VEN_NAME01";
			// No blur script for the vendor name.
			objVARIABLE_VEN_NAME01.OnBlurEvents = "";
			// Name holds up to 40 characters.
			objVARIABLE_VEN_NAME01.Length = 40;
			objVARIABLE_VEN_NAME01.Height = 0;
			objVARIABLE_VEN_NAME01.Decimal_Point = 0;
			objVARIABLE_VEN_NAME01.STATUS_CODE = "";
			objVARIABLE_VEN_NAME01.Compulsory =false;
			objVARIABLE_VEN_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_VEN_NAME01");
			// COLSPAN 4 gives the name a wide cell next to the vendor code on the same row.
			objVARIABLE_VEN_NAME01.COLSPAN = 4;
			objVARIABLE_VEN_NAME01.ROWSPAN = 1;
			objVARIABLE_VEN_NAME01.Index = 106000;
			objVARIABLE_VEN_NAME01.NEW_LINE = false;
			objVARIABLE_VEN_NAME01.NEW_CELL = true;
			objVARIABLE_VEN_NAME01.LINE_REVEAL = false;


			// Adds the vendor name box to the form.
			oXForm.AddObject(objVARIABLE_VEN_NAME01);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='TRANS_CODE'	KeyPriority=3

			#region oobjVARIABLE_TRANS_CODE
			objVARIABLE_TRANS_CODE.Name = "Txt_VARIABLE_TRANS_CODE";
			// No blur script for the transaction code.
			objVARIABLE_TRANS_CODE.OnBlurEvents = "";
			// Length 10.
			objVARIABLE_TRANS_CODE.Length = 10;
			objVARIABLE_TRANS_CODE.Height = 0;
			objVARIABLE_TRANS_CODE.Decimal_Point = 0;
			objVARIABLE_TRANS_CODE.STATUS_CODE = "";
			objVARIABLE_TRANS_CODE.Compulsory =false;
			objVARIABLE_TRANS_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_CODE");
			objVARIABLE_TRANS_CODE.COLSPAN = 1;
			objVARIABLE_TRANS_CODE.ROWSPAN = 1;
			// Index 108000; NEW_LINE true starts a row that also holds the warehouse and date.
			objVARIABLE_TRANS_CODE.Index = 108000;
			objVARIABLE_TRANS_CODE.NEW_LINE = true;
			objVARIABLE_TRANS_CODE.NEW_CELL = true;
			objVARIABLE_TRANS_CODE.LINE_REVEAL = false;


			// Adds the transaction code box to the form.
			oXForm.AddObject(objVARIABLE_TRANS_CODE);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='WH_CODE'	KeyPriority=3

			#region oobjVARIABLE_WH_CODE
			objVARIABLE_WH_CODE.Name = "Txt_VARIABLE_WH_CODE";
			objVARIABLE_WH_CODE.OnBlurEvents = "";
			// Length 10.
			objVARIABLE_WH_CODE.Length = 10;
			objVARIABLE_WH_CODE.Height = 0;
			objVARIABLE_WH_CODE.Decimal_Point = 0;
			objVARIABLE_WH_CODE.STATUS_CODE = "";
			objVARIABLE_WH_CODE.Compulsory =false;
			objVARIABLE_WH_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_WH_CODE");
			objVARIABLE_WH_CODE.COLSPAN = 1;
			objVARIABLE_WH_CODE.ROWSPAN = 1;
			// Index 109000, on the same row as the transaction code.
			objVARIABLE_WH_CODE.Index = 109000;
			objVARIABLE_WH_CODE.NEW_LINE = false;
			objVARIABLE_WH_CODE.NEW_CELL = true;
			objVARIABLE_WH_CODE.LINE_REVEAL = false;


			// Adds the warehouse box to the form.
			oXForm.AddObject(objVARIABLE_WH_CODE);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='TRANS_DATE'	KeyPriority=3

			#region oobjVARIABLE_TRANS_DATE
			objVARIABLE_TRANS_DATE.Name = "Txt_VARIABLE_TRANS_DATE";
			objVARIABLE_TRANS_DATE.OnBlurEvents = "";
			// Date box of length 10; setValue converts its text with ToDateTime.
			objVARIABLE_TRANS_DATE.Length = 10;
			objVARIABLE_TRANS_DATE.Height = 0;
			objVARIABLE_TRANS_DATE.Decimal_Point = 0;
			objVARIABLE_TRANS_DATE.STATUS_CODE = "";
			objVARIABLE_TRANS_DATE.Compulsory =false;
			objVARIABLE_TRANS_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_DATE");
			objVARIABLE_TRANS_DATE.COLSPAN = 1;
			objVARIABLE_TRANS_DATE.ROWSPAN = 1;
			// Index 110000, the last entry on the transaction row.
			objVARIABLE_TRANS_DATE.Index = 110000;
			objVARIABLE_TRANS_DATE.NEW_LINE = false;
			objVARIABLE_TRANS_DATE.NEW_CELL = true;
			objVARIABLE_TRANS_DATE.LINE_REVEAL = false;
			// Title comes from a caption looked up without the form code, unlike the other
			// captions.
			objVARIABLE_TRANS_DATE.Title = _Captions.Caption("lbl_Date_Column_Title");


			// Adds the date box to the form.
			oXForm.AddObject(objVARIABLE_TRANS_DATE);
		
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='TRANS_PO_DT'	KeyPriority=4

			#region oobjGRNDTLM_TRANS_PO_DT
			objGRNDTLM_TRANS_PO_DT.Name = "Txt_GRNDTLM_TRANS_PO_DT";
			// The browser section below sets the blur script.
			objGRNDTLM_TRANS_PO_DT.OnBlurEvents = "";
			// Length 14.
			objGRNDTLM_TRANS_PO_DT.Length = 14;
			objGRNDTLM_TRANS_PO_DT.Height = 0;
			objGRNDTLM_TRANS_PO_DT.Decimal_Point = 0;
			// STATUS_CODE ADDNEW,UPDATE, also used on the UDFX fields, quantity, reference and
			// remark.
			objGRNDTLM_TRANS_PO_DT.STATUS_CODE = "ADDNEW,UPDATE";
			// Compulsory on the form.
			objGRNDTLM_TRANS_PO_DT.Compulsory =true;
			objGRNDTLM_TRANS_PO_DT.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_PO_DT");
			objGRNDTLM_TRANS_PO_DT.COLSPAN = 1;
			objGRNDTLM_TRANS_PO_DT.ROWSPAN = 1;
			// Index 112000; NEW_LINE true starts the purchase order row.
			objGRNDTLM_TRANS_PO_DT.Index = 112000;
			objGRNDTLM_TRANS_PO_DT.NEW_LINE = true;
			objGRNDTLM_TRANS_PO_DT.NEW_CELL = true;
			// The only fixed field with LINE_REVEAL true.
			objGRNDTLM_TRANS_PO_DT.LINE_REVEAL = true;


			// Adds the purchase order box to the form.
			oXForm.AddObject(objGRNDTLM_TRANS_PO_DT);
		
			//Browser
			objGRNDTLM_TRANS_PO_DT.Browser=objGRNDTLM_TRANS_PO_DTBrw;
			// Picker with its own query code that fills from PORDTLM.PO_DT.
			objGRNDTLM_TRANS_PO_DTBrw.UGET_CODE="BXD20073A";
			objGRNDTLM_TRANS_PO_DTBrw.Data_Viewer="";
			// Column taken from the picker's row.
			objGRNDTLM_TRANS_PO_DTBrw.ACTIVE_FIELD = "PORDTLM.PO_DT";
			objGRNDTLM_TRANS_PO_DT.OnBlurEvents = "RefreshData('BXD20073A','XREF','Txt_GRNDTLM_TRANS_PO_DT');";
			objGRNDTLM_TRANS_PO_DT.OnBlurEvents = "RefreshData('BXD20076A','VIEW','Txt_GRNDTLM_TRANS_PO_DT');";
			// The box carries the same code as its browser's UGET_CODE.
			objGRNDTLM_TRANS_PO_DT.UGET_CODE="BXD20073A";
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='TRANS_PO_NO'	KeyPriority=3

			#region oobjGRNDTLM_TRANS_PO_NO
			objGRNDTLM_TRANS_PO_NO.Name = "Txt_GRNDTLM_TRANS_PO_NO";
			// No blur script for the purchase order number.
			objGRNDTLM_TRANS_PO_NO.OnBlurEvents = "";
			// Length 12.
			objGRNDTLM_TRANS_PO_NO.Length = 12;
			objGRNDTLM_TRANS_PO_NO.Height = 0;
			objGRNDTLM_TRANS_PO_NO.Decimal_Point = 0;
			objGRNDTLM_TRANS_PO_NO.STATUS_CODE = "";
			objGRNDTLM_TRANS_PO_NO.Compulsory =false;
			objGRNDTLM_TRANS_PO_NO.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_PO_NO");
			objGRNDTLM_TRANS_PO_NO.COLSPAN = 1;
			objGRNDTLM_TRANS_PO_NO.ROWSPAN = 1;
			// Index 113000, on the purchase order row.
			objGRNDTLM_TRANS_PO_NO.Index = 113000;
			objGRNDTLM_TRANS_PO_NO.NEW_LINE = false;
			objGRNDTLM_TRANS_PO_NO.NEW_CELL = true;
			objGRNDTLM_TRANS_PO_NO.LINE_REVEAL = false;


			// Adds the purchase order number box to the form.
			oXForm.AddObject(objGRNDTLM_TRANS_PO_NO);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='ITEM_NO'	KeyPriority=3

			#region oobjGRNDTLM_ITEM_NO
			objGRNDTLM_ITEM_NO.Name = "Txt_GRNDTLM_ITEM_NO";
			// The browser section sets the blur script.
			objGRNDTLM_ITEM_NO.OnBlurEvents = "";
			// Item number holds up to 18 characters.
			objGRNDTLM_ITEM_NO.Length = 18;
			objGRNDTLM_ITEM_NO.Height = 0;
			objGRNDTLM_ITEM_NO.Decimal_Point = 0;
			objGRNDTLM_ITEM_NO.STATUS_CODE = "";
			objGRNDTLM_ITEM_NO.Compulsory =false;
			objGRNDTLM_ITEM_NO.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NO");
			objGRNDTLM_ITEM_NO.COLSPAN = 1;
			objGRNDTLM_ITEM_NO.ROWSPAN = 1;
			// Index 114000; NEW_LINE true starts the item row.
			objGRNDTLM_ITEM_NO.Index = 114000;
			objGRNDTLM_ITEM_NO.NEW_LINE = true;
			objGRNDTLM_ITEM_NO.NEW_CELL = true;
			objGRNDTLM_ITEM_NO.LINE_REVEAL = false;


			// Adds the item box to the form.
			oXForm.AddObject(objGRNDTLM_ITEM_NO);
		
			//Browser
			objGRNDTLM_ITEM_NO.Browser=objGRNDTLM_ITEM_NOBrw;
			// Item picker that fills from PARTBLM.ITEM_NO.
			objGRNDTLM_ITEM_NOBrw.UGET_CODE="BXD20075A";
			objGRNDTLM_ITEM_NOBrw.Data_Viewer="";
			objGRNDTLM_ITEM_NOBrw.ACTIVE_FIELD = "PARTBLM.ITEM_NO";
			objGRNDTLM_ITEM_NO.OnBlurEvents = "RefreshData('BXD20075A','XREF','Txt_GRNDTLM_ITEM_NO');";
			objGRNDTLM_ITEM_NO.OnBlurEvents = "RefreshData('BXD20075A','VIEW','Txt_GRNDTLM_ITEM_NO');";
			// The box carries the same picker code as its browser.
			objGRNDTLM_ITEM_NO.UGET_CODE="BXD20075A";
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='ITEM_NAME01'	KeyPriority=3

			#region oobjVARIABLE_ITEM_NAME01
			objVARIABLE_ITEM_NAME01.Name = "Txt_VARIABLE_ITEM_NAME01";
			// No blur script for the item name.
			objVARIABLE_ITEM_NAME01.OnBlurEvents = "";
			// Length 40.
			objVARIABLE_ITEM_NAME01.Length = 40;
			objVARIABLE_ITEM_NAME01.Height = 0;
			objVARIABLE_ITEM_NAME01.Decimal_Point = 0;
			objVARIABLE_ITEM_NAME01.STATUS_CODE = "";
			objVARIABLE_ITEM_NAME01.Compulsory =false;
			objVARIABLE_ITEM_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME01");
			// Wide cell, spanning four columns, next to the item number.
			objVARIABLE_ITEM_NAME01.COLSPAN = 4;
			objVARIABLE_ITEM_NAME01.ROWSPAN = 1;
			objVARIABLE_ITEM_NAME01.Index = 115000;
			objVARIABLE_ITEM_NAME01.NEW_LINE = false;
			objVARIABLE_ITEM_NAME01.NEW_CELL = true;
			objVARIABLE_ITEM_NAME01.LINE_REVEAL = false;


			// Adds the first item name box to the form.
			oXForm.AddObject(objVARIABLE_ITEM_NAME01);
		
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='UOM_CODE'	KeyPriority=3

			#region oobjGRNDTLM_UOM_CODE
			objGRNDTLM_UOM_CODE.Name = "Txt_GRNDTLM_UOM_CODE";
			// The browser section sets the blur script.
			objGRNDTLM_UOM_CODE.OnBlurEvents = "";
			// Unit code holds up to 6 characters.
			objGRNDTLM_UOM_CODE.Length = 6;
			objGRNDTLM_UOM_CODE.Height = 0;
			objGRNDTLM_UOM_CODE.Decimal_Point = 0;
			objGRNDTLM_UOM_CODE.STATUS_CODE = "";
			objGRNDTLM_UOM_CODE.Compulsory =false;
			objGRNDTLM_UOM_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UOM_CODE");
			objGRNDTLM_UOM_CODE.COLSPAN = 1;
			objGRNDTLM_UOM_CODE.ROWSPAN = 1;
			// Index 116000; NEW_LINE true starts the unit row.
			objGRNDTLM_UOM_CODE.Index = 116000;
			objGRNDTLM_UOM_CODE.NEW_LINE = true;
			objGRNDTLM_UOM_CODE.NEW_CELL = true;
			objGRNDTLM_UOM_CODE.LINE_REVEAL = false;


			// Adds the unit box to the form.
			oXForm.AddObject(objGRNDTLM_UOM_CODE);
		
			//Browser
			objGRNDTLM_UOM_CODE.Browser=objGRNDTLM_UOM_CODEBrw;
			// Unit picker with code UOM_CODE that fills from UOMTBLM.UOM_CODE; only an XREF blur
			// script is set for it.
			objGRNDTLM_UOM_CODEBrw.UGET_CODE="UOM_CODE";
			objGRNDTLM_UOM_CODEBrw.Data_Viewer="";
			objGRNDTLM_UOM_CODEBrw.ACTIVE_FIELD = "UOMTBLM.UOM_CODE";
			objGRNDTLM_UOM_CODE.OnBlurEvents = "RefreshData('UOM_CODE','XREF','Txt_GRNDTLM_UOM_CODE');";
			// The box carries the same picker code as its browser.
			objGRNDTLM_UOM_CODE.UGET_CODE="UOM_CODE";
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='ITEM_NAME02'	KeyPriority=3

			#region oobjVARIABLE_ITEM_NAME02
			objVARIABLE_ITEM_NAME02.Name = "Txt_VARIABLE_ITEM_NAME02";
			// No blur script for the second item name.
			objVARIABLE_ITEM_NAME02.OnBlurEvents = "";
			// Length 40.
			objVARIABLE_ITEM_NAME02.Length = 40;
			objVARIABLE_ITEM_NAME02.Height = 0;
			objVARIABLE_ITEM_NAME02.Decimal_Point = 0;
			objVARIABLE_ITEM_NAME02.STATUS_CODE = "";
			objVARIABLE_ITEM_NAME02.Compulsory =false;
			objVARIABLE_ITEM_NAME02.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME02");
			// Spans four columns next to the unit code.
			objVARIABLE_ITEM_NAME02.COLSPAN = 4;
			objVARIABLE_ITEM_NAME02.ROWSPAN = 1;
			objVARIABLE_ITEM_NAME02.Index = 117000;
			objVARIABLE_ITEM_NAME02.NEW_LINE = false;
			objVARIABLE_ITEM_NAME02.NEW_CELL = true;
			objVARIABLE_ITEM_NAME02.LINE_REVEAL = false;


			// Adds the second item name box to the form.
			oXForm.AddObject(objVARIABLE_ITEM_NAME02);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='PU_REQ_QTY'	KeyPriority=3

			#region oobjVARIABLE_PU_REQ_QTY
			objVARIABLE_PU_REQ_QTY.Name = "Txt_VARIABLE_PU_REQ_QTY";
			// No blur script.
			objVARIABLE_PU_REQ_QTY.OnBlurEvents = "";
			// Length 10.
			objVARIABLE_PU_REQ_QTY.Length = 10;
			objVARIABLE_PU_REQ_QTY.Height = 0;
			// Float box showing 2 decimals; setValue reads it with ToDecimal.
			objVARIABLE_PU_REQ_QTY.Decimal_Point = 2;
			objVARIABLE_PU_REQ_QTY.STATUS_CODE = "";
			objVARIABLE_PU_REQ_QTY.Compulsory =false;
			objVARIABLE_PU_REQ_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_PU_REQ_QTY");
			objVARIABLE_PU_REQ_QTY.COLSPAN = 1;
			objVARIABLE_PU_REQ_QTY.ROWSPAN = 1;
			// Index 118000; NEW_LINE true starts a row.
			objVARIABLE_PU_REQ_QTY.Index = 118000;
			objVARIABLE_PU_REQ_QTY.NEW_LINE = true;
			objVARIABLE_PU_REQ_QTY.NEW_CELL = true;
			objVARIABLE_PU_REQ_QTY.LINE_REVEAL = false;


			// Adds the quantity box to the form.
			oXForm.AddObject(objVARIABLE_PU_REQ_QTY);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='PU_UOM_CODE'	KeyPriority=3

			#region oobjVARIABLE_PU_UOM_CODE
			objVARIABLE_PU_UOM_CODE.Name = "Txt_VARIABLE_PU_UOM_CODE";
			// No blur script.
			objVARIABLE_PU_UOM_CODE.OnBlurEvents = "";
			// Length 10.
			objVARIABLE_PU_UOM_CODE.Length = 10;
			objVARIABLE_PU_UOM_CODE.Height = 0;
			// Text value, so no decimals.
			objVARIABLE_PU_UOM_CODE.Decimal_Point = 0;
			objVARIABLE_PU_UOM_CODE.STATUS_CODE = "";
			objVARIABLE_PU_UOM_CODE.Compulsory =false;
			objVARIABLE_PU_UOM_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_PU_UOM_CODE");
			objVARIABLE_PU_UOM_CODE.COLSPAN = 1;
			objVARIABLE_PU_UOM_CODE.ROWSPAN = 1;
			// Index 119000, on the same row as the quantity before it.
			objVARIABLE_PU_UOM_CODE.Index = 119000;
			objVARIABLE_PU_UOM_CODE.NEW_LINE = false;
			objVARIABLE_PU_UOM_CODE.NEW_CELL = true;
			objVARIABLE_PU_UOM_CODE.LINE_REVEAL = false;


			// Adds the unit box to the form.
			oXForm.AddObject(objVARIABLE_PU_UOM_CODE);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='PO_REQ_QTY'	KeyPriority=3

			#region oobjVARIABLE_PO_REQ_QTY
			objVARIABLE_PO_REQ_QTY.Name = "Txt_VARIABLE_PO_REQ_QTY";
			// No blur script.
			objVARIABLE_PO_REQ_QTY.OnBlurEvents = "";
			// Length 10.
			objVARIABLE_PO_REQ_QTY.Length = 10;
			objVARIABLE_PO_REQ_QTY.Height = 0;
			// 2 decimals; read with ToDecimal.
			objVARIABLE_PO_REQ_QTY.Decimal_Point = 2;
			objVARIABLE_PO_REQ_QTY.STATUS_CODE = "";
			objVARIABLE_PO_REQ_QTY.Compulsory =false;
			objVARIABLE_PO_REQ_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_PO_REQ_QTY");
			objVARIABLE_PO_REQ_QTY.COLSPAN = 1;
			objVARIABLE_PO_REQ_QTY.ROWSPAN = 1;
			// Index 120000; NEW_LINE true starts a row.
			objVARIABLE_PO_REQ_QTY.Index = 120000;
			objVARIABLE_PO_REQ_QTY.NEW_LINE = true;
			objVARIABLE_PO_REQ_QTY.NEW_CELL = true;
			objVARIABLE_PO_REQ_QTY.LINE_REVEAL = false;


			// Adds the quantity box to the form.
			oXForm.AddObject(objVARIABLE_PO_REQ_QTY);
		
			#endregion
            		 
			//VDTB : Table='VARIABLE'
			//ColumnName	='PO_BAL_QTY'	KeyPriority=3

			#region oobjVARIABLE_PO_BAL_QTY
			objVARIABLE_PO_BAL_QTY.Name = "Txt_VARIABLE_PO_BAL_QTY";
			// No blur script.
			objVARIABLE_PO_BAL_QTY.OnBlurEvents = "";
			// Length 10.
			objVARIABLE_PO_BAL_QTY.Length = 10;
			objVARIABLE_PO_BAL_QTY.Height = 0;
			// 2 decimals; read with ToDecimal.
			objVARIABLE_PO_BAL_QTY.Decimal_Point = 2;
			objVARIABLE_PO_BAL_QTY.STATUS_CODE = "";
			objVARIABLE_PO_BAL_QTY.Compulsory =false;
			objVARIABLE_PO_BAL_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_PO_BAL_QTY");
			objVARIABLE_PO_BAL_QTY.COLSPAN = 1;
			objVARIABLE_PO_BAL_QTY.ROWSPAN = 1;
			// Index 121000, on the same row as the quantity before it.
			objVARIABLE_PO_BAL_QTY.Index = 121000;
			objVARIABLE_PO_BAL_QTY.NEW_LINE = false;
			objVARIABLE_PO_BAL_QTY.NEW_CELL = true;
			objVARIABLE_PO_BAL_QTY.LINE_REVEAL = false;


			// Adds the balance box to the form.
			oXForm.AddObject(objVARIABLE_PO_BAL_QTY);
		
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='TRANS_UDFX1'	KeyPriority=3

			#region oobjGRNDTLM_TRANS_UDFX1
			objGRNDTLM_TRANS_UDFX1.Name = "Txt_GRNDTLM_TRANS_UDFX1";
			// The browser section sets the blur script.
			objGRNDTLM_TRANS_UDFX1.OnBlurEvents = "";
			// Length 12.
			objGRNDTLM_TRANS_UDFX1.Length = 12;
			objGRNDTLM_TRANS_UDFX1.Height = 0;
			objGRNDTLM_TRANS_UDFX1.Decimal_Point = 0;
			// ADDNEW,UPDATE status.
			objGRNDTLM_TRANS_UDFX1.STATUS_CODE = "ADDNEW,UPDATE";
			objGRNDTLM_TRANS_UDFX1.Compulsory =false;
			objGRNDTLM_TRANS_UDFX1.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_UDFX1");
			objGRNDTLM_TRANS_UDFX1.COLSPAN = 1;
			objGRNDTLM_TRANS_UDFX1.ROWSPAN = 1;
			// Index 122000; NEW_LINE true starts the row shared with UDFX3 and UDFX4.
			objGRNDTLM_TRANS_UDFX1.Index = 122000;
			objGRNDTLM_TRANS_UDFX1.NEW_LINE = true;
			objGRNDTLM_TRANS_UDFX1.NEW_CELL = true;
			objGRNDTLM_TRANS_UDFX1.LINE_REVEAL = false;


			// Adds the box to the form.
			oXForm.AddObject(objGRNDTLM_TRANS_UDFX1);
		
			//Browser
			objGRNDTLM_TRANS_UDFX1.Browser=objGRNDTLM_TRANS_UDFX1Brw;
			// Picker that fills from WHLOCTM.LOC_CODE, with an XREF blur script only.
			objGRNDTLM_TRANS_UDFX1Brw.UGET_CODE="BXD20099A";
			objGRNDTLM_TRANS_UDFX1Brw.Data_Viewer="";
			objGRNDTLM_TRANS_UDFX1Brw.ACTIVE_FIELD = "WHLOCTM.LOC_CODE";
			objGRNDTLM_TRANS_UDFX1.OnBlurEvents = "RefreshData('BXD20099A','XREF','Txt_GRNDTLM_TRANS_UDFX1');";
			// The box carries the same picker code as its browser.
			objGRNDTLM_TRANS_UDFX1.UGET_CODE="BXD20099A";
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='TRANS_UDFX3'	KeyPriority=3

			#region oobjGRNDTLM_TRANS_UDFX3
			objGRNDTLM_TRANS_UDFX3.Name = "Txt_GRNDTLM_TRANS_UDFX3";
			// The browser section sets the blur script.
			objGRNDTLM_TRANS_UDFX3.OnBlurEvents = "";
			// Length 12.
			objGRNDTLM_TRANS_UDFX3.Length = 12;
			objGRNDTLM_TRANS_UDFX3.Height = 0;
			objGRNDTLM_TRANS_UDFX3.Decimal_Point = 0;
			// Same status as UDFX1.
			objGRNDTLM_TRANS_UDFX3.STATUS_CODE = "ADDNEW,UPDATE";
			objGRNDTLM_TRANS_UDFX3.Compulsory =false;
			objGRNDTLM_TRANS_UDFX3.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_UDFX3");
			objGRNDTLM_TRANS_UDFX3.COLSPAN = 1;
			objGRNDTLM_TRANS_UDFX3.ROWSPAN = 1;
			// Index 124000, on the UDFX1 row.
			objGRNDTLM_TRANS_UDFX3.Index = 124000;
			objGRNDTLM_TRANS_UDFX3.NEW_LINE = false;
			objGRNDTLM_TRANS_UDFX3.NEW_CELL = true;
			objGRNDTLM_TRANS_UDFX3.LINE_REVEAL = false;


			// Adds the box to the form.
			oXForm.AddObject(objGRNDTLM_TRANS_UDFX3);
		
			//Browser
			objGRNDTLM_TRANS_UDFX3.Browser=objGRNDTLM_TRANS_UDFX3Brw;
			// Picker code COLOR_CODE filling from COLORTM.COLOR_CODE, with an XREF blur script
			// only.
			objGRNDTLM_TRANS_UDFX3Brw.UGET_CODE="COLOR_CODE";
			objGRNDTLM_TRANS_UDFX3Brw.Data_Viewer="";
			objGRNDTLM_TRANS_UDFX3Brw.ACTIVE_FIELD = "COLORTM.COLOR_CODE";
			objGRNDTLM_TRANS_UDFX3.OnBlurEvents = "RefreshData('COLOR_CODE','XREF','Txt_GRNDTLM_TRANS_UDFX3');";
			// The box carries the same picker code as its browser.
			objGRNDTLM_TRANS_UDFX3.UGET_CODE="COLOR_CODE";
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='TRANS_UDFX4'	KeyPriority=3

			#region oobjGRNDTLM_TRANS_UDFX4
			objGRNDTLM_TRANS_UDFX4.Name = "Txt_GRNDTLM_TRANS_UDFX4";
			// The browser section sets the blur script.
			objGRNDTLM_TRANS_UDFX4.OnBlurEvents = "";
			// Length 12.
			objGRNDTLM_TRANS_UDFX4.Length = 12;
			objGRNDTLM_TRANS_UDFX4.Height = 0;
			objGRNDTLM_TRANS_UDFX4.Decimal_Point = 0;
			// Same status as UDFX1.
			objGRNDTLM_TRANS_UDFX4.STATUS_CODE = "ADDNEW,UPDATE";
			objGRNDTLM_TRANS_UDFX4.Compulsory =false;
			objGRNDTLM_TRANS_UDFX4.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_UDFX4");
			objGRNDTLM_TRANS_UDFX4.COLSPAN = 1;
			objGRNDTLM_TRANS_UDFX4.ROWSPAN = 1;
			// Index 125000, the last entry on the UDFX1 row.
			objGRNDTLM_TRANS_UDFX4.Index = 125000;
			objGRNDTLM_TRANS_UDFX4.NEW_LINE = false;
			objGRNDTLM_TRANS_UDFX4.NEW_CELL = true;
			objGRNDTLM_TRANS_UDFX4.LINE_REVEAL = false;


			// Adds the box to the form.
			oXForm.AddObject(objGRNDTLM_TRANS_UDFX4);
		
			//Browser
			objGRNDTLM_TRANS_UDFX4.Browser=objGRNDTLM_TRANS_UDFX4Brw;
			// Picker code SIZE_CODE filling from SIZECDM.SIZE_CODE, with an XREF blur script only.
			objGRNDTLM_TRANS_UDFX4Brw.UGET_CODE="SIZE_CODE";
			objGRNDTLM_TRANS_UDFX4Brw.Data_Viewer="";
			objGRNDTLM_TRANS_UDFX4Brw.ACTIVE_FIELD = "SIZECDM.SIZE_CODE";
			objGRNDTLM_TRANS_UDFX4.OnBlurEvents = "RefreshData('SIZE_CODE','XREF','Txt_GRNDTLM_TRANS_UDFX4');";
			// The box carries the same picker code as its browser.
			objGRNDTLM_TRANS_UDFX4.UGET_CODE="SIZE_CODE";
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='TRANS_QTY'	KeyPriority=3

			#region oobjGRNDTLM_TRANS_QTY
			objGRNDTLM_TRANS_QTY.Name = "Txt_GRNDTLM_TRANS_QTY";
			// No blur script.
			objGRNDTLM_TRANS_QTY.OnBlurEvents = "";
			// Length 12.
			objGRNDTLM_TRANS_QTY.Length = 12;
			objGRNDTLM_TRANS_QTY.Height = 0;
			// Quantity keeps 2 decimals and setValue reads it with ToDecimal.
			objGRNDTLM_TRANS_QTY.Decimal_Point = 2;
			objGRNDTLM_TRANS_QTY.STATUS_CODE = "ADDNEW,UPDATE";
			// Compulsory, like REC_NO, TRANS_PO_DT and REFX_NO.
			objGRNDTLM_TRANS_QTY.Compulsory =true;
			objGRNDTLM_TRANS_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_QTY");
			objGRNDTLM_TRANS_QTY.COLSPAN = 1;
			objGRNDTLM_TRANS_QTY.ROWSPAN = 1;
			// Index 128000; NEW_LINE true starts the quantity row.
			objGRNDTLM_TRANS_QTY.Index = 128000;
			objGRNDTLM_TRANS_QTY.NEW_LINE = true;
			objGRNDTLM_TRANS_QTY.NEW_CELL = true;
			objGRNDTLM_TRANS_QTY.LINE_REVEAL = false;


			// Adds the quantity box to the form.
			oXForm.AddObject(objGRNDTLM_TRANS_QTY);
		
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='REFX_NO'	KeyPriority=3

			#region oobjGRNDTLM_REFX_NO
			objGRNDTLM_REFX_NO.Name = "Txt_GRNDTLM_REFX_NO";
			// No blur script.
			objGRNDTLM_REFX_NO.OnBlurEvents = "";
			// Reference holds up to 15 characters.
			objGRNDTLM_REFX_NO.Length = 15;
			objGRNDTLM_REFX_NO.Height = 0;
			objGRNDTLM_REFX_NO.Decimal_Point = 0;
			objGRNDTLM_REFX_NO.STATUS_CODE = "ADDNEW,UPDATE";
			// Compulsory.
			objGRNDTLM_REFX_NO.Compulsory =true;
			objGRNDTLM_REFX_NO.Caption = _Captions.Caption(UID_CODE, "lbl_REFX_NO");
			objGRNDTLM_REFX_NO.COLSPAN = 1;
			objGRNDTLM_REFX_NO.ROWSPAN = 1;
			// Index 129000, on the quantity row.
			objGRNDTLM_REFX_NO.Index = 129000;
			objGRNDTLM_REFX_NO.NEW_LINE = false;
			objGRNDTLM_REFX_NO.NEW_CELL = true;
			objGRNDTLM_REFX_NO.LINE_REVEAL = false;


			// Adds the reference box to the form.
			oXForm.AddObject(objGRNDTLM_REFX_NO);
		
			#endregion
            		 
			//VDTB : Table='GRNDTLM'
			//ColumnName	='TRANS_RMK'	KeyPriority=3

			#region oobjGRNDTLM_TRANS_RMK
			objGRNDTLM_TRANS_RMK.Name = "Txt_GRNDTLM_TRANS_RMK";
			// No blur script for the remark.
			objGRNDTLM_TRANS_RMK.OnBlurEvents = "";
			// Memo box of length 80.
			objGRNDTLM_TRANS_RMK.Length = 80;
			objGRNDTLM_TRANS_RMK.Height = 0;
			objGRNDTLM_TRANS_RMK.Decimal_Point = 0;
			objGRNDTLM_TRANS_RMK.STATUS_CODE = "ADDNEW,UPDATE";
			objGRNDTLM_TRANS_RMK.Compulsory =false;
			objGRNDTLM_TRANS_RMK.Caption = _Captions.Caption(UID_CODE, "lbl_TRANS_RMK");
			// Spans four columns so the remark gets a full-width cell.
			objGRNDTLM_TRANS_RMK.COLSPAN = 4;
			objGRNDTLM_TRANS_RMK.ROWSPAN = 1;
			// Index 131000, the highest fixed index.
			objGRNDTLM_TRANS_RMK.Index = 131000;
			// Starts its own row.
			objGRNDTLM_TRANS_RMK.NEW_LINE = true;
			objGRNDTLM_TRANS_RMK.NEW_CELL = true;
			objGRNDTLM_TRANS_RMK.LINE_REVEAL = false;


			// Adds the remark box to the form; it is the last fixed field.
			oXForm.AddObject(objGRNDTLM_TRANS_RMK);
		
			#endregion
            		
			//-------------------------------------------------------
			//ZZCDF
			//-------------------------------------------------------
			objZZCDF.Process();
			
			// Declared once outside the loop, but each pass assigns a newly created control, so no
			// two rows share an instance.
			Ixlelin.Framework.Business.AComponent objObject;
			// One control is built for each custom-field row that Process loaded.
			foreach(VContexts objDataRow in objZZCDF.ZZCDFS)
			{
				// Picks the control type from CDF_TP_CODE: D gives a date box, L a check box, N a
				// float box, and any other value, including an empty one, a text box.
				if(objDataRow.getValue("CDF_TP_CODE")=="D")
				{
				// Date box for type D.
				objObject =new WebDateBox();
				}
				else if(objDataRow.getValue("CDF_TP_CODE")=="L")
				{
				// Check box for type L.
				objObject=new WebCheckBox();
				}
				else if(objDataRow.getValue("CDF_TP_CODE")=="N")
				{
				// Float box for type N.
				objObject=new WebFloatBox();
				}
				else
				{		
				// Text box for any other type code.
				objObject =new WebTextBox();
				}
				// The name is Txt_CDF_ followed by CDF_CODE, so two rows with the same code would
				// give two controls with the same name.
				objObject.Name = "Txt_CDF_" + objDataRow.getValue("CDF_CODE");
				// Length, decimals and status are copied from the row. For example, a row of type
				// N with CDF_LENGTH 12 and DECIMAL_POINT 2 becomes a float box of length 12 with 2
				// decimals.
				objObject.Length = objDataRow.getInteger("CDF_LENGTH");
				// Custom controls get height 1, while the fixed fields use 0.
				objObject.Height = 1;
				objObject.Decimal_Point= objDataRow.getInteger("DECIMAL_POINT");
				// Status comes from the row's STATUS_CODE.
				objObject.STATUS_CODE = objDataRow.getValue("STATUS_CODE");
				// COLUMN_NULLABLE false makes the control compulsory, and true leaves it optional.
				objObject.Compulsory   = !objDataRow.getBoolean("COLUMN_NULLABLE");
				// A non-empty LABEL_ID is looked up in this form's captions; otherwise the row's
				// CDF_NAME01 is shown as the caption.
				if(objDataRow.getValue("LABEL_ID")!=""){
				// Caption from the form's captions.
				objObject.Caption =_Captions.Caption(UID_CODE,objDataRow.getValue("LABEL_ID")); 
				}else{
				// Caption taken from the row's name.
				objObject.Caption =objDataRow.getValue("CDF_NAME01"); 
				}				
				objObject.COLSPAN = 1;
				objObject.ROWSPAN = 1;
				// ORDINAL becomes the Index, in the same number space as the fixed fields' 102000
				// to 131000.
				objObject.Index = objDataRow.getInteger("ORDINAL");
				// Each custom control starts a new row in its own cell.
				objObject.NEW_LINE =true;
				objObject.NEW_CELL =true;
				objObject.LINE_REVEAL = false;
				// Kept in the custom list and also added to the form.
				_ZZCDFElect.Add(objObject);
				// Adds the custom control to the form.
				oXForm.AddObject(objObject);			
			}

			//Docs_Permission

			if(_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
			{
			// The audit captions are paired two per row: a NEW_LINE true caption starts the row
			// and the next one joins it, giving rows for codes 1 and 2, 3 and 4, 5 and 6, right
			// and stage, add date and user, and change date and user.
			objGRNDTLM_USECURITY_CODE1.NEW_LINE=true;
			// Name used for the first security code caption.
			objGRNDTLM_USECURITY_CODE1.Name = "Txt_GRNDTLM_USECURITY_CODE1";
			// Caption text for the first security code.
			objGRNDTLM_USECURITY_CODE1.Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE1");
			// Attached with AuthObject rather than AddObject, and only when the permission check
			// passes; getValue fills their text either way.
			oXForm.AuthObject(objGRNDTLM_USECURITY_CODE1);
 
			// Joins the row started by the first security code.
			objGRNDTLM_USECURITY_CODE2.Name = "Txt_GRNDTLM_USECURITY_CODE2";
			objGRNDTLM_USECURITY_CODE2.Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE2");
			// Attaches the second security code caption.
			oXForm.AuthObject(objGRNDTLM_USECURITY_CODE2);
 
			// Starts the second row of security codes.
			objGRNDTLM_USECURITY_CODE3.NEW_LINE=true;
			objGRNDTLM_USECURITY_CODE3.Name = "Txt_GRNDTLM_USECURITY_CODE3";
			objGRNDTLM_USECURITY_CODE3.Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE3");
			// Attaches the third security code caption.
			oXForm.AuthObject(objGRNDTLM_USECURITY_CODE3);
 
			// Joins the third code's row.
			objGRNDTLM_USECURITY_CODE4.Name = "Txt_GRNDTLM_USECURITY_CODE4";
			objGRNDTLM_USECURITY_CODE4.Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE4");
			// Attaches the fourth security code caption.
			oXForm.AuthObject(objGRNDTLM_USECURITY_CODE4);
 
			// Starts the third row of security codes.
			objGRNDTLM_USECURITY_CODE5.NEW_LINE=true;
			objGRNDTLM_USECURITY_CODE5.Name = "Txt_GRNDTLM_USECURITY_CODE5";
			objGRNDTLM_USECURITY_CODE5.Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE5");
			// Attaches the fifth security code caption.
			oXForm.AuthObject(objGRNDTLM_USECURITY_CODE5);
 
			// Joins the fifth code's row.
			objGRNDTLM_USECURITY_CODE6.Name = "Txt_GRNDTLM_USECURITY_CODE6";
			objGRNDTLM_USECURITY_CODE6.Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE6");
			// Attaches the sixth security code caption.
			oXForm.AuthObject(objGRNDTLM_USECURITY_CODE6);
 
			// Starts the row for the right and the stage.
			objGRNDTLM_USECURITY_RIGHT.NEW_LINE=true;
			objGRNDTLM_USECURITY_RIGHT.Name = "Txt_GRNDTLM_USECURITY_RIGHT";
			objGRNDTLM_USECURITY_RIGHT.Caption =_Captions.Caption(UID_CODE,"lbl_USECURITY_RIGHT");
			// Attaches the right caption.
			oXForm.AuthObject(objGRNDTLM_USECURITY_RIGHT);
 
			// Stays on the right's row.
			objGRNDTLM_USTAGE_CODE.NEW_LINE=false;
			objGRNDTLM_USTAGE_CODE.Name = "Txt_GRNDTLM_USTAGE_CODE";
			objGRNDTLM_USTAGE_CODE.Caption =_Captions.Caption(UID_CODE,"lbl_USTAGE_CODE");
			// Attaches the stage caption, whose text Render sets.
			oXForm.AuthObject(objGRNDTLM_USTAGE_CODE);
 
			// Starts the row for the add date and user.
			objGRNDTLM_UZADD_DATE.NEW_LINE=true;
			objGRNDTLM_UZADD_DATE.Name = "Txt_GRNDTLM_UZADD_DATE";
			objGRNDTLM_UZADD_DATE.Caption =_Captions.Caption(UID_CODE,"lbl_UZADD_DATE");
			// Attaches the add date caption.
			oXForm.AuthObject(objGRNDTLM_UZADD_DATE);
 
			// Joins the add date row.
			objGRNDTLM_UZADD_USER.Name = "Txt_GRNDTLM_UZADD_USER";
			objGRNDTLM_UZADD_USER.Caption =_Captions.Caption(UID_CODE,"lbl_UZADD_USER");
			// Attaches the add user caption.
			oXForm.AuthObject(objGRNDTLM_UZADD_USER);
 
			// Starts the row for the change date and user.
			objGRNDTLM_UZCHG_DATE.NEW_LINE=true;
			objGRNDTLM_UZCHG_DATE.Name = "Txt_GRNDTLM_UZCHG_DATE";
			objGRNDTLM_UZCHG_DATE.Caption =_Captions.Caption(UID_CODE,"lbl_UZCHG_DATE");
			// Attaches the change date caption.
			oXForm.AuthObject(objGRNDTLM_UZCHG_DATE);
 
			// Joins the change date row.
			objGRNDTLM_UZCHG_USER.Name = "Txt_GRNDTLM_UZCHG_USER";
			objGRNDTLM_UZCHG_USER.Caption =_Captions.Caption(UID_CODE,"lbl_UZCHG_USER");
			// Attaches the change user caption.
			oXForm.AuthObject(objGRNDTLM_UZCHG_USER);
 
			}
			// Added on every request, outside the permission block.
			objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
			// Caption for the hidden box.
			objDATA_VFS_UXDIR_CODE.Caption =_Captions.Caption(UID_CODE,"lbl_UXDIR_CODE"); 
			// Own cell and new row.
			objDATA_VFS_UXDIR_CODE.NEW_CELL=true;
			objDATA_VFS_UXDIR_CODE.NEW_LINE=true;
			// Index 102002 falls right after REC_NO's 102000.
			objDATA_VFS_UXDIR_CODE.Index=102002;
			// Hidden on the form.
			objDATA_VFS_UXDIR_CODE.STATUS_CODE="HIDDEN";
			// Adds the hidden box to the form.
			oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
 
			// Attached with AuthObject even when the permission check fails.
			objGRNDTLM_XUID_CODE.NEW_LINE=true;
			objGRNDTLM_XUID_CODE.Name = "Txt_GRNDTLM_XUID_CODE";
			objGRNDTLM_XUID_CODE.Caption =_Captions.Caption(UID_CODE,"lbl_XUID_CODE");
			// Its text is always the form code.
			objGRNDTLM_XUID_CODE.Text=UID_CODE;
			// Attaches the form code caption.
			oXForm.AuthObject(objGRNDTLM_XUID_CODE);
			 
			//D_Attached
			_Captions.Caption(UID_CODE,"lbl_XUID_CODE");
			
			// Dependencies are processed and handed to the form only after every control, custom
			// control and caption has been added.
			objXDepend.Process();
			// Hands the processed dependencies to the form.
			oXForm.AddXDepend(objXDepend.Depends);
			// Registers the finished form with the window.
			oWindow.AddWebForm(oXForm);

			#region WXF_List
			
				
			//<List only >
			_WebCellsPanel.ZZMUKI_EDITION=IXLELIN_EDITION;
			// List panel named Wxf, bound to this form code.
			_WebCellsPanel.Name = "Wxf";
			_WebCellsPanel.UID_CODE = UID_CODE;
			// Its query code matches the ZZUSQL_CODE written into the status data at the start of
			// OnInit.
			_WebCellsPanel.USQL_CODE = "QID08022B";
			// The list opens in VIEW status.
			_WebCellsPanel.STATUS_CODE = "VIEW";
			// The panel is set to render.
			_WebCellsPanel.IsRender = true;
			// Uses the same database name as the form.
			_WebCellsPanel.DbName = DbName;
			// Shows 15 rows per page.
			_WebCellsPanel.PageSize = 15;
			// The panel is initialised with the request context before WxfLook_Up is set and
			// before Render adds filters to it.
			_WebCellsPanel.OnInit(objHttpContext);
			// Turns on the panel's lookup.
			_WebCellsPanel.WxfLook_Up=true;

			// The panel is added to the window only when it has a query code; Render applies the
			// same test before adding filters.
			if(_WebCellsPanel.USQL_CODE!="")
			{
			// Adds the list panel to the window.
			oWindow.AddWxfPanel(_WebCellsPanel);
			}

			#endregion

			// The window gets its database name here, after the panels, lookup and form have been
			// added.
			oWindow.DbName = DbName;
			// The window's own OnInit runs last, after everything has been registered.
			oWindow.OnInit(objHttpContext);			
		}
		
		#endregion
		
		#region Render
		/// <summary>
		/// Copies each control's text into the entity through _Convert, using ToInt for the serial
		/// number, ToDateTime for the transaction date, ToDecimal for the four quantities and
		/// ToString for the rest. The audit and security fields are not copied back.
		/// </summary>
		public void setValue()
		{
			// Record number as text.
			_UID08022BEntity.REC_NO = _Convert.ToString(objGRNDTLM_REC_NO.Text);
			// Takes REC_DT from the hidden box first, so the request value below can replace it.
			_UID08022BEntity.REC_DT = _Convert.ToString(objGRNDTLM_REC_DT.Text);
			// Only when IsPostBack in the status data is empty, a non-empty lnk_GRNDTLM_REC_DT
			// request value replaces the date from the box; on a postback, or when that value is
			// empty, the box value stays.
			if(_STATUS_DATA["IsPostBack"] == "")
			{
				if(ZZGeneral.XRequest("lnk_GRNDTLM_REC_DT")!="")
				{
					// Uses the request value as the record date.
					_UID08022BEntity.REC_DT = ZZGeneral.XRequest("lnk_GRNDTLM_REC_DT");
				}
			}
			// Serial number as an integer.
			_UID08022BEntity.SERIAL_NO = _Convert.ToInt(objGRNDTLM_SERIAL_NO.Text);
			// Vendor code as text.
			_UID08022BEntity.VEN_CODE = _Convert.ToString(objVARIABLE_VEN_CODE.Text);
			// Vendor name as text.
			_UID08022BEntity.VEN_NAME01 = _Convert.ToString(objVARIABLE_VEN_NAME01.Text);
			// Transaction code as text.
			_UID08022BEntity.TRANS_CODE = _Convert.ToString(objVARIABLE_TRANS_CODE.Text);
			// Warehouse code as text.
			_UID08022BEntity.WH_CODE = _Convert.ToString(objVARIABLE_WH_CODE.Text);
			// Transaction date parsed as a date and time.
			_UID08022BEntity.TRANS_DATE = _Convert.ToDateTime(objVARIABLE_TRANS_DATE.Text);
			// Purchase order date as text.
			_UID08022BEntity.TRANS_PO_DT = _Convert.ToString(objGRNDTLM_TRANS_PO_DT.Text);
			// Purchase order number as text.
			_UID08022BEntity.TRANS_PO_NO = _Convert.ToString(objGRNDTLM_TRANS_PO_NO.Text);
			// Item number as text.
			_UID08022BEntity.ITEM_NO = _Convert.ToString(objGRNDTLM_ITEM_NO.Text);
			// First item name as text.
			_UID08022BEntity.ITEM_NAME01 = _Convert.ToString(objVARIABLE_ITEM_NAME01.Text);
			// Unit code as text.
			_UID08022BEntity.UOM_CODE = _Convert.ToString(objGRNDTLM_UOM_CODE.Text);
			// Second item name as text.
			_UID08022BEntity.ITEM_NAME02 = _Convert.ToString(objVARIABLE_ITEM_NAME02.Text);
			// Parsed as a decimal, like the other three quantities.
			_UID08022BEntity.PU_REQ_QTY = _Convert.ToDecimal(objVARIABLE_PU_REQ_QTY.Text);
			// Unit code as text.
			_UID08022BEntity.PU_UOM_CODE = _Convert.ToString(objVARIABLE_PU_UOM_CODE.Text);
			// Quantity parsed as a decimal.
			_UID08022BEntity.PO_REQ_QTY = _Convert.ToDecimal(objVARIABLE_PO_REQ_QTY.Text);
			// Balance parsed as a decimal.
			_UID08022BEntity.PO_BAL_QTY = _Convert.ToDecimal(objVARIABLE_PO_BAL_QTY.Text);
			// UDFX1 as text.
			_UID08022BEntity.TRANS_UDFX1 = _Convert.ToString(objGRNDTLM_TRANS_UDFX1.Text);
			// UDFX3 as text.
			_UID08022BEntity.TRANS_UDFX3 = _Convert.ToString(objGRNDTLM_TRANS_UDFX3.Text);
			// UDFX4 as text.
			_UID08022BEntity.TRANS_UDFX4 = _Convert.ToString(objGRNDTLM_TRANS_UDFX4.Text);
			// Transaction quantity parsed as a decimal.
			_UID08022BEntity.TRANS_QTY = _Convert.ToDecimal(objGRNDTLM_TRANS_QTY.Text);
			// Reference as text.
			_UID08022BEntity.REFX_NO = _Convert.ToString(objGRNDTLM_REFX_NO.Text);
			// Remark as text.
			_UID08022BEntity.TRANS_RMK = _Convert.ToString(objGRNDTLM_TRANS_RMK.Text);
		}
		/// <summary>
		/// The reverse of setValue: every entity value is written into its control as a string, and
		/// then the audit and security fields are written into their captions.
		/// </summary>
		public void getValue()
		{
			// Also stores the record date in the panels under form UID08022B and key XREC_DT
			// before the boxes are filled.
			objWebPanels["UID08022B", "XREC_DT"]=_Convert.ToString(_UID08022BEntity.REC_DT);
			// Record number into its box.
			objGRNDTLM_REC_NO.Text = _Convert.ToString(_UID08022BEntity.REC_NO);
			// Record date into the hidden box.
			objGRNDTLM_REC_DT.Text = _Convert.ToString(_UID08022BEntity.REC_DT);
			// The integer serial number is turned back into text.
			objGRNDTLM_SERIAL_NO.Text = _Convert.ToString(_UID08022BEntity.SERIAL_NO);
			// Vendor code into its box.
			objVARIABLE_VEN_CODE.Text = _Convert.ToString(_UID08022BEntity.VEN_CODE);
			// Vendor name into its box.
			objVARIABLE_VEN_NAME01.Text = _Convert.ToString(_UID08022BEntity.VEN_NAME01);
			// Transaction code into its box.
			objVARIABLE_TRANS_CODE.Text = _Convert.ToString(_UID08022BEntity.TRANS_CODE);
			// Warehouse code into its box.
			objVARIABLE_WH_CODE.Text = _Convert.ToString(_UID08022BEntity.WH_CODE);
			// The date goes back as text in the converter's string form.
			objVARIABLE_TRANS_DATE.Text = _Convert.ToString(_UID08022BEntity.TRANS_DATE);
			// Purchase order date into its box.
			objGRNDTLM_TRANS_PO_DT.Text = _Convert.ToString(_UID08022BEntity.TRANS_PO_DT);
			// Purchase order number into its box.
			objGRNDTLM_TRANS_PO_NO.Text = _Convert.ToString(_UID08022BEntity.TRANS_PO_NO);
			// Item number into its box.
			objGRNDTLM_ITEM_NO.Text = _Convert.ToString(_UID08022BEntity.ITEM_NO);
			// First item name into its box.
			objVARIABLE_ITEM_NAME01.Text = _Convert.ToString(_UID08022BEntity.ITEM_NAME01);
			// Unit code into its box.
			objGRNDTLM_UOM_CODE.Text = _Convert.ToString(_UID08022BEntity.UOM_CODE);
			// Second item name into its box.
			objVARIABLE_ITEM_NAME02.Text = _Convert.ToString(_UID08022BEntity.ITEM_NAME02);
			// Decimal quantities go back through ToString.
			objVARIABLE_PU_REQ_QTY.Text = _Convert.ToString(_UID08022BEntity.PU_REQ_QTY);
			// Unit code into its box.
			objVARIABLE_PU_UOM_CODE.Text = _Convert.ToString(_UID08022BEntity.PU_UOM_CODE);
			// Quantity into its box.
			objVARIABLE_PO_REQ_QTY.Text = _Convert.ToString(_UID08022BEntity.PO_REQ_QTY);
			// Balance into its box.
			objVARIABLE_PO_BAL_QTY.Text = _Convert.ToString(_UID08022BEntity.PO_BAL_QTY);
			// UDFX1 into its box.
			objGRNDTLM_TRANS_UDFX1.Text = _Convert.ToString(_UID08022BEntity.TRANS_UDFX1);
			// UDFX3 into its box.
			objGRNDTLM_TRANS_UDFX3.Text = _Convert.ToString(_UID08022BEntity.TRANS_UDFX3);
			// UDFX4 into its box.
			objGRNDTLM_TRANS_UDFX4.Text = _Convert.ToString(_UID08022BEntity.TRANS_UDFX4);
			// Transaction quantity into its box.
			objGRNDTLM_TRANS_QTY.Text = _Convert.ToString(_UID08022BEntity.TRANS_QTY);
			// Reference into its box.
			objGRNDTLM_REFX_NO.Text = _Convert.ToString(_UID08022BEntity.REFX_NO);
			// Remark into its box.
			objGRNDTLM_TRANS_RMK.Text = _Convert.ToString(_UID08022BEntity.TRANS_RMK);
			// The security and audit captions are assigned directly, without _Convert.
			objGRNDTLM_USECURITY_CODE1.Text = _UID08022BEntity.USECURITY_CODE1;
			// Second security code into its caption.
			objGRNDTLM_USECURITY_CODE2.Text = _UID08022BEntity.USECURITY_CODE2;
			// Third security code into its caption.
			objGRNDTLM_USECURITY_CODE3.Text = _UID08022BEntity.USECURITY_CODE3;
			// Fourth security code into its caption.
			objGRNDTLM_USECURITY_CODE4.Text = _UID08022BEntity.USECURITY_CODE4;
			// Fifth security code into its caption.
			objGRNDTLM_USECURITY_CODE5.Text = _UID08022BEntity.USECURITY_CODE5;
			// Sixth security code into its caption.
			objGRNDTLM_USECURITY_CODE6.Text = _UID08022BEntity.USECURITY_CODE6;
			// The only caption value converted with ToString before assignment.
			objGRNDTLM_USECURITY_RIGHT.Text = _UID08022BEntity.USECURITY_RIGHT.ToString();
			// Add date into its caption.
			objGRNDTLM_UZADD_DATE.Text = _UID08022BEntity.UZADD_DATE;
			// Add user into its caption.
			objGRNDTLM_UZADD_USER.Text = _UID08022BEntity.UZADD_USER;
			// Change date into its caption.
			objGRNDTLM_UZCHG_DATE.Text = _UID08022BEntity.UZCHG_DATE;
			// Change user into its caption.
			objGRNDTLM_UZCHG_USER.Text = _UID08022BEntity.UZCHG_USER;
		}
		
		///<summary>
		///Render HTML element
		///Gen by VUIDCodeGen  Date : 2010/10/09
		///</summary>
		///<param name="objTextWriter">
		///HtmlTextWriter target
		///</param>
		public void Render(HtmlTextWriter objTextWriter)
		{

			// Puts the list panel's current view status and the view stage into the panels under
			// this form's code before the toolbar is built.
			objWebPanels.setValue("UID08022B", "view_status",_WebCellsPanel.VIEW_STATUS);
			// Stores the view stage in the panels.
			objWebPanels["UID08022B", "stage"]=ZZVIEW_STAGEU_CODE;
			// Builds the basic post toolbar for the entity's DATA_STATUS_CODE; the XWebBTNS it
			// produces replaces objWebBTNS.
			dbToolbar objdbToolbar=new dbToolbar();
			// Toolbar button set code.
			objdbToolbar.BTNS_CODE="BASIC_POST;";
			// Toolbar for this form code.
			objdbToolbar.UID_CODE=UID_CODE;
			// Toolbar reads through the shared context.
			objdbToolbar.Trans=Trans;
			// Buttons follow the entity's data status.
			objdbToolbar.DATA_STATUS_CODE=_UID08022BEntity.DATA_STATUS_CODE;
			// The buttons are built here and read on the next line.
			objdbToolbar.Process();
			// Replaces the toolbar buttons field with the processed buttons.
			objWebBTNS=objdbToolbar.XWebBTNS;
			// Function button set for this form, in class FUNS, keyed to the entity's data status.
			ZZBTNS objFunsBTNS = new ZZBTNS();
			// Button set codes for the function buttons.
			objFunsBTNS.BTNS_CODE = "UID08022B_FUNS;Basic_VFS";
			// Function buttons for this form code.
			objFunsBTNS.UID_CODE = UID_CODE;
			// Button class FUNS.
			objFunsBTNS.BTN_CLASS_CODE="FUNS";
			// Function buttons read through the shared context.
			objFunsBTNS.Trans = Trans;
			// Function buttons follow the entity's data status.
			objFunsBTNS.DATA_STATUS_CODE=_UID08022BEntity.DATA_STATUS_CODE;
			// Builds the function buttons.
			objFunsBTNS.Process();
			if(objFunsBTNS.BTNS!=null)
			{
			}
			// Advance button set in class PRINT, which also receives the view stage.
			ZZBTNS objAdvanced = new ZZBTNS();
			// Button set codes for the advance buttons.
			objAdvanced.BTNS_CODE = "ADVANCE;UID08022B";
			// Advance buttons for this form code.
			objAdvanced.UID_CODE = UID_CODE;
			// Button class PRINT.
			objAdvanced.BTN_CLASS_CODE="PRINT";
			// Advance buttons are given the view stage.
			objAdvanced.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE;
			// Advance buttons read through the shared context.
			objAdvanced.Trans = Trans;
			// Advance buttons follow the entity's data status.
			objAdvanced.DATA_STATUS_CODE=_UID08022BEntity.DATA_STATUS_CODE;
			// Builds the advance buttons.
			objAdvanced.Process();
			if(objAdvanced.BTNS!=null)
			{
						
			}
			
			// The toolbar registered with the window is the one dbToolbar produced.
			oWindow.AddToolBar(objWebBTNS);

			// The stage caption shows the current view stage.
			objGRNDTLM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;			
			//updating WindowStatus Data
			_STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
			// Writes the view status and stage back into the status data so the next request's
			// OnInit reads them again.
			_STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;
			// The window gets the same status.
			oWindow.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
			// The window gets the same stage.
			oWindow.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			
			// The list panel gets Trans, status and event arguments here, since they may have
			// changed after OnInit.
			_WebCellsPanel.Trans = Trans;
			// View status for the list.
			_WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
			// View stage for the list.
			_WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			// Event arguments for the list.
			_WebCellsPanel.ZZEventArgs = ZZEventArgs;
			// PK_DATA from the entity becomes the list's pointer value.
			_WebCellsPanel.Pointer_Value = _UID08022BEntity.PK_DATA;

			// Filters are added only when the panel has a query code.
			if(_WebCellsPanel.USQL_CODE!="")
			{
				// Limits the list to rows whose GRNDTLM.REC_NO equals the value stored in the
				// panels under form UID08022A and key XREC_NO.
				_WebCellsPanel.AddSimpleWhereClause("GRNDTLM","REC_NO",objWebPanels["UID08022A","XREC_NO"]);

				//Lookup Option
				if(_WebOption.Text!= "" && _WebLookup.Text!="")
				{
				// Semicolon-prefixed list of the eleven searchable columns, used when the
				// any-column option is chosen.
				string LOOKUP_COLUMN_NAME = "";
				// The result is ";GRNDTLM.REC_NO;GRNDTLM.REC_DT;...;GRNDTLM.TRANS_RMK" and keeps
				// its leading semicolon.
				LOOKUP_COLUMN_NAME += ";GRNDTLM.REC_NO";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.REC_DT";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.TRANS_PO_DT";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.TRANS_PO_NO";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.ITEM_NO";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.UOM_CODE";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.TRANS_UDFX1";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.TRANS_UDFX3";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.TRANS_UDFX4";
				LOOKUP_COLUMN_NAME += ";GRNDTLM.REFX_NO";
				// Last entry in the column list.
				LOOKUP_COLUMN_NAME += ";GRNDTLM.TRANS_RMK";
				// Traces the chosen option text under this class's source tag.
				ZZTrace.Error(ZFILE_NAME,"lookup_xxxxxx"+_WebOption.Text);
				// Three cases: option text that contains a semicolon is passed as a ready-made
				// column list under the any-column clause; the text ZZLOOKUP_ANY_COLUMN is
				// expanded to the full list above; any other text is one column with an empty
				// clause name. For example, option GRNDTLM.ITEM_NO with search A12 gives
				// AddXWhereClause("", "GRNDTLM.ITEM_NO", "A12").
				if(_WebOption.Text.IndexOf(";")>-1)
				{
				// Passes the option text itself as the column list.
				_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",_WebOption.Text,_WebLookup.Text);
				}
				else if(_WebOption.Text=="ZZLOOKUP_ANY_COLUMN") 
				{
				// Searches all eleven columns for the lookup text.
				_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",LOOKUP_COLUMN_NAME,_WebLookup.Text);
				}else{
				// Searches the single chosen column.
				_WebCellsPanel.AddXWhereClause("",_WebOption.Text,_WebLookup.Text);
				}	
				}
			}
			

		    // Runs the list query after the record filter and any search filter have been added.
		    _WebCellsPanel.Process();

			// The window receives the status data updated above.
			oWindow.WindowsStatus = _STATUS_DATA;
			// Form code for the window.
			oWindow.UID_CODE = "UID08022B";
			// No template is used.
			oWindow.Template = "";
			// The window gets the shared context again before rendering.
			oWindow.Trans = Trans;
			// Hands over whatever exceptions callers added to the public list.
			oWindow.Exceptions = Exceptions;
			// Writes the window's HTML to the given writer.
			oWindow.Render(objTextWriter);
  		}
  	
  		#endregion
	}
}
