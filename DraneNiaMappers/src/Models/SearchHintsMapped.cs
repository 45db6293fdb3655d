/*
 * Plain data holder for one search hint: numeric ID, name and type string, filled by
 * HintSearchMapper.
 */
namespace DraneNiaMappers.Models
{
    public class SearchHintsMapped
    {
        public int ID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }


    }
}
