/*
 * HTML controls for a screen's form. The WebTextBox family adds onblur and datalist hooks to
 * AComponent's input, WebDateBox switches the input type to date, and WebMemoBox, WebCheckBox and
 * WebHideBox write their own markup. WebBrowser runs a stored query to build the datalist that a
 * text box with a Browser points at, through the id Name + "_list". XForm collects controls,
 * WebOption renders a select or a hidden input, and WebLookup puts a quick-lookup box, that select
 * and a RETRIEVE;LOOKUP button on one line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	public class WebTextBox : AComponent
	{
		private string _OnBlurEvents = "";
		private WebBrowser _Browser;
		private string _UGET_CODE = "";

		public string OnBlurEvents
		{
			get { return _OnBlurEvents; }
			set { _OnBlurEvents = value; }
		}

		public WebBrowser Browser
		{
			get { return _Browser; }
			set { _Browser = value; }
		}

		public string UGET_CODE
		{
			get { return _UGET_CODE; }
			set { _UGET_CODE = value; }
		}

		protected override string Events
		{
			get
			{
				// The list attribute is written only when Browser is set, and it names Name +
				// "_list": Name "ITEM" gives list="ITEM_list". It matches only if WebBrowser.Html
				// gets the same box name.
				return (_OnBlurEvents != "" ? " onblur=\"" + HttpUtility.HtmlAttributeEncode(_OnBlurEvents) + "\"" : "")
					+ (_Browser != null ? " list=\"" + HttpUtility.HtmlAttributeEncode(Name) + "_list\"" : "");
			}
		}
	}

	/// <summary>
	/// Renders exactly like WebTextBox; no member is overridden.
	/// </summary>
	public class WebDigitBox : WebTextBox
	{
	}

	public class WebFloatBox : WebTextBox
	{
	}

	public class WebDateBox : WebTextBox
	{
		private string _Title = "";

		public string Title
		{
			get { return _Title; }
			set { _Title = value; }
		}

		protected override string InputType
		{
			get { return "date"; }
		}

		protected override string Events
		{
			// The title attribute is always written, even when Title is "", ahead of the base
			// onblur and list attributes. Like all Events text, it appears only in editable
			// states, since AComponent.Html writes readonly instead.
			get { return " title=\"" + HttpUtility.HtmlAttributeEncode(_Title) + "\"" + base.Events; }
		}
	}

	public class WebMemoBox : WebTextBox
	{
		public override string Html(string objViewStatus)
		{
			// A hidden memo falls back to AComponent's hidden input.
			if (IsHidden) return base.Html(objViewStatus);
			// cols is Length clamped to the range 20 to 80 with no special case for 0, so Length 0
			// gives 20. The text goes between the tags, HTML-encoded, rather than into a value
			// attribute.
			return "<textarea name=\"" + HttpUtility.HtmlAttributeEncode(Name) + "\" rows=\"2\" cols=\"" + Math.Max(20, Math.Min(Length, 80)) + "\""
				+ (Editable(objViewStatus) ? Events : " readonly") + ">" + HttpUtility.HtmlEncode(Text) + "</textarea>";
		}
	}

	public class WebCheckBox : AComponent
	{
		public override string Html(string objViewStatus)
		{
			if (IsHidden) return base.Html(objViewStatus);
			// Checked when XConvert.IsTrue accepts Text. The readonly attribute has no effect on
			// checkboxes, so a read-only box keeps its state by cancelling clicks. A box that is
			// not checked posts nothing, and a checked one posts "Y".
			return "<input type=\"checkbox\" name=\"" + HttpUtility.HtmlAttributeEncode(Name) + "\" value=\"Y\""
				+ (XConvert.IsTrue(Text) ? " checked" : "") + (Editable(objViewStatus) ? "" : " onclick=\"return false\"") + ">";
		}
	}

	/// <summary>Shows its text, never edited.</summary>
	public class WebCaption : AComponent
	{
		public override bool Editable(string objViewStatus)
		{
			// With Editable always false, the inherited Html writes a readonly text input and
			// never the Events text.
			return false;
		}
	}

	public class WebHideBox : AComponent
	{
		public override string Html(string objViewStatus)
		{
			// Ignores STATUS_CODE and the view status, so this control is always a hidden input.
			return "<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(Name) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Text) + "\">";
		}
	}

	/// <summary>The choices for a text box: the ACTIVE_FIELD column ("." = the first) of query UGET_CODE, as a datalist.</summary>
	public class WebBrowser
	{
		private string _UGET_CODE = "";
		private string _Data_Viewer = "";
		/// <summary>
		/// "." matches a column only if both its table and column names are empty; otherwise
		/// FindIndex gives -1 and Math.Max below picks column 0.
		/// </summary>
		private string _ACTIVE_FIELD = ".";

		public string UGET_CODE
		{
			get { return _UGET_CODE; }
			set { _UGET_CODE = value; }
		}

		public string Data_Viewer
		{
			get { return _Data_Viewer; }
			set { _Data_Viewer = value; }
		}

		public string ACTIVE_FIELD
		{
			get { return _ACTIVE_FIELD; }
			set { _ACTIVE_FIELD = value; }
		}

		public string Html(StreamContext objTrans, string objBoxName)
		{
			ZZSQLStatement objStatement = new ZZSQLStatement();
			objStatement.Trans = objTrans;
			objStatement.Restrict = 200;
			objStatement.Process(_UGET_CODE);
			ZZQLite objZZQLite = objStatement.oZZQLite;
			objZZQLite.Make();
			// Matching ignores case, so "item.code" finds column CODE of table ITEM. The index
			// into AttributeMappings is then used as the field index of the result rows.
			int objActive = objZZQLite.AttributeMappings.FindIndex(x => string.Equals(x.TableName + "." + x.ColumnName, _ACTIVE_FIELD, StringComparison.OrdinalIgnoreCase));
			QueryRows objRows = new QueryRows(objTrans);
			objRows.CommandText = objZZQLite.SQLStatement;
			objRows.Open();
			XConvert objConvert = new XConvert();
			StringBuilder objHtml = new StringBuilder("<datalist id=\"" + HttpUtility.HtmlAttributeEncode(objBoxName) + "_list\">");
			while (!objRows.EOF)
			{
				List<string> objOthers = new List<string>();
				for (int I = 0; I < objRows.Fields.Count; I++)
				{
					// Every column except the active one is joined with " - " to form the label;
					// row (A1, Bolt, pcs) with active index 0 gives value A1 and label "Bolt -
					// pcs".
					if (I != Math.Max(objActive, 0)) objOthers.Add(objConvert.ToString(objRows[I]));
				}
				objHtml.Append("<option value=\"" + HttpUtility.HtmlAttributeEncode(objConvert.ToString(objRows[Math.Max(objActive, 0)])) + "\">"
					+ HttpUtility.HtmlEncode(string.Join(" - ", objOthers)) + "</option>");
				objRows.MoveNext();
			}
			objRows.Close();
			return objHtml.Append("</datalist>").ToString();
		}
	}

	/// <summary>The controls of a screen's form, and its security block.</summary>
	public class XForm
	{
		private string _UID_CODE = "";
		private string _DbName = "";
		private List<AComponent> _Controls = new List<AComponent>();
		private List<AComponent> _AuthControls = new List<AComponent>();
		private List<VContexts> _Depends = new List<VContexts>();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public List<AComponent> Controls
		{
			get { return _Controls; }
		}

		public List<AComponent> AuthControls
		{
			get { return _AuthControls; }
		}

		public List<VContexts> Depends
		{
			get { return _Depends; }
		}

		public void AddObject(AComponent objComponent)
		{
			_Controls.Add(objComponent);
		}

		public void AuthObject(AComponent objComponent)
		{
			_AuthControls.Add(objComponent);
		}

		public void AddXDepend(List<VContexts> objDepends)
		{
			// Keeps the caller's list itself rather than a copy, replacing the previous one
			// instead of appending, so later changes to that list show here.
			_Depends = objDepends;
		}
	}

	/// <summary>The choice of lookup column; HIDDEN keeps its first option in a hidden input.</summary>
	public class WebOption
	{
		private string _Text = "";
		private string _Name = "";
		private string _STATUS_CODE = "";
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private List<KeyValuePair<string, string>> _Options = new List<KeyValuePair<string, string>>();

		public string Text
		{
			get { return _Text; }
			set { _Text = value ?? ""; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string STATUS_CODE
		{
			get { return _STATUS_CODE; }
			set { _STATUS_CODE = value; }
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

		public void Add(string objValue, string objCaption)
		{
			_Options.Add(new KeyValuePair<string, string>(objValue, objCaption));
		}

		public string Html()
		{
			string objName = HttpUtility.HtmlAttributeEncode(_Name);
			if (_STATUS_CODE == "HIDDEN")
			{
				// When hidden, the first option's value is posted, and Text only when there are no
				// options; options (A,B) with Text "B" still post A.
				return "<input type=\"hidden\" name=\"" + objName + "\" value=\"" + HttpUtility.HtmlAttributeEncode(_Options.Count > 0 ? _Options[0].Key : _Text) + "\">";
			}
			StringBuilder objHtml = new StringBuilder("<select name=\"" + objName + "\">");
			foreach (KeyValuePair<string, string> objOption in _Options)
			{
				// The option whose value equals Text exactly is selected; if none matches, no
				// option is flagged and browsers show the first one.
				objHtml.Append("<option value=\"" + HttpUtility.HtmlAttributeEncode(objOption.Key) + "\"" + (objOption.Key == _Text ? " selected" : "") + ">"
					+ HttpUtility.HtmlEncode(objOption.Value) + "</option>");
			}
			return objHtml.Append("</select>").ToString();
		}
	}

	public class WebLookup
	{
		private string _Text = "";
		private string _UGET_CODE = "";
		private StreamContext _Trans;
		private string _DbName = "";
		private WebOption _XWebOption = new WebOption();

		public string Text
		{
			get { return _Text; }
			set { _Text = value ?? ""; }
		}

		public string UGET_CODE
		{
			get { return _UGET_CODE; }
			set { _UGET_CODE = value; }
		}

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

		public WebOption XWebOption
		{
			get { return _XWebOption; }
			set { _XWebOption = value; }
		}

		public string Html(string objButtonCaption)
		{
			// The box name is fixed as Txt_Quick_Lookup, so two lookups on one page post under one
			// name. The button passes 'RETRIEVE;LOOKUP' to ZZFire; if that text arrives as
			// ZZEventArgs, BaseAction.Process calls OnRetrieve("LOOKUP").
			return "<input type=\"text\" name=\"Txt_Quick_Lookup\" value=\"" + HttpUtility.HtmlAttributeEncode(_Text) + "\"> " + _XWebOption.Html()
				+ " <button type=\"button\" onclick=\"ZZFire('RETRIEVE;LOOKUP','VIEW')\">" + HttpUtility.HtmlEncode(objButtonCaption) + "</button>";
		}
	}
}
