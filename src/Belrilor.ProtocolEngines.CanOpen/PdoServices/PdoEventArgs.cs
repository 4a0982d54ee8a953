namespace Belrilor.ProtocolEngines.CanOpen.PdoServices
{
	using System;

	/// <summary>
	/// Contains the PDO event data.
	/// </summary>
	public class PdoEventArgs : EventArgs
	{
		private CanId _identifier;
		private byte[] _data;


		/// <summary>
		/// Constructs a new object.
		/// </summary>
		/// <param name="identifier">
		/// The message identifier of the received PDO.
		/// </param>
		/// <param name="data">
		/// Data of the received PDO.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// Data is null.
		/// </exception>
		public PdoEventArgs(CanId identifier, byte[] data)
		{
			// A null array is rejected here, so _data is never null afterwards and GetData always
			// returns a copy.
			if (data == null)
			{
				throw new ArgumentNullException("data", "Data is null.");
			}
			_identifier = identifier;
			// The array is stored without copying; the caller passes a new copy of the message
			// data, so later changes to that array show through GetData.
			_data = data;
		}


		/// <summary>
		/// Gets the message identifier of the received PDO.
		/// </summary>
		/// <returns>
		/// The message Identifier.
		/// </returns>
		public CanId Identifier
		{
			get
			{
				return _identifier;
			}
		}


		/// <summary>
		/// Returns the data of the received PDO.
		/// </summary>
		/// <returns>
		/// Data of the PDO that triggered one of the <see cref="Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer">PdoProducerConsumer</see> events.
		/// </returns>
		public byte[] GetData()
		{
			// protected against caller changes by returning a copy

			if (_data != null)
			{
				// Each call returns a fresh copy, so one event handler changing its bytes does not
				// affect another handler or the stored array.
				return (byte[])(_data.Clone());
			}
			return null;
		}
	}
}
