/*
 * Produces the text bodies for each server request, one static method per request kind, with no
 * shared state between calls. Integer arguments are written in their default decimal form, and
 * text arguments go through EscapeJsonString before being quoted.
 */
using System;
using System.Text;

namespace DraneNiaNetwork
{
    /// <summary>
    /// Builds request bodies by string concatenation; integers go in unquoted, and only the search
    /// and statistic builders escape text.
    /// </summary>
    public class RequestParamsStringBuilder
    {
        
        /// <summary>
        /// Example: AttributesRequest(5) returns { "info_ts":5}, and a negative value keeps its
        /// minus sign.
        /// </summary>
        public static String AttributesRequest(int info_time)
        {
            return "{ \"info_ts\":" + info_time + "}";
        }
        
        /// <summary>
        /// SpecsRequest and ModelsRequest build identical text; (3, 100) gives { "id":3,"ts":100 }.
        /// </summary>
        public static String SpecsRequest(int id, int time)
        {
            return "{ \"id\":" + id + ",\"ts\":" + time + " }";
        }
        
        public static String TopCategoryRequest(int info_time, int channel)
        {
            return "{ \"info_ts\":" + info_time + ",\"channel\":" + channel + "}";
        }
        
        public static String DSCategoryRequest(int source, int info_time, int relation_time)
        {
            // Key order differs from parameter order: info_ts comes first, then source, then
            // relation_ts.
            return "{ \"info_ts\":" + info_time + ",\"source\":" + source + ",\"relation_ts\":" + relation_time + "}";
        }
        
        public static String SourcesRequest(int cat_time, int info_time, int channel, int category)
        {
            return "{ \"category_ts\":"+ cat_time + ",\"info_ts\":" + info_time + ",\"channel\":" + channel + ",\"category\":" + category + " }";
        }

        public static String ProductsRequest(int time, int source)
        {
            return "{ \"ts\":" + time + ",\"source\":" + source + "}";
        }
        
        public static String ModelsRequest(int id, int time)
        {
            return "{ \"id\":" + id + ",\"ts\":" + time + " }";
        }
        
        public static String CategoriesMenuRequest(int time)
        {
            return "{ \"info_ts\":" + time + " }";
        }

        /// <summary>
        /// Indexes timestamps by the messages index, so timestamps must be at least as long as
        /// messages. Entries are separated by commas, each message is escaped and quoted, and the
        /// array goes in without a key.
        /// </summary>
        public static String StatisticRequest(String[] messages, uint[] timestamps)
        {
            StringBuilder stat = new StringBuilder();
            stat.Append("{ [");

            for(int i = 0; i < messages.Length; i++)
            {
                // The separator goes before every entry except the first, so messages a and b with
                // timestamps 1 and 2 give {"ts": 1, "url": "a"}, {"ts": 2, "url": "b"} inside the
                // brackets, and an empty messages array gives { [] }.
                if (i > 0)
                    stat.Append(", ");
                stat.Append("{\"ts\": " + timestamps[i] + ", \"url\": \"" + EscapeJsonString(messages[i]) + "\"}");
            }

            stat.Append("] }");

            return stat.ToString();
        }

        public static String QRProductRequest(int id)
        {
            return "{ \"product\":" + id + "}";
        }
        
        public static String QRSourceRequest(int id)
        {
            return "{ \"source\":" + id + "}";
        }

        public static String SearchDataSourceRequest(String phrase, int page)
        {
            // A null phrase ends up as an empty quoted string, because EscapeJsonString returns
            // null and C# concatenation treats null as empty.
            return "{ \"source\": \"" + EscapeJsonString(phrase) + "\", \"page\": " + page + "}";
        }

        public static String SearchProductRequest(String phrase, int page)
        {
            return "{ \"product\": \"" + EscapeJsonString(phrase) + "\" , \"page\": " + page + "}";
        }

        public static String SearchHintRequest(String phrase)
        {
            return "{ \"phrase\": \"" + EscapeJsonString(phrase) + "\" }";
        }

        private static String EscapeJsonString(String value)
        {
            if (value == null)
                return null;

            // Backslashes must be doubled before quotes are escaped; in the other order, the
            // backslash put in front of each quote would be doubled too. Example: say "hi" becomes
            // say \"hi\".
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
