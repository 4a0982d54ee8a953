namespace Belrilor.ProtocolEngines.CanOpen.SdoServices
{	
	/// <summary>
	/// Gets flag indicating which SDO transfer will be carried out.
	/// </summary>
	public enum SdoTransferType
	{
		/// <summary>
		/// A expedited or segmented upload (read from a remote object dictionary).
		/// </summary>
		NormalUpload,

		/// <summary>
		/// A block upload (read from a remote object dictionary).
		/// </summary>
		BlockUpload,

		/// <summary>
		/// A expedited or segmented download (write to a remote object dictionary).
		/// </summary>
		NormalDownload,

		/// <summary>
		/// Block download (write to a remote object dictionary).
		/// </summary>
		BlockDownload
	}
}
