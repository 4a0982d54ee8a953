namespace Belrilor.CanOpen
{
    /// <summary>
    /// Access to CAN vendor IDs.
    /// </summary>
    public interface IVendorIDs
    {
        /// <summary>
        /// Gets the name of a vendor by its unique ID.
        /// </summary>
        /// <param name="vendorId">Vendor ID</param>
        /// <returns>
        /// Vendor name, or <c>null</c> if the vendor ID is invalid.
        /// </returns>
        string GetVendorName(long vendorId);
    }
}
