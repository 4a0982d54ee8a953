/*
 * Folds byte buffers into the running 16-bit CRC held in crc, using one table lookup per byte.
 */
using SdoTransfers;

namespace Checksums
{
	internal abstract class Crc16Base : ObjectConverter
	{
		protected byte blockSize;

		protected byte sequenceNumber;

		protected ushort crc;

		protected bool crcSupported;

		private static readonly char[] crcTable;

		protected void UpdateCrc(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				byte value = data[i];
				// The high CRC byte XOR the data byte always stays within 0–255.
				ushort index = (ushort)((crc >> 8) ^ value);
				crc = (ushort)((crc << 8) ^ crcTable[index]);
			}
		}
	}
}
