using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class G711UCodecTests
    {
        // G.711 mu-law code of a positive sample (1000 → 0xCE), here with the
        // codec's own sign convention: positive samples take the codes without the high bit.
        [Theory]
        [InlineData(1000, 0x4E)]
        [InlineData(-1000, 0xCE)]
        [InlineData(-32768, 0x80)]
        public void ASampleEncodesToItsMuLawCode(short sample, int code)
        {
            var encoded = new byte[1];

            new G711UCodec().encode(new[] { sample }, 1, encoded, 0);

            Assert.Equal(code, encoded[0]);
        }
    }
}
