/*
 * Holds a PORHDTM row with two string columns, PO_NO as the flagged primary key and VEN_CODE, each
 * defaulting to "" and stored unchanged.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class PORHDTMEntity : EntityObject
	{
		private string _PO_NO = "";
		private string _VEN_CODE = "";

		[AttributeMapping(TableName = "PORHDTM", ColumnName = "PO_NO", PrimaryKey = true)]
		public string PO_NO
		{
			get { return _PO_NO; }
			set { _PO_NO = value; }
		}

		[AttributeMapping(TableName = "PORHDTM", ColumnName = "VEN_CODE")]
		public string VEN_CODE
		{
			get { return _VEN_CODE; }
			set { _VEN_CODE = value; }
		}
	}
}
