/*
 * Contract for turning JSON text into one object or a list.
 */
using System.Collections.Generic;

namespace DraneNiaMappers
{
    public interface IJsonToObjectMapper<T>
    {
        List<T> ToObjectsList(string jsonString);
        T ToObject(string jsonString);
    }
}
