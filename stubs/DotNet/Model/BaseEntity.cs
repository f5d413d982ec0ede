// Stand-in for DotNet.Model.BaseEntity / IDataRow, written from this code's calls: the base of the generated entities.
// An entity fills itself from a row in its override of GetFrom(IDataRow); IDataRow gives one shape to DataRow and
// IDataReader rows (a missing column reads as null).
using System;
using System.Collections.Generic;
using System.Data;

namespace DotNet.Model
{
    public interface IDataRow
    {
        object this[string name] { get; }
        bool ContainsColumn(string name);
    }

    /// <summary>IDataRow over a DataRow.</summary>
    public class DataRowAdapter : IDataRow
    {
        private readonly DataRow row;

        public DataRowAdapter(DataRow row)
        {
            this.row = row;
        }

        public object this[string name]
        {
            get { return row.Table.Columns.Contains(name) ? row[name] : null; }
        }

        public bool ContainsColumn(string name)
        {
            return row.Table.Columns.Contains(name);
        }
    }

    /// <summary>IDataRow over the current row of an IDataReader.</summary>
    public class DataReaderAdapter : IDataRow
    {
        private readonly IDataRecord record;
        private readonly Dictionary<string, int> ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public DataReaderAdapter(IDataRecord record)
        {
            this.record = record;
            for (int i = 0; i < record.FieldCount; i++)
            {
                string name = record.GetName(i);
                if (!ordinals.ContainsKey(name)) ordinals[name] = i;
            }
        }

        public object this[string name]
        {
            get
            {
                int ordinal;
                return ordinals.TryGetValue(name, out ordinal) ? record.GetValue(ordinal) : null;
            }
        }

        public bool ContainsColumn(string name)
        {
            return ordinals.ContainsKey(name);
        }
    }

    [Serializable]
    public abstract class BaseEntity
    {
        /// <summary>Reads this entity's columns from the row; the generated entities override it.</summary>
        protected virtual BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            return this;
        }

        /// <summary>Sets the entity's starting values; the entities that have some override it.</summary>
        protected virtual void Init()
        {
        }

        /// <summary>Sets the starting values of the columns every entity shares; entities call it from their constructor.</summary>
        protected virtual void InitBase()
        {
        }

        /// <summary>Sets the starting values of an entity's extended columns; entities call it from their constructor.</summary>
        protected virtual void InitExpand()
        {
        }

        /// <summary>Hook that runs before the columns are read.</summary>
        protected virtual void GetFromExpand(IDataRow dr)
        {
        }

        public BaseEntity GetFrom(DataRow dataRow)
        {
            return GetFrom(new DataRowAdapter(dataRow));
        }

        public BaseEntity GetFrom(IDataReader dataReader)
        {
            return GetFrom(new DataReaderAdapter(dataReader));
        }

        /// <summary>Fills from the first row of the table; false when it has none.</summary>
        public bool GetSingle(DataTable dataTable)
        {
            if (dataTable == null || dataTable.Rows.Count == 0) return false;
            GetFrom(dataTable.Rows[0]);
            return true;
        }

        public static T Create<T>(DataRow dataRow) where T : BaseEntity, new()
        {
            if (dataRow == null) return null;
            var entity = new T();
            entity.GetFrom(dataRow);
            return entity;
        }

        /// <summary>The first row of the table as an entity; null when the table has no rows.</summary>
        public static T Create<T>(DataTable dataTable) where T : BaseEntity, new()
        {
            if (dataTable == null || dataTable.Rows.Count == 0) return null;
            return Create<T>(dataTable.Rows[0]);
        }

        public static T Create<T>(IDataReader dataReader) where T : BaseEntity, new()
        {
            return Create<T>(dataReader, true);
        }

        /// <summary>The reader's first row as an entity (null when none); closes the reader when asked.</summary>
        public static T Create<T>(IDataReader dataReader, bool close) where T : BaseEntity, new()
        {
            if (dataReader == null) return null;
            try
            {
                if (!dataReader.Read()) return null;
                var entity = new T();
                entity.GetFrom(dataReader);
                return entity;
            }
            finally
            {
                if (close) dataReader.Close();
            }
        }

        public static List<T> GetList<T>(DataTable dataTable) where T : BaseEntity, new()
        {
            var list = new List<T>();
            if (dataTable != null)
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    list.Add(Create<T>(dataRow));
                }
            }
            return list;
        }

        public static List<T> GetList<T>(IDataReader dataReader) where T : BaseEntity, new()
        {
            var list = new List<T>();
            if (dataReader == null) return list;
            using (dataReader)
            {
                while (dataReader.Read())
                {
                    var entity = new T();
                    entity.GetFrom(dataReader);
                    list.Add(entity);
                }
            }
            return list;
        }
    }
}
