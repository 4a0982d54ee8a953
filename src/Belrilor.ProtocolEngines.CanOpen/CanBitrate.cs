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
			get { return TypeConverters.CanTypeConverter.ToProtocolBitrate(Belrilor.Vci3.Bal.Can.CanBitrate.Cia125KBit); }
		}

		/// <summary>
		/// Gets the CiA bit rates of the CAN interface, in the order of its table.
		/// </summary>
		public static CanBitrate[] GetCiaBitRates()
		{
			return System.Array.ConvertAll(Belrilor.Vci3.Bal.Can.CanBitrate.CiaBitRates, TypeConverters.CanTypeConverter.ToProtocolBitrate);
		}
	}
}
