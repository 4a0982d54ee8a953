using System;
using System.Xml.Serialization;
using Belrilor.Vci3.Bal.Can;
using Belrilor.Vci3.Bal;
using Belrilor.Vci3;

namespace Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices
{
	/// <summary>
	/// Class representing NMT error control event.
	/// </summary>
	public class NmtErrorControlEventArgs : System.EventArgs
	{
			//--------------------------------------------------------------------
			//  member variables
			//--------------------------------------------------------------------
			NmtErrorControlEntry m_device;

			//--------------------------------------------------------------------
			//  c'tors
			//--------------------------------------------------------------------

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <remarks>
			/// User defined c'tor.
			/// </remarks>
		public NmtErrorControlEventArgs(
					NmtErrorControlEntry device)
        {
			// assign member variables
            m_device = device;
        }

		/// <summary>
		/// Gets the error control entry of the device.
		/// </summary>
		public NmtErrorControlEntry Device { get { return m_device; } }

	}
}
