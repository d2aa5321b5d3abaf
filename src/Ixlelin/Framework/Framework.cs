/*
 * Serves the framework's metadata tables to screens. ZZData.Rows formats a query with each value
 * turned into a quoted SQL literal, reads every row through QueryRows and returns the rows as
 * case-insensitive VContexts. The helper classes get a StreamContext through their Trans property
 * and call Rows with their keys, so Trans must be set before any loading method runs; ZZCaptions
 * and XLiveManagement instead open their own context from DbName. ZZDataPermission, ZZDefault and
 * ZZCOLUMN keep what they read in per-instance caches, so asking again for the same key runs no
 * new query. ZZSQLStatement loads a stored query into a ZZQLite, which collects WHERE terms and
 * builds the final SELECT text in Make.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web;
using Dot.StreamObject;
using Dot.StreamObject.Synchronization;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Carries a name, a reason code and a reference, and joins them as "name: reason (reference)"
	/// for Message. ZZSQLStatement.Process throws it with the query code, "DataNotFd" and "ZZUSQL"
	/// when no stored query matches.
	/// </summary>
	public class LogisticException : Exception
	{
		private string _Name;
		private string _Logistic;
		private string _Refx;

		public LogisticException(string objName, string objLogistic, string objRefx)
			: base(objName + ": " + objLogistic + " (" + objRefx + ")")
		{
			_Name = objName;
			_Logistic = objLogistic;
			_Refx = objRefx;
		}

		public string Name
		{
			get { return _Name; }
		}

		public string Logistic
		{
			get { return _Logistic; }
		}

		public string Refx
		{
			get { return _Refx; }
		}
	}

	/// <summary>Trace lines to standard error; Debug lines only while IXLELIN_DEBUG_LOG.</summary>
	public class ZZTrace
	{
		/// <summary>
		/// Public and static, so one switch covers every caller in the process. False drops Debug
		/// lines, while the Error overloads write whatever its value.
		/// </summary>
		public static bool IXLELIN_DEBUG_LOG = false;

		public static void Debug(string objFile, string objMessage)
		{
			if (IXLELIN_DEBUG_LOG) Console.Error.WriteLine("DEBUG " + objFile + ": " + objMessage);
		}

		/// <summary>
		/// Concatenation uses the exception's ToString, so the line carries the type, message and
		/// stack trace, not just Message.
		/// </summary>
		public static void Error(string objFile, Exception objException)
		{
			Console.Error.WriteLine("ERROR " + objFile + ": " + objException);
		}

		public static void Error(string objFile, string objMessage)
		{
			Console.Error.WriteLine("ERROR " + objFile + ": " + objMessage);
		}
	}

	public class ZZGeneral
	{
		/// <summary>The connection-string name, from appSettings DbName.</summary>
		public static string DbName()
		{
			// A missing DbName key gives "" rather than null, so callers that concatenate or pass
			// the name on never see null.
			return ConfigurationManager.AppSettings["DbName"] ?? "";
		}

		public static string Base64Encoder(string objText)
		{
			// A null text encodes as the empty string. The bytes are UTF-8, so whoever decodes
			// must read them as UTF-8, as Spliter does with DecodeBase64.
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(objText ?? ""));
		}

		/// <summary>The current request's value; "" without one.</summary>
		public static string XRequest(string objName)
		{
			HttpContext objContext = HttpContext.Current;
			// Outside a request there is no HttpContext, and the answer is "". Inside one,
			// Request[name] searches the query string, form, cookies and server variables in turn,
			// and a name found in none of them also gives "".
			return objContext == null ? "" : objContext.Request[objName] ?? "";
		}
	}

	/// <summary>Reads the framework tables: rows as VContexts; {0}, {1}... take the values as quoted SQL literals.</summary>
	public class ZZData
	{
		/// <summary>
		/// Turns any value into an SQL string literal. The value is converted with the invariant
		/// culture so 1.5 stays "1.5", each ' is doubled, and the result is wrapped in quotes:
		/// O'Neil becomes 'O''Neil'. Null converts to "" and gives ''.
		/// </summary>
		public static string Quote(object objValue)
		{
			return "'" + Convert.ToString(objValue, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
		}

		public static List<VContexts> Rows(StreamContext objTrans, string objSql, params object[] objValues)
		{
			// Every value is quoted before formatting, so numbers also arrive as string literals
			// ('5'). A placeholder such as {0} must stand where a whole literal may go, never
			// inside quotes of its own.
			string[] arrayLiteral = Array.ConvertAll(objValues, Quote);
			QueryRows objRows = new QueryRows(objTrans);
			// string.Format runs even with no values, so any literal brace in the SQL text must be
			// doubled or the call throws a FormatException.
			objRows.CommandText = string.Format(objSql, arrayLiteral);
			objRows.Open();
			XConvert objConvert = new XConvert();
			List<VContexts> objList = new List<VContexts>();
			// Each row becomes a VContexts keyed by the names in Fields. XConvert.ToString turns
			// the values to text, with dates as yyyy-MM-dd and null as "".
			while (!objRows.EOF)
			{
				VContexts objRow = new VContexts();
				for (int I = 0; I < objRows.Fields.Count; I++)
				{
					objRow[objRows.Fields[I]] = objConvert.ToString(objRows[I]);
				}
				objList.Add(objRow);
				objRows.MoveNext();
			}
			objRows.Close();
			return objList;
		}
	}

	public class ZZDocsPermission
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

		/// <summary>
		/// True when at least one ZZDOCSPERM row matches screen, user and right exactly. The table
		/// is queried on every call; nothing is cached here.
		/// </summary>
		public bool AccessRight(string objUID_CODE, string objLOGON_ID, string objRIGHT_CODE)
		{
			return ZZData.Rows(_Trans, "SELECT right_code FROM zzdocsperm WHERE uid_code = {0} AND logon_id = {1} AND right_code = {2}",
				objUID_CODE, objLOGON_ID, objRIGHT_CODE).Count > 0;
		}
	}

	public class ZZDataPermission
	{
		private string _ZZLiveBlock = "";
		private StreamContext _Trans;
		private string _TABLE_NAME = "";
		private string _ZZLOGON_ID = "";
		private VContexts _ACCESS_AUTH = new VContexts();
		/// <summary>
		/// Cache of ZZDATAPERM rows keyed by "logon|table". Changing TABLE_NAME or ZZLOGON_ID
		/// between calls reads that pair's rows and keeps the earlier pair's rows alongside.
		/// </summary>
		private Dictionary<string, List<VContexts>> _Rows = new Dictionary<string, List<VContexts>>();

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

		public string TABLE_NAME
		{
			get { return _TABLE_NAME; }
			set { _TABLE_NAME = value; }
		}

		public string ZZLOGON_ID
		{
			get { return _ZZLOGON_ID; }
			set { _ZZLOGON_ID = value; }
		}

		/// <summary>The user's ZZDATAPERM row for TABLE_NAME, as DataAccessRight loaded it; empty when none.</summary>
		public VContexts ACCESS_AUTH
		{
			get { return _ACCESS_AUTH; }
		}

		/// <summary>Read once per user and table: Verify asks for the same rows table after table.</summary>
		private List<VContexts> Rows()
		{
			// For logon U1 and table ORDERS the key is "U1|ORDERS". An empty result is cached too,
			// so a pair without rows is not queried again.
			string objKey = _ZZLOGON_ID + "|" + _TABLE_NAME;
			if (!_Rows.ContainsKey(objKey))
			{
				_Rows[objKey] = ZZData.Rows(_Trans, "SELECT * FROM zzdataperm WHERE logon_id = {0} AND table_name = {1}", _ZZLOGON_ID, _TABLE_NAME);
			}
			return _Rows[objKey];
		}

		public void DataAccessRight()
		{
			List<VContexts> objRows = Rows();
			// Only the first row counts. With none, ACCESS_AUTH is an empty VContexts whose every
			// lookup gives "".
			_ACCESS_AUTH = objRows.Count > 0 ? objRows[0] : new VContexts();
		}

		/// <summary>
		/// Adds to the condition one equality per filled SECURITY_CODE1 to SECURITY_CODE6 of the
		/// user's first row, tested against the record's ZSECURITY_CODE1 to ZSECURITY_CODE6. A
		/// blank code adds no term, and a user without a row adds no terms to the condition.
		/// </summary>
		private void Restrict(Condition objCondition, bool objWithRight)
		{
			List<VContexts> objRows = Rows();
			if (objRows.Count == 0) return;
			for (int I = 1; I <= 6; I++)
			{
				string objCode = objRows[0].getValue("SECURITY_CODE" + I);
				if (objCode != "") objCondition.Equals("ZSECURITY_CODE" + I, objCode);
			}
			// The bound passed is the user's SECURITY_RIGHT plus one: a right of 3 gives 4, and a
			// missing or non-numeric right, read as 0, gives 1.
			if (objWithRight) objCondition.LessThan("ZSECURITY_RIGHT", objRows[0].getInteger("SECURITY_RIGHT") + 1);
		}

		/// <summary>
		/// Reading adds only the security-code terms, while UpdateCondition and DeleteCondition
		/// also add the right bound.
		/// </summary>
		public void AccessCondition(Condition objCondition)
		{
			Restrict(objCondition, false);
		}

		public void UpdateCondition(Condition objCondition)
		{
			Restrict(objCondition, true);
		}

		public void DeleteCondition(Condition objCondition)
		{
			Restrict(objCondition, true);
		}
	}

	/// <summary>A value left empty takes the ZZDEFAULT value of (UID_CODE, column).</summary>
	public class ZZDefault
	{
		private string _UID_CODE = "";
		private string _ZZLiveBlock = "";
		private StreamContext _Trans;
		private string _ZZLOGON_ID = "";
		/// <summary>
		/// Null until the first lookup, then every ZZDEFAULT column value of UID_CODE. Setting
		/// UID_CODE afterwards keeps the first screen's defaults.
		/// </summary>
		private VContexts _Defaults;
		private XConvert _Convert = new XConvert();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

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

		public string ZZLOGON_ID
		{
			get { return _ZZLOGON_ID; }
			set { _ZZLOGON_ID = value; }
		}

		private string Value(string objColumn)
		{
			if (_Defaults == null)
			{
				_Defaults = new VContexts();
				foreach (VContexts objRow in ZZData.Rows(_Trans, "SELECT column_name, default_value FROM zzdefault WHERE uid_code = {0}", _UID_CODE))
				{
					_Defaults[objRow.getValue("COLUMN_NAME")] = objRow.getValue("DEFAULT_VALUE");
				}
			}
			// Null, not "", marks a column without a default, so the overloads below can tell "no
			// default" from a stored empty default.
			return _Defaults.ContainsKey(objColumn) ? _Defaults[objColumn] : null;
		}

		public string getDefault(string objColumn, string objCurrent)
		{
			// A filled value is kept. Otherwise the default is used, and with no default the value
			// comes back as it was, so null stays null and "" stays "".
			if (!string.IsNullOrEmpty(objCurrent)) return objCurrent;
			return Value(objColumn) ?? objCurrent;
		}

		public int getDefault(string objColumn, int objCurrent)
		{
			// Zero counts as unset, so an explicit 0 is also replaced by the default. Default text
			// that does not parse gives 0 through ToInt.
			if (objCurrent != 0 || Value(objColumn) == null) return objCurrent;
			return _Convert.ToInt(Value(objColumn));
		}

		public decimal getDefault(string objColumn, decimal objCurrent)
		{
			if (objCurrent != 0 || Value(objColumn) == null) return objCurrent;
			return _Convert.ToDecimal(Value(objColumn));
		}

		public DateTime getDefault(string objColumn, DateTime objCurrent)
		{
			// DateTime.MinValue, which new DateTime() holds, counts as unset. An unparsable
			// default comes back as MinValue.
			if (objCurrent != DateTime.MinValue || Value(objColumn) == null) return objCurrent;
			return _Convert.ToDateTime(Value(objColumn));
		}
	}

	public class ZZSetting
	{
		private string _ZZLOGON_ID = "";
		private StreamContext _Trans;

		public string ZZLOGON_ID
		{
			get { return _ZZLOGON_ID; }
			set { _ZZLOGON_ID = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		/// <summary>The ZZSETTING value of the code, else the default, read as Y, YES, TRUE or 1.</summary>
		public bool getBoolean(string objSETTING_CODE, string objDefault)
		{
			// The query uses only the setting code, not ZZLOGON_ID, and reads only the first row;
			// each call queries anew. A stored "yes" gives true, while "N" or "2" gives false.
			List<VContexts> objRows = ZZData.Rows(_Trans, "SELECT setting_value FROM zzsetting WHERE setting_code = {0}", objSETTING_CODE);
			return XConvert.IsTrue(objRows.Count > 0 ? objRows[0].getValue("SETTING_VALUE") : objDefault);
		}
	}

	/// <summary>Numbers the detail rows of a header: LAST_NO follows the highest SERIAL_NO of the link value.</summary>
	public class ZZHDKeyLib
	{
		private StreamContext _Trans;
		private string _LNK_COLUMN = "";
		private string _LNK_COLUMN_VALUE = "";
		private string _PREFIX_CODE = "";
		private int _LAST_NO = 0;
		private string _DT_NO = "";

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public void LNK_COLUMN(string objColumn, string objValue)
		{
			_LNK_COLUMN = objColumn;
			_LNK_COLUMN_VALUE = objValue;
		}

		public string LNK_COLUMN_VALUE
		{
			get { return _LNK_COLUMN_VALUE; }
			set { _LNK_COLUMN_VALUE = value; }
		}

		public string PREFIX_CODE
		{
			get { return _PREFIX_CODE; }
			set { _PREFIX_CODE = value; }
		}

		public int LAST_NO
		{
			get { return _LAST_NO; }
		}

		public string DT_NO
		{
			get { return _DT_NO; }
		}

		/// <summary>
		/// Finds the highest SERIAL_NO among rows whose link column holds the link value, with
		/// COALESCE making an empty set 0, and steps one past it. LNK_COLUMN must be called first.
		/// Link PO1 with serials 1 and 2 gives LAST_NO 3 and DT_NO "PO1-003"; no rows give 1 and
		/// "PO1-001". From 1000 on, the number has four digits.
		/// </summary>
		public void getSerial(string objTable)
		{
			// Table and column names cannot be SQL string literals, so they go through
			// AttributeMapping.Quote and are joined into the text. Only the link value uses the
			// {0} slot.
			List<VContexts> objRows = ZZData.Rows(_Trans, "SELECT COALESCE(MAX(serial_no), 0) AS last_no FROM " + AttributeMapping.Quote(objTable)
				+ " WHERE " + AttributeMapping.Quote(_LNK_COLUMN) + " = {0}", _LNK_COLUMN_VALUE);
			_LAST_NO = objRows[0].getInteger("LAST_NO") + 1;
			_DT_NO = _LNK_COLUMN_VALUE + "-" + _LAST_NO.ToString("000");
		}
	}

	/// <summary>A stored query (ZZUSQL, ZZUSQLCOL) made ready as a ZZQLite.</summary>
	public class ZZSQLStatement
	{
		private StreamContext _Trans;
		private string _UID_CODE = "";
		private string _ZZLiveBlock = "";
		private int _Restrict = 0;
		private ZZQLite _ZZQLite;

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public string ZZLiveBlock
		{
			get { return _ZZLiveBlock; }
			set { _ZZLiveBlock = value; }
		}

		public int Restrict
		{
			get { return _Restrict; }
			set { _Restrict = value; }
		}

		public ZZQLite oZZQLite
		{
			get { return _ZZQLite; }
		}

		/// <summary>
		/// Loads the FROM and ORDER BY text of the stored query, copies Restrict into a new
		/// ZZQLite, then adds one column mapping per ZZUSQLCOL row in ordinal order. Each call
		/// replaces any earlier ZZQLite. Process does not call Make, so SQLStatement stays empty
		/// until Make runs.
		/// </summary>
		public void Process(string objUSQL_CODE)
		{
			List<VContexts> objRows = ZZData.Rows(_Trans, "SELECT from_clause, order_clause FROM zzusql WHERE usql_code = {0}", objUSQL_CODE);
			if (objRows.Count == 0)
			{
				throw new LogisticException(objUSQL_CODE, "DataNotFd", "ZZUSQL");
			}
			_ZZQLite = new ZZQLite();
			_ZZQLite.FROM_CLAUSE = objRows[0].getValue("FROM_CLAUSE");
			_ZZQLite.ORDER_CLAUSE = objRows[0].getValue("ORDER_CLAUSE");
			_ZZQLite.Restrict = _Restrict;
			foreach (VContexts objRow in ZZData.Rows(_Trans, "SELECT table_name, column_name FROM zzusqlcol WHERE usql_code = {0} ORDER BY ordinal", objUSQL_CODE))
			{
				AttributeMapping objMapping = new AttributeMapping();
				objMapping.TableName = objRow.getValue("TABLE_NAME");
				objMapping.ColumnName = objRow.getValue("COLUMN_NAME");
				// The column name also serves as the mapping name, so same-named columns from two
				// tables get equal names.
				objMapping.Name = objMapping.ColumnName;
				_ZZQLite.AttributeMappings.Add(objMapping);
			}
		}
	}

	public class ZZQLite
	{
		private string _FROM_CLAUSE = "";
		private string _ORDER_CLAUSE = "";
		private int _Restrict = 0;
		private int _Offset = 0;
		/// <summary>
		/// Empty until Make. Later changes to clauses or terms show only after Make runs again.
		/// </summary>
		private string _SQLStatement = "";
		private List<string> _Where = new List<string>();
		private List<AttributeMapping> _AttributeMappings = new List<AttributeMapping>();

		public string FROM_CLAUSE
		{
			get { return _FROM_CLAUSE; }
			set { _FROM_CLAUSE = value; }
		}

		public string ORDER_CLAUSE
		{
			get { return _ORDER_CLAUSE; }
			set { _ORDER_CLAUSE = value; }
		}

		/// <summary>LIMIT; 0 = all.</summary>
		public int Restrict
		{
			get { return _Restrict; }
			set { _Restrict = value; }
		}

		public int Offset
		{
			get { return _Offset; }
			set { _Offset = value; }
		}

		public string SQLStatement
		{
			get { return _SQLStatement; }
		}

		public List<AttributeMapping> AttributeMappings
		{
			get { return _AttributeMappings; }
		}

		/// <summary>Kind ZZLOOKUP_ANY_COLUMN: any of the ;-separated columns contains the value; kind "": the one column does.</summary>
		public void AddXWhereClause(string objKind, string objColumns, string objValue)
		{
			if (string.IsNullOrEmpty(objValue) || string.IsNullOrEmpty(objColumns)) return;
			// Only the kind ZZLOOKUP_ANY_COLUMN splits on ';'. Any other kind treats the whole
			// text as a single column.
			string[] arrayColumn = objKind == "ZZLOOKUP_ANY_COLUMN" ? objColumns.Split(';') : new string[] { objColumns };
			// The backslash is escaped first, then % and _, so the typed text matches literally
			// inside the %…% pattern: 50% becomes '%50\%%'. ILIKE, with backslash as its default
			// escape, is PostgreSQL's case-insensitive LIKE.
			string objPattern = ZZData.Quote("%" + objValue.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%");
			List<string> objTerms = new List<string>();
			foreach (string objColumn in arrayColumn)
			{
				// Casting to TEXT lets numeric and date columns be searched as well. Blank names
				// between semicolons are skipped.
				if (objColumn.Trim() != "") objTerms.Add("CAST(" + AttributeMapping.Quote(objColumn) + " AS TEXT) ILIKE " + objPattern);
			}
			// The OR terms are bracketed so that Make's AND joining keeps them together, as in (a
			// ILIKE p OR b ILIKE p) AND other.
			if (objTerms.Count > 0) _Where.Add("(" + string.Join(" OR ", objTerms) + ")");
		}

		public void AddWhereClause(string objTerm)
		{
			// The term goes in exactly as given, with no quoting, and Make ANDs it with the
			// others.
			_Where.Add(objTerm);
		}

		public void Make()
		{
			// Each column is written as table.column through AttributeMapping.Quote, in the order
			// of AttributeMappings.
			List<string> objColumns = _AttributeMappings.ConvertAll(x => AttributeMapping.Quote(x.TableName + "." + x.ColumnName));
			_SQLStatement = "SELECT " + string.Join(", ", objColumns) + " FROM " + _FROM_CLAUSE;
			if (_Where.Count > 0) _SQLStatement += " WHERE " + string.Join(" AND ", _Where);
			if (_ORDER_CLAUSE != "") _SQLStatement += " ORDER BY " + _ORDER_CLAUSE;
			// LIMIT comes before OFFSET, and either is left out while its value is 0 or less.
			// Restrict 20 with Offset 40 ends the text with LIMIT 20 OFFSET 40.
			if (_Restrict > 0) _SQLStatement += " LIMIT " + _Restrict;
			if (_Offset > 0) _SQLStatement += " OFFSET " + _Offset;
		}
	}

	public class ZZCOLUMN
	{
		private StreamContext _Trans;
		private bool _PK_COLUMN_BIT = false;
		/// <summary>
		/// Keys are "table.column" compared ignoring case, so ORDERS.id and orders.ID share one
		/// entry and one query.
		/// </summary>
		private Dictionary<string, bool> _Known = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public bool PK_COLUMN_BIT
		{
			get { return _PK_COLUMN_BIT; }
		}

		public void getDefault(string objTable, string objColumn)
		{
			string objKey = objTable + "." + objColumn;
			if (!_Known.ContainsKey(objKey))
			{
				List<VContexts> objRows = ZZData.Rows(_Trans, "SELECT pk_column_bit FROM zzcolumn WHERE table_name = {0} AND column_name = {1}", objTable, objColumn);
				// A column missing from ZZCOLUMN is cached as false, the same as a non-key column.
				_Known[objKey] = objRows.Count > 0 && objRows[0].getBoolean("PK_COLUMN_BIT");
			}
			// The answer comes back only through PK_COLUMN_BIT, so read it right after this call,
			// before asking about another column.
			_PK_COLUMN_BIT = _Known[objKey];
		}
	}

	/// <summary>Captions by (UID_CODE, LABEL_ID), then the global ones (UID_CODE ''); a missing caption shows the label id.</summary>
	public class ZZCaptions
	{
		private string _DbName = "";
		private VContexts _Captions = new VContexts();

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		/// <summary>
		/// Reads every caption through a StreamContext made from DbName, so DbName must be set
		/// first. Clearing the map first lets a reload drop captions that were removed from the
		/// table.
		/// </summary>
		public void LoadCaption()
		{
			_Captions.Clear();
			foreach (VContexts objRow in ZZData.Rows(new StreamContext(_DbName), "SELECT uid_code, label_id, caption FROM zzcaption"))
			{
				// The key is "UID|LABEL". A global caption, stored with UID_CODE '', gets the key
				// "|LABEL".
				_Captions[objRow.getValue("UID_CODE") + "|" + objRow.getValue("LABEL_ID")] = objRow.getValue("CAPTION");
			}
		}

		public string Caption(string objUID_CODE, string objLABEL_ID)
		{
			if (_Captions.ContainsKey(objUID_CODE + "|" + objLABEL_ID)) return _Captions[objUID_CODE + "|" + objLABEL_ID];
			// For screen S1 and label SAVE, the lookup tries "S1|SAVE", then "|SAVE", and finally
			// returns "SAVE" itself.
			return Caption(objLABEL_ID);
		}

		public string Caption(string objLABEL_ID)
		{
			return _Captions.ContainsKey("|" + objLABEL_ID) ? _Captions["|" + objLABEL_ID] : objLABEL_ID;
		}
	}

	/// <summary>The live blocks (ZZLIVEBLOCK) that sign-in leaves: who uses the page, in which language.</summary>
	public class XLiveManagement
	{
		/// <summary>
		/// One shared instance for the whole process, so a DbName set on it holds for every caller.
		/// </summary>
		private static XLiveManagement _Instance = new XLiveManagement();
		private string _DbName = "";

		public static XLiveManagement getInstance()
		{
			return _Instance;
		}

		public string DbName
		{
			get { return _DbName; }
			set { _DbName = value; }
		}

		public VContexts this[string objLiveBlock]
		{
			get
			{
				// Each lookup runs a new query with nothing cached, so a block changed in the
				// table shows at once. A null block is looked up as "", and a block that is not
				// found gives an empty VContexts.
				List<VContexts> objRows = ZZData.Rows(new StreamContext(_DbName), "SELECT * FROM zzliveblock WHERE live_block = {0}", objLiveBlock ?? "");
				return objRows.Count > 0 ? objRows[0] : new VContexts();
			}
		}
	}

	public class XDepend
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private List<VContexts> _Depends = new List<VContexts>();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public List<VContexts> Depends
		{
			get { return _Depends; }
		}

		public void Process()
		{
			// Replaces the list on each call. Before Process runs, Depends is an empty list.
			_Depends = ZZData.Rows(_Trans, "SELECT column_name, depend_column FROM zzdepend WHERE uid_code = {0}", _UID_CODE);
		}
	}

	/// <summary>The custom fields (ZZCDF) of a screen.</summary>
	public class ZZCDF
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private List<VContexts> _ZZCDFS = new List<VContexts>();

		public string UID_CODE
		{
			get { return _UID_CODE; }
			set { _UID_CODE = value; }
		}

		public StreamContext Trans
		{
			get { return _Trans; }
			set { _Trans = value; }
		}

		public List<VContexts> ZZCDFS
		{
			get { return _ZZCDFS; }
		}

		public void Process()
		{
			// Replaces the list on each call with the screen's rows in ordinal order.
			_ZZCDFS = ZZData.Rows(_Trans, "SELECT * FROM zzcdf WHERE uid_code = {0} ORDER BY ordinal", _UID_CODE);
		}
	}
}
