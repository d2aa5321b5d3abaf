/*
 * Holds a WHLOCTM row whose two string columns, WH_CODE and LOC_CODE, both carry PrimaryKey =
 * true, so the declared key spans two columns; both default to "".
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class WHLOCTMEntity : EntityObject
	{
		private string _WH_CODE = "";
		private string _LOC_CODE = "";

		[AttributeMapping(TableName = "WHLOCTM", ColumnName = "WH_CODE", PrimaryKey = true)]
		public string WH_CODE
		{
			get { return _WH_CODE; }
			set { _WH_CODE = value; }
		}

		[AttributeMapping(TableName = "WHLOCTM", ColumnName = "LOC_CODE", PrimaryKey = true)]
		public string LOC_CODE
		{
			get { return _LOC_CODE; }
			set { _LOC_CODE = value; }
		}
	}
}
