/*
 * Shared string constants: a session key and error markers.
 */
namespace Bean
{
    public class Constants
    {
        public const string SESSION_BENEDETAILS = "BeneDetails";
        public const string ErrConstIsNull = "ERRNULL";
        public const string ErrPrefix = "ERR: ";
    }
}
