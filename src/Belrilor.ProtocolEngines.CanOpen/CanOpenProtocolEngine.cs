/*
 * Builds and owns one CANopen protocol stack: a single CanAccess object is created first and
 * handed to every protocol service, and the engine exposes each service through a read-only
 * virtual property. All properties and Dispose share syncObject as their lock, so a caller cannot
 * fetch a service while teardown is running. After Dispose completes, every property throws
 * ObjectDisposedException. Services are torn down in a fixed order that ends with CanAccess.
 */
using System;

namespace Belrilor.ProtocolEngines.CanOpen
{
	//===========================================================================
	public partial class CanOpenProtocolEngine : IDisposable
	{
		#region private Fields
		/// <summary>
		/// object to provide thread synchronization
		/// </summary>
		private object syncObject;

		/// <summary>
		/// Shared by every service created in the public constructor; it is built before them and
		/// disposed after them in Dispose.
		/// </summary>
		private Belrilor.ProtocolEngines.CanOpen.CanServices.CanAccess    canAccess;

		private Belrilor.ProtocolEngines.CanOpen.LssServices.LssMaster    lssAccess;

		private Belrilor.ProtocolEngines.CanOpen.NetworkServices.NmtMaster     nmtMaster;

        private Belrilor.ProtocolEngines.CanOpen.NetworkServices.EmergencyConsumer emcyConsumer;

        private Belrilor.ProtocolEngines.CanOpen.NetworkServices.SyncProducer  syncProducer;

        /// <summary>
        /// Holds the TimestampProducer instance returned by the TimestampProducer property.
        /// </summary>
        private Belrilor.ProtocolEngines.CanOpen.NetworkServices.TimestampProducer syncTsProducer;

        private Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster nmtErrControl;

        private Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer  pdoProducerConsumer;

        private Belrilor.ProtocolEngines.CanOpen.SdoServices.SdoClient sdoClient;

        /// <summary>
        /// Set only at the end of Dispose; each getter and Dispose read it while holding
        /// syncObject.
        /// </summary>
        private bool disposed = false;
		#endregion

		#region public Properties
		/// <summary>
		/// Gets the CAN-Access class.
		/// </summary>
		public virtual CanServices.CanAccess CanAccess
		{
			// Each getter below follows this pattern: Monitor.Enter with try/finally behaves like
			// a lock statement, so it waits while Dispose holds syncObject and releases the lock
			// even when it throws.
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					// Once Dispose has finished, access fails with ObjectDisposedException named
					// by ToString() rather than returning a disposed service.
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return canAccess;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the LSS Master class.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.LssServices.LssMaster LssMaster
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return lssAccess;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the NMT Master class.
		/// </summary>
		public virtual NetworkServices.NmtMaster NmtMaster
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return nmtMaster;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the EMCY Consumer class.
		/// </summary>
		public virtual NetworkServices.EmergencyConsumer EmergencyConsumer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return emcyConsumer;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the SYNC Producer class.
		/// </summary>
		public virtual NetworkServices.SyncProducer SyncProducer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return syncProducer;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
        
		/// <summary>
		/// Gets the Timestamp Producer class.
		/// </summary>
		public virtual NetworkServices.TimestampProducer TimestampProducer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return syncTsProducer;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
                
		/// <summary>
		/// Gets the Nmt Error Control Master class.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster NmtErrorControlMaster
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return nmtErrControl;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the PDO Protocol.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer PdoProducerConsumer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return pdoProducerConsumer;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
		/// <summary>
		/// Gets the SDO Client.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.SdoServices.SdoClient SdoClient
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed)
						throw new System.ObjectDisposedException(this.ToString());
					return sdoClient;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
		#endregion

		#region public Constructors and Destructors

		//-----------------------------------------------------------------------
		protected CanOpenProtocolEngine()
		{
			// Creates only the lock and the bindings; no service field is assigned here, so unless
			// a derived class overrides the virtual properties, they return null.
			syncObject = new object();
			InitializeBindings(this);
		}

		/// <summary>
		/// Passes a null synchronization control to the full constructor.
		/// </summary>
		public CanOpenProtocolEngine(bool use29Bit, byte parallelSdoChannels)
			: this(null, use29Bit, parallelSdoChannels)
		{

		}

		//-----------------------------------------------------------------------
		public CanOpenProtocolEngine(System.Windows.Forms.Control syncronizationControl, bool use29Bit, byte parallelSdoChannels)
		{
			syncObject = new object();
			InitializeBindings(this);
            // CanAccess comes first because every service below takes it as its first argument; it
            // starts with the CanBitrate.Cia125KBit bitrate and the Standard, Extended and
            // ErrFrame operating modes OR-ed together as flags.
            canAccess = new CanServices.CanAccess(syncronizationControl, CanBitrate.Cia125KBit, CanServices.CanOperatingModes.Standard
                                                                                       | CanServices.CanOperatingModes.Extended
                                                                                       | CanServices.CanOperatingModes.ErrFrame);
			lssAccess = new Belrilor.ProtocolEngines.CanOpen.LssServices.LssMaster(canAccess, syncronizationControl, 500);

            // Protocol-Services
            nmtMaster              = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.NmtMaster(canAccess);
			// use29Bit reaches only the SYNC and timestamp producers; the synchronization control
			// goes to every service here except NmtMaster and TimestampProducer.
			syncProducer           = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.SyncProducer(canAccess, 500L, use29Bit, syncronizationControl);
			syncTsProducer         = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.TimestampProducer(canAccess, use29Bit);
			emcyConsumer           = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.EmergencyConsumer(canAccess, 10, syncronizationControl);
            pdoProducerConsumer    = new Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer(canAccess, syncronizationControl);
            // parallelSdoChannels is used only by the SDO client.
            sdoClient              = new Belrilor.ProtocolEngines.CanOpen.SdoServices.SdoClient(canAccess, 500, 64, parallelSdoChannels, syncronizationControl);
            nmtErrControl          = new Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster(canAccess, syncronizationControl);
		}

		//-----------------------------------------------------------------------
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "lssAccess")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "nmtMaster")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "emcyConsumer")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "syncProducer")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "syncTsProducer")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "nmtErrControl")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "pdoProducerConsumer")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "sdoClient")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2002:DoNotLockOnObjectsWithWeakIdentity", MessageId = "syncObject")]
        public virtual void Dispose()
		{
			// Takes the same lock as the property getters, so no getter can hand out a service
			// while it is being disposed.
			lock (syncObject)
			{
				// A second call after a completed Dispose does nothing.
				if(!disposed)
				{
                    // Protocols
					nmtErrControl.Dispose();
					sdoClient.Dispose();
					pdoProducerConsumer.Dispose();
					emcyConsumer.Dispose();
					syncTsProducer.Dispose();
					// The NMT master is stopped through Shutdown, not through Dispose.

					syncProducer.Dispose();
					nmtMaster.Shutdown();
					// The LSS master is released just before CanAccess, after all protocol
					// services.
					lssAccess.Dispose();

					// Dispose CanAccess here, because it is used in d'tor of often used protocols above
					canAccess.Dispose();

					// Set only after every teardown call has returned; if one throws, disposed
					// stays false, the getters keep working, and a later Dispose starts over from
					// the first service.
					disposed = true;
				}
			}
		}
		#endregion
	}
}
