/*
 * Implements one screen of a record-keeping panel as an action class plus an entity. OnInit copies
 * request state from the view object into the base class and the model. Process opens a writeable
 * StreamContext, hands it to the model, runs base.Process, and rolls back on any thrown error.
 * Each On* handler calls the matching model method, commits when the returned entity has no
 * exceptions, and copies the entity and status codes into the view. Render pulls values back from
 * the view and writes the markup. The entity is a property bag whose AttributeMapping attributes
 * tie properties to GRNDTLM and VARIABLE columns.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Security;
using System.Runtime;
using System.Collections.Generic;

using Dot.StreamObject;

using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Business;
using Ixlelin.Entity;

namespace Ixlelin.UserPanel {
  /// <summary>
  /// Links the view object _UID08022BV and the model _UID08022BM. OnInit must run before Process,
  /// because it sets DbName, which Process uses to open the transaction.
  /// </summary>
  public class UID08022BUI : BaseAction {
    /// <summary>
    /// Used as the tag in every ZZTrace call in this class, so all log lines from this screen share
    /// one source name.
    /// </summary>
    private const string ZFILE_NAME = "UID08022BC";
    private const string IXLELIN_EDITION = "MIN";

    /// <summary>
    /// One instance is shared by OnRetrieve and OnUserDef. Values they set, such as UDEF_CODE and
    /// Data entries, stay on the object for later calls on the same action.
    /// </summary>
    private XEventArgs _XEventArgs = new XEventArgs();
    private UID08022BM _UID08022BM = new UID08022BM();
    private WebLookup objWebLookup = new WebLookup();
    private WebOption objWebOption = new WebOption();
    /// <summary>
    /// Only its VIEW_STATUS is touched, in the ACTIVETAB branch of OnRetrieve.
    /// </summary>
    private WebCellsPanel oWebWxfPanel = new WebCellsPanel();
    private Ixlelin.Framework.ZZCaptions _Captions = new Ixlelin.Framework.ZZCaptions();

    /// <summary>
    /// Holds the current entity, the panel state store (ZZPanels), event codes and the exception
    /// list that the handlers read and write.
    /// </summary>
    private UID08022BV _UID08022BV = new UID08022BV();

    public UID08022BUI() { }

    /// <summary>
    /// Fills a search entity according to cDefined_Code and passes it to the model's Retrieves. The
    /// view's entity is replaced only when the result is "Verified", but the result's exceptions
    /// are always copied to the view.
    /// </summary>
    public override void OnRetrieve(string cDefined_Code) { // --  RETRIEVE   --
      _XEventArgs.UDEF_CODE = cDefined_Code;
      UID08022BE oDbFind = _UID08022BV.Entity;
      // ZZWebOption chooses the lookup column. An empty value falls back to REC_DT,
      // "ZZLOOKUP_ANY_COLUMN" expands to a fixed column list, and any other value is used as the
      // column name. Each branch also saves the lookup text and the column under the "UID08022B"
      // panel keys, so ACTIVETAB can restore them later.
      if (cDefined_Code == "LOOKUP") {
        if (_UID08022BV.ZZWebOption != "") {
          if (_UID08022BV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN") {
            _XEventArgs.Data["LOOKUP_DATA"] = _UID08022BV.ZZLookup;
            _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID08022BV.ZZWebOption;
            _UID08022BV.ZZPanels["UID08022B", "lookup"] = _UID08022BV.ZZLookup;
            _UID08022BV.ZZPanels["UID08022B", "column"] = _UID08022BV.ZZWebOption;
          } else {
            // Each name is preceded by ';', so the result starts with a separator:
            // ";GRNDTLM.REC_NO;GRNDTLM.REC_DT;..." through GRNDTLM.TRANS_RMK, eleven columns in
            // all.
            string LOOKUP_COLUMN_NAME = "";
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
            LOOKUP_COLUMN_NAME += ";GRNDTLM.TRANS_RMK";
            _XEventArgs.Data["LOOKUP_DATA"] = _UID08022BV.ZZLookup;
            _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = LOOKUP_COLUMN_NAME;
            _UID08022BV.ZZPanels["UID08022B", "lookup"] = _UID08022BV.ZZLookup;
            // The marker is stored instead of the expanded list. After ACTIVETAB restores it into
            // ZZWebOption, the next LOOKUP goes through this branch again and rebuilds the list.
            _UID08022BV.ZZPanels["UID08022B", "column"] = "ZZLOOKUP_ANY_COLUMN";
          }
        } else {
          _XEventArgs.Data["LOOKUP_DATA"] = _UID08022BV.ZZLookup;
          // With no option chosen, the lookup runs on REC_DT, and the panel state records REC_DT
          // as the column.
          _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "REC_DT";
          _UID08022BV.ZZPanels["UID08022B", "lookup"] = _UID08022BV.ZZLookup;
          _UID08022BV.ZZPanels["UID08022B", "column"] = "REC_DT";
        }
      } else if (cDefined_Code == "PICKUP") {
        // ZZEventOpts is split into key=value pairs separated by '|', with Base64 decoding turned
        // on. Only REC_DT is read from the pairs, the same key that PK_DATA encodes.
        Spliter spliter = new Spliter(_UID08022BV.ZZEventOpts);
        spliter.Separator = '|';
        spliter.Separatorb = '=';
        spliter.DecodeBase64 = true;
        spliter.Split();
        oDbFind.REC_DT = spliter["REC_DT"];
      } else if (cDefined_Code == "ACTIVETAB") {
        // Restores the lookup text, the column and the stage saved in the panel state under
        // "UID08022B", so switching back to this tab shows the previous search.
        _UID08022BV.ZZLookup = _UID08022BV.ZZPanels["UID08022B", "lookup"];
        _UID08022BV.ZZWebOption = _UID08022BV.ZZPanels["UID08022B", "column"];
        _UID08022BV.ZZEventStage = _UID08022BV.ZZPanels["UID08022B", "stage"];

        oWebWxfPanel.VIEW_STATUS = _UID08022BV.ZZPanels.getVContexts("UID08022B", "view_status");

        // REC_NO is set from the same panel entry again after the if chain, so every code ends up
        // with this value.
        oDbFind.REC_NO = _UID08022BV.ZZPanels["UID08022A", "XREC_NO"];
      }

      // --  PK  --
      oDbFind.REC_NO = _UID08022BV.ZZPanels["UID08022A", "XREC_NO"];
      // By this point REC_NO has been taken from the "UID08022A" panel's "XREC_NO" entry for every
      // code, including "NEXT" and any other code that matches no branch.
      ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
      UID08022BE oDbEnt = _UID08022BM.Retrieves(_XEventArgs, oDbFind);
      ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oDbEnt.DATA_STATUS_CODE);
      // Logs the Name, Logistic and Refx of each returned exception, one trace line per exception.
      foreach (LogisticException le in oDbEnt.Exceptions) ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + le.Name + " - " + le.Logistic + " - " + le.Refx);
      ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oDbEnt.Exceptions.Count);
      ZZTrace.Debug(ZFILE_NAME, oDbEnt.REC_DT);

      // Both branches apply the same rule. A result whose status is not "Verified", such as the
      // entity default "Unproven", leaves the view's entity and its status and stage codes
      // unchanged.
      if (cDefined_Code == "LOOKUP") {
        if (oDbEnt.DATA_STATUS_CODE == "Verified") {
          _UID08022BV.Entity = oDbEnt;
          _UID08022BV.ZZVIEW_STATUS_CODE = _UID08022BV.ZZEventStatus;
          _UID08022BV.ZZVIEW_STAGEU_CODE = _UID08022BV.ZZEventStage;
        }
      } else {
        if (oDbEnt.DATA_STATUS_CODE == "Verified") {
          _UID08022BV.Entity = oDbEnt;
          _UID08022BV.ZZVIEW_STATUS_CODE = _UID08022BV.ZZEventStatus;
          _UID08022BV.ZZVIEW_STAGEU_CODE = _UID08022BV.ZZEventStage;
        }
      }
      // Copied unconditionally, so errors are shown even when the retrieved entity was not
      // accepted.
      _UID08022BV.Exceptions = oDbEnt.Exceptions;
    }

    /// <summary>
    /// The model's Default result is committed and shown only when it has no exceptions. Otherwise
    /// nothing is committed, and the view keeps its old entity but receives the new exceptions.
    /// </summary>
    public override void OnDefault() {  // --  DEFAULT  --
      UID08022BE oDbEnt = _UID08022BM.Default(_UID08022BV.Entity);
      if (oDbEnt.Exceptions.Count == 0) {
        Trans.Commit();
        _UID08022BV.Entity = oDbEnt;
        _UID08022BV.ZZVIEW_STATUS_CODE = _UID08022BV.ZZEventStatus;
        _UID08022BV.ZZVIEW_STAGEU_CODE = _UID08022BV.ZZEventStage;
      }
      _UID08022BV.Exceptions = oDbEnt.Exceptions;
    }

    /// <summary>
    /// Same commit-on-empty-exceptions rule as OnDefault, with trace output of the status code and
    /// of each exception.
    /// </summary>
    public override void OnUpdate() {  // --  UPDATE  --
      UID08022BE oDbEnt = _UID08022BM.Update(_UID08022BV.Entity);
      ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oDbEnt.DATA_STATUS_CODE);
      foreach (LogisticException le in oDbEnt.Exceptions) ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + le.Name + " - " + le.Logistic + " - " + le.Refx);
      ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oDbEnt.Exceptions.Count);
      if (oDbEnt.Exceptions.Count == 0) {
        Trans.Commit();
        _UID08022BV.Entity = oDbEnt;
        _UID08022BV.ZZVIEW_STATUS_CODE = _UID08022BV.ZZEventStatus;
        _UID08022BV.ZZVIEW_STAGEU_CODE = _UID08022BV.ZZEventStage;
      }
      _UID08022BV.Exceptions = oDbEnt.Exceptions;
    }

    /// <summary>
    /// Inserts through the model's AddNew. The view takes the returned entity only after
    /// Trans.Commit succeeds without an exception list.
    /// </summary>
    public override void OnAddNew() {  // --  ADDNEW  --
      UID08022BE oDbEnt = _UID08022BM.AddNew(_UID08022BV.Entity);
      ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oDbEnt.DATA_STATUS_CODE);
      foreach (LogisticException le in oDbEnt.Exceptions) ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + le.Name + " - " + le.Logistic + " - " + le.Refx);
      ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oDbEnt.Exceptions.Count);
      if (oDbEnt.Exceptions.Count == 0) {
        Trans.Commit();
        _UID08022BV.Entity = oDbEnt;
        _UID08022BV.ZZVIEW_STATUS_CODE = _UID08022BV.ZZEventStatus;
        _UID08022BV.ZZVIEW_STAGEU_CODE = _UID08022BV.ZZEventStage;
      }
      _UID08022BV.Exceptions = oDbEnt.Exceptions;
    }

    /// <summary>
    /// After a delete with no exceptions, the handler commits and then reloads through
    /// OnRetrieve("NEXT"). "NEXT" matches no branch there, so the record is fetched by the panel's
    /// XREC_NO alone. The final line replaces any exceptions that OnRetrieve set with the delete's
    /// own list.
    /// </summary>
    public override void OnDelete() {  // --  DELETE  --
      UID08022BE oDbEnt = _UID08022BM.Delete(_UID08022BV.Entity);
      if (oDbEnt.Exceptions.Count == 0) {
        Trans.Commit();
        this.OnRetrieve("NEXT");
        _UID08022BV.ZZVIEW_STATUS_CODE = _UID08022BV.ZZEventStatus;
        _UID08022BV.ZZVIEW_STAGEU_CODE = _UID08022BV.ZZEventStage;
      }
      _UID08022BV.Exceptions = oDbEnt.Exceptions;
    }

    /// <summary>
    /// Passes the action code, the defined code, the current view status and the sender "UID08022B"
    /// to the model's UserDefine. No commit is issued here; the result is accepted whenever its
    /// exception list is empty.
    /// </summary>
    public override void OnUserDef(string cAction_Code, string cDefined_Code) {  // --  USERDEFINED  --
      _XEventArgs.UDEF_CODE = cDefined_Code;
      _XEventArgs.Events = cAction_Code;
      _XEventArgs.STATUS_CODE = _UID08022BV.ZZVIEW_STATUS_CODE;
      _XEventArgs.Sender = "UID08022B";
      UID08022BE oDbEnt = _UID08022BM.UserDefine(_XEventArgs, _UID08022BV.Entity);
      if (oDbEnt.Exceptions.Count == 0) {
        _UID08022BV.Entity = oDbEnt;
        _UID08022BV.ZZVIEW_STATUS_CODE = _UID08022BV.ZZEventStatus;
        _UID08022BV.ZZVIEW_STAGEU_CODE = _UID08022BV.ZZEventStage;
        ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
      }
      _UID08022BV.Exceptions = oDbEnt.Exceptions;
    }

    /// <summary>
    /// Order matters here. The model needs Trans and ZZLiveBlock before Initialize, and all of that
    /// must happen before base.Process. A LogisticException is added to the view as is. Any other
    /// exception is wrapped with sender "UID08022B", its message and an empty third argument. Both
    /// paths attempt a rollback.
    /// </summary>
    public override void Process() {
      try {
        Trans = new StreamContext(DbName);
        Trans.Writeable = true;
        _UID08022BM.Trans = Trans;
        _UID08022BM.ZZLiveBlock = _UID08022BV.ZZLiveBlock;
        _UID08022BM.Initialize();
        base.Process();
        ZZTrace.Debug(ZFILE_NAME, "Process");
      } catch (LogisticException exl) {
        _UID08022BV.Exceptions.Add(exl);
        ZZTrace.Error(ZFILE_NAME, exl);
        try {
          // A failure during rollback is only traced, so the original error stays in the view's
          // exception list.
          Trans.RollBack();
        } catch (Exception exx) {
          ZZTrace.Error(ZFILE_NAME, exx);
        }
      } catch (Exception ex) {
        _UID08022BV.Exceptions.Add(new LogisticException("UID08022B", ex.Message, ""));
        ZZTrace.Error(ZFILE_NAME, ex);
        try {
          Trans.RollBack();
        } catch (Exception) {
        }
      } finally {
        // Runs after commit, rollback or an early throw, so the context is closed on every path
        // out of the try block.
        Trans.Close();
        ZZTrace.Debug(ZFILE_NAME, "Finally");
      }
    }

    // --  MOVE TO USER INTERFACE  --
    public override void OnInit(HttpContext objHttpContext) {
      // The view reads the request first. Its DbName, event args and status code are then copied
      // into the base class, and the logon id into the model. setValue comes last.
      _UID08022BV.OnInit(objHttpContext);

      DbName = _UID08022BV.DbName;
      ZZEventArgs = _UID08022BV.ZZEventArgs;
      ZZVIEW_STATUS_CODE = _UID08022BV.ZZVIEW_STATUS_CODE;

      _UID08022BM.ZZLOGON_ID = _UID08022BV.ZZLOGON_ID;

      _UID08022BV.setValue();
    }

    public override void Render(HtmlTextWriter objTextWriter) {
      // getValue must run before Render so the view's rendered output reflects the latest state.
      _UID08022BV.getValue();
      _UID08022BV.Render(objTextWriter);
    }
  }

  /// <summary>
  /// Fields start as "" or 0 rather than null. DATA_STATUS_CODE starts as "Unproven", which
  /// OnRetrieve treats as not accepted. Exceptions starts empty, and every handler reads Count == 0
  /// as success.
  /// </summary>
  public class UID08022BE : EntityObject {

    private string _REC_NO = "";
    private string _REC_DT = "";
    private int _SERIAL_NO = 0;
    private string _VEN_CODE = "";
    private string _VEN_NAME01 = "";
    private string _TRANS_CODE = "";
    private string _WH_CODE = "";
    /// <summary>
    /// new DateTime() is DateTime.MinValue, which serves as the unset value here.
    /// </summary>
    private DateTime _TRANS_DATE = new DateTime();
    private string _TRANS_PO_DT = "";
    private string _TRANS_PO_NO = "";
    private string _ITEM_NO = "";
    private string _ITEM_NAME01 = "";
    private string _UOM_CODE = "";
    private string _ITEM_NAME02 = "";
    private decimal _PU_REQ_QTY = 0;
    private string _PU_UOM_CODE = "";
    private decimal _PO_REQ_QTY = 0;
    private decimal _PO_BAL_QTY = 0;
    private string _TRANS_UDFX1 = "";
    private string _TRANS_UDFX3 = "";
    private string _TRANS_UDFX4 = "";
    private decimal _TRANS_QTY = 0;
    private string _REFX_NO = "";
    private string _TRANS_RMK = "";
    /// <summary>
    /// A public field rather than a property. The model fills it, and the action copies the whole
    /// list to the view.
    /// </summary>
    public List<LogisticException> Exceptions = new List<LogisticException>();

    private string _DATA_ATVT_CODE = "";
    private string _DATA_STATUS_CODE = "Unproven";
    private string _ATVT_CODE = "";
    private string _P_DATA = "";
    private Wxf _Wxf = new Wxf();

    private string _USECURITY_CODE1 = "";
    private string _USECURITY_CODE2 = "";
    private string _USECURITY_CODE3 = "";
    private string _USECURITY_CODE4 = "";
    private string _USECURITY_CODE5 = "";
    private string _USECURITY_CODE6 = "";
    /// <summary>
    /// Defaults to 50 until something overwrites it. Neither the security codes nor the audit
    /// fields carry AttributeMapping.
    /// </summary>
    private int _USECURITY_RIGHT = 50;

    private string _UZADD_DATE = "";
    private string _UZADD_USER = "";
    private string _UZCHG_DATE = "";
    private string _UZCHG_USER = "";

    // --  PK

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "REC_NO")]
    public string REC_NO {
      get { return _REC_NO; }
      set { _REC_NO = value; }
    }

    /// <summary>
    /// REC_DT is the only key that PICKUP reads from the event options and the only value PK_DATA
    /// encodes.
    /// </summary>
    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "REC_DT")]
    public string REC_DT {
      get { return _REC_DT; }
      set { _REC_DT = value; }
    }

    // --  FK

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "SERIAL_NO")]
    public int SERIAL_NO {
      get { return _SERIAL_NO; }
      set { _SERIAL_NO = value; }
    }

    // --  FK_REFERENCE_40

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "VEN_CODE")]
    public string VEN_CODE {
      get { return _VEN_CODE; }
      set { _VEN_CODE = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "VEN_NAME01")]
    public string VEN_NAME01 {
      get { return _VEN_NAME01; }
      set { _VEN_NAME01 = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "TRANS_CODE")]
    public string TRANS_CODE {
      get { return _TRANS_CODE; }
      set { _TRANS_CODE = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "WH_CODE")]
    public string WH_CODE {
      get { return _WH_CODE; }
      set { _WH_CODE = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "TRANS_DATE")]
    public DateTime TRANS_DATE {
      get { return _TRANS_DATE; }
      set { _TRANS_DATE = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_PO_DT")]
    public string TRANS_PO_DT {
      get { return _TRANS_PO_DT; }
      set { _TRANS_PO_DT = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_PO_NO")]
    public string TRANS_PO_NO {
      get { return _TRANS_PO_NO; }
      set { _TRANS_PO_NO = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "ITEM_NO")]
    public string ITEM_NO {
      get { return _ITEM_NO; }
      set { _ITEM_NO = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME01")]
    public string ITEM_NAME01 {
      get { return _ITEM_NAME01; }
      set { _ITEM_NAME01 = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "UOM_CODE")]
    public string UOM_CODE {
      get { return _UOM_CODE; }
      set { _UOM_CODE = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME02")]
    public string ITEM_NAME02 {
      get { return _ITEM_NAME02; }
      set { _ITEM_NAME02 = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "PU_REQ_QTY")]
    public decimal PU_REQ_QTY {
      get { return _PU_REQ_QTY; }
      set { _PU_REQ_QTY = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "PU_UOM_CODE")]
    public string PU_UOM_CODE {
      get { return _PU_UOM_CODE; }
      set { _PU_UOM_CODE = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "PO_REQ_QTY")]
    public decimal PO_REQ_QTY {
      get { return _PO_REQ_QTY; }
      set { _PO_REQ_QTY = value; }
    }

    [AttributeMapping(TableName = "VARIABLE", ColumnName = "PO_BAL_QTY")]
    public decimal PO_BAL_QTY {
      get { return _PO_BAL_QTY; }
      set { _PO_BAL_QTY = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX1")]
    public string TRANS_UDFX1 {
      get { return _TRANS_UDFX1; }
      set { _TRANS_UDFX1 = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX3")]
    public string TRANS_UDFX3 {
      get { return _TRANS_UDFX3; }
      set { _TRANS_UDFX3 = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX4")]
    public string TRANS_UDFX4 {
      get { return _TRANS_UDFX4; }
      set { _TRANS_UDFX4 = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_QTY")]
    public decimal TRANS_QTY {
      get { return _TRANS_QTY; }
      set { _TRANS_QTY = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "REFX_NO")]
    public string REFX_NO {
      get { return _REFX_NO; }
      set { _REFX_NO = value; }
    }

    [AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_RMK")]
    public string TRANS_RMK {
      get { return _TRANS_RMK; }
      set { _TRANS_RMK = value; }
    }

    // ------------------------------


    public string DATA_STATUS_CODE {
      get { return _DATA_STATUS_CODE; }
      set { _DATA_STATUS_CODE = value; }
    }

    public string DATA_ATVT_CODE {
      get { return _DATA_ATVT_CODE; }
      set { _DATA_ATVT_CODE = value; }
    }

    public string ATVT_CODE {
      get { return _ATVT_CODE; }
      set { _ATVT_CODE = value; }
    }

    public string P_DATA {
      get { return _P_DATA; }
      set { _P_DATA = value; }
    }

    public Wxf Wxf {
      get { return _Wxf; }
      set { _Wxf = value; }
    }

    /// <summary>
    /// Built from REC_DT alone, REC_NO is not included. For example, REC_DT "A1" produces the
    /// Base64 encoding of the text "REC_DT=A1".
    /// </summary>
    public string PK_DATA {
      get {
        return ZZGeneral.Base64Encoder("REC_DT=" + _REC_DT);
      }
    }

    public string USECURITY_CODE1 {
      get { return _USECURITY_CODE1; }
      set { _USECURITY_CODE1 = value; }
    }

    public string USECURITY_CODE2 {
      get { return _USECURITY_CODE2; }
      set { _USECURITY_CODE2 = value; }
    }

    public string USECURITY_CODE3 {
      get { return _USECURITY_CODE3; }
      set { _USECURITY_CODE3 = value; }
    }

    public string USECURITY_CODE4 {
      get { return _USECURITY_CODE4; }
      set { _USECURITY_CODE4 = value; }
    }

    public string USECURITY_CODE5 {
      get { return _USECURITY_CODE5; }
      set { _USECURITY_CODE5 = value; }
    }

    public string USECURITY_CODE6 {
      get { return _USECURITY_CODE6; }
      set { _USECURITY_CODE6 = value; }
    }

    public int USECURITY_RIGHT {
      get { return _USECURITY_RIGHT; }
      set { _USECURITY_RIGHT = value; }
    }

    /// <summary>
    /// Audit values are held as strings, unlike TRANS_DATE, which is a DateTime.
    /// </summary>
    public string UZADD_DATE {
      get { return _UZADD_DATE; }
      set { _UZADD_DATE = value; }
    }

    public string UZADD_USER {
      get { return _UZADD_USER; }
      set { _UZADD_USER = value; }
    }

    public string UZCHG_DATE {
      get { return _UZCHG_DATE; }
      set { _UZCHG_DATE = value; }
    }

    public string UZCHG_USER {
      get { return _UZCHG_USER; }
      set { _UZCHG_USER = value; }
    }

  }

}
