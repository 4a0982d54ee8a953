/*
 * Checks each segmented response frame against the expected command bits and the toggle bit, and
 * records in the inherited state whether the peer aborted or an abort must be sent. The toggle
 * field flips after each accepted frame.
 */
using SdoTransfers;


namespace Framing
{
	internal abstract class HeaderParserBase : ObjectConverter
	{
		private const byte AbortCommand = 0x80;

		private const byte ToggleBit = 0x10;

		protected bool expedited;

		protected bool toggle;

		protected bool CheckSegmentResponse(byte[] frame, byte expectedCommand, byte commandMask)
		{
			if (frame[0] == AbortCommand)
			{
				nextStep = ParseStep.AbortReceived;
				state = FrameState.Aborted;
				abortCode = ReadAbortCode(frame);
				return false;
			}

			if ((frame[0] & commandMask) != expectedCommand)
			{
				nextStep = ParseStep.SendAbort;
				state = FrameState.Aborted;
				abortCode = SdoAbortCodes.InvalidCommandSpecifier;
				return false;
			}

			// For example, with toggle false the frame must have bit 0x10 clear, and after it
			// passes the next frame needs that bit set.
			bool toggleSet = (frame[0] & ToggleBit) != 0;
			if (toggleSet != toggle)
			{
				nextStep = ParseStep.SendAbort;
				state = FrameState.Aborted;
				abortCode = SdoAbortCodes.ToggleBitNotAlternated;

				return false;
			}

			toggle = !toggle;
			return true;
		}
	}
}
