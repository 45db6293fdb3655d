// Stand-in for Vici.CoolStorage: filters as the app writes them, and their translation to SQL.
// A filter is SQL-like text over the class's field names: and/or/not, comparisons, like, @name
// parameters, dotted paths through many-to-one relations (Category.DataSource), and
// has(List where ...) / count(List where ...) over one-to-many and many-to-many lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Vici.CoolStorage
{
    /// <summary>
    /// Filter text with its parameters, given as alternating names and values ("@ds", source).
    /// An entity given as a value compares by its key.
    /// </summary>
    public class CSFilter
    {
        internal readonly string Expression;
        internal readonly Dictionary<string, object> Parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public CSFilter(string expression, params object[] parameters)
        {
            Expression = expression ?? "";
            for (int i = 0; i + 1 < parameters.Length; i += 2)
                Parameters[(string)parameters[i]] = parameters[i + 1];
        }

        public static CSFilter None
        {
            get { return new CSFilter(""); }
        }

        internal bool IsBlank
        {
            get { return Expression.Trim().Length == 0; }
        }

        public CSFilter And(string expression, params object[] parameters)
        {
            return And(new CSFilter(expression, parameters));
        }

        public CSFilter And(CSFilter filter)
        {
            return Combine("and", filter);
        }

        public CSFilter Or(string expression, params object[] parameters)
        {
            return Or(new CSFilter(expression, parameters));
        }

        public CSFilter Or(CSFilter filter)
        {
            return Combine("or", filter);
        }

        /// <summary>
        /// Joins two filters; a parameter of the second that has the first's name but another
        /// value is renamed.
        /// </summary>
        CSFilter Combine(string op, CSFilter other)
        {
            if (other.IsBlank)
                return this;
            if (IsBlank)
                return other;
            string expression = other.Expression;
            var parameters = new List<object>();
            foreach (KeyValuePair<string, object> p in Parameters)
                parameters.AddRange(new[] { p.Key, p.Value });
            foreach (KeyValuePair<string, object> p in other.Parameters)
            {
                string name = p.Key;
                object value;
                if (Parameters.TryGetValue(name, out value) && !Equals(value, p.Value))
                {
                    name = p.Key + "_" + parameters.Count;
                    expression = Regex.Replace(expression, Regex.Escape(p.Key) + @"\b", name, RegexOptions.IgnoreCase);
                }
                parameters.AddRange(new[] { name, p.Value });
            }
            return new CSFilter("(" + Expression + ") " + op + " (" + expression + ")", parameters.ToArray());
        }
    }

    /// <summary>
    /// Builds one SELECT: table aliases a0, a1, ... and its own numbered parameters.
    /// </summary>
    internal class CSQuery
    {
        static readonly Regex tokenPattern = new Regex(@"\s*(@\w+|[A-Za-z_]\w*(?:\.[A-Za-z_]\w*)*|\d+(?:\.\d+)?|'(?:[^']|'')*'|<>|!=|>=|<=|\S)");
        static readonly HashSet<string> keywords = new HashSet<string> { "and", "or", "not", "like", "is", "null", "in", "between", "asc", "desc" };

        internal readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();
        int aliases;
        List<string> tokens;
        int pos;
        Dictionary<string, object> filterParameters;

        internal string NewAlias()
        {
            return "a" + aliases++;
        }

        internal string AddParameter(object value)
        {
            string name = "@p" + Parameters.Count;
            Parameters[name] = value;
            return name;
        }

        /// <summary>
        /// SELECT of the class's rows that match the condition (SQL, may be null) and the filter, in
        /// the given order or else the class's default one.
        /// </summary>
        internal string Select(CSClass cls, string alias, string condition, CSFilter filter, string order)
        {
            var sql = new StringBuilder("SELECT " + alias + ".* FROM " + CSClass.Quote(cls.Table) + " " + alias);
            var where = new List<string>();
            if (condition != null)
                where.Add(condition);
            if (filter != null && !filter.IsBlank)
                where.Add("(" + Translate(filter.Expression, filter.Parameters, cls, alias) + ")");
            if (where.Count > 0)
                sql.Append(" WHERE " + string.Join(" AND ", where));
            order = order ?? cls.DefaultSort;
            if (!string.IsNullOrWhiteSpace(order))
                sql.Append(" ORDER BY " + Translate(order, null, cls, alias));
            return sql.ToString();
        }

        /// <summary>
        /// SQL that ties the rows of a list relation (alias) to its owner's key (SQL).
        /// </summary>
        internal string Correlation(CSField list, string ownerKey, string alias)
        {
            if (list.Link == null)
                return alias + "." + CSClass.Quote(list.ForeignKey) + " = " + ownerKey;
            string link = NewAlias();
            return alias + "." + CSClass.Quote(list.ForeignKey) + " IN (SELECT " + link + "." + CSClass.Quote(list.ForeignLinkKey)
                + " FROM " + CSClass.Quote(list.Link.LinkTable) + " " + link
                + " WHERE " + link + "." + CSClass.Quote(list.LocalLinkKey) + " = " + ownerKey + ")";
        }

        string Translate(string text, Dictionary<string, object> parameters, CSClass cls, string alias)
        {
            tokens = tokenPattern.Matches(text).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            pos = 0;
            filterParameters = parameters;
            string sql = Expression(cls, alias);
            if (pos < tokens.Count)
                throw new ArgumentException("Unbalanced ')' in filter: " + text);
            return sql;
        }

        /// <summary>
        /// Reads tokens up to the end or to the ')' that closes the enclosing has/count.
        /// </summary>
        string Expression(CSClass cls, string alias)
        {
            var sql = new StringBuilder();
            int depth = 0;
            while (pos < tokens.Count)
            {
                string token = tokens[pos++];
                string lower = token.ToLowerInvariant();
                if (token == "(")
                    depth++;
                else if (token == ")" && depth-- == 0)
                {
                    pos--;
                    break;
                }
                if (token[0] == '@')
                {
                    object value;
                    if (filterParameters == null || !filterParameters.TryGetValue(token, out value))
                        throw new ArgumentException("No value for filter parameter " + token);
                    sql.Append(AddParameter(value));
                }
                else if ((lower == "has" || lower == "count") && pos < tokens.Count && tokens[pos] == "(")
                {
                    pos++;
                    sql.Append(Aggregate(lower, cls, alias));
                }
                else if (keywords.Contains(lower))
                    sql.Append(lower.ToUpperInvariant());
                else if (char.IsLetter(token[0]) || token[0] == '_')
                {
                    string[] path = token.Split('.');
                    sql.Append(Navigate(cls, alias, path, 0, (c, a) => a + "." + CSClass.Quote(c.ColumnOf(path[path.Length - 1]))));
                }
                else
                    sql.Append(token);
                sql.Append(' ');
            }
            return sql.ToString().TrimEnd();
        }

        /// <summary>
        /// has(Path.List where ...) as EXISTS, count(Path.List where ...) as a COUNT sub-select.
        /// </summary>
        string Aggregate(string function, CSClass cls, string alias)
        {
            string[] path = tokens[pos++].Split('.');
            return Navigate(cls, alias, path, 0, (owner, ownerAlias) =>
            {
                CSField list = owner.Field(path[path.Length - 1]);
                if (!list.IsList)
                    throw new ArgumentException(owner.Type.Name + "." + list.Name + " is not a list");
                string rows = NewAlias();
                string sql = " FROM " + CSClass.Quote(list.Related.Table) + " " + rows
                    + " WHERE " + Correlation(list, ownerAlias + "." + CSClass.Quote(list.LocalKey), rows);
                if (pos < tokens.Count && tokens[pos].Equals("where", StringComparison.OrdinalIgnoreCase))
                {
                    pos++;
                    sql += " AND (" + Expression(list.Related, rows) + ")";
                }
                if (pos >= tokens.Count || tokens[pos] != ")")
                    throw new ArgumentException("Missing ')' after " + function + "(");
                pos++;
                return function == "has" ? "EXISTS (SELECT 1" + sql + ")" : "(SELECT COUNT(*)" + sql + ")";
            });
        }

        /// <summary>
        /// Follows the many-to-one relations named by path[i..length-2], each as a sub-select, and
        /// puts the SQL of the last step (from the class and alias reached) at the end.
        /// </summary>
        string Navigate(CSClass cls, string alias, string[] path, int i, Func<CSClass, string, string> last)
        {
            if (i == path.Length - 1)
                return last(cls, alias);
            CSField relation = cls.Field(path[i]);
            if (!(relation.Relation is ManyToOneAttribute))
                throw new ArgumentException(cls.Type.Name + "." + path[i] + " is not a many-to-one relation");
            string next = NewAlias();
            return "(SELECT " + Navigate(relation.Related, next, path, i + 1, last)
                + " FROM " + CSClass.Quote(relation.Related.Table) + " " + next
                + " WHERE " + next + "." + CSClass.Quote(relation.ForeignKey) + " = " + alias + "." + CSClass.Quote(relation.LocalKey) + ")";
        }
    }
}
