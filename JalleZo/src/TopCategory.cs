/*
 * Maps the TopCategory table to a CoolStorage object. Each property reads or writes a named field
 * through GetField and SetField. Lists of categories come sorted by OrderNum by default. Each
 * category points to one Channel and owns lists of OrderedDataSource and DSCategory rows.
 */
using Vici.CoolStorage;

namespace JalleZo {
    /// <summary>
    /// TopCategory.List() returns rows ordered by OrderNum unless a query asks for another order.
    /// </summary>
    [DefaultSortExpression("OrderNum")]
        [MapTo("TopCategory")]
        public class TopCategory : CSObject<TopCategory, int> {
            public int CategoryID {
                // Unboxing with the int cast throws if the stored field is null.
                get { return (int) GetField("CategoryID"); }
                set { SetField("CategoryID", value); }
            }

            public bool Active {
                get { return (bool) GetField("Active"); }
                set { SetField("Active", value); }
            }

            public string Name {
                get { return (string) GetField("Name"); }
                set { SetField("Name", value); }
            }

            public string PreviewImageURL {
                get { return (string) GetField("PreviewImageURL"); }
                set { SetField("PreviewImageURL", value); }
            }

            public string Description {
                get { return (string) GetField("Description"); }
                set { SetField("Description", value); }
            }

            public int OrderNum {
                get { return (int) GetField("OrderNum"); }
                set { SetField("OrderNum", value); }
            }

            /// <summary>
            /// Channel resolves this row's reference to a single Channel object.
            /// </summary>
            [ManyToOne]
                public Channel Channel {
                    get { return (Channel) GetField("Channel"); }
                    set { SetField("Channel", value); }
                }

            /// <summary>
            /// The attribute names no keys, so CoolStorage's default key matching links these rows.
            /// </summary>
            [OneToMany]
                public CSList<OrderedDataSource> OrderedDataSources {
                    get { return (CSList<OrderedDataSource>) GetField("OrderedDataSources"); }
                    set { SetField("OrderedDataSources", value); }
                }

            /// <summary>
            /// DSCategory.TopCategoryID is matched to this row's CategoryID, and both keys are
            /// named here.
            /// </summary>
            [OneToMany(LocalKey = "CategoryID", ForeignKey = "TopCategoryID")]
                public CSList<DSCategory> DSCategories {
                    get { return (CSList<DSCategory>) GetField("DSCategories"); }
                    set { SetField("DSCategories", value); }
                }
        }
}
