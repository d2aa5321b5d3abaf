/*
 * Holds one row of the GRNHDTM table as seven fields, each behind a property whose
 * AttributeMapping records table GRNHDTM and its column, with REC_NO flagged as the primary key.
 * Values pass through unchanged. Strings default to "" and TRANS_DATE to DateTime.MinValue, so an
 * unfilled instance reads as empty text and the minimum date rather than as nulls.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class GRNHDTMEntity : EntityObject
	{
		private string _REC_NO = "";
		private string _REFX_NO = "";
		private string _TRANS_CODE = "";
		private DateTime _TRANS_DATE = new DateTime();
		private string _VEN_CODE = "";
		private string _WH_CODE = "";
		private string _ODTP_STATUS = "";

		/// <summary>
		/// REC_NO is the key column here, whereas GRNDTLMEntity flags REC_DT.
		/// </summary>
		[AttributeMapping(TableName = "GRNHDTM", ColumnName = "REC_NO", PrimaryKey = true)]
		public string REC_NO
		{
			get { return _REC_NO; }
			set { _REC_NO = value; }
		}

		[AttributeMapping(TableName = "GRNHDTM", ColumnName = "REFX_NO")]
		public string REFX_NO
		{
			get { return _REFX_NO; }
			set { _REFX_NO = value; }
		}

		[AttributeMapping(TableName = "GRNHDTM", ColumnName = "TRANS_CODE")]
		public string TRANS_CODE
		{
			get { return _TRANS_CODE; }
			set { _TRANS_CODE = value; }
		}

		[AttributeMapping(TableName = "GRNHDTM", ColumnName = "TRANS_DATE")]
		public DateTime TRANS_DATE
		{
			get { return _TRANS_DATE; }
			set { _TRANS_DATE = value; }
		}

		[AttributeMapping(TableName = "GRNHDTM", ColumnName = "VEN_CODE")]
		public string VEN_CODE
		{
			get { return _VEN_CODE; }
			set { _VEN_CODE = value; }
		}

		[AttributeMapping(TableName = "GRNHDTM", ColumnName = "WH_CODE")]
		public string WH_CODE
		{
			get { return _WH_CODE; }
			set { _WH_CODE = value; }
		}

		[AttributeMapping(TableName = "GRNHDTM", ColumnName = "ODTP_STATUS")]
		public string ODTP_STATUS
		{
			get { return _ODTP_STATUS; }
			set { _ODTP_STATUS = value; }
		}
	}
}
