// Stand-in for Vici.CoolStorage: the mapping attributes that the app's entity classes carry.
using System;

namespace Vici.CoolStorage
{
    /// <summary>
    /// Names the table of an entity class, or the column of a property when it differs from the
    /// property's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class MapToAttribute : Attribute
    {
        public MapToAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// The order of every list of the class that sets no order of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultSortExpressionAttribute : Attribute
    {
        public DefaultSortExpressionAttribute(string expression)
        {
            Expression = expression;
        }

        public string Expression { get; private set; }
    }

    /// <summary>
    /// A property that has no column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotMappedAttribute : Attribute
    {
    }

    /// <summary>
    /// Base of the relations. LocalKey is a column of the declaring class's table, ForeignKey a
    /// column of the related class's table; each defaults to a primary key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class RelationAttribute : Attribute
    {
        public string LocalKey { get; set; }

        public string ForeignKey { get; set; }
    }

    /// <summary>
    /// One related object, found by the local key column (default: the related primary key's name).
    /// </summary>
    public class ManyToOneAttribute : RelationAttribute
    {
    }

    /// <summary>
    /// The related rows whose foreign key column (default: this primary key's name) holds this key.
    /// </summary>
    public class OneToManyAttribute : RelationAttribute
    {
    }

    /// <summary>
    /// Related rows joined through a link table holding LocalLinkKey and ForeignLinkKey columns
    /// (default: the names of LocalKey and ForeignKey). A pure link table holds nothing else, and
    /// adding to or removing from the list writes its rows when the owner is saved.
    /// </summary>
    public class ManyToManyAttribute : RelationAttribute
    {
        public ManyToManyAttribute(string linkTable)
        {
            LinkTable = linkTable;
        }

        public string LinkTable { get; private set; }

        public string LocalLinkKey { get; set; }

        public string ForeignLinkKey { get; set; }

        public bool Pure { get; set; }
    }
}
