/*
 * Converts between byte arrays and strings, using a leading tag character to name the scheme.
 * Decode reads the tag from the first character's code and passes the rest of the string to a
 * matching singleton decoder. The schemes are Base64, or a mapping of each byte to one character
 * from 0x1800 upward. Encode writes the DEFAULT tag, which equals the Base64 one, so its output
 * decodes back through the Base64 path. Both schemes share the ABinaryDecoder shape and are built
 * once by their static constructors.
 */
using UnityEngine;
using System;
using System.Text;
using Extensions;
namespace ServerFramework
{
    public static class BinaryDecoder
    {
        public const int DECODER_0x3E8 = 1000;
        public const int DECODER_BASE64 = 65;
        public  const int DEFAULT = DECODER_BASE64;
        static StringBuilder _Sb = new StringBuilder();
        /// <summary>
        /// A null or empty input returns an empty array rather than throwing.
        /// </summary>
        public static byte[] Decode(string data) {
            if (string.IsNullOrEmpty(data))
                return new byte[0];
            // The first character's code is the tag: 1000 picks Decoder0x3E8 and 65 picks Base64.
            // Decoding starts at index 1, so the tag is never converted, and any other code yields
            // an empty array.
            switch ((int) data[0]) {
                case DECODER_0x3E8:
                    return Decoder0x3E8.Instance.StringToBytes(1, ref data);
                case DECODER_BASE64:
                    return DecoderBase64.Instance.StringToBytes(1, ref data);
                default:
                    return new byte[0];
            }
        }
        public static string Encode(byte[] bytes) {
            // DEFAULT equals DECODER_BASE64. Its code is written first as the tag character that
            // Decode later reads.
            int decoder = DEFAULT;
            // _Sb is a single static builder reused by every Encode call. It is grown to at least
            // the byte count and cleared first, and ToString returns a separate string.
            if (_Sb.Capacity < bytes.Length)
                _Sb.Capacity = bytes.Length;
            _Sb.Clear();
            _Sb.Append((char) decoder);
            switch (decoder) {
                case DECODER_0x3E8:
                    Decoder0x3E8.Instance.BytesToString(bytes, ref _Sb);
                    break;
                case DECODER_BASE64:
                    DecoderBase64.Instance.BytesToString(bytes, ref _Sb);
                    break;
            }
            return _Sb.ToString();
        }
        abstract class ABinaryDecoder
        {
            /// <summary>
            /// String to Bytes
            /// </summary>
            public abstract byte[] StringToBytes(int startIndex, ref string data);
            /// <summary>
            /// Bytes To String
            /// </summary>
            public abstract void BytesToString(byte[] bytes, ref StringBuilder outBuilder);
        }
        class Decoder0x3E8 : ABinaryDecoder
        {
            const int _UNICODE_START = 0x1800;
            Decoder0x3E8() {
            }
            static Decoder0x3E8() {
                Instance = new Decoder0x3E8();
            }
            public static Decoder0x3E8 Instance { get; private set; }
            public override byte[] StringToBytes(int startIndex, ref string data) {
                // The output holds one byte per character after startIndex. Each character minus
                // 0x1800 must fall in 0..255, so 0x1800 and 0x18FF become 0 and 255, while 0x1900
                // throws "Wrong input pattern".
                byte[] bytes = new byte[data.Length - startIndex];
                int index = startIndex;
                for (int arrIndex = 0; index < data.Length; index++) {
                    int value = data[index] - _UNICODE_START;
                    if (value >= 0 && value <= byte.MaxValue)
                        bytes[arrIndex] = (byte)value;
                    else
                        throw new Exception("Wrong input pattern");
                    arrIndex++;
                }
                return bytes;
            }
            public override void BytesToString(byte[] bytes, ref StringBuilder outBuilder) {
                for (int i = 0; i < bytes.Length; i++) {
                    // Each byte b becomes the character 0x1800 + b, so 16 becomes 0x1810; this is
                    // the inverse of StringToBytes.
                    outBuilder.Append((char)(_UNICODE_START + bytes[i]));
                }
            }
        }
        class DecoderBase64 : ABinaryDecoder
        {
            DecoderBase64() {
            }
            static DecoderBase64() {
                Instance = new DecoderBase64();
            }
            public static DecoderBase64 Instance { get; private set; }
            public override byte[] StringToBytes(int startIndex, ref string data) {
                // The tag character is removed before Convert.FromBase64String, which throws
                // FormatException on text that is not valid Base64.
                return System.Convert.FromBase64String(data.Substring(startIndex));
            }
            public override void BytesToString(byte[] bytes, ref StringBuilder outBuilder) {
                outBuilder.Append(System.Convert.ToBase64String(bytes));
            }
        }
    }
}
