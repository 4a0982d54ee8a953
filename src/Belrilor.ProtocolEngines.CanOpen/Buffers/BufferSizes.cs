/*
 * Two block sizes, 1024 and 128 bytes, kept as shared constants.
 */
namespace Buffers
{
	internal static class BufferSizes
	{
		public const ushort LargeBlockSize = 0x0400;

		public const ushort SmallBlockSize = 0x0080;
	}
}
