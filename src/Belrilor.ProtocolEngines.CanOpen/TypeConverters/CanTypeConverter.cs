/*
 * Translates bitrates and CAN frames between the protocol engine's own types and the Vci3.Bal.Can
 * types, field by field in both directions. Each call builds a new object from the values it
 * reads.
 */
namespace TypeConverters
{
	internal static class CanTypeConverter
	{
		public static Belrilor.Vci3.Bal.Can.CanBitrate ToVci3Bitrate(Belrilor.ProtocolEngines.CanOpen.CanBitrate bitrate)
		{
			// Only Btr0, Btr1 and Name are copied; the reverse conversion uses the same three
			// fields.
			return new Belrilor.Vci3.Bal.Can.CanBitrate(bitrate.Btr0, bitrate.Btr1, bitrate.Name);
		}

		public static Belrilor.ProtocolEngines.CanOpen.CanBitrate ToProtocolBitrate(Belrilor.Vci3.Bal.Can.CanBitrate bitrate)
		{
			return new Belrilor.ProtocolEngines.CanOpen.CanBitrate(bitrate.Btr0, bitrate.Btr1, bitrate.Name);
		}

		public static Belrilor.Vci3.Bal.Can.CanMessage ToVci3Message(Belrilor.ProtocolEngines.CanOpen.CanMessage canMessage)
		{
			Belrilor.Vci3.Bal.Can.CanMessage res = new Belrilor.Vci3.Bal.Can.CanMessage();
			// The numeric identifier and the extended frame flag held in CanId are copied.
			res.Identifier                   = (uint)canMessage.CanId.Identifier;
			res.ExtendedFrameFormat          = canMessage.CanId.Is29Bit;
			res.DataLength                   = canMessage.DataLength;
			// Only the first DataLength bytes are copied; for example, with DataLength 3, indexes
			// 0 to 2 are set.
			for (int i = 0; i < canMessage.DataLength; i++)
				res[i] = canMessage[i];
			res.TimeStamp                    = (uint)canMessage.TimeStamp;
			// Enum casts map by numeric value, so both frame-type enums must use matching values.
			res.FrameType                    = (Belrilor.Vci3.Bal.Can.CanMsgFrameType)canMessage.FrameType;
			res.RemoteTransmissionRequest    = canMessage.RemoteTransmissionRequest;
			res.SelfReceptionRequest         = canMessage.SelfReceptionRequest;
			return res;
		}

		public static Belrilor.ProtocolEngines.CanOpen.CanMessage ToProtocolMessage(Belrilor.Vci3.Bal.Can.CanMessage canMessage)
		{
			Belrilor.ProtocolEngines.CanOpen.CanMessage res = new Belrilor.ProtocolEngines.CanOpen.CanMessage();
			// The uint identifier is cast to int and paired with the extended-frame flag to form
			// the CanId.
			res.CanId                    = new Belrilor.ProtocolEngines.CanOpen.CanId((int)canMessage.Identifier, canMessage.ExtendedFrameFormat);
			res.DataLength               = canMessage.DataLength;
			for (int i = 0; i < canMessage.DataLength; i++)
				res[i] = canMessage[i];
			res.TimeStamp                = canMessage.TimeStamp;
			res.FrameType                = (Belrilor.ProtocolEngines.CanOpen.CanMsgFrameType)canMessage.FrameType;
			res.RemoteTransmissionRequest= canMessage.RemoteTransmissionRequest;
            res.SelfReceptionRequest     = canMessage.SelfReceptionRequest;
            // PossibleOverrun is carried only in this direction; ToVci3Message does not set it.
            res.PossibleOverrun          = canMessage.PossibleOverrun;
			return res;
		}
	}
}
