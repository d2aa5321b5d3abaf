// Replacement for the outside ORM Dot.StreamObject (not to be had): the members the
// program calls, doing their work on PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using Npgsql;
using Dot.StreamObject.Synchronization;

namespace Dot.StreamObject
{
	/// <summary>Maps a property to a table column; PrimaryKey marks the key columns.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		private string _TableName = "";
		private string _ColumnName = "";
		private string _Name = "";
		private bool _PrimaryKey = false;

		public string TableName
		{
			get { return _TableName; }
			set { _TableName = value; }
		}

		public string ColumnName
		{
			get { return _ColumnName; }
			set { _ColumnName = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public bool PrimaryKey
		{
			get { return _PrimaryKey; }
			set { _PrimaryKey = value; }
		}

		/// <summary>A column name, plain or TABLE.COLUMN, as a quoted SQL identifier.</summary>
		public static string Quote(string objName)
		{
			string[] arrayPart = objName.Trim().ToLowerInvariant().Split('.');
			for (int I = 0; I < arrayPart.Length; I++)
			{
				arrayPart[I] = "\"" + arrayPart[I].Replace("\"", "\"\"") + "\"";
			}
			return string.Join(".", arrayPart);
		}
	}

	public class EntityObject
	{
		private bool _Verified = false;

		/// <summary>True when the entity came from the database.</summary>
		public bool Verified
		{
			get { return _Verified; }
			set { _Verified = value; }
		}

		internal List<KeyValuePair<PropertyInfo, AttributeMapping>> Mappings()
		{
			return Mappings(GetType());
		}

		internal static List<KeyValuePair<PropertyInfo, AttributeMapping>> Mappings(Type objType)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> objList = new List<KeyValuePair<PropertyInfo, AttributeMapping>>();
			foreach (PropertyInfo objProperty in objType.GetProperties())
			{
				AttributeMapping objMapping = (AttributeMapping)Attribute.GetCustomAttribute(objProperty, typeof(AttributeMapping));
				if (objMapping != null)
				{
					objList.Add(new KeyValuePair<PropertyInfo, AttributeMapping>(objProperty, objMapping));
				}
			}
			return objList;
		}
	}

	/// <summary>A connection to the database named in the connection strings.</summary>
	public class StreamContext
	{
		private string _ConnectionString;
		private bool _Writeable = false;
		private NpgsqlConnection _Connection;
		private NpgsqlTransaction _Transaction;

		public StreamContext(string dbName)
		{
			ConnectionStringSettings objSettings = ConfigurationManager.ConnectionStrings[dbName];
			if (objSettings == null)
			{
				throw new ConfigurationErrorsException("No connection string named '" + dbName + "'");
			}
			_ConnectionString = objSettings.ConnectionString;
		}

		/// <summary>True: the work runs in one transaction on one connection until Commit, RollBack or Close.</summary>
		public bool Writeable
		{
			get { return _Writeable; }
			set { _Writeable = value; }
		}

		public void Commit()
		{
			if (_Transaction != null)
			{
				_Transaction.Commit();
				_Transaction = null;
			}
		}

		public void RollBack()
		{
			if (_Transaction != null)
			{
				_Transaction.Rollback();
				_Transaction = null;
			}
		}

		/// <summary>Commits what is pending, unless rolled back, and closes the connection.</summary>
		public void Close()
		{
			try
			{
				Commit();
			}
			finally
			{
				if (_Connection != null)
				{
					_Connection.Close();
					_Connection = null;
				}
			}
		}

		internal T Execute<T>(string objSql, List<object> objValues, Func<NpgsqlCommand, T> objWork)
		{
			NpgsqlConnection objConnection = _Connection;
			if (objConnection == null)
			{
				objConnection = new NpgsqlConnection(_ConnectionString);
				objConnection.Open();
				if (_Writeable)
				{
					_Connection = objConnection;
				}
			}
			try
			{
				if (_Writeable && _Transaction == null)
				{
					_Transaction = objConnection.BeginTransaction();
				}
				using (NpgsqlCommand objCommand = new NpgsqlCommand(objSql, objConnection, _Transaction))
				{
					for (int I = 0; objValues != null && I < objValues.Count; I++)
					{
						objCommand.Parameters.AddWithValue("p" + I, objValues[I] ?? DBNull.Value);
					}
					return objWork(objCommand);
				}
			}
			finally
			{
				if (!_Writeable)
				{
					objConnection.Close();
				}
			}
		}

