/*
 * Entity mapping table COLORTM's primary-key string column COLOR_CODE; the field starts empty, not
 * null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	public class COLORTMEntity : EntityObject
	{
		private string _COLOR_CODE = "";

		[AttributeMapping(TableName = "COLORTM", ColumnName = "COLOR_CODE", PrimaryKey = true)]
		public string COLOR_CODE
		{
			get { return _COLOR_CODE; }
			set { _COLOR_CODE = value; }
		}
	}
}
