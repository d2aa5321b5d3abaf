/*
 * Validates, defaults, searches, pages through, adds, updates and deletes detail rows of GRNDTLM,
 * and posts a whole GRNHDTM header. Detail rows are keyed by REC_DT and grouped under a header by
 * REC_NO, and each row points at a purchase-order line (PORDTLM) and a PO header (PORHDTM).
 * Initialize must run first, because it copies the inherited Trans, ZZLiveBlock and ZZLOGON_ID
 * into the permission, default and conversion helpers that every other method uses. AddNew and
 * Update run Verify before writing, and most methods then refresh display fields in the same
 * order: header, then vendor (VENRTBM), then PO line, then part (PARTBLM). Each earlier lookup can
 * change the key used by a later one. The scratch fields objRetrieveEntity, objCondition and
 * objEntityContainer are reused by every lookup, and _DataPermission.TABLE_NAME is reassigned
 * before each permission-filtered query, so state carries from one call to the next on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Entity;
using Ixlelin.UserDefine;
using Dot.StreamObject;
using Dot.StreamObject.Synchronization;
using Ixlelin.Framework.Util;


namespace Ixlelin.UserPanel
{
	/// <summary><para>Module: MMOD01</para><para> Table: GRNDTLM, GRNHDTM, TRANCDM, COLORTM, SIZECDM, PARTBLM, WHLOCTM, VENPRCM, UOMTBLM,  </para> </summary>
	public class UID08022BM : BLogic
	{
		/// <summary>
		/// Tag passed to every ZZTrace.Debug call in this class; UserDefine also hands it to
		/// ZZTRANTBM as its UID_CODE, so changing it changes what the posting records as its
		/// source.
		/// </summary>
		private const string ZFILE_NAME = "UID08022BM";
        private const string IXLELIN_EDITION = "MIN";

		/// <summary>
		/// Scratch fields shared by every lookup in the class; each lookup reassigns all three, so
		/// one lookup must finish reading objEntityContainer before the next lookup overwrites it.
		/// </summary>
		private CriteriaRetrieve objRetrieveEntity;
		private List<EntityObject> objEntityContainer;
		private Condition objCondition;

		/// <summary>
		/// Helpers created with the instance but not usable until Initialize gives them the
		/// transaction, live block and logon id.
		/// </summary>
		private ZZDefault		objDefault = new ZZDefault();
		/// <summary>
		/// Data-level permission helper; AccessCondition, UpdateCondition and DeleteCondition add
		/// restrictions for whichever table TABLE_NAME names at the moment of the call, which is
		/// why each lookup sets TABLE_NAME first.
		/// </summary>
		private ZZDataPermission		_DataPermission = new  ZZDataPermission();
		/// <summary>
		/// Document-level permission helper; public entry points ask it for "ACCESS", "ADDNEW",
		/// "UPDATE" or "DELETE" on UID08022B before doing any work.
		/// </summary>
		private ZZDocsPermission		_DocsPermission = new ZZDocsPermission();
		/// <summary>
		/// Settings reader; Retrieves uses it to read ZZOrderByAsc, which decides the sort
		/// direction of REC_DT navigation.
		/// </summary>
		private ZZSetting		_Setting = new ZZSetting();
		/// <summary>
		/// Converts the stored audit DateTime values into the string form held by the UZADD_DATE
		/// and UZCHG_DATE fields.
		/// </summary>
		private XConvert _Convert = new Ixlelin.Framework.Util.XConvert();

		public UID08022BM()
		{
			// The screen code is fixed here, before Initialize, so that getDefault in Default
			// resolves defaults for UID08022B.
			objDefault.UID_CODE = "UID08022B";
		}

		public  void Initialize()
		{
			// Wires the inherited context into the helpers; it copies the values current at this
			// moment, so the caller must set Trans, ZZLiveBlock and ZZLOGON_ID before calling it
			// and before any other method runs.
			objDefault.ZZLiveBlock = ZZLiveBlock;
			objDefault.Trans = Trans;
			objDefault.ZZLOGON_ID = ZZLOGON_ID;

			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;

			_DataPermission.ZZLiveBlock = ZZLiveBlock;
			_DataPermission.Trans = Trans;
			_DataPermission.TABLE_NAME = "GRNDTLM";
			_DataPermission.ZZLOGON_ID = ZZLOGON_ID;
			// Loads the data-access rights for GRNDTLM once at start-up; AddNew calls
			// DataAccessRight again for GRNDTLM because lookups in between reassign TABLE_NAME.
			_DataPermission.DataAccessRight();

			_DocsPermission.ZZLiveBlock = ZZLiveBlock;
			_DocsPermission.Trans = Trans;
			_Setting.ZZLOGON_ID = ZZLOGON_ID;
			_Setting.Trans = Trans;

		}

		/// <summary><para>[UMODxxVERIFY]</para><para>COLUMN_NAME: REC_DT, SERIAL_NO, TRANS_TP_CODE, CUST_CODE, CUST_NAME01, TRANS_DATE, TRANS_PRICE, TRANS_PO_DT, TRANS_PO_NO, ITEM_NO, ITEM_NAME01, UOM_CODE, ITEM_NAME02, PU_REQ_QTY, PU_UOM_CODE, PO_REQ_QTY, PO_BAL_QTY, TRANS_UDFX1, TRANS_UDFX3, TRANS_UDFX4, TRANS_QTY, TRANS_QTY2, TRANS_QTY3, REFX_NO, TRANS_RMK, UZADD_DATE, UZADD_USER, UZCHG_DATE, UZCHG_USER, UDRW_DATE, UDRW_USER, </para></summary>
		public  UID08022BE Verify(UID08022BE _Entity)
		{
			// REC_DT is trimmed before any check, so a key that differs only by surrounding spaces
			// is compared and stored in trimmed form.
			_Entity.REC_DT = _Entity.REC_DT.Trim();

			// START ENTITY FORMAT CHECKING //
			if (Util.IsNullOrEmpty(_Entity.REC_NO))
			{
				// Required-field failures are collected in Exceptions rather than thrown, so the
				// caller receives every missing field and every DataNotFd from the lookups below
				// in one pass.
				_Entity.Exceptions.Add(new LogisticException("REC_NO", "DataMiss", ""));
			}

			if (Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
			{
				_Entity.Exceptions.Add(new LogisticException("TRANS_PO_DT", "DataMiss", ""));
			}

			if (Util.IsNullOrEmpty(_Entity.TRANS_QTY))
			{
				_Entity.Exceptions.Add(new LogisticException("TRANS_QTY", "DataMiss", ""));
			}
			if (Util.IsNullOrEmpty(_Entity.REFX_NO))
			{
				_Entity.Exceptions.Add(new LogisticException("REFX_NO", "DataMiss", ""));
			}
			// END ENTITY FORMAT CHECKING //

			//GRNHDTM
			if (!Util.IsNullOrEmpty(_Entity.REC_NO))
			{
				// Checks that the header named by REC_NO exists; Top = 1 because only the first
				// match is read.
				objRetrieveEntity = new CriteriaRetrieve(typeof(GRNHDTMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("REC_NO", _Entity.REC_NO);
				_DataPermission.TABLE_NAME="GRNHDTM";
				// TABLE_NAME has to be set before AccessCondition so that the permission filter
				// applies to GRNHDTM and not to the table used by the previous lookup.
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				// No row, or a row that is not Verified, both report DataNotFd and carry the
				// submitted REC_NO as the detail value.
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("REC_NO", "DataNotFd", _Entity.REC_NO));
				}
				else	
				{
					GRNHDTMEntity objEntity = (GRNHDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						// On a match the stored key replaces the caller's value, so later steps
						// and the saved row use the form held in the header table.
						_Entity.REC_NO = objEntity.REC_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("REC_NO", "DataNotFd", _Entity.REC_NO));
					}
				}
			}

			//PORDTLM
			if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
			{
				// The PO line is matched on both PO_DT and PO_NO; TRANS_PO_NO may be empty here,
				// and that empty value is passed into the condition as given.
				objRetrieveEntity = new CriteriaRetrieve(typeof(PORDTLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PO_DT", _Entity.TRANS_PO_DT);
				objCondition.Equals("PO_NO", _Entity.TRANS_PO_NO);
				_DataPermission.TABLE_NAME="PORDTLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("TRANS_PO_DT", "DataNotFd", _Entity.TRANS_PO_DT));
				}
				else	
				{
					PORDTLMEntity objEntity = (PORDTLMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						// An item that differs from the PO line's item throws at once instead of
						// being collected; that aborts the rest of Verify, and the thrown value is
						// the caller's ITEM_NO.
						if (_Entity.ITEM_NO != objEntity.ITEM_NO)
						{
							throw new LogisticException("PO_DT", "DataNotFd", _Entity.ITEM_NO);
						}
						// Both PO keys are replaced by the stored ones, and the PORHDTM check
						// below then runs with the stored PO_NO.
						_Entity.TRANS_PO_DT = objEntity.PO_DT;
						_Entity.TRANS_PO_NO = objEntity.PO_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("TRANS_PO_DT", "DataNotFd", _Entity.TRANS_PO_DT));
					}
				}
			}

			//PORHDTM
			if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_NO))
			{
				// Runs whenever TRANS_PO_NO is non-empty, even if TRANS_PO_DT was empty and the PO
				// line check was skipped.
				objRetrieveEntity = new CriteriaRetrieve(typeof(PORHDTMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PO_NO", _Entity.TRANS_PO_NO);
				_DataPermission.TABLE_NAME="PORHDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("TRANS_PO_NO", "DataNotFd", _Entity.TRANS_PO_NO));
				}
				else	
				{
					PORHDTMEntity objEntity = (PORHDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						// VEN_CODE on the entity is not itself validated in Verify; it is whatever
						// Default, Retrieves or the caller left there, and a difference throws
						// NotMatch with "PO number,PO vendor" as its value.
						if (_Entity.VEN_CODE != objEntity.VEN_CODE)
						{
							throw new LogisticException("VEN_CODE", "NotMatch", _Entity.TRANS_PO_NO + "," + objEntity.VEN_CODE);
						}
						_Entity.TRANS_PO_NO = objEntity.PO_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("TRANS_PO_NO", "DataNotFd", _Entity.TRANS_PO_NO));
					}
				}
			}

			//PARTBLM
			if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				// Confirms ITEM_NO exists in PARTBLM. This runs after the PO line check, so that
				// check compared the caller's ITEM_NO before it was replaced by the stored key.
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
				_DataPermission.TABLE_NAME="PARTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
				}
				else	
				{
					PARTBLMEntity objEntity = (PARTBLMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.ITEM_NO = objEntity.ITEM_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
					}
				}
			}

			//PARTBLM
			if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				// Looks ITEM_NO up in PARTBLM again, now with the value the block above may have
				// replaced; when the item is absent, ITEM_NO is unchanged and this block adds a
				// second DataNotFd for ITEM_NO.
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
				_DataPermission.TABLE_NAME="PARTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
				}
				else	
				{
					PARTBLMEntity objEntity = (PARTBLMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.ITEM_NO = objEntity.ITEM_NO;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
					}
				}
			}

			//UOMTBLM
			if (!Util.IsNullOrEmpty(_Entity.UOM_CODE))
			{
				// Checks the unit code against UOMTBLM and replaces it with the stored code on a
				// match.
				objRetrieveEntity = new CriteriaRetrieve(typeof(UOMTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("UOM_CODE", _Entity.UOM_CODE);
				_DataPermission.TABLE_NAME="UOMTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("UOM_CODE", "DataNotFd", _Entity.UOM_CODE));
				}
				else	
				{
					UOMTBLMEntity objEntity = (UOMTBLMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.UOM_CODE = objEntity.UOM_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("UOM_CODE", "DataNotFd", _Entity.UOM_CODE));
					}
				}
			}

			//WHLOCTM
			if (!Util.IsNullOrEmpty(_Entity.TRANS_UDFX1))
			{
				// TRANS_UDFX1 holds a location code and is matched together with WH_CODE, so the
				// same location code is only accepted under the warehouse currently on the entity.
				objRetrieveEntity = new CriteriaRetrieve(typeof(WHLOCTMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("LOC_CODE", _Entity.TRANS_UDFX1);
				objCondition.Equals("WH_CODE", _Entity.WH_CODE);
				_DataPermission.TABLE_NAME="WHLOCTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("TRANS_UDFX1", "DataNotFd", _Entity.TRANS_UDFX1));
				}
				else	
				{
					WHLOCTMEntity objEntity = (WHLOCTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						// Both the location and the warehouse are replaced from the stored row,
						// keeping the pair consistent with WHLOCTM.
						_Entity.TRANS_UDFX1 = objEntity.LOC_CODE;
						_Entity.WH_CODE = objEntity.WH_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("TRANS_UDFX1", "DataNotFd", _Entity.TRANS_UDFX1));
					}
				}
			}

			//COLORTM
			if (!Util.IsNullOrEmpty(_Entity.TRANS_UDFX3))
			{
				// TRANS_UDFX3 is checked as a colour code against COLORTM; the same
				// miss/unverified rule applies.
				objRetrieveEntity = new CriteriaRetrieve(typeof(COLORTMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("COLOR_CODE", _Entity.TRANS_UDFX3);
				_DataPermission.TABLE_NAME="COLORTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("TRANS_UDFX3", "DataNotFd", _Entity.TRANS_UDFX3));
				}
				else	
				{
					COLORTMEntity objEntity = (COLORTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.TRANS_UDFX3 = objEntity.COLOR_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("TRANS_UDFX3", "DataNotFd", _Entity.TRANS_UDFX3));
					}
				}
			}

			//SIZECDM
			if (!Util.IsNullOrEmpty(_Entity.TRANS_UDFX4))
			{
				// TRANS_UDFX4 is checked as a size code against SIZECDM; the same miss/unverified
				// rule applies.
				objRetrieveEntity = new CriteriaRetrieve(typeof(SIZECDMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("SIZE_CODE", _Entity.TRANS_UDFX4);
				_DataPermission.TABLE_NAME="SIZECDM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				if (objEntityContainer.Count==0)
				{
					_Entity.Exceptions.Add(new LogisticException("TRANS_UDFX4", "DataNotFd", _Entity.TRANS_UDFX4));
				}
				else	
				{
					SIZECDMEntity objEntity = (SIZECDMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.TRANS_UDFX4 = objEntity.SIZE_CODE;
					}
					else
					{
						_Entity.Exceptions.Add(new LogisticException("TRANS_UDFX4", "DataNotFd", _Entity.TRANS_UDFX4));
					}
				}
			}


			// Returns the same instance it was given, now carrying canonical keys and any
			// collected exceptions; callers test Exceptions.Count to decide whether to go on.
			return _Entity;
		}

		/// <summary> [UMODxxVERIFYS] </summary>
		public List<UID08022BE> Verify(List<UID08022BE> _Entitys)
		{
			// Builds a new list that holds the same entity instances, each passed through the
			// single-entity Verify in input order; a throw from one entity stops the loop.
			List<UID08022BE> objEntityContainer = new List<UID08022BE>();
			foreach (UID08022BE objEntity in _Entitys)
			{
				objEntityContainer.Add(Verify(objEntity));
			}
			return objEntityContainer;
		}

		/// <summary><para>[UMODxxDEF]</para><para>COLUMN_NAME: REC_DT, SERIAL_NO, VEN_CODE, VEN_NAME01, TRANS_CODE, WH_CODE, TRANS_DATE, TRANS_PO_DT, TRANS_PO_NO, ITEM_NO, ITEM_NAME01, UOM_CODE, ITEM_NAME02, PU_REQ_QTY, PU_UOM_CODE, PO_REQ_QTY, PO_BAL_QTY, TRANS_UDFX1, TRANS_UDFX3, TRANS_UDFX4, TRANS_QTY, REFX_NO, TRANS_RMK, </para></summary>
		public  UID08022BE Default(UID08022BE _Entity)
		{
			//[UMODDEF]//
			_Entity.REC_DT = objDefault.getDefault("REC_DT", _Entity.REC_DT);
			// Like REC_DT above, each field goes through getDefault with its column name and
			// current value, and the field takes whatever comes back, so an existing value may be
			// kept or replaced depending on the defaults set up for UID08022B.
			_Entity.SERIAL_NO = objDefault.getDefault("SERIAL_NO", _Entity.SERIAL_NO);
			_Entity.VEN_CODE = objDefault.getDefault("VEN_CODE", _Entity.VEN_CODE);
			_Entity.VEN_NAME01 = objDefault.getDefault("VEN_NAME01", _Entity.VEN_NAME01);
			_Entity.TRANS_CODE = objDefault.getDefault("TRANS_CODE", _Entity.TRANS_CODE);
			_Entity.WH_CODE = objDefault.getDefault("WH_CODE", _Entity.WH_CODE);
			_Entity.TRANS_DATE = objDefault.getDefault("TRANS_DATE", _Entity.TRANS_DATE);
			_Entity.TRANS_PO_DT = objDefault.getDefault("TRANS_PO_DT", _Entity.TRANS_PO_DT);
			_Entity.TRANS_PO_NO = objDefault.getDefault("TRANS_PO_NO", _Entity.TRANS_PO_NO);
			_Entity.ITEM_NO = objDefault.getDefault("ITEM_NO", _Entity.ITEM_NO);
			_Entity.ITEM_NAME01 = objDefault.getDefault("ITEM_NAME01", _Entity.ITEM_NAME01);
			_Entity.UOM_CODE = objDefault.getDefault("UOM_CODE", _Entity.UOM_CODE);
			_Entity.ITEM_NAME02 = objDefault.getDefault("ITEM_NAME02", _Entity.ITEM_NAME02);
			_Entity.PU_REQ_QTY = objDefault.getDefault("PU_REQ_QTY", _Entity.PU_REQ_QTY);
			_Entity.PU_UOM_CODE = objDefault.getDefault("PU_UOM_CODE", _Entity.PU_UOM_CODE);
			_Entity.PO_REQ_QTY = objDefault.getDefault("PO_REQ_QTY", _Entity.PO_REQ_QTY);
			_Entity.PO_BAL_QTY = objDefault.getDefault("PO_BAL_QTY", _Entity.PO_BAL_QTY);
			_Entity.TRANS_UDFX1 = objDefault.getDefault("TRANS_UDFX1", _Entity.TRANS_UDFX1);
			_Entity.TRANS_UDFX3 = objDefault.getDefault("TRANS_UDFX3", _Entity.TRANS_UDFX3);
			_Entity.TRANS_UDFX4 = objDefault.getDefault("TRANS_UDFX4", _Entity.TRANS_UDFX4);
			_Entity.TRANS_QTY = objDefault.getDefault("TRANS_QTY", _Entity.TRANS_QTY);
			_Entity.REFX_NO = objDefault.getDefault("REFX_NO", _Entity.REFX_NO);
			_Entity.TRANS_RMK = objDefault.getDefault("TRANS_RMK", _Entity.TRANS_RMK);

			// After the static defaults, lookups overlay values from related tables; a missing or
			// unverified row leaves the entity as it is, with no exception.
			ZZTrace.Debug(ZFILE_NAME, "_Entity.REC_NO="+_Entity.REC_NO);
			if (!Util.IsNullOrEmpty(_Entity.REC_NO))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(GRNHDTMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("REC_NO", _Entity.REC_NO);
				_DataPermission.TABLE_NAME="GRNHDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "GRNHDTM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					GRNHDTMEntity objEntity = (GRNHDTMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.REC_NO = objEntity.REC_NO;
						// Header values overwrite both the defaults and the caller's input; for
						// example a REFX_NO typed by the user is replaced by the header's REFX_NO
						// whenever the header row is found.
						_Entity.REFX_NO = objEntity.REFX_NO;
						_Entity.TRANS_CODE = objEntity.TRANS_CODE;
						_Entity.TRANS_DATE = objEntity.TRANS_DATE;
						_Entity.VEN_CODE = objEntity.VEN_CODE;
						_Entity.WH_CODE = objEntity.WH_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE="+_Entity.VEN_CODE);
			// This uses the VEN_CODE the header block may just have set, so the header lookup has
			// to stay before it for the vendor name to follow the header.
			if (!Util.IsNullOrEmpty(_Entity.VEN_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
				_DataPermission.TABLE_NAME="VENRTBM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					VENRTBMEntity objEntity = (VENRTBMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.VEN_CODE = objEntity.VEN_CODE;
						_Entity.VEN_NAME01 = objEntity.VEN_NAME01;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			ZZTrace.Debug(ZFILE_NAME, "_Entity.TRANS_PO_DT="+_Entity.TRANS_PO_DT);
			if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PORDTLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				// The PO line is chosen by PO_DT alone here, unlike Verify, which also matches
				// PO_NO; the PO number is then taken from the row found.
				objCondition.Equals("PO_DT", _Entity.TRANS_PO_DT);
				_DataPermission.TABLE_NAME="PORDTLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PORDTLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PORDTLMEntity objEntity = (PORDTLMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.TRANS_PO_DT = objEntity.PO_DT;
						// ITEM_NO from the PO line feeds the PARTBLM lookup below, which fills the
						// item names and unit of the PO's item.
						_Entity.ITEM_NO = objEntity.ITEM_NO;
						_Entity.PO_BAL_QTY = objEntity.PO_BAL_QTY;
						_Entity.TRANS_PO_NO = objEntity.PO_NO;
						_Entity.PO_REQ_QTY = objEntity.PO_REQ_QTY;
						_Entity.PU_REQ_QTY = objEntity.PU_REQ_QTY;
						_Entity.PU_UOM_CODE = objEntity.PU_UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO="+_Entity.ITEM_NO);
			if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
				_DataPermission.TABLE_NAME="PARTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PARTBLMEntity objEntity = (PARTBLMEntity)objEntityContainer[0];
					if(objEntity.Verified)
					{
						_Entity.ITEM_NO = objEntity.ITEM_NO;
						_Entity.ITEM_NAME01 = objEntity.ITEM_NAME01;
						_Entity.ITEM_NAME02 = objEntity.ITEM_NAME02;
						_Entity.UOM_CODE = objEntity.UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}

			// Lookups that miss add no exception, so Default never reports errors through
			// Exceptions.
			return _Entity;
		}

		/// <summary> [UMODxxDEFS] </summary>
		public List<UID08022BE> Default(List<UID08022BE> _Entitys)
		{
			// Returns a new list of the same instances, each defaulted in input order.
			List<UID08022BE> objEntityContainer = new List<UID08022BE>();

			foreach (UID08022BE objEntity in _Entitys)
			{
				objEntityContainer.Add(Default(objEntity));
			}

			return objEntityContainer;
		}


		/// <summary> [UMODxxQRWF] </summary>
		public  UID08022BE Search(XEventArgs objEventArgs, UID08022BE _Entity)
		{

			// Without the ACCESS right the entity returns with NotAccessRight and no query runs.
			if(!_DocsPermission.AccessRight("UID08022B", ZZLOGON_ID, "ACCESS"))
			{
					_Entity.Exceptions.Add(new LogisticException("UID08022B", "NotAccessRight", ""));
					return _Entity;
			}

			ZZSQLStatement oZZSQLStatement = new ZZSQLStatement();
			oZZSQLStatement.Trans = Trans;
			oZZSQLStatement.UID_CODE = "UID08022B";
			oZZSQLStatement.ZZLiveBlock = ZZLiveBlock;
			// Asks for one row more than the page size in objEventArgs.Top; with Top = 20 up to 21
			// rows are read.
			oZZSQLStatement.Restrict = objEventArgs.Top + 1;
			oZZSQLStatement.Process("QID08022B");
			ZZQLite oZZQLite = oZZSQLStatement.oZZQLite;
			
			// Each pair Tn/Vn from the event data adds one extra where clause to query QID08022B,
			// three at most.
			oZZQLite.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
			oZZQLite.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
			oZZQLite.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
			
			// Make turns the base query and the added clauses into the SQL text read on the next
			// lines; clauses must be added before it.
			oZZQLite.Make();

			QueryRows rows = new  QueryRows(Trans);
			rows.CommandText = oZZQLite.SQLStatement;
			// The row cap uses the same Top + 1 value as Restrict.
			rows.Top = oZZSQLStatement.Restrict;
			rows.Open();

			Wxf wxf = new Wxf();
			// The result set is declared with one column for each attribute mapping, in mapping
			// order, before any row is added.
			wxf.XDeclareStart();
			foreach (AttributeMapping objMapping in oZZQLite.AttributeMappings)
			{
				wxf.XDeclare(objMapping);
			}
			wxf.XDeclareFinal();

			ZZCOLUMN objZZCOLUMN = new ZZCOLUMN();
			objZZCOLUMN.Trans = this.Trans;

			string objData;
			object objColumnValue;
			int ZZColNo;


			// Each result row becomes one Wxf row, whose columns are filled by mapping name.
			while (!rows.EOF)
			{
				objData = "";
				wxf.AddNew();

				ZZColNo = 0;
				foreach (AttributeMapping objMapping in oZZQLite.AttributeMappings)
				{
					// Values are read by position, so the n-th column selected by the query must
					// correspond to the n-th attribute mapping.
					objColumnValue = rows[ZZColNo];
					wxf[objMapping.Name] = objColumnValue;

					// getDefault loads column metadata for the mapping's table and column, and
					// PK_COLUMN_BIT is then read to decide whether the column is part of the row
					// key.
					objZZCOLUMN.getDefault(objMapping.TableName, objMapping.ColumnName);
					if (objZZCOLUMN.PK_COLUMN_BIT)
					{
						if (objData != "")
						{
							objData = objData + "|";
						}
						// Each key column becomes Base64 of "ColumnName=value", and pieces are
						// joined by "|"; with key columns REC_DT and SERIAL_NO the result is
						// Base64("REC_DT=…") + "|" + Base64("SERIAL_NO=…").
						objData = objData + ZZGeneral.Base64Encoder(objMapping.ColumnName + "=" + objColumnValue);
					}
					ZZColNo = ZZColNo + 1;
				}
				wxf.PK_DATA = objData;

				// Update stores the row just filled; objData is reset at the top of the loop so
				// keys do not carry over from the previous row.
				wxf.Update();
				rows.MoveNext();
			}
			rows.Close();

			// The result rows travel back on the entity; Exceptions is untouched on success.
			_Entity.Wxf = wxf;
			return _Entity;
		}

		/// <summary> [UMODxxQRY] </summary>
		public UID08022BE Retrieves(XEventArgs objEventArgs, UID08022BE _Entity)
		{
			// Without the ACCESS right the entity returns with NotAccessRight and nothing is read.
			if (!_DocsPermission.AccessRight("UID08022B", ZZLOGON_ID, "ACCESS"))
			{
				_Entity.Exceptions.Add(new LogisticException("UID08022B", "NotAccessRight", ""));
				return _Entity;
			}

			objRetrieveEntity = new CriteriaRetrieve(typeof(GRNDTLMEntity));
			// Top caps the rows returned, but only the first row is used below.
			objRetrieveEntity.Top = objEventArgs.Top;
			objCondition = objRetrieveEntity.NewCondition();

			// ZZOrderByAsc decides what "forward" means for REC_DT; "YES" is the default passed
			// when the setting is absent.
			bool objOrderByAsc = _Setting.getBoolean("ZZOrderByAsc", "YES");
			//QRY01..02
			switch (objEventArgs.UDEF_CODE)
			{
  				// FIRST sorts in the configured direction, so the first row returned is the start
  				// of the sequence.
  				case "FIRST":
					objRetrieveEntity.OrderBy("REC_DT", objOrderByAsc);
					break;
				#region CASE:NEXT
				// LAST reverses the sort, so the first row returned is the end of the sequence.
				case "LAST":
					objRetrieveEntity.OrderBy("REC_DT", !objOrderByAsc);
					break;
				case "NEXT":
					// NEXT starts from P_DATA when it holds a value and from REC_DT when P_DATA is
					// empty, and uses a strict comparison so the current row is not returned
					// again.
					if (_Entity.P_DATA == "")
					{
						if (objOrderByAsc)
						{
							objCondition.GreaterThan("REC_DT", _Entity.REC_DT);
						}
						else
						{
							objCondition.LessThan("REC_DT", _Entity.REC_DT);
						}
					}
					else
					{
						if (objOrderByAsc)
						{
							objCondition.GreaterThan("REC_DT", _Entity.P_DATA);
						}
						else
						{
							objCondition.LessThan("REC_DT", _Entity.P_DATA);
						}
					}
					// Sorting forward makes the first row the nearest one after the current key;
					// with ascending order, REC_DT 5 and stored keys 3, 4, 6, 7, NEXT returns 6.
					objRetrieveEntity.OrderBy("REC_DT", objOrderByAsc);
					break;
				// PREV uses the opposite comparison and a reversed sort, so the first row is the
				// nearest earlier one; in the same example, with REC_DT 5, PREV returns 4.
				case "PREV":
					if (objOrderByAsc)
					{
						objCondition.LessThan("REC_DT", _Entity.REC_DT);
					}
					else
					{
						objCondition.GreaterThan("REC_DT", _Entity.REC_DT);
					}
					objRetrieveEntity.OrderBy("REC_DT", !objOrderByAsc);
					break;
				#endregion
				// CANCEL has no key condition and reloads the first row in sort order; below, an
				// empty result for CANCEL still sets DATA_STATUS_CODE to Verified.
				case "CANCEL":
					objRetrieveEntity.OrderBy("REC_DT", objOrderByAsc);
					break;
				// LOOKUP searches the value in LOOKUP_DATA across the semicolon-separated column
				// names in LOOKUP_COLUMN_NAME.
				case "LOOKUP":
					{
						ZZTrace.Debug(ZFILE_NAME,"...LOOKUP_COLUMN_NAME...["+objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
						ZZTrace.Debug(ZFILE_NAME,"...LOOKUP_DATA...["+objEventArgs.Data["LOOKUP_DATA"]);
						string objLOOKUP_COLUMN_NAME = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
						string objLOOKUP_DATA = objEventArgs.Data["LOOKUP_DATA"];
						// A ";" is appended before splitting; for example "REC_NO;ITEM_NO" becomes
						// "REC_NO;ITEM_NO;", which splits into "REC_NO", "ITEM_NO" and "", and the
						// loop visits all three elements.
						objLOOKUP_COLUMN_NAME = objLOOKUP_COLUMN_NAME + ";";
						string [] arrayLOOKUP_COLUMN_NAME	=	objLOOKUP_COLUMN_NAME.Split(';');
						int ZZColNo	=	0;
						string objExprColumnName;
						Condition objCONDITIONChild;
						while (ZZColNo < arrayLOOKUP_COLUMN_NAME.Length)
						{
							objExprColumnName = arrayLOOKUP_COLUMN_NAME[ZZColNo];
							// When the event data holds more than one entry, each column's
							// expression goes into its own child condition; otherwise it is added
							// straight to the root condition.
							if (objEventArgs.Data.Count > 1)
							{
								objCONDITIONChild = objCondition.NewCondition();
								objCONDITIONChild.Expression(objExprColumnName, objLOOKUP_DATA);
							}
							else
							{
								objCondition.Expression(objExprColumnName, objLOOKUP_DATA);
							}
							ZZColNo = ZZColNo + 1;
						}
						objRetrieveEntity.OrderBy("REC_DT", objOrderByAsc);
					}
					break;
				// ACTIVETAB and the default branch load the row for the current REC_DT when one is
				// set; with REC_DT empty, they return the first row in sort order.
				case "ACTIVETAB":
					if (_Entity.REC_DT != "")
					{
						objCondition.Equals("REC_DT", _Entity.REC_DT);
					}
					objRetrieveEntity.OrderBy("REC_DT", objOrderByAsc);
					break;
				default:
					if (_Entity.REC_DT != "")
					{
						objCondition.Equals("REC_DT", _Entity.REC_DT);
					}
					objRetrieveEntity.OrderBy("REC_DT", objOrderByAsc);
					break;
			}
			//QRY05..09
			_DataPermission.AccessCondition(objCondition);

			//QRY10
			if (!Util.IsNullOrEmpty(_Entity.REC_NO))
			{
				// REC_NO narrows the result to one header after the permission filter has been
				// applied; that filter uses whatever table _DataPermission last held, which
				// Initialize sets to GRNDTLM and the lookups in this class reassign.
				objCondition.Equals("REC_NO", _Entity.REC_NO);
			}

			// The typed retrieve returns GRNDTLM rows directly, so no cast is needed for the first
			// row.
			List<GRNDTLMEntity> objEntitys = Trans.RetrieveEntitys<GRNDTLMEntity>(objRetrieveEntity);
			ZZTrace.Debug(ZFILE_NAME, "...123456...[" + objEntitys.Count);
			// An empty result is reported according to the navigation code: DataEOF for NEXT,
			// DataBOF for PREV, DataBlank for FIRST or LAST, and each of these returns at once.
			if (objEntitys.Count==0 && objEventArgs.UDEF_CODE == "NEXT")
			{
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataEOF", "DataEOF"));
				return _Entity ;
			}
			else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
			{
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataBOF", "DataBOF"));
				return _Entity ;
			}
			else if (objEntitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST") )
			{
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataBlank", "DataBlank"));
				return _Entity ;
			}
			else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")
			{
			}
			else if (objEntitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
			{
			}
			else if (objEntitys.Count == 0)
			{
				// For any other code, an empty result leaves the entity as it is, and only CANCEL
				// is marked Verified.
				if(objEventArgs.UDEF_CODE == "CANCEL")
				{
					_Entity.DATA_STATUS_CODE = "Verified";
				}
			}
			else
			{
				// Only the first row is copied; with NEXT and PREV the sort order guarantees it is
				// the neighbour of the current key.
				GRNDTLMEntity objEntity = objEntitys[0];
					ZZTrace.IXLELIN_DEBUG_LOG = true;
					_Entity.REC_NO = objEntity.REC_NO;
					_Entity.REC_DT = objEntity.REC_DT;
					_Entity.SERIAL_NO = objEntity.SERIAL_NO;
					_Entity.TRANS_PO_DT = objEntity.TRANS_PO_DT;
					_Entity.TRANS_PO_NO = objEntity.TRANS_PO_NO;
					_Entity.ITEM_NO = objEntity.ITEM_NO;
					_Entity.UOM_CODE = objEntity.UOM_CODE;
					_Entity.TRANS_UDFX1 = objEntity.TRANS_UDFX1;
					_Entity.TRANS_UDFX3 = objEntity.TRANS_UDFX3;
					_Entity.TRANS_UDFX4 = objEntity.TRANS_UDFX4;
					_Entity.TRANS_QTY = objEntity.TRANS_QTY;
					_Entity.REFX_NO = objEntity.REFX_NO;
					_Entity.TRANS_RMK = objEntity.TRANS_RMK;
					// Audit dates go through _Convert and the six security codes are copied as
					// stored, so the screen shows who added and changed the row.
					_Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
					_Entity.UZADD_USER = objEntity.ZADD_USER;
					_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
					_Entity.UZCHG_USER = objEntity.ZCHG_USER;
					_Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
					_Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
					_Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
					_Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
					_Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
					_Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;
					
					//	GRNHDTM //
					ZZTrace.Debug(ZFILE_NAME, "_Entity.REC_NO="+_Entity.REC_NO);
					// Display fields are then refreshed in the same order as in Default; the
					// header can replace VEN_CODE, which the vendor lookup then uses.
					if (!Util.IsNullOrEmpty(_Entity.REC_NO))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(GRNHDTMEntity));
						objRetrieveEntity.Top = 1;
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("REC_NO", _Entity.REC_NO);
						_DataPermission.TABLE_NAME="GRNHDTM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
						ZZTrace.Debug(ZFILE_NAME, "GRNHDTM" + objEntityContainer.Count);
						if (objEntityContainer.Count>0)
						{
							GRNHDTMEntity objEntityb = (GRNHDTMEntity)objEntityContainer[0];
							if(objEntityb.Verified)
							{
								_Entity.REC_NO = objEntityb.REC_NO;
								_Entity.REFX_NO = objEntityb.REFX_NO;
								_Entity.TRANS_CODE = objEntityb.TRANS_CODE;
								_Entity.TRANS_DATE = objEntityb.TRANS_DATE;
								_Entity.VEN_CODE = objEntityb.VEN_CODE;
								_Entity.WH_CODE = objEntityb.WH_CODE;
							}
							else	
							{
							}
						}
						else	
						{
						}
					}
					//	VENRTBM //
					ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE="+_Entity.VEN_CODE);
					if (!Util.IsNullOrEmpty(_Entity.VEN_CODE))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity));
						objRetrieveEntity.Top = 1;
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
						_DataPermission.TABLE_NAME="VENRTBM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
						ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
						if (objEntityContainer.Count>0)
						{
							VENRTBMEntity objEntityb = (VENRTBMEntity)objEntityContainer[0];
							if(objEntityb.Verified)
							{
								_Entity.VEN_CODE = objEntityb.VEN_CODE;
								_Entity.VEN_NAME01 = objEntityb.VEN_NAME01;
							}
							else	
							{
							}
						}
						else	
						{
						}
					}
					//	PORDTLM	//
					ZZTrace.Debug(ZFILE_NAME, "_Entity.TRANS_PO_DT="+_Entity.TRANS_PO_DT);
					// The PO line is matched on PO_DT alone, and PO_NO and the quantities are
					// taken from the row found; ITEM_NO is not copied here, since the detail row
					// already holds it.
					if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(PORDTLMEntity));
						objRetrieveEntity.Top = 1;
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("PO_DT", _Entity.TRANS_PO_DT);
						_DataPermission.TABLE_NAME="PORDTLM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
						ZZTrace.Debug(ZFILE_NAME, "PORDTLM" + objEntityContainer.Count);
						if (objEntityContainer.Count>0)
						{
							PORDTLMEntity objEntityb = (PORDTLMEntity)objEntityContainer[0];
							if(objEntityb.Verified)
							{
								_Entity.TRANS_PO_DT = objEntityb.PO_DT;
								_Entity.PO_BAL_QTY = objEntityb.PO_BAL_QTY;
								_Entity.TRANS_PO_NO = objEntityb.PO_NO;
								_Entity.PO_REQ_QTY = objEntityb.PO_REQ_QTY;
								_Entity.PU_REQ_QTY = objEntityb.PU_REQ_QTY;
								_Entity.PU_UOM_CODE = objEntityb.PU_UOM_CODE;
							}
							else	
							{
							}
						}
						else	
						{
						}
					}
					//	PARTBLM	//
					ZZTrace.Debug(ZFILE_NAME, "_Entity.TRANS_PO_DT="+_Entity.TRANS_PO_DT);
					// This PARTBLM lookup is keyed on ITEM_NO but entered only when TRANS_PO_DT is
					// non-empty; the next block covers the case keyed on ITEM_NO alone.
					if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
						objRetrieveEntity.Top = 1;
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
						_DataPermission.TABLE_NAME="PARTBLM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
						ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
						if (objEntityContainer.Count>0)
						{
							PARTBLMEntity objEntityb = (PARTBLMEntity)objEntityContainer[0];
							if(objEntityb.Verified)
							{
								_Entity.ITEM_NO = objEntityb.ITEM_NO;
								_Entity.ITEM_NAME01 = objEntityb.ITEM_NAME01;
								_Entity.ITEM_NAME02 = objEntityb.ITEM_NAME02;
								_Entity.UOM_CODE = objEntityb.UOM_CODE;
							}
							else	
							{
							}
						}
						else	
						{
						}
					}
					//	PARTBLM	//
					ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO="+_Entity.ITEM_NO);
					if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
					{
						objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
						objRetrieveEntity.Top = 1;
						objCondition = objRetrieveEntity.NewCondition();
						objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
						_DataPermission.TABLE_NAME="PARTBLM";
						_DataPermission.AccessCondition(objCondition);
						objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
						ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
						if (objEntityContainer.Count>0)
						{
							PARTBLMEntity objEntityb = (PARTBLMEntity)objEntityContainer[0];
							if(objEntityb.Verified)
							{
								_Entity.ITEM_NO = objEntityb.ITEM_NO;
								_Entity.ITEM_NAME01 = objEntityb.ITEM_NAME01;
								_Entity.ITEM_NAME02 = objEntityb.ITEM_NAME02;
								_Entity.UOM_CODE = objEntityb.UOM_CODE;
							}
							else	
							{
							}
						}
						else	
						{
						}
					}
					// Verified is set once the row is loaded, whatever the enrichment lookups
					// found.
					_Entity.DATA_STATUS_CODE = "Verified";
			}
			return _Entity ;
		}

		/// <summary> [UMODxxADD] </summary>
		public  UID08022BE AddNew(UID08022BE _Entity)
		{
			// DOCS ACCESS RIGHT //
			if(!_DocsPermission.AccessRight("UID08022B", ZZLOGON_ID, "ADDNEW"))
			{
					// Without the ADDNEW right nothing is verified or saved.
					_Entity.Exceptions.Add(new LogisticException("UID08022B", "NotAddnewRight", ""));
					return _Entity;
			}

			// START ENTITY VERIFICATION //
			_Entity.ATVT_CODE = "ADDNEW";

            if (_Entity.ATVT_CODE != "ADDNEW")
            {
                CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(GRNHDTMEntity));
                objCondition = objCriteria.NewCondition();
                objCondition.Equals("REC_NO", _Entity.REC_NO);
                EntityObject objEntity = Trans.RetrieveEntity(objCriteria);
                if (objEntity != null)
                {
                    GRNHDTMEntity objGRNHDTMEntity = (GRNHDTMEntity)objEntity;
                    if (objGRNHDTMEntity.ODTP_STATUS == "C")
                    {
                        throw new LogisticException("REC_NO", "Posted", _Entity.REC_NO);
                    }
                }
                else
                {
                    throw new LogisticException("REC_NO", "DataNotFd", _Entity.REC_NO);
                }
            }

			// VERIFY ENTITY FIELDS //
			_Entity = Verify(_Entity);

			// Any exception from Verify stops here, before a serial number is taken or anything is
			// written.
			if (_Entity.Exceptions.Count > 0)
			{
				return _Entity;
			}
			// END ENTITY VERIFICATION //

			GRNDTLMEntity objEntity1 = new GRNDTLMEntity();
			//	`REC_DT` validation begins //
			ZZHDKeyLib objZZHDKeyLib = new ZZHDKeyLib();
			// The key helper is linked to the header through REC_NO, so getSerial returns the next
			// number for GRNDTLM within this header.
			objZZHDKeyLib.Trans = Trans;
			objZZHDKeyLib.LNK_COLUMN("REC_NO",_Entity.REC_NO);
			objZZHDKeyLib.LNK_COLUMN_VALUE = _Entity.REC_NO;
			objZZHDKeyLib.PREFIX_CODE = "UID08022B";
			objZZHDKeyLib.getSerial("GRNDTLM");
			int objLAST_NO	=	objZZHDKeyLib.LAST_NO;
			// REC_DT, the detail row's key, comes from the helper's DT_NO, and LAST_NO is kept as
			// the row's SERIAL_NO; any REC_DT supplied by the caller is overwritten.
			_Entity.REC_DT =  objZZHDKeyLib.DT_NO;

			objEntity1.REC_DT = _Entity.REC_DT;
			// Loads by the new key to make sure it is unused; if a row already exists the add
			// stops with DataExist and nothing is written.
			Trans.RetrieveEntity(objEntity1);
			if (objEntity1.Verified)
			{
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataExist", _Entity.REC_DT));
				return _Entity;
			}

			// Only the add audit fields are set on a new row; the change fields stay at whatever a
			// new entity holds.
			objEntity1.ZADD_DATE = DateTime.Now;
			objEntity1.ZADD_USER = ZZLOGON_ID;



			//START ENTITY SECURITY FIELDS //
			_DataPermission.TABLE_NAME="GRNDTLM";
			// TABLE_NAME is set back to GRNDTLM and rights reloaded, because Verify left it
			// pointing at the last table it checked; the security codes below come from these
			// rights.
			_DataPermission.DataAccessRight();
			objEntity1.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
			objEntity1.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
			objEntity1.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
			objEntity1.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
			objEntity1.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
			objEntity1.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
			// SECURITY_RIGHT is read as an integer, unlike the six string codes above it.
			objEntity1.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
			//END ENTITY SECURITY FIELDS //

			_Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity1.ZADD_DATE);
			_Entity.UZADD_USER = objEntity1.ZADD_USER;
			_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity1.ZCHG_DATE);
			_Entity.UZCHG_USER = objEntity1.ZCHG_USER;
			_Entity.USECURITY_CODE1 = objEntity1.ZSECURITY_CODE1;
			_Entity.USECURITY_CODE2 = objEntity1.ZSECURITY_CODE2;
			_Entity.USECURITY_CODE3 = objEntity1.ZSECURITY_CODE3;
			_Entity.USECURITY_CODE4 = objEntity1.ZSECURITY_CODE4;
			_Entity.USECURITY_CODE5 = objEntity1.ZSECURITY_CODE5;
			_Entity.USECURITY_CODE6 = objEntity1.ZSECURITY_CODE6;

			//	GRNHDTM //
			objRetrieveEntity = new CriteriaRetrieve(typeof(GRNHDTMEntity));
			// The header is fetched again without a data-permission filter, and a missing header
			// throws instead of being collected.
			objRetrieveEntity.Top = 1;
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("REC_NO", _Entity.REC_NO);
			objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			if (objEntityContainer == null || objEntityContainer.Count == 0)
			{
				throw new LogisticException("REC_NO", "DataNotFd", _Entity.REC_NO);
			}
			GRNHDTMEntity objEntityb = (GRNHDTMEntity)objEntityContainer[0];

			//	PORHDTM	//
			objRetrieveEntity = new CriteriaRetrieve(typeof(PORHDTMEntity));
			objRetrieveEntity.Top = 1;
			objCondition = objRetrieveEntity.NewCondition();
			// The PO header must exist as well; a miss throws DataNotFd with the PO number.
			objCondition.Equals("PO_NO", _Entity.TRANS_PO_NO);
			objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
			if (objEntityContainer == null || objEntityContainer.Count == 0)
			{
				throw new LogisticException("PO_NO", "DataNotFd", _Entity.TRANS_PO_NO);
			}
			PORHDTMEntity objEntityc = (PORHDTMEntity)objEntityContainer[0];

			// The receipt header and the PO must have the same vendor; the exception carries "PO
			// vendor,header vendor".
			if (objEntityb.VEN_CODE != objEntityc.VEN_CODE)
			{
				throw new LogisticException("VEN_CODE", "NotMatch", objEntityc.VEN_CODE + "," + objEntityb.VEN_CODE);
			}

			objEntity1.REC_NO = _Entity.REC_NO;
			objEntity1.REC_DT = _Entity.REC_DT;
			objEntity1.TRANS_PO_DT = _Entity.TRANS_PO_DT;
			objEntity1.TRANS_PO_NO = _Entity.TRANS_PO_NO;
			objEntity1.ITEM_NO = _Entity.ITEM_NO;
			objEntity1.UOM_CODE = _Entity.UOM_CODE;
			objEntity1.TRANS_UDFX1 = _Entity.TRANS_UDFX1;
			objEntity1.TRANS_UDFX3 = _Entity.TRANS_UDFX3;
			objEntity1.TRANS_UDFX4 = _Entity.TRANS_UDFX4;
			objEntity1.TRANS_QTY = _Entity.TRANS_QTY;
			objEntity1.REFX_NO = _Entity.REFX_NO;
			objEntity1.TRANS_RMK = _Entity.TRANS_RMK;
			// The serial from getSerial is stored on the row and returned to the caller, so both
			// show the same number.
			objEntity1.SERIAL_NO = objLAST_NO;
			//	SERIAL_NO ASSIGNMENT begins	//
			_Entity.SERIAL_NO	=	objLAST_NO;
			//	SERIAL_NO ASSIGNMENT ends	//
			Trans.SaveChanges(objEntity1);

			//	GRNHDTM //
			ZZTrace.Debug(ZFILE_NAME, "_Entity.REC_NO="+_Entity.REC_NO);
			// After the save, display fields are refreshed as in Retrieves so the caller sees
			// names, quantities and the header's values.
			if (!Util.IsNullOrEmpty(_Entity.REC_NO))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(GRNHDTMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("REC_NO", _Entity.REC_NO);
				_DataPermission.TABLE_NAME="GRNHDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "GRNHDTM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					objEntityb = (GRNHDTMEntity)objEntityContainer[0];
					if(objEntityb.Verified)
					{
						_Entity.REC_NO = objEntityb.REC_NO;
						_Entity.REFX_NO = objEntityb.REFX_NO;
						_Entity.TRANS_CODE = objEntityb.TRANS_CODE;
						_Entity.TRANS_DATE = objEntityb.TRANS_DATE;
						_Entity.VEN_CODE = objEntityb.VEN_CODE;
						_Entity.WH_CODE = objEntityb.WH_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	VENRTBM //
			ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE="+_Entity.VEN_CODE);
			if (!Util.IsNullOrEmpty(_Entity.VEN_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
				_DataPermission.TABLE_NAME="VENRTBM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					VENRTBMEntity objEntityd = (VENRTBMEntity)objEntityContainer[0];
					if(objEntityd.Verified)
					{
						_Entity.VEN_CODE = objEntityd.VEN_CODE;
						_Entity.VEN_NAME01 = objEntityd.VEN_NAME01;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	PORDTLM	//
			ZZTrace.Debug(ZFILE_NAME, "_Entity.TRANS_PO_DT="+_Entity.TRANS_PO_DT);
			if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PORDTLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PO_DT", _Entity.TRANS_PO_DT);
				_DataPermission.TABLE_NAME="PORDTLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PORDTLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PORDTLMEntity objEntityd = (PORDTLMEntity)objEntityContainer[0];
					if(objEntityd.Verified)
					{
						_Entity.TRANS_PO_DT = objEntityd.PO_DT;
						_Entity.PO_BAL_QTY = objEntityd.PO_BAL_QTY;
						_Entity.TRANS_PO_NO = objEntityd.PO_NO;
						_Entity.PO_REQ_QTY = objEntityd.PO_REQ_QTY;
						_Entity.PU_REQ_QTY = objEntityd.PU_REQ_QTY;
						_Entity.PU_UOM_CODE = objEntityd.PU_UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	PARTBLM	//
			ZZTrace.Debug(ZFILE_NAME, "_Entity.TRANS_PO_DT="+_Entity.TRANS_PO_DT);
			if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
				_DataPermission.TABLE_NAME="PARTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PARTBLMEntity objEntityd = (PARTBLMEntity)objEntityContainer[0];
					if(objEntityd.Verified)
					{
						_Entity.ITEM_NO = objEntityd.ITEM_NO;
						_Entity.ITEM_NAME01 = objEntityd.ITEM_NAME01;
						_Entity.ITEM_NAME02 = objEntityd.ITEM_NAME02;
						_Entity.UOM_CODE = objEntityd.UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	PARTBLM	//
			ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO="+_Entity.ITEM_NO);
			if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
				_DataPermission.TABLE_NAME="PARTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PARTBLMEntity objEntityd = (PARTBLMEntity)objEntityContainer[0];
					if(objEntityd.Verified)
					{
						_Entity.ITEM_NO = objEntityd.ITEM_NO;
						_Entity.ITEM_NAME01 = objEntityd.ITEM_NAME01;
						_Entity.ITEM_NAME02 = objEntityd.ITEM_NAME02;
						_Entity.UOM_CODE = objEntityd.UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			// Verified marks the entity as saved and loaded.
			_Entity.DATA_STATUS_CODE = "Verified";

            return _Entity;
		}

		/// <summary> [UMODxxCHG] </summary>
		public  UID08022BE Update(UID08022BE _Entity)
		{
            // DOCS ACCESS RIGHT //
			if(!_DocsPermission.AccessRight("UID08022B", ZZLOGON_ID, "UPDATE"))
			{
					// Without the UPDATE right nothing is verified or saved.
					_Entity.Exceptions.Add(new LogisticException("UID08022B", "NotUpdateRight", ""));
					return _Entity;
			}

			// START ENTITY VERIFICATION //
			_Entity.ATVT_CODE = "UPDATE";

            // The header named by REC_NO must exist, or the update throws DataNotFd; a header
            // whose ODTP_STATUS is "Posted" makes it throw Posted.
            if (_Entity.ATVT_CODE != "ADDNEW")
            {
                CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(GRNHDTMEntity));
                objCondition = objCriteria.NewCondition();
                objCondition.Equals("REC_NO", _Entity.REC_NO);
                EntityObject objEntityZZ = Trans.RetrieveEntity(objCriteria);
                if (objEntityZZ != null)
                {
                    GRNHDTMEntity objGRNHDTMEntity = (GRNHDTMEntity)objEntityZZ;
                    if (objGRNHDTMEntity.ODTP_STATUS == "Posted")
                    {
                        throw new LogisticException("REC_NO", "Posted", _Entity.REC_NO);
                    }
                }
                else
                {
                    throw new LogisticException("REC_NO", "DataNotFd", _Entity.REC_NO);
                }
            }

			// VERIFY KEY ENTITY FIELDS //
			if (_Entity.REC_DT == "")
			{
				// A missing REC_DT is collected rather than returned, so it is reported together
				// with any errors from Verify.
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataMiss", ""));
			}

			// VERIFY NON-KEY ENTITY FIELDS //
			_Entity = Verify(_Entity);

			// Any collected error stops the update before the row is read.
			if (_Entity.Exceptions.Count > 0)
			{
				return _Entity;
			}
			// END ENTITY VERIFICATION //



			objRetrieveEntity = new CriteriaRetrieve(typeof(GRNDTLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("REC_DT", _Entity.REC_DT);
			_DataPermission.TABLE_NAME="GRNDTLM";
			// UpdateCondition restricts the lookup to rows this user may change; a row outside
			// those rights is treated as not found.
			_DataPermission.UpdateCondition(objCondition);
			EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
			if (objEntity != null)
			{
				GRNDTLMEntity objEntity1 = (GRNDTLMEntity)objEntity;
				// Only a Verified row is changed; otherwise, and when nothing is found, the caller
				// gets DataNotFd for REC_DT.
				if(objEntity1.Verified)
				{
					// The change audit is stamped and every editable field is copied from the
					// entity; SERIAL_NO and the add audit keep their stored values.
					objEntity1.ZCHG_DATE = DateTime.Now;
					objEntity1.ZCHG_USER = ZZLOGON_ID;
					objEntity1.REC_NO = _Entity.REC_NO;
					objEntity1.REC_DT = _Entity.REC_DT;
					objEntity1.TRANS_PO_DT = _Entity.TRANS_PO_DT;
					objEntity1.TRANS_PO_NO = _Entity.TRANS_PO_NO;
					objEntity1.ITEM_NO = _Entity.ITEM_NO;
					objEntity1.UOM_CODE = _Entity.UOM_CODE;
					objEntity1.TRANS_UDFX1 = _Entity.TRANS_UDFX1;
					objEntity1.TRANS_UDFX3 = _Entity.TRANS_UDFX3;
					objEntity1.TRANS_UDFX4 = _Entity.TRANS_UDFX4;
					objEntity1.TRANS_QTY = _Entity.TRANS_QTY;
					objEntity1.REFX_NO = _Entity.REFX_NO;
					objEntity1.TRANS_RMK = _Entity.TRANS_RMK;

					// The save happens before the display refresh, so a failing lookup below
					// cannot stop the write.
					Trans.SaveChanges(objEntity1);

			//	GRNHDTM //
			ZZTrace.Debug(ZFILE_NAME, "_Entity.REC_NO="+_Entity.REC_NO);
			if (!Util.IsNullOrEmpty(_Entity.REC_NO))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(GRNHDTMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("REC_NO", _Entity.REC_NO);
				_DataPermission.TABLE_NAME="GRNHDTM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "GRNHDTM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					GRNHDTMEntity objEntity2 = (GRNHDTMEntity)objEntityContainer[0];
					if(objEntity2.Verified)
					{
						_Entity.REC_NO = objEntity2.REC_NO;
						_Entity.REFX_NO = objEntity2.REFX_NO;
						_Entity.TRANS_CODE = objEntity2.TRANS_CODE;
						_Entity.TRANS_DATE = objEntity2.TRANS_DATE;
						_Entity.VEN_CODE = objEntity2.VEN_CODE;
						_Entity.WH_CODE = objEntity2.WH_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	VENRTBM //
			ZZTrace.Debug(ZFILE_NAME, "_Entity.VEN_CODE="+_Entity.VEN_CODE);
			if (!Util.IsNullOrEmpty(_Entity.VEN_CODE))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
				_DataPermission.TABLE_NAME="VENRTBM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "VENRTBM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					VENRTBMEntity objEntity3 = (VENRTBMEntity)objEntityContainer[0];
					if(objEntity3.Verified)
					{
						_Entity.VEN_CODE = objEntity3.VEN_CODE;
						_Entity.VEN_NAME01 = objEntity3.VEN_NAME01;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	PORDTLM	//
			ZZTrace.Debug(ZFILE_NAME, "_Entity.TRANS_PO_DT="+_Entity.TRANS_PO_DT);
			if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PORDTLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("PO_DT", _Entity.TRANS_PO_DT);
				_DataPermission.TABLE_NAME="PORDTLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PORDTLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PORDTLMEntity objEntity4 = (PORDTLMEntity)objEntityContainer[0];
					if(objEntity4.Verified)
					{
						_Entity.TRANS_PO_DT = objEntity4.PO_DT;
						_Entity.PO_BAL_QTY = objEntity4.PO_BAL_QTY;
						_Entity.TRANS_PO_NO = objEntity4.PO_NO;
						_Entity.PO_REQ_QTY = objEntity4.PO_REQ_QTY;
						_Entity.PU_REQ_QTY = objEntity4.PU_REQ_QTY;
						_Entity.PU_UOM_CODE = objEntity4.PU_UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	PARTBLM	//
			ZZTrace.Debug(ZFILE_NAME, "_Entity.TRANS_PO_DT="+_Entity.TRANS_PO_DT);
			if (!Util.IsNullOrEmpty(_Entity.TRANS_PO_DT))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
				_DataPermission.TABLE_NAME="PARTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PARTBLMEntity objEntity5 = (PARTBLMEntity)objEntityContainer[0];
					if(objEntity5.Verified)
					{
						_Entity.ITEM_NO = objEntity5.ITEM_NO;
						_Entity.ITEM_NAME01 = objEntity5.ITEM_NAME01;
						_Entity.ITEM_NAME02 = objEntity5.ITEM_NAME02;
						_Entity.UOM_CODE = objEntity5.UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}
			//	PARTBLM	//
			ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO="+_Entity.ITEM_NO);
			if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
				objRetrieveEntity.Top = 1;
				objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
				_DataPermission.TABLE_NAME="PARTBLM";
				_DataPermission.AccessCondition(objCondition);
				objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
				ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
				if (objEntityContainer.Count>0)
				{
					PARTBLMEntity objEntity5 = (PARTBLMEntity)objEntityContainer[0];
					if(objEntity5.Verified)
					{
						_Entity.ITEM_NO = objEntity5.ITEM_NO;
						_Entity.ITEM_NAME01 = objEntity5.ITEM_NAME01;
						_Entity.ITEM_NAME02 = objEntity5.ITEM_NAME02;
						_Entity.UOM_CODE = objEntity5.UOM_CODE;
					}
					else	
					{
					}
				}
				else	
				{
				}
			}

					// Audit and security values come from the row just saved, so the caller sees
					// the new change date and user.
					_Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity1.ZADD_DATE);
					_Entity.UZADD_USER = objEntity1.ZADD_USER;
					_Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity1.ZCHG_DATE);
					_Entity.UZCHG_USER = objEntity1.ZCHG_USER;
					_Entity.USECURITY_CODE1 = objEntity1.ZSECURITY_CODE1;
					_Entity.USECURITY_CODE2 = objEntity1.ZSECURITY_CODE2;
					_Entity.USECURITY_CODE3 = objEntity1.ZSECURITY_CODE3;
					_Entity.USECURITY_CODE4 = objEntity1.ZSECURITY_CODE4;
					_Entity.USECURITY_CODE5 = objEntity1.ZSECURITY_CODE5;
					_Entity.USECURITY_CODE6 = objEntity1.ZSECURITY_CODE6;
					_Entity.DATA_STATUS_CODE = "Verified";
				}
				else
				{
					// The row exists but is not Verified, so no change is written.
					_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataNotFd", ""));
				}
			}
			else
			{
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataNotFd", ""));
			}
            return _Entity;
		}

		/// <summary> [UMODxxDEL] </summary>
		public UID08022BE Delete(UID08022BE _Entity)
		{
            // DOCS ACCESS RIGHT //
			if(!_DocsPermission.AccessRight("UID08022B", ZZLOGON_ID, "DELETE"))
			{
					// Without the DELETE right nothing is checked or deleted.
					_Entity.Exceptions.Add(new LogisticException("UID08022B", "NotDeleteRight", ""));
					return _Entity;
			}

			// START ENTITY VERIFICATION //
			_Entity.ATVT_CODE = "DELETE";

			// VERIFY KEY ENTITY FIELDS //
			if (_Entity.REC_DT == "")
			{
				// A missing key returns at once, before the header check.
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataMiss", ""));
			    return _Entity;
			}

            // The header must exist and not be "Posted", else the delete throws; both are checked
            // through REC_NO.
            if (_Entity.ATVT_CODE != "ADDNEW")
            {
                CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(GRNHDTMEntity));
                objCondition = objCriteria.NewCondition();
                objCondition.Equals("REC_NO", _Entity.REC_NO);
                EntityObject objEntity = Trans.RetrieveEntity(objCriteria);
                if (objEntity != null)
                {
                    GRNHDTMEntity objGRNHDTMEntity = (GRNHDTMEntity)objEntity;
                    if (objGRNHDTMEntity.ODTP_STATUS == "Posted")
                    {
                        throw new LogisticException("REC_NO", "Posted", _Entity.REC_NO);
                    }
                }
                else
                {
                    throw new LogisticException("REC_NO", "DataNotFd", _Entity.REC_NO);
                }
            }

			// END ENTITY VERIFICATION //

			objRetrieveEntity = new CriteriaRetrieve(typeof(GRNDTLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("REC_DT", _Entity.REC_DT);
			// DeleteCondition limits the lookup to rows this user may delete; it uses the
			// TABLE_NAME left by earlier calls.
			_DataPermission.DeleteCondition(objCondition);
			EntityObject objEntity1 = Trans.RetrieveEntity(objRetrieveEntity);
			if (objEntity1 != null)
			{
				if (objEntity1.Verified)
				{
					// Only a Verified row is deleted; other cases return DataNotFd for REC_DT.
					Trans.DeleteEntity(objEntity1);
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataNotFd", ""));
					return _Entity;
				}
			}
			else
			{
				_Entity.Exceptions.Add(new LogisticException("REC_DT", "DataNotFd", ""));
			}
            return _Entity;
		}


		/// <summary>
		/// Posts a header: marks it Posted, then for each detail row checks quantities, adds the
		/// quantity to the PO line and calls ZZTRANTBM.IncreaseTransaction.
		/// </summary>
		public     UID08022BE UserDefine(XEventArgs objEventArgs, UID08022BE _Entity)
		{
			//    VALIDATION  //
			if (_Entity.REC_NO == "")
			{
				// An empty REC_NO throws instead of being collected, so the caller gets no partial
				// result.
				throw new LogisticException("REC_NO", "DataMiss", "");
			}

			//   	GRNHDTM	//
			CriteriaRetrieve objRetrieveEntityZZ = new CriteriaRetrieve(typeof(GRNHDTMEntity));
			objRetrieveEntityZZ.Top = 1;
			Condition objConditionZZ = objRetrieveEntityZZ.NewCondition();
			objConditionZZ.Equals("REC_NO", _Entity.REC_NO);
			// The header is read without a data-permission filter; a missing header throws
			// DataNotFd.
			List<EntityObject> objEntityContainerZZ = Trans.RetrieveEntitys(objRetrieveEntityZZ);
			if (objEntityContainerZZ == null || objEntityContainerZZ.Count == 0)
			{
				throw new LogisticException("REC_NO", "DataNotFd", _Entity.REC_NO);
			}
			else
			{
				GRNHDTMEntity objGRNHDTMEntity = (GRNHDTMEntity)objEntityContainerZZ[0];
				// VALIDATE VERIFIED PO--begin
				if (objGRNHDTMEntity.ODTP_STATUS == "Posted")
				{
					throw new LogisticException("REC_NO", "Posted", _Entity.REC_NO);
				}
				// VALIDATE VERIFIED PO--end
				objGRNHDTMEntity.ODTP_STATUS = "Posted";
				// The header is saved as Posted before any line is processed, and a later throw
				// inside the loop stops the remaining lines.
				Trans.SaveChanges(objGRNHDTMEntity);

				CriteriaRetrieve objRetrieveEntity = new CriteriaRetrieve(typeof(GRNDTLMEntity));
				Condition objCondition = objRetrieveEntity.NewCondition();
				objCondition.Equals("REC_NO", _Entity.REC_NO);
				// Every detail row of this header is loaded, with no Top cap and no permission
				// filter.
				List<EntityObject> objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

				ZZTrace.Debug(ZFILE_NAME, "UID08021A_POSTED.....11");
				// The loop runs once per detail row; with no rows the header is still marked
				// Posted.
				for (int I=0; I <= objEntityContainer.Count - 1; I++)
				{
					GRNDTLMEntity objEntity2 = (GRNDTLMEntity)objEntityContainer[I];

					ZZTrace.Debug(ZFILE_NAME, "UID08021A_POSTED.....2");
					ZZTrace.Debug(ZFILE_NAME, objEntity2.REC_DT);
					//GET DEFAULT ITEM //
					CriteriaRetrieve objRetrieveTRANCDM = new CriteriaRetrieve(typeof(TRANCDMEntity));
					// The transaction code is taken from the header and looked up again for each
					// line; an unknown code throws DataNotFd.
					objCondition = objRetrieveTRANCDM.NewCondition();
					objCondition.Equals("TRANS_CODE", objGRNHDTMEntity.TRANS_CODE);
					EntityObject objTRANCDM = Trans.RetrieveEntity(objRetrieveTRANCDM);
					TRANCDMEntity objTRANCDMEntity;
					if (objTRANCDM != null)
					{
						objTRANCDMEntity = (TRANCDMEntity)objTRANCDM;
					}
					else
					{
						throw new LogisticException("TRANS_CODE", "DataNotFd", objGRNHDTMEntity.TRANS_CODE);
					}

					//	CALL CLASS-ZZTRAN	//
					ZZTRANTBM oZZTRANTBM = new ZZTRANTBM();
					// Header values (transaction code, date, warehouse) and line values
					// (quantities, currency, rate, price, reference, user fields) are copied onto
					// the posting object.
					oZZTRANTBM.TRANS_CODE = objGRNHDTMEntity.TRANS_CODE;
					oZZTRANTBM.TRANS_DATE = objGRNHDTMEntity.TRANS_DATE;
					oZZTRANTBM.WH_CODE = objGRNHDTMEntity.WH_CODE;
					oZZTRANTBM.ZZLOGON_ID = ZZLOGON_ID;
					oZZTRANTBM.ZZLiveBlock = this.ZZLiveBlock;
					oZZTRANTBM.UID_CODE = ZFILE_NAME;
					// The transaction type is fixed to "REC", and the batch keys are the line's
					// REC_DT and REC_NO.
					oZZTRANTBM.TRANS_TP_CODE = "REC";
					oZZTRANTBM.Trans = Trans;
					oZZTRANTBM.BAT_DT = objEntity2.REC_DT;
					oZZTRANTBM.BAT_NO = objEntity2.REC_NO;
					oZZTRANTBM.TRANS_QTY = objEntity2.TRANS_QTY;
					oZZTRANTBM.TRANS_QTY2 = objEntity2.TRANS_QTY2;
					oZZTRANTBM.CCY_CODE = objEntity2.CCY_CODE;
					oZZTRANTBM.XCHG_RATE = objEntity2.XCHG_RATE;
					oZZTRANTBM.UNIT_PRICE = objEntity2.UNIT_PRICE;
					oZZTRANTBM.REFX_NO = objEntity2.REFX_NO;
					oZZTRANTBM.TRANS_UDFX1 = objEntity2.TRANS_UDFX1;
					oZZTRANTBM.TRANS_UDFX2 = objEntity2.TRANS_UDFX2;
					oZZTRANTBM.TRANS_UDFX3 = objEntity2.TRANS_UDFX3;
					oZZTRANTBM.TRANS_UDFX4 = objEntity2.TRANS_UDFX4;
					oZZTRANTBM.TRANS_UDFX5 = objEntity2.TRANS_UDFX5;
					oZZTRANTBM.TRANS_UDFX6 = objEntity2.TRANS_UDFX6;
					//	START CHECKING	//
					oZZTRANTBM.ITEM_NO = objEntity2.ITEM_NO;

					// BUSINESS CONTROL //

					if (objEntity2.TRANS_QTY <= 0)
					{
						// A zero or negative quantity throws Invalid with that quantity, which
						// stops the remaining lines.
						throw new LogisticException("TRANS_QTY", "Invalid", objEntity2.TRANS_QTY.ToString());
					}

					// PO CONTROL //
					CriteriaRetrieve objRetrievePORDTLM = new CriteriaRetrieve(typeof(PORDTLMEntity));
					objCondition = objRetrievePORDTLM.NewCondition();
					// The PO line is found by the detail row's TRANS_PO_DT alone; a missing line
					// throws DataNotFd.
					objCondition.Equals("PO_DT", objEntity2.TRANS_PO_DT);
					EntityObject objPORDTLM = Trans.RetrieveEntity(objRetrievePORDTLM);
					PORDTLMEntity objPORDTLMEntity;
					if (objPORDTLM != null)
					{
						objPORDTLMEntity = (PORDTLMEntity)objPORDTLM;
						// Received minus returned plus this quantity may not exceed the required
						// quantity; with PO_REQ_QTY 100, PO_REC_QTY 60, PO_RTV_QTY 0, a quantity
						// of 50 gives 110 and throws OVER_REC, while 40 gives 100 and passes.
						if (objPORDTLMEntity.PO_REC_QTY - objPORDTLMEntity.PO_RTV_QTY + objEntity2.TRANS_QTY > objPORDTLMEntity.PO_REQ_QTY)
						{
							throw new LogisticException("TRANS_QTY", "OVER_REC", "");
						}
							objPORDTLMEntity.PO_REC_QTY = objPORDTLMEntity.PO_REC_QTY + objEntity2.TRANS_QTY;
							// The received total grows by this line, and the balance is recomputed
							// from it; in the passing case above, PO_REC_QTY becomes 100 and
							// PO_BAL_QTY 0.
							objPORDTLMEntity.PO_BAL_QTY = objPORDTLMEntity.PO_REQ_QTY - objPORDTLMEntity.PO_REC_QTY;
							// The unit price sent to the posting is replaced by the PO line's unit
							// price, overriding the price copied from the detail row.
							oZZTRANTBM.UNIT_PRICE = objPORDTLMEntity.PO_UNIT_PRICE;
							Trans.SaveChanges(objPORDTLMEntity);
					}
					else
					{
						throw new LogisticException("PO_DT", "DataNotFd", objEntity2.TRANS_PO_DT);
					}
					// END PO CONTROL //

					ZZTrace.Debug(ZFILE_NAME, "UID08021A_POSTED.....A");
					// The posting is called only after the PO line has been saved, once per detail
					// row.
					oZZTRANTBM.IncreaseTransaction();
					//		END CHECKING		//
					ZZTrace.Debug(ZFILE_NAME, "UID08021A_POSTED.....B");
				}
			}
			ZZTrace.Debug(ZFILE_NAME, "UID08021A_POSTED.....");
			// The entity comes back unchanged; success is shown by no exception being thrown.
			return _Entity;
		}
    }
}
