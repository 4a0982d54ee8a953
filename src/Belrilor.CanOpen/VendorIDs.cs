namespace Belrilor.CanOpen
{
    /// <summary>
    /// Access to CAN vendor IDs.
    /// </summary>
    public class VendorIDs : IVendorIDs
    {
        /// <summary>
        /// Creates an instance of <see cref="VendorIDs"/>.
        /// </summary>
        public VendorIDs()
        {
        }

        /// <summary>
        /// Gets the name of a vendor by its unique ID.
        /// </summary>
        /// <param name="vendorId">Vendor ID</param>
        /// <returns>
        /// Vendor name, or <c>null</c> if the vendor ID is invalid.
        /// </returns>
        public string GetVendorName(long vendorId)
        {
            return Properties.Resources.ResourceManager.GetString("Vendor" + vendorId.ToString("X8"), Properties.Resources.Culture);
        }
    }
}
