/*
 * Contract for turning one object or a list into JSON text.
 */
using System.Collections.Generic;

namespace DraneNiaMappers
{
    public interface IObjectToJsonMapper<T>
    {
        string ToJson(List<T> itemsList);
        string ToJson(T item);
    }
}
