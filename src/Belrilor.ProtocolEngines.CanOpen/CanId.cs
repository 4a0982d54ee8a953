using System;

namespace Belrilor.ProtocolEngines.CanOpen
{
	/// <summary>
	/// Identifies a CAN message: the identifier and whether it is a 29-bit (extended) one.
	/// </summary>
	/// <remarks>
	/// Equal and ordered by value, identifier first, so it can key sorted lists.
	/// </remarks>
	public struct CanId : IComparable, IComparable<CanId>, IEquatable<CanId>
	{
		private readonly int identifier;
		private readonly bool is29Bit;

		public CanId(int identifier, bool is29Bit)
		{
			this.identifier = identifier;
			this.is29Bit = is29Bit;
		}

		public int Identifier
		{
			get { return identifier; }
		}

		public bool Is29Bit
		{
			get { return is29Bit; }
		}

		public int CompareTo(CanId other)
		{
			int result = identifier.CompareTo(other.identifier);
			return (result != 0) ? result : is29Bit.CompareTo(other.is29Bit);
		}

		public int CompareTo(object obj)
		{
			if (!(obj is CanId))
			{
				throw new ArgumentException("Value must be of type CanId.", "obj");
			}
			return CompareTo((CanId)obj);
		}

		public bool Equals(CanId other)
		{
			return (identifier == other.identifier) && (is29Bit == other.is29Bit);
		}

		public override bool Equals(object obj)
		{
			return (obj is CanId) && Equals((CanId)obj);
		}

		public override int GetHashCode()
		{
			return is29Bit ? ~identifier : identifier;
		}
	}
}
