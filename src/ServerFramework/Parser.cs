namespace ServerFramework
{
    /// <summary>
    /// Reads the server's answer: one line per request, in the order the requests were sent, its
    /// elements separated by one space (so a nick carries '_' for a space). The cursor is a char
    /// index into the answer.
    /// </summary>
    public static class Parser
    {
        /// <summary>
        /// Reads the element at the cursor as an int. On success the cursor moves past it and its
        /// separator; on failure, or at the end of the line, it stays where it was.
        /// </summary>
        public static bool ReadInt(ref int cursor, ref string answer, out int value)
        {
            int next = cursor;
            string element;
            value = 0;
            if (!ReadElement(ref next, answer, out element) || !int.TryParse(element, out value))
                return false;
            cursor = next;
            return true;
        }

        /// <summary>
        /// Reads the element at the cursor as it stands; false at the end of the line.
        /// </summary>
        public static bool ReadString(ref int cursor, ref string answer, out string value)
        {
            return ReadElement(ref cursor, answer, out value);
        }

        /// <summary>
        /// Moves the cursor past the end of the current line, to the next request's answer.
        /// </summary>
        public static void ReadAllRequestData(ref int cursor, ref string answer)
        {
            int end = answer.IndexOf('\n', cursor);
            cursor = end < 0 ? answer.Length : end + 1;
        }

        private static bool ReadElement(ref int cursor, string answer, out string value)
        {
            value = null;
            if (cursor >= answer.Length || answer[cursor] == '\n')
                return false;
            int end = answer.IndexOfAny(new[] { ' ', '\n' }, cursor);
            if (end < 0)
                end = answer.Length;
            value = answer.Substring(cursor, end - cursor);
            cursor = end < answer.Length && answer[end] == ' ' ? end + 1 : end;
            return true;
        }
    }
}
