/*
 * Three-way outcome of a search: something found, nothing found, or failure.
 */
namespace DraneNiaNetwork
{
    public enum SearchState
    {
        Found,
        NotFound,
        Error
    }
}
