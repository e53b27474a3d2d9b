/*
 * Checks that BinaryDecoder encodes bytes to a tagged string and decodes both of its schemes, and
 * that an unknown tag or null gives an empty array while malformed content throws.
 */
using System;
using ServerFramework;
using Xunit;

namespace Game.Tests
{
    public class BinaryDecoderTests
    {
        [Fact]
        public void EncodesBase64AndDecodesBothSchemes()
        {
            Assert.Equal("AAQID", BinaryDecoder.Encode(new byte[] { 1, 2, 3 }));
            Assert.Equal(new byte[] { 1, 2, 3 }, BinaryDecoder.Decode("AAQID"));
            Assert.Equal(new byte[] { 5, 255 }, BinaryDecoder.Decode(new string(new[] { (char)1000, (char)(0x1800 + 5), (char)(0x1800 + 255) })));
        }

        [Fact]
        public void UnknownTagGivesNothingAndMalformedContentThrows()
        {
            Assert.Empty(BinaryDecoder.Decode("Zabc"));
            Assert.Empty(BinaryDecoder.Decode(null));
            Assert.Throws<FormatException>(() => BinaryDecoder.Decode("A!!!"));
            // Assert.Throws matches the exact type, so this scheme must throw a plain Exception
            // and not a subclass.
            Assert.Throws<Exception>(() => BinaryDecoder.Decode(new string(new[] { (char)1000, 'a' })));
        }
    }
}
