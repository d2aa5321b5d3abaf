// Replacement for the outside ORM Dot.StreamObject (not to be had): criteria and
// conditions of a retrieve, turned into a parameterised PostgreSQL WHERE clause.
using System;
using System.Collections.Generic;

namespace Dot.StreamObject.Synchronization
{
	public class CriteriaRetrieve
	{
		private Type _EntityType;
		private int _Top = 0;
		private List<Condition> _Conditions = new List<Condition>();
		private List<string> _Orders = new List<string>();

		public CriteriaRetrieve(Type objEntityType)
		{
			_EntityType = objEntityType;
		}

		public Type EntityType
		{
			get { return _EntityType; }
		}

		/// <summary>Rows read at most; 0 = all.</summary>
		public int Top
		{
			get { return _Top; }
			set { _Top = value; }
		}

		public Condition NewCondition()
		{
			Condition objCondition = new Condition();
			_Conditions.Add(objCondition);
			return objCondition;
		}

		public void OrderBy(string objColumn, bool objAsc)
		{
			_Orders.Add(AttributeMapping.Quote(objColumn) + (objAsc ? " ASC" : " DESC"));
		}

		internal string WhereClause(List<object> objValues)
		{
			List<string> objTerms = new List<string>();
			foreach (Condition objCondition in _Conditions)
			{
				string objTerm = objCondition.Clause(objValues);
				if (objTerm != "") objTerms.Add(objTerm);
			}
			return string.Join(" AND ", objTerms);
		}

		internal string OrderClause()
		{
			return string.Join(", ", _Orders);
		}
	}

	/// <summary>Its own clauses are ANDed; its children are ORed together as one more AND term.</summary>
	public class Condition
	{
		private List<KeyValuePair<string, object>> _Clauses = new List<KeyValuePair<string, object>>();
		private List<Condition> _Children = new List<Condition>();

		public void Equals(string objColumn, object objValue)
		{
			_Clauses.Add(new KeyValuePair<string, object>(AttributeMapping.Quote(objColumn) + " = ", objValue));
		}

		public void GreaterThan(string objColumn, object objValue)
		{
			_Clauses.Add(new KeyValuePair<string, object>(AttributeMapping.Quote(objColumn) + " > ", objValue));
		}

		public void LessThan(string objColumn, object objValue)
		{
			_Clauses.Add(new KeyValuePair<string, object>(AttributeMapping.Quote(objColumn) + " < ", objValue));
		}

		/// <summary>The column contains the text, case-insensitive; an empty column name adds nothing.</summary>
		public void Expression(string objColumn, string objText)
		{
			if (objColumn == null || objColumn.Trim() == "") return;
			string objPattern = "%" + (objText ?? "").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%";
			_Clauses.Add(new KeyValuePair<string, object>("CAST(" + AttributeMapping.Quote(objColumn) + " AS TEXT) ILIKE ", objPattern));
		}

		public Condition NewCondition()
		{
			Condition objCondition = new Condition();
			_Children.Add(objCondition);
			return objCondition;
		}

		internal string Clause(List<object> objValues)
		{
			List<string> objTerms = new List<string>();
			foreach (KeyValuePair<string, object> objClause in _Clauses)
			{
				objValues.Add(objClause.Value);
				objTerms.Add(objClause.Key + "@p" + (objValues.Count - 1));
			}
			List<string> objAlternatives = new List<string>();
			foreach (Condition objChild in _Children)
			{
				string objTerm = objChild.Clause(objValues);
				if (objTerm != "") objAlternatives.Add(objTerm);
			}
			if (objAlternatives.Count > 0) objTerms.Add("(" + string.Join(" OR ", objAlternatives) + ")");
			return objTerms.Count == 0 ? "" : "(" + string.Join(" AND ", objTerms) + ")";
		}
	}
}
