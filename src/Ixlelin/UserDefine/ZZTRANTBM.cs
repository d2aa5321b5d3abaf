/*
 * Maps one row of the TRANTBM stock-transaction table onto an EntityObject. Each mapped property
 * carries an AttributeMapping naming its TRANTBM column, while Trans, ZZLOGON_ID and ZZLiveBlock
 * carry no mapping and only serve the booking. A caller fills the properties, sets Trans and
 * ZZLOGON_ID, and calls IncreaseTransaction, which stamps ZADD_DATE and ZADD_USER and hands the
 * object to Trans.SaveChanges.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.UserDefine
{
	/// <summary>A stock transaction (TRANTBM): IncreaseTransaction books one row, who and when included.</summary>
	public class ZZTRANTBM : EntityObject
	{
		/// <summary>
		/// The context that IncreaseTransaction saves through. Left null, that call ends in a
		/// NullReferenceException.
		/// </summary>
		private StreamContext _Trans;
		/// <summary>
		/// Copied into ZADD_USER when the row is booked, so it must be set before
		/// IncreaseTransaction.
		/// </summary>
		private string _ZZLOGON_ID = "";
		private string _ZZLiveBlock = "";
		private string _TRANS_CODE = "";
		private string _TRANS_TP_CODE = "";
		/// <summary>
		/// new DateTime() is DateTime.MinValue, which XConvert.ToString writes as "" and ZZDefault
		/// treats as unset.
		/// </summary>
		private DateTime _TRANS_DATE = new DateTime();
		private string _WH_CODE = "";
		private string _BAT_DT = "";
		private string _BAT_NO = "";
		private string _ITEM_NO = "";
		/// <summary>
		/// Amounts start at 0, which ZZDefault.getDefault treats as unset and replaces with a
		/// stored default when asked.
		/// </summary>
		private decimal _TRANS_QTY = 0;
		private decimal _TRANS_QTY2 = 0;
		private string _CCY_CODE = "";
		private decimal _XCHG_RATE = 0;
		private decimal _UNIT_PRICE = 0;
		private string _REFX_NO = "";
		private string _TRANS_UDFX1 = "";
		private string _TRANS_UDFX2 = "";
		private string _TRANS_UDFX3 = "";
		private string _TRANS_UDFX4 = "";
		private string _TRANS_UDFX5 = "";
		private string _TRANS_UDFX6 = "";
		private string _UID_CODE = "";
		/// <summary>
		/// Holds MinValue until IncreaseTransaction stamps the booking time.
		/// </summary>
		private DateTime _ZADD_DATE = new DateTime();
		private string _ZADD_USER = "";

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string ZZLOGON_ID
		{
			get { return _ZZLOGON_ID; }
			set { _ZZLOGON_ID = value; }
		}

		public string ZZLiveBlock
		{
			get { return _ZZLiveBlock; }
			set { _ZZLiveBlock = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_CODE")]
		public string TRANS_CODE
		{
			get { return _TRANS_CODE; }
			set { _TRANS_CODE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_TP_CODE")]
		public string TRANS_TP_CODE
		{
			get { return _TRANS_TP_CODE; }
			set { _TRANS_TP_CODE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_DATE")]
		public DateTime TRANS_DATE
		{
			get { return _TRANS_DATE; }
			set { _TRANS_DATE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "WH_CODE")]
		public string WH_CODE
		{
			get { return _WH_CODE; }
			set { _WH_CODE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "BAT_DT")]
		public string BAT_DT
		{
			get { return _BAT_DT; }
			set { _BAT_DT = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "BAT_NO")]
		public string BAT_NO
		{
			get { return _BAT_NO; }
			set { _BAT_NO = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			get { return _ITEM_NO; }
			set { _ITEM_NO = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_QTY")]
		public decimal TRANS_QTY
		{
			get { return _TRANS_QTY; }
			set { _TRANS_QTY = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_QTY2")]
		public decimal TRANS_QTY2
		{
			get { return _TRANS_QTY2; }
			set { _TRANS_QTY2 = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "CCY_CODE")]
		public string CCY_CODE
		{
			get { return _CCY_CODE; }
			set { _CCY_CODE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "XCHG_RATE")]
		public decimal XCHG_RATE
		{
			get { return _XCHG_RATE; }
			set { _XCHG_RATE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "UNIT_PRICE")]
		public decimal UNIT_PRICE
		{
			get { return _UNIT_PRICE; }
			set { _UNIT_PRICE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "REFX_NO")]
		public string REFX_NO
		{
			get { return _REFX_NO; }
			set { _REFX_NO = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_UDFX1")]
		public string TRANS_UDFX1
		{
			get { return _TRANS_UDFX1; }
			set { _TRANS_UDFX1 = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_UDFX2")]
		public string TRANS_UDFX2
		{
			get { return _TRANS_UDFX2; }
			set { _TRANS_UDFX2 = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_UDFX3")]
		public string TRANS_UDFX3
		{
			get { return _TRANS_UDFX3; }
			set { _TRANS_UDFX3 = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_UDFX4")]
		public string TRANS_UDFX4
		{
			get { return _TRANS_UDFX4; }
			set { _TRANS_UDFX4 = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_UDFX5")]
		public string TRANS_UDFX5
		{
			get { return _TRANS_UDFX5; }
			set { _TRANS_UDFX5 = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "TRANS_UDFX6")]
		public string TRANS_UDFX6
		{
			get { return _TRANS_UDFX6; }
			set { _TRANS_UDFX6 = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "UID_CODE")]
		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "ZADD_DATE")]
		public DateTime ZADD_DATE
		{
			get { return _ZADD_DATE; }
			set { _ZADD_DATE = value; }
		}

		[AttributeMapping(TableName = "TRANTBM", ColumnName = "ZADD_USER")]
		public string ZADD_USER
		{
			get { return _ZADD_USER; }
			set { _ZADD_USER = value; }
		}

		public void IncreaseTransaction()
		{
			// Stamped here, so anything set on ZADD_DATE or ZADD_USER beforehand is overwritten.
			// DateTime.Now is the server's local time, not UTC.
			_ZADD_DATE = DateTime.Now;
			_ZADD_USER = _ZZLOGON_ID;
			// Verified, inherited from EntityObject, is set to false on every booking, even when
			// it was true before.
			Verified = false;
			_Trans.SaveChanges(this);
		}
	}
}
