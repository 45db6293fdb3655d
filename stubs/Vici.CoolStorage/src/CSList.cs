// Stand-in for Vici.CoolStorage: lists of entities, read when first used. A list that is an
// object's relation also keeps what was added or removed until the object is saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Vici.CoolStorage
{
    public abstract class CSList
    {
        internal abstract void SetRelation(CSObject owner, CSField relation);

        internal abstract void SaveRelation();
    }

    public class CSList<T> : CSList, IEnumerable<T>, IDisposable where T : CSObject<T>
    {
        CSFilter filter;
        string order;
        CSObject owner;
        CSField relation;
        /// <summary>True for the relation's own list, whose changes the owner's Save writes.</summary>
        bool isRelation;
        List<T> items;
        readonly List<T> added = new List<T>();
        readonly List<T> removed = new List<T>();

        internal CSList()
            : this(CSFilter.None)
        {
        }

        internal CSList(CSFilter filter)
        {
            this.filter = filter;
        }

        internal override void SetRelation(CSObject owner, CSField relation)
        {
            this.owner = owner;
            this.relation = relation;
            isRelation = true;
        }

        List<T> Items
        {
            get
            {
                if (items == null)
                    items = Read();
                return items;
            }
        }

        List<T> Read()
        {
            CSClass cls = CSClass.Get(typeof(T));
            var query = new CSQuery();
            string alias = query.NewAlias();
            string condition = null;
            if (relation != null)
            {
                object key = owner.ValueOf(relation.LocalKey);
                if (key == null)
                    return new List<T>();
                condition = query.Correlation(relation, query.AddParameter(key), alias);
            }
            return cls.Read(query.Select(cls, alias, condition, filter, order), query.Parameters).Cast<T>().ToList();
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public T this[int index]
        {
            get { return Items[index]; }
        }

        public int IndexOf(T obj)
        {
            return Items.IndexOf(obj);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Reads the list again now; unsaved additions and removals are dropped.
        /// </summary>
        public void Refresh()
        {
            added.Clear();
            removed.Clear();
            items = Read();
        }

        public void Dispose()
        {
            items = null;
            added.Clear();
            removed.Clear();
        }

        /// <summary>
        /// The rows of this list that the filter also matches (a new list, read when used).
        /// </summary>
        public CSList<T> FilteredBy(string filter, params object[] parameters)
        {
            CSList<T> result = Copy();
            result.filter = this.filter.And(filter, parameters);
            return result;
        }

        public CSList<T> OrderedBy(string order)
        {
            CSList<T> result = Copy();
            result.order = order;
            return result;
        }

        CSList<T> Copy()
        {
            return new CSList<T>(filter) { order = order, owner = owner, relation = relation };
        }

        public void Add(T obj)
        {
            Items.Add(obj);
            added.Add(obj);
            removed.Remove(obj);
        }

        /// <summary>
        /// Deletes every object of the list now.
        /// </summary>
        public void DeleteAll()
        {
            foreach (T obj in Items.ToList())
                obj.Delete();
            items.Clear();
            added.Clear();
        }

        /// <summary>
        /// Takes every object out of the list; the owner's Save unlinks them.
        /// </summary>
        public void RemoveAll()
        {
            removed.AddRange(Items.Except(added));
            items.Clear();
            added.Clear();
        }

        /// <summary>
        /// Links the added objects to the owner and unlinks the removed ones: through their
        /// foreign key column (one-to-many) or rows of the link table (many-to-many). Changed
        /// objects of the list are saved.
        /// </summary>
        internal override void SaveRelation()
        {
            if (!isRelation || items == null)
                return;
            object key = owner.ValueOf(relation.LocalKey);
            foreach (T obj in removed)
            {
                if (relation.Link == null)
                {
                    obj.SetColumn(relation.ForeignKey, null);
                    obj.Save();
                }
                else
                    Link(key, obj, false);
            }
            foreach (T obj in added)
            {
                if (relation.Link == null)
                    obj.SetColumn(relation.ForeignKey, key);
                else
                {
                    if (obj.IsChanged)
                        obj.Save();
                    Link(key, obj, true);
                }
            }
            removed.Clear();
            added.Clear();
            foreach (T obj in items)
                if (obj.IsChanged)
                    obj.Save();
        }

        void Link(object key, T obj, bool add)
        {
            string table = CSClass.Quote(relation.Link.LinkTable);
            string where = CSClass.Quote(relation.LocalLinkKey) + " = @a AND " + CSClass.Quote(relation.ForeignLinkKey) + " = @b";
            var parameters = new Dictionary<string, object> { { "@a", key }, { "@b", obj.ValueOf(relation.ForeignKey) } };
            CSDatabase.Execute("DELETE FROM " + table + " WHERE " + where, parameters);
            if (add)
                CSDatabase.Execute("INSERT INTO " + table + " (" + CSClass.Quote(relation.LocalLinkKey) + ", "
                    + CSClass.Quote(relation.ForeignLinkKey) + ") VALUES (@a, @b)", parameters);
        }
    }
}
