/*
 * Error codes reported to listeners and in request results; NO_ERRORS (0) means success, and the
 * explicit numbers keep each code's integer value fixed.
 */
namespace DraneNiaNetwork
{
    public enum ServerErrors
    {
        NO_ERRORS = 0,
        TIME_OUT = 1,
        CONNECTION_ERROR = 2,
        RESPONSE_ERROR = 3,
        ACCESS_FOLDER_ERROR = 4,
        OTHER_WEB_ERROR = 5,
        BadInputParameter = 6,
        Unknown = 7
    }
}
