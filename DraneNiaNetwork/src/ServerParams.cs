namespace DraneNiaNetwork
{
    public sealed class ServerParams
    {
        /// <summary>
        /// Every endpoint below is built from this base when the class is first initialised. The
        /// environment variable DRANENIA_SERVER sets it; without it the content server's own.
        /// </summary>
        public static readonly string ServerAddress = System.Environment.GetEnvironmentVariable("DRANENIA_SERVER") ?? "http://content-server.example";

        public ServerParams()
        {
        }

        // URLs
        public static readonly string AttributiesUrl = ServerAddress;
        public static readonly string SpecsUrl = ServerAddress;
        public static readonly string DSCategoriesUrl = ServerAddress + "/mobile_s/1/cat_sources_list.php";
        public static readonly string DataSourcesUrl = ServerAddress + "/mobile_s/1/sources_list.php";
        public static readonly string ProductsUrl = ServerAddress + "/mobile_s/1/goods_list.php";
        public static readonly string ModelsUrl = ServerAddress + "/mobile_s/1/models_list.php";
        /// <summary>
        /// Unlike the others this is not readonly, so it can be reassigned at run time.
        /// </summary>
        public static string QRUrl = ServerAddress + "/mobile_s/1/qr_scan.php";
        public static readonly string CategoriesMenuUrl = ServerAddress + "/mobile_s/1/channel_list.php";
        public static readonly string SearchUrl = ServerAddress + "/mobile_s/1/search.php";
        public static readonly string STATISTICS_ADD_URL = ServerAddress;
    }
}
