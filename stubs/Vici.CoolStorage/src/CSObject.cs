// Stand-in for Vici.CoolStorage: the entity base classes. An object keeps its row as column
// values, loads relations when first read and writes itself (and its changed lists) on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Vici.CoolStorage
{
    /// <summary>
    /// Keeps an entity's row as normalized column values and writes it back. Load and InitNew fill
    /// the value map. SetColumn records changed columns and drops a cached many-to-one object whose
    /// key column changed. GetField reads a column, converted back by FromDb, or loads a relation
    /// once into the related cache, binding a list to its owner. Save first saves any new
    /// many-to-one target and copies its key into the local column. It then inserts the row, taking
    /// the returned rowid as the key when none is set, or updates only the changed columns, and
    /// finally lets each loaded list write its links. A saving flag makes a re-entrant Save on the
    /// same object return true at once, and Delete marks the object so that later Saves return
    /// false. The generic subclass supplies Raise, which fires the class-wide static events, along
    /// with New and the filter-based reads built on CSList. Equality and hashing use the primary
    /// key, falling back to reference identity while the key is null.
    /// </summary>
    public class ObjectWriteEventArgs : EventArgs
    {
    }

    public class ObjectDeleteEventArgs : EventArgs
    {
    }

    public delegate void ObjectWriteEventHandler<T>(T sender, ObjectWriteEventArgs e);

    public delegate void ObjectDeleteEventHandler<T>(T sender, ObjectDeleteEventArgs e);

    /// <summary>
    /// Objects of one class are equal when they have the same key, so a list read again still
    /// finds an object read before.
    /// </summary>
    public abstract class CSObject
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> changed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Relation field name to its loaded object or list.</summary>
        readonly Dictionary<string, object> related = new Dictionary<string, object>();
        bool isNew = true;
        bool isDeleted;
        bool saving;

        internal CSClass Class
        {
            get { return CSClass.Get(GetType()); }
        }

        internal object PrimaryKeyValue
        {
            get { return ValueOf(Class.PrimaryKey); }
        }

        internal bool IsChanged
        {
            get { return isNew || changed.Count > 0; }
        }

        internal object ValueOf(string column)
        {
            object value;
            values.TryGetValue(column, out value);
            return value;
        }

        internal void InitNew()
        {
            foreach (KeyValuePair<string, object> column in Class.Columns)
                values[column.Key] = column.Value;
        }

        internal void Load(Dictionary<string, object> row)
        {
            foreach (KeyValuePair<string, object> column in row)
                values[column.Key] = Normalize(column.Value);
            isNew = false;
        }

        /// <summary>
        /// Sets a column; a loaded many-to-one relation that the column keys is read again.
        /// </summary>
        internal void SetColumn(string column, object value)
        {
            value = Normalize(value);
            if (values.ContainsKey(column) && Equals(values[column], value))
                return;
            values[column] = value;
            changed.Add(column);
            foreach (CSField field in Class.Fields)
                if (field.Relation is ManyToOneAttribute && field.LocalKey.Equals(column, StringComparison.OrdinalIgnoreCase))
                    related.Remove(field.Name);
        }

        protected object GetField(string name)
        {
            CSField field = Class.Field(name);
            if (field.Relation == null)
                return FromDb(ValueOf(field.Column), field.Type);
            object result;
            if (related.TryGetValue(name, out result))
                return result;
            if (field.IsList)
                result = Activator.CreateInstance(field.Type, true);
            else
            {
                object key = ValueOf(field.LocalKey);
                CSClass target = field.Related;
                result = key == null ? null : target.ReadFirst(field.ForeignKey, key);
            }
            if (result is CSList)
                ((CSList)result).SetRelation(this, field);
            related[name] = result;
            return result;
        }

        protected void SetField(string name, object value)
        {
            CSField field = Class.Field(name);
            if (field.Relation == null)
                SetColumn(field.Column, value);
            else if (field.IsList)
            {
                related[name] = value;
                if (value != null)
                    ((CSList)value).SetRelation(this, field);
            }
            else
            {
                CSObject target = (CSObject)value;
                SetColumn(field.LocalKey, target == null ? null : target.ValueOf(field.ForeignKey));
                related[name] = target;
            }
        }

        /// <summary>
        /// Inserts a new object or updates the changed columns, then writes what was added to or
        /// removed from its lists. Saving a deleted object does nothing and returns false.
        /// </summary>
        public bool Save()
        {
            if (isDeleted)
                return false;
            if (saving)
                return true;
            saving = true;
            try
            {
                Raise(CSEvent.Saving);
                foreach (KeyValuePair<string, object> relation in related.ToList())
                {
                    CSField field = Class.Field(relation.Key);
                    CSObject target = relation.Value as CSObject;
                    if (target != null && !field.IsList)
                    {
                        if (target.isNew)
                            target.Save();
                        SetColumn(field.LocalKey, target.ValueOf(field.ForeignKey));
                        related[relation.Key] = target;
                    }
                }
                string table = CSClass.Quote(Class.Table);
                string key = Class.PrimaryKey;
                if (isNew)
                {
                    var parameters = new Dictionary<string, object>();
                    var columns = values.Where(v => v.Value != null || !v.Key.Equals(key, StringComparison.OrdinalIgnoreCase)).ToList();
                    for (int i = 0; i < columns.Count; i++)
                        parameters["@p" + i] = columns[i].Value;
                    long rowid = CSDatabase.Insert("INSERT INTO " + table + " (" + string.Join(", ", columns.Select(c => CSClass.Quote(c.Key)))
                        + ") VALUES (" + string.Join(", ", parameters.Keys) + ")", parameters);
                    if (ValueOf(key) == null)
                        values[key] = rowid;
                    isNew = false;
                }
                else if (changed.Count > 0)
                {
                    var parameters = new Dictionary<string, object> { { "@key", PrimaryKeyValue } };
                    var sets = new List<string>();
                    foreach (string column in changed)
                    {
                        parameters["@p" + sets.Count] = values[column];
                        sets.Add(CSClass.Quote(column) + " = @p" + sets.Count);
                    }
                    CSDatabase.Execute("UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE " + CSClass.Quote(key) + " = @key", parameters);
                }
                changed.Clear();
                foreach (CSList list in related.Values.OfType<CSList>().ToList())
                    list.SaveRelation();
                Raise(CSEvent.Saved);
                return true;
            }
            finally
            {
                saving = false;
            }
        }

        /// <summary>
        /// Deletes the row now.
        /// </summary>
        public bool Delete()
        {
            if (isDeleted)
                return true;
            Raise(CSEvent.Deleting);
            if (!isNew)
                CSDatabase.Execute("DELETE FROM " + CSClass.Quote(Class.Table) + " WHERE " + CSClass.Quote(Class.PrimaryKey) + " = @key",
                    new Dictionary<string, object> { { "@key", PrimaryKeyValue } });
            isDeleted = true;
            Raise(CSEvent.Deleted);
            return true;
        }

        internal enum CSEvent
        {
            Saving,
            Saved,
            Deleting,
            Deleted
        }

        internal abstract void Raise(CSEvent e);

        public override bool Equals(object obj)
        {
            CSObject other = obj as CSObject;
            if (ReferenceEquals(this, other))
                return true;
            if (ReferenceEquals(other, null) || other.GetType() != GetType())
                return false;
            object key = PrimaryKeyValue;
            return key != null && key.Equals(other.PrimaryKeyValue);
        }

        public override int GetHashCode()
        {
            object key = PrimaryKeyValue;
            return key != null ? key.GetHashCode() : RuntimeHelpers.GetHashCode(this);
        }

        public static bool operator ==(CSObject a, CSObject b)
        {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(CSObject a, CSObject b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The form a value is kept and sent to SQLite in: whole numbers, booleans and enums as
        /// long, other numbers as double, an entity as its key.
        /// </summary>
        internal static object Normalize(object value)
        {
            if (value == null || value is DBNull)
                return null;
            if (value is CSObject)
                return ((CSObject)value).PrimaryKeyValue;
            if (value is bool)
                return (bool)value ? 1L : 0L;
            if (value is Enum)
                return Convert.ToInt64(value);
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    return Convert.ToInt64(value);
                case TypeCode.Single:
                case TypeCode.Decimal:
                    return Convert.ToDouble(value);
            }
            return value;
        }

        static object FromDb(object value, Type type)
        {
            if (value == null)
                return null;
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt64(value));
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The statics of an entity class: New, reads, lists and the events that fire for every
    /// object of the class.
    /// </summary>
    public abstract class CSObject<T> : CSObject where T : CSObject<T>
    {
        public static event ObjectWriteEventHandler<T> AnyObjectSaving;
        public static event ObjectWriteEventHandler<T> AnyObjectSaved;
        public static event ObjectDeleteEventHandler<T> AnyObjectDeleting;
        public static event ObjectDeleteEventHandler<T> AnyObjectDeleted;

        internal override void Raise(CSEvent e)
        {
            T sender = (T)this;
            ObjectWriteEventHandler<T> write = e == CSEvent.Saving ? AnyObjectSaving : e == CSEvent.Saved ? AnyObjectSaved : null;
            ObjectDeleteEventHandler<T> delete = e == CSEvent.Deleting ? AnyObjectDeleting : e == CSEvent.Deleted ? AnyObjectDeleted : null;
            if (write != null)
                write(sender, new ObjectWriteEventArgs());
            if (delete != null)
                delete(sender, new ObjectDeleteEventArgs());
        }

        /// <summary>
        /// A new object with the columns' default values; Save inserts it.
        /// </summary>
        public static T New()
        {
            T result = (T)Activator.CreateInstance(typeof(T), true);
            result.InitNew();
            return result;
        }

        public static CSList<T> List()
        {
            return new CSList<T>(CSFilter.None);
        }

        public static CSList<T> All()
        {
            return List();
        }

        public static CSList<T> List(string filter, params object[] parameters)
        {
            return new CSList<T>(new CSFilter(filter, parameters));
        }

        public static CSList<T> List(CSFilter filter)
        {
            return new CSList<T>(filter);
        }

        public static int Count()
        {
            return Convert.ToInt32(CSDatabase.Scalar("SELECT COUNT(*) FROM " + CSClass.Quote(CSClass.Get(typeof(T)).Table), null));
        }

        /// <summary>
        /// The first object that the filter matches in the default order, or null.
        /// </summary>
        public static T ReadFirst(string filter, params object[] parameters)
        {
            CSList<T> list = List(filter, parameters);
            return list.Count > 0 ? list[0] : null;
        }

        public static T ReadUsingUniqueField(string field, object value)
        {
            return ReadFirst(field + " = @value", "@value", value);
        }
    }

    public abstract class CSObject<T, TKey> : CSObject<T> where T : CSObject<T, TKey>
    {
        /// <summary>
        /// The object with this primary key, or null.
        /// </summary>
        public static T ReadSafe(TKey key)
        {
            return ReadFirst(CSClass.Get(typeof(T)).PrimaryKey + " = @key", "@key", key);
        }
    }
}
