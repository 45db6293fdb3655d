/*
 * Read-only wrapper around a mapped search hint that exposes its ID, type and name, reading the
 * wrapped object on each property access.
 */
using DraneNiaMappers.Models;

namespace DraneNiaNetwork
{
    public class HintInfo
    {
        SearchHintsMapped hintMapped;

        public HintInfo(SearchHintsMapped hintMapped)
        {
            this.hintMapped = hintMapped;
        }

        public int HintID
        {
            get { return hintMapped.ID; }
        }

        public string Type
        {
            get { return hintMapped.Type; }
        }

        public string Name
        {
            get { return hintMapped.Name; }
        }
    }
}
