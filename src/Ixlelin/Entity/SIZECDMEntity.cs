/*
 * Entity mapping table SIZECDM's primary-key string column SIZE_CODE; the field starts empty, not
 * null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class SIZECDMEntity : EntityObject
	{
		private string _SIZE_CODE = "";

		[AttributeMapping(TableName = "SIZECDM", ColumnName = "SIZE_CODE", PrimaryKey = true)]
		public string SIZE_CODE
		{
			get { return _SIZE_CODE; }
			set { _SIZE_CODE = value; }
		}
	}
}
