namespace ServerFramework
{
    /// <summary>
    /// What a Parse returns in place of a result when the answer does not hold one.
    /// </summary>
    public static class ServerErrors
    {
        /// <summary>
        /// The answer lacked a field the request needs.
        /// </summary>
        public class ParseError
        {
        }

        /// <summary>
        /// The server had no recorded opponent to give.
        /// </summary>
        public class NoGhost
        {
        }
    }
}
