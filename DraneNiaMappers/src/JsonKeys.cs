/*
 * Collects the JSON property names that the mappers look up. They are grouped in nested static
 * classes by the kind of record they describe, so a mapper reads keys such as
 * JsonKeys.DataSource.Information.Name instead of literal strings. The nesting follows the
 * payload: a key in an inner class is read from inside the object named by its outer class's Info,
 * Struct or Category key. The same literal appears under several groups, for example "ts", "id"
 * and "is_active", so changing one group leaves the others untouched.
 */
using System;

namespace DraneNiaMappers
{
    public class JsonKeys
    {

        /// <summary>
        /// Top-level keys of a QR payload; their names line up with the fields of QRData, and
        /// "source_category" goes with its list of data source categories.
        /// </summary>
        public static class QRProduct
        {
            public static String Channel = "channel";
            public static String Product = "product";
            public static String DataSource = "source";
            public static String SimProducts = "similar_products";
            public static String DSCategory = "source_category";
        }

        /// <summary>
        /// Flat keys of a top category; they match TopCategoryMapped, where "ts" fills UpdateTime
        /// and "logo" fills PreviewUrl.
        /// </summary>
        public static class TopCategory
        {
            public static String ID = "id";
            public static String UpdateTime = "ts";
            public static String IsActive = "is_active";
            public static String Name = "name";
            public static String Order = "order";
            public static String PreviewUrl = "logo";
            public static String Desc = "desc";
        }

        /// <summary>
        /// CategoriesMenuJsonMapper uses these keys on the menu object and again on each entry of
        /// its "category" list, so every entry is read with the same id, is_active, name and order
        /// keys.
        /// </summary>
        public static class CategorieMenu
        {
            public static String UpdateTime = "ts";
            public static String Info = "info";
            public static String ID = "id";
            public static String IsActive = "is_active";
            public static String Name = "name";
            public static String Order = "order";
            public static String Category = "category";
        }

        /// <summary>
        /// AttributeJsonMapper reads id and is_active at the top level, then reads the Information
        /// keys inside "info". For an inactive attribute it reads Information.Ts from the top level
        /// instead.
        /// </summary>
        public static class Attribute
        {
            public static String ID = "id";
            public static String IsActive = "is_active";
            public static String Info = "info";
            public static String Category = "category";

            public static class Information
            {
                public static String Ts = "ts";
                public static String Name = "name";
                public static String Type = "type";
                public static String Key = "key";
            }

            public static class Categories
            {
                public static String Ts = "ts";

                public static String ID = "id";
                public static String Tree = "tree";
            }
        }


        /// <summary>
        /// DSCategoryJsonMapper reads the Information keys inside "info" and the Structure keys
        /// inside "struct".
        /// </summary>
        public static class DSCategory
        {
            public static String ID = "id";
            public static String Info = "info";
            public static String Struct = "struct";

            public static class Information
            {
                public static String Ts = "ts";
                public static String IsActive = "is_active";
                public static String Name = "name";
                public static String Order = "order";
                public static String Category = "category";
            }

            public static class Structure
            {
                public static String Ts = "ts";
                /// <summary>
                /// The relation list is stored under "tree", and each entry carries a child id and
                /// a level.
                /// </summary>
                public static String Relations = "tree";
                public static class Relation
                {
                    public static String Child = "child";
                    public static String Lvl = "lvl";
                }
            }
        }

        public static class DataSource
        {
            public static String ID = "id";
            public static String Info = "info";
            public static String Category = "category";
            /// <summary>
            /// This key holds either an array of spec entries or a single spec object, and each
            /// entry is read with the Spec keys.
            /// </summary>
            public static String Specs = "spec";

            public static class Information
            {
                public static String Ts = "ts";
                public static String Name = "name";
                public static String Logo = "logo";
                public static String IsActive = "is_active";
                public static String Order = "order";
            }

            public static class Categories
            {
                public static String Ts = "ts";
                /// <summary>
                /// Here the category list sits under "struct", the reverse of DSCategory, where
                /// "struct" names the outer block and "tree" names the list.
                /// </summary>
                public static String Tree = "struct";
                public static class Category
                {
                    public static String ID = "id";
                    public static String Order = "order";
                }
            }
        }

        public static class Product
        {
            public static String ID = "id";
            public static String Info = "info";
            public static String Specs = "spec";

            public static class Information
            {
                public static String Name = "name";
                public static String IsActive = "is_active";
                public static String Ts = "ts";
                public static String Img = "img";
                public static String Category = "category";
                public static String Article = "article";
                public static String Model = "model";
                public static String Order = "order";
                public static String BasePrice = "price_base";
                public static String DiscountPrice = "price_discount";
            }
        }

        /// <summary>
        /// Keys of one spec entry; DataSourceJsonMapper reads both of them as strings.
        /// </summary>
        public static class Spec
        {
            public static String ID = "id";
            public static String Val = "value";
        }

        /// <summary>
        /// Keys of a specs block, where each "info" entry pairs an attribute with a value, as
        /// SpecsMapped.Information does.
        /// </summary>
        public static class Specs
        {
            public static String Ts = "ts";
            public static String Info = "info";

            public static class Information
            {
                public static String Attr = "attr";
                public static String Val = "value";
            }
        }

        /// <summary>
        /// Keys for model records: IModel holds the keys shared by every kind of model, and each
        /// inner class adds the keys of its own kind.
        /// </summary>
        public static class Model
        {
            public static class IModel
            {
                public static String Height = "height";
                public static String Width = "width";
                public static String Type = "type";
                public static String IsActive = "is_active";
                public static String Ts = "ts";
                public static String PreviewImg = "preview_img";
                public static String Model = "model";
            }

            /// <summary>
            /// One texture URL for each face of a box, plus its depth.
            /// </summary>
            public static class ModelPs3D
            {
                public static String Depth = "depth";
                public static String LeftTextureURL = "left";
                public static String RightTextureURL = "right";
                public static String TopTextureURL = "top";
                public static String BottomTextureURL = "bottom";
                public static String FrontTextureURL = "front";
                public static String RearTextureURL = "back";
            }


            public static class Model3D
            {
                public static String Depth = "depth";
                public static String ModelFileURL = "geom";
                /// <summary>
                /// Model3D and Model2D share the "texture" key.
                /// </summary>
                public static String TextureURL = "texture";
            }

            public static class Model2D
            {
                public static String TextureURL = "texture";
            }
        }

        //Search
        public static class FoundData
        {
            public static class DataSource
            {
                public static String ID = "id";
                public static class Info
                {
                    /// <summary>
                    /// BlockName is the name of the nested object; the other Info keys are read
                    /// from inside it, as DataSourceSearchMapper does.
                    /// </summary>
                    public static String BlockName = "info";
                    public static String PreviewURL = "logo";
                    public static String OrderNum = "order";
                }
            }

            public static class Product
            {
                public static String ID = "id";
                public static class Info
                {
                    public static String BlockName = "info";
                    public static String Name = "name";
                    /// <summary>
                    /// Product hits take their preview from "img", while data source hits use
                    /// "logo".
                    /// </summary>
                    public static String PreviewURL = "img";
                    public static String OrderNum = "order";
                }
            }
        }

        /// <summary>
        /// Keys of one search hint entry.
        /// </summary>
        public static class SearchHint
        {
            public static String ID = "id";
            public static String Name = "name";
            public static String Type = "type";
        }
    }
}
