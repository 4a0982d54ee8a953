/*
 * Wraps a lower-level CAN message struct and exposes its fields through properties that convert
 * types: the frame type is cast between enums, identifier and extended-format flag are combined
 * into a CanId, and the timestamp is range-checked down to uint. A PossibleOverrun flag is kept
 * beside the wrapped message rather than inside it. SetData and GetData copy payload bytes in and
 * out, with DataLength marking how many are valid.
 */
using System;
using Belrilor.Vci3.Bal.Can;
namespace Belrilor.ProtocolEngines.CanOpen {
	public struct CanMessage {
		private Belrilor.Vci3.Bal.Can.CanMessage message;
		private bool possibleOverrun;
		public byte DataLength {
			get { return message.DataLength; }
			set { message.DataLength = value; }
		}
		public CanMsgFrameType FrameType {
			// Converts by underlying numeric value, so the two enums correspond only through their
			// numbers.
			get { return (CanMsgFrameType)message.FrameType; }
			set { message.FrameType = (Belrilor.Vci3.Bal.Can.CanMsgFrameType)value; }
		}
		public CanId CanId {
			// The stored uint identifier is cast to int, and ExtendedFrameFormat supplies the
			// 29-bit flag.
			get { return new CanId((int)message.Identifier, message.ExtendedFrameFormat); }
			set {
				message.ExtendedFrameFormat = value.Is29Bit;
				message.Identifier = (uint)value.Identifier;
			}
		}
		public bool PossibleOverrun {
			get { return possibleOverrun; }
			set { possibleOverrun = value; }
		}
		public bool RemoteTransmissionRequest {
			get { return message.RemoteTransmissionRequest; }
			set { message.RemoteTransmissionRequest = value; }
		}
		public bool SelfReceptionRequest {
			get { return message.SelfReceptionRequest; }
			set { message.SelfReceptionRequest = value; }
		}
		public long TimeStamp {
			get { return message.TimeStamp; }
			set {
				// Only 0 to uint.MaxValue is accepted; for example -1 or 4294967296 throws.
				if (value < 0 || value > uint.MaxValue) { throw new ArgumentOutOfRangeException(ResourceLoading.ResourceLoader.ReadEncodedString(14940), ResourceLoading.ResourceLoader.ReadEncodedString(14954) + uint.MaxValue); }
				message.TimeStamp = (uint)value;
			}
		}

		public byte this[int index] {
			get { return message[index]; }
			set { message[index] = value; }
		}

		public void Clear() {
			message.Clear();
		}
		public override bool Equals(object obj) {
			// Only the wrapped message is compared, so two messages differing only in
			// PossibleOverrun are equal.
			return ((obj is CanMessage) && (message.Equals(((CanMessage)obj).message)));
		}
		public override int GetHashCode() {
			return message.GetHashCode();
		}
		public void SetData(byte[] data) {
			if (data == null) {
				throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(15014), ResourceLoading.ResourceLoader.ReadEncodedString(15026));
			}
			// More than 8 bytes is rejected; an empty array is allowed and sets DataLength to 0.
			if (data.Length > 8) { throw new ArgumentOutOfRangeException(ResourceLoading.ResourceLoader.ReadEncodedString(15074), ResourceLoading.ResourceLoader.ReadEncodedString(15086)); }
			// Bytes past data.Length keep their previous values.
			for (int index = 0; index < data.Length; index++) {
				message[index] = data[index];
			}
			message.DataLength = (byte)data.Length;
		}
		public byte[] GetData() {
			// Returns a new array of DataLength bytes; with DataLength 3, bytes 0 to 2 are copied.
			byte[] data = new byte[message.DataLength];
			for (int index = 0; index < data.Length; index++) {
				data[index] = message[index];
			}
			return data;
		}

		public static bool operator ==(CanMessage lhs, CanMessage rhs) { return (lhs.message == rhs.message); }
		public static bool operator !=(CanMessage lhs, CanMessage rhs) { return (lhs.message != rhs.message); }
	} // public struct CanMessage
} // namespace Belrilor.ProtocolEngines.CanOpen
