// Stand-in for DotNet.Business.SQLBuilder, written from this code's calls: builds one INSERT, UPDATE or DELETE from
// SetValue (a parameter), SetFormula (SQL text), SetDBNow (the database clock) and SetWhere (parameters), and runs it
// on the given helper.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotNet.Utilities;

namespace DotNet.Business
{
    public class SQLBuilder
    {
        private enum Kind { None, Insert, Update, Delete }

        private readonly List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
        private readonly List<IDbDataParameter> parameters = new List<IDbDataParameter>();
        private readonly System.Text.StringBuilder where = new System.Text.StringBuilder();
        private Kind kind;
        private string tableName;
        private int parameterIndex;

        public IDbHelper DbHelper { get; set; }
        public bool Identity { get; set; }
        public bool ReturnId { get; set; }
        public string PrimaryKey { get; set; }
        public string CommandText { get; private set; }

        public SQLBuilder() : this(DbHelperFactory.GetHelper(), false, false) { }

        public SQLBuilder(IDbHelper dbHelper) : this(dbHelper, false, false) { }

        public SQLBuilder(IDbHelper dbHelper, bool identity) : this(dbHelper, identity, false) { }

        public SQLBuilder(IDbHelper dbHelper, bool identity, bool returnId)
        {
            this.DbHelper = dbHelper;
            this.Identity = identity;
            this.ReturnId = returnId;
        }

        private void Begin(Kind kind, string tableName)
        {
            this.kind = kind;
            this.tableName = tableName;
            columns.Clear();
            parameters.Clear();
            where.Length = 0;
            parameterIndex = 0;
        }

        public void BeginInsert(string tableName)
        {
            Begin(Kind.Insert, tableName);
        }

        public void BeginInsert(string tableName, string primaryKey)
        {
            Begin(Kind.Insert, tableName);
            this.PrimaryKey = primaryKey;
        }

        public void BeginUpdate(string tableName)
        {
            Begin(Kind.Update, tableName);
        }

        public void BeginDelete(string tableName)
        {
            Begin(Kind.Delete, tableName);
        }

        private string NewParameter(string field, object value)
        {
            string name = "P" + (parameterIndex++) + "_" + new string((field ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
            parameters.Add(DbHelper.MakeParameter(name, value));
            return DbHelper.GetParameter(name);
        }

        private void SetColumn(string field, string sql)
        {
            columns.RemoveAll(c => string.Equals(c.Key, field, StringComparison.OrdinalIgnoreCase));
            columns.Add(new KeyValuePair<string, string>(field, sql));
        }

        public void SetValue(string field, object value)
        {
            SetColumn(field, NewParameter(field, value ?? DBNull.Value));
        }

        public void SetValue(string field, object value, string targetField)
        {
            SetValue(field, value);
        }

        public void SetFormula(string field, string formula)
        {
            SetColumn(field, formula);
        }

        public void SetDBNow(string field)
        {
            SetColumn(field, DbHelper.GetDBNow());
        }

        public void SetNull(string field)
        {
            SetColumn(field, "NULL");
        }

        public void SetWhere(string field, object value)
        {
            SetWhere(field, value, null, " AND ");
        }

        public void SetWhere(string field, object value, string parameterName)
        {
            SetWhere(field, value, parameterName, " AND ");
        }

        /// <summary>Adds "field = @p" (or "field IS NULL") joined by the relation (AND/OR).</summary>
        public void SetWhere(string field, object value, string parameterName, string relation)
        {
            if (where.Length > 0) where.Append(string.IsNullOrEmpty(relation) ? " AND " : relation);
            if (value == null || value == DBNull.Value)
            {
                where.Append(field + " IS NULL");
            }
            else if (value is Array values && !(value is byte[]))
            {
                // a list of values: the row matches any of them
                var names = new List<string>();
                foreach (object one in values) names.Add(NewParameter(string.IsNullOrEmpty(parameterName) ? field : parameterName, one));
                where.Append(names.Count == 0 ? "1 = 0" : field + " IN (" + string.Join(", ", names) + ")");
            }
            else
            {
                where.Append(field + " = " + NewParameter(string.IsNullOrEmpty(parameterName) ? field : parameterName, value));
            }
        }

        public void SetWhere(string condition)
        {
            if (string.IsNullOrEmpty(condition)) return;
            if (where.Length > 0) where.Append(" AND ");
            where.Append(condition);
        }

        private string BuildCommand()
        {
            switch (kind)
            {
                case Kind.Insert:
                    return "INSERT INTO " + tableName + " (" + string.Join(", ", columns.Select(c => c.Key)) + ") VALUES (" + string.Join(", ", columns.Select(c => c.Value)) + ")";
                case Kind.Update:
                    return "UPDATE " + tableName + " SET " + string.Join(", ", columns.Select(c => c.Key + " = " + c.Value)) + (where.Length > 0 ? " WHERE " + where : string.Empty);
                case Kind.Delete:
                    return "DELETE FROM " + tableName + (where.Length > 0 ? " WHERE " + where : string.Empty);
            }
            throw new InvalidOperationException("SQLBuilder: no Begin call");
        }

        private int Execute()
        {
            CommandText = BuildCommand();
            return DbHelper.ExecuteNonQuery(CommandText, parameters.ToArray());
        }

        /// <summary>Runs the insert; with Identity and ReturnId it returns the new row id, else the rows inserted.</summary>
        public int EndInsert()
        {
            int rows = Execute();
            if (Identity && ReturnId)
            {
                if (DbHelper.InTransaction)
                {
                    return Convert.ToInt32(DbHelper.ExecuteScalar("SELECT last_insert_rowid()"));
                }
                // The insert ran on its own connection: the newest row id of the table is the one just made.
                object id = DbHelper.ExecuteScalar("SELECT MAX(ROWID) FROM " + tableName);
                return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
            }
            return rows;
        }

        public int EndUpdate()
        {
            return Execute();
        }

        public int EndDelete()
        {
            return Execute();
        }

        public override string ToString()
        {
            return kind == Kind.None ? string.Empty : BuildCommand();
        }
    }
}
