/*
 * Drives the page end to end: TestDb.Page runs one request through OnInit, Process and Render and
 * returns the HTML, and Post turns that HTML into the next request the way a browser would,
 * resending every shown field plus the event, the status and any typed changes. Page requests
 * commit their work, so the constructor reloads schema and seed before each test. Checks read
 * fields back out of the HTML or match fragments of its markup.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using Ixlelin.Framework;
using Xunit;

namespace Ixlelin.Tests
{
	/// <summary>Each event of the page, as a browser posts it: the fields of the page shown, the button's event, changes typed.</summary>
	public class PageTests
	{
		/// <summary>
		/// Opens the page under live block DEMO, with the UID08022A panel's XREC_NO set to
		/// GRN26-0001, the GRN whose lines are shown.
		/// </summary>
		private const string OPEN = "ZZLiveBlock=DEMO&ZZPanels.UID08022A.XREC_NO=GRN26-0001";

		public PageTests()
		{
			// Each request commits, so the data one test leaves would otherwise reach the next.
			TestDb.Reset();
		}

		private static Dictionary<string, string> Fields(string objHtml)
		{
			Dictionary<string, string> objFields = new Dictionary<string, string>();
			// Reads each non-checkbox input whose attributes come in type, name, value order, and
			// each textarea; a later field of the same name overwrites an earlier one.
			foreach (Match objMatch in Regex.Matches(objHtml, "<input type=\"(?!checkbox)\\w+\" name=\"([^\"]*)\" value=\"([^\"]*)\""))
			{
				objFields[HttpUtility.HtmlDecode(objMatch.Groups[1].Value)] = HttpUtility.HtmlDecode(objMatch.Groups[2].Value);
			}
			foreach (Match objMatch in Regex.Matches(objHtml, "<textarea name=\"([^\"]*)\"[^>]*>([^<]*)</textarea>"))
			{
				objFields[objMatch.Groups[1].Value] = HttpUtility.HtmlDecode(objMatch.Groups[2].Value);
			}
			return objFields;
		}

		private static string Post(string objHtml, string objArgs, string objStatus, params string[] objChanges)
		{
			Dictionary<string, string> objFields = Fields(objHtml);
			objFields["ZZEventArgs"] = objArgs;
			objFields["ZZEventStatus"] = objStatus;
			// Changes are name/value pairs applied over the shown fields, so a field can be
			// blanked by giving it "".
			for (int I = 0; I + 1 < objChanges.Length; I += 2) objFields[objChanges[I]] = objChanges[I + 1];
			List<string> objQuery = new List<string>();
			// Every name and value is escaped, so text with spaces or ampersands arrives as typed.
			foreach (KeyValuePair<string, string> objField in objFields) objQuery.Add(Uri.EscapeDataString(objField.Key) + "=" + Uri.EscapeDataString(objField.Value));
			return TestDb.Page(string.Join("&", objQuery));
		}

		private static string Field(string objHtml, string objName)
		{
			string objValue;
			// Null when the page has no such field, as for the security code under CLERK.
			return Fields(objHtml).TryGetValue(objName, out objValue) ? objValue : null;
		}

		private static string Shown(string objHtml)
		{
			return Field(objHtml, "Txt_GRNDTLM_REC_DT");
		}

		private static int ListRows(string objHtml)
		{
			// Each list row carries one ZZPick click handler, so their count is the number of rows
			// shown.
			return Regex.Matches(objHtml, "onclick=\"ZZPick\\(").Count;
		}

		[Fact]
		public void Open_shows_the_first_line_the_form_and_the_list()
		{
			string objHtml = TestDb.Page(OPEN);
			Assert.Equal("GRN26-0001-001", Shown(objHtml));
			Assert.Equal("Hex bolt M8x40", Field(objHtml, "Txt_VARIABLE_ITEM_NAME01"));
			Assert.Contains("Received Qty<span class=\"req\">*</span>", objHtml);
			// In VIEW the quantity is rendered readonly, and the page offers New but no Save.
			Assert.Contains("name=\"Txt_GRNDTLM_TRANS_QTY\" value=\"40.00\" size=\"12\" readonly", objHtml);
			Assert.Contains("<span>GRN header</span><button type=\"button\" onclick=\"ZZFire('RETRIEVE;ACTIVETAB','VIEW')\">", objHtml);
			Assert.Contains("onclick=\"ZZFire('DEFAULT','ADDNEW')\">New</button>", objHtml);
			Assert.DoesNotContain(">Save<", objHtml);
			// Besides the fixed fields, the CDF_INSPECTED field is rendered too.
			Assert.Contains("Txt_CDF_INSPECTED", objHtml);
			Assert.Equal("HQ", Field(objHtml, "Txt_GRNDTLM_USECURITY_CODE1"));
			Assert.Equal(2, ListRows(objHtml));
			// The row of the line shown is marked, its key being Base64 of "REC_DT=...".
			Assert.Contains("<tr class=\"marked\" onclick=\"ZZPick('" + ZZGeneral.Base64Encoder("REC_DT=GRN26-0001-001") + "')\">", objHtml);
			// lnk_GRNDTLM_REC_DT in the query opens on that line instead of the first.
			Assert.Equal("GRN26-0001-002", Shown(TestDb.Page(OPEN + "&lnk_GRNDTLM_REC_DT=GRN26-0001-002")));

			objHtml = TestDb.Page("ZZLiveBlock=CLERK");
			// Under CLERK the security code field is not rendered, and with no line found no
			// Delete button is offered.
			Assert.Null(Field(objHtml, "Txt_GRNDTLM_USECURITY_CODE1"));
			Assert.DoesNotContain("onclick=\"ZZFire('DELETE'", TestDb.Page(OPEN + "&lnk_GRNDTLM_REC_DT=none"));
		}

		[Fact]
		public void Browse_moves_through_the_lines_and_reports_the_ends()
		{
			string objHtml = TestDb.Page(OPEN);
			objHtml = Post(objHtml, "RETRIEVE;NEXT", "VIEW");
			Assert.Equal("GRN26-0001-002", Shown(objHtml));
			objHtml = Post(objHtml, "RETRIEVE;NEXT", "VIEW");
			Assert.Equal("GRN26-0001-002", Shown(objHtml));
			// NEXT from the last line stays on it and lists DataEOF for REC_DT.
			Assert.Contains("<li>REC_DT: DataEOF (DataEOF)</li>", objHtml);
			Assert.Equal("GRN26-0001-001", Shown(Post(objHtml, "RETRIEVE;PREV", "VIEW")));
			Assert.Equal("GRN26-0001-001", Shown(Post(objHtml, "RETRIEVE;FIRST", "VIEW")));
			Assert.Equal("GRN26-0001-002", Shown(Post(objHtml, "RETRIEVE;LAST", "VIEW")));
		}

		[Fact]
		public void New_then_Save_adds_the_line_once_it_is_complete()
		{
			// DEFAULT with status ADDNEW fills the new line from the PO line typed; the typed
			// quantity 15 is kept and left editable.
			string objHtml = Post(TestDb.Page(OPEN), "DEFAULT", "ADDNEW", "Txt_GRNDTLM_TRANS_PO_DT", "PO26-0001-002", "Txt_GRNDTLM_TRANS_QTY", "15", "Txt_GRNDTLM_REFX_NO", "");
			Assert.Equal("ADDNEW", Field(objHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("ITEM-B", Field(objHtml, "Txt_GRNDTLM_ITEM_NO"));
			Assert.Contains("name=\"Txt_GRNDTLM_TRANS_QTY\" value=\"15\" size=\"12\">", objHtml);
			Assert.Contains("<option value=\"PO26-0001-002\">PO26-0001 - ITEM-B - 60.00</option>", objHtml);

			// Default put the header's REFX_NO back, so it is blanked again; the save fails with
			// DataMiss, and the page stays in ADDNEW and keeps the typed 15.
			objHtml = Post(objHtml, "ADDNEW", "VIEW", "Txt_GRNDTLM_REFX_NO", "");
			Assert.Contains("<li>REFX_NO: DataMiss ()</li>", objHtml);
			Assert.Equal("ADDNEW", Field(objHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("15", Field(objHtml, "Txt_GRNDTLM_TRANS_QTY"));

			objHtml = Post(objHtml, "ADDNEW", "VIEW", "Txt_GRNDTLM_REFX_NO", "DN-7790");
			Assert.DoesNotContain("class=\"errors\"", objHtml);
			Assert.Equal("VIEW", Field(objHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("GRN26-0001-003", Shown(objHtml));
			Assert.Equal(3, ListRows(objHtml));
			Assert.Equal("15.00 DN-7790", TestDb.Scalar("SELECT trans_qty || ' ' || refx_no FROM grndtlm WHERE rec_dt = 'GRN26-0001-003'"));
		}

		[Fact]
		public void Edit_then_Save_updates_the_line()
		{
			// RETRIEVE with status UPDATE reopens the line for editing: the quantity becomes
			// editable while REC_NO stays readonly.
			string objHtml = Post(TestDb.Page(OPEN), "RETRIEVE", "UPDATE");
			Assert.Equal("UPDATE", Field(objHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Contains("name=\"Txt_GRNDTLM_TRANS_QTY\" value=\"40.00\" size=\"12\">", objHtml);
			Assert.Contains("name=\"Txt_GRNDTLM_REC_NO\" value=\"GRN26-0001\" size=\"12\" readonly", objHtml);
			objHtml = Post(objHtml, "UPDATE", "VIEW", "Txt_GRNDTLM_TRANS_QTY", "38", "Txt_GRNDTLM_TRANS_RMK", "Two damaged");
			Assert.Equal("VIEW", Field(objHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("38.00 Two damaged ADMIN", TestDb.Scalar("SELECT trans_qty || ' ' || trans_rmk || ' ' || zchg_user FROM grndtlm WHERE rec_dt = 'GRN26-0001-001'"));
		}

		[Fact]
		public void Delete_removes_the_line_and_shows_the_next()
		{
			string objHtml = Post(TestDb.Page(OPEN), "DELETE", "VIEW");
			Assert.Equal("GRN26-0001-002", Shown(objHtml));
			Assert.Equal(1, ListRows(objHtml));
			Assert.Equal(1L, TestDb.Scalar("SELECT count(*) FROM grndtlm"));
		}

		[Fact]
		public void Post_books_the_GRN_once()
		{
			string objHtml = TestDb.Page(OPEN);
			Assert.DoesNotContain("class=\"errors\"", Post(objHtml, "USERDEF;POST;GRN", "VIEW"));
			// Posting writes one stock row per line, two here; the second post is refused with
			// Posted and adds no row.
			Assert.Equal("Posted 2", TestDb.Scalar("SELECT odtp_status || ' ' || (SELECT count(*) FROM trantbm) FROM grnhdtm"));
			Assert.Contains("<li>REC_NO: Posted (GRN26-0001)</li>", Post(objHtml, "USERDEF;POST;GRN", "VIEW"));
			Assert.Equal(2L, TestDb.Scalar("SELECT count(*) FROM trantbm"));
		}

		[Fact]
		public void Picking_a_row_of_the_list_shows_that_line()
		{
			string objKey = ZZGeneral.Base64Encoder("REC_DT=GRN26-0001-002");
			// The picked row's key travels in ZZEventOpts.
			string objHtml = Post(TestDb.Page(OPEN), "RETRIEVE;PICKUP", "VIEW", "ZZEventOpts", objKey);
			Assert.Equal("GRN26-0001-002", Shown(objHtml));
			Assert.Contains("<tr class=\"marked\" onclick=\"ZZPick('" + objKey + "')\">", objHtml);
		}

		[Fact]
		public void Lookup_on_one_column_or_any_column_finds_the_line_and_filters_the_list()
		{
			string objHtml = TestDb.Page(OPEN);
			string objFound = Post(objHtml, "RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Lookup", "item-b", "Txt_Quick_Field", "GRNDTLM.ITEM_NO");
			Assert.Equal("GRN26-0001-002", Shown(objFound));
			Assert.Equal(1, ListRows(objFound));
			Assert.Equal(0, ListRows(Post(objHtml, "RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Lookup", "black", "Txt_Quick_Field", "GRNDTLM.ITEM_NO")));

			objFound = Post(objHtml, "RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Lookup", "black");
			Assert.Equal("GRN26-0001-002", Shown(objFound));
			Assert.Equal(1, ListRows(objFound));
			Assert.Equal("black", Field(objFound, "ZZPanels.UID08022B.lookup"));
		}

		[Fact]
		public void ActiveTab_restores_the_lookup_and_the_list_from_the_panels()
		{
			// ACTIVETAB takes the line from REC_DT and the lookup text and column from the panel
			// fields, so the list comes back filtered to one row.
			string objHtml = Post(TestDb.Page(OPEN), "RETRIEVE;ACTIVETAB", "VIEW", "Txt_GRNDTLM_REC_DT", "GRN26-0001-002",
				"ZZPanels.UID08022B.lookup", "black", "ZZPanels.UID08022B.column", "ZZLOOKUP_ANY_COLUMN");
			Assert.Equal("GRN26-0001-002", Shown(objHtml));
			Assert.Equal("black", Field(objHtml, "Txt_Quick_Lookup"));
			Assert.Equal(1, ListRows(objHtml));
		}

		[Fact]
		public void The_list_shows_15_lines_a_page_and_pages_on()
		{
			TestDb.Exec("INSERT INTO grndtlm (rec_no, rec_dt, serial_no) SELECT 'GRN26-0001', 'GRN26-0001-' || lpad(n::text, 3, '0'), n FROM generate_series(3, 18) n");
			string objHtml = TestDb.Page(OPEN);
			Assert.Equal(15, ListRows(objHtml));
			Assert.Contains("onclick=\"ZZPage('Wxf_PAGE',2)\">Next page</button>", objHtml);
			objHtml = Post(objHtml, "RETRIEVE", "VIEW", "Wxf_PAGE", "2");
			Assert.Equal(3, ListRows(objHtml));
			Assert.Contains("<td>GRN26-0001-018</td>", objHtml);
			// Paging the list leaves the line shown where it was, and NEXT keeps the list on page
			// 2.
			Assert.Equal("GRN26-0001-001", Shown(objHtml));
			Assert.Equal(3, ListRows(Post(objHtml, "RETRIEVE;NEXT", "VIEW")));
		}

		[Fact]
		public void Clerk_is_refused_on_Save()
		{
			// CLERK may open the line for editing; only the save is refused, with the page left in
			// UPDATE and the stored 40 untouched.
			string objHtml = Post(TestDb.Page(OPEN.Replace("DEMO", "CLERK")), "RETRIEVE", "UPDATE");
			objHtml = Post(objHtml, "UPDATE", "VIEW", "Txt_GRNDTLM_TRANS_QTY", "1");
			Assert.Contains("<li>UID08022B: NotUpdateRight ()</li>", objHtml);
			Assert.Equal("UPDATE", Field(objHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Equal(40m, TestDb.Scalar("SELECT trans_qty FROM grndtlm WHERE rec_dt = 'GRN26-0001-001'"));
		}
	}
}