		private static string TableOf(Type objType)
		{
			foreach (KeyValuePair<PropertyInfo, AttributeMapping> objPair in EntityObject.Mappings(objType))
			{
				return objPair.Value.TableName;
			}
			throw new InvalidOperationException(objType.Name + " has no mapped table");
		}

		private static List<KeyValuePair<PropertyInfo, AttributeMapping>> Columns(Type objType)
		{
			string objTable = TableOf(objType);
			return EntityObject.Mappings(objType).FindAll(x => x.Value.TableName == objTable);
		}

		private List<EntityObject> Select(Type objType, string objWhere, List<object> objValues, string objOrder, int objTop)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> objColumns = Columns(objType);
			List<string> objNames = objColumns.ConvertAll(x => AttributeMapping.Quote(x.Value.ColumnName));
			string objSql = "SELECT " + string.Join(", ", objNames) + " FROM " + AttributeMapping.Quote(TableOf(objType));
			if (objWhere != "") objSql += " WHERE " + objWhere;
			if (objOrder != "") objSql += " ORDER BY " + objOrder;
			if (objTop > 0) objSql += " LIMIT " + objTop;
			return Execute(objSql, objValues, objCommand =>
			{
				List<EntityObject> objList = new List<EntityObject>();
				using (NpgsqlDataReader objReader = objCommand.ExecuteReader())
				{
					while (objReader.Read())
					{
						EntityObject objEntity = (EntityObject)Activator.CreateInstance(objType);
						for (int I = 0; I < objColumns.Count; I++)
						{
							if (!objReader.IsDBNull(I))
							{
								PropertyInfo objProperty = objColumns[I].Key;
								objProperty.SetValue(objEntity, Convert.ChangeType(objReader.GetValue(I), objProperty.PropertyType));
							}
						}
						objEntity.Verified = true;
						objList.Add(objEntity);
					}
				}
				return objList;
			});
		}

		public List<EntityObject> RetrieveEntitys(CriteriaRetrieve objCriteria)
		{
			List<object> objValues = new List<object>();
			string objWhere = objCriteria.WhereClause(objValues);
			return Select(objCriteria.EntityType, objWhere, objValues, objCriteria.OrderClause(), objCriteria.Top);
		}

		public List<T> RetrieveEntitys<T>(CriteriaRetrieve objCriteria) where T : EntityObject
		{
			return RetrieveEntitys(objCriteria).ConvertAll(x => (T)x);
		}

		/// <summary>The first entity that meets the criteria, or null.</summary>
		public EntityObject RetrieveEntity(CriteriaRetrieve objCriteria)
		{
			List<EntityObject> objList = RetrieveEntitys(objCriteria);
			return objList.Count > 0 ? objList[0] : null;
		}

		private string KeyClause(EntityObject objEntity, List<object> objValues)
		{
			List<string> objTerms = new List<string>();
			foreach (KeyValuePair<PropertyInfo, AttributeMapping> objPair in Columns(objEntity.GetType()))
			{
				if (objPair.Value.PrimaryKey)
				{
					objValues.Add(objPair.Key.GetValue(objEntity));
					objTerms.Add(AttributeMapping.Quote(objPair.Value.ColumnName) + " = @p" + (objValues.Count - 1));
				}
			}
			return string.Join(" AND ", objTerms);
		}

		/// <summary>Fills the entity from the row with its key; Verified tells whether one was found.</summary>
		public void RetrieveEntity(EntityObject objEntity)
		{
			List<object> objValues = new List<object>();
			List<EntityObject> objList = Select(objEntity.GetType(), KeyClause(objEntity, objValues), objValues, "", 1);
			objEntity.Verified = objList.Count > 0;
			if (objEntity.Verified)
			{
				foreach (KeyValuePair<PropertyInfo, AttributeMapping> objPair in Columns(objEntity.GetType()))
				{
					objPair.Key.SetValue(objEntity, objPair.Key.GetValue(objList[0]));
				}
			}
		}

