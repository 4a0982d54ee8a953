using System;

namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
    #region class IdentifyNonConfiguredRemoteSlaveEventArgs
    /// <summary>
    /// Immutable identity of an unconfigured device: vendor, product, revision, serial and node-ID.
    /// The identity values are carried as long but always fit an unsigned 32-bit value.
    /// </summary>
    public class IdentifyNonConfiguredRemoteSlaveEventArgs : EventArgs
    {
        #region members
        private bool m_error;
        private string m_message;
        private long m_vendorId;
        private long m_productCode;
        private long m_revision;
        private long m_serialNumber;
        private byte m_nodeId;
        #endregion

        #region construction
        /// <summary>
        /// Construct an instance of <see cref="IdentifyNonConfiguredRemoteSlaveEventArgs"/>.
        /// </summary>
        /// <param name="error">Indicates error during action.</param>
        /// <param name="message">Additional message text (gets stored in "Message").</param>
        /// <param name="vendorId">Vendor-ID (gets stored in "VendorId").</param>
        /// <param name="productCode">Product-code (gets stored in "ProductCode").</param>
        /// <param name="revision">Revision number (gets stored in "Revision").</param>
        /// <param name="serialNumber">Serial number (gets stored in "SerialNumber").</param>
        /// <param name="nodeId">Node-ID (gets stored in "NodeId"); values above 127 are stored as 255.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// vendorId not in allowed UInt32 range [0 ... UInt32.MaxValue]
        /// or
        /// productCode not in allowed UInt32 range [0 ... UInt32.MaxValue]
        /// or
        /// revision not in allowed UInt32 range [0 ... UInt32.MaxValue]
        /// or
        /// serialNumber not in allowed UInt32 range [0 ... UInt32.MaxValue]
        /// </exception>
        public IdentifyNonConfiguredRemoteSlaveEventArgs(bool error, string message, long vendorId, long productCode, long revision, long serialNumber, byte nodeId)
        {
            if ((vendorId < 0) || (vendorId > UInt32.MaxValue))
            {
                throw new ArgumentOutOfRangeException("vendorId", "not in allowed UInt32 range [0 ... " + UInt32.MaxValue);
            }

            if ((revision < 0) || (revision > UInt32.MaxValue))
            {
                throw new ArgumentOutOfRangeException("revision", "not in allowed UInt32 range [0 ... " + UInt32.MaxValue);
            }

            if ((productCode < 0) || (productCode > UInt32.MaxValue))
            {
                throw new ArgumentOutOfRangeException("productCode", "not in allowed UInt32 range [0 ... " + UInt32.MaxValue);
            }

            if ((serialNumber < 0) || (serialNumber > UInt32.MaxValue))
            {
                throw new ArgumentOutOfRangeException("serialNumber", "not in allowed UInt32 range [0 ... " + UInt32.MaxValue);
            }

            // Out-of-range node-IDs are not rejected but replaced with 255. For example, 200
            // becomes 255, while 0 and 127 are kept as given.
            if ((nodeId < 0) || (nodeId > 127))
            {
                nodeId = 255;
            }

            // The fields are assigned only after every check has passed, so no instance ever holds
            // an unvalidated value.
            this.m_error = error;
            this.m_message = message;
            this.m_vendorId = vendorId;
            this.m_productCode = productCode;
            this.m_revision = revision;
            this.m_serialNumber = serialNumber;
            this.m_nodeId = nodeId;
        }
        #endregion

        #region properties
        public bool Error
        {
            get { return this.m_error; }
        }

        public string Message
        {
            get { return this.m_message; }
        }

        public long ProductCode
        {
            get { return this.m_productCode; }
        }

        public long Revision
        {
            get { return this.m_revision; }
        }

        public long SerialNumber
        {
            get { return this.m_serialNumber; }
        }

        public long VendorId
        {
            get { return this.m_vendorId; }
        }

        /// <summary>
        /// Either within 0 to 127, or 255 when the supplied value was above 127.
        /// </summary>
        public byte NodeId
        {
            get { return this.m_nodeId; }
        }
        #endregion
    }
    #endregion
}
