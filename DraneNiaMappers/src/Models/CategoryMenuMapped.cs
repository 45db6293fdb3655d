/*
 * Holds a category menu: its own details in Info, its child entries in Categories, and the
 * top-level "ts" in UpdateTime.
 */
using System;
using System.Collections.Generic;

namespace DraneNiaMappers.Models
{
    public class CategoryMenuMapped
    {
        public Information Info { get; set; }
        /// <summary>
        /// Stays null unless CategoriesMenuJsonMapper finds an active menu with a "category" key.
        /// </summary>
        public List<Category> Categories { get; set; }
        public Int32 UpdateTime { get; set; }

        public CategoryMenuMapped()
        {
            // Info is created up front so the mapper can set its properties directly.
            Info = new Information();
        }

        public class Information
        {
            public int ID { get; set; }
            public String Name { get; set; }
            public Boolean IsActive { get; set; }
            public int Order { get; set; }
        }

        public class Category
        {
            public int ID { get; set; }
            public String Name { get; set; }
            public Boolean IsActive { get; set; }
            public int Order { get; set; }

            /// <summary>
            /// Inactive entries are built with an empty name and order 0 by
            /// CategoriesMenuJsonMapper.
            /// </summary>
            public Category(int id, String name, bool active, int order)
            {
                ID = id;
                Name = name;
                IsActive = active;
                Order = order;
            }
        }
    }
}