		private static object Value(PropertyInfo objProperty, EntityObject objEntity)
		{
			object objValue = objProperty.GetValue(objEntity);
			if (objValue is DateTime && (DateTime)objValue == DateTime.MinValue)
			{
				return DBNull.Value;
			}
			return objValue;
		}

		/// <summary>Inserts an entity that is not Verified, else updates its row by key.</summary>
		public void SaveChanges(EntityObject objEntity)
		{
			List<object> objValues = new List<object>();
			List<string> objNames = new List<string>();
			List<string> objParams = new List<string>();
			foreach (KeyValuePair<PropertyInfo, AttributeMapping> objPair in Columns(objEntity.GetType()))
			{
				if (objEntity.Verified && objPair.Value.PrimaryKey) continue;
				objValues.Add(Value(objPair.Key, objEntity));
				objNames.Add(AttributeMapping.Quote(objPair.Value.ColumnName));
				objParams.Add("@p" + (objValues.Count - 1));
			}
			string objTable = AttributeMapping.Quote(TableOf(objEntity.GetType()));
			string objSql;
			if (objEntity.Verified)
			{
				List<string> objSets = new List<string>();
				for (int I = 0; I < objNames.Count; I++) objSets.Add(objNames[I] + " = " + objParams[I]);
				objSql = "UPDATE " + objTable + " SET " + string.Join(", ", objSets) + " WHERE " + KeyClause(objEntity, objValues);
			}
			else
			{
				objSql = "INSERT INTO " + objTable + " (" + string.Join(", ", objNames) + ") VALUES (" + string.Join(", ", objParams) + ")";
			}
			Execute(objSql, objValues, objCommand => objCommand.ExecuteNonQuery());
			objEntity.Verified = true;
		}

		public void DeleteEntity(EntityObject objEntity)
		{
			List<object> objValues = new List<object>();
			string objSql = "DELETE FROM " + AttributeMapping.Quote(TableOf(objEntity.GetType())) + " WHERE " + KeyClause(objEntity, objValues);
			Execute(objSql, objValues, objCommand => objCommand.ExecuteNonQuery());
			objEntity.Verified = false;
		}
	}

	/// <summary>Rows of a SQL statement, read at Open (at most Top when Top is above 0).</summary>
	public class QueryRows
	{
		private StreamContext _Trans;
		private string _CommandText = "";
		private int _Top = 0;
		private List<object[]> _Rows = new List<object[]>();
		private List<string> _Fields = new List<string>();
		private int _Position = 0;

		public QueryRows(StreamContext objTrans)
		{
			_Trans = objTrans;
		}

		public string CommandText
		{
			get { return _CommandText; }
			set { _CommandText = value; }
		}

		public int Top
		{
			get { return _Top; }
			set { _Top = value; }
		}

		/// <summary>The column names of the rows.</summary>
		public List<string> Fields
		{
			get { return _Fields; }
		}

		public void Open()
		{
			_Rows.Clear();
			_Fields.Clear();
			_Position = 0;
			_Trans.Execute(_CommandText, null, objCommand =>
			{
				using (NpgsqlDataReader objReader = objCommand.ExecuteReader())
				{
					for (int I = 0; I < objReader.FieldCount; I++) _Fields.Add(objReader.GetName(I));
					while ((_Top <= 0 || _Rows.Count < _Top) && objReader.Read())
					{
						object[] objRow = new object[objReader.FieldCount];
						objReader.GetValues(objRow);
						for (int I = 0; I < objRow.Length; I++) if (objRow[I] == DBNull.Value) objRow[I] = null;
						_Rows.Add(objRow);
					}
				}
				return 0;
			});
		}

		public bool EOF
		{
			get { return _Position >= _Rows.Count; }
		}

		public object this[int objIndex]
		{
			get { return _Rows[_Position][objIndex]; }
		}

		public void MoveNext()
		{
			_Position++;
		}

		public void Close()
		{
			_Rows.Clear();
			_Position = 0;
		}
	}
}
