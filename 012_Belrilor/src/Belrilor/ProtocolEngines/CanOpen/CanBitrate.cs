namespace Belrilor.ProtocolEngines.CanOpen
{
	/// <summary>
	/// A CAN bit rate as the two bit timing register values of the controller and a name.
	/// </summary>
	public struct CanBitrate
	{
		/// <summary>
		/// No bit rate: both timing registers zero.
		/// </summary>
		public static readonly CanBitrate Empty = new CanBitrate();

		private readonly byte btr0;
		private readonly byte btr1;
		private readonly string name;

		public CanBitrate(byte btr0, byte btr1, string name)
		{
			this.btr0 = btr0;
			this.btr1 = btr1;
			this.name = name;
		}

		public byte Btr0
		{
			get { return btr0; }
		}

		public byte Btr1
		{
			get { return btr1; }
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Gets the CiA bit rate of 125 kBit/s.
		/// </summary>
		public static CanBitrate Cia125KBit
		{
			get { return new CanBitrate(0x03, 0x1C, "125 kBit/s"); }
		}

		/// <summary>
		/// Gets the CiA bit rates, slowest first, in the order of the CAN interface's table.
		/// </summary>
		public static CanBitrate[] GetCiaBitRates()
		{
			return new CanBitrate[]
			{
				new CanBitrate(0x31, 0x1C, "10 kBit/s"),
				new CanBitrate(0x18, 0x1C, "20 kBit/s"),
				new CanBitrate(0x09, 0x1C, "50 kBit/s"),
				Cia125KBit,
				new CanBitrate(0x01, 0x1C, "250 kBit/s"),
				new CanBitrate(0x00, 0x1C, "500 kBit/s"),
				new CanBitrate(0x00, 0x16, "800 kBit/s"),
				new CanBitrate(0x00, 0x14, "1000 kBit/s")
			};
		}
	}
}
