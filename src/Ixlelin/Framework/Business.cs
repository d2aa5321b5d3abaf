/*
 * Holders for the business side. BLogic and XEventArgs are plain property bags, Wxf builds a table
 * of rows in memory, and AComponent renders one form control as an HTML input. Wxf works in a
 * fixed order: XDeclareStart clears columns and rows, XDeclare adds each column, AddNew opens a
 * fresh row, the indexer and PK_DATA fill it, and Update appends it. AComponent.Html asks the
 * virtual Editable, InputType and Events members, so subclasses change the markup by overriding
 * those.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
	public class BLogic
	{
		private StreamContext _Trans;
		private string _ZZLiveBlock = "";
		private string _ZZLOGON_ID = "";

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

		public string ZZLOGON_ID
		{
			get { return _ZZLOGON_ID; }
			set { _ZZLOGON_ID = value; }
		}
	}

	public class XEventArgs
	{
		private string _UDEF_CODE = "";
		private string _Events = "";
		private string _STATUS_CODE = "";
		private string _Sender = "";
		/// <summary>
		/// Top defaults to 1, and nothing in this class reads it.
		/// </summary>
		private int _Top = 1;
		/// <summary>
		/// Data has no setter, so callers fill this one VContexts in place.
		/// </summary>
		private VContexts _Data = new VContexts();

		public string UDEF_CODE
		{
			get { return _UDEF_CODE; }
			set { _UDEF_CODE = value; }
		}

		public string Events
		{
			get { return _Events; }
			set { _Events = value; }
		}

		public string STATUS_CODE
		{
			get { return _STATUS_CODE; }
			set { _STATUS_CODE = value; }
		}

		public string Sender
		{
			get { return _Sender; }
			set { _Sender = value; }
		}

		public int Top
		{
			get { return _Top; }
			set { _Top = value; }
		}

		public VContexts Data
		{
			get { return _Data; }
		}
	}

	/// <summary>Rows of a query: columns declared first, then rows added, each with its PK_DATA.</summary>
	public class Wxf
	{
		private List<AttributeMapping> _Columns = new List<AttributeMapping>();
		private List<Dictionary<string, object>> _Rows = new List<Dictionary<string, object>>();
		/// <summary>
		/// _Row stays null until AddNew runs; before that, the indexer and PK_DATA throw
		/// NullReferenceException.
		/// </summary>
		private Dictionary<string, object> _Row;

		public List<AttributeMapping> Columns
		{
			get { return _Columns; }
		}

		public List<Dictionary<string, object>> Rows
		{
			get { return _Rows; }
		}

		public void XDeclareStart()
		{
			// Rows are cleared together with columns, so no rows from an earlier declaration
			// remain under the new column list.
			_Columns.Clear();
			_Rows.Clear();
		}

		public void XDeclare(AttributeMapping objMapping)
		{
			_Columns.Add(objMapping);
		}

		public void XDeclareFinal()
		{
		}

		public void AddNew()
		{
			// Keys ignore case, so this["pk_data"] and PK_DATA reach the same entry.
			_Row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		}

		public object this[string objName]
		{
			// Reading a name that was never set gives null instead of a KeyNotFoundException.
			get { return _Row.ContainsKey(objName) ? _Row[objName] : null; }
			set { _Row[objName] = value; }
		}

		public string PK_DATA
		{
			// Convert.ToString(null) returns "", so PK_DATA reads "" on a row where it was never
			// set.
			get { return Convert.ToString(this["PK_DATA"]); }
			set { this["PK_DATA"] = value; }
		}

		/// <summary>Keeps the row.</summary>
		public void Update()
		{
			// The stored row is the same dictionary _Row still points to. Writing through the
			// indexer after Update, before the next AddNew, changes the stored row, and a second
			// Update adds it twice.
			_Rows.Add(_Row);
		}
	}

	/// <summary>A control of a form: what it shows and how it is laid out.</summary>
	public class AComponent
	{
		private string _Name = "";
		private string _Text = "";
		private int _Length = 0;
		private int _Height = 0;
		private int _Decimal_Point = 0;
		private string _STATUS_CODE = "";
		private bool _Compulsory = false;
		private string _Caption = "";
		private int _COLSPAN = 1;
		private int _ROWSPAN = 1;
		private int _Index = 0;
		private bool _NEW_LINE = false;
		private bool _NEW_CELL = false;
		private bool _LINE_REVEAL = false;

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string Text
		{
			get { return _Text; }
			set { _Text = value ?? ""; }
		}

		public int Length
		{
			get { return _Length; }
			set { _Length = value; }
		}

		public int Height
		{
			get { return _Height; }
			set { _Height = value; }
		}

		public int Decimal_Point
		{
			get { return _Decimal_Point; }
			set { _Decimal_Point = value; }
		}

		public string STATUS_CODE
		{
			get { return _STATUS_CODE; }
			set { _STATUS_CODE = value ?? ""; }
		}

		public bool Compulsory
		{
			get { return _Compulsory; }
			set { _Compulsory = value; }
		}

		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; }
		}

		public int COLSPAN
		{
			get { return _COLSPAN; }
			set { _COLSPAN = value; }
		}

		public int ROWSPAN
		{
			get { return _ROWSPAN; }
			set { _ROWSPAN = value; }
		}

		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		public bool NEW_LINE
		{
			get { return _NEW_LINE; }
			set { _NEW_LINE = value; }
		}

		public bool NEW_CELL
		{
			get { return _NEW_CELL; }
			set { _NEW_CELL = value; }
		}

		public bool LINE_REVEAL
		{
			get { return _LINE_REVEAL; }
			set { _LINE_REVEAL = value; }
		}

		public bool IsHidden
		{
			get { return _STATUS_CODE == "HIDDEN"; }
		}

		/// <summary>"" is editable in ADDNEW; a list such as "ADDNEW,UPDATE" in those statuses.</summary>
		public virtual bool Editable(string objViewStatus)
		{
			// An empty STATUS_CODE means editable only in ADDNEW; for example, status "" in view
			// UPDATE is read-only.
			if (_STATUS_CODE == "") return objViewStatus == "ADDNEW";
			// The list is split on ',' and compared exactly, so "ADDNEW, UPDATE" with a space
			// doesn't match UPDATE; case also counts.
			return Array.IndexOf(_STATUS_CODE.Split(','), objViewStatus) >= 0;
		}

		/// <summary>The HTML input of the control in the given view status.</summary>
		public virtual string Html(string objViewStatus)
		{
			// Name and Text are attribute-encoded, so quotes or angle brackets in them can't end
			// the attribute.
			string objAttributes = " name=\"" + HttpUtility.HtmlAttributeEncode(_Name) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(_Text) + "\"";
			// HIDDEN wins over the view status: the value still posts back, but no size or event
			// attributes are written.
			if (IsHidden) return "<input type=\"hidden\"" + objAttributes + ">";
			// size is Length clamped to the range 4 to 60, with 0 taken as 20; for example, 0
			// gives 20, 2 gives 4 and 100 gives 60. Editable controls get the Events text, and the
			// others get readonly.
			return "<input type=\"" + InputType + "\"" + objAttributes + " size=\"" + Math.Max(4, Math.Min(_Length == 0 ? 20 : _Length, 60)) + "\""
				+ (Editable(objViewStatus) ? Events : " readonly") + ">";
		}

		protected virtual string InputType
		{
			get { return "text"; }
		}

		protected virtual string Events
		{
			get { return ""; }
		}
	}
}
