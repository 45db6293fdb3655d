// Stand-in for Vici.CoolStorage: how an entity class maps to its table, read from the class's
// attributes and from the table's columns in the open database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Vici.CoolStorage
{
    internal class CSClass
    {
        static readonly Dictionary<Type, CSClass> classes = new Dictionary<Type, CSClass>();

        internal readonly Type Type;
        internal readonly string Table;
        internal readonly string DefaultSort;
        internal string PrimaryKey;
        /// <summary>Column name to its default value, for new objects.</summary>
        internal readonly Dictionary<string, object> Columns = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, CSField> fields = new Dictionary<string, CSField>(StringComparer.OrdinalIgnoreCase);

        CSClass(Type type)
        {
            Type = type;
            MapToAttribute mapTo = type.GetCustomAttribute<MapToAttribute>();
            Table = mapTo != null ? mapTo.Name : type.Name;
            DefaultSortExpressionAttribute sort = type.GetCustomAttribute<DefaultSortExpressionAttribute>();
            DefaultSort = sort != null ? sort.Expression : null;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.DeclaringType.Assembly == typeof(CSClass).Assembly || property.IsDefined(typeof(NotMappedAttribute)))
                    continue;
                fields[property.Name] = new CSField(this, property);
            }
        }

        internal static CSClass Get(Type type)
        {
            lock (classes)
            {
                CSClass result;
                if (!classes.TryGetValue(type, out result))
                {
                    result = new CSClass(type);
                    result.ReadColumns();
                    classes[type] = result;
                }
                return result;
            }
        }

        void ReadColumns()
        {
            var info = CSDatabase.Query("PRAGMA table_info(" + Quote(Table) + ")", null);
            if (info.Count == 0)
                throw new InvalidOperationException("The database has no table " + Table);
            foreach (Dictionary<string, object> column in info)
            {
                string name = (string)column["name"];
                Columns[name] = ParseDefault((string)column["dflt_value"]);
                if (Convert.ToInt32(column["pk"]) == 1)
                    PrimaryKey = name;
            }
        }

        static object ParseDefault(string literal)
        {
            if (literal == null || literal.Equals("NULL", StringComparison.OrdinalIgnoreCase))
                return null;
            if (literal.StartsWith("'"))
                return literal.Substring(1, literal.Length - 2).Replace("''", "'");
            long integer;
            if (long.TryParse(literal, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
                return integer;
            return double.Parse(literal, CultureInfo.InvariantCulture);
        }

        internal static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The first object whose column holds the value, or null.
        /// </summary>
        internal CSObject ReadFirst(string column, object value)
        {
            var query = new CSQuery();
            string alias = query.NewAlias();
            string sql = query.Select(this, alias, alias + "." + Quote(column) + " = " + query.AddParameter(value), null, null);
            return Read(sql, query.Parameters).FirstOrDefault();
        }

        internal IEnumerable<CSObject> Read(string sql, Dictionary<string, object> parameters)
        {
            foreach (Dictionary<string, object> row in CSDatabase.Query(sql, parameters))
            {
                var result = (CSObject)Activator.CreateInstance(Type, true);
                result.Load(row);
                yield return result;
            }
        }

        internal CSField Field(string name)
        {
            CSField field;
            if (!fields.TryGetValue(name, out field))
                throw new ArgumentException(Type.Name + " has no field " + name);
            return field;
        }

        internal IEnumerable<CSField> Fields
        {
            get { return fields.Values; }
        }

        /// <summary>
        /// The column that a name in a filter stands for: a field's column, a many-to-one
        /// relation's local key, or a column named directly.
        /// </summary>
        internal string ColumnOf(string name)
        {
            CSField field;
            if (fields.TryGetValue(name, out field))
            {
                if (field.Relation == null)
                    return field.Column;
                if (field.Relation is ManyToOneAttribute)
                    return field.LocalKey;
                throw new ArgumentException(Type.Name + "." + name + " is a list: use has(...) or count(...)");
            }
            if (Columns.ContainsKey(name))
                return name;
            throw new ArgumentException(Type.Name + " has no field " + name);
        }
    }

    internal class CSField
    {
        internal readonly CSClass Owner;
        internal readonly string Name;
        internal readonly Type Type;
        internal readonly string Column;
        internal readonly RelationAttribute Relation;
        readonly Type relatedType;

        internal CSField(CSClass owner, PropertyInfo property)
        {
            Owner = owner;
            Name = property.Name;
            Type = property.PropertyType;
            MapToAttribute mapTo = property.GetCustomAttribute<MapToAttribute>();
            Column = mapTo != null ? mapTo.Name : property.Name;
            Relation = property.GetCustomAttribute<RelationAttribute>();
            if (Relation != null)
                relatedType = Relation is ManyToOneAttribute ? Type : Type.GetGenericArguments()[0];
        }

        internal CSClass Related
        {
            get { return CSClass.Get(relatedType); }
        }

        internal bool IsList
        {
            get { return Relation != null && !(Relation is ManyToOneAttribute); }
        }

        internal string LocalKey
        {
            get { return Relation.LocalKey ?? (Relation is ManyToOneAttribute ? Related.PrimaryKey : Owner.PrimaryKey); }
        }

        internal string ForeignKey
        {
            get { return Relation.ForeignKey ?? (Relation is OneToManyAttribute ? Owner.PrimaryKey : Related.PrimaryKey); }
        }

        internal ManyToManyAttribute Link
        {
            get { return Relation as ManyToManyAttribute; }
        }

        internal string LocalLinkKey
        {
            get { return Link.LocalLinkKey ?? LocalKey; }
        }

        internal string ForeignLinkKey
        {
            get { return Link.ForeignLinkKey ?? ForeignKey; }
        }
    }
}
