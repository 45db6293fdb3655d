/*
 * Outcome codes for updaters: COMPLETE is success, and the other codes name the failure.
 */
namespace BraneTro
{    
    public enum UpdatersResult
    {
        COMPLETE,
        TIME_OUT_ERROR,
        INTERNET_ERROR,
        PARSING_ERROR,
        DATABASE_ERROR
    }
}
