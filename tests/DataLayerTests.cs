/*
 * Exercises the data layer beneath the business model: criteria built from conditions, ordering
 * and a row limit, and saving, reading and deleting entities by key through a StreamContext. Each
 * test runs in its own writeable context that Dispose rolls back, except the commit test, which
 * opens its own contexts and deletes the vendor it commits.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Dot.StreamObject.Synchronization;
using Ixlelin.Entity;
using Xunit;

namespace Ixlelin.Tests
{
	public class DataLayerTests : IDisposable
	{
		private StreamContext _Trans = TestDb.Writeable();

		public void Dispose()
		{
			_Trans.RollBack();
			_Trans.Close();
		}

		/// <summary>
		/// Returns only the keys, in the order the criteria set.
		/// </summary>
		private List<string> Lines(CriteriaRetrieve objCriteria)
		{
			return _Trans.RetrieveEntitys<GRNDTLMEntity>(objCriteria).ConvertAll(x => x.REC_DT);
		}

		[Fact]
		public void Conditions_AND_their_clauses_and_OR_their_children()
		{
			CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(GRNDTLMEntity));
			Condition objCondition = objCriteria.NewCondition();
			objCondition.Equals("GRNDTLM.REC_NO", "GRN26-0001");
			// The children are ORed with each other and ANDed with the REC_NO clause; between them
			// both lines pass, listed descending since OrderBy's flag is false.
			objCondition.NewCondition().Expression("ITEM_NO", "item-b");
			objCondition.NewCondition().Expression("GRNDTLM.TRANS_UDFX3", "ilv");
			objCondition.NewCondition().Expression("", "nothing");
			objCriteria.OrderBy("REC_DT", false);
			Assert.Equal(new[] { "GRN26-0001-002", "GRN26-0001-001" }, Lines(objCriteria));

			objCondition.LessThan("TRANS_QTY", 30m);
			Assert.Equal(new[] { "GRN26-0001-002" }, Lines(objCriteria));
			objCondition.GreaterThan("SERIAL_NO", 2);
			Assert.Empty(Lines(objCriteria));
		}

		[Fact]
		public void Expression_takes_the_text_literally()
		{
			CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(GRNDTLMEntity));
			// The quoted text is matched as a value, so no REC_DT contains it and no row is
			// returned.
			objCriteria.NewCondition().Expression("REC_DT", "%' OR '1'='1");
			Assert.Empty(Lines(objCriteria));
		}

		[Fact]
		public void OrderBy_sorts_and_Top_limits()
		{
			CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(GRNDTLMEntity));
			objCriteria.OrderBy("REC_DT", false);
			Assert.Equal(2, Lines(objCriteria).Count);
			objCriteria.Top = 1;
			Assert.Equal(new[] { "GRN26-0001-002" }, Lines(objCriteria));
		}

		[Fact]
		public void SaveChanges_inserts_then_updates_by_key_and_DeleteEntity_removes()
		{
			GRNDTLMEntity objEntity = new GRNDTLMEntity();
			objEntity.REC_NO = "GRN26-0001";
			objEntity.REC_DT = "GRN26-0001-009";
			objEntity.TRANS_QTY = 5;
			// The first save inserts and marks the entity Verified; the second, on a Verified
			// entity, updates the row with the same key.
			_Trans.SaveChanges(objEntity);
			Assert.True(objEntity.Verified);
			objEntity.TRANS_QTY = 7;
			_Trans.SaveChanges(objEntity);

			GRNDTLMEntity objRead = new GRNDTLMEntity();
			objRead.REC_DT = "GRN26-0001-009";
			_Trans.RetrieveEntity(objRead);
			Assert.True(objRead.Verified);
			Assert.Equal(7m, objRead.TRANS_QTY);
			// The change date stays empty: saving at this level stamps no change date.
			Assert.Equal(DateTime.MinValue, objRead.ZCHG_DATE);

			_Trans.DeleteEntity(objRead);
			_Trans.RetrieveEntity(objRead);
			Assert.False(objRead.Verified);
		}

		[Fact]
		public void RetrieveEntity_by_key_fills_the_entity()
		{
			PORDTLMEntity objEntity = new PORDTLMEntity();
			objEntity.PO_DT = "PO26-0001-002";
			_Trans.RetrieveEntity(objEntity);
			Assert.True(objEntity.Verified);
			Assert.Equal("ITEM-B", objEntity.ITEM_NO);
			Assert.Equal(0.40m, objEntity.PO_UNIT_PRICE);

			WHLOCTMEntity objLocation = new WHLOCTMEntity();
			objLocation.WH_CODE = "WH01";
			objLocation.LOC_CODE = "Z-99";
			_Trans.RetrieveEntity(objLocation);
			// A key with no row leaves Verified false rather than throwing.
			Assert.False(objLocation.Verified);
		}

		private static long Vendors(string objCode)
		{
			// Counts on a separate connection, so only committed vendors are seen.
			return (long)TestDb.Scalar("SELECT count(*) FROM venrtbm WHERE ven_code = '" + objCode + "'");
		}

		[Fact]
		public void Close_commits_and_RollBack_discards()
		{
			StreamContext objTrans = TestDb.Writeable();
			VENRTBMEntity objVendor = new VENRTBMEntity();
			objVendor.VEN_CODE = "V901";
			objTrans.SaveChanges(objVendor);
			objTrans.RollBack();
			objTrans.Close();
			Assert.Equal(0, Vendors("V901"));

			objTrans = TestDb.Writeable();
			// The first save marked the entity Verified; clearing the flag makes the next save
			// insert again instead of updating.
			objVendor.Verified = false;
			objTrans.SaveChanges(objVendor);
			// Before Close the row is uncommitted and the other connection cannot see it; Close
			// commits it.
			Assert.Equal(0, Vendors("V901"));
			objTrans.Close();
			Assert.Equal(1, Vendors("V901"));
			// Committed data outlives the test, so the vendor is removed here.
			TestDb.Exec("DELETE FROM venrtbm WHERE ven_code = 'V901'");
		}
	}
}
