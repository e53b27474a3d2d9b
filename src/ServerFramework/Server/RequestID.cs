namespace ServerFramework.Server
{
    /// <summary>
    /// Request ids that are shared rather than written into the request class.
    /// </summary>
    public static class RequestID
    {
        /// <summary>
        /// The online battle's "disconnected from the match" report; no other request uses it.
        /// </summary>
        public const int ChLC = 5488;
    }
}
