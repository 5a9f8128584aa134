using System;

namespace NordeLin.Shared
{
	/// <summary>
	/// One packet of the media tunnel's audio stream: the source id (4 bytes), the sequence number
	/// (2 bytes) and the payload length (2 bytes), all big-endian, then the payload.
	/// </summary>
	public class AudioStreamPacket
	{
		private readonly uint _sourceId;
		private readonly ushort _sequenceNumber;
		private readonly byte[] _payload;

		public AudioStreamPacket(uint sourceId, ushort sequenceNumber, byte[] payload)
		{
			_sourceId = sourceId;
			_sequenceNumber = sequenceNumber;
			_payload = payload;
		}

		public byte[] GetData()
		{
			var data = new byte[8 + _payload.Length];
			data[0] = (byte)(_sourceId >> 24);
			data[1] = (byte)(_sourceId >> 16);
			data[2] = (byte)(_sourceId >> 8);
			data[3] = (byte)_sourceId;
			data[4] = (byte)(_sequenceNumber >> 8);
			data[5] = (byte)_sequenceNumber;
			data[6] = (byte)(_payload.Length >> 8);
			data[7] = (byte)_payload.Length;
			Buffer.BlockCopy(_payload, 0, data, 8, _payload.Length);
			return data;
		}
	}
}
