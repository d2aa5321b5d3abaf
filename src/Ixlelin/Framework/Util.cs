/*
 * Holds the value helpers the framework passes data through. VContexts is a case-insensitive
 * string dictionary that never returns null: absent or null values read as "", and it parses
 * integers and flags from its text. XConvert turns database values into that text and back with
 * the invariant culture, uses "" and DateTime.MinValue for empty, and its IsTrue decides every
 * yes/no flag. Spliter breaks a "KEY=value" string, optionally Base64-coded piece by piece, into a
 * VContexts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
	public class Util
	{
		public static bool IsNullOrEmpty(string objValue)
		{
			return string.IsNullOrEmpty(objValue);
		}

		/// <summary>0 counts as empty.</summary>
		public static bool IsNullOrEmpty(decimal objValue)
		{
			// Any zero counts as empty, 0.00 included, since decimal equality ignores scale.
			return objValue == 0;
		}
	}

	/// <summary>Values of a row or a request, by case-insensitive name; "" when absent.</summary>
	public class VContexts : Dictionary<string, string>
	{
		/// <summary>
		/// Keys compare ordinally, ignoring case, so "item_no" and "ITEM_NO" are one entry. Field
		/// names in any case therefore match the upper-case names the code asks for.
		/// </summary>
		public VContexts() : base(StringComparer.OrdinalIgnoreCase)
		{
		}

		/// <summary>
		/// The new indexer hides Dictionary's only when the static type is VContexts. Through a
		/// Dictionary&lt;string, string&gt; reference, a missing key still throws.
		/// </summary>
		public new string this[string objKey]
		{
			get { return getValue(objKey); }
			set { base[objKey] = value ?? ""; }
		}

		public string getValue(string objKey)
		{
			string objValue;
			return TryGetValue(objKey, out objValue) && objValue != null ? objValue : "";
		}

		public int getInteger(string objKey)
		{
			int objValue;
			// Invariant integer parse: "12" gives 12, while "12.5", "" or a missing key give 0.
			return int.TryParse(getValue(objKey), NumberStyles.Integer, CultureInfo.InvariantCulture, out objValue) ? objValue : 0;
		}

		public bool getBoolean(string objKey)
		{
			return XConvert.IsTrue(getValue(objKey));
		}

		/// <summary>As "KEY=value&amp;KEY=value", each part URL-escaped; Parse reads it back.</summary>
		public override string ToString()
		{
			List<string> objParts = new List<string>();
			foreach (KeyValuePair<string, string> objPair in this)
			{
				// Key and value are both escaped, so an = or & inside them cannot break the pairs
				// that Parse splits on.
				objParts.Add(Uri.EscapeDataString(objPair.Key) + "=" + Uri.EscapeDataString(objPair.Value ?? ""));
			}
			return string.Join("&", objParts);
		}

		public static VContexts Parse(string objText)
		{
			VContexts objContexts = new VContexts();
			foreach (string objPart in (objText ?? "").Split('&'))
			{
				int objAt = objPart.IndexOf('=');
				// The check objAt > 0 skips pieces with no '=' or with an empty key, so "a=1&b"
				// yields only a. A later duplicate key overwrites the earlier one.
				if (objAt > 0)
				{
					objContexts[Uri.UnescapeDataString(objPart.Substring(0, objAt))] = Uri.UnescapeDataString(objPart.Substring(objAt + 1));
				}
			}
			return objContexts;
		}
	}

	public class XConvert
	{
		private string _ZZLiveBlock = "";
		private StreamContext _Trans;

		public string ZZLiveBlock
		{
			get { return _ZZLiveBlock; }
			set { _ZZLiveBlock = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public static bool IsTrue(string objValue)
		{
			// Trimmed and compared in upper case, so " yes " and "True" count as true, and null,
			// "N" or "2" count as false.
			switch ((objValue ?? "").Trim().ToUpperInvariant())
			{
				case "Y":
				case "YES":
				case "TRUE":
				case "1":
					return true;
				default:
					return false;
			}
		}

		/// <summary>DateTime as yyyy-MM-dd (MinValue as ""), numbers invariant, null as "".</summary>
		public string ToString(object objValue)
		{
			if (objValue == null) return "";
			if (objValue is DateTime)
			{
				DateTime objDate = (DateTime)objValue;
				// MinValue comes back as "", so an unset date round-trips through ToDateTime as
				// MinValue.
				return objDate == DateTime.MinValue ? "" : objDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			}
			return Convert.ToString(objValue, CultureInfo.InvariantCulture);
		}

		public int ToInt(string objValue)
		{
			int objResult;
			// Blank, null or unparsable text gives 0 rather than an exception. " 7 " gives 7.
			return int.TryParse((objValue ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out objResult) ? objResult : 0;
		}

		public decimal ToDecimal(string objValue)
		{
			decimal objResult;
			return decimal.TryParse((objValue ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out objResult) ? objResult : 0;
		}

		public DateTime ToDateTime(string objValue)
		{
			DateTime objResult;
			// Parsed with the invariant culture, so "2024-01-31" reads the same on any server.
			// Text that does not parse gives MinValue.
			return DateTime.TryParse((objValue ?? "").Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out objResult) ? objResult : DateTime.MinValue;
		}

		public string ToDateTimeString(DateTime objValue)
		{
			return objValue == DateTime.MinValue ? "" : objValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>Splits "KEY=value" pieces joined by Separator; DecodeBase64 reads each piece as Base64 first.</summary>
	public class Spliter
	{
		private string _Text;
		/// <summary>
		/// Defaults split "A=1|B=2" into A and B.
		/// </summary>
		private char _Separator = '|';
		private char _Separatorb = '=';
		private bool _DecodeBase64 = false;
		private VContexts _Values = new VContexts();

		public Spliter(string objText)
		{
			_Text = objText ?? "";
		}

		public char Separator
		{
			get { return _Separator; }
			set { _Separator = value; }
		}

		public char Separatorb
		{
			get { return _Separatorb; }
			set { _Separatorb = value; }
		}

		public bool DecodeBase64
		{
			get { return _DecodeBase64; }
			set { _DecodeBase64 = value; }
		}

		public void Split()
		{
			_Values.Clear();
			foreach (string objPiece in _Text.Split(_Separator))
			{
				string objPair = objPiece;
				if (_DecodeBase64)
				{
					try
					{
						// A piece that is not valid Base64 is skipped entirely. Decoded text then
						// goes through the same '=' split as plain text.
						objPair = Encoding.UTF8.GetString(Convert.FromBase64String(objPiece));
					}
					catch (FormatException)
					{
						continue;
					}
				}
				int objAt = objPair.IndexOf(_Separatorb);
				// Pieces with no separator, or with an empty key, are dropped, and a repeated key
				// keeps its last value.
				if (objAt > 0)
				{
					_Values[objPair.Substring(0, objAt)] = objPair.Substring(objAt + 1);
				}
			}
		}

		public string this[string objKey]
		{
			get { return _Values.getValue(objKey); }
		}
	}
}
