/*
 * Holds a TRANCDM row with one string column, TRANS_CODE, which is flagged as the primary key and
 * defaults to "".
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class TRANCDMEntity : EntityObject
	{
		private string _TRANS_CODE = "";

		[AttributeMapping(TableName = "TRANCDM", ColumnName = "TRANS_CODE", PrimaryKey = true)]
		public string TRANS_CODE
		{
			get { return _TRANS_CODE; }
			set { _TRANS_CODE = value; }
		}
	}
}
