namespace ServerFramework.DBArrays
{
    public static class StringDecodeExtensions
    {
        /// <summary>
        /// Unpacks a string written by BinaryDecoder.Encode.
        /// </summary>
        public static byte[] Decode(this string data)
        {
            return BinaryDecoder.Decode(data);
        }
    }
}
