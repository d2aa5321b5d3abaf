/*
 * Holds one row of the GRNDTLM table as thirty-one private fields. Each field is read and written
 * through a public property whose AttributeMapping names table GRNDTLM and the column of the same
 * name. No member computes or checks anything: every getter returns its field, and every setter
 * stores the value as given, null included. REC_DT is the only property flagged PrimaryKey, so as
 * far as this class declares, REC_NO, SERIAL_NO and the rest are plain columns.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class GRNDTLMEntity : EntityObject
	{
		/// <summary>
		/// Text fields start as "" instead of null, so a new instance reads back empty strings
		/// until set. The setters don't coalesce null, so assigning null does store null.
		/// </summary>
		private string _REC_NO = "";
		private string _REC_DT = "";
		/// <summary>
		/// An int that defaults to 0, so an unset serial number can't be told apart from a stored
		/// 0.
		/// </summary>
		private int _SERIAL_NO = 0;
		/// <summary>
		/// Both this PO date and REC_DT are strings, not DateTime, so this class does no parsing or
		/// format check on them.
		/// </summary>
		private string _TRANS_PO_DT = "";
		private string _TRANS_PO_NO = "";
		private string _ITEM_NO = "";
		private string _UOM_CODE = "";
		/// <summary>
		/// Six free text columns, TRANS_UDFX1 to TRANS_UDFX6, each mapped to the column of its own
		/// name; nothing here gives them a meaning.
		/// </summary>
		private string _TRANS_UDFX1 = "";
		private string _TRANS_UDFX2 = "";
		private string _TRANS_UDFX3 = "";
		private string _TRANS_UDFX4 = "";
		private string _TRANS_UDFX5 = "";
		private string _TRANS_UDFX6 = "";
		/// <summary>
		/// Quantities, rate and price are decimals that start at 0. The class only stores them and
		/// derives no amount from them, such as quantity times price or a converted value.
		/// </summary>
		private decimal _TRANS_QTY = 0;
		private decimal _TRANS_QTY2 = 0;
		private string _CCY_CODE = "";
		/// <summary>
		/// A rate left unset reads 0, not 1.
		/// </summary>
		private decimal _XCHG_RATE = 0;
		private decimal _UNIT_PRICE = 0;
		private string _REFX_NO = "";
		private string _TRANS_RMK = "";
		/// <summary>
		/// new DateTime() is DateTime.MinValue, so an audit date that was never set reads as that
		/// minimum value. It is never null, since DateTime is a value type.
		/// </summary>
		private DateTime _ZADD_DATE = new DateTime();
		private string _ZADD_USER = "";
		private DateTime _ZCHG_DATE = new DateTime();
		private string _ZCHG_USER = "";
		/// <summary>
		/// The six security codes and ZSECURITY_RIGHT are stored like every other column; no member
		/// of this class reads or compares them.
		/// </summary>
		private string _ZSECURITY_CODE1 = "";
		private string _ZSECURITY_CODE2 = "";
		private string _ZSECURITY_CODE3 = "";
		private string _ZSECURITY_CODE4 = "";
		private string _ZSECURITY_CODE5 = "";
		private string _ZSECURITY_CODE6 = "";
		private int _ZSECURITY_RIGHT = 0;

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "REC_NO")]
		public string REC_NO
		{
			get { return _REC_NO; }
			set { _REC_NO = value; }
		}

		/// <summary>
		/// This is the only property in the class that carries PrimaryKey = true; REC_NO above has
		/// no key flag.
		/// </summary>
		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "REC_DT", PrimaryKey = true)]
		public string REC_DT
		{
			get { return _REC_DT; }
			set { _REC_DT = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "SERIAL_NO")]
		public int SERIAL_NO
		{
			get { return _SERIAL_NO; }
			set { _SERIAL_NO = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_PO_DT")]
		public string TRANS_PO_DT
		{
			get { return _TRANS_PO_DT; }
			set { _TRANS_PO_DT = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_PO_NO")]
		public string TRANS_PO_NO
		{
			get { return _TRANS_PO_NO; }
			set { _TRANS_PO_NO = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			get { return _ITEM_NO; }
			set { _ITEM_NO = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "UOM_CODE")]
		public string UOM_CODE
		{
			get { return _UOM_CODE; }
			set { _UOM_CODE = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX1")]
		public string TRANS_UDFX1
		{
			get { return _TRANS_UDFX1; }
			set { _TRANS_UDFX1 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX2")]
		public string TRANS_UDFX2
		{
			get { return _TRANS_UDFX2; }
			set { _TRANS_UDFX2 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX3")]
		public string TRANS_UDFX3
		{
			get { return _TRANS_UDFX3; }
			set { _TRANS_UDFX3 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX4")]
		public string TRANS_UDFX4
		{
			get { return _TRANS_UDFX4; }
			set { _TRANS_UDFX4 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX5")]
		public string TRANS_UDFX5
		{
			get { return _TRANS_UDFX5; }
			set { _TRANS_UDFX5 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_UDFX6")]
		public string TRANS_UDFX6
		{
			get { return _TRANS_UDFX6; }
			set { _TRANS_UDFX6 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_QTY")]
		public decimal TRANS_QTY
		{
			get { return _TRANS_QTY; }
			set { _TRANS_QTY = value; }
		}

		/// <summary>
		/// A second quantity kept apart from TRANS_QTY; neither setter touches the other.
		/// </summary>
		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_QTY2")]
		public decimal TRANS_QTY2
		{
			get { return _TRANS_QTY2; }
			set { _TRANS_QTY2 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "CCY_CODE")]
		public string CCY_CODE
		{
			get { return _CCY_CODE; }
			set { _CCY_CODE = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "XCHG_RATE")]
		public decimal XCHG_RATE
		{
			get { return _XCHG_RATE; }
			set { _XCHG_RATE = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "UNIT_PRICE")]
		public decimal UNIT_PRICE
		{
			get { return _UNIT_PRICE; }
			set { _UNIT_PRICE = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "REFX_NO")]
		public string REFX_NO
		{
			get { return _REFX_NO; }
			set { _REFX_NO = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "TRANS_RMK")]
		public string TRANS_RMK
		{
			get { return _TRANS_RMK; }
			set { _TRANS_RMK = value; }
		}

		/// <summary>
		/// Mapped as DateTime, unlike REC_DT and TRANS_PO_DT, which map as text.
		/// </summary>
		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZADD_DATE")]
		public DateTime ZADD_DATE
		{
			get { return _ZADD_DATE; }
			set { _ZADD_DATE = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZADD_USER")]
		public string ZADD_USER
		{
			get { return _ZADD_USER; }
			set { _ZADD_USER = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZCHG_DATE")]
		public DateTime ZCHG_DATE
		{
			get { return _ZCHG_DATE; }
			set { _ZCHG_DATE = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZCHG_USER")]
		public string ZCHG_USER
		{
			get { return _ZCHG_USER; }
			set { _ZCHG_USER = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZSECURITY_CODE1")]
		public string ZSECURITY_CODE1
		{
			get { return _ZSECURITY_CODE1; }
			set { _ZSECURITY_CODE1 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZSECURITY_CODE2")]
		public string ZSECURITY_CODE2
		{
			get { return _ZSECURITY_CODE2; }
			set { _ZSECURITY_CODE2 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZSECURITY_CODE3")]
		public string ZSECURITY_CODE3
		{
			get { return _ZSECURITY_CODE3; }
			set { _ZSECURITY_CODE3 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZSECURITY_CODE4")]
		public string ZSECURITY_CODE4
		{
			get { return _ZSECURITY_CODE4; }
			set { _ZSECURITY_CODE4 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZSECURITY_CODE5")]
		public string ZSECURITY_CODE5
		{
			get { return _ZSECURITY_CODE5; }
			set { _ZSECURITY_CODE5 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZSECURITY_CODE6")]
		public string ZSECURITY_CODE6
		{
			get { return _ZSECURITY_CODE6; }
			set { _ZSECURITY_CODE6 = value; }
		}

		[AttributeMapping(TableName = "GRNDTLM", ColumnName = "ZSECURITY_RIGHT")]
		public int ZSECURITY_RIGHT
		{
			get { return _ZSECURITY_RIGHT; }
			set { _ZSECURITY_RIGHT = value; }
		}
	}
}
