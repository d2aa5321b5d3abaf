/*
 * Drives the business model for goods-received lines directly, without a page, against the seeded
 * database. Each test gets a fresh instance whose writeable context Dispose rolls back and closes,
 * so inserts, deletes and updates made through it never reach the next test; one test commits on
 * purpose and restores what it changed. Retrieve and Line build the event arguments and the search
 * entity the model reads, always inside GRN26-0001, and Line reduces the answer to either the line
 * key or the joined error codes. Scalar reads through the same context, so it sees the test's
 * uncommitted writes.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.UserPanel;
using Xunit;

namespace Ixlelin.Tests
{
	/// <summary>Each UID08022BM job against the seeded database, rolled back after each test.</summary>
	public class BusinessTests : IDisposable
	{
		/// <summary>
		/// Opened per test instance; TestDb.Writeable loads the schema and seed only when they are
		/// not already loaded.
		/// </summary>
		private StreamContext _Trans = TestDb.Writeable();
		private UID08022BM _Model;

		public BusinessTests()
		{
			// Built on the same context as the test's own statements, so the model sees rows
			// inserted here before the rollback.
			_Model = TestDb.Model(_Trans, "DEMO", "ADMIN");
		}

		public void Dispose()
		{
			_Trans.RollBack();
			_Trans.Close();
		}

		/// <summary>
		/// Returns the first column of the first row; running on _Trans is what lets the checks see
		/// writes not yet committed.
		/// </summary>
		private object Scalar(string objSql)
		{
			QueryRows objRows = new QueryRows(_Trans);
			objRows.CommandText = objSql;
			objRows.Open();
			return objRows[0];
		}

		private UID08022BE Retrieve(UID08022BM objModel, string objCode, string objREC_DT, params string[] objData)
		{
			XEventArgs objArgs = new XEventArgs();
			objArgs.UDEF_CODE = objCode;
			// Reads the trailing values as key/value pairs for the event's Data; an odd last value
			// has no partner and is dropped.
			for (int I = 0; I + 1 < objData.Length; I += 2) objArgs.Data[objData[I]] = objData[I + 1];
			UID08022BE objFind = new UID08022BE();
			// Every retrieve through this helper is bound to this GRN, which is why lines of other
			// GRNs never come back.
			objFind.REC_NO = "GRN26-0001";
			objFind.REC_DT = objREC_DT;
			return objModel.Retrieves(objArgs, objFind);
		}

		private string Line(string objCode, string objREC_DT, params string[] objData)
		{
			UID08022BE objEntity = Retrieve(_Model, objCode, objREC_DT, objData);
			// A verified entity gives its REC_DT; otherwise the Logistic codes joined by commas,
			// e.g. "DataEOF", or "" when the model reports nothing, as a lookup that finds no row
			// does.
			return objEntity.DATA_STATUS_CODE == "Verified" ? objEntity.REC_DT : string.Join(",", objEntity.Exceptions.ConvertAll(x => x.Logistic));
		}

		[Fact]
		public void Retrieves_browse_the_lines_by_REC_DT()
		{
			Assert.Equal("GRN26-0001-001", Line("FIRST", ""));
			Assert.Equal("GRN26-0001-002", Line("LAST", ""));
			Assert.Equal("GRN26-0001-002", Line("NEXT", "GRN26-0001-001"));
			Assert.Equal("GRN26-0001-001", Line("PREV", "GRN26-0001-002"));
			Assert.Equal("GRN26-0001-001", Line("CANCEL", ""));
			Assert.Equal("GRN26-0001-002", Line("", "GRN26-0001-002"));
			Assert.Equal("GRN26-0001-002", Line("ACTIVETAB", "GRN26-0001-002"));

			// Here the position comes from P_DATA alone, with no REC_NO, and the line found
			// carries the item and vendor names, the PO balance and the add date as text.
			UID08022BE objFind = new UID08022BE();
			objFind.P_DATA = "GRN26-0001-001";
			XEventArgs objArgs = new XEventArgs();
			objArgs.UDEF_CODE = "NEXT";
			UID08022BE objEntity = _Model.Retrieves(objArgs, objFind);
			Assert.Equal("GRN26-0001-002", objEntity.REC_DT);
			Assert.Equal("Hex nut M8", objEntity.ITEM_NAME01);
			Assert.Equal("Acme Fasteners Ltd", objEntity.VEN_NAME01);
			Assert.Equal(60m, objEntity.PO_BAL_QTY);
			Assert.Equal("2026-08-03 09:05:00", objEntity.UZADD_DATE);
		}

		[Fact]
		public void Retrieves_report_the_ends_of_the_data()
		{
			// Moving past either end returns no line and reports DataEOF or DataBOF instead.
			Assert.Equal("DataEOF", Line("NEXT", "GRN26-0001-002"));
			Assert.Equal("DataBOF", Line("PREV", "GRN26-0001-001"));
			// Deleted only inside the rolled-back transaction; with no lines at all, FIRST and
			// LAST both report DataBlank.
			TestDb.Exec(_Trans, "DELETE FROM grndtlm");
			Assert.Equal("DataBlank", Line("FIRST", ""));
			Assert.Equal("DataBlank", Line("LAST", ""));
		}

		[Fact]
		public void Retrieves_look_up_one_column_or_several()
		{
			// The seeded item is "ITEM-B", so the match ignores case; a column list starting with
			// ";" spreads the search over each named column, and a miss returns no line and no
			// error.
			Assert.Equal("GRN26-0001-002", Line("LOOKUP", "", "LOOKUP_DATA", "item-b", "LOOKUP_COLUMN_NAME", "GRNDTLM.ITEM_NO"));
			Assert.Equal("GRN26-0001-002", Line("LOOKUP", "", "LOOKUP_DATA", "black", "LOOKUP_COLUMN_NAME", ";GRNDTLM.REC_NO;GRNDTLM.TRANS_UDFX3"));
			Assert.Equal("", Line("LOOKUP", "", "LOOKUP_DATA", "none such", "LOOKUP_COLUMN_NAME", "GRNDTLM.ITEM_NO"));
		}

		[Fact]
		public void Retrieves_keep_to_the_GRN_and_to_the_data_permission()
		{
			TestDb.Exec(_Trans, "INSERT INTO grndtlm (rec_no, rec_dt, zsecurity_code1, zsecurity_right) VALUES ('GRN26-0002', 'GRN26-0002-001', 'HQ', 50)");
			TestDb.Exec(_Trans, "INSERT INTO grndtlm (rec_no, rec_dt, zsecurity_code1, zsecurity_right) VALUES ('GRN26-0001', 'GRN26-0001-003', 'BR', 50)");
			Assert.Equal("GRN26-0001-002", Line("LAST", ""));
			Assert.Equal("GRN26-0001-003", Retrieve(TestDb.Model(_Trans, "CLERK", "CLERK"), "LAST", "").REC_DT);
		}

		[Fact]
		public void Default_fills_the_default_then_header_vendor_PO_line_and_item()
		{
			// Values already set are kept (TRANS_RMK stays "kept"); empty ones are filled from the
			// stored default, then from the GRN header (REFX_NO, date, warehouse), the vendor, the
			// PO line named by TRANS_PO_DT and its item.
			UID08022BE objEntity = new UID08022BE();
			objEntity.REC_NO = "GRN26-0001";
			objEntity.TRANS_PO_DT = "PO26-0001-002";
			objEntity.TRANS_RMK = "kept";
			objEntity = _Model.Default(objEntity);
			Assert.Equal("A-01", objEntity.TRANS_UDFX1);
			Assert.Equal("kept", objEntity.TRANS_RMK);
			Assert.Equal("DN-7781", objEntity.REFX_NO);
			Assert.Equal(new DateTime(2026, 8, 3), objEntity.TRANS_DATE);
			Assert.Equal("WH01", objEntity.WH_CODE);
			Assert.Equal("Acme Fasteners Ltd", objEntity.VEN_NAME01);
			Assert.Equal("PO26-0001", objEntity.TRANS_PO_NO);
			Assert.Equal(60m, objEntity.PO_REQ_QTY);
			Assert.Equal("ITEM-B", objEntity.ITEM_NO);
			Assert.Equal("Hex nut M8", objEntity.ITEM_NAME01);
			Assert.Equal("PCS", objEntity.UOM_CODE);
		}

		/// <summary>
		/// Default runs before the quantity is set, so the quantity given here is the one saved.
		/// </summary>
		private UID08022BE NewLine(string objPO_DT, decimal objQty)
		{
			UID08022BE objEntity = new UID08022BE();
			objEntity.REC_NO = "GRN26-0001";
			objEntity.TRANS_PO_DT = objPO_DT;
			objEntity = _Model.Default(objEntity);
			objEntity.TRANS_QTY = objQty;
			return objEntity;
		}

		[Fact]
		public void AddNew_numbers_stamps_and_saves_the_line()
		{
			// The two seeded lines hold serials 1 and 2, so the new line takes serial 3 and key
			// GRN26-0001-003.
			UID08022BE objEntity = _Model.AddNew(NewLine("PO26-0001-001", 10));
			Assert.Empty(objEntity.Exceptions);
			Assert.Equal("GRN26-0001-003", objEntity.REC_DT);
			Assert.Equal(3, objEntity.SERIAL_NO);
			Assert.Equal("HQ", objEntity.USECURITY_CODE1);
			// Checks the stored row: the quantity, the default A-01, the HQ code with right 50,
			// ADMIN as adder, and that an add date was written.
			Assert.Equal("10.00|A-01|HQ|50|ADMIN", Scalar("SELECT trans_qty || '|' || trans_udfx1 || '|' || zsecurity_code1 || '|' || zsecurity_right || '|' || zadd_user"
				+ " FROM grndtlm WHERE rec_dt = 'GRN26-0001-003' AND serial_no = 3 AND zadd_date IS NOT NULL"));
		}

		[Fact]
		public void AddNew_verifies_required_fields_lookups_and_the_PO()
		{
			// An empty entity reports every missing required field, each as DataMiss, in this
			// order.
			UID08022BE objEntity = _Model.AddNew(new UID08022BE());
			Assert.Equal("REC_NO,TRANS_PO_DT,TRANS_QTY,REFX_NO", string.Join(",", objEntity.Exceptions.ConvertAll(x => x.Name)));
			Assert.All(objEntity.Exceptions, x => Assert.Equal("DataMiss", x.Logistic));

			objEntity = NewLine("PO26-0001-001", 10);
			objEntity.UOM_CODE = "KG";
			objEntity.TRANS_UDFX3 = "PINK";
			// Unknown codes for the unit and TRANS_UDFX3 come back as DataNotFd entries rather
			// than as an exception.
			objEntity = _Model.AddNew(objEntity);
			Assert.Equal("UOM_CODE:DataNotFd,TRANS_UDFX3:DataNotFd", string.Join(",", objEntity.Exceptions.ConvertAll(x => x.Name + ":" + x.Logistic)));

			objEntity = NewLine("PO26-0001-001", 10);
			// An item or vendor that differs from the PO line's is thrown as a LogisticException,
			// not listed; the count of two rows afterwards shows none of these attempts was saved.
			objEntity.ITEM_NO = "ITEM-C";
			Assert.Equal("PO_DT", Assert.Throws<LogisticException>(() => _Model.AddNew(objEntity)).Name);

			objEntity = NewLine("PO26-0001-001", 10);
			objEntity.VEN_CODE = "V002";
			Assert.Equal("NotMatch", Assert.Throws<LogisticException>(() => _Model.AddNew(objEntity)).Logistic);
			Assert.Equal(2L, Scalar("SELECT count(*) FROM grndtlm"));
		}

		[Fact]
		public void Update_saves_the_changed_line()
		{
			UID08022BE objEntity = Retrieve(_Model, "", "GRN26-0001-001");
			objEntity.TRANS_QTY = 45;
			objEntity.TRANS_RMK = "Recounted";
			objEntity = _Model.Update(objEntity);
			Assert.Empty(objEntity.Exceptions);
			Assert.Equal("45.00|Recounted|ADMIN", Scalar("SELECT trans_qty || '|' || trans_rmk || '|' || zchg_user FROM grndtlm WHERE rec_dt = 'GRN26-0001-001'"));

			// A line whose security right is above the user's (ADMIN: 50) is not his to update.
			TestDb.Exec(_Trans, "UPDATE grndtlm SET zsecurity_right = 90 WHERE rec_dt = 'GRN26-0001-002'");
			// The refusal is reported as DataNotFd, the same code as for a line that does not
			// exist.
			Assert.Equal("DataNotFd", _Model.Update(Retrieve(_Model, "", "GRN26-0001-002")).Exceptions[0].Logistic);
		}

		[Fact]
		public void Delete_removes_the_line_or_reports_it_unknown()
		{
			UID08022BE objEntity = Retrieve(_Model, "", "GRN26-0001-002");
			// A second Delete of the same entity finds no row and reports DataNotFd.
			Assert.Empty(_Model.Delete(objEntity).Exceptions);
			Assert.Equal(0L, Scalar("SELECT count(*) FROM grndtlm WHERE rec_dt = 'GRN26-0001-002'"));
			Assert.Equal("DataNotFd", _Model.Delete(objEntity).Exceptions[0].Logistic);
		}

		private XEventArgs PostArgs()
		{
			// Code GRN with event POST is what UserDefine takes as posting the whole GRN.
			XEventArgs objArgs = new XEventArgs();
			objArgs.UDEF_CODE = "GRN";
			objArgs.Events = "POST";
			return objArgs;
		}

		[Fact]
		public void UserDefine_posts_the_GRN_into_stock_and_the_PO()
		{
			UID08022BE objEntity = Retrieve(_Model, "", "GRN26-0001-001");
			_Model.UserDefine(PostArgs(), objEntity);
			Assert.Equal("Posted", Scalar("SELECT odtp_status FROM grnhdtm WHERE rec_no = 'GRN26-0001'"));
			Assert.Equal("40.00/60.00 20.00/40.00", Scalar("SELECT string_agg(po_rec_qty || '/' || po_bal_qty, ' ' ORDER BY po_dt) FROM pordtlm"));
			Assert.Equal("REC ITEM-A 40.00 1.2500 ADMIN;REC ITEM-B 20.00 0.4000 ADMIN", Scalar("SELECT string_agg(trans_tp_code || ' ' || item_no || ' ' || trans_qty || ' ' || unit_price"
				+ " || ' ' || zadd_user, ';' ORDER BY bat_dt) FROM trantbm WHERE trans_code = 'REC01' AND wh_code = 'WH01' AND bat_no = 'GRN26-0001'"));
			// Once the header is Posted, a second post, an update and a delete are each refused by
			// throwing Posted.
			Assert.Equal("Posted", Assert.Throws<LogisticException>(() => _Model.UserDefine(PostArgs(), objEntity)).Logistic);
			Assert.Equal("Posted", Assert.Throws<LogisticException>(() => _Model.Update(objEntity)).Logistic);
			Assert.Equal("Posted", Assert.Throws<LogisticException>(() => _Model.Delete(objEntity)).Logistic);
		}

		[Theory]
		[InlineData("0", "Invalid")]
		[InlineData("101", "OVER_REC")]
		public void UserDefine_refuses_and_the_rolled_back_post_writes_nothing(string objQty, string objLogistic)
		{
			TestDb.Exec(_Trans, "UPDATE grndtlm SET trans_qty = " + objQty + " WHERE rec_dt = 'GRN26-0001-001'");
			// Committed so that the rollback after the refused post undoes only what the post
			// wrote, not the bad quantity that caused the refusal.
			_Trans.Commit();
			try
			{
				UID08022BE objEntity = Retrieve(_Model, "", "GRN26-0001-002");
				Assert.Equal(objLogistic, Assert.Throws<LogisticException>(() => _Model.UserDefine(PostArgs(), objEntity)).Logistic);
				_Trans.RollBack();
				// After the rollback, the header status, the stock table and the PO received
				// quantities are as the seed left them.
				Assert.Equal("", Scalar("SELECT odtp_status FROM grnhdtm"));
				Assert.Equal(0L, Scalar("SELECT count(*) FROM trantbm"));
				Assert.Equal(0m, Scalar("SELECT sum(po_rec_qty) FROM pordtlm"));
			}
			finally
			{
				// The quantity change was committed, so the Dispose rollback cannot undo it;
				// restoring 40 and committing keeps the seed data right for the tests that follow.
				_Trans.RollBack();
				TestDb.Exec(_Trans, "UPDATE grndtlm SET trans_qty = 40 WHERE rec_dt = 'GRN26-0001-001'");
				_Trans.Commit();
			}
		}

		[Fact]
		public void Search_filters_on_up_to_three_columns_into_a_Wxf()
		{
			XEventArgs objArgs = new XEventArgs();
			// Each Tn names a column and Vn the text it must contain; "grn26" matching both lines
			// shows the match ignores case.
			objArgs.Top = 10;
			objArgs.Data["T1"] = "GRNDTLM.REC_NO";
			objArgs.Data["V1"] = "grn26";
			UID08022BE objEntity = _Model.Search(objArgs, new UID08022BE());
			Assert.Equal(2, objEntity.Wxf.Rows.Count);

			objArgs.Data["T2"] = "GRNDTLM.UOM_CODE";
			objArgs.Data["V2"] = "PCS";
			objArgs.Data["T3"] = "GRNDTLM.ITEM_NO";
			objArgs.Data["V3"] = "-b";
			objEntity = _Model.Search(objArgs, new UID08022BE());
			Assert.Single(objEntity.Wxf.Rows);
			Assert.Equal("GRN26-0001-002", objEntity.Wxf.Rows[0]["REC_DT"]);
			// PK_DATA is the row's key as Base64 of "REC_DT=...", the same form the page's list
			// sends back when a row is picked.
			Assert.Equal(ZZGeneral.Base64Encoder("REC_DT=GRN26-0001-002"), objEntity.Wxf.Rows[0]["PK_DATA"]);
		}

		[Fact]
		public void Rights_are_refused_to_users_without_them()
		{
			// CLERK may read the line but is refused add, update and delete, each reported in
			// Exceptions rather than thrown.
			UID08022BM objClerk = TestDb.Model(_Trans, "CLERK", "CLERK");
			UID08022BE objEntity = Retrieve(objClerk, "", "GRN26-0001-001");
			Assert.Equal("GRN26-0001-001", objEntity.REC_DT);
			Assert.Equal("NotAddnewRight", objClerk.AddNew(objEntity).Exceptions[0].Logistic);
			Assert.Equal("NotUpdateRight", objClerk.Update(Retrieve(objClerk, "", "GRN26-0001-001")).Exceptions[0].Logistic);
			Assert.Equal("NotDeleteRight", objClerk.Delete(Retrieve(objClerk, "", "GRN26-0001-001")).Exceptions[0].Logistic);

			// With no live block, logon NOBODY is refused any read, by retrieve and by search
			// alike; the count shows nothing was written.
			UID08022BM objNobody = TestDb.Model(_Trans, "", "NOBODY");
			Assert.Equal("NotAccessRight", Retrieve(objNobody, "FIRST", "").Exceptions[0].Logistic);
			Assert.Equal("NotAccessRight", objNobody.Search(new XEventArgs(), new UID08022BE()).Exceptions[0].Logistic);
			Assert.Equal(2L, Scalar("SELECT count(*) FROM grndtlm"));
		}
	}
}
