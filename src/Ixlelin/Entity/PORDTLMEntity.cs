/*
 * Holds one row of the PORDTLM table as ten fields, each behind a property whose AttributeMapping
 * records table PORDTLM and its column; PO_DT is the only one flagged PrimaryKey. The class only
 * stores values. PU_REQ_QTY, PO_REQ_QTY, PO_REC_QTY, PO_RTV_QTY and PO_BAL_QTY are independent
 * decimals: no property derives one from another, so each has to be set on its own.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class PORDTLMEntity : EntityObject
	{
		/// <summary>
		/// PO_DT is a string, not a DateTime, so no date parsing happens here.
		/// </summary>
		private string _PO_DT = "";
		private string _PO_NO = "";
		private string _ITEM_NO = "";
		/// <summary>
		/// Decimals default to 0, so an instance read before any set reports zero quantities and a
		/// zero price.
		/// </summary>
		private decimal _PU_REQ_QTY = 0;
		private string _PU_UOM_CODE = "";
		private decimal _PO_REQ_QTY = 0;
		private decimal _PO_REC_QTY = 0;
		private decimal _PO_RTV_QTY = 0;
		private decimal _PO_BAL_QTY = 0;
		private decimal _PO_UNIT_PRICE = 0;

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PO_DT", PrimaryKey = true)]
		public string PO_DT
		{
			get { return _PO_DT; }
			set { _PO_DT = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PO_NO")]
		public string PO_NO
		{
			get { return _PO_NO; }
			set { _PO_NO = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			get { return _ITEM_NO; }
			set { _ITEM_NO = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PU_REQ_QTY")]
		public decimal PU_REQ_QTY
		{
			get { return _PU_REQ_QTY; }
			set { _PU_REQ_QTY = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PU_UOM_CODE")]
		public string PU_UOM_CODE
		{
			get { return _PU_UOM_CODE; }
			set { _PU_UOM_CODE = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PO_REQ_QTY")]
		public decimal PO_REQ_QTY
		{
			get { return _PO_REQ_QTY; }
			set { _PO_REQ_QTY = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PO_REC_QTY")]
		public decimal PO_REC_QTY
		{
			get { return _PO_REC_QTY; }
			set { _PO_REC_QTY = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PO_RTV_QTY")]
		public decimal PO_RTV_QTY
		{
			get { return _PO_RTV_QTY; }
			set { _PO_RTV_QTY = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PO_BAL_QTY")]
		public decimal PO_BAL_QTY
		{
			get { return _PO_BAL_QTY; }
			set { _PO_BAL_QTY = value; }
		}

		[AttributeMapping(TableName = "PORDTLM", ColumnName = "PO_UNIT_PRICE")]
		public decimal PO_UNIT_PRICE
		{
			get { return _PO_UNIT_PRICE; }
			set { _PO_UNIT_PRICE = value; }
		}
	}
}
