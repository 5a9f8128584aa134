/*
 * Converts between 16-bit linear PCM samples and 8-bit G.711 mu-law codes through two lookup
 * tables built once in the static constructor; encode and decode only index those tables, so
 * instances hold no state.
 */
namespace NordeLin.UI.Droid
{
	public class G711UCodec
	{
		static byte[] table13to8;

		static short[] table8to16;

		static G711UCodec()
		{
			table13to8 = new byte[8192];
			table8to16 = new short[256];
			// init tables
			int exponent = 1;
			int mantissa_offset = 0;
			while (exponent <= 128)
			{
				int mantissa = 0;
				// Segment start: exponent 1 starts at 0, 2 at 16, and 4 at 48.
				int index = (exponent << 4) - 16;
				while (mantissa < 16)
				{
					int v = (mantissa + mantissa_offset) ^ 0x7F;
					byte b8 = (byte)(v);
					byte b8r = (byte)(v + 128);
					for (int i = index, j = index + exponent; i < j; i++)
					{
						table13to8[i] = b8;
						// The mirrored slot serves negative inputs, whose masked index counts down
						// from 8191, and it stores the code plus 128.
						table13to8[8191 - i] = b8r;
					}
					mantissa++;
					index += exponent;
				}
				exponent <<= 1;
				mantissa_offset += 16;
			}
			for (int e = 0; e <= 7; e++)
			{
				int m = 0;
				int i = e << 4;
				while (m < 16)
				{
					// Decoded magnitude: e=0, m=0 gives 0, while e=7, m=15 gives ((31<<7)-16)<<3 =
					// 31616.
					int v = (((((m + 16) << e) - 16) << 3));
					table8to16[i ^ 0x7F] = (short)v;
					// v(r) = 65536 - v
					table8to16[(i ^ 0x7F) + 128] = (short)(65536 - v);
					m++;
					i++;
				}
			}
		}

		public int decode(short[] b16, byte[] b8, int count, int offset)
		{
			int j = 0;
			int b8Index = offset;
			while (j < count)
			{
				b16[j] = table8to16[b8[b8Index] & 0xFF];
				j++;
				b8Index++;
			}
			return count;
		}

		public int encode(short[] b16, int count, byte[] b8, int offset)
		{
			int i = 0;
			int b8Index = offset;
			while (i < count)
			{
				// The shift keeps 12 magnitude bits plus sign, and the mask maps the result to an
				// index from 0 to 8191; peaks beyond the table's loudest codes take those codes.
				b8[b8Index] = table13to8[(System.Math.Clamp(b16[i], (short)-32640, (short)32639) >> 3) & 0x1FFF];
				i++;
				b8Index++;
			}
			return count;
		}
        
		public int getSampleCount(int frameSize)
        {
            // Each byte decodes to one sample.
            return frameSize;
        }
	}
}
