namespace BraneTro
{
    /// <summary>
    /// Keys of the Timestamp table. An "info" or relation key holds the newest server time already
    /// stored, sent back so that only newer records come; an "UpdTs" key holds the local Unix time
    /// of the last successful refresh, which IsUpdateRequired compares with DayInterval.
    /// </summary>
    public static class TimestampData
    {
        /// <summary>
        /// One day in seconds.
        /// </summary>
        public const int DayInterval = 24 * 60 * 60;

        public const string CategoriesMenuInfoKey = "CategoriesMenuInfo";
        public const string CategoriesMenuUpdTsKey = "CategoriesMenuUpdTs";

        public static string GetDataSourcesInfoKey(int topCategoryID)
        {
            return "DataSourcesInfo_" + topCategoryID;
        }

        public static string GetDataSourcesCategoryKey(int topCategoryID)
        {
            return "DataSourcesCategory_" + topCategoryID;
        }

        public static string GetDataSourcesUpdTsKey(int topCategoryID)
        {
            return "DataSourcesUpdTs_" + topCategoryID;
        }

        public static string GetDSCategoryInfoKey(int dataSourceID)
        {
            return "DSCategoryInfo_" + dataSourceID;
        }

        public static string GetDSCatToCatRelationKey(int dataSourceID)
        {
            return "DSCatToCatRelation_" + dataSourceID;
        }

        public static string GetDSCategoryUpdTsKey(int dataSourceID)
        {
            return "DSCategoryUpdTs_" + dataSourceID;
        }

        public static string GetProductsInfoUpdTsKey(int dataSourceID)
        {
            return "ProductsInfoUpdTs_" + dataSourceID;
        }

        public static string GetProductsUpdTsKey(int dataSourceID)
        {
            return "ProductsUpdTs_" + dataSourceID;
        }

        public static string GetModelsInfoUpdTsKey(int productID)
        {
            return "ModelsInfoUpdTs_" + productID;
        }

        public static string GetModelsUpdTsKey(int productID)
        {
            return "ModelsUpdTs_" + productID;
        }
    }
}
