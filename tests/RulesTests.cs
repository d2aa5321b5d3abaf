/*
 * Tests the helpers the business jobs rely on: text conversion, data permission conditions, stored
 * field defaults and line numbering. Each test uses a writeable context that Dispose rolls back,
 * so rows inserted here stay local to the test.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Dot.StreamObject.Synchronization;
using Ixlelin.Entity;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Xunit;

namespace Ixlelin.Tests
{
	/// <summary>The rules the jobs rest on.</summary>
	public class RulesTests : IDisposable
	{
		private StreamContext _Trans = TestDb.Writeable();

		public void Dispose()
		{
			_Trans.RollBack();
			_Trans.Close();
		}

		[Fact]
		public void XConvert_round_trips_and_empties()
		{
			XConvert objConvert = new XConvert();
			DateTime objDate = new DateTime(2026, 8, 3);
			// Dates are ISO text; the empty date is DateTime.MinValue, shown as "", and text that
			// fails to parse gives MinValue for a date and 0 for a number.
			Assert.Equal("2026-08-03", objConvert.ToString(objDate));
			Assert.Equal(objDate, objConvert.ToDateTime(objConvert.ToString(objDate)));
			Assert.Equal("", objConvert.ToString(DateTime.MinValue));
			Assert.Equal(DateTime.MinValue, objConvert.ToDateTime(""));
			Assert.Equal(DateTime.MinValue, objConvert.ToDateTime("03/13/2026x"));
			Assert.Equal("12.50", objConvert.ToString(objConvert.ToDecimal("12.50")));
			Assert.Equal(0m, objConvert.ToDecimal("twelve"));
			Assert.Equal(7, objConvert.ToInt(objConvert.ToString(7)));
			// "7.5" is not an integer, so ToInt gives 0.
			Assert.Equal(0, objConvert.ToInt("7.5"));
			// 545 minutes is 9 hours 5 minutes, hence "09:05:00".
			Assert.Equal("2026-08-03 09:05:00", objConvert.ToDateTimeString(objDate.AddMinutes(545)));
			Assert.Equal("", objConvert.ToDateTimeString(DateTime.MinValue));
		}

		private List<string> Lines(string objTable, string objLogon, Action<ZZDataPermission, Condition> objApply)
		{
			// The permission reads the row for this logon and table through _Trans, then adds its
			// filter to the condition given.
			ZZDataPermission objPermission = new ZZDataPermission();
			objPermission.Trans = _Trans;
			objPermission.ZZLOGON_ID = objLogon;
			objPermission.TABLE_NAME = objTable;
			CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(GRNDTLMEntity));
			objCriteria.OrderBy("REC_DT", true);
			objApply(objPermission, objCriteria.NewCondition());
			return _Trans.RetrieveEntitys<GRNDTLMEntity>(objCriteria).ConvertAll(x => x.REC_DT);
		}

		[Fact]
		public void ZZDataPermission_conditions_follow_the_users_row_for_the_table()
		{
			TestDb.Exec(_Trans, "INSERT INTO grndtlm (rec_no, rec_dt, zsecurity_code1, zsecurity_right) VALUES ('GRN26-0001', 'GRN26-0001-003', 'BR', 50)");
			TestDb.Exec(_Trans, "UPDATE grndtlm SET zsecurity_right = 60 WHERE rec_dt = 'GRN26-0001-002'");
			string[] objHQ = { "GRN26-0001-001", "GRN26-0001-002" };
			Assert.Equal(objHQ, Lines("GRNDTLM", "ADMIN", (p, c) => p.AccessCondition(c)));
			Assert.Equal(new[] { "GRN26-0001-001" }, Lines("GRNDTLM", "ADMIN", (p, c) => p.UpdateCondition(c)));
			Assert.Equal(new[] { "GRN26-0001-001" }, Lines("GRNDTLM", "ADMIN", (p, c) => p.DeleteCondition(c)));
			// For PARTBLM, ADMIN gets no filter, and CLERK reads all three GRNDTLM lines.
			Assert.Equal(3, Lines("PARTBLM", "ADMIN", (p, c) => p.DeleteCondition(c)).Count);
			Assert.Equal(3, Lines("GRNDTLM", "CLERK", (p, c) => p.AccessCondition(c)).Count);

			ZZDataPermission objPermission = new ZZDataPermission();
			objPermission.Trans = _Trans;
			objPermission.ZZLOGON_ID = "CLERK";
			objPermission.TABLE_NAME = "GRNDTLM";
			objPermission.DataAccessRight();
			// CLERK's access right for the table reads as 0.
			Assert.Equal(0, objPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT"));
		}

		[Fact]
		public void ZZDefault_keeps_a_value_else_takes_the_default_else_the_current()
		{
			// Stored defaults for three fields of UID08022B, alongside the seeded A-01 for
			// TRANS_UDFX1.
			TestDb.Exec(_Trans, "INSERT INTO zzdefault VALUES ('UID08022B', 'TRANS_QTY', '12.5'), ('UID08022B', 'TRANS_DATE', '2026-09-01'), ('UID08022B', 'SERIAL_NO', '9')");
			ZZDefault objDefault = new ZZDefault();
			objDefault.Trans = _Trans;
			objDefault.UID_CODE = "UID08022B";
			// A value given is kept; an empty one ("", 0, MinValue) takes the stored default, or
			// stays empty when the field has none.
			Assert.Equal("A-02", objDefault.getDefault("TRANS_UDFX1", "A-02"));
			Assert.Equal("A-01", objDefault.getDefault("TRANS_UDFX1", ""));
			Assert.Equal("", objDefault.getDefault("TRANS_RMK", ""));
			Assert.Equal(12.5m, objDefault.getDefault("TRANS_QTY", 0m));
			Assert.Equal(3m, objDefault.getDefault("TRANS_QTY", 3m));
			Assert.Equal(0m, objDefault.getDefault("PO_BAL_QTY", 0m));
			Assert.Equal(9, objDefault.getDefault("SERIAL_NO", 0));
			Assert.Equal(new DateTime(2026, 9, 1), objDefault.getDefault("TRANS_DATE", DateTime.MinValue));
			Assert.Equal(DateTime.MinValue, objDefault.getDefault("ZADD_DATE", DateTime.MinValue));
		}

		private string Serial(string objLink)
		{
			ZZHDKeyLib objKeyLib = new ZZHDKeyLib();
			objKeyLib.Trans = _Trans;
			// The new number follows the highest SERIAL_NO among lines whose REC_NO equals the
			// link value.
			objKeyLib.LNK_COLUMN("REC_NO", objLink);
			objKeyLib.getSerial("GRNDTLM");
			return objKeyLib.LAST_NO + " " + objKeyLib.DT_NO;
		}

		[Fact]
		public void ZZHDKeyLib_numbers_after_the_highest_serial_of_the_link_value()
		{
			// Seeded serials are 1 and 2, so the next is 3 and DT_NO is the link plus "-003"; a
			// link with no lines starts at 1.
			Assert.Equal("3 GRN26-0001-003", Serial("GRN26-0001"));
			Assert.Equal("1 GRN26-0009-001", Serial("GRN26-0009"));
			// Raising a serial to 11 makes the next 12, padded to "012".
			TestDb.Exec(_Trans, "UPDATE grndtlm SET serial_no = 11 WHERE rec_dt = 'GRN26-0001-001'");
			Assert.Equal("12 GRN26-0001-012", Serial("GRN26-0001"));
		}
	}
}
